/*
 * Runs the table billing screen. It loads the year's bill settings, lists running, free and
 * waiting tables, saves kitchen order tickets (KOTs), and turns a table's open KOT items into a
 * paid bill, printing both. Database work goes through small helpers that pass values as @p0, @p1
 * ... parameters, and multi-statement saves run as one batch through SqlBatch. BillTimeDate, set
 * at load, is the business date that bills and KOTs are read and saved under, and BillNo carries
 * the loaded table's Billid between calls. A KOT save opens or updates the Bill row and adds
 * KotDtls rows; SaveBill then reads the unbilled KotDtls back through fillDgvBillDtls, stamps them
 * with the bill number and closes the Bill row.
 */
using DataAccessLayer;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Drawing.Printing;
using System.Linq;
using System.Windows.Forms;

namespace HotelAndBar_V1
{
    public partial class BillGeneration : Form
    {
        // Lines of the KOT being printed: item, qty, uom + desc, comment, category.
        private List<string[]> _kotLines = new List<string[]>();
        /// <summary>
        /// Table number printed at the KOT head; SyncMobileKotAndPrint swaps it for each group it
        /// prints and puts the earlier value back afterwards.
        /// </summary>
        private string _kotTableNo = "";

        // The waiter box's "--Select--" placeholder stands for no waiter.
        private string WaiterName => txtWaiterName.Text == "--Select--" ? "" : txtWaiterName.Text.Trim();

        #region SQL with parameters (@p0, @p1 ...)
        private static KeyValuePair<string, object[]> Q(string sql, params object[] values)
        {
            return new KeyValuePair<string, object[]>(sql, values);
        }

        // The values travel as @p0, @p1 ... through ParamQuery.
        private static object[] Named(object[] values)
        {
            // Flattens the values into name/value pairs: {5, "T1"} becomes {"@p0", 5, "@p1",
            // "T1"}, so the array is twice as long as the value count.
            object[] pairs = new object[values.Length * 2];
            for (int i = 0; i < values.Length; i++)
            {
                pairs[2 * i] = "@p" + i;
                pairs[2 * i + 1] = values[i];
            }
            return pairs;
        }

        private DataTable SqlTable(string sql, params object[] values)
        {
            return ParamQuery.GetDataTable(sql, Named(values));
        }

        /// <summary>
        /// Returns the first column of the first row as text, or an empty string when the query
        /// yields no rows; a database NULL in that cell also converts to an empty string.
        /// </summary>
        private string SqlValue(string sql, params object[] values)
        {
            DataTable t = SqlTable(sql, values);
            return t.Rows.Count > 0 ? Convert.ToString(t.Rows[0][0]) : "";
        }

        // Runs the statements in one transaction; false (nothing kept) when one fails.
        private bool SqlBatch(List<KeyValuePair<string, object[]>> batch)
        {
            try
            {
                // Each pair becomes a command built by ParamQuery.Command, and the whole list goes
                // to ParamQuery.Execute at once; any exception is logged and turned into false, so
                // callers only check the bool.
                ParamQuery.Execute(batch.Select(q => ParamQuery.Command(q.Key, Named(q.Value))).ToList());
                return true;
            }
            catch (Exception ex)
            {
                DataAccessClass.SendExcepToDB(ex);
                return false;
            }
        }

        /// <summary>
        /// Reads a grid cell as a number; empty, null or non-numeric cells give 0, so sums over a
        /// grid pass over blank rows instead of throwing.
        /// </summary>
        private static double CellNum(DataGridViewRow row, string col)
        {
            double d = 0;
            double.TryParse(Convert.ToString(row.Cells[col].Value), out d);
            return d;
        }

        /// <summary>
        /// Same as CellNum for plain text: "12.5" gives 12.5, while "" or "abc" give 0; parsing
        /// follows the current culture.
        /// </summary>
        private static double TextNum(string text)
        {
            double d = 0;
            double.TryParse(text, out d);
            return d;
        }
        #endregion

