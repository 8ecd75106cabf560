/*
 * Helpers that the form tests share. Forms are shown through Dialogs.Run, so their Load handlers
 * can open message boxes without waiting on a person. Private fields and methods are reached by
 * reflection. The test database is read and written through commands on fresh connections built
 * from CommonUtility.sDecrpt. Call returns the texts of the message boxes that a handler shows,
 * which tests compare with MsgText.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace HotelAndBar_V1.Tests
{
    /// <summary>
    /// What the form tests share: opening a form as the program shows it, reaching its controls
    /// and handlers, answering its message boxes and file dialogs, and reading the test database.
    /// </summary>
    internal static class FormDriver
    {
        /// <summary>
        /// Message texts the tests expect back from Call after a save or an update.
        /// </summary>
        internal static class MsgText
        {
            internal const string Saved = "Record saved successfully.";
            internal const string Updated = "Record updated successfully.";
        }

        internal static string Tag()
        {
            // Eight upper-case hex characters from a new Guid: a short tag unlikely to repeat
            // between runs, so rows a test adds can be found again.
            return Guid.NewGuid().ToString("N").Substring(0, 8).ToUpperInvariant();
        }

        internal static T Open<T>(T form) where T : Form
        {
            // Shown as the program shows it, so Load runs and Visible checks see the controls.
            Dialogs.Run(() => { form.Show(); Application.DoEvents(); });
            return form;
        }

        internal static T Ctl<T>(Form form, string name) where T : class
        {
            // Public and non-public instance fields are both searched, so the designer's control
            // fields are found whatever their access. A wrong name fails the test here instead of
            // returning null.
            FieldInfo fi = form.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
            Assert.NotNull(fi);
            return (T)fi.GetValue(form);
        }

        internal static List<string> Call(Form form, string method, params object[] args)
        {
            // The method runs inside Dialogs.Run, so any message box it opens is answered and its
            // text lands in the returned list. An exception thrown by the method arrives wrapped
            // in TargetInvocationException.
            MethodInfo mi = form.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
            Assert.NotNull(mi);
            return Dialogs.Run(() => mi.Invoke(form, args));
        }

        internal static void SelectValue(ComboBox cb, object value)
        {
            // Steps through the items by index because SelectedValue is the bound value, not the
            // shown text. Values are compared as strings, so 5 matches "5". Each index change can
            // raise the box's selection handlers.
            for (int i = 0; i < cb.Items.Count; i++)
            {
                cb.SelectedIndex = i;
                if (Convert.ToString(cb.SelectedValue) == Convert.ToString(value))
                    return;
            }
            // Reached only when no item matched, and the box is left on its last item.
            Assert.Fail("value " + value + " not in " + cb.Name);
        }

        /// <summary>
        /// Runs a statement whose values travel as @p0, @p1, ... and returns its first value.
        /// </summary>
        internal static object Scalar(string sql, params object[] v)
        {
            using (var cn = new SqlConnection(CommonUtility.sDecrpt))
            using (var cmd = new SqlCommand(sql, cn))
            {
                // AddWithValue infers each parameter's SQL type from the .NET type of the value
                // passed.
                for (int i = 0; i < v.Length; i++) cmd.Parameters.AddWithValue("@p" + i, v[i]);
                cn.Open();
                return cmd.ExecuteScalar();
            }
        }

        /// <summary>
        /// Reads any field, public or not, from any object and casts it to T. Unlike Ctl, it does
        /// not check that the field exists, so a wrong name throws NullReferenceException.
        /// </summary>
        internal static T F<T>(object o, string name) => (T)o.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Public).GetValue(o);

        internal static DataTable Query(string sql, params object[] nameValues)
        {
            DataTable dt = new DataTable();
            using (SqlConnection con = new SqlConnection(CommonUtility.sDecrpt))
            using (SqlCommand cmd = Command(sql, con, nameValues))
            {
                new SqlDataAdapter(cmd).Fill(dt);
            }
            return dt;
        }

        internal static void Exec(string sql, params object[] nameValues)
        {
            using (SqlConnection con = new SqlConnection(CommonUtility.sDecrpt))
            using (SqlCommand cmd = Command(sql, con, nameValues))
            {
                con.Open();
                cmd.ExecuteNonQuery();
            }
        }

        static SqlCommand Command(string sql, SqlConnection con, object[] nameValues)
        {
            SqlCommand cmd = new SqlCommand(sql, con);
            // Walks the list in pairs, and a null value is sent as DBNull.Value so it reaches SQL
            // as NULL. For "@a", 1, "@b" (length 3), i=0 adds @a, then i=2 fails 3<3, so the
            // trailing "@b" is ignored.
            for (int i = 0; i + 1 < nameValues.Length; i += 2)
                cmd.Parameters.AddWithValue((string)nameValues[i], nameValues[i + 1] ?? DBNull.Value);
            return cmd;
        }
    }
}
