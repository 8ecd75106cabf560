/*
 * Maintains the sign-in accounts through one form: the grid lists users, a row click loads that
 * user's name, password and type into the boxes, and the SAVE/UPDATE button writes them back. The
 * fields carry the state between handlers: srid holds the selected UserId, btnadd's caption
 * selects insert or update, and dt is overwritten by every query. After each successful write the
 * full list is reloaded and clear() returns the form to add mode. Exceptions go to
 * DataAccessClass.SendExcepToDB; every handler except the grid click also shows them in a message
 * box.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using DataAccessLayer;

namespace HotelAndBar_V1
{
    /// <summary>
    /// Users who can sign in (UserMaster: UserName, Password, UserType 'Admin' or 'User').
    /// An 'Admin' password opens the guarded forms through AdminPermission.
    /// </summary>
    public partial class UserMaster : Form
    {
        DataAccessClass objdal = new DataAccessClass();
        CommonUtility objCU = new CommonUtility();
        DataTable dt = new DataTable();
        /// <summary>
        /// Selected UserId; 0 together with the "SAVE" caption means add mode.
        /// </summary>
        int srid = 0;
        string str = "";

        public UserMaster()
        {
            InitializeComponent();
        }

        private void UserMaster_Load(object sender, EventArgs e)
        {
            try
            {
                // Index 1 is "User" in the designer's item list (Admin, User), so new accounts
                // default to the non-admin type.
                cbUserType.SelectedIndex = 1;
                DisplayData("select UserId,UserName,UserType from UserMaster order by UserName");
                objdal.DynamicResolution(this.label1, this.pnlHeader, this.pnlFooter, this.dataGridViewUserMaster);
            }
            catch (Exception ex)
            {
                DataAccessClass.SendExcepToDB(ex);
                MessageBox.Show(ex.Message.ToString());
            }
        }

        /// <summary>
        /// Runs on every DisplayData call; once the grid already has four columns, setting
        /// ColumnCount to 4 keeps them and only rewrites the names. It must run before rows are
        /// added, because Rows.Add needs the columns.
        /// </summary>
        private void addGridColumns()
        {
            // CellClick reads the cells by these names; UserId holds the key and stays hidden.
            this.dataGridViewUserMaster.ColumnCount = 4;
            this.dataGridViewUserMaster.Columns[0].Name = "UserId";
            this.dataGridViewUserMaster.Columns[1].Name = "SR.NO";
            this.dataGridViewUserMaster.Columns[2].Name = "USER NAME";
            this.dataGridViewUserMaster.Columns[3].Name = "USER TYPE";
            this.dataGridViewUserMaster.Columns[0].Visible = false;
        }

        /// <summary>
        /// Clears the grid, runs the query, shows the row count and then adds one grid row per
        /// result row. SR.NO is the position in this result, not the id: users Ann, Bob and Cy get
        /// 1, 2 and 3, and a search that returns only Bob shows him as 1.
        /// </summary>
        private void DisplayData(string qr, params SqlParameter[] parameters)
        {
            try
            {
                this.dataGridViewUserMaster.Rows.Clear();
                this.dataGridViewUserMaster.Refresh();
                this.dt = ParamQuery.GetDataTable(qr, parameters);
                int i = 1;
                this.lblTotalRecords.Text = this.dt.Rows.Count.ToString();
                this.addGridColumns();
                foreach (DataRow drw in this.dt.Rows)
                {
                    this.dataGridViewUserMaster.Rows.Add(new object[] { drw["UserId"].ToString(), i, drw["UserName"].ToString(), drw["UserType"].ToString() });
                    i++;
                }
            }
            catch (Exception ex)
            {
                DataAccessClass.SendExcepToDB(ex);
                MessageBox.Show(ex.Message.ToString());
            }
        }

        private void btnadd_Click(object sender, EventArgs e)
        {
            try
            {
                string userName = this.txtUserName.Text.Trim();
                // Only the name is trimmed; the password is checked and stored exactly as typed.
                // cbUserType is a drop-down list that starts on an item, so its text is empty only
                // when nothing is selected.
                if (userName == string.Empty || this.txtPassword.Text == string.Empty || this.cbUserType.Text == string.Empty)
                {
                    MessageBox.Show(MsgListClass.pleaseFill);
                    return;
                }
                // The button text is the mode: "SAVE" adds a user, "UPDATE" (set by a grid click)
                // rewrites the row held in srid. The row being edited is left out of the
                // duplicate check, so it may keep its own name.
                this.dt = ParamQuery.GetDataTable("select UserId from UserMaster where UserName=@UserName and UserId<>@UserId",
                    new SqlParameter("@UserName", userName), new SqlParameter("@UserId", this.btnadd.Text == "SAVE" ? 0 : this.srid));
                // In add mode the check excludes UserId 0, so any existing row with the name
                // blocks the save; when editing srid 7, the row with UserId 7 is ignored.
                if (this.dt.Rows.Count > 0)
                {
                    MessageBox.Show("User Name already exist.");
                    return;
                }
                if (this.btnadd.Text == "SAVE")
                {
                    this.str = "insert into UserMaster(UserName,Password,UserType)values(@UserName,@Password,@UserType)";
                    // A result of zero or less counts as not saved; the grid and the boxes are
                    // left as they are so the entry can be retried.
                    if (ParamQuery.InsertUpdateDeleteData(this.str, new SqlParameter("@UserName", userName), new SqlParameter("@Password", this.txtPassword.Text), new SqlParameter("@UserType", this.cbUserType.Text)) <= 0)
                    {
                        MessageBox.Show(MsgListClass.notSaved);
                    }
                    else
                    {
                        this.DisplayData("select UserId,UserName,UserType from UserMaster order by UserName");
                        this.clear();
                        MessageBox.Show(MsgListClass.saved);
                    }
                }
                else
                {
                    // DataAccessClass.UpdateUserIdDtTime is spliced between the assignments and
                    // the where clause, so its text must be empty or continue the set list.
                    this.str = "update UserMaster set UserName=@UserName,Password=@Password,UserType=@UserType " + DataAccessClass.UpdateUserIdDtTime + " where UserId=@UserId";
                    if (ParamQuery.InsertUpdateDeleteData(this.str, new SqlParameter("@UserName", userName), new SqlParameter("@Password", this.txtPassword.Text), new SqlParameter("@UserType", this.cbUserType.Text), new SqlParameter("@UserId", this.srid)) <= 0)
                    {
                        MessageBox.Show(MsgListClass.notUpdated);
                    }
                    else
                    {
                        this.DisplayData("select UserId,UserName,UserType from UserMaster order by UserName");
                        this.clear();
                        MessageBox.Show(MsgListClass.updated);
                    }
                }
            }
            catch (Exception ex)
            {
                DataAccessClass.SendExcepToDB(ex);
                MessageBox.Show(ex.Message.ToString());
            }
        }

        private void dataGridViewUserMaster_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                if (e.RowIndex < 0) return;
                // The key comes from the hidden UserId cell. The password is not in the grid, so
                // the row is read again by id. srid changes even when that read finds no row, and
                // in that case the caption keeps its current mode.
                this.srid = Convert.ToInt32(this.dataGridViewUserMaster.Rows[e.RowIndex].Cells["UserId"].Value.ToString());
                this.dt = ParamQuery.GetDataTable("select UserName,Password,UserType from UserMaster where UserId=@UserId", new SqlParameter("@UserId", this.srid));
                if (this.dt.Rows.Count > 0)
                {
                    this.txtUserName.Text = this.dt.Rows[0]["UserName"].ToString();
                    this.txtPassword.Text = this.dt.Rows[0]["Password"].ToString();
                    this.cbUserType.Text = this.dt.Rows[0]["UserType"].ToString();
                    this.btnadd.Text = "UPDATE";
                }
            }
            catch (Exception ex)
            {
                // Errors here are only logged; no message is shown.
                DataAccessClass.SendExcepToDB(ex);
            }
        }

        private void txtUserName_KeyDown(object sender, KeyEventArgs e)
        {
            // The filtered result replaces the grid and the total count, and srid and the button
            // mode are left unchanged.
            if (e.KeyCode == Keys.Return)
            {
                // Return searches by part of the name; an empty box lists every user.
                this.DisplayData("select UserId,UserName,UserType from UserMaster where UserName like @UserName order by UserName", new SqlParameter("@UserName", "%" + this.txtUserName.Text.Trim() + "%"));
                this.txtUserName.Focus();
            }
        }

        private void txtUserName_KeyPress(object sender, KeyPressEventArgs e)
        {
            objdal.KeyPressForSingleQuoteRestriction(sender, e);
        }

        private void txtPassword_KeyDown(object sender, KeyEventArgs e)
        {
            objdal.KeyDownToPressTab(sender, e);
        }

        private void button1_Click(object sender, EventArgs e)
        {
            this.clear();
        }

        private void btnBack_Click(object sender, EventArgs e)
        {
            base.Close();
        }

        /// <summary>
        /// Resets srid and the "SAVE" caption together; btnadd_Click reads this pair as add mode.
        /// </summary>
        private void clear()
        {
            this.srid = 0;
            this.txtUserName.Text = string.Empty;
            this.txtPassword.Text = string.Empty;
            this.cbUserType.SelectedIndex = 1;
            this.btnadd.Text = "SAVE";
            this.txtUserName.Focus();
        }

        /// <summary>
        /// This runs before the focused control handles the key, so Escape closes the form from any
        /// box or from the grid; the key is then still passed on to the base handling.
        /// </summary>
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
