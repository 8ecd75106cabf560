/*
 * Runs several utility forms end to end: SMS settings, table triggers and columns, purchase
 * payment, backup and restore, a credit/debit report and the update check. Each test shows the
 * form inside Dialogs.Run so prompts raised while it loads are answered. It sets private fields
 * found by reflection with Ctl, fires private handlers with Call, and then checks the database,
 * files on disk or other open forms. Tag makes each run's rows and tables unique. State that
 * outlives a test is put back in finally blocks: trigger status, backup retention settings and the
 * thread culture.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using BarcodeBilling_V1;
using Ionic.Zip;
using Xunit;
using static HotelAndBar_V1.Tests.FormDriver;

namespace HotelAndBar_V1.Tests
{
    /// <summary>
    /// SMS config, database triggers, purchase payment, backup/restore and Update Now, each through
    /// the form as the program opens it.
    /// </summary>
    public class OtherFormsTests
    {
        [Fact]
        public void SmsConfig_SavesReadsBackAndSendsTestSmsToTheGateway()
        {
            TestDb.Ensure();
            // Only one BILL row may exist for the Single checks below, so any earlier config is
            // removed first.
            Exec("DELETE FROM SMSConfig WHERE FormName='BILL'");
            string tag = Tag(), mobile = "98" + new Random().Next(10000000, 99999999);
            var form = new SMSConfig();
            // Showing the form raises a password prompt; the handler fills its only text box and
            // clicks its only button.
            Dialogs.Run(() => { form.Show(); Application.DoEvents(); }, d =>
            {
                d.Controls.OfType<TextBox>().Single().Text = "YOUR_SMS_CONFIG_PASSWORD";
                d.Controls.OfType<Button>().Single().PerformClick();
            });
            try
            {
                Ctl<TextBox>(form, "txtApiKey").Text = "K" + tag;
                Ctl<TextBox>(form, "txtSenderId").Text = "TFLOW";
                Ctl<TextBox>(form, "txtEntityId").Text = "E" + tag;
                Ctl<TextBox>(form, "txtTemplateId").Text = "BT" + tag;
                Ctl<TextBox>(form, "txtOtpTemplateId").Text = "OT" + tag;
                Ctl<TextBox>(form, "txtSendOnSelfContact").Text = mobile;
                Ctl<CheckBox>(form, "chkKotCancelOtp").Checked = true;
                // With no BILL row loaded, the submit button inserts a new one.
                Assert.Contains("Record saved successfully.", Dialogs.Run(() => Ctl<Button>(form, "btnSubmit").PerformClick()));

                // Read back into the editor by clicking the saved row, then update it.
                var grid = Ctl<DataGridView>(form, "dgvSms");
                int row = grid.Rows.Cast<DataGridViewRow>().Single(r => Convert.ToString(r.Cells["FormName"].Value) == "BILL").Index;
                // Clicking a cell of the saved row loads its values into the editor and changes
                // the caption to &UPDATE, where & marks the access key.
                Call(form, "dgvSms_CellClick", null, new DataGridViewCellEventArgs(0, row));
                Assert.Equal("&UPDATE", Ctl<Button>(form, "btnSubmit").Text);
                Assert.Equal("K" + tag, Ctl<TextBox>(form, "txtApiKey").Text);
                Assert.Equal("OT" + tag, Ctl<TextBox>(form, "txtOtpTemplateId").Text);
                Assert.True(Ctl<CheckBox>(form, "chkKotCancelOtp").Checked);
                Ctl<TextBox>(form, "txtSenderId").Text = "TFLOW2";
                Assert.Contains("Record updated successfully.", Dialogs.Run(() => Ctl<Button>(form, "btnSubmit").PerformClick()));
                DataTable saved = Query("SELECT ApiKey,SenderId,EntityId,TemplateId,OtpTemplateId,SelfContNo,KotCancelOtpEnabled FROM SMSConfig WHERE FormName='BILL'");
                // ItemArray follows the SELECT column order, so the stored bit KotCancelOtpEnabled
                // reads back as the bool true.
                Assert.Equal(new object[] { "K" + tag, "TFLOW2", "E" + tag, "BT" + tag, "OT" + tag, mobile, true }, saved.Rows.Cast<DataRow>().Single().ItemArray);
                // The OTP service reports the option ticked on the form as enabled.
                Assert.True(new KotCancelOtpService().IsKotCancelOtpEnabled());

                // Test business SMS and test OTP SMS go to the gateway with their template ids.
                Call(form, "dgvSms_CellClick", null, new DataGridViewCellEventArgs(0, row));
                // Each send reports success with the self-contact number; the row is reloaded just
                // before, so both sends use the saved settings.
                Assert.Contains(Dialogs.Run(() => Ctl<Button>(form, "btnTestSms").PerformClick()), t => t.StartsWith("Test SMS sent successfully to " + mobile));
                Assert.Contains(Dialogs.Run(() => Ctl<Button>(form, "btnTestOtpSms").PerformClick()), t => t.StartsWith("Test OTP SMS sent to " + mobile));
                // Sent messages are kept as JSON lines in messages.jsonl under SMS_DIR, or under a
                // fixed default folder when it is unset; the random mobile picks out this run's
                // lines.
                string[] sent = File.ReadAllLines(Path.Combine(Environment.GetEnvironmentVariable("SMS_DIR") ?? "/tmp/tableflow-sms", "messages.jsonl")).Where(l => l.Contains(mobile)).ToArray();
                // The business SMS must carry the bill template id and the OTP SMS the OTP
                // template id, so swapping the two ids would fail here.
                Assert.Contains(sent, l => l.Contains("\"templateId\": \"BT" + tag + "\"") && l.Contains("Your today's business at TableFlow Restaurant"));
                Assert.Contains(sent, l => l.Contains("\"templateId\": \"OT" + tag + "\"") && l.Contains("for order Number TEST"));
            }
            finally { form.Close(); }
        }

        [Fact]
        public void DatabaseTrigger_CreatedOnEveryTableLogsAnUpdateUntilDisabled()
        {
            TestDb.Ensure();
            string tag = Tag();
            // A row of this test's own, so log rows can be found by its PaymentType.
            Exec("INSERT INTO PaymentType (PaymentType, Gst, Status) VALUES (@t, 0, 'Enable')", "@t", tag);
            var form = new DatabaseTriggerForm();
            Dialogs.Run(() => { form.Show(); Application.DoEvents(); });
            try
            {
                // After a yes answer the form creates a trigger on each listed table; the update
                // that follows shows what the PaymentType trigger writes.
                Assert.Contains("Trigger Created successfully.", Dialogs.Run(() => Ctl<Button>(form, "btnCreateTrigger").PerformClick(), yes: true));
                Exec("UPDATE PaymentType SET Status='Disable' WHERE PaymentType=@t", "@t", tag);
                DataTable log = Query("SELECT Status, ActionType FROM PaymentTypeLog WHERE PaymentType=@t", "@t", tag);
                // Status changed from Enable to Disable, yet the log row holds Enable: the trigger
                // logs the values from before the update, with ActionType Update.
                Assert.Equal(new object[] { "Enable", "Update" }, log.Rows.Cast<DataRow>().Single().ItemArray);

                // Disabling the one trigger picked in the list stops the logging.
                var grid = Ctl<DataGridView>(form, "dgvTrigger");
                int row = grid.Rows.Cast<DataGridViewRow>().Single(r => Convert.ToString(r.Cells["Name"].Value) == "trg_PaymentType").Index;
                // Clicking the trigger's row selects it for the single-trigger disable button.
                Call(form, "dataGridView1_CellClick", null, new DataGridViewCellEventArgs(0, row));
                Assert.Contains("Trigger : trg_PaymentType disabled successfully.", Dialogs.Run(() => Ctl<Button>(form, "btnDisbleTrigger").PerformClick()));
                Exec("UPDATE PaymentType SET Status='Enable' WHERE PaymentType=@t", "@t", tag);
                // Still one log row, so the second update was not logged.
                Assert.Single(Query("SELECT ActionType FROM PaymentTypeLog WHERE PaymentType=@t", "@t", tag).Rows);
            }
            finally
            {
                // Disabling all triggers in finally keeps other tests' updates from being logged;
                // the check afterwards requires that no trigger stays enabled.
                Dialogs.Run(() => Ctl<Button>(form, "btnDisableTriggerAll").PerformClick(), yes: true);
                form.Close();
            }
            Assert.Empty(Query("SELECT NAME FROM sys.triggers WHERE IS_DISABLED=0").Rows);
        }

        [Fact]
        public void DatabaseTrigger_LogsEveryRowAStatementChangesWithMaxAndDecimalColumns()
        {
            TestDb.Ensure();
            string table = "Amt" + Tag();
            Exec("CREATE TABLE [" + table + "] (Id int NULL, Note nvarchar(max) NULL, Amt decimal(10,2) NULL)");
            // The log table copies the source columns and adds ActionType.
            Exec("CREATE TABLE [" + table + "Log] (Id int NULL, Note nvarchar(max) NULL, Amt decimal(10,2) NULL, ActionType nvarchar(10) NULL)");
            Exec("INSERT INTO [" + table + "] (Id, Note, Amt) VALUES (1, 'a', 12.34)");
            Exec("INSERT INTO [" + table + "] (Id, Note, Amt) VALUES (2, 'b', 5.5)");
            var form = new DatabaseTriggerForm();
            Dialogs.Run(() => { form.Show(); Application.DoEvents(); });
            try
            {
                var tables = (DataTable)Ctl<DataGridView>(form, "dgvTableName").DataSource;
                // Rows removed from the grid's DataTable drop those tables from the bulk action;
                // ToList copies the matches first so the removals don't change the sequence being
                // enumerated.
                foreach (DataRow r in tables.Rows.Cast<DataRow>().Where(r => (string)r["TABLE_NAME"] != table).ToList()) tables.Rows.Remove(r);
                Assert.Contains("Trigger Created successfully.", Dialogs.Run(() => Ctl<Button>(form, "btnCreateTrigger").PerformClick(), yes: true));
                // One statement changes both rows, so a trigger that logged only one row per
                // statement would leave one log row.
                Exec("UPDATE [" + table + "] SET Amt = Amt + 1");
                var log = Query("SELECT Id, Note, Amt, ActionType FROM [" + table + "Log] ORDER BY Id").Rows.Cast<DataRow>()
                    .Select(r => r["Id"] + " " + r["Note"] + " " + Convert.ToDecimal(r["Amt"]).ToString("0.00") + " " + r["ActionType"]);
                // Pre-update values are logged: 12.34 stays 12.34, not 13.34, and 5.5 formatted
                // with 0.00 reads 5.50, which shows decimal and nvarchar(max) values come through
                // intact.
                Assert.Equal(new[] { "1 a 12.34 Update", "2 b 5.50 Update" }, log);
            }
            finally
            {
                form.Close();
                Exec("DROP TABLE [" + table + "]");
                Exec("DROP TABLE [" + table + "Log]");
            }
        }

        [Fact]
        public void DatabaseTrigger_AddColumnWithAllowNullsNoGivesANotNullColumn()
        {
            TestDb.Ensure();
            string table = "Cols" + Tag();
            Exec("CREATE TABLE [" + table + "] (Id int NULL)");
            Exec("INSERT INTO [" + table + "] (Id) VALUES (1)");
            var form = new DatabaseTriggerForm();
            Dialogs.Run(() => { form.Show(); Application.DoEvents(); });
            try
            {
                // The bulk action goes over every listed table: the list is narrowed to the scratch table.
                var tables = (DataTable)Ctl<DataGridView>(form, "dgvTableName").DataSource;
                foreach (DataRow r in tables.Rows.Cast<DataRow>().Where(r => (string)r["TABLE_NAME"] != table).ToList()) tables.Rows.Remove(r);
                Ctl<TextBox>(form, "txtColumnName").Text = "Qty";
                // An INT column with default 5 and allow-nulls set to NO.
                Ctl<ComboBox>(form, "cbDataType").Text = "INT";
                Ctl<TextBox>(form, "txtDefaultValues").Text = "5";
                Ctl<ComboBox>(form, "cbAllowsNulls").Text = "NO";
                Dialogs.Run(() => Ctl<Button>(form, "button1").PerformClick());
                Dialogs.Run(() => Ctl<Button>(form, "btnAddColumn").PerformClick());
                // After a yes answer the scratch table gains Qty as NOT NULL; its existing row
                // holds the default 5, since SQL Server needs a default to add a NOT NULL column
                // to a table that has rows.
                Assert.Contains("Column added.", Dialogs.Run(() => Ctl<Button>(form, "btnModifyTable").PerformClick(), yes: true));
                Assert.Equal("NO", Query("SELECT IS_NULLABLE FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME=@t AND COLUMN_NAME='Qty'", "@t", table).Rows[0][0]);
                Assert.Equal(5, Convert.ToInt32(Query("SELECT Qty FROM [" + table + "]").Rows[0][0]));
            }
            finally
            {
                form.Close();
                Exec("DROP TABLE [" + table + "]");
            }
        }

        [Fact]
        public void PurchasePayment_PaysAPurchaseAndPrintsTheReceipt()
        {
            TestDb.Ensure();
            string tag = Tag();
            Exec("INSERT INTO SupplierMaster (StoreName, Contno) VALUES (@n, '9800000000')", "@n", "Sup " + tag);
            object store = Query("SELECT StoreId FROM SupplierMaster WHERE StoreName=@n", "@n", "Sup " + tag).Rows[0][0];
            // The supplier's opening row for the current financial year.
            Exec("INSERT INTO SupplierOpening (StoreId, OpeningBal, Advance, FYearId) VALUES (@s, 0, 0, @f)", "@s", store, "@f", DataAccessLayer.DataAccessClass._FYearId);
            // The next free PPId, because the insert supplies the id itself.
            int ppid = Convert.ToInt32(Query("SELECT ISNULL(MAX(PPId),0)+1 FROM PurchaseProduct").Rows[0][0]);
            // A purchase of 1000 with nothing paid yet, so 1000 is due.
            Exec("INSERT INTO PurchaseProduct (PPId, StoreId, FinalPurAmt, PurPaid, PurDue, Flag, FYearId) VALUES (@p, @s, 1000, 0, 1000, 'A', @f)", "@p", ppid, "@s", store, "@f", DataAccessLayer.DataAccessClass._FYearId);

            var form = new PurchasePayment();
            Dialogs.Run(() => { form.Show(); Application.DoEvents(); });
            try
            {
                // The form opens with purchase id as the search field.
                Assert.Equal("PURCHASE ID", Ctl<ComboBox>(form, "dropDownSearchBy").Text);
                Ctl<ComboBox>(form, "cbSearchParam").Text = ppid.ToString();
                Dialogs.Run(() => Ctl<Button>(form, "btnSearch").PerformClick());
                Assert.Equal("Sup " + tag, Ctl<TextBox>(form, "txtCustomerName").Text);
                Ctl<TextBox>(form, "txtPaymentNow").Text = "400";
                // Paying 400 against a due of 1000 leaves 600 pending, computed as the amount is
                // typed.
                Assert.Equal("600", Ctl<TextBox>(form, "txtCurrPending").Text);
                // Saving raises no message box; the receipt opens in a report viewer instead.
                Assert.Empty(Dialogs.Run(() => Ctl<Button>(form, "btnUpdateRecord").PerformClick()));
            }
            finally { form.Close(); }
            // Paid moves from 0 to 400 and due from 1000 to 600.
            DataRow pp = Query("SELECT PurPaid, PurDue FROM PurchaseProduct WHERE PPId=@p", "@p", ppid).Rows[0];
            Assert.Equal(400m, Convert.ToDecimal(pp["PurPaid"]));
            Assert.Equal(600m, Convert.ToDecimal(pp["PurDue"]));
            // One receipt row for the purchase: 400 in cash, dated today.
            DataRow rec = Query("SELECT PurPaid, StoreId, PaymentMode, Receptdate FROM PurReceiptDtls WHERE PPId=@p", "@p", ppid).Rows.Cast<DataRow>().Single();
            Assert.Equal(400m, Convert.ToDecimal(rec["PurPaid"]));
            Assert.Equal("CASH", rec["PaymentMode"]);
            Assert.Equal(DateTime.Today, Convert.ToDateTime(rec["Receptdate"]).Date);

            // The receipt is shown in the report viewer with its data.
            var viewer = Application.OpenForms.OfType<ReportViewer>().Last();
            try
            {
                // The receipt's report file name is read from the viewer's text box, and its bound
                // tables from one tab page each.
                var shown = viewer.Controls.Find("crystalReportViewer1", true).Single();
                Assert.EndsWith("PurCashReceipt.rpt", shown.Controls.OfType<TextBox>().Single().Lines[0]);
                var pages = shown.Controls.OfType<TabControl>().Single().TabPages.Cast<TabPage>().ToList();
                var receipt = (DataTable)pages.Single(p => p.Text == "PurReceiptDtls").Controls.OfType<DataGridView>().Single().DataSource;
                Assert.Equal(400m, Convert.ToDecimal(receipt.Rows.Cast<DataRow>().Single()["PurPaid"]));
                Assert.Contains(pages, p => p.Text == "SupplierMaster");
            }
            finally { viewer.Close(); }
        }

        [Fact]
        public void DatabaseBackup_BackupNowZipsTheDatabaseAndRestoreBringsBackADeletedRow()
        {
            TestDb.Ensure();
            string tag = Tag();
            Exec("INSERT INTO PaymentType (PaymentType, Gst, Status) VALUES (@t, 0, 'Enable')", "@t", tag);
            var form = new DatabaseBackup();
            Dialogs.Run(() => { form.Show(); Application.DoEvents(); });
            try
            {
                Dialogs.Run(() => Ctl<Button>(form, "btndbbackup").PerformClick());
                // The label holds the status on its first line and the package path on its second.
                string[] label = form.lblDbBackup.Text.Split('\n');
                Assert.Equal("Backup completed successfully.", label[0]);
                string package = label[1];
                Assert.EndsWith(".tfbackup.zip", package);
                using (ZipFile zip = ZipFile.Read(package))
                {
                    // The package is protected with the service's backup password, so entries can
                    // only be read once it is set.
                    zip.Password = new DatabaseBackupService().GetBackupPassword();
                    Assert.Contains(zip.EntryFileNames, n => n == "backup-manifest.json");
                    var bak = new MemoryStream();
                    // The .bak entry is extracted into memory so its bytes can be searched for the
                    // tag.
                    zip.Single(en => en.FileName.EndsWith(".bak")).Extract(bak);
                    // The database copy holds the row written before the backup.
                    Assert.Contains(tag, Encoding.UTF8.GetString(bak.ToArray()));
                }

                // The row is deleted so only the restore can bring it back.
                Exec("DELETE FROM PaymentType WHERE PaymentType=@t", "@t", tag);
                // Restore first asks for an administrator password and then shows a file dialog;
                // the handler tells the two apart by type.
                var shown = Dialogs.Run(() => Ctl<Button>(form, "btnRestoreBackup").PerformClick(), d =>
                {
                    if (d is AdminPermission)
                    {
                        Ctl<TextBox>(d, "txtPassword").Text = "admin123";
                        Ctl<Button>(d, "btnOk").PerformClick();
                    }
                    else
                    {
                        // The file dialog: type the package's path and open it.
                        AllControls(d).OfType<ComboBox>().First(c => c.DropDownStyle == ComboBoxStyle.DropDown).Text = package;
                        // The editable combo box takes the path, and the button whose text reads
                        // Open once & is removed confirms it.
                        AllControls(d).OfType<Button>().First(b => b.Text.Replace("&", "") == "Open").PerformClick();
                    }
                }, yes: true);
                Assert.StartsWith("Restore completed successfully.", form.lblDbBackup.Text);
            }
            finally { form.Close(); }
            // Pooled connections from before the restore are discarded so the query below opens a
            // new connection to the restored database.
            SqlConnection.ClearAllPools();
            Assert.Single(Query("SELECT PaymentType FROM PaymentType WHERE PaymentType=@t", "@t", tag).Rows);
        }

        // The pre-restore safety backup's retention, kept here to one package, drops the chosen one.
        [Fact]
        public void DatabaseBackup_RestoresAPackageTheSafetyBackupsRetentionDrops()
        {
            TestDb.Ensure();
            var service = new DatabaseBackupService();
            BackupSettings settings = service.LoadSettings();
            // The current retention values are kept so finally can put them back.
            int days = settings.RetentionDays, months = settings.RetentionMonthlyCount;
            settings.RetentionDays = 1;
            settings.RetentionMonthlyCount = 1;
            service.SaveSettings(settings);
            try
            {
                string package = service.BackupNow("test").FilePath;
                BackupResult restored = service.RestoreBackup(package);
                // A failed restore shows the service's message as the assertion text.
                Assert.True(restored.Success, restored.Message);
            }
            finally
            {
                settings.RetentionDays = days;
                settings.RetentionMonthlyCount = months;
                service.SaveSettings(settings);
                // Pools are cleared so later tests don't reuse connections from before the
                // restore.
                SqlConnection.ClearAllPools();
            }
        }

        // On a month-first machine the day-first range still finds its rows; a range across two
        // financial years prints nothing.
        [Fact]
        public void CreditDebitReport_ListsTheRangeOnAMonthFirstMachineAndPrintsNothingAcrossFinancialYears()
        {
            TestDb.Ensure();
            string head = "Head " + Tag();
            Exec("INSERT INTO SubHead (SubHead) VALUES (@h)", "@h", head);
            // Style 103 reads 15/01/2026 as day/month/year, so the row is dated 15 January 2026.
            Exec("INSERT INTO DayBook (SubId, AccType, Amount, Paymode, TransDt, Flag) VALUES ((SELECT SubId FROM SubHead WHERE SubHead=@h), 'Credit', 250, 'By Cash', CONVERT(date,'15/01/2026',103), 'A')", "@h", head);
            var culture = System.Threading.Thread.CurrentThread.CurrentCulture;
            // en-US writes dates month first, the case the report's day-first range must still
            // handle.
            System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("en-US");
            var form = new CreditDebitReport();
            Dialogs.Run(() => { form.Show(); Application.DoEvents(); });
            try
            {
                // 13 January to 14 May 2026 contains the row's date of 15 January.
                Ctl<DateTimePicker>(form, "dateTimePickerFromDate").Value = new DateTime(2026, 1, 13);
                Ctl<DateTimePicker>(form, "dateTimePickerToDate").Value = new DateTime(2026, 5, 14);
                Dialogs.Run(() => Ctl<Button>(form, "btnGenerateReport").PerformClick());
                var grid = Ctl<DataGridView>(form, "dataGridViewReport");
                // The grid shows the date day first, 15/01/2026, even under en-US.
                Assert.Contains(grid.Rows.Cast<DataGridViewRow>(), r => Convert.ToString(r.Cells["ACCOUNT NAME"].Value) == head && Convert.ToString(r.Cells["TRANS DATE"].Value) == "15/01/2026");

                int viewers = Application.OpenForms.OfType<ReportViewer>().Count();
                // The test expects this range to cross financial years, so print shows only the
                // warning and opens no viewer; the count before and after proves no viewer opened.
                Assert.Equal(new[] { " select Proper financial year." }, Dialogs.Run(() => Ctl<Button>(form, "btnPrint").PerformClick()));
                Assert.Equal(viewers, Application.OpenForms.OfType<ReportViewer>().Count());
            }
            finally
            {
                form.Close();
                // The culture is restored after the form closes, so other tests run under the
                // original culture.
                System.Threading.Thread.CurrentThread.CurrentCulture = culture;
            }
        }

        [Fact]
        public void DatabaseBackup_ShowRestorePasswordAsksForAnAdmin()
        {
            TestDb.Ensure();
            string password = new DatabaseBackupService().GetBackupPassword();
            var form = new DatabaseBackup();
            Dialogs.Run(() => { form.Show(); Application.DoEvents(); });
            try
            {
                // Cancelling the admin prompt must show no message containing the backup password.
                var shown = Dialogs.Run(() => Ctl<Button>(form, "btnShowPassword").PerformClick(), d => Ctl<Button>(d, "btnCancel").PerformClick());
                Assert.DoesNotContain(shown, t => t.Contains(password));
                // With the admin password entered, a message containing the backup password is
                // shown.
                shown = Dialogs.Run(() => Ctl<Button>(form, "btnShowPassword").PerformClick(), d =>
                {
                    Ctl<TextBox>(d, "txtPassword").Text = "admin123";
                    Ctl<Button>(d, "btnOk").PerformClick();
                });
                Assert.Contains(shown, t => t.Contains(password));
            }
            finally { form.Close(); }
        }

        [Fact]
        public void UpdateNow_RefusesTheUnsignedFeed()
        {
            var form = new OtaUpdateForm();
            Dialogs.Run(() => { form.Show(); Application.DoEvents(); });
            try
            {
                var shown = Dialogs.Run(() => Ctl<Button>(form, "_checkButton").PerformClick());
                // The check must fail for a missing signature: one message, the same reason in the
                // status label, and the download/install button left disabled.
                Assert.Equal(new[] { "OTA manifest signature is missing." }, shown);
                Assert.Equal("Update check failed: OTA manifest signature is missing.", Ctl<Label>(form, "_status").Text);
                Assert.False(Ctl<Button>(form, "_downloadInstallButton").Enabled);
            }
            finally { form.Close(); }
        }

        // ---------- helpers ----------

        static System.Collections.Generic.IEnumerable<Control> AllControls(Control c) =>
            c.Controls.Cast<Control>().SelectMany(x => new[] { x }.Concat(AllControls(x)));

        /// <summary>
        /// Reads a field by name, public or private, so designer controls can be reached; defined
        /// here, it takes precedence over the same-named FormDriver member imported with using
        /// static, and an unknown name makes GetValue throw NullReferenceException.
        /// </summary>
        static T Ctl<T>(object form, string name) where T : class =>
            (T)form.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(form);

        /// <summary>
        /// Invokes a private instance handler by name; any exception it throws reaches the test
        /// wrapped in TargetInvocationException.
        /// </summary>
        static void Call(object form, string method, params object[] args) =>
            form.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(form, args);
    }
}
