/*
 * Backs up, verifies and restores the application's SQL Server database, keeping settings, the
 * package key, logs and work folders under one folder in the machine-wide application data
 * directory. BackupNow makes a native .bak, or for LocalDB copies of the MDF/LDF files when that
 * fails, records SHA-256 hashes in a JSON manifest, zips everything into an AES-256 password
 * package, then mirrors the package and prunes old ones. VerifyBackup extracts a package and
 * rechecks those hashes. RestoreBackup verifies, extracts, takes a pre-restore safety backup and
 * restores from the .bak or the file copies. RestoreOldClientMdfLdf swaps in a user-chosen MDF/LDF
 * pair, checks the database answers, rewrites the connection settings and leaves a restart marker.
 * Methods returning BackupResult catch their own exceptions and report them in it.
 */
using DataAccessLayer;
using EnCryptDecrypt;
using Ionic.Zip;
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Security.Cryptography;
using System.Text;
using System.Xml;
using System.Web.Script.Serialization;

namespace HotelAndBar_V1
{
    /// <summary>
    /// Holds no state besides the serializer; every path comes from ProgramDataRoot or the loaded
    /// settings on each call, so separate instances share everything through the files on disk.
    /// </summary>
    public sealed class DatabaseBackupService
    {
        /// <summary>
        /// Written into every manifest as its Product value.
        /// </summary>
        private const string ProductName = "TableFlow";
        /// <summary>
        /// Folder under common application data that roots the settings, key file, logs, backups
        /// and the work folders.
        /// </summary>
        private const string ProgramDataFolderName = "BizFlowHotel";
        /// <summary>
        /// Settings file read by LoadSettings and written by SaveSettings in ProgramDataRoot.
        /// </summary>
        private const string SettingsFileName = "backup-settings.json";
        /// <summary>
        /// Holds the DPAPI-protected package password; if it is removed, GetBackupPassword creates
        /// a new password and packages made earlier can no longer be extracted.
        /// </summary>
        private const string KeyFileName = "backup-key.dat";
        /// <summary>
        /// Manifest name at the package root; ReadManifest looks for exactly this name after
        /// extraction.
        /// </summary>
        private const string ManifestFileName = "backup-manifest.json";
        private readonly JavaScriptSerializer _json = new JavaScriptSerializer();

