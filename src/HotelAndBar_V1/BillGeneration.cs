/*
 * A billing form's layout, lookups and totals: it moves and resizes controls for wide screens,
 * fills the waiter box and the table-transfer list, hides KOT grid columns according to string
 * settings, fills customer details from the customer table, and recomputes the final amount
 * whenever the cash discount changes. The handlers share form state: the text of lblSubTotalBill,
 * txtcashdiscount and lblFinalamt, the flags ShowItemCode, ShowUOM and ShowDesc held as the
 * strings "True" or "False", and btnFPNLastClicked. The discount handler updates lblFinalamt
 * before it calls calcalculateGstAmt. The table-transfer list is built from dgvRunningTable and
 * dgvFreeTable, so those grids must be filled first. Printing passes every page to
 * BillPrintBarItemFirst.
 */
namespace HotelAndBar_V1 {
    using System;
    using System.Drawing;
    using System.Drawing.Printing;
    using System.Windows.Forms;
    using CrystalDecisions.CrystalReports.Engine;
    using CrystalDecisions.Shared;
    using DataAccessLayer;

    public partial class BillGeneration : Form {
        #region Resolution
        /// <summary>
        /// Only when the primary screen's working area is wider than 1100 pixels are controls given
        /// fixed positions and sizes and the bill and KOT grid columns given fixed widths. A
        /// 1366-pixel working area takes this branch; a 1024-pixel one changes nothing and keeps
        /// the designer layout. An exception partway through is logged but not rethrown, so the
        /// controls moved before it keep their new places and the rest keep their old ones.
        /// </summary>
        void Resolution()
        {
            try
            {
                // WorkingArea excludes the taskbar, so a taskbar docked at the side reduces this
                // width below the full screen width.
                screenWidth = Screen.PrimaryScreen.WorkingArea.Width;
                if (screenWidth > 1100)
                {
                    //Added New Panel With Label to Show GST Amount Value
                    pnlGSTAmt.Location = new Point(1098, 526);
                    // The GST panel starts at y 526, where panel6 (y 478, height 48) ends, so it
                    // sits directly below the total amount panel in the same 179-pixel column.
                    pnlGSTAmt.Size = new Size(179, 24);

                    btnKotWithoutPrint.Location = new Point(337, 581);

                    // Each Location is relative to the control's parent container, so small
                    // coordinates such as those for label23, lblGstAmt or the labels in the
                    // partial payment panel place those controls inside their panels, not near the
                    // form's corner.
                    panelItemControls.Location = new Point(7, 22);

                    btnWaitingForPayment.Location = new Point(2, 180);
                    label18.Location = new Point(10, 208);
                    label18.Size = new Size(102, 16);
                    txtTotalElapsedTimeWaitingPayment.Location = new Point(4, 227);
                    txtTotalElapsedTimeWaitingPayment.Size = new Size(132, 24);
                    // The paid-table grid covers y 257 to 387, and btnSelectTable starts at 397,
                    // leaving a 10-pixel gap in the left column.
                    dgvPaidTable.Location = new Point(4, 257);
                    dgvPaidTable.Size = new Size(131, 130);
                    btnPendingBill.Location = new Point(6, 581);

                    label23.Location = new Point(6, 5);
                    lblGstAmt.Location = new Point(71, 1);
                    lblGstAmt.Size = new Size(19, 20);
                    label17.Location = new Point(1, 2);
                    label17.Size = new Size(105, 1);
                    lblTotalSalesAmt.Location = new Point(115, 2);
                    lblTotalSalesAmt.Size = new Size(131, 15);

                    // Inside this panel the paid amount shares the second row with label20, while
                    // the pending amount sits on the first row beside label22.
                    pnlRunnigAmt.Location = new Point(576, 34);
                    pnlRunnigAmt.Size = new Size(579, 35);
                    label22.Location = new Point(271, 1);
                    label22.Size = new Size(126, 15);
                    label20.Location = new Point(2, 17);
                    label20.Size = new Size(98, 15);
                    txtTotalSalesPaidAmt.Location = new Point(104, 17);
                    txtTotalSalesPaidAmt.Size = new Size(143, 15);
                    txtTotalSalesPendingAmt.Location = new Point(403, 1);
                    txtTotalSalesPendingAmt.Size = new Size(14, 15);

                    //for panel Partial Payment 
                    pnlPartialPayment.Location = new Point(0, 555);
                    // The partial payment panel covers y 555 to 581, which is where the bottom row
                    // of buttons begins.
                    pnlPartialPayment.Size = new Size(606, 26);
                    label10.Location = new Point(452, 6);
                    label10.Size = new Size(51, 13);
                    txtRefNo.Location = new Point(503, 2);
                    txtRefNo.Size = new Size(98, 21);
                    // The card, cheque and NEFT received boxes are each 54 pixels wide, the same
                    // as the cash and discount boxes further down.
                    txtRcvdCard.Location = new Point(397, 2);
                    txtRcvdCard.Size = new Size(54, 21);
                    label9.Location = new Point(316, 6);
                    label9.Size = new Size(75, 13);
                    txtRcvdCheque.Location = new Point(93, 2);
                    txtRcvdCheque.Size = new Size(54, 21);
                    label6.Location = new Point(0, 6);
                    label6.Size = new Size(96, 13);
                    label12.Location = new Point(149, 6);
                    label12.Size = new Size(109, 13);
                    txtRcvdNEFT.Location = new Point(260, 2);
                    txtRcvdNEFT.Size = new Size(54, 21);


                    btnCounterInvoice.Location = new Point(1089, 555);
                    btnCounterInvoice.Size = new Size(125, 24);
                    btnSelectTable.Location = new Point(3, 397);
                    btnSelectTable.Size = new Size(127, 23);
                    ddltable.Location = new Point(5, 426);
                    ddltable.Size = new Size(125, 21);
                    btnTransferKot.Location = new Point(3, 449);
                    btnTransferKot.Size = new Size(127, 26);


                    // For Cb and min max button 
                    cbBillFormat.Location = new Point(1039, 7);
                    cbBillFormat.Size = new Size(106, 21);
                    pictureBox1.Location = new Point(1154, 1);
                    pictureBox1.Size = new Size(42, 31);
                    btnClose.Location = new Point(1214, 554);
                    btnClose.Size = new Size(73, 24);

                    label8.Location = new Point(948, 12);
                    label8.Size = new Size(88, 13);
                    pnlGstSlab.Location = new Point(0, 39);
                    pnlGstSlab.Size = new Size(67, 29);
                    label7.Location = new Point(220, 7);
                    label7.Size = new Size(16, 20);
                    cbGstSlab.Location = new Point(97, 3);
                    cbGstSlab.Size = new Size(121, 21);
                    label3.Location = new Point(3, 6);
                    label3.Size = new Size(61, 18);
                    // Bottom-row buttons at y 581, from left to right, are btnPendingBill 6,
                    // btnPrintKot 127, btnCancelKot 228, btnKotWithoutPrint 337, btnGenerateBill
                    // 500, btnSave 667, btnNew 749, btnPrintPreview 828, btnCancelBill 963,
                    // btnBillSearch 1082 and btnPopUp 1191. Each width is chosen to end before the
                    // next button starts, e.g. btnGenerateBill ends at 654 and btnSave starts at
                    // 667.
                    btnPrintKot.Location = new Point(127, 581);
                    btnPrintKot.Size = new Size(86, 26);
                    btnBillSearch.Location = new Point(1082, 581);
                    btnBillSearch.Size = new Size(104, 26);
                    btnCancelKot.Location = new Point(228, 581);
                    btnCancelKot.Size = new Size(95, 26);
                    btnGenerateBill.Location = new Point(500, 581);
                    btnGenerateBill.Size = new Size(154, 26);
                    lblQty.Location = new Point(903, 556);
                    lblQty.Size = new Size(19, 20);
                    btnSave.Location = new Point(667, 581);
                    btnSave.Size = new Size(72, 26);
                    // The bill detail grid starts at y 329. That is below the KOT grid, which ends
                    // at 84 + 224 = 308, and below the total labels at y 311.
                    dgvbilldtls.Location = new Point(143, 329);
                    dgvbilldtls.Size = new Size(950, 225);
                    // The seven bill column widths set here add up to 100 + 300 + 101 + 100 + 101
                    // + 170 + 60 = 932, which is inside the grid's 950-pixel width.
                    dgvbilldtlsItemCode.Width = 100;
                    dgvbilldtlsItemName.Width = 300;
                    dgvbilldtlsUom.Width = 101;
                    UomDescBill.Width = 100;
                    dgvbilldtlsRate.Width = 101;
                    dgvbilldtlsSubTotal.Width = 170;

                    BillNum.Width = 60;
                    btnNew.Location = new Point(749, 581);
                    btnNew.Size = new Size(66, 26);
                    //FreeTable dgv scrolling added on right side of screen
                    lblFreeTable.Location = new Point(1324, 230);
                    lblFreeTable.Size = new Size(14, 15);

                    btnPrintPreview.Location = new Point(828, 581);
                    btnPrintPreview.Size = new Size(122, 26);
                    btnCancelBill.Location = new Point(963, 581);
                    btnCancelBill.Size = new Size(112, 26);

                    lblRunningTbl.Location = new Point(1219, 65);
                    lblRunningTbl.Size = new Size(14, 15);
                    btnPopUp.Location = new Point(1191, 581);
                    btnPopUp.Size = new Size(88, 26);
                    label15.Location = new Point(1100, 89);
                    label15.Size = new Size(102, 16);
                    txtTotalElapsedTimeRtable.Location = new Point(1100, 111);
                    txtTotalElapsedTimeRtable.Size = new Size(132, 24);

                    // The running-table grid covers y 140 to 470, ending just above panel6 at y
                    // 478.
                    dgvRunningTable.Location = new Point(1100, 140);
                    dgvRunningTable.Size = new Size(179, 330);
                    dgvFreeTable.Location = new Point(1320, 248);
                    dgvFreeTable.Size = new Size(20, 199);
                    lblTableNo.Location = new Point(7, 74);
                    lblTableNo.Size = new Size(89, 18);
                    txtTableNo.Location = new Point(5, 95);
                    txtTableNo.Size = new Size(125, 83);
                    label1.Location = new Point(128, 43);
                    label1.Size = new Size(70, 20);

                    lblMaxBillNo.Location = new Point(196, 44);
                    lblMaxBillNo.Size = new Size(19, 20);
                    lblSavedValue.Location = new Point(1246, 610);
                    lblSavedValue.Size = new Size(19, 20);
                    label11.Location = new Point(1170, 610);
                    label11.Size = new Size(70, 20);

                    label14.Location = new Point(1, 531);
                    label14.Size = new Size(74, 13);
                    lblChange.Location = new Point(603, 558);
                    lblChange.Size = new Size(93, 17);
                    lblChangeValue.Location = new Point(692, 557);
                    lblChangeValue.Size = new Size(19, 20);
                    txtRcvdCash.Location = new Point(76, 529);
                    // The cash and discount-percent boxes get a 250-character limit here; the
                    // other boxes keep their designer limits.
                    txtRcvdCash.MaxLength = 250;
                    txtRcvdCash.Size = new Size(54, 21);
                    lblRoundOffValue.Location = new Point(827, 557);
                    lblRoundOffValue.Size = new Size(19, 20);
                    lblRoundOff.Location = new Point(743, 558);
                    lblRoundOff.Size = new Size(82, 17);
                    lblSubTotal.Location = new Point(990, 311);
                    lblSubTotal.Size = new Size(16, 16);
                    lblTotQty.Location = new Point(747, 311);
                    lblTotQty.Size = new Size(16, 16);
                    txtcashdiscount.Location = new Point(76, 505);
                    txtcashdiscount.Size = new Size(54, 21);
                    label2.Location = new Point(2, 510);
                    label2.Size = new Size(65, 13);
                    panel6.Location = new Point(1098, 478);
                    panel6.Size = new Size(179, 48);
                    lblFinalamt.Location = new Point(5, 19);
                    lblFinalamt.Size = new Size(27, 24);
                    lblTotalAmount.Location = new Point(4, 5);
                    lblTotalAmount.Size = new Size(120, 13);
                    txtaddress.Location = new Point(807, 3);
                    txtaddress.Size = new Size(131, 29);
                    label4.Location = new Point(711, 9);
                    label4.Size = new Size(81, 17);
                    lblTotal.Location = new Point(563, 311);
                    lblTotal.Size = new Size(62, 16);
                    txtCustomerName.Location = new Point(298, 3);
                    txtCustomerName.Size = new Size(142, 29);
                    txtCustomerPhone.Location = new Point(573, 3);
                    txtCustomerPhone.Size = new Size(127, 29);

                    lblCustomerName.Location = new Point(237, 8);
                    lblCustomerName.Size = new Size(55, 18);
                    lblCustomerPhone.Location = new Point(449, 8);
                    lblCustomerPhone.Size = new Size(109, 17);

                    label19.Location = new Point(243, 44);
                    label19.Size = new Size(123, 18);
                    txtWaiterName.Location = new Point(372, 39);
                    txtWaiterName.Size = new Size(198, 29);

                    btnRunningTables.Location = new Point(1095, 65);
                    btnRunningTables.Size = new Size(114, 23);
                    btnFreeTables.Location = new Point(1294, 227);
                    btnFreeTables.Size = new Size(20, 23);

                    lblSubTotalBill.Location = new Point(1000, 556);
                    lblSubTotalBill.Size = new Size(19, 20);
                    cbBIllType.Location = new Point(96, 5);
                    cbBIllType.Size = new Size(121, 21);
                    lblBillType.Location = new Point(2, 4);
                    lblBillType.Size = new Size(88, 18);
                    txtDisPercent.Location = new Point(76, 479);
                    txtDisPercent.MaxLength = 250;
                    txtDisPercent.Size = new Size(54, 21);
                    label16.Location = new Point(2, 482);
                    label16.Size = new Size(41, 13);
                    // The KOT column widths set here add up to 280 + 90 + 90 + 80 + 90 + 100 + 98
                    // + 5 = 833 inside a 950-pixel grid. ColumnVisibility may later overwrite some
                    // of them.
                    dgvKot.Location = new Point(143, 84);
                    dgvKot.Size = new Size(950, 224);
                    ItemName.Width = 280;
                    UOM.Width = 90;
                    uomDesc.Width = 90;
                    Qty.Width = 80;
                    mrp.Width = 90;
                    Taxableamt.Width = 100;
                    comments.Width = 98;
                    CatNameKot.Width = 5;
                    lblsearch.Location = new Point(356, 16);
                    lblsearch.Size = new Size(48, 13);

                    panel1.Location = new Point(-1, 1);
                    // The main panel starts one pixel left of the form edge and is 1370 by 759
                    // pixels.
                    panel1.Size = new Size(1370, 759);
                    label5.Location = new Point(681, 2);
                    label5.Size = new Size(82, 20);
                }
                else
                {

                }

            }
            catch (Exception ex)
            {
                // Failures are sent to SendExcepToDB only; the user sees no message from this
                // method.
                DataAccessClass.SendExcepToDB(ex);
            }
        }
        #endregion

