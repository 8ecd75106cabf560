/*
 * Builds a Windows Forms screen that runs database backup, verification and restore through one
 * shared DatabaseBackupService instance and reports each outcome in a single status label. The
 * constructors build the designer controls first, then add the extra buttons in code. Each button
 * handler gathers input from dialogs and calls one service method. Its BackupResult goes to
 * ShowResult, which colours and fills the label. Both restore paths and the password display first
 * require an admin grant through the AdminPermission dialog.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;
using DataAccessLayer;

namespace HotelAndBar_V1
{
    public class DatabaseBackup : Form
    {
        private static string TNAME;
        private Button btnRestoreBackup;
        private Button btnVerifyBackup;
        private Button btnOpenBackupFolder;
        private Button btnShowPassword;
        private Button btnRestoreOldClient;
        private System.ComponentModel.BackgroundWorker backgroundWorker1;
        private Panel panelHeader;
        private Panel panel1;
        private ProgressBar progressBar1;
        public Label lblDbBackup;
        private Button btndbbackup;
        private Label label1;
        private Panel mainPanel;

        /// <summary>
        /// Escape closes the form, but the key is still passed to the base handler so normal key
        /// processing goes on.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (keyData == Keys.Escape) this.Close();
            return base.ProcessCmdKey(ref msg, keyData);
        }

        private DataAccessClass objcon = new DataAccessClass();
        CommonUtility conobj = new CommonUtility();
        /// <summary>
        /// Every handler uses this instance; LoadSettings is called again at each use rather than
        /// the folder being stored on the form.
        /// </summary>
        private DatabaseBackupService backupService = new DatabaseBackupService();
        private System.ComponentModel.IContainer components = null;
        public DatabaseBackup()
        {
            // InitializeComponent must run first, because BuildBackupRestoreUi reads and moves
            // controls it creates, and CreateButton copies the backup button's font.
            InitializeComponent();
            BuildBackupRestoreUi();
            // Blanks the folder message that BuildBackupRestoreUi just wrote, so this overload
            // opens with an empty status label.
            this.lblDbBackup.Text = "";
        }
        public DatabaseBackup(bool lblDbVisible)
        {
            InitializeComponent();
            BuildBackupRestoreUi();
            // Keeps the folder message from BuildBackupRestoreUi and only sets whether the label
            // is shown.
            this.lblDbBackup.Visible = lblDbVisible;
        }
        public void backupfile()
        {
            // Runs the backup on the UI thread and passes the service's BackupResult straight to
            // ShowResult; the tag "manual" is passed to BackupNow as given.
            BackupResult result = backupService.BackupNow("manual");
            ShowResult(result);
        }
        private void btndbbackup_Click(object sender, EventArgs e)
        {
            try
            {
                // The previous message is cleared first, so the label never shows stale text.
                this.lblDbBackup.Text = "";
                backupfile();
            }
            catch (Exception ex)
            {
                DataAccessClass.SendExcepToDB(ex);
                MessageBox.Show(ex.Message);
            }
        }

        private void BackupForm_Load(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Moves the designer's backup button to (360,150) at width 180, ending at 540, so the
        /// code-built buttons at 560 and 760 fit beside it on the same row.
        /// </summary>
        private void BuildBackupRestoreUi()
        {
            this.btndbbackup.Text = "BACKUP NOW";
            this.btndbbackup.Left = 360;
            this.btndbbackup.Top = 150;
            this.btndbbackup.Width = 180;

            btnRestoreBackup = CreateButton("RESTORE BACKUP", 560, 150, btnRestoreBackup_Click);
            btnVerifyBackup = CreateButton("VERIFY BACKUP", 760, 150, btnVerifyBackup_Click);
            btnOpenBackupFolder = CreateButton("OPEN BACKUP FOLDER", 460, 205, btnOpenBackupFolder_Click);
            btnShowPassword = CreateButton("SHOW RESTORE PASSWORD", 680, 205, btnShowPassword_Click);
            btnRestoreOldClient = CreateButton("RESTORE OLD MDF/LDF", 360, 260, btnRestoreOldClient_Click);

            this.panel1.Controls.Add(btnRestoreBackup);
            this.panel1.Controls.Add(btnVerifyBackup);
            this.panel1.Controls.Add(btnOpenBackupFolder);
            this.panel1.Controls.Add(btnShowPassword);
            this.panel1.Controls.Add(btnRestoreOldClient);
            this.progressBar1.Visible = false;
            // A zero height in MaximumSize leaves height unbounded, so the auto-sized label wraps
            // at 900 pixels and grows downward for long messages and paths.
            this.lblDbBackup.MaximumSize = new System.Drawing.Size(900, 0);
            this.lblDbBackup.Left = 220;
            this.lblDbBackup.Top = 55;
            this.lblDbBackup.Text = "Backups are saved in " + backupService.LoadSettings().BackupFolder;
        }

        /// <summary>
        /// Gives every added button the same 190 by 35 teal flat style and wires the given handler
        /// to its Click event.
        /// </summary>
        private Button CreateButton(string text, int left, int top, EventHandler handler)
        {
            Button button = new Button();
            button.Text = text;
            button.Left = left;
            button.Top = top;
            button.Width = 190;
            button.Height = 35;
            button.BackColor = System.Drawing.Color.Teal;
            button.ForeColor = System.Drawing.SystemColors.HighlightText;
            button.FlatStyle = FlatStyle.Flat;
            button.Font = this.btndbbackup.Font;
            button.Click += handler;
            return button;
        }

        private void btnOpenBackupFolder_Click(object sender, EventArgs e)
        {
            try
            {
                string folder = backupService.LoadSettings().BackupFolder;
                // CreateDirectory does nothing if the folder already exists, so Process.Start is
                // always given a folder that is present.
                Directory.CreateDirectory(folder);
                Process.Start(folder);
            }
            catch (Exception ex)
            {
                DataAccessClass.SendExcepToDB(ex);
                MessageBox.Show(ex.Message);
            }
        }

        private void btnVerifyBackup_Click(object sender, EventArgs e)
        {
            using (OpenFileDialog dialog = BackupDialog("Verify Backup"))
            {
                // Cancelling the file dialog returns without calling the service or changing the
                // label.
                if (dialog.ShowDialog() == DialogResult.OK)
                {
                    ShowResult(backupService.VerifyBackup(dialog.FileName));
                }
            }
        }

        private void btnRestoreBackup_Click(object sender, EventArgs e)
        {
            try
            {
                // Order matters: admin grant first, then a warning whose default button is No, so
                // pressing Enter cancels, and only then the file choice.
                if (!RequireRestoreAdmin()) return;
                DialogResult confirm = MessageBox.Show(
                    "Restore will replace current live data after creating a safety backup.\n\nContinue?",
                    "Restore Backup",
                    MessageBoxButtons.YesNo,
                    MessageBoxIcon.Warning,
                    MessageBoxDefaultButton.Button2);
                if (confirm != DialogResult.Yes) return;

                using (OpenFileDialog dialog = BackupDialog("Restore Backup"))
                {
                    if (dialog.ShowDialog() == DialogResult.OK)
                    {
                        ShowResult(backupService.RestoreBackup(dialog.FileName));
                    }
                }
            }
            catch (Exception ex)
            {
                DataAccessClass.SendExcepToDB(ex);
                MessageBox.Show(ex.Message);
            }
        }

        private void btnRestoreOldClient_Click(object sender, EventArgs e)
        {
            try
            {
                if (!RequireRestoreAdmin()) return;

                DialogResult confirm = MessageBox.Show(
                    "This will restore an old client MDF/LDF database and replace current live data after creating a safety backup.\n\nBilling POS must be restarted after restore.\n\nContinue?",
                    "Restore Old Client MDF/LDF",
                    MessageBoxButtons.YesNo,
                    MessageBoxIcon.Warning,
                    MessageBoxDefaultButton.Button2);
                if (confirm != DialogResult.Yes) return;

                using (OpenFileDialog mdfDialog = OldClientMdfDialog())
                {
                    // Cancelling the MDF picker ends the handler with no service call.
                    if (mdfDialog.ShowDialog() != DialogResult.OK) return;

                    string mdfPath = mdfDialog.FileName;
                    string ldfPath = FindMatchingLdf(mdfPath);
                    // An empty result from FindMatchingLdf means no log file was found; the user
                    // must agree to go on with the MDF alone, and the empty path is then passed on
                    // as it is.
                    if (string.IsNullOrWhiteSpace(ldfPath))
                    {
                        DialogResult mdfOnly = MessageBox.Show(
                            "Matching LDF file was not found beside the selected MDF.\n\nSQL may still restore from MDF only, but this is less reliable.\n\nContinue with MDF only?",
                            "LDF Not Found",
                            MessageBoxButtons.YesNo,
                            MessageBoxIcon.Warning,
                            MessageBoxDefaultButton.Button2);
                        if (mdfOnly != DialogResult.Yes) return;
                    }

                    BackupResult result = backupService.RestoreOldClientMdfLdf(mdfPath, ldfPath);
                    ShowResult(result);
                    // Only a successful restore shuts the application down; a failure stays on
                    // screen through ShowResult.
                    if (result.Success)
                    {
                        MessageBox.Show(result.Message + "\n\nBilling POS will close now. Reopen it after a few seconds.", "Restore Complete", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        Program.RequestFullShutdown("Old client MDF/LDF restore complete");
                    }
                }
            }
            catch (Exception ex)
            {
                DataAccessClass.SendExcepToDB(ex);
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Returns true only when the AdminPermission dialog leaves its static Permission field set
        /// to "Yes".
        /// </summary>
        private bool RequireRestoreAdmin()
        {
            // Resets the shared static flag before showing the dialog, so a "Yes" left by an
            // earlier grant cannot pass this check without a new approval.
            AdminPermission.Permission = "No";
            AdminPermission frm = new AdminPermission("DatabaseRestore");
            frm.ShowDialog();
            if (AdminPermission.Permission != "Yes")
            {
                MessageBox.Show("Restore cancelled. Admin permission is required.");
                return false;
            }
            return true;
        }

        private void btnShowPassword_Click(object sender, EventArgs e)
        {
            try
            {
                if (!RequireRestoreAdmin())
                    return;
                // The password is fetched from the service only after the admin check passes, and
                // it is shown in a message box.
                MessageBox.Show("Restore password for this PC:\n\n" + backupService.GetBackupPassword() + "\n\nKeep this safely with the client backup records.", "TableFlow Restore Password", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            catch (Exception ex)
            {
                DataAccessClass.SendExcepToDB(ex);
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Returns an undisposed dialog; callers wrap it in using. The first filter is selected by
        /// default, and the dialog opens in the configured backup folder.
        /// </summary>
        private OpenFileDialog BackupDialog(string title)
        {
            OpenFileDialog dialog = new OpenFileDialog();
            dialog.Title = title;
            dialog.Filter = "TableFlow Backup (*.tfbackup.zip)|*.tfbackup.zip|Zip Files (*.zip)|*.zip|All Files (*.*)|*.*";
            dialog.InitialDirectory = backupService.LoadSettings().BackupFolder;
            return dialog;
        }

        private OpenFileDialog OldClientMdfDialog()
        {
            OpenFileDialog dialog = new OpenFileDialog();
            dialog.Title = "Select Old Client MDF";
            dialog.Filter = "SQL Server Data File (*.mdf)|*.mdf|All Files (*.*)|*.*";
            // The D: folder is tried before the C: one; if neither exists, InitialDirectory is
            // left unset and the dialog uses its own default.
            if (Directory.Exists(@"D:\renroDor\DB"))
            {
                dialog.InitialDirectory = @"D:\renroDor\DB";
            }
            else if (Directory.Exists(@"C:\renroDor\DB"))
            {
                dialog.InitialDirectory = @"C:\renroDor\DB";
            }
            return dialog;
        }

        /// <summary>
        /// Looks only in the MDF's own folder, trying two names in order. For C:\data\Shop.mdf it
        /// checks C:\data\Shop_log.ldf, then C:\data\HotelAndBar_V1_log.ldf. The first file that
        /// exists is returned.
        /// </summary>
        private string FindMatchingLdf(string mdfPath)
        {
            string folder = Path.GetDirectoryName(mdfPath);
            string name = Path.GetFileNameWithoutExtension(mdfPath);
            string[] candidates = new string[]
            {
                Path.Combine(folder, name + "_log.ldf"),
                Path.Combine(folder, "HotelAndBar_V1_log.ldf")
            };
            foreach (string candidate in candidates)
            {
                if (File.Exists(candidate)) return candidate;
            }
            // An empty string, never null, signals that no candidate was found; the caller tests
            // for this with IsNullOrWhiteSpace.
            return string.Empty;
        }

        private void ShowResult(BackupResult result)
        {
            if (result.Success)
            {
                this.lblDbBackup.ForeColor = System.Drawing.Color.Green;
                // The file path goes on a second line only when there is one; a Message of "Done"
                // with an empty FilePath shows just "Done".
                this.lblDbBackup.Text = result.Message + (string.IsNullOrEmpty(result.FilePath) ? "" : "\n" + result.FilePath);
            }
            else
            {
                this.lblDbBackup.ForeColor = System.Drawing.Color.Maroon;
                // On failure the label shows the service's log path so the details can be found
                // there.
                this.lblDbBackup.Text = "Failed: " + result.Message + "\nLog: " + backupService.LogPath;
            }
        }
        /// <summary>
        /// Reports progress from 1 to 100, sleeping 50 ms before each step, which takes about five
        /// seconds in all. Errors are only logged and are not shown.
        /// </summary>
        private void backgroundWorker1_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            try
            {
                for (int i = 1; i <= 100; i++)
                {
                    System.Threading.Thread.Sleep(50);
                    backgroundWorker1.ReportProgress(i);
                }
            }
            catch (Exception ex)
            {
                DataAccessClass.SendExcepToDB(ex);
            }
        }
        /// <summary>
        /// BackgroundWorker raises ProgressChanged on the thread that started it, so the bar and
        /// label are updated from the UI thread here.
        /// </summary>
        private void backgroundWorker1_ProgressChanged(object sender, System.ComponentModel.ProgressChangedEventArgs e)
        {
            try
            {
                progressBar1.Value = e.ProgressPercentage;
                this.lblDbBackup.Text = "Database backup taken successfully: " + e.ProgressPercentage.ToString() + "%";
            }
            catch (Exception ex)
            {
                DataAccessClass.SendExcepToDB(ex);
            }
        }

        /// <summary>
        /// Frees the designer's components container, if it was created, before the base form
        /// releases its controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. The label's starting text "0" and the button's "DATABASE BACKUP" text
        /// and position are replaced later by the constructors and BuildBackupRestoreUi. Layout is
        /// suspended while the controls are nested, then resumed.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DatabaseBackup));
            this.backgroundWorker1 = new System.ComponentModel.BackgroundWorker();
            this.panelHeader = new Panel();
            this.panel1 = new Panel();
            this.progressBar1 = new ProgressBar();
            this.lblDbBackup = new Label();
            this.btndbbackup = new Button();
            this.label1 = new Label();
            this.mainPanel = new Panel();
            this.panelHeader.SuspendLayout();
            this.panel1.SuspendLayout();
            this.mainPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // backgroundWorker1
            // 
            this.backgroundWorker1.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorker1_DoWork);
            this.backgroundWorker1.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.backgroundWorker1_ProgressChanged);
            // 
            // panelHeader
            // 
            this.panelHeader.BackColor = System.Drawing.Color.Teal;
            this.panelHeader.Controls.Add(this.panel1);
            this.panelHeader.Controls.Add(this.label1);
            this.panelHeader.Dock = DockStyle.Top;
            this.panelHeader.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.panelHeader.Location = new System.Drawing.Point(0, 0);
            this.panelHeader.Name = "panelHeader";
            this.panelHeader.Size = new System.Drawing.Size(1370, 749);
            this.panelHeader.TabIndex = 1;
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.WhiteSmoke;
            this.panel1.Controls.Add(this.progressBar1);
            this.panel1.Controls.Add(this.lblDbBackup);
            this.panel1.Controls.Add(this.btndbbackup);
            this.panel1.Location = new System.Drawing.Point(48, 33);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(1274, 716);
            this.panel1.TabIndex = 2;
            // 
            // progressBar1
            // 
            this.progressBar1.BackColor = System.Drawing.Color.Maroon;
            this.progressBar1.ForeColor = System.Drawing.Color.Lime;
            this.progressBar1.Location = new System.Drawing.Point(389, 87);
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new System.Drawing.Size(451, 23);
            this.progressBar1.TabIndex = 8;
            // 
            // lblDbBackup
            // 
            this.lblDbBackup.AutoSize = true;
            this.lblDbBackup.BackColor = System.Drawing.Color.Transparent;
            this.lblDbBackup.Font = new System.Drawing.Font("Arial", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDbBackup.ForeColor = System.Drawing.Color.Green;
            this.lblDbBackup.Location = new System.Drawing.Point(384, 55);
            this.lblDbBackup.Name = "lblDbBackup";
            this.lblDbBackup.Size = new System.Drawing.Size(26, 29);
            this.lblDbBackup.TabIndex = 10;
            this.lblDbBackup.Text = "0";
            this.lblDbBackup.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btndbbackup
            // 
            this.btndbbackup.BackColor = System.Drawing.Color.Teal;
            this.btndbbackup.FlatStyle = FlatStyle.Flat;
            this.btndbbackup.Font = new System.Drawing.Font("Arial Narrow", 12.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btndbbackup.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.btndbbackup.Location = new System.Drawing.Point(459, 171);
            this.btndbbackup.Name = "btndbbackup";
            this.btndbbackup.Size = new System.Drawing.Size(295, 35);
            this.btndbbackup.TabIndex = 9;
            this.btndbbackup.Text = "DATABASE BACKUP";
            this.btndbbackup.UseVisualStyleBackColor = false;
            this.btndbbackup.Click += new EventHandler(this.btndbbackup_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(591, 3);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(206, 24);
            this.label1.TabIndex = 1;
            this.label1.Text = "DATABASE BACKUP";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // mainPanel
            // 
            this.mainPanel.BackColor = System.Drawing.Color.White;
            this.mainPanel.Controls.Add(this.panelHeader);
            this.mainPanel.Dock = DockStyle.Fill;
            this.mainPanel.Location = new System.Drawing.Point(0, 0);
            this.mainPanel.Name = "mainPanel";
            this.mainPanel.Size = new System.Drawing.Size(1370, 749);
            this.mainPanel.TabIndex = 1;
            // 
            // DatabaseBackup
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1370, 749);
            this.Controls.Add(this.mainPanel);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "DatabaseBackup";
            this.ShowIcon = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "DATABASE BACKUP";
            this.WindowState = FormWindowState.Maximized;
            this.Load += new EventHandler(this.BackupForm_Load);
            this.panelHeader.ResumeLayout(false);
            this.panelHeader.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.mainPanel.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
