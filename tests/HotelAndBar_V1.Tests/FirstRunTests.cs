/*
 * Checks that the first start sets up the test database and that a later start leaves it alone.
 * After TestDb.Ensure, it looks for the expected tables, the SP_SMSConfig procedure and the admin
 * user. It then reads back the connection string stored in the config file and reruns
 * CreateDbRunScriptCreateConStr from a server-only string, expecting MenuMaster's row count
 * unchanged. Last, it moves the database's log file aside for a third start and restores it in a
 * finally block, so later tests find the file where it was.
 */
using System.Data.SqlClient;
using Xunit;

namespace HotelAndBar_V1.Tests
{
    public class FirstRunTests
    {
        /// <summary>
        /// Opens its own connection from sDecrpt and returns the single number that a COUNT query
        /// yields.
        /// </summary>
        static int Count(string sql)
        {
            using (SqlConnection con = new SqlConnection(CommonUtility.sDecrpt))
            using (SqlCommand cmd = new SqlCommand(sql, con))
            {
                con.Open();
                return System.Convert.ToInt32(cmd.ExecuteScalar());
            }
        }

        [Fact]
        public void FirstRunCreatesTablesAndSeedAndASecondRunLeavesThem()
        {
            TestDb.Ensure();
            // sDecrpt must name the database itself, since every count below runs through it.
            Assert.Contains("Initial Catalog=HotelAndBar_V1", CommonUtility.sDecrpt);
            foreach (string table in new[] { "Bill", "BillDtls", "KotDtls", "ProductDtls", "RateMaster", "BillConfig", "SMSConfig", "ErrorLog", "UserAccess", "MenuMaster" })
            {
                Assert.Equal(1, Count("SELECT COUNT(*) FROM INFORMATION_SCHEMA.TABLES WHERE TABLE_NAME='" + table + "'"));
            }
            Assert.Equal(1, Count("SELECT COUNT(*) FROM sys.objects WHERE name='SP_SMSConfig'"));
            Assert.Equal(1, Count("SELECT COUNT(*) FROM UserMaster WHERE UserName='admin'"));
            // Recorded so the later starts can be checked for adding no further menu rows.
            int menus = Count("SELECT COUNT(*) FROM MenuMaster");

            // The stored connection string reads back; a second start takes the existing database.
            System.Configuration.ExeConfigurationFileMap map = new System.Configuration.ExeConfigurationFileMap { ExeConfigFilename = System.AppDomain.CurrentDomain.SetupInformation.ConfigurationFile };
            string stored = System.Configuration.ConfigurationManager.OpenMappedExeConfiguration(map, System.Configuration.ConfigurationUserLevel.None).ConnectionStrings.ConnectionStrings["con"].ConnectionString;
            // The stored value does not show "Initial Catalog" as text, yet
            // GetSmartConnectionString turns it back into sDecrpt, which names the database.
            Assert.DoesNotContain("Initial Catalog", stored);
            Assert.Equal(CommonUtility.sDecrpt, CommonUtility.GetSmartConnectionString(stored));
            ConnectionstrForSqlServer again = new ConnectionstrForSqlServer();
            // Initial Catalog is left empty, as on a first start, and the server comes from the
            // SqlServer app setting.
            again.ConnectionString = "Data Source=" + System.Configuration.ConfigurationManager.AppSettings["SqlServer"] + ";Initial Catalog=;User ID=sa;Password=x";
            again.CreateDbRunScriptCreateConStr();
            Assert.Equal(menus, Count("SELECT COUNT(*) FROM MenuMaster"));
            Assert.Equal(1, Count("SELECT COUNT(*) FROM UserMaster WHERE UserName='admin'"));

            // A start that finds the database on the server but its log file gone takes the
            // database as it is: no script run over its tables, and no error.
            string log = "/renroDor/DB/HotelAndBar_V1_log.ldf";
            // With its log file moved aside, the database is still present on the server but
            // incomplete on disk.
            System.IO.File.Move(log, log + ".away");
            try
            {
                ConnectionstrForSqlServer third = new ConnectionstrForSqlServer();
                third.ConnectionString = again.ConnectionString;
                // Dialogs.Run closes any message box and collects its text, so an empty list means
                // this start showed no message.
                Assert.Empty(Dialogs.Run(() => third.CreateDbRunScriptCreateConStr()));
            }
            finally { System.IO.File.Move(log + ".away", log); }
            Assert.Equal(menus, Count("SELECT COUNT(*) FROM MenuMaster"));
        }
    }
}
