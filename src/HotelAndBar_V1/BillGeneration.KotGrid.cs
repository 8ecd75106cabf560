/*
 * Handles the billing form's keyboard shortcuts and the KOT entry grid, where a kitchen order is
 * typed row by row. ProcessCmdKey maps key combinations to highlighting fields, clicking buttons,
 * table transfer, KOT and bill printing, and marking a bill as waiting for payment. The dgvKot
 * handlers resolve an item from ProductDtls and its rates when a cell is left, recompute row
 * amounts and the quantity and subtotal labels, and attach autocomplete sources and key filters to
 * each cell editor. The goodsCode field links these handlers: it is set when an item or code cell
 * is resolved, and the later UOM rate lookup and UOM suggestions read it. The EditableFinalAmount
 * flag decides whether Taxableamt is computed from rate times quantity or typed in, with the rate
 * worked back from it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using DataAccessLayer;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Printing;
using System.IO.Ports;
using System.Security.Cryptography;
using HotelAndBar_V1;
using System.Diagnostics;
using System.Collections.Concurrent;

namespace HotelAndBar_V1
{
    public partial class BillGeneration : Form
    {       
        /// <summary>
        /// Every shortcut test is a separate if rather than else-if, so each key is checked against
        /// all branches. Only F7 returns early. Every other key, including keys handled here and
        /// keys that threw, still reaches base.ProcessCmdKey at the end, so normal key processing
        /// also runs.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {

            // An exception from any branch lands in the outer catch, which logs it and shows a
            // message chosen by the key that was being handled.
            try
            {
                // The Ctrl/Alt letter shortcuts from here to R only colour a field yellow and move
                // focus to it. Nothing in this method resets that colour.
                if (keyData == (Keys.Control | Keys.G) || keyData == (Keys.Alt | Keys.G))
                {
                    cbGstSlab.BackColor = Color.Yellow;
                    cbGstSlab.Select();
                }

                // Only Ctrl+T is tested here, and it moves focus without the yellow highlight the
                // other field shortcuts use.
                if (keyData == (Keys.Control | Keys.T))
                {
                    txtTableNo.Focus();   
                }
                
                if (keyData == (Keys.Control | Keys.Y) || keyData == (Keys.Alt | Keys.Y))
                {
                    cbBIllType.BackColor = Color.Yellow;
                    cbBIllType.Focus();
                }

                if (keyData == (Keys.Control | Keys.F) || keyData == (Keys.Alt | Keys.F))
                {
                    cbBillFormat.BackColor = Color.Yellow;
                    cbBillFormat.Focus();
                }

                if (keyData == (Keys.Control | Keys.M) || keyData == (Keys.Alt | Keys.M))
                {
                    txtCustomerName.BackColor = Color.Yellow;
                    txtCustomerName.Focus();
                }

                if (keyData == (Keys.Control | Keys.I) || keyData == (Keys.Alt | Keys.I))
                {
                    txtWaiterName.BackColor = Color.Yellow;
                    txtWaiterName.Focus();
                }

                if (keyData == (Keys.Control | Keys.O) || keyData == (Keys.Alt | Keys.O))
                {
                    txtCustomerPhone.BackColor = Color.Yellow;
                    txtCustomerPhone.Focus();
                }

                if (keyData == (Keys.Control | Keys.R) || keyData == (Keys.Alt | Keys.R))
                {
                    txtaddress.BackColor = Color.Yellow;
                    txtaddress.Focus();
                }

                //for counter invoice
                if (keyData == (Keys.Control | Keys.U) || keyData == (Keys.Alt | Keys.U))
                {
                    // Both Ctrl+U and Alt+U colour the counter-invoice button, but only Ctrl+U
                    // clicks it here.
                    btnCounterInvoice.BackColor = Color.Orange;
                    if (keyData == (Keys.Control | Keys.U))
                    {
                        btnCounterInvoice.PerformClick();
                    }

                }

                //for bill search
                if (keyData == (Keys.Alt | Keys.B))
                {
                    // Alt+B only colours the bill-search button. Nothing is clicked in this
                    // method.
                    btnBillSearch.BackColor = Color.Orange;
                }

                //for discount
                if (keyData == (Keys.Alt | Keys.D))
                {
                    // Alt+D only colours the discount pop-up button, in the same way as Alt+B.
                    btnPopUp.BackColor = Color.Orange;
                }

                // F2 cancels the KOT through the button's click handler. If that throws, the outer
                // catch reports a printer problem and clears the grid.
                if (keyData == (Keys.F2))// for cancel KOT
                {
                    btnCancelKot.PerformClick();
                }
                //for transfer table
                if (keyData == Keys.F8)
                {
                    // This inner try logs transfer failures itself, so the outer catch and its
                    // key-specific messages are not reached for F8.
                    try
                    {                                               
                        // A transfer needs a table number in the box. With an empty box F8 does
                        // nothing.
                        if (txtTableNo.Text != string.Empty)
                        {
                            TableTransfer TableTransfer = new TableTransfer();
                            // The transfer dialog is given a fixed 752×450 size, a normal window
                            // state and a centred position before it is shown.
                            TableTransfer.Size = new Size(752, 450);TableTransfer.WindowState = FormWindowState.Normal;
                            TableTransfer.StartPosition = FormStartPosition.CenterScreen;

                            // The dialog receives the current bill number as text and the table
                            // being moved from.
                            TableTransfer.billno = BillNo.ToString();
                            TableTransfer.txtOldTable.Text = txtTableNo.Text;

                            // The table lists are refreshed and tableno is cleared only when the
                            // dialog closes with a result other than OK. An OK result leaves them
                            // as they were.
                            DialogResult dr = TableTransfer.ShowDialog();
                            if (dr != DialogResult.OK)
                            {
                                RunningTable();
                                FreeTable();
                                tableno = "";
                            }
                            // Forms shown with ShowDialog are not disposed when closed, so the
                            // dialog is disposed explicitly here.
                            TableTransfer.Dispose();
                        }
                       
                    }
                    catch (Exception e)
                    {
                        DataAccessClass.SendExcepToDB(e);
                    }
                }


                // CheckKotAll is true only while kotPrintableItems decides whether there is
                // anything to print and DVPrintKot prints it. It is set back to false afterwards.
                if (keyData == (Keys.Control | Keys.C))
                {
                    CheckKotAll = true;
                    if (kotPrintableItems())
                    {
                        DVPrintKot.Print();
                    }
                    CheckKotAll = false;
                }

                if (keyData == Keys.F9)
                {

                    // F9 needs both a table number and a positive BillNo, which a running table
                    // supplies. Otherwise the user is told to pick a running table.
                    if ((txtTableNo.Text.Trim() != string.Empty) && BillNo > 0)// for save collectively in Bill
                    {
                        // Three outcomes: Yes prints the bill, No only marks it as waiting for
                        // payment, and Cancel matches neither string and leaves everything
                        // unchanged.
                        DialogResult result = MessageBox.Show("Are you sure you want to Print?\nPress Yes to Print.\nPress No to Save.\nPress Cancel to return.", "", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);

                        if (result.ToString() == "Yes")
                        {
                            // F9Pressed and _Line are set before printing so the page handler
                            // starts from the first line. A new PrintDocument is wired to
                            // DVPrintDocument_PrintPage, and StandardPrintController prints
                            // without the progress dialog.
                            F9Pressed = "Yes";
                            _Line = 0;
                            System.Drawing.Printing.PrintDocument dgvpd = new System.Drawing.Printing.PrintDocument();
                            dgvpd.PrintPage += new PrintPageEventHandler(DVPrintDocument_PrintPage);
                            dgvpd.PrintController = new System.Drawing.Printing.StandardPrintController();
                            dgvpd.Print();
                            // After printing, the KOT grid is emptied, the New button resets the
                            // form, the table is marked paid and tableno is cleared, in that
                            // order.
                            dgvKot.Rows.Clear();
                            btnNew.PerformClick();
                            PaidTable();
                            tableno = "";
                        }
                        else if (result.ToString() == "No")
                        {
                            // The bill row is found by date (style 103, day/month/year), id and
                            // table number, and gets WaitForPayment=1 plus the text in
                            // UpdateUserIdDtTime. Quotes in the table number are doubled, so A'1
                            // is sent as N'A''1'.
                            str = "UPDATE BILL SET WaitForPayment=1 " + DataAccessClass.UpdateUserIdDtTime + " WHERE billdate=CONVERT(DATETIME,'" + BillTimeDate + "',103) AND billid='" + BillNo + "' AND TableNo=N'" + txtTableNo.Text.Trim().Replace("'", "''") + "'";
                            objdal.InsertUpdateDeleteData(str);
                            dgvKot.Rows.Clear();
                            btnNew.PerformClick();
                            PaidTable();
                            tableno = "";
                        }
                    }
                    else
                    {
                        // Shown when F9 is pressed with no table number or with BillNo of zero or
                        // less.
                        MessageBox.Show("Please Click on running table then print bill");
                    }
                }

                // F10 colours the Print KOT button and runs its click handler. If that throws, the
                // outer catch clears the grid and zeroes the quantity and subtotal labels.
                if (keyData == Keys.F10)// for Print KOT
                {
                    btnPrintKot.BackColor = Color.Orange;
                    btnPrintKot.PerformClick();
                }

                // F11 colours the KOT-without-print button and runs its click handler.
                if (keyData == Keys.F11)//for KOT without print
                {
                    btnKotWithoutPrint.BackColor = Color.Orange;
                    btnKotWithoutPrint.PerformClick();
                }

                // F5 calls GenerateBill directly rather than clicking the button. Only the
                // button's colour is changed.
                if (keyData == Keys.F5)//For Bill Generation
                {
                    btnGenerateBill.BackColor = Color.Orange;
                    GenerateBill();
                }                

                // F6 colours the Save button and runs its click handler.
                if (keyData == Keys.F6)//For SAVE
                {
                    btnSave.BackColor = Color.Orange;
                    btnSave.PerformClick();
                }

                // Returning true marks F7 as handled. This branch skips base.ProcessCmdKey, so no
                // other handling of the key runs.
                if (keyData == Keys.F7)//For Cancel
                {
                    MessageBox.Show(
                        "⚠ WARNING ⚠\n\n" +
                        "Bill cancellation via shortcut key is DISABLED.\n\n" +
                        "This is your 1st WARNING.\n\n" +
                        "Contact Administrator for bill cancellation.",
                        "⚠ ACCESS DENIED ⚠",
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Warning
                    );
                    return true; // BLOCKED - Returns TRUE to prevent execution
                }

                // Escape moves focus back to the table search box.
                if (keyData == Keys.Escape)// To head on search table text box
                {
                    txtTableNo.Focus();
                }

                // F1 works only when ShowSectionTable is the exact string "True". It toggles
                // between the table panel and the item controls.
                if (keyData == Keys.F1)//For Table Details
                {
                    if (ShowSectionTable == "True")
                    {
                        // Hiding the table panel reloads the running tables. Showing it loads
                        // running or waiting-for-payment tables first, then swaps the panels.
                        if (pnlGUI_Table.Visible)
                        {
                            pnlGUI_Table.Visible = false; 
                            panelItemControls.Visible = true;
                            RunningTable();
                        }
                        else
                        {                            
                            RunningOrWaitingForPaymentTable();
                            pnlGUI_Table.Visible = true; panelItemControls.Visible = false;                            
                        }
                        // On either toggle, the merge grid and its amount and quantity labels are
                        // reset.
                        gvMergeMultiTable.Rows.Clear();
                        pnlGuiLabelSumAmt.Text = "0"; pnlGuiLabelSumQty.Text = "0";                        
                    }
                }


                // Alt+N only colours the New button.
                if (keyData == (Keys.N | Keys.Alt))// To head on New lick button
                {
                    btnNew.BackColor = Color.Orange;
                }

                // Alt+E only colours the transfer-KOT button.
                if (keyData == (Keys.E | Keys.Alt))// To head on transfer KOT
                {
                    btnTransferKot.BackColor = Color.Orange;
                }

                // F12 sets FlagCounter and opens a counter billing form as a non-modal child of
                // this form's MDI parent. It then refreshes the highest bill number and restores
                // the counter button's colour.
                if (keyData == Keys.F12)// To GO Counter Billing
                {
                    FlagCounter = "CounterInvoice";
                    BillGenerationDirect BillGenerationDirect = new BillGenerationDirect();
                    BillGenerationDirect.MdiParent = this.ParentForm;
                    BillGenerationDirect.Show();
                    BindMaxBillNo();
                    objdal.BgColorButtonOnLeave(btnCounterInvoice);
                }

                
            }
            catch (Exception e)
            {
                // The exception is logged first. The key being handled then picks a follow-up
                // message and cleanup: F2 and F9 clear the grid, F10 also zeroes the labels, and
                // F5 clears all fields.
                DataAccessClass.SendExcepToDB(e);

                if (keyData == Keys.F2)
                {
                    MessageBox.Show("Printer either off or not connected. KOT return successfully.");
                    dgvKot.Rows.Clear();
                }

                if (keyData == Keys.F9)
                {
                    MessageBox.Show("Printer either off or not connected. Check KOT not print.");
                    dgvKot.Rows.Clear();
                }

                if (keyData == Keys.F10)
                {
                    MessageBox.Show("Printer either off or not connected. KOT added successfully.");
                    dgvKot.Rows.Clear();
                    lblTotQty.Text = "0";
                    lblSubTotal.Text = "0";
                }

                if (keyData == Keys.F5)
                {
                    MessageBox.Show("Printer either off or not connected. Bill saved successfully.");
                    clearField();
                    clearAllField();
                }

                // Whatever the key, the exception message and its stack trace are then shown in
                // two separate boxes.
                MessageBox.Show(e.Message);
                MessageBox.Show(e.StackTrace);

                // Totals are recomputed so the labels match whatever the grid holds after the
                // cleanup above.
                sumOfGridColumn2();
                GetTotalSalesAmt();
            }
            // Reached by every key except F7, including keys already handled above, so the default
            // processing also runs.
            return base.ProcessCmdKey(ref msg, keyData);
        }

        /// <summary>
        /// Enter prints the KOT through PrintKotOnEnter. Delete removes the row holding the current
        /// cell. Any exception, such as a missing current cell or an attempt to remove the
        /// uncommitted new row, is only logged.
        /// </summary>
        private void dgvKot_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)// for key functions uses in grid view
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    PrintKotOnEnter();
                }
                else if (e.KeyCode == Keys.Delete)
                {
                    int rowIndex = dgvKot.CurrentCell.RowIndex;
                    if (rowIndex > -1)
                    {
                        dgvKot.Rows.RemoveAt(rowIndex);

                        dgvKot.Refresh();
                        // Once the grid has no rows left, focus returns to the table box so the
                        // next order starts there.
                        if (dgvKot.Rows.Count == 0)
                        {
                            txtTableNo.Focus();
                        }                        
                    }
                }                
            }
            catch(Exception ex)
            {
                DataAccessClass.SendExcepToDB(ex);
            }
        }

        /// <summary>
        /// Names the dgvCboColumn combo column "UNIT" and appends it to the KOT grid. Adding a
        /// column that already belongs to a grid throws, and that exception is only logged.
        /// </summary>
        private void BindGridComboBox()
        {
            try
            {
                dgvCboColumn.Name = "UNIT";
                dgvKot.Columns.Add(dgvCboColumn);
            }
            catch (Exception ex)
            {
                DataAccessClass.SendExcepToDB(ex);
            }
        }



        /// <summary>
        /// Returns the largest numeric UOM among bill-detail rows with the same item name, as text,
        /// or an empty string when no row matches or all values are zero or below. Rows with UOM
        /// 0.5, 1 and "abc" give "1", because "abc" fails to parse and counts as 0.
        /// </summary>
        private string DefaultUomOnExistingBill(string StrItemName)
        {
            string ret = "";
            double maxUom = 0;
            foreach (DataGridViewRow saveRow in dgvbilldtls.Rows)
            {
                if (saveRow.IsNewRow) { continue; }

                if (StrItemName == DataAccessLayer.BillingSafe.CellText(saveRow, "dgvbilldtlsItemName", "")){
                    double rowUom = 0;
                    double.TryParse(DataAccessLayer.BillingSafe.CellText(saveRow, "dgvbilldtlsUom", ""), out rowUom);
                    if (maxUom < rowUom) { maxUom = rowUom; }
                }
            }

            if (maxUom > 0)
            {
                ret=Convert.ToString(maxUom);
            }
            return ret;          
        }
       
        /// <summary>
        /// Runs when a grid cell loses focus. It fills or recalculates the row according to the
        /// column being left, then refreshes totals. Errors are logged and their stack trace is
        /// shown.
        /// </summary>
        private void dgvKot_CellLeave(object sender, DataGridViewCellEventArgs e)
        {
            try
            {

                string itemName = "";
                string catname = "";
                string isactAsBar = "";

                // Returns early for header or out-of-range indices, or when there is no current
                // cell, so every later indexer gets valid coordinates.
                if (!(dgvKot != null &&e.RowIndex >= 0 &&e.ColumnIndex >= 0 &&e.RowIndex < dgvKot.Rows.Count &&e.ColumnIndex < dgvKot.Columns.Count) || dgvKot.CurrentCell == null){return;}
                var cell = dgvKot[e.ColumnIndex, e.RowIndex];

                DataTable dtRate = null;
                // EditableAmtFlag is reset on every leave. Only the Taxableamt branch sets it back
                // to "True".
                EditableAmtFlag = "False";

                // Taxableamt can be edited only when EditableFinalAmount is "True". Otherwise the
                // column is read-only and the amount always comes from rate times quantity.
                String[] readoncol = { "Taxableamt" };
                // A click in the bill-detail grid sets dgvbilldtlsCellClick. While it is set, this
                // leave does no lookup, and the else branch below only clears the flag.
                if (dgvbilldtlsCellClick == false)
                {
                    if (EditableFinalAmount == "True")
                    {
                        objdal.GridColumnReadOnlyFalse(dgvKot, readoncol);
                    }
                    else
                    {
                        objdal.GridColumnReadOnlyTrue(dgvKot, readoncol);
                    }

                    if (cell.OwningColumn.Name == "SrNo" || cell.OwningColumn.Name == "ItemName")
                    {
                        // EditedFormattedValue is read because the text being typed may not yet be
                        // committed to Value when the cell is left.
                        string searchby = dgvKot.CurrentCell.EditedFormattedValue.ToString();

                        if (!(searchby.Equals("")))
                        {
                            // dt is a shared field, so it is cleared before this lookup refills
                            // it.
                            dt.Clear();                           
                            if (cell.OwningColumn.Name == "ItemName")
                            {
                                // The item-name column matches on name or short name, and the code
                                // column matches on item code or barcode. Quotes are doubled in
                                // both.
                                ItemnameOrCode = "ItemName=N'" + searchby.Replace("'", "''") + "' OR ShortName=N'" + searchby.Replace("'", "''") + "'";
                            }else if(cell.OwningColumn.Name == "SrNo")
                            {
                                ItemnameOrCode = "ItemCode=N'" + searchby.Replace("'", "''") + "' OR Barcode=N'" + searchby.Replace("'", "''") + "'";
                            }

                            str = "select goodsCode,ItemCode, ShortName,Itemname,UomDesc,CatagoryName,CounterRate,GstRate from ProductDtls  where "
                                  + ItemnameOrCode + " and Flag='A'";
                            // Only active products (Flag='A') are searched. When several match,
                            // only the first row is used.
                            dt = objdal.GetDataTable(str);

                            if (dt.Rows.Count > 0)
                            {
                                dgvKot["SrNo", e.RowIndex].Value = dt.Rows[0]["ItemCode"].ToString();
                                itemName = dt.Rows[0]["Itemname"].ToString();
                                // goodsCode is stored on the form, not the row. The UOM branch and
                                // addUom read it later, so a row's item must be resolved before
                                // its UOM is edited.
                                goodsCode = Convert.ToInt32(dt.Rows[0]["goodsCode"]);                                
                                catname = Convert.ToString(dt.Rows[0]["CatagoryName"]);
                                dgvKot["CatNameKot", e.RowIndex].Value = catname;
                                
                                // The default unit comes first because of ORDER BY DefaultUom
                                // DESC. Unit names are cast to FLOAT, so units are numeric sizes.
                                str = "select CAST( um.UnitName AS FLOAT) AS UnitName,rate from ratemaster rm inner join  UnitMaster um  on um.UnitCode=rm.UnitCode where rm.GoodsCode=" + goodsCode.ToString() + " ORDER BY DefaultUom DESC";
                                dtRate = objdal.GetDataTable(str);

                                // With no rate rows the method returns at once. The row keeps its
                                // code and category but gets no name, rate, quantity or UOM, and
                                // totals are not refreshed.
                                if (!DataAccessLayer.BillingSafe.HasRows(dtRate))
                                {
                                    DataAccessLayer.BillingErrorLogger.LogMessage("No rate rows found for goodsCode=" + goodsCode.ToString(), "BillGeneration.GridCellLeave");
                                    return;
                                }

                                // The rate shown is the default unit's rate, and a blank quantity
                                // becomes 1, so a new line starts as one default unit.
                                dgvKot["mrp", e.RowIndex].Value = Convert.ToString(Convert.ToDouble(dtRate.Rows[0]["rate"]));
                                dgvKot["ItemName", e.RowIndex].Value = itemName;
                                
                                if (Convert.ToString(dgvKot["Qty", e.RowIndex].Value) == string.Empty)
                                {
                                    dgvKot["Qty", e.RowIndex].Value = 1;
                                }

                                dgvKot["GST", e.RowIndex].Value = dt.Rows[0]["GstRate"].ToString();

                                dgvKot["uomDesc", e.RowIndex].Value = Convert.ToString(dt.Rows[0]["UomDesc"]);
                            }

                            else
                            {
                                // When no product matches, only the unit description is cleared.
                                // Other cells keep what was typed.
                                dgvKot["uomDesc", e.RowIndex].Value = "";
                            }

                        }
                        // Runs even when the search text was empty, so leaving a blank item cell
                        // still refreshes totals.
                        sumOfGridColumn();
                        // A unit already used for this item in the bill takes priority over the
                        // rate table's default. If the bill holds the item at 0.5 and 1, the row
                        // gets 1 whatever the default unit is.
                        string defaultUom = DefaultUomOnExistingBill(itemName);
                        if (defaultUom != string.Empty)
                        {
                            dgvKot["UOM", e.RowIndex].Value = defaultUom;
                        }
                        else
                        {
                            if(DataAccessLayer.BillingSafe.HasRows(dtRate))
                            {
                                dgvKot["UOM", e.RowIndex].Value = Convert.ToString(dtRate.Rows[0]["Unitname"]);
                            }
                        }

                    }
                    else if (cell.OwningColumn.Name == "mrp")
                    {
                        // Leaving the rate cell recomputes the amount as rate times quantity
                        // rounded to 2 places, for example 45.5 × 3 = 136.5. A zero rate leaves
                        // the amount unchanged.
                        string mrp = dgvKot.CurrentCell.EditedFormattedValue.ToString();

                        if (!(mrp.Equals("")))
                        {
                            double rate = Convert.ToDouble(dgvKot.CurrentCell.EditedFormattedValue);
                            if (!(rate.Equals(null)) && !(rate.Equals(0d)))
                            {
                                dgvKot["Taxableamt", e.RowIndex].Value = Math.Round(rate * Convert.ToDouble(dgvKot["Qty", e.RowIndex].Value), 2);
                                sumOfGridColumn();
                            }
                        }
                    }
                    else if (cell.OwningColumn.Name == "UOM")
                    {
                        string uom = dgvKot.CurrentCell.EditedFormattedValue.ToString();

                        if (!(uom.Equals("")))
                        {
                            // The category is looked up from the form's goodsCode, which is the
                            // last item resolved, and ActAsBar is then read from that category.
                            str = "select CatagoryName from ProductDtls  where GoodsCode=" + goodsCode.ToString() + " and Flag='A'";
                            catname = clsUti.getvalue(str);
                            str = "Select ActAsBar from CategoryMaster where Catname=N'" + Convert.ToString(catname).Replace("'", "''") + "'";
                            isactAsBar = clsUti.getvalue(str);

                            double rate1 = 0;// to get rate from rate master as per goods code
                            // Finds the rate or rates stored for the typed unit of the current
                            // goods code.
                            str = "select rate from RateMaster r inner join UnitMaster u on u.UnitCode=r.UnitCode where UnitName=N'" + uom.Replace("'", "''") + "' and GoodsCode=" + goodsCode.ToString() + " ";
                            DataTable dtrate = objdal.GetDataTable(str);

                            if (dtrate.Rows.Count > 0)
                            {
                                // Bar categories always take the first matching rate without
                                // asking the user.
                                if (isactAsBar == "True")
                                {
                                    rate1 = Convert.ToDouble(dtrate.Rows[0]["rate"]);
                                    dgvKot["mrp", e.RowIndex].Value = rate1;
                                    dgvKot["Taxableamt", e.RowIndex].Value = Math.Round(Convert.ToDouble(dgvKot["Qty", e.RowIndex].Value) * rate1, 2);

                                }
                                else
                                {
                                    // When the unit has several rates and PopupFlag is not "True",
                                    // RatePopup opens. rate1 is then read from
                                    // DataAccessClass.ItemRate after the dialog closes, whatever
                                    // its result.
                                    if (dtrate.Rows.Count > 1)
                                    {
                                        if (PopupFlag != "True")
                                        {
                                            RatePopup RatePopup = new RatePopup(uom, goodsCode.ToString());

                                            DialogResult dr = RatePopup.ShowDialog();
                                            if (dr != DialogResult.OK)
                                            {
                                                rate1 = DataAccessClass.ItemRate;
                                            }
                                            RatePopup.Dispose();
                                            rate1 = DataAccessClass.ItemRate;

                                        }
                                        else
                                        {
                                            // With the popup turned off, the first of the several
                                            // rates is used.
                                            rate1 = Convert.ToDouble(dtrate.Rows[0]["rate"]);
                                        }

                                        // The chosen rate replaces the row's rate, and the amount
                                        // becomes quantity times rate rounded to 2 places.
                                        dgvKot["mrp", e.RowIndex].Value = rate1;
                                        dgvKot["Taxableamt", e.RowIndex].Value = Math.Round(Convert.ToDouble(dgvKot["Qty", e.RowIndex].Value) * rate1, 2);

                                    }
                                    else
                                    {
                                        // A single rate for the unit is applied directly, in the
                                        // same way as for bar items.
                                        rate1 = Convert.ToDouble(dtrate.Rows[0]["rate"]);
                                        dgvKot["mrp", e.RowIndex].Value = rate1;
                                        dgvKot["Taxableamt", e.RowIndex].Value = Math.Round(Convert.ToDouble(dgvKot["Qty", e.RowIndex].Value) * rate1, 2);
                                    }
                                }
                            }
                            // Totals are refreshed even when no rate exists for the typed unit. In
                            // that case the row keeps its previous rate and amount.
                            sumOfGridColumn();


                        }
                    }
                    else if (cell.OwningColumn.Name == "Qty")
                    {
                        // Leaving the quantity cell recomputes the amount only when the quantity
                        // is non-zero and the row has a rate. Quantity 2 at rate 120.25 gives
                        // 240.5.
                        string qty = dgvKot.CurrentCell.EditedFormattedValue.ToString();


                        if (!(qty.Equals("")))
                        {
                            double enteredQty = Convert.ToDouble(dgvKot.CurrentCell.EditedFormattedValue);

                            if (!(enteredQty.Equals(""))&&!(enteredQty.Equals(0d)) && Convert.ToString(dgvKot["mrp", e.RowIndex].Value) != "")
                            {
                                dgvKot["Taxableamt", e.RowIndex].Value = Math.Round(Convert.ToDouble(dgvKot["mrp", e.RowIndex].Value) * enteredQty, 2);
                                sumOfGridColumn();

                            }

                        }
                    }
                    else if (cell.OwningColumn.Name == "Taxableamt")// to calculate final amt in column Text(Taxableamt) unedited if not d.gv. com. val
                    {
                        // With editable final amounts, the typed amount is kept and the rate is
                        // worked back from it. An amount of 250 on quantity 3 gives rate 83.33 and
                        // amount 250.
                        if (EditableFinalAmount == "True")
                        {
                            string rowItemName = Convert.ToString(dgvKot["ItemName", e.RowIndex].Value);

                            if (rowItemName != string.Empty && rowItemName != "")
                            {                              
                                double Amt = Convert.ToDouble(dgvKot.CurrentCell.EditedFormattedValue);
                                // Marks that the amount was typed in, for code that reads
                                // EditableAmtFlag.
                                EditableAmtFlag = "True";
                                if (Convert.ToString(dgvKot["ItemName", e.RowIndex].Value) != string.Empty &&
                                    Convert.ToString(dgvKot["mrp", e.RowIndex].Value) != string.Empty &&
                                    dgvKot["GST", e.RowIndex].Value != null && dgvKot["Taxableamt", e.RowIndex].Value != null)
                                {
                                    double rowQty = Convert.ToDouble(dgvKot["Qty", e.RowIndex].Value);

                                    dgvKot["mrp", e.RowIndex].Value = Math.Round(Amt / rowQty, 2);
                                    dgvKot["Taxableamt", e.RowIndex].Value = Math.Round(Amt, 2);

                                    // This path uses the editable-amount variant of the totals
                                    // routine instead of sumOfGridColumn.
                                    sumOfGridColumnForEditableFinalAmt();

                                }
                            }
                        }
                    }
                    else
                    {
                        dgvbilldtlsCellClick = false;
                    }

                }
                else
                {
                    // Leaving a cell right after a bill-detail click does nothing except clear the
                    // flag, and only when the grid has more than one row.
                    if (dgvKot.Rows.Count > 1)
                    {
                        dgvbilldtlsCellClick = false;
                    }

                }
            }
            catch (Exception ex)
            {
                DataAccessClass.SendExcepToDB(ex);

                MessageBox.Show(ex.StackTrace);
            }
        }

        #region function for autocomplete
        /// <summary>
        /// function for autocomplete in text box
        /// </summary>
        public void addItems(AutoCompleteStringCollection col, TextBox autoText, string param)
        {
            // Builds item-name suggestions from active products: the column named by param plus
            // every ShortName aliased as itemname. The caller passes "itemname" so both tables
            // share one column, and Merge without a primary key appends the rows. Null values are
            // skipped.
            try
            {
                DataTable dtCatgMasterName = objdal.GetDataTable("Select " + param + " from ProductDtls where Flag='A'");
                DataTable dtShortNames = objdal.GetDataTable("Select ShortName as itemname from ProductDtls where Flag='A'");
                dtCatgMasterName.Merge(dtShortNames);
                foreach (DataRow dr in dtCatgMasterName.Rows)
                    if (!(dr["itemname"] is DBNull)) col.Add((String)dr["itemname"]);

            }
            catch (Exception ex)
            {
                DataAccessClass.SendExcepToDB(ex);
                MessageBox.Show(ex.ToString());
            }
            finally
            {
            }
        }

        /// <summary>
        /// function for autocomplete 
        /// </summary>
        public void addItemsCode(AutoCompleteStringCollection col, TextBox autoText, string param)// for autocomplete 
        {
            // Builds code suggestions in the same way: the param column, passed as "ItemCode", is
            // merged with barcodes aliased ItemCode. Null values are skipped.
            try
            {
                DataTable dtCatgMasterName = objdal.GetDataTable("Select " + param + " from ProductDtls where Flag='A'");
                DataTable dtBarcodes = objdal.GetDataTable("Select Barcode as ItemCode from ProductDtls where Flag='A'");

                dtCatgMasterName.Merge(dtBarcodes);
                foreach (DataRow dr in dtCatgMasterName.Rows)
                    if (!(dr["ItemCode"] is DBNull)) col.Add((String)dr["ItemCode"]);

            }
            catch (Exception ex)
            {
                DataAccessClass.SendExcepToDB(ex);
                MessageBox.Show(ex.ToString());
            }
            finally
            {
            }
        }

        #endregion
        /// <summary>
        /// Lets every key reach the item-name editor, so no input filter applies to that column.
        /// </summary>
        private void ColItemName_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = false;
        }

        /// <summary>
        /// Lets every key reach the item-code editor.
        /// </summary>
        private void ColItemCode_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = false; // Allow all characters in the ItemCode column
        }

        /// <summary>
        /// Lets every key reach the comments editor, so free text can be typed there.
        /// </summary>
        public void CellValidationForComments(object sender, KeyPressEventArgs e)
        {
            e.Handled = false;
        }
     
        /// <summary>
        /// Numeric filter for the quantity, rate and other plain cells. Enter is swallowed and
        /// Backspace passes. Digits (codes 48–57) and '.' pass, but a second '.' is refused by
        /// checking the text already in the cell. Every other character, including '-', is refused.
        /// </summary>
        public void CellValidation(object sender, KeyPressEventArgs e)// To find numeric inputs in Grid & negative buttons 
        {
            string ItemcheckforDot = dgvKot.CurrentCell.EditedFormattedValue.ToString();

            if (Convert.ToInt32(e.KeyChar) == Convert.ToInt32(Keys.Enter))
            {
                e.Handled = true;
            }
            else if (Convert.ToInt32(e.KeyChar) == Convert.ToInt32(Keys.Back))
            {
            }
            else if (!(Convert.ToInt32(e.KeyChar) < 48 || Convert.ToInt32(e.KeyChar) > 57) || Convert.ToInt32(e.KeyChar) == 46)
            {
                if (e.KeyChar == '.' && ItemcheckforDot.IndexOf('.') > -1)
                {
                    e.Handled = true;
                }
            }
            else
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// autocomplete in unit of measures as per item name
        /// </summary>
        public void addUom(AutoCompleteStringCollection col, TextBox autoUom, string param)// for autocomplete 
        {
            // Suggests only units that have a rate for the current goodsCode, so the list follows
            // the last item resolved in the grid. A null unit name throws, and the exception is
            // logged and shown.
            try
            {
                DataTable dtCatgMasterName = objdal.GetDataTable("select um.UnitName from ratemaster rm inner join  UnitMaster um  on um.UnitCode=rm.UnitCode where rm.GoodsCode=" + goodsCode.ToString());
                foreach (DataRow dr in dtCatgMasterName.Rows)
                    col.Add((String)dr["unitname"]);

            }
            catch (Exception ex)
            {
                DataAccessClass.SendExcepToDB(ex);
                MessageBox.Show(ex.ToString());
            }
            finally
            {
            }
        }
        /// <summary>
        /// Refuses the single quote in the UOM editor and lets every other key through.
        /// </summary>
        private void Uom_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = false;
            if (e.KeyChar == '\'')
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Runs each time a cell editor opens. By column it chooses an autocomplete source, which
        /// is rebuilt from the database on every open, and a key-press filter. Totals are refreshed
        /// afterwards.
        /// </summary>
        private void dgvKot_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)//For AutoComplete
        {
            try
            {
                int colIndex = dgvKot.CurrentCell.ColumnIndex;

                if (colIndex == dgvKot.Columns["ItemName"].Index)
                {
                    TextBox tb = e.Control as TextBox;
                    if (tb != null)
                    {

                        tb.KeyPress += new KeyPressEventHandler(ColItemName_KeyPress);
                        tb.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
                        tb.AutoCompleteSource = AutoCompleteSource.CustomSource;
                        AutoCompleteStringCollection auto = new AutoCompleteStringCollection();
                        addItems(auto, tb, "itemname");
                        tb.AutoCompleteCustomSource = auto;
                    }
                }

                else if (colIndex == dgvKot.Columns["UOM"].Index)
                {
                    TextBox tb = e.Control as TextBox;
                    if (tb != null)
                    {
                        tb.KeyPress += new KeyPressEventHandler(Uom_KeyPress);
                        tb.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
                        tb.AutoCompleteSource = AutoCompleteSource.CustomSource;
                        AutoCompleteStringCollection auto = new AutoCompleteStringCollection();
                        addUom(auto, tb, "unitname");
                        tb.AutoCompleteCustomSource = auto;
                    }
                }
                else if (colIndex == dgvKot.Columns["SrNo"].Index)
                {
                    TextBox tb = e.Control as TextBox;
                    if (tb != null)
                    {
                        tb.KeyPress += new KeyPressEventHandler(ColItemCode_KeyPress);
                        tb.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
                        tb.AutoCompleteSource = AutoCompleteSource.CustomSource;
                        AutoCompleteStringCollection auto = new AutoCompleteStringCollection();
                        addItemsCode(auto, tb, "ItemCode");
                        tb.AutoCompleteCustomSource = auto;
                    }
                }
                else if (colIndex == dgvKot.Columns["comments"].Index)
                {
                    TextBox tb = e.Control as TextBox;
                    if (tb != null)
                    {
                        // Comments get no autocomplete and the allow-all key handler.
                        tb.AutoCompleteMode = AutoCompleteMode.None;
                        tb.AutoCompleteSource = AutoCompleteSource.None;
                    }
                    e.Control.KeyPress += new KeyPressEventHandler(CellValidationForComments);
                }
                else
                {
                    TextBox tb = e.Control as TextBox;
                    if (tb != null)
                    {
                        // Any other column gets no autocomplete and the numeric key filter.
                        tb.AutoCompleteMode = AutoCompleteMode.None;
                        tb.AutoCompleteSource = AutoCompleteSource.None;
                    }

                    e.Control.KeyPress += new KeyPressEventHandler(CellValidation);//To find numeric inputs in Grid & negative buttons 
                }
                sumOfGridColumn();
            }
            catch (Exception ex)
            {
                DataAccessClass.SendExcepToDB(ex);
                MessageBox.Show(ex.Message);
            }
        }
      
        private void comments_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = false;
        }
       
        /// <summary>
        /// Recomputes every row's amount as quantity times rate, unrounded, when amounts are not
        /// editable. A blank cell converts to 0. The total labels are refreshed only when the
        /// changed column is at index 4 or 5.
        /// </summary>
        private void dgvKot_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
              
                double totQty = 0;
                double subTotal = 0;

                for (int i = 0; i < dgvKot.Rows.Count; i++)
                {

                    // Mono raises CellValueChanged on an equal value too and keeps no value in the new row:
                    // set the amount only on a real row and only when it changes (else endless recursion).
                    if (EditableFinalAmount != "True" && !dgvKot.Rows[i].IsNewRow)
                    {
                        object amt = Convert.ToDouble(dgvKot.Rows[i].Cells["Qty"].Value) * Convert.ToDouble(dgvKot.Rows[i].Cells["mrp"].Value);
                        if (!Equals(dgvKot.Rows[i].Cells["Taxableamt"].Value, amt)) dgvKot.Rows[i].Cells["Taxableamt"].Value = amt;
                    }

                    double rowQty = 0;
                    double dgv_Amt = 0;
                    // The labels take the running sums, so after the loop they hold the full
                    // totals. Rows 2 × 50 and 1 × 30 give quantity 3 and subtotal 130.
                    if (e.ColumnIndex == 4)// to oberserve if edited in QTY column
                    {
                        double.TryParse(Convert.ToString(dgvKot.Rows[i].Cells["Qty"].Value), out rowQty);
                        totQty = totQty + rowQty;
                        lblTotQty.Text = Convert.ToString(totQty);

                        double.TryParse(Convert.ToString(dgvKot.Rows[i].Cells["Taxableamt"].Value), out dgv_Amt);
                        subTotal = subTotal + dgv_Amt;
                        lblSubTotal.Text = Convert.ToString(subTotal);
                    }
                    if (e.ColumnIndex == 5)// to oberserve if edited in MRP Rate column
                    {
                        double.TryParse(Convert.ToString(dgvKot.Rows[i].Cells["Qty"].Value), out rowQty);
                        totQty = totQty + rowQty;
                        lblTotQty.Text = Convert.ToString(totQty);

                        double.TryParse(Convert.ToString(dgvKot.Rows[i].Cells["Taxableamt"].Value), out dgv_Amt);
                        subTotal = subTotal + dgv_Amt;
                        lblSubTotal.Text = Convert.ToString(subTotal);
                    }
                }
            }
            catch (Exception ex)
            {

                DataAccessClass.SendExcepToDB(ex);
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Reads the table's GST setting. "Yes" sets isGst and puts the table's GST rate in the
        /// slab box. Any other value sets "No" and slab 0, and the GST panel is shown in both
        /// cases. An unknown table only sets isGst to "No", leaving the slab and panel unchanged.
        /// </summary>
        private void IsTaxableTable(string tbname)
        {
            DataTable dtTablecategory = objdal.GetDataTable("SELECT * from tabledtls where   tableno=N'" + Convert.ToString(tbname).Replace("'", "''") + "' ");
            if (dtTablecategory.Rows.Count > 0)
            {
                if (dtTablecategory.Rows[0]["IsGst"].ToString() == "Yes")
                {
                    isGst = "Yes";
                    cbGstSlab.Text = Convert.ToString(dtTablecategory.Rows[0]["GstRate"]);
                    pnlGSTAmt.Visible = true;
                    
                }
                else
                {
                    isGst = "No";
                    cbGstSlab.Text = "0";


                    pnlGSTAmt.Visible = true;
                    
                }
            }
            else
            {
                isGst = "No";
            }
        }


    }
}
