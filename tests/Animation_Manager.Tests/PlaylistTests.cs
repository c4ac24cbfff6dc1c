/*
 * Tests the HD E 2/3/ONLINE playlists through the program's window. Send, which calls the form's
 * SendPacket, and Animation set up the printer in whichever protocol the program is using.
 * ReadList opens the playlist panel and returns its lines. Edit drives PlaylistGraphicForm through
 * Gui.OnDialog. The tests compare printer.State["playlists"] and the parse/build helpers of
 * PlaylistGraphicForm in both protocols.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Xunit;
using Position = Animation_Manager.PlaylistGraphicForm.PlaylistPosition;

namespace Animation_Manager.Tests
{
    //listy odtwarzania HD E 2/3/ONLINE
    public class PlaylistTests
    {
        //rozkaz wysłany łączem programu w jego protokole (przygotowanie drukarki)
        static void Send(Gui gui, string lorrerio, string xml)
        {
            // When CheckProtocool() is true, the LORRERIO content is framed. Otherwise the XML
            // content is. So a caller passing null for one protocol must only use that helper with
            // the other.
            gui.Form.SendPacket(gui.Form.CheckProtocool() ? new LorrerioPacket().CreatePacket(lorrerio) : new XMLPacket().createpacket(xml));
        }

        static void Animation(Gui gui, string name)
        {
            // The same animation name and content are sent in either protocol's form.
            Send(gui, "0;1@A3/4/" + name + "\rYWJj\r", "<animation action=\"programm\" name=\"" + name + "\" size=\"3\" type=\"begin\">YWJj</animation>");
        }

        static string[] ReadList(Gui gui)
        {
            gui.Check("radioPlaylist");
            gui.Next();
            Assert.True(gui.Shown("PanProgrGrafHDE"));
            // The list items are taken as the strings shown to the user.
            return gui.C<ListBox>("PlaylistGraphicListBox").Items.Cast<object>().Select(o => o.ToString()).ToArray();
        }

        /// <summary>
        /// Returns the first match only.
        /// </summary>
        static T In<T>(Form f, string name) where T : Control { return (T)f.Controls.Find(name, true)[0]; }

        //tekst wpisany z klawiatury w pole liczbowe (trafia do jego TextBox, jak przy pisaniu)
        static void Typed(NumericUpDown field, string text) { field.Controls.OfType<TextBox>().First().Text = text; }

        //okno PlaylistGraphicForm otwarte przez open: wypełnione przez fill i zapisane (gdy empty: najpierw „Zapisz” bez animacji)
        static void Edit(Gui gui, Action<Form> fill, Action open, bool empty = false)
        {
            // The handler clears itself before filling, so timer ticks during the save do not call
            // it again. Edit ends when OnDialog is null.
            Action<Form> save = f => { gui.OnDialog = null; fill(f); In<Button>(f, "SaveBtn").PerformClick(); };
            gui.OnDialog = f =>
            {
                if (!(f is PlaylistGraphicForm)) return;
                if (!empty) { save(f); return; }
                gui.OnDialog = null;  //komunikat odpowie Gui, potem wypełnienie
                // BeginInvoke delays the empty save until this tick has returned. That way Gui's
                // timer can answer the message box it raises, and the real save is armed only
                // afterwards.
                f.BeginInvoke(new Action(() => { In<Button>(f, "SaveBtn").PerformClick(); gui.OnDialog = save; }));
            };
            open();
            // Waits until the save handler has run and cleared OnDialog.
            Assert.True(gui.Until(() => gui.OnDialog == null, 10));
        }

        static string Dump(Position p)
        {
            return string.Join("|", p.Id, p.Active, p.Name, p.From.ToString("yyyy-MM-dd HH:mm"), p.To.ToString("yyyy-MM-dd HH:mm"),
                p.Days, p.Repeat, p.Default, p.Vertical, p.Horizontal, p.ClockVisible, p.DisplayTime);
        }

        [Fact]
        public void ReadsPositionsEditsTwoAndReadsThemBack()
        {
            using (Printer printer = new Printer("hde3", "xml"))
            using (Gui gui = new Gui())
            {
                ConnectionTests.ToOperations(gui, printer, false, true);
                Animation(gui, "a1.png");
                Animation(gui, "a2.png");
                // The printer returns 20 positions.
                Assert.Equal(20, ReadList(gui).Length);
                ListBox list = gui.C<ListBox>("PlaylistGraphicListBox");
                gui.Click("AddPlaylistBtn");
                // Clicking edit with no position selected must only produce this message.
                Assert.Contains("Nie wybrano pozycji do edycji!: Wybierz pozycję którą chcesz edytować", gui.Messages);

                list.SelectedIndex = 2;
                Edit(gui, f =>
                {
                    In<ComboBox>(f, "AnimationComboBox").SelectedItem = "a2.png";
                    In<CheckBox>(f, "ActiveCheckBox").Checked = true;
                    In<DateTimePicker>(f, "DateFromPicker").Value = new DateTime(2025, 3, 4);
                    In<DateTimePicker>(f, "TimeFromPicker").Value = DateTime.Today.AddHours(8).AddMinutes(5);
                    In<DateTimePicker>(f, "DateToPicker").Value = new DateTime(2026, 11, 30);
                    In<DateTimePicker>(f, "TimeToPicker").Value = DateTime.Today.AddHours(21).AddMinutes(45);
                    foreach (string day in new[] { "PnCheckBox", "SrCheckBox", "NdCheckBox" }) In<CheckBox>(f, day).Checked = true;
                    In<NumericUpDown>(f, "RepeatNumeric").Value = 3;
                    In<CheckBox>(f, "DefaultCheckBox").Checked = true;
                    In<ComboBox>(f, "VerticalComboBox").SelectedIndex = 2;
                    In<ComboBox>(f, "HorizontalComboBox").SelectedIndex = 1;
                    In<CheckBox>(f, "ClockCheckBox").Checked = true;
                    In<NumericUpDown>(f, "DispTimeNumeric").Value = 15;
                }, () => gui.Click("AddPlaylistBtn"), true);
                Assert.Contains("Nie wybrano animacji: Nie wprowadzono wymaganych danych!", gui.Messages);

                //druga pozycja dwukrotnym kliknięciem, liczby wpisane z klawiatury
                list.SelectedIndex = list.Items.Cast<object>().ToList().FindIndex(i => i.ToString().StartsWith("Nr 7 "));
                // The double-click is aimed a few pixels inside the item's rectangle, so the
                // handler resolves it to the selected item.
                System.Drawing.Rectangle r = list.GetItemRectangle(list.SelectedIndex);
                Edit(gui, f =>
                {
                    In<ComboBox>(f, "AnimationComboBox").SelectedItem = "a1.png";
                    In<DateTimePicker>(f, "DateFromPicker").Value = new DateTime(2030, 12, 31);
                    In<DateTimePicker>(f, "TimeFromPicker").Value = DateTime.Today.AddHours(23).AddMinutes(59);
                    In<DateTimePicker>(f, "DateToPicker").Value = new DateTime(2031, 1, 1);
                    In<ComboBox>(f, "VerticalComboBox").SelectedIndex = 0;
                    In<ComboBox>(f, "HorizontalComboBox").SelectedIndex = 3;
                    Typed(In<NumericUpDown>(f, "RepeatNumeric"), "4");
                    Typed(In<NumericUpDown>(f, "DispTimeNumeric"), "9");
                }, () => gui.Call("PlaylistGraphicListBox_MouseDoubleClick", list, new MouseEventArgs(MouseButtons.Left, 2, r.X + 5, r.Y + 2, 0)));

                object[] pl = printer.State["playlists"];
                // Only the two edited positions, 2 and 7, may be written. The other 18 stay empty.
                Assert.Equal(18, pl.Count(p => p == null));
                Func<int, string> at = i => string.Join("|", ((Dictionary<string, object>)pl[i]).Values);
                // Day mask 138 = 2 + 8 + 128, for Monday, Wednesday and Sunday. The remaining
                // values are repeat 3, default 1, vertical index 2, horizontal index 1, clock 1
                // and display time 15.
                Assert.Equal("1|a2.png|2025-03-04 08:05:00|2026-11-30 21:45:00|138|3|1|2|1|1|15", at(2));
                // No day boxes checked gives mask 0. The typed values 4 and 9 must arrive even
                // though they were never committed through Value.
                Assert.Equal("0|a1.png|2030-12-31 23:59:00|2031-01-01 00:00:00|0|4|0|0|3|0|9", at(7));

                //lista pokazuje to, co drukarka odda przy ponownym odczycie
                string[] shown = list.Items.Cast<object>().Select(o => o.ToString()).ToArray();
                // button3 leaves the playlist panel so it can be read again. Comparing sorted
                // lists ignores ordering.
                gui.Click("button3");
                Assert.Equal(shown.OrderBy(s => s), ReadList(gui).OrderBy(s => s));
            }
        }

        [Fact]
        public void RemovesAllPlaylistsAndReadsThemEmpty()
        {
            using (Printer printer = new Printer("online", "lorrerio"))
            using (Gui gui = new Gui())
            {
                ConnectionTests.ToOperations(gui, printer, true, false);
                // Positions 4 and 19 are written directly in LORRERIO form before the removal.
                Send(gui, "1;0@API4/a1.png\r25/3/4/26/11/30/8/5/0/21/45/0/2/1/0/4/4/0/5/", null);
                Send(gui, "0;0@API19/a2.png\r25/3/4/26/11/30/8/5/0/21/45/0/2/1/0/4/4/0/5/", null);
                Assert.True(gui.Until(() => ((object[])printer.State["playlists"]).Count(p => p != null) == 2, 5));
                gui.Check("radioRemovePlaylist");
                gui.Next();
                Assert.Contains(": Usunięto listę animacji", gui.Messages);
                Assert.True(gui.Until(() => ((object[])printer.State["playlists"]).All(p => p == null), 5));
                // After removal, every position reads back blank, with the default date shown as
                // 10-1-1.
                Assert.All(ReadList(gui), l => Assert.Contains("Animacja:    Data od: 10-1-1", l));
            }
        }

        [Fact]
        public void ActivatesThePlaylist()
        {
            using (Printer printer = new Printer("hde2", "xml"))
            using (Gui gui = new Gui())
            {
                ConnectionTests.ToOperations(gui, printer, true, true);
                Assert.True(gui.C<RadioButton>("radioActivePlayList").Visible);
                gui.Check("radioActivePlayList");
                gui.Next();
                // Activation must set printer configuration key "96" to "2".
                Assert.True(gui.Until(() => (string)printer.State["config"]["96"] == "2", 5));
            }
        }

        [Fact]
        public void PlaylistChoicesAreHiddenOnHdE1()
        {
            using (Printer printer = new Printer("hde1", "lorrerio"))
            using (Gui gui = new Gui())
            {
                ConnectionTests.ToOperations(gui, printer, false, false);
                // On HD E 1, all three playlist operations must be hidden.
                Assert.False(gui.C<RadioButton>("radioPlaylist").Visible || gui.C<RadioButton>("radioRemovePlaylist").Visible
                    || gui.C<RadioButton>("radioActivePlayList").Visible);
            }
        }

        //ParsePlaylist i ParsePlaylistXML (HD E 3: z czasem wyświetlenia) na pozycji pełnej i pustej, linia odczytana
        //przez ParseLine z powrotem, oraz zapis PlaylistGraphicForm odczytany przez drukarkę w obu protokołach
        [Fact]
        public void PlaylistLinesParseWriteAndReadBackInBothProtocols()
        {
            using (Printer printer = new Printer("hde3", "lorrerio"))
            using (Gui gui = new Gui())
            {
                ConnectionTests.ToOperations(gui, printer, false, false);
                ListBox list = gui.C<ListBox>("PlaylistGraphicListBox");
                // Dump order:
                // Id|Active|Name|From|To|Days|Repeat|Default|Vertical|Horizontal|ClockVisible|DisplayTime.
                // Days 170 = 2 + 8 + 32 + 128, for Monday, Wednesday, Friday and Sunday.
                string filled = "4|True|a1.png|2025-03-04 08:05|2026-11-30 21:45|170|3|True|2|0|True|15";
                // Edge values: From is later than To, Days 254 is every bit from 2 to 128, and
                // Repeat 9999 and DisplayTime 600 are large.
                Position written = new Position { Id = 11, Name = "a2.png", From = new DateTime(2099, 12, 31, 23, 59, 0),
                    To = new DateTime(2000, 1, 1), Days = 254, Repeat = 9999, Vertical = 0, Horizontal = 3, DisplayTime = 600 };
                // The LORRERIO pass runs first, then the XML pass.
                foreach (bool lorrerio in new[] { true, false })
                {
                    string line = lorrerio
                        ? (string)gui.Call("ParsePlaylist", "\x1BP1;1@A4/a1.png\r25/3/4/26/11/30/8/5/0/21/45/0/170/3/1/2/0/1/15/")
                        : (string)gui.Call("ParsePlaylistXML", "<packet crc=\"00000000\"><animation action=\"receiveplaylist\" id=\"4\" active=\"1\" name=\"a1.png\" "
                            + "datetimestart=\"04-03-2025 08:05:00\" datetimestop=\"30-11-2026 21:45:00\" day=\"170\" repeat=\"3\" dispdate=\"15\" default=\"1\" "
                            + "clocksettingvertical=\"2\" clocksettinghorizontal=\"0\" clockvisible=\"1\"></animation>", 4);
                    Assert.Contains("Dni wyśw.  Pn Śr Pt Nd ", line);
                    Assert.Contains("Pozycja w pionie: Góra    Pozycja w poziomie: Lewa    Zegar widoczny: Tak", line);
                    Assert.EndsWith("Czas wyświetlenia: 15", line);
                    Assert.Equal(filled, Dump(PlaylistGraphicForm.ParseLine(line)));
                    // Building a line from its parsed form must reproduce the line exactly.
                    Assert.Equal(line, PlaylistGraphicForm.BuildLine(PlaylistGraphicForm.ParseLine(line), lorrerio, true));

                    line = lorrerio ? (string)gui.Call("ParsePlaylist", "\x1BP0;1@A9/\r10/1/1/10/1/1/0/0/0/0/0/0/0/0/0/4/4/0/0/")
                        : (string)gui.Call("ParsePlaylistXML", "<packet crc=\"00000000\"><animation /></packet>", 9);
                    Assert.Contains("Dni wyśw. brak ", line);
                    Assert.Equal("9|False|" + (lorrerio ? "" : "brak") + "|2010-01-01 00:00|2010-01-01 00:00|0|0|False|4|4|False|0",
                        Dump(PlaylistGraphicForm.ParseLine(line)));

                    // The written position is sent in the current protocol. The list is then
                    // cleared, so CheckPlaylist(11) puts its read-back line at index 0.
                    Send(gui, PlaylistGraphicForm.BuildLorrerioContent(written), PlaylistGraphicForm.BuildXmlContent(written));
                    list.Items.Clear();
                    gui.Call("CheckPlaylist", 11);
                    Assert.Equal(PlaylistGraphicForm.BuildLine(written, lorrerio, true), list.Items[0]);
                    Assert.Equal(Dump(written), Dump(PlaylistGraphicForm.ParseLine((string)list.Items[0])));

                    gui.Call("sendconfxml");
                    gui.SetField("novi", false);
                }
            }
        }
    }
}