        /// <summary>
        /// Common application data is machine-wide, so every Windows account on the machine sees
        /// the same settings, key and backups.
        /// </summary>
        public string ProgramDataRoot
        {
            get
            {
                return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), ProgramDataFolderName);
            }
        }

        public string LogPath
        {
            get { return Path.Combine(ProgramDataRoot, "logs", "backup-restore.log"); }
        }

        /// <summary>
        /// Its existence alone is what HasRestoreRestartMarker reports; WriteRestoreRestartMarker
        /// creates it after an MDF/LDF restore.
        /// </summary>
        public string RestoreRestartFlagPath
        {
            get { return Path.Combine(ProgramDataRoot, "restore-restart.flag"); }
        }

        /// <summary>
        /// Always returns a normalised settings object. A missing file yields defaults that are
        /// written to disk; a file that fails to parse is logged and then overwritten with
        /// defaults. Settings that parse are normalised in memory but not written back.
        /// </summary>
        public BackupSettings LoadSettings()
        {
            EnsureBaseFolders();
            string settingsPath = Path.Combine(ProgramDataRoot, SettingsFileName);
            if (File.Exists(settingsPath))
            {
                try
                {
                    BackupSettings s = _json.Deserialize<BackupSettings>(File.ReadAllText(settingsPath));
                    return NormalizeSettings(s);
                }
                catch (Exception ex)
                {
                    Log("Settings load failed; using defaults. " + ex.Message);
                }
            }

            // Reached both when the file is absent and after a failed parse, which is how a
            // damaged settings file gets replaced.
            BackupSettings defaults = NormalizeSettings(null);
            SaveSettings(defaults);
            return defaults;
        }

        /// <summary>
        /// NormalizeSettings fills blanks on the object passed in and returns it, so the caller's
        /// instance is changed too; the stored file never has a blank backup folder or a
        /// non-positive retention value.
        /// </summary>
        public void SaveSettings(BackupSettings settings)
        {
            EnsureBaseFolders();
            settings = NormalizeSettings(settings);
            File.WriteAllText(Path.Combine(ProgramDataRoot, SettingsFileName), ToJson(settings), Encoding.UTF8);
        }

        /// <summary>
        /// Returns the package password, creating it on first use: 32 random bytes become a
        /// 44-character Base64 string, stored protected with DPAPI in machine scope. Machine scope
        /// lets any account on this computer unprotect it, while another computer cannot, so
        /// packages made here depend on this key file on this machine.
        /// </summary>
        public string GetBackupPassword()
        {
            EnsureBaseFolders();
            string keyPath = Path.Combine(ProgramDataRoot, KeyFileName);
            if (File.Exists(keyPath))
            {
                byte[] protectedBytes = File.ReadAllBytes(keyPath);
                byte[] raw = ProtectedData.Unprotect(protectedBytes, null, DataProtectionScope.LocalMachine);
                return Encoding.UTF8.GetString(raw);
            }

            byte[] random = new byte[32];
            using (RandomNumberGenerator rng = RandomNumberGenerator.Create())
            {
                rng.GetBytes(random);
            }

            string password = Convert.ToBase64String(random);
            File.WriteAllBytes(keyPath, ProtectedData.Protect(Encoding.UTF8.GetBytes(password), null, DataProtectionScope.LocalMachine));
            return password;
        }

        /// <summary>
        /// Makes one encrypted package and returns its path in the result. Steps: load settings,
        /// check the zip library, back up into a fresh work folder, hash the files into a manifest,
        /// zip the folder under a unique name, mirror it and apply retention. Any exception becomes
        /// a failed result, and the finally block removes the work files whether or not packaging
        /// succeeded.
        /// </summary>
        public BackupResult BackupNow(string reason)
        {
            string workFolder = null;
            string bakPath = null;
            try
            {
                BackupSettings settings = LoadSettings();
                EnsureDotNetZipAvailable();
                Directory.CreateDirectory(settings.BackupFolder);

                // Timestamped to the millisecond, so a safety backup started during a restore gets
                // its own folder rather than sharing one.
                workFolder = Path.Combine(ProgramDataRoot, "BackupWork", DateTime.Now.ToString("yyyyMMdd_HHmmss_fff"));
                Directory.CreateDirectory(workFolder);

                DbInfo db = ReadDbInfo();
                // The company name from DataAccessClass._CName is made file-name safe; an empty
                // result falls back to "Client".
                string clientName = SafeFileName(DataAccessClass._CName);
                if (string.IsNullOrWhiteSpace(clientName))
                {
                    clientName = "Client";
                }

                // Example: database "HotelDb" and client "Sea View" give "HotelDb_Sea_View_"
                // followed by the local time as yyyyMMdd_HHmmss.
                string fileBase = SafeFileName(db.DatabaseName + "_" + clientName + "_" + DateTime.Now.ToString("yyyyMMdd_HHmmss"));

                bakPath = Path.Combine(workFolder, fileBase + ".bak");
                string backupType = "SqlBackup";
                List<string> filesToPackage = new List<string>();

                // First attempt: SQL Server writes the .bak straight into the work folder.
                try
                {
                    CreateSqlBackup(db, bakPath);
                    filesToPackage.Add(bakPath);
                }
                catch (Exception sqlEx)
                {
                    Log("SQL backup to work folder failed: " + sqlEx.Message);
                    // For LocalDB the live MDF/LDF files are copied instead, and the type
                    // "FileCopy" makes RestoreBackup pick the file-based restore later.
                    if (db.IsLocalDb)
                    {
                        backupType = "FileCopy";
                        filesToPackage.AddRange(CreateLocalDbFileBackup(db, workFolder, fileBase));
                    }
                    else
                    {
                        // For a full server instance the backup is retried into the folder holding
                        // the live data file, copied into the work folder and removed there; if
                        // this retry throws too, the outer catch reports the whole backup as
                        // failed.
                        string fallbackBakPath = Path.Combine(db.DatabaseFolder, fileBase + ".bak");
                        CreateSqlBackup(db, fallbackBakPath);
                        File.Copy(fallbackBakPath, bakPath, true);
                        TryDelete(fallbackBakPath);
                        filesToPackage.Add(bakPath);
                    }
                }

                BackupManifest manifest = CreateManifest(db, backupType);
                manifest.Sha256 = new Dictionary<string, string>();
                // Hashes are keyed by bare file name, matching the flat layout CreatePasswordZip
                // writes and VerifyBackup reads.
                foreach (string file in filesToPackage)
                {
                    manifest.Sha256[Path.GetFileName(file)] = Sha256File(file);
                }
                string manifestPath = Path.Combine(workFolder, ManifestFileName);
                File.WriteAllText(manifestPath, ToJson(manifest), Encoding.UTF8);
                manifest.Sha256[ManifestFileName] = Sha256File(manifestPath);

                string packagePath = Path.Combine(settings.BackupFolder, fileBase + ".tfbackup.zip");
                // Names go down to the second, so a second backup in the same second (a restore's
                // safety backup right after the chosen package was made) takes "_2", "_3", ...
                // instead of being saved over that package.
                for (int n = 2; File.Exists(packagePath); n++)
                {
                    packagePath = Path.Combine(settings.BackupFolder, fileBase + "_" + n + ".tfbackup.zip");
                }
                // Every top-level file in the work folder goes into the package: the .bak or the
                // MDF/LDF copies, plus the manifest.
                CreatePasswordZip(packagePath, workFolder, GetBackupPassword());
                // Mirroring and retention catch and log their own errors, so a failed mirror copy
                // or cleanup still leaves this backup reported as successful.
                MirrorBackup(settings, packagePath);
                // Retention runs after the new package is saved; it can delete older packages,
                // including one a restore was started from.
                ApplyRetention(settings.BackupFolder, settings.RetentionDays, settings.RetentionMonthlyCount);
                Log("Backup success: " + packagePath + " reason=" + reason);

                return new BackupResult { Success = true, FilePath = packagePath, Message = "Backup completed successfully." };
            }
            catch (Exception ex)
            {
                Log("Backup failed: " + ex);
                // Failures are logged locally and also reported through
                // DataAccessClass.SendExcepToDB.
                DataAccessClass.SendExcepToDB(ex);
                return new BackupResult { Success = false, Message = ex.Message, Error = ex };
            }
            finally
            {
                // The .bak is deleted on its own before the folder delete; both helpers swallow
                // errors, so cleanup can never replace the result being returned.
                if (!string.IsNullOrEmpty(bakPath))
                {
                    TryDelete(bakPath);
                }

                if (!string.IsNullOrEmpty(workFolder))
                {
                    TryDeleteDirectory(workFolder);
                }
            }
        }

        /// <summary>
        /// Extracts the package into a fresh folder and requires every manifest entry to exist
        /// there with a matching SHA-256; files in the package that the manifest does not list are
        /// not checked. A wrong password, a damaged zip or a missing manifest all come back as a
        /// failed result, which is only logged locally.
        /// </summary>
        public BackupResult VerifyBackup(string packagePath)
        {
            string extractFolder = null;
            try
            {
                EnsureDotNetZipAvailable();
                extractFolder = ExtractPackage(packagePath);
                BackupManifest manifest = ReadManifest(extractFolder);
                foreach (KeyValuePair<string, string> item in manifest.Sha256)
                {
                    string filePath = Path.Combine(extractFolder, item.Key);
                    if (!File.Exists(filePath))
                    {
                        throw new InvalidDataException("Backup package is missing " + item.Key);
                    }

                    string actual = Sha256File(filePath);
                    // Case is ignored because Sha256File produces uppercase hex while a stored
                    // value may differ in case.
                    if (!actual.Equals(item.Value, StringComparison.OrdinalIgnoreCase))
                    {
                        throw new InvalidDataException("Backup package hash failed for " + item.Key);
                    }
                }
                return new BackupResult { Success = true, Message = "Backup verified successfully.", FilePath = packagePath };
            }
            catch (Exception ex)
            {
                Log("Verify failed: " + ex);
                return new BackupResult { Success = false, Message = ex.Message, Error = ex };
            }
            finally
            {
                // extractFolder stays null when extraction throws before assignment;
                // TryDeleteDirectory ignores null.
                TryDeleteDirectory(extractFolder);
            }
        }

        /// <summary>
        /// Restores the live database from a package. The order matters: verify, extract, take a
        /// safety backup of the current data, then overwrite. A failed verify or safety backup
        /// returns before anything is touched; later failures include the safety backup path in the
        /// message.
        /// </summary>
        public BackupResult RestoreBackup(string packagePath)
        {
            string extractFolder = null;
            string safetyBackup = null;
            try
            {
                EnsureDotNetZipAvailable();
                // VerifyBackup extracts and deletes its own copy, so the package is read twice.
                BackupResult verify = VerifyBackup(packagePath);
                if (!verify.Success)
                {
                    return verify;
                }

                // Extracted before the safety backup, whose retention may delete the chosen
                // package from the backup folder.
                extractFolder = ExtractPackage(packagePath);

                // The safety backup captures the current live database before it is replaced; the
                // restore does not start without it.
                BackupResult safety = BackupNow("pre-restore");
                if (!safety.Success)
                {
                    return new BackupResult { Success = false, Message = "Restore cancelled because pre-restore safety backup failed: " + safety.Message };
                }
                safetyBackup = safety.FilePath;

                BackupManifest manifest = ReadManifest(extractFolder);
                DbInfo db = ReadDbInfo();

                // Only the exact type "FileCopy" takes the file-based path; any other manifest
                // value is restored as a SQL .bak.
                if (manifest.BackupType == "FileCopy")
                {
                    RestoreLocalDbFileBackup(db, extractFolder);
                }
                else
                {
                    // The first .bak found in the extracted folder is used.
                    string bakPath = Directory.GetFiles(extractFolder, "*.bak").FirstOrDefault();
                    if (string.IsNullOrEmpty(bakPath))
                    {
                        throw new InvalidDataException("No SQL .bak file was found in the backup package.");
                    }
                    RestoreSqlBackup(db, bakPath);
                }

                Log("Restore success from " + packagePath + "; safety=" + safety.FilePath);
                return new BackupResult { Success = true, Message = "Restore completed successfully. Please restart Billing.", FilePath = packagePath };
            }
            catch (Exception ex)
            {
                Log("Restore failed: " + ex);
                DataAccessClass.SendExcepToDB(ex);
                // safetyBackup is still null when the failure happened before the safety backup
                // existed, in which case the message is left as is.
                return new BackupResult { Success = false, Message = AppendSafetyBackup(ex.Message, safetyBackup), Error = ex };
            }
            finally
            {
                TryDeleteDirectory(extractFolder);
            }
        }

        /// <summary>
        /// Replaces the live database files with an MDF, and optionally an LDF, chosen by the user,
        /// under the live database's name and file paths. After a safety backup it swaps the files,
        /// checks the database answers, points both connection configs at the live paths and writes
        /// the restart marker. Returns the live MDF path on success.
        /// </summary>
        public BackupResult RestoreOldClientMdfLdf(string selectedMdfPath, string selectedLdfPath)
        {
            string safetyBackup = null;
            try
            {
                if (string.IsNullOrWhiteSpace(selectedMdfPath) || !File.Exists(selectedMdfPath))
                {
                    throw new FileNotFoundException("Selected MDF file was not found.", selectedMdfPath);
                }

                // Full paths make the comparison with the live MDF below independent of relative
                // paths or "..".
                selectedMdfPath = Path.GetFullPath(selectedMdfPath);
                selectedLdfPath = string.IsNullOrWhiteSpace(selectedLdfPath) ? string.Empty : Path.GetFullPath(selectedLdfPath);
                // A given LDF that does not exist is dropped rather than failing, and the restore
                // continues with the MDF alone.
                if (!string.IsNullOrWhiteSpace(selectedLdfPath) && !File.Exists(selectedLdfPath))
                {
                    selectedLdfPath = string.Empty;
                }

                if (string.IsNullOrWhiteSpace(selectedLdfPath))
                {
                    Log("Old client MDF restore is running without LDF. SQL may rebuild the log and first startup can take longer.");
                }

                // ReadDbInfo opens the current database, so it must still be reachable before the
                // swap starts.
                DbInfo db = ReadDbInfo();
                if (string.IsNullOrWhiteSpace(db.DataFilePath))
                {
                    throw new InvalidOperationException("Current live MDF path could not be detected.");
                }

                db.DataFilePath = Path.GetFullPath(db.DataFilePath);
                if (string.Equals(selectedMdfPath, db.DataFilePath, StringComparison.OrdinalIgnoreCase))
                {
                    throw new InvalidOperationException("Selected MDF is already the live database. Choose an old client MDF from another folder.");
                }

                // Only the file name is tested: "OldHotelData.mdf" passes, "Data.mdf" is refused.
                if (!LooksLikeHotelDatabase(selectedMdfPath))
                {
                    throw new InvalidDataException("Selected MDF does not look like a HotelAndBar_V1 database file.");
                }

                BackupResult safety = BackupNow("pre-old-client-mdf-restore");
                if (!safety.Success)
                {
                    return new BackupResult { Success = false, Message = "Restore cancelled because pre-restore safety backup failed: " + safety.Message };
                }
                safetyBackup = safety.FilePath;

                RestoreRawMdfLdf(db, selectedMdfPath, selectedLdfPath);
                // Drops this process's pooled connections, which point at the database before the
                // swap, so the readiness check opens a new one.
                SqlConnection.ClearAllPools();
                BackupResult health = CheckDatabaseReady(db.ConnectionString, 10);
                if (!health.Success)
                {
                    throw new InvalidOperationException("Database restored but readiness check failed: " + health.Message);
                }

                // The files were replaced in place, so the configs are written with the same live
                // paths and connection string read earlier.
                SaveSharedConnectionConfig(db.ConnectionString, db.DataFilePath, db.LogFilePath, "OldClientMdfLdfRestore");
                SaveLegacyConnectionConfig(db.ConnectionString, db.DataFilePath);
                WriteRestoreRestartMarker(safetyBackup, db.DataFilePath);

                string message = "Old client MDF/LDF restore completed successfully. Please restart Billing POS.";
                Log(message + " MDF=" + selectedMdfPath + " safety=" + safetyBackup);
                return new BackupResult { Success = true, Message = message, FilePath = db.DataFilePath };
            }
            catch (Exception ex)
            {
                Log("Old client MDF/LDF restore failed: " + ex);
                DataAccessClass.SendExcepToDB(ex);
                return new BackupResult { Success = false, Message = AppendSafetyBackup(ex.Message, safetyBackup), Error = ex };
            }
        }

        /// <summary>
        /// Appends one timestamped line per call, creating the logs folder first, so it works even
        /// before EnsureBaseFolders has run.
        /// </summary>
        public void Log(string message)
        {
            try
            {
                Directory.CreateDirectory(Path.GetDirectoryName(LogPath));
                File.AppendAllText(LogPath, DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + " " + message + Environment.NewLine, Encoding.UTF8);
            }
            catch
            {
                // Logging must never break billing flow.
            }
        }

        public bool HasRestoreRestartMarker()
        {
            return File.Exists(RestoreRestartFlagPath);
        }

        public void ClearRestoreRestartMarker()
        {
            TryDelete(RestoreRestartFlagPath);
        }

        /// <summary>
        /// Writes key=value lines: the creation time in sortable "s" format, the safety backup path
        /// and the database path. A write failure is logged, not thrown, so a completed restore is
        /// not reported as failed.
        /// </summary>
        public void WriteRestoreRestartMarker(string safetyBackupPath, string databasePath)
        {
            try
            {
                EnsureBaseFolders();
                string payload = "createdAt=" + DateTime.Now.ToString("s") + Environment.NewLine
                    + "safetyBackup=" + Convert.ToString(safetyBackupPath) + Environment.NewLine
                    + "databasePath=" + Convert.ToString(databasePath) + Environment.NewLine;
                File.WriteAllText(RestoreRestartFlagPath, payload, Encoding.UTF8);
            }
            catch (Exception ex)
            {
                Log("Restore restart marker write failed: " + ex.Message);
            }
        }

        /// <summary>
        /// Confirms the database accepts connections and answers a catalog query, returning the
        /// table count in the message. Pools are cleared first so a stale pooled connection cannot
        /// make a reattached database look ready.
        /// </summary>
        public BackupResult CheckDatabaseReady(string connectionString, int timeoutSeconds)
        {
            try
            {
                if (string.IsNullOrWhiteSpace(connectionString))
                {
                    throw new InvalidOperationException("Connection string is empty.");
                }

                SqlConnection.ClearAllPools();
                SqlConnectionStringBuilder builder = new SqlConnectionStringBuilder(connectionString);
                // Both timeouts have a floor of three seconds: 10 stays 10, while 1 or 0 becomes
                // 3.
                builder.ConnectTimeout = Math.Max(3, timeoutSeconds);

                using (SqlConnection con = new SqlConnection(builder.ConnectionString))
                using (SqlCommand cmd = con.CreateCommand())
                {
                    con.Open();
                    cmd.CommandTimeout = Math.Max(3, timeoutSeconds);
                    cmd.CommandText = "SELECT COUNT(*) FROM sys.tables";
                    int tableCount = Convert.ToInt32(cmd.ExecuteScalar());
                    Log("Database readiness OK. tables=" + tableCount);
                    return new BackupResult { Success = true, Message = "Database ready. Tables=" + tableCount };
                }
            }
            catch (Exception ex)
            {
                Log("Database readiness failed: " + ex);
                BillingErrorLogger.Log(ex, "DatabaseBackupService.CheckDatabaseReady");
                return new BackupResult { Success = false, Message = ex.Message, Error = ex };
            }
        }

        /// <summary>
        /// Fills gaps with defaults; a null input gets a new object. Example: RetentionDays 0 and a
        /// blank BackupFolder become 30 days and the Backups folder under ProgramDataRoot, while a
        /// non-zero value such as 7 is kept.
        /// </summary>
        private BackupSettings NormalizeSettings(BackupSettings settings)
        {
            if (settings == null)
            {
                settings = new BackupSettings();
            }

            if (string.IsNullOrWhiteSpace(settings.BackupFolder))
            {
                settings.BackupFolder = Path.Combine(ProgramDataRoot, "Backups");
            }

            // A mirror default is set only when none is configured and a D: drive exists;
            // otherwise MirrorFolder stays empty and MirrorBackup does nothing.
            if (string.IsNullOrWhiteSpace(settings.MirrorFolder) && Directory.Exists(@"D:\"))
            {
                settings.MirrorFolder = @"D:\BizFlowHotelBackups";
            }

            if (settings.RetentionDays <= 0)
            {
                settings.RetentionDays = 30;
            }

            if (settings.RetentionMonthlyCount <= 0)
            {
                settings.RetentionMonthlyCount = 12;
            }

            if (string.IsNullOrWhiteSpace(settings.BackupPasswordMode))
            {
                settings.BackupPasswordMode = "DPAPI-LocalMachine";
            }

            return settings;
        }

        /// <summary>
        /// Directory.CreateDirectory does nothing for folders that already exist, so this can run
        /// before every operation.
        /// </summary>
        private void EnsureBaseFolders()
        {
            Directory.CreateDirectory(ProgramDataRoot);
            Directory.CreateDirectory(Path.Combine(ProgramDataRoot, "logs"));
            Directory.CreateDirectory(Path.Combine(ProgramDataRoot, "Backups"));
        }

        /// <summary>
        /// Looks for DotNetZip.dll beside the executable before any zip work starts, so a missing
        /// library is reported with a readable message and logged in both logs.
        /// </summary>
        private void EnsureDotNetZipAvailable()
        {
            string dependencyPath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "DotNetZip.dll");
            if (!File.Exists(dependencyPath))
            {
                string message = "Required backup dependency is missing: " + dependencyPath + ". Copy DotNetZip.dll beside HotelAndBar_V1.exe and retry backup.";
                Log(message);
                BillingErrorLogger.LogMessage(message, "DatabaseBackupService.DependencyCheck");
                throw new FileNotFoundException(message, dependencyPath);
            }
        }

        /// <summary>
        /// Builds DbInfo from the connection string held by CommonUtility.sDecrpt plus queries on
        /// the live database. It opens a real connection, so it throws when the database is
        /// unreachable.
        /// </summary>
        private DbInfo ReadDbInfo()
        {
            string connectionString = CommonUtility.sDecrpt;
            SqlConnectionStringBuilder builder = new SqlConnectionStringBuilder(connectionString);
            DbInfo info = new DbInfo();
            info.ConnectionString = connectionString;
            info.DataSource = builder.DataSource;
            info.DatabaseName = builder.InitialCatalog;
            info.AttachDbFileName = builder.AttachDBFilename;
            // Treated as LocalDB when the data source names it, for example
            // "(LocalDB)\MSSQLLocalDB", or when the string attaches a database file.
            info.IsLocalDb = info.DataSource.IndexOf("LocalDB", StringComparison.OrdinalIgnoreCase) >= 0
                             || !string.IsNullOrEmpty(info.AttachDbFileName);

            using (SqlConnection con = new SqlConnection(connectionString))
            using (SqlCommand cmd = con.CreateCommand())
            {
                con.Open();
                cmd.CommandText = "SELECT DB_NAME()";
                // The server's own name for the current database replaces the catalog from the
                // string, which can be blank when the database is attached by file name.
                info.DatabaseName = Convert.ToString(cmd.ExecuteScalar());

                // Type 0 rows are data files and type 1 rows are log files; with several of a
                // type, one is taken.
                cmd.CommandText = "SELECT TOP 1 physical_name FROM sys.database_files WHERE type = 0";
                string dataFile = Convert.ToString(cmd.ExecuteScalar());
                info.DataFilePath = dataFile;
                info.DatabaseFolder = Path.GetDirectoryName(dataFile);

                cmd.CommandText = "SELECT TOP 1 physical_name FROM sys.database_files WHERE type = 1";
                info.LogFilePath = Convert.ToString(cmd.ExecuteScalar());
            }

            // When no data file path was read, the fallback .bak location in BackupNow becomes the
            // local Backups folder.
            if (string.IsNullOrWhiteSpace(info.DatabaseFolder))
            {
                info.DatabaseFolder = Path.Combine(ProgramDataRoot, "Backups");
            }

            return info;
        }

        /// <summary>
        /// Runs BACKUP DATABASE to the given file with a 600-second timeout, then fails if the file
        /// is missing or empty.
        /// </summary>
        private void CreateSqlBackup(DbInfo db, string bakPath)
        {
            Directory.CreateDirectory(Path.GetDirectoryName(bakPath));
            using (SqlConnection con = new SqlConnection(db.ConnectionString))
            using (SqlCommand cmd = con.CreateCommand())
            {
                con.Open();
                cmd.CommandTimeout = 600;
                // INIT overwrites any backup sets already in the file, CHECKSUM verifies page
                // checksums while writing, and STATS=10 reports progress every 10 percent. Closing
                // brackets in the name are doubled so the name stays inside its brackets.
                cmd.CommandText = "BACKUP DATABASE [" + db.DatabaseName.Replace("]", "]]") + "] TO DISK=N'" + SqlLiteral(bakPath) + "' WITH INIT, CHECKSUM, STATS=10";
                cmd.ExecuteNonQuery();
            }

            if (!File.Exists(bakPath) || new FileInfo(bakPath).Length == 0)
            {
                throw new IOException("SQL backup did not create a valid .bak file.");
            }
        }

        /// <summary>
        /// Copies the live MDF, and the LDF when one exists, into the work folder as prefix.mdf and
        /// prefix_log.ldf. A missing MDF throws; a missing LDF is skipped.
        /// </summary>
        private List<string> CreateLocalDbFileBackup(DbInfo db, string workFolder, string filePrefix)
        {
            if (string.IsNullOrWhiteSpace(db.DataFilePath) || !File.Exists(db.DataFilePath))
            {
                throw new FileNotFoundException("LocalDB MDF file was not found.", db.DataFilePath);
            }

            // Releases this process's pooled connections to the database before its files are
            // copied.
            SqlConnection.ClearAllPools();
            List<string> copied = new List<string>();
            string mdfCopy = Path.Combine(workFolder, filePrefix + ".mdf");
            File.Copy(db.DataFilePath, mdfCopy, true);
            copied.Add(mdfCopy);

            if (!string.IsNullOrWhiteSpace(db.LogFilePath) && File.Exists(db.LogFilePath))
            {
                string ldfCopy = Path.Combine(workFolder, filePrefix + "_log.ldf");
                File.Copy(db.LogFilePath, ldfCopy, true);
                copied.Add(ldfCopy);
            }

            return copied;
        }

        /// <summary>
        /// Overwrites the database from a .bak. The connection goes to master because a database
        /// cannot be restored while that same connection is using it.
        /// </summary>
        private void RestoreSqlBackup(DbInfo db, string bakPath)
        {
            SqlConnection.ClearAllPools();
            using (SqlConnection con = new SqlConnection(BuildMasterConnectionString(db.ConnectionString)))
            using (SqlCommand cmd = con.CreateCommand())
            {
                con.Open();
                cmd.CommandTimeout = 900;
                string dbName = "[" + db.DatabaseName.Replace("]", "]]") + "]";
                // Single-user mode with immediate rollback disconnects other sessions so RESTORE
                // can take the database.
                cmd.CommandText = "ALTER DATABASE " + dbName + " SET SINGLE_USER WITH ROLLBACK IMMEDIATE";
                cmd.ExecuteNonQuery();

                try
                {
                    // REPLACE lets the backup overwrite the existing database; CHECKSUM checks the
                    // backup's checksums during the restore.
                    cmd.CommandText = "RESTORE DATABASE " + dbName + " FROM DISK=N'" + SqlLiteral(bakPath) + "' WITH REPLACE, CHECKSUM";
                    cmd.ExecuteNonQuery();
                }
                finally
                {
                    // In the finally block, so multi-user access returns even when RESTORE throws.
                    cmd.CommandText = "ALTER DATABASE " + dbName + " SET MULTI_USER";
                    cmd.ExecuteNonQuery();
                }
            }
        }

        /// <summary>
        /// Swaps the live LocalDB files for the copies in the package: detach, copy over the live
        /// paths, reattach under the same name. It is refused for non-LocalDB connections.
        /// </summary>
        private void RestoreLocalDbFileBackup(DbInfo db, string extractFolder)
        {
            if (!db.IsLocalDb)
            {
                throw new InvalidOperationException("File-copy restore is allowed only for LocalDB connections.");
            }

            string mdf = Directory.GetFiles(extractFolder, "*.mdf").FirstOrDefault();
            string ldf = Directory.GetFiles(extractFolder, "*.ldf").FirstOrDefault();
            if (string.IsNullOrEmpty(mdf))
            {
                throw new InvalidDataException("No MDF file was found in the backup package.");
            }
            if (string.IsNullOrWhiteSpace(db.DataFilePath))
            {
                throw new InvalidOperationException("Current LocalDB MDF path could not be detected.");
            }

            SqlConnection.ClearAllPools();
            using (SqlConnection con = new SqlConnection(BuildMasterConnectionString(db.ConnectionString)))
            using (SqlCommand cmd = con.CreateCommand())
            {
                con.Open();
                cmd.CommandTimeout = 300;
                try
                {
                    cmd.CommandText = "ALTER DATABASE [" + db.DatabaseName.Replace("]", "]]") + "] SET SINGLE_USER WITH ROLLBACK IMMEDIATE";
                    cmd.ExecuteNonQuery();
                }
                catch
                {
                    // LocalDB file may already be detached or inaccessible; attempt detach/copy next.
                }

                try
                {
                    // Detaching releases the server's hold on the files so they can be
                    // overwritten; errors are ignored as for the step above.
                    cmd.CommandText = "EXEC sp_detach_db @dbname=N'" + SqlLiteral(db.DatabaseName) + "'";
                    cmd.ExecuteNonQuery();
                }
                catch
                {
                }

                // The packaged LDF is copied only when the package has one and a live log path is
                // known.
                File.Copy(mdf, db.DataFilePath, true);
                if (!string.IsNullOrEmpty(ldf) && !string.IsNullOrWhiteSpace(db.LogFilePath))
                {
                    File.Copy(ldf, db.LogFilePath, true);
                }

                // Reattaches with the log file only when a log exists at the live log path.
                string attachSql = "CREATE DATABASE [" + db.DatabaseName.Replace("]", "]]") + "] ON (FILENAME=N'" + SqlLiteral(db.DataFilePath) + "')";
                if (!string.IsNullOrWhiteSpace(db.LogFilePath) && File.Exists(db.LogFilePath))
                {
                    attachSql += ",(FILENAME=N'" + SqlLiteral(db.LogFilePath) + "')";
                }
                attachSql += " FOR ATTACH";
                cmd.CommandText = attachSql;
                cmd.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// Copies the chosen files over the live MDF/LDF paths and reattaches them. The live files
        /// are first copied to rollback files; on any failure those are copied back, a reattach is
        /// tried and the original exception is rethrown.
        /// </summary>
        private void RestoreRawMdfLdf(DbInfo db, string selectedMdfPath, string selectedLdfPath)
        {
            string targetMdf = db.DataFilePath;
            string targetLdf = db.LogFilePath;
            if (string.IsNullOrWhiteSpace(targetLdf))
            {
                // With no known log path one is derived from the MDF: C:\Data\Hotel.mdf gives
                // C:\Data\Hotel_log.ldf.
                targetLdf = Path.Combine(Path.GetDirectoryName(targetMdf), Path.GetFileNameWithoutExtension(targetMdf) + "_log.ldf");
            }

            // Rollback copies sit beside the live files, named "<live
            // path>.restore-rollback-<yyyyMMddHHmmss>" plus the extension.
            string rollbackMdf = targetMdf + ".restore-rollback-" + DateTime.Now.ToString("yyyyMMddHHmmss") + ".mdf";
            string rollbackLdf = targetLdf + ".restore-rollback-" + DateTime.Now.ToString("yyyyMMddHHmmss") + ".ldf";

            SqlConnection.ClearAllPools();
            using (SqlConnection con = new SqlConnection(BuildMasterConnectionString(db.ConnectionString)))
            using (SqlCommand cmd = con.CreateCommand())
            {
                con.Open();
                cmd.CommandTimeout = 600;
                string dbName = "[" + db.DatabaseName.Replace("]", "]]") + "]";

                // Single-user and detach failures are logged and skipped; the database may already
                // be detached.
                try
                {
                    cmd.CommandText = "ALTER DATABASE " + dbName + " SET SINGLE_USER WITH ROLLBACK IMMEDIATE";
                    cmd.ExecuteNonQuery();
                }
                catch (Exception ex)
                {
                    Log("Single-user before raw MDF restore skipped: " + ex.Message);
                }

                try
                {
                    cmd.CommandText = "EXEC sp_detach_db @dbname=N'" + SqlLiteral(db.DatabaseName) + "'";
                    cmd.ExecuteNonQuery();
                }
                catch (Exception ex)
                {
                    Log("Detach before raw MDF restore skipped: " + ex.Message);
                }

                try
                {
                    // Rollback copies are made before anything is overwritten, so the catch block
                    // below has the previous files to return to.
                    if (File.Exists(targetMdf))
                    {
                        File.Copy(targetMdf, rollbackMdf, true);
                    }
                    if (!string.IsNullOrWhiteSpace(targetLdf) && File.Exists(targetLdf))
                    {
                        File.Copy(targetLdf, rollbackLdf, true);
                    }

                    Directory.CreateDirectory(Path.GetDirectoryName(targetMdf));
                    File.Copy(selectedMdfPath, targetMdf, true);
                    if (!string.IsNullOrWhiteSpace(selectedLdfPath) && File.Exists(selectedLdfPath))
                    {
                        Directory.CreateDirectory(Path.GetDirectoryName(targetLdf));
                        File.Copy(selectedLdfPath, targetLdf, true);
                    }
                    else if (File.Exists(targetLdf))
                    {
                        File.Delete(targetLdf);
                    }

                    string attachSql = "CREATE DATABASE " + dbName + " ON (FILENAME=N'" + SqlLiteral(targetMdf) + "')";
                    if (!string.IsNullOrWhiteSpace(targetLdf) && File.Exists(targetLdf))
                    {
                        attachSql += ",(FILENAME=N'" + SqlLiteral(targetLdf) + "')";
                    }
                    attachSql += " FOR ATTACH";

                    cmd.CommandText = attachSql;
                    cmd.ExecuteNonQuery();

                    cmd.CommandText = "ALTER DATABASE " + dbName + " SET MULTI_USER";
                    cmd.ExecuteNonQuery();
                    Log("Raw MDF/LDF attach completed. MDF=" + targetMdf + " LDF=" + (File.Exists(targetLdf) ? targetLdf : "(none)"));
                }
                catch
                {
                    // Restores the previous files and tries to reattach them; both helpers only
                    // log their own failures, so the original exception is what reaches the
                    // caller.
                    TryRestoreRollbackFiles(targetMdf, targetLdf, rollbackMdf, rollbackLdf);
                    TryAttachDatabase(cmd, db.DatabaseName, targetMdf, targetLdf);
                    throw;
                }
            }
        }

        /// <summary>
        /// Copies rollback files back over the live paths; each copy runs only when its rollback
        /// file exists, and errors are logged, not thrown.
        /// </summary>
        private void TryRestoreRollbackFiles(string targetMdf, string targetLdf, string rollbackMdf, string rollbackLdf)
        {
            try
            {
                if (File.Exists(rollbackMdf))
                {
                    File.Copy(rollbackMdf, targetMdf, true);
                }
                if (!string.IsNullOrWhiteSpace(targetLdf) && File.Exists(rollbackLdf))
                {
                    File.Copy(rollbackLdf, targetLdf, true);
                }
            }
            catch (Exception ex)
            {
                Log("Rollback file copy failed: " + ex.Message);
            }
        }

        /// <summary>
        /// Reuses the open master command from the failed restore to reattach the given files and
        /// set multi-user; failure is logged only.
        /// </summary>
        private void TryAttachDatabase(SqlCommand cmd, string databaseName, string mdfPath, string ldfPath)
        {
            try
            {
                string dbName = "[" + databaseName.Replace("]", "]]") + "]";
                string attachSql = "CREATE DATABASE " + dbName + " ON (FILENAME=N'" + SqlLiteral(mdfPath) + "')";
                if (!string.IsNullOrWhiteSpace(ldfPath) && File.Exists(ldfPath))
                {
                    attachSql += ",(FILENAME=N'" + SqlLiteral(ldfPath) + "')";
                }
                attachSql += " FOR ATTACH";
                cmd.CommandText = attachSql;
                cmd.ExecuteNonQuery();
                cmd.CommandText = "ALTER DATABASE " + dbName + " SET MULTI_USER";
                cmd.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                Log("Rollback attach failed: " + ex.Message);
            }
        }

        /// <summary>
        /// Points the same server and credentials at master and clears AttachDBFilename, so opening
        /// the connection does not open or attach the target database file being detached or
        /// replaced.
        /// </summary>
        private string BuildMasterConnectionString(string connectionString)
        {
            SqlConnectionStringBuilder builder = new SqlConnectionStringBuilder(connectionString);
            builder.InitialCatalog = "master";
            builder.AttachDBFilename = string.Empty;
            return builder.ConnectionString;
        }

        private bool LooksLikeHotelDatabase(string mdfPath)
        {
            string file = Path.GetFileName(mdfPath);
            return file.IndexOf("HotelAndBar", StringComparison.OrdinalIgnoreCase) >= 0
                || file.IndexOf("Hotel", StringComparison.OrdinalIgnoreCase) >= 0;
        }

        /// <summary>
        /// Writes connection.json by hand with the connection string, source tag, MDF and LDF paths
        /// and a sortable timestamp. Failures are logged only.
        /// </summary>
        private void SaveSharedConnectionConfig(string connectionString, string mdfPath, string ldfPath, string source)
        {
            try
            {
                EnsureBaseFolders();
                string path = Path.Combine(ProgramDataRoot, "connection.json");
                string json = "{\r\n"
                    + "  \"connectionString\": \"" + JsonEscape(connectionString) + "\",\r\n"
                    + "  \"source\": \"" + JsonEscape(source) + "\",\r\n"
                    + "  \"databasePath\": \"" + JsonEscape(mdfPath) + "\",\r\n"
                    + "  \"ldfPath\": \"" + JsonEscape(ldfPath) + "\",\r\n"
                    + "  \"configuredAt\": \"" + DateTime.Now.ToString("s") + "\"\r\n"
                    + "}\r\n";
                File.WriteAllText(path, json, Encoding.UTF8);
            }
            catch (Exception ex)
            {
                Log("Shared connection config write failed: " + ex.Message);
            }
        }

        /// <summary>
        /// Updates the application's config file: the "con" connection string and the Key0 app
        /// setting holding the MDF path, both written through CryptorEngine.Encrypt. A missing
        /// config file is logged and skipped; other errors are logged to both logs and not thrown.
        /// </summary>
        private void SaveLegacyConnectionConfig(string connectionString, string mdfPath)
        {
            try
            {
                string configPath = AppDomain.CurrentDomain.SetupInformation.ConfigurationFile;
                if (string.IsNullOrWhiteSpace(configPath) || !File.Exists(configPath))
                {
                    Log("Legacy connection config skipped. Config file not found: " + Convert.ToString(configPath));
                    return;
                }

                XmlDocument doc = new XmlDocument();
                doc.Load(configPath);

                XmlNode node = doc.SelectSingleNode("//configuration/connectionStrings/add[@name='con']");
                if (node != null && node.Attributes != null)
                {
                    node.Attributes["connectionString"].Value = CryptorEngine.Encrypt(connectionString, true);
                }

                XmlNode appSettings = doc.SelectSingleNode("//configuration/appSettings");
                if (appSettings != null && !string.IsNullOrWhiteSpace(mdfPath))
                {
                    // Key0 is added when absent and overwritten when present; it is written only
                    // when appSettings exists and an MDF path was given.
                    XmlNode key0 = doc.SelectSingleNode("//configuration/appSettings/add[@key='Key0']");
                    if (key0 == null)
                    {
                        XmlElement added = doc.CreateElement("add");
                        added.SetAttribute("key", "Key0");
                        added.SetAttribute("value", CryptorEngine.Encrypt(mdfPath, true));
                        appSettings.AppendChild(added);
                    }
                    else if (key0.Attributes != null)
                    {
                        key0.Attributes["value"].Value = CryptorEngine.Encrypt(mdfPath, true);
                    }
                }

                doc.Save(configPath);
                // Makes ConfigurationManager reread both sections on next access in this process
                // instead of serving its cached values.
                ConfigurationManager.RefreshSection("connectionStrings");
                ConfigurationManager.RefreshSection("appSettings");
                Log("Legacy connection config updated after MDF restore.");
            }
            catch (Exception ex)
            {
                Log("Legacy connection config write failed: " + ex.Message);
                BillingErrorLogger.Log(ex, "DatabaseBackupService.SaveLegacyConnectionConfig");
            }
        }

        /// <summary>
        /// Fills the manifest's descriptive fields: version from the executing assembly, local
        /// time, database, server, company, machine and user.
        /// </summary>
        private BackupManifest CreateManifest(DbInfo db, string backupType)
        {
            BackupManifest manifest = new BackupManifest();
            manifest.Product = ProductName;
            manifest.AppVersion = Assembly.GetExecutingAssembly().GetName().Version.ToString();
            manifest.BackupType = backupType;
            manifest.CreatedAt = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
            manifest.DatabaseName = db.DatabaseName;
            manifest.DataSource = db.DataSource;
            manifest.CompanyName = DataAccessClass._CName;
            manifest.MachineName = Environment.MachineName;
            manifest.UserName = Environment.UserName;
            manifest.Sha256 = new Dictionary<string, string>();
            return manifest;
        }

        /// <summary>
        /// Zips every top-level file of the folder with WinZip AES-256 under the given password;
        /// the empty archive directory places each entry at the root, matching the flat layout
        /// ReadManifest expects.
        /// </summary>
        private void CreatePasswordZip(string packagePath, string sourceFolder, string password)
        {
            using (ZipFile zip = new ZipFile(Encoding.UTF8))
            {
                zip.Password = password;
                zip.Encryption = EncryptionAlgorithm.WinZipAes256;
                foreach (string file in Directory.GetFiles(sourceFolder))
                {
                    zip.AddFile(file, "");
                }
                zip.Save(packagePath);
            }
        }

        /// <summary>
        /// Extracts into a new millisecond-timestamped folder under RestoreWork using the current
        /// key file password and returns that folder; the caller owns deleting it.
        /// </summary>
        private string ExtractPackage(string packagePath)
        {
            string extractFolder = Path.Combine(ProgramDataRoot, "RestoreWork", DateTime.Now.ToString("yyyyMMdd_HHmmss_fff"));
            Directory.CreateDirectory(extractFolder);
            using (ZipFile zip = ZipFile.Read(packagePath))
            {
                zip.Password = GetBackupPassword();
                zip.ExtractAll(extractFolder, ExtractExistingFileAction.OverwriteSilently);
            }
            return extractFolder;
        }

        /// <summary>
        /// Throws when the manifest is absent, which VerifyBackup and RestoreBackup turn into
        /// failed results.
        /// </summary>
        private BackupManifest ReadManifest(string extractFolder)
        {
            string manifestPath = Path.Combine(extractFolder, ManifestFileName);
            if (!File.Exists(manifestPath))
            {
                throw new InvalidDataException("Backup manifest is missing.");
            }
            return _json.Deserialize<BackupManifest>(File.ReadAllText(manifestPath));
        }

        /// <summary>
        /// Copies the package to the mirror folder under the same name and applies the same
        /// retention there. Skips silently when no mirror is set; any failure is logged only.
        /// </summary>
        private void MirrorBackup(BackupSettings settings, string packagePath)
        {
            if (string.IsNullOrWhiteSpace(settings.MirrorFolder))
            {
                return;
            }

            try
            {
                Directory.CreateDirectory(settings.MirrorFolder);
                File.Copy(packagePath, Path.Combine(settings.MirrorFolder, Path.GetFileName(packagePath)), true);
                ApplyRetention(settings.MirrorFolder, settings.RetentionDays, settings.RetentionMonthlyCount);
            }
            catch (Exception ex)
            {
                Log("Mirror backup failed: " + ex.Message);
            }
        }

        /// <summary>
        /// Keeps the newest dailyKeep packages plus the newest package of each of the monthlyKeep
        /// most recent months, by creation time, and deletes the rest. Example with 30 and 12: the
        /// 30 newest stay, and for each of the 12 newest months its latest package stays even if
        /// older than those 30.
        /// </summary>
        private void ApplyRetention(string folder, int dailyKeep, int monthlyKeep)
        {
            try
            {
                if (!Directory.Exists(folder))
                {
                    return;
                }

                List<FileInfo> backups = new DirectoryInfo(folder).GetFiles("*.tfbackup.zip")
                    .OrderByDescending(f => f.CreationTime)
                    .ToList();

                HashSet<string> keep = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
                foreach (FileInfo file in backups.Take(dailyKeep))
                {
                    keep.Add(file.FullName);
                }

                // GroupBy keeps first-seen order over the newest-first list, so groups come out
                // newest month first and Take keeps the most recent months.
                foreach (FileInfo monthly in backups.GroupBy(f => f.CreationTime.ToString("yyyy-MM")).Select(g => g.OrderByDescending(f => f.CreationTime).First()).Take(monthlyKeep))
                {
                    keep.Add(monthly.FullName);
                }

                foreach (FileInfo file in backups)
                {
                    if (!keep.Contains(file.FullName))
                    {
                        file.Delete();
                    }
                }
            }
            catch (Exception ex)
            {
                Log("Retention cleanup failed: " + ex.Message);
            }
        }

        /// <summary>
        /// Returns the SHA-256 of the file as 64 uppercase hex characters without dashes.
        /// </summary>
        private string Sha256File(string path)
        {
            using (SHA256 sha = SHA256.Create())
            using (FileStream stream = File.OpenRead(path))
            {
                return BitConverter.ToString(sha.ComputeHash(stream)).Replace("-", "");
            }
        }

        private string ToJson(object value)
        {
            return _json.Serialize(value);
        }

        /// <summary>
        /// Replaces each invalid file-name character and each space with an underscore: "Sea
        /// View/Bar" becomes "Sea_View_Bar". Null or empty gives an empty string.
        /// </summary>
        private string SafeFileName(string value)
        {
            if (string.IsNullOrEmpty(value))
            {
                return "";
            }

            foreach (char invalid in Path.GetInvalidFileNameChars())
            {
                value = value.Replace(invalid, '_');
            }

            return value.Replace(" ", "_");
        }

        /// <summary>
        /// Doubles single quotes for use inside N'...' literals: C:\Client's Data becomes
        /// C:\Client''s Data.
        /// </summary>
        private string SqlLiteral(string value)
        {
            return Convert.ToString(value).Replace("'", "''");
        }

        /// <summary>
        /// Escapes only backslashes and double quotes: C:\Data becomes C:\\Data.
        /// </summary>
        private string JsonEscape(string value)
        {
            return Convert.ToString(value)
                .Replace("\\", "\\\\")
                .Replace("\"", "\\\"");
        }

        /// <summary>
        /// Adds the safety backup path on a new line so the user knows where the pre-restore data
        /// was saved.
        /// </summary>
        private string AppendSafetyBackup(string message, string safetyBackupPath)
        {
            if (string.IsNullOrWhiteSpace(safetyBackupPath))
            {
                return message;
            }
            return message + "\nSafety backup: " + safetyBackupPath;
        }

        /// <summary>
        /// Deletes a file when present and ignores every error, including null or empty paths.
        /// </summary>
        private void TryDelete(string path)
        {
            try
            {
                if (!string.IsNullOrEmpty(path) && File.Exists(path))
                {
                    File.Delete(path);
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Deletes a folder recursively when present and ignores every error, so cleanup in finally
        /// blocks never throws.
        /// </summary>
        private void TryDeleteDirectory(string path)
        {
            try
            {
                if (!string.IsNullOrEmpty(path) && Directory.Exists(path))
                {
                    Directory.Delete(path, true);
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Connection details and physical file paths of the live database as read by ReadDbInfo;
        /// RestoreOldClientMdfLdf replaces DataFilePath with its full path.
        /// </summary>
        private sealed class DbInfo
        {
            public string ConnectionString { get; set; }
            public string DataSource { get; set; }
            public string DatabaseName { get; set; }
            public string DatabaseFolder { get; set; }
            public string DataFilePath { get; set; }
            public string LogFilePath { get; set; }
            public string AttachDbFileName { get; set; }
            public bool IsLocalDb { get; set; }
        }
    }
}
