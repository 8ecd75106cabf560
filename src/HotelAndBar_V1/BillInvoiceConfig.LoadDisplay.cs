/*
 * Loads the current financial year's BillConfig row into the form's controls and draws a sample
 * bill page for preview. On load, the installed printers fill the two printer combo boxes.
 * DisplayData then reads the row for FYearId and maps its columns onto text boxes, time pickers,
 * checkboxes and radio pairs, and clearFormFields hides the password and help panels. Columns that
 * are absent read as empty text or unchecked, so a table without some settings still loads. The
 * print handler draws from the current control values rather than the stored row, and shares _Line
 * with clearFormFields as its row cursor into dgvbilldtls.
 */
using DataAccessLayer;
using System;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;

namespace HotelAndBar_V1
{
    /// <summary>
    /// Bill settings of the financial year (table BillConfig): one row per year. The first save
    /// inserts it (btnEdit "&amp;SUBMIT"); once the row exists the button reads "&amp;UPDATE" and
    /// the same button writes the controls back.
    /// </summary>
    public partial class BillInvoiceConfig : Form
    {
        #region ========= Objects ============
        /// <summary>
        /// objdal supplies FYearId, UserId and CName, the company name drawn on the preview; dt
        /// keeps the last BillConfig query result, which is also the grid's data source.
        /// </summary>
        DataAccessClass objdal = new DataAccessClass();
        CommonUtility objCU = new CommonUtility();
        DataTable dt = new DataTable();
        #endregion
        #region ========variables==========
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Copied from objdal when the form loads; FYearId is the filter for the BillConfig query.
        /// </summary>
        string FYearId = "", UserId = "";
        /// <summary>
        /// 0 means the year has no BillConfig row yet; otherwise it holds that row's BillConfigId.
        /// </summary>
        int Eid = 0;
        /// <summary>
        /// Index of the next dgvbilldtls row for the print handler to draw; clearFormFields and the
        /// end of each printed page reset it to 0.
        /// </summary>
        int _Line = 0;
        // This program is the restaurant and bar edition, so "DEFAULT CATEGORY SET" stores RESTAURANT.
        string BusinessType = "RESTAURANT";

        // Flags written to the BIT columns of BillConfig as 1/0 (SetBillDetails fills them from the checkboxes).
        int bankdetails, openingbal, pendingbal, billdiscount, prependingbal, juridiction;
        int IsAllowedStkInNegative, IsAllowedDirectSales, IsAllowedAutoDiscount, AllowBillShopCopy;
        int SameAutoDisForAllProduct, ShowDiscount, SameUom, SameHsn, ShowRoundOff, ShowSubTotal, HideCpNameOnBill;
        int ShowSaveAmount, ShowTNC, DiscountByPercentOrAmt, KotPrintOnEnter, IsEditableRate, ShowRunningAmt, CounterKotPrint;
        int ShowItemCode, ShowUOM, ShowDesc, ShowCustDtls, ShowUserName, HideSWCompanyName, PrintBill, ShowQtyOnBill;
        int ShowCounterNo, MultiPC, ShowSectionTable, PrintKot, SetBusinessTime;
        int splitBillRate, splitBillSubtotal, splitBillDate, splitBillTime, AskYesNoOnBill, DeletePartialItem;
        int CancelBillWithPwd, ScanAndSave, UOMWithQty, HideSrNo, PrintRestoKot, ShowCustNameOnKot, HideKotSrNo;
        int RawStockMinusOnSale, EditableFinalAmount;
        // Text settings: "ItemCode"/"Barcode", "Gst"/"NonGst", "ProductWise"/"TableWise",
        // "BILL NO"/"CUSTOMER NAME", "RESTAURANT"/"".
        new string Focus = "ItemCode";
        /// <summary>
        /// These are defaults; DisplayData overwrites CategorySet with the stored text when a row
        /// exists.
        /// </summary>
        string GstNonGstBill = "NonGst", GstTableOrProductWise = "TableWise", PaymentSearch = "CUSTOMER NAME", CategorySet = "";
        #endregion

        public BillInvoiceConfig()
        {
            InitializeComponent();
            // Called in the constructor, so it runs once per form instance, before the Load
            // handler.
            objdal.CreateDtTransation();
        }

