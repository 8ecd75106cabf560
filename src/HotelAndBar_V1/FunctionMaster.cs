/*
 * Keeps the MenuMaster rows that feed the menu bar: loading fills the parent list and the grid, a
 * grid click copies one row into the inputs, and SAVE/UPDATE writes them back. The save button's
 * caption is the mode flag shared by three methods: CellClick sets it to "UPDATE" and stores the
 * row's Menuid in srid, btnadd_Click reads the caption to choose insert or update, and clear puts
 * back "SAVE" and 0. After any successful write, clear reloads both the parent list and the grid,
 * so neither shows stale rows.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using DataAccessLayer;

namespace HotelAndBar_V1
{
    /// <summary>
    /// Menu rows (MenuMaster: Menuid, ManuName, Parentid, Formname). MainForm builds its menu bar
    /// from the rows granted to the user: Parentid 0 is a top-level menu, any other Parentid puts
    /// the row under that menu, and a click opens the form whose class name is Formname.
    /// </summary>
    public partial class FunctionMaster : Form
    {
        DataAccessClass objdal = new DataAccessClass();
        CommonUtility objCU = new CommonUtility();
        /// <summary>
        /// Holds the last query result of any kind: DisplayData fills it with grid rows, but
        /// btnadd_Click overwrites it with the duplicate-name check, so it does not always match
        /// the grid.
        /// </summary>
        DataTable dt = new DataTable();
        /// <summary>
        /// Menuid of the row picked in the grid, or 0 when none is picked; it names the row to
        /// update and is left out of the duplicate-name check.
        /// </summary>
        int srid = 0;
        string str = "";
        /// <summary>
        /// The left join keeps rows whose Parentid matches no row, such as top-level menus, with a
        /// null ParentName that shows as empty text. The trailing space is needed because callers
        /// append "order by" or "where" directly.
        /// </summary>
        const string listQuery = "select MM.Menuid,MM.ManuName,MM.Parentid,MM.Formname,P.ManuName as ParentName from MenuMaster MM left join MenuMaster P on P.Menuid=MM.Parentid ";

        public FunctionMaster()
        {
            InitializeComponent();
        }

        private void FunctionMaster_Load(object sender, EventArgs e)
        {
            try
            {
                BindParent();
                DisplayData(listQuery + "order by MM.Parentid,MM.Menuid");
                objdal.DynamicResolution(this.label1, this.pnlHeader, this.pnlFooter, this.dataGridViewFunctionMaster);
            }
            catch (Exception ex)
            {
                DataAccessClass.SendExcepToDB(ex);
                MessageBox.Show(ex.Message.ToString());
            }
        }

        /// <summary>
        /// MainForm shows one level of children, so only top-level menus can be parents; 0 makes
        /// the row a top-level menu itself.
        /// </summary>
        private void BindParent()
        {
            DataTable dtParent = new DataTable();
            dtParent.Columns.Add("Menuid", typeof(int));
            dtParent.Columns.Add("ManuName", typeof(string));
            // The 0 row is added first, so SelectedIndex 0 means top-level, and CellClick's "0"
            // fallback selects it.
            dtParent.Rows.Add(0, "MAIN MENU");
            foreach (DataRow dr in objdal.GetDataTable("select Menuid,ManuName from MenuMaster where Parentid='0' order by ManuName").Rows)
            {
                dtParent.Rows.Add(Convert.ToInt32(dr["Menuid"]), dr["ManuName"].ToString());
            }
            cbParent.DataSource = dtParent;
            cbParent.DisplayMember = "ManuName";
            cbParent.ValueMember = "Menuid";
            // Each rebind resets the choice to MAIN MENU, which is why clear can call this to
            // reset the combo.
            cbParent.SelectedIndex = 0;
        }

        private void addGridColumns()
        {
            // CellClick reads the cells by these names; Menuid and Parentid stay hidden.
            this.dataGridViewFunctionMaster.ColumnCount = 6;
            this.dataGridViewFunctionMaster.Columns[0].Name = "Menuid";
            this.dataGridViewFunctionMaster.Columns[1].Name = "SR.NO";
            this.dataGridViewFunctionMaster.Columns[2].Name = "MENU NAME";
            this.dataGridViewFunctionMaster.Columns[3].Name = "PARENT";
            this.dataGridViewFunctionMaster.Columns[4].Name = "FORM NAME";
            this.dataGridViewFunctionMaster.Columns[5].Name = "Parentid";
            this.dataGridViewFunctionMaster.Columns[0].Visible = false;
            this.dataGridViewFunctionMaster.Columns[5].Visible = false;
        }

        /// <summary>
        /// Empties the grid before querying, so if the query throws, the grid stays empty after the
        /// error is logged and shown. lblTotalRecords counts the returned rows, so a search shows
        /// only its own total.
        /// </summary>
        private void DisplayData(string qr, params SqlParameter[] parameters)
        {
            try
            {
                this.dataGridViewFunctionMaster.Rows.Clear();
                this.dataGridViewFunctionMaster.Refresh();
                this.dt = ParamQuery.GetDataTable(qr, parameters);
                // SR.NO is the display position, starting at 1 on every reload, not the Menuid.
                int i = 1;
                this.lblTotalRecords.Text = this.dt.Rows.Count.ToString();
                this.addGridColumns();
                foreach (DataRow drw in this.dt.Rows)
                {
                    this.dataGridViewFunctionMaster.Rows.Add(new object[] { drw["Menuid"].ToString(), i, drw["ManuName"].ToString(), drw["ParentName"].ToString(), drw["Formname"].ToString(), drw["Parentid"].ToString() });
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
                string menuName = this.txtMenuName.Text.Trim();
                if (menuName == string.Empty || this.cbParent.SelectedIndex < 0)
                {
                    MessageBox.Show(MsgListClass.pleaseFill);
                    return;
                }
                // SelectedValue is the Menuid of the chosen entry because ValueMember is Menuid;
                // MAIN MENU gives 0.
                int parentId = Convert.ToInt32(this.cbParent.SelectedValue);
                // MainForm finds the clicked row by its ManuName, so a name may be used once.
                this.dt = ParamQuery.GetDataTable("select Menuid from MenuMaster where ManuName=@ManuName and Menuid<>@Menuid",
                    new SqlParameter("@ManuName", menuName), new SqlParameter("@Menuid", this.btnadd.Text == "SAVE" ? 0 : this.srid));
                // For example, editing Menuid 5 named "BAR" and keeping that name finds no row,
                // because 5 is excluded. A new "BAR" passes 0, so any existing "BAR" counts as a
                // duplicate.
                if (this.dt.Rows.Count > 0)
                {
                    MessageBox.Show("Menu Name already exist.");
                    return;
                }
                if (this.btnadd.Text == "SAVE")
                {
                    // Menuid is no identity: the new row takes the highest id + 1.
                    this.str = "insert into MenuMaster(Menuid,ManuName,Parentid,Formname) select isnull(max(Menuid),0)+1,@ManuName,@Parentid,@Formname from MenuMaster";
                    // A result of zero or fewer affected rows is treated as a failure, and the
                    // inputs are kept for another try.
                    if (ParamQuery.InsertUpdateDeleteData(this.str, new SqlParameter("@ManuName", menuName), new SqlParameter("@Parentid", parentId), new SqlParameter("@Formname", this.txtFormName.Text.Trim())) <= 0)
                    {
                        MessageBox.Show(MsgListClass.notSaved);
                    }
                    else
                    {
                        this.clear();
                        MessageBox.Show(MsgListClass.saved);
                    }
                }
                else
                {
                    // Only top-level menus appear as parents, so this can only happen when editing
                    // a top-level menu. For example, editing Menuid 3 and picking entry 3 would
                    // point the row at itself.
                    if (parentId == this.srid)
                    {
                        MessageBox.Show("A menu cannot be its own parent.");
                        return;
                    }
                    this.str = "update MenuMaster set ManuName=@ManuName,Parentid=@Parentid,Formname=@Formname " + DataAccessClass.UpdateUserIdDtTime + " where Menuid=@Menuid";
                    if (ParamQuery.InsertUpdateDeleteData(this.str, new SqlParameter("@ManuName", menuName), new SqlParameter("@Parentid", parentId), new SqlParameter("@Formname", this.txtFormName.Text.Trim()), new SqlParameter("@Menuid", this.srid)) <= 0)
                    {
                        MessageBox.Show(MsgListClass.notUpdated);
                    }
                    else
                    {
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

        private void dataGridViewFunctionMaster_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                if (e.RowIndex < 0) return;
                DataGridViewRow row = this.dataGridViewFunctionMaster.Rows[e.RowIndex];
                // Cells are looked up by the names set in addGridColumns, and every value was
                // stored as a string, so ids are parsed back here.
                this.srid = Convert.ToInt32(row.Cells["Menuid"].Value.ToString());
                this.txtMenuName.Text = row.Cells["MENU NAME"].Value.ToString();
                this.txtFormName.Text = row.Cells["FORM NAME"].Value.ToString();
                // An empty Parentid is read as 0, which selects MAIN MENU.
                this.cbParent.SelectedValue = Convert.ToInt32(row.Cells["Parentid"].Value.ToString() == string.Empty ? "0" : row.Cells["Parentid"].Value.ToString());
                this.btnadd.Text = "UPDATE";
            }
            catch (Exception ex)
            {
                // Errors here are only logged; nothing is shown, so a bad row silently leaves the
                // inputs partly filled.
                DataAccessClass.SendExcepToDB(ex);
            }
        }

        private void txtMenuName_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                // Return searches by part of the menu name; an empty box lists every row.
                this.DisplayData(listQuery + "where MM.ManuName like @ManuName order by MM.Parentid,MM.Menuid", new SqlParameter("@ManuName", "%" + this.txtMenuName.Text.Trim() + "%"));
                // Keeps the cursor in the box so the user can refine and press Return again.
                this.txtMenuName.Focus();
            }
        }

        private void txtMenuName_KeyPress(object sender, KeyPressEventArgs e)
        {
            objdal.KeyPressForSingleQuoteRestriction(sender, e);
        }

        private void txtFormName_KeyDown(object sender, KeyEventArgs e)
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
        /// Also reloads the parent list and the grid, so a new top-level menu can be chosen as a
        /// parent straight away.
        /// </summary>
        private void clear()
        {
            this.srid = 0;
            // srid is zeroed together with the caption reset below, so a later SAVE cannot reuse
            // the id of a row picked earlier.
            this.txtMenuName.Text = string.Empty;
            this.txtFormName.Text = string.Empty;
            this.BindParent();
            this.DisplayData(listQuery + "order by MM.Parentid,MM.Menuid");
            this.btnadd.Text = "SAVE";
            this.txtMenuName.Focus();
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Escape closes the form from any focused control; the key is still passed on to the
            // base handler afterwards.
            if (keyData == Keys.Escape)
            {
                base.Close();
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }
    }
}
