/*
 * Lists, adds and renames product groups in the ProGroupMaster table. DisplayData fills the grid
 * with active rows, and the one text box serves both as the name to save and, on Enter, as search
 * text. The form's mode lives in btnadd.Text together with srid: a grid click switches to UPDATE
 * with that row's id, and clear() switches back to SAVE with srid 0. After each successful insert
 * or update the full list is reloaded and the form is cleared.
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
    /// Product group master (ProGroupMaster). Opened with ShowDialog by the "+" button of
    /// ProductUpdateRateGroupCompany, which rebinds its group combo when this form closes.
    /// </summary>
    public partial class ProductGroupMaster : Form
    {
        DataAccessLayer.DataAccessClass objdal = new DataAccessClass();
        CommonUtility objCU = new CommonUtility();
        DataTable dt = new DataTable();
        /// <summary>
        /// ProGroupId of the row being edited; set by a grid click, used while the button says
        /// UPDATE.
        /// </summary>
        int srid = 0;
        string FYearId = "";

        public ProductGroupMaster()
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
            // This runs whether or not the block above built the controls.
            objdal.SetGridViewFontSize(dataGridViewGroup);
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Escape closes the form, and the key is still passed on to the base handler
            // afterwards.
            if (keyData == Keys.Escape)
                this.Close();
            return base.ProcessCmdKey(ref msg, keyData);
        }

        private void ProductGroupMaster_Load(object sender, EventArgs e)
        {
            try
            {
                FYearId = objdal.FYearId;
                // An empty search matches every active group, because the pattern becomes "%%".
                DisplayData("");
            }
            catch (Exception ex)
            {
                DataAccessClass.SendExcepToDB(ex);
                MessageBox.Show(ex.Message.ToString());
            }
        }

        /// <summary>
        /// Lists the active groups whose name contains the search text (all of them for "").
        /// </summary>
        private void DisplayData(string search)
        {
            try
            {
                // Clearing first keeps repeated searches from adding rows on top of the previous
                // results.
                dataGridViewGroup.Rows.Clear();
                // The text is wrapped in % on both sides, so it matches anywhere in the name. A %
                // or _ typed by the user also acts as a LIKE wildcard. For example, "be" matches
                // both "Beer" and "Amber".
                dt = ParamQuery.GetDataTable("select ProGroupId,ProGroupName from ProGroupMaster where Flag='A' and ProGroupName like @search order by ProGroupName", "@search", "%" + search + "%");
                // The label counts the rows matched, not all groups.
                lblTotalRecords.Text = dt.Rows.Count.ToString();
                int i = 1;
                foreach (DataRow drw in dt.Rows)
                {
                    // Cells go in the designer's column order: the hidden ProGroupId, then the
                    // running SR.NO, then the name. SR.NO follows the name order, so "Amber" gets
                    // 1 and "Beer" gets 2.
                    dataGridViewGroup.Rows.Add(new object[] { drw["ProGroupId"].ToString(), i, drw["ProGroupName"].ToString() });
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
                string groupName = txtGroupName.Text.Trim();
                if (groupName == string.Empty)
                {
                    MessageBox.Show(MsgListClass.pleaseFill);
                    txtGroupName.Focus();
                    return;
                }
                // The button text is the mode: SAVE inserts, UPDATE (set by a grid click)
                // renames the row held in srid. A name is refused when any other row has it,
                // whatever its Flag.
                int exceptId = btnadd.Text == "SAVE" ? 0 : srid;
                // Excluding the row's own id lets an edited group keep its name. Renaming group 7
                // to its current name finds no other row and passes. In SAVE mode the id is 0.
                DataTable dtCheck = ParamQuery.GetDataTable("select ProGroupId from ProGroupMaster where ProGroupName=@name and ProGroupId<>@id", "@name", groupName, "@id", exceptId);
                if (dtCheck.Rows.Count > 0)
                {
                    MessageBox.Show("Group Name already exist.");
                    return;
                }
                List<SqlCommand> commands = new List<SqlCommand>();
                if (btnadd.Text == "SAVE")
                {
                    commands.Add(ParamQuery.Command("Insert into ProGroupMaster(ProGroupName,Flag)values(@name,'A')", "@name", groupName));
                    // A count of zero or less from Execute is treated as a failed save, and the
                    // form keeps its input.
                    if (ParamQuery.Execute(commands) <= 0)
                    {
                        MessageBox.Show(MsgListClass.notSaved);
                        return;
                    }
                    MessageBox.Show(MsgListClass.saved);
                }
                else
                {
                    // DataAccessClass.UpdateUserIdDtTime is spliced into the text between the SET
                    // list and the WHERE clause.
                    commands.Add(ParamQuery.Command("update ProGroupMaster set ProGroupName=@name " + DataAccessClass.UpdateUserIdDtTime + " where ProGroupId=@id", "@name", groupName, "@id", srid));
                    if (ParamQuery.Execute(commands) <= 0)
                    {
                        MessageBox.Show(MsgListClass.notUpdated);
                        return;
                    }
                    MessageBox.Show(MsgListClass.updated);
                }
                DisplayData("");
                clear();
            }
            catch (Exception ex)
            {
                DataAccessClass.SendExcepToDB(ex);
                MessageBox.Show(ex.Message.ToString());
            }
        }

        private void dataGridViewGroup_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // A negative row index is a click on the column header, which has no group to
                // load.
                if (e.RowIndex < 0)
                    return;
                // Cells are looked up by their column Name ("ProGroupId", "GROUP NAME"), so
                // renaming a column in the designer breaks this lookup.
                srid = Convert.ToInt32(dataGridViewGroup.Rows[e.RowIndex].Cells["ProGroupId"].Value);
                txtGroupName.Text = Convert.ToString(dataGridViewGroup.Rows[e.RowIndex].Cells["GROUP NAME"].Value);
                btnadd.Text = "UPDATE";
            }
            catch (Exception ex)
            {
                // Errors here are only logged; no message is shown.
                DataAccessClass.SendExcepToDB(ex);
            }
        }

        private void txtGroupName_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter searches the list by the typed text; an empty box lists every group.
            if (e.KeyCode == Keys.Return)
            {
                // Searching leaves srid and the button mode unchanged, so a pending UPDATE still
                // targets the row that was clicked.
                DisplayData(txtGroupName.Text.Trim());
                txtGroupName.Focus();
            }
        }

        private void txtGroupName_KeyPress(object sender, KeyPressEventArgs e)
        {
            objdal.KeyPressForSingleQuoteRestriction(sender, e);
        }

        private void btnadd_KeyDown(object sender, KeyEventArgs e)
        {
            objdal.KeyDownToPressTab(sender, e);
        }

        private void button1_Click(object sender, EventArgs e)
        {
            clear();
            // Clearing first returns the form to SAVE mode before the full list is reloaded.
            DisplayData("");
        }

        private void btnBack_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void dataGridViewGroup_MouseHover(object sender, EventArgs e)
        {
            // Full-row selection is set on the first hover over the grid, not in the designer.
            dataGridViewGroup.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
        }

        private void btnFirst_Click(object sender, EventArgs e)
        {
            // Each of the four paging handlers passes its own button to GridViewPaging, which uses
            // it to tell the direction.
            objdal.GridViewPaging(dataGridViewGroup, sender, e, btnFirst);
        }

        private void btnPrevious_Click(object sender, EventArgs e)
        {
            objdal.GridViewPaging(dataGridViewGroup, sender, e, btnPrevious);
        }

        private void btnNext_Click(object sender, EventArgs e)
        {
            objdal.GridViewPaging(dataGridViewGroup, sender, e, btnNext);
        }

        private void btnLast_Click(object sender, EventArgs e)
        {
            objdal.GridViewPaging(dataGridViewGroup, sender, e, btnLast);
        }

        private void clear()
        {
            txtGroupName.Text = string.Empty;
            // Resetting srid together with the button text keeps btnadd_Click from updating a
            // stale row after the form returns to SAVE mode.
            srid = 0;
            btnadd.Text = "SAVE";
            txtGroupName.Focus();
        }
    }
}
