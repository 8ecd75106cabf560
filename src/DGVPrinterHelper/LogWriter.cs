/*
 * Appends one comma-separated line per call to a daily file named name_yyyyMMdd.Log in the given
 * folder. The line holds the local short date and long time, the category padded to 6 characters,
 * the source padded to 13, and the message.
 */
using System;
using System.Text;
using System.IO;

namespace DGVPrinterHelper
{
    class LogWriter
    {

        private static string LogFileName(string name)
        {
            return string.Format("{0}_{1:yyyyMMdd}.Log", name, DateTime.Now);
        }


        public static void Write(string from, DGVPrinterHelper.LogManager.Categories category, string msg, string path, string name)
        {
            StringBuilder strMSg = new StringBuilder();
            strMSg.Append(DateTime.Now.ToShortDateString().ToString());
            strMSg.Append("-");
            strMSg.Append(DateTime.Now.ToLongTimeString().ToString());
            strMSg.Append(", ");
            strMSg.Append(category.ToString().PadRight(6, ' '));
            strMSg.Append(",");
            strMSg.Append(from.PadRight(13, ' '));
            strMSg.Append(",");
            strMSg.Append(msg);

            // The true argument opens the file for appending and creates it if missing. The file
            // is opened and closed on every call.
            StreamWriter SW = new StreamWriter(path + "\\" + LogFileName(name), true);
            SW.WriteLine(strMSg.ToString());
            SW.Flush();
            SW.Close();

        }

    }
}
