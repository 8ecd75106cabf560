/*
 * Two mutable property bags with no logic: one holds backup folder and retention settings, the
 * other describes a backup and carries a string-keyed dictionary of SHA-256 values.
 */
using System.Collections.Generic;

namespace HotelAndBar_V1
{
    public sealed class BackupSettings
    {
        public string BackupFolder { get; set; }
        public string MirrorFolder { get; set; }
        public int RetentionDays { get; set; }
        public int RetentionMonthlyCount { get; set; }
        public string BackupPasswordMode { get; set; }
    }

    public sealed class BackupManifest
    {
        public string Product { get; set; }
        public string AppVersion { get; set; }
        public string BackupType { get; set; }
        public string CreatedAt { get; set; }
        public string DatabaseName { get; set; }
        public string DataSource { get; set; }
        public string CompanyName { get; set; }
        public string MachineName { get; set; }
        public string UserName { get; set; }

        /// <summary>
        /// Not initialized here, so it stays null until a caller assigns a dictionary.
        /// </summary>
        public Dictionary<string, string> Sha256 { get; set; }
    }
}