        private void BillInvoiceConfig_Load(object sender, EventArgs e)
        {
            try
            {
                // Must be read before DisplayData, whose query filters on FYearId.
                FYearId = objdal.FYearId;
                UserId = objdal.UserId;
                // Printer enumeration has its own try, so a failure is logged without a message
                // and the settings still load, leaving the printer lists empty.
                try
                {
                    foreach (string printer in PrinterSettings.InstalledPrinters)
                    {
                        cbPrinterForKot.Items.Add(printer);
                        cbPrinterNameForBill.Items.Add(printer);
                    }
                }
                catch (Exception ex)
                {
                    BillingSafe.LogSilent(ex, "BillInvoiceConfig.Printers");
                }
                // DisplayData runs first; clearFormFields only resets the password, panels and
                // print cursor, so it does not undo the loaded settings.
                DisplayData();
                clearFormFields();
            }
            catch (Exception ex)
            {
                DataAccessClass.SendExcepToDB(ex);
                MessageBox.Show(ex.Message);
            }
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Escape closes the form; the key is still passed to the base handler.
            if (keyData == Keys.Escape) this.Close();
            return base.ProcessCmdKey(ref msg, keyData);
        }

        /// <summary>
        /// The times are stored as the pickers' text, "hh:mm tt" (the form the bill times use).
        /// </summary>
        private void DateformatValue()
        {
            dtpFromTime.Format = DateTimePickerFormat.Custom;
            dtpFromTime.CustomFormat = "hh:mm tt";
            dtpToTime.Format = DateTimePickerFormat.Custom;
            dtpToTime.CustomFormat = "hh:mm tt";
        }

        /// <summary>
        /// Returns true only for "True", which is how a bool from a BIT column converts to text, or
        /// "1". A missing column, DBNull (which converts to an empty string), "0" or "False" all
        /// give false.
        /// </summary>
        private static bool IsSet(DataRow row, string column)
        {
            if (!row.Table.Columns.Contains(column)) return false;
            string v = Convert.ToString(row[column]);
            return v == "True" || v == "1";
        }

        /// <summary>
        /// A missing column gives an empty string, and so does DBNull.
        /// </summary>
        private static string TextOf(DataRow row, string column)
        {
            return row.Table.Columns.Contains(column) ? Convert.ToString(row[column]) : string.Empty;
        }

