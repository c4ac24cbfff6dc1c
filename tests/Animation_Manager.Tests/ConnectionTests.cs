/*
 * Drives the program's window through the connection wizard: RS232 with a port typed in by hand,
 * automatic detection, and TCP/IP. Each test checks which panel is left visible, the message-box
 * texts that Gui collected, the saved settings and what the printer object reports.
 * ToConnectionType and ToOperations are shared steps that the other test classes also call to
 * reach the connection-type panel or the operations panel. Answers to message boxes are queued
 * with Reply before the Next click that raises them, and the Printer and Gui are disposed by using
 * blocks when each test ends.
 */
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace Animation_Manager.Tests
{
    //połączenie przez RS232, automatyczne wykrycie drukarki, TCP/IP
    public class ConnectionTests
    {
        //od powitania do wyboru rodzaju połączenia dla HD E
        internal static void ToConnectionType(Gui gui)
        {
            // The first Next leaves the welcome screen. The device radio is checked before the
            // second Next, which is the click that opens the connection-type panel.
            gui.Next();
            gui.Check("radioHDE");
            gui.Next();
            Assert.True(gui.Shown("pan_typ"));
        }

        //od powitania do wyboru operacji: RS232 albo TCP/IP (port: inny niż drukarki, np. SlowLink), LORRERIO albo XML
        internal static void ToOperations(Gui gui, Printer printer, bool tcp, bool xml, string speed = "9600", int port = 0)
        {
            // Every Next moves one panel: connection type, then protocol, then connection
            // parameters. When a flag is false, no radio is touched, so the panel's current choice
            // stays in effect.
            ConnectionTests.ToConnectionType(gui);
            if (tcp) gui.Check("radioButton2");
            gui.Next();
            if (xml) gui.Check("radioButton3");
            gui.Next();
            if (tcp)
            {
                gui.C<TextBox>("ipbox").Text = "127.0.0.1";
                // A port of 0 means the printer's own port. Any other value lets the program
                // connect to a relay instead, as with port: link.Port in the slow-link test.
                gui.C<TextBox>("tcpportbox").Text = (port == 0 ? printer.Port : port).ToString();
            }
            else
            {
                gui.C<ComboBox>("portcmbox").Text = printer.Tty;
                gui.C<ComboBox>("speedbox").Text = speed;
            }
            // The OK answer is queued before Next, so Gui's timer can click it when the
            // connection-test message box appears during that click.
            gui.Reply("OK");
            gui.Next();
            Assert.True(gui.Shown("pan_tryboperacji"));
        }

        [Fact]
        public void Rs232WithChosenPortAndSpeedConnectsAndIsRemembered()
        {
            using (Printer printer = new Printer("hde2", "lorrerio"))
            using (Gui gui = new Gui())
            {
                ToConnectionType(gui);
                // With nothing checked, two more clicks lead past the connection-type and protocol
                // panels to the manual COM panel.
                gui.Next();
                gui.Next();
                Assert.True(gui.Shown("pan_comreczna"));
                gui.C<ComboBox>("portcmbox").Text = printer.Tty;
                gui.C<ComboBox>("speedbox").Text = "19200";
                gui.Reply("OK");
                gui.Next();
                Assert.True(gui.Shown("pan_tryboperacji"));
                // Besides reaching the operations panel, the connection must be reported as
                // successful, and the chosen port and speed must be stored in Properties.Settings.
                Assert.Contains(gui.Messages, m => m.Contains("Test połączenia: OK."));
                Assert.Equal(printer.Tty, Properties.Settings.Default.com);
                Assert.Equal("19200", Properties.Settings.Default.speed);
                Assert.True(printer.Logged("rs232"));
            }
        }

        [Fact]
        public void WrongPortEndsInTheProgramsMessage()
        {
            using (Gui gui = new Gui())
            {
                ToConnectionType(gui);
                gui.Next();
                gui.Next();
                // This port name is not the printer's. Answering No to the resulting message keeps
                // the wizard on the manual COM panel, and the recorded text must point to
                // automatic search.
                gui.C<ComboBox>("portcmbox").Text = "/dev/ttyS29";
                gui.C<ComboBox>("speedbox").Text = "9600";
                gui.Reply("No");
                gui.Next();
                Assert.True(gui.Shown("pan_comreczna"));
                Assert.Contains(gui.Messages, m => m.Contains("automatycznego wyszukania"));
            }
        }

        [Fact]
        public void AutodetectFindsThePrinterSwitchesToXmlAndRestoresOnClose()
        {
            using (Printer printer = new Printer("hde2", "lorrerio", "--version 2.01.05"))
            using (Gui gui = new Gui())
            {
                ToConnectionType(gui);
                // With checkBox1 checked on the connection-type panel, a single Next opens the
                // autodetection panel instead of the protocol panel.
                gui.C<CheckBox>("checkBox1").Checked = true;
                gui.Next();
                Assert.True(gui.Shown("pan_comautodetekcja"));
                ComboBox found = gui.C<ComboBox>("comboBox1");
                // Detected entries read as "protocol/ model/version /port /". Single fails unless
                // exactly one entry matches this printer's port and version.
                found.SelectedItem = found.Items.Cast<object>().Single(i => i.ToString().StartsWith("LORRERIO/ HD E/2.01.05 /" + printer.Tty + " /"));
                gui.Reply("OK");
                gui.Next();
                Assert.True(gui.Shown("pan_tryboperacji"));
                // After connecting, the printer has been switched to the xml protocol.
                Assert.Equal("xml", printer.State["protocol"]);
                gui.Form.Close();
                // Closing the form alone is not enough. The message loop is pumped so the close
                // handling can talk to the printer before the protocol is checked to be back at
                // lorrerio.
                Gui.Pump(500);
                Assert.Equal("lorrerio", printer.State["protocol"]);
            }
        }

        //nazwa i cała wersja z odpowiedzi <info action="version">
        [Fact]
        public void AutodetectListsAnXmlPrinterWithItsWholeVersion()
        {
            using (Printer printer = new Printer("hde2", "xml", "--version 2.01.05"))
            using (Gui gui = new Gui())
            {
                ToConnectionType(gui);
                gui.C<CheckBox>("checkBox1").Checked = true;
                gui.Next();
                // For an XML printer, the entry shows the model and version separated by a space
                // rather than a slash.
                Assert.Contains(gui.C<ComboBox>("comboBox1").Items.Cast<object>(), i => i.ToString().StartsWith("XML/ HD E 2.01.05 /" + printer.Tty + " /"));
            }
        }

        //połączenie nawiązywane dłużej niż 100 ms, odpowiedzi w częściach: program czeka na całość
        [Fact]
        public void TcpWorksWhenConnectingAndRepliesAreSlow()
        {
            // The same check runs once for each protocol. The program connects to the SlowLink's
            // port, so every exchange passes through it on the way to the printer.
            foreach (bool xml in new[] { false, true })
                using (Printer printer = new Printer("hde2", xml ? "xml" : "lorrerio"))
                using (SlowLink link = new SlowLink(printer.Port, true))
                using (Gui gui = new Gui())
                {
                    ToOperations(gui, printer, true, xml, port: link.Port);
                    // GetRS232ActivePort is called by reflection with the arguments 1 and "PC" and
                    // must return true over the slow link.
                    Assert.True((bool)gui.Call("GetRS232ActivePort", 1, "PC"));
                }
        }

        [Fact]
        public void TcpWithProtocolFoundConnectsAndIsRemembered()
        {
            using (Printer printer = new Printer("hde3", "xml"))
            using (Gui gui = new Gui())
            {
                ToConnectionType(gui);
                gui.Check("radioButton2");
                gui.Next();
                gui.Check("radioButton6");
                gui.Next();
                // After the TCP and protocol choices, the TCP/IP parameters panel must be showing.
                // Its address must then be persisted in the ipadress setting.
                Assert.True(gui.Shown("pantcpip"));
                gui.C<TextBox>("ipbox").Text = "127.0.0.1";
                gui.C<TextBox>("tcpportbox").Text = printer.Port.ToString();
                gui.Reply("OK");
                gui.Next();
                Assert.True(gui.Shown("pan_tryboperacji"));
                Assert.Equal("127.0.0.1", Properties.Settings.Default.ipadress);
                Assert.True(printer.Logged("tcp"));
            }
        }

        [Fact]
        public void TcpSwitchToFasterProtocolIsUndoneOnClose()
        {
            using (Printer printer = new Printer("hde2", "lorrerio"))
            using (Gui gui = new Gui())
            {
                ToConnectionType(gui);
                gui.Check("radioButton2");
                // Checking both TCP and checkBox1 makes one Next jump straight to the TCP fields.
                // The protocol switch that results must be undone when the form closes, as in the
                // RS232 autodetect test.
                gui.C<CheckBox>("checkBox1").Checked = true;
                gui.Next();
                gui.C<TextBox>("ipbox").Text = "127.0.0.1";
                gui.C<TextBox>("tcpportbox").Text = printer.Port.ToString();
                gui.Reply("OK");
                gui.Next();
                Assert.True(gui.Shown("pan_tryboperacji"));
                Assert.Equal("xml", printer.State["protocol"]);
                gui.Form.Close();
                Gui.Pump(500);
                Assert.Equal("lorrerio", printer.State["protocol"]);
            }
        }
    }
}
