using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

namespace HotelAndBar_V1.Tests
{
    /// <summary>
    /// Runs a UI action and answers every dialog it opens, so a click that ends in a modal window
    /// does not wait for a person: a message box (Mono's MessageBoxForm) is closed, or answered
    /// Yes when yes is set (or with the button named press; "Yes,No" presses Yes on the first box and
    /// No on every later one), and its text is returned; a file dialog
    /// gets fileName typed in and its Open/Save button clicked; any other modal form goes to answer,
    /// later and off the tick, so the timer keeps answering the boxes that answer opens.
    /// </summary>
    static class Dialogs
    {
        internal static List<string> Run(Action action, string fileName)
        {
            return Run(action, null, false, fileName);
        }

        internal static List<string> Run(Action action, Action<Form> answer = null, bool yes = false, string fileName = null, string press = null)
        {
            var texts = new List<string>();
            var before = new HashSet<Form>(Application.OpenForms.Cast<Form>());
            var timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
                {
                    if (f.GetType().Name == "MessageBoxForm")
                    {
                        FieldInfo fi = f.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic);
                        texts.Add(fi == null ? f.Text : Convert.ToString(fi.GetValue(f)));
                        string[] names = (press ?? "").Split(',');
                        string name = yes ? "Yes" : press == null ? null : names[Math.Min(texts.Count, names.Length) - 1];
                        Button b = name != null ? f.Controls.OfType<Button>().FirstOrDefault(x => x.Text.Replace("&", "") == name) : null;
                        if (b != null) b.PerformClick(); else f.Close();
                    }
                    else if (fileName != null && f.Visible && f.GetType().Name == "DialogForm"
                        && f.GetType().GetField("owner", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(f) is FileDialog fd)
                    {
                        Private<ComboBox>(fd, "fileNameComboBox").Text = fileName;
                        Private<Button>(fd, "openSaveButton").PerformClick();
                    }
                    else if (answer != null && f.Modal && !before.Contains(f))
                    {
                        f.BeginInvoke(answer, f);
                    }
                }
            };
            timer.Start();
            try { action(); }
            finally { timer.Stop(); timer.Dispose(); }
            return texts;
        }

        static T Private<T>(FileDialog fd, string name)
        {
            return (T)typeof(FileDialog).GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(fd);
        }
    }
}