        /// <summary>
        /// Shows the year's BillConfig row in the grid and loads it into the controls. With a row
        /// the button becomes "&amp;UPDATE" and Eid holds its BillConfigId.
        /// </summary>
        private void DisplayData()
        {
            try
            {
                // The query is parameterized; a null FYearId is sent as an empty string, which
                // leaves the form in SUBMIT mode when no row has that id.
                dt = ParamQuery.GetDataTable("select * from BillConfig where FyearID=@FYearId", new SqlParameter("@FYearId", FYearId ?? string.Empty));
                dgvBillConfig.DataSource = dt;
                // With no row, the controls keep whatever they already show; only Eid and the
                // button caption change.
                if (dt.Rows.Count == 0)
                {
                    Eid = 0;
                    btnEdit.Text = "&SUBMIT";
                    return;
                }
                // Only the first row is used if the year has more than one.
                DataRow r = dt.Rows[0];
                // A DBNull BillConfigId makes Convert.ToInt32 throw, and the catch below reports
                // it.
                Eid = Convert.ToInt32(r["BillConfigId"]);
                btnEdit.Text = "&UPDATE";

                txtBillPreStart.Text = TextOf(r, "BillNoIntial");
                txtBillNo.Text = TextOf(r, "BillNo");
                cbReportType.Text = TextOf(r, "BillFormat");
                cbPrinterForBillFormat.Text = TextOf(r, "PrinterForBill");
                cbBillitemFont.Text = TextOf(r, "BillitemFont");
                cbGridViewFont.Text = TextOf(r, "BillGridFont");
                cbCompanyNameFont.Text = TextOf(r, "CompanyNameFont");
                cbKotPrint.Text = TextOf(r, "KotPrint");
                cbLastFocus.Text = TextOf(r, "LastFocusForKot");
                cbExchangeColumn.Text = TextOf(r, "ExchangeColumnOnPrint");
                cbPrinterForKot.Text = TextOf(r, "PrinterForKot");
                cbPrinterNameForBill.Text = TextOf(r, "PrinterNameForBill");
                txtBarcodePrintBill.Text = TextOf(r, "BarcodeForPrintBill");
                txtBarcodeSaveBill.Text = TextOf(r, "BarcodeForSaveBill");
                txtUom.Text = TextOf(r, "SameUom");
                txtHSN.Text = TextOf(r, "SameHsn");
                // The UOM and HSN checkboxes are not stored; each is checked when its stored text
                // is non-empty.
                chbUom.Checked = txtUom.Text != string.Empty;
                chbHsn.Checked = txtHSN.Text != string.Empty;
                txtCancelBillPwd.Text = TextOf(r, "CancelBillPwd");
                txtBillDelete.Text = TextOf(r, "DeleteBillPwd");
                rtbBillHeader.Text = TextOf(r, "BillHeader");
                rtbBillFooter.Text = TextOf(r, "BillFooter");

                // The pickers get their "hh:mm tt" format before they are given stored values.
                DateformatValue();
                DateTime time;
                // Only the time of day is kept and placed on today's date; for example, "09:30 PM"
                // becomes today at 21:30. Text that does not parse leaves the picker unchanged.
                if (DateTime.TryParse(TextOf(r, "FromTime"), out time)) dtpFromTime.Value = DateTime.Today.Add(time.TimeOfDay);
                if (DateTime.TryParse(TextOf(r, "ToTime"), out time)) dtpToTime.Value = DateTime.Today.Add(time.TimeOfDay);

                chbbankdetails.Checked = IsSet(r, "BankDetails");
                chbOpening.Checked = IsSet(r, "OpeningBalance");
                chbpending.Checked = IsSet(r, "PendingAmt");
                chbprepending.Checked = IsSet(r, "PrePendingAmt");
                chbBilldiscount.Checked = IsSet(r, "BillDiscount");
                chbjuridition.Checked = IsSet(r, "Juridiction");
                chbIsAllowedStkInNegative.Checked = IsSet(r, "IsAllowedStkInNegative");
                chbIsAllowedDirectSales.Checked = IsSet(r, "IsAllowedDirectSales");
                chkAutoDis.Checked = IsSet(r, "IsAllowedAutoDiscount");
                chkAllowBillShop.Checked = IsSet(r, "AllowedBillShopCopy");
                chbSameAutoDisForAllProduct.Checked = IsSet(r, "SameAutoDisForAllProduct");
                chbDiscount.Checked = IsSet(r, "ShowDiscount");
                chbRoundOff.Checked = IsSet(r, "ShowRoundoff");
                chbSubTotal.Checked = IsSet(r, "ShowSubTotal");
                chbHideCpNameOnBill.Checked = IsSet(r, "HideCPNameOnBill");
                chbShowSaveAmount.Checked = IsSet(r, "ShowSaveAmount");
                chbShowTNC.Checked = IsSet(r, "ShowTNC");
                chbDiscountByPercentOrAmt.Checked = IsSet(r, "DiscountByPercentOrAmt");
                chbIsEditableRate.Checked = IsSet(r, "IsEditableRate");
                chbShowRunningAmt.Checked = IsSet(r, "ShowRunningAmt");
                chbCounterKotPrint.Checked = IsSet(r, "CounterKotPrint");
                chbShowItemCode.Checked = IsSet(r, "ShowItemCode");
                chbShowUOM.Checked = IsSet(r, "ShowUOM");
                chbShowDesc.Checked = IsSet(r, "ShowDesc");
                chbShowCustDtls.Checked = IsSet(r, "ShowCustDtls");
                chbShowUserName.Checked = IsSet(r, "ShowUserName");
                chbHideSWCpName.Checked = IsSet(r, "HideSWCompanyName");
                chbPrintBill.Checked = IsSet(r, "PrintBill");
                chbShowQtyOnBill.Checked = IsSet(r, "ShowQtyOnBill");
                chbKotPrintOnEnter.Checked = IsSet(r, "KotPrintOnEnter");
                chbShowCounterNo.Checked = IsSet(r, "ShowCounterNo");
                chbMultiPc.Checked = IsSet(r, "MultiPC");
                chbShowSectionTable.Checked = IsSet(r, "ShowSectionTable");
                chbPrintKot.Checked = IsSet(r, "PrintkotOnBill");
                chbSetBusinessTime.Checked = IsSet(r, "SetBusinessTime");
                CBsplitBillRate.Checked = IsSet(r, "splitBillRate");
                CBsplitBillSubtotal.Checked = IsSet(r, "splitBillSubtotal");
                CBsplitBillDate.Checked = IsSet(r, "splitBillDate");
                CBsplitBillTime.Checked = IsSet(r, "splitBillTime");
                chbAskYesNo.Checked = IsSet(r, "AskYesNoOnBill");
                chbDeletePartialItem.Checked = IsSet(r, "DeletePartialItem");
                chbCancelBillWithPwd.Checked = IsSet(r, "CancelBillWithPwd");
                chbScanAndSave.Checked = IsSet(r, "ScanAndSave");
                chbUomWithQty.Checked = IsSet(r, "UOMWithQty");
                chbHideSrNo.Checked = IsSet(r, "HideSrNo");
                chbPrintRestoKot.Checked = IsSet(r, "PrintRestoKot");
                chbShowCustNameOnKot.Checked = IsSet(r, "ShowCustNameOnKot");
                chbHideKotSrNo.Checked = IsSet(r, "HideKotSrNo");
                chbRawStockMinusOnSale.Checked = IsSet(r, "RawStockMinusOnSale");
                chbEditableFinalAmount.Checked = IsSet(r, "EditableFinalAmount");
                // Checked only on an exact "RESTAURANT" match; the field keeps the raw stored
                // text, empty included.
                chbDefaultCategorySet.Checked = TextOf(r, "CategorySet") == "RESTAURANT";
                CategorySet = TextOf(r, "CategorySet");

                // In each radio pair, the first button is set on an exact text match and the
                // second is its negation. Any other value, empty included, selects the second
                // button; for example, an empty Focus selects ItemCode.
                rbtBarcode.Checked = TextOf(r, "Focus") == "Barcode";
                rbtItemCode.Checked = !rbtBarcode.Checked;
                rbtGstBill.Checked = TextOf(r, "GstNonGstBill") == "Gst";
                rbtNonGstBill.Checked = !rbtGstBill.Checked;
                rbtProductWise.Checked = TextOf(r, "GstTableOrProductWise") == "ProductWise";
                rbtTableWise.Checked = !rbtProductWise.Checked;
                rbBillNo.Checked = TextOf(r, "PaymentSearch") == "BILL NO";
                rbCustName.Checked = !rbBillNo.Checked;
            }
            catch (Exception ex)
            {
                DataAccessClass.SendExcepToDB(ex);
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Clears what is typed only for the moment (the admin password) and locks the protected
        /// and help panels again; the settings themselves stay as DisplayData loaded them.
        /// </summary>
        private void clearFormFields()
        {
            txtPassword.Text = string.Empty;
            pnlPass.Visible = false;
            pnlHelp.Visible = false;
            _Line = 0;
        }

        /// <summary>
        /// Preview page of a bill in the chosen layout: company name, header, the sample rows of
        /// dgvbilldtls (SrNo, ItemName, Uom, UomDesc, Rate, Qty, Amount) and the footer.
        /// </summary>
        private void DVPrintDocument_PrintPage(object sender, PrintPageEventArgs e)
        {
            try
            {
                // The "POS 58" layout packs the columns closer together and merges the amount into
                // the third column instead of a fourth.
                bool narrow = cbPrinterForBillFormat.Text == "POS 58";
                float itemSize = 8, cpSize = 10;
                // float.TryParse writes 0 on failure, so the check restores the default; "abc" or
                // "-2" both give 8.
                float.TryParse(cbBillitemFont.Text, out itemSize); if (itemSize <= 0) itemSize = 8;
                float.TryParse(cbCompanyNameFont.Text, out cpSize); if (cpSize <= 0) cpSize = 10;
                Font font = new Font("Times New Roman", itemSize);
                Font fontB = new Font("Times New Roman", 10, FontStyle.Bold);
                Font cpFont = new Font("Times New Roman", cpSize, FontStyle.Bold);
                Brush b = Brushes.Black;
                string hline = narrow ? "--------------------------------------------------------" : "-------------------------------------------------------------";
                // Column x positions in pixels are 150, 205 and 235 for the wide layout and 90,
                // 130 and 207 for POS 58.
                int qtyX = narrow ? 90 : 150, rateX = narrow ? 130 : 205, amtX = narrow ? 207 : 235;
                int y = 5;
                if (!chbHideCpNameOnBill.Checked)
                {
                    e.Graphics.DrawString(objdal.CName, cpFont, b, new Point(10, y));
                    // The next line starts below the company name, at the name font's height plus
                    // 2 pixels.
                    y += (int)cpFont.GetHeight(e.Graphics) + 2;
                }
                foreach (string line in rtbBillHeader.Lines)
                {
                    e.Graphics.DrawString(line, font, b, new Point(10, y)); y += 15;
                }
                e.Graphics.DrawString(hline, font, b, new Point(0, y)); y += 12;
                // The sample bill number is the prefix followed by "1"; for example, prefix "INV"
                // prints "INV1".
                e.Graphics.DrawString("Bill No : " + txtBillPreStart.Text + "1", font, b, new Point(2, y));
                e.Graphics.DrawString("Date : " + DateTime.Now.ToString("dd/MM/yyyy"), font, b, new Point(qtyX, y)); y += 15;
                e.Graphics.DrawString(hline, font, b, new Point(0, y)); y += 12;
                // When cbExchangeColumn reads "Qty", Qty goes in the second column and Rate in the
                // third; otherwise the order is Rate then Qty.
                bool qtyFirst = cbExchangeColumn.Text == "Qty";
                e.Graphics.DrawString("Item Name", fontB, b, new Point(18, y));
                e.Graphics.DrawString(qtyFirst ? "Qty" : "Rate", fontB, b, new Point(qtyX, y));
                // The narrow header reads "Amt/Rate" or "Amt/Qty", because the amount shares the
                // third column.
                e.Graphics.DrawString(narrow ? "Amt/" + (qtyFirst ? "Rate" : "Qty") : (qtyFirst ? "Rate" : "Qty"), fontB, b, new Point(rateX - 3, y));
                if (!narrow) e.Graphics.DrawString("Amt", fontB, b, new Point(amtX, y));
                y += 17;
                double total = 0, qty = 0;
                // The loop starts at _Line rather than 0, so a non-zero cursor skips the earlier
                // rows. All rows are drawn on this single page.
                for (; _Line < dgvbilldtls.Rows.Count; _Line++)
                {
                    DataGridViewRow row = dgvbilldtls.Rows[_Line];
                    // Cells are read by index in the grid's column order: 0 SrNo, 1 ItemName, 2
                    // Uom, 3 UomDesc, 4 Rate, 5 Qty, 6 Amount.
                    string rate = Convert.ToString(row.Cells[4].Value), q = Convert.ToString(row.Cells[5].Value), amt = Convert.ToString(row.Cells[6].Value);
                    double d;
                    // A non-numeric amount or quantity is still drawn but left out of the totals.
                    if (double.TryParse(amt, out d)) total += d;
                    if (double.TryParse(q, out d)) qty += d;
                    if (!chbHideSrNo.Checked) e.Graphics.DrawString(Convert.ToString(row.Cells[0].Value) + ".", font, b, new Point(2, y));
                    string item = Convert.ToString(row.Cells[1].Value);
                    if (chbShowUOM.Checked) item += " " + Convert.ToString(row.Cells[2].Value);
                    // The description is appended to the item name with no separator.
                    if (chbShowDesc.Checked) item += Convert.ToString(row.Cells[3].Value);
                    e.Graphics.DrawString(item, font, b, new Point(18, y));
                    e.Graphics.DrawString(qtyFirst ? q : rate, font, b, new Point(qtyX, y));
                    // The narrow layout prints amount/other; for example, amount "120" with the
                    // Qty column first and rate "60" prints "120/60".
                    e.Graphics.DrawString(narrow ? amt + "/" + (qtyFirst ? rate : q) : (qtyFirst ? rate : q), font, b, new Point(rateX, y));
                    if (!narrow) e.Graphics.DrawString(amt, font, b, new Point(amtX, y));
                    y += 15;
                }
                e.Graphics.DrawString(hline, font, b, new Point(0, y)); y += 12;
                if (chbShowQtyOnBill.Checked) { e.Graphics.DrawString("Total Qty: " + qty, font, b, new Point(2, y)); y += 15; }
                // Sub Total and Final Total both show the same summed amount, because the preview
                // applies no tax or discount. "{0:N}" formats it with two decimals in the current
                // culture, so 1234.5 prints as "1,234.50" under en-US.
                if (chbSubTotal.Checked) { e.Graphics.DrawString("Sub Total Amt: " + string.Format("{0:N}", total), font, b, new Point(20, y)); y += 15; }
                e.Graphics.DrawString("Final Total Amt: " + string.Format("{0:N}", total), fontB, b, new Point(20, y)); y += 20;
                // A footer that is blank or only whitespace is replaced by the fixed thank-you
                // line.
                if (rtbBillFooter.Text.Trim() != string.Empty)
                {
                    foreach (string line in rtbBillFooter.Lines)
                    {
                        e.Graphics.DrawString(line, font, b, new Point(2, y)); y += 15;
                    }
                }
                else
                {
                    e.Graphics.DrawString("      --- Thank You Visit Again ---", font, b, new Point(2, y)); y += 15;
                }
                // The preview is always a single page; rows that run past the page bottom are not
                // carried to another page.
                e.HasMorePages = false;
                // Resets the cursor so the next preview starts again from the first row.
                _Line = 0;
            }
            catch (Exception ex)
            {
                // Print errors are only logged; no message is shown while the preview is drawing.
                DataAccessClass.SendExcepToDB(ex);
            }
        }
    }
}