        #region Load
        private void BillGeneration_Load(object sender, EventArgs e)
        {
            try
            {
                // Year and user come from objdal and scope the BillConfig read here and the rows
                // saved later.
                FYearId = objdal.FYearId;
                UserId = objdal.UserId;
                // Guarded so that a second load does not add the same column twice.
                if (!dtTransaction.Columns.Contains("TransactionQuery")) dtTransaction.Columns.Add("TransactionQuery", typeof(string));
                dtForLinq.Columns.Add("ItemName", typeof(string));
                dtForLinq.Columns.Add("UnitName", typeof(string));

                // Only the first BillConfig row of the year is read; with no row, the settings
                // below keep the values they already had.
                DataRow r = BillingSafe.FirstRowOrNull(SqlTable("select * from BillConfig where FyearID=@p0", FYearId));
                if (r != null)
                {
                    KotPrint = BillingSafe.Text(r, "KotPrint"); BillPrintFormat = BillingSafe.Text(r, "BillFormat");
                    IsAllowedStkInNegative = BillingSafe.Bool(r, "IsAllowedStkInNegative"); IsEditableRate = BillingSafe.Text(r, "IsEditableRate");
                    ShowItemCode = BillingSafe.Text(r, "ShowItemCode"); ShowUOM = BillingSafe.Text(r, "ShowUOM"); ShowDesc = BillingSafe.Text(r, "ShowDesc");
                    LastFocusForKot = BillingSafe.Text(r, "LastFocusForKot"); ShowCustDtls = BillingSafe.Text(r, "ShowCustDtls");
                    BillHeader = BillingSafe.Text(r, "BillHeader"); ShowUserName = BillingSafe.Text(r, "ShowUserName");
                    HideSWCompanyName = BillingSafe.Text(r, "HideSWCompanyName"); ShowDiscount = BillingSafe.Text(r, "ShowDiscount");
                    ShowRoundoff = BillingSafe.Text(r, "ShowRoundoff"); ShowSubTotal = BillingSafe.Text(r, "ShowSubTotal");
                    ShowQtyOnBill = BillingSafe.Text(r, "ShowQtyOnBill"); KotPrintOnEnter = BillingSafe.Text(r, "KotPrintOnEnter");
                    BillItemFont = BillingSafe.Text(r, "BillitemFont"); PrintBill = BillingSafe.Text(r, "PrintBill");
                    BillFooter = BillingSafe.Text(r, "BillFooter"); ShowCounterNo = BillingSafe.Text(r, "ShowCounterNo");
                    PrinterForBill = BillingSafe.Text(r, "PrinterForBill"); ExchangeColumnOnPrint = BillingSafe.Text(r, "ExchangeColumnOnPrint");
                    // 8 is the fallback passed to BillingSafe.Int for the grid font size.
                    fontSizeBillgridview = BillingSafe.Int(r, "BillGridFont", 8);
                    MultiPC = BillingSafe.Text(r, "MultiPC"); ShowSectionTable = BillingSafe.Text(r, "ShowSectionTable");
                    PrintkotOnBill = BillingSafe.Text(r, "PrintkotOnBill"); SetBusinessTime = BillingSafe.Text(r, "SetBusinessTime");
                    FromTime = BillingSafe.Text(r, "FromTime"); ToTime = BillingSafe.Text(r, "ToTime");
                    // TableWise is passed as the default GST mode, the value that fillDgvBillDtls
                    // and calcalculateGstAmt compare against.
                    AskYesNoOnBill = BillingSafe.Text(r, "AskYesNoOnBill"); GstTableOrProductWise = BillingSafe.Text(r, "GstTableOrProductWise", "TableWise");
                    CompanyNameFont = BillingSafe.Text(r, "CompanyNameFont", "10"); UOMWithQty = BillingSafe.Text(r, "UOMWithQty");
                    HideSrNo = BillingSafe.Text(r, "HideSrNo"); PrintRestoKot = BillingSafe.Text(r, "PrintRestoKot");
                    ShowCustNameOnKot = BillingSafe.Text(r, "ShowCustNameOnKot"); PrinterForKot = BillingSafe.Text(r, "PrinterForKot");
                    PrinterNameForBill = BillingSafe.Text(r, "PrinterNameForBill"); HideKotSrNo = BillingSafe.Text(r, "HideKotSrNo");
                    RawStockMinusOnSale = BillingSafe.Text(r, "RawStockMinusOnSale"); EditableFinalAmount = BillingSafe.Text(r, "EditableFinalAmount");
                    // The running amount panel shows only when the stored text is exactly "True";
                    // the other flags are likewise compared to the string "True" where they are
                    // used.
                    pnlRunnigAmt.Visible = BillingSafe.Text(r, "ShowRunningAmt") == "True";
                }
                counterno = Login.counterno;
                if (UserId != string.Empty) UserName = SqlValue("SELECT UserName FROM UserMaster WHERE UserId=@p0", UserId);
                // BillTimeDate is built from the business time settings read above, and the table
                // grids, bill lookups and inserts all use it as their date.
                BillTimeDate = objdal.GetBusinessTime(SetBusinessTime, FromTime, ToTime);
                maxidQr = "select Max(Billid) FROM Bill WHERE Billdate=Convert(dateTIME,'" + BillTimeDate.ToString() + "',103)";
                // The saved bill format is selected only when the combo already lists it.
                if (cbBillFormat.Items.Contains(BillPrintFormat)) cbBillFormat.SelectedItem = BillPrintFormat;

                cbBIllType.Items.Clear();
                // Payment modes come from the enabled PaymentType rows in PayId order; CASH is
                // added as the only choice when none is enabled.
                foreach (DataRow pr in SqlTable("SELECT PaymentType FROM PaymentType WHERE Status='Enable' ORDER BY PayId").Rows) cbBIllType.Items.Add(Convert.ToString(pr["PaymentType"]));
                if (cbBIllType.Items.Count == 0) cbBIllType.Items.Add("CASH");

                GetCpdtls();
                Resolution();
                ColumnVisibility();
                BindWaiterName();
                BindGst();
                mainmenu("");
                CheckParcelTable();
                // The three table grids filter on BillTimeDate, so they must run after it is set
                // above.
                RunningTable();
                FreeTable();
                PaidTable();
                bindTableToTransferKot();
                clearAllField();
                GetTotalSalesAmt();
                StartTimer();
                txtTableNo.Select();
            }
            catch (Exception ex)
            {
                DataAccessClass.SendExcepToDB(ex);
                MessageBox.Show(ex.Message);
            }
        }
        #endregion

        #region Table grids
        private void RunningTable()
        {
            // Lists the open bills of the business date that are not waiting for payment; the
            // label shows the grid's row count.
            dgvRunningTable.DataSource = SqlTable("SELECT Billid AS ID, TableNo AS [" + lableTableNo + "], Finalbillamt AS AMOUNT FROM Bill WHERE IsPaid=0 AND ISNULL(WaitForPayment,0)=0 AND Billdate=Convert(datetime,@p0,103) ORDER BY TableNo", BillTimeDate.ToString());
            lblRunningTbl.Text = dgvRunningTable.Rows.Count.ToString();
        }

        private void FreeTable()
        {
            // A table is free when no unpaid bill of the date carries it; a bill waiting for
            // payment is still unpaid, so its table is not free.
            dgvFreeTable.DataSource = SqlTable("SELECT TableNo FROM TableDtls WHERE TableNo NOT IN (SELECT TableNo FROM Bill WHERE IsPaid=0 AND Billdate=Convert(datetime,@p0,103)) ORDER BY TableNo", BillTimeDate.ToString());
            lblFreeTable.Text = dgvFreeTable.Rows.Count.ToString();
        }

        // Bills printed and waiting for payment (F9).
        private void PaidTable()
        {
            // Unlike RunningTable this requires WaitForPayment=1, so a bill never appears in both
            // grids.
            dgvPaidTable.DataSource = SqlTable("SELECT Billid AS ID, TableNo AS [" + lableTableNo + "], Finalbillamt AS AMOUNT, 'PRINT' AS [PRINT] FROM Bill WHERE IsPaid=0 AND WaitForPayment=1 AND Billdate=Convert(datetime,@p0,103) ORDER BY TableNo", BillTimeDate.ToString());
        }

        public void BindMaxBillNo()
        {
            // The next bill number is the day's highest Billno plus one, or 1 on a day with none,
            // so Billno counts per business date, separately from Billid.
            maxBillNo = SqlValue("select isnull(Max(Billno),0)+1 from Bill where Billdate=Convert(datetime,@p0,103)", BillTimeDate.ToString());
            // Normalises the text to a whole number; an empty result becomes 0.
            maxBillNo = Convert.ToInt32(TextNum(maxBillNo)).ToString();
            lblMaxBillNo.Text = maxBillNo;
        }
        #endregion

