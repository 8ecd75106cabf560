/*
 * Shows the PaymentType table in a grid where users edit GST rates and statuses, rename or add
 * bill types, and save. DisplayData fills the grid from the table. btnSave_Click turns the grid
 * rows into one list of commands: disable every type first, then per-row GST updates, renames or
 * inserts, then re-enable the checked ids. After a successful save the grid is rebuilt from the
 * table, and the key handler adds or removes grid rows only.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Windows.Forms;
using DataAccessLayer;

namespace HotelAndBar_V1
{
    public partial class PaymentType : Form
    {
        DataAccessClass objdal = new DataAccessClass();
        CommonUtility objCU = new CommonUtility();
        /// <summary>
        /// Shared SQL text buffer, overwritten by both DisplayData and the save handler.
        /// </summary>
        string str = "";
        public PaymentType()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Exceptions are swallowed, so a failed query leaves an empty grid with no message.
        /// </summary>
        private void PaymentType_Load(object sender, EventArgs e)
        {
            try
            {               
                objdal.GridViewAllowUserToAddRows(dgvPaymetType, false);
                objdal.GridViewColumnHeaderCellBold(dgvPaymetType);
                DisplayData();
            }
            catch (Exception)
            {
            }
        }
        private void DisplayData()
        {
            // Clearing first keeps the reload after a save from stacking a second copy of every
            // row.
            dgvPaymetType.Rows.Clear();
            dgvPaymetType.Refresh();

            str = "Select * from PaymentType";
            DataTable dt = objdal.GetDataTable(str);
            foreach (DataRow dr in dt.Rows)
            {
                // Status shows the stored state, so a save keeps the types the user did not touch.
                dgvPaymetType.Rows.Add(dr["PayId"].ToString(), dr["PaymentType"].ToString(), dr["Gst"].ToString(), dr["Status"].ToString() == "Enable");
            }

            foreach (DataGridViewRow row in dgvPaymetType.Rows)
            {
                // These built-in names get a read-only name cell so they cannot be renamed; their
                // GST and STATUS cells stay editable.
                if (Convert.ToString(row.Cells["BillType"].Value) == "CASH" ||
                    Convert.ToString(row.Cells["BillType"].Value) == "CREDIT"
                    || Convert.ToString(row.Cells["BillType"].Value) == "CHEQUE"
                    || Convert.ToString(row.Cells["BillType"].Value) == "NEFT/IMPS"
                    || Convert.ToString(row.Cells["BillType"].Value) == "CARD PAYMENT"
                    || Convert.ToString(row.Cells["BillType"].Value) == "PARTIAL PAYMENT"
                    || Convert.ToString(row.Cells["BillType"].Value) == "NC"
                    || Convert.ToString(row.Cells["BillType"].Value) == "GOOGLE PAY"
                    || Convert.ToString(row.Cells["BillType"].Value) == "PHONE PE"
                    || Convert.ToString(row.Cells["BillType"].Value) == "PAYTM")
                {
                    row.Cells["BillType"].ReadOnly = true;
                } 
            }
            dgvPaymetType.Refresh();
            // A trailing blank row with null cells is where a new bill type is typed.
            dgvPaymetType.Rows.Add();
        }
        private void btnSave_Click(object sender, EventArgs e)
        {
            try
            {
                string strid = "";
                List<SqlCommand> commands = new List<SqlCommand>();
                for (int i = 0; i < dgvPaymetType.Rows.Count; i++)
                {
                    // A new row whose check box was never touched has a null Status and is skipped
                    // entirely.
                    if (dgvPaymetType.Rows[i].Cells["Status"].Value != null)
                    {
                        if (Convert.ToString(dgvPaymetType.Rows[i].Cells["BillType"].Value) != string.Empty)
                        {
                            // The "Disable" default only reaches the database through the Insert
                            // branch; existing rows get their status from the closing two
                            // statements.
                            string status = "Disable"; bool b = (bool)dgvPaymetType.Rows[i].Cells["Status"].Value;
                            if (b)
                            {
                                string id = Convert.ToString(dgvPaymetType.Rows[i].Cells["SrNo"].Value);
                                // A checked new row has an empty SrNo, so this appends a bare ","
                                // that the filtering below drops.
                                strid += "," + id;
                                status = "Enable";
                            }
                            string name = Convert.ToString(dgvPaymetType.Rows[i].Cells["BillType"].Value);
                            // A GST value of "18" from the combo gives 18; a null cell converts to
                            // 0.
                            decimal gst = Convert.ToDecimal(dgvPaymetType.Rows[i].Cells["Gst"].Value);
                            // Doubling quotes keeps the name inside the N'...' literal, e.g.
                            // O'NEIL becomes O''NEIL.
                            string billType = name.Replace("'", "''");
                            str = "select * from PaymentType where PaymentType=N'" + billType + "'";
                         DataTable dt1 = objdal.GetDataTable(str);
                            if (dt1.Rows.Count > 0)
                            {
                                int payId;
                                // The existing row is updated by the grid's SrNo, not by the id of
                                // the row found by name.
                                if (int.TryParse(Convert.ToString(dgvPaymetType.Rows[i].Cells["SrNo"].Value), out payId))
                                {
                                    commands.Add(ParamQuery.Command("Update PaymentType set Gst=@Gst where PayId=@PayId", "@Gst", gst, "@PayId", payId));
                                }

                            }
                            else if (int.TryParse(Convert.ToString(dgvPaymetType.Rows[i].Cells["SrNo"].Value), out int renamedId))
                            {
                                // An existing row under a new name is renamed, not added again.
                                commands.Add(ParamQuery.Command("Update PaymentType set PaymentType=@PaymentType, Gst=@Gst where PayId=@PayId", "@PaymentType", name, "@Gst", gst, "@PayId", renamedId));
                            }
                            else
                            {
                                // Runs after the disable-all statement, so a checked new type
                                // keeps "Enable" and an unchecked one keeps "Disable".
                                commands.Add(ParamQuery.Command("Insert into PaymentType(PaymentType,Gst,Status)values(@PaymentType,@Gst,@Status)", "@PaymentType", name, "@Gst", gst, "@Status", status));

                            }


                        }
                    }
                }
                // Empty only when no row with a name is checked; a checked new row alone leaves
                // "," and passes.
                if (string.IsNullOrEmpty(strid))
                {
                    MessageBox.Show("Please select at least one Bill Type.");
                    return;
                }

                strid = strid.Substring(1);
                // Keeps only all-digit ids, e.g. ",3,,7" becomes "3,,7" then "3,7".
                strid = string.Join(",", strid.Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries).Where(x => x.All(char.IsDigit)));

                if (strid == string.Empty)
                {
                    // Keeps the IN list from being empty, which would make the statement invalid
                    // SQL.
                    strid = "0";
                }


                str = "Update PaymentType set Status='Disable'";
                // Put at the front so the enable statement at the end decides the final status of
                // every existing row; a row the key handler removed from the grid ends up
                // disabled.
                commands.Insert(0, ParamQuery.Command(str));

                str = " Update PaymentType set Status='Enable' where PayId in (" + strid + ") ";
                commands.Add(ParamQuery.Command(str));

                // Only a positive result shows success and reloads; otherwise the grid is left as
                // edited.
                if (ParamQuery.Execute(commands) > 0)
                {

                    MessageBox.Show("Record Saved successfully.");
                    DisplayData();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);

            }

        }

        private void dgvPaymetType_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // Enter appends another blank row for entry.
                if (e.KeyCode == Keys.Return) { dgvPaymetType.Rows.Add(); }
                // A null CurrentCell throws here and the empty catch ignores the key.
                int rindex = dgvPaymetType.CurrentCell.RowIndex;
                for (int i = 0; i < dgvPaymetType.Rows.Count; i++)
                {
                    // This only decides whether deletion is offered, when some row has an empty
                    // first cell; the row removed is always the current row, not row i.
                    if (dgvPaymetType.Rows[i].Cells[0].Value == null)
                    {
                        if (rindex > -1)
                        {
                            if (e.KeyCode == Keys.Delete)
                            {
                                if (MessageBox.Show("Are you sure you want to delete?", "Delete", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button2).ToString() == "Yes")
                                {
                                    // Removes the row from the grid only; the database row is
                                    // touched on the next save.
                                    dgvPaymetType.Rows.RemoveAt(rindex);
                                    dgvPaymetType.Refresh();
                                    break;
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception)
            {
            }
        }

    }
}