        #region BindWaiterName
        /// <summary>
        /// The waiter box is given to two helpers: first with the column name WaiterName and table
        /// name WaiterDtls, then with a full query over that same column.
        /// </summary>
        void BindWaiterName()
        {
            objdal.bindComboBox(txtWaiterName, "WaiterName", "WaiterDtls");
            objdal.AutoComplete(txtWaiterName, "select WaiterName From WaiterDtls");
        }
        #endregion

        #region ColumnVisibility
        /// <summary>
        /// Each flag is compared with the exact strings "True" and "False". A value such as "true"
        /// or an empty string matches neither, so the column stays visible and none of the width
        /// branches run for that combination.
        /// </summary>
        void ColumnVisibility()
        {
            try
            {
                if (ShowItemCode == "False")
                {
                    string[] hiddenColumns = { "srno" };
                    objdal.GridColumnVisibleFalse(dgvKot, hiddenColumns);
                }
                if (ShowUOM == "False")
                {
                    string[] hiddenColumns = { "UOM" };
                    objdal.GridColumnVisibleFalse(dgvKot, hiddenColumns);
                }
                if (ShowDesc == "False")
                {
                    string[] hiddenColumns = { "uomDesc" };
                    objdal.GridColumnVisibleFalse(dgvKot, hiddenColumns);
                }
                // Of the eight flag combinations, all three "False" gives the widest ItemName
                // (400). Exactly one "False" takes the first inner branch, and exactly two "False"
                // take the second. All three "True" matches no branch and keeps the widths set
                // earlier.
                if (ShowItemCode == "False" && ShowUOM == "False" && ShowDesc == "False")
                {
                    dgvKot.Columns["ItemName"].Width = 400;
                    dgvKot.Columns["Qty"].Width = 146;
                    // mrp is resized only when all three optional columns are hidden. Otherwise it
                    // keeps its earlier width, 90 after Resolution on a wide screen.
                    dgvKot.Columns["mrp"].Width = 150;
                    dgvKot.Columns["Taxableamt"].Width = 150;
                }
                else
                {
                    if ((ShowItemCode == "True" && ShowUOM == "True" && ShowDesc == "False") || (ShowItemCode == "False" && ShowUOM == "True" && ShowDesc == "True") || (ShowItemCode == "True" && ShowUOM == "False" && ShowDesc == "True"))
                    {
                        dgvKot.Columns["ItemName"].Width = 350;
                        dgvKot.Columns["Qty"].Width = 100;
                        dgvKot.Columns["Taxableamt"].Width = 110;
                    }
                    else if ((ShowItemCode == "False" && ShowUOM == "False" && ShowDesc == "True") || (ShowItemCode == "True" && ShowUOM == "False" && ShowDesc == "False") || (ShowItemCode == "False" && ShowUOM == "True" && ShowDesc == "False"))
                    {
                        dgvKot.Columns["ItemName"].Width = 350;
                        dgvKot.Columns["Qty"].Width = 150;
                        dgvKot.Columns["Taxableamt"].Width = 150;
                    }
                }
            }
            catch (Exception ex)
            {
                DataAccessClass.SendExcepToDB(ex);
            }
        }
        #endregion