        #region Bill items
        // Fills the grid with the not yet billed KOT items (added minus cancelled) of a bill. The
        // bill grid takes the running bill of the table typed (or the waiting bill picked in the
        // paid grid); the merge grid adds the clicked table's items below the tables already in it.
        private void fillDgvBillDtls(DataGridView grid)
        {
            string tbl = txtTableNo.Text.Trim();
            string billId;
            // The merge grid uses the Billid chosen for the clicked table and keeps its earlier
            // rows, while the bill grid is cleared and refilled.
            if (grid == gvMergeMultiTable)
            {
                billId = billNoFromMergeMultiTable;
            }
            else
            {
                // A waiting bill picked in the paid grid keeps the BillNo that the click set;
                // otherwise the table's running bill is looked up, and BillNo becomes 0 when there
                // is none.
                if (!(GridClickFreeTblOrRunningRbl == "PaidTable" && BillNo > 0))
                {
                    int.TryParse(SqlValue("SELECT Billid FROM Bill WHERE TableNo=@p0 AND IsPaid=0 AND ISNULL(WaitForPayment,0)=0 AND Billdate=Convert(datetime,@p1,103)", tbl, BillTimeDate.ToString()), out BillNo);
                }
                billId = BillNo.ToString();
                grid.Rows.Clear();
            }
            // Each KotDtls row is split into added (Reason A) and cancelled (Reason R) columns,
            // and grouping by item, UOM, price and description nets them: 3 added and 1 cancelled
            // at 100 give QTY 2 and AMOUNT 300-100=200. Rows with BillNo set are already billed
            // and left out, and the join keeps only items whose product has Flag A, adding
            // category, code and GST rate.
            str = ";WITH t1 AS (SELECT tableno, itemname AS ITEMNAME,uom AS UOM,uomDESC,Price AS RATE, SUM(qty)-SUM(qtyr) AS QTY, SUM(Tot)-SUM(Totr) AS AMOUNT,Billid FROM(SELECT itemname,UOM,PRICE,Billid,TableNo,TRANSDT,CASE WHEN Reason = 'A' THEN Qty ELSE 0 END qty,CASE WHEN Reason = 'R' THEN Qty ELSE 0 END qtyr,CASE WHEN Reason = 'A' THEN Total ELSE 0 END Tot,CASE WHEN Reason = 'R' THEN Total ELSE 0 END Totr ,ISNULL(UomDesc,'') AS uomDESC ,billno FROM KotDtls) A where billid=@p0 AND tableno=@p1 AND TRANSDT=CONVERT(DATETIME,@p2,103) AND BillNo IS NULL GROUP BY tableNo,ItemName, UOM,PRICE,Billid,uomDesc,BillNo ) SELECT t1.*,pd.CatagoryName,pd.ItemCode,pd.GstRate FROM t1 inner join ProductDtls pd on t1.ITEMNAME=pd.itemname where pd.Flag='A' ORDER BY CatagoryName ASC";
            DataTable t = SqlTable(str, billId, tbl, BillTimeDate.ToString());
            str = "";
            bool first = true;
            foreach (DataRow row in t.Rows)
            {
                // Fully cancelled items net to 0 and are skipped.
                if (TextNum(Convert.ToString(row["QTY"])) <= 0) continue;
                // Before the first item of another table, a blank row separates it from the tables
                // already in the merge grid.
                if (first && grid == gvMergeMultiTable && grid.Rows.Count > 0) grid.Rows.Add();
                first = false;
                // Values are added by position, so this order must match the column order of
                // whichever grid is passed.
                grid.Rows.Add(Convert.ToString(row["ItemCode"]), Convert.ToString(row["ITEMNAME"]), Convert.ToString(row["UOM"]), Convert.ToString(row["uomDESC"]),
                    Convert.ToString(row["RATE"]), Convert.ToString(row["QTY"]), Convert.ToString(row["GstRate"]), Convert.ToString(row["AMOUNT"]),
                    Convert.ToString(row["Billid"]), Convert.ToString(row["CatagoryName"]), Convert.ToString(row["tableno"]));
            }
            if (grid == gvMergeMultiTable)
            {
                double q = 0, amt = 0;
                // Merge totals read cells by index, where 5 is QTY and 7 is AMOUNT in the order
                // above; blank separator rows add 0.
                foreach (DataGridViewRow gr in grid.Rows) { q += TextNum(Convert.ToString(gr.Cells[5].Value)); amt += TextNum(Convert.ToString(gr.Cells[7].Value)); }
                pnlGuiLabelSumQty.Text = q.ToString();
                pnlGuiLabelSumAmt.Text = Math.Round(amt, 2).ToString();
                return;
            }
            // In TableWise mode the table's GST status is checked before the totals are worked
            // out.
            if (GstTableOrProductWise == "TableWise" && tbl != string.Empty) IsTaxableTable(tbl);
            sumOfGridColumn2();
        }

        // Totals of the bill grid: quantity, sub total, then discount, GST and final amount.
        private void sumOfGridColumn2()
        {
            double q = 0, amt = 0;
            foreach (DataGridViewRow row in dgvbilldtls.Rows)
            {
                q += CellNum(row, "dgvbilldtlsQty");
                amt += CellNum(row, "dgvbilldtlsSubTotal");
            }
            lblQty.Text = q.ToString();
            lblSubTotalBill.Text = Math.Round(amt, 2).ToString();
            // A percentage discount overrides the typed amount: 15% of a 1000 sub total sets 150,
            // and at 0% the typed amount is left as it is.
            if (TextNum(txtDisPercent.Text) > 0) txtcashdiscount.Text = Math.Round(amt * TextNum(txtDisPercent.Text) / 100, 2).ToString();
            calcalculateGstAmt();
        }

