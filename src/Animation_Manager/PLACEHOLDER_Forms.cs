//PLACEHOLDER - zostanie zastąpione
using System.Collections.Generic;
using System.Windows.Forms;
namespace Animation_Manager
{
    public class PlayList { public string DateFrom, DateTo, TimeFrom, TimeTo; }
    public class PlaylistGraphicForm : Form { public static List<PlayList> playList = new List<PlayList>(); public PlaylistGraphicForm(Form1 f) { } }
    public class BonoScreen : Form { public BonoScreen(Form1 f) { } }
    public class GraphicSizeForm : Form { }
}