        #region bindTableToTransferKot
        /// <summary>
        /// The list is rebuilt from scratch. Index 0 is the "--Select--" placeholder, then come
        /// table numbers from dgvRunningTable (the column named by lableTableNo), then those from
        /// dgvFreeTable (column "TableNo"). Numbers are not de-duplicated. If a cell Value is null,
        /// ToString throws and the empty catch ends the method: the entries added so far stay, and
        /// the selection and button colour steps are skipped.
        /// </summary>
        void bindTableToTransferKot()
        {
            try
            {
                ddltable.Items.Clear();
                ddltable.Items.Add("--Select--");

                foreach (DataGridViewRow dr in dgvRunningTable.Rows)
                {
                    ddltable.Items.Add(dr.Cells[lableTableNo].Value.ToString());
                }
                foreach (DataGridViewRow dr in dgvFreeTable.Rows)
                {
                    ddltable.Items.Add(dr.Cells["TableNo"].Value.ToString());
                }
                // Selecting index 0 leaves the placeholder showing after every rebuild.
                ddltable.SelectedIndex = 0;
                //FOR BACK COLOR CHANGE OF THE KOT BUTTON AFTER LOSING FOCUS
                objdal.BgColorButtonOnLeave(btnNew);

            }
            catch (Exception)
            {
            }
        }
        #endregion
        #region "Customer Name Validate"
        /// <summary>
        /// Looks up the trimmed name, with single quotes doubled, as an N-prefixed Unicode literal.
        /// One match fills phone and address. Several matches give the phone box a query over all
        /// their numbers. No match, with both boxes empty, fills the name "CASH MEMO" and a phone
        /// of ten zeros. A name of only spaces queries an empty name but fails the untrimmed empty
        /// check, so no defaults are filled.
        /// </summary>
        private void txtCustomerName_Leave(object sender, EventArgs e)
        {
            try
            {
                dt.Clear();
                dt = objdal.GetDataTable("SELECT Contno,Custadd FROM CustomerMaster where Custname=N'" + txtCustomerName.Text.Trim().Replace("'", "''") + "'");
                if (dt.Rows.Count > 0)
                {
                    if (dt.Rows.Count == 1)
                    {
                        txtCustomerPhone.Text = dt.Rows[0]["Contno"].ToString();
                        txtaddress.Text = dt.Rows[0]["Custadd"].ToString();
                    }
                    else
                    {
                        // str is a form-level field reused for this query text.
                        str = "SELECT Contno FROM CustomerMaster where Custname=N'" + txtCustomerName.Text.Trim().Replace("'", "''") + "'";
                        objdal.AutoComplete(txtCustomerPhone, str);
                    }
                }
                else
                {
                    // The defaults are filled only when both boxes are empty. A typed phone with a
                    // blank name leaves both boxes as they are.
                    if (txtCustomerName.Text == String.Empty && txtCustomerPhone.Text == string.Empty)
                    {
                        txtCustomerName.Text = "CASH MEMO";
                        txtCustomerPhone.Text = "0000000000";
                    }
                }
                // This runs after the lookup, whichever branch was taken, but not after an
                // exception.
                objdal.BgColorTextBoxOnLeave(txtCustomerName);
            }
            catch (Exception ex)
            {
                DataAccessClass.SendExcepToDB(ex);
                
            }
        }
        #endregion