        // GST on the bill after discount: one slab for the table (TableWise) or each item's rate
        // (ProductWise). Sets the GST labels, the final (rounded) amount, round off and change.
        private void calcalculateGstAmt()
        {
            double sub = TextNum(lblSubTotalBill.Text), dis = TextNum(txtcashdiscount.Text);
            // GST is charged on the sub total less the discount.
            double baseAmt = sub - dis;
            gstAmt = 0;
            if (GstTableOrProductWise == "ProductWise")
            {
                // ProductWise adds each line's own GST: lines of 600 at 5% and 400 at 18% give
                // 30+72=102.
                foreach (DataGridViewRow row in dgvbilldtls.Rows)
                    gstAmt += CellNum(row, "dgvbilldtlsSubTotal") * CellNum(row, "GSTR") / 100;
                // Scales the GST to the share left after the discount, so a 100 discount on 1000
                // gives 102*900/1000=91.8; the guard avoids dividing by zero on an empty bill.
                if (sub > 0) gstAmt = gstAmt * baseAmt / sub;
            }
            else if (isGst == "Yes")
            {
                // TableWise charges the slab shown in the combo only when isGst is Yes; otherwise
                // GST stays 0.
                gstAmt = baseAmt * TextNum(cbGstSlab.Text) / 100;
            }
            gstAmt = Math.Round(gstAmt, 2);
            // CGST and SGST are each half of the GST, rounded separately, so together they can
            // differ from gstAmt by 0.01.
            cgstAmt = sgstAmt = Math.Round(gstAmt / 2, 2);
            lblGstAmt.Text = gstAmt.ToString();
            // The final amount is rounded to a whole unit: 900 + 91.8 = 991.8 gives 992 and a
            // round off of 0.2.
            double final = Math.Round(baseAmt + gstAmt);
            lblFinalamt.Text = final.ToString();
            lblRoundOffValue.Text = Math.Round(final - (baseAmt + gstAmt), 2).ToString();
            double rcvd = TextNum(txtRcvdCash.Text);
            // Change shows only once received cash is typed: 1000 received on 992 gives 8, and
            // less than the final amount gives a negative figure.
            lblChangeValue.Text = rcvd > 0 ? Math.Round(rcvd - final, 2).ToString() : "0";
        }

        // GST slabs offered: 0 and each rate a table carries.
        private void BindGst()
        {
            // The slab typed or picked is kept across the refill and restored at the end, or set
            // to 0 when there was none.
            string cur = cbGstSlab.Text;
            cbGstSlab.Items.Clear();
            cbGstSlab.Items.Add("0");
            foreach (DataRow r in SqlTable("SELECT DISTINCT GstRate FROM TableDtls WHERE GstRate IS NOT NULL").Rows)
            {
                // Rates pass through TextNum, so a stored 5.00 is listed as 5 and matches an
                // existing 5 only once; unreadable values list as 0, which is already present.
                string rate = Convert.ToString(TextNum(Convert.ToString(r["GstRate"])));
                if (!cbGstSlab.Items.Contains(rate)) cbGstSlab.Items.Add(rate);
            }
            cbGstSlab.Text = cur == string.Empty ? "0" : cur;
        }

        // The payment mode picked sets BillType; partial payment shows the split amount boxes.
        private void visibilityBillType()
        {
            // SaveBill reads BillType to split the payment, so it must be set here first.
            BillType = cbBIllType.Text;
            bool partial = BillType == "PARTIAL PAYMENT";
            pnlPartialPayment.Visible = partial;
            // The three wallet boxes show and hide together with the partial payment panel.
            lblRcvdPhonePe.Visible = txtRcvdPhonePe.Visible = lblRcvdPaytm.Visible = txtRcvdPaytm.Visible = lblRcvdGpay.Visible = txtGooglePay.Visible = partial;
        }
        #endregion

        #region KOT
        private List<DataGridViewRow> KotGridRows()
        {
            // Only real rows count: the grid's new-row placeholder, rows without an item, and rows
            // with a zero or unreadable quantity are skipped.
            return dgvKot.Rows.Cast<DataGridViewRow>().Where(r => !r.IsNewRow && Convert.ToString(r.Cells["ItemName"].Value) != string.Empty && CellNum(r, "Qty") > 0).ToList();
        }

