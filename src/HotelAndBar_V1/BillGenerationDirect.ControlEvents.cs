/*
 * Event handlers for a direct billing form with two item grids, one per counter, chosen from the
 * counter combo box. Items reach the grid from a barcode or short item-code box: a product lookup
 * fills the last grid row, appends a blank row and refreshes totals. Special print and save
 * barcodes, and Enter on an empty box, start bill generation or saving instead. The shared
 * dgvCounter field records which grid the barcode box last targeted, and the counter combo's Enter
 * key later moves focus to it. Handler failures are mostly logged through
 * DataAccessClass.SendExcepToDB, with a message box in some cases.
 */
using System;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using DataAccessLayer;

namespace HotelAndBar_V1
{
    public partial class BillGenerationDirect : Form
    {
        #region PrintKot

        /// <summary>
        /// Entering the unit-description column sends Tab so the user skips past it. Entering the
        /// taxable-amount column calls PrintKotOnEnter. The match on column name is case-sensitive,
        /// so the column names here must match the grid's column names exactly.
        /// </summary>
        private void dgvKotCounter1_CellEnter(object sender, DataGridViewCellEventArgs e)
        {

            if (dgvKotCounter1.Columns[e.ColumnIndex].Name == "uomDesc")
            {
                SendKeys.Send("{TAB}");
            }
            else
                if (dgvKotCounter1.Columns[e.ColumnIndex].Name == "Taxableamt")
                {
                    PrintKotOnEnter();
                }
        }
        #endregion
        #region ==============================cheque/NEFT/Card================================
        /// <summary>
        /// Key handling for the cheque, NEFT and card amount boxes goes to shared objdal helpers,
        /// so all three payment boxes behave alike.
        /// </summary>
        private void txtRcvdCheque_KeyDown(object sender, KeyEventArgs e)
        {
            objdal.KeyDownToPressTab(sender, e);
        }

        private void txtRcvdCheque_KeyPress(object sender, KeyPressEventArgs e)
        {
            objdal.KeyPress_For_Float_Value(sender, e);
        }

        private void txtRcvdNEFT_KeyDown(object sender, KeyEventArgs e)
        {
            objdal.KeyDownToPressTab(sender, e);
        }

        private void txtRcvdNEFT_KeyPress(object sender, KeyPressEventArgs e)
        {
            objdal.KeyPress_For_Float_Value(sender, e);
        }

        private void txtRcvdCard_KeyDown(object sender, KeyEventArgs e)
        {
            objdal.KeyDownToPressTab(sender, e);
        }

        private void txtRcvdCard_KeyPress(object sender, KeyPressEventArgs e)
        {
            objdal.KeyPress_For_Float_Value(sender, e);
        }
        /// <summary>
        /// Selecting the whole text on click lets a typed amount replace the "0" placeholder that
        /// the TextChanged handlers put in.
        /// </summary>
        private void txtRcvdCheque_Click(object sender, EventArgs e)
        {
            txtRcvdCheque.SelectAll();
        }
        private void txtRcvdNEFT_Click(object sender, EventArgs e)
        {
            txtRcvdNEFT.SelectAll();
        }
        private void txtRcvdCard_Click(object sender, EventArgs e)
        {
            txtRcvdCard.SelectAll();
        }

        /// <summary>
        /// A cleared box is reset to "0", so later code never reads an empty string here. Setting
        /// the text raises this event again, but the text is then not empty, so it does not loop.
        /// </summary>
        private void txtRcvdCheque_TextChanged(object sender, EventArgs e)
        {
            if (txtRcvdCheque.Text == String.Empty)
            {
                txtRcvdCheque.Text = "0";
            }
        }
        private void txtRcvdNEFT_TextChanged(object sender, EventArgs e)
        {
            if (txtRcvdNEFT.Text == String.Empty)
            {
                txtRcvdNEFT.Text = "0";
            }
        }
        private void txtRcvdCard_TextChanged(object sender, EventArgs e)
        {
            if (txtRcvdCard.Text == String.Empty)
            {
                txtRcvdCard.Text = "0";
            }
        }
        #endregion
        #region==============Button Save New=========================
        /// <summary>
        /// Each click opens a new, non-modal ProductCounter window, so repeated clicks give several
        /// open windows.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            ProductCounter f = new ProductCounter();
            f.Show();
        }
        #endregion
        #region =========Method to make button color yellow on leave =====
        /// <summary>
        /// On leaving each field or button, the colour reset goes to objdal so it matches the other
        /// forms.
        /// </summary>
        private void txtCustomerPhone_Leave(object sender, EventArgs e)
        {
            objdal.BgColorTextBoxOnLeave(txtCustomerPhone);
        }
        private void txtaddress_Leave(object sender, EventArgs e)
        {
            objdal.BgColorTextBoxOnLeave(txtaddress);
        }
        private void txtWaiterName_Leave(object sender, EventArgs e)
        {
            objdal.BgColorComboBoxOnLeave(txtWaiterName);
        }
        #endregion
        #region =========Method to make button color yellow on leave =====

