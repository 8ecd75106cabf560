/*
 * Puts a KOT or bill cancellation behind a one-time code texted to the owner mobile stored in
 * SMSConfig. VerifyBeforeCancel reads the active Bill config row and makes a code. It sends the
 * code through an HTTP GET to the gateway URL in app settings, then shows KotCancelOtpPopup and
 * returns true only when the popup reports a verified code. Every outcome is logged to
 * KotCancelOtpAudit with a SHA-256 hash of the code in place of the code itself, and the table is
 * created or widened on the first write. The two Is...Enabled methods read flags from the same
 * config row, and SendTestOtp sends a sample message using values supplied by the caller.
 */
using System;
using System.Data;
using System.IO;
using System.Net;
using System.Security.Cryptography;
using System.Text;
using System.Windows.Forms;
using DataAccessLayer;

namespace HotelAndBar_V1
{
    public class KotCancelOtpService
    {
        private readonly DataAccessClass objdal = new DataAccessClass();
        private readonly CommonUtility objCU = new CommonUtility();

        /// <summary>
        /// This is the KOT path. Its type and title flow into the popup text and the audit rows.
        /// </summary>
        public bool VerifyBeforeCancel(string orderNo)
        {
            return VerifyBeforeCancel(orderNo, "KOT_CANCEL", "KOT Cancel OTP");
        }

