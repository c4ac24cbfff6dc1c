/*
 * Starts the Windows Forms application: sets the main thread's culture to Polish with yyyy-MM-dd
 * short dates, enables visual styles, then runs Form1 until it closes.
 */
using System;
using System.Globalization;
using System.Threading;
using System.Windows.Forms;

namespace Animation_Manager
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            //daty w formacie rrrr-MM-dd, jak w polskich ustawieniach regionalnych Windows
            CultureInfo culture = new CultureInfo("pl-PL");
            culture.DateTimeFormat.ShortDatePattern = "yyyy-MM-dd";
            Thread.CurrentThread.CurrentCulture = culture;
            Application.EnableVisualStyles();
            // This has to run before any window is created, or Windows Forms throws.
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new Form1());
        }
    }
}
