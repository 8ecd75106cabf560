using System;
using System.Configuration;
using System.Threading;
using System.Windows.Forms;
using DataAccessLayer;

namespace HotelAndBar_V1
{
    static class Program
    {
        /// <summary>
        /// Set once a full shutdown was asked for, so closing forms don't ask again.
        /// </summary>
        public static bool IsShuttingDown { get; private set; }

        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.ThreadException += (s, e) => LogUnhandledException(e.Exception, "Application.ThreadException");
            AppDomain.CurrentDomain.UnhandledException += (s, e) => LogUnhandledException(e.ExceptionObject as Exception, "AppDomain.UnhandledException");
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            // A restore asked for a restart; this start is that restart.
            DatabaseBackupService backupService = new DatabaseBackupService();
            if (backupService.HasRestoreRestartMarker())
            {
                backupService.ClearRestoreRestartMarker();
            }

            CreateDatabaseOnFirstRun();

            Login login = new Login();
            if (login.ShowDialog() == DialogResult.OK)
            {
                Application.Run(new MainForm());
            }
        }

        /// <summary>
        /// First run: no connection string yet, so create the database on the configured server and
        /// store the connection string in the config file.
        /// </summary>
        public static void CreateDatabaseOnFirstRun()
        {
            if (CommonUtility.sDecrpt != string.Empty) return;
            ConnectionstrForSqlServer firstRun = new ConnectionstrForSqlServer();
            firstRun.ConnectionString = "Data Source=" + ConfigurationManager.AppSettings["SqlServer"] + ";Initial Catalog=;User ID=sa;Password=<password>";
            firstRun.CreateDbRunScriptCreateConStr();
            // Read the config file anew: the cached section still holds the empty string.
            ExeConfigurationFileMap map = new ExeConfigurationFileMap { ExeConfigFilename = AppDomain.CurrentDomain.SetupInformation.ConfigurationFile };
            Configuration config = ConfigurationManager.OpenMappedExeConfiguration(map, ConfigurationUserLevel.None);
            CommonUtility.sDecrpt = CommonUtility.GetSmartConnectionString(config.ConnectionStrings.ConnectionStrings["con"].ConnectionString);
        }

        public static void LogUnhandledException(Exception ex, string source)
        {
            if (ex == null) return;
            BillingErrorLogger.Log(ex, source);
            DataAccessClass.SendExcepToDB(ex);
        }

        public static void RequestFullShutdown(string reason)
        {
            IsShuttingDown = true;
            BillingErrorLogger.LogMessage("Shutdown requested: " + reason, "Program.RequestFullShutdown");
            Application.Exit();
        }
    }
}