        // Saves the KOT rows of dgvKot for the table: added (Reason A) or cancelled (Reason R).
        // The table's running bill is opened on its first KOT and carries the running amount.
        private bool SaveKot(string reason, bool print)
        {
            string tbl = txtTableNo.Text.Trim();
            if (tbl == string.Empty)
            {
                MessageBox.Show("Please enter table no.");
                txtTableNo.Focus();
                return false;
            }
            // The table must exist in TableDtls before anything is saved.
            if (SqlTable("SELECT TableNo FROM TableDtls WHERE TableNo=@p0", tbl).Rows.Count == 0)
            {
                MessageBox.Show("Table no " + tbl + " does not exist. Please enter a valid table no.");
                txtTableNo.Focus();
                return false;
            }
            List<DataGridViewRow> rows = KotGridRows();
            if (rows.Count == 0)
            {
                MessageBox.Show("Please Add items  for KOT or KOT Cancel...");
                return false;
            }
            string date = BillTimeDate.ToString(), time = DateTime.Now.ToString("hh:mm tt");
            int billId = 0;
            // When items are added to a bill already waiting for payment, the loaded BillNo is
            // used; otherwise the table's running bill is looked up, and billId stays 0 if there
            // is none.
            if (AddItemOnBillWhenWaitForPayment == "True" && BillNo > 0) billId = BillNo;
            else int.TryParse(SqlValue("SELECT Billid FROM Bill WHERE TableNo=@p0 AND IsPaid=0 AND ISNULL(WaitForPayment,0)=0 AND Billdate=Convert(datetime,@p1,103)", tbl, date), out billId);
            // The change to the running amount is the sum of the rows' Taxableamt, which is
            // negated below for a cancel.
            double amt = Math.Round(rows.Sum(r => CellNum(r, "Taxableamt")), 2);
            var q = new List<KeyValuePair<string, object[]>>();
            if (reason == "R")
            {
                if (billId <= 0) { MessageBox.Show("No running KOT for table " + tbl + "."); return false; }
                // The bill grid is refilled so the cancel check compares against the current net
                // quantities.
                fillDgvBillDtls(dgvbilldtls);
                foreach (DataGridViewRow r in rows)
                {
                    // Items are matched by name and UOM; cancelling 3 when the bill nets 2 is
                    // refused, and so is an item that is not on the bill.
                    var billRow = dgvbilldtls.Rows.Cast<DataGridViewRow>().FirstOrDefault(b => Convert.ToString(b.Cells["dgvbilldtlsItemName"].Value) == Convert.ToString(r.Cells["ItemName"].Value) && Convert.ToString(b.Cells["dgvbilldtlsUom"].Value) == Convert.ToString(r.Cells["UOM"].Value));
                    if (billRow == null || CellNum(r, "Qty") > CellNum(billRow, "dgvbilldtlsQty"))
                    {
                        MessageBox.Show("Kot Cancel \n" + r.Cells["ItemName"].Value + "'s QTY is greater than Bill QTY or the item is not in the bill.");
                        return false;
                    }
                }
                KotCancelOtpService otp = new KotCancelOtpService();
                // With OTP enabled, a failed or refused check stops the cancel before anything is
                // written.
                if (otp.IsKotCancelOtpEnabled() && !otp.VerifyBeforeCancel(billId.ToString()))
                {
                    return false;
                }
                // Negated so the Bill update below lowers the running amount; cancelling 200
                // subtracts 200 from both amount and due.
                amt = -amt;
            }
            SyncMobileKotAndPrint(); // KOTs of other tills up to now, so the ones saved below are not taken for theirs
            // With no running bill, a new Billid one above the day's highest is used (1 on a day
            // with none), and its amount and due both start at this KOT's amount.
            if (billId <= 0)
            {
                int.TryParse(SqlValue("SELECT Max(Billid) FROM Bill WHERE Billdate=Convert(datetime,@p0,103)", date), out billId);
                billId++;
                q.Add(Q("INSERT INTO Bill (Billid,TableNo,Finalbillamt,BillDue,WaiterName,Billdate,Time,PaymentMode,Flag,IsPaid,WaitForPayment,FYearId,UserId) VALUES (@p0,@p1,@p2,@p2,@p3,Convert(datetime,@p4,103),@p5,@p6,'A',0,0,@p7,@p8)",
                    billId, tbl, amt, WaiterName, date, time, BillType, FYearId, UserId));
            }
            else
            {
                // An existing bill's amount and due move by amt; IsPaid=0 in the filter leaves an
                // already closed bill unchanged.
                q.Add(Q("UPDATE Bill SET Finalbillamt=ISNULL(Finalbillamt,0)+@p0,BillDue=ISNULL(BillDue,0)+@p0,Time=@p1 " + DataAccessClass.UpdateUserIdDtTime + " WHERE Billid=@p2 AND TableNo=@p3 AND IsPaid=0 AND Billdate=Convert(datetime,@p4,103)",
                    amt, time, billId, tbl, date));
            }
            foreach (DataGridViewRow r in rows)
            {
                // Each grid row becomes one KotDtls row that keeps the reason, so fillDgvBillDtls
                // can later net additions against cancels.
                q.Add(Q("INSERT INTO KotDtls (Billid,tableno,Itemname,UOM,qty,Price,total,Reason,TransDt,Time,uomDesc,FyearId,UserId,Comments) VALUES (@p0,@p1,@p2,@p3,@p4,@p5,@p6,@p7,Convert(datetime,@p8,103),@p9,@p10,@p11,@p12,@p13)",
                    billId, tbl, Convert.ToString(r.Cells["ItemName"].Value), Convert.ToString(r.Cells["UOM"].Value), CellNum(r, "Qty"), CellNum(r, "mrp"), CellNum(r, "Taxableamt"),
                    reason, date, time, Convert.ToString(r.Cells["uomDesc"].Value), FYearId, UserId, Convert.ToString(r.Cells["comments"].Value)));
            }
            // On failure the KOT grid stays filled, so the same entry can be saved again.
            if (!SqlBatch(q))
            {
                MessageBox.Show(MsgListClass.somethingWentWrong);
                return false;
            }
            // The newest KotId is marked as seen, so SyncMobileKotAndPrint does not print this
            // till's KOT a second time.
            int.TryParse(SqlValue("SELECT Max(KotId) FROM KotDtls"), out _lastSeenKotId);
            // BillNo now points at the bill just used, ready for a later bill save or cancel.
            BillNo = billId;
            // The clean-up runs even when printing throws, so a saved KOT is not left in the grid
            // to be saved twice; the exception still reaches the calling button handler.
            try
            {
                if (print) PrintKotNow(reason == "R" ? "CANCEL KOT" : "KOT");
            }
            finally
            {
                dgvKot.Rows.Clear();
                lblTotQty.Text = lblSubTotal.Text = "0";
                // After a cancel, a bill whose amount fell to 0 or below is closed.
                if (reason == "R") AutoBillCancel();
                fillDgvBillDtls(dgvbilldtls);
                RunningTable();
                FreeTable();
                PaidTable();
                bindTableToTransferKot();
                GetTotalSalesAmt();
                txtTableNo.Focus();
            }
            return true;
        }

        // A running bill whose KOTs were all cancelled or moved away is closed (Flag R).
        private void AutoBillCancel()
        {
            // Covers every unpaid bill of the business date, not only the loaded one, and closes
            // each one whose Finalbillamt is 0 or less, with NULL counted as 0.
            SqlBatch(new List<KeyValuePair<string, object[]>> { Q("UPDATE Bill SET Flag='R',IsPaid=1 " + DataAccessClass.UpdateUserIdDtTime + " WHERE IsPaid=0 AND ISNULL(Finalbillamt,0)<=0 AND Billdate=Convert(datetime,@p0,103)", BillTimeDate.ToString()) });
        }

        // Collects the lines to print: dgvKot, or with Ctrl+C (CheckKotAll) every item of the bill;
        // only the current category when the KOT prints category wise.
        public bool kotPrintableItems()
        {
            _kotLines.Clear();
            _kotTableNo = txtTableNo.Text.Trim();
            // Lines taken from the bill grid carry an empty comment.
            if (CheckKotAll)
            {
                foreach (DataGridViewRow r in dgvbilldtls.Rows)
                    if (Convert.ToString(r.Cells["dgvbilldtlsItemName"].Value) != string.Empty)
                        _kotLines.Add(new[] { Convert.ToString(r.Cells["dgvbilldtlsItemName"].Value), Convert.ToString(r.Cells["dgvbilldtlsQty"].Value), Convert.ToString(r.Cells["dgvbilldtlsUom"].Value) + Convert.ToString(r.Cells["UomDescBill"].Value), "", Convert.ToString(r.Cells["CatName"].Value) });
            }
            else
            {
                foreach (DataGridViewRow r in KotGridRows())
                    _kotLines.Add(new[] { Convert.ToString(r.Cells["ItemName"].Value), Convert.ToString(r.Cells["Qty"].Value), Convert.ToString(r.Cells["UOM"].Value) + Convert.ToString(r.Cells["uomDesc"].Value), Convert.ToString(r.Cells["comments"].Value), Convert.ToString(r.Cells["CatNameKot"].Value) });
            }
            // A set category keeps only lines whose fifth field, the category, equals it; with no
            // category set, every line stays.
            if (currentKotCategory != string.Empty) _kotLines.RemoveAll(l => l[4] != currentKotCategory);
            // rcount holds the number of lines to print; false tells the caller there is nothing
            // to print.
            rcount = _kotLines.Count;
            return rcount > 0;
        }