        private void txtCustomerPhone_TextChanged(object sender, EventArgs e)
        {
            // This runs on every keystroke in the phone box, so each partial number issues a
            // query. A name and phone pair with no saved address leaves the address box as it is,
            // so an address typed by hand is kept.
            string add = clsUti.getvalue("SELECT Custadd FROM CustomerMaster where Custname=N'" + txtCustomerName.Text.Trim().Replace("'", "''") + "' and Contno='" + txtCustomerPhone.Text.Trim().Replace("'", "''") + "'");
            if (add != string.Empty) txtaddress.Text = add;
        }



        #region "Save Event"
        #region dgvKot_RowStateChanged
        /// <summary>
        /// Runs on every row state change of the KOT grid, so the sum and the bill number are
        /// recalculated each time. Unlike most handlers here, a failure is both logged and shown to
        /// the user.
        /// </summary>
        private void dgvKot_RowStateChanged(object sender, DataGridViewRowStateChangedEventArgs e)
        {
            try
            {
                sumOfGridColumn();
                BindMaxBillNo();

            }
            catch (Exception ex)
            {
                DataAccessClass.SendExcepToDB(ex);
                MessageBox.Show(ex.Message);
            }
        }
        #endregion

        #region "Text Change Event"
        /// <summary>
        /// The name, phone and address boxes share the same key helpers: KeyDownToPressTab on
        /// KeyDown, and the single-quote helper on KeyPress for the name and address boxes.
        /// </summary>
        private void txtCustomerName_KeyDown(object sender, KeyEventArgs e)
        {
            objdal.KeyDownToPressTab(sender, e);
        }

