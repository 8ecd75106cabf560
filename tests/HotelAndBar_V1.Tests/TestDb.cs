using System.Globalization;
using System.IO;
using System.Threading;

namespace HotelAndBar_V1.Tests
{
    /// <summary>
    /// The database the tests share: created once through the program's own first-run path on the
    /// SQL Server stand-in that .ci/run starts.
    /// </summary>
    public static class TestDb
    {
        static readonly object gate = new object();

        public static void Ensure()
        {
            Thread.CurrentThread.CurrentCulture = new CultureInfo("en-GB");
            lock (gate)
            {
                if (CommonUtility.sDecrpt != string.Empty) return;
                // The first run takes the branch for an existing data folder (directory ACLs need Windows).
                Directory.CreateDirectory("/renroDor/DB");
                Program.CreateDatabaseOnFirstRun();
            }
        }
    }
}