        private void PrintKotNow(string head)
        {
            headkot = head;
            DVPrintKot.PrintController = new StandardPrintController();
            // One empty category means a single KOT with every line; CATEGORY WISE instead prints
            // one KOT per distinct category found in the collected lines.
            List<string> cats = new List<string> { "" };
            if (KotPrint == "CATEGORY WISE")
            {
                kotPrintableItems();
                cats = _kotLines.Select(l => l[4]).Distinct().ToList();
            }
            foreach (string cat in cats)
            {
                currentKotCategory = cat;
                // Each pass rebuilds _kotLines under the current category before printing, so the
                // page handler sees only those lines.
                if (kotPrintableItems()) DVPrintKot.Print();
            }
            // Reset so that later collections are not filtered by the last category.
            currentKotCategory = "";
        }

        private void DVPrintKot_PrintPage(object sender, PrintPageEventArgs e)
        {
            int y = 30;
            string tbl = _kotTableNo;
            // Table numbers longer than one character that start with P print as parcels.
            if (tbl.Length > 1 && tbl.Substring(0, 1) == "P")
                e.Graphics.DrawString("PARCEL :" + tbl, font10B, Brushes.Black, new Point(10, y));
            else
                e.Graphics.DrawString(lableTableNo + " : " + tbl, font10B, Brushes.Black, new Point(10, y));
            e.Graphics.DrawString(headkot, new Font("Times New Roman", 14, FontStyle.Bold), Brushes.Black, new Point(180, y - 5));
            y += 15;
            e.Graphics.DrawString("Date : " + BillTimeDate.ToString("dd/MM/yyyy") + "     TIME: " + DateTime.Now.ToString("hh:mm tt"), font10B, Brushes.Black, new Point(5, y));
            // Each optional header line moves y down 15 only when it is printed.
            if (WaiterName != string.Empty) { y += 15; e.Graphics.DrawString("Waiter : " + WaiterName, font10R, Brushes.Black, new Point(5, y)); }
            if (ShowCustNameOnKot == "True" && txtCustomerName.Text.Trim() != string.Empty) { y += 15; e.Graphics.DrawString("Name : " + txtCustomerName.Text.Trim(), font10R, Brushes.Black, new Point(5, y)); }
            if (currentKotCategory != string.Empty) { y += 15; e.Graphics.DrawString(currentKotCategory, font10B, Brushes.Black, new Point(5, y)); }
            y += 15;
            e.Graphics.DrawString("-----------------------------------------------------------------", font10R, Brushes.Black, new Point(0, y));
            y += 10;
            if (HideKotSrNo != "True") e.Graphics.DrawString("Sr", font10B, Brushes.Black, new Point(2, y));
            e.Graphics.DrawString("Item Name", font10B, Brushes.Black, new Point(25, y));
            e.Graphics.DrawString("Qty", font10B, Brushes.Black, new Point(170, y));
            e.Graphics.DrawString("UOM", font10B, Brushes.Black, new Point(210, y));
            y += 10;
            e.Graphics.DrawString("-----------------------------------------------------------------", font10R, Brushes.Black, new Point(0, y));
            y += 5;
            Font itemFont = new Font("Times New Roman", 10, FontStyle.Bold);
            int sr = 1;
            foreach (string[] l in _kotLines)
            {
                if (HideKotSrNo != "True") e.Graphics.DrawString(sr + ".", font8, brushBlack, 2, y + 2);
                string item = l[0];
                // Names over 20 characters break after 19 with a hyphen and take two lines, so y
                // moves 32 instead of 17; a 25-character name prints 19 characters and then 6.
                if (item.Length > 20)
                {
                    e.Graphics.DrawString(item.Substring(0, 19) + "-\n" + item.Substring(19), itemFont, brushBlack, 22, y);
                    e.Graphics.DrawString(l[1], itemFont, brushBlack, 170, y);
                    e.Graphics.DrawString(l[2], itemFont, brushBlack, 210, y);
                    y += 32;
                }
                else
                {
                    e.Graphics.DrawString(item, itemFont, brushBlack, 22, y);
                    e.Graphics.DrawString(l[1], itemFont, brushBlack, 170, y);
                    e.Graphics.DrawString(l[2], itemFont, brushBlack, 210, y);
                    y += 17;
                }
                // A comment is printed on its own smaller line under the item.
                if (l[3] != string.Empty) { e.Graphics.DrawString("  (" + l[3] + ")", font8, brushBlack, 22, y); y += 14; }
                sr++;
            }
            e.Graphics.DrawString("-----------------------------------------------------------------", font10R, Brushes.Black, new Point(0, y));
            // The KOT is printed as a single page.
            e.HasMorePages = false;
        }

        // KOTs another till (or the mobile order app) wrote to KotDtls since the last look are
        // printed here, one KOT per table and bill. The first look only takes the current last id.
        private void SyncMobileKotAndPrint()
        {
            // The flag stops a nested run while printing is under way, and the finally block
            // clears it even after an error.
            if (_mobileKotSyncRunning) return;
            _mobileKotSyncRunning = true;
            try
            {
                if (_lastSeenKotId == 0)
                {
                    int.TryParse(SqlValue("SELECT Max(KotId) FROM KotDtls"), out _lastSeenKotId);
                    return;
                }
                DataTable t = SqlTable("SELECT KotId,Billid,tableno,Itemname,UOM,uomDesc,qty,Comments,Reason FROM KotDtls WHERE KotId>@p0 ORDER BY KotId", _lastSeenKotId);
                if (t.Rows.Count == 0) return;
                // The seen id moves to the newest fetched row before printing, so a print failure
                // does not make these rows print again.
                _lastSeenKotId = t.AsEnumerable().Max(r => Convert.ToInt32(r["KotId"]));
                string keepTable = _kotTableNo;
                // Grouping by table, bill and reason: rows for T1, bill 4, A and for T1, bill 4, R
                // print as one KOT and one CANCEL KOT.
                foreach (var g in t.AsEnumerable().GroupBy(r => Convert.ToString(r["tableno"]) + "|" + Convert.ToString(r["Billid"]) + "|" + Convert.ToString(r["Reason"])))
                {
                    DataRow firstRow = g.First();
                    _kotTableNo = Convert.ToString(firstRow["tableno"]);
                    headkot = Convert.ToString(firstRow["Reason"]) == "R" ? "CANCEL KOT" : "KOT";
                    // The category field is left empty for these lines.
                    _kotLines = g.Select(r => new[] { Convert.ToString(r["Itemname"]), Convert.ToString(r["qty"]), Convert.ToString(r["UOM"]) + Convert.ToString(r["uomDesc"]), Convert.ToString(r["Comments"]), "" }).ToList();
                    DVPrintKot.PrintController = new StandardPrintController();
                    DVPrintKot.Print();
                }
                // Restores the table number of this till's own KOT after the other tills' KOTs
                // have printed.
                _kotTableNo = keepTable;
            }
            finally
            {
                _mobileKotSyncRunning = false;
            }
        }
        #endregion

