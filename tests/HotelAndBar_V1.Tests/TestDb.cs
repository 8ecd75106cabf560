using System.Globalization;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;

// The forms share the session state and the open-forms list, so the tests run one at a time.
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace HotelAndBar_V1.Tests
{
    /// <summary>
    /// The database the tests share: created once through the program's own first-run path on the
    /// SQL Server stand-in that .ci/run starts, then signed in as the seeded admin through Login.
    /// </summary>
    public static class TestDb
    {
        static readonly object gate = new object();

        public static void Ensure()
        {
            Thread.CurrentThread.CurrentCulture = new CultureInfo("en-GB");
            lock (gate)
            {
                if (DataAccessLayer.DataAccessClass._UserId != "") return;
                // The first run takes the branch for an existing data folder (directory ACLs need Windows).
                Directory.CreateDirectory("/renroDor/DB");
                Program.CreateDatabaseOnFirstRun();
                using (Login login = new Login())
                {
                    login.Show();
                    Control(login, "txtUserName").Text = "admin";
                    Control(login, "txtPassword").Text = "admin123";
                    typeof(Login).GetMethod("btnLogin_Click", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(login, new object[] { null, System.EventArgs.Empty });
                }
            }
        }

        static Control Control(Form form, string name)
        {
            return (Control)form.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(form);
        }
    }
}
