/*
 * Opens the program's main form the way Main does and lets tests drive it by control name. The
 * message loop is pumped by hand. A WinForms timer looks at open windows every 100 ms: it answers
 * message boxes from a queue of button texts and records their text, and it passes any other
 * window to OnDialog. Answers and dialog handlers must be set before the click that opens the
 * window. Private members are reached through reflection. Test parallelization is switched off for
 * the assembly, since tests share the thread culture, Properties.Settings and open forms.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Animation_Manager.Tests
{
    //okno programu w teście: otwarte tak jak w Main, kontrolki po nazwie, odpowiedzi na okna komunikatów
    sealed class Gui : IDisposable
    {
        public readonly Form1 Form;
        /// <summary>
        /// Each entry is "caption: text" from a message box, in the order the boxes were answered.
        /// </summary>
        public readonly List<string> Messages = new List<string>();
        readonly Queue<string> answers = new Queue<string>();
        /// <summary>
        /// A WinForms timer ticks on the UI thread, so Answer runs only while Pump or a modal loop
        /// is processing messages.
        /// </summary>
        readonly System.Windows.Forms.Timer watcher = new System.Windows.Forms.Timer();
        /// <summary>
        /// Called once per tick with the first visible non-message-box window. A handler that
        /// should run once must clear itself.
        /// </summary>
        public Action<Form> OnDialog;

        public Gui()
        {
            CultureInfo culture = new CultureInfo("pl-PL");
            culture.DateTimeFormat.ShortDatePattern = "yyyy-MM-dd";
            Thread.CurrentThread.CurrentCulture = culture;
            Form = new Form1();
            Form.Show();
            // The pump gives the form's load and first painting time to finish before any test
            // step.
            Pump(300);
            watcher.Interval = 100;
            watcher.Tick += (s, e) => Answer();
            watcher.Start();
        }

        public T C<T>(string name) where T : Control
        {
            Control[] found = Form.Controls.Find(name, true);
            // Exactly one control with that name must exist anywhere in the form's tree.
            Assert.True(found.Length == 1, "brak kontrolki " + name);
            return (T)found[0];
        }

        public bool Shown(string panel) { return C<Control>(panel).Visible; }

        //kolejne odpowiedzi na okna komunikatów: tekst przycisku, np. "Yes", "No", "OK"
        public void Reply(params string[] buttons) { foreach (string b in buttons) answers.Enqueue(b); }

        /// <summary>
        /// button2 is the wizard's Next. The short pump lets its handlers, and any timer-answered
        /// message box, run before the next step.
        /// </summary>
        public void Next() { C<Button>("button2").PerformClick(); Pump(100); }

        /// <summary>
        /// PerformClick is looked up by reflection, so this works for any control type that defines
        /// it, such as a Button or a RadioButton.
        /// </summary>
        public void Click(string name) { C<Control>(name).GetType().GetMethod("PerformClick").Invoke(C<Control>(name), null); Pump(100); }

        /// <summary>
        /// The dynamic call covers both RadioButton and CheckBox, which share a Checked property
        /// but no common type for it.
        /// </summary>
        public void Check(string radio) { ((dynamic)C<Control>(radio)).Checked = true; }

        public object Call(string method, params object[] args)
        {
            MethodInfo m = typeof(Form1).GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
            return m.Invoke(Form, args);
        }

        public T Field<T>(string name)
        {
            return (T)typeof(Form1).GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(Form);
        }

        public void SetField(string name, object value)
        {
            typeof(Form1).GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).SetValue(Form, value);
        }

        /// <summary>
        /// The loop runs at least once, so even Pump(0) processes pending messages.
        /// </summary>
        public static void Pump(int ms)
        {
            DateTime end = DateTime.Now.AddMilliseconds(ms);
            do { Application.DoEvents(); Thread.Sleep(10); } while (DateTime.Now < end);
        }

        public bool Until(Func<bool> done, int seconds)
        {
            DateTime end = DateTime.Now.AddSeconds(seconds);
            while (!done() && DateTime.Now < end) Pump(50);
            return done();
        }

        void Answer()
        {
            // Iterates over a copy, because clicking a button can close a form and change
            // OpenForms during the loop.
            foreach (Form f in new System.Collections.ArrayList(Application.OpenForms))
            {
                if (f == Form || !f.Visible) continue;
                if (f.GetType().Name == "MessageBoxForm")
                {
                    Messages.Add(f.Text + ": " + MessageText(f));
                    // With no queued answer, the last button found is clicked. A queued answer
                    // that matches no button is still used up, and then nothing is clicked.
                    string want = answers.Count > 0 ? answers.Dequeue() : null;
                    Button pick = null;
                    foreach (Control c in f.Controls)
                        if (c is Button && (want == null || c.Text.Replace("&", "") == want)) pick = (Button)c;
                    if (pick != null) pick.PerformClick();
                    // Only one window is handled per tick.
                    return;
                }
                if (OnDialog != null) { OnDialog(f); return; }
            }
        }

        //okno wyboru pliku Mono: ścieżka w polu "File name" (ComboBox DropDown), potem "Open"; dopiero gdy widać
        //zawartość katalogu: okno wczytuje go w tle, a zamknięte w trakcie potrafi zablokować program
        public void ChooseFile(string path)
        {
            int ticks = 0;
            OnDialog = f =>
            {
                ListView view = Find<ListView>(f).Find(v => true);
                // && binds tighter than ||. Tick counting starts only once a DialogForm is seen.
                // The path is entered from the third tick on as soon as the ListView shows items,
                // or at the twentieth tick, about 2 s, regardless.
                if (f.GetType().Name != "DialogForm" || ++ticks < 20 && (ticks < 3 || view == null || view.Items.Count == 0)) return;
                OnDialog = null;
                // The first DropDown-style combo box is taken to be the file name field.
                Find<ComboBox>(f).Find(c => c.DropDownStyle == ComboBoxStyle.DropDown).Text = path;
                foreach (Button b in Find<Button>(f)) if (b.Text == "Open") b.PerformClick();
            };
        }

        /// <summary>
        /// A depth-first search: each parent is listed before its children.
        /// </summary>
        static List<T> Find<T>(Control parent) where T : Control
        {
            List<T> list = new List<T>();
            foreach (Control c in parent.Controls)
            {
                if (c is T) list.Add((T)c);
                list.AddRange(Find<T>(c));
            }
            return list;
        }

        static string MessageText(Form f)
        {
            FieldInfo fi = f.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic);
            // Returns an empty string when the message form has no msgbox_text field.
            return fi == null ? "" : fi.GetValue(f) as string;
        }

        public void Dispose()
        {
            // The timer is stopped first, so no tick runs against the form after it is disposed.
            watcher.Stop();
            Form.Dispose();
            Pump(100);
        }
    }
}
