/*
 * Tests the animation operations (adding, deleting one or all, making one active and turning it
 * off) and the printer error reporting. Each test drives the Gui helper against a Printer built
 * from a model and a protocol name, then checks the printer's State dictionary and Log.
 * ConnectionTests.ToOperations must run first; it brings the window to the operations panel over
 * RS232 or TCP/IP, with LORRERIO or XML. The test images are PNG files generated into a temporary
 * folder that exists only for the life of one test instance.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace Animation_Manager.Tests
{
    //animacje HD E (programowanie, usuwanie, aktywna, wyłączenie) i błędy drukarki
    public class AnimationTests : IDisposable
    {
        /// <summary>
        /// xUnit builds a new instance for each test, so each test gets its own folder under a
        /// fresh GUID name.
        /// </summary>
        readonly string dir = Path.Combine(Path.GetTempPath(), "anim" + Guid.NewGuid().ToString("N"));

        public AnimationTests() { Directory.CreateDirectory(dir); }
        /// <summary>
        /// Deleting recursively also removes every PNG the test generated.
        /// </summary>
        public void Dispose() { Directory.Delete(dir, true); }

        //plik PNG z losowymi punktami (dots: ile)
        string Png(string name, int w, int h, int dots = 100)
        {
            string path = Path.Combine(dir, name);
            // The seed depends only on the name and width, so a file's content repeats between
            // runs. For example, "a.png" at width 20 gives a seed of 5*7919+20 = 39615.
            Random r = new Random(name.Length * 7919 + w);
            using (Bitmap b = new Bitmap(w, h))
            {
                // Each dot is a random colour that includes random alpha. Dots may land on the
                // same pixel, so dots is an upper bound on changed pixels. More dots give less
                // regular data and a bigger file.
                for (int i = 0; i < dots; i++) b.SetPixel(r.Next(w), r.Next(h), Color.FromArgb(r.Next()));
                b.Save(path, ImageFormat.Png);
            }
            return path;
        }

        static void Choose(Gui gui, string path)
        {
            // button4 adds the chosen file to the list. An oversized image is refused with a
            // message instead.
            gui.ChooseFile(path);
            gui.Click("button4");
        }

        //SendAnimation na własnym wątku: okno obsługuje komunikaty, aż wątek skończy
        static void Send(Gui gui)
        {
            gui.Next();
            // Both conditions are needed. The end panel appears first, and State is read only
            // after newThread has finished.
            Assert.True(gui.Until(() => gui.Shown("pankoniec") && !gui.Field<Thread>("newThread").IsAlive, 60));
        }

        /// <summary>
        /// Adds the given files in one transfer, then returns to the operation-mode panel so the
        /// next operation can be chosen.
        /// </summary>
        void Program(Gui gui, params string[] files)
        {
            gui.Check("radioadd");
            gui.Next();
            Assert.True(gui.Shown("pan_dodanima"));
            foreach (string f in files) Choose(gui, f);
            Send(gui);
            gui.Click("button5"); //"Wykonaj kolejną operację"
            Assert.True(gui.Shown("pan_tryboperacji"));
        }

        static string[] Names(Printer printer)
        {
            // Names come back in the order the printer keeps them in State["animations"].
            return ((object[])printer.State["animations"]).Select(a => (string)((dynamic)a)["name"]).ToArray();
        }

        static byte[] Stored(Printer printer, string name)
        {
            // The stored data is Base64. A missing name returns null, which makes a byte
            // comparison fail.
            foreach (dynamic a in printer.State["animations"])
                if (a["name"] == name) return Convert.FromBase64String(a["data"]);
            return null;
        }

        static int FirstChunk(Printer printer)
        {
            // Locks Log while enumerating it. The first line matching "część 1, N/" gives N, the
            // first chunk's size; for example, "część 1, 1024/..." returns 1024. The method
            // returns 0 if no chunk was logged.
            lock (printer.Log)
                foreach (string l in printer.Log)
                {
                    Match m = Regex.Match(l, @"część 1, (\d+)/");
                    if (m.Success) return int.Parse(m.Groups[1].Value);
                }
            return 0;
        }

        [Fact]
        public void AnimationsUpTo480x272AreStoredByteForByte()
        {
            using (Printer printer = new Printer("hde2", "lorrerio"))
            using (Gui gui = new Gui())
            {
                ConnectionTests.ToOperations(gui, printer, false, false);
                string a = Png("a.png", 480, 272), b = Png("b.png", 100, 50);
                gui.Check("radioadd");
                gui.Next();
                Choose(gui, a);
                // 481 pixels is one past the 480 width limit, so only this file is refused.
                Choose(gui, Png("duza.png", 481, 272));
                Choose(gui, b);
                Assert.Contains(gui.Messages, m => m.Contains("duza.png ponieważ jej rozdzielczość jest zbyt duża"));
                // The refused file does not enter the list, leaving a.png and b.png.
                Assert.Equal(2, gui.C<ListBox>("listBox1").Items.Count);
                Send(gui);
                Assert.Equal(new[] { "a.png", "b.png" }, Names(printer));
                Assert.Equal(File.ReadAllBytes(a), Stored(printer, "a.png"));
                Assert.Equal(File.ReadAllBytes(b), Stored(printer, "b.png"));
            }
        }

        [Fact]
        public void CancelStopsALongTransfer()
        {
            using (Printer printer = new Printer("hde1", "lorrerio"))
            using (Gui gui = new Gui())
            {
                ConnectionTests.ToOperations(gui, printer, true, false);
                gui.Check("radioadd");
                gui.Next();
                // 60000 dots make a file large enough to need many 1024-byte chunks over TCP with
                // LORRERIO on this model.
                Choose(gui, Png("dluga.png", 480, 272, 60000));
                gui.Next();
                // Waiting for the third chunk ensures the transfer is under way when cancel is
                // pressed.
                Assert.True(gui.Until(() => printer.Logged("część 3,"), 20));
                Assert.Equal(1024, FirstChunk(printer));
                gui.Click("cancelbtn");
                Assert.True(gui.Until(() => gui.Shown("pankoniec") && !gui.Field<Thread>("newThread").IsAlive, 20));
                Assert.Empty(printer.State["animations"]);
                // The printer saw fewer bytes than announced, so the upload really stopped
                // partway.
                Assert.True(printer.State["animation_upload"]["received"] < printer.State["animation_upload"]["size"]);
            }
        }

        [Fact]
        public void DeleteOneChosenFromThePrintersList()
        {
            using (Printer printer = new Printer("hde3", "xml"))
            using (Gui gui = new Gui())
            {
                // The booleans select TCP/IP and XML, as in the chunk-size cases below.
                ConnectionTests.ToOperations(gui, printer, true, true);
                Program(gui, Png("a.png", 20, 20), Png("b.png", 30, 30));
                gui.Check("radiodel");
                gui.Next();
                ComboBox names = gui.C<ComboBox>("comboBox2");
                // On this model the field holds the printer's own list.
                Assert.Equal(new object[] { "a.png", "b.png" }, names.Items.Cast<object>());
                names.SelectedItem = "b.png";
                // Prepares the answer for the dialog raised by the next step.
                gui.Reply("OK");
                gui.Next();
                Assert.Equal(new[] { "a.png" }, Names(printer));
                Assert.DoesNotContain("b.png", names.Items.Cast<object>());
                // With the deleted name gone, the field is empty and nothing reaches the printer.
                gui.Next(); //puste pole: nic nie idzie do drukarki
                Assert.Equal(new[] { "a.png" }, Names(printer));
            }
        }

        [Fact]
        public void DeleteAllAfterConfirmation()
        {
            using (Printer printer = new Printer("hde1", "lorrerio"))
            using (Gui gui = new Gui())
            {
                ConnectionTests.ToOperations(gui, printer, true, false);
                Program(gui, Png("a.png", 20, 20), Png("b.png", 30, 30));
                gui.Check("radiodelall");
                // Answering No to the confirmation must leave both animations.
                gui.Reply("No");
                gui.Next();
                Assert.Equal(2, Names(printer).Length);
                // Yes confirms deletion; OK closes the following dialog.
                gui.Reply("Yes", "OK");
                gui.Next();
                Assert.Empty(Names(printer));
                Assert.Empty(gui.C<ComboBox>("comboBox2").Items); //HD E 1: lista nazw programu
            }
        }

        //HD E 1 nie podaje listy: w polu są animacje zaprogramowane w tej sesji, nazwę można też wpisać
        [Fact]
        public void ActiveWithItsSecondsThenTurnedOff()
        {
            using (Printer printer = new Printer("hde1", "xml"))
            using (Gui gui = new Gui())
            {
                ConnectionTests.ToOperations(gui, printer, false, true);
                Program(gui, Png("a.png", 20, 20), Png("b.png", 30, 30));
                gui.Check("radioButton5");
                gui.Next();
                ComboBox names = gui.C<ComboBox>("comboBox2");
                // Sorted before comparing, so the test does not depend on the field's order.
                Assert.Equal(new object[] { "a.png", "b.png" }, names.Items.Cast<object>().OrderBy(n => n));
                names.Text = "a.png";
                gui.C<NumericUpDown>("numericUpDown1").Value = 25;
                gui.Reply("OK");
                gui.Next();
                // Key 103 of the printer config receives the seconds as text.
                Assert.True(gui.Until(() => printer.State["config"]["103"] == "25", 3));
                Assert.Equal("a.png", printer.State["active_animation"]);
                Assert.True(printer.State["animation_shown"]);
                // button3 goes back to choosing an operation.
                gui.Click("button3");
                gui.Check("radiowyl");
                gui.Reply("OK");
                gui.Next();
                // Turning off only hides the animation; the active name stays set.
                Assert.True(gui.Until(() => !printer.State["animation_shown"], 3));
                Assert.Equal("a.png", printer.State["active_animation"]);
            }
        }

        //LORRERIO: ENQ i #n po RS232; XML: <enq/> i <error action="get"> po TCP/IP
        [Fact]
        public void RefusedDeleteIsPrintedWithTheErrorsPolishName()
        {
            // Runs once over RS232 with LORRERIO and once over TCP/IP with XML.
            foreach (bool xml in new[] { false, true })
                using (Printer printer = new Printer("hde1", xml ? "xml" : "lorrerio"))
                using (Gui gui = new Gui())
                {
                    ConnectionTests.ToOperations(gui, printer, xml, xml);
                    Program(gui, Png("a.png", 20, 20));
                    gui.Check("radiodel");
                    gui.Next();
                    // No animation of this name exists, so the printer refuses the delete.
                    gui.C<ComboBox>("comboBox2").Text = "brak.png";
                    // Two answers are prepared for the dialogs this step raises.
                    gui.Reply("OK", "OK");
                    gui.Next();
                    Assert.True(PrintoutDone(gui, printer));
                    // A single printout holds the operation title and the error's Polish name.
                    Assert.Equal(new object[] { new object[] { "Błąd programowania animacji", "Nieprawidłowy nazwa" } }, printer.State["printouts"]);
                    Assert.Contains(gui.Messages, m => m == "Drukarka zgłosiła błąd.: Nie udało się usunąć animacji.");
                    Assert.Equal(new[] { "a.png" }, Names(printer));
                }
        }

        //wielkość części pliku: wersja drukarki, protokół, port (PC2 po TCP/IP) i szybkość RS232
        [Fact]
        public void ChunkSizeFollowsVersionProtocolPortAndSpeed()
        {
            // Expected first-chunk sizes. The same model gives 49000 over TCP with LORRERIO, but
            // 1024 over RS232 at 9600 and 10000 with XML at 19200.
            var cases = new[]
            {
                new { model = "hde1", tcp = false, xml = true, speed = "9600", chunk = 4500 },
                new { model = "hde2", tcp = true, xml = false, speed = "", chunk = 49000 },
                new { model = "hde2", tcp = false, xml = false, speed = "9600", chunk = 1024 },
                new { model = "hde3", tcp = false, xml = false, speed = "19200", chunk = 18000 },
                new { model = "hde2", tcp = false, xml = true, speed = "19200", chunk = 10000 },
            };
            // One file is built once and sent in every case, so only the connection changes.
            string file = Png("c.png", 200, 200, 9000);
            foreach (var c in cases)
                using (Printer printer = new Printer(c.model, c.xml ? "xml" : "lorrerio"))
                using (Gui gui = new Gui())
                {
                    ConnectionTests.ToOperations(gui, printer, c.tcp, c.xml, c.speed);
                    Program(gui, file);
                    // On failure, the message shows the model, link, speed and the chunk size
                    // actually logged.
                    Assert.True(c.chunk == FirstChunk(printer), c.model + (c.tcp ? " TCP " : " RS232 ") + c.speed + ": " + FirstChunk(printer));
                    // Whatever the chunking, the stored bytes must equal the file.
                    Assert.Equal(File.ReadAllBytes(file), Stored(printer, "c.png"));
                }
        }

        //wydruk LORRERIO idzie czterema pakietami: czekamy aż drukarka go zamknie
        static bool PrintoutDone(Gui gui, Printer printer)
        {
            // Requires exactly one printout and a closed printout, so a printout still receiving
            // its four packets does not count as done.
            return gui.Until(() => { dynamic s = printer.State; return s["printouts"].Length == 1 && !s["printout_open"]; }, 3);
        }

        //numer błędu odczytany z drukarki (#n albo <error action="get">) po obu łączach, także gdy odpowiedź
        //po TCP/IP przychodzi w częściach; 0: brak wydruku
        [Fact]
        public void ErrorNumberIsReadAndPrintedOverBothLinksInBothProtocols()
        {
            // Two protocols times three links give six runs. For "wolne tcp", SlowLink sits in
            // front of the printer's port, and the Gui connects to SlowLink's port.
            foreach (bool xml in new[] { false, true })
                foreach (string link in new[] { "rs232", "tcp", "wolne tcp" })
                    using (Printer printer = new Printer("hde1", xml ? "xml" : "lorrerio"))
                    using (SlowLink slow = link == "wolne tcp" ? new SlowLink(printer.Port, false) : null)
                    using (Gui gui = new Gui())
                    {
                        ConnectionTests.ToOperations(gui, printer, link != "rs232", xml, port: slow != null ? slow.Port : 0);
                        string check = xml ? "checkErrXml" : "checkErrNo";
                        // Before any error, the check returns true.
                        Assert.True((bool)gui.Call(check));
                        Assert.Empty(printer.State["printouts"]);
                        // An unknown command makes the printer record error 1022.
                        gui.Call("SendPacket", xml ? new XMLPacket().createpacket("<nieznany/>") : new LorrerioPacket().CreatePacket("nieznany"));
                        Assert.True(gui.Until(() => printer.State["last_error"] == 1022, 3));
                        // After the error, the check returns false and stores the number it read
                        // in ernumber.
                        Assert.False((bool)gui.Call(check));
                        Assert.Equal(1022, gui.Field<int>("ernumber"));
                        Assert.True(PrintoutDone(gui, printer));
                        Assert.Equal(new object[] { "Błąd programowania animacji", "Nierozpoznany rozkaz" }, printer.State["printouts"][0]);
                    }
        }
    }
}
