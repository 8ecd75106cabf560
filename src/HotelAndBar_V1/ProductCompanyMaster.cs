/*
 * Manages the list of product companies kept in ProComMaster: it lists the active rows, searches
 * them by name, adds new names and renames existing ones. DisplayData fills the grid and is called
 * again after every change. A grid click moves a row's id into srid, puts its name in the text box
 * and turns the add button into UPDATE. btnadd_Click reads that button text to choose between
 * insert and update. clear() puts the form back into SAVE mode with srid at 0.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using DataAccessLayer;

namespace HotelAndBar_V1
{
    /// <summary>
    /// Product company master (ProComMaster). Opened with ShowDialog by the "+" button of
    /// ProductUpdateRateGroupCompany, which rebinds its company combo when this form closes.
    /// </summary>
    public partial class ProductCompanyMaster : Form
    {
        DataAccessLayer.DataAccessClass objdal = new DataAccessClass();
        CommonUtility objCU = new CommonUtility();
        DataTable dt = new DataTable();
        /// <summary>
        /// ProComId of the row being edited; set by a grid click, used while the button says
        /// UPDATE.
        /// </summary>
        int srid = 0;
        string FYearId = "";

        public ProductCompanyMaster()
        {
            // Like the other masters, controls are built only while the active financial year is
            // open.
            if (DataAccessClass._IsActive == "True")
            {
                InitializeComponent();
            }
            else
            {
                MessageBox.Show("You can only view reports in " + DataAccessClass._startdt.Year.ToString() + " - " + DataAccessClass._enddt.Year.ToString() + "  financial year.");
            }
            objdal.SetGridViewFontSize(dataGridViewCompany);
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // ProcessCmdKey runs before the focused control gets the key, so Escape closes the
            // form from any field; the key is still passed on to the base class afterwards.
            if (keyData == Keys.Escape)
                this.Close();
            return base.ProcessCmdKey(ref msg, keyData);
        }

        private void ProductCompanyMaster_Load(object sender, EventArgs e)
        {
            try
            {
                FYearId = objdal.FYearId;
                DisplayData("");
            }
            catch (Exception ex)
            {
                DataAccessClass.SendExcepToDB(ex);
                MessageBox.Show(ex.Message.ToString());
            }
        }

        /// <summary>
        /// Lists the active companies whose name contains the search text (all of them for "").
        /// </summary>
        private void DisplayData(string search)
        {
            try
            {
                // The old rows are cleared first, so a repeated search replaces the list rather
                // than adding to it.
                dataGridViewCompany.Rows.Clear();
                // The search text is wrapped in wildcards, so "tea" becomes "%tea%" and matches
                // any name containing it; an empty search gives "%%", which matches every name
                // that is not null.
                dt = ParamQuery.GetDataTable("select ProComId,ProComName from ProComMaster where Flag='A' and ProComName like @search order by ProComName", "@search", "%" + search + "%");
                lblTotalRecords.Text = dt.Rows.Count.ToString();
                // i is a display serial that starts at 1 on each reload, so three rows are
                // numbered 1, 2 and 3 whatever their ProComId values are.
                int i = 1;
                foreach (DataRow drw in dt.Rows)
                {
                    // The values must follow the grid's column order of id, serial and name,
                    // because CellClick reads the cells back by the column names "ProComId" and
                    // "COMPANY NAME".
                    dataGridViewCompany.Rows.Add(new object[] { drw["ProComId"].ToString(), i, drw["ProComName"].ToString() });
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
                string companyName = txtCompanyName.Text.Trim();
                if (companyName == string.Empty)
                {
                    MessageBox.Show(MsgListClass.pleaseFill);
                    txtCompanyName.Focus();
                    return;
                }
                // The button text is the mode: SAVE inserts, UPDATE (set by a grid click)
                // renames the row held in srid. A name is refused when any other row has it,
                // whatever its Flag.
                int exceptId = btnadd.Text == "SAVE" ? 0 : srid;
                // SAVE passes 0 and UPDATE passes srid, so a rename is not refused because the row
                // still holds its own current name.
                DataTable dtCheck = ParamQuery.GetDataTable("select ProComId from ProComMaster where ProComName=@name and ProComId<>@id", "@name", companyName, "@id", exceptId);
                if (dtCheck.Rows.Count > 0)
                {
                    MessageBox.Show("Company Name already exist.");
                    return;
                }
                List<SqlCommand> commands = new List<SqlCommand>();
                if (btnadd.Text == "SAVE")
                {
                    // The new row gets Flag 'A' because DisplayData lists only Flag 'A' rows; a
                    // different flag would keep the new row out of the grid.
                    commands.Add(ParamQuery.Command("Insert into ProComMaster(ProComName,Flag)values(@name,'A')", "@name", companyName));
                    // A result of zero or less counts as failure; the early return keeps the typed
                    // text and the current mode so the user can try again.
                    if (ParamQuery.Execute(commands) <= 0)
                    {
                        MessageBox.Show(MsgListClass.notSaved);
                        return;
                    }
                    MessageBox.Show(MsgListClass.saved);
                }
                else
                {
                    // UpdateUserIdDtTime is spliced between the SET list and WHERE, so its text
                    // has to be a valid continuation of the SET clause.
                    commands.Add(ParamQuery.Command("update ProComMaster set ProComName=@name " + DataAccessClass.UpdateUserIdDtTime + " where ProComId=@id", "@name", companyName, "@id", srid));
                    if (ParamQuery.Execute(commands) <= 0)
                    {
                        MessageBox.Show(MsgListClass.notUpdated);
                        return;
                    }
                    MessageBox.Show(MsgListClass.updated);
                }
                // The full list is reloaded before clear() resets srid and the button, so the grid
                // shows the saved name and the next click inserts again.
                DisplayData("");
                clear();
            }
            catch (Exception ex)
            {
                DataAccessClass.SendExcepToDB(ex);
                MessageBox.Show(ex.Message.ToString());
            }
        }

        private void dataGridViewCompany_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // A row index below 0 is a header click, which has no row to edit.
                if (e.RowIndex < 0)
                    return;
                srid = Convert.ToInt32(dataGridViewCompany.Rows[e.RowIndex].Cells["ProComId"].Value);
                txtCompanyName.Text = Convert.ToString(dataGridViewCompany.Rows[e.RowIndex].Cells["COMPANY NAME"].Value);
                btnadd.Text = "UPDATE";
            }
            catch (Exception ex)
            {
                // Errors here are logged only; no message box is shown.
                DataAccessClass.SendExcepToDB(ex);
            }
        }

        private void txtCompanyName_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter searches the list by the typed text; an empty box lists every company.
            if (e.KeyCode == Keys.Return)
            {
                DisplayData(txtCompanyName.Text.Trim());
                txtCompanyName.Focus();
            }
        }

        private void txtCompanyName_KeyPress(object sender, KeyPressEventArgs e)
        {
            objdal.KeyPressForSingleQuoteRestriction(sender, e);
        }

        private void btnadd_KeyDown(object sender, KeyEventArgs e)
        {
            objdal.KeyDownToPressTab(sender, e);
        }

        private void button1_Click(object sender, EventArgs e)
        {
            // Cancels any edit in progress and shows the full list again, dropping any search.
            clear();
            DisplayData("");
        }

        private void btnBack_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void dataGridViewCompany_MouseHover(object sender, EventArgs e)
        {
            // Full-row selection is switched on the first time the mouse rests over the grid.
            dataGridViewCompany.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
        }

        private void btnFirst_Click(object sender, EventArgs e)
        {
            // Each paging button passes the grid and itself to the shared helper, and the helper
            // moves through the grid.
            objdal.GridViewPaging(dataGridViewCompany, sender, e, btnFirst);
        }

        private void btnPrevious_Click(object sender, EventArgs e)
        {
            objdal.GridViewPaging(dataGridViewCompany, sender, e, btnPrevious);
        }

        private void btnNext_Click(object sender, EventArgs e)
        {
            objdal.GridViewPaging(dataGridViewCompany, sender, e, btnNext);
        }

        private void btnLast_Click(object sender, EventArgs e)
        {
            objdal.GridViewPaging(dataGridViewCompany, sender, e, btnLast);
        }

        private void clear()
        {
            txtCompanyName.Text = string.Empty;
            srid = 0;
            btnadd.Text = "SAVE";
            txtCompanyName.Focus();
        }
    }
}
