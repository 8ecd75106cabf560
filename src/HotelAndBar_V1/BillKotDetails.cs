/*
 * Shows the unbilled KOT rows of one table's running bill and lets staff move ticked rows into a
 * separate paid cash bill, reprint KOT slips and print the split bill. Load reads BillConfig and
 * CompanyDtls and fixes the business date. It then fills dgvSplitTable, the hidden net-quantity
 * grid, the totals and the side grid dgvRemQty, in an order where the row colours set by the
 * totals step drive the later quantity and checkbox steps. A split queues every SQL statement in
 * dtTransaction and runs them together only after the user confirms, then optionally prints and
 * reloads every grid. Both print paths read the ticked rows of dgvSplitTable, while _Line,
 * flagPrint and PrintAllFlg carry state between the button handlers and the page handlers.
 */
using DataAccessLayer;
using System;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Windows.Forms;

namespace HotelAndBar_V1
{
    /// <summary>
    /// Every query filters on txtTableNo and lblBillNo, so both must hold the table number and bill
    /// id before Load runs.
    /// </summary>
    public class BillKotDetails : Form
    {
        #region ========= OBjects ============
        /// <summary>
        /// Data-access helper used for every table query, for grid formatting and paging, and for
        /// the batched write in btnSplitBill_Click. It also supplies FYearId, UserId and the
        /// business date.
        /// </summary>
        DataAccessClass objdal = new DataAccessClass();
        /// <summary>
        /// Used for single-value lookups through getvalue. Callers treat an empty string as no
        /// result.
        /// </summary>
        CommonUtility objCU = new CommonUtility();
        /// <summary>
        /// Shared scratch table that Load, GetCpdtls and btnSplitBill_Click each reassign. Its
        /// contents are only valid right after the query that filled it.
        /// </summary>
        DataTable dt = new DataTable();
        /// <summary>
        /// Queue of SQL statements, one per row in the TransactionQuery column added in Load.
        /// btnSplitBill_Click clears it, adds each insert and update, and hands the whole table to
        /// InsertUpdateDeleteData only after the user confirms, so an early return leaves the
        /// database untouched.
        /// </summary>
        DataTable dtTransaction = new DataTable();
        #endregion
        #region ========variables==========

        /// <summary>
        /// Business date returned by GetBusinessTime. Every query embeds its ToString() inside
        /// CONVERT(...,103), which reads day/month/year, so the machine's date format has to put
        /// the day first.
        /// </summary>
        private DateTime BillTimeDate;

        #region COmpany Details
        /// <summary>
        /// Raw logo bytes from CompanyDtls. It stays null when the image column is DBNull.
        /// </summary>
        private byte[] photo_aray;
        #endregion
        /// <summary>
        /// Item font that BillPrintBarItemFirst picks on each page from the BillItemFont setting.
        /// </summary>
        public Font font;
        public Font font10R = new Font("Times New Roman", 10, FontStyle.Regular);
        public Font font10B = new Font("Times New Roman", 10, FontStyle.Bold);
        /// <summary>
        /// Despite the name, this font is 15 point.
        /// </summary>
        public Font font12B = new Font("Times New Roman", 15, FontStyle.Bold);
        public Font font8 = new Font("Times New Roman", 8);
        public Font font7 = new Font("Times New Roman", 7);
        public SolidBrush brushBlack = new SolidBrush(Color.Black);
        public Font font50B = new Font("Times New Roman", 50, FontStyle.Bold);
        public Font font18B = new Font("Times New Roman", 18, FontStyle.Bold);
        public Font font17B = new Font("Times New Roman", 17, FontStyle.Bold);
        public Font font16BCpName = new Font("Times New Roman", 16, FontStyle.Bold);
        private String str = "";

        //----------- Declartion For Bill Split Checkbox Header Controls----------
        CheckBox headerCheckBox = new CheckBox();
        private string FYearId = "";
        private string IsEditableRate;

        private string UserId = "";
        private string BillPrintFormat = "";
        private string counterno;
        private string UserName;
        /// <summary>
        /// These settings hold BillConfig text. The code compares them with the exact strings
        /// "True" or "False", so any other spelling counts as the other state.
        /// </summary>
        private string ShowItemCode = "";
        private string ShowUOM = "";
        private string ShowDesc = "";
        private string LastFocusForKot = "";
        private string ShowCustDtls = "";
        private string ShowDiscount;
        private string ShowRoundoff;
        private string ShowSubTotal;
        private string ShowQtyOnBill;
        private string KotPrintOnEnter;
        private string BillHeader = "";
        private string ShowUserName = "";
        private string BillItemFont;
        private string HideSWCompanyName = "";
        /// <summary>
        /// The value "POS 58" selects the narrow print layout; any other value uses the wider one.
        /// </summary>
        private string PrinterForBill = "";
        private string PrintBill;
        private string BillFooter;
        private string ShowCounterNo;
        /// <summary>
        /// When this equals "Qty", the quantity and rate columns swap places on the printed bill.
        /// </summary>
        private string ExchangeColumnOnPrint = "";
        private string MultiPC = "";
        private string SetBusinessTime = "";
        /// <summary>
        /// checkBoxColIndex 11 is the position of chkChkAcc among the twelve columns of
        /// dgvSplitTable, which run from ItemName at 0 to chkChkAcc at 11. kotPrantableItems reads
        /// the box by this index, so adding or moving a column before it means changing this
        /// number. fontSizeBillgridview defaults to 8 and is replaced by BillGridFont when that
        /// setting is not empty.
        /// </summary>
        private int fontSizeBillgridview = 8, checkBoxColIndex = 11, idColIndex = 0;
        private string FromTime;
        private string ToTime;
        private string[] arrColName;
        private bool IsAllowedStkInNegative;
        /// <summary>
        /// Each of these four, when "True", brings back the rate, subtotal, date or time column
        /// that Load hides first.
        /// </summary>
        private string splitBillRate;
        private string splitBillSubtotal;
        private string splitBillDate;
        private string splitBillTime;
        private string billNoFromMergeMultiTable = "";
        /// <summary>
        /// Holds the ticked split lines and is rebuilt by each print-page call. Its six string
        /// columns are created once in Load.
        /// </summary>
        DataTable dtPrintSplitBill;
        int a = 0;
        /// <summary>
        /// rcount is left by kotPrantableItems as the number of ticked rows.
        /// </summary>
        int rcount = 0;
        /// <summary>
        /// While btnSplitBill_Click walks the ticked rows, maxid holds the new Billid, and Uom,
        /// Desc and strQr hold the current row's values and statement.
        /// </summary>
        string maxid, Uom, strQr, Desc;
        double Rate, Tot;
        int CheckCount;
        /// <summary>
        /// Next BillNo for the business date, from BindMaxBillNo. The split bill is saved and
        /// printed with this number.
        /// </summary>
        string maxBillNo;
        /// <summary>
        /// Logo copy drawn on the printed bill. It is set only when the stored image is longer than
        /// four bytes.
        /// </summary>
        Bitmap bitmap;
        /// <summary>
        /// Dash rule whose length depends on the printer layout chosen in BillPrintBarItemFirst.
        /// </summary>
        String Hline;
        string ProductId = "";
        /// <summary>
        /// Company details from the first CompanyDtls row. GetCpdtls fills them and the bill header
        /// uses them.
        /// </summary>
        public string RegID;
        public string CName;
        public string Contactno;
        public string Email;
        public string Caddress;
        public string GSTIN;
        string strQuery = "", Itemname = "", stkIncrDecre = "", ItemCode = "";
        /// <summary>
        /// SumRate holds the total of the rows moved by the last split. Both the bill print and the
        /// split-button hover read it, so it keeps its value after the split finishes.
        /// </summary>
        double SumRate = 0, qty = 0, oldStk = 0, nStk = 0, FinalAmt = 0, BillDue = 0, NewQty = 0;
        int KotId = 0;
        /// <summary>
        /// KotFinalAmt and KotBillDue hold the original bill's final amount and due amount as text,
        /// read before the split reduces them.
        /// </summary>
        string KotFinalAmt = "", KotBillDue = "", CheckFlag = "";
        /// <summary>
        /// When false, the KOT slip prints only ticked rows; when true, it prints every row.
        /// btnPrint and btnPrintAll set it, and btnPrintPreview leaves whatever value either of
        /// them set last.
        /// </summary>
        bool PrintAllFlg = false;
        int Eid = 0, QtyCount = 0;
        string headkot = "", KotPrint = "";
        /// <summary>
        /// _Line is the next dtPrintSplitBill row to print. It survives between PrintPage calls so
        /// a multi-page bill resumes where it stopped, which is why it must be reset to 0 before
        /// each new print. flagPrint is "true" when the next page should carry the header and
        /// "false" on continuation pages.
        /// </summary>
        int _Line = 0; string flagPrint = "true";
        private string F9Pressed = "";
        #endregion
        private System.ComponentModel.IContainer components = null;
        public BillKotDetails()
        {
            InitializeComponent();
            // Called after InitializeComponent so that dgvSplitTable exists. The actual sizing is
            // left to objdal.
            objdal.SetGridViewFontSize(dgvSplitTable);
        }
        /// <summary>
        /// Escape closes the form from any control on it. The key is still passed on to the base
        /// handler afterwards.
        /// </summary>
        protected override bool ProcessCmdKey(ref
        System.Windows.Forms.Message msg, System.Windows.Forms.Keys keyData)
        {
            if (keyData == Keys.Escape) this.Close();
            return base.ProcessCmdKey(ref msg, keyData);
        }

        /// <summary>
        /// Doubles every single quote so text can sit inside a quoted SQL literal; for example
        /// Chef's Special becomes Chef''s Special. Null becomes an empty string. Text from the
        /// grids and text boxes goes through here before being joined into a query.
        /// </summary>
        private static string SqlText(string value)
        {
            return value == null ? string.Empty : value.Replace("'", "''");
        }

        /// <summary>
        /// Same colouring and totals as sumOfGridColumn, but it reads itemsDataGridView, using its
        /// Reasone and dgvbilldtlsSubTotal columns.
        /// </summary>
        private void sumOfGridColumn2()
        {
            try
            {
                double activeTotal = 0;
                double rejectedTotal = 0;
                for (int count = 0; count < itemsDataGridView.Rows.Count; count++)
                {
                    double activeAmt = 0;
                    double rejectedAmt = 0;
                    if (itemsDataGridView.Rows[count].Cells["Reasone"].Value.ToString() == "A")
                    {
                        itemsDataGridView.Rows[count].DefaultCellStyle.BackColor = Color.Green;
                        double.TryParse(Convert.ToString(itemsDataGridView.Rows[count].Cells["dgvbilldtlsSubTotal"].Value), out activeAmt);
                        activeTotal += activeAmt;
                    }
                    if (itemsDataGridView.Rows[count].Cells["Reasone"].Value.ToString() == "R")
                    {
                        itemsDataGridView.Rows[count].DefaultCellStyle.BackColor = Color.Red;
                        double.TryParse(Convert.ToString(itemsDataGridView.Rows[count].Cells["dgvbilldtlsSubTotal"].Value), out rejectedAmt);
                        rejectedTotal += rejectedAmt;
                    }
                }
                itemsDataGridView.Columns["Reasone"].Visible = false;
                lblActiveAmt.Text = activeTotal.ToString();
                lblRejectedAmt.Text = rejectedTotal.ToString();
                lblFinalAmt.Text = Math.Round(activeTotal - rejectedTotal).ToString();

            }
            catch (Exception ex)
            {
                DataAccessLayer.DataAccessClass.SendExcepToDB(ex);
                MessageBox.Show(ex.Message);
            }

        }

