/*
 * A counter billing form where items are rung up on a grid and each bill is saved and printed
 * straight away. On load it reads the year's BillConfig options, the business date, the company
 * details, and the counter and waiter lists. Items go into dgvCounter, which is the grid of the
 * selected counter. Leaving the code cell fills the row from ProductDtls. Qty or rate edits
 * recompute the row amount, and sumOfGridColumn rebuilds the totals, guarded by the calculating
 * flag. Save or print first checks MaxBillDate, then GenerateBill runs SaveBill in one
 * transaction, prints if needed, and ClearBill readies the next bill.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Windows.Forms;
using DataAccessLayer;

namespace HotelAndBar_V1
{
    /// <summary>
    /// Counter billing: items come from a scanned barcode or a typed item code into the grid of the
    /// selected counter (counter "2" has its own grid), and a bill is saved (Bill + BillDtls for the
    /// business date) and printed at once, without a table or KOT.
    /// </summary>
    public partial class BillGenerationDirect : Form
    {
        #region ========= Objects ============
        DataAccessClass objdal = new DataAccessClass();
        CommonUtility clsUti = new CommonUtility();
        DataTable dt = new DataTable();
        private System.ComponentModel.IContainer components = null;
        #endregion
        #region ========variables==========
        private string str = "";
        private string query = "";
        string FYearId = "", UserId = "";
        string UserName = "";
        private string counterno;
        private string maxBillNo = "1";
        /// <summary>
        /// Business date used for the bill number and for the dates written to Bill and BillDtls.
        /// It is sent to SQL as its ToString text, which Convert style 103 reads as day/month/year,
        /// so the two formats have to agree. It is refreshed on load, in MaxBillDate and in
        /// SaveBill.
        /// </summary>
        private DateTime BillTimeDate = DateTime.Today;
        int _Line = 0;
        /// <summary>
        /// _Line and flagPrint are set back to their starting values before every print and every
        /// preview.
        /// </summary>
        string flagPrint = "true";
        string F9Pressed = "";
        string Hline = "";
        int rwid = 0;
        int countRow = 0;
        /// <summary>
        /// Set only while GenerateBill runs from the SAVE button. GenerateBill uses it to skip
        /// printing unless PrintBill is "True".
        /// </summary>
        bool btnSaveClicked = false;
        /// <summary>
        /// Re-entry guard for sumOfGridColumn. That method writes txtcashdiscount.Text, and the
        /// box's TextChanged calls sumOfGridColumn again. While this flag is set, the nested call
        /// returns at once.
        /// </summary>
        bool calculating = false;
        // The grid that takes the next item: dgvKotCounter2 for counter "2", dgvKotCounter1 otherwise.
        DataGridView dgvCounter;
        // Both counter grids have their columns in this order.
        const int ColumnItemCode = 0, ColumnItemName = 1, ColumnUOM = 2, ColumnDesc = 3, ColumnQty = 4, ColumnRate = 5,
            ColumnSubTotal = 6, ColumnCateName = 7, ColumnCounterNo = 8;

        #region Company details
        /// <summary>
        /// Logo bytes from CompanyDtls. The array is emptied again when the bytes cannot be read as
        /// an image.
        /// </summary>
        private byte[] photo_aray = new byte[0];
        Bitmap bitmap;
        public string RegID = "", CName = "", Contactno = "", Email = "", Caddress = "", GSTIN = "";
        #endregion

        #region BillConfig of the year
        string BillPrintFormat = "", ShowItemCode = "", ShowUOM = "", ShowDesc = "", ShowCustDtls = "", ShowUserName = "";
        string HideSWCompanyName = "", ShowDiscount = "", ShowRoundoff = "", ShowSubTotal = "", ShowQtyOnBill = "";
        string KotPrintOnEnter = "", BillItemFont = "", PrintBill = "", ShowCounterNo = "", PrinterForBill = "", PrinterNameForBill = "";
        string ExchangeColumnOnPrint = "", SetBusinessTime = "", FromTime = "", ToTime = "", IsEditableRate = "";
        /// <summary>
        /// Only the value "Barcode" changes where focus goes after an item line, which is the
        /// barcode box. Any other value, including an empty one from config, sends focus to the
        /// grid.
        /// </summary>
        string BarcodeForPrintBill = "", BarcodeForSaveBill = "", ScanAndSave = "", FocusOn = "ItemCode";
        string BillHeader = "", BillFooter = "";
        #endregion

        public Font font = new Font("Times New Roman", 8);
        public Font font10R = new Font("Times New Roman", 10, FontStyle.Regular);
        public Font font10B = new Font("Times New Roman", 10, FontStyle.Bold);
        public Font font7 = new Font("Times New Roman", 7);
        public Font font18B = new Font("Times New Roman", 18, FontStyle.Bold);
        public Font font17B = new Font("Times New Roman", 17, FontStyle.Bold);
        public SolidBrush brushBlack = new SolidBrush(Color.Black);
        #endregion

        public BillGenerationDirect()
        {
            InitializeComponent();
            // Both grids get the same font setting, because either one can become dgvCounter when
            // the counter changes.
            objdal.SetGridViewFontSize(dgvKotCounter1);
            objdal.SetGridViewFontSize(dgvKotCounter2);
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Escape closes the form even while a grid cell is being edited. The key is still
            // passed on to the base handler.
            if (keyData == Keys.Escape) this.Close();
            return base.ProcessCmdKey(ref msg, keyData);
        }

        /// <summary>
        /// Turns a config column into "True" or "False" text. A bit value true converts to "True",
        /// and an int 1 converts to "1". A missing column or DBNull (which converts to "") gives
        /// "False". Every later check compares against the exact text "True".
        /// </summary>
        private static string Flag(DataRow row, string column)
        {
            if (!row.Table.Columns.Contains(column)) return "False";
            string v = Convert.ToString(row[column]);
            return (v == "True" || v == "1") ? "True" : "False";
        }

        private static string CfgText(DataRow row, string column)
        {
            // A missing column gives an empty string rather than an exception.
            return row.Table.Columns.Contains(column) ? Convert.ToString(row[column]) : string.Empty;
        }

        /// <summary>
        /// The order of steps matters. The config is read first, because GetBusinessTime needs
        /// SetBusinessTime, FromTime and ToTime, and ColumnVisibility needs the Show flags.
        /// BillTimeDate must then be set before BindMaxBillNo. Any exception is logged and shown,
        /// leaving the form with whatever had loaded so far.
        /// </summary>
        private void BillGenerationDirect_Load(object sender, EventArgs e)
        {
            try
            {
                FYearId = objdal.FYearId;
                UserId = objdal.UserId;
                counterno = Login.counterno;
                DataTable cfg = ParamQuery.GetDataTable("select * from BillConfig where FyearID=@FYearId", new SqlParameter("@FYearId", FYearId ?? string.Empty));
                // With no BillConfig row for the year, every option keeps its empty default. No
                // flag then equals "True", and FocusOn stays "ItemCode".
                if (cfg.Rows.Count > 0)
                {
                    DataRow r = cfg.Rows[0];
                    BillPrintFormat = CfgText(r, "BillFormat");
                    ShowItemCode = Flag(r, "ShowItemCode");
                    ShowUOM = Flag(r, "ShowUOM");
                    ShowDesc = Flag(r, "ShowDesc");
                    ShowCustDtls = Flag(r, "ShowCustDtls");
                    ShowUserName = Flag(r, "ShowUserName");
                    HideSWCompanyName = Flag(r, "HideSWCompanyName");
                    ShowDiscount = Flag(r, "ShowDiscount");
                    ShowRoundoff = Flag(r, "ShowRoundoff");
                    ShowSubTotal = Flag(r, "ShowSubTotal");
                    ShowQtyOnBill = Flag(r, "ShowQtyOnBill");
                    KotPrintOnEnter = Flag(r, "KotPrintOnEnter");
                    BillItemFont = CfgText(r, "BillitemFont");
                    PrintBill = Flag(r, "PrintBill");
                    ShowCounterNo = Flag(r, "ShowCounterNo");
                    PrinterForBill = CfgText(r, "PrinterForBill");
                    PrinterNameForBill = CfgText(r, "PrinterNameForBill");
                    ExchangeColumnOnPrint = CfgText(r, "ExchangeColumnOnPrint");
                    SetBusinessTime = Flag(r, "SetBusinessTime");
                    FromTime = CfgText(r, "FromTime");
                    ToTime = CfgText(r, "ToTime");
                    IsEditableRate = Flag(r, "IsEditableRate");
                    BarcodeForPrintBill = CfgText(r, "BarcodeForPrintBill");
                    BarcodeForSaveBill = CfgText(r, "BarcodeForSaveBill");
                    ScanAndSave = Flag(r, "ScanAndSave");
                    FocusOn = CfgText(r, "Focus");
                }
                BillTimeDate = objdal.GetBusinessTime(SetBusinessTime, FromTime, ToTime);
                DataTable user = ParamQuery.GetDataTable("SELECT UserName FROM UserMaster WHERE UserId=@UserId", new SqlParameter("@UserId", UserId ?? string.Empty));
                // An unknown UserId leaves UserName empty.
                UserName = user.Rows.Count > 0 ? Convert.ToString(user.Rows[0][0]) : "";
                GetCpdtls();

                DataTable counters = ParamQuery.GetDataTable("select CounterNo from CounterMaster order by CounterId");
                cbCounterNo.Items.Clear();
                foreach (DataRow r in counters.Rows) cbCounterNo.Items.Add(Convert.ToString(r["CounterNo"]));
                // With no counters defined, the grid and column setup run here directly. This way
                // dgvCounter is set before focus is given at the end of the load.
                if (cbCounterNo.Items.Count > 0) cbCounterNo.SelectedIndex = 0;
                else
                {
                    DisplayKotCounterGrid();
                    ColumnVisibility();
                }
                DataTable waiters = ParamQuery.GetDataTable("select WaiterName from WaiterDtls");
                foreach (DataRow r in waiters.Rows) txtWaiterName.Items.Add(Convert.ToString(r["WaiterName"]));

                // The bill number shown depends on BillTimeDate, so it is bound only after the
                // business date is known.
                BindMaxBillNo();
                sumOfGridColumn();
                if (FocusOn == "Barcode") txtbarcode.Select(); else dgvCounter.Select();
            }
            catch (Exception ex)
            {
                DataAccessClass.SendExcepToDB(ex);
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Fills the company fields and logo from the first CompanyDtls row. Without a row, every
        /// field stays empty and no logo is loaded.
        /// </summary>
        private void GetCpdtls()
        {
            DataTable cp = objdal.GetDataTable("Select * from CompanyDtls");
            DataRow row = BillingSafe.FirstRowOrNull(cp);
            if (row == null) return;
            RegID = BillingSafe.Text(row, "Regid", "");
            CName = BillingSafe.Text(row, "CName", "");
            Contactno = BillingSafe.Text(row, "Contactno", "");
            Email = BillingSafe.Text(row, "Email", "");
            Caddress = BillingSafe.Text(row, "Caddress", "");
            GSTIN = BillingSafe.Text(row, "GSTIN", "");
            object logo = BillingSafe.Value(row, "image");
            if (logo is byte[])
            {
                photo_aray = (byte[])logo;
                // A bitmap is built only for more than 4 bytes. A shorter array is kept, but
                // bitmap stays null.
                if (photo_aray.Length > 4)
                {
                    try
                    {
                        // Wrapping the image in new Bitmap gives a copy that no longer relies on
                        // the MemoryStream. GDI+ otherwise needs the stream to stay open for as
                        // long as the image is used.
                        bitmap = new Bitmap(Image.FromStream(new MemoryStream(photo_aray)));
                    }
                    catch (Exception ex)
                    {
                        // Not an image: the bill prints without the logo.
                        BillingSafe.LogSilent(ex, "BillGenerationDirect.GetCpdtls");
                        photo_aray = new byte[0];
                    }
                }
            }
        }

        /// <summary>The next bill number of the business date (1 on a day without bills).</summary>
        private void BindMaxBillNo()
        {
            // Numbers restart on each business date, and all counters share them. For example,
            // bills 1 to 7 on the date give 8. A date with no bills gives isnull(null,0)+1 = 1.
            DataTable t = ParamQuery.GetDataTable("select isnull(Max(Billno),0)+1 from Bill where Billdate=Convert(datetime,@BillDate,103)",
                new SqlParameter("@BillDate", BillTimeDate.ToString()));
            maxBillNo = t.Rows.Count > 0 ? Convert.ToInt32(t.Rows[0][0]).ToString() : "1";
            lblMaxBillNo.Text = maxBillNo;
        }

        /// <summary>
        /// Shows the grid of the selected counter (counter "2" has its own) and makes it the one that
        /// takes items. A grid always ends with one blank row for the next item.
        /// </summary>
        private void DisplayKotCounterGrid()
        {
            // Only the exact text "2" picks the second grid, and every other counter shares
            // dgvKotCounter1. Switching does not clear either grid, so items on the hidden grid
            // stay there.
            bool second = cbCounterNo.Text == "2";
            dgvKotCounter2.Visible = second;
            dgvKotCounter1.Visible = !second;
            dgvCounter = second ? dgvKotCounter2 : dgvKotCounter1;
            // An empty grid gets its blank entry row here, so there is always a row for the next
            // item code.
            if (dgvCounter.Rows.Count == 0) dgvCounter.Rows.Add();
            sumOfGridColumn();
        }

        /// <summary>UOM and description columns follow BillConfig; category and counter stay hidden.</summary>
        private void ColumnVisibility()
        {
            // Both grids are set up together, so switching the counter needs no further column
            // setup.
            foreach (DataGridView grid in new[] { dgvKotCounter1, dgvKotCounter2 })
            {
                objdal.GridColumnVisibleTrueFalse(grid, grid.Columns[ColumnUOM].Name, ShowUOM == "True");
                objdal.GridColumnVisibleTrueFalse(grid, grid.Columns[ColumnDesc].Name, ShowDesc == "True");
                objdal.GridColumnVisibleTrueFalse(grid, grid.Columns[ColumnCateName].Name, false);
                objdal.GridColumnVisibleTrueFalse(grid, grid.Columns[ColumnCounterNo].Name, false);
                // Qty and item code always stay editable. Rate joins the read-only columns unless
                // IsEditableRate is "True". Name, UOM, description and amount are always
                // read-only.
                string[] readOnly = IsEditableRate == "True"
                    ? new[] { grid.Columns[ColumnItemName].Name, grid.Columns[ColumnUOM].Name, grid.Columns[ColumnDesc].Name, grid.Columns[ColumnSubTotal].Name }
                    : new[] { grid.Columns[ColumnItemName].Name, grid.Columns[ColumnUOM].Name, grid.Columns[ColumnDesc].Name, grid.Columns[ColumnRate].Name, grid.Columns[ColumnSubTotal].Name };
                objdal.GridColumnReadOnlyTrue(grid, readOnly);
            }
        }

        #region ========= Grid events (shared by both counter grids) =========
        private void dgvKotCounter1_CellLeave(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // Exceptions are only logged, so a failed lookup leaves the row as typed with no
                // message.
                GridCellLeave(sender, e, dgvKotCounter1);
            }
            catch (Exception ee)
            {
                DataAccessClass.SendExcepToDB(ee);
            }
        }

        private void dgvKotCounter1_KeyDown(object sender, KeyEventArgs e)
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

        private void dgvKotCounter1_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            try
            {
                GridEditingControlShownig(sender, e);
            }
            catch (Exception ex)
            {
                DataAccessClass.SendExcepToDB(ex);
            }
        }

        private void dgvKotCounter1_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                GridCellValueChanged(sender, e);
            }
            catch (Exception ee)
            {
                DataAccessClass.SendExcepToDB(ee);
            }
        }

        private void dgvKotCounter1_RowStateChanged(object sender, DataGridViewRowStateChangedEventArgs e)
        {
            try
            {
                // Any change in row state, such as rows added, removed or selected, re-runs the
                // totals.
                sumOfGridColumn();
            }
            catch (Exception ex)
            {
                DataAccessClass.SendExcepToDB(ex);
            }
        }

        /// <summary>
        /// An item code or barcode typed into the code column is looked up when the cell is left:
        /// the row gets the item's name, default unit, description, qty 1, counter rate and amount.
        /// </summary>
        private void GridCellLeave(object sender, DataGridViewCellEventArgs e, DataGridView grid)
        {
            // Only a real row's item code cell triggers a lookup.
            if (e.RowIndex < 0 || e.ColumnIndex != ColumnItemCode || e.RowIndex >= grid.Rows.Count) return;
            // EditedFormattedValue is read because the typed text may not yet be committed to
            // Value when the cell is left.
            string code = Convert.ToString(grid[ColumnItemCode, e.RowIndex].EditedFormattedValue).Trim();
            // Nothing happens for a blank code, or for an unchanged code on a row that already has
            // a name. That stops tabbing through a filled row from re-reading the item and putting
            // the counter rate back over an edited rate.
            if (code == string.Empty || code == Convert.ToString(grid[ColumnItemCode, e.RowIndex].Value) && Convert.ToString(grid[ColumnItemName, e.RowIndex].Value) != string.Empty) return;

            // Only products with Flag 'A' match, by item code or by barcode. If several match, the
            // first row is used.
            DataTable item = ParamQuery.GetDataTable("select goodsCode,ItemCode,ShortName,Itemname,UomDesc,CatagoryName,CounterRate,CounterName from ProductDtls where Flag='A' and (ItemCode=@Code or Barcode=@Code)",
                new SqlParameter("@Code", code));
            // An unknown code leaves the typed text in the cell and adds nothing to the totals,
            // because the row has no name.
            if (item.Rows.Count == 0) return;
            // The units are ordered by DefaultUom descending, so the default unit is read first.
            DataTable unit = ParamQuery.GetDataTable("select CAST(um.UnitName AS FLOAT) AS UnitName from ratemaster rm inner join UnitMaster um on um.UnitCode=rm.UnitCode where rm.GoodsCode=@GoodsCode ORDER BY DefaultUom DESC",
                new SqlParameter("@GoodsCode", Convert.ToString(item.Rows[0]["GoodsCode"])));
            double rate = Math.Round(Convert.ToDouble(item.Rows[0]["CounterRate"]), 2);
            double qty;
            // A qty already on the row is kept. A blank, unparsable or zero qty becomes 1.
            if (!double.TryParse(Convert.ToString(grid[ColumnQty, e.RowIndex].Value), out qty) || qty == 0) qty = 1;
            grid[ColumnItemCode, e.RowIndex].Value = Convert.ToString(item.Rows[0]["ItemCode"]);
            grid[ColumnItemName, e.RowIndex].Value = Convert.ToString(item.Rows[0]["Itemname"]);
            grid[ColumnUOM, e.RowIndex].Value = unit.Rows.Count > 0 ? Convert.ToString(unit.Rows[0]["UnitName"]) : string.Empty;
            grid[ColumnDesc, e.RowIndex].Value = Convert.ToString(item.Rows[0]["UomDesc"]);
            grid[ColumnQty, e.RowIndex].Value = qty;
            grid[ColumnRate, e.RowIndex].Value = rate;
            // For example, qty 3 at rate 45.5 gives 136.5.
            grid[ColumnSubTotal, e.RowIndex].Value = Math.Round(rate * qty, 2);
            grid[ColumnCateName, e.RowIndex].Value = Convert.ToString(item.Rows[0]["CatagoryName"]);
            grid[ColumnCounterNo, e.RowIndex].Value = Convert.ToString(item.Rows[0]["CounterName"]);
            // Filling the last row adds a new blank row, keeping one empty row at the end.
            if (e.RowIndex == grid.Rows.Count - 1) grid.Rows.Add();
            sumOfGridColumn();
        }

        /// <summary>Enter ends the line; Delete removes the current item row.</summary>
        private void GridKeyDown(object sender, KeyEventArgs e)
        {
            DataGridView grid = (DataGridView)sender;
            if (e.KeyCode == Keys.Return)
            {
                // Marking the key handled stops the grid's own Enter move, so PrintKotOnEnter
                // decides where the cursor goes.
                e.Handled = true;
                PrintKotOnEnter();
            }
            else if (e.KeyCode == Keys.Delete && grid.CurrentCell != null)
            {
                int rowIndex = grid.CurrentCell.RowIndex;
                // The last row is the blank entry row and cannot be deleted this way.
                if (rowIndex > -1 && rowIndex < grid.Rows.Count - 1)
                {
                    grid.Rows.RemoveAt(rowIndex);
                    sumOfGridColumn();
                }
            }
        }

        private void GridEditingControlShownig(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            DataGridView grid = (DataGridView)sender;
            TextBox tb = e.Control as TextBox;
            if (tb == null || grid.CurrentCell == null) return;
            // The grid reuses one editing TextBox for many cells. The handler is removed first so
            // it never stacks, and it is added back only for qty and rate. Other columns then take
            // any text.
            tb.KeyPress -= NumberCell_KeyPress;
            int col = grid.CurrentCell.ColumnIndex;
            if (col == ColumnQty || col == ColumnRate)
            {
                tb.KeyPress += NumberCell_KeyPress;
            }
        }

        private void NumberCell_KeyPress(object sender, KeyPressEventArgs e)
        {
            objdal.KeyPress_For_Float_Value(sender, e);
        }

        /// <summary>A changed qty or rate gives the row's amount (qty x rate) and new totals.</summary>
        private void GridCellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            DataGridView grid = (DataGridView)sender;
            // Only qty and rate edits change the amount. Setting the amount cell fires this event
            // again, but that column returns here.
            if (e.RowIndex < 0 || (e.ColumnIndex != ColumnQty && e.ColumnIndex != ColumnRate)) return;
            double qty, rate;
            // A value that does not parse counts as 0, which makes the amount 0. For example, qty
            // 2 at rate 12.345 gives 24.69 after rounding.
            double.TryParse(Convert.ToString(grid[ColumnQty, e.RowIndex].Value), out qty);
            double.TryParse(Convert.ToString(grid[ColumnRate, e.RowIndex].Value), out rate);
            grid[ColumnSubTotal, e.RowIndex].Value = Math.Round(qty * rate, 2);
            sumOfGridColumn();
        }

        /// <summary>
        /// End of an item line (Enter, or reaching the amount column): the blank last row takes the
        /// next item, or the barcode box when the bill focus is the barcode.
        /// </summary>
        private void PrintKotOnEnter()
        {
            if (dgvCounter == null) return;
            int last = dgvCounter.Rows.Count - 1;
            // A new blank row is added only when the last row already holds an item. If it is
            // still empty, that row is reused.
            if (last < 0 || Convert.ToString(dgvCounter.Rows[last].Cells[ColumnItemName].Value) != string.Empty)
            {
                dgvCounter.Rows.Add();
                last = dgvCounter.Rows.Count - 1;
            }
            DataGridView grid = dgvCounter;
            int row = last;
            // BeginInvoke needs a window handle, so before the form has one the cursor is left
            // where it is.
            if (!IsHandleCreated) return;
            // Moving the current cell from inside a cell event is not allowed, so it is done after it.
            BeginInvoke((MethodInvoker)delegate
            {
                try
                {
                    // With the barcode focus, the grid's current cell is not moved at all.
                    if (FocusOn == "Barcode") { txtbarcode.Select(); return; }
                    if (row < grid.Rows.Count) grid.CurrentCell = grid.Rows[row].Cells[ColumnItemCode];
                }
                catch (Exception ex)
                {
                    BillingSafe.LogSilent(ex, "BillGenerationDirect.PrintKotOnEnter");
                }
            });
        }
        #endregion

        /// <summary>
        /// Totals of the current counter grid: qty, sub total, discount (the % gives the amount),
        /// final amount rounded to the rupee, the round-off, and the change from what was received.
        /// </summary>
        private void sumOfGridColumn()
        {
            // Returns at once before any grid is chosen, or when called from inside a running
            // calculation.
            if (dgvCounter == null || calculating) return;
            calculating = true;
            try
            {
                double sumQty = 0, sumAmt = 0, v;
                foreach (DataGridViewRow row in dgvCounter.Rows)
                {
                    // Rows without an item name are skipped. This covers the blank entry row and
                    // codes that were not found.
                    if (Convert.ToString(row.Cells[ColumnItemName].Value) == string.Empty) continue;
                    if (double.TryParse(Convert.ToString(row.Cells[ColumnQty].Value), out v)) sumQty += v;
                    if (double.TryParse(Convert.ToString(row.Cells[ColumnSubTotal].Value), out v)) sumAmt += v;
                }
                sumAmt = Math.Round(sumAmt, 2);
                lblQty.Text = sumQty.ToString();
                lblSubTotalBill.Text = sumAmt.ToString();

                double disPer = 0, discount = 0;
                double.TryParse(txtDisPercent.Text, out disPer);
                // A percent above 0 wins: it works out the discount and overwrites the amount box.
                // Otherwise the typed amount is used. For example, sub total 347.5 at 10% gives
                // 34.75.
                if (disPer > 0)
                {
                    discount = Math.Round(sumAmt * disPer / 100, 2);
                    txtcashdiscount.Text = discount.ToString();
                }
                else
                {
                    double.TryParse(txtcashdiscount.Text, out discount);
                }
                double net = sumAmt - discount;
                // AwayFromZero sends .5 up, where the default rounding would pick the even number.
                // For example, net 312.75 gives 313, with a round-off of 0.25, and net 312.5 gives
                // 313.
                double final = Math.Round(net, 0, MidpointRounding.AwayFromZero);
                lblRoundOffValue.Text = Math.Round(final - net, 2).ToString();
                lblSavedValue.Text = discount.ToString();
                lblFinalamt.Text = final.ToString();

                double cash, card, cheque, neft;
                double.TryParse(txtRcvdCash.Text, out cash);
                double.TryParse(txtRcvdCard.Text, out card);
                double.TryParse(txtRcvdCheque.Text, out cheque);
                double.TryParse(txtRcvdNEFT.Text, out neft);
                double received = cash + card + cheque + neft;
                // Change is everything received across all four modes minus the final amount, and
                // is negative when short. For example, 500 cash on 313 gives 187. With nothing
                // received it shows 0.
                lblChangeValue.Text = received > 0 ? Math.Round(received - final, 2).ToString() : "0";
            }
            finally
            {
                calculating = false;
            }
        }

        private void txtDisPercent_TextChanged(object sender, EventArgs e)
        {
            // Setting "0" fires TextChanged again, and that second call does the totals. The
            // return avoids computing them twice. The same pattern is used in the next two
            // handlers.
            if (txtDisPercent.Text == string.Empty) { txtDisPercent.Text = "0"; return; }
            sumOfGridColumn();
        }

        private void txtcashdiscount_TextChanged(object sender, EventArgs e)
        {
            if (txtcashdiscount.Text == string.Empty) { txtcashdiscount.Text = "0"; return; }
            sumOfGridColumn();
        }

        private void txtRcvdCash_TextChanged(object sender, EventArgs e)
        {
            if (txtRcvdCash.Text == string.Empty) { txtRcvdCash.Text = "0"; return; }
            sumOfGridColumn();
        }

        /// <summary>
        /// A bill may be saved only when the business date is not before the date of the last
        /// saved bill (a clock set back would otherwise file bills under an earlier day).
        /// </summary>
        private bool MaxBillDate()
        {
            // The business date is refreshed first, so a form left open across days checks against
            // the current day.
            BillTimeDate = objdal.GetBusinessTime(SetBusinessTime, FromTime, ToTime);
            DataTable t = ParamQuery.GetDataTable("select max(Billdate) from Bill");
            // With no bills yet, max returns DBNull and saving is allowed.
            if (t.Rows.Count > 0 && t.Rows[0][0] != DBNull.Value)
            {
                DateTime last = Convert.ToDateTime(t.Rows[0][0]);
                // Only whole dates are compared, so more bills on the same day as the last one
                // pass.
                if (last.Date > BillTimeDate.Date)
                {
                    MessageBox.Show("The last bill is dated " + last.ToString("dd/MM/yyyy") + ", after today's business date " + BillTimeDate.ToString("dd/MM/yyyy") + ".\nPlease check the system date.");
                    return false;
                }
            }
            return true;
        }

        private void btnGenerateBill_Click(object sender, EventArgs e)
        {
            try
            {
                btnGenerateBill.BackColor = Color.Orange;
                // The button turns orange while the bill is worked on and is handed back to
                // BgColorButtonOnLeave afterwards. This happens whether or not the date check
                // passed.
                if (MaxBillDate()) GenerateBill();
                objdal.BgColorButtonOnLeave(btnGenerateBill);
            }
            catch (Exception ex)
            {
                DataAccessClass.SendExcepToDB(ex);
                MessageBox.Show(ex.Message);
            }
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            try
            {
                btnSave.BackColor = Color.Orange;
                if (MaxBillDate())
                {
                    // The flag is set only around this call, so PRINT BILL always prints. It is
                    // cleared again if anything throws.
                    btnSaveClicked = true;
                    GenerateBill();
                    btnSaveClicked = false;
                }
                objdal.BgColorButtonOnLeave(btnSave);
            }
            catch (Exception ex)
            {
                btnSaveClicked = false;
                DataAccessClass.SendExcepToDB(ex);
                MessageBox.Show(ex.Message);
            }
        }

        private void btnNew_Click(object sender, EventArgs e)
        {
            ClearBill();
        }

        private void btnPrintPreview_Click(object sender, EventArgs e)
        {
            try
            {
                // The totals are refreshed and the print state reset, so the preview starts from
                // the current grid.
                sumOfGridColumn();
                _Line = 0;
                flagPrint = "true";
                DVPrintPreviewDialog.Document = DVPrintDocument;
                DVPrintPreviewDialog.ShowDialog();
            }
            catch (Exception ex)
            {
                DataAccessClass.SendExcepToDB(ex);
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Saves the bill of the current counter grid (Bill + one BillDtls row per item, business
        /// date, next bill number) and prints it: always from PRINT BILL, from SAVE only when
        /// BillConfig.PrintBill is set. Then the bill is cleared for the next customer.
        /// </summary>
        private void GenerateBill()
        {
            try
            {
                if (dgvCounter == null) return;
                sumOfGridColumn();
                int items = 0;
                // Only rows with an item name count as items, the same rule sumOfGridColumn and
                // SaveBill use.
                foreach (DataGridViewRow row in dgvCounter.Rows)
                {
                    if (Convert.ToString(row.Cells[ColumnItemName].Value) != string.Empty) items++;
                }
                if (items == 0)
                {
                    MessageBox.Show("Please add items to the bill.");
                    return;
                }
                // SaveBill either returns true or throws. A throw lands in the catch below, so the
                // items stay on screen for another try.
                if (!SaveBill()) return;
                // PRINT BILL always prints. SAVE prints only when PrintBill is "True".
                if (!btnSaveClicked || PrintBill == "True")
                {
                    try
                    {
                        _Line = 0;
                        flagPrint = "true";
                        PrintDocument p = new PrintDocument();
                        p.PrintPage += new PrintPageEventHandler(BillPrintBarItemFirst);
                        // An empty printer name leaves the PrintDocument's default printer.
                        if (PrinterNameForBill != string.Empty) p.PrinterSettings.PrinterName = PrinterNameForBill;
                        // StandardPrintController prints without the page progress dialog.
                        p.PrintController = new StandardPrintController();
                        p.Print();
                    }
                    catch (Exception pe)
                    {
                        DataAccessClass.SendExcepToDB(pe);
                        // The bill is already committed at this point, so a printer failure still
                        // goes on to clear the form.
                        MessageBox.Show("Printer either off or not connected. Bill saved successfully.");
                    }
                }
                ClearBill();
            }
            catch (Exception ex)
            {
                DataAccessClass.SendExcepToDB(ex);
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>Writes Bill and BillDtls in one transaction; true when saved.</summary>
        private bool SaveBill()
        {
            // The date and bill number are taken again right before the insert. This keeps them
            // current even if the form has been open for a while.
            BillTimeDate = objdal.GetBusinessTime(SetBusinessTime, FromTime, ToTime);
            string billDate = BillTimeDate.ToString();
            BindMaxBillNo();
            // Billid also restarts per business date, as max Billid of that date plus one. The
            // aggregate always returns one row, so Rows[0] exists.
            DataTable t = ParamQuery.GetDataTable("select isnull(Max(Billid),0)+1 from Bill where Billdate=Convert(datetime,@BillDate,103)", new SqlParameter("@BillDate", billDate));
            int billId = Convert.ToInt32(t.Rows[0][0]);
            // The time is kept as 12-hour text with AM or PM.
            string time = DateTime.Now.ToString("hh:mm tt");
            // The table column holds the counter, for example "COUNTER 2".
            string tableNo = "COUNTER " + cbCounterNo.Text;
            double subTotal, discount, final, card, cheque, neft;
            double.TryParse(lblSubTotalBill.Text, out subTotal);
            double.TryParse(txtcashdiscount.Text, out discount);
            double.TryParse(lblFinalamt.Text, out final);
            double.TryParse(txtRcvdCard.Text, out card);
            double.TryParse(txtRcvdCheque.Text, out cheque);
            double.TryParse(txtRcvdNEFT.Text, out neft);
            // Cash is the remainder after card, cheque and NEFT; the typed cash box is not used.
            // For example, final 313 with 200 by card gives 113 cash.
            double cashPaid = Math.Round(final - card - cheque - neft, 2);

            // All inserts share one connection and one transaction, so a bill is never saved
            // without its lines.
            using (SqlConnection con = new SqlConnection(CommonUtility.sDecrpt))
            {
                con.Open();
                SqlTransaction tr = con.BeginTransaction();
                try
                {
                    // A named customer is kept in CustomerMaster; without a name the bill goes to
                    // the built-in CASH MEMO customer (CustId 1).
                    object custId = 1;
                    string custName = txtCustomerName.Text.Trim();
                    // A customer is matched on both name and phone. A new pair inserts a customer,
                    // and its id is then read as max(CustId) within the same transaction.
                    if (custName != string.Empty)
                    {
                        SqlCommand find = new SqlCommand("select CustId from CustomerMaster where Custname=@Name and Contno=@Phone", con, tr);
                        find.Parameters.AddWithValue("@Name", custName);
                        find.Parameters.AddWithValue("@Phone", txtCustomerPhone.Text.Trim());
                        custId = find.ExecuteScalar();
                        if (custId == null || custId == DBNull.Value)
                        {
                            SqlCommand add = new SqlCommand("Insert into CustomerMaster(Custname,Contno,Custadd,UserId)values(@Name,@Phone,@Address,@UserId)", con, tr);
                            add.Parameters.AddWithValue("@Name", custName);
                            add.Parameters.AddWithValue("@Phone", txtCustomerPhone.Text.Trim());
                            add.Parameters.AddWithValue("@Address", txtaddress.Text.Trim());
                            add.Parameters.AddWithValue("@UserId", UserId ?? string.Empty);
                            add.ExecuteNonQuery();
                            custId = new SqlCommand("select max(CustId) from CustomerMaster", con, tr).ExecuteScalar();
                        }
                    }

                    // The whole final amount is recorded as paid, with due '0', IsPaid '1', Flag
                    // 'A' and PaymentMode 'CASH'. BillCounterId is looked up from the login's
                    // counterno, not the selected counter, and falls back to 1.
                    SqlCommand bill = new SqlCommand("Insert into bill(Billid,Custid,Totalbillamt,Billdiscount,Finalbillamt,Billpaid,Billdue,NxtServieDt,Billdate,BankName,Chequekdtls,Flag,TableNo,IsPaid,WaiterName,Time,BillNo,FYearId,UserId,PaymentMode,CashPaid,CardPaid,ChequePaid,NEFTPaid,PayementTxnNo,BillCounterId) " +
                        "values(@Billid,@Custid,@Total,@Discount,@Final,@Final,'0','',Convert(datetime,@BillDate,103),'','','A',@TableNo,'1',@Waiter,@Time,@BillNo,@FYearId,@UserId,'CASH',@Cash,@Card,@Cheque,@Neft,'',isnull((select max(BillCounterId) from BillCounterMaster where BillCounterNo=@CounterNo),1))", con, tr);
                    bill.Parameters.AddWithValue("@Billid", billId);
                    bill.Parameters.AddWithValue("@Custid", Convert.ToInt32(custId));
                    // Amounts are sent as the text of the doubles computed from the totals labels.
                    bill.Parameters.AddWithValue("@Total", subTotal.ToString());
                    bill.Parameters.AddWithValue("@Discount", discount.ToString());
                    bill.Parameters.AddWithValue("@Final", final.ToString());
                    bill.Parameters.AddWithValue("@BillDate", billDate);
                    bill.Parameters.AddWithValue("@TableNo", tableNo);
                    bill.Parameters.AddWithValue("@Waiter", txtWaiterName.Text.Trim());
                    bill.Parameters.AddWithValue("@Time", time);
                    bill.Parameters.AddWithValue("@BillNo", maxBillNo);
                    bill.Parameters.AddWithValue("@FYearId", FYearId ?? string.Empty);
                    bill.Parameters.AddWithValue("@UserId", UserId ?? string.Empty);
                    bill.Parameters.AddWithValue("@Cash", cashPaid.ToString());
                    bill.Parameters.AddWithValue("@Card", card.ToString());
                    bill.Parameters.AddWithValue("@Cheque", cheque.ToString());
                    bill.Parameters.AddWithValue("@Neft", neft.ToString());
                    bill.Parameters.AddWithValue("@CounterNo", counterno ?? string.Empty);
                    bill.ExecuteNonQuery();

                    // One BillDtls row is written per named grid row, sharing the bill's Billid,
                    // BillNo, date and table text. Qty, rate and amount go in as the cells' text.
                    foreach (DataGridViewRow row in dgvCounter.Rows)
                    {
                        if (Convert.ToString(row.Cells[ColumnItemName].Value) == string.Empty) continue;
                        SqlCommand dtl = new SqlCommand("Insert into billDtls (Billid,Itemname,qty,UOM,PricePerUnit,total,Billdate,tableno,flag,uomDesc,BillNo,FYearId,UserId,PaymentMode) " +
                            "values(@Billid,@Itemname,@Qty,@UOM,@Rate,@Total,Convert(datetime,@BillDate,103),@TableNo,'A',@Desc,@BillNo,@FYearId,@UserId,'CASH')", con, tr);
                        dtl.Parameters.AddWithValue("@Billid", billId);
                        dtl.Parameters.AddWithValue("@Itemname", Convert.ToString(row.Cells[ColumnItemName].Value));
                        dtl.Parameters.AddWithValue("@Qty", Convert.ToString(row.Cells[ColumnQty].Value));
                        dtl.Parameters.AddWithValue("@UOM", Convert.ToString(row.Cells[ColumnUOM].Value));
                        dtl.Parameters.AddWithValue("@Rate", Convert.ToString(row.Cells[ColumnRate].Value));
                        dtl.Parameters.AddWithValue("@Total", Convert.ToString(row.Cells[ColumnSubTotal].Value));
                        dtl.Parameters.AddWithValue("@BillDate", billDate);
                        dtl.Parameters.AddWithValue("@TableNo", tableNo);
                        dtl.Parameters.AddWithValue("@Desc", Convert.ToString(row.Cells[ColumnDesc].Value));
                        dtl.Parameters.AddWithValue("@BillNo", maxBillNo);
                        dtl.Parameters.AddWithValue("@FYearId", FYearId ?? string.Empty);
                        dtl.Parameters.AddWithValue("@UserId", UserId ?? string.Empty);
                        dtl.ExecuteNonQuery();
                    }
                    tr.Commit();
                    return true;
                }
                catch
                {
                    // Any failure undoes the customer, bill and line inserts. The exception is
                    // then rethrown to GenerateBill, which shows it and skips clearing.
                    tr.Rollback();
                    throw;
                }
            }
        }

        /// <summary>Empties the current grid (keeping its blank row), the totals and the customer and payment boxes.</summary>
        private void ClearBill()
        {
            // Only the current counter's grid is emptied, and the other grid keeps its rows.
            if (dgvCounter != null)
            {
                dgvCounter.Rows.Clear();
                dgvCounter.Rows.Add();
            }
            // Each of these assignments can fire a TextChanged that recomputes the totals. The
            // explicit call after them settles the final state.
            txtDisPercent.Text = "0";
            txtcashdiscount.Text = "0";
            txtRcvdCash.Text = txtRcvdCard.Text = txtRcvdCheque.Text = txtRcvdNEFT.Text = "0";
            txtCustomerName.Text = txtCustomerPhone.Text = txtaddress.Text = string.Empty;
            txtWaiterName.Text = string.Empty;
            sumOfGridColumn();
            // After a save, this shows the number the next bill will get.
            BindMaxBillNo();
            txtbarcode.Text = string.Empty;
            // The cursor always goes to the barcode box here, whatever FocusOn says.
            txtbarcode.Select();
        }
    }
}
