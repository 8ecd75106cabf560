/*
 * Signs a user in and fills the static session state that the rest of the program reads. Load
 * lists the financial years by newest start date and the active bill counters. The Login button
 * checks the inputs, finds the user by name and compares passwords in code. On a match it copies
 * the chosen year's id, dates and active flag, the company name and the user id into static fields
 * of DataAccessClass and CommonUtility, keeps the counter text in counterno, and closes with OK.
 * Cancel, or Esc through CancelButton, closes with Cancel.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using DataAccessLayer;

namespace HotelAndBar_V1
{
    /// <summary>
    /// Start-up sign-in: user name and password from UserMaster, the financial year from
    /// FinancialYear and the bill counter from BillCounterMaster. A right sign-in fills the
    /// DataAccessClass session state and closes with DialogResult.OK.
    /// </summary>
    public partial class Login : Form
    {
        DataAccessClass objdal = new DataAccessClass();
        CommonUtility objCU = new CommonUtility();
        /// <summary>
        /// This is kept as a field because btnLogin_Click reads the chosen year's row from it by
        /// the combo box index. The box is bound to this table unsorted, so the index and the row
        /// order match.
        /// </summary>
        DataTable dtFYear = new DataTable();

        /// <summary>
        /// The bill counter chosen at sign-in (BillCounterMaster.BillCounterNo), shown in
        /// MainForm's title.
        /// </summary>
        public static string counterno = "";

        public Login()
        {
            InitializeComponent();
        }

        private void Login_Load(object sender, EventArgs e)
        {
            try
            {
                // Years are listed newest first; the open year (IsActive) is preselected.
                dtFYear = objdal.GetDataTable("select FYearId,FYear,StartDate,EndDate,IsActive from FinancialYear order by StartDate desc");
                // If several years are active, the last one in the loop wins. If none is active,
                // the newest year at index 0 stays selected.
                int activeIndex = 0;
                for (int i = 0; i < dtFYear.Rows.Count; i++)
                {
                    if (IsActiveYear(dtFYear.Rows[i]))
                    {
                        activeIndex = i;
                    }
                }
                cbFYear.DataSource = dtFYear;
                cbFYear.DisplayMember = "FYear";
                cbFYear.ValueMember = "FYearId";
                // SelectedIndex is set only when rows exist, because index 0 is out of range on an
                // empty list.
                if (dtFYear.Rows.Count > 0)
                {
                    cbFYear.SelectedIndex = activeIndex;
                }

                // MainForm adds counter 'No-1' on its first load, so the list may still be empty
                // on the very first sign-in.
                DataTable dtCounter = objdal.GetDataTable("select BillCounterId,BillCounterNo from BillCounterMaster where Flag='A' order by BillCounterId");
                cbBillCounter.DataSource = dtCounter;
                cbBillCounter.DisplayMember = "BillCounterNo";
                cbBillCounter.ValueMember = "BillCounterId";
                txtUserName.Focus();
            }
            catch (Exception ex)
            {
                DataAccessClass.SendExcepToDB(ex);
                MessageBox.Show(ex.Message);
            }
        }

        private static bool IsActiveYear(DataRow dr)
        {
            string active = Convert.ToString(dr["IsActive"]);
            // This accepts a bit column, which Convert.ToString renders as "True", or a numeric 1.
            // Null becomes an empty string and counts as inactive.
            return active == "True" || active == "1";
        }

        private void btnLogin_Click(object sender, EventArgs e)
        {
            try
            {
                // The user name is trimmed for this check and for the lookup, but the password is
                // not, so leading or trailing spaces count as part of the password.
                if (txtUserName.Text.Trim() == string.Empty || txtPassword.Text == string.Empty)
                {
                    MessageBox.Show("Please enter user name and password.");
                    txtUserName.Focus();
                    return;
                }
                if (cbFYear.SelectedIndex < 0)
                {
                    MessageBox.Show("Please select financial year.");
                    cbFYear.Focus();
                    return;
                }

                // The password is compared here, case and all, not by the database collation.
                DataTable dt = ParamQuery.GetDataTable("select UserId,Password from UserMaster where UserName=@UserName", new SqlParameter("@UserName", txtUserName.Text.Trim()));
                string userId = "";
                // Several users may share a name, and the first row whose password matches
                // supplies the id.
                foreach (DataRow dr in dt.Rows)
                {
                    if (string.Equals(Convert.ToString(dr["Password"]), txtPassword.Text, StringComparison.Ordinal))
                    {
                        userId = Convert.ToString(dr["UserId"]);
                        break;
                    }
                }
                if (userId == string.Empty)
                {
                    MessageBox.Show("Invalid user name or password.");
                    // Only the password is cleared, so the user name stays for another try.
                    txtPassword.Text = string.Empty;
                    txtPassword.Focus();
                    return;
                }

                DataRow year = dtFYear.Rows[cbFYear.SelectedIndex];
                DataAccessClass._UserId = userId;
                DataAccessClass._startdt = Convert.ToDateTime(year["StartDate"]);
                DataAccessClass._enddt = Convert.ToDateTime(year["EndDate"]);
                // The flag is stored as the text "True" or "False", not as a bool.
                DataAccessClass._IsActive = IsActiveYear(year) ? "True" : "False";
                DataAccessClass._CName = objCU.getvalue("select top 1 CName from CompanyDtls");
                // DataAccessClass instances copy FYearId from here.
                DataAccessClass._FYearId = Convert.ToString(year["FYearId"]);
                // This needs a numeric UserId. A failed conversion lands in the catch below, which
                // shows the message and leaves the form open.
                CommonUtility.UId = Convert.ToInt32(userId);
                // This takes the counter's display text, which is an empty string when no counters
                // are listed.
                counterno = cbBillCounter.Text;
                // The instance is built only after the static fields above are filled, so it picks
                // up the chosen year.
                new DataAccessClass().UpdaterUserIdAndDateTime();
                this.DialogResult = DialogResult.OK;
                this.Close();
            }
            catch (Exception ex)
            {
                DataAccessClass.SendExcepToDB(ex);
                MessageBox.Show(ex.Message);
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        private void txtUserName_KeyDown(object sender, KeyEventArgs e)
        {
            objdal.KeyDownToPressTab(sender, e);
        }

        private void txtUserName_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Only the user-name box gets this key-press handler; the password box has none.
            objdal.KeyPressForSingleQuoteRestriction(sender, e);
        }
    }
}
