/*
 * Appends timestamped error and message blocks to a shared billing log file, and builds a support
 * diagnostics file that includes the tail of that log. Log and LogMessage both build a header with
 * time, source, machine, uptime, memory and thread, then hand the text to WriteBlock. WriteBlock
 * serializes appends through one lock and discards any write failure. WriteSupportDiagnostics
 * writes a separate snapshot file and reads the error log through ReadLastLines.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;

namespace DataAccessLayer
{
    public static class BillingErrorLogger
    {
        private static readonly object FileLock = new object();
        /// <summary>
        /// Set once during type initialization; every Uptime line is measured from this value.
        /// </summary>
        private static readonly DateTime AppStartedAt = DateTime.Now;

        public static string LogFolder
        {
            get
            {
                // The folder sits under the machine-wide application data folder and is created on
                // demand before each write.
                return Path.Combine(
                    Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData),
                    "DalleLinHotel",
                    "logs");
            }
        }

        public static string ErrorLogPath
        {
            get { return Path.Combine(LogFolder, "billing-errors.log"); }
        }

        public static void Log(Exception ex, string source)
        {
            if (ex == null) return;
            WriteBlock(BuildExceptionBlock(ex, source));
        }

        public static void LogMessage(string message, string source)
        {
            // Convert.ToString turns a null message into an empty string, so the block is still
            // written.
            WriteBlock(BuildHeader(source) + "MESSAGE: " + Convert.ToString(message) + Environment.NewLine);
        }

        public static string WriteSupportDiagnostics(string currentUser, string financialYear, string activeScreen, string connectionStatus)
        {
            // Unlike WriteBlock, failures here are not caught and reach the caller. The file is
            // replaced on every call, and its path is returned.
            Directory.CreateDirectory(LogFolder);
            string output = Path.Combine(LogFolder, "billing-support-diagnostics.txt");
            StringBuilder sb = new StringBuilder();

            sb.AppendLine("TableFlow Billing Support Diagnostics");
            sb.AppendLine("GeneratedAt: " + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
            sb.AppendLine("Machine: " + Environment.MachineName);
            sb.AppendLine("User: " + Convert.ToString(currentUser));
            sb.AppendLine("FinancialYear: " + Convert.ToString(financialYear));
            sb.AppendLine("ActiveScreen: " + Convert.ToString(activeScreen));
            sb.AppendLine("ConnectionStatus: " + Convert.ToString(connectionStatus));
            sb.AppendLine("Uptime: " + (DateTime.Now - AppStartedAt).ToString());
            sb.AppendLine("MemoryMB: " + GetMemoryMb().ToString());
            sb.AppendLine("ThreadId: " + Thread.CurrentThread.ManagedThreadId.ToString());
            sb.AppendLine();
            sb.AppendLine("Last 200 billing-errors.log lines:");
            sb.AppendLine("----------------------------------");

            foreach (string line in ReadLastLines(ErrorLogPath, 200))
            {
                sb.AppendLine(line);
            }

            File.WriteAllText(output, sb.ToString());
            return output;
        }

        private static string BuildExceptionBlock(Exception ex, string source)
        {
            StringBuilder sb = new StringBuilder();
            sb.Append(BuildHeader(source));
            sb.AppendLine(ex.ToString());
            sb.AppendLine();
            return sb.ToString();
        }

        private static string BuildHeader(string source)
        {
            StringBuilder sb = new StringBuilder();
            sb.AppendLine("============================================================");
            sb.AppendLine("Time: " + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
            sb.AppendLine("Source: " + Convert.ToString(source));
            sb.AppendLine("Machine: " + Environment.MachineName);
            sb.AppendLine("Uptime: " + (DateTime.Now - AppStartedAt).ToString());
            sb.AppendLine("MemoryMB: " + GetMemoryMb().ToString());
            sb.AppendLine("ThreadId: " + Thread.CurrentThread.ManagedThreadId.ToString());
            return sb.ToString();
        }

        private static long GetMemoryMb()
        {
            try
            {
                // Integer division truncates to whole megabytes, so 157,286,400 bytes gives 150. A
                // value of -1 signals that the size could not be read.
                return Process.GetCurrentProcess().PrivateMemorySize64 / (1024 * 1024);
            }
            catch
            {
                return -1;
            }
        }

        private static void WriteBlock(string text)
        {
            try
            {
                // The lock only serializes writers within this process. Any IO error, including
                // one caused by another process holding the file, is swallowed so that logging
                // does not throw to the caller.
                lock (FileLock)
                {
                    Directory.CreateDirectory(LogFolder);
                    File.AppendAllText(ErrorLogPath, text);
                }
            }
            catch
            {
            }
        }

        private static string[] ReadLastLines(string path, int count)
        {
            try
            {
                // A missing log gives an empty tail, while a read failure gives one placeholder
                // line instead.
                if (!File.Exists(path)) return new string[0];
                return File.ReadAllLines(path).Reverse().Take(count).Reverse().ToArray();
            }
            catch
            {
                return new string[] { "Could not read billing-errors.log" };
            }
        }
    }
}