        private void txtCustomerPhone_KeyDown(object sender, KeyEventArgs e)
        {
            objdal.KeyDownToPressTab(sender, e);
        }
        private void txtCustomerName_KeyPress(object sender, KeyPressEventArgs e)
        {
            objdal.KeyPressForSingleQuoteRestriction(sender, e);
        }

        private void txtaddress_KeyPress(object sender, KeyPressEventArgs e)
        {
            objdal.KeyPressForSingleQuoteRestriction(sender, e);
        }
        private void txtaddress_KeyDown(object sender, KeyEventArgs e)
        {
            objdal.KeyDownToPressTab(sender, e);
        }

        /// <summary>
        /// Text containing a capital N or the ∞ sign, in either the discount amount or the discount
        /// percent box, is replaced by "0" before any conversion. Setting txtcashdiscount.Text
        /// inside its own TextChanged raises this handler again, and that second pass sees "0".
        /// </summary>
        private void txtcashdiscount_TextChanged(object sender, EventArgs e)
        {
            try
            {
                //Solve Issue of exception
                if (txtDisPercent.Text.Contains("N"))
                {
                    txtDisPercent.Text = "0";
                }
                if (txtcashdiscount.Text.Contains("N"))
                {
                    txtcashdiscount.Text = "0";
                }
                //Solve Issue of exception
                if (txtDisPercent.Text.Contains("∞"))
                {
                    txtDisPercent.Text = "0";
                }
                if (txtcashdiscount.Text.Contains("∞"))
                {
                    txtcashdiscount.Text = "0";
                }


                if (btnFPNLastClicked == "Yes" && lblSubTotalBill.Text != string.Empty && txtcashdiscount.Text != string.Empty)
                {
                    // An empty subtotal or discount on the FPN path takes the else branch below,
                    // which resets the discount to "0". Math.Round with no digits argument rounds
                    // to a whole number using banker's rounding, so 1250.50 - 0 gives 1250 and
                    // 1251.50 - 0 gives 1252.
                    lblFinalamt.Text = Math.Round(Convert.ToDecimal(lblSubTotalBill.Text.Trim()) - Convert.ToDecimal(txtcashdiscount.Text.Trim())).ToString();
                }
                else
                {
                    if (lblSubTotalBill.Text != string.Empty && txtcashdiscount.Text != string.Empty)
                    {

                        // Example: subtotal 1000.00 and discount 125.40 give 874.60, which rounds
                        // to 875. Text such as "12a" makes Convert.ToDecimal throw
                        // FormatException. It is logged, lblFinalamt keeps its old value and
                        // calcalculateGstAmt is skipped.
                        lblFinalamt.Text = Math.Round(Convert.ToDecimal(lblSubTotalBill.Text.Trim()) - Convert.ToDecimal(txtcashdiscount.Text.Trim())).ToString();
                    }
                     else
                    {
                        // Assigning "0" raises TextChanged again. If the subtotal is still empty
                        // and the box already holds "0", the assignment does not change the text,
                        // so no further event follows. SelectAll lets the next keystroke replace
                        // the zero.
                        txtcashdiscount.Text = "0";
                        txtcashdiscount.SelectAll();
                    }
                }
                // This runs after lblFinalamt has been updated, so the GST step sees the new final
                // amount.
                calcalculateGstAmt();
            }
            catch (Exception ex)
            {
                DataAccessClass.SendExcepToDB(ex);
            }
        }
        #endregion

        #endregion

        #region "Printing"
        /// <summary>
        /// Every page request goes to BillPrintBarItemFirst with the same sender and event
        /// arguments, so page content and HasMorePages are left to that method.
        /// </summary>
        private void DVPrintDocument_PrintPage(object sender, PrintPageEventArgs e)
        {
            BillPrintBarItemFirst(sender, e);
        }

        #endregion
    }
}
