/*
 * Holds the state and controls of the application's main window, which talks to a connected device
 * over a serial port or a TCP connection. The constructor builds the designer controls and then
 * empties the playlist shared through PlaylistGraphicForm, so every new window starts with no
 * playlist entries. The fields keep the current connection, protocol choice, file names and
 * schedule values, and the form's methods share them. Number is a static helper that any code in
 * the assembly can call to read a NumericUpDown reliably, and one button handler ends the whole
 * application.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO.Ports;
using System.Net.Sockets;
using System.Threading;
using System.Windows.Forms;

namespace Animation_Manager
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// These values are distinct powers of two, from 2 up to 128, so they can be combined with
        /// bitwise OR without overlapping. For example, pn | sr gives 2 | 8 = 10, and each flag can
        /// be tested back with a bitwise AND.
        /// </summary>
        public int pn = 2;
        public int wt = 4;
        public int sr = 8;
        public int cz = 16;
        public int pt = 32;
        public int sb = 64;
        public int nd = 128;
        /// <summary>
        /// week takes the lowest bit, 1, which none of the flags above use. All eight values
        /// together sum to 255, so any combination fits in one byte.
        /// </summary>
        public int week = 1;

        /// <summary>
        /// These are distinct version codes from 1 to 5. They are instance fields rather than
        /// const, so any code holding the form can reassign them.
        /// </summary>
        public int VERSION_HDE = 1;
        public int VERSION_HDE2 = 2;
        public int VERSION_HDE3 = 3;
        public int VERSION_DEON4 = 4;
        public int VERSION_HDE_ONLINE = 5;

        /// <summary>
        /// HEIGHT and WIDTH both start at 0 and keep that value until some code assigns them.
        /// </summary>
        public int HEIGHT = 0;
        public int WIDTH = 0;
        /// <summary>
        /// This is a public mutable count that starts at 20 and is not fixed at compile time.
        /// </summary>
        public int ANIMATION_PLAYLIST_COUNT = 20;

        private int PrinterVersion;               //zmienna przechowuje wersję drukarek
        private Thread newThread;       //przechowuje nowy pusty wątek
        private bool novi;              //czy wybane kom i protokół to LORRERIO?
        private string speed;           //szybkość portu
        private string com;             //nr portu com
        private string protocoolname;   //nazwa protokołu
        private BonoAnimation ba;

        private string BHour1;
        private string BMinutes1;
        private string EHour1;
        private string EMinutes1;

        /// <summary>
        /// The list is created at construction, so it is empty but never null before ports are
        /// added.
        /// </summary>
        private List<string> availports = new List<string>();
        /// <summary>
        /// The CRC helper and both packet builders are created once per form instance. Every method
        /// of this form then reuses the same objects instead of creating new ones.
        /// </summary>
        private CRC crc = new CRC();
        private LorrerioPacket NP = new LorrerioPacket();
        private XMLPacket XP = new XMLPacket();

        private bool wybranyprotnovi = false;

        private bool pc2 = false;
        private bool wybranyprotxml = false;

        /// <summary>
        /// dr holds a dialog outcome and starts as Abort until some code assigns another result.
        /// </summary>
        private DialogResult dr = DialogResult.Abort;

        private int sum;                //przechowuje sumę
        private bool ind;               //indykator, sprawdzenia stanów
        private bool active;            //czy połączony nadajnik?
        private string nazwa;           //przechowuje nazwę i wersje nadajnika
        /// <summary>
        /// client and stream stay null until a connection is made, so code that uses them must
        /// check for null first.
        /// </summary>
        private TcpClient client;       //klient tcp/ip
        private NetworkStream stream;   //strumień danych

        private string wysStr;          //wyświetlany string
        private long sizebox;           //rozmiar

        private string file;            //pełna ścieżka do pliku
        private string shortname;       //sama nazwa pliku z rozszerzeniem
        private List<string> animationList; //lista nazw plikó animacji w okienku

        private int ernumber;           //numer do pakietu odbioru

        // logo firmy, Lorrerio
        private Image logoImage;
        private Image Bonologo;
        private int logoImageRealWidth;


        public int BonoAnimaWidth;
        public int BonoAnimaHeight;
        private string PlaylistSelectToEdit; //identyfikator nazwy listy odtwarzania w której toczy sie gra (nazwy ArrayList wybranej z listboksa)

        /// <summary>
        /// StaryNr starts at -1 rather than the default 0.
        /// </summary>
        private int StaryNr = -1;

        private int ProcessNumber = 0;
        private bool connection = false;

        public bool checkdle = false;

        public bool rs = true;

        private bool cancelbtnclick = false;

        private bool close = false;          // zamyka okienko
        private bool ApExit = false;          // zamyka okienko
        private bool isGraphic = false;       // czy programowana jest grafika

        /// <summary>
        /// timer is a double that starts at zero.
        /// </summary>
        private double timer = 0d;

        /// <summary>
        /// This is the container that designer-generated components are added to. It is null until
        /// something assigns it.
        /// </summary>
        private IContainer components = null;

        private Panel pan_początek;
        private Label label2;
        private Panel pan_comautodetekcja;
        private ProgressBar progressBar1;
        private ComboBox comboBox1;
        private Label label3;
        private ComboBox portcmbox;
        private Panel pantcpip;
        private Label label5;
        private TextBox tcpportbox;
        private Label label6;
        private TextBox ipbox;
        private Label label4;
        private RadioButton radiowyl;
        private RadioButton radiodelall;
        private RadioButton radiodel;
        private RadioButton radioadd;
        private Label label9;
        private Panel pan_dodanima;
        private ProgressBar progresbr;
        private ListBox listBox1;
        private Button button4;
        private Label label8;
        private Label label7;
        private Label label10;
        private RadioButton radioButton5;
        private ProgressBar progressBar2;
        private Panel pan_protokolkom;
        private RadioButton radioButton3;
        private Label label17;
        private RadioButton radioButton4;
        private Panel pan_comreczna;
        private ComboBox speedbox;
        private Label label19;
        private Label label20;
        private Label label21;
        private Panel pan_activedelete;
        private Label label24;
        private Label label25;
        private Label label29;
        private Label label28;
        private Label label27;
        private Label label26;
        private Label label23;
        private Label label31;
        private Label label30;
        private Label label16;
        private Label label13;
        private Label label12;
        private Label label15;
        private Label label35;
        private Label label34;
        private Label label11;
        private Label label33;
        private Label label18;
        private ComboBox comboBox2;
        private Label label22;
        private Button button6;
        private PictureBox pictureBox1;
        private ToolTip toolTip1;
        private RadioButton radiousun;
        private RadioButton radiografic;
        private Panel pandodgraphic;
        private Label label36;
        private ComboBox comboBox3;
        private TextBox opendialogbox;
        private Label label37;
        private Label label38;
        private ProgressBar progressBar4;
        private Button dodgraphbtn;
        private Label label39;
        private Label label40;
        private PictureBox pictureBox2;
        private Panel pan_delgraph;
        private ComboBox comdelgrap;
        private Label label41;
        private Label label43;
        private Label label44;
        private Label label45;
        private Label activelabel;
        private Label label42;
        private PictureBox pictureBox3;
        private RadioButton radioButton6;
        private Label label50;
        private Label label49;
        private Label label48;
        private Label label47;
        private Label label53;
        private Label label52;
        private Label label51;
        private Label label57;
        private Label label56;
        private Label label55;
        private Label label54;
        private Label label59;
        private Label label58;
        private NumericUpDown numericUpDown1;
        private Panel pan_urzadzenie;
        private Label label60;
        private RadioButton radioBonoE;
        private Label label61;
        private RadioButton radioHDE;
        private Panel pan_operacje;
        private Label label62;
        private Label label65;
        private RadioButton radiododajreklame;
        private Panel pan_progr_graf;
        private Label label63;
        private Label label64;
        private DateTimePicker dateTimePicker1;
        private Label label67;
        private Label label66;
        private TextBox textnumberclip;
        private CheckBox checkBox2;
        private DateTimePicker dateTimePicker2;
        private Label label68;
        private Panel panel1;
        private CheckBox checkniedz;
        private CheckBox checksb;
        private CheckBox checkpt;
        private CheckBox checkczw;
        private CheckBox checksr;
        private CheckBox checkwt;
        private CheckBox checkpon;
        private Label label70;
        private TextBox textreplays;
        private Label label69;
        private NumericUpDown NumericRefreshScreen;
        private Label label71;
        private Label label72;
        private DateTimePicker dateTimePicker3;
        private Label label73;
        private DateTimePicker dateTimePicker4;
        private Label label74;
        private Label label75;
        private TextBox textTimeAfterReceipt;
        private CheckBox checkBox10;
        private Label label76;
        private Label label77;
        private Label label79;
        private Label label80;
        private Label label81;
        private Label label83;
        private Label label84;
        private Button button7;
        private TextBox textOpenDialogBonoAnimation;
        private Label label78;
        private PictureBox pictureBox4;
        private TextBox textPrzerwa;
        private TextBox textCzasZakonczenia;
        private TextBox textCzasWyswietlania;
        private TextBox textIlKrok;
        private Label label87;
        private Label label89;
        private Label label90;
        private Label label91;
        private Button button8;
        private Label label92;
        private Label label85;
        public TextBox textStartY;
        public TextBox textStartX;
        public Panel pan_ust_pix;
        private Button button9;
        private Label label93;
        public TextBox textStopY;
        private Label label94;
        public TextBox textStopX;
        private Label label95;
        private CheckBox checkAtr;
        private TextBox textNumberGraphic;
        private Label label86;
        /// <summary>
        /// serialPort1 is public, so code outside the form can open or configure the same port
        /// object the form uses.
        /// </summary>
        public SerialPort serialPort1;
        private RadioButton radioZerujListyOdtwarzania;
        private RadioButton radioZerujReklamy;
        private Panel panel3;
        private TextBox textRep;
        private Label label82;
        private CheckBox checkweek;
        private RadioButton radioUsunGraf;
        private RadioButton radioDodajGraf;
        private Label label97;
        private Label label96;
        private Button AddPlaylistBtn;
        private Label label103;
        private Label label102;
        private Label label98;
        private Label label88;
        private RadioButton radioPlaylist;
        public ListBox PlaylistGraphicListBox;
        private Label label99;
        private NumericUpDown numericUpDown3;
        private Label label100;
        private RadioButton radioActivePlayList;
        public Panel pan_tryboperacji;
        public Panel pankoniec;
        public Button button5;
        public Panel PanProgrGrafHDE;
        private RadioButton radioDeon;
        private RadioButton radioDelio;
        private Button GraphicSizeTxtBox;
        private RadioButton radioUsunGrafike;
        private RadioButton radioDodajGrafike;
        private Label label101;
        private Label label104;
        /// <summary>
        /// A Windows Forms timer raises its Tick event on the UI thread, so its handlers can touch
        /// controls directly without invoking across threads.
        /// </summary>
        public System.Windows.Forms.Timer AnimaProgTime;
        public Panel pan_operacje_printers;
        public Panel pan_progr_reklam;
        public Panel pan_lista_odtw;
        private TableLayoutPanel tableLayoutPanel1;
        private Panel panel2;
        private Label label32;
        public Button button3;
        public Button button2;
        private Button button1;
        private Button pominBtn;
        private Button cancelbtn;
        private Label label46;
        private RadioButton radioButton1;
        private Label label1;
        private RadioButton radioButton2;
        private Label label14;
        private CheckBox checkBox1;
        private Panel pan_typ;
        private Label label105;
        private RadioButton radioRemovePlaylist;
        private NumericUpDown numericUpDown2;

        public Form1()
        {
            // InitializeComponent must run first. It creates the controls stored in the fields
            // above, and until it has run those fields are null.
            InitializeComponent();
            // The list is reached through the type name, so it is shared rather than owned by this
            // window. Clearing it here drops any entries left from earlier, so constructing a
            // second Form1 also empties the list for any other window still using it.
            PlaylistGraphicForm.playList.Clear();
        }

        // Events

        private void button1_Click(object sender, EventArgs e)
        {
            // Application.Exit asks every open form of the application to close and stops the
            // message loops, so the whole program ends, not just this window.
            Application.Exit();
        }

        //liczba z pola: w Mono wpisany tekst nie zawsze trafia do Value (ChangingText zostaje, gdy tekst się nie zmienił)
        internal static int Number(NumericUpDown field)
        {
            decimal value;
            // The typed text is preferred over Value, clamped to the range from Minimum to
            // Maximum, then truncated toward zero by the int cast. For example, with Minimum 0 and
            // Maximum 100, the text "150" gives 100 and "-5" gives 0. If the text does not parse
            // as a decimal in the current culture, such as "abc" or an empty box, the method falls
            // back to Value.
            return (int)(decimal.TryParse(field.Text, out value) ? Math.Max(field.Minimum, Math.Min(field.Maximum, value)) : field.Value);
        }
    }
}