        #region Bill
        // Saves the bill of the table loaded: BillDtls rows from its KOT items, the KOT rows get the
        // bill number, bar stock goes down, and the Bill row gets the number, amounts and payment.
        private bool SaveBill()
        {
            // Refilled first so the bill is saved from the current net KOT items and BillNo is up
            // to date.
            fillDgvBillDtls(dgvbilldtls);
            string tbl = txtTableNo.Text.Trim();
            if (tbl == string.Empty || BillNo <= 0 || dgvbilldtls.Rows.Count == 0)
            {
                MessageBox.Show("Please Click on running table then print bill");
                return false;
            }
            // maxBillNo and BillType are refreshed here because the statements below depend on
            // both.
            BindMaxBillNo();
            visibilityBillType();
            string date = BillTimeDate.ToString(), time = DateTime.Now.ToString("hh:mm tt");
            double sub = TextNum(lblSubTotalBill.Text), dis = TextNum(txtcashdiscount.Text), final = TextNum(lblFinalamt.Text);
            // paid defaults to the final amount and is 0 for CREDIT; card, cheque and NEFT put the
            // whole final amount in their own column, and any mode not named goes to cash.
            double cash = 0, card = 0, cheque = 0, neft = 0, paid = final;
            if (BillType == "PARTIAL PAYMENT")
            {
                cash = TextNum(txtRcvdCash.Text); card = TextNum(txtRcvdCard.Text); cheque = TextNum(txtRcvdCheque.Text); neft = TextNum(txtRcvdNEFT.Text);
                // Partial payment adds the cash, card, cheque, NEFT and wallet boxes, capped at
                // the final amount: 600 cash and 500 card on 992 record 992 paid and 0 due. Wallet
                // amounts count towards paid but have no column of their own below.
                paid = Math.Min(final, cash + card + cheque + neft + TextNum(txtRcvdPhonePe.Text) + TextNum(txtRcvdPaytm.Text) + TextNum(txtGooglePay.Text));
            }
            else if (BillType == "CREDIT") paid = 0;
            else if (BillType == "CARD PAYMENT") card = final;
            else if (BillType == "CHEQUE") cheque = final;
            else if (BillType == "NEFT/IMPS") neft = final;
            else cash = final;
            var q = new List<KeyValuePair<string, object[]>>();
            foreach (DataGridViewRow r in dgvbilldtls.Rows)
            {
                string item = Convert.ToString(r.Cells["dgvbilldtlsItemName"].Value), uom = Convert.ToString(r.Cells["dgvbilldtlsUom"].Value);
                double qty = CellNum(r, "dgvbilldtlsQty");
                // Each bill line is keyed by Billid and also carries the day's bill number
                // maxBillNo; the same date fills Billdate and UpdatedDate, and the user fills both
                // UserId and UpdaterUserId.
                q.Add(Q("INSERT INTO BillDtls (Billid,Itemname,qty,UOM,PricePerUnit,total,Billdate,tableno,flag,uomDesc,BillNo,FYearId,UserId,UpdaterUserId,UpdatedDate,UpdatedTime,BatchNo,PaymentMode) VALUES (@p0,@p1,@p2,@p3,@p4,@p5,Convert(datetime,@p6,103),@p7,'A',@p8,@p9,@p10,@p11,@p11,Convert(datetime,@p6,103),@p12,@p13,@p14)",
                    BillNo, item, qty, uom, CellNum(r, "dgvbilldtlsRate"), CellNum(r, "dgvbilldtlsSubTotal"), date, tbl, Convert.ToString(r.Cells["UomDescBill"].Value), maxBillNo, FYearId, UserId, time, DataAccessClass.MaxBatchNo, BillType));
                // Bar stock is kept in bottles: ml sold / ml per bottle.
                DataRow st = BillingSafe.FirstRowOrNull(SqlTable("SELECT pd.Stock, um.UnitName FROM ProductDtls pd INNER JOIN UnitMaster um ON pd.UnitCode=um.UnitCode WHERE pd.ItemName=@p0 AND pd.CatagoryName='Bar' AND pd.Flag='A'", item));
                // Stock moves only for active Bar items whose unit name parses as a positive
                // number: a 60 UOM sold 3 times against a unit of 750 takes 60*3/750=0.24 off
                // stock.
                if (st != null && TextNum(Convert.ToString(st["UnitName"])) > 0)
                {
                    double stockQty = Math.Round(TextNum(uom) * qty / TextNum(Convert.ToString(st["UnitName"])), 2);
                    // Short stock stops the whole save before anything is written, unless negative
                    // stock is allowed.
                    if (TextNum(Convert.ToString(st["Stock"])) < stockQty && !IsAllowedStkInNegative)
                    {
                        MessageBox.Show("Product  :  " + item + "'s stock is not available.\nQty :  " + stockQty + "  should be less than or equal to :  " + TextNum(Convert.ToString(st["Stock"])) + ".");
                        return false;
                    }
                    q.Add(Q("UPDATE ProductDtls SET Stock=Stock-@p0 " + DataAccessClass.UpdateUserIdDtTime + " WHERE ItemName=@p1 AND Flag='A'", stockQty, item));
                }
            }
            // Only KOT rows not yet billed for this table and bill get the number, the same rows
            // that fillDgvBillDtls read.
            q.Add(Q("UPDATE KotDtls SET BillNo=@p0,BatchNo=@p1,PaymentMode=@p2 " + DataAccessClass.UpdateUserIdDtTime + " WHERE tableno=@p3 AND Billid=@p4 AND TransDt=Convert(datetime,@p5,103) AND BillNo IS NULL",
                maxBillNo, DataAccessClass.MaxBatchNo, BillType, tbl, BillNo, date));
            // Due is final minus paid, the customer defaults to 1 when none is picked, and
            // IsPaid=0 in the filter leaves an already closed bill untouched.
            q.Add(Q("UPDATE Bill SET Custid=@p0,Totalbillamt=@p1,Billdiscount=@p2,Finalbillamt=@p3,Billpaid=@p4,Billdue=@p5,Flag='A',IsPaid=1,Time=@p6,BillNo=@p7,FYearId=@p8,UserId=@p9,PaymentMode=@p10,CashPaid=@p11,CardPaid=@p12,ChequePaid=@p13,NEFTPaid=@p14,PayementTxnNo=@p15,WaiterName=@p16 " + DataAccessClass.UpdateUserIdDtTime +
                " WHERE Billid=@p17 AND TableNo=@p18 AND IsPaid=0 AND Billdate=Convert(datetime,@p19,103)",
                CustId == string.Empty ? "1" : CustId, sub, dis, final, paid, Math.Round(final - paid, 2), time, maxBillNo, FYearId, UserId, BillType, cash, card, cheque, neft, txtRefNo.Text.Trim(), WaiterName, BillNo, tbl, date));
            if (!SqlBatch(q))
            {
                MessageBox.Show(MsgListClass.somethingWentWrong);
                return false;
            }
            // strBillNo keeps the number for the bill print that follows.
            strBillNo = maxBillNo;
            return true;
        }

