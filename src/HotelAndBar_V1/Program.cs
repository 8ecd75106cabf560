using System;
using System.Windows.Forms;

namespace HotelAndBar_V1
{
    static class Program
    {
        public static bool IsShuttingDown;

        public static void RequestFullShutdown(string reason)
        {
            IsShuttingDown = true;
            DataAccessLayer.BillingErrorLogger.LogMessage("Shutdown requested: " + reason, "Program");
            Application.Exit();
        }

        public static void LogUnhandledException(Exception ex, string source)
        {
            try { DataAccessLayer.BillingErrorLogger.Log(ex, source); } catch { }
            try { DataAccessLayer.DataAccessClass.SendExcepToDB(ex); } catch { }
        }

        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
        }
    }
}
