/*
 * Assigns products to a counter. The counter combo is filled from CounterMaster and the grid lists
 * active products from ProductDtls. A product is ticked when its stored CounterId equals the
 * selected counter. Save writes the selected counter's id and display text to every ticked product
 * in one batch, then reloads the list with the current search. A counter change only re-ticks the
 * rows that are already loaded, without a new query.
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
    /// Which counter sells which product: pick a counter (CounterMaster), tick products and save;
    /// the ticked products get that CounterId and CounterName in ProductDtls. Opened from counter
    /// billing (BillGenerationDirect), which shows each product's CounterName.
    /// </summary>
    public partial class ProductCounter : Form
    {
        DataAccessLayer.DataAccessClass objdal = new DataAccessClass();
        CommonUtility objCU = new CommonUtility();
        DataTable dt = new DataTable();
        string FYearId = "";

        public ProductCounter()
        {
            InitializeComponent();
            objdal.SetGridViewFontSize(dgvProducts);
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (keyData == Keys.Escape)
                this.Close();
            return base.ProcessCmdKey(ref msg, keyData);
        }

        private void ProductCounter_Load(object sender, EventArgs e)
        {
            try
            {
                FYearId = objdal.FYearId;
                // The combo is bound before the first DisplayData, so the first tick pass compares
                // rows against the counter that is already selected.
                objdal.bindComboBox(cbCounter, "CounterId", "CounterNo", "CounterMaster", "");
                DisplayData("");
            }
            catch (Exception ex)
            {
                DataAccessClass.SendExcepToDB(ex);
                MessageBox.Show(ex.Message.ToString());
            }
        }

        /// <summary>
        /// Lists the active products whose name contains the search text and ticks those already
        /// sold at the chosen counter.
        /// </summary>
        private void DisplayData(string search)
        {
            try
            {
                dgvProducts.Rows.Clear();
                dt = ParamQuery.GetDataTable("select GoodsCode,ItemCode,ItemName,CatagoryName,CounterId,CounterName from ProductDtls where Flag='A' and ItemName like @search order by ItemName", "@search", "%" + search + "%");
                lblTotalRecords.Text = dt.Rows.Count.ToString();
                foreach (DataRow drw in dt.Rows)
                {
                    // The order matches the designer's columns (SELECT, GoodsCode, CounterId, ITEM
                    // CODE, ITEM NAME, CATEGORY, COUNTER). Every row starts unticked, and
                    // TickCounterProducts then sets the ticks.
                    dgvProducts.Rows.Add(new object[] { false, drw["GoodsCode"].ToString(), drw["CounterId"].ToString(), drw["ItemCode"].ToString(), drw["ItemName"].ToString(), drw["CatagoryName"].ToString(), drw["CounterName"].ToString() });
                }
                TickCounterProducts();
            }
            catch (Exception ex)
            {
                DataAccessClass.SendExcepToDB(ex);
                MessageBox.Show(ex.Message.ToString());
            }
        }

        private void TickCounterProducts()
        {
            string counterId = Convert.ToString(cbCounter.SelectedValue);
            foreach (DataGridViewRow row in dgvProducts.Rows)
            {
                // The ids are compared as strings: with counter 3 selected, a row whose CounterId
                // is "3" is ticked and one at "5" is cleared. A row with no counter reads as "",
                // so it never matches. With no selection, no row is ticked.
                row.Cells["SELECT"].Value = counterId != string.Empty && Convert.ToString(row.Cells["CounterId"].Value) == counterId;
            }
        }

        private void cbCounter_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // The ticks are reset from the stored CounterId values, so any manual ticks made
                // under the previous counter are lost.
                TickCounterProducts();
            }
            catch (Exception ex)
            {
                DataAccessClass.SendExcepToDB(ex);
            }
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            try
            {
                // EndEdit commits a checkbox that is still being edited, so the last click is
                // counted as a tick.
                dgvProducts.EndEdit();
                int counterId;
                if (cbCounter.SelectedValue == null || !int.TryParse(Convert.ToString(cbCounter.SelectedValue), out counterId))
                {
                    MessageBox.Show("Please select counter.");
                    cbCounter.Focus();
                    return;
                }
                // The name that is saved is the combo's display text, not a value read from
                // CounterMaster.
                string counterName = cbCounter.Text.Trim();
                List<SqlCommand> commands = new List<SqlCommand>();
                foreach (DataGridViewRow row in dgvProducts.Rows)
                {
                    // Only ticked rows produce an update. Unticked rows keep whatever counter they
                    // already had, so unticking a product does not remove it from a counter.
                    if (Convert.ToBoolean(row.Cells["SELECT"].Value))
                    {
                        commands.Add(ParamQuery.Command("update ProductDtls set CounterId=@counterId,CounterName=@counterName " + DataAccessClass.UpdateUserIdDtTime + " where GoodsCode=@goodsCode", "@counterId", counterId, "@counterName", counterName, "@goodsCode", Convert.ToInt32(row.Cells["GoodsCode"].Value)));
                    }
                }
                if (commands.Count == 0)
                {
                    MessageBox.Show(MsgListClass.selectRecord);
                    return;
                }
                // All the updates go to Execute as one list; a result greater than zero is treated
                // as success.
                if (ParamQuery.Execute(commands) > 0)
                {
                    MessageBox.Show(MsgListClass.saved);
                    // The list is reloaded with the same search so the ticks and the COUNTER
                    // column show the stored values.
                    DisplayData(txtSearch.Text.Trim());
                }
                else
                {
                    MessageBox.Show(MsgListClass.notSaved);
                }
            }
            catch (Exception ex)
            {
                DataAccessClass.SendExcepToDB(ex);
                MessageBox.Show(ex.Message.ToString());
            }
        }

        private void txtSearch_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter searches by product name; an empty box lists every product.
            if (e.KeyCode == Keys.Return)
            {
                DisplayData(txtSearch.Text.Trim());
            }
        }

        private void cbCounter_KeyDown(object sender, KeyEventArgs e)
        {
            objdal.KeyDownToPressTab(sender, e);
        }

        private void chkAll_Click(object sender, EventArgs e)
        {
            // EndEdit runs first so a pending cell edit cannot overwrite the bulk change. By the
            // time Click fires, Checked already holds its new state, which is then applied to
            // every row listed.
            dgvProducts.EndEdit();
            foreach (DataGridViewRow row in dgvProducts.Rows)
            {
                row.Cells["SELECT"].Value = chkAll.Checked;
            }
        }

        private void btnBack_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