        private void ClearAfterBill()
        {
            // Clearing this makes the next fillDgvBillDtls look up the table's running bill again,
            // instead of keeping a picked waiting bill.
            GridClickFreeTblOrRunningRbl = "";
            clearField();
            clearAllField();
            FreeTable();
            PaidTable();
            bindTableToTransferKot();
            GetTotalSalesAmt();
            txtTableNo.Focus();
        }

        // F5: KOT rows still in dgvKot are saved first, then the bill is saved and printed.
        private void GenerateBill()
        {
            // A failed KOT save stops the bill; the KOT prints only when PrintkotOnBill is True.
            if (KotGridRows().Count > 0 && !SaveKot("A", PrintkotOnBill == "True")) return;
            if (!SaveBill()) return;
            if (AskYesNoOnBill == "True")
            {
                DialogResult res = MessageBox.Show("Are you sure you want to Print?\nPress Yes to Print.\nPress No to Save.", "PRINT BILL?", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
                // Answering No leaves the saved bill unprinted and clears the form.
                if (res != DialogResult.Yes) { ClearAfterBill(); return; }
            }
            try
            {
                _Line = 0;
                flagPrint = "true";
                DVPrintDocument.PrintController = new StandardPrintController();
                DVPrintDocument.Print();
            }
            finally
            {
                // The form is cleared even when printing throws, since the bill is already saved.
                ClearAfterBill();
            }
        }
        #endregion

        #region Buttons reached by PerformClick
        private void btnKotWithoutPrint_Click(object sender, EventArgs e)
        {
            try
            {
                // SaveKot shows its own validation messages; this catch only handles exceptions it
                // throws.
                SaveKot("A", false);
            }
            catch (Exception ex)
            {
                DataAccessClass.SendExcepToDB(ex);
                MessageBox.Show(ex.Message);
            }
        }

        private void btnPrintKot_Click(object sender, EventArgs e)
        {
            try
            {
                SaveKot("A", true);
            }
            catch (Exception ex)
            {
                DataAccessClass.SendExcepToDB(ex);
                // The KOT is saved before printing, so a printer error still reports the KOT as
                // added.
                MessageBox.Show("Printer either off or not connected. KOT added successfully.\n" + ex.Message);
            }
        }

        // F2: the rows in dgvKot are cancelled from the table's running bill (OTP first when set).
        private void btnCancelKot_Click(object sender, EventArgs e)
        {
            try
            {
                btnCancelKot.BackColor = Color.Orange;
                // With R, SaveKot checks quantities against the bill, asks for the OTP when
                // enabled, and prints a CANCEL KOT.
                SaveKot("R", true);
            }
            catch (Exception ex)
            {
                DataAccessClass.SendExcepToDB(ex);
                MessageBox.Show("Printer either off or not connected. KOT return successfully.\n" + ex.Message);
            }
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            try
            {
                // Saves pending KOT rows and the bill like F5, but without printing either.
                if (KotGridRows().Count > 0 && !SaveKot("A", false)) return;
                if (SaveBill()) ClearAfterBill();
            }
            catch (Exception ex)
            {
                DataAccessClass.SendExcepToDB(ex);
                MessageBox.Show(ex.Message);
            }
        }

        private void btnNew_Click(object sender, EventArgs e)
        {
            try
            {
                btnNew.BackColor = Color.Orange;
                ClearAfterBill();
            }
            catch (Exception ex)
            {
                DataAccessClass.SendExcepToDB(ex);
                MessageBox.Show(ex.Message);
            }
        }

        // Cancels the running (or waiting) bill of the table loaded, after the OTP when set.
        private void btnCancelBill_Click(object sender, EventArgs e)
        {
            try
            {
                // Refilled so BillNo holds the loaded table's bill, or the picked waiting bill,
                // before the check.
                fillDgvBillDtls(dgvbilldtls);
                if (txtTableNo.Text.Trim() == string.Empty || BillNo <= 0)
                {
                    MessageBox.Show("Please Click on running table then cancel bill");
                    return;
                }
                // No is the default button, so pressing Enter alone does not cancel.
                if (MessageBox.Show("Are you sure you want to cancel bill of " + lableTableNo + " " + txtTableNo.Text.Trim() + "?", "CANCEL BILL", MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2) != DialogResult.Yes) return;
                KotCancelOtpService otp = new KotCancelOtpService();
                // Bill cancel has its own OTP switch and purpose text, separate from KOT cancel.
                if (otp.IsBillCancelOtpEnabled() && !otp.VerifyBeforeCancel(BillNo.ToString(), "BILL_CANCEL", "Bill Cancel OTP")) return;
                // The bill is closed with Flag R and IsPaid 1; its KOT rows and stock are not
                // changed here.
                if (SqlBatch(new List<KeyValuePair<string, object[]>> { Q("UPDATE Bill SET Flag='R',IsPaid=1 " + DataAccessClass.UpdateUserIdDtTime + " WHERE Billid=@p0 AND TableNo=@p1 AND IsPaid=0 AND Billdate=Convert(datetime,@p2,103)", BillNo, txtTableNo.Text.Trim(), BillTimeDate.ToString()) }))
                    ClearAfterBill();
                else
                    MessageBox.Show(MsgListClass.somethingWentWrong);
            }
            catch (Exception ex)
            {
                DataAccessClass.SendExcepToDB(ex);
                MessageBox.Show(ex.Message);
            }
        }
        #endregion
    }
}
