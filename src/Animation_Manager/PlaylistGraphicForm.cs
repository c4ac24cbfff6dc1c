/*
 * Edits one playlist position, which is kept as a text line in Form1's PlaylistGraphicListBox, and
 * writes it to the printer. The constructor reads the selected line and turns it into a
 * PlaylistPosition with ParseLine, falling back to defaults; Load then copies that object into the
 * controls. SaveBtn_Click builds a new PlaylistPosition from the controls, encodes it with
 * BuildLorrerioContent or BuildXmlContent depending on Form1's protocol flag, and sends it. Only
 * after a successful send is the old line removed and a new one, built by BuildLine, handed to
 * Form1. ParseLine reads exactly the labels that BuildLine writes, so a label changed in one must
 * change in the other.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;
using System.Windows.Forms;

namespace Animation_Manager
{
    //okno edycji jednej pozycji listy odtwarzania (HD E 2/3/ONLINE)
    public class PlaylistGraphicForm : Form
    {
        //daty i godziny pozycji odczytanych z drukarki (czyści Form1, wypełnia ParsePlaylist)
        public static List<PlayList> playList = new List<PlayList>();

        //dni tygodnia: skróty jak w liście i bity jak pola pn, wt, sr, cz, pt, sb, nd w Form1
        private static readonly string[] DayNames = { "Pn", "Wt", "Śr", "Cz", "Pt", "Sb", "Nd" };
        /// <summary>
        /// Day i uses bit i+1, so Monday is 2 and Sunday 128, and the value 1 is never set here.
        /// DayNames, DayBits and dayCheckBoxes are indexed together, so they must keep the same
        /// length and order.
        /// </summary>
        private static readonly int[] DayBits = { 2, 4, 8, 16, 32, 64, 128 };
        //położenie zegara: numer w pakiecie = indeks w tablicy (jak PositionName w Form1)
        private static readonly string[] PositionNames = { "Lewa", "Prawa", "Góra", "Dół", "Środek" };

        private Form1 form1;
        /// <summary>
        /// Removed from the list box by value after a successful save, so it must be the exact
        /// string shown there.
        /// </summary>
        private string selectedLine;        //edytowana linia z listy w Form1
        private PlaylistPosition position;  //wartości odczytane z tej linii
        private bool dispTime;              //czy drukarka ma czas wyświetlenia (HD E 3, ONLINE)
        /// <summary>
        /// Filled in the constructor in DayNames order, Monday to Sunday.
        /// </summary>
        private CheckBox[] dayCheckBoxes;

        //jedna pozycja listy odtwarzania
        internal class PlaylistPosition
        {
            public int Id;
            public bool Active;
            public string Name = "";
            /// <summary>
            /// These defaults only matter when the line cannot be parsed; Load then clamps them
            /// into the date pickers' range.
            /// </summary>
            public DateTime From = new DateTime(2010, 1, 1);    //data i godzina rozpoczęcia
            public DateTime To = new DateTime(2010, 1, 1);      //data i godzina zakończenia
            public int Days;                                    //suma bitów dni tygodnia
            public int Repeat;
            public bool Default;
            /// <summary>
            /// Index into PositionNames; 4 is also the value ParseLine falls back to when a
            /// position name is not recognised, so both fields stay within 0..4.
            /// </summary>
            public int Vertical = 4;                            //0 Lewa, 1 Prawa, 2 Góra, 3 Dół, 4 Środek
            public int Horizontal = 4;
            public bool ClockVisible;
            /// <summary>
            /// Stays 0 on printers without a display time, because SaveBtn_Click zeroes it there
            /// and BuildLine then leaves the field out.
            /// </summary>
            public int DisplayTime;                             //czas wyświetlenia w sekundach
        }

        public PlaylistGraphicForm(Form1 form1)
        {
            // InitializeComponent must run first, because the day array and the combo box items
            // below refer to controls it creates. Load sets SelectedIndex on those combo boxes
            // later.
            InitializeComponent();
            this.form1 = form1;
            dayCheckBoxes = new CheckBox[] { PnCheckBox, WtCheckBox, SrCheckBox, CzCheckBox, PtCheckBox, SbCheckBox, NdCheckBox };
            VerticalComboBox.Items.AddRange(PositionNames);
            HorizontalComboBox.Items.AddRange(PositionNames);

            // This line is parsed now and removed from the list on save.
            selectedLine = form1.CheckSelectedItems();
            position = ParseLine(selectedLine);
            if (position == null)
            {
                //linii nie da się odczytać - wartości domyślne, numer pozycji z listy
                position = new PlaylistPosition();
                // Clamps the list box index into 0..ANIMATION_PLAYLIST_COUNT-1. An index of -1
                // (nothing selected) becomes 0, and with a count of 10 an index of 12 becomes 9.
                position.Id = Math.Max(0, Math.Min(form1.ANIMATION_PLAYLIST_COUNT - 1, form1.PlaylistGraphicListBox.SelectedIndex));
            }
        }

        private void PlaylistGraphicForm_Load(object sender, EventArgs e)
        {
            int version = form1.HDEVersion();
            // Only HD E 3 and HD E ONLINE get a display time; this flag controls the field's
            // visibility, the saved value and the line layout.
            dispTime = version == form1.VERSION_HDE3 || version == form1.VERSION_HDE_ONLINE;

            // Collects animation names without empty entries or duplicates. The position's own
            // name is then added if missing so it can be selected, except when it is empty or
            // "brak".
            string[] animations = form1.CheckAnimationList();
            if (animations != null)
            {
                foreach (string name in animations)
                {
                    if (name.Length != 0 && !AnimationComboBox.Items.Contains(name))
                        AnimationComboBox.Items.Add(name);
                }
            }
            if (position.Name.Length != 0 && position.Name != "brak" && !AnimationComboBox.Items.Contains(position.Name))
                AnimationComboBox.Items.Add(position.Name);

            NrLabel.Text = "Pozycja nr " + position.Id;
            ActiveCheckBox.Checked = position.Active;
            AnimationComboBox.SelectedItem = position.Name;
            // A DateTimePicker throws when Value is outside MinDate..MaxDate, so the date is
            // clamped first.
            DateFromPicker.Value = Limit(position.From.Date);
            // The time pickers show only hours and minutes, so the time is placed on today's date
            // and the seconds are dropped.
            TimeFromPicker.Value = DateTime.Today.AddHours(position.From.Hour).AddMinutes(position.From.Minute);
            DateToPicker.Value = Limit(position.To.Date);
            TimeToPicker.Value = DateTime.Today.AddHours(position.To.Hour).AddMinutes(position.To.Minute);
            for (int i = 0; i < dayCheckBoxes.Length; i++)
                dayCheckBoxes[i].Checked = (position.Days & DayBits[i]) > 0;
            // Clamped to the control's range of 0..9999, so a value of 12000 read from the printer
            // shows as 9999 instead of throwing.
            RepeatNumeric.Value = Math.Max(RepeatNumeric.Minimum, Math.Min(RepeatNumeric.Maximum, position.Repeat));
            DefaultCheckBox.Checked = position.Default;
            // ParseLine maps unknown names to 4, so the index is always a valid item here.
            VerticalComboBox.SelectedIndex = position.Vertical;
            HorizontalComboBox.SelectedIndex = position.Horizontal;
            ClockCheckBox.Checked = position.ClockVisible;
            DispTimeNumeric.Value = Math.Max(DispTimeNumeric.Minimum, Math.Min(DispTimeNumeric.Maximum, position.DisplayTime));
            DispTimeLabel.Visible = dispTime;
            DispTimeNumeric.Visible = dispTime;
        }

        //data w zakresie, który pozwala zapisać rok dwiema cyframi
        private DateTime Limit(DateTime date)
        {
            // DateFromPicker's bounds also serve for DateToPicker, since the designer gives both
            // the same 2000-01-01..2099-12-31 range.
            if (date < DateFromPicker.MinDate) return DateFromPicker.MinDate;
            if (date > DateFromPicker.MaxDate) return DateFromPicker.MaxDate;
            return date;
        }

        private void SaveBtn_Click(object sender, EventArgs e)
        {
            // An animation must be chosen; nothing is sent or changed until one is.
            if (AnimationComboBox.SelectedIndex == -1)
            {
                MessageBox.Show("Nie wprowadzono wymaganych danych!", "Nie wybrano animacji", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }

            PlaylistPosition p = new PlaylistPosition();
            // The Id comes from the edited position; every other field is rebuilt from the
            // controls.
            p.Id = position.Id;
            p.Active = ActiveCheckBox.Checked;
            p.Name = AnimationComboBox.Text;
            // The date comes from the date picker and the hour and minute from the time picker, so
            // the seconds are always 0.
            p.From = DateFromPicker.Value.Date.AddHours(TimeFromPicker.Value.Hour).AddMinutes(TimeFromPicker.Value.Minute);
            p.To = DateToPicker.Value.Date.AddHours(TimeToPicker.Value.Hour).AddMinutes(TimeToPicker.Value.Minute);
            p.Days = 0;
            // Adds the bit of each ticked day; for example, Monday and Wednesday give 2 + 8 = 10.
            for (int i = 0; i < dayCheckBoxes.Length; i++)
            {
                if (dayCheckBoxes[i].Checked)
                    p.Days += DayBits[i];
            }
            p.Repeat = Form1.Number(RepeatNumeric);
            p.Default = DefaultCheckBox.Checked;
            p.Vertical = VerticalComboBox.SelectedIndex;
            p.Horizontal = HorizontalComboBox.SelectedIndex;
            p.ClockVisible = ClockCheckBox.Checked;
            // Printers without a display time get 0 whatever the hidden control holds.
            p.DisplayTime = dispTime ? Form1.Number(DispTimeNumeric) : 0;

            // The same flag chooses both the packet type and the line layout used after the send.
            bool lorrerio = form1.CheckProtocool();
            bool sent;
            if (lorrerio)
                sent = form1.SendPacket(new LorrerioPacket().CreatePacket(BuildLorrerioContent(p)));
            else
                sent = form1.SendPacket(new XMLPacket().createpacket(BuildXmlContent(p)));
            // On a failed send the list and this form are left unchanged, so the user can try
            // again.
            if (!sent)
            {
                MessageBox.Show("Aplikacja straciła połączenie z drukarką.", "Drukarka nie odpowiada!", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }

            // Items.Remove drops the first item equal to selectedLine; the replacement line
            // follows the layout that ParseLine reads.
            form1.PlaylistGraphicListBox.Items.Remove(selectedLine);
            form1.SetPlaylistPosition(BuildLine(p, lorrerio, dispTime));
            DialogResult = DialogResult.OK;
            Close();
        }

        private void CancelBtn_Click(object sender, EventArgs e)
        {
            Close();
        }

        //odczytuje pozycję z linii listy w postaci, jaką tworzą ParsePlaylist i ParsePlaylistXML; null gdy się nie da
        internal static PlaylistPosition ParseLine(string line)
        {
            // Any failure ends in the catch and returns null: a missing label (FormatException
            // from Field), a non-numeric Id, or a null line. Repeat and display time use TryParse
            // and default to 0 instead.
            try
            {
                PlaylistPosition p = new PlaylistPosition();
                // pos moves forward after each field, so the labels are searched in this order and
                // each one up to "Zegar widoczny:" must be present.
                int pos = 0;
                // For example, "Nr 3  Aktywny: Tak ..." gives Id 3 once the field is trimmed.
                p.Id = Convert.ToInt32(Field(line, ref pos, "Nr ", "Aktywny:"));
                p.Active = Field(line, ref pos, "Aktywny:", "Animacja:") == "Tak";
                p.Name = Field(line, ref pos, "Animacja:", "Data od:");
                string dateFrom = Field(line, ref pos, "Data od:", "Data do:");
                string dateTo = Field(line, ref pos, "Data do:", "Godzina rozp:");
                string timeFrom = Field(line, ref pos, "Godzina rozp:", "Godzina zakończenia:");
                string timeTo = Field(line, ref pos, "Godzina zakończenia:", "Dni wyśw.");
                string days = Field(line, ref pos, "Dni wyśw.", "Ilość Powtórzeń:");
                int.TryParse(Field(line, ref pos, "Ilość Powtórzeń:", "Animacja domyślna"), out p.Repeat);
                p.Default = Field(line, ref pos, "Animacja domyślna", "Pozycja w pionie:") == "Tak";
                // IndexOf gives -1 for an unknown name; this is corrected to 4 below.
                p.Vertical = Array.IndexOf(PositionNames, Field(line, ref pos, "Pozycja w pionie:", "Pozycja w poziomie:"));
                p.Horizontal = Array.IndexOf(PositionNames, Field(line, ref pos, "Pozycja w poziomie:", "Zegar widoczny:"));
                p.ClockVisible = Field(line, ref pos, "Zegar widoczny:", "Czas wyświetlenia:") == "Tak";
                // pos stops short of the end only when Field found "Czas wyświetlenia:" as the end
                // label, so lines without a display time skip this.
                if (pos < line.Length)
                    int.TryParse(Field(line, ref pos, "Czas wyświetlenia:", null), out p.DisplayTime);

                if (p.Vertical < 0) p.Vertical = 4;
                if (p.Horizontal < 0) p.Horizontal = 4;
                // Unknown words such as "brak", and the empty strings that extra spaces produce,
                // match no name and add no bit; "Pn Śr" gives 2 | 8 = 10.
                foreach (string day in days.Split(' '))
                {
                    int i = Array.IndexOf(DayNames, day);
                    if (i >= 0)
                        p.Days |= DayBits[i];
                }
                p.From = MakeDate(dateFrom, timeFrom);
                p.To = MakeDate(dateTo, timeTo);
                return p;
            }
            catch
            {
                return null;
            }
        }

        //tekst między etykietą start a etykietą end (albo końcem linii, gdy brak etykiety end)
        private static string Field(string line, ref int pos, string start, string end)
        {
            // An ordinal search keeps the Polish labels from being matched by culture rules.
            int from = line.IndexOf(start, pos, StringComparison.Ordinal);
            if (from < 0)
                throw new FormatException("Brak pola " + start);
            from += start.Length;
            // A missing end label or a null end extends the field to the end of the line. For
            // example, "Nr 3  Aktywny:" with start "Nr " and end "Aktywny:" gives from 3 and to 6,
            // returns "3" and leaves pos at 6.
            int to = end == null ? -1 : line.IndexOf(end, from, StringComparison.Ordinal);
            if (to < 0) to = line.Length;
            pos = to;
            return line.Substring(from, to - from).Trim();
        }

        //data rr-M-d i godzina G:m:s z linii listy; dzisiejsza data, gdy nieprawidłowa
        private static DateTime MakeDate(string date, string time)
        {
            try
            {
                // Both layouts parse: "12-3-5" and "12-03-05" each give 2012-03-05. With "14:30:0"
                // the result is 14:30:00, because seconds from the line are ignored.
                string[] d = date.Split('-');
                string[] t = time.Split(':');
                return new DateTime(2000 + Convert.ToInt32(d[0]), Convert.ToInt32(d[1]), Convert.ToInt32(d[2]),
                    Convert.ToInt32(t[0]), Convert.ToInt32(t[1]), 0);
            }
            catch
            {
                // A missing part or an invalid value, such as month 13 or non-numeric text, gives
                // today at midnight.
                return DateTime.Today;
            }
        }

        //treść pakietu LORRERIO zapisującego pozycję: aktywna;0@API nr/nazwa CR i 19 pól zakończonych '/'
        internal static string BuildLorrerioContent(PlaylistPosition p)
        {
            // Years are sent as Year % 100 without padding, so 2005 goes out as 5, and both
            // seconds fields are sent as 0.
            int[] fields = {
                p.From.Year % 100, p.From.Month, p.From.Day,
                p.To.Year % 100, p.To.Month, p.To.Day,
                p.From.Hour, p.From.Minute, 0,
                p.To.Hour, p.To.Minute, 0,
                p.Days, p.Repeat, p.Default ? 1 : 0,
                p.Vertical, p.Horizontal, p.ClockVisible ? 1 : 0,
                p.DisplayTime };
            StringBuilder content = new StringBuilder();
            // For example, active position 3 named A starts "1;0@API3/A" followed by a carriage
            // return, then each field followed by '/'.
            content.Append(p.Active ? "1" : "0").Append(";0@API").Append(p.Id).Append('/').Append(p.Name).Append('\r');
            foreach (int field in fields)
                content.Append(field).Append('/');
            return content.ToString();
        }

        //treść pakietu XML zapisującego pozycję (atrybuty w kolejności, w jakiej szuka ich ParsePlaylistXML)
        internal static string BuildXmlContent(PlaylistPosition p)
        {
            // Dates use the invariant dd-MM-yyyy HH:mm:ss format, so 5 March 2012 at 14:30 becomes
            // 05-03-2012 14:30:00 whatever the system settings. DisplayTime goes in the dispdate
            // attribute.
            return "<animation action=\"sendplaylist\" id=\"" + p.Id
                + "\" active=\"" + (p.Active ? "1" : "0")
                + "\" name=\"" + p.Name
                + "\" datetimestart=\"" + p.From.ToString("dd-MM-yyyy HH:mm:ss", CultureInfo.InvariantCulture)
                + "\" datetimestop=\"" + p.To.ToString("dd-MM-yyyy HH:mm:ss", CultureInfo.InvariantCulture)
                + "\" day=\"" + p.Days
                + "\" repeat=\"" + p.Repeat
                + "\" dispdate=\"" + p.DisplayTime
                + "\" default=\"" + (p.Default ? "1" : "0")
                + "\" clocksettingvertical=\"" + p.Vertical
                + "\" clocksettinghorizontal=\"" + p.Horizontal
                + "\" clockvisible=\"" + (p.ClockVisible ? "1" : "0")
                + "\"></animation>";
        }

        //linia listy dokładnie taka, jaką dla tej pozycji utworzy ParsePlaylist (lorrerio) albo ParsePlaylistXML
        internal static string BuildLine(PlaylistPosition p, bool lorrerio, bool dispTime)
        {
            string dateFrom, dateTo, repeatSeparator, dispSeparator;
            if (lorrerio)
            {
                // LORRERIO dates are unpadded ("12-3-5"), while XML dates use yy-MM-dd
                // ("12-03-05").
                dateFrom = p.From.Year % 100 + "-" + p.From.Month + "-" + p.From.Day;
                dateTo = p.To.Year % 100 + "-" + p.To.Month + "-" + p.To.Day;
                // Only the spacing before "Animacja domyślna" and before the display time differs
                // between the two layouts and printer kinds.
                repeatSeparator = dispTime ? "   " : "    ";
                dispSeparator = "      ";
            }
            else
            {
                dateFrom = p.From.ToString("yy-MM-dd", CultureInfo.InvariantCulture);
                dateTo = p.To.ToString("yy-MM-dd", CultureInfo.InvariantCulture);
                repeatSeparator = "    ";
                dispSeparator = "     ";
            }

            // Each day gets a leading space, so Days = 10 gives " Pn Śr"; with no day set, the
            // text is "brak", which ParseLine ignores.
            string days = "";
            for (int i = 0; i < DayBits.Length; i++)
            {
                if ((p.Days & DayBits[i]) > 0)
                    days += " " + DayNames[i];
            }
            if (days.Length == 0)
                days = "brak";

            // Hours and minutes are unpadded, as in 9:5:0. Vertical and Horizontal must be within
            // 0..4 here, or the PositionNames lookup throws.
            string line = "Nr " + p.Id + "  Aktywny: " + YesNo(p.Active) + "     Animacja: " + p.Name
                + "   Data od: " + dateFrom + "     Data do: " + dateTo
                + "     Godzina rozp: " + p.From.Hour + ":" + p.From.Minute + ":0    Godzina zakończenia: " + p.To.Hour + ":" + p.To.Minute + ":0"
                + "     Dni wyśw. " + days + "       Ilość Powtórzeń: " + p.Repeat + repeatSeparator + "Animacja domyślna " + YesNo(p.Default)
                + "    Pozycja w pionie: " + PositionNames[p.Vertical] + "    Pozycja w poziomie: " + PositionNames[p.Horizontal]
                + "    Zegar widoczny: " + YesNo(p.ClockVisible);
            // The display time is appended only for printers that have one, so ParseLine finds it
            // only then.
            if (dispTime)
                line += dispSeparator + "Czas wyświetlenia: " + p.DisplayTime;
            return line;
        }

        private static string YesNo(bool value)
        {
            // ParseLine compares against "Tak", so these two words must stay as they are.
            return value ? "Tak" : "Nie";
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// The date pickers are limited to 2000..2099 so that years fit in two digits; both numeric
        /// fields run from 0 to 9999.
        /// </summary>
        private void InitializeComponent()
        {
            this.NrLabel = new System.Windows.Forms.Label();
            this.ActiveCheckBox = new System.Windows.Forms.CheckBox();
            this.label1 = new System.Windows.Forms.Label();
            this.AnimationComboBox = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.DateFromPicker = new System.Windows.Forms.DateTimePicker();
            this.label3 = new System.Windows.Forms.Label();
            this.TimeFromPicker = new System.Windows.Forms.DateTimePicker();
            this.label4 = new System.Windows.Forms.Label();
            this.DateToPicker = new System.Windows.Forms.DateTimePicker();
            this.label5 = new System.Windows.Forms.Label();
            this.TimeToPicker = new System.Windows.Forms.DateTimePicker();
            this.label6 = new System.Windows.Forms.Label();
            this.PnCheckBox = new System.Windows.Forms.CheckBox();
            this.WtCheckBox = new System.Windows.Forms.CheckBox();
            this.SrCheckBox = new System.Windows.Forms.CheckBox();
            this.CzCheckBox = new System.Windows.Forms.CheckBox();
            this.PtCheckBox = new System.Windows.Forms.CheckBox();
            this.SbCheckBox = new System.Windows.Forms.CheckBox();
            this.NdCheckBox = new System.Windows.Forms.CheckBox();
            this.label7 = new System.Windows.Forms.Label();
            this.RepeatNumeric = new System.Windows.Forms.NumericUpDown();
            this.DefaultCheckBox = new System.Windows.Forms.CheckBox();
            this.label8 = new System.Windows.Forms.Label();
            this.VerticalComboBox = new System.Windows.Forms.ComboBox();
            this.label9 = new System.Windows.Forms.Label();
            this.HorizontalComboBox = new System.Windows.Forms.ComboBox();
            this.ClockCheckBox = new System.Windows.Forms.CheckBox();
            this.DispTimeLabel = new System.Windows.Forms.Label();
            this.DispTimeNumeric = new System.Windows.Forms.NumericUpDown();
            this.SaveBtn = new System.Windows.Forms.Button();
            this.CancelBtn = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.RepeatNumeric)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.DispTimeNumeric)).BeginInit();
            this.SuspendLayout();
            //
            // NrLabel
            //
            this.NrLabel.AutoSize = true;
            this.NrLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.NrLabel.Location = new System.Drawing.Point(12, 12);
            this.NrLabel.Name = "NrLabel";
            this.NrLabel.Size = new System.Drawing.Size(90, 16);
            this.NrLabel.TabIndex = 0;
            this.NrLabel.Text = "Pozycja nr";
            //
            // ActiveCheckBox
            //
            this.ActiveCheckBox.AutoSize = true;
            this.ActiveCheckBox.Location = new System.Drawing.Point(170, 12);
            this.ActiveCheckBox.Name = "ActiveCheckBox";
            this.ActiveCheckBox.Size = new System.Drawing.Size(66, 17);
            this.ActiveCheckBox.TabIndex = 1;
            this.ActiveCheckBox.Text = "Aktywna";
            this.ActiveCheckBox.UseVisualStyleBackColor = true;
            //
            // label1
            //
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 46);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(54, 13);
            this.label1.TabIndex = 2;
            this.label1.Text = "Animacja:";
            //
            // AnimationComboBox
            //
            this.AnimationComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.AnimationComboBox.FormattingEnabled = true;
            this.AnimationComboBox.Location = new System.Drawing.Point(170, 43);
            this.AnimationComboBox.Name = "AnimationComboBox";
            this.AnimationComboBox.Size = new System.Drawing.Size(280, 21);
            this.AnimationComboBox.TabIndex = 3;
            //
            // label2
            //
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 78);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(92, 13);
            this.label2.TabIndex = 4;
            this.label2.Text = "Data rozpoczęcia:";
            //
            // DateFromPicker
            //
            this.DateFromPicker.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.DateFromPicker.Location = new System.Drawing.Point(170, 75);
            this.DateFromPicker.MaxDate = new System.DateTime(2099, 12, 31, 0, 0, 0, 0);
            this.DateFromPicker.MinDate = new System.DateTime(2000, 1, 1, 0, 0, 0, 0);
            this.DateFromPicker.Name = "DateFromPicker";
            this.DateFromPicker.Size = new System.Drawing.Size(100, 20);
            this.DateFromPicker.TabIndex = 5;
            //
            // label3
            //
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(290, 78);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(48, 13);
            this.label3.TabIndex = 6;
            this.label3.Text = "Godzina:";
            //
            // TimeFromPicker
            //
            this.TimeFromPicker.CustomFormat = "HH:mm";
            this.TimeFromPicker.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.TimeFromPicker.Location = new System.Drawing.Point(370, 75);
            this.TimeFromPicker.Name = "TimeFromPicker";
            this.TimeFromPicker.ShowUpDown = true;
            this.TimeFromPicker.Size = new System.Drawing.Size(80, 20);
            this.TimeFromPicker.TabIndex = 7;
            //
            // label4
            //
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(12, 110);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(93, 13);
            this.label4.TabIndex = 8;
            this.label4.Text = "Data zakończenia:";
            //
            // DateToPicker
            //
            this.DateToPicker.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.DateToPicker.Location = new System.Drawing.Point(170, 107);
            this.DateToPicker.MaxDate = new System.DateTime(2099, 12, 31, 0, 0, 0, 0);
            this.DateToPicker.MinDate = new System.DateTime(2000, 1, 1, 0, 0, 0, 0);
            this.DateToPicker.Name = "DateToPicker";
            this.DateToPicker.Size = new System.Drawing.Size(100, 20);
            this.DateToPicker.TabIndex = 9;
            //
            // label5
            //
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(290, 110);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(48, 13);
            this.label5.TabIndex = 10;
            this.label5.Text = "Godzina:";
            //
            // TimeToPicker
            //
            this.TimeToPicker.CustomFormat = "HH:mm";
            this.TimeToPicker.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.TimeToPicker.Location = new System.Drawing.Point(370, 107);
            this.TimeToPicker.Name = "TimeToPicker";
            this.TimeToPicker.ShowUpDown = true;
            this.TimeToPicker.Size = new System.Drawing.Size(80, 20);
            this.TimeToPicker.TabIndex = 11;
            //
            // label6
            //
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(12, 142);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(93, 13);
            this.label6.TabIndex = 12;
            this.label6.Text = "Dni wyświetlania:";
            //
            // PnCheckBox
            //
            this.PnCheckBox.AutoSize = true;
            this.PnCheckBox.Location = new System.Drawing.Point(170, 141);
            this.PnCheckBox.Name = "PnCheckBox";
            this.PnCheckBox.Size = new System.Drawing.Size(40, 17);
            this.PnCheckBox.TabIndex = 13;
            this.PnCheckBox.Text = "Pn";
            this.PnCheckBox.UseVisualStyleBackColor = true;
            //
            // WtCheckBox
            //
            this.WtCheckBox.AutoSize = true;
            this.WtCheckBox.Location = new System.Drawing.Point(211, 141);
            this.WtCheckBox.Name = "WtCheckBox";
            this.WtCheckBox.Size = new System.Drawing.Size(40, 17);
            this.WtCheckBox.TabIndex = 14;
            this.WtCheckBox.Text = "Wt";
            this.WtCheckBox.UseVisualStyleBackColor = true;
            //
            // SrCheckBox
            //
            this.SrCheckBox.AutoSize = true;
            this.SrCheckBox.Location = new System.Drawing.Point(252, 141);
            this.SrCheckBox.Name = "SrCheckBox";
            this.SrCheckBox.Size = new System.Drawing.Size(40, 17);
            this.SrCheckBox.TabIndex = 15;
            this.SrCheckBox.Text = "Śr";
            this.SrCheckBox.UseVisualStyleBackColor = true;
            //
            // CzCheckBox
            //
            this.CzCheckBox.AutoSize = true;
            this.CzCheckBox.Location = new System.Drawing.Point(293, 141);
            this.CzCheckBox.Name = "CzCheckBox";
            this.CzCheckBox.Size = new System.Drawing.Size(40, 17);
            this.CzCheckBox.TabIndex = 16;
            this.CzCheckBox.Text = "Cz";
            this.CzCheckBox.UseVisualStyleBackColor = true;
            //
            // PtCheckBox
            //
            this.PtCheckBox.AutoSize = true;
            this.PtCheckBox.Location = new System.Drawing.Point(334, 141);
            this.PtCheckBox.Name = "PtCheckBox";
            this.PtCheckBox.Size = new System.Drawing.Size(40, 17);
            this.PtCheckBox.TabIndex = 17;
            this.PtCheckBox.Text = "Pt";
            this.PtCheckBox.UseVisualStyleBackColor = true;
            //
            // SbCheckBox
            //
            this.SbCheckBox.AutoSize = true;
            this.SbCheckBox.Location = new System.Drawing.Point(375, 141);
            this.SbCheckBox.Name = "SbCheckBox";
            this.SbCheckBox.Size = new System.Drawing.Size(40, 17);
            this.SbCheckBox.TabIndex = 18;
            this.SbCheckBox.Text = "Sb";
            this.SbCheckBox.UseVisualStyleBackColor = true;
            //
            // NdCheckBox
            //
            this.NdCheckBox.AutoSize = true;
            this.NdCheckBox.Location = new System.Drawing.Point(416, 141);
            this.NdCheckBox.Name = "NdCheckBox";
            this.NdCheckBox.Size = new System.Drawing.Size(40, 17);
            this.NdCheckBox.TabIndex = 19;
            this.NdCheckBox.Text = "Nd";
            this.NdCheckBox.UseVisualStyleBackColor = true;
            //
            // label7
            //
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(12, 174);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(86, 13);
            this.label7.TabIndex = 20;
            this.label7.Text = "Ilość powtórzeń:";
            //
            // RepeatNumeric
            //
            this.RepeatNumeric.Location = new System.Drawing.Point(170, 172);
            this.RepeatNumeric.Maximum = new decimal(new int[] {
            9999,
            0,
            0,
            0});
            this.RepeatNumeric.Name = "RepeatNumeric";
            this.RepeatNumeric.Size = new System.Drawing.Size(70, 20);
            this.RepeatNumeric.TabIndex = 21;
            //
            // DefaultCheckBox
            //
            this.DefaultCheckBox.AutoSize = true;
            this.DefaultCheckBox.Location = new System.Drawing.Point(170, 204);
            this.DefaultCheckBox.Name = "DefaultCheckBox";
            this.DefaultCheckBox.Size = new System.Drawing.Size(112, 17);
            this.DefaultCheckBox.TabIndex = 22;
            this.DefaultCheckBox.Text = "Animacja domyślna";
            this.DefaultCheckBox.UseVisualStyleBackColor = true;
            //
            // label8
            //
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(12, 238);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(128, 13);
            this.label8.TabIndex = 23;
            this.label8.Text = "Pozycja zegara w pionie:";
            //
            // VerticalComboBox
            //
            this.VerticalComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.VerticalComboBox.FormattingEnabled = true;
            this.VerticalComboBox.Location = new System.Drawing.Point(170, 235);
            this.VerticalComboBox.Name = "VerticalComboBox";
            this.VerticalComboBox.Size = new System.Drawing.Size(120, 21);
            this.VerticalComboBox.TabIndex = 24;
            //
            // label9
            //
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(12, 270);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(138, 13);
            this.label9.TabIndex = 25;
            this.label9.Text = "Pozycja zegara w poziomie:";
            //
            // HorizontalComboBox
            //
            this.HorizontalComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.HorizontalComboBox.FormattingEnabled = true;
            this.HorizontalComboBox.Location = new System.Drawing.Point(170, 267);
            this.HorizontalComboBox.Name = "HorizontalComboBox";
            this.HorizontalComboBox.Size = new System.Drawing.Size(120, 21);
            this.HorizontalComboBox.TabIndex = 26;
            //
            // ClockCheckBox
            //
            this.ClockCheckBox.AutoSize = true;
            this.ClockCheckBox.Location = new System.Drawing.Point(170, 300);
            this.ClockCheckBox.Name = "ClockCheckBox";
            this.ClockCheckBox.Size = new System.Drawing.Size(100, 17);
            this.ClockCheckBox.TabIndex = 27;
            this.ClockCheckBox.Text = "Zegar widoczny";
            this.ClockCheckBox.UseVisualStyleBackColor = true;
            //
            // DispTimeLabel
            //
            this.DispTimeLabel.AutoSize = true;
            this.DispTimeLabel.Location = new System.Drawing.Point(12, 334);
            this.DispTimeLabel.Name = "DispTimeLabel";
            this.DispTimeLabel.Size = new System.Drawing.Size(119, 13);
            this.DispTimeLabel.TabIndex = 28;
            this.DispTimeLabel.Text = "Czas wyświetlenia [s]:";
            //
            // DispTimeNumeric
            //
            this.DispTimeNumeric.Location = new System.Drawing.Point(170, 332);
            this.DispTimeNumeric.Maximum = new decimal(new int[] {
            9999,
            0,
            0,
            0});
            this.DispTimeNumeric.Name = "DispTimeNumeric";
            this.DispTimeNumeric.Size = new System.Drawing.Size(70, 20);
            this.DispTimeNumeric.TabIndex = 29;
            //
            // SaveBtn
            //
            this.SaveBtn.Location = new System.Drawing.Point(274, 374);
            this.SaveBtn.Name = "SaveBtn";
            this.SaveBtn.Size = new System.Drawing.Size(85, 25);
            this.SaveBtn.TabIndex = 30;
            this.SaveBtn.Text = "Zapisz";
            this.SaveBtn.UseVisualStyleBackColor = true;
            this.SaveBtn.Click += new System.EventHandler(this.SaveBtn_Click);
            //
            // CancelBtn
            //
            this.CancelBtn.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.CancelBtn.Location = new System.Drawing.Point(365, 374);
            this.CancelBtn.Name = "CancelBtn";
            this.CancelBtn.Size = new System.Drawing.Size(85, 25);
            this.CancelBtn.TabIndex = 31;
            this.CancelBtn.Text = "Anuluj";
            this.CancelBtn.UseVisualStyleBackColor = true;
            this.CancelBtn.Click += new System.EventHandler(this.CancelBtn_Click);
            //
            // PlaylistGraphicForm
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.CancelBtn;
            this.ClientSize = new System.Drawing.Size(464, 411);
            this.Controls.Add(this.NrLabel);
            this.Controls.Add(this.ActiveCheckBox);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.AnimationComboBox);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.DateFromPicker);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.TimeFromPicker);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.DateToPicker);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.TimeToPicker);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.PnCheckBox);
            this.Controls.Add(this.WtCheckBox);
            this.Controls.Add(this.SrCheckBox);
            this.Controls.Add(this.CzCheckBox);
            this.Controls.Add(this.PtCheckBox);
            this.Controls.Add(this.SbCheckBox);
            this.Controls.Add(this.NdCheckBox);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.RepeatNumeric);
            this.Controls.Add(this.DefaultCheckBox);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.VerticalComboBox);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.HorizontalComboBox);
            this.Controls.Add(this.ClockCheckBox);
            this.Controls.Add(this.DispTimeLabel);
            this.Controls.Add(this.DispTimeNumeric);
            this.Controls.Add(this.SaveBtn);
            this.Controls.Add(this.CancelBtn);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "PlaylistGraphicForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Edycja pozycji listy odtwarzania";
            this.Load += new System.EventHandler(this.PlaylistGraphicForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.RepeatNumeric)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.DispTimeNumeric)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label NrLabel;
        private System.Windows.Forms.CheckBox ActiveCheckBox;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox AnimationComboBox;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.DateTimePicker DateFromPicker;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.DateTimePicker TimeFromPicker;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.DateTimePicker DateToPicker;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.DateTimePicker TimeToPicker;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.CheckBox PnCheckBox;
        private System.Windows.Forms.CheckBox WtCheckBox;
        private System.Windows.Forms.CheckBox SrCheckBox;
        private System.Windows.Forms.CheckBox CzCheckBox;
        private System.Windows.Forms.CheckBox PtCheckBox;
        private System.Windows.Forms.CheckBox SbCheckBox;
        private System.Windows.Forms.CheckBox NdCheckBox;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.NumericUpDown RepeatNumeric;
        private System.Windows.Forms.CheckBox DefaultCheckBox;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.ComboBox VerticalComboBox;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.ComboBox HorizontalComboBox;
        private System.Windows.Forms.CheckBox ClockCheckBox;
        private System.Windows.Forms.Label DispTimeLabel;
        private System.Windows.Forms.NumericUpDown DispTimeNumeric;
        private System.Windows.Forms.Button SaveBtn;
        private System.Windows.Forms.Button CancelBtn;
    }
}