        /// <summary>
        /// Returns false for a missing or incomplete config, an unverified popup, or any exception.
        /// Exceptions are logged through SendExcepToDB and also shown to the user.
        /// </summary>
        public bool VerifyBeforeCancel(string orderNo, string cancelType, string dialogTitle)
        {
            try
            {
                // Only the first row returned is used. Rows marked DEACTIVATE are ignored.
                var dt = objdal.GetDataTable("select top 1 * from SMSConfig where FormName='Bill' and IsActive!='DEACTIVATE'");
                if (dt.Rows.Count == 0)
                {
                    MessageBox.Show("Cancel OTP cannot be sent because SMS Config is not active.", dialogTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return false;
                }

                DataRow row = dt.Rows[0];
                string apiKey = Convert.ToString(row["ApiKey"]);
                string senderId = Convert.ToString(row["SenderId"]);
                string entityId = Convert.ToString(row["EntityId"]);
                // The OtpTemplateId column may be absent from the table. In that case templateId
                // becomes empty and the completeness check below stops the flow.
                string templateId = HasColumn(dt, "OtpTemplateId") ? Convert.ToString(row["OtpTemplateId"]) : "";
                string ownerMobile = Convert.ToString(row["SelfContNo"]);

                if (string.IsNullOrWhiteSpace(apiKey) || string.IsNullOrWhiteSpace(senderId) || string.IsNullOrWhiteSpace(entityId) || string.IsNullOrWhiteSpace(templateId) || string.IsNullOrWhiteSpace(ownerMobile))
                {
                    MessageBox.Show("Please complete SMS Config first: API Key, Sender ID, Entity ID, Business owner mobile, and OTP Template ID are required.", dialogTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return false;
                }

                // The plain code goes only into the SMS and the popup, and every audit row stores
                // HashOtp(otp) instead.
                string otp = NextOtp();
                string estnm = objCU.getvalue("SELECT TOP 1 CName FROM CompanyDtls");
                if (string.IsNullOrWhiteSpace(estnm)) estnm = "CANCELLED KOT";
                // A blank order number becomes "BILL" or "KOT", so the SMS and the audit rows
                // always carry a value.
                if (string.IsNullOrWhiteSpace(orderNo)) orderNo = cancelType == "BILL_CANCEL" ? "BILL" : "KOT";
                string msg = "Dear CANCELLED KOT, Your order confirmation OTP is " + otp + " for order Number " + orderNo + ". Give it to admin . do not share it with anyone else - GALRIVIO";

                // If the gateway call throws, for example with a WebException from an error
                // status, no SENT row is written and the catch block returns false.
                SendOtpSms(apiKey, senderId, entityId, templateId, ownerMobile, msg);
                // WriteAudit swallows its own errors, so a failed audit insert never blocks the
                // dialog.
                WriteAudit(orderNo, ownerMobile, HashOtp(otp), "SENT", "", cancelType);

                using (var popup = new KotCancelOtpPopup(ownerMobile, orderNo, otp, cancelType, dialogTitle))
                {
                    var result = popup.ShowDialog();
                    // This covers the Cancel button, the window close box, and the popup's own
                    // expiry and attempt-limit exits, because none of them close with OK.
                    if (result != DialogResult.OK || !popup.IsVerified)
                    {
                        WriteAudit(orderNo, ownerMobile, HashOtp(otp), "CANCELLED", "OTP not verified", cancelType);
                        return false;
                    }
                    // This re-checks the limits on the service side after an OK result. Time is
                    // measured from the popup's construction.
                    if (popup.AttemptCount > 3)
                    {
                        WriteAudit(orderNo, ownerMobile, HashOtp(otp), "FAILED", "Maximum attempts exceeded", cancelType);
                        return false;
                    }
                    if ((DateTime.Now - popup.StartedAt).TotalMinutes > 5)
                    {
                        MessageBox.Show("OTP expired. Please try cancellation again.", dialogTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        WriteAudit(orderNo, ownerMobile, HashOtp(otp), "EXPIRED", "OTP expired", cancelType);
                        return false;
                    }
                    WriteAudit(orderNo, ownerMobile, HashOtp(otp), "VERIFIED", "", cancelType);
                    return true;
                }
            }
            catch (Exception ex)
            {
                DataAccessClass.SendExcepToDB(ex);
                MessageBox.Show("Could not verify cancel OTP: " + ex.Message, dialogTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
        }

        /// <summary>
        /// Returns false when there is no active row, no BillCancelOtpEnabled column, a NULL value,
        /// or an error. A value that Convert.ToBoolean cannot read throws and is caught here, which
        /// also gives false.
        /// </summary>
        public bool IsBillCancelOtpEnabled()
        {
            try
            {
                var dt = objdal.GetDataTable("select top 1 * from SMSConfig where FormName='Bill' and IsActive!='DEACTIVATE'");
                if (dt.Rows.Count == 0 || !HasColumn(dt, "BillCancelOtpEnabled")) return false;
                object value = dt.Rows[0]["BillCancelOtpEnabled"];
                if (value == DBNull.Value) return false;
                return Convert.ToBoolean(value);
            }
            catch (Exception ex)
            {
                DataAccessClass.SendExcepToDB(ex);
                return false;
            }
        }

        /// <summary>
        /// Mirrors IsBillCancelOtpEnabled, but reads the KotCancelOtpEnabled column of the same
        /// row.
        /// </summary>
        public bool IsKotCancelOtpEnabled()
        {
            try
            {
                var dt = objdal.GetDataTable("select top 1 * from SMSConfig where FormName='Bill' and IsActive!='DEACTIVATE'");
                if (dt.Rows.Count == 0 || !HasColumn(dt, "KotCancelOtpEnabled")) return false;
                object value = dt.Rows[0]["KotCancelOtpEnabled"];
                if (value == DBNull.Value) return false;
                return Convert.ToBoolean(value);
            }
            catch (Exception ex)
            {
                DataAccessClass.SendExcepToDB(ex);
                return false;
            }
        }

        /// <summary>
        /// Writes no audit row and has no try block, so any exception from SendOtpSms reaches the
        /// caller.
        /// </summary>
        public bool SendTestOtp(string apiKey, string senderId, string entityId, string otpTemplateId, string ownerMobile)
        {
            if (string.IsNullOrWhiteSpace(apiKey) || string.IsNullOrWhiteSpace(senderId) || string.IsNullOrWhiteSpace(entityId) || string.IsNullOrWhiteSpace(otpTemplateId) || string.IsNullOrWhiteSpace(ownerMobile))
            {
                MessageBox.Show("Please enter API Key, Sender ID, Entity ID, OTP Template ID, and Owner Mobile first.");
                return false;
            }
            string otp = NextOtp();
            string msg = "Dear CANCELLED KOT, Your order confirmation OTP is " + otp + " for order Number TEST. Give it to admin . do not share it with anyone else - GALRIVIO";
            SendOtpSms(apiKey, senderId, entityId, otpTemplateId, ownerMobile, msg);
            MessageBox.Show("Test OTP SMS sent to " + ownerMobile + ".\n\nMessage:\n" + msg, "KOT Cancel OTP", MessageBoxButtons.OK, MessageBoxIcon.Information);
            return true;
        }

        /// <summary>
        /// The result is 1000 plus a random value mod 8999, which gives a four-digit string from
        /// 1000 to 9998. For example, a random value of 20000 gives 20000 % 8999 = 2002, so the
        /// code is "3002".
        /// </summary>
        private static string NextOtp()
        {
            using (var rng = RandomNumberGenerator.Create())
            {
                byte[] buffer = new byte[4];
                rng.GetBytes(buffer);
                uint value = BitConverter.ToUInt32(buffer, 0);
                return (1000 + (int)(value % 8999)).ToString();
            }
        }

        /// <summary>
        /// The base address comes from the SmsGatewayUrl app setting. Each caller value is escaped
        /// with Uri.EscapeDataString, and the fixed parameters are sent as written.
        /// </summary>
        private void SendOtpSms(string apiKey, string senderId, string entityId, string templateId, string mobile, string message)
        {
            string url = System.Configuration.ConfigurationManager.AppSettings["SmsGatewayUrl"] + "?APIKey=" + Uri.EscapeDataString(apiKey) +
                "&senderid=" + Uri.EscapeDataString(senderId) +
                "&channel=2&DCS=0&flashsms=0&number=" + Uri.EscapeDataString(mobile) +
                "&text=" + Uri.EscapeDataString(message) +
                "&route=1&EntityId=" + Uri.EscapeDataString(entityId) +
                "&dlttemplateid=" + Uri.EscapeDataString(templateId);
            WebRequest req = WebRequest.Create(url);
            using (WebResponse resp = req.GetResponse())
            using (Stream stream = resp.GetResponseStream())
            {
                if (stream != null)
                {
                    // At most 64 bytes of the reply are read and then discarded. Success is judged
                    // only by GetResponse not throwing.
                    byte[] ack = new byte[64];
                    stream.Read(ack, 0, ack.Length);
                }
            }
        }

        /// <summary>
        /// EnsureAuditTable runs on every call. Each text value is escaped by doubling single
        /// quotes and inserted as an N'' literal, with the time taken from the server's GETDATE().
        /// </summary>
        private void WriteAudit(string orderNo, string mobile, string otpHash, string status, string remarks, string cancelType)
        {
            try
            {
                EnsureAuditTable();
                string order = EscapeSql(orderNo);
                string mob = EscapeSql(mobile);
                string hash = EscapeSql(otpHash);
                string stat = EscapeSql(status);
                string rem = EscapeSql(remarks);
                string ct = EscapeSql(cancelType);
                string user = EscapeSql(objdal.UserId);
                objdal.InsertUpdateDeleteData("insert into KotCancelOtpAudit(OrderNo,MobileNo,OtpHash,Status,Remarks,UserId,CreatedAt,CancelType) values(N'" + order + "',N'" + mob + "',N'" + hash + "',N'" + stat + "',N'" + rem + "',N'" + user + "',GETDATE(),N'" + ct + "')");
            }
            catch { }
        }

        /// <summary>
        /// Creates the table with CancelType included, or adds that column to an existing table
        /// that lacks it.
        /// </summary>
        private void EnsureAuditTable()
        {
            if (!objdal.CheckExistingTableInDB("KotCancelOtpAudit"))
            {
                objdal.InsertUpdateDeleteData("CREATE TABLE KotCancelOtpAudit (OtpAuditId INT IDENTITY(1,1) PRIMARY KEY, OrderNo NVARCHAR(100) NULL, MobileNo NVARCHAR(30) NULL, OtpHash NVARCHAR(128) NULL, Status NVARCHAR(50) NULL, Remarks NVARCHAR(500) NULL, UserId NVARCHAR(50) NULL, CreatedAt DATETIME NULL DEFAULT GETDATE(), CancelType NVARCHAR(50) NULL)");
            }
            else if (!objdal.CheckExistingColumnInTable("KotCancelOtpAudit", "CancelType"))
            {
                objdal.InsertUpdateDeleteData("ALTER TABLE KotCancelOtpAudit ADD CancelType NVARCHAR(50) NULL");
            }
        }

        /// <summary>
        /// Produces uppercase hex of the SHA-256 of the UTF-8 bytes. That is always 64 characters,
        /// which fits the NVARCHAR(128) OtpHash column.
        /// </summary>
        private static string HashOtp(string otp)
        {
            using (var sha = SHA256.Create())
            {
                byte[] bytes = sha.ComputeHash(Encoding.UTF8.GetBytes(otp));
                return BitConverter.ToString(bytes).Replace("-", "");
            }
        }

        private static bool HasColumn(DataTable table, string columnName)
        {
            return table.Columns.Contains(columnName);
        }

        private static string EscapeSql(string value)
        {
            // Null becomes an empty string, and each single quote is doubled for use inside a SQL
            // string literal.
            return (value ?? "").Replace("'", "''");
        }
    }
}
