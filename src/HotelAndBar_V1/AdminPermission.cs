using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using DataAccessLayer;

namespace HotelAndBar_V1
{
    /// <summary>
    /// Asks for an administrator's password before a guarded form opens (MainForm: UserMaster,
    /// UserAccess, FunctionMaster; DatabaseBackup: restore). An administrator is a UserMaster row
    /// whose UserType is 'Admin'.
    /// </summary>
    public partial class AdminPermission : Form
    {
        DataAccessClass objdal = new DataAccessClass();
        CommonUtility objCU = new CommonUtility();

        /// <summary>
        /// "Yes" once a right admin password was given; callers reset it to "No" before opening
        /// the dialog and after using the grant.
        /// </summary>
        public static string Permission = "No";

        string FormName = "";

        public AdminPermission(string formName)
        {
            InitializeComponent();
            this.FormName = formName;
            this.lblFormName.Text = formName;
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            try
            {
                // The password is compared here, case and all, not by the database collation.
                DataTable dt = ParamQuery.GetDataTable("select Password from UserMaster where UserType=@UserType", new SqlParameter("@UserType", "Admin"));
                foreach (DataRow dr in dt.Rows)
                {
                    if (string.Equals(Convert.ToString(dr["Password"]), txtPassword.Text, StringComparison.Ordinal) && txtPassword.Text != string.Empty)
                    {
                        Permission = "Yes";
                        this.DialogResult = DialogResult.OK;
                        this.Close();
                        return;
                    }
                }
                Permission = "No";
                MessageBox.Show("Wrong admin password.");
                txtPassword.Text = string.Empty;
                txtPassword.Focus();
            }
            catch (Exception ex)
            {
                DataAccessClass.SendExcepToDB(ex);
                MessageBox.Show(ex.Message);
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            Permission = "No";
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        private void txtPassword_KeyPress(object sender, KeyPressEventArgs e)
        {
            objdal.KeyPressForSingleQuoteRestriction(sender, e);
        }
    }
}
