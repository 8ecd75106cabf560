/*
 * Holds the billing form's shared state and controls, and does several jobs with them: loading
 * company details and customer names, resetting the bill screen, summing the order grid into
 * quantity and subtotal labels, adding parcel tables and running a half-second timer. Most reads
 * go through objdal and land in the shared dt table, which each method reassigns, so dt holds only
 * what its last caller put there. BillTimeDate is set in clearField from the business-time
 * settings and fixes the day used by the timer's next-bill-number query and by the sales totals.
 * StartTimer creates or re-enables the timer. Each tick shows the next bill number, refreshes the
 * table lists and totals on every fourth tick, then syncs mobile KOTs, and StopTimer tears the
 * timer down when the form closes.
 */
using DataAccessLayer;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace HotelAndBar_V1
{
    public partial class BillGeneration : Form
    {
        #region "KeyboardHotKay"
        /// <summary>
        /// Win32 message and flag values for the UI-state messages that decide whether keyboard
        /// accelerator underlines are drawn on the form's controls.
        /// </summary>
        private const uint WM_UPDATEUISTATE = 0x128;
        private const uint WM_QUERYUISTATE = 0x129;
        private const uint UIS_CLEAR = 2;
        private const uint UISF_HIDEACCEL = 0x2;

        #endregion

        /// <summary>
        /// Data-access object behind most reads and writes in this file: GetDataTable for queries,
        /// InsertUpdateDeleteData for batched statements, GetBusinessTime for the billing day and
        /// SetGridViewFontSize for the order grid.
        /// </summary>
        DataAccessLayer.DataAccessClass objdal = new DataAccessLayer.DataAccessClass();
        DataTable dtcombo = new DataTable();
        CommonUtility clsUti = new CommonUtility();
        /// <summary>
        /// Shared scratch table reassigned by addname, GetCpdtls, GetTotalSalesAmt and
        /// CheckParcelTable, so its rows are only meaningful inside the method that just filled it.
        /// </summary>
        DataTable dt = new DataTable();
        DataTable dtForLinq = new DataTable();
        DataTable dtCat = new DataTable();
        private string str = "";
        string flagSummaryPrint = "";
        string ReasonFlag = "";
        public bool IsMsg;
        string finalamt = "";
        string billdueamt = "";
        string headkot = "";
        string KotCancelResone = "";
        private string BillType = "";
        /// <summary>
        /// Queue of SQL statements, one per row; CheckParcelTable adds insert statements here,
        /// hands the whole table to InsertUpdateDeleteData as one batch, and empties it only when
        /// the batch reports a positive count.
        /// </summary>
        DataTable dtTransaction = new DataTable();
        string con = CommonUtility.sDecrpt;
        /// <summary>
        /// clearAllField runs maxidQr through clsUti.getvalue into maxBIllid and shows that value
        /// plus one as the next bill number.
        /// </summary>
        string maxBIllid = "";
        string minBillid = "";
        string maxidQr = "";
        string minidQr = "";
        int _Line = 0;
        string flagPrint = "true";
        string F9Pressed = "";
        string AddItemOnBillWhenWaitForPayment = "False";
        string maxid;
        /// <summary>
        /// GetCpdtls fills this from the company row's image column and decodes it into the logo
        /// only when it holds more than 4 bytes.
        /// </summary>
        private byte[] photo_aray;//to store image in bytes
        //Company Details 
        public string RegID, CName, Contactno, Email, Caddress, GSTIN;
        //
        private DateTime BillTimeDate;
        public Font font;
        public Font CpFont;
        /// <summary>
        /// Separate Bitmap copy of the decoded company logo; it stays null when the company row has
        /// no usable image.
        /// </summary>
        Bitmap bitmap;
        private string counterno;
        /// <summary>
        /// Sizes do not follow the names: font12B is 15 point and font13B is 12 point, so choose
        /// these fonts by the size given here.
        /// </summary>
        public Font font10R = new Font("Microsoft Sans Serif", 10, FontStyle.Regular);
        public Font font10B = new Font("Microsoft Sans Serif", 10, FontStyle.Bold);
        public Font font8B = new Font("Microsoft Sans Serif", 8, FontStyle.Bold);
        public Font font12B = new Font("Microsoft Sans Serif", 15, FontStyle.Bold);
        public Font font13B = new Font("Microsoft Sans Serif", 12, FontStyle.Bold);
        public Font font8 = new Font("Microsoft Sans Serif", 8, FontStyle.Regular);
        public Font font7 = new Font("Microsoft Sans Serif", 7, FontStyle.Regular);
        public SolidBrush brushBlack = new SolidBrush(Color.Black);
        public Font font50B = new Font("Microsoft Sans Serif", 50, FontStyle.Bold);
        public Font font18B = new Font("Times New Roman", 18, FontStyle.Bold);
        public Font font17B = new Font("Times New Roman", 17, FontStyle.Bold);
        public Font font16BCpName = new Font("Microsoft Sans Serif", 16, FontStyle.Bold);
        /// <summary>
        /// Null until StartTimer first runs; StopTimer disposes it and sets it back to null, so the
        /// next StartTimer builds a fresh timer.
        /// </summary>
        private Timer tmr = null;
        /// <summary>
        /// Counts ticks between refreshes; tmr_Tick resets it at 4, so with a 500 ms interval the
        /// table lists and totals reload about every 2 seconds.
        /// </summary>
        private int _autoRefreshCounter = 0;
        private int _lastSeenKotId = 0;
        /// <summary>
        /// Re-entrancy guard for tmr_Tick, set at the start of a tick and cleared in its finally
        /// block.
        /// </summary>
        private bool _billingTimerRunning = false;
        private bool _mobileKotSyncRunning = false;
        private bool _mobileBillPrintRunning = false;
        /// <summary>
        /// Starts at MinValue so the first timer exception is always escalated; LogTimerException
        /// then uses it to allow at most one escalation every 5 minutes.
        /// </summary>
        private DateTime _lastTimerWarningAt = DateTime.MinValue;
        string BillPrintFormat = "";
        string ShowItemCode = "";
        string ShowUOM = "";
        string ShowDesc = "";
        string LastFocusForKot = "";
        string ShowCustDtls = "";
        string BillHeader = "";
        string ShowUserName = "";
        string HideSWCompanyName = "";
        string PrinterForBill = "";
        string ExchangeColumnOnPrint = "";
        string PrinterNameForBill;
        string HideKotSrNo = "";
        string ShowDiscount = "";
        string ShowRoundoff = "";
        string ShowSubTotal = "";
        string ShowQtyOnBill = "";
        string KotPrintOnEnter = "";
        string BillItemFont = "";
        string PrintBill = "";
        string BillFooter = "";
        string ShowCounterNo = "";
        string ShowSectionTable = "";
        string PrintkotOnBill = ""; string SetBusinessTime = "";
        string AskYesNoOnBill = "";
        string MultiPC = "";
        string GstTableOrProductWise = "TableWise";
        string CompanyNameFont = "10"; int fontSizeBillgridview = 8;
        string PrintFormat = ""; 
        string UserName;
        string lableTableNo = "TABLE NO"; 
        string FOOTERpRINT = ""; 
        string UOMWithQty = ""; 
        string HideSrNo;
        string PrintRestoKot; string ShowCustNameOnKot; string PrinterForKot = "";
        string FromTime, ToTime; int screenWidth = 0; string KotPrint = "";
        int rwid = 0;
        bool btnSaveClicked = false;
        string flagCustDtls = ""; string FYearId, UserId;
        string CustId = ""; string btnFPNLastClicked = "";
        int billid = 0; bool printprv = false; int BillNo = 0; string tableno = ""; string GridClickFreeTblOrRunningRbl = ""; int a = 0; int rcount = 0; bool CheckKotAll = false;

        private string currentKotCategory ="";
        string[] arrColName; string strBillNo = ""; string F7Clicked = ""; string f11Pressed = "";
        private System.Windows.Forms.DataGridViewComboBoxColumn dgvCboColumn = new System.Windows.Forms.DataGridViewComboBoxColumn();
        int goodsCode = 0; string ut = "", ss = ""; string EditableAmtFlag = "False"; string IsEditableRate; string RawStockMinusOnSale;
        string EditableFinalAmount; bool IsAllowedStkInNegative = false;
        bool kotPrintedFromLeave = false; string iname = ""; string GstItemCode = "", billNoFromMergeMultiTable = ""; string PopupFlag = "False";
        string isGst = "No";
        double gstAmt = 0;
        double sgstAmt = 0, cgstAmt = 0, vatAmt = 0, ServiceTaxAmt = 0;
        /// <summary>
        /// maxBillNo is rewritten on every timer tick with the next bill number for the
        /// BillTimeDate day.
        /// </summary>
        string flagKotTransfer = "", flagKt = ""; string Hline; string ItemnameOrCode; private string maxBillNo; bool dgvbilldtlsCellClick = false;

        int TotalMinutes=0;
        int TotalHours=0;
        DataTable MainMnudt = new DataTable();
        DataTable SubMenudt = new DataTable();
       
        int gbLocationY = 50;
        string MainMenuDesign = "HORIZONTAL ONLY";
        System.Drawing.Color btnMenuBackColor = new System.Drawing.Color();
        System.Drawing.Color btnMenuForeColor = new System.Drawing.Color();
        Font btnFont = new Font("Times New Roman", 10, FontStyle.Regular);
        int HeightFromContLayout = 50;

        private System.Data.DataTable dtCatName;
        private System.Data.DataTable dtGrName;

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.GroupBox gbMainMenu;
        private System.Windows.Forms.RadioButton rdNormalBilling;
        private System.Windows.Forms.RadioButton rdTableMerge;
        private System.Windows.Forms.Button btnMergeMultiTable;
        private System.Windows.Forms.Button btnCleanData;
        private System.Windows.Forms.DataGridView gvMergeMultiTable;
        private System.Windows.Forms.TextBox txtTableNoMain;
        private System.Windows.Forms.DataGridViewTextBoxColumn HSNcode;
        private System.Windows.Forms.DataGridViewTextBoxColumn Stock;
        private System.Drawing.Printing.PrintDocument DVPrintDocument;
        private System.Windows.Forms.PrintPreviewDialog DVPrintPreviewDialog;
        private System.Windows.Forms.DataGridViewImageColumn dataGridViewImageColumn1;
        private System.Drawing.Printing.PrintDocument DVPrintKot;
        private System.Windows.Forms.Label lblsearch;
        private System.Windows.Forms.Panel panelItemControls;
        private System.Windows.Forms.Panel pnlGstSlab;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.ComboBox cbGstSlab;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label lblQty;
        private System.Windows.Forms.DataGridView dgvbilldtls;
        private System.Windows.Forms.Label lblFreeTable;
        private System.Windows.Forms.Label lblRunningTbl;
        private System.Windows.Forms.DataGridView dgvRunningTable;
        private System.Windows.Forms.DataGridView dgvFreeTable;
        private System.Windows.Forms.Label lblTableNo;
        private System.Windows.Forms.TextBox txtTableNo;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label lblBillNo;
        private System.Windows.Forms.Button btnPrintPreview;
        private System.Windows.Forms.Button btnNew;
        private System.Windows.Forms.Label lblSavedValue;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label lblChange;
        private System.Windows.Forms.Label lblChangeValue;
        private System.Windows.Forms.TextBox txtRcvdCash;
        private System.Windows.Forms.Label lblRoundOffValue;
        private System.Windows.Forms.Label lblRoundOff;
        private System.Windows.Forms.Label lblSubTotal;
        private System.Windows.Forms.Label lblTotQty;
        private System.Windows.Forms.TextBox txtcashdiscount;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Panel panel6;
        private System.Windows.Forms.Label lblGstAmt;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.Label lblFinalamt;
        private System.Windows.Forms.Label lblTotalAmount;
        private System.Windows.Forms.TextBox txtaddress;
        private System.Windows.Forms.Button btnGenerateBill;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label lblTotal;
        private System.Windows.Forms.TextBox txtCustomerName;
        private System.Windows.Forms.TextBox txtCustomerPhone;
        private System.Windows.Forms.Label lblCustomerName;
        private System.Windows.Forms.Label lblCustomerPhone;
        private System.Windows.Forms.Button btnPopUp;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.Button btnRunningTables;
        private System.Windows.Forms.Button btnFreeTables;
        private System.Windows.Forms.Label lblTotalSalesAmt;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.Label lblSubTotalBill;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Label lblBillType;
        private System.Windows.Forms.TextBox txtDisPercent;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Label txtTotalSalesPendingAmt;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.Label txtTotalSalesPaidAmt;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.Button btnCancelBill;
        private System.Windows.Forms.Button btnCancelKot;
        private System.Windows.Forms.Button btnPrintKot;
        private System.Windows.Forms.DataGridView dgvKot;
        private System.Windows.Forms.Button btnBillSearch;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.ComboBox cbBillFormat;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Button btnKotWithoutPrint;
        private System.Windows.Forms.ComboBox cbBIllType;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Button btnTransferKot;
        private System.Windows.Forms.ComboBox ddltable;
        private System.Windows.Forms.Button btnSelectTable;
        private System.Windows.Forms.Button btnCounterInvoice;
        private System.Windows.Forms.Panel pnlPartialPayment;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.TextBox txtRefNo;
        private System.Windows.Forms.TextBox txtRcvdCard;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.TextBox txtRcvdCheque;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.TextBox txtRcvdNEFT;
        private System.Windows.Forms.Panel pnlRunnigAmt;
        private System.Windows.Forms.Panel pnlGSTAmt;
        private System.Windows.Forms.Button btnPendingBill;
        private System.Windows.Forms.DataGridView dgvPaidTable;
        private System.Windows.Forms.ComboBox txtWaiterName;
        private System.Windows.Forms.Button btnWaitingForPayment;
        private System.Windows.Forms.Label lblMaxBillNo;
        private System.Windows.Forms.Panel pnlGUI_Table;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.TextBox txtTotalElapsedTimeRtable;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.TextBox txtTotalElapsedTimeWaitingPayment;
        private System.Windows.Forms.Label pnlGuiLabelSumAmt;
        private System.Windows.Forms.Label pnlGuiLabelTotalAmt;
        private System.Windows.Forms.Label pnlGuiLabelSumQty;
        private System.Windows.Forms.Label pnlGuiLabelTotalQty;
        private System.Windows.Forms.Label label31;
        private System.Windows.Forms.Label label30;
        private System.Windows.Forms.Label label29;
        private System.Windows.Forms.Label label28;
        private System.Windows.Forms.Label label27;
        private System.Windows.Forms.Label label26;
        private System.Windows.Forms.Label label25;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.Panel pnlRunnigAmt2;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label label32;
        private System.Windows.Forms.Label lblTotalPaidAmtBar;
        private System.Windows.Forms.Label lblsalePendingBar;
        private System.Windows.Forms.Label label35;
        private System.Windows.Forms.Label lblTotalSaleAmtbar;
        private System.Windows.Forms.Button btnShowSummary;
        private System.Drawing.Printing.PrintDocument printDocument1;
        private System.Windows.Forms.Panel pnlRunnigAmt3;
        private System.Windows.Forms.Label label33;
        private System.Windows.Forms.Label label34;
        private System.Windows.Forms.Label lblTotalPaidRest;
        private System.Windows.Forms.Label lblTotalPendingRest;
        private System.Windows.Forms.Label label38;
        private System.Windows.Forms.Label lbltotalSaleAmtRest;
        private System.Windows.Forms.Label label40;
        private System.Windows.Forms.Label label41;
        private System.Windows.Forms.TextBox txtRcvdPhonePe;
        private System.Windows.Forms.Label lblRcvdPhonePe;
        private System.Windows.Forms.TextBox txtRcvdPaytm;
        private System.Windows.Forms.Label lblRcvdPaytm;
        private System.Windows.Forms.TextBox txtGooglePay;
        private System.Windows.Forms.Label lblRcvdGpay;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvbilldtlsItemCode;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvbilldtlsItemName;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvbilldtlsUom;
        private System.Windows.Forms.DataGridViewTextBoxColumn UomDescBill;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvbilldtlsRate;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvbilldtlsQty;
        private System.Windows.Forms.DataGridViewTextBoxColumn GSTR;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvbilldtlsSubTotal;
        private System.Windows.Forms.DataGridViewTextBoxColumn BillNum;
        private System.Windows.Forms.DataGridViewTextBoxColumn CatName;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvbilldtlsTableNo;
        private System.Windows.Forms.DataGridViewTextBoxColumn SrNo;
        private System.Windows.Forms.DataGridViewTextBoxColumn ItemName;
        private System.Windows.Forms.DataGridViewTextBoxColumn UOM;
        private System.Windows.Forms.DataGridViewTextBoxColumn uomDesc;
        private System.Windows.Forms.DataGridViewTextBoxColumn Qty;
        private System.Windows.Forms.DataGridViewTextBoxColumn mrp;
        private System.Windows.Forms.DataGridViewTextBoxColumn GST;
        private System.Windows.Forms.DataGridViewTextBoxColumn Taxableamt;
        private System.Windows.Forms.DataGridViewTextBoxColumn comments;
        private System.Windows.Forms.DataGridViewTextBoxColumn CatNameKot;

        /// <summary>
        /// txtTableNo.Focus and the grid font call touch controls created by InitializeComponent,
        /// so both must stay after it.
        /// </summary>
        public BillGeneration()
        {
            InitializeComponent();
            txtTableNo.Focus();
            
            objdal.SetGridViewFontSize(dgvKot);
        }
        /// <summary>
        /// Queries CustomerMaster for the columns named in param and adds each row's Custname to
        /// col; param must include Custname, otherwise the row lookup throws. A null name also
        /// throws at the string cast, in which case the error is logged and shown and the names
        /// added so far remain in col.
        /// </summary>
        public void addname(AutoCompleteStringCollection col, TextBox txt, string param) //To automatically fill customer name list
        {
            try
            {
                dgvKot.DataSource = null;
                dt.Clear();
                dt = objdal.GetDataTable("Select " + param + " from CustomerMaster");
                foreach (DataRow r in dt.Rows)
                    col.Add((string)r["Custname"]);
            }
            catch (Exception ex)
            {
                DataAccessLayer.DataAccessClass.SendExcepToDB(ex);
                MessageBox.Show(ex.ToString());
            }
            finally
            {
            }
        }

        /// <summary>
        /// Reads the first CompanyDtls row into the public company fields; when the table is empty
        /// nothing is assigned and earlier values remain. The logo is loaded only when the image
        /// column holds a byte array longer than 4 bytes.
        /// </summary>
        private void GetCpdtls()
        {
            dt = objdal.GetDataTable("Select * from CompanyDtls");
            DataRow companyRow = BillingSafe.FirstRowOrNull(dt);
            if (companyRow != null)
            {
                RegID = BillingSafe.Text(companyRow, "Regid", "");
                CName = BillingSafe.Text(companyRow, "CName", "");
                Contactno = BillingSafe.Text(companyRow, "Contactno", "");
                Email = BillingSafe.Text(companyRow, "Email", "");
                Caddress = BillingSafe.Text(companyRow, "Caddress", "");
                GSTIN = BillingSafe.Text(companyRow, "GSTIN", "");
                // To load image
                object logoValue = BillingSafe.Value(companyRow, "image");
                if (logoValue is byte[])
                {
                    photo_aray = (byte[])logoValue;
                    if (photo_aray.Length > 4)
                    {
                        // The stream is left open because Image.FromStream needs its source stream
                        // for as long as the image is used.
                        MemoryStream ms = new MemoryStream(photo_aray);
                        pictureBox1.Image = Image.FromStream(ms);
                        // Builds an independent Bitmap from the decoded logo, so it keeps its
                        // pixels even if pictureBox1.Image is later replaced.
                        bitmap = new Bitmap(pictureBox1.Image);
                    }
                }
            }
        }

        /// <summary>
        /// Resets the customer inputs, the selected table and bill number state, reloads the
        /// running-table list and recomputes BillTimeDate from the business-time settings. The
        /// tick's bill-number query and the sales totals use BillTimeDate, so calling this can move
        /// them to a new billing day.
        /// </summary>
        void clearField()
        {
            txtaddress.Text = string.Empty;
            txtCustomerName.Text = string.Empty;
            txtCustomerPhone.Text = string.Empty;
            btnFPNLastClicked = "";          
            BillNo = 0;       

            txtTableNo.Text = string.Empty;
            RunningTable();
            // BillTimeDate comes from SetBusinessTime with the FromTime and ToTime window, so
            // these fields must be loaded before this runs.
            BillTimeDate = objdal.GetBusinessTime(SetBusinessTime, FromTime, ToTime);
        }

        /// <summary>
        /// Returns the whole bill screen to a blank new bill. It clears the order grid and
        /// bill-detail grid, zeroes totals and every payment box, shows the next bill number, hides
        /// the GST panels and selects the first GST slab and bill type.
        /// </summary>
        public void clearAllField()
        {
            // A bound grid is emptied by dropping its DataSource, because Rows.Clear throws
            // InvalidOperationException on a data-bound DataGridView; an unbound grid is cleared
            // row by row.
            if (dgvKot.DataSource != null)
            {
                dgvKot.DataSource = null;
            }
            else
            {
                dgvKot.Rows.Clear();
            }


            // Chained assignment puts "0" into every total and payment field, so later parsing of
            // these boxes always finds a number.
            lblTotQty.Text = lblSubTotal.Text = lblRoundOffValue.Text = lblChangeValue.Text = txtRcvdCash.Text = txtcashdiscount.Text = "0";
            txtRcvdCard.Text = txtRcvdCheque.Text = txtRcvdNEFT.Text = txtRcvdPhonePe.Text = txtRcvdPaytm.Text = txtGooglePay.Text = "0";
            txtRefNo.Text = string.Empty;

            // An empty lookup result becomes "0", so the first bill shows number 1; for example a
            // stored value of "41" shows 42. A non-numeric result makes Convert.ToInt32 throw.
            maxBIllid = clsUti.getvalue(maxidQr);
            if (maxBIllid == "")
            {
                maxBIllid = "0";
            }
            lblBillNo.Text = "";
            lblBillNo.Text = (Convert.ToInt32(maxBIllid) + 1).ToString();          
            cbGstSlab.SelectedIndex = 0;
            txtDisPercent.Text = "0";
            pnlGstSlab.Visible = false;
            pnlGSTAmt.Visible = false;
            // isGst and the hidden GST panels are reset together so the next bill starts without
            // GST.
            isGst = "No";
            lblQty.Text = lblSubTotalBill.Text = lblFinalamt.Text = lblGstAmt.Text = "0";
            dgvbilldtls.Rows.Clear();
            BindMaxBillNo();
            tableno ="";
            // Clears the add-to-waiting-bill mode so items go to a new bill unless that mode is
            // set again.
            AddItemOnBillWhenWaitForPayment ="False";

            cbBIllType.SelectedIndex = 0;
            visibilityBillType();
            fillDgvBillDtls(dgvbilldtls);
        }

        /// <summary>
        /// Turns the button orange before GenerateBill runs; any exception from bill generation is
        /// sent to the database log and shown to the user.
        /// </summary>
        private void btnGenerateBill_Click(object sender, EventArgs e)
        {
            try
            {
                btnGenerateBill.BackColor = Color.Orange;

                    GenerateBill();

            }
            catch (Exception ex)
            {
                DataAccessLayer.DataAccessClass.SendExcepToDB(ex);
                MessageBox.Show(ex.Message);
            }
        }
        /// <summary>
        /// Walks every row of dgvKot, adding the Qty cells into the total quantity and the
        /// Taxableamt cells into the subtotal. A cell that fails to parse counts as 0 through
        /// TryParse. Example: rows with Qty 2 and 1 and Taxableamt 100.5 and 49.256 give a quantity
        /// of 3 and a subtotal of 149.76.
        /// </summary>
        private void sumOfGridColumnForEditableFinalAmt()
        {
            try
            {
                double SumQty = 0, SumAmount = 0, Qty, mrp, Taxableamt;
                for (int i = 0; i < dgvKot.Rows.Count; i++)
                {
                    Qty = 0; Taxableamt = 0; mrp = 0;
                    double.TryParse(Convert.ToString(dgvKot.Rows[i].Cells["Qty"].Value), out Qty);
                    SumQty += Qty;
                    // Both labels are written inside the loop, so when dgvKot has no rows they
                    // keep their previous text rather than dropping to 0.
                    lblTotQty.Text = SumQty.ToString();
                    double.TryParse(Convert.ToString(dgvKot.Rows[i].Cells["mrp"].Value), out mrp);
                    double.TryParse(Convert.ToString(dgvKot.Rows[i].Cells["Taxableamt"].Value), out Taxableamt);
                    SumAmount += Taxableamt;
                    lblSubTotal.Text = Math.Round(SumAmount, 2).ToString();
                }

            }
            catch (Exception ex)
            {
                DataAccessLayer.DataAccessClass.SendExcepToDB(ex);
                MessageBox.Show(ex.Message);
            }
        }
        /// <summary>
        /// Totals dgvKot the same way: quantities from Qty and the subtotal from Taxableamt rounded
        /// to two places, with unparsable cells counted as 0 and labels left untouched when the
        /// grid is empty.
        /// </summary>
        private void sumOfGridColumn()
        {
            try
            {
                double SumQty = 0, SumAmount = 0, Qty, mrp, Taxableamt;
                for (int i = 0; i < dgvKot.Rows.Count; i++)
                {
                    Qty = 0; Taxableamt = 0; mrp = 0;
                    double.TryParse(Convert.ToString(dgvKot.Rows[i].Cells["Qty"].Value), out Qty);
                    SumQty += Qty;
                    lblTotQty.Text = SumQty.ToString();
                    double.TryParse(Convert.ToString(dgvKot.Rows[i].Cells["mrp"].Value), out mrp);
                    double.TryParse(Convert.ToString(dgvKot.Rows[i].Cells["Taxableamt"].Value), out Taxableamt);
                    SumAmount += Taxableamt;
                    lblSubTotal.Text = Math.Round(SumAmount, 2).ToString();
                }

            }
            catch (Exception ex)
            {
                DataAccessLayer.DataAccessClass.SendExcepToDB(ex);
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Passes only digits and control characters such as Backspace; any other key press is
        /// marked handled, which stops the character from reaching the phone box.
        /// </summary>
        private void txtCustomerPhone_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!Char.IsControl(e.KeyChar)
                   && !Char.IsDigit(e.KeyChar))
            {
                e.Handled = true;
            }
        }
        //to get the Total Sales amount.
        private void GetTotalSalesAmt()
        {
            try
            {
                // The query runs only while the running-amount panel is visible, so a hidden panel
                // costs no database call on each timer refresh.
                if (pnlRunnigAmt.Visible)
                {
                    // Sums final amount, paid and due over active bills (Flag 'A') that are not NC
                    // payments and fall on the BillTimeDate day. SQL Server style 103 reads the
                    // date as dd/mm/yyyy, so BillTimeDate.ToString() must produce that layout
                    // under the current culture.
                    string QrBillPaidAmt = "SELECT sum(finalbillamt) AS finalbillamt,sum(Billpaid) as Billpaid,sum(Billdue) AS Billdue FROM bill " +
                                           "where billdate between Convert(datetime,'" + BillTimeDate.ToString() + "',103) and " +
                                          "Convert(datetime,'" + BillTimeDate.ToString() + "',103) AND Flag='A' and PaymentMode<>'NC'";
                    dt.Clear();
                    dt = objdal.GetDataTable(QrBillPaidAmt);
                    var totSales = BillingSafe.FirstRowOrNull(dt);
                    if (totSales != null)
                    {
                        string result;
                        // Each total is written to both its bar label and its main label so the
                        // two panels always agree.
                        lblTotalSaleAmtbar.Text = result = BillingSafe.Text(totSales, "finalbillamt", "0"); lblTotalSalesAmt.Text = result;
                        lblTotalPaidAmtBar.Text = result = BillingSafe.Text(totSales, "Billpaid", "0"); txtTotalSalesPaidAmt.Text = result;
                        lblsalePendingBar.Text = result = BillingSafe.Text(totSales, "Billdue", "0"); txtTotalSalesPendingAmt.Text = result;
                        // An empty total shows 0; otherwise the value is rounded to two places and
                        // written back to both labels, for example 1234.567 becomes 1234.57.
                        if (lblTotalSalesAmt.Text == string.Empty || lblTotalSalesAmt.Text == "")
                            lblTotalSalesAmt.Text = "0";
                        else lblTotalSaleAmtbar.Text = lblTotalSalesAmt.Text = Math.Round(Convert.ToDouble(lblTotalSalesAmt.Text), 2).ToString();

                        if (txtTotalSalesPaidAmt.Text == string.Empty || lblTotalPaidAmtBar.Text == "")
                            txtTotalSalesPaidAmt.Text = "0";
                        else lblTotalPaidAmtBar.Text = txtTotalSalesPaidAmt.Text = Math.Round(Convert.ToDouble(txtTotalSalesPaidAmt.Text), 2).ToString();

                        if (txtTotalSalesPendingAmt.Text == string.Empty || lblsalePendingBar.Text == "")
                            txtTotalSalesPendingAmt.Text = "0";
                        else lblsalePendingBar.Text = txtTotalSalesPendingAmt.Text = Math.Round(Convert.ToDouble(txtTotalSalesPendingAmt.Text), 2).ToString();
                    }
                }
            }
            catch (Exception ex)
            {
                // Errors are logged silently without a dialog because this method runs from the
                // timer, where a message box would come back on every refresh.
                DataAccessLayer.BillingSafe.LogSilent(ex, "BillGeneration.GetTotalSalesAmt");
            }
        }

        /// <summary>
        /// Adds tables PARCEL 1 to PARCEL 5 with GST rate 0 only when no table number contains
        /// PARCEL. If even one such table exists, nothing is added. After a successful batch, the
        /// transfer list and the free and running table lists are reloaded.
        /// </summary>
        private void CheckParcelTable()
        {
            string qr = "SELECT * FROM tableDtls WHERE tableno like'%PARCEL%'";
            dt.Clear();
            dt = objdal.GetDataTable(qr);
            if (dt.Rows.Count == 0)
            {
                for (int i = 1; i <= 5; i++)
                {
                    string insertQr = "Insert into tableDtls (tableno,GstRate) values('PARCEL " + i.ToString() + "',0)";
                    // Each insert is queued as a row so all five run in one InsertUpdateDeleteData
                    // call.
                    dtTransaction.Rows.Add(insertQr);
                }
                int res = 0;
                res = objdal.InsertUpdateDeleteData(dtTransaction);
                if (res > 0)
                {
                    bindTableToTransferKot();
                    FreeTable();
                    RunningTable();
                    dtTransaction.Rows.Clear();
                }

            }
        }

        // billing screne timer lifecycle
        private void StartTimer()
        {
            // An existing timer is only re-enabled, so repeated calls never attach tmr_Tick twice,
            // which would run every refresh twice per interval.
            if (tmr != null)
            {
                tmr.Enabled = true;
                return;
            }

            // With System.Windows.Forms imported, this is the WinForms timer, which raises Tick on
            // the UI thread, so the handler can update labels and grids directly.
            tmr = new Timer();
            tmr.Interval = 500;
            tmr.Tick += tmr_Tick;
            tmr.Enabled = true;
        }

        /// <summary>
        /// Disables the timer, detaches the handler and disposes it, then nulls the field so
        /// StartTimer makes a new one; a second call returns at the null check.
        /// </summary>
        private void StopTimer()
        {
            try
            {
                if (tmr == null) return;
                tmr.Enabled = false;
                tmr.Tick -= tmr_Tick;
                tmr.Dispose();
                tmr = null;
            }
            catch (Exception ex)
            {
                DataAccessLayer.BillingSafe.LogSilent(ex, "BillGeneration.StopTimer");
            }
        }

        /// <summary>
        /// Stopping the timer before the base close handling ensures no tick runs against the
        /// closed form's controls.
        /// </summary>
        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            StopTimer();
            base.OnFormClosed(e);
        }

        // billing screne timer tick
        private void tmr_Tick(object sender, EventArgs e)
        {
            // prevent overlapping runs if a previous tick is still executing
            if (_billingTimerRunning) return;
            // The flag is cleared in the finally block, so a tick that throws never leaves the
            // timer locked out.
            _billingTimerRunning = true;
            try
            {
                try
                {
                    // isnull(Max(Billno),0)+1 gives 1 on a day with no bills and the next number
                    // otherwise, for example 18 when the highest bill that day is 17.
                    maxBillNo = clsUti.getvalue("select isnull(Max(Billno),0)+1 from Bill where Billdate=Convert(datetime,'" + BillTimeDate.ToString() + "',103)");
                    lblMaxBillNo.Text = Convert.ToInt32(maxBillNo).ToString();

                    // run the refresh group only every 4th tick
                    _autoRefreshCounter++;
                    // With four ticks of 500 ms each, the refresh runs about every 2 seconds.
                    if (_autoRefreshCounter >= 4)
                    {
                        _autoRefreshCounter = 0;
                        // This inner try keeps a failed refresh from skipping
                        // SyncMobileKotAndPrint on the same tick.
                        try
                        {
                            RunningTable();
                            FreeTable();
                            GetTotalSalesAmt();
                        }
                        catch (Exception ex1) { LogTimerException(ex1); }
                    }

                    // Runs on every tick, after the bill number and any due refresh.
                    SyncMobileKotAndPrint();
                }
                catch (Exception ex)
                {
                    LogTimerException(ex);
                }
            }
            finally
            {
                _billingTimerRunning = false;
            }
        }

        /// <summary>
        /// Every exception is logged silently, but Program.LogUnhandledException is called at most
        /// once per 5 minutes, so a fault repeating on each tick is not escalated twice a second.
        /// Both calls are wrapped in empty catches so a logging failure cannot escape from the
        /// tick.
        /// </summary>
        private void LogTimerException(Exception ex)
        {
            try { DataAccessLayer.BillingSafe.LogSilent(ex, "BillGeneration.Timer"); } catch { }
            if ((DateTime.Now - _lastTimerWarningAt).TotalMinutes >= 5)
            {
                // The time is stamped before escalating, so the 5-minute window restarts even if
                // the escalation call itself fails.
                _lastTimerWarningAt = DateTime.Now;
                try { Program.LogUnhandledException(ex, "BillGeneration.Timer"); } catch { }
            }
        }
    }
}