        private void btnGenerateBill_Leave(object sender, EventArgs e)
        {
            objdal.BgColorButtonOnLeave(btnGenerateBill);
        }

        private void btnSave_Leave(object sender, EventArgs e)
        {
            objdal.BgColorButtonOnLeave(btnSave);
        }
        private void btnNew_Leave(object sender, EventArgs e)
        {
            objdal.BgColorButtonOnLeave(btnNew);
        }

        private void btnPrintPreview_Leave(object sender, EventArgs e)
        {
            objdal.BgColorButtonOnLeave(btnPrintPreview);
        }

        private void btnBillSearch_Leave(object sender, EventArgs e)
        {
            objdal.BgColorButtonOnLeave(btnBillSearch);
        }
        #endregion
        #region==================cbCounterNo Events=========================================
        /// <summary>
        /// Reloads the counter grid and then applies ColumnVisibility to the reloaded grid. A
        /// failure is only logged, and no message is shown.
        /// </summary>
        private void cbCounterNo_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                DisplayKotCounterGrid();
                ColumnVisibility();
            }
            catch (Exception ee)
            {
                DataAccessClass.SendExcepToDB(ee);
            }
           
        }
        #endregion
        #region====================Counter 2 Grid Events =============================
        /// <summary>
        /// Each counter-2 grid event is passed to the shared Grid* helpers, so both grids behave
        /// the same. Only the edit-control and value-change failures are also shown to the user.
        /// </summary>
        private void dgvKotCounter2_CellLeave(object sender, DataGridViewCellEventArgs e)
        {
            try
            {

                GridCellLeave(sender, e, dgvKotCounter2);
            }
            catch (Exception ee)
            {
                DataAccessClass.SendExcepToDB(ee);
            }
        }
        private void dgvKotCounter2_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                GridKeyDown(sender, e);
            }
            catch (Exception ec)
            {
                DataAccessClass.SendExcepToDB(ec);
            }

        }
        private void dgvKotCounter2_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            try
            {

                GridEditingControlShownig(sender, e);
            }
            catch (Exception ex)
            {
                DataAccessClass.SendExcepToDB(ex);
                MessageBox.Show(ex.Message);
            }

        }

        private void dgvKotCounter2_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                GridCellValueChanged(sender, e);
            }
            catch (Exception ee)
            {
                DataAccessClass.SendExcepToDB(ee);
                MessageBox.Show(ee.Message);
            }

        }
        /// <summary>
        /// Does the same as the counter-1 CellEnter handler, using this grid's column names
        /// "uomDesc2" and "TaxableAmt2".
        /// </summary>
        private void dgvKotCounter2_CellEnter(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                if (dgvKotCounter2.Columns[e.ColumnIndex].Name == "uomDesc2")
                {
                    SendKeys.Send("{TAB}");
                }
                else
                    if (dgvKotCounter2.Columns[e.ColumnIndex].Name == "TaxableAmt2")
                {
                    PrintKotOnEnter();
                }
            }
            catch (Exception e1)
            {
                DataAccessClass.SendExcepToDB(e1);
            }
        }
        /// <summary>
        /// Row or column indices outside the grid are ignored without an exception.
        /// </summary>
        private void dgvKotCounter2_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
            try
            {
                if (e.RowIndex < 0 || e.ColumnIndex < 0 ||
                   e.RowIndex >= dgvKotCounter2.Rows.Count ||
                   e.ColumnIndex >= dgvKotCounter2.Columns.Count)
                {
                    e.ThrowException = false;
                    return;
                }

                // If a combo-box cell holds a value that is not in its column's item list, the
                // value is added to the list and the error is suppressed, so the cell keeps its
                // value. Any other data error keeps its default ThrowException setting.
                if (e.Exception.Message == "DataGridViewComboBoxCell value is not valid.")
                {
                    var value = dgvKotCounter2.Rows[e.RowIndex].Cells[e.ColumnIndex].Value;
                    var col = (DataGridViewComboBoxColumn)dgvKotCounter2.Columns[e.ColumnIndex];
                    if (!col.Items.Contains(value))
                    {
                        col.Items.Add(value);
                        e.ThrowException = false;
                    }
                }
            }
            catch (Exception ex)
            {
                // Failures inside this handler are logged silently, so nothing is raised from the
                // error event itself.
                BillingSafe.LogSilent(ex, "BillGenerationDirect.Counter2DataError");
            }
        }
        #endregion
        #region ===============================Row Changed Event for Rage Handling ==========================
        /// <summary>
        /// Totals are recomputed on every row state change, including selection changes, so
        /// sumOfGridColumn runs often.
        /// </summary>
        private void dgvKotCounter2_RowStateChanged(object sender, DataGridViewRowStateChangedEventArgs e)
        {
            try
            {
                sumOfGridColumn();
            }
            catch (Exception ex)
            {
                DataAccessClass.SendExcepToDB(ex);
                MessageBox.Show(ex.Message);
            }

        }
        #endregion
        #region =========================Counter Change Event  ================================
        /// <summary>
        /// Enter moves focus to dgvCounter, which is whichever grid the barcode box last chose. It
        /// may not match the counter currently selected in the combo box.
        /// </summary>
        private void cbCounterNo_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                dgvCounter.Select();

            }

        }
        #endregion
        #region =========Row  Add Event for making row deleteable and for invalid value error handler========
        private void dgvKotCounter1_RowsAdded(object sender, DataGridViewRowsAddedEventArgs e)
        {
           

        }
        private void dgvKotCounter2_RowsAdded(object sender, DataGridViewRowsAddedEventArgs e)
        {
            
        }
        #endregion
        #region =========================Barcode Scanner==================================
        /// <summary>
        /// Runs on every change to the barcode text, including each typed character and the resets
        /// made by the lookup method. It first points dgvCounter at the counter-2 grid when the
        /// counter text is exactly "2", and at the counter-1 grid otherwise.
        /// </summary>
        private void txtbarcode_TextChanged(object sender, EventArgs e)
        {
            try
            {
                if (cbCounterNo.Text == "2")
                {
                    dgvCounter = dgvKotCounter2;
                }
                else
                { dgvCounter = dgvKotCounter1; }
               
                // In barcode mode the lookup returns early for text shorter than 5 characters, so
                // partial typing adds nothing to the grid.
                AddItemsInGridOnBarTextChange("", true, false, dgvCounter);

                // With the ScanAndSave setting equal to "True", the bill is saved after any text
                // change once the final amount label is not "0".
                if (ScanAndSave == "True")
                {
                    if (lblFinalamt.Text != "0")
                    {
                        btnSave.PerformClick();
                    }
                }
                txtbarcode.Focus();
            }
            catch (Exception ex)
            {
                DataAccessClass.SendExcepToDB(ex);
            }
        }
        /// <summary>
        /// Enter on an empty box or on "+" finishes the bill. The save button turns orange, and if
        /// MaxBillDate allows it, GenerateBill runs while btnSaveClicked is true. The button colour
        /// is then restored.
        /// </summary>
        private void txtbarcode_KeyDown(object sender, KeyEventArgs e)
        {

            if (txtbarcode.Text == string.Empty || txtbarcode.Text == "+")
            {
                if (e.KeyCode == Keys.Return)
                {
                    btnSave.BackColor = Color.Orange;
                    if (MaxBillDate() == true)
                    {
                        btnSaveClicked = true;
                       
                        GenerateBill();
                        btnSaveClicked=false;
                    }
                    objdal.BgColorButtonOnLeave(btnSave);
                }
            }
            else
            {
                // Enter on any other text looks the text up as a short item code, in the grid that
                // dgvCounter last pointed to.
                if (e.KeyCode == Keys.Return)
                {
                    query = " AND GoodsCode=N'" + this.txtbarcode.Text.Replace("'", "''") + "' ";
                    AddItemsInGridOnBarTextChange(query, false, true, dgvCounter);

                    txtbarcode.Focus();
                }
            }
        }
        /// <summary>
        /// The SQL is rebuilt from scratch here: a base query for products with Flag='A', plus one
        /// filter chosen by the mode flags. In item-code mode the text must have 1 to 4 characters;
        /// in barcode mode it must have 5 or more. Anything else returns with no change.
        /// </summary>
        private void AddItemsInGridOnBarTextChange(string Query, bool IsBarcode, bool IsSrNo, DataGridView gridName)
        {
            try
            {
                query = "select goodsCode,ItemCode, ShortName,Itemname,UomDesc,CatagoryName,CounterRate,CounterName from ProductDtls  where  Flag='A'";
               
                if (IsSrNo)
                {
                    string EnterCode = txtbarcode.Text;
                    if (EnterCode.Length >= 1 && EnterCode.Length <= 4)
                    {
                        query = query + " AND ItemCode=N'" + txtbarcode.Text.Replace("'", "''") + "' ";
                    }
                    else
                        return;
                }
                else if (IsBarcode)
                {
                    string EnterBarcode = txtbarcode.Text;
                    if (EnterBarcode.Length >= 5)
                    {
                        query = query + " AND Barcode=N'" + txtbarcode.Text.Replace("'", "''") + "'  ";


                        // The print and save barcodes only take effect once the grid has more than
                        // one row and the final amount is above zero. The box is cleared after the
                        // click, and the clear raises TextChanged again, which ends at the length
                        // check.
                        if (gridName.Rows.Count > 1)
                        {
                            if (Convert.ToDouble(lblFinalamt.Text) > 0)
                            {
                                if (BarcodeForPrintBill == EnterBarcode )
                                {
                                    btnGenerateBill.PerformClick();
                                    txtbarcode.Text = "";
                                    return;
                                }
                                else

                                {
                                    if (BarcodeForSaveBill == EnterBarcode)
                                    {
                                        btnSave.PerformClick();
                                        txtbarcode.Text = "";
                                        return;
                                    }
                                }
                            }
                        }
                    }
                    else
                        return;

                }
                else
                    return;

                // Only the first matching product row is used.
                dt = objdal.GetDataTable(query);
                if (dt.Rows.Count > 0)
                {
                    double Rate = 0;
                    double total = 0;
                    string ItemCode = "";
                    string GoodsCode = "";
                    string Desc = "";
                    string Catagory = "";
                    string CounterName = "";


                    // The counter rate is rounded to two decimals, and the quantity is always 1,
                    // so the subtotal equals the rate. For example, a rate of 45.678 becomes 45.68
                    // for both Rate and SubTotal.
                    Rate = Math.Round(Convert.ToDouble(dt.Rows[0]["CounterRate"]), 2);
                    ItemCode = dt.Rows[0]["ItemCode"].ToString();
                    Desc = dt.Rows[0]["uomDesc"].ToString();
                    total = Rate * 1;
                    // The GoodsCode column keys the rate lookup below, while ItemCode is what goes
                    // into the grid.
                    GoodsCode = dt.Rows[0]["GoodsCode"].ToString();
                    Catagory = dt.Rows[0]["CatagoryName"].ToString();
                    CounterName = dt.Rows[0]["CounterName"].ToString();
                    DataTable dt2 = new DataTable();
                    // The rate-master rows are ordered by DefaultUom descending, so the default
                    // unit comes first. Its UnitName is cast to float for the UOM column.
                    str = "select CAST( um.UnitName AS FLOAT) AS UnitName from ratemaster rm inner join  UnitMaster um  on um.UnitCode=rm.UnitCode where rm.GoodsCode=" + ToSqlLiteral(GoodsCode) + " ORDER BY DefaultUom DESC";
                    dt2 = objdal.GetDataTable(str);

                    // A product with no rate-master row makes Rows[0] throw. The catch block below
                    // logs that error and shows it.
                    string UOM = Convert.ToString(dt2.Rows[0]["UnitName"]);

                    string Itemname = Convert.ToString(dt.Rows[0]["Itemname"]);

                    // With at most one row, row 0 is filled. Otherwise the last row is filled. In
                    // both cases Rows.Add then appends a blank row for the next item.
                    if (gridName.Rows.Count <= 1)
                    {
                        gridName.Rows[0].Cells[ColumnItemCode].Value = ItemCode;
                        gridName.Rows[0].Cells[ColumnItemName].Value = Itemname;
                        gridName.Rows[0].Cells[ColumnUOM].Value = UOM;
                        gridName.Rows[0].Cells[ColumnDesc].Value = Desc;
                        gridName.Rows[0].Cells[ColumnQty].Value = (1);
                        gridName.Rows[0].Cells[ColumnRate].Value = Rate;
                        gridName.Rows[0].Cells[ColumnSubTotal].Value = total;
                        gridName.Rows[0].Cells[ColumnCateName].Value = Catagory;
                        gridName.Rows[0].Cells[ColumnCounterNo].Value = CounterName;
                        gridName.Rows.Add();
                    }
                    else
                    {

                        total = Rate;
                        countRow = 1;
                        if (countRow == 1)
                        {
                            rwid = gridName.Rows.Count - 1;
                            gridName.Rows[rwid].Cells[ColumnItemCode].Value = ItemCode;
                            gridName.Rows[rwid].Cells[ColumnItemName].Value = Itemname;
                            gridName.Rows[rwid].Cells[ColumnUOM].Value = UOM;
                            gridName.Rows[rwid].Cells[ColumnDesc].Value = Desc;
                            gridName.Rows[rwid].Cells[ColumnQty].Value = (1);
                            gridName.Rows[rwid].Cells[ColumnRate].Value = Rate;
                            gridName.Rows[rwid].Cells[ColumnSubTotal].Value = total;
                            gridName.Rows[rwid].Cells[ColumnCateName].Value = Catagory;
                            gridName.Rows[rwid].Cells[ColumnCounterNo].Value = CounterName;
                            gridName.Rows.Add();
                        }
                    }
                    // Scrolls so the newly filled row and the blank row after it are visible.
                    gridName.FirstDisplayedScrollingRowIndex = gridName.Rows.Count - 1;
                   

                    sumOfGridColumn();

                    // The box is reset to a single selected space. This is shorter than 5
                    // characters, so the TextChanged event it raises adds nothing.
                    if (IsSrNo)
                    {
                        txtbarcode.Text = " ";
                        txtbarcode.SelectAll();
                    }
                    if (IsBarcode)
                    {
                        // Selected like the item-code box, so the next scan replaces the space
                        // (a print or save barcode must arrive without it).
                        txtbarcode.Text = " ";
                        txtbarcode.SelectAll();
                    }
                }
            }
            catch (Exception ex)
            {
                DataAccessClass.SendExcepToDB(ex);
                MessageBox.Show(ex.Message.ToString());

            }
        }

        /// <summary>
        /// Single-quote filtering is left to the objdal helper. The query builders also double any
        /// quotes that reach them.
        /// </summary>
        private void txtbarcode_KeyPress(object sender, KeyPressEventArgs e)
        {
            objdal.KeyPressForSingleQuoteRestriction(sender, e);
        }

        /// <summary>
        /// Numeric text, which may carry surrounding whitespace or a sign, is returned unchanged
        /// and without quotes, for example " 123". Any other text becomes an N'...' literal with
        /// its single quotes doubled, so O'Neil becomes N'O''Neil'. A null becomes N''.
        /// </summary>
        private static string ToSqlLiteral(string value)
        {
            long number;
            if (long.TryParse(value, NumberStyles.AllowLeadingWhite | NumberStyles.AllowTrailingWhite | NumberStyles.AllowLeadingSign, CultureInfo.InvariantCulture, out number))
            {
                return value;
            }
            return "N'" + (value ?? string.Empty).Replace("'", "''") + "'";
        }
        #endregion

        /// <summary>
        /// Disposes the designer's components container only when called with disposing true, then
        /// lets the base Form release its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
