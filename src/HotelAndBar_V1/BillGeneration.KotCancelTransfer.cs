/*
 * Moves KOT items from one table's open bill to another table and handles the billing form's grid
 * navigation, payment boxes, popups and grid layout. A transfer starts at btnTransferKot_Click,
 * which passes both table numbers to CancelKot. CancelKot checks each KOT grid row against the
 * bill grid and calls PrintKOt only if the rows pass. PrintKOt queues its SQL statements as rows
 * of the shared dtTransaction table and hands the whole batch to objdal.InsertUpdateDeleteData in
 * one call. The form fields dtTransaction, dtForLinq, str, flagKt and flagKotTransfer are reused
 * across calls, so methods clear or reset them before relying on them.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DataTable = System.Data.DataTable;

namespace HotelAndBar_V1
{
    public partial class BillGeneration : Form
    {
        /// <summary>
        /// Doubles each single quote so the text can sit inside a quoted SQL literal, as in O'Brien
        /// becoming O''Brien. A null input returns null rather than throwing.
        /// </summary>
        private static string EscapeSqlText(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        #region KOT related  

        #region KOT Cancel / Transfer / PRINT Methods
        /// <summary>
        /// Builds and runs the SQL batch that moves the KOT grid's items and the current subtotal
        /// from CurrentTableNo's unpaid bill to NewTableNo. If NewTableNo already has a running
        /// bill, that bill is updated; otherwise a new bill is inserted. Each grid item is then
        /// written twice to kotDtls: with Reason 'R' on the old bill and 'A' on the new one.
        /// Returns true only when the batch reports more than zero affected rows. A validation
        /// failure returns false, and any queued statements stay unexecuted until the next call
        /// clears dtTransaction.
        /// </summary>
        private bool PrintKOt(bool TransferKot, string CurrentTableNo, string NewTableNo)
        {
            // Statements left from an earlier aborted call are discarded here, so they cannot run
            // with this batch.
            dtTransaction.Clear();

            bool ret = false;
            if (dgvKot.Rows.Count > 0)
            {
                // dtForLinq gets one row per filled grid row, holding the item name and the third
                // column's value. The duplicate check below counts matches against this table.
                dtForLinq.Clear();
                #region Adding records in linq  
                foreach (DataGridViewRow dgvkotrow in dgvKot.Rows)
                {
                    if ((dgvkotrow.Cells["ItemName"].Value != null) && (dgvkotrow.Cells[2].Value != null))
                    {
                        dtForLinq.Rows.Add(dgvkotrow.Cells["ItemName"].Value, dgvkotrow.Cells[2].Value);
                    }
                }

                #endregion Adding records in linq  

                string BillNoCurrentTable = "";
                string BillNoNewTable = "";
                // The bill lookups and amount moves run only when the tables differ. If the tables
                // are equal, both bill id strings stay empty.
                if (CurrentTableNo != NewTableNo)
                {
                    bool newTableIsRunning = false;
                    //Get string data from grid  

                    foreach (DataGridViewRow SingDataGridRow in dgvRunningTable.Rows)
                    {
                        // The new table counts as running when any row of the running-table grid
                        // shows its number in the lableTableNo column.
                        if (NewTableNo == SingDataGridRow.Cells[lableTableNo].Value.ToString())
                        {
                            newTableIsRunning = true;
                        }
                    }
                    // Finds the unpaid bill of the current table for BillTimeDate. Style 103 makes
                    // SQL Server read the date as dd/mm/yyyy, and an empty result is treated as
                    // not found.
                    str = "SELECT Billid FROM bill WHERE tableno=N'" + EscapeSqlText(CurrentTableNo) + "' AND  ispaid=0 AND Billdate=Convert(dateTIME,'" + BillTimeDate.ToString() + "',103)";
                    BillNoCurrentTable = clsUti.getvalue(str);

                    if (newTableIsRunning == true)
                    {
                        str = "SELECT Billid FROM bill WHERE tableno=N'" + EscapeSqlText(NewTableNo) + "' AND  ispaid=0 AND Billdate=Convert(dateTIME,'" + BillTimeDate.ToString() + "',103)";
                        BillNoNewTable = clsUti.getvalue(str);
                        // Both bill ids are needed to move the amount, so a missing id on either
                        // side aborts before anything runs.
                        if (BillNoCurrentTable == string.Empty || BillNoNewTable == string.Empty)
                        {
                            MessageBox.Show("Bill no not found");
                            return false;
                        }
                        else
                        {
                            // Adds the KOT subtotal to the new table's bill total and due. For
                            // example, a subtotal of 250 raises both finalBillamt and BillDue by
                            // 250.
                            string BillAmtUpdateQry = "UPDATE  bill SET finalBillamt+=" + lblSubTotal.Text.Trim() + ",BillDue+=" + lblSubTotal.Text.Trim() + ",time='" + DateTime.Now.ToString("hh:mm tt") + "' " + DataAccessLayer.DataAccessClass.UpdateUserIdDtTime + " WHERE tableno=N'" + EscapeSqlText(NewTableNo) + "' AND billid='" + BillNoNewTable + "' AND ispaid=0 AND Billdate=Convert(dateTIME,'" + BillTimeDate.ToString() + "',103)";
                            dtTransaction.Rows.Add(BillAmtUpdateQry);
                        }
                    }
                    else
                    {
                        // Takes the next bill id for the day: if the highest Billid for
                        // BillTimeDate is 41, the new bill gets 42. If the day has no bills yet,
                        // the lookup is empty and the new bill gets 1.
                        maxid = clsUti.getvalue("select Max(Billid) FROM Bill WHERE Billdate=Convert(dateTIME,'" + BillTimeDate.ToString() + "',103)");
                        if (maxid == string.Empty)
                        {
                            BillNoNewTable = maxid = "1";
                        }
                        else
                        {
                            BillNoNewTable = maxid = (Convert.ToInt32(maxid) + 1).ToString();
                        }
                        // The new bill starts with the transferred subtotal as both its final
                        // amount and its amount due. It carries the form's waiter name and
                        // BillType.
                        str = "Insert into bill (Billid,tableno,finalBillamt,BillDue,WaiterName,Billdate,Time,PaymentMode) values(" + maxid + ",N'" + EscapeSqlText(NewTableNo) + "','" + lblSubTotal.Text.Trim() + "','" + lblSubTotal.Text.Trim() + "',N'" + EscapeSqlText(WaiterName) + "',Convert(dateTIME,'" + BillTimeDate.ToString() + "',103),'" + DateTime.Now.ToString("hh:mm tt") + "','" + BillType + "')";
                        dtTransaction.Rows.Add(str);
                    }
                    // Subtracts the same subtotal from the current table's bill. This keeps the
                    // combined amount of the two bills unchanged.
                    string BillAmtUpdateQryCurrentTable = "UPDATE  bill SET finalBillamt-=" + lblSubTotal.Text.Trim() + ",BillDue-=" + lblSubTotal.Text.Trim() + ",time='" + DateTime.Now.ToString("hh:mm tt") + "' " + DataAccessLayer.DataAccessClass.UpdateUserIdDtTime + " WHERE tableno=N'" + EscapeSqlText(CurrentTableNo) + "' AND billid='" + BillNoCurrentTable + "' AND ispaid=0 AND Billdate=Convert(dateTIME,'" + BillTimeDate.ToString() + "',103)";
                    dtTransaction.Rows.Add(BillAmtUpdateQryCurrentTable);
                }

                // Because && evaluates left to right, the bill ids are converted to integers only
                // when the table box has text. Both ids must convert to a number above zero before
                // any KOT lines are queued.
                if (txtTableNo.Text.Trim() != string.Empty && Convert.ToInt32(BillNoCurrentTable) > 0 && Convert.ToInt32(BillNoNewTable) > 0)
                {
                    #region loop for save KOT Transaction
                    foreach (DataGridViewRow dgvkotrow in dgvKot.Rows)
                    {
                        // A row is copied only when all of these fields are present and Qty is not
                        // zero. Other rows are skipped without a message.
                        if (dgvkotrow.Cells["ItemName"].Value != null && dgvkotrow.Cells["UOM"].Value != null && dgvkotrow.Cells["uomDesc"].Value != null && Convert.ToDouble(dgvkotrow.Cells["Qty"].Value) != 0 && dgvkotrow.Cells["mrp"].Value != null && dgvkotrow.Cells["Taxableamt"].Value != null)
                        {
                            string T_ItemName = dgvkotrow.Cells["ItemName"].Value.ToString();
                            string T_UOM, T_UomDesc;
                            double T_MRP = Convert.ToDouble(dgvkotrow.Cells["mrp"].Value);
                            T_UOM = dgvkotrow.Cells["UOM"].Value.ToString();
                            double T_Qty = Convert.ToDouble(dgvkotrow.Cells["Qty"].Value);
                            double TaxableAmt = Convert.ToDouble(dgvkotrow.Cells["Taxableamt"].Value);
                            T_UomDesc = Convert.ToString(dgvkotrow.Cells["uomDesc"].Value);
                            string T_Comment = Convert.ToString(dgvkotrow.Cells["comments"].Value);
                            // Counts how many grid rows share this row's item name and unit. The
                            // row always matches itself, so a count of 2 or more means the same
                            // item and unit appear twice.
                            int matchCount = 0;
                            foreach (System.Data.DataRow dr in dtForLinq.Rows)
                            {
                                if (dr["ItemName"].ToString() == T_ItemName && dr["UnitName"].ToString() == T_UOM)
                                {
                                    matchCount++;
                                    continue;
                                }
                                else
                                    continue;
                            }
                            // A duplicate item and unit pair stops the whole transfer. The row is
                            // highlighted so the user can delete it, and nothing is executed.
                            if (matchCount > 1)
                            {
                                dgvkotrow.Selected = true;
                                MessageBox.Show("Product  :  " + T_ItemName + " and its UnitName already exists. Delete this record");
                                return ret;
                            }
                            else
                            {
                                T_Qty = Convert.ToDouble(dgvkotrow.Cells["Qty"].Value);
                                if (T_Qty == 0)
                                {
                                    dgvkotrow.Selected = true;
                                    MessageBox.Show("Product  :  " + T_ItemName + "'s   Qty should be greater than zero. Otherwise delete this record");
                                    return ret;
                                }
                                // Writes the removal line with Reason 'R' against the old bill and
                                // table, using the bill date and the current time in 12-hour AM/PM
                                // format.
                                string kotQueryCurrentTable = "Insert into kotDtls (Billid,tableno,Itemname,UOM,qty,Price,total,Reason,TransDt,Time,uomDesc,FyearId,UserId,Comments) values('" + BillNoCurrentTable + "',N'" + EscapeSqlText(CurrentTableNo) + "',N'" + EscapeSqlText(T_ItemName) + "','" + EscapeSqlText(T_UOM) + "','" + T_Qty.ToString() + "','" + T_MRP.ToString() + "','" + TaxableAmt.ToString() + "','R',CONVERT(DATETIME,'" + BillTimeDate.ToString() + "',103),'" + DateTime.Now.ToString("hh:mm tt") + "','" + EscapeSqlText(T_UomDesc) + "','" + FYearId + "','" + UserId + "',N'" + EscapeSqlText(T_Comment) + "')";
                                dtTransaction.Rows.Add(kotQueryCurrentTable);

                                // Writes the matching addition line with Reason 'A' against the
                                // new bill and table. It carries the same item, quantity, price
                                // and total as the removal line.
                                string kotQueryNewTable = "Insert into kotDtls (Billid,tableno,Itemname,UOM,qty,Price,total,Reason,TransDt,Time,uomDesc,FyearId,UserId,Comments) values('" + BillNoNewTable + "',N'" + EscapeSqlText(NewTableNo) + "',N'" + EscapeSqlText(T_ItemName) + "','" + EscapeSqlText(T_UOM) + "','" + T_Qty.ToString() + "','" + T_MRP.ToString() + "','" + TaxableAmt.ToString() + "','A',CONVERT(DATETIME,'" + BillTimeDate.ToString() + "',103),'" + DateTime.Now.ToString("hh:mm tt") + "','" + EscapeSqlText(T_UomDesc) + "','" + FYearId + "','" + UserId + "',N'" + EscapeSqlText(T_Comment) + "')";
                                dtTransaction.Rows.Add(kotQueryNewTable);
                            }
                        }
                    }
                    #endregion
                }
                int rowsAffected = 0;
                // Sends every queued UPDATE and INSERT to the data layer as one batch. A result of
                // zero affected rows is treated as failure.
                rowsAffected = objdal.InsertUpdateDeleteData(dtTransaction);

                if (rowsAffected > 0)
                {
                    // After a successful run, the bill, free-table and running-table views are
                    // refreshed, the KOT grid is emptied and the transfer state is reset for the
                    // next entry.
                    fillDgvBillDtls(dgvbilldtls);
                    FreeTable();
                    RunningTable();
                    txtTableNo.Focus();
                    dtTransaction.Clear();
                    ret = true;
                    AutoBillCancel();
                    dgvKot.Rows.Clear();
                    flagKotTransfer = "false";
                    GetTotalSalesAmt();
                    sumOfGridColumn2();
                    bindTableToTransferKot();
                    tableno = "";
                }
                else
                {
                    MessageBox.Show("Something went wrong....");
                }

            }
            return ret;
        }
        #endregion KOT Cancel / Transfer / PRINT Methods

        #region KOT Cancel Transfer KOT

        /// <summary>
        /// Checks that each filled KOT row can be taken from the current table's bill, and calls
        /// PrintKOt to do the transfer only when every filled row passes. A row passes when an item
        /// of the same name on the bill grid has a quantity at least as large and exactly the same
        /// rate. For example, KOT quantity 3 against bill quantity 2 shows a message and returns,
        /// and so does a KOT rate of 120 against a bill rate of 110.
        /// </summary>
        public void CancelKot(bool TransferKot, string CurrentTableNo, string NewTableNo)
        {
            dtTransaction.Clear();

            // Counts KOT rows with item, UOM, quantity, rate and amount all filled. If none are
            // filled, the method shows a message and returns before any checks.
            int filledRows = 0;
            dgvKot.Refresh();
            foreach (DataGridViewRow dgvkotRow in dgvKot.Rows)
            {
                if (dgvkotRow.Cells["ItemName"].Value != null && dgvkotRow.Cells["UOM"].Value != null && dgvkotRow.Cells["Qty"].Value != null && dgvkotRow.Cells["mrp"].Value != null && dgvkotRow.Cells["Taxableamt"].Value != null)
                {
                    filledRows++;
                }
            }
            if (filledRows == 0)
            {
                MessageBox.Show("Please Add items  for KOT or KOT Cancel...");
                return;
            }
            flagKotTransfer = "false";
            foreach (DataGridViewRow dgvkotRow in dgvKot.Rows)
            {
                if (dgvkotRow.Cells["ItemName"].Value != null && dgvkotRow.Cells["UOM"].Value != null && dgvkotRow.Cells["Qty"].Value != null && dgvkotRow.Cells["mrp"].Value != null && dgvkotRow.Cells["Taxableamt"].Value != null)
                {
                    // flagKt is reset for every KOT row, so each row must find its own match on
                    // the bill. A match on an earlier row does not carry over.
                    flagKotTransfer = "false";
                    flagKt = "false";
                    string KotItemName = dgvkotRow.Cells["ItemName"].Value.ToString();
                    double KotQty = Convert.ToDouble(dgvkotRow.Cells["Qty"].Value);
                    double KotRate = Convert.ToDouble(dgvkotRow.Cells["mrp"].Value);
                    foreach (DataGridViewRow RowBillItem in dgvbilldtls.Rows)
                    {
                        // Bill rows without a name, UOM, UOM description, quantity or rate are
                        // skipped. Matching is by item name only, so the same item in another unit
                        // still counts as a match.
                        if (RowBillItem.Cells["dgvbilldtlsItemName"].Value != null && RowBillItem.Cells["dgvbilldtlsUom"].Value != null && RowBillItem.Cells["UomDescBill"].Value != null && RowBillItem.Cells["dgvbilldtlsQty"].Value != null && RowBillItem.Cells["dgvbilldtlsRate"].Value != null)
                        {
                            string dgvbillItemName = RowBillItem.Cells["dgvbilldtlsItemName"].Value.ToString();
                            double dgvbillItemQty = Convert.ToDouble(RowBillItem.Cells["dgvbilldtlsQty"].Value);
                            double dgvbillItemRate = Convert.ToDouble(RowBillItem.Cells["dgvbilldtlsRate"].Value);
                            // flagKotTransfer was set to "false" just above, so this comparison
                            // runs for each complete bill row.
                            if (flagKotTransfer == "false")
                            {

                                if (dgvbillItemName == KotItemName)
                                {
                                    if (KotQty <= dgvbillItemQty)
                                    { flagKt = "true"; }
                                    else
                                    {
                                        MessageBox.Show("Kot Transfer  \n" + KotItemName + "'s QTY is greater than Bill QTY.  Please enter less than or equal to bill QTY.");
                                        flagKt = "false";
                                        return;
                                    }
                                    if (KotRate == dgvbillItemRate)
                                    { flagKt = "true"; }
                                    else
                                    {
                                        MessageBox.Show("Kot Transfer  \n" + KotItemName + "'s Rate should be equal to  Bill Rate.  Please enter kot rate equal to  Bill Rate.");
                                        flagKt = "false";
                                        return;
                                    }
                                }
                            }
                        }

                        else
                        {
                            continue;
                        }
                    }
                    // An item that is not on the bill stops the transfer.
                    if (flagKt != "true") break;
                }
            }
            // flagKt is "true" only if every filled KOT row found a matching bill row, because the
            // loop above breaks at the first row that did not.
            if (flagKt == "true")
            {
                PrintKOt(TransferKot, CurrentTableNo, NewTableNo);
                flagKt = "false";
            }
            else
            {
                MessageBox.Show("Kot Transfer \nEither Some Item's QTY is greater than Bill QTY or Some Items (is)/are not exists in Bill.  or Rate mis match");
            }
        }

        #endregion Transfer KOT

        #endregion KOT Related  

        #region  --    B U T T O N ' S    --  

        #region btnKotTransfer_click

        /// <summary>
        /// Starts a KOT transfer from the table in txtTableNo to the table chosen in ddltable. The
        /// button turns orange while the transfer runs. The early return for identical tables skips
        /// the colour reset at the end, so the button's Leave handler restores it later.
        /// </summary>
        private void btnTransferKot_Click(object sender, EventArgs e)
        {
            try
            {
                btnTransferKot.BackColor = System.Drawing.Color.Orange;
                // The "--Select--" text is the combo's placeholder, so matching it means no target
                // table has been chosen.
                if (txtTableNo.Text != string.Empty && ddltable.Text != "--Select--")
                {
                    if (txtTableNo.Text == ddltable.Text)
                    {
                        MessageBox.Show("Both tables are same. No need to transfer kot");
                        return;
                    }
                    CancelKot(true, txtTableNo.Text, ddltable.Text);
                }
                else
                {
                    MessageBox.Show("To transfer kot you need to select both table.");
                }
                objdal.BgColorButtonOnLeave(btnTransferKot);
            }
            catch (Exception ex)
            {
                // Exceptions are logged through the data layer and also shown to the user.
                DataAccessLayer.DataAccessClass.SendExcepToDB(ex);
                MessageBox.Show(ex.Message);
            }
        }

        #endregion btnKotTransfer_click

        #region Select Table

        private void btnSelectTable_Click(object sender, EventArgs e)
        {
            ddltable.SelectAll();
        }
        #endregion 

        #endregion 

        #region Grid Events
        private void dgvKot_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {

        }
        #region Running Table Double Click
        /// <summary>
        /// Opens BillKotDetails as a modal dialog for the current bill number and table. Any close
        /// other than OK refreshes the running tables, sales totals, bill grid and GST amount,
        /// since the dialog may have changed the bill.
        /// </summary>
        private void dgvRunningTable_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            try
            {
                BillKotDetails popup = new BillKotDetails();
                // The dialog gets a fixed 1366 by 611 size and is centred on screen.
                popup.Size = new Size(1366, 611);
                popup.WindowState = System.Windows.Forms.FormWindowState.Normal;
                popup.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;

                popup.lblBillNo.Text = BillNo.ToString();
                popup.txtTableNo.Text = txtTableNo.Text;
                DialogResult save = popup.ShowDialog();
                if (save != DialogResult.OK)
                {
                    RunningTable();
                    GetTotalSalesAmt();
                    sumOfGridColumn2();

                    bindTableToTransferKot();
                    fillDgvBillDtls(dgvbilldtls);
                    txtTableNo.Focus();
                    calcalculateGstAmt();
                }
                // Disposed explicitly because a form shown with ShowDialog is not disposed when it
                // closes.
                popup.Dispose();
            }
            catch (Exception ex)
            {
                DataAccessLayer.DataAccessClass.SendExcepToDB(ex);
            }
        }
        #endregion RunningTable Double Click
        #endregion Grid Events

        /// <summary>
        /// Runs when the cursor reaches the comments column of the KOT grid. In the last five
        /// columns it either adds a new row, asks whether to print the KOT, or stays put. In
        /// earlier columns it moves right by a step that depends on which optional columns are
        /// shown.
        /// </summary>
        private void PrintKotOnEnter()
        {
            try
            {
                int columnIndex = dgvKot.CurrentCell.ColumnIndex;
                int rowIndex = dgvKot.CurrentCell.RowIndex;
                int blankRow = 0;
                int filledRow = 0;
                int skipColumn = 0;
                // For example, with 12 columns, column indexes 7 to 11 take this branch.
                if (columnIndex >= dgvKot.Columns.Count - 5)
                {
                    // A row counts as filled when its first cell has a value. Every other row,
                    // including the grid's blank new row, counts as blank.
                    for (int i = 0; i < dgvKot.Rows.Count; i++)
                    {
                        if (dgvKot.Rows[i].Cells[0].Value != null)
                        {
                            filledRow++;
                        }
                        else
                        {
                            blankRow++;
                        }
                    }
                    // With filled rows and no blank row, a new row is added. The cursor moves to
                    // its item-code column, or to column 1 when item codes are hidden. The counts
                    // are not recomputed after the add, so the print prompt below cannot also run
                    // in this call.
                    if (filledRow != 0 && blankRow < 1)
                    {
                        dgvKot.Rows.Add();
                        if (ShowItemCode == "True")
                        {
                            dgvKot.CurrentCell = dgvKot[0, rowIndex + 1];
                        }
                        else
                        {
                            dgvKot.CurrentCell = dgvKot[1, rowIndex + 1];
                        }
                    }
                    // Exactly one blank row means the order is complete. Yes prints the KOT, No
                    // saves it without printing, and Cancel does nothing.
                    if (filledRow != 0 && blankRow == 1)
                    {
                        if (KotPrintOnEnter == "True")
                        {
                            DialogResult result = MessageBox.Show("Are you sure you want to Print KOT?", "", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
                            if (result.ToString() == "Yes")
                            {
                                btnPrintKot.PerformClick();
                            }
                            else if (result.ToString() == "No")
                            {
                                btnKotWithoutPrint.PerformClick();
                            }
                        }
                        else
                        {
                            // skipColumn is still 0 on this path, so the current cell is set to
                            // itself and the cursor stays in place.
                            dgvKot.CurrentCell = dgvKot[columnIndex + skipColumn, rowIndex];
                        }
                    }
                }
                else
                {
                    // These rules are checked in order. When item code, UOM and description are
                    // all shown, the step is always 1. Otherwise, column 1 with UOM hidden jumps 3
                    // (to column 4), column 2 with UOM shown but description hidden jumps 2 (to
                    // column 4), and any other case moves one column right.
                    if (ShowItemCode == "True" && ShowUOM == "True" && ShowDesc == "True")
                    {
                        skipColumn = 1;
                    }
                    else if (columnIndex == 1 && ShowUOM == "False")
                    {
                        skipColumn = 3;
                    }
                    else if (columnIndex == 2 && ShowUOM == "True" && ShowDesc == "False")
                    {
                        skipColumn = 2;
                    }
                    else
                    {
                        skipColumn = 1;
                    }
                    dgvKot.CurrentCell = dgvKot[columnIndex + skipColumn, rowIndex];
                }
            }
            catch (Exception ex)
            {
                // Errors here, such as a missing current cell, are only logged, so pressing Enter
                // never shows an error box.
                DataAccessLayer.DataAccessClass.SendExcepToDB(ex);
            }
        }

        /// <summary>
        /// Sending Tab on entering uomDesc skips that column. Taxableamt is left for the user.
        /// Entering comments runs the navigation and print logic in PrintKotOnEnter.
        /// </summary>
        private void dgvKot_CellEnter(object sender, DataGridViewCellEventArgs e)
        {
            if (dgvKot.Columns[e.ColumnIndex].Name == "uomDesc" )
            {
                System.Windows.Forms.SendKeys.Send("{TAB}");
            }
            else if(dgvKot.Columns[e.ColumnIndex].Name == "Taxableamt" )
            {
                return;
            }
            else if (dgvKot.Columns[e.ColumnIndex].Name == "comments")
            {
                PrintKotOnEnter();
            }
        }
        /// <summary>
        /// Opens the direct counter-invoice form as a child of this form's MDI parent and closes
        /// this form. FlagCounter is set before the new form opens.
        /// </summary>
        private void btnCounterInvoice_Click(object sender, EventArgs e)
        {
            try
            {
                FlagCounter = "CounterInvoice";
                BillGenerationDirect popup = new BillGenerationDirect();
                popup.MdiParent = this.ParentForm;
                popup.Show();
                this.Close();
                BindMaxBillNo();
                objdal.BgColorButtonOnLeave(btnCounterInvoice);
            }
            catch (Exception ex)
            {
                DataAccessLayer.DataAccessClass.SendExcepToDB(ex);
            }
        }

        #region Cheque, NEFT, Card
        /// <summary>
        /// The three click handlers select the whole amount in the cheque, card and NEFT boxes, so
        /// typing replaces it.
        /// </summary>
        private void txtRcvdCheque_Click(object sender, EventArgs e)
        {
            txtRcvdCheque.SelectAll();
        }

        private void txtRcvdCard_Click(object sender, EventArgs e)
        {
            txtRcvdCard.SelectAll();
        }

        private void txtRcvdNEFT_Click(object sender, EventArgs e)
        {
            txtRcvdNEFT.SelectAll();
        }

        #region Text Change Events

        /// <summary>
        /// These handlers pass each keystroke in the payment boxes to the data layer's float key
        /// filter.
        /// </summary>
        private void txtRcvdCheque_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            objdal.KeyPress_For_Float_Value(sender, e);
        }

        private void txtRcvdNEFT_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            objdal.KeyPress_For_Float_Value(sender, e);
        }

        private void txtRcvdCard_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            objdal.KeyPress_For_Float_Value(sender, e);
        }

        /// <summary>
        /// These handlers pass the payment boxes' key-down events to the data layer helper that
        /// turns a key into a Tab.
        /// </summary>
        private void txtRcvdCheque_KeyDown(object sender, KeyEventArgs e)
        {
            objdal.KeyDownToPressTab(sender, e);
        }

        private void txtRcvdCard_KeyDown(object sender, KeyEventArgs e)
        {
            objdal.KeyDownToPressTab(sender, e);
        }

        private void txtRcvdNEFT_KeyDown(object sender, KeyEventArgs e)
        {
            objdal.KeyDownToPressTab(sender, e);

        }
        /// <summary>
        /// A cleared payment box is set back to "0", so the box never stays empty. Setting Text
        /// raises TextChanged again, but the text is then "0" and the handler stops.
        /// </summary>
        private void txtRcvdCheque_TextChanged(object sender, EventArgs e)
        {
            if (txtRcvdCheque.Text == string.Empty)
            {
                txtRcvdCheque.Text = "0";
            }
        }

        private void txtRcvdNEFT_TextChanged(object sender, EventArgs e)
        {
            if (txtRcvdNEFT.Text == string.Empty)
            {
                txtRcvdNEFT.Text = "0";
            }
        }

        private void txtRcvdCard_TextChanged(object sender, EventArgs e)
        {
            if (txtRcvdCard.Text == string.Empty)
            {
                txtRcvdCard.Text = "0";
            }
        }
        #endregion
        #endregion

        #region Leave
        /// <summary>
        /// Each Leave handler asks the data layer to restore its control's background colour after
        /// focus moves away.
        /// </summary>
        private void txtWaiterName_Leave(object sender, EventArgs e)
        {
            objdal.BgColorComboBoxOnLeave(txtWaiterName);
        }

        private void txtCustomerPhone_Leave(object sender, EventArgs e)
        {
            objdal.BgColorTextBoxOnLeave(txtCustomerPhone);
        }

        private void txtaddress_Leave(object sender, EventArgs e)
        {
            objdal.BgColorTextBoxOnLeave(txtaddress);
        }

        private void btnCounterInvoice_Leave(object sender, EventArgs e)
        {
            objdal.BgColorButtonOnLeave(btnCounterInvoice);
        }

        private void btnCancelKot_Leave(object sender, EventArgs e)
        {
            objdal.BgColorButtonOnLeave(btnCancelKot);
        }

        private void btnPrintKot_Leave(object sender, EventArgs e)
        {
            objdal.BgColorButtonOnLeave(btnPrintKot);
        }

        private void btnKotWithoutPrint_Leave(object sender, EventArgs e)
        {
            objdal.BgColorButtonOnLeave(btnKotWithoutPrint);
        }

        private void btnGenerateBill_Leave(object sender, EventArgs e)
        {
            objdal.BgColorButtonOnLeave(btnGenerateBill);
        }

        private void btnCancelBill_Leave(object sender, EventArgs e)
        {
            objdal.BgColorButtonOnLeave(btnCancelBill);
        }

        private void btnTransferKot_Leave(object sender, EventArgs e)
        {
            objdal.BgColorButtonOnLeave(btnTransferKot);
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

        private void btnPopUp_Leave(object sender, EventArgs e)
        {
            objdal.BgColorButtonOnLeave(btnPopUp);
        }
        #endregion
        /// <summary>
        /// Shows the pending-bill list as a 1000 by 700 modal dialog. Any close other than OK
        /// refreshes the running and paid tables and resets the form through the New button.
        /// </summary>
        private void btnPendingBill_Click(object sender, EventArgs e)
        {
            ListOfPendingBill package = new ListOfPendingBill();
            package.Size = new System.Drawing.Size(1000, 700);
            package.WindowState = System.Windows.Forms.FormWindowState.Normal;
            package.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            DialogResult save = package.ShowDialog();
            if (save != DialogResult.OK)
            {
                RunningTable();
                PaidTable();
                btnNew.PerformClick();
            }
            package.Dispose();
        }

        /// <summary>
        /// Grows the bill grid upward while the pointer is over it, so more rows are visible. Above
        /// 9 rows, each extra row up to 21 adds 20 pixels to the height h, which starts at 5. For
        /// example, 15 rows give h = 5 + 6 × 20 = 125, so the top moves to 329 − 125 = 204 and the
        /// height becomes 225 + 125 = 350. At 21 or more rows, h stays at 245.
        /// </summary>
        private void dgvbilldtls_MouseHover(object sender, EventArgs e)
        {
            try
            {
                if (dgvbilldtls.Rows.Count > 9)
                {
                    int h = 5;
                    int max = 0;
                    if (dgvbilldtls.Rows.Count > 21)
                    {
                        max = 21;
                    }
                    else
                    {
                        max = dgvbilldtls.Rows.Count;
                    }
                    for (int i = 9; max > i; i++)
                    {
                        h += 20;
                    }
                    dgvbilldtls.Location = new Point(143, 329 - h);
                    // Screens wider than 1100 pixels get the 950-pixel grid width; others get 729.
                    if (screenWidth > 1100)
                    {
                        dgvbilldtls.Size = new System.Drawing.Size(950, 225 + h);
                    }
                    else
                    {
                        dgvbilldtls.Size = new System.Drawing.Size(729, 225 + h);
                    }
                }
                else
                {
                    dgvbilldtls.Location = new Point(143, 329);
                    if (screenWidth > 1100)
                    {
                        dgvbilldtls.Size = new System.Drawing.Size(950, 225);
                    }
                    else
                    {
                        dgvbilldtls.Size = new System.Drawing.Size(729, 225);
                    }
                }
            }
            catch (Exception ex)
            {
                DataAccessLayer.DataAccessClass.SendExcepToDB(ex);
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Puts the bill grid back at its normal position and 225-pixel height when the pointer
        /// leaves it, reversing the hover growth.
        /// </summary>
        private void dgvbilldtls_MouseLeave(object sender, EventArgs e)
        {
            try
            {
                dgvbilldtls.Location = new Point(143, 329);
                if (screenWidth > 1100)
                {
                    dgvbilldtls.Size = new System.Drawing.Size(950, 225);
                }
                else
                {
                    dgvbilldtls.Size = new System.Drawing.Size(729, 225);
                }
            }
            catch (Exception ex)
            {
                DataAccessLayer.DataAccessClass.SendExcepToDB(ex);
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Asks SQL Server for the minutes between the time of the first KOT line (lowest KotId)
        /// for this table, bill and date and the current time. It then splits the minutes into
        /// TotalHours and TotalMinutes, so 135 minutes becomes 2 hours and 15 minutes. If the query
        /// returns nothing, both fields keep their earlier values.
        /// </summary>
        private void calculateElapsedTime()
        {
            #region elapsed time calculation
            str = "SELECT DATEDIFF(MINUTE, ( select time from kotdtls where KotId=(SELECT MIN(kotid) FROM kotdtls WHERE TABLENO=N'" + EscapeSqlText(txtTableNo.Text) + "' AND BillId='" + BillNo.ToString() + "' AND TransDt=CONVERT(DATETIME,'" + BillTimeDate.ToString() + "',103))), '" + DateTime.Now.ToString("hh:mm tt") + "') AS MinuteDiff ";
            str = clsUti.getvalue(str);
            if (str != string.Empty)
            {
                TotalMinutes = Convert.ToInt32(str);
                TotalHours = TotalMinutes / 60;
                TotalMinutes = TotalMinutes % 60;
            }
            #endregion
        }

        /// <summary>
        /// Loads a bill from the paid-table grid into the form for final payment. It resets both
        /// grids, reads the bill id and table number from the clicked row, then rebuilds the GST
        /// figures. A click on the PRINT column also offers to print or save the bill. It finishes
        /// by showing how long the table has waited since its first KOT line.
        /// </summary>
        private void dgvPaidTable_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                var row = DataAccessLayer.BillingSafe.GridRowOrNull(dgvPaidTable, e);
                if (row == null) return;
            dgvKot.Rows.Clear();
            dgvKot.Refresh();
            GridClickFreeTblOrRunningRbl = "PaidTable";

            dgvKot.DataSource = null;
            dgvbilldtls.Rows.Clear();
                // A missing or non-numeric ID leaves BillNo at 0. The check below then returns
                // before any bill is loaded.
                int.TryParse(DataAccessLayer.BillingSafe.CellText(row, "ID", ""), out BillNo);
                txtTableNo.Text = tableno = DataAccessLayer.BillingSafe.CellText(row, lableTableNo, "");
                if (BillNo <= 0 || string.IsNullOrWhiteSpace(tableno)) return;
            BindGst();
            fillDgvBillDtls(dgvbilldtls);
                if (GstTableOrProductWise == "ProductWise")
                {
                    if (!string.IsNullOrEmpty(GstItemCode))
                    {
                    }
                }
                else
                {
                    IsTaxableTable(tableno);
                    calcalculateGstAmt();
                }
                txtTableNo.Select();
                calcalculateGstAmt();
                // && binds tighter than ||, so this reads as table-wise GST with slab index 0 or
                // 1. In that case the GST amount is zeroed and its panel hidden.
                if (cbGstSlab.SelectedIndex == 1 && GstTableOrProductWise == "TableWise" || cbGstSlab.SelectedIndex == 0 && GstTableOrProductWise == "TableWise")
                {
                    lblGstAmt.Text = "0";
                    //Remove this code if we want lblGstAmt always to see
                    pnlGSTAmt.Visible = false;
                }
                if (dgvPaidTable.Columns[e.ColumnIndex].Name == "PRINT")
                {
                    // Yes generates and prints the bill, No only saves it, and Cancel leaves the
                    // bill loaded without action.
                    DialogResult result = MessageBox.Show("Are you sure you want to Print?\nPress Yes to print bill.\nPress No to Save bill.\nPress cancel to go back.", "PRINT BILL?", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
                    if (result.ToString() == "Yes")
                    {
                        btnGenerateBill.PerformClick();
                    }
                    else if (result.ToString() == "No")
                    {
                        btnSave.PerformClick();
                    }
                }
                tableno = "";
                BindMaxBillNo();
                txtTotalElapsedTimeRtable.Text = string.Empty;
                // Marks that items added now go onto a bill that is waiting for payment. The
                // elapsed time is then shown as hours : minutes, for example 2 : 15.
                AddItemOnBillWhenWaitForPayment = "True";
                calculateElapsedTime();
                txtTotalElapsedTimeWaitingPayment.Text = TotalHours.ToString() + " : " + TotalMinutes.ToString();
            }
            catch (Exception ex) { DataAccessLayer.BillingSafe.LogAndShow(ex, "BillGeneration.PaidTableClick"); }
        }

        private void dgvPaidTable_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {

        }

        /// <summary>
        /// Refreshes the next bill number whenever focus leaves the table number box.
        /// </summary>
        private void txtTableNo_Leave(object sender, EventArgs e)
        {
            BindMaxBillNo();
        }

        private void dgvKot_RowsAdded(object sender, DataGridViewRowsAddedEventArgs e)
        {
        }
        private void dgvbilldtls_RowsAdded(object sender, DataGridViewRowsAddedEventArgs e)
        {
        }

        private void dgvKot_ColumnAdded(object sender, DataGridViewColumnEventArgs e)
        {
            
        }

        /// <summary>
        /// Switches the view from the table panel back to the item-entry controls.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            pnlGUI_Table.Visible = false;
            panelItemControls.Visible = true;
        }
    }
}
