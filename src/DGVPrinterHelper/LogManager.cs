namespace DGVPrinterHelper
{
    /// <summary>
    /// Log categories written by LogWriter.Write.
    /// </summary>
    public class LogManager
    {
        public enum Categories
        {
            Info,
            Warning,
            Error
        }
    }
}
