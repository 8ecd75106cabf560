/*
 * Loads the users from UserMaster into a drop-down and lists every MenuMaster row for the chosen
 * user, ticked where access is granted; the grid is rebuilt each time the choice changes. Save
 * turns the ticks into a set of granted menu ids and adds each ticked row's parent. It then
 * deletes the user's UserAccess rows and inserts one row per grid row with 'Yes' or 'No'. After a
 * save the grid is reloaded from the database, so it shows what was stored. The fields dt and str
 * hold the last query result and the last save script.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Text;
using System.Windows.Forms;
using DataAccessLayer;

namespace HotelAndBar_V1
{
    /// <summary>
    /// Grants menu rows to a user (UserAccess: UserId, Menuid, access 'Yes'/'No'). MainForm shows
    /// only the rows whose access is 'Yes' for the signed-in user.
    /// </summary>
    public partial class UserAccess : Form
    {
        DataAccessClass objdal = new DataAccessClass();
        CommonUtility objCU = new CommonUtility();
        DataTable dt = new DataTable();
        string str = "";

        public UserAccess()
        {
            InitializeComponent();
        }

        private void UserAccess_Load(object sender, EventArgs e)
        {
            try
            {
                DataTable dtUser = objdal.GetDataTable("select UserId,UserName from UserMaster order by UserName");
                cbUser.DataSource = dtUser;
                cbUser.DisplayMember = "UserName";
                cbUser.ValueMember = "UserId";
                // Hooked only after DataSource is set, so the events raised while binding do not
                // reach DisplayData; the explicit call below loads the first user once.
                cbUser.SelectedIndexChanged += new EventHandler(cbUser_SelectedIndexChanged);
                DisplayData();
            }
            catch (Exception ex)
            {
                DataAccessClass.SendExcepToDB(ex);
                MessageBox.Show(ex.Message.ToString());
            }
        }

        private void cbUser_SelectedIndexChanged(object sender, EventArgs e)
        {
            DisplayData();
        }

        /// <summary>
        /// Lists every menu row, ticked where the chosen user has access 'Yes'.
        /// </summary>
        private void DisplayData()
        {
            try
            {
                dgvUserAccess.Rows.Clear();
                dgvUserAccess.Refresh();
                // The grid is cleared before this check, so with no user selected it stays empty
                // while the count label keeps its old value.
                if (cbUser.SelectedIndex < 0) return;
                // The left joins keep every menu row: a top-level menu gets a null ParentName, and
                // a menu with no UserAccess row for this user gets a null access, which shows as
                // unticked just like 'No'.
                this.dt = ParamQuery.GetDataTable("select MM.Menuid,MM.ManuName,MM.Parentid,P.ManuName as ParentName,UA.access from MenuMaster MM left join MenuMaster P on P.Menuid=MM.Parentid left join UserAccess UA on UA.Menuid=MM.Menuid and UA.UserId=@UserId order by MM.Parentid,MM.Menuid",
                    new SqlParameter("@UserId", Convert.ToInt32(cbUser.SelectedValue)));
                int i = 1;
                foreach (DataRow dr in this.dt.Rows)
                {
                    // Values follow the designer's column order, with the hidden Menuid first and
                    // the running number second; Menuid and Parentid are stored as text, which
                    // Save reads back.
                    dgvUserAccess.Rows.Add(dr["Menuid"].ToString(), i, dr["ManuName"].ToString(), dr["ParentName"].ToString(), dr["Parentid"].ToString(), Convert.ToString(dr["access"]) == "Yes");
                    i++;
                }
                lblTotalRecords.Text = this.dt.Rows.Count.ToString();
            }
            catch (Exception ex)
            {
                DataAccessClass.SendExcepToDB(ex);
                MessageBox.Show(ex.Message.ToString());
            }
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            try
            {
                if (cbUser.SelectedIndex < 0)
                {
                    MessageBox.Show(MsgListClass.selectRecord);
                    return;
                }
                // Ends any edit still open in the grid, so the value of the last cell touched is
                // read below.
                dgvUserAccess.EndEdit();
                // A child shows only under a granted top-level menu, so granting a child grants
                // its parent too.
                HashSet<string> granted = new HashSet<string>();
                foreach (DataGridViewRow row in dgvUserAccess.Rows)
                {
                    if (Convert.ToBoolean(row.Cells["ACCESS"].Value))
                    {
                        granted.Add(row.Cells["Menuid"].Value.ToString());
                        // Example: ticking a child with Menuid 12 and Parentid 3 puts "12" and "3"
                        // in the set, so menu 3 is saved as 'Yes' even if its own box is unticked.
                        granted.Add(row.Cells["Parentid"].Value.ToString());
                    }
                }
                // The user's rows are rewritten as one batch in one transaction: every menu row
                // gets access 'Yes' or 'No'.
                List<SqlParameter> parameters = new List<SqlParameter>();
                parameters.Add(new SqlParameter("@UserId", Convert.ToInt32(cbUser.SelectedValue)));
                // The delete runs first in the same script, so the inserts below replace whatever
                // the user had before, including rows for menus no longer listed.
                StringBuilder sb = new StringBuilder("delete from UserAccess where UserId=@UserId ");
                int i = 0;
                foreach (DataGridViewRow row in dgvUserAccess.Rows)
                {
                    string menuId = row.Cells["Menuid"].Value.ToString();
                    // Parameters are numbered per row (@Menuid0, @access0, @Menuid1, …), so a
                    // single command can carry every row; both the SQL text and the parameter list
                    // grow with the menu count.
                    sb.Append("insert into UserAccess(UserId,Menuid,access)values(@UserId,@Menuid" + i + ",@access" + i + ") ");
                    parameters.Add(new SqlParameter("@Menuid" + i, Convert.ToInt32(menuId)));
                    parameters.Add(new SqlParameter("@access" + i, granted.Contains(menuId) ? "Yes" : "No"));
                    i++;
                }
                this.str = sb.ToString();
                ParamQuery.InsertUpdateDeleteData(this.str, parameters.ToArray());
                // Reloading shows the stored result, including parents that were granted only
                // because a child was ticked.
                DisplayData();
                MessageBox.Show(MsgListClass.saved);
            }
            catch (Exception ex)
            {
                DataAccessClass.SendExcepToDB(ex);
                // On failure the grid still shows the user's unsaved ticks, because it is reloaded
                // only after a successful save.
                MessageBox.Show(MsgListClass.notSaved + " " + ex.Message);
            }
        }

        private void btnBack_Click(object sender, EventArgs e)
        {
            base.Close();
        }

        private void dgvUserAccess_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            // A tick is committed at once, so Save sees it without leaving the cell.
            if (dgvUserAccess.IsCurrentCellDirty)
            {
                dgvUserAccess.CommitEdit(DataGridViewDataErrorContexts.Commit);
            }
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (keyData == Keys.Escape)
            {
                base.Close();
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }
    }
}
