/*
 * Acts as the main window and container for all child screens, with a menu bar built from the
 * current user's rows in UserAccess, MenuMaster and UserMaster. On load it seeds default rows
 * (cash customer, counters, categories, section) and adds a stock day-closing row per active
 * product for the current business day, then starts a one-second timer. The timer refreshes the
 * clock in the "Time" menu item and sends SMS by the configured interval. A submenu click looks up
 * the form name for that menu and creates it by reflection. Closing runs a database backup first
 * and then passes shutdown to Program.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Diagnostics;
using System.IO.Compression;
using System.Reflection;
using DataAccessLayer;
using System.Drawing;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;
using System.Data.OleDb;
using CrystalDecisions.Windows.Forms;

namespace HotelAndBar_V1
{
    public partial class MainForm : Form
    {
        private static string CurrentAppVersionText
        {
            get
            {
                Version version = System.Reflection.Assembly.GetExecutingAssembly().GetName().Version;
                return version == null ? "1.0.0.0" : version.ToString();
            }
        }

        public MainForm()
        {
            // Field initializers run before this body, so objdal already exists here.
            // InitializeComponent sets no Text, so this title survives it, and Load later appends
            // the user, counter, machine and the GetExpDate value.
            this.Text = "TableFlow Billing - " + objdal.CName + " - [" + DataAccessClass._startdt.Year.ToString() + "-" + DataAccessClass._enddt.Year.ToString() + "]";
            InitializeComponent();
        }


        #region Declaration
        /// <summary>
        /// One data access object serves every query in the form; Load reuses its dtTransaction
        /// batch table across several seeding steps.
        /// </summary>
        DataAccessClass objdal = new DataAccessClass();
        CommonUtility objCU = new CommonUtility();
        /// <summary>
        /// Shared by Load and ChildClick and replaced by each GetDataTable result, so a Rows.Clear
        /// call only empties the table about to be discarded.
        /// </summary>
        DataTable dt = new DataTable();
        DataTable MainMnudt = new DataTable();
        DataTable SubMenudt = new DataTable();
        /// <summary>
        /// Shared SQL text buffer; each step overwrites it before use.
        /// </summary>
        string str = "";
        string StrQr = "";
        int Eid = 0;
        /// <summary>
        /// Set once the backup step has passed, so the next FormClosing pass returns at once
        /// instead of asking and backing up again.
        /// </summary>
        bool _closeAfterBackup = false;
        private readonly DatabaseBackupService _backupService = new DatabaseBackupService();
        public bool IsMsg;
        string maxid;
        int ParentId = 0;
        ReportDocument rd = new ReportDocument();
        /// <summary>
        /// Last child form opened by F3, F4 or the admin path; those paths close it before opening
        /// the next one.
        /// </summary>
        Form oldForm;
        private Timer tmr = null;
        /// <summary>
        /// Re-entry guard for tmr_Tick, cleared in its finally block.
        /// </summary>
        private bool _mainTimerRunning = false;
        string CatName;
        /// <summary>
        /// Read once in Load from SMSConfig and compared as exact text: "YEAR", "MONTH", "DAY",
        /// "HOURS" or "3 TIMES A DAY".
        /// </summary>
        string SMSInterval = "";
        string FYearId, UserId, Count;
        double BillCount;
        /// <summary>
        /// Company image bytes filled by bindCpName; stays null when CompanyDtls has no row or no
        /// image.
        /// </summary>
        Byte[] photo_aray;
        string FromTime, ToTime, SetBusinessTime;
        MenuStrip MnuStrip;
        /// <summary>
        /// Holds the top-level item being built during menu creation. After mainmenu finishes it
        /// points at the "Time" item, which is the item tmr_Tick rewrites.
        /// </summary>
        ToolStripMenuItem MnuStripItem;
        ToolStripMenuItem _updateNowMenuItem;
#endregion

#region ==========Timer==========
        /// <summary>
        /// Reuses an existing timer and only restarts it if stopped. Otherwise it builds a Windows
        /// Forms timer at 1000 ms, whose Tick runs on the UI thread, so the handler can change menu
        /// items directly.
        /// </summary>
        private void StartTimer()
        {
            if (tmr != null)
            {
                if (!tmr.Enabled)
                    tmr.Start();
            }
            else
            {
                tmr = new Timer();
                tmr.Interval = 1000;
                tmr.Tick += new EventHandler(tmr_Tick);
                tmr.Start();
            }
        }
        /// <summary>
        /// Stops, unhooks and disposes the timer and sets the field to null, so a later StartTimer
        /// builds a fresh one; errors are logged, not thrown.
        /// </summary>
        private void StopTimer()
        {
            try
            {
                if (tmr == null) return;
                tmr.Stop();
                tmr.Tick -= new EventHandler(tmr_Tick);
                tmr.Dispose();
                tmr = null;
            }
            catch (Exception ex)
            {
                BillingErrorLogger.Log(ex, "MainForm.StopTimer");
            }
        }
        /// <summary>
        /// One tick updates the clock and then checks both SMS schedules. The flag makes a tick
        /// return at once if an earlier tick has not finished, which can happen only if work inside
        /// the handler pumps messages.
        /// </summary>
        void tmr_Tick(object sender, EventArgs e)
        {
            if (_mainTimerRunning) return;
            _mainTimerRunning = true;
            try
            {
                try
                {
                    if (MnuStripItem != null)
                    {
                        MnuStripItem.Alignment = ToolStripItemAlignment.Right;
                        MnuStripItem.Font = new Font(FontFamily.GenericSansSerif, 12, FontStyle.Bold);
                        // Writes the date as dd/MM/yyyy, two spaces, then the time on a 12-hour
                        // clock with seconds and AM/PM, so the text changes every second.
                        MnuStripItem.Text = System.DateTime.Now.ToString("dd/MM/yyyy") + "  " + System.DateTime.Now.ToString("hh:mm:ss tt");
                    }

                    // Hourly sending fires from the first tick in minute 59 of each hour, and only
                    // when SMSInterval is "HOURS".
                    if (System.DateTime.Now.Minute == 59)
                    {
                        // The key "yyyyMMddHH" is unique per hour. It is stored before the API
                        // check, so in minute 59 only the first tick checks, even when that check
                        // fails or the interval is not "HOURS".
                        if (smsLastCheckedHour != System.DateTime.Now.ToString("yyyyMMddHH"))
                        {
                            smsLastCheckedHour = System.DateTime.Now.ToString("yyyyMMddHH");
                            if (objdal.CheckSmsApi() == true)
                            {
                                if (SMSInterval == "HOURS")
                                {
                                    objdal.SendSMS();
                                }
                            }
                        }
                    }

                    // The rest of the tick handles the three fixed daily slots.
                    if (SMSInterval == "3 TIMES A DAY")
                    {
                        string currentDate = System.DateTime.Now.ToString("yyyy-MM-dd");
                        int currentHour = System.DateTime.Now.Hour;
                        int currentMinute = System.DateTime.Now.Minute;
                        // Sends happen only in a slot minute (:00 or :30), whichever of its seconds
                        // a tick lands in. Any other minute clears the flag, so the next slot is
                        // allowed again. Two ticks in the same slot minute send only once.
                        if (currentMinute != 0 && currentMinute != 30)
                        {
                            smsAlreadySentThisSecond = false;
                            // This return leaves the whole tick. Any code added after this block
                            // would be skipped outside the slot minutes.
                            return;
                        }
                        if (smsAlreadySentThisSecond)
                        {
                            return;
                        }
                        // On the first slot check of a new date, the count and the list of used
                        // slots start again from empty.
                        if (smsLastSentDate != currentDate)
                        {
                            smsSentCountToday = 0;
                            smsLastSentDate = currentDate;
                            smsLastSentTimeSlot = "";
                        }
                        if (smsSentCountToday >= 6)
                        {
                            return;
                        }
                        // Only 11:30, 16:00 and 23:00 are slots. Other :00 or :30 minutes, such as
                        // 12:00 or 16:30, leave timeSlot empty and return here.
                        string timeSlot = "";
                        if (currentHour == 11 && currentMinute == 30) timeSlot = "11:30";
                        else if (currentHour == 16 && currentMinute == 0) timeSlot = "16:00";
                        else if (currentHour == 23 && currentMinute == 0) timeSlot = "23:00";
                        if (timeSlot == "")
                        {
                            return;
                        }
                        // Used slots are kept as a comma list. Example: the first tick at 16:00
                        // with "11:30," stored passes, sends, and stores "11:30,16:00,"; the next
                        // tick in that minute stops at the flag check above.
                        if (smsLastSentTimeSlot.Contains(timeSlot))
                        {
                            return;
                        }
                        // If the API check fails, neither the flag nor the slot is recorded, so
                        // each later tick in the same minute checks again.
                        if (objdal.CheckSmsApi() == true)
                        {
                            smsAlreadySentThisSecond = true;
                            objdal.SendSMS();
                            smsSentCountToday++;
                            smsLastSentTimeSlot += timeSlot + ",";
                        }
                    }
                }
                catch (Exception ex)
                {
                    // The outer finally still clears the re-entry flag after a logged error, so
                    // the next tick runs normally.
                    Program.LogUnhandledException(ex, "MainForm.Timer");
                }
            }
            finally
            {
                _mainTimerRunning = false;
            }
        }
#endregion

#region #################### Form Load Event #####################

        /// <summary>
        /// Startup is ordered: seed rows, build the menu, read the SMS interval and start the
        /// timer, send a startup SMS, seed further defaults, set the title, apply the company
        /// background, then write stock day-closing rows. Any exception ends the remaining steps
        /// and shows its message.
        /// </summary>
        private void MainForm_Load(object sender, EventArgs e)
        {
            try
            {
                

                // Called before any step below adds statements to objdal.dtTransaction.
                objdal.CreateDtTransation();
                
                FYearId = objdal.FYearId;
                UserId = objdal.UserId;
                StrQr = "Select * from CustomerMaster";
                dt.Rows.Clear();
                dt = objdal.GetDataTable(StrQr);
                // Seeds the cash customer only when CustomerMaster is empty.
                if (!(dt.Rows.Count > 0))
                {
                    str = "Insert into CustomerMaster(custName,contNo,UserId)values('CASH MEMO','0000000000','" + this.UserId + "')";
                    objdal.dtTransaction.Rows.Add(new object[] { str });

                    // The opening row takes max(CustId), so it must run after the customer insert
                    // in the same batch to attach to that customer.
                    str = "Insert into CustomerOpening(Custid,OpeningBal,OpenBal,FYearId,UserId)values((select max(CustId)  from CustomerMaster),'0','0','" + objdal.FYearId + "','" + objdal.UserId + "')";
                    objdal.dtTransaction.Rows.Add(new object[] { str });
                    objdal.InsertUpdateDeleteData(objdal.dtTransaction);
                }
                // The menu is built before the timer starts, so the first tick already finds the
                // "Time" item.
                mainmenu();
                SMSInterval = objCU.getvalue("select SmsInterval from SMSConfig");
                StartTimer();
                // These intervals send once at startup; "3 TIMES A DAY" sends only from the timer
                // slots.
                if (SMSInterval == "YEAR" || SMSInterval == "MONTH" || SMSInterval == "DAY" || SMSInterval == "HOURS")
                {
                    if (objdal.CheckSmsApi() == true)
                    {
                        objdal.SendSMS();
                    }
                }


                Count = objCU.getvalue("select Isnull(count(billid),0) from bill where ispaid='1'");
                BillCount = Convert.ToDouble(Count) % 50;
                if (BillCount == 0)
                {

                }
                
                


                // An empty result from getvalue is treated as "no row", which triggers the default
                // counter insert.
                string CounterFlag = objCU.getvalue("Select * from CounterMaster");
                if (CounterFlag == string.Empty)
                {
                    str = "insert into CounterMaster(CounterNo,Flag)values('No-1','A')";
                    objdal.dtTransaction.Rows.Add(new object[] { str });
                    objdal.InsertUpdateDeleteData(objdal.dtTransaction);
                    
                } // chk if code exists or not
                
                string BillCounterFlag = objCU.getvalue("Select * from BillCounterMaster");
                if (BillCounterFlag == string.Empty)
                {
                    str = "insert into BillCounterMaster(BillCounterNo,Flag)values('No-1','A')";
                    objdal.dtTransaction.Rows.Add(new object[] { str });
                    objdal.InsertUpdateDeleteData(objdal.dtTransaction);
                
                } // chk if code exists or not

                // Products without a counter are given the lowest CounterId and its CounterNo.
                // This runs after the seeding above, so at least one counter exists.
                str = "UPDATE Productdtls SET CounterId=(SELECT MIN(CounterId) FROM CounterMaster) , CounterName=(SELECT CounterNo FROM CounterMaster WHERE CounterId=(SELECT MIN(CounterId) FROM CounterMaster)) WHERE GoodsCode IN (SELECT GoodsCode FROM ProductDtls where CounterId IS NULL or counterName IS NULL )";
                objdal.InsertUpdateDeleteData(str);

                // Ensures the categories "Bar" and "Restaurant" exist, each checked and inserted
                // separately.
                StrQr = "Select * from CategoryMaster WHERE CatName='Bar'";
                dt.Rows.Clear();
                dt = objdal.GetDataTable(StrQr);
                if (!(dt.Rows.Count > 0))
                {
                    str = "insert into CategoryMaster(CatName)values('Bar')";
                    objdal.InsertUpdateDeleteData(str);
                }

                StrQr = "Select * from CategoryMaster WHERE CatName='Restaurant'";
                dt.Rows.Clear();
                dt = objdal.GetDataTable(StrQr);
                if (!(dt.Rows.Count > 0))
                {
                    str = "insert into CategoryMaster(CatName)values('Restaurant')";
                    objdal.InsertUpdateDeleteData(str);
                }
                
                objdal.UpdaterUserIdAndDateTime();
                str = " SELECT UserName FROM UserMaster WHERE UserId=" + DataAccessClass._UserId;
                // Appends the user name, the bill counter from Login, the machine name and the
                // GetExpDate value to the title set in the constructor.
                this.Text = this.Text + " User : " + objCU.getvalue(str) + " , Bill Counter No : " + Login.counterno + " , PC : " + System.Environment.MachineName+" -H "+objdal.GetExpDate();
                // Must run before the image check below, because it is what fills photo_aray.
                bindCpName();
                // Blobs of four bytes or fewer are skipped. Bytes that are not a valid image make
                // the Bitmap constructor throw, and the catch at the end of Load handles that.
                if (photo_aray != null && photo_aray.Length > 4)
                {
                    MemoryStream ms = new MemoryStream(photo_aray);
                    Bitmap bt = new Bitmap(ms);


                    //---AS BACKGROUND---
                    this.BackgroundImage = bt;
                    this.BackgroundImageLayout = ImageLayout.Stretch;
                    //---------
                }
                // Tables without a section are moved to section 1, and the step below creates
                // section 1 ("NA") when SectionDtls is empty, so those tables refer to an existing
                // section.
                str = "update Tabledtls set SecNo=1 where  SecNo IS NULL or SecNo=0";
                objdal.InsertUpdateDeleteData(str);

                string IsSecAva = objCU.getvalue("Select * from SectionDtls");
                if (IsSecAva == string.Empty)
                {
                    // SQL style 103 reads the text as dd/mm/yyyy, so the date is written in that
                    // order whatever the current culture.
                    str = "insert into SectionDtls(secNo,SecName,transDt,FyearID,UserId)values('1','NA',convert(date,'" + System.DateTime.Now.ToString("dd/MM/yyyy", CultureInfo.InvariantCulture) + "',103),'" + FYearId + "','" + UserId + "')";
                    objdal.dtTransaction.Rows.Add(new object[] { str });
                    objdal.InsertUpdateDeleteData(objdal.dtTransaction);
                } // chk if code exists or not

                #region Entry if No data for Today 

                // Business time settings come from the first BillConfig row of the current
                // financial year. With no row, the three fields keep their earlier values, which
                // are null on first load, and go to GetBusinessTime as they are.
                str = "select * from BillConfig where FyearID=" + FYearId + "";
                dt = objdal.GetDataTable(str);
                if (dt.Rows.Count > 0)
                {
                    SetBusinessTime = Convert.ToString(dt.Rows[0]["SetBusinessTime"]);
                    FromTime = Convert.ToString(dt.Rows[0]["FromTime"]);
                    ToTime = Convert.ToString(dt.Rows[0]["ToTime"]);
                }
                DateTime BusinessDayStartTime = objdal.GetBusinessTime(SetBusinessTime, FromTime, ToTime);

                // All inserts are joined into one SQL string and sent in a single call; an empty
                // string means every product already has a row for this business day.
                string stockInsertSql = "";
                str = "select * from ProductDtls where Flag='A'";
                DataTable dtprod = objdal.GetDataTable(str);
                // For each active product, the latest row by SDid for its ItemCode decides the
                // action. If that row's date is not the business day, it is carried forward:
                // previous Closing 12 gives OpeningBal 12, Received 0, Sale 0, Closing 12.
                foreach (DataRow drItem in dtprod.Rows)
                {
                    // Values are passed through SqlLiteral so quotes inside codes keep the
                    // statement text valid.
                    str = "select * from StockDayClosing where ItemCode='" + SqlLiteral(drItem["ItemCode"]) + "' and SDid=(Select Max(SDid) from StockDayClosing where ItemCode='" + SqlLiteral(drItem["ItemCode"]) + "')";
                    DataTable dtStockDay = objdal.GetDataTable(str);
                    if (dtStockDay.Rows.Count > 0)
                    {
                        DateTime TransDate = Convert.ToDateTime(dtStockDay.Rows[0]["TransDt"]);
                        // Compares only the date part with the business day.
                        if (TransDate.Date != BusinessDayStartTime.Date)
                        {
                            // TransDt is the business day, the date the check above compares with.
                            stockInsertSql += " Insert into StockDayClosing (GoodsCode,ItemCode,OpeningBal,Received,Sale,Closing,TransDt,FyearId,UserId) values ('" + SqlLiteral(drItem["GoodsCode"]) + "','" + SqlLiteral(dtStockDay.Rows[0]["Itemcode"]) + "','" + SqlLiteral(dtStockDay.Rows[0]["Closing"]) + "','" + 0 + "','" + 0 + "','" + SqlLiteral(dtStockDay.Rows[0]["Closing"]) + "',convert(date,'" + BusinessDayStartTime.ToString("dd/MM/yyyy", CultureInfo.InvariantCulture) + "',103),'" + FYearId + "','" + UserId + "') ";
                        }
                    }
                    else
                    {
                        // A product with no row at all starts with every quantity at zero on the
                        // business day.
                        stockInsertSql += " Insert into StockDayClosing (GoodsCode,ItemCode,OpeningBal,Received,Sale,Closing,TransDt,FyearId,UserId) values ('" + SqlLiteral(drItem["GoodsCode"]) + "','" + SqlLiteral(drItem["Itemcode"]) + "','" + 0 + "','" + 0 + "','" + 0 + "','" + 0 + "',convert(date,'" + BusinessDayStartTime.ToString("dd/MM/yyyy", CultureInfo.InvariantCulture) + "',103),'" + FYearId + "','" + UserId + "') ";
                    }
                }
                if (stockInsertSql != string.Empty)
                {
                    if (objdal.InsertUpdateDeleteData(stockInsertSql) > 0)
                    {
                    }
                }
                #endregion

                #region Entry if No data for Today - By Counter

                // Same carry-forward as above, kept separately in StockDayClosingCounter with the
                // same rules and the same business date.
                string counterStockInsertSql = "";
                str = "select * from ProductDtls where Flag='A'";
                DataTable dtprodCounter = objdal.GetDataTable(str);
                foreach (DataRow drItem in dtprodCounter.Rows)
                {
                    str = "select * from StockDayClosingCounter where ItemCode='" + SqlLiteral(drItem["ItemCode"]) + "' and SDid=(Select Max(SDid) from StockDayClosingCounter where ItemCode='" + SqlLiteral(drItem["ItemCode"]) + "')";
                    DataTable dtStockDay = objdal.GetDataTable(str);
                    if (dtStockDay.Rows.Count > 0)
                    {
                        DateTime TransDate = Convert.ToDateTime(dtStockDay.Rows[0]["TransDt"]);
                        if (TransDate.Date != BusinessDayStartTime.Date)
                        {
                            counterStockInsertSql += " Insert into StockDayClosingCounter (GoodsCode,ItemCode,OpeningBal,Received,Sale,Closing,TransDt,FyearId,UserId) values ('" + SqlLiteral(drItem["GoodsCode"]) + "','" + SqlLiteral(dtStockDay.Rows[0]["Itemcode"]) + "','" + SqlLiteral(dtStockDay.Rows[0]["Closing"]) + "','" + 0 + "','" + 0 + "','" + SqlLiteral(dtStockDay.Rows[0]["Closing"]) + "',convert(date,'" + BusinessDayStartTime.ToString("dd/MM/yyyy", CultureInfo.InvariantCulture) + "',103),'" + FYearId + "','" + UserId + "') ";
                        }
                    }
                    else
                    {
                        counterStockInsertSql += " Insert into StockDayClosingCounter (GoodsCode,ItemCode,OpeningBal,Received,Sale,Closing,TransDt,FyearId,UserId) values ('" + SqlLiteral(drItem["GoodsCode"]) + "','" + SqlLiteral(drItem["Itemcode"]) + "','" + 0 + "','" + 0 + "','" + 0 + "','" + 0 + "',convert(date,'" + BusinessDayStartTime.ToString("dd/MM/yyyy", CultureInfo.InvariantCulture) + "',103),'" + FYearId + "','" + UserId + "') ";
                    }
                }
                if (counterStockInsertSql != string.Empty)
                {
                    if (objdal.InsertUpdateDeleteData(counterStockInsertSql) > 0)
                    {
                    }
                }
                #endregion
            }
            catch (Exception ex)
            {
                // The error is logged locally, sent to the database and shown; steps after the
                // failing one do not run.
                BillingErrorLogger.Log(ex, "MainForm.Load");
                DataAccessClass.SendExcepToDB(ex);
                MessageBox.Show(ex.Message);
            }
            
        }

        /// <summary>
        /// Converts any value to text and doubles each single quote for use inside a quoted SQL
        /// literal: "it's" becomes "it''s". DBNull and null become an empty string.
        /// </summary>
        private static string SqlLiteral(object value)
        {
            return Convert.ToString(value).Replace("'", "''");
        }

        /// <summary>
        /// Reads only the first CompanyDtls row; a DBNull image leaves photo_aray unchanged. Errors
        /// are logged and not shown.
        /// </summary>
        private void bindCpName()
        {
            try
            {
                DataTable dt = objdal.GetDataTable("select * from CompanyDtls");
                 if(dt!=null && dt.Rows.Count>0 && dt.Rows[0]["Image"] != DBNull.Value )
                {
                    photo_aray = (byte[])dt.Rows[0]["Image"];
                }
            }
            catch (Exception ex)
            {
                BillingErrorLogger.Log(ex, "MainForm.bindCpName");
                DataAccessClass.SendExcepToDB(ex);
            }
           
        }

        #endregion

        #region ############## User Defined Function ##############

        /// <summary>
        /// Loads all access rows for the user, parents and children together. A row with Parentid
        /// "0" starts a new item; any other row works on whichever item MnuStripItem already holds.
        /// When rows exist, the items of the previous main menu strip are cleared and it is hidden.
        /// </summary>
        public void mainmenu(int MenuCount)
        {
            try
            {
                MnuStrip = null;
                MnuStripItem = null;
                IsMdiContainer = true;
                MnuStrip = new MenuStrip();
                MnuStrip.AllowItemReorder = true;
                this.Controls.Add(MnuStrip);
                MainMnudt = objdal.GetDataTable("Select * from UserAccess UA inner join UserMaster UM on UM.Userid=UA.Userid Inner Join MenuMaster MM on MM.Menuid =UA.Menuid where UA.Userid='" + UserId + "' AND access='Yes' ");
               
                foreach (DataRow dr in MainMnudt.Rows)
                {   
                   
                    if (dr["Parentid"].ToString() == "0")
                    {
                        
                        MnuStripItem = new ToolStripMenuItem(dr["ManuName"].ToString());
                    }
                    SubMenu(MnuStripItem, dr["Menuid"].ToString());
                    MnuStrip.Items.Add(MnuStripItem);
                }
                if (MainMnudt.Rows.Count > 0)
                {
                    if (MainMenuStrip.Items.Count > 0)
                    {
                        MainMenuStrip.Items.Clear();
                        MainMenuStrip.Visible = false;
                    }
                }
                // The fixed items follow the database items, and "Time" is the last value given to
                // MnuStripItem, which the timer relies on.
                MnuStripItem = new ToolStripMenuItem("Time");
                MnuStrip.Items.Add(MnuStripItem);
                ToolStripMenuItem barStockVizItem = new ToolStripMenuItem("Visual Bar Stock");
                barStockVizItem.Click += (s, e) => {BarStockVisualizer vForm = new BarStockVisualizer(); vForm.Show(); };
                MnuStrip.Items.Add(barStockVizItem);
                
                ToolStripMenuItem diagnosticsItem = new ToolStripMenuItem("Support Diagnostics");
                diagnosticsItem.Click += (s, e) => ShowSupportDiagnostics();
                MnuStrip.Items.Add(diagnosticsItem);
                AddUpdateNowMenuItem();
                
                MainMenuStrip = MnuStrip;
            }
            catch (Exception ex)
            {
                BillingErrorLogger.Log(ex, "MainForm.mainmenu(MenuCount)");
                DataAccessClass.SendExcepToDB(ex);
            }
        }

        /// <summary>
        /// Builds the menu bar from the user's top-level menus (Parentid '0', access 'Yes'), each
        /// filled with its children by SubMenu. It then adds the fixed Time, Visual Bar Stock,
        /// Support Diagnostics and Update Now items.
        /// </summary>
        public void mainmenu()
        {
            try
            {
                MnuStrip = null;
                MnuStripItem = null;
                IsMdiContainer = true;
                MnuStrip = new MenuStrip();
                MnuStrip.AllowItemReorder = true;
                this.Controls.Add(MnuStrip);
                MainMnudt = objdal.GetDataTable("Select MM.* from UserAccess UA inner join UserMaster UM on UM.Userid=UA.Userid Inner Join MenuMaster MM on MM.Menuid =UA.Menuid where UA.Userid='" + UserId + "' And Parentid='0' AND access='Yes' ");
                foreach (DataRow dr in MainMnudt.Rows)
                {
                    MnuStripItem = new ToolStripMenuItem(dr["ManuName"].ToString());
                    SubMenu(MnuStripItem, dr["Menuid"].ToString());
                    MnuStrip.Items.Add(MnuStripItem);

                }

                // Must stay the last value assigned to MnuStripItem, because tmr_Tick writes the
                // clock into whatever item this field holds.
                MnuStripItem = new ToolStripMenuItem("Time");
                MnuStrip.Items.Add(MnuStripItem);
                ToolStripMenuItem barStockVizItem = new ToolStripMenuItem("Visual Bar Stock");
                barStockVizItem.Click += (s, e) => {BarStockVisualizer vForm = new BarStockVisualizer(); vForm.Show(); };
                MnuStrip.Items.Add(barStockVizItem);
                
                ToolStripMenuItem diagnosticsItem = new ToolStripMenuItem("Support Diagnostics");
                diagnosticsItem.Click += (s, e) => ShowSupportDiagnostics();
                MnuStrip.Items.Add(diagnosticsItem);
                AddUpdateNowMenuItem();
                
              
                // Marks this strip as the form's main menu, which Windows Forms uses when merging
                // menus of child forms.
                MainMenuStrip = MnuStrip;
               

            }
            catch (Exception ex)
            {
                BillingErrorLogger.Log(ex, "MainForm.mainmenu");
                DataAccessClass.SendExcepToDB(ex);
            }
        }

        private void AddUpdateNowMenuItem()
        {
            _updateNowMenuItem = new ToolStripMenuItem("Update Now - v" + CurrentAppVersionText);
            _updateNowMenuItem.Alignment = ToolStripItemAlignment.Right;
            _updateNowMenuItem.Font = new Font(FontFamily.GenericSansSerif, 9, FontStyle.Bold);
            _updateNowMenuItem.Click += (s, e) =>
            {
                try
                {
                    using (OtaUpdateForm updateForm = new OtaUpdateForm())
                    {
                        updateForm.ShowDialog(this);
                    }
                }
                catch (Exception ex)
                {
                    BillingErrorLogger.Log(ex, "MainForm.UpdateNow");
                    MessageBox.Show(this, "Unable to open TableFlow Offline update screen. Please check diagnostics.", "TableFlow Offline Update", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            };
            MnuStrip.Items.Add(_updateNowMenuItem);
        }

        /// <summary>
        /// Adds one level of children under mnu, using the Menuid passed as submenu as the Parentid
        /// to match. It is not recursive, so deeper menus are not loaded. Each child routes its
        /// click to ChildClick, and a null mnu adds nothing.
        /// </summary>
        public void SubMenu(ToolStripMenuItem mnu, string submenu)
        {
            try
            {

                if (mnu == null) return;
                // In mainmenu() this is the same item as mnu, so top-level items get 10 pt text
                // and children 9 pt.
                if (MnuStripItem != null) MnuStripItem.Font = new Font(FontFamily.GenericSansSerif, 10);
                string sb = "Select MM.* from UserAccess UA inner join UserMaster UM on UM.Userid=UA.Userid Inner Join MenuMaster MM on MM.Menuid =UA.Menuid where UA.Userid='" + UserId + "' And Parentid=N'" + submenu + "' AND access='Yes' ";
                DataTable SubMenudt = objdal.GetDataTable(sb);
                foreach (DataRow DR in SubMenudt.Rows)
                {
                    ToolStripMenuItem subMenu = new ToolStripMenuItem(DR["manuname"].ToString(),
  null, new EventHandler(ChildClick));
                    mnu.DropDownItems.Add(subMenu);
                    subMenu.Font = new Font(FontFamily.GenericSansSerif, 9);
                }
            }
            catch (Exception ex)
            {
                BillingErrorLogger.Log(ex, "MainForm.SubMenu");
                DataAccessClass.SendExcepToDB(ex);
            }
        }

        /// <summary>
        /// The clicked item's text (ToolStripItem.ToString returns Text) is looked up by name among
        /// the user's menus with access 'Yes'. No match logs a message and does nothing.
        /// </summary>
        private void ChildClick(object sender, EventArgs e)
        {
            try
            {
                str = "Select ManuName,Formname from UserAccess UA inner join UserMaster UM on UM.Userid=UA.Userid Inner Join MenuMaster MM on MM.Menuid =UA.Menuid where UA.Userid='" + UserId + "' and Manuname=N'" + sender.ToString().Replace("'", "''") + "' AND access='Yes'";
                dt = objdal.GetDataTable(str);
                if (dt == null || dt.Rows.Count == 0)
                {
                    BillingErrorLogger.LogMessage("No menu access row found for " + Convert.ToString(sender), "MainForm.ChildClick");
                    return;
                }
                int formOpened = 0;
                // The LOGOUT confirmation defaults to No. After a passed backup, _closeAfterBackup
                // makes FormClosing skip its own prompt and backup.
                if (Convert.ToString(dt.Rows[0]["ManuName"]) == "LOGOUT")
                {
                    if ((MessageBox.Show("Are you sure you want to close?", "Close", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk , MessageBoxDefaultButton.Button2).ToString()) == "Yes")
                    {
                        if (RunBackupBeforeClose())
                        {
                            _closeAfterBackup = true;
                            this.Close();
                        }


                        Count = objCU.getvalue("select Isnull(count(billid),0) from bill where ispaid='1'");
                        BillCount = Convert.ToDouble(Count) % 50;
                        if (BillCount == 0)
                        {
                           
                        }
                    }
                        else
                        {
                        }
                }
                // Scans the running executable for types whose direct base type is Form and whose
                // simple name equals Formname. A form derived from another custom form does not
                // match.
                Assembly exeAssembly = Assembly.LoadFile(Application.ExecutablePath);
                foreach (DataRow DR in dt.Rows)
                {
                    foreach (Type formType in exeAssembly.GetTypes())
                    {
                        if (formType.BaseType == typeof(Form))
                        {
                            if (formType.Name == DR["Formname"].ToString())
                            {

                                // These three forms open only after the AdminPermission dialog
                                // leaves its static Permission at "Yes". It is reset to "No"
                                // before and after, so one approval never carries over to a later
                                // click.
                                if (formType.Name == "UserMaster" || formType.Name == "UserAccess" || formType.Name == "FunctionMaster")
                                {
                                    AdminPermission.Permission = "No";
                                    if (oldForm != null) oldForm.Close();
                                    AdminPermission ap = new AdminPermission(formType.Name);
                                    DialogResult DL = ap.ShowDialog();
                                    if (DL == DialogResult.OK)
                                    {

                                    }
                                    ap.Dispose();
                                    if (AdminPermission.Permission == "Yes")
                                    {
                                        // Creates the form by full type name with its
                                        // parameterless constructor; a null result throws and is
                                        // caught below.
                                        Form frm = (Form)exeAssembly.CreateInstance(formType.ToString());
                                        if (frm == null)
                                            throw new InvalidOperationException("Could not create form " + formType.ToString());
                                        // All open child forms are closed first, so only the new
                                        // form remains, shown maximized inside this window.
                                        foreach (Form Chl in this.MdiChildren)
                                        {
                                            Chl.Close();
                                        }
                                        frm.MdiParent = this;
                                        frm.WindowState = FormWindowState.Maximized;
                                        Form fo = new Form();
                                        if (formType.Name == "UserMaster")
                                        {
                                            fo = new UserMaster();
                                        }
                                        else if (formType.Name == "UserAccess")
                                        {
                                            fo = new UserAccess();
                                        }
                                        else if (formType.Name == "FunctionMaster")
                                        {
                                            fo = new FunctionMaster();
                                        }
                                        // oldForm is shared with the F3 and F4 shortcuts, which
                                        // close whatever it points to: the form shown here.
                                        fo.Dispose();
                                        oldForm = frm;
                                        frm.Show();
                                        formOpened = 1;
                                        AdminPermission.Permission = "No";
                                        break;
                                    }

                                }
                                else
                                {
                                    Form frm = (Form)exeAssembly.CreateInstance(formType.ToString());
                                    if (frm == null)
                                        throw new InvalidOperationException("Could not create form " + formType.ToString());
                                    // Same as the admin path without the permission step; this
                                    // form is not stored in oldForm.
                                    foreach (Form Chl in this.MdiChildren)
                                    {
                                        Chl.Close();
                                    }
                                    frm.MdiParent = this;
                                    frm.WindowState = FormWindowState.Maximized;
                                    frm.Show();
                                    formOpened = 1;
                                    break;
                                }
                            }
                        }
                    }
                    // formOpened is set once a form opens, so only the first matching row is used.
                    if (formOpened == 1)
                    {
                        break;
                    }
                }
            }
            catch (Exception ex)
            {
                BillingErrorLogger.Log(ex, "MainForm.ChildClick");
                DataAccessClass.SendExcepToDB(ex);
            }
        }

        /// <summary>
        /// Collects the active child form's type name and a database probe result. These go with
        /// the user id and financial year span to BillingErrorLogger, which returns the file path;
        /// the path is copied to the clipboard and shown.
        /// </summary>
        private void ShowSupportDiagnostics()
        {
            try
            {
                string activeForm = "";
                // Falls back to "MainForm" when no child is active and to "Unknown" if reading it
                // throws.
                try { activeForm = this.ActiveMdiChild != null ? this.ActiveMdiChild.GetType().Name : "MainForm"; } catch { activeForm = "Unknown"; }
                string dbStatus = "Unknown";
                try
                {
                    dbStatus = string.IsNullOrWhiteSpace(objCU.getvalue("select top 1 CName from CompanyDtls")) ? "Connected, company row empty" : "Connected";
                }
                catch (Exception dbEx)
                {
                    dbStatus = "Failed: " + dbEx.Message;
                }
                string diagnosticsFile = BillingErrorLogger.WriteSupportDiagnostics(Convert.ToString(DataAccessClass._UserId), Convert.ToString(DataAccessClass._startdt.Year) + "-" + Convert.ToString(DataAccessClass._enddt.Year), activeForm, dbStatus);
                // Clipboard errors are ignored, so the message still appears with the path.
                try { Clipboard.SetText(diagnosticsFile); } catch { }
                MessageBox.Show("Support diagnostics saved here:\n\n" + diagnosticsFile + "\n\nThe path has been copied to clipboard.", "Support Diagnostics", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            catch (Exception ex)
            {
                BillingErrorLogger.Log(ex, "MainForm.ShowSupportDiagnostics");
                DataAccessClass.SendExcepToDB(ex);
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Starts calc.exe from a fixed System32 path; if starting fails, the error is sent to the
        /// database and a short message is shown.
        /// </summary>
        private void calculatorToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                Process ps = null;
                if (ps == null)
                {
                    ps = new Process();
                    ps.StartInfo.FileName = "C:/Windows/System32/calc.exe";
                    ps.Start();
                }
                else
                {
                    ps.Close();
                    ps.Dispose();
                }
            }
            catch (Exception ex)
            {
                DataAccessClass.SendExcepToDB(ex);
                MessageBox.Show("No Calculator Found !");
            }
        }//calculator

        /// <summary>
        /// Same as the calculator item, for notepad.exe.
        /// </summary>
        private void notepadToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                Process ps = null;
                if (ps == null)
                {
                    ps = new Process();
                    ps.StartInfo.FileName = "C:/Windows/System32/notepad.exe";
                    ps.Start();
                }
                else
                {
                    ps.Close();
                    ps.Dispose();
                }
            }
            catch (Exception ex)
            {
                DataAccessClass.SendExcepToDB(ex);
                MessageBox.Show("No Notepad Found !");
            }
        }

        /// <summary>
        /// A first close asks for confirmation (default No), then runs the backup. On success it
        /// stops the timer, cancels this close and queues Program.RequestFullShutdown with
        /// BeginInvoke, so shutdown starts after this handler returns. A later close, after the
        /// backup or while Program is shutting down, only stops the timer and lets the form close.
        /// </summary>
        private void MainForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (_closeAfterBackup || Program.IsShuttingDown)
            {
                this.StopTimer();
                return;
            }

            if ((MessageBox.Show("Are you sure you want to close?", "Close", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk , MessageBoxDefaultButton.Button2).ToString() == "Yes"))
            {
                if (!RunBackupBeforeClose())
                {
                    e.Cancel = true;
                    return;
                }

                _closeAfterBackup = true;
                this.StopTimer();
                // Delegate shutdown handling to Program.cs orchestrator.
                e.Cancel = true;
                this.BeginInvoke((Action)(() => Program.RequestFullShutdown("MainForm confirmed close")));
            }

            else
            {
                e.Cancel = true;
            }
        }

        /// <summary>
        /// Returns true when closing may go on. A pending restore restart marker skips the backup
        /// once. After a failure, Yes retries, No logs and allows closing, and Cancel, or
        /// dismissing the dialog, returns false and keeps billing open.
        /// </summary>
        private bool RunBackupBeforeClose()
        {
            if (_backupService.HasRestoreRestartMarker())
            {
                _backupService.Log("Skipping app-close backup once because raw MDF/LDF restore restart is pending.");
                return true;
            }

            while (true)
            {
                BackupResult result = _backupService.BackupNow("app-close");
                if (result.Success)
                {
                    return true;
                }

                DialogResult answer = MessageBox.Show(
                    "Database backup failed:\n\n" + result.Message + "\n\nRetry backup?\n\nYes = Retry\nNo = Close without backup\nCancel = Return to Billing",
                    "Backup Failed",
                    MessageBoxButtons.YesNoCancel,
                    MessageBoxIcon.Warning,
                    MessageBoxDefaultButton.Button1);

                if (answer == DialogResult.Yes)
                {
                    continue;
                }

                if (answer == DialogResult.No)
                {
                    _backupService.Log("User closed Billing without backup after failure: " + result.Message);
                    return true;
                }

                return false;
            }
        }

        #endregion

        #region  ---------------ShortKey--------------
        /// <summary>
        /// F3 opens Product and F4 opens BillGeneration, each first closing the form held in
        /// oldForm, so only one of these stays open while other child forms stay. Only these two
        /// keys are acted on here, and the key still goes to the base handler.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (keyData == Keys.F3)
            {
                if (oldForm != null) oldForm.Close();
                Form fv = new Product();
                oldForm = fv;
                fv.MdiParent = this;
                fv.ShowIcon = false;
                fv.Show();
            }
            else if (keyData == Keys.F4)
            {
                if (oldForm != null) oldForm.Close();
                Form fv = new BillGeneration();
                oldForm = fv;
                fv.MdiParent = this;
                fv.ShowIcon = false;
                fv.Show();
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        /// <summary>
        /// Sets the current user's Windows short and long date formats to dd/MM/yyyy in the
        /// registry, which affects every program for that user, not only this one.
        /// </summary>
        private void cHANGEDATEFORMATToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Microsoft.Win32.RegistryKey key = default(Microsoft.Win32.RegistryKey);
            key = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(@"Control Panel\International", true);
            key.SetValue("sShortDate", "dd/MM/yyyy");
            key.SetValue("sLongDate", "dd/MM/yyyy");
            key.Dispose();
        }



        #endregion // Key


        #region ##### For Header ImgLogo Mouse Over #####
        /// <summary>
        /// These are static, so the three-times-a-day and hourly state is shared by every MainForm
        /// instance. It survives closing and reopening the form within the same process.
        /// </summary>
        static string smsLastSentDate = "";
        /// <summary>
        /// Number of slot sends on smsLastSentDate, reset when the date changes.
        /// </summary>
        static int smsSentCountToday = 0;
        /// <summary>
        /// Comma-separated slots already sent today, such as "11:30,16:00,".
        /// </summary>
        static string smsLastSentTimeSlot = "";
        /// <summary>
        /// Despite the name, stays true for the whole slot minute after a send and is cleared by
        /// the first tick in any other minute.
        /// </summary>
        static bool smsAlreadySentThisSecond = false;
        /// <summary>
        /// Last hour checked for the hourly send, as "yyyyMMddHH".
        /// </summary>
        static string smsLastCheckedHour = "";

        #endregion //Header

#region #####For Footer#####

        /// <summary>
        /// Hovering expands the footer to 38 px with the full-size logo. Mouse leave shrinks it to
        /// 18 px with a 31x15 logo. The panel is docked at the bottom, so only the height takes
        /// effect and its top edge moves.
        /// </summary>
        private void panelFooterMain_MouseHover(object sender, EventArgs e)
        {
            panelFooterMain.Size = new System.Drawing.Size(1364, 38);
            imgLogo.Size = new System.Drawing.Size(43, 33);
        }

        private void panelFooterMain_MouseLeave(object sender, EventArgs e)
        {
            panelFooterMain.Size = new System.Drawing.Size(1364, 18);
            imgLogo.Size = new System.Drawing.Size(31, 15);
        }

        /// <summary>
        /// The pointer over this label raises events on the label, not the panel, so the label
        /// repeats the panel's expand step.
        /// </summary>
        private void label7_MouseHover(object sender, EventArgs e)
        {
            panelFooterMain.Size = new System.Drawing.Size(1364, 38);
            imgLogo.Size = new System.Drawing.Size(43, 33);
        }

        #endregion

#region ###############Background Task######################

        private void backgroundWorker1_DoWork(object sender, DoWorkEventArgs e)
        {

        }
#endregion

        
    }
}
