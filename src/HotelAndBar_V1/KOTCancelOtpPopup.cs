/*
 * A modal WinForms dialog asks for a four-digit code and compares it with the code passed to its
 * constructor. The caller shows it with ShowDialog and then reads DialogResult, IsVerified,
 * AttemptCount and StartedAt. Only a matching code sets IsVerified and closes the dialog with OK.
 * Each press of Verify counts as one attempt. The dialog closes with Cancel on the third wrong
 * code, or on any press made more than five minutes after the dialog was constructed.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace HotelAndBar_V1
{
    public class KotCancelOtpPopup : Form
    {
        private readonly TextBox txtOtp;
        private readonly Label lblAttempts;
        /// <summary>
        /// Used only for the equality test in BtnVerify_Click, where the typed text is trimmed and
        /// this value is not.
        /// </summary>
        private readonly string expectedOtp;

        public string EnteredOtp { get; private set; }
        public int AttemptCount { get; private set; }
        /// <summary>
        /// Set in the constructor rather than when the dialog is shown, so the five-minute window
        /// also counts any time spent before ShowDialog.
        /// </summary>
        public DateTime StartedAt { get; private set; }

        public bool IsVerified { get; private set; }

        /// <summary>
        /// Any cancelType other than exactly "BILL_CANCEL" words the prompt as a KOT cancellation.
        /// </summary>
        public KotCancelOtpPopup(string mobileNo, string orderNo, string expectedOtp)
            : this(mobileNo, orderNo, expectedOtp, "KOT_CANCEL", "KOT Cancel OTP")
        {
        }

        public KotCancelOtpPopup(string mobileNo, string orderNo, string expectedOtp, string cancelType, string dialogTitle)
        {
            this.expectedOtp = expectedOtp;
            StartedAt = DateTime.Now;
            EnteredOtp = "";
            IsVerified = false;

            Text = dialogTitle;
            StartPosition = FormStartPosition.CenterScreen;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ClientSize = new Size(430, 210);
            Font = new Font("Segoe UI", 10F);

            var lblTitle = new Label
            {
                Text = "OTP sent to owner mobile",
                Font = new Font("Segoe UI", 13F, FontStyle.Bold),
                Location = new Point(20, 18),
                Size = new Size(380, 28)
            };

            var lblInfo = new Label
            {
                Text = "Mobile: " + mobileNo + "\nCancel Amount: " + orderNo + "\nEnter OTP to continue " + (cancelType == "BILL_CANCEL" ? "bill" : "KOT") + " cancellation.",
                Location = new Point(20, 52),
                Size = new Size(380, 58)
            };

            // MaxLength 4 fits the four-digit codes that KotCancelOtpService generates.
            txtOtp = new TextBox
            {
                Location = new Point(20, 118),
                Size = new Size(180, 28),
                MaxLength = 4,
                Font = new Font("Segoe UI", 14F, FontStyle.Bold),
                TextAlign = HorizontalAlignment.Center
            };
            // Any key character that is neither a digit nor a control character is discarded, so
            // Backspace and Ctrl+V still pass. Pasted text does not go through this per-character
            // filter.
            txtOtp.KeyPress += (s, e) =>
            {
                if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar))
                    e.Handled = true;
            };

            // The starting count of 3 has to agree with the limit written into BtnVerify_Click.
            lblAttempts = new Label
            {
                Text = "Attempts left: 3",
                Location = new Point(215, 124),
                Size = new Size(160, 22),
                ForeColor = Color.DimGray
            };

            var btnVerify = new Button
            {
                Text = "Verify OTP",
                Location = new Point(112, 164),
                Size = new Size(110, 32),
                BackColor = Color.Teal,
                ForeColor = Color.White,
                FlatStyle = FlatStyle.Flat
            };
            btnVerify.Click += BtnVerify_Click;

            // Its DialogResult closes the modal dialog with Cancel without running
            // BtnVerify_Click, so AttemptCount is left unchanged.
            var btnCancel = new Button
            {
                Text = "Cancel",
                Location = new Point(232, 164),
                Size = new Size(90, 32),
                DialogResult = DialogResult.Cancel
            };

            Controls.AddRange(new Control[] { lblTitle, lblInfo, txtOtp, lblAttempts, btnVerify, btnCancel });
            // Pressing Enter runs the same verify handler as clicking the button.
            AcceptButton = btnVerify;
            CancelButton = btnCancel;
        }

        /// <summary>
        /// The checks run in order: expiry, then match, then the attempt limit. As a result, a
        /// correct code typed after five minutes is still refused. Example: a wrong first code
        /// leaves AttemptCount at 1 and shows 2 attempts left, and a wrong third code makes
        /// AttemptCount 3 and closes the dialog.
        /// </summary>
        private void BtnVerify_Click(object sender, EventArgs e)
        {
            // The attempt is counted before any check, so a press that finds the code expired also
            // counts.
            AttemptCount++;
            EnteredOtp = txtOtp.Text.Trim();

            if ((DateTime.Now - StartedAt).TotalMinutes > 5)
            {
                MessageBox.Show("OTP expired. Please try cancellation again.", Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                DialogResult = DialogResult.Cancel;
                Close();
            }
            else if (EnteredOtp == expectedOtp)
            {
                IsVerified = true;
                DialogResult = DialogResult.OK;
                Close();
            }
            else if (AttemptCount >= 3)
            {
                MessageBox.Show("Wrong OTP. Maximum attempts reached.", Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                DialogResult = DialogResult.Cancel;
                Close();
            }
            else
            {
                // For example, after two wrong codes the label reads "Attempts left: 1".
                lblAttempts.Text = "Attempts left: " + (3 - AttemptCount);
                MessageBox.Show("Wrong OTP. Please try again.", Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                txtOtp.Focus();
                txtOtp.SelectAll();
            }
        }
    }
}
