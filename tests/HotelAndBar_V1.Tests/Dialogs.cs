using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

// One test at a time: Mono's WinForms shares one X connection and Application.OpenForms across
// threads, so forms of test classes run in parallel crash in the X11 driver (SIGSEGV) or have
// their message boxes answered by another test's timer.
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace HotelAndBar_V1.Tests
{
    /// <summary>
    /// Runs a UI action and answers every message box it shows (Mono's MessageBoxForm), returning
    /// their texts, so a click that ends in MessageBox.Show does not wait for a person. A box is
    /// answered with the button named <paramref name="answer"/> when it has one, else closed; any
    /// other dialog the action opens is handed to <paramref name="other"/>.
    /// </summary>
    static class Dialogs
    {
        internal static List<string> Run(Action action, string answer = null, Action<Form> other = null)
        {
            var texts = new List<string>();
            var timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
                {
                    if (f.GetType().Name == "MessageBoxForm")
                    {
                        FieldInfo fi = f.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic);
                        texts.Add(fi == null ? f.Text : Convert.ToString(fi.GetValue(f)));
                        Button b = f.Controls.OfType<Button>().FirstOrDefault(x => answer != null && x.Text.Replace("&", "") == answer);
                        if (b != null) b.PerformClick(); else f.Close();
                    }
                    // Later, off the tick, so the timer keeps answering boxes the handler opens.
                    else if (other != null && f.Modal) f.BeginInvoke(other, f);
                }
            };
            timer.Start();
            try { action(); }
            finally { timer.Stop(); timer.Dispose(); }
            return texts;
        }
    }
}
