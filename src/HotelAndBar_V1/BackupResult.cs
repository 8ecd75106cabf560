/*
 * Carries the outcome of a backup operation back to its caller.
 */
using System;

namespace HotelAndBar_V1
{
    public sealed class BackupResult
    {
        public bool Success { get; set; }
        public string Message { get; set; }
        public string FilePath { get; set; }
        public Exception Error { get; set; }
    }
}
