/*
 * Lets the user check a signed update feed and install what it offers. All work runs synchronously
 * on the UI thread, and Application.DoEvents between steps lets the progress bar and status text
 * repaint. Check for Updates stores its result in _lastCheck, and only a result with
 * UpdateAvailable enables Download & Install. That button downloads and verifies the package
 * through OtaUpdateService, hands it to the elevated updater, and hides the form while the service
 * posts the application exit.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;

namespace HotelAndBar_V1
{
    public sealed class OtaUpdateForm : Form
    {
        /// <summary>
        /// A missing UpdateFeedUrl setting gives null, which the service replaces with its default
        /// feed.
        /// </summary>
        private readonly OtaUpdateService _service = new OtaUpdateService(System.Configuration.ConfigurationManager.AppSettings["UpdateFeedUrl"]);
        private readonly Label _currentVersion = new Label();
        private readonly Label _latestVersion = new Label();
        private readonly Label _packageSize = new Label();
        private readonly TextBox _releaseNotes = new TextBox();
        private readonly ProgressBar _progress = new ProgressBar();
        private readonly Label _status = new Label();
        private readonly Button _checkButton = new Button();
        private readonly Button _downloadInstallButton = new Button();
        private readonly Button _logsButton = new Button();
        private readonly Button _closeButton = new Button();
        /// <summary>
        /// Set only by a successful check. DownloadAndInstall does nothing until this reports an
        /// available update.
        /// </summary>
        private OtaUpdateCheckResult _lastCheck;
        private string _downloadedPackagePath;

        public OtaUpdateForm()
        {
            Text = "TableFlow Offline Online Update";
            StartPosition = FormStartPosition.CenterParent;
            Size = new System.Drawing.Size(720, 460);
            MinimumSize = new System.Drawing.Size(650, 380);

            _currentVersion.SetBounds(20, 20, 500, 24);
            _latestVersion.SetBounds(20, 50, 500, 24);
            _packageSize.SetBounds(20, 80, 500, 24);

            _releaseNotes.SetBounds(20, 115, 660, 180);
            _releaseNotes.Multiline = true;
            _releaseNotes.ScrollBars = ScrollBars.Vertical;
            _releaseNotes.ReadOnly = true;

            _progress.SetBounds(20, 310, 660, 20);
            _status.SetBounds(20, 338, 660, 24);

            _checkButton.Text = "Check for Updates";
            _checkButton.SetBounds(20, 370, 150, 32);
            // The doubled ampersand shows one literal & instead of marking a mnemonic key.
            _downloadInstallButton.Text = "Download && Install";
            _downloadInstallButton.SetBounds(185, 370, 160, 32);
            _downloadInstallButton.Enabled = false;
            _logsButton.Text = "Open Logs";
            _logsButton.SetBounds(360, 370, 120, 32);
            _closeButton.Text = "Close";
            _closeButton.SetBounds(560, 370, 120, 32);

            Controls.AddRange(new Control[]
            {
                _currentVersion, _latestVersion, _packageSize, _releaseNotes,
                _progress, _status, _checkButton, _downloadInstallButton, _logsButton, _closeButton
            });

            _checkButton.Click += (sender, args) => CheckForUpdates();
            _downloadInstallButton.Click += (sender, args) => DownloadAndInstall();
            _logsButton.Click += (sender, args) => OpenLogs();
            _closeButton.Click += (sender, args) => Close();

            RefreshCurrentVersion();
        }

        private void RefreshCurrentVersion()
        {
            _currentVersion.Text = "Current version: " + _service.GetCurrentVersion();
            _latestVersion.Text = "Latest version: not checked";
            _packageSize.Text = "Package size: -";
            _status.Text = "";
        }

        private void CheckForUpdates()
        {
            try
            {
                _progress.Value = 10;
                _status.Text = "Checking TableFlow Offline update feed...";
                Application.DoEvents();
                _lastCheck = _service.CheckForUpdate();
                _latestVersion.Text = "Latest version: " + _lastCheck.LatestVersion;
                // Manifest is non-null here because the service validates it before returning a
                // result.
                _packageSize.Text = "Package size: " + FormatBytes(_lastCheck.Manifest.PackageSizeBytes);
                _releaseNotes.Text = _lastCheck.Manifest.ReleaseNotes ?? "";
                _downloadInstallButton.Enabled = _lastCheck.UpdateAvailable;
                _progress.Value = 100;
                _status.Text = _lastCheck.Message;
            }
            catch (Exception ex)
            {
                _progress.Value = 0;
                _status.Text = "Update check failed: " + ex.Message;
                MessageBox.Show(this, ex.Message, "TableFlow Offline OTA Update", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void DownloadAndInstall()
        {
            if (_lastCheck == null || !_lastCheck.UpdateAvailable)
                return;

            try
            {
                MessageBox.Show(this,
                    "Approve the Windows UAC prompt. TableFlow Offline will close automatically. Please wait for the updater to finish.",
                    "TableFlow Offline OTA Update",
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Information);

                _checkButton.Enabled = false;
                _downloadInstallButton.Enabled = false;
                _progress.Value = 0;
                // The callback clamps each reported percent to 0–100 first, because
                // ProgressBar.Value throws outside its range.
                _downloadedPackagePath = _service.DownloadAndVerifyPackage(_lastCheck.Manifest, (percent, message) =>
                {
                    _progress.Value = Math.Max(0, Math.Min(100, percent));
                    _status.Text = message;
                    Application.DoEvents();
                });
                _status.Text = "Launching elevated updater...";
                // If the UAC prompt is declined or the script is missing, this throws and the
                // catch block re-enables the buttons. On success the exit is only posted, so Hide
                // runs first.
                _service.LaunchUpdaterAndExit(_downloadedPackagePath);
                Hide();
            }
            catch (Exception ex)
            {
                _checkButton.Enabled = true;
                // After a failure the install button goes back to what the last check allowed, so
                // the user can retry without checking again.
                _downloadInstallButton.Enabled = _lastCheck != null && _lastCheck.UpdateAvailable;
                _status.Text = "Update failed: " + ex.Message;
                MessageBox.Show(this, ex.Message, "TableFlow Offline OTA Update", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void OpenLogs()
        {
            // The log folder is created first so Explorer can open it even before any update has
            // run.
            Directory.CreateDirectory(_service.LogRoot);
            Process.Start("explorer.exe", _service.LogRoot);
        }

        /// <summary>
        /// Uses 1024-based units: 1023 gives "1023 B", 1536 gives "1.50 KB" and 5242880 gives "5.00
        /// MB".
        /// </summary>
        private static string FormatBytes(long bytes)
        {
            if (bytes < 1024L)
                return bytes + " B";
            if (bytes < 1024L * 1024L)
                return (bytes / 1024.0).ToString("0.00") + " KB";
            return (bytes / 1024.0 / 1024.0).ToString("0.00") + " MB";
        }
    }
}
