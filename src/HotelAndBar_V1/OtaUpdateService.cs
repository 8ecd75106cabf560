/*
 * Fetches a signed JSON manifest, checks it, downloads the zip it names, verifies the zip, and
 * starts an elevated PowerShell updater before exiting the app. A manifest is accepted only after
 * ValidateManifest confirms the product name, the required fields and an RSA signature over the
 * canonical text from BuildSigningPayload. Both CheckForUpdate and DownloadAndVerifyPackage run
 * that validation. The package must match the manifest's whole-file hash and every listed entry's
 * hash, and no listed entry may touch a protected path.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using System.Web.Script.Serialization;
using System.Windows.Forms;

namespace HotelAndBar_V1
{
    public sealed class OtaUpdateService
    {
        public const string ProductName = "TableFlowOffline";
        public const string DisplayProductName = "TableFlow Offline";
        public const string ExeName = "HotelAndBar_V1.exe";
        public const string ConfigName = "HotelAndBar_V1.exe.config";
        public const string ProcessName = "HotelAndBar_V1";
        public const string ProgramDataFolderName = "TableFlowOffline";
        public const string DefaultFeedUrl = "https://updates.example/tableflow-offline-updates/latest.json";

        private const string PublicKeyXml =
            "<RSAKeyValue><Modulus>vagi2kdiw4jPQV/wDYg+ALvEBWPzAwXtVC2H0QIm+jzmJpNhjFiXyr7sBLM+eU1iE1X/N2lL7HuKoNUeasC40GcDvqxHcBbOf8xxqCADjzOJwnZpExxYvjUyhMUk/XHk7eyfoDqbe3ehvvKaO1yZTU1CrzBthEO9+3tk+GsFmuFu7sVRLGzaflxkP8BouGY/5W584ld5I9Eal9BLBJf2E2KIsk209ePi2rqMWTqTtVliT4wre/0hHPCqOo5KWDYOGoJjYMWqokF/bMjdRkH8MKkF3eClm7px44kdj3/ADA4UGJs0uLcGT2BGVK7pAnmQPIsJw4TugF56DbG1mzUU/Q==</Modulus><Exponent>AQAB</Exponent></RSAKeyValue>";

        private readonly string _feedUrl;
        private readonly JavaScriptSerializer _serializer = new JavaScriptSerializer();

        /// <summary>
        /// A null or blank feed URL falls back to DefaultFeedUrl. The serializer's default length
        /// limit is lifted so long release notes or file lists still deserialize.
        /// </summary>
        public OtaUpdateService(string feedUrl = null)
        {
            _feedUrl = string.IsNullOrWhiteSpace(feedUrl) ? DefaultFeedUrl : feedUrl;
            _serializer.MaxJsonLength = int.MaxValue;
        }

        /// <summary>
        /// All download, log and pending-state paths derive from this machine-wide folder, which
        /// every user of the computer shares.
        /// </summary>
        public string ProgramDataRoot
        {
            get
            {
                return Path.Combine(
                    Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData),
                    "TableFlowOffline");
            }
        }

        public string DownloadRoot
        {
            get
            {
                return Path.Combine(ProgramDataRoot, "Updates", "Downloads");
            }
        }

        public string LogRoot
        {
            get
            {
                return Path.Combine(ProgramDataRoot, "UpdateLogs");
            }
        }

        public Version GetCurrentVersion()
        {
            Version v = Assembly.GetExecutingAssembly().GetName().Version;
            return v ?? new Version(1, 0, 0, 0);
        }

        public OtaUpdateCheckResult CheckForUpdate()
        {
            // Forces TLS 1.2 before the request. ServicePointManager settings apply to the whole
            // process, not just this client.
            ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;

            string json;
            using (WebClient client = new WebClient())
            {
                client.Headers[HttpRequestHeader.UserAgent] = "TableFlowOffline-OTA/1.0";
                // The feed is UTF-8; without a charset header WebClient would use the system code
                // page and the signed text would no longer match.
                client.Encoding = Encoding.UTF8;
                json = client.DownloadString(_feedUrl);
            }

            var manifest = _serializer.Deserialize<OtaLatestManifest>(json);
            // Validation, including the signature check, runs before any manifest field is used
            // for a decision.
            ValidateManifest(manifest);

            Version current = GetCurrentVersion();
            Version latest = ParseVersion(manifest.Version);
            Version minimum = string.IsNullOrWhiteSpace(manifest.MinimumSupportedVersion)
                ? new Version(1, 0, 0, 0)
                : ParseVersion(manifest.MinimumSupportedVersion);

            if (current < minimum)
            {
                return new OtaUpdateCheckResult
                {
                    CurrentVersion = current,
                    LatestVersion = latest,
                    Manifest = manifest,
                    UpdateAvailable = false,
                    Message = "This installation is too old for direct OTA. Please use technician/bootstrap update."
                };
            }

            return new OtaUpdateCheckResult
            {
                CurrentVersion = current,
                LatestVersion = latest,
                Manifest = manifest,
                UpdateAvailable = latest > current,
                Message = latest > current ? "Update available." : "You already have the latest version."
            };
        }

        public string DownloadAndVerifyPackage(OtaLatestManifest manifest, Action<int, string> progress = null)
        {
            // The method accepts any manifest object, so it re-checks the fields and the signature
            // itself.
            ValidateManifest(manifest);

            Directory.CreateDirectory(DownloadRoot);

            string fileName = "TableFlow_Offline_OTA_Update_" + SafeVersion(manifest.Version) + ".zip";
            string packagePath = Path.Combine(DownloadRoot, fileName);

            ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;

            using (WebClient client = new WebClient())
            {
                client.Headers[HttpRequestHeader.UserAgent] = "TableFlowOffline-OTA/1.0";

                if (progress != null)
                    progress(5, "Downloading update package...");

                client.DownloadFile(manifest.PackageUrl, packagePath);
            }

            if (progress != null)
                progress(85, "Verifying package hash...");

            // The whole-file hash is checked before the zip is opened, so a corrupted or different
            // download fails with a hash message instead of a zip error.
            string actualHash = ComputeSha256(packagePath);

            if (!string.Equals(actualHash, manifest.PackageSha256, StringComparison.OrdinalIgnoreCase))
            {
                throw new InvalidOperationException("Downloaded package hash mismatch.");
            }

            VerifyZipFileHashes(packagePath, manifest);

            if (progress != null)
                progress(100, "Update package downloaded and verified.");

            return packagePath;
        }

        public void LaunchUpdaterAndExit(string packagePath)
        {
            // Trimming the trailing separator keeps the quoted -TargetDir value from ending in a
            // backslash right before its closing quote. Windows command-line parsing would read
            // that as an escaped quote.
            string installDir = AppDomain.CurrentDomain.BaseDirectory.TrimEnd(Path.DirectorySeparatorChar);
            string updaterScript = Path.Combine(installDir, "Tools", "Install-OtaUpdate.ps1");

            if (!File.Exists(updaterScript))
            {
                throw new FileNotFoundException("OTA updater script is missing.", updaterScript);
            }

            Directory.CreateDirectory(LogRoot);

            string logFile = Path.Combine(
                LogRoot,
                "ota-" + DateTime.Now.ToString("yyyyMMdd-HHmmss") + ".log");

            // The pending-state JSON is written before the updater starts, and its path is passed
            // to the updater as -PendingStatePath.
            string pendingFile = Path.Combine(ProgramDataRoot, "Updates", "pending-update.json");
            Directory.CreateDirectory(Path.GetDirectoryName(pendingFile));
            File.WriteAllText(
                pendingFile,
                _serializer.Serialize(new
                {
                    Product = "TableFlowOffline",
                    PackagePath = packagePath,
                    InstallDir = installDir,
                    CreatedAtUtc = DateTime.UtcNow.ToString("o"),
                    CurrentVersion = GetCurrentVersion().ToString()
                }),
                Encoding.UTF8);

            int parentPid = Process.GetCurrentProcess().Id;

            string args =
                "-NoProfile -ExecutionPolicy Bypass -File " + Quote(updaterScript) +
                " -PackagePath " + Quote(packagePath) +
                " -TargetDir " + Quote(installDir) +
                " -LogFile " + Quote(logFile) +
                " -PendingStatePath " + Quote(pendingFile) +
                " -ParentProcessId " + parentPid +
                " -ProductName " + Quote(DisplayProductName) +
                " -ExeName " + Quote(ExeName) +
                " -ConfigName " + Quote(ConfigName) +
                " -ProcessName " + Quote(ProcessName) +
                " -ProgramDataFolder " + Quote("TableFlowOffline");

            // The runas verb with UseShellExecute asks Windows for elevation through UAC. If the
            // user declines, Process.Start throws and the exit below is never reached.
            ProcessStartInfo psi = new ProcessStartInfo
            {
                FileName = "powershell.exe",
                Arguments = args,
                UseShellExecute = true,
                Verb = "runas",
                WindowStyle = ProcessWindowStyle.Hidden,
                WorkingDirectory = installDir
            };

            Process.Start(psi);

            // On a UI thread the exit is posted, so it runs only after the calling handler
            // returns. Without a context the app exits at once.
            SynchronizationContext ui = SynchronizationContext.Current;
            if (ui != null)
            {
                ui.Post(_ =>
                {
                    Application.Exit();
                }, null);
            }
            else
            {
                Application.Exit();
            }
        }

        /// <summary>
        /// Checks run in order and stop at the first failure. The product comparison ignores case,
        /// and the signature is verified last, after the cheap field checks.
        /// </summary>
        private void ValidateManifest(OtaLatestManifest manifest)
        {
            if (manifest == null)
                throw new InvalidOperationException("OTA manifest is empty.");

            if (!string.Equals(manifest.Product, "TableFlowOffline", StringComparison.OrdinalIgnoreCase))
            {
                throw new InvalidOperationException("OTA manifest product mismatch. Refusing to update wrong product.");
            }

            if (string.IsNullOrWhiteSpace(manifest.Version))
                throw new InvalidOperationException("OTA manifest version is missing.");

            if (string.IsNullOrWhiteSpace(manifest.PackageUrl))
                throw new InvalidOperationException("OTA package URL is missing.");

            if (string.IsNullOrWhiteSpace(manifest.PackageSha256))
                throw new InvalidOperationException("OTA package hash is missing.");

            if (string.IsNullOrWhiteSpace(manifest.Signature))
                throw new InvalidOperationException("OTA manifest signature is missing.");

            if (!VerifyManifestSignature(manifest))
                throw new InvalidOperationException("OTA manifest signature verification failed.");
        }

        public bool VerifyManifestSignature(OtaLatestManifest manifest)
        {
            if (string.IsNullOrWhiteSpace(PublicKeyXml) || PublicKeyXml.Contains("REPLACE_WITH"))
            {
                throw new InvalidOperationException("TableFlow Offline OTA public key is not configured.");
            }

            // The signature covers the canonical text, without any Signature line, encoded as
            // UTF-8. Invalid Base64 in Signature throws FormatException rather than returning
            // false.
            string payload = BuildSigningPayload(manifest, false);
            byte[] payloadBytes = Encoding.UTF8.GetBytes(payload);
            byte[] signatureBytes = Convert.FromBase64String(manifest.Signature);

            using (RSACryptoServiceProvider rsa = new RSACryptoServiceProvider())
            {
                rsa.FromXmlString(PublicKeyXml);
                // RSACryptoServiceProvider checks a PKCS#1 v1.5 signature over the SHA-256 hash
                // here.
                return rsa.VerifyData(payloadBytes, CryptoConfig.MapNameToOID("SHA256"), signatureBytes);
            }
        }

        /// <summary>
        /// Writes one name=value line per field, each ended by Environment.NewLine, with null
        /// fields written as empty values. The signer must produce byte-identical text, including
        /// the line endings.
        /// </summary>
        private static string BuildSigningPayload(OtaLatestManifest manifest, bool includeSignature)
        {
            StringBuilder sb = new StringBuilder();
            sb.AppendLine("Product=" + NullToEmpty(manifest.Product));
            sb.AppendLine("Version=" + NullToEmpty(manifest.Version));
            sb.AppendLine("MinimumSupportedVersion=" + NullToEmpty(manifest.MinimumSupportedVersion));
            sb.AppendLine("ReleaseNotes=" + NullToEmpty(manifest.ReleaseNotes));
            sb.AppendLine("UpdateDateUtc=" + NullToEmpty(manifest.UpdateDateUtc));
            sb.AppendLine("PackageUrl=" + NullToEmpty(manifest.PackageUrl));
            sb.AppendLine("PackageSha256=" + NullToEmpty(manifest.PackageSha256));
            sb.AppendLine("PackageSizeBytes=" + manifest.PackageSizeBytes);

            // Files are sorted case-insensitively by normalized path, so their order in the feed
            // does not change the payload. A line looks like File=bin/App.dll|<lowercase
            // hash>|2048|replace.
            foreach (OtaPayloadFile f in (manifest.Files ?? new List<OtaPayloadFile>()).OrderBy(f => NormalizePath(f.Path), StringComparer.OrdinalIgnoreCase))
            {
                sb.AppendLine("File=" + NormalizePath(f.Path) + "|" + NullToEmpty(f.Sha256).ToLowerInvariant() + "|" + f.SizeBytes + "|" + (string.IsNullOrWhiteSpace(f.Action) ? "replace" : f.Action));
            }

            // Delete paths are normalized and sorted the same way before they are appended.
            foreach (string p in (manifest.Delete ?? new List<string>()).Select(NormalizePath).OrderBy(p => p, StringComparer.OrdinalIgnoreCase))
            {
                sb.AppendLine("Delete=" + p);
            }

            if (includeSignature)
                sb.AppendLine("Signature=" + NullToEmpty(manifest.Signature));

            return sb.ToString();
        }

        private void VerifyZipFileHashes(string packagePath, OtaLatestManifest manifest)
        {
            using (ZipArchive archive = ZipFile.OpenRead(packagePath))
            {
                // Each listed file must pass three checks in turn, and the first protected path,
                // missing entry or hash mismatch throws.
                foreach (OtaPayloadFile f in manifest.Files ?? new List<OtaPayloadFile>())
                {
                    if (IsProtectedPath(f.Path))
                        throw new InvalidOperationException("Manifest attempts to update protected file: " + f.Path);

                    // Entries are looked up with forward slashes and no leading slash, so
                    // \bin\App.dll finds bin/App.dll.
                    ZipArchiveEntry entry = archive.GetEntry(NormalizePath(f.Path));

                    if (entry == null)
                        throw new InvalidOperationException("Package is missing file: " + f.Path);

                    using (Stream s = entry.Open())
                    {
                        string hash = ComputeSha256(s);
                        if (!string.Equals(hash, f.Sha256, StringComparison.OrdinalIgnoreCase))
                        {
                            throw new InvalidOperationException("Package file hash mismatch: " + f.Path);
                        }
                    }
                }
            }
        }

        private static bool IsProtectedPath(string path)
        {
            // Matching uses the lowercased, normalized path. Data\Hotel.MDF becomes data/hotel.mdf
            // and is protected, and so is any path containing "session", such as
            // SessionHelper.dll.
            string p = NormalizePath(path).ToLowerInvariant();
            string fileName = Path.GetFileName(p);

            if (fileName == ConfigName.ToLowerInvariant()) return true;
            if (p.EndsWith(".mdf") || p.EndsWith(".ldf")) return true;
            if (p.Contains("license") || p.Contains("activation")) return true;
            // After normalization these prefixes match only at the root of the package.
            if (p.StartsWith("logs/") || p.StartsWith("updates/") || p.StartsWith("backups/")) return true;
            if (p.Contains("session") || p.Contains("clientstate")) return true;

            return false;
        }

        private static Version ParseVersion(string value)
        {
            Version v;
            if (!Version.TryParse(value, out v))
                throw new InvalidOperationException("Invalid OTA version: " + value);

            return v;
        }

        private static string ComputeSha256(string path)
        {
            using (FileStream fs = File.OpenRead(path))
            {
                return ComputeSha256(fs);
            }
        }

        private static string ComputeSha256(Stream stream)
        {
            using (SHA256 sha = SHA256.Create())
            {
                byte[] hash = sha.ComputeHash(stream);
                // Produces 64 lowercase hex characters, which are compared with the manifest
                // hashes regardless of case.
                return BitConverter.ToString(hash).Replace("-", "").ToLowerInvariant();
            }
        }

        private static string NormalizePath(string path)
        {
            // Null becomes empty, and \bin\a.dll becomes bin/a.dll.
            return (path ?? string.Empty).Replace('\\', '/').TrimStart('/');
        }

        private static string NullToEmpty(string value)
        {
            return value ?? string.Empty;
        }

        private static string SafeVersion(string version)
        {
            // Dots become underscores so the version fits in a file name. A null version gives
            // 0_0_0_0.
            return (version ?? "0.0.0.0").Replace('.', '_');
        }

        private static string Quote(string value)
        {
            // C:\My App becomes "C:\My App", and any embedded quotes get a backslash.
            return "\"" + value.Replace("\"", "\\\"") + "\"";
        }
    }
}
