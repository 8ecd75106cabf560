/*
 * Saves the billing settings form to the BillConfig table, either inserting the one row allowed
 * per financial year or updating the row whose id is Eid. btnEdit_Click first validates the
 * inputs. It then calls SetBillDetails to copy the checkbox and radio choices into form fields as
 * 0/1 flags or fixed strings. Those fields and the escaped control texts are concatenated into a
 * single SQL statement. The statement is queued in objdal.dtTransaction and run by
 * InsertUpdateDeleteData; a positive return count counts as success, which refreshes the display
 * and clears the form.
 */
using System;
using System.Windows.Forms;

namespace HotelAndBar_V1
{
    partial class BillInvoiceConfig
    {
        /// <summary>
        /// Doubles each single quote so that text placed between quotes in a SQL literal cannot end
        /// the literal early, for example O'Brien becomes O''Brien; null is returned as null.
        /// </summary>
        private static string SqlText(string value)
        {
            return value == null ? value : value.Replace("'", "''");
        }

        /// <summary>
        /// Runs both the add and the edit path. The button caption chooses the path, and any early
        /// return leaves the database untouched.
        /// </summary>
        private void btnEdit_Click(object sender, EventArgs e)
        {
            try
            {
                // The transaction table is emptied first, so the single statement queued below is
                // the only one InsertUpdateDeleteData executes.
                objdal.dtTransaction.Clear();
                // When the grid is empty, one placeholder row is added, so the grid never has zero
                // rows at this point.
                if (!(dgvbilldtls.Rows.Count > 0)) { dgvbilldtls.Rows.Add(1, "ABC", 100, "ML", 100, 1, 100); }

                string str = "";

                // Blank font sizes fall back to 8 for the grid and 10 for the company name, so the
                // font columns are never saved empty.
                if (cbGridViewFont.Text == string.Empty) { cbGridViewFont.Text = "8"; }
                if (cbCompanyNameFont.Text == string.Empty) { cbCompanyNameFont.Text = "10"; }

                DateformatValue();

                // A password is required only when cancelling with a password is switched on.
                if (chbCancelBillWithPwd.Checked && txtCancelBillPwd.Text == string.Empty)
                {
                    MessageBox.Show("Please enter cancel bill Password.");
                    return;
                }

                // The lookup runs even for an empty barcode, but the check below ignores its
                // result in that case. Products with an empty barcode therefore never block
                // saving.
                str = "Select * from ProductDtls where Barcode='" + SqlText(txtBarcodePrintBill.Text) + "'";
                System.Data.DataTable dt = objdal.GetDataTable(str);

                if (dt.Rows.Count > 0 && txtBarcodePrintBill.Text != string.Empty)
                {
                    MessageBox.Show("Barcode for Print Bill already exist.");
                    return;
                }

                dt.Clear();

                str = "Select * from ProductDtls where Barcode='" + SqlText(txtBarcodeSaveBill.Text) + "'";
                dt = objdal.GetDataTable(str);

                if (dt.Rows.Count > 0 && txtBarcodeSaveBill.Text != string.Empty)
                {
                    MessageBox.Show("Barcode for Save Bill already exist.");
                    return;
                }

                // Runs only if at least one barcode is filled. For example, "" and "123" pass,
                // while "123" and "123" are rejected; two empty barcodes skip the comparison
                // entirely.
                if (!string.IsNullOrEmpty(txtBarcodePrintBill.Text) || !string.IsNullOrEmpty(txtBarcodeSaveBill.Text))
                {
                    if (txtBarcodePrintBill.Text == txtBarcodeSaveBill.Text)
                    {
                        MessageBox.Show("Please enter different barcode for print and Save Bill.");
                        return;
                    }
                }

                // The caption "&SUBMIT" (the ampersand marks the keyboard mnemonic) means add
                // mode; any other caption means editing the record Eid.
                if (btnEdit.Text == "&SUBMIT")
                {
                    if (string.IsNullOrEmpty(cbReportType.Text))
                    {
                        MessageBox.Show("Please select BILL FORMAT");
                        return;
                    }

                    // The flags must be set before the statement below is built, because it reads
                    // the fields that SetBillDetails assigns.
                    SetBillDetails();

                    // Only one configuration row may exist per financial year, so any existing row
                    // for FYearId blocks the insert.
                    this.dt = objdal.GetDataTable("Select * from BillConfig where FyearID='" + FYearId + "'");

                    if (this.dt.Rows.Count > 0) MessageBox.Show(" Details already exist.");
                    else
                    {
                        // The UOM column cannot be the last focus for KOT while the UOM checkbox
                        // is ticked.
                        if (cbLastFocus.Text == "UOM" && chbShowUOM.Checked)
                        {
                            MessageBox.Show("Please change last focus.");
                            return;
                        }

                        // The column list and the value list must stay in the same order, one
                        // value per column. N-prefixed literals keep Unicode text such as the
                        // header, footer and cancel password. The 0/1 flags are written as quoted
                        // strings.
                        str = "Insert into BillConfig(BillNoIntial,BillNo,Transdate,BankDetails,OpeningBalance,PendingAmt,PrePendingAmt,BillDiscount,Juridiction,FyearID,UserID,IsAllowedStkInNegative,IsAllowedDirectSales,IsAllowedAutoDiscount,AllowedBillShopCopy,BillFormat,GstNonGstBill,SameAutoDisForAllProduct,SameUom,SameHsn,ShowDiscount,ShowRoundoff,ShowSubTotal,HideCPNameOnBill,ShowSaveAmount,ShowTNC,DiscountByPercentOrAmt,KotPrint,IsEditableRate,ShowRunningAmt,CounterKotPrint,ShowItemCode,ShowUOM,ShowDesc,LastFocusForKot,ShowCustDtls,BillHeader,ShowUserName,HideSWCompanyName,PrintBill,ShowQtyOnBill,KotPrintOnEnter,BillitemFont,BillFooter,ShowCounterNo,PrinterForBill,BillGridFont,ExchangeColumnOnPrint,MultiPC,ShowSectionTable,PrintkotOnBill,SetBusinessTime,FromTime,ToTime,splitBillRate,splitBillSubtotal,splitBillDate,splitBillTime,AskYesNoOnBill,GstTableOrProductWise,DeletePartialItem,BarcodeForPrintBill,BarcodeForSaveBill,PaymentSearch,CancelBillWithPwd,CancelBillPwd,CategorySet,CompanyNameFont,DeleteBillPwd,ScanAndSave,Focus,UOMWithQty,HideSrNo,PrintRestoKot,ShowCustNameOnKot,PrinterForKot,PrinterNameForBill,HideKotSrNo,RawStockMinusOnSale,EditableFinalAmount)values(" +
                            "'" + SqlText(txtBillPreStart.Text.Trim()) + "','" + SqlText(txtBillNo.Text.Trim()) + "','" + objCU.todaysDate() + "',N'" + bankdetails + "','" + openingbal + "','" + pendingbal + "','" + prependingbal + "','" + billdiscount + "',N'" + juridiction + "','" + FYearId + "','" + UserId + "','" + IsAllowedStkInNegative + "','" + IsAllowedDirectSales + "','" + IsAllowedAutoDiscount + "','" + AllowBillShopCopy + "','" + SqlText(cbReportType.Text) + "','" + GstNonGstBill + "','" + SameAutoDisForAllProduct + "','" + SqlText(txtUom.Text) + "','" + SqlText(txtHSN.Text) + "','" + ShowDiscount + "','" + ShowRoundOff + "','" + ShowSubTotal + "','" + HideCpNameOnBill + "','" + ShowSaveAmount + "','" + ShowTNC + "','" + DiscountByPercentOrAmt + "','" + SqlText(cbKotPrint.Text) + "','" + IsEditableRate + "','" + ShowRunningAmt + "','" + CounterKotPrint + "','" + ShowItemCode + "','" + ShowUOM + "','" + ShowDesc + "','" + SqlText(cbLastFocus.Text) + "','" + ShowCustDtls + "',N'" + SqlText(rtbBillHeader.Text.TrimEnd()) + "','" + ShowUserName + "','" + HideSWCompanyName + "','" + PrintBill + "','" + ShowQtyOnBill + "','" + KotPrintOnEnter + "','" + SqlText(cbBillitemFont.Text) + "',N'" + SqlText(rtbBillFooter.Text.TrimEnd()) + "','" + ShowCounterNo + "','" + SqlText(cbPrinterForBillFormat.Text) + "','" + SqlText(cbGridViewFont.Text) + "','" + SqlText(cbExchangeColumn.Text) + "','" + MultiPC + "','" + ShowSectionTable + "','" + PrintKot + "','" + SetBusinessTime + "','" + SqlText(dtpFromTime.Text) + "','" + SqlText(dtpToTime.Text) + "','" + splitBillRate + "','" + splitBillSubtotal + "','" + splitBillDate + "','" + splitBillTime + "','" + AskYesNoOnBill + "','" + GstTableOrProductWise + "','" + DeletePartialItem + "','" + SqlText(txtBarcodePrintBill.Text) + "','" + SqlText(txtBarcodeSaveBill.Text) + "','" + PaymentSearch + "','" + CancelBillWithPwd + "',N'" + SqlText(txtCancelBillPwd.Text) + "','" + CategorySet + "','" + SqlText(cbCompanyNameFont.Text) + "','" + SqlText(txtBillDelete.Text) + "','" + ScanAndSave + "','" + Focus + "','" + UOMWithQty + "','" + HideSrNo + "','" + PrintRestoKot + "','" + ShowCustNameOnKot + "','" + SqlText(cbPrinterForKot.Text) + "','" + SqlText(cbPrinterNameForBill.Text) + "','" + HideKotSrNo + "','" + RawStockMinusOnSale + "','" + EditableFinalAmount + "')";

                        objdal.dtTransaction.Rows.Add(str);

                        DialogResult result; int ins = 0;
                        // The statement counts as successful only if InsertUpdateDeleteData
                        // returns a positive number; zero or less shows the failure message, and
                        // the form is kept as it is.
                        ins = objdal.InsertUpdateDeleteData(objdal.dtTransaction);
                        if (ins > 0) // success
                        {
                            result = MessageBox.Show(" Details added successfully!");
                            DisplayData();
                            clearFormFields();
                            txtBillPreStart.Focus();
                        }
                        else
                        {
                            result = MessageBox.Show("Details not added");
                        }
                    } //else block
                }
                else
                {
                    // Checks for a duplicate prefix: another row, meaning any id other than Eid,
                    // that has the same bill number prefix in the same financial year.
                    this.dt = objdal.GetDataTable("Select * from BillConfig where BillConfigId<>'" + Eid + "' and BillNoIntial=N'" + SqlText(txtBillPreStart.Text.Trim()) + "' and FyearId='" + FYearId + "' ");

                    if (this.dt.Rows.Count > 0) MessageBox.Show("Details already exist.");
                    else
                    {
                        // In this branch this.dt was just loaded and has no rows, so the
                        // company-name-font reload at the end of SetBillDetails does nothing here.
                        SetBillDetails();

                        if (cbLastFocus.Text == "UOM" && chbShowUOM.Checked)
                        {
                            MessageBox.Show("Please change last focus.");
                            return;
                        }

                        // UpdateUserIdDtTime is spliced into the SET list between ShowCounterNo
                        // and PrinterForBill, so its text must fit there as part of the
                        // assignments. Eid is placed without quotes in the WHERE clause.
                        str = "update BillConfig set BillNoIntial='" + SqlText(txtBillPreStart.Text.Trim()) + "',BillNo='" + SqlText(txtBillNo.Text.Trim()) + "',BankDetails='" + bankdetails + "',OpeningBalance='" + openingbal + "',PendingAmt='" + pendingbal + "',PrePendingAmt='" + prependingbal + "',BillDiscount='" + billdiscount + "',Juridiction='" + juridiction + "',IsAllowedStkInNegative='" + IsAllowedStkInNegative + "',IsAllowedDirectSales='" + IsAllowedDirectSales + "',IsAllowedAutoDiscount='" + IsAllowedAutoDiscount + "',AllowedBillShopCopy='" + AllowBillShopCopy + "',BillFormat='" + SqlText(cbReportType.Text) + "',GstNonGstBill='" + GstNonGstBill + "',SameAutoDisForAllProduct='" + SameAutoDisForAllProduct + "',SameUom='" + SqlText(txtUom.Text) + "',SameHsn='" + SqlText(txtHSN.Text) + "',ShowDiscount='" + ShowDiscount + "',ShowRoundoff='" + ShowRoundOff + "',ShowSubTotal='" + ShowSubTotal + "',HideCPNameOnBill='" + HideCpNameOnBill + "',ShowSaveAmount='" + ShowSaveAmount + "',ShowTNC='" + ShowTNC + "',DiscountByPercentOrAmt='" + DiscountByPercentOrAmt + "',KotPrint='" + SqlText(cbKotPrint.Text) + "',IsEditableRate='" + IsEditableRate + "',ShowRunningAmt='" + ShowRunningAmt + "',CounterKotPrint='" + CounterKotPrint + "',ShowItemCode='" + ShowItemCode + "',ShowUOM='" + ShowUOM + "',ShowDesc='" + ShowDesc + "',LastFocusForKot='" + SqlText(cbLastFocus.Text) + "',ShowCustDtls='" + ShowCustDtls + "',BillHeader=N'" + SqlText(rtbBillHeader.Text.TrimEnd()) + "',ShowUserName='" + ShowUserName + "',HideSWCompanyName='" + HideSWCompanyName + "',PrintBill='" + PrintBill + "',ShowQtyOnBill='" + ShowQtyOnBill + "',KotPrintOnEnter='" + KotPrintOnEnter + "',BillitemFont='" + SqlText(cbBillitemFont.Text) + "',BillFooter=N'" + SqlText(rtbBillFooter.Text.TrimEnd()) + "',ShowCounterNo='" + ShowCounterNo + "' " + DataAccessLayer.DataAccessClass.UpdateUserIdDtTime + " ,PrinterForBill='" + SqlText(cbPrinterForBillFormat.Text) + "',BillGridFont='" + SqlText(cbGridViewFont.Text) + "',ExchangeColumnOnPrint='" + SqlText(cbExchangeColumn.Text) + "',MultiPC='" + MultiPC + "',ShowSectionTable='" + ShowSectionTable + "',PrintkotOnBill='" + PrintKot + "',SetBusinessTime='" + SetBusinessTime + "',FromTime='" + SqlText(dtpFromTime.Text) + "',ToTime='" + SqlText(dtpToTime.Text) + "',splitBillRate='" + splitBillRate + "',splitBillSubtotal='" + splitBillSubtotal + "',splitBillDate='" + splitBillDate + "',splitBillTime='" + splitBillTime + "',AskYesNoOnBill='" + AskYesNoOnBill + "',GstTableOrProductWise='" + GstTableOrProductWise + "',DeletePartialItem='" + DeletePartialItem + "',BarcodeForPrintBill='" + SqlText(txtBarcodePrintBill.Text) + "',BarcodeForSaveBill='" + SqlText(txtBarcodeSaveBill.Text) + "',PaymentSearch='" + PaymentSearch + "',CancelBillWithPwd='" + CancelBillWithPwd + "',CancelBillPwd=N'" + SqlText(txtCancelBillPwd.Text) + "',CategorySet='" + CategorySet + "',CompanyNameFont='" + SqlText(cbCompanyNameFont.Text) + "',DeleteBillPwd='" + SqlText(txtBillDelete.Text) + "',ScanAndSave='" + ScanAndSave + "',Focus='" + Focus + "',UOMWithQty='" + UOMWithQty + "',HideSrNo='" + HideSrNo + "',PrintRestoKot='" + PrintRestoKot + "',ShowCustNameOnKot='" + ShowCustNameOnKot + "',PrinterForKot='" + SqlText(cbPrinterForKot.Text) + "',PrinterNameForBill='" + SqlText(cbPrinterNameForBill.Text) + "',HideKotSrNo='" + HideKotSrNo + "',RawStockMinusOnSale='" + RawStockMinusOnSale + "',EditableFinalAmount='" + EditableFinalAmount + "' where BillConfigId=" + Eid + " ";
                        objdal.dtTransaction.Rows.Add(str);
                        int n = 0;
                        n = objdal.InsertUpdateDeleteData(objdal.dtTransaction);
                        if (n > 0)
                        {
                            MessageBox.Show("Record updated successfully");
                            DisplayData(); clearFormFields();
                            txtBillPreStart.Focus();
                            // After a successful update, the bill number and prefix boxes are made
                            // editable again.
                            txtBillNo.ReadOnly = false;
                            txtBillPreStart.ReadOnly = false;
                        }
                        else
                        {
                            MessageBox.Show("Record not updated");
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Any failure is logged through SendExcepToDB and its message is shown; nothing is
                // retried.
                DataAccessLayer.DataAccessClass.SendExcepToDB(ex);
                MessageBox.Show(ex.Message.ToString());
            }
        }

        /// <summary>
        /// Converts each form choice into the field that the SQL builders read: a ticked checkbox
        /// gives 1 and an unticked one gives 0, and radio pairs give fixed strings.
        /// </summary>
        private void SetBillDetails()
        {
            try
            {
                if (chbEditableFinalAmount.Checked) { EditableFinalAmount = 1; } else { EditableFinalAmount = 0; }

                if (chbRawStockMinusOnSale.Checked) { RawStockMinusOnSale = 1; } else { RawStockMinusOnSale = 0; }

                if (chbHideKotSrNo.Checked) { HideKotSrNo = 1; } else { HideKotSrNo = 0; }

                if (chbShowCustNameOnKot.Checked) { ShowCustNameOnKot = 1; } else { ShowCustNameOnKot = 0; }

                if (chbPrintRestoKot.Checked) { PrintRestoKot = 1; } else { PrintRestoKot = 0; }

                if (chbHideSrNo.Checked) { HideSrNo = 1; } else { HideSrNo = 0; }

                if (chbUomWithQty.Checked) { UOMWithQty = 1; } else { UOMWithQty = 0; }

                if (chbScanAndSave.Checked) { ScanAndSave = 1; } else { ScanAndSave = 0; }

                if (chbCancelBillWithPwd.Checked) { CancelBillWithPwd = 1; } else { CancelBillWithPwd = 0; }

                if (chbbankdetails.Checked) { bankdetails = 1; } else { bankdetails = 0; }

                if (chbOpening.Checked) { openingbal = 1; } else { openingbal = 0; }

                if (chbpending.Checked) { pendingbal = 1; } else { pendingbal = 0; }

                if (chbBilldiscount.Checked) { billdiscount = 1; } else { billdiscount = 0; }

                if (chbprepending.Checked) { prependingbal = 1; } else { prependingbal = 0; }

                if (chbjuridition.Checked) { juridiction = 1; } else { juridiction = 0; }

                if (chbIsAllowedStkInNegative.Checked) { IsAllowedStkInNegative = 1; } else { IsAllowedStkInNegative = 0; }

                if (chbIsAllowedDirectSales.Checked) { IsAllowedDirectSales = 1; } else { IsAllowedDirectSales = 0; }

                if (chkAutoDis.Checked) { IsAllowedAutoDiscount = 1; } else { IsAllowedAutoDiscount = 0; }

                if (chkAllowBillShop.Checked) { AllowBillShopCopy = 1; } else { AllowBillShopCopy = 0; }

                // When neither radio button is checked, the default is "ItemCode", the same as
                // choosing item code.
                if (!rbtItemCode.Checked && !rbtBarcode.Checked) { Focus = "ItemCode"; }
                else if (rbtItemCode.Checked) { Focus = "ItemCode"; }
                else if (rbtBarcode.Checked) { Focus = "Barcode"; }

                // When neither GST option is chosen, the bill defaults to "NonGst".
                if (!rbtGstBill.Checked && !rbtNonGstBill.Checked) { GstNonGstBill = "NonGst"; }
                else if (rbtGstBill.Checked) { GstNonGstBill = "Gst"; }
                else if (rbtNonGstBill.Checked) { GstNonGstBill = "NonGst"; }

                if (chbSameAutoDisForAllProduct.Checked) { SameAutoDisForAllProduct = 1; } else { SameAutoDisForAllProduct = 0; }

                if (chbDiscount.Checked) { ShowDiscount = 1; } else { ShowDiscount = 0; }

                if (chbUom.Checked) { SameUom = 1; } else { SameUom = 0; }

                if (chbHsn.Checked) { SameHsn = 1; } else { SameHsn = 0; }

                if (chbRoundOff.Checked) { ShowRoundOff = 1; } else { ShowRoundOff = 0; }

                if (chbSubTotal.Checked) { ShowSubTotal = 1; } else { ShowSubTotal = 0; }

                if (chbHideCpNameOnBill.Checked) { HideCpNameOnBill = 1; } else { HideCpNameOnBill = 0; }

                if (chbShowSaveAmount.Checked) { ShowSaveAmount = 1; } else { ShowSaveAmount = 0; }

                if (chbShowTNC.Checked) { ShowTNC = 1; } else { ShowTNC = 0; }

                if (chbDiscountByPercentOrAmt.Checked) { DiscountByPercentOrAmt = 1; } else { DiscountByPercentOrAmt = 0; }

                if (chbKotPrintOnEnter.Checked) { KotPrintOnEnter = 1; } else { KotPrintOnEnter = 0; }

                if (chbIsEditableRate.Checked) { IsEditableRate = 1; } else { IsEditableRate = 0; }

                if (chbShowRunningAmt.Checked) { ShowRunningAmt = 1; } else { ShowRunningAmt = 0; }

                if (chbCounterKotPrint.Checked) { CounterKotPrint = 1; } else { CounterKotPrint = 0; }

                if (chbShowItemCode.Checked) { ShowItemCode = 1; } else { ShowItemCode = 0; }

                if (chbShowUOM.Checked) { ShowUOM = 1; } else { ShowUOM = 0; }

                if (chbShowDesc.Checked) { ShowDesc = 1; } else { ShowDesc = 0; }

                if (chbShowCustDtls.Checked) { ShowCustDtls = 1; } else { ShowCustDtls = 0; }

                if (chbShowUserName.Checked) { ShowUserName = 1; } else { ShowUserName = 0; }

                if (chbHideSWCpName.Checked) { HideSWCompanyName = 1; } else { HideSWCompanyName = 0; }

                if (chbPrintBill.Checked) { PrintBill = 1; } else { PrintBill = 0; }

                if (chbShowQtyOnBill.Checked) { ShowQtyOnBill = 1; } else { ShowQtyOnBill = 0; }

                if (chbKotPrintOnEnter.Checked) { KotPrintOnEnter = 1; } else { KotPrintOnEnter = 0; }

                if (chbShowCounterNo.Checked) { ShowCounterNo = 1; } else { ShowCounterNo = 0; }

                if (chbMultiPc.Checked) { MultiPC = 1; } else { MultiPC = 0; }

                if (chbShowSectionTable.Checked) { ShowSectionTable = 1; } else { ShowSectionTable = 0; }

                if (chbPrintKot.Checked) { PrintKot = 1; } else { PrintKot = 0; }

                if (chbSetBusinessTime.Checked) { SetBusinessTime = 1; }
                else { SetBusinessTime = 0; }

                if (CBsplitBillRate.Checked) { splitBillRate = 1; } else { splitBillRate = 0; }

                if (CBsplitBillSubtotal.Checked) { splitBillSubtotal = 1; } else { splitBillSubtotal = 0; }

                if (CBsplitBillDate.Checked) { splitBillDate = 1; } else { splitBillDate = 0; }

                if (CBsplitBillTime.Checked) { splitBillTime = 1; } else { splitBillTime = 0; }

                if (chbAskYesNo.Checked) { AskYesNoOnBill = 1; } else { AskYesNoOnBill = 0; }

                // When neither option is chosen, the default is "TableWise".
                if (!rbtProductWise.Checked && !rbtTableWise.Checked) { GstTableOrProductWise = "TableWise"; }
                else if (rbtProductWise.Checked) { GstTableOrProductWise = "ProductWise"; }
                else if (rbtTableWise.Checked) { GstTableOrProductWise = "TableWise"; }

                if (chbDeletePartialItem.Checked) { DeletePartialItem = 1; } else { DeletePartialItem = 0; }

                // Every choice other than bill number, including no choice at all, gives "CUSTOMER
                // NAME".
                if (rbBillNo.Checked) { PaymentSearch = "BILL NO"; }
                else if (rbCustName.Checked) { PaymentSearch = "CUSTOMER NAME"; }
                else { PaymentSearch = "CUSTOMER NAME"; }

                // CategorySet is written only when this box is ticked. Otherwise it keeps its
                // previous value. When ticked, a business type of "RESTAURANT" gives "RESTAURANT"
                // and any other type gives an empty string.
                if (chbDefaultCategorySet.Checked)
                {
                    if (BusinessType == "RESTAURANT") { CategorySet = "RESTAURANT"; }
                    else { CategorySet = ""; }
                }

                // This reads the form field this.dt. In the insert path it still holds whatever it
                // held before the call. If it has rows, the typed company name font is replaced by
                // the value stored in the first row.
                if (dt.Rows.Count > 0) cbCompanyNameFont.Text = System.Convert.ToString(dt.Rows[0]["CompanyNameFont"]);
            }
            catch (Exception ex)
            {
                // Errors are only logged. The caller then carries on with the fields assigned
                // before the failure holding new values and the later fields holding old ones.
                DataAccessLayer.DataAccessClass.SendExcepToDB(ex);
            }
        }
    }
}