        /// <summary>
        /// Colours each dgvSplitTable row by its reason code, green for A and red for R, then
        /// totals the Total column per group and shows the active, rejected and rounded net
        /// amounts. Rows with any other code get no colour and count toward neither total.
        /// FillRemainingQty and FillRemainingQtyCheckBox test for the green colour, so this must
        /// run before them.
        /// </summary>
        private void sumOfGridColumn()
        {
            try
            {
                double activeTotal = 0;
                double rejectedTotal = 0;
                for (int count = 0; count < dgvSplitTable.Rows.Count; count++)
                {
                    double activeAmt = 0;
                    double rejectedAmt = 0;
                    if (dgvSplitTable.Rows[count].Cells["REASON"].Value.ToString() == "A")
                    {
                        dgvSplitTable.Rows[count].DefaultCellStyle.BackColor = Color.Green;
                        // TryParse leaves the amount at 0 for a blank or non-numeric Total instead
                        // of throwing.
                        double.TryParse(Convert.ToString(dgvSplitTable.Rows[count].Cells["Total"].Value), out activeAmt);
                        activeTotal += activeAmt;
                    }
                    if (dgvSplitTable.Rows[count].Cells["REASON"].Value.ToString() == "R")
                    {
                        dgvSplitTable.Rows[count].DefaultCellStyle.BackColor = Color.Red;
                        double.TryParse(Convert.ToString(dgvSplitTable.Rows[count].Cells["Total"].Value), out rejectedAmt);
                        rejectedTotal += rejectedAmt;
                    }
                }
                // DataGridView matches column names without regard to case, so REASON above and
                // Reason here reach the same column.
                dgvSplitTable.Columns["Reason"].Visible = false;// hiding reason column 
                lblActiveAmt.Text = activeTotal.ToString();
                lblRejectedAmt.Text = rejectedTotal.ToString();
                // Math.Round uses banker's rounding by default: a net of 500.5 shows 500, while
                // 501.5 shows 502.
                lblFinalAmt.Text = Math.Round(activeTotal - rejectedTotal).ToString();
            }
            catch (Exception ex)
            {
                DataAccessLayer.DataAccessClass.SendExcepToDB(ex);
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Builds dgvRemQty as a parallel one-column grid: row n shows the RemQty of dgvSplitTable
        /// row n and takes the same green or red colour. It only appends rows, so callers must
        /// clear dgvRemQty before refilling it, as btnSplitBill_Click does.
        /// </summary>
        private void colourQty()
        {
            try
            {
                for (int counter = 0; counter < dgvSplitTable.Rows.Count; counter++)
                {
                    // Convert.ToString turns an empty RemQty cell into an empty string, so red
                    // rows and unmatched rows show a blank.
                    dgvRemQty.Rows.Add(Convert.ToString(dgvSplitTable.Rows[counter].Cells["RemQty"].Value));

                    if (dgvSplitTable.Rows[counter].Cells["REASON"].Value.ToString() == "A")
                    {
                        dgvRemQty.Rows[counter].DefaultCellStyle.BackColor = Color.Green;
                    }
                    if (dgvSplitTable.Rows[counter].Cells["REASON"].Value.ToString() == "R")
                    {
                        dgvRemQty.Rows[counter].DefaultCellStyle.BackColor = Color.Red;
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
        /// Sums the Total of every ticked dgvSplitTable row into lblSplitBillAmt. The label is
        /// written only inside the loop, so with nothing ticked it keeps whatever value it had.
        /// </summary>
        public void CalculateCheckKot()
        {
            try
            {
                double SumRate = 0;
                double sum = 0;
                for (int i = 0; i < dgvSplitTable.Rows.Count; i++)
                {
                    if (dgvSplitTable.Rows[i].Cells["chkChkAcc"].Value != null)
                    {
                        // A box that was never ticked holds null, which is why the null test comes
                        // before the cast.
                        bool val = (bool)dgvSplitTable.Rows[i].Cells["chkChkAcc"].Value;
                        if (val == true)
                        {
                            SumRate = Convert.ToDouble(dgvSplitTable.Rows[i].Cells["Total"].Value);
                            sum += SumRate;
                            lblSplitBillAmt.Text = Convert.ToString(sum);
                        }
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
        /// Loads the table's unbilled KOT rows into dgvSplitTable one row at a time, filling the
        /// first ten columns. RemQty and the checkbox are left empty for later steps.
        /// </summary>
        private void RunningTable()
        {
            try
            {
                // A row must belong to the current bill id, table and business date, the bill must
                // be unpaid, and kd.BillNo must be null. A split writes a BillNo onto the rows it
                // moves, which is what drops them from this list on the next reload. ORDER BY
                // reason puts the A rows ahead of the R rows.
                str = "SELECT KD.ItemName,KD.UOM,KD.uomDesc ,KD.Qty ,KD.Price ,KD.Total ,kd.TransDt  ,kd.Time  ,kd.Reason,kd.KotId FROM BILL b inner join   kotdtls kd on b.tableno=kd.tableno WHERE  b.billid=N'" + SqlText(lblBillNo.Text) + "'and kd.Billid=N'" + SqlText(lblBillNo.Text) + "' " +
                    "and b.TableNo=N'" + SqlText(txtTableNo.Text) + "' and   b.isPaid=0 AND b.BILLDATE=CONVERT(DATETIME,'" + BillTimeDate.ToString() + "',103) AND kd.TransDt=CONVERT(DATETIME,'" + BillTimeDate.ToString() + "',103) AND flag='A' AND kd.BillNo IS NULL ORDER BY reason";
                DataTable dt = objdal.GetDataTable(str);
                if (dt.Rows.Count > 0)
                {
                    foreach (DataRow dr in dt.Rows)
                    {
                        // Values go in column order ItemName, UOM, uomDesc, Qty, Price, Total,
                        // TransDt, Time, KotIdDtls, Reason, so the SELECT list and the designer
                        // column order must stay aligned.
                        dgvSplitTable.Rows.Add(dr["ItemName"].ToString(), dr["UOM"].ToString(), dr["uomDesc"].ToString(), dr["Qty"].ToString(), dr["Price"].ToString(),
                            dr["Total"].ToString(), dr["TransDt"].ToString(), dr["Time"].ToString(), Convert.ToString(dr["KotId"]), Convert.ToString(dr["Reason"]));
                    }
                    string[] rightAlignColumnValues = { "Price", "Total" };
                    objdal.GridRightAlignmentColCell(dgvSplitTable, rightAlignColumnValues);
                    objdal.GridRightAlignmentColHeader(dgvSplitTable, rightAlignColumnValues);

                    string[] middleAlignColumnValues = { "UOM", "uomDesc", "Qty", "TransDt", "Time" };
                    objdal.GridMiddleAlignmentColCell(dgvSplitTable, middleAlignColumnValues);
                    objdal.GridMiddleAlignmentColHeader(dgvSplitTable, middleAlignColumnValues);

                    // Load hides these four columns first; each BillConfig flag set to "True"
                    // brings one back.
                    if (splitBillDate == "True")
                    {
                        objdal.GridColumnVisibleTrueFalse(dgvSplitTable, "TransDt", true);
                    }

                    if (splitBillTime == "True")
                    {
                        objdal.GridColumnVisibleTrueFalse(dgvSplitTable, "Time", true);
                    }

                    if (splitBillRate == "True")
                    {
                        objdal.GridColumnVisibleTrueFalse(dgvSplitTable, "Price", true);
                    }
                    if (splitBillSubtotal == "True")
                    {
                        objdal.GridColumnVisibleTrueFalse(dgvSplitTable, "Total", true);
                    }
                    // Shows the number of rows the query returned, not the number of grid rows on
                    // screen.
                    lblTotalRecords.Text = dt.Rows.Count.ToString();
                }
                else
                {
                    dgvSplitTable.DataSource = null;
                }

            }
            catch (Exception ex)
            {
               DataAccessLayer.DataAccessClass.SendExcepToDB(ex);
                MessageBox.Show(ex.Message.ToString());
            }
        }
        /// <summary>
        /// Shows how long the table has been open, in hours and minutes. SQL Server's DATEDIFF
        /// takes the Time of the lowest KotId for this table, bill and date and compares it with
        /// the current clock time in hh:mm tt form. For 135 minutes the box reads 2 : 15; an empty
        /// lookup leaves both parts at 0 and shows 0 : 0.
        /// </summary>
        private void calculateElapsedTime()
        {
            // The shared str field first holds the query and then, after getvalue, the minute
            // count.
            str = "SELECT DATEDIFF(MINUTE, ( select time from kotdtls where KotId=(SELECT MIN(kotid) FROM kotdtls WHERE TABLENO=N'" + SqlText(txtTableNo.Text) + "' AND BillId='" + SqlText(lblBillNo.Text) + "' AND TransDt=CONVERT(DATETIME,'" + BillTimeDate.ToString() + "',103))), '" + System.DateTime.Now.ToString("hh:mm tt") + "') AS MinuteDiff ";
            int TotalTime = 0;
            int hr = 0;
            str = objCU.getvalue(str);
            if (str != string.Empty)
            {
                TotalTime = Convert.ToInt32(str);
                hr = TotalTime / 60;
                // Minutes are not zero-padded, so 125 minutes shows as 2 : 5.
                TotalTime = TotalTime % 60;
            }
            txtTotalElapsedTime.Text = hr + " : " + TotalTime;
        }

        /// <summary>
        /// Runs setup in an order the later steps depend on. Configuration, the business date, the
        /// next bill number and company details come before the grids load. sumOfGridColumn must
        /// colour the rows before FillRemainingQty and FillRemainingQtyCheckBox test for green.
        /// FillRemainingQty must fill RemQty before the checkbox rule and colourQty read it. An
        /// exception is logged through SendExcepToDB and shown, and the form stays partly filled.
        /// </summary>
        private void AddProductForm_Load(object sender, EventArgs e)
        {
            try
            {
                FYearId = objdal.FYearId;
                UserId = objdal.UserId;
                // The queue's only column is created here so it exists before any split is made.
                dtTransaction.Columns.Add("TransactionQuery", typeof(string));

                string BillPrintFormat = "";
                // Only the first BillConfig row for the year is read. With no row, every setting
                // keeps its default, an empty string or null, so every "True" test fails.
                str = "select * from BillConfig where FyearID=" + FYearId;
                dt = objdal.GetDataTable(str);
                if (dt.Rows.Count > 0)
                {
                    KotPrint = Convert.ToString(dt.Rows[0]["KotPrint"]);
                    BillPrintFormat = Convert.ToString(dt.Rows[0]["BillFormat"]);
                    // Convert.ToBoolean throws on a null or non-boolean value, which would skip
                    // the rest of Load and go to the catch.
                    IsAllowedStkInNegative = Convert.ToBoolean(dt.Rows[0]["IsAllowedStkInNegative"]);
                    IsEditableRate = Convert.ToString(dt.Rows[0]["IsEditableRate"]);
                    ShowItemCode = Convert.ToString(dt.Rows[0]["ShowItemCode"]);
                    ShowUOM = Convert.ToString(dt.Rows[0]["ShowUOM"]);
                    ShowDesc = Convert.ToString(dt.Rows[0]["ShowDesc"]);
                    LastFocusForKot = Convert.ToString(dt.Rows[0]["LastFocusForKot"]);
                    ShowCustDtls = Convert.ToString(dt.Rows[0]["ShowCustDtls"]);
                    BillHeader = Convert.ToString(dt.Rows[0]["BillHeader"]);
                    ShowUserName = Convert.ToString(dt.Rows[0]["ShowUserName"]);
                    HideSWCompanyName = Convert.ToString(dt.Rows[0]["HideSWCompanyName"]);
                    ShowDiscount = Convert.ToString(dt.Rows[0]["ShowDiscount"]);
                    ShowRoundoff = Convert.ToString(dt.Rows[0]["ShowRoundoff"]);
                    ShowSubTotal = Convert.ToString(dt.Rows[0]["ShowSubTotal"]);
                    ShowQtyOnBill = Convert.ToString(dt.Rows[0]["ShowQtyOnBill"]);
                    KotPrintOnEnter = Convert.ToString(dt.Rows[0]["KotPrintOnEnter"]);
                    BillItemFont = Convert.ToString(dt.Rows[0]["BillitemFont"]);
                    PrintBill = Convert.ToString(dt.Rows[0]["PrintBill"]);
                    BillFooter = Convert.ToString(dt.Rows[0]["BillFooter"]);
                    ShowCounterNo = Convert.ToString(dt.Rows[0]["ShowCounterNo"]);
                    PrinterForBill = Convert.ToString(dt.Rows[0]["PrinterForBill"]);
                    string ShowRunningAmt = Convert.ToString(dt.Rows[0]["ShowRunningAmt"]);
                    splitBillRate = Convert.ToString(dt.Rows[0]["splitBillRate"]);
                    splitBillSubtotal = Convert.ToString(dt.Rows[0]["splitBillSubtotal"]);
                    splitBillDate = Convert.ToString(dt.Rows[0]["splitBillDate"]);
                    splitBillTime = Convert.ToString(dt.Rows[0]["splitBillTime"]);

                    // An empty BillGridFont keeps the default size of 8.
                    if (Convert.ToString(dt.Rows[0]["BillGridFont"]) != string.Empty)
                    {
                        fontSizeBillgridview = Convert.ToInt32(dt.Rows[0]["BillGridFont"]);
                    }
                    ExchangeColumnOnPrint = Convert.ToString(dt.Rows[0]["ExchangeColumnOnPrint"]);
                    MultiPC = Convert.ToString(dt.Rows[0]["MultiPC"]);
                    SetBusinessTime = Convert.ToString(dt.Rows[0]["SetBusinessTime"]);
                    FromTime = Convert.ToString(dt.Rows[0]["FromTime"]);
                    ToTime = Convert.ToString(dt.Rows[0]["ToTime"]);
                }
                // The returned value becomes BillTimeDate, which every later query and the printed
                // bill date use.
                BillTimeDate = objdal.GetBusinessTime(SetBusinessTime, FromTime, ToTime);
                // BindMaxBillNo filters on BillTimeDate, so it has to come after it.
                BindMaxBillNo();
                GetCpdtls();
                dtPrintSplitBill = new DataTable();
                dtPrintSplitBill.Columns.Add("ItemName", typeof(string));
                dtPrintSplitBill.Columns.Add("UOM", typeof(string));
                dtPrintSplitBill.Columns.Add("uomDesc", typeof(string));
                dtPrintSplitBill.Columns.Add("Price", typeof(string));
                dtPrintSplitBill.Columns.Add("Qty", typeof(string));
                dtPrintSplitBill.Columns.Add("Total", typeof(string));

                // Rate, subtotal, date and time start hidden on both grids. RunningTable and
                // fillDgvBillDtls show them again according to the configuration.
                objdal.GridColumnVisibleTrueFalse(dgvSplitTable, "Price", false);
                objdal.GridColumnVisibleTrueFalse(dgvSplitTable, "Total", false);
                objdal.GridColumnVisibleTrueFalse(dgvSplitTable, "TransDt", false);
                objdal.GridColumnVisibleTrueFalse(dgvSplitTable, "Time", false);

                objdal.GridColumnVisibleTrueFalse(itemsDataGridView, "dgvbilldtlsRate", false);
                objdal.GridColumnVisibleTrueFalse(itemsDataGridView, "dgvbilldtlsSubTotal", false);

                calculateElapsedTime();

                // RunningTable fills dgvSplitTable before fillDgvBillDtls builds the hidden
                // net-quantity grid that FillRemainingQty matches against it.
                RunningTable();
                fillDgvBillDtls();

                sumOfGridColumn();

                itemsDataGridView.Width = objdal.SetGridViewWidth(itemsDataGridView);
                dgvSplitTable.Width = objdal.SetGridViewWidth(dgvSplitTable);
                FillRemainingQty();
                FillRemainingQtyCheckBox();
                colourQty();

                // Comes after the width change of dgvSplitTable because the side grid is placed at
                // its right edge.
                DgvRemQtySetLoacation();


            }
            catch (Exception ex)
            {
                DataAccessLayer.DataAccessClass.SendExcepToDB(ex);
                System.Windows.Forms.MessageBox.Show(ex.Message.ToString());
            }
        }

        /// <summary>
        /// Places dgvRemQty at the right edge of dgvSplitTable at y 70, the same top as
        /// dgvSplitTable, so their rows line up side by side.
        /// </summary>
        private void DgvRemQtySetLoacation()
        {
            dgvRemQty.Location = new System.Drawing.Point(dgvSplitTable.Right, 70);
        }
        /// <summary>
        /// Copies each item's net quantity from the hidden itemsDataGridView into the RemQty of
        /// every green dgvSplitTable row with the same item name. For example, A rows of 3 and 2
        /// and an R row of 1 for one item give a net of 4, so both A rows get RemQty 4 and the red
        /// row stays blank. An item whose net is not above zero has no row in the hidden grid, so
        /// its rows stay blank too.
        /// </summary>
        private void FillRemainingQty()
        {
            try
            {
                for (int dgvbill = 0; dgvbill < itemsDataGridView.Rows.Count; dgvbill++)
                {
                    string billItemName = Convert.ToString(itemsDataGridView.Rows[dgvbill].Cells["dgvbilldtlsItemName"].Value);
                    for (int dgvsplit = 0; dgvsplit < dgvSplitTable.Rows.Count; dgvsplit++)
                    {
                        string splitItemName = Convert.ToString(dgvSplitTable.Rows[dgvsplit].Cells["ItemName"].Value);
                        // The colour test relies on sumOfGridColumn having run first; the match is
                        // on item name only.
                        if (billItemName == splitItemName && dgvSplitTable.Rows[dgvsplit].DefaultCellStyle.BackColor == Color.Green)
                        {
                            dgvSplitTable.Rows[dgvsplit].Cells["RemQty"].Value = Convert.ToString(itemsDataGridView.Rows[dgvbill].Cells["dgvbilldtlsQty"].Value);
                        }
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
        /// Locks every checkbox in dgvSplitTable, then unlocks the green rows whose own Qty does
        /// not exceed RemQty. With RemQty 4, a row of 3 unlocks and a row of 5 stays locked. A null
        /// RemQty converts to 0, so such rows stay locked unless their Qty is 0.
        /// </summary>
        private void FillRemainingQtyCheckBox()
        {
            try
            {
                for (int dgvsplit = 0; dgvsplit < dgvSplitTable.Rows.Count; dgvsplit++)
                {
                    DataGridViewCell cellchk = dgvSplitTable.Rows[dgvsplit].Cells["chkChkAcc"];
                    DataGridViewCheckBoxCell chk = cellchk as DataGridViewCheckBoxCell;
                    // Read-only is set first so that any row failing the checks below, red rows
                    // included, ends up locked.
                    cellchk.ReadOnly = true;
                    if (dgvSplitTable.Rows[dgvsplit].DefaultCellStyle.BackColor == Color.Green)
                    {
                        if (Convert.ToDouble(dgvSplitTable.Rows[dgvsplit].Cells["Qty"].Value) <= Convert.ToDouble(dgvSplitTable.Rows[dgvsplit].Cells["RemQty"].Value))
                        {
                            cellchk.ReadOnly = false;
                        }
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
        /// Fills the hidden itemsDataGridView with one row per item, unit, description and price,
        /// giving the net quantity and amount of this bill's unbilled KOT rows for this table and
        /// date. The grid is cleared only when the query returns rows; with no result its earlier
        /// rows stay.
        /// </summary>
        private void fillDgvBillDtls()
        {



            // The inner query splits each KotDtls row by reason into added columns (A into qty and
            // Tot) and removed columns (R into qtyr and Totr), and the grouping subtracts them: A
            // rows of 3 and 2 with an R row of 1 give QTY 4. The join keeps only items with an
            // active ProductDtls row, and the result is sorted by category.
            str = ";WITH t1 AS (SELECT tableno, itemname AS ITEMNAME,uom AS UOM,uomDESC,Price AS RATE, SUM(qty)-SUM(qtyr) AS QTY, SUM(qty)-SUM(qtyr) AS [NEW QTY], SUM(Tot)-SUM(Totr) AS AMOUNT,Billid FROM(SELECT itemname,UOM,PRICE,Billid,TableNo,TRANSDT,CASE WHEN Reason = 'A' THEN Qty ELSE 0 END qty,CASE WHEN Reason = 'R' THEN Qty ELSE 0 END qtyr,CASE WHEN Reason = 'A' THEN Total ELSE 0 END Tot,CASE WHEN Reason = 'R' THEN Total ELSE 0 END Totr ,ISNULL(UomDesc,'') AS uomDESC ,billno FROM KotDtls) A where billid='" + SqlText(lblBillNo.Text) + "' AND tableno=N'" + SqlText(txtTableNo.Text.Trim()) + "' AND TRANSDT=CONVERT(DATETIME,'" + BillTimeDate.ToString() + "',103) AND BillNo IS NULL GROUP BY tableNo,ItemName, UOM,PRICE,Billid,uomDesc,BillNo ) SELECT t1.*,pd.CatagoryName FROM t1 inner join ProductDtls pd on t1.ITEMNAME=pd.itemname where pd.Flag='A' ORDER BY CatagoryName ASC";

            DataTable dtItems = objdal.GetDataTable(str);
            if (dtItems.Rows.Count > 0)
            {
                itemsDataGridView.Rows.Clear();
                itemsDataGridView.Refresh();

                foreach (DataRow row in dtItems.Rows)
                {
                    // One extra lookup per item fetches its code; an empty result leaves the code
                    // cell blank.
                    string itemCode = objCU.getvalue("SELECT Itemcode from productdtls WHERE itemname=N'" + SqlText(row["ITEMNAME"].ToString()) + "' and Flag='A'");
                    // Items whose net quantity is zero or less, such as fully removed ones, are
                    // left out.
                    if (Convert.ToDouble(row["QTY"].ToString()) > 0)
                    {
                        itemsDataGridView.Rows.Add(itemCode, row["ITEMNAME"].ToString(), row["UOM"].ToString(), row["uomDESC"].ToString(),
                            row["QTY"].ToString(), row["RATE"].ToString(), row["AMOUNT"].ToString(),
                            row["Billid"].ToString(), row["CatagoryName"].ToString(), row["tableno"].ToString(), row["NEW QTY"].ToString());
                    }
                }

                // Every listed column becomes read-only; the new-quantity and access columns are
                // not listed.
                string[] dgvbilldtl_readonly = { "dgvbilldtlsItemCode", "dgvbilldtlsItemName", "dgvbilldtlsUom", "UomDescBill", "dgvbilldtlsQty", "dgvbilldtlsRate", "dgvbilldtlsSubTotal", "BillNum", "CatName", "dgvbilldtlsTableNo" };
                objdal.GridColumnReadOnlyTrue(itemsDataGridView, dgvbilldtl_readonly);

                if (splitBillRate == "True")
                {

                    objdal.GridColumnVisibleTrueFalse(itemsDataGridView, "dgvbilldtlsRate", true);
                }
                if (splitBillSubtotal == "True")
                {

                    objdal.GridColumnVisibleTrueFalse(itemsDataGridView, "dgvbilldtlsSubTotal", true);
                }
            }
        }
        private void txtUnitName_KeyDown(object sender, KeyEventArgs e)
        {
        }

        private void txtUnitName_KeyPress(object sender, KeyPressEventArgs e)
        {
            objdal.KeyPress_For_Float_Value(sender, e);
        }

        /// <summary>
        /// Hovering over the hidden items grid switches dgvSplitTable to whole-row selection. No
        /// code in this form switches it back.
        /// </summary>
        private void itemsDataGridView_MouseHover(object sender, EventArgs e)
        {
            dgvSplitTable.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
        }

        /// <summary>
        /// Each of the four paging buttons passes dgvSplitTable and itself to
        /// objdal.GridViewPaging, which decides the move.
        /// </summary>
        private void btnFirst_Click(object sender, EventArgs e)
        {
            objdal.GridViewPaging(dgvSplitTable, sender, e, btnFirst);
        }

        private void btnPrevious_Click(object sender, EventArgs e)
        {
            objdal.GridViewPaging(dgvSplitTable, sender, e, btnPrevious);
        }

        private void btnNext_Click(object sender, EventArgs e)
        {
            objdal.GridViewPaging(dgvSplitTable, sender, e, btnNext);
        }

        private void btnLast_Click(object sender, EventArgs e)
        {
            objdal.GridViewPaging(dgvSplitTable, sender, e, btnLast);
        }

        private void btnBack_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Prints a KOT slip of the ticked dgvSplitTable rows straight to the default printer. With
        /// nothing ticked it shows a message and prints nothing.
        /// </summary>
        private void btnPrint_Click(object sender, EventArgs e)
        {
            try
            {
                if (kotPrantableItems())
                {
                    // Clearing PrintAllFlg makes DVPrintKot_PrintPage skip unticked rows.
                    PrintAllFlg = false;
                    _Line = 0;
                    PrintDocument p = new PrintDocument();
                    p.PrintPage += new PrintPageEventHandler(DVPrintKot_PrintPage);
                    p.Print();
                }
                else
                {
                    MessageBox.Show("Please Select Record ");
                    return;
                }
            }
            catch (Exception ex)
            {
                DataAccessLayer.DataAccessClass.SendExcepToDB(ex);
                System.Windows.Forms.MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Shows the KOT slip in the preview dialog through the designer's DVPrintKot, whose
        /// PrintPage is already wired to DVPrintKot_PrintPage. PrintAllFlg is left alone, so after
        /// CHECK KOT the preview lists every row. With nothing ticked nothing happens, and errors
        /// are only logged, with no message.
        /// </summary>
        private void btnPrintPreview_Click(object sender, EventArgs e)
        {
            try
            {
                if (kotPrantableItems())
                {
                    DVPrintPreviewDialog.Document = DVPrintKot;
                    _Line = 0;
                    DVPrintPreviewDialog.ShowDialog();
                    PrintDocument p = new PrintDocument();
                    p.PrintPage += new PrintPageEventHandler(DVPrintKot_PrintPage);
                }
            }
            catch (Exception ex)
            {
                DataAccessLayer.DataAccessClass.SendExcepToDB(ex);
            }
        }

        /// <summary>
        /// Returns true when at least one dgvSplitTable row has its box ticked, reading the box by
        /// checkBoxColIndex. It also resets a and rcount, leaving rcount as the number of ticked
        /// rows.
        /// </summary>
        public bool kotPrantableItems()
        {
            a = 0;
            rcount = 0;
            bool flag = true;
            for (int i = 0; i < dgvSplitTable.Rows.Count; i++)
            {
                // A box that was never touched holds null and counts as unticked.
                if (dgvSplitTable.Rows[i].Cells[checkBoxColIndex].Value != null)
                {
                    bool val = (bool)dgvSplitTable.Rows[i].Cells[checkBoxColIndex].Value;
                    if (val == true)
                    {
                        rcount++;
                    }
                }
            }
            if (rcount == 0)
            {
                flag = false;
            }
            return flag;
        }

        #region --- dc for kot print---

        /// <summary>
        /// Draws a one-page KOT slip: a table or parcel line, the current clock date and time, the
        /// column heads, then one line per printed row with serial number, name, quantity and unit.
        /// HasMorePages is never set, so everything is drawn on a single page.
        /// </summary>
        private void DVPrintKot_PrintPage(object sender, PrintPageEventArgs e)
        {
            // Fixed y positions for the header lines; items start two units below the second dash
            // rule at 80.
            int i = 30;//column values y-axis
            int j = 45;
            int k = 60;
            int l = 70;
            int m = 80;

            int itemsYAxis = m + 2;//y point for items

            int FromLPoint = 5;//x-axis for serilize value
            int itemsLPoint = 15;

            int FromRatePoint = 140;
            int FromTotalRatePoint = 170;
            string subInvNo = "";
            // Only text of two or more characters is tested, so a table number starting with P
            // prints as a parcel, while a single-character P prints as a table.
            if (txtTableNo.Text.Length > 1)
            {
                subInvNo = txtTableNo.Text.Trim().Substring(0, 1);
            }

            if (subInvNo == "P")
            {
                e.Graphics.DrawString("PARCEL :" + txtTableNo.Text.Trim(), font10R, Brushes.Black, new Point(10, i));
            }
            else
            {
                e.Graphics.DrawString("TABLE NO  :   " + txtTableNo.Text.Trim() + "         DuplicateCopy", font10B, Brushes.Black, new Point(10, i));
            }

            e.Graphics.DrawString(headkot, new Font("Times New Roman", 14, FontStyle.Bold), Brushes.Black, new Point(180, i - 5));
            e.Graphics.DrawString("Date : " + DateTime.Now.ToString("dd/MMM/yyyy") + "            TIME: " + System.DateTime.Now.ToString("hh:mm tt"), font10B, Brushes.Black, new Point(5, j));
            e.Graphics.DrawString("-----------------------------------------------------------------", font10R, Brushes.Black, new Point(0, k));

            e.Graphics.DrawString("Sr", font10B, Brushes.Black, new Point(2, l));
            e.Graphics.DrawString("Item Name    ", font10B, Brushes.Black, new Point(25, l));
            e.Graphics.DrawString("Qty     ", font10B, Brushes.Black, new Point(136, l));
            e.Graphics.DrawString("UOM      ", font10B, Brushes.Black, new Point(170, l));
            e.Graphics.DrawString("-----------------------------------------------------------------", font10R, Brushes.Black, new Point(0, m));

            int itemYOffset = 0;
            int serialNo = 1;
            int rowIndex = 0;
            string item;
            string uomText;
            string Qry;
            string kotQty;
            // serialNo advances only for printed rows, so skipped rows leave no gap in the
            // numbering.
            while (rowIndex < dgvSplitTable.Rows.Count)
            {
                if (!PrintAllFlg)
                {
                    // Unless every row is being printed, rows whose box is untouched or cleared
                    // are skipped.
                    if (dgvSplitTable.Rows[rowIndex].Cells["chkChkAcc"].Value == null || !(bool)dgvSplitTable.Rows[rowIndex].Cells["chkChkAcc"].Value)
                    {
                        rowIndex++;
                        continue;
                    }
                }
                item = Convert.ToString(dgvSplitTable.Rows[rowIndex].Cells["ItemName"].Value);
                uomText = Convert.ToString(dgvSplitTable.Rows[rowIndex].Cells["UOM"].Value) + Convert.ToString(dgvSplitTable.Rows[rowIndex].Cells["uomDesc"].Value);
                // Looks up the item's net quantity for this bill, table and date, adding A
                // quantities and subtracting R quantities across all its KOT rows. There is no
                // BillNo filter, so rows already moved by a split are counted, and two rows of the
                // same item both print the same total.
                Qry = "select SUM(qty)-SUM(qtyr) AS QTY from (SELECT Billid,tableno, TRANSDT ,Itemname,CASE WHEN Reason = 'A' THEN Qty ELSE 0 END qty,CASE WHEN Reason = 'R' THEN Qty ELSE 0 END qtyr FROM KotDtls ) A where Billid='" + SqlText(lblBillNo.Text) + "' and  tableno=N'" + SqlText(txtTableNo.Text) + "' AND TRANSDT=CONVERT(DATETIME,'" + BillTimeDate.ToString() + "',103) and ItemName='" + SqlText(item) + "' ";
                kotQty = objCU.getvalue(Qry);
                // A row with an empty name or unit text, or with no quantity result, is skipped
                // without using up a serial number.
                if (item != string.Empty && uomText != string.Empty && kotQty != string.Empty)
                {
                    Font itemFont = new Font("Times New Roman", 8, FontStyle.Bold);
                    // CHECK KOT prints each row's own Qty; the ticked-row print uses the net total
                    // from the lookup.
                    string printQty = PrintAllFlg ? Convert.ToString(dgvSplitTable.Rows[rowIndex].Cells["Qty"].Value) : kotQty;
                    int itemNameLength = 16;
                    // Each string starts with a newline, so the text lands one line below the
                    // computed y.
                    e.Graphics.DrawString("\n" + serialNo.ToString() + ".", font8, brushBlack, FromLPoint, itemsYAxis + itemYOffset);
                    // Names longer than 16 characters break after 15 with a hyphen: Chicken Tikka
                    // Masala prints as Chicken Tikka M- with asala on the next line, and the row
                    // takes 30 units of height instead of 15.
                    if (item.Length > itemNameLength)
                    {
                        string nameLine1 = item.Substring(0, itemNameLength - 1) + "-";
                        string nameLine2 = item.Substring(itemNameLength - 1);
                        e.Graphics.DrawString("\n" + nameLine1 + "\n" + nameLine2, itemFont, brushBlack, itemsLPoint, itemsYAxis + itemYOffset);
                        e.Graphics.DrawString("\n" + printQty + "\n", itemFont, brushBlack, FromRatePoint, itemsYAxis + itemYOffset);
                        e.Graphics.DrawString("\n" + uomText + "\n", itemFont, brushBlack, FromTotalRatePoint, itemsYAxis + itemYOffset);
                        itemYOffset += 30;
                    }
                    else
                    {
                        e.Graphics.DrawString("\n" + item + "\n", itemFont, brushBlack, itemsLPoint, itemsYAxis + itemYOffset);
                        e.Graphics.DrawString("\n" + printQty + "\n", itemFont, brushBlack, FromRatePoint, itemsYAxis + itemYOffset);
                        e.Graphics.DrawString("\n" + uomText + "\n", itemFont, brushBlack, FromTotalRatePoint, itemsYAxis + itemYOffset);
                        itemYOffset += 15;
                    }
                    serialNo++;
                }
                rowIndex++;
            }




        }
        #endregion
        private void panelItemControls_Paint(object sender, PaintEventArgs e)
        {

        }

        /// <summary>
        /// Handling DataError, even with an empty body, stops DataGridView from showing its default
        /// error dialog. The designer wires both grids to this handler.
        /// </summary>
        private void itemsDataGridView_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {

        }

        /// <summary>
        /// Moves the ticked dgvSplitTable rows into a new paid cash bill. For each ticked row it
        /// queues a billDtls insert, a kotdtls update that stamps the new BillNo, and, for Bar
        /// items, a stock reduction. It then queues the new bill row and the reduced totals of the
        /// original bill, refuses when every row is ticked, and asks the user. On confirmation it
        /// runs the whole queue, prints if asked, and reloads all the grids.
        /// </summary>
        private void btnSplitBill_Click(object sender, EventArgs e) //SPLIT BILL
        {

            try
            {
                // CheckFlag turns "True" when the loop meets a ticked row; it decides whether the
                // nothing-selected message appears.
                CheckFlag = "False";

                // Statements left over from an earlier cancelled attempt are dropped so they are
                // not run twice.
                dtTransaction.Clear();
                // Stock moves down for a split, so the + branch further down is not taken while
                // this is -.
                stkIncrDecre = "-";
                // These amounts are read again after the loop, and only that second read feeds the
                // new totals.
                strQuery = "select * from Bill where TableNo='" + SqlText(txtTableNo.Text.Trim()) + "' AND Billid='" + SqlText(lblBillNo.Text) + "' AND Billdate=CONVERT(DATETIME,'" + BillTimeDate.ToString() + "',103)";
                dt = objdal.GetDataTable(strQuery);
                if (dt.Rows.Count > 0)
                {
                    KotFinalAmt = Convert.ToString(dt.Rows[0]["Finalbillamt"]);
                    KotBillDue = Convert.ToString(dt.Rows[0]["Billdue"]);
                }

                SumRate = 0;
                // Recomputes maxBillNo from the database at this moment, so it counts bills saved
                // since Load.
                BindMaxBillNo();
                maxid = objCU.getvalue("select Max(Billid) FROM Bill WHERE Billdate=Convert(dateTIME,'" + BillTimeDate.ToString() + "',103)");
                // An empty result means the date has no bill yet and gives Billid 1; otherwise the
                // next id is the maximum plus one, so a maximum of 17 gives 18.
                if (maxid == string.Empty) maxid = "1"; else maxid = (Convert.ToInt32(maxid) + 1).ToString();
                CheckCount = 0;
                for (int i = 0; i < dgvSplitTable.Rows.Count; i++)
                {
                    if (dgvSplitTable.Rows[i].Cells["chkChkAcc"].Value != null)
                    {
                        bool val = (bool)dgvSplitTable.Rows[i].Cells["chkChkAcc"].Value;
                        if (val == true)
                        {
                            CheckCount++;
                            CheckFlag = "True";
                            Itemname = dgvSplitTable.Rows[i].Cells["ItemName"].Value.ToString();
                            Rate = Convert.ToDouble(dgvSplitTable.Rows[i].Cells["Price"].Value);
                            Uom = dgvSplitTable.Rows[i].Cells["UOM"].Value.ToString();
                            qty = Convert.ToDouble(dgvSplitTable.Rows[i].Cells["Qty"].Value);
                            Tot = Convert.ToDouble(dgvSplitTable.Rows[i].Cells["Total"].Value);
                            SumRate += Tot;
                            Desc = Convert.ToString(dgvSplitTable.Rows[i].Cells["uomDesc"].Value);
                            // KotId picks out the exact kotdtls row, so two rows of the same item
                            // are updated separately.
                            KotId = Convert.ToInt32(dgvSplitTable.Rows[i].Cells["KotIdDtls"].Value);

                            // The new billDtls row carries the new Billid and BillNo, the table,
                            // the business date as both Billdate and UpdatedDate, the current
                            // clock time, objdal's MaxBatchNo and the payment mode CASH.
                            strQr = "Insert into billDtls (Billid,Itemname,qty,UOM,PricePerUnit,total,Billdate,tableno,flag," +
                              "uomDesc,BillNo,FYearId,UserId,UpdaterUserId,UpdatedDate,UpdatedTime,BatchNo,PaymentMode) " +
                              "values('" + maxid + "',N'" + SqlText(Itemname) + "',N'" + qty.ToString() + "','" + SqlText(Uom) + "','" + Rate.ToString() + "'," +
                              "'" + Tot.ToString() + "',Convert(dateTIME,'" + BillTimeDate.ToString() + "',103),N'" + SqlText(txtTableNo.Text.Trim()) + "','A','" + SqlText(Desc) + "'" +
                              ",'" + maxBillNo + "','" + FYearId + "','" + UserId + "','" + UserId + "',Convert(dateTIME,'" + BillTimeDate.ToString() + "',103),'" + System.DateTime.Now.ToString("hh:mm tt") + "'," +
                              "'" + DataAccessClass.MaxBatchNo.ToString() + "','CASH')";
                            // Only queued; nothing is written until the user answers the dialog.
                            dtTransaction.Rows.Add(strQr);
                            ///////////////Update Kot Billno

                            strQr = "Update kotdtls set BillNo='" + maxBillNo + "' " + DataAccessClass.UpdateUserIdDtTime +
                                ",BatchNo='" + DataAccessClass.MaxBatchNo.ToString() + "',PaymentMode='CASH' where tableno=N'" + SqlText(txtTableNo.Text.Trim()) + "' AND billid='" + SqlText(lblBillNo.Text) + "' and TransDt=Convert(date,'" + BillTimeDate.ToString() + "',103) AND ItemName=N'" + SqlText(Itemname) + "' AND KotId=" + KotId + " ";
                            // Stamping BillNo removes this KOT row from RunningTable and
                            // fillDgvBillDtls, because both of them require BillNo to be null.
                            dtTransaction.Rows.Add(strQr);
                            ///////////////Update Stock
                            #region Only Update Bar Stock
                            str = "SELECT * FROM ProductDtls WHERE ItemName=N'" + SqlText(Itemname) + "' and CatagoryName='Bar' and Flag='A'";
                            // Only items in the Bar category with an active product row change
                            // stock; all other items skip this whole block.
                            DataTable Dtitem = objdal.GetDataTable(str);
                            if (Dtitem.Rows.Count > 0)
                            {
                                str = "select  unitname from unitmaster where unitcode=( select UnitCode from productdtls where Itemname=N'" + SqlText(Itemname) + "' and Flag='A')";
                                // This overwrites the shared dt, which the code after the loop
                                // reloads again before using it.
                                dt = objdal.GetDataTable(str);
                                if (dt.Rows.Count > 0)
                                {
                                    str = "Select Stock From productdtls where itemname=N'" + SqlText(Itemname) + "' and Flag='A'";
                                    DataTable dtCheckStk = objdal.GetDataTable(str);
                                    if (dtCheckStk.Rows.Count > 0)
                                    {
                                        // UOM and unitname are both parsed as numbers. A UOM of 60
                                        // for 2 units gives 120, and with a unitname of 750 the
                                        // stock drop is 120 / 750 = 0.16 after rounding to two
                                        // places. A non-numeric UOM or unitname throws, and the
                                        // catch below reports it with nothing written.
                                        double Ml = Convert.ToDouble(Uom) * qty;
                                        double stockQty = Math.Round(Ml / Convert.ToDouble(dt.Rows[0]["unitname"]), 2);
                                        // With enough stock the reduction is queued; otherwise the
                                        // negative-stock setting decides.
                                        if (Convert.ToDouble(dtCheckStk.Rows[0]["Stock"]) >= stockQty)
                                        {
                                            str = "Update ProductDtls set stock=stock" + stkIncrDecre + "'" + stockQty.ToString() + "' " + DataAccessClass.UpdateUserIdDtTime + " where ItemName=N'" + SqlText(Itemname) + "' and Flag='A'";
                                            dtTransaction.Rows.Add(str);
                                        }
                                        else
                                        {
                                            if (stkIncrDecre == "+")
                                            {
                                                str = "Update ProductDtls set stock=stock" + stkIncrDecre + "'" + stockQty.ToString() + "' " + DataAccessClass.UpdateUserIdDtTime + " where ItemName=N'" + SqlText(Itemname) + "' and Flag='A'";
                                                dtTransaction.Rows.Add(str);
                                            }
                                            else
                                            {
                                                // When negative stock is allowed the reduction is
                                                // queued anyway, and stock can fall below zero.
                                                if (IsAllowedStkInNegative == true)
                                                {
                                                    str = "Update ProductDtls set stock=stock" + stkIncrDecre + "'" + stockQty.ToString() + "' " + DataAccessClass.UpdateUserIdDtTime + " where ItemName=N'" + SqlText(Itemname) + "' and Flag='A'";
                                                    dtTransaction.Rows.Add(str);
                                                }
                                                else
                                                {
                                                    MessageBox.Show("Product  :  " + Itemname + "'s stock is not available.\nQty :  " + stockQty.ToString() + "  should be less than or equal to :  " + Convert.ToDouble(dtCheckStk.Rows[0]["Stock"]).ToString() + ".\nOtherwise delete this record");
                                                    // Returning here discards the queued statements
                                                    // before they run, so no part of the split is saved.
                                                    return;
                                                }
                                            }
                                        }
                                    }

                                }


                            }

                            #endregion
                        }
                    }
                }
                // With no ticked row the queue is still empty, so the method only warns.
                if (CheckFlag == "False")
                {
                    MessageBox.Show("Please Select Record");
                    return;
                }

                // The new bill is for customer 1 and is paid in full in cash for SumRate, with a
                // due of 0, IsPaid 1 and counter 1, so RunningTable's isPaid=0 filter never picks
                // it up.
                strQr = "Insert into bill(Billid,Custid,Totalbillamt,Billdiscount,Finalbillamt,Billpaid,Billdue,NxtServieDt,Billdate,BankName,Chequekdtls,Flag,TableNo,IsPaid,WaiterName,Time,BillNo,FYearId,UserId,PaymentMode,CashPaid,CardPaid,ChequePaid,NEFTPaid,PayementTxnNo,BillCounterId) " +
                       "values('" + maxid + "','1','" + SumRate.ToString() + "','0','" + SumRate.ToString() + "','" + SumRate.ToString() + "','0',''," +
                       "Convert(dateTIME,'" + BillTimeDate.ToString() + "',103),'','','A','" + SqlText(txtTableNo.Text.Trim()) + "','1','','" + System.DateTime.Now.ToString("hh:mm tt") + "','" + maxBillNo + "','" + FYearId + "','" + UserId + "','CASH','" + SumRate.ToString() + "','0','0','0','','1')";
                dtTransaction.Rows.Add(strQr);

                lblSplitBillAmt.Text = Convert.ToString(SumRate);
                strQuery = "select * from Bill where TableNo='" + SqlText(txtTableNo.Text.Trim()) + "' AND Billid='" + SqlText(lblBillNo.Text) + "' AND Billdate=CONVERT(DATETIME,'" + BillTimeDate.ToString() + "',103)";
                dt = objdal.GetDataTable(strQuery);
                if (dt.Rows.Count > 0)
                {
                    KotFinalAmt = Convert.ToString(dt.Rows[0]["Finalbillamt"]);
                    KotBillDue = Convert.ToString(dt.Rows[0]["Billdue"]);
                }

                // The original bill loses the moved amount: a final amount and due of 1250 each,
                // with 430 moved, become 820 each, both passed through banker's rounding.
                FinalAmt = Math.Round(Convert.ToDouble(KotFinalAmt) - SumRate);
                BillDue = Math.Round(Convert.ToDouble(KotBillDue) - SumRate);
                // Only the unpaid bill with this table and id is changed.
                strQr = "Update bill set finalBillamt='" + FinalAmt.ToString() + "' ,BillDue='" + BillDue.ToString() + "' " +
                    "where tableno=N'" + SqlText(txtTableNo.Text.Trim()) + "' AND billid='" + SqlText(lblBillNo.Text) + "' AND ispaid=0";
                dtTransaction.Rows.Add(strQr);

                // When every row is ticked the split is refused and the queued statements never
                // run.
                if (dgvSplitTable.Rows.Count == CheckCount)
                {
                    MessageBox.Show("You Cannot Split Bill. Do u Want to save Bill Go back Invoice ");
                    return;
                }
                DialogResult dialogResult;
                // Yes saves and prints, No saves without printing, and Cancel leaves everything
                // unsaved.
                dialogResult = MessageBox.Show("Are you sure you want to Split Bill?\nYes to Split and Print.\nNo to Split and save", "Split Bill", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
                // The DialogResult is compared by the text of its enum name.
                if (dialogResult.ToString() == "No")
                {
                    // InsertUpdateDeleteData receives all queued statements at once, and a result
                    // above zero is treated as success.
                    if (objdal.InsertUpdateDeleteData(dtTransaction) > 0)
                    {
                        MessageBox.Show("Record Saved Successfully");
                    }
                    else
                    {
                        MessageBox.Show("Something Went Wrong");
                    }
                }
                else if (dialogResult.ToString() == "Yes")
                {
                    // save and print dialog yes/no
                    if (objdal.InsertUpdateDeleteData(dtTransaction) > 0)
                    {
                        // Printing happens before the grids are cleared below, because the page
                        // handler reads the rows still ticked in dgvSplitTable together with
                        // SumRate and maxBillNo. Setting _Line to 0 starts from the first line,
                        // and StandardPrintController prints without the progress dialog.
                        _Line = 0;
                        PrintDocument p = new PrintDocument();
                        p.PrintPage += new PrintPageEventHandler(DVPrintDocument_PrintPage);
                        p.PrintController = new StandardPrintController();
                        p.Print();
                    }
                    else
                    {
                        MessageBox.Show("Something Went Wrong");
                    }
                }
                else
                {
                    return;
                }
                // Both grids are cleared and refilled in the same order as Load, so moved rows
                // drop out and the colours, remaining quantities and locks are recomputed.
                dgvSplitTable.Rows.Clear();
                dgvRemQty.Rows.Clear();
                RunningTable();
                fillDgvBillDtls();
                sumOfGridColumn();
                FillRemainingQty();
                FillRemainingQtyCheckBox();
                colourQty();

                DgvRemQtySetLoacation();
            }
            catch (Exception ex)
            {
                DataAccessLayer.DataAccessClass.SendExcepToDB(ex);
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Sets maxBillNo to the highest BillNo on the business date plus one, or 1 when the date
        /// has none; a maximum of 41 gives 42. The Int32 round trip normalises the text returned by
        /// getvalue.
        /// </summary>
        public void BindMaxBillNo()
        {
            maxBillNo = objCU.getvalue("select isnull(Max(Billno),0)+1 from Bill where Billdate=Convert(datetime,'" + BillTimeDate.ToString() + "',103)");
            maxBillNo = Convert.ToInt32(maxBillNo).ToString();
        }

        /// <summary>
        /// Shows the amount of the last split, which stays 0 until a split has run.
        /// </summary>
        private void btnSplitBill_MouseHover(object sender, EventArgs e)
        {
            lblSplitBillAmt.Text = Convert.ToString(SumRate);
        }
        /// <summary>
        /// Reads the first CompanyDtls row into the public company fields. When the image column
        /// holds more than four bytes, it decodes the image into pictureBox1 and keeps a Bitmap
        /// copy for printing; with four bytes or fewer, neither is set.
        /// </summary>
        private void GetCpdtls()
        {
            dt = objdal.GetDataTable("Select * from CompanyDtls");
            if (dt.Rows.Count > 0)
            {
                RegID = dt.Rows[0]["Regid"].ToString();
                CName = dt.Rows[0]["CName"].ToString();
                Contactno = dt.Rows[0]["Contactno"].ToString();
                Email = dt.Rows[0]["Email"].ToString();
                Caddress = dt.Rows[0]["Caddress"].ToString();
                GSTIN = dt.Rows[0]["GSTIN"].ToString();
                if (dt.Rows[0]["image"] != DBNull.Value)
                {
                    photo_aray = (byte[])dt.Rows[0]["image"];
                    if (photo_aray.Length > 4)
                    {
                        MemoryStream stream = new MemoryStream(photo_aray);
                        pictureBox1.Image = Image.FromStream(stream);
                        // A separate Bitmap copy is kept for DrawImage on the printed bill.
                        bitmap = new Bitmap(pictureBox1.Image);
                    }
                }
            }
        }
        /// <summary>
        /// PrintPage handler for the split bill; it hands every page to BillPrintBarItemFirst.
        /// </summary>
        private void DVPrintDocument_PrintPage(object sender, PrintPageEventArgs e)
        {
            BillPrintBarItemFirst(sender, e);
            return;
        }
        #region ------ Bill Print Format 2 ------//
        /// <summary>
        /// Draws the split bill over one or more pages. It picks column positions, font and wrap
        /// lengths for the POS 58 layout or the wider one. Logo, company name, header or address,
        /// table, ids, date and column heads are drawn only on pages where flagPrint is "true". It
        /// then prints the ticked rows of dgvSplitTable, the totals and the footer. When rows run
        /// past the bottom margin it asks for another page and returns, with _Line and flagPrint
        /// keeping the place.
        /// </summary>
        private void BillPrintBarItemFirst(object sender, PrintPageEventArgs e)
        {
            try
            {
                // Yaxis only counts rows for the page-break test, starting at the top margin; the
                // drawing itself uses itemsYAxis plus YAxis2.
                double Yaxis = e.MarginBounds.Top;
                int BillYaxis = 0, DateYaxis = 0, Line2Yaxis = 0, ColumnYaxis = 0, ColumnLineYaxis = 0, itemsYAxis = 0, LinesYaxis = 0;
                int FromSLPoint = 0, itemsLPoint = 0, FromRatePoint = 0, FromQtyPoint = 0, FromTotalRatePoint = 0;
                int itemLength = 0, itemposition = 0, topItemLength = 0, PaperWidth = 0, RestNameLength = 0;
                int NameXaxis = 0, NameYaxis = 0, Name2Xaxis = 0, Name2Yaxis = 0, AddressYaxis = 0, HeaderXaxis = 0, HeaderYaxis = 0;
                int ParcelXaxis = 0, TableXaxis = 0, IdXaxis = 0, BillNoXaxis = 0, DateXaxis = 0, TimeXaxis = 0;
                int RoundOffXaxis = 0, SubTotalXaxis = 0, DiscPercentXaxis = 0, DiscAmtXaxis = 0, FinalTotalXaxis = 0, CounterXaxis = 0, CashierXaxis = 0, FooterXaxis = 0;
                int BoxTopXaxis = 0, BoxTopYaxis = 0, BoxBottomXaxis = 0, BoxBottomYaxis = 0, BoxLeftXaxis = 0, BoxLeftYaxis = 0, BoxRightXaxis = 0, BoxRightYaxis = 0;
                int HeaderLength = 0, FooterLength = 0;
                // This throws when CName is null, as happens when no CompanyDtls row was read; the
                // catch only logs it.
                int CNameLength = CName.Length;

                // POS 58 uses positions for a narrower strip; every other printer value falls
                // through to the wider set below.
                if (PrinterForBill == "POS 58")
                {
                    FromSLPoint = 2;
                    itemsLPoint = 18;
                    FromRatePoint = 90;
                    FromQtyPoint = 130;
                    FromTotalRatePoint = 207;

                    // The first page leaves room for the header, while a continuation page starts
                    // its rows at the top with Yaxis reset to 0.
                    if (flagPrint == "true")
                    {
                        itemsYAxis = 165;
                        FromSLPoint = 2;
                    }
                    else
                    {
                        Yaxis = 0;
                        itemsYAxis = 0;
                    }

                    // RestNameLength caps each company-name line, PaperWidth feeds the centring
                    // formulas, and HeaderLength and FooterLength are the wrap widths for header
                    // and footer text.
                    RestNameLength = 19;
                    PaperWidth = 200;
                    FooterLength = 30;
                    HeaderLength = 30;
                    DiscPercentXaxis = 4;
                    DiscAmtXaxis = 90;
                    ParcelXaxis = 2;
                    TableXaxis = 2;
                    BillNoXaxis = 145;
                    DateXaxis = 2;
                    IdXaxis = 100;
                    TimeXaxis = 110;
                    SubTotalXaxis = 20;
                    RoundOffXaxis = 90;
                    FinalTotalXaxis = 20;
                    FooterXaxis = 2;
                    CounterXaxis = 2;
                    CashierXaxis = 110;
                    Hline = "--------------------------------------------------------";

                    // The item font sets how many name characters fit before a wrap and how far
                    // the next row moves. For example, on POS 58 at size 10 a name longer than 6
                    // characters wraps and the row advances 35, otherwise 20.
                    if (BillItemFont == "8" || BillItemFont == string.Empty)
                    {
                        font = new Font("Times New Roman", 8);
                        itemLength = 10;
                        itemposition = 30;
                        topItemLength = 15;
                    }
                    else if (BillItemFont == "9")
                    {
                        font = new Font("Times New Roman", 9, FontStyle.Regular);
                        itemLength = 9;
                        itemposition = 33;
                        topItemLength = 20;
                    }
                    else if (BillItemFont == "10")
                    {
                        font = new Font("Times New Roman", 10, FontStyle.Regular);
                        itemLength = 6;
                        itemposition = 35;
                        topItemLength = 20;
                    }
                    else if (BillItemFont == "11")
                    {
                        font = new Font("Times New Roman", 11, FontStyle.Regular);
                        itemLength = 5;
                        itemposition = 40;
                        topItemLength = 25;
                    }
                    else if (BillItemFont == "12")
                    {
                        font = new Font("Times New Roman", 12, FontStyle.Regular);
                        itemLength = 4;
                        itemposition = 45;
                        topItemLength = 30;
                    }
                    // These Box values place the underscore and bar characters that frame the
                    // final total; ShowDiscount later moves their vertical offsets further down.
                    BoxLeftYaxis = 54;
                    BoxRightYaxis = 54;
                    BoxTopYaxis = 34;
                    BoxBottomYaxis = 53;
                    BoxRightXaxis = 253;
                    BoxLeftXaxis = 2;
                    BoxBottomXaxis = 5;
                    BoxTopXaxis = 5;
                }
                else
                {
                    FromSLPoint = 2;
                    itemsLPoint = 23;
                    FromRatePoint = 150;
                    FromQtyPoint = 205;
                    FromTotalRatePoint = 235;

                    if (flagPrint == "true")
                    {
                        itemsYAxis = 148;
                        FromSLPoint = 2;
                    }
                    else
                    {
                        Yaxis = 0;
                        itemsYAxis = 0;
                    }

                    RestNameLength = 22;
                    DiscPercentXaxis = 10;
                    DiscAmtXaxis = 150;
                    ParcelXaxis = 10;
                    TableXaxis = 10;
                    BillNoXaxis = 208;
                    DateXaxis = 10;
                    IdXaxis = 130;
                    TimeXaxis = 208;
                    PaperWidth = 304;
                    Hline = "-------------------------------------------------------------";
                    SubTotalXaxis = 60;
                    FooterXaxis = 20;
                    RoundOffXaxis = 150;
                    BoxLeftYaxis = 54;
                    BoxRightYaxis = 54;
                    BoxTopYaxis = 34;
                    BoxBottomYaxis = 53;
                    BoxRightXaxis = 258;
                    BoxLeftXaxis = 5;
                    BoxBottomXaxis = 8;
                    BoxTopXaxis = 8;

                    // The wider layout allows longer names per font, from 17 characters at size 8
                    // down to 12 at size 12.
                    if (BillItemFont == "8" || BillItemFont == string.Empty)
                    {
                        font = new Font("Times New Roman", 8);
                        itemLength = 17;
                        itemposition = 30;
                        topItemLength = 15;
                    }
                    else if (BillItemFont == "9")
                    {
                        font = new Font("Times New Roman", 9, FontStyle.Regular);
                        itemLength = 16;
                        itemposition = 33;
                        topItemLength = 20;
                    }
                    else if (BillItemFont == "10")
                    {
                        font = new Font("Times New Roman", 10, FontStyle.Regular);
                        itemLength = 14;
                        itemposition = 35;
                        topItemLength = 20;
                    }
                    else if (BillItemFont == "11")
                    {
                        font = new Font("Times New Roman", 11, FontStyle.Regular);
                        itemLength = 13;
                        itemposition = 40;
                        topItemLength = 25;
                    }
                    else if (BillItemFont == "12")
                    {
                        font = new Font("Times New Roman", 12, FontStyle.Regular);
                        itemLength = 12;
                        itemposition = 45;
                        topItemLength = 30;
                    }
                    FinalTotalXaxis = 50;
                    CounterXaxis = 10;
                    CashierXaxis = 150;
                    FooterLength = 40;
                    HeaderLength = 40;
                }


                if (flagPrint == "true")
                {
                    // With a logo, the picture sits at 100,5 and is 100 by 40, and everything
                    // below starts lower. The fixed row positions apply only when no BillHeader is
                    // configured, because a header recomputes them.
                    if (photo_aray.Length > 4)
                    {
                        e.Graphics.DrawImage(bitmap, 100, 5, 100, 40);
                        HeaderXaxis = 30;
                        HeaderYaxis = 70;
                        NameYaxis = 45;
                        Name2Yaxis = 60;
                        if (BillHeader == string.Empty)
                        {
                            BillYaxis = 105;
                            DateYaxis = 120;
                            Line2Yaxis = 130;
                            ColumnYaxis = 140;
                            ColumnLineYaxis = 150;
                            itemsYAxis = 152;
                            LinesYaxis = 95;
                        }
                    }
                    else
                    {
                        HeaderXaxis = 10;
                        HeaderYaxis = 40;
                        NameYaxis = 10;
                        Name2Yaxis = 30;
                        if (BillHeader == string.Empty)
                        {
                            BillYaxis = 75;
                            DateYaxis = 90;
                            Line2Yaxis = 100;
                            ColumnYaxis = 110;
                            ColumnLineYaxis = 120;
                            itemsYAxis = 122;
                            LinesYaxis = 65;
                        }
                    }

                    // A company name longer than RestNameLength splits into two lines at that
                    // length, and the second line is cut to the same length. Only a second line
                    // that fits is centred.
                    if (CNameLength > RestNameLength)
                    {
                        string nameLine1 = CName.Substring(0, RestNameLength);
                        string nameLine2 = CName.Substring(RestNameLength);
                        if (nameLine2.Length > RestNameLength)
                        {
                            nameLine2 = nameLine2.Substring(0, RestNameLength);
                        }
                        else
                        {
                            // This centring divides by 8 rather than 2: on the wide layout a
                            // 10-character remainder gives (304 - 80) / 8 = 28.
                            Name2Xaxis = (PaperWidth - nameLine2.Length * 8) / 8;
                        }
                        e.Graphics.DrawString(nameLine1, font18B, brushBlack, new Point(NameXaxis, NameYaxis));
                        e.Graphics.DrawString(nameLine2, font18B, brushBlack, new Point(Name2Xaxis, Name2Yaxis));
                        HeaderYaxis += 20;

                        if (photo_aray.Length > 4)
                        {
                            AddressYaxis = 83;
                            LinesYaxis = 101;
                            BillYaxis = 120;
                        }
                        else
                        {
                            AddressYaxis = 53;
                            LinesYaxis = 71;
                            BillYaxis = 82;
                            DateYaxis = 95;
                        }
                    }
                    else
                    {
                        // The same formula for a one-line name: 12 characters on the wide layout
                        // give (304 - 96) / 8 = 26.
                        int nameCenterX = (PaperWidth - CNameLength * 8) / 8;
                        e.Graphics.DrawString(CName, font18B, brushBlack, new Point(nameCenterX, NameYaxis));
                        if (photo_aray.Length > 4)
                        {
                            AddressYaxis = 70;
                        }
                        else
                        {
                            AddressYaxis = 40;
                        }
                    }

                    // The header is re-read from BillConfig on every header page. This restores
                    // the full text in the BillHeader field, which the loop below overwrites line
                    // by line.
                    BillHeader = objCU.getvalue("Select BillHeader From BillConfig where Fyearid=" + FYearId);
                    if (BillHeader != string.Empty)
                    {
                        int AddressLine = 0;
                        // Splitting on Environment.NewLine only counts the lines; StringReader
                        // then hands them out one at a time.
                        string[] spearator = BillHeader.Split(new string[] { Environment.NewLine }, StringSplitOptions.None);
                        AddressLine = spearator.Length;
                        string[] strlist = new string[AddressLine];

                        StringReader reader = new StringReader(BillHeader);
                        for (int i1 = 0; i1 < AddressLine; i1++)
                        {
                            strlist[i1] = reader.ReadLine();
                            BillHeader = strlist[i1];
                            // A line longer than HeaderLength is drawn in two parts split at
                            // HeaderLength - 1, with each further part 15 units lower.
                            if (BillHeader.Length > HeaderLength)
                            {
                                int Headreslength = BillHeader.Length;
                                while (Headreslength > HeaderLength)
                                {
                                    string Hstr1 = BillHeader.Substring(0, HeaderLength - 1);
                                    string Hstr2 = BillHeader.Substring(HeaderLength - 1);

                                    e.Graphics.DrawString(Hstr1, font10R, Brushes.Black, new Point(HeaderXaxis, HeaderYaxis));
                                    e.Graphics.DrawString(Hstr2, font10R, Brushes.Black, new Point(HeaderXaxis, HeaderYaxis + 15));
                                    Headreslength = Headreslength - HeaderLength;
                                    HeaderYaxis += 15;
                                }
                            }
                            else
                            {
                                e.Graphics.DrawString(BillHeader, font10R, Brushes.Black, new Point(HeaderXaxis, HeaderYaxis));
                            }
                            HeaderYaxis += 15;
                        }
                        // After a header, every header-row position follows its last line: the
                        // bill line is 12 units lower, the date 30, the second rule 40, the column
                        // heads 50, their rule 60, and the items start at 62.
                        LinesYaxis = HeaderYaxis;
                        BillYaxis = 12 + HeaderYaxis;
                        DateYaxis = 30 + HeaderYaxis;
                        Line2Yaxis = 40 + HeaderYaxis;
                        ColumnYaxis = 50 + HeaderYaxis;
                        ColumnLineYaxis = 60 + HeaderYaxis;
                        itemsYAxis = 62 + HeaderYaxis;
                    }
                    else
                    {
                        // Without a header, the address and contact are drawn from the left edge
                        // when longer than RestNameLength and centred otherwise, this time
                        // dividing by 2: a 20-character address on the wide layout starts at (304
                        // - 160) / 2 = 72.
                        if (Caddress.Length > RestNameLength)
                        {
                            e.Graphics.DrawString(Caddress, font10R, brushBlack, new Point(0, AddressYaxis));
                        }
                        else
                        {
                            int addressCenterX = (PaperWidth - Caddress.Length * 8) / 2;
                            e.Graphics.DrawString(Caddress, font10R, brushBlack, new Point(addressCenterX, AddressYaxis));
                        }
                        if (Contactno.Length > RestNameLength)
                        {
                            e.Graphics.DrawString(Contactno, font10R, brushBlack, new Point(NameXaxis, AddressYaxis + 13));
                        }
                        else
                        {
                            int contactCenterX = (PaperWidth - Contactno.Length * 8) / 2;
                            e.Graphics.DrawString(Contactno, font10R, brushBlack, new Point(contactCenterX, AddressYaxis + 13));
                        }
                    }

                    e.Graphics.DrawString(Hline, font10R, Brushes.Black, new Point(0, LinesYaxis));

                    // Same parcel test as the KOT slip: a leading P prints PARCEL only when the
                    // table text has at least two characters.
                    if (txtTableNo.Text.Length > 1)
                    {
                        string subInvNo = txtTableNo.Text.Trim().Substring(0, 1);
                        if (subInvNo == "P")
                        {
                            e.Graphics.DrawString("PARCEL :" + txtTableNo.Text.Trim(), font10R, Brushes.Black, new Point(ParcelXaxis, BillYaxis));
                        }
                        else
                        {
                            e.Graphics.DrawString("TABLE NO : " + txtTableNo.Text.Trim(), font10R, Brushes.Black, new Point(TableXaxis, BillYaxis));
                        }
                    }
                    else
                    {
                        e.Graphics.DrawString("TABLE NO : " + txtTableNo.Text.Trim(), font10R, Brushes.Black, new Point(TableXaxis, BillYaxis));
                    }
                    e.Graphics.DrawString("ID : " + lblBillNo.Text, font10R, Brushes.Black, new Point(IdXaxis, BillYaxis));
                    // The printed bill number is maxBillNo, the number just given to the split
                    // bill, while ID shows the original bill id.
                    e.Graphics.DrawString("Bill No : " + maxBillNo, font10R, Brushes.Black, new Point(BillNoXaxis, BillYaxis));

                    // Both the date and the time come from BillTimeDate, not the current clock.
                    e.Graphics.DrawString("Date : " + BillTimeDate.ToString("dd/MM/yyyy"), font10R, Brushes.Black, new Point(DateXaxis, DateYaxis));
                    e.Graphics.DrawString("TIME : " + BillTimeDate.ToString("hh:mm tt"), font10R, Brushes.Black, new Point(TimeXaxis, DateYaxis));

                    e.Graphics.DrawString(Hline, font10R, Brushes.Black, new Point(0, Line2Yaxis));

                    e.Graphics.DrawString("Sr ", font10B, Brushes.Black, new Point(2, ColumnYaxis));
                    e.Graphics.DrawString("Item Name    ", font10B, Brushes.Black, new Point(itemsLPoint, ColumnYaxis));

                    //ExchangeColumnOnPrint
                    string first = "", last = "";
                    // With ExchangeColumnOnPrint set to "Qty", the heading Qty goes in the rate
                    // slot and Rate in the quantity slot; the row values below swap the same way.
                    if (ExchangeColumnOnPrint == "Qty")
                    {
                        first = "Rate";
                        last = "Qty";
                    }
                    else
                    {
                        first = "Qty";
                        last = "Rate";
                    }
                    e.Graphics.DrawString(last, font10B, Brushes.Black, new Point(FromRatePoint, ColumnYaxis));

                    // POS 58 has no separate amount column, so its heading reads Amt/ plus the
                    // second column, and each row prints amount/value in that slot.
                    if (PrinterForBill == "POS 58")
                    {
                        e.Graphics.DrawString("Amt/" + first, font10B, Brushes.Black, new Point(FromQtyPoint - 3, ColumnYaxis));
                    }
                    else
                    {
                        e.Graphics.DrawString(first, font10B, Brushes.Black, new Point(FromQtyPoint - 3, ColumnYaxis));
                        e.Graphics.DrawString("Amt     ", font10B, Brushes.Black, new Point(FromTotalRatePoint, ColumnYaxis));
                    }

                    e.Graphics.DrawString(Hline, font10R, Brushes.Black, new Point(0, ColumnLineYaxis));
                }

                //including itemname and Qty
                int YAxis2 = 0;
                // Rebuilt from the ticked rows on every page call, so rows must stay ticked until
                // the last page is drawn. A ticked row with any of its six cells null is left out.
                dtPrintSplitBill.Rows.Clear();
                for (int lrows1 = 0; lrows1 < dgvSplitTable.Rows.Count; lrows1++)
                {
                    if (dgvSplitTable.Rows[lrows1].Cells["chkChkAcc"].Value != null)
                    {
                        bool val = (bool)dgvSplitTable.Rows[lrows1].Cells["chkChkAcc"].Value;
                        if (val == true)
                        {
                            if (dgvSplitTable.Rows[lrows1].Cells["ItemName"].Value != null && dgvSplitTable.Rows[lrows1].Cells["UOM"].Value != null
&& dgvSplitTable.Rows[lrows1].Cells["uomDesc"].Value != null && dgvSplitTable.Rows[lrows1].Cells["Price"].Value != null
&& dgvSplitTable.Rows[lrows1].Cells["Qty"].Value != null && dgvSplitTable.Rows[lrows1].Cells["Total"].Value != null)
                            {
                                dtPrintSplitBill.Rows.Add(dgvSplitTable.Rows[lrows1].Cells["ItemName"].Value, dgvSplitTable.Rows[lrows1].Cells["UOM"].Value,
                                    dgvSplitTable.Rows[lrows1].Cells["uomDesc"].Value, dgvSplitTable.Rows[lrows1].Cells["Price"].Value,
                                    dgvSplitTable.Rows[lrows1].Cells["Qty"].Value, dgvSplitTable.Rows[lrows1].Cells["Total"].Value);
                            }
                        }
                    }
                }

                // Finds the largest price, quantity and total among the rows and the text length
                // each one produces. Prices and totals use the current culture's N format, while
                // the quantity uses plain ToString.
                double Columnprice = 0, Columnqty = 0, Columnvalue = 0;
                int maxRateLength = 0, maxQtyLength = 0, maxAmountLength = 0;
                string strRate, strQty, strValue;
                int printRowCount = dtPrintSplitBill.Rows.Count;
                for (int lrows = 0; lrows < printRowCount; lrows++)
                {
                    if (Columnprice < Convert.ToDouble(dtPrintSplitBill.Rows[lrows]["Price"]))
                    {
                        Columnprice = Convert.ToDouble(dtPrintSplitBill.Rows[lrows]["Price"]);
                    }
                    strRate = string.Format("{0:N}", Columnprice);
                    maxRateLength = strRate.Length;

                    if (Columnqty < Convert.ToDouble(dtPrintSplitBill.Rows[lrows]["Qty"]))
                    {
                        Columnqty = Convert.ToDouble(dtPrintSplitBill.Rows[lrows]["Qty"]);
                    }
                    maxQtyLength = Columnqty.ToString().Length;

                    if (Columnvalue < Convert.ToDouble(dtPrintSplitBill.Rows[lrows]["Total"]))
                    {
                        Columnvalue = Convert.ToDouble(dtPrintSplitBill.Rows[lrows]["Total"]);
                    }
                    strValue = string.Format("{0:N}", Columnvalue);
                    maxAmountLength = strValue.Length;
                }

                int serialNo = 1;
                // Starts from _Line rather than 0, so a continuation page resumes with the first
                // row the previous page did not draw. Serial numbers follow _Line + 1.
                for (; _Line < printRowCount; _Line++)
                {
                    serialNo = _Line + 1;
                    // The test runs before drawing. Once Yaxis, raised by 14.3 per row, passes the
                    // bottom margin, the page ends, flagPrint makes the next page skip the header,
                    // and HasMorePages asks for another call.
                    if (Yaxis > e.MarginBounds.Bottom)
                    {
                        flagPrint = "false";
                        e.HasMorePages = true;
                        return;
                    }

                    flagPrint = "true";
                    int rateX = FromRatePoint;
                    int qtyX = FromQtyPoint;
                    int amountX = FromTotalRatePoint;

                    //for Rate 
                    strRate = Convert.ToString(dtPrintSplitBill.Rows[_Line]["Price"]);
                    strRate = string.Format("{0:N}", Convert.ToDouble(strRate));
                    // Right-aligns numbers by shifting x about 5 units per missing character
                    // against the longest value. With a widest rate of 1,250.00 (8 characters), a
                    // rate of 80.00 (5 characters) has a gap of 3 and starts 15 units to the
                    // right. Gaps above 5 fall back to the unshifted position.
                    int rateLengthGap = maxRateLength - strRate.Length;

                    if (rateLengthGap == 1) { rateX = FromRatePoint + 5; }
                    else if (rateLengthGap == 2) { rateX = FromRatePoint + 10; }
                    else if (rateLengthGap == 3) { rateX = FromRatePoint + 15; }
                    else if (rateLengthGap == 4) { rateX = FromRatePoint + 19; }
                    else if (rateLengthGap == 5) { rateX = FromRatePoint + 23; }
                    else if (rateLengthGap == 0) { rateX = FromRatePoint; }

                    //for Qty
                    strQty = Convert.ToString(dtPrintSplitBill.Rows[_Line]["Qty"]);
                    // Quantity alignment handles gaps of up to 3 and compares the raw cell text
                    // with the plain ToString length of the largest quantity.
                    int qtyLengthGap = maxQtyLength - strQty.Length;

                    if (qtyLengthGap == 1) { qtyX = FromQtyPoint + 5; }
                    else if (qtyLengthGap == 2) { qtyX = FromQtyPoint + 10; }
                    else if (qtyLengthGap == 3) { qtyX = FromQtyPoint + 15; }
                    else if (qtyLengthGap == 0) { qtyX = FromQtyPoint; }

                    //for Amount
                    strValue = Convert.ToString(dtPrintSplitBill.Rows[_Line]["Total"]);
                    strValue = string.Format("{0:N}", Convert.ToDouble(strValue));
                    int amountLengthGap = maxAmountLength - strValue.Length;

                    if (amountLengthGap == 1) { amountX = FromTotalRatePoint + 5; }
                    else if (amountLengthGap == 2) { amountX = FromTotalRatePoint + 10; }
                    else if (amountLengthGap == 3) { amountX = FromTotalRatePoint + 15; }
                    else if (amountLengthGap == 4) { amountX = FromTotalRatePoint + 19; }
                    else if (amountLengthGap == 5) { amountX = FromTotalRatePoint + 23; }
                    else if (amountLengthGap == 0) { amountX = FromTotalRatePoint; }

                    string firstValue = "", secondValue = "";
                    if (ExchangeColumnOnPrint == "Qty")
                    {
                        secondValue = strRate;
                        firstValue = strQty;
                    }
                    else
                    {
                        secondValue = strQty;
                        firstValue = strRate;
                    }

                    string flavourName = Convert.ToString(dtPrintSplitBill.Rows[_Line]["ItemName"]);
                    e.Graphics.DrawString("\n" + serialNo.ToString() + ".", font, brushBlack, FromSLPoint, itemsYAxis + YAxis2);

                    // Long names split after itemLength - 1 characters with a hyphen and move the
                    // next row down by itemposition; short names move it by topItemLength.
                    if (flavourName.Length > itemLength)
                    {
                        string nameLine1 = flavourName.Substring(0, itemLength - 1) + "-";
                        string nameLine2 = flavourName.Substring(itemLength - 1);
                        e.Graphics.DrawString("\n" + nameLine1 + "\n" + nameLine2, font, brushBlack, itemsLPoint, itemsYAxis + YAxis2);
                        e.Graphics.DrawString("\n" + firstValue + "\n", font, brushBlack, rateX, itemsYAxis + YAxis2);
                        if (PrinterForBill == "POS 58")
                        {
                            e.Graphics.DrawString("\n" + strValue + "/" + secondValue + "\n", font, brushBlack, qtyX, itemsYAxis + YAxis2);
                        }
                        else
                        {
                            e.Graphics.DrawString("\n" + secondValue + "\n", font, brushBlack, qtyX, itemsYAxis + YAxis2);
                            e.Graphics.DrawString("\n" + strValue + "\n", font, brushBlack, amountX, itemsYAxis + YAxis2);
                        }
                        YAxis2 = YAxis2 + itemposition;
                    }
                    else
                    {
                        e.Graphics.DrawString("\n" + Convert.ToString(dtPrintSplitBill.Rows[_Line]["ItemName"]), font, brushBlack, itemsLPoint, itemsYAxis + YAxis2);
                        e.Graphics.DrawString("\n" + firstValue + "\n", font, brushBlack, rateX, itemsYAxis + YAxis2);
                        if (PrinterForBill == "POS 58")
                        {
                            e.Graphics.DrawString("\n" + strValue + "/" + secondValue + "\n", font, brushBlack, qtyX, itemsYAxis + YAxis2);
                        }
                        else
                        {
                            e.Graphics.DrawString("\n" + secondValue + "\n", font, brushBlack, qtyX, itemsYAxis + YAxis2);
                            e.Graphics.DrawString("\n" + strValue + "\n", font, brushBlack, amountX, itemsYAxis + YAxis2);
                        }
                        YAxis2 = YAxis2 + topItemLength;
                    }

                    // Yaxis grows by a fixed 14.3 whatever the row height, so the page-break test
                    // follows the row count rather than the height actually drawn.
                    Yaxis = Yaxis + 14.3;
                }

                // Draws the rule under the last row; setting HasMorePages to false here ends the
                // job.
                e.Graphics.DrawString(Hline, font10R, Brushes.Black, new Point(0, itemsYAxis + YAxis2 + 8));
                e.HasMorePages = false;
                // From here YAxis2 is an absolute y, and the totals, frame and footer are placed
                // as offsets from it.
                YAxis2 = YAxis2 + itemsYAxis;

                // Subtotal and final total both show SumRate in the current culture's currency
                // format; cash and discount print as zero.
                string SubtotStr = string.Format("{0:C}", SumRate);
                string TotalStr = string.Format("{0:C}", SumRate);
                string CashStr = string.Format("{0:C}", Convert.ToDouble(0));
                string DiscStr = string.Format("{0:C}", Convert.ToDouble(0));
                string DiscNumStr = "";

                if (BillPrintFormat == "DEFAULT")
                {
                    e.Graphics.DrawString(Hline, font10R, Brushes.Black, new Point(0, YAxis2 + 5));
                }

                // Hidden sections pull the following lines up: no quantity line moves them 5
                // units, no subtotal 20, and no discount 10.
                if (ShowQtyOnBill != "True")
                {
                    YAxis2 = YAxis2 - 5;
                }
                int DashYpoint = 45;
                int TotalAmtYpoint = 60;
                int FooterYpoint = 100;
                int CounterYpoint = 80;

                if (ShowRoundoff == "True")
                {
                    e.Graphics.DrawString(0 + CashStr, font10R, Brushes.Black, new Point(RoundOffXaxis, YAxis2 + 15));
                }

                if (ShowSubTotal == "True")
                {
                    e.Graphics.DrawString("Sub Total Amt:" + SubtotStr, font10R, Brushes.Black, new Point(SubTotalXaxis, YAxis2 + 30));
                }
                else
                {
                    YAxis2 = YAxis2 - 20;
                }

                // With the discount shown, the discount line sits 50 units below, and the frame,
                // total, counter and footer all move down to make room.
                if (ShowDiscount == "True")
                {
                    DashYpoint = 50;
                    BoxLeftYaxis = 69;
                    BoxRightYaxis = 69;
                    BoxTopYaxis = 49;
                    BoxBottomYaxis = 68;
                    TotalAmtYpoint = 75;
                    CounterYpoint += 25;
                    FooterYpoint += 25;
                    e.Graphics.DrawString("Dis % : " + DiscNumStr, font10R, Brushes.Black, new Point(DiscPercentXaxis, YAxis2 + DashYpoint));
                    e.Graphics.DrawString("Dis Amt : " + DiscStr, font10R, Brushes.Black, new Point(DiscAmtXaxis, YAxis2 + DashYpoint));
                }
                else
                {
                    YAxis2 = YAxis2 - 10;
                }

                // The frame is a line of underscores at the top and bottom and a bar at each side,
                // with the final total drawn inside it.
                e.Graphics.DrawString("____________________", font18B, Brushes.Black, new Point(BoxTopXaxis, YAxis2 + BoxTopYaxis));
                e.Graphics.DrawString("|", font17B, Brushes.Black, new Point(BoxLeftXaxis, YAxis2 + BoxLeftYaxis));
                e.Graphics.DrawString("____________________", font18B, Brushes.Black, new Point(BoxBottomXaxis, YAxis2 + BoxBottomYaxis));
                e.Graphics.DrawString("|", font17B, Brushes.Black, new Point(BoxRightXaxis, YAxis2 + BoxRightYaxis));
                e.Graphics.DrawString("Final Total Amt: " + TotalStr, font10B, Brushes.Black, new Point(FinalTotalXaxis, YAxis2 + TotalAmtYpoint));

                if (ShowCounterNo == "True")
                {
                    e.Graphics.DrawString("Counter No. : " + counterno, font10R, Brushes.Black, new Point(CounterXaxis, YAxis2 + CounterYpoint));
                }
                if (ShowUserName == "True")
                {
                    e.Graphics.DrawString("Cashier : " + UserName, font10R, Brushes.Black, new Point(CashierXaxis, YAxis2 + CounterYpoint));
                }
                // When neither the counter nor the cashier line prints, the footer moves up 15
                // units.
                if (ShowCounterNo != "True" && ShowUserName != "True")
                {
                    FooterYpoint -= 15;
                }

                // The footer is re-read for the same reason as the header: the loop below
                // overwrites BillFooter with each line.
                BillFooter = objCU.getvalue("Select BillFooter From BillConfig where Fyearid=" + FYearId);
                if (BillFooter != string.Empty)
                {
                    int AddressLine = 0;
                    int ImagePicXaxis = 0;
                    string[] spearator = BillFooter.Split(new string[] { Environment.NewLine }, StringSplitOptions.None);
                    AddressLine = spearator.Length;
                    string[] strlist = new string[AddressLine];
                    StringReader reader = new StringReader(BillFooter);
                    for (int i1 = 0; i1 < AddressLine; i1++)
                    {
                        strlist[i1] = reader.ReadLine();
                        BillFooter = strlist[i1];
                        if (BillFooter.Length > FooterLength)
                        {
                            int Footlength = BillFooter.Length;
                            while (Footlength > FooterLength)
                            {
                                string Fstr1 = BillFooter.Substring(0, FooterLength - 1);
                                string Fstr2 = BillFooter.Substring(FooterLength - 1);

                                e.Graphics.DrawString(Fstr1, font10R, Brushes.Black, new Point(ImagePicXaxis, YAxis2 + FooterYpoint));
                                e.Graphics.DrawString(Fstr2, font10R, Brushes.Black, new Point(ImagePicXaxis, YAxis2 + FooterYpoint + 15));
                                Footlength = Footlength - FooterLength;
                                FooterYpoint += 15;
                            }
                        }
                        else
                        {
                            e.Graphics.DrawString(BillFooter, font10R, Brushes.Black, new Point(ImagePicXaxis, YAxis2 + FooterYpoint));
                        }
                        FooterYpoint += 15;
                    }
                    // The credit line prints only when HideSWCompanyName holds exactly "False".
                    if (HideSWCompanyName == "False")
                    {
                        e.Graphics.DrawString("      RenroDor Dev.Pvt.Ltd (http://www.renrodor.in)", font7, Brushes.Black, new Point(FooterXaxis, YAxis2 + FooterYpoint));
                    }
                }
                else
                {
                    e.Graphics.DrawString("      --- Thank You Visit Again ---", font10R, Brushes.Black, new Point(FooterXaxis, YAxis2 + FooterYpoint));
                    if (HideSWCompanyName == "False")
                    {
                        e.Graphics.DrawString("      RenroDor Dev.Pvt.Ltd (http://www.renrodor.in)", font7, Brushes.Black, new Point(FooterXaxis, YAxis2 + FooterYpoint + 20));
                    }
                }
            }
            catch (Exception ex)
            {
                // Errors are only logged here, so a failed page prints whatever was drawn before
                // the error.
                DataAccessLayer.DataAccessClass.SendExcepToDB(ex);
            }
        }
        #endregion
        private void itemsDataGridView_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
            }
            catch (Exception ex)
            {
                DataAccessLayer.DataAccessClass.SendExcepToDB(ex);
                MessageBox.Show(ex.Message.ToString());
            }
        }
        /// <summary>
        /// Runs on any cell click in dgvSplitTable and decides whether that row's box may stay
        /// ticked. An R row is unticked, greyed and locked. For an A row it totals the quantities
        /// of all A and R rows with the same item name. When the clicked row's Qty equals the Qty
        /// text of the last R row seen, or the A total equals the R total, the box is unticked and
        /// locked. For example, A rows of 2 and 1 with an R row of 3 give 3 against 3, so the row
        /// locks.
        /// </summary>
        private void dgvSplitTable_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                string ReasonFlag = "", ItemNm = "", TotalQty = "", RejectedQty = "";
                ReasonFlag = dgvSplitTable.Rows[e.RowIndex].Cells["Reason"].Value.ToString();


                DataGridViewCell cell = dgvSplitTable.Rows[e.RowIndex].Cells["chkChkAcc"];
                DataGridViewCheckBoxCell chk = cell as DataGridViewCheckBoxCell;
                if (ReasonFlag == "R")
                {
                    chk.Value = false;
                    chk.FlatStyle = FlatStyle.Flat;
                    chk.Style.ForeColor = Color.DarkGray;
                    cell.ReadOnly = true;
                }
                else
                {
                    int ActiveCount = 0;
                    int RejCount = 0;

                    ItemNm = dgvSplitTable.Rows[e.RowIndex].Cells["ItemName"].Value.ToString();
                    TotalQty = dgvSplitTable.Rows[e.RowIndex].Cells["Qty"].Value.ToString();


                    foreach (DataGridViewRow row in dgvSplitTable.Rows)
                    {
                        if (ItemNm == row.Cells["ItemName"].Value.ToString() && row.Cells["Reason"].Value.ToString() == "A")
                        {
                            // Convert.ToInt32 on the Qty text requires whole-number quantities.
                            ActiveCount += Convert.ToInt32(row.Cells["Qty"].Value.ToString());
                        }
                        else if (ItemNm == row.Cells["ItemName"].Value.ToString() && row.Cells["Reason"].Value.ToString() == "R")
                        {
                            RejectedQty = row.Cells["Qty"].Value.ToString();
                            RejCount += Convert.ToInt32(row.Cells["Qty"].Value.ToString());
                        }
                    }
                    if (TotalQty == RejectedQty)
                    {
                        chk.Value = false;
                        cell.ReadOnly = true;
                        return;
                    }
                    if (ActiveCount == RejCount)
                    {
                        chk.Value = false;
                        cell.ReadOnly = true;
                        return;
                    }
                }

            }
            catch (Exception ex)
            {
                DataAccessLayer.DataAccessClass.SendExcepToDB(ex);
                MessageBox.Show(ex.Message.ToString());
            }
        }

        /// <summary>
        /// CHECK KOT prints a KOT slip for every dgvSplitTable row whatever the state of its box.
        /// PrintAllFlg stays true afterwards until btnPrint clears it. Any exception is caught with
        /// no log or message.
        /// </summary>
        private void btnPrintAll_Click(object sender, EventArgs e)
        {
            try
            {
                PrintAllFlg = true;
                _Line = 0;
                PrintDocument p = new PrintDocument();
                p.PrintPage += new PrintPageEventHandler(DVPrintKot_PrintPage);
                p.Print();
            }
            catch (Exception)
            {

            }
        }

        /// <summary>
        /// Disposes the designer's components container when disposing, then lets the base form
        /// release the rest.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Builds the form's layout. dgvSplitTable gets its twelve columns from ItemName to
        /// chkChkAcc in the order RunningTable and checkBoxColIndex rely on, and itemsDataGridView
        /// is created hidden with its twelve columns. It also creates the side grid dgvRemQty, the
        /// buttons and labels, and two PrintDocuments whose PrintPage events go to
        /// DVPrintDocument_PrintPage and DVPrintKot_PrintPage. Load is wired to
        /// AddProductForm_Load, and the form opens maximised.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle9 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle10 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle11 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle12 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle13 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle14 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle15 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle16 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle17 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle18 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle19 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle20 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle21 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle22 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle23 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle24 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle25 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle26 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle27 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle28 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle29 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BillKotDetails));
            this.txtTotalElapsedTime = new System.Windows.Forms.TextBox();
            this.mainPanel = new System.Windows.Forms.Panel();
            this.panelHeader = new System.Windows.Forms.Panel();
            this.panelItemControls = new System.Windows.Forms.Panel();
            this.btnPrintAll = new System.Windows.Forms.Button();
            this.dgvRemQty = new System.Windows.Forms.DataGridView();
            this.RemainnigQty = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.label4 = new System.Windows.Forms.Label();
            this.itemsDataGridView = new System.Windows.Forms.DataGridView();
            this.dgvbilldtlsItemCode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvbilldtlsItemName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvbilldtlsUom = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.UomDescBill = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvbilldtlsQty = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvbilldtlsRate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvbilldtlsSubTotal = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.BillNum = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CatName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvbilldtlsTableNo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvbilldtlsNewQty = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ChkAccess = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.lblSplitBillAmt = new System.Windows.Forms.Label();
            this.lblRejectedAmt = new System.Windows.Forms.Label();
            this.lblFinalAmt = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.lblActiveAmt = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.btnSplitBill = new System.Windows.Forms.Button();
            this.dgvSplitTable = new System.Windows.Forms.DataGridView();
            this.ItemName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.UOM = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.uomDesc = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Qty = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Price = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Total = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.TransDt = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Time = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.KotIdDtls = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Reason = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.RemQty = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.chkChkAcc = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.btnPrintPreview = new System.Windows.Forms.Button();
            this.btnPrint = new System.Windows.Forms.Button();
            this.lblBillNo = new System.Windows.Forms.Label();
            this.lblTotalRecords = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.btnFirst = new System.Windows.Forms.Button();
            this.btnLast = new System.Windows.Forms.Button();
            this.btnPrevious = new System.Windows.Forms.Button();
            this.btnNext = new System.Windows.Forms.Button();
            this.btnBack = new System.Windows.Forms.Button();
            this.txtTableNo = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.DVPrintDocument = new System.Drawing.Printing.PrintDocument();
            this.DVPrintKot = new System.Drawing.Printing.PrintDocument();
            this.DVPrintPreviewDialog = new System.Windows.Forms.PrintPreviewDialog();
            this.mainPanel.SuspendLayout();
            this.panelHeader.SuspendLayout();
            this.panelItemControls.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvRemQty)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.itemsDataGridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvSplitTable)).BeginInit();
            this.SuspendLayout();
            // 
            // txtTotalElapsedTime
            // 
            this.txtTotalElapsedTime.Font = new System.Drawing.Font("Arial", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtTotalElapsedTime.Location = new System.Drawing.Point(749, 24);
            this.txtTotalElapsedTime.MaxLength = 250;
            this.txtTotalElapsedTime.Name = "txtTotalElapsedTime";
            this.txtTotalElapsedTime.ReadOnly = true;
            this.txtTotalElapsedTime.Size = new System.Drawing.Size(157, 24);
            this.txtTotalElapsedTime.TabIndex = 2;
            // 
            // mainPanel
            // 
            this.mainPanel.BackColor = System.Drawing.Color.White;
            this.mainPanel.Controls.Add(this.panelHeader);
            this.mainPanel.Location = new System.Drawing.Point(0, 0);
            this.mainPanel.Name = "mainPanel";
            this.mainPanel.Size = new System.Drawing.Size(1195, 572);
            this.mainPanel.TabIndex = 0;
            // 
            // panelHeader
            // 
            this.panelHeader.BackColor = System.Drawing.Color.Teal;
            this.panelHeader.Controls.Add(this.panelItemControls);
            this.panelHeader.Controls.Add(this.label1);
            this.panelHeader.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.panelHeader.Location = new System.Drawing.Point(0, 0);
            this.panelHeader.Name = "panelHeader";
            this.panelHeader.Size = new System.Drawing.Size(1266, 866);
            this.panelHeader.TabIndex = 0;
            // 
            // panelItemControls
            // 
            this.panelItemControls.BackColor = System.Drawing.Color.WhiteSmoke;
            this.panelItemControls.Controls.Add(this.btnPrintAll);
            this.panelItemControls.Controls.Add(this.dgvRemQty);
            this.panelItemControls.Controls.Add(this.label4);
            this.panelItemControls.Controls.Add(this.itemsDataGridView);
            this.panelItemControls.Controls.Add(this.lblSplitBillAmt);
            this.panelItemControls.Controls.Add(this.lblRejectedAmt);
            this.panelItemControls.Controls.Add(this.lblFinalAmt);
            this.panelItemControls.Controls.Add(this.label10);
            this.panelItemControls.Controls.Add(this.label6);
            this.panelItemControls.Controls.Add(this.lblActiveAmt);
            this.panelItemControls.Controls.Add(this.label2);
            this.panelItemControls.Controls.Add(this.pictureBox1);
            this.panelItemControls.Controls.Add(this.btnSplitBill);
            this.panelItemControls.Controls.Add(this.dgvSplitTable);
            this.panelItemControls.Controls.Add(this.btnPrintPreview);
            this.panelItemControls.Controls.Add(this.btnPrint);
            this.panelItemControls.Controls.Add(this.lblBillNo);
            this.panelItemControls.Controls.Add(this.lblTotalRecords);
            this.panelItemControls.Controls.Add(this.label9);
            this.panelItemControls.Controls.Add(this.btnFirst);
            this.panelItemControls.Controls.Add(this.btnLast);
            this.panelItemControls.Controls.Add(this.btnPrevious);
            this.panelItemControls.Controls.Add(this.btnNext);
            this.panelItemControls.Controls.Add(this.btnBack);
            this.panelItemControls.Controls.Add(this.txtTableNo);
            this.panelItemControls.Controls.Add(this.label5);
            this.panelItemControls.Controls.Add(this.label3);
            this.panelItemControls.Controls.Add(this.txtTotalElapsedTime);
            this.panelItemControls.Location = new System.Drawing.Point(14, 31);
            this.panelItemControls.Name = "panelItemControls";
            this.panelItemControls.Size = new System.Drawing.Size(1164, 539);
            this.panelItemControls.TabIndex = 0;
            this.panelItemControls.Paint += new System.Windows.Forms.PaintEventHandler(this.panelItemControls_Paint);
            // 
            // btnPrintAll
            // 
            this.btnPrintAll.BackColor = System.Drawing.Color.Teal;
            this.btnPrintAll.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnPrintAll.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnPrintAll.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.btnPrintAll.Location = new System.Drawing.Point(591, 298);
            this.btnPrintAll.Name = "btnPrintAll";
            this.btnPrintAll.Size = new System.Drawing.Size(95, 23);
            this.btnPrintAll.TabIndex = 209;
            this.btnPrintAll.Text = "CHECK KOT";
            this.btnPrintAll.UseVisualStyleBackColor = false;
            this.btnPrintAll.Click += new System.EventHandler(this.btnPrintAll_Click);
            // 
            // dgvRemQty
            // 
            this.dgvRemQty.AllowUserToAddRows = false;
            this.dgvRemQty.AllowUserToDeleteRows = false;
            this.dgvRemQty.AllowUserToOrderColumns = true;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.Color.Gray;
            this.dgvRemQty.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvRemQty.BackgroundColor = System.Drawing.Color.White;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvRemQty.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.dgvRemQty.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgvRemQty.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.RemainnigQty});
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvRemQty.DefaultCellStyle = dataGridViewCellStyle3;
            this.dgvRemQty.GridColor = System.Drawing.Color.Gray;
            this.dgvRemQty.Location = new System.Drawing.Point(958, 69);
            this.dgvRemQty.Name = "dgvRemQty";
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle4.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle4.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle4.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvRemQty.RowHeadersDefaultCellStyle = dataGridViewCellStyle4;
            this.dgvRemQty.RowHeadersVisible = false;
            dataGridViewCellStyle5.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dgvRemQty.RowsDefaultCellStyle = dataGridViewCellStyle5;
            this.dgvRemQty.RowTemplate.DefaultCellStyle.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dgvRemQty.Size = new System.Drawing.Size(104, 183);
            this.dgvRemQty.TabIndex = 208;
            // 
            // RemainnigQty
            // 
            this.RemainnigQty.HeaderText = "RemainQty ";
            this.RemainnigQty.Name = "RemainnigQty";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.BackColor = System.Drawing.Color.Transparent;
            this.label4.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label4.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label4.Location = new System.Drawing.Point(718, 303);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(120, 16);
            this.label4.TabIndex = 206;
            this.label4.Text = "SPLIT BILL AMT";
            // 
            // itemsDataGridView
            // 
            this.itemsDataGridView.AllowUserToAddRows = false;
            this.itemsDataGridView.AllowUserToDeleteRows = false;
            this.itemsDataGridView.AllowUserToOrderColumns = true;
            this.itemsDataGridView.AllowUserToResizeColumns = false;
            this.itemsDataGridView.AllowUserToResizeRows = false;
            dataGridViewCellStyle6.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle6.SelectionBackColor = System.Drawing.Color.Gray;
            dataGridViewCellStyle6.SelectionForeColor = System.Drawing.Color.Blue;
            this.itemsDataGridView.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle6;
            this.itemsDataGridView.BackgroundColor = System.Drawing.Color.White;
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle7.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle7.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle7.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle7.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle7.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle7.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.itemsDataGridView.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle7;
            this.itemsDataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.itemsDataGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dgvbilldtlsItemCode,
            this.dgvbilldtlsItemName,
            this.dgvbilldtlsUom,
            this.UomDescBill,
            this.dgvbilldtlsQty,
            this.dgvbilldtlsRate,
            this.dgvbilldtlsSubTotal,
            this.BillNum,
            this.CatName,
            this.dgvbilldtlsTableNo,
            this.dgvbilldtlsNewQty,
            this.ChkAccess});
            dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle8.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle8.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle8.ForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle8.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle8.SelectionForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle8.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.itemsDataGridView.DefaultCellStyle = dataGridViewCellStyle8;
            this.itemsDataGridView.GridColor = System.Drawing.Color.Gray;
            this.itemsDataGridView.Location = new System.Drawing.Point(37, 379);
            this.itemsDataGridView.Name = "itemsDataGridView";
            dataGridViewCellStyle9.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle9.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle9.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle9.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle9.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle9.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle9.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.itemsDataGridView.RowHeadersDefaultCellStyle = dataGridViewCellStyle9;
            this.itemsDataGridView.RowHeadersVisible = false;
            dataGridViewCellStyle10.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle10.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle10.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle10.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            this.itemsDataGridView.RowsDefaultCellStyle = dataGridViewCellStyle10;
            this.itemsDataGridView.Size = new System.Drawing.Size(918, 32);
            this.itemsDataGridView.TabIndex = 198;
            this.itemsDataGridView.Visible = false;
            this.itemsDataGridView.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.itemsDataGridView_CellClick);
            this.itemsDataGridView.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.itemsDataGridView_DataError);
            // 
            // dgvbilldtlsItemCode
            // 
            dataGridViewCellStyle11.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopLeft;
            dataGridViewCellStyle11.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dgvbilldtlsItemCode.DefaultCellStyle = dataGridViewCellStyle11;
            this.dgvbilldtlsItemCode.Frozen = true;
            this.dgvbilldtlsItemCode.HeaderText = "ITEM CODE";
            this.dgvbilldtlsItemCode.Name = "dgvbilldtlsItemCode";
            this.dgvbilldtlsItemCode.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // dgvbilldtlsItemName
            // 
            dataGridViewCellStyle12.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dgvbilldtlsItemName.DefaultCellStyle = dataGridViewCellStyle12;
            this.dgvbilldtlsItemName.HeaderText = "ITEM NAME";
            this.dgvbilldtlsItemName.Name = "dgvbilldtlsItemName";
            this.dgvbilldtlsItemName.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.dgvbilldtlsItemName.Width = 285;
            // 
            // dgvbilldtlsUom
            // 
            dataGridViewCellStyle13.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopRight;
            dataGridViewCellStyle13.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dgvbilldtlsUom.DefaultCellStyle = dataGridViewCellStyle13;
            this.dgvbilldtlsUom.HeaderText = "UOM";
            this.dgvbilldtlsUom.Name = "dgvbilldtlsUom";
            this.dgvbilldtlsUom.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.dgvbilldtlsUom.Width = 55;
            // 
            // UomDescBill
            // 
            dataGridViewCellStyle14.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopLeft;
            this.UomDescBill.DefaultCellStyle = dataGridViewCellStyle14;
            this.UomDescBill.HeaderText = "DESC";
            this.UomDescBill.Name = "UomDescBill";
            this.UomDescBill.Width = 55;
            // 
            // dgvbilldtlsQty
            // 
            dataGridViewCellStyle15.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopRight;
            dataGridViewCellStyle15.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dgvbilldtlsQty.DefaultCellStyle = dataGridViewCellStyle15;
            this.dgvbilldtlsQty.HeaderText = "QTY";
            this.dgvbilldtlsQty.Name = "dgvbilldtlsQty";
            this.dgvbilldtlsQty.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.dgvbilldtlsQty.Width = 55;
            // 
            // dgvbilldtlsRate
            // 
            dataGridViewCellStyle16.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopRight;
            this.dgvbilldtlsRate.DefaultCellStyle = dataGridViewCellStyle16;
            this.dgvbilldtlsRate.HeaderText = "RATE";
            this.dgvbilldtlsRate.Name = "dgvbilldtlsRate";
            this.dgvbilldtlsRate.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.dgvbilldtlsRate.Width = 55;
            // 
            // dgvbilldtlsSubTotal
            // 
            dataGridViewCellStyle17.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopRight;
            this.dgvbilldtlsSubTotal.DefaultCellStyle = dataGridViewCellStyle17;
            this.dgvbilldtlsSubTotal.HeaderText = "SUB TOTAL";
            this.dgvbilldtlsSubTotal.Name = "dgvbilldtlsSubTotal";
            this.dgvbilldtlsSubTotal.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.dgvbilldtlsSubTotal.Width = 110;
            // 
            // BillNum
            // 
            dataGridViewCellStyle18.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopLeft;
            dataGridViewCellStyle18.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(0)))), ((int)(((byte)(64)))));
            this.BillNum.DefaultCellStyle = dataGridViewCellStyle18;
            this.BillNum.HeaderText = "BILL NO";
            this.BillNum.Name = "BillNum";
            this.BillNum.Visible = false;
            this.BillNum.Width = 60;
            // 
            // CatName
            // 
            this.CatName.HeaderText = "CatName";
            this.CatName.Name = "CatName";
            this.CatName.Visible = false;
            // 
            // dgvbilldtlsTableNo
            // 
            this.dgvbilldtlsTableNo.HeaderText = "TABLE NO";
            this.dgvbilldtlsTableNo.Name = "dgvbilldtlsTableNo";
            this.dgvbilldtlsTableNo.Visible = false;
            // 
            // dgvbilldtlsNewQty
            // 
            this.dgvbilldtlsNewQty.HeaderText = "NEW QTY";
            this.dgvbilldtlsNewQty.Name = "dgvbilldtlsNewQty";
            this.dgvbilldtlsNewQty.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // ChkAccess
            // 
            this.ChkAccess.HeaderText = "Access";
            this.ChkAccess.Name = "ChkAccess";
            // 
            // lblSplitBillAmt
            // 
            this.lblSplitBillAmt.AutoSize = true;
            this.lblSplitBillAmt.BackColor = System.Drawing.Color.Transparent;
            this.lblSplitBillAmt.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSplitBillAmt.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblSplitBillAmt.Location = new System.Drawing.Point(844, 301);
            this.lblSplitBillAmt.Name = "lblSplitBillAmt";
            this.lblSplitBillAmt.Size = new System.Drawing.Size(16, 16);
            this.lblSplitBillAmt.TabIndex = 205;
            this.lblSplitBillAmt.Text = "0";
            // 
            // lblRejectedAmt
            // 
            this.lblRejectedAmt.AutoSize = true;
            this.lblRejectedAmt.BackColor = System.Drawing.Color.Transparent;
            this.lblRejectedAmt.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblRejectedAmt.ForeColor = System.Drawing.Color.Red;
            this.lblRejectedAmt.Location = new System.Drawing.Point(579, 268);
            this.lblRejectedAmt.Name = "lblRejectedAmt";
            this.lblRejectedAmt.Size = new System.Drawing.Size(16, 16);
            this.lblRejectedAmt.TabIndex = 204;
            this.lblRejectedAmt.Text = "0";
            // 
            // lblFinalAmt
            // 
            this.lblFinalAmt.AutoSize = true;
            this.lblFinalAmt.BackColor = System.Drawing.Color.Transparent;
            this.lblFinalAmt.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblFinalAmt.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblFinalAmt.Location = new System.Drawing.Point(844, 264);
            this.lblFinalAmt.Name = "lblFinalAmt";
            this.lblFinalAmt.Size = new System.Drawing.Size(16, 16);
            this.lblFinalAmt.TabIndex = 203;
            this.lblFinalAmt.Text = "0";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.BackColor = System.Drawing.Color.Transparent;
            this.label10.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label10.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label10.Location = new System.Drawing.Point(718, 266);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(86, 16);
            this.label10.TabIndex = 202;
            this.label10.Text = "FINAL AMT";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.BackColor = System.Drawing.Color.Transparent;
            this.label6.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label6.ForeColor = System.Drawing.Color.Red;
            this.label6.Location = new System.Drawing.Point(375, 268);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(158, 16);
            this.label6.TabIndex = 201;
            this.label6.Text = "REJECTED KOT AMT";
            // 
            // lblActiveAmt
            // 
            this.lblActiveAmt.AutoSize = true;
            this.lblActiveAmt.BackColor = System.Drawing.Color.Transparent;
            this.lblActiveAmt.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblActiveAmt.ForeColor = System.Drawing.Color.Green;
            this.lblActiveAmt.Location = new System.Drawing.Point(285, 269);
            this.lblActiveAmt.Name = "lblActiveAmt";
            this.lblActiveAmt.Size = new System.Drawing.Size(16, 16);
            this.lblActiveAmt.TabIndex = 200;
            this.lblActiveAmt.Text = "0";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.ForeColor = System.Drawing.Color.Green;
            this.label2.Location = new System.Drawing.Point(122, 269);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(132, 16);
            this.label2.TabIndex = 199;
            this.label2.Text = "ACTIVE KOT AMT";
            // 
            // pictureBox1
            // 
            this.pictureBox1.Location = new System.Drawing.Point(967, 3);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(42, 31);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox1.TabIndex = 197;
            this.pictureBox1.TabStop = false;
            // 
            // btnSplitBill
            // 
            this.btnSplitBill.BackColor = System.Drawing.Color.Teal;
            this.btnSplitBill.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSplitBill.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSplitBill.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.btnSplitBill.Location = new System.Drawing.Point(175, 298);
            this.btnSplitBill.Name = "btnSplitBill";
            this.btnSplitBill.Size = new System.Drawing.Size(102, 23);
            this.btnSplitBill.TabIndex = 195;
            this.btnSplitBill.Text = "&SPLIT BILL";
            this.btnSplitBill.UseVisualStyleBackColor = false;
            this.btnSplitBill.Click += new System.EventHandler(this.btnSplitBill_Click);
            this.btnSplitBill.MouseHover += new System.EventHandler(this.btnSplitBill_MouseHover);
            // 
            // dgvSplitTable
            // 
            this.dgvSplitTable.AllowUserToAddRows = false;
            this.dgvSplitTable.AllowUserToDeleteRows = false;
            this.dgvSplitTable.AllowUserToOrderColumns = true;
            dataGridViewCellStyle19.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle19.SelectionBackColor = System.Drawing.Color.Gray;
            this.dgvSplitTable.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle19;
            this.dgvSplitTable.BackgroundColor = System.Drawing.Color.White;
            dataGridViewCellStyle20.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle20.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle20.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle20.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle20.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle20.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle20.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvSplitTable.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle20;
            this.dgvSplitTable.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgvSplitTable.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ItemName,
            this.UOM,
            this.uomDesc,
            this.Qty,
            this.Price,
            this.Total,
            this.TransDt,
            this.Time,
            this.KotIdDtls,
            this.Reason,
            this.RemQty,
            this.chkChkAcc});
            dataGridViewCellStyle21.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle21.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle21.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle21.ForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle21.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle21.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle21.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvSplitTable.DefaultCellStyle = dataGridViewCellStyle21;
            this.dgvSplitTable.GridColor = System.Drawing.Color.Gray;
            this.dgvSplitTable.Location = new System.Drawing.Point(18, 70);
            this.dgvSplitTable.Name = "dgvSplitTable";
            dataGridViewCellStyle22.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle22.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle22.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle22.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle22.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle22.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle22.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvSplitTable.RowHeadersDefaultCellStyle = dataGridViewCellStyle22;
            this.dgvSplitTable.RowHeadersVisible = false;
            dataGridViewCellStyle23.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dgvSplitTable.RowsDefaultCellStyle = dataGridViewCellStyle23;
            this.dgvSplitTable.Size = new System.Drawing.Size(908, 183);
            this.dgvSplitTable.TabIndex = 1;
            this.dgvSplitTable.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvSplitTable_CellClick);
            this.dgvSplitTable.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.itemsDataGridView_DataError);
            // 
            // ItemName
            // 
            dataGridViewCellStyle24.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ItemName.DefaultCellStyle = dataGridViewCellStyle24;
            this.ItemName.Frozen = true;
            this.ItemName.HeaderText = "ITEM NAME";
            this.ItemName.Name = "ItemName";
            this.ItemName.ReadOnly = true;
            this.ItemName.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.ItemName.Width = 200;
            // 
            // UOM
            // 
            dataGridViewCellStyle25.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopRight;
            dataGridViewCellStyle25.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.UOM.DefaultCellStyle = dataGridViewCellStyle25;
            this.UOM.Frozen = true;
            this.UOM.HeaderText = "UOM";
            this.UOM.Name = "UOM";
            this.UOM.ReadOnly = true;
            this.UOM.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.UOM.Width = 80;
            // 
            // uomDesc
            // 
            dataGridViewCellStyle26.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopLeft;
            this.uomDesc.DefaultCellStyle = dataGridViewCellStyle26;
            this.uomDesc.Frozen = true;
            this.uomDesc.HeaderText = "DESC";
            this.uomDesc.Name = "uomDesc";
            this.uomDesc.ReadOnly = true;
            this.uomDesc.Width = 80;
            // 
            // Qty
            // 
            dataGridViewCellStyle27.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopRight;
            dataGridViewCellStyle27.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Qty.DefaultCellStyle = dataGridViewCellStyle27;
            this.Qty.Frozen = true;
            this.Qty.HeaderText = "      QTY";
            this.Qty.Name = "Qty";
            this.Qty.ReadOnly = true;
            this.Qty.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // Price
            // 
            dataGridViewCellStyle28.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopRight;
            this.Price.DefaultCellStyle = dataGridViewCellStyle28;
            this.Price.Frozen = true;
            this.Price.HeaderText = "      RATE";
            this.Price.Name = "Price";
            this.Price.ReadOnly = true;
            this.Price.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // Total
            // 
            dataGridViewCellStyle29.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopRight;
            this.Total.DefaultCellStyle = dataGridViewCellStyle29;
            this.Total.Frozen = true;
            this.Total.HeaderText = "     SUB TOTAL";
            this.Total.Name = "Total";
            this.Total.ReadOnly = true;
            this.Total.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Total.Width = 120;
            // 
            // TransDt
            // 
            this.TransDt.Frozen = true;
            this.TransDt.HeaderText = "DATE";
            this.TransDt.Name = "TransDt";
            this.TransDt.ReadOnly = true;
            // 
            // Time
            // 
            this.Time.Frozen = true;
            this.Time.HeaderText = "TIME";
            this.Time.Name = "Time";
            this.Time.ReadOnly = true;
            // 
            // KotIdDtls
            // 
            this.KotIdDtls.Frozen = true;
            this.KotIdDtls.HeaderText = "KotIdDtls";
            this.KotIdDtls.Name = "KotIdDtls";
            this.KotIdDtls.ReadOnly = true;
            this.KotIdDtls.Visible = false;
            // 
            // Reason
            // 
            this.Reason.HeaderText = "REASON";
            this.Reason.Name = "Reason";
            // 
            // RemQty
            // 
            this.RemQty.HeaderText = "RemQty";
            this.RemQty.Name = "RemQty";
            this.RemQty.Visible = false;
            // 
            // chkChkAcc
            // 
            this.chkChkAcc.HeaderText = "Access";
            this.chkChkAcc.Name = "chkChkAcc";
            // 
            // btnPrintPreview
            // 
            this.btnPrintPreview.BackColor = System.Drawing.Color.Teal;
            this.btnPrintPreview.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnPrintPreview.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnPrintPreview.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.btnPrintPreview.Location = new System.Drawing.Point(401, 298);
            this.btnPrintPreview.Name = "btnPrintPreview";
            this.btnPrintPreview.Size = new System.Drawing.Size(75, 23);
            this.btnPrintPreview.TabIndex = 3;
            this.btnPrintPreview.Text = "&PREVIEW";
            this.btnPrintPreview.UseVisualStyleBackColor = false;
            this.btnPrintPreview.Click += new System.EventHandler(this.btnPrintPreview_Click);
            // 
            // btnPrint
            // 
            this.btnPrint.BackColor = System.Drawing.Color.Teal;
            this.btnPrint.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnPrint.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnPrint.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.btnPrint.Location = new System.Drawing.Point(303, 298);
            this.btnPrint.Name = "btnPrint";
            this.btnPrint.Size = new System.Drawing.Size(70, 23);
            this.btnPrint.TabIndex = 2;
            this.btnPrint.Text = "&PRINT";
            this.btnPrint.UseVisualStyleBackColor = false;
            this.btnPrint.Click += new System.EventHandler(this.btnPrint_Click);
            // 
            // lblBillNo
            // 
            this.lblBillNo.AutoSize = true;
            this.lblBillNo.BackColor = System.Drawing.Color.Transparent;
            this.lblBillNo.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblBillNo.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblBillNo.Location = new System.Drawing.Point(115, 7);
            this.lblBillNo.Name = "lblBillNo";
            this.lblBillNo.Size = new System.Drawing.Size(51, 16);
            this.lblBillNo.TabIndex = 194;
            this.lblBillNo.Text = "Bill no";
            // 
            // lblTotalRecords
            // 
            this.lblTotalRecords.AutoSize = true;
            this.lblTotalRecords.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTotalRecords.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblTotalRecords.Location = new System.Drawing.Point(232, 337);
            this.lblTotalRecords.Name = "lblTotalRecords";
            this.lblTotalRecords.Size = new System.Drawing.Size(14, 13);
            this.lblTotalRecords.TabIndex = 183;
            this.lblTotalRecords.Text = "0";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label9.Location = new System.Drawing.Point(122, 337);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(104, 13);
            this.label9.TabIndex = 182;
            this.label9.Text = "TOTAL RECORDS :";
            // 
            // btnFirst
            // 
            this.btnFirst.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(255)))));
            this.btnFirst.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnFirst.Font = new System.Drawing.Font("Microsoft Sans Serif", 7F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnFirst.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnFirst.Location = new System.Drawing.Point(323, 333);
            this.btnFirst.Name = "btnFirst";
            this.btnFirst.Size = new System.Drawing.Size(50, 23);
            this.btnFirst.TabIndex = 181;
            this.btnFirst.Text = "&FIRST";
            this.btnFirst.UseVisualStyleBackColor = false;
            this.btnFirst.Click += new System.EventHandler(this.btnFirst_Click);
            // 
            // btnLast
            // 
            this.btnLast.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(255)))));
            this.btnLast.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnLast.Font = new System.Drawing.Font("Microsoft Sans Serif", 7F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnLast.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnLast.Location = new System.Drawing.Point(578, 333);
            this.btnLast.Name = "btnLast";
            this.btnLast.Size = new System.Drawing.Size(50, 23);
            this.btnLast.TabIndex = 180;
            this.btnLast.Text = "&LAST";
            this.btnLast.UseVisualStyleBackColor = false;
            this.btnLast.Click += new System.EventHandler(this.btnLast_Click);
            // 
            // btnPrevious
            // 
            this.btnPrevious.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(255)))));
            this.btnPrevious.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnPrevious.Font = new System.Drawing.Font("Microsoft Sans Serif", 7F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnPrevious.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnPrevious.Location = new System.Drawing.Point(408, 333);
            this.btnPrevious.Name = "btnPrevious";
            this.btnPrevious.Size = new System.Drawing.Size(50, 23);
            this.btnPrevious.TabIndex = 179;
            this.btnPrevious.Text = "&PRE";
            this.btnPrevious.UseVisualStyleBackColor = false;
            this.btnPrevious.Click += new System.EventHandler(this.btnPrevious_Click);
            // 
            // btnNext
            // 
            this.btnNext.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(255)))));
            this.btnNext.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnNext.Font = new System.Drawing.Font("Microsoft Sans Serif", 7F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnNext.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnNext.Location = new System.Drawing.Point(491, 333);
            this.btnNext.Name = "btnNext";
            this.btnNext.Size = new System.Drawing.Size(50, 23);
            this.btnNext.TabIndex = 178;
            this.btnNext.Text = "N&EXT";
            this.btnNext.UseVisualStyleBackColor = false;
            this.btnNext.Click += new System.EventHandler(this.btnNext_Click);
            // 
            // btnBack
            // 
            this.btnBack.BackColor = System.Drawing.Color.Teal;
            this.btnBack.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnBack.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnBack.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.btnBack.Location = new System.Drawing.Point(507, 298);
            this.btnBack.Name = "btnBack";
            this.btnBack.Size = new System.Drawing.Size(78, 23);
            this.btnBack.TabIndex = 4;
            this.btnBack.Text = "&BACK";
            this.btnBack.UseVisualStyleBackColor = false;
            this.btnBack.Click += new System.EventHandler(this.btnBack_Click);
            // 
            // txtTableNo
            // 
            this.txtTableNo.Font = new System.Drawing.Font("Arial", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtTableNo.Location = new System.Drawing.Point(206, 25);
            this.txtTableNo.MaxLength = 250;
            this.txtTableNo.Name = "txtTableNo";
            this.txtTableNo.ReadOnly = true;
            this.txtTableNo.Size = new System.Drawing.Size(279, 24);
            this.txtTableNo.TabIndex = 1;
            this.txtTableNo.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtUnitName_KeyDown);
            this.txtTableNo.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtUnitName_KeyPress);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.BackColor = System.Drawing.Color.Transparent;
            this.label5.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label5.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label5.Location = new System.Drawing.Point(108, 29);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(82, 16);
            this.label5.TabIndex = 0;
            this.label5.Text = "TABLE NO";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.BackColor = System.Drawing.Color.Transparent;
            this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label3.Location = new System.Drawing.Point(515, 28);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(228, 16);
            this.label3.TabIndex = 0;
            this.label3.Text = "TOTAL ELAPSED TIME (hh:mm)";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(440, 1);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(188, 24);
            this.label1.TabIndex = 0;
            this.label1.Text = "BILL KOT DETAILS";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // DVPrintDocument
            // 
            this.DVPrintDocument.PrintPage += new System.Drawing.Printing.PrintPageEventHandler(this.DVPrintDocument_PrintPage);
            // 
            // DVPrintKot
            // 
            this.DVPrintKot.PrintPage += new System.Drawing.Printing.PrintPageEventHandler(this.DVPrintKot_PrintPage);
            // 
            // DVPrintPreviewDialog
            // 
            this.DVPrintPreviewDialog.AutoScrollMargin = new System.Drawing.Size(0, 0);
            this.DVPrintPreviewDialog.AutoScrollMinSize = new System.Drawing.Size(0, 0);
            this.DVPrintPreviewDialog.ClientSize = new System.Drawing.Size(400, 300);
            this.DVPrintPreviewDialog.Enabled = true;
            this.DVPrintPreviewDialog.Icon = ((System.Drawing.Icon)(resources.GetObject("DVPrintPreviewDialog.Icon")));
            this.DVPrintPreviewDialog.Name = "DVPrintPreviewDialog";
            this.DVPrintPreviewDialog.Visible = false;
            // 
            // BillKotDetails
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1278, 701);
            this.Controls.Add(this.mainPanel);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "BillKotDetails";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.WindowsDefaultBounds;
            this.Text = "BILL KOT DETAILS";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.AddProductForm_Load);
            this.mainPanel.ResumeLayout(false);
            this.panelHeader.ResumeLayout(false);
            this.panelHeader.PerformLayout();
            this.panelItemControls.ResumeLayout(false);
            this.panelItemControls.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvRemQty)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.itemsDataGridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvSplitTable)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TextBox txtTotalElapsedTime;
        private System.Windows.Forms.Panel mainPanel;
        private System.Windows.Forms.Panel panelItemControls;
        private System.Windows.Forms.Panel panelHeader;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label5;
        public System.Windows.Forms.Button btnBack;
        private System.Windows.Forms.Label lblTotalRecords;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Button btnFirst;
        private System.Windows.Forms.Button btnLast;
        private System.Windows.Forms.Button btnPrevious;
        private System.Windows.Forms.Button btnNext;
        public System.Windows.Forms.TextBox txtTableNo;
        public System.Windows.Forms.Label lblBillNo;
        public System.Windows.Forms.Button btnPrint;
        public System.Windows.Forms.Button btnPrintPreview;
        /// <summary>
        /// Main grid of unbilled KOT rows; its checkboxes pick the rows to split or to print.
        /// </summary>
        private System.Windows.Forms.DataGridView dgvSplitTable;
        private System.Windows.Forms.DataGridViewTextBoxColumn SrNo;
        private System.Windows.Forms.DataGridViewTextBoxColumn comments;
        private System.Windows.Forms.DataGridViewTextBoxColumn CatNameKot;
        private System.Windows.Forms.DataGridViewTextBoxColumn ItemName;
        private System.Windows.Forms.DataGridViewTextBoxColumn UOM;
        private System.Windows.Forms.DataGridViewTextBoxColumn uomDesc;
        private System.Windows.Forms.DataGridViewTextBoxColumn Qty;
        private System.Windows.Forms.DataGridViewTextBoxColumn mrp;
        private System.Windows.Forms.DataGridViewTextBoxColumn Taxableamt;
        private System.Windows.Forms.DataGridViewTextBoxColumn date;
        private System.Windows.Forms.DataGridViewTextBoxColumn Time;
        private System.Windows.Forms.DataGridViewTextBoxColumn KotIdDtls;
        /// <summary>
        /// Hidden column that FillRemainingQty fills and colourQty copies into dgvRemQty.
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn RemQty;
        private System.Windows.Forms.DataGridViewTextBoxColumn Price;
        private System.Windows.Forms.DataGridViewTextBoxColumn Total;
        private System.Windows.Forms.DataGridViewTextBoxColumn TransDt;
        public System.Windows.Forms.Button btnSplitBill;
        /// <summary>
        /// Designer print document wired to the split-bill handler; btnSplitBill_Click prints
        /// through a new PrintDocument with the same handler.
        /// </summary>
        private System.Drawing.Printing.PrintDocument DVPrintDocument;
        private System.Windows.Forms.PictureBox pictureBox1;
        /// <summary>
        /// Designer print document that the preview button shows.
        /// </summary>
        private System.Drawing.Printing.PrintDocument DVPrintKot;
        private System.Windows.Forms.PrintPreviewDialog DVPrintPreviewDialog;
        /// <summary>
        /// Created hidden; holds the net quantity per item, and FillRemainingQty reads its names
        /// and quantities.
        /// </summary>
        private System.Windows.Forms.DataGridView itemsDataGridView;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvbilldtlsItemCode;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvbilldtlsItemName;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvbilldtlsUom;
        private System.Windows.Forms.DataGridViewTextBoxColumn UomDescBill;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvbilldtlsRate;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvbilldtlsQty;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvbilldtlsSubTotal;
        private System.Windows.Forms.DataGridViewTextBoxColumn BillNum;
        private System.Windows.Forms.DataGridViewTextBoxColumn CatName;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvbilldtlsTableNo;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvbilldtlsNewQty;
        private System.Windows.Forms.DataGridViewCheckBoxColumn ChkAccess;
        private System.Windows.Forms.Label lblSplitBillAmt;
        private System.Windows.Forms.Label lblRejectedAmt;
        private System.Windows.Forms.Label lblFinalAmt;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label lblActiveAmt;
        private System.Windows.Forms.Label label2;
        /// <summary>
        /// Holds A or R for each row; sumOfGridColumn hides it once the rows are coloured.
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn Reason;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.DataGridViewCheckBoxColumn Access;
        /// <summary>
        /// Tick column at index 11 of dgvSplitTable; FillRemainingQtyCheckBox and
        /// dgvSplitTable_CellClick set each cell's ReadOnly state.
        /// </summary>
        private System.Windows.Forms.DataGridViewCheckBoxColumn chkChkAcc;
        /// <summary>
        /// Side grid to the right of dgvSplitTable, built by colourQty with one row per main row in
        /// the same order.
        /// </summary>
        private System.Windows.Forms.DataGridView dgvRemQty;
        private System.Windows.Forms.DataGridViewTextBoxColumn RemainnigQty;
        public System.Windows.Forms.Button btnPrintAll;
    }
}
