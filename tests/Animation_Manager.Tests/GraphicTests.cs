/*
 * Tests programming printer graphics on HD E, Deon and Delio, and Bono E advertisements with their
 * motion, schedules and clip settings. Bmp writes test images, and Rows and Columns compute the
 * expected hex encoding separately from the program's own code, so printer.State can be compared
 * against them. Connect, Slot, SendGraphic and DeleteGraphic replay the wizard's clicks in the
 * order the panels appear. Dialog arms Gui.OnDialog before the click that opens a file dialog or
 * the BonoScreen window. The final test calls the form's conversion methods and BonoAnimation
 * directly.
 */
using System;
using System.Drawing;
using System.Globalization;
using System.Drawing.Imaging;
using System.IO;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace Animation_Manager.Tests
{
    //grafiki w HD E, Bono E, Delio i Deon, reklamy Bono E
    public class GraphicTests
    {
        static string Bmp(int w, int h, Action<Graphics> draw)
        {
            // A GUID keeps the temporary files from colliding between tests. The files are left in
            // the temp folder.
            string path = Path.Combine(Path.GetTempPath(), "grafika" + Guid.NewGuid().ToString("N") + ".bmp");
            using (Bitmap b = new Bitmap(w, h))
            {
                // The bitmap is cleared to white first, so only what draw paints counts as black.
                using (Graphics g = Graphics.FromImage(b)) { g.Clear(Color.White); draw(g); }
                b.Save(path, ImageFormat.Bmp);
            }
            return path;
        }

        /// <summary>
        /// Coordinates past the right or bottom edge count as white, which is how Rows pads the
        /// last byte of a row. A pixel is white at brightness 0.5 or above, so light gray is white
        /// and dark gray is black.
        /// </summary>
        static bool White(Bitmap b, int x, int y) { return x >= b.Width || y >= b.Height || b.GetPixel(x, y).GetBrightness() >= 0.5; }

        //grafika drukarki: wiersze od góry, 1 = biały, wiersz dopełniony białymi do 8 pikseli
        static string Rows(string path)
        {
            StringBuilder hex = new StringBuilder();
            using (Bitmap b = new Bitmap(path))
                for (int y = 0; y < b.Height; y++)
                    for (int x = 0; x < b.Width; x += 8)
                    {
                        int v = 0;
                        // The leftmost pixel lands in the most significant bit. For a 13-pixel
                        // white row, the second byte holds pixels 8–12 plus three padding bits,
                        // all 1, giving FF.
                        for (int i = 0; i < 8; i++) v = v * 2 + (White(b, x + i, y) ? 1 : 0);
                        hex.Append(v.ToString("X2"));
                    }
            return hex.ToString();
        }

        //grafika reklamy Bono E: kolumny od lewej, w bajcie górny piksel najmłodszym bitem, 1 = czarny
        static string Columns(string path)
        {
            StringBuilder hex = new StringBuilder();
            using (Bitmap b = new Bitmap(path))
                for (int x = 0; x < b.Width; x++)
                    for (int y = 0; y < b.Height; y += 8)
                    {
                        int v = 0;
                        // Pixel y+i sets bit i when black, so the top pixel is bit 0. In a
                        // 10-pixel-high column with only the top pixel black, the output is 01
                        // then 00, because the six padding rows below the image count as white.
                        for (int i = 0; i < 8; i++) v |= White(b, x, y + i) ? 0 : 1 << i;
                        hex.Append(v.ToString("X2"));
                    }
            return hex.ToString();
        }

        //okno przycisku: wybór pliku albo punkt na BonoScreen
        static void Dialog(Gui gui, string button, string path, int x = 0, int y = 0)
        {
            // A file path arms ChooseFile. Otherwise the next dialog gets a mouse click on its
            // ScreenBox. OnMouseClick is protected, hence the reflection call. The position
            // x*Zoom+1 falls just inside the zoomed cell of pixel (x,y). The handler clears itself
            // first, so later dialogs are not clicked.
            if (path != null) gui.ChooseFile(path);
            else gui.OnDialog = f =>
            {
                gui.OnDialog = null;
                typeof(Control).GetMethod("OnMouseClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(f.Controls.Find("ScreenBox", true)[0],
                    new object[] { new MouseEventArgs(MouseButtons.Left, 1, x * BonoScreen.Zoom + 1, y * BonoScreen.Zoom + 1, 0) });
            };
            gui.Click(button);
        }

        static void Connect(Gui gui, Printer printer, string device, bool tcpXml = false)
        {
            gui.Next();
            gui.Check(device);
            gui.Next();
            // Only HD E asks for the connection type. Bono E, Delio and Deon go straight to the
            // manual port panel.
            Assert.True(gui.Shown(device == "radioHDE" ? "pan_typ" : "pan_comreczna")); //Bono E, Delio i Deon: od razu RS232
            if (tcpXml) gui.Check("radioButton2");
            // The Shown checks skip a Next for panels a device does not have, so the same sequence
            // serves every device.
            if (gui.Shown("pan_typ")) gui.Next();
            if (tcpXml) gui.Check("radioButton3");
            if (gui.Shown("pan_protokolkom")) gui.Next();
            // TCP and RS232 use parallel field pairs: address/port against port name/speed.
            gui.C<Control>(tcpXml ? "ipbox" : "portcmbox").Text = tcpXml ? "127.0.0.1" : printer.Tty;
            gui.C<Control>(tcpXml ? "tcpportbox" : "speedbox").Text = tcpXml ? printer.Port.ToString() : "9600";
            gui.Reply("OK");
            gui.Next();
        }

        //liczba wpisana w pole NumericUpDown jak przez użytkownika: zaznaczony tekst zastąpiony
        static void Type(Gui gui, string field, int value)
        {
            // The number is typed into the NumericUpDown's inner TextBox, replacing the selected
            // text, rather than set through Value. This goes through the same path as typing.
            foreach (Control c in gui.C<NumericUpDown>(field).Controls)
                if (c is TextBox) { ((TextBox)c).SelectAll(); ((TextBox)c).SelectedText = value.ToString(); }
        }

        //miejsce grafiki: numer w polu albo pozycja listy ("Grafika nr. N")
        static void Slot(Gui gui, string number, string list, int slot)
        {
            // The list form relies on the item at index slot standing for graphic number slot.
            if (gui.C<NumericUpDown>(number).Visible) Type(gui, number, slot);
            else gui.C<ComboBox>(list).SelectedIndex = slot;
        }

        //krok grafiki: miejsce (numer albo pozycja listy), plik, "Dalej", koniec i powrót do wyboru operacji
        static void SendGraphic(Gui gui, string radio, int slot, string file)
        {
            gui.Check(radio);
            gui.Next();
            Slot(gui, "numericUpDown2", "comboBox3", slot);
            Dialog(gui, "dodgraphbtn", file);
            gui.Next();
            // Programming may take a while, so the test waits up to 30 s for the end panel.
            // button5 then leaves it.
            Assert.True(gui.Until(() => gui.Shown("pankoniec"), 30));
            gui.Click("button5");
        }

        static void DeleteGraphic(Gui gui, string radio, int slot)
        {
            gui.Check(radio);
            gui.Next();
            Slot(gui, "numericUpDown3", "comdelgrap", slot);
            // The OK answer is queued for the confirmation raised by the following Next.
            gui.Reply("OK");
            gui.Next();
        }

        [Fact]
        public void GraphicNotMultipleOf8AndTooLargeOneAreFittedIntoSlots()
        {
            // The small image is 13×10, not a multiple of 8 wide, and its black pixel at (12,9)
            // falls in the padded last byte of the last row. The big image is larger than the
            // printer accepts.
            string small = Bmp(13, 10, g => { g.FillRectangle(Brushes.Black, 2, 2, 5, 6); g.FillRectangle(Brushes.Black, 12, 9, 1, 1); });
            string big = Bmp(700, 300, g => g.FillRectangle(Brushes.Black, 0, 0, 350, 150));
            using (Printer printer = new Printer("hde2", "lorrerio"))
            using (Gui gui = new Gui())
            {
                Connect(gui, printer, "radioHDE");
                gui.Check("radiografic");
                gui.Next();
                string sizes = null;
                // The handler records which window opened and closes it, so the click on
                // GraphicSizeTxtBox can be checked to open GraphicSizeForm.
                gui.OnDialog = f => { sizes = f.Name; f.Close(); };
                gui.Click("GraphicSizeTxtBox");
                Assert.Equal("GraphicSizeForm", sizes);
                gui.Click("button3");
                SendGraphic(gui, "radiografic", 5, small);
                SendGraphic(gui, "radiografic", 6, big);
                // The oversized image must have produced the resolution error message, yet it is
                // still stored, fitted into slot 6.
                Assert.Contains(gui.Messages, m => m.Contains("Błędna rozdzielczość grafiki"));
                var slots = printer.State["graphics"];
                Assert.Equal(new object[] { 13, 10, Rows(small) }, new object[] { slots["5"]["width"], slots["5"]["height"], slots["5"]["bits"] });
                // The height is scaled in integer arithmetic: 300 × 576 / 704 = 172800 / 704 =
                // 245.
                Assert.Equal(new object[] { 576, 300 * 576 / 704 }, new object[] { slots["6"]["width"], slots["6"]["height"] }); //szerokość po dopasowaniu
                // The big image's top-left corner is black, so the first row begins with zero
                // bytes (1 means white).
                Assert.StartsWith("0000", (string)slots["6"]["bits"]);
            }
        }

        [Fact]
        public void GraphicOfOneXmlPacketIsProgrammedAndDeletedOverTcp()
        {
            string file = Bmp(288, 61, g => g.FillRectangle(Brushes.Black, 0, 0, 100, 30)); //8 + 2*36*61 = 4400 znaków
            using (Printer printer = new Printer("hde3", "xml"))
            using (Gui gui = new Gui())
            {
                Connect(gui, printer, "radioHDE", true);
                SendGraphic(gui, "radiografic", 200, file);
                // The graphic goes in as a single XML packet over TCP. Its stored bits must equal
                // the independently computed Rows encoding before it is deleted.
                Assert.Equal(Rows(file), printer.State["graphics"]["200"]["bits"]);
                DeleteGraphic(gui, "radiousun", 200);
                Assert.Empty(printer.State["graphics"]);
            }
        }

        [Fact]
        public void GraphicOnDeonThenOnDelioInOneSession()
        {
            string file = Bmp(13, 10, g => g.FillRectangle(Brushes.Black, 0, 0, 4, 10));
            using (Gui gui = new Gui())
            {
                // Each printer is disposed before the next is created, while the same Gui session
                // stays open.
                using (Printer deon = new Printer("deon", "lorrerio"))
                {
                    Connect(gui, deon, "radioDeon");
                    SendGraphic(gui, "radioDodajGrafike", 200, file);
                    Assert.Equal(Rows(file), deon.State["graphics"]["200"]["bits"]);
                }
                // The two button3 clicks must leave the wizard where radioDelio can be checked
                // again.
                gui.Click("button3");
                gui.Click("button3");
                using (Printer delio = new Printer("delio", "lorrerio"))
                {
                    gui.Check("radioDelio");
                    gui.Next();
                    gui.Reply("OK");
                    gui.Next();
                    SendGraphic(gui, "radioDodajGrafike", 3, file);
                    Assert.Equal(Rows(file), delio.State["graphics"]["3"]["bits"]);
                    DeleteGraphic(gui, "radioUsunGrafike", 3);
                    Assert.Empty(delio.State["graphics"]);
                }
            }
        }

        [Fact]
        public void AdvertisementThroughAllStepsThenAnotherOne()
        {
            string ad1 = Bmp(40, 20, g => g.FillRectangle(Brushes.Black, 5, 3, 20, 14));
            string ad2 = Bmp(264, 64, g => g.FillRectangle(Brushes.Black, 0, 0, 132, 32));
            using (Printer printer = new Printer("bonoe", "lorrerio"))
            using (Gui gui = new Gui())
            {
                // Gui's constructor set the date pattern to yyyy-MM-dd. This test replaces it with
                // the dotted Polish form before the wizard reads its dates.
                CultureInfo dotted = new CultureInfo("pl-PL");
                dotted.DateTimeFormat.ShortDatePattern = "dd.MM.yyyy"; //zwykły polski zapis daty
                Thread.CurrentThread.CurrentCulture = dotted;
                Connect(gui, printer, "radioBonoE");
                gui.Check("radiododajreklame");
                gui.Next();
                // Pressing Next on an empty schedule step must only raise the missing-data
                // message.
                gui.Next();
                Assert.Contains(gui.Messages, m => m.EndsWith("Nie wprowadzono wymaganych danych!"));
                gui.C<TextBox>("textnumberclip").Text = "2";
                gui.C<TextBox>("textreplays").Text = "3";
                // The three day boxes give the expected weekday mask 1 + 4 + 16 = 21, and the
                // picker time 8:30 gives from_hour 8 and from_minute 30.
                foreach (string c in new[] { "checkpon", "checksr", "checkpt", "checkBox2" }) gui.Check(c);
                gui.C<DateTimePicker>("dateTimePicker1").Value = DateTime.Today.AddHours(8).AddMinutes(30);
                gui.Next();
                gui.C<TextBox>("textTimeAfterReceipt").Text = "5";
                Type(gui, "NumericRefreshScreen", 2);
                gui.Check("checkBox10");
                gui.Next();
                string[] fields = { "textNumberGraphic", "textCzasWyswietlania", "textCzasZakonczenia", "textPrzerwa", "textRep" }, values = { "1", "10", "2", "3", "4" };
                for (int i = 0; i < 5; i++) gui.C<TextBox>(fields[i]).Text = values[i];
                Dialog(gui, "button7", ad1);
                gui.Next();
                // Screen points are stored multiplied by 1000: start (5,6) becomes 5000/6000 and
                // end (100,30) becomes 100000/30000.
                Dialog(gui, "button8", null, 5, 6);
                Dialog(gui, "button9", null, 100, 30);
                gui.C<TextBox>("textIlKrok").Text = "7";
                // Yes to the follow-up question returns to the graphic step for a second motion.
                // The No at the end finishes on the operations panel.
                gui.Reply("Yes");
                gui.Next();
                Assert.True(gui.Shown("pan_progr_reklam"));
                gui.C<TextBox>("textNumberGraphic").Text = "2";
                Dialog(gui, "button7", ad2);
                gui.Next();
                Dialog(gui, "button8", null, 0, 0);
                // The second motion's end point (4,0) is expected as end_x 4000.
                Dialog(gui, "button9", null, 4, 0);
                gui.Reply("No");
                gui.Next();
                Assert.True(gui.Shown("pan_operacje"));
                var st = printer.State;
                var sc = st["bono_schedules"]["0"];
                var m0 = st["bono_motion"]["0"];
                // The expected values are the weekday mask, clip 2, the 8:30 start, schedule
                // active, 5 s after receipt, refresh 2 typed earlier, and clip active.
                Assert.Equal(new object[] { 1 + 4 + 16, 2, 8, 30, 1, 5, 2, 1 }, new object[] { sc["weekdays"], sc["clip"], sc["from_hour"], sc["from_minute"], sc["active"], st["bono_clip"]["after_receipt"], st["bono_clip"]["refresh"], st["bono_clip"]["active"] });
                Assert.Equal(Columns(ad1), st["bono_graphics"]["1"]["data"]);
                Assert.Equal(new object[] { 1, 10, 2, 3, 4, 5000, 6000, 100000, 30000, 7 },
                    new object[] { m0["graphic"], m0["show"], m0["hide"], m0["pause"], m0["replay"], m0["start_x"], m0["start_y"], m0["end_x"], m0["end_y"], m0["steps"] });
                Assert.Equal(new object[] { 2, 4000, 132, 32 }, new object[] { st["bono_motion"]["1"]["graphic"], st["bono_motion"]["1"]["end_x"], st["bono_graphics"]["2"]["width"], st["bono_graphics"]["2"]["height"] });
            }
        }

        [Fact]
        public void ClearingAdvertisementsThenSchedules()
        {
            using (Printer printer = new Printer("bonoe", "lorrerio"))
            using (Gui gui = new Gui())
            {
                Connect(gui, printer, "radioBonoE");
                // The graphic, motion configuration and schedule are built directly through
                // BonoAnimation. Until then waits for the schedule to arrive before the clearing
                // steps run.
                BonoAnimation ba = new BonoAnimation(gui.Form);
                // The first four hex characters are the width and height bytes, here 8×8, followed
                // by the column data.
                ba.BuildPacket("0808" + "F0F0F0F000000000", 4, 0);
                ba.createConfiguration(0, 0, 1, 10, 2, 3, 4, 0, 0, 4000, 0, 5, 4, 0);
                ba.createSchedule(1, 0, 1, "26", "1", "2", "8", "0", 1, "26", "2", "3", "20", "0", 1, 127, "1");
                Assert.True(gui.Until(() => printer.State["bono_schedules"].Count == 1, 3));
                gui.Check("radioZerujReklamy");
                gui.Reply("Yes");
                gui.Next();
                var st = printer.State;
                // Clearing advertisements empties graphics and motion but must leave the schedule.
                // Only the playlist clearing step removes it.
                Assert.Equal(new[] { 0, 0, 1 }, new int[] { st["bono_graphics"].Count, st["bono_motion"].Count, st["bono_schedules"].Count });
                gui.Check("radioZerujListyOdtwarzania");
                gui.Reply("Yes");
                gui.Next();
                Assert.Empty(printer.State["bono_schedules"]);
            }
        }

        //"Pomiń" w 1. kroku nowej sesji, potem "Dalej" w ustawieniach klipów
        [Fact]
        public void SkippedScheduleStillLetsClipSettingsGoOn()
        {
            using (Printer printer = new Printer("bonoe", "lorrerio"))
            using (Gui gui = new Gui())
            {
                Connect(gui, printer, "radioBonoE");
                gui.Check("radiododajreklame");
                gui.Next();
                gui.C<TextBox>("textnumberclip").Text = "1"; //pola kroku 1, które czyta też krok 2
                gui.C<TextBox>("textreplays").Text = "1";
                // The Yes answers the message raised by pominBtn, the skip button.
                gui.Reply("Yes");
                gui.Click("pominBtn");
                gui.C<TextBox>("textTimeAfterReceipt").Text = "9";
                gui.Next();
                Assert.True(gui.Shown("pan_progr_reklam"));
                // After the skip, the clip settings step must still send the value typed into
                // textTimeAfterReceipt.
                Assert.Equal(9, printer.State["bono_clip"]["after_receipt"]);
            }
        }

        //reguły: 1 bit na piksel, bajty i zapis szesnastkowy grafiki, numer miejsca z listy, kolumny reklamy, jej paczki i przesunięcia
        [Fact]
        public void PictureBitsSlotNumbersBonoColumnsAndChunks()
        {
            using (Printer printer = new Printer("bonoe", "lorrerio"))
            using (Gui gui = new Gui())
            using (Bitmap pic = new Bitmap(13, 2))
            {
                for (int x = 0; x < 13; x++)
                {
                    // Row 0 is black where x % 3 == 0. Row 1 is black for x < 4.
                    pic.SetPixel(x, 0, x % 3 == 0 ? Color.Black : Color.FromArgb(200, 200, 200)); //jasnoszary: biały
                    pic.SetPixel(x, 1, x < 4 ? Color.FromArgb(90, 90, 90) : Color.White); //ciemnoszary: czarny
                }
                Bitmap bits = (Bitmap)gui.Call("BitmapTo1Bpp", pic);
                // In the 1 bpp result, black reads as R 0 and white as R 255.
                Assert.Equal(new[] { 0, 255, 255, 0 }, new int[] { bits.GetPixel(0, 0).R, bits.GetPixel(1, 0).R, bits.GetPixel(12, 1).R, bits.GetPixel(3, 1).R });
                // Row 0, pixels 0–7, give 01101101 = 6D. Pixels 8–12 plus three padding 1s give
                // 10110111 = B7. Row 1 gives 00001111 = 0F, then FF.
                Assert.Equal("6DB70FFF", gui.Form.ToHex(gui.Form.imageToByteArray(bits)));
                // The header item maps to 0, and "Grafika nr. N" maps to N.
                Assert.Equal(new[] { 0, 7, 50 }, new[] { gui.Form.numberofgraphic("Nagłówek graficzny"), gui.Form.numberofgraphic("Grafika nr. 7"), gui.Form.numberofgraphic("Grafika nr. 50") });
                string ad = Bmp(3, 10, g => { g.FillRectangle(Brushes.Black, 0, 0, 1, 1); g.FillRectangle(Brushes.Black, 0, 9, 1, 1); g.FillRectangle(Brushes.Black, 2, 7, 1, 2); });
                BonoAnimation ba = new BonoAnimation(gui.Form);
                // Header 03 0A is width 3, height 10. Column 0 has rows 0 and 9 black, giving 01
                // 02. Column 1 is white, giving 00 00. Column 2 has rows 7 and 8 black, giving 80
                // 01.
                Assert.Equal("030A" + "0102" + "0000" + "8001", ba.createBonoAnimation((Bitmap)gui.Call("BitmapTo1Bpp", new Bitmap(ad))));
                Connect(gui, printer, "radioBonoE");
                StringBuilder data = new StringBuilder("8440"); //132 x 64: 132 kolumny po 8 bajtów, 2116 znaków
                // Values modulo 251 make consecutive bytes differ, so a misplaced chunk would
                // change the stored data.
                for (int i = 0; i < 132 * 8; i++) data.Append((i % 251).ToString("X2"));
                ba.BuildPacket(data.ToString(), 9, 0);
                Assert.True(gui.Until(() => printer.Logged("grafika reklamy 9 zapisana"), 5));
                // Parts are expected in 256-character steps, 256, 512 … 2048, which makes eight
                // progress entries for 2116 characters.
                for (int part = 256; part < 2116; part += 256) Assert.True(printer.Logged("grafika reklamy 9: część, " + part + "/2116 znaków"));
                // What is stored is the data without its 4-character width/height header.
                Assert.Equal(data.ToString().Substring(4), printer.State["bono_graphics"]["9"]["data"]);
            }
        }
    }
}
