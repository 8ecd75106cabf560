using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

namespace HotelAndBar_V1.Tests
{
    /// <summary>
    /// Runs a UI action and answers every message box it shows (Mono's MessageBoxForm), returning
    /// their texts, so a click that ends in MessageBox.Show does not wait for a person. Without an
    /// answer the box is closed; with one ("Yes", "No", ...) that button is pressed.
    /// </summary>
    static class Dialogs
    {
        internal static List<string> Run(Action action, string answer = null)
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
                        Button button = answer == null ? null : f.Controls.OfType<Button>().FirstOrDefault(b => b.Text.Replace("&", "") == answer);
                        if (button != null) button.PerformClick(); else f.Close();
                    }
                }
            };
            timer.Start();
            try
            {
                action();
            }
            finally
            {
                timer.Stop();
                timer.Dispose();
            }
            return texts;
        }
    }
}
