/*
 * Holds the shared data access and common WinForms helpers that forms call through one object.
 * Static session fields hold the user, financial year and year bounds, and the instance copies
 * some of them when it is created. Every SQL method opens its own connection from
 * CommonUtility.sDecrpt and catches its own exceptions. Failures go to SendExcepToDB, and the
 * method returns an empty table, an empty set, 0 or false. Batched writes follow a fixed order:
 * call CreateDtTransation, add one SQL statement per row, then pass the table to
 * InsertUpdateDeleteData, which runs the rows in one transaction and empties the table. The grid,
 * key, picker and combo helpers only change the controls passed in, and the combo and
 * auto-complete helpers read their items through GetDataTable.
 */
using System;
using System.Configuration;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Windows.Forms;
using CrystalDecisions.CrystalReports.Engine;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using X = DocumentFormat.OpenXml.Spreadsheet;

namespace DataAccessLayer
{
    /// <summary>
    /// Data access and common UI helpers used by every form. SQL runs on CommonUtility.sDecrpt.
    /// </summary>
    public class DataAccessClass
    {
        #region Session state (set by Login)
        /// <summary>
        /// These are the financial year bounds. DateRange limits pickers to them and GetExpDate
        /// formats _enddt. Until they are assigned they hold DateTime.MinValue, which DateRange
        /// treats as not set.
        /// </summary>
        public static DateTime _startdt, _enddt;
        public static string _IsActive = "";
        /// <summary>
        /// Kept as text and parsed to int where it is used. SendExcepToDB logs a value that is
        /// empty or not numeric as user 0, and UpdaterUserIdAndDateTime writes it as SQL NULL.
        /// </summary>
        public static string _UserId = "";
        public static string _CName = "";
        /// <summary>
        /// SetGridViewFontSize uses this to pick the BillConfig row. It is sent as an int when it
        /// parses, otherwise as text.
        /// </summary>
        public static string _FYearId = "";
        public static string BillType = "";
        public static double ItemRate;
        public static int MaxBatchNo;

        ///<summary>
        /// Put between an UPDATE's SET list and its WHERE, so it starts with a comma. Built by
        /// UpdaterUserIdAndDateTime from numbers and dates only, never from user text.
        ///</summary>
        public static string UpdateUserIdDtTime = "";
        #endregion

        /// <summary>
        /// These field initializers copy the static session values once, when the object is
        /// created, so later changes to the statics do not reach an existing instance.
        /// </summary>
        public string CName = _CName;
        public string FYearId = _FYearId;
        public string UserId = _UserId;

        /// <summary>
        /// Queue of SQL statements, one per row in column 0, that InsertUpdateDeleteData(DataTable)
        /// or CreateTable runs and then clears.
        /// </summary>
        public DataTable dtTransaction = new DataTable();
        /// <summary>
        /// Holds (table name, query) rows that GetDataSet turns into one DataTable each.
        /// </summary>
        public DataTable dtTransactionForDataSet = new DataTable();

        /// <summary>
        /// Leading combo item that the bindComboBox and bindboBox overloads insert when asked.
        /// </summary>
        private const string SelectItem = "--Select--";

        #region Error log
        ///<summary>
        /// Records the exception in ErrorLog. Never throws: when the database cannot take it, the
        /// exception goes to the billing error log file instead.
        ///</summary>
        public static void SendExcepToDB(Exception ex)
        {
            // A null exception returns at once, with nothing written to either log.
            if (ex == null) return;
            try
            {
                int uid;
                // TryParse leaves uid at 0 when no user is logged in or the id is not numeric.
                int.TryParse(_UserId, out uid);
                // Sets the message, stack trace, inner exception text (empty when there is none)
                // and the invariant-culture date and time on CommonUtility's static fields, then
                // calls InsertLog.
                CommonUtility.ErrMessg = ex.Message;
                CommonUtility.StackStr = ex.StackTrace;
                CommonUtility.InnerEx = ex.InnerException == null ? "" : ex.InnerException.ToString();
                CommonUtility.Date = DateTime.Now.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture);
                CommonUtility.Time = DateTime.Now.ToString("HH:mm:ss", CultureInfo.InvariantCulture);
                CommonUtility.UId = uid;
                CommonUtility.InsertLog();
            }
            catch (Exception logEx)
            {
                // Both the original exception and the one raised while logging it go to the file
                // log, so neither is lost.
                BillingErrorLogger.Log(ex, "DataAccessClass.SendExcepToDB");
                BillingErrorLogger.Log(logEx, "DataAccessClass.SendExcepToDB (ErrorLog insert)");
            }
        }

        ///<summary>
        /// Builds UpdateUserIdDtTime for the logged-in user: ",UpdaterUserId=..,UpdatedDate=..,UpdatedTime=..".
        ///</summary>
        public void UpdaterUserIdAndDateTime()
        {
            int uid;
            // The literal NULL goes into the SQL without quotes, so the column receives SQL NULL.
            // Only a parsed integer is ever placed in the string.
            string user = int.TryParse(_UserId, out uid) ? uid.ToString(CultureInfo.InvariantCulture) : "NULL";
            DateTime now = DateTime.Now;
            // For user 5 at 3:07 PM this gives
            // ",UpdaterUserId=5,UpdatedDate=CONVERT(DATETIME,'dd/MM/yyyy',103),UpdatedTime='03:07
            // PM'", with today's date in that pattern. Style 103 is the dd/mm/yyyy form, matching
            // the format string.
            UpdateUserIdDtTime = ",UpdaterUserId=" + user +
                ",UpdatedDate=CONVERT(DATETIME,'" + now.ToString("dd/MM/yyyy", CultureInfo.InvariantCulture) + "',103)" +
                ",UpdatedTime='" + now.ToString("hh:mm tt", CultureInfo.InvariantCulture) + "'";
        }
        #endregion

        #region Queries
        /// <summary>
        /// Fill opens and closes the connection itself. On failure the error is logged and the
        /// table is returned as filled so far, so callers get no rows instead of an exception.
        /// </summary>
        public DataTable GetDataTable(string sql)
        {
            DataTable dt = new DataTable();
            try
            {
                using (SqlConnection con = new SqlConnection(CommonUtility.sDecrpt))
                using (SqlDataAdapter da = new SqlDataAdapter(sql, con))
                {
                    da.Fill(dt);
                }
            }
            catch (Exception ex)
            {
                SendExcepToDB(ex);
            }
            return dt;
        }

        ///<summary>
        /// Runs a stored procedure with the given parameter names and values; a null name ends
        /// nothing, it is just skipped with its value.
        ///</summary>
        public DataTable GetDataTable(string procName, object[] names, object[] values)
        {
            // Works like the text overload, but the command comes from ProcedureCommand. A failure
            // returns the table as filled so far.
            DataTable dt = new DataTable();
            try
            {
                using (SqlConnection con = new SqlConnection(CommonUtility.sDecrpt))
                using (SqlCommand cmd = ProcedureCommand(con, procName, names, values))
                using (SqlDataAdapter da = new SqlDataAdapter(cmd))
                {
                    da.Fill(dt);
                }
            }
            catch (Exception ex)
            {
                SendExcepToDB(ex);
            }
            return dt;
        }

        ///<summary>
        /// Runs a stored procedure and returns the rows it affected (0 on failure).
        ///</summary>
        public int GetCountForInsertUpdateDelete(string procName, object[] names, object[] values)
        {
            try
            {
                using (SqlConnection con = new SqlConnection(CommonUtility.sDecrpt))
                using (SqlCommand cmd = ProcedureCommand(con, procName, names, values))
                {
                    // ExecuteNonQuery needs an open connection. Unlike Fill, it does not open one
                    // itself.
                    con.Open();
                    // Returns SQL Server's affected-row count, which is -1 when the procedure sets
                    // NOCOUNT ON.
                    return cmd.ExecuteNonQuery();
                }
            }
            catch (Exception ex)
            {
                SendExcepToDB(ex);
                return 0;
            }
        }

        private static SqlCommand ProcedureCommand(SqlConnection con, string procName, object[] names, object[] values)
        {
            SqlCommand cmd = new SqlCommand(procName, con);
            cmd.CommandType = CommandType.StoredProcedure;
            if (names != null)
            {
                for (int i = 0; i < names.Length; i++)
                {
                    if (names[i] == null) continue;
                    object value = values != null && i < values.Length ? values[i] : null;
                    // A parameter whose Value is a C# null is not sent at all, so DBNull is put in
                    // its place to pass SQL NULL. AddWithValue infers the SQL type from the
                    // value's runtime type.
                    cmd.Parameters.AddWithValue(Convert.ToString(names[i]), value ?? DBNull.Value);
                }
            }
            return cmd;
        }

        ///<summary>
        /// Runs one statement or batch and returns what SQL Server reports: the rows affected, or
        /// -1 for DDL and batches that count nothing. 0 when it fails (the error is logged).
        ///</summary>
        public int InsertUpdateDeleteData(string sql)
        {
            try
            {
                using (SqlConnection con = new SqlConnection(CommonUtility.sDecrpt))
                using (SqlCommand cmd = new SqlCommand(sql, con))
                {
                    con.Open();
                    // Returns the count from the last ExecuteNonQuery. A failure takes the catch
                    // branch and returns 0, which callers cannot tell apart from a statement that
                    // touched no rows.
                    return cmd.ExecuteNonQuery();
                }
            }
            catch (Exception ex)
            {
                SendExcepToDB(ex);
                return 0;
            }
        }

        ///<summary>
        /// Runs every queued statement, in order, in one transaction. Returns the number of
        /// statements run when all succeeded, 0 when one failed (all are rolled back). The queue
        /// is emptied either way so the caller can reuse it.
        ///</summary>
        public int InsertUpdateDeleteData(DataTable dt)
        {
            // The queue is run and cleared by RunQueue.
            return RunQueue(dt);
        }

        ///<summary>
        /// Adds the single string column "TransactionQuery" to dtTransaction, unless it has a column.
        ///</summary>
        public DataTable CreateDtTransation()
        {
            // Checks the column count so a second call does not add a duplicate column, which Add
            // would reject with an exception. A table that already has any column is returned
            // unchanged.
            if (dtTransaction.Columns.Count == 0)
            {
                dtTransaction.Columns.Add("TransactionQuery", typeof(string));
            }
            return dtTransaction;
        }

        ///<summary>
        /// Runs a queue of DDL statements (tables, triggers) like InsertUpdateDeleteData(DataTable).
        ///</summary>
        public int CreateTable(DataTable dt)
        {
            return RunQueue(dt);
        }

        /// <summary>
        /// Runs the statements in column 0 in row order on one connection inside one transaction.
        /// Three rows that all succeed return 3. If the second row throws, everything is rolled
        /// back and the result is 0.
        /// </summary>
        private int RunQueue(DataTable dt)
        {
            // A null or empty queue returns before the try, so no connection is opened.
            if (dt == null || dt.Rows.Count == 0) return 0;
            int done = 0;
            try
            {
                using (SqlConnection con = new SqlConnection(CommonUtility.sDecrpt))
                {
                    con.Open();
                    using (SqlTransaction tran = con.BeginTransaction())
                    {
                        try
                        {
                            foreach (DataRow dr in dt.Rows)
                            {
                                // The command must carry tran, because SqlClient refuses to run a
                                // command without it on a connection that has a pending
                                // transaction.
                                using (SqlCommand cmd = new SqlCommand(Convert.ToString(dr[0]), con, tran))
                                {
                                    cmd.ExecuteNonQuery();
                                }
                                done++;
                            }
                            tran.Commit();
                        }
                        catch
                        {
                            done = 0;
                            // A rollback can itself fail, for example on a broken connection. Its
                            // error is swallowed so the original exception is the one rethrown and
                            // logged.
                            try { tran.Rollback(); } catch { }
                            // Rethrown to the outer catch, which resets the count and logs the
                            // error.
                            throw;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                done = 0;
                SendExcepToDB(ex);
            }
            finally
            {
                // In finally, so the queue is emptied after success and after failure alike. A
                // caller that wants to retry must add its statements again.
                dt.Rows.Clear();
            }
            return done;
        }

        ///<summary>
        /// Adds the columns (table name, query) to dtTransactionForDataSet, unless it has them.
        ///</summary>
        public DataTable CreateDtTransationForDataSet()
        {
            // Works like CreateDtTransation: columns are added only to a table that has none.
            if (dtTransactionForDataSet.Columns.Count == 0)
            {
                dtTransactionForDataSet.Columns.Add("TableName", typeof(string));
                dtTransactionForDataSet.Columns.Add("Query", typeof(string));
            }
            return dtTransactionForDataSet;
        }

        ///<summary>
        /// Fills one table per row: named by the row's first column, from the query in its second.
        ///</summary>
        public DataSet GetDataSet(DataTable dt)
        {
            // The adapters share one connection and each Fill opens and closes it. A query that
            // throws ends the loop: tables filled before it stay in the set and later ones are
            // missing. A repeated table name adds its rows to the existing table.
            DataSet ds = new DataSet();
            try
            {
                using (SqlConnection con = new SqlConnection(CommonUtility.sDecrpt))
                {
                    foreach (DataRow dr in dt.Rows)
                    {
                        using (SqlDataAdapter da = new SqlDataAdapter(Convert.ToString(dr[1]), con))
                        {
                            da.Fill(ds, Convert.ToString(dr[0]));
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                SendExcepToDB(ex);
            }
            return ds;
        }

        ///<summary>
        /// The next id of a column: its maximum plus one (1 for an empty table).
        ///</summary>
        public int GetMaxId(string col, string table)
        {
            // MAX over no rows is NULL, so ISNULL gives 0 and the result is 1. A maximum of 41
            // gives 42. A failed query leaves no rows, and that case also returns 1.
            DataTable dt = GetDataTable("SELECT ISNULL(MAX(" + col + "),0)+1 AS Id FROM " + table);
            if (dt.Rows.Count == 0) return 1;
            return Convert.ToInt32(dt.Rows[0][0]);
        }

        public bool CheckExistingColumnInTable(string table, string col)
        {
            // The names are sent as parameters and matched in every schema of the current
            // database.
            return Count("SELECT COUNT(*) FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME=@table AND COLUMN_NAME=@col", table, col) > 0;
        }

        public bool CheckExistingTableInDB(string table)
        {
            return Count("SELECT COUNT(*) FROM INFORMATION_SCHEMA.TABLES WHERE TABLE_NAME=@table", table, null) > 0;
        }

        private int Count(string sql, string table, string col)
        {
            try
            {
                using (SqlConnection con = new SqlConnection(CommonUtility.sDecrpt))
                using (SqlCommand cmd = new SqlCommand(sql, con))
                {
                    cmd.Parameters.AddWithValue("@table", table ?? "");
                    if (col != null) cmd.Parameters.AddWithValue("@col", col);
                    con.Open();
                    return Convert.ToInt32(cmd.ExecuteScalar());
                }
            }
            catch (Exception ex)
            {
                SendExcepToDB(ex);
                return 0;
            }
        }
        #endregion

        #region Dates
        ///<summary>
        /// The business date. With business time set ("True"/"1") and a day that runs past
        /// midnight (end time not after start time, or no start time), a moment before the end
        /// time still belongs to yesterday's business day. Otherwise it is today.
        ///</summary>
        public DateTime GetBusinessTime(string setBusinessTime, string fromTime, string toTime)
        {
            // A null flag counts as empty. "True" in any letter case, or "1", turns business time
            // on.
            string set = (setBusinessTime ?? "").Trim();
            if (set.Equals("True", StringComparison.OrdinalIgnoreCase) || set == "1")
            {
                TimeSpan to, from;
                // With no end time that can be parsed, the result is always today.
                if (TryTimeOfDay(toTime, out to))
                {
                    bool hasFrom = TryTimeOfDay(fromTime, out from);
                    // With from 10:00 and to 02:00, a current time of 01:30 is before 02:00, and
                    // 02:00 is not after 10:00, so the result is yesterday. At 09:00 the result is
                    // today. With to 23:00 and from 10:00 the day ends the same day, so the result
                    // is always today.
                    if (DateTime.Now.TimeOfDay < to && (!hasFrom || to <= from))
                    {
                        return DateTime.Today.AddDays(-1);
                    }
                }
            }
            return DateTime.Today;
        }

        /// <summary>
        /// Tries the current culture first, then the invariant culture. NoCurrentDateDefault gives
        /// time-only text a placeholder date instead of today's, and only TimeOfDay is kept, so
        /// full date-time text also works.
        /// </summary>
        private static bool TryTimeOfDay(string text, out TimeSpan time)
        {
            time = TimeSpan.Zero;
            if (string.IsNullOrWhiteSpace(text)) return false;
            DateTime dt;
            if (DateTime.TryParse(text.Trim(), CultureInfo.CurrentCulture, DateTimeStyles.NoCurrentDateDefault, out dt) ||
                DateTime.TryParse(text.Trim(), CultureInfo.InvariantCulture, DateTimeStyles.NoCurrentDateDefault, out dt))
            {
                time = dt.TimeOfDay;
                return true;
            }
            return false;
        }

        ///<summary>
        /// The last day of the chosen financial year.
        ///</summary>
        public string GetExpDate()
        {
            // The invariant culture keeps the slashes whatever the machine's date separator is.
            // When no year is set, this formats DateTime.MinValue.
            return _enddt.ToString("dd/MM/yyyy", CultureInfo.InvariantCulture);
        }
        #endregion

        #region SMS
        /// <summary>
        /// Shared by CheckSmsApi and SendSMS, so both read the same active Bill configuration.
        /// </summary>
        private const string SmsConfigSql = "SELECT TOP 1 * FROM SMSConfig WHERE FormName='Bill' AND IsActive!='DEACTIVATE'";

        ///<summary>
        /// True when the active Bill SMS config sends to the owner and has the key, sender,
        /// owner number, entity id and template id a send needs.
        ///</summary>
        public bool CheckSmsApi()
        {
            try
            {
                DataTable dt = GetDataTable(SmsConfigSql);
                if (dt.Rows.Count == 0) return false;
                DataRow row = dt.Rows[0];
                // Field returns "" for a missing column or DBNull, so an absent setting counts as
                // not configured.
                string self = Field(row, "Self");
                if (!(self == "1" || self.Equals("True", StringComparison.OrdinalIgnoreCase))) return false;
                string apiKey = Field(row, "ApiKey");
                // An empty key, or the one literal key value tested here, makes the check fail.
                if (apiKey == "" || apiKey == "YOUR_DEFAULT_API_KEY") return false;
                return Field(row, "SenderId") != "" && Field(row, "SelfContNo") != "" &&
                       Field(row, "EntityId") != "" && Field(row, "TemplateId") != "";
            }
            catch (Exception ex)
            {
                SendExcepToDB(ex);
                return false;
            }
        }

        ///<summary>
        /// Sends the owner today's sale and the last bill number through the SMS gateway
        /// (appSettings SmsGatewayUrl). Failures are logged, never thrown.
        ///</summary>
        public void SendSMS()
        {
            try
            {
                // Only needs a row to exist. The field checks live in CheckSmsApi and are not
                // repeated here.
                DataTable dt = GetDataTable(SmsConfigSql);
                if (dt.Rows.Count == 0) return;
                DataRow row = dt.Rows[0];
                string msg = BusinessSmsText();

                string gateway = ConfigurationManager.AppSettings["SmsGatewayUrl"];
                // When the appSettings entry is missing or blank, the built-in gateway address is
                // used.
                if (string.IsNullOrWhiteSpace(gateway)) gateway = "https://www.smsgatewayhub.com/api/mt/SendSMS";
                // Each configured value and the message are escaped with EscapeDataString, so
                // spaces, '&' or '+' in them cannot split the query string. channel, DCS, flashsms
                // and route are fixed values.
                string url = gateway + "?APIKey=" + Uri.EscapeDataString(Field(row, "ApiKey")) +
                    "&senderid=" + Uri.EscapeDataString(Field(row, "SenderId")) +
                    "&channel=2&DCS=0&flashsms=0&number=" + Uri.EscapeDataString(Field(row, "SelfContNo")) +
                    "&text=" + Uri.EscapeDataString(msg) +
                    "&route=1&EntityId=" + Uri.EscapeDataString(Field(row, "EntityId")) +
                    "&dlttemplateid=" + Uri.EscapeDataString(Field(row, "TemplateId"));

                // Sends a GET request. The response body is read to the end and discarded, and an
                // HTTP error status surfaces as a WebException that the catch logs.
                WebRequest request = WebRequest.Create(url);
                using (WebResponse response = request.GetResponse())
                using (StreamReader reader = new StreamReader(response.GetResponseStream()))
                {
                    reader.ReadToEnd();
                }
            }
            catch (Exception ex)
            {
                SendExcepToDB(ex);
            }
        }

        ///<summary>
        /// The owner's business SMS: today's sale and the last bill number. SendSMS and
        /// SMSConfig's test SMS send this text.
        ///</summary>
        public string BusinessSmsText()
        {
            // Runs three single-value lookups through CommonUtility.getvalue. An empty result
            // falls back to "Store", "0" or "N/A".
            CommonUtility objCU = new CommonUtility();
            string storeName = objCU.getvalue("SELECT TOP 1 CName FROM CompanyDtls");
            if (string.IsNullOrEmpty(storeName)) storeName = "Store";

            // Sums active (Flag='A') bills dated on the server's current day. GETDATE uses the
            // server clock, and CAST to date drops the time part on both sides.
            string todaySale = objCU.getvalue("SELECT ISNULL(SUM(Finalbillamt), 0) FROM bill WHERE Flag='A' AND CAST(billdate AS date) = CAST(GETDATE() AS date)");
            if (string.IsNullOrEmpty(todaySale)) todaySale = "0";

            // The last bill is the active one with the highest BillId, not the latest bill date.
            string lastBillNo = objCU.getvalue("SELECT TOP 1 BillNo FROM bill WHERE Flag='A' ORDER BY BillId DESC");
            if (string.IsNullOrEmpty(lastBillNo)) lastBillNo = "N/A";

            // The sale total is inserted exactly as the query returned it, with no number
            // formatting.
            return "Hello dear, Your today's business at " + storeName + " is Rs " + todaySale + " and last bill number was " + lastBillNo + ",Thank you.-GALRIVIO";
        }

        /// <summary>
        /// Convert.ToString turns DBNull into "", and the value is trimmed, so a value of only
        /// spaces also counts as empty.
        /// </summary>
        private static string Field(DataRow row, string column)
        {
            return row.Table.Columns.Contains(column) ? Convert.ToString(row[column]).Trim() : "";
        }
        #endregion

        #region Print and export
        ///<summary>
        /// Shows the report Report\rptFileName (beside the exe) over the data set.
        ///</summary>
        public void Print(DataSet ds, string rptFileName)
        {
            // Loads the report from the Report folder under the application's startup directory. A
            // load failure is not caught here and reaches the caller.
            ReportDocument report = new ReportDocument();
            report.Load(Path.Combine(Application.StartupPath, "Report", rptFileName));
            report.SetDataSource(ds);
            // The viewer is shown without blocking and is handed the report, which this method
            // does not dispose.
            HotelAndBar_V1.ReportViewer viewer = new HotelAndBar_V1.ReportViewer(report);
            viewer.Show();
        }

        ///<summary>
        /// Writes the grid's visible columns (a header row, then its rows) to an .xlsx the user picks.
        ///</summary>
        public void ExportGridToExcel(DataGridView grid, string title)
        {
            using (SaveFileDialog sfd = new SaveFileDialog())
            {
                sfd.Filter = "Excel Workbook (*.xlsx)|*.xlsx";
                sfd.DefaultExt = "xlsx";
                sfd.FileName = string.IsNullOrWhiteSpace(title) ? "Export" : title.Trim();
                // When the user cancels, nothing is written and no message appears.
                if (sfd.ShowDialog() != DialogResult.OK) return;
                WriteGridToXlsx(grid, sfd.FileName);
                MessageBox.Show("Exported to " + sfd.FileName);
            }
        }

        /// <summary>
        /// Visible columns are ordered by DisplayIndex, so the sheet follows the on-screen column
        /// order rather than the collection order. Writes a minimal package: a workbook part, one
        /// worksheet part and a Sheets list with one entry.
        /// </summary>
        internal static void WriteGridToXlsx(DataGridView grid, string path)
        {
            DataGridViewColumn[] cols = grid.Columns.Cast<DataGridViewColumn>().Where(c => c.Visible).OrderBy(c => c.DisplayIndex).ToArray();
            using (SpreadsheetDocument doc = SpreadsheetDocument.Create(path, SpreadsheetDocumentType.Workbook))
            {
                WorkbookPart wb = doc.AddWorkbookPart();
                wb.Workbook = new X.Workbook();
                WorksheetPart ws = wb.AddNewPart<WorksheetPart>();
                X.SheetData data = new X.SheetData();
                ws.Worksheet = new X.Worksheet(data);
                // The Sheet entry links to the worksheet part through its relationship id. Without
                // it the workbook has no sheet to show.
                wb.Workbook.AppendChild(new X.Sheets(new X.Sheet { Id = wb.GetIdOfPart(ws), SheetId = 1U, Name = "Sheet1" }));

                X.Row header = new X.Row();
                foreach (DataGridViewColumn c in cols)
                {
                    // An empty header text falls back to the column's Name.
                    header.AppendChild(TextCell(string.IsNullOrEmpty(c.HeaderText) ? c.Name : c.HeaderText));
                }
                data.AppendChild(header);

                foreach (DataGridViewRow r in grid.Rows)
                {
                    // Skips the grid's blank row for adding records, which holds no data.
                    if (r.IsNewRow) continue;
                    X.Row row = new X.Row();
                    foreach (DataGridViewColumn c in cols)
                    {
                        // Cells are read by c.Index, the column's position in the collection, not
                        // by its display position.
                        object v = r.Cells[c.Index].Value;
                        // Numeric values become Number cells written in invariant text, so 12.5m
                        // is stored as "12.5" even where the culture uses a decimal comma. Dates,
                        // booleans and all other values become text in the current culture.
                        if (v is int || v is long || v is short || v is decimal || v is double || v is float)
                        {
                            row.AppendChild(new X.Cell { DataType = X.CellValues.Number, CellValue = new X.CellValue(Convert.ToString(v, CultureInfo.InvariantCulture)) });
                        }
                        else
                        {
                            // null and DBNull become empty text cells.
                            row.AppendChild(TextCell(v == null || v == DBNull.Value ? "" : Convert.ToString(v)));
                        }
                    }
                    data.AppendChild(row);
                }
                // The package is written out when doc is disposed at the end of the using block.
                wb.Workbook.Save();
            }
        }

        private static X.Cell TextCell(string text)
        {
            // Inline strings keep each cell's text in the cell itself, so the package needs no
            // shared-string part.
            return new X.Cell { DataType = X.CellValues.InlineString, InlineString = new X.InlineString(new X.Text(text)) };
        }
        #endregion

        #region Key handling
        ///<summary>
        /// Enter moves the focus to the next control, as Tab does.
        ///</summary>
        public void KeyDownToPressTab(object sender, KeyEventArgs e)
        {
            // Only Enter is handled. Every other key passes through untouched.
            if (e.KeyCode != Keys.Enter) return;
            Control c = sender as Control;
            if (c == null) return;
            // Searches the form, or the parent when there is no form. It moves forward over
            // tab-stop controls, into nested containers, and wraps around.
            Control host = c.FindForm() ?? c.Parent;
            if (host != null) host.SelectNextControl(c, true, true, true, true);
            // Marking the key handled and suppressing the key press stops Enter from also reaching
            // the control, so there is no beep and no new line.
            e.Handled = true;
            e.SuppressKeyPress = true;
        }

        public void KeyPressForSingleQuoteRestriction(object sender, KeyPressEventArgs e)
        {
            // Drops a typed single quote before it reaches the control.
            if (e.KeyChar == '\'') e.Handled = true;
        }

        public void KeyPressForSingleQuoteRestriction(TextBox txt, object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\'') e.Handled = true;
        }

        ///<summary>
        /// Lets through digits, one decimal point and control keys.
        ///</summary>
        public void KeyPress_For_Float_Value(object sender, KeyPressEventArgs e)
        {
            // Control keys such as Backspace, and digits, always pass.
            if (char.IsControl(e.KeyChar) || char.IsDigit(e.KeyChar)) return;
            if (e.KeyChar == '.')
            {
                TextBoxBase tb = sender as TextBoxBase;
                // Controls that are not text boxes are checked against their Text, with no
                // selection.
                string text = tb != null ? tb.Text : Convert.ToString((sender as Control)?.Text);
                string selected = tb != null ? tb.SelectedText : "";
                // With "12.5" and nothing selected, a second '.' is blocked. If the selection
                // contains the '.', the new one replaces it and is allowed. A minus sign is always
                // blocked.
                if (!text.Contains(".") || selected.Contains(".")) return;
            }
            e.Handled = true;
        }

        public void KeyPress_For_Integer_Value(object sender, KeyPressEventArgs e)
        {
            // Blocks everything except digits and control keys, so signs and separators cannot be
            // typed.
            if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar)) e.Handled = true;
        }

        public void BgColorButtonOnLeave(Button b)
        {
            // Restores the system control colour and hands drawing back to the visual style.
            b.BackColor = SystemColors.Control;
            b.UseVisualStyleBackColor = true;
        }

        public void BgColorTextBoxOnLeave(TextBox t)
        {
            t.BackColor = Color.White;
        }

        public void BgColorComboBoxOnLeave(ComboBox c)
        {
            c.BackColor = Color.White;
        }
        #endregion

        #region Grid helpers
        ///<summary>
        /// Applies the grid font size set in BillConfig (BillGridFont) for the year. A null grid
        /// (a form whose year is closed builds no controls) is left alone.
        ///</summary>
        public void SetGridViewFontSize(DataGridView g)
        {
            if (g == null) return;
            try
            {
                using (SqlConnection con = new SqlConnection(CommonUtility.sDecrpt))
                using (SqlCommand cmd = new SqlCommand("SELECT TOP 1 BillGridFont FROM BillConfig WHERE FyearID=@fy", con))
                {
                    int fy;
                    // Sent as an int when the year id parses, otherwise as text, with null sent as
                    // "".
                    cmd.Parameters.AddWithValue("@fy", int.TryParse(_FYearId, out fy) ? (object)fy : (_FYearId ?? ""));
                    con.Open();
                    double size;
                    // A missing row or DBNull turns into "" and fails to parse, leaving the font
                    // unchanged. The 1 to short.MaxValue range keeps the cast from overflowing,
                    // and the cast drops fractions, so 10.5 becomes 10.
                    if (double.TryParse(Convert.ToString(cmd.ExecuteScalar()), NumberStyles.Float, CultureInfo.InvariantCulture, out size) && size >= 1 && size <= short.MaxValue)
                    {
                        SetGridViewFontSize(g, (short)size);
                    }
                }
            }
            catch (Exception ex)
            {
                SendExcepToDB(ex);
            }
        }

        public void SetGridViewFontSize(DataGridView g, short size)
        {
            // Sizes of 0 or below are ignored, because Font rejects them with an exception.
            if (g == null || size <= 0) return;
            // Only the font family is kept from the grid's font. The style becomes regular and the
            // size is in points.
            g.DefaultCellStyle.Font = new Font(g.Font.FontFamily, size);
        }

        ///<summary>
        /// The width that shows the visible columns: their widths, the row headers, the vertical
        /// scroll bar when shown and the border.
        ///</summary>
        public int SetGridViewWidth(DataGridView g)
        {
            // Visible widths of 100 and 150, row headers of 41 and a shown scroll bar of 17 give
            // 308, plus 3 for the border, so 311.
            int width = g.Columns.Cast<DataGridViewColumn>().Where(c => c.Visible).Sum(c => c.Width);
            if (g.RowHeadersVisible) width += g.RowHeadersWidth;
            // The grid's vertical scroll bar is one of its child controls, so its Visible flag
            // shows whether it takes space.
            if (g.Controls.OfType<VScrollBar>().Any(s => s.Visible)) width += SystemInformation.VerticalScrollBarWidth;
            return width + 3;
        }

        public void GridViewReadOnly(DataGridView g)
        {
            g.ReadOnly = true;
        }

        public void GridViewAllowUserToAddRows(DataGridView g, bool allow)
        {
            g.AllowUserToAddRows = allow;
        }

        public void GridViewColumnHeaderCellBold(DataGridView g)
        {
            // When the header style has no font of its own it falls back to the grid's font, so
            // the bold font is never built from null.
            Font f = g.ColumnHeadersDefaultCellStyle.Font ?? g.Font;
            g.ColumnHeadersDefaultCellStyle.Font = new Font(f, FontStyle.Bold);
        }

        public void GridColumnVisibleFalse(DataGridView g, string[] cols)
        {
            foreach (DataGridViewColumn c in Columns(g, cols)) c.Visible = false;
        }

        public void GridColumnVisibleTrueFalse(DataGridView g, string col, bool visible)
        {
            foreach (DataGridViewColumn c in Columns(g, new[] { col })) c.Visible = visible;
        }

        public void GridColumnReadOnlyTrue(DataGridView g, string[] cols)
        {
            foreach (DataGridViewColumn c in Columns(g, cols)) c.ReadOnly = true;
        }

        public void GridColumnReadOnlyFalse(DataGridView g, string[] cols)
        {
            foreach (DataGridViewColumn c in Columns(g, cols)) c.ReadOnly = false;
        }

        public void GridRightAlignmentColCell(DataGridView g, string[] cols)
        {
            foreach (DataGridViewColumn c in Columns(g, cols)) c.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
        }

        public void GridRightAlignmentColHeader(DataGridView g, string[] cols)
        {
            foreach (DataGridViewColumn c in Columns(g, cols)) c.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
        }

        public void GridMiddleAlignmentColCell(DataGridView g, string[] cols)
        {
            foreach (DataGridViewColumn c in Columns(g, cols)) c.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
        }

        public void GridMiddleAlignmentColHeader(DataGridView g, string[] cols)
        {
            foreach (DataGridViewColumn c in Columns(g, cols)) c.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
        }

        /// <summary>
        /// Null names and names the grid does not contain are skipped, so a misspelt column name
        /// changes nothing.
        /// </summary>
        private static DataGridViewColumn[] Columns(DataGridView g, string[] names)
        {
            if (g == null || names == null) return new DataGridViewColumn[0];
            return names.Where(n => n != null && g.Columns.Contains(n)).Select(n => g.Columns[n]).ToArray();
        }

        ///<summary>
        /// Moves the selected row to the first, previous, next or last row, as the button's text
        /// (&amp;FIRST, &amp;PRE, N&amp;EXT, &amp;LAST) or name says.
        ///</summary>
        public void GridViewPaging(DataGridView g, object sender, EventArgs e, Button b)
        {
            // With five data rows plus the blank row for adding, Rows.Count is 6 and last becomes
            // 4.
            int last = g.Rows.Count - 1;
            if (last >= 0 && g.Rows[last].IsNewRow) last--;
            if (last < 0) return;
            // Uses the current row, else the first selected row, else row 0. The result is clamped
            // to last.
            int current = g.CurrentRow != null ? g.CurrentRow.Index : (g.SelectedRows.Count > 0 ? g.SelectedRows[0].Index : 0);
            if (current > last) current = last;

            // The '&' mnemonic is removed before comparing. The text is checked before the name,
            // "PRE" matches "PREV" and "PREVIOUS", and a button that matches nothing keeps the
            // current row.
            string key = (b.Text ?? "").Replace("&", "").Trim().ToUpperInvariant();
            string name = (b.Name ?? "").ToUpperInvariant();
            int target = current;
            if (key == "FIRST" || name.Contains("FIRST")) target = 0;
            else if (key.StartsWith("PRE") || name.Contains("PREV")) target = Math.Max(0, current - 1);
            else if (key == "NEXT" || name.Contains("NEXT")) target = Math.Min(last, current + 1);
            else if (key == "LAST" || name.Contains("LAST")) target = last;

            // CurrentCell must be a visible cell, because setting a hidden one throws, so the
            // row's first visible cell is used. A row with no visible cell keeps the old current
            // cell.
            DataGridViewCell cell = g.Rows[target].Cells.Cast<DataGridViewCell>().FirstOrDefault(c => c.Visible);
            if (cell != null) g.CurrentCell = cell;
            g.ClearSelection();
            g.Rows[target].Selected = true;
            // Setting the first displayed row can throw InvalidOperationException when the grid
            // cannot scroll, and that case is ignored.
            try { g.FirstDisplayedScrollingRowIndex = target; } catch (InvalidOperationException) { }
        }

        ///<summary>
        /// Fits a master form to the screen: header, grid and footer centred in their parent, the
        /// grid taking the height left above the footer, the title label centred.
        ///</summary>
        public void DynamicResolution(Label l, Panel header, Panel footer, DataGridView g)
        {
            if (header == null || footer == null || g == null) return;
            // The available size is the smaller of the parent's client area and the screen's
            // working area.
            Rectangle screen = Screen.PrimaryScreen.WorkingArea;
            Control parent = g.Parent;
            int availW = parent != null ? Math.Min(parent.ClientSize.Width, screen.Width) : screen.Width;
            int availH = parent != null ? Math.Min(parent.ClientSize.Height, screen.Height) : screen.Height;

            foreach (Control c in new Control[] { header, g, footer })
            {
                // Any control wider than the available width minus a 10-pixel margin is narrowed,
                // then every control is centred.
                if (c.Width > availW - 10) c.Width = Math.Max(0, availW - 10);
                c.Left = Math.Max(0, (availW - c.Width) / 2);
            }
            // The grid and footer are arranged only when they share a parent, because Top values
            // in different parents are not comparable.
            if (footer.Parent == parent)
            {
                // An available height of 700, a grid top of 80 and a footer of 60 give 550. A
                // result of 100 or less keeps the grid's current height, but the footer still
                // moves under it.
                int gridHeight = availH - g.Top - footer.Height - 10;
                if (gridHeight > 100) g.Height = gridHeight;
                footer.Top = g.Bottom + 5;
            }
            if (l != null && l.Parent != null)
            {
                // The label is centred in its own parent, which may differ from the grid's.
                l.Left = Math.Max(0, (Math.Min(l.Parent.ClientSize.Width, screen.Width) - l.Width) / 2);
            }
        }
        #endregion

        #region Pickers, auto-complete and combo boxes
        ///<summary>
        /// Limits the picker to the chosen financial year.
        ///</summary>
        public void DateRange(DateTimePicker dtp)
        {
            // Leaves the picker alone when no year is set (MinValue is below the picker's minimum)
            // or when the end comes before the start.
            if (_startdt < DateTimePicker.MinimumDateTime || _enddt < _startdt) return;
            // An end date at midnight becomes 23:59:59 so the whole last day can be picked.
            DateTime end = _enddt.TimeOfDay == TimeSpan.Zero ? _enddt.AddDays(1).AddSeconds(-1) : _enddt;
            // Resets MinDate first, then sets MaxDate, then the real MinDate, because the picker
            // throws when MaxDate would fall below the current MinDate.
            dtp.MinDate = DateTimePicker.MinimumDateTime;
            dtp.MaxDate = end;
            dtp.MinDate = _startdt.Date;
        }

        public void AutoComplete(ComboBox cb, string sql)
        {
            cb.AutoCompleteCustomSource = Suggestions(sql);
            cb.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            // A DropDownList combo offers only its own list items, so it gets ListItems. Other
            // styles use the loaded suggestions.
            cb.AutoCompleteSource = cb.DropDownStyle == ComboBoxStyle.DropDownList ? AutoCompleteSource.ListItems : AutoCompleteSource.CustomSource;
        }

        public void AutoComplete(TextBox tb, string sql)
        {
            tb.AutoCompleteCustomSource = Suggestions(sql);
            tb.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            tb.AutoCompleteSource = AutoCompleteSource.CustomSource;
        }

        public void AutoComplete(TextBox tb, string column, string table)
        {
            // DISTINCT removes repeated values from the suggestion list.
            AutoComplete(tb, "SELECT DISTINCT " + column + " FROM " + table);
        }

        private AutoCompleteStringCollection Suggestions(string sql)
        {
            AutoCompleteStringCollection list = new AutoCompleteStringCollection();
            foreach (DataRow dr in GetDataTable(sql).Rows)
            {
                // NULL values are left out of the suggestions.
                if (dr[0] != DBNull.Value) list.Add(Convert.ToString(dr[0]));
            }
            return list;
        }

        ///<summary>
        /// Binds col of "table[ where ..]" (value and display), after a "--Select--" item.
        ///</summary>
        public void bindComboBox(ComboBox cb, string col, string table)
        {
            BindCombo(cb, col, col, table, SelectItem);
        }

        public void bindComboBox(ComboBox cb, string valueCol, string displayCol, string table)
        {
            BindCombo(cb, valueCol, displayCol, table, SelectItem);
        }

        ///<summary>
        /// As above, with firstItem as the leading item's text; an empty one adds no leading item.
        ///</summary>
        public void bindComboBox(ComboBox cb, string valueCol, string displayCol, string table, string firstItem)
        {
            BindCombo(cb, valueCol, displayCol, table, firstItem);
        }

        ///<summary>
        /// Binds col of table; addSelect puts a "--Select--" item first.
        ///</summary>
        public void bindComboBox(ComboBox cb, string col, string table, bool addSelect)
        {
            BindCombo(cb, col, col, table, addSelect ? SelectItem : "");
        }

        ///<summary>
        /// Binds display/value of tableWhere; addSelect puts a "--Select--" item first.
        ///</summary>
        public void bindboBox(ComboBox cb, string display, string value, string tableWhere, bool addSelect)
        {
            BindCombo(cb, value, display, tableWhere, addSelect ? SelectItem : "");
        }

        private void BindCombo(ComboBox cb, string valueCol, string displayCol, string tableWhere, string firstItem)
        {
            // A column used for both value and display is selected once, compared ignoring case.
            // Value "Id" with display "Name" gives "SELECT Id,Name FROM " followed by tableWhere,
            // which may carry a WHERE clause.
            string cols = string.Equals(valueCol, displayCol, StringComparison.OrdinalIgnoreCase) ? displayCol : valueCol + "," + displayCol;
            DataTable dt = GetDataTable("SELECT " + cols + " FROM " + tableWhere);
            if (!string.IsNullOrEmpty(firstItem) && dt.Columns.Contains(displayCol))
            {
                // A display column that is not text cannot hold the leading item's text, so the
                // schema is cloned with that column as string and the rows are copied across.
                if (dt.Columns[displayCol].DataType != typeof(string))
                {
                    DataTable copy = dt.Clone();
                    copy.Columns[displayCol].DataType = typeof(string);
                    foreach (DataRow dr in dt.Rows) copy.Rows.Add(dr.ItemArray);
                    dt = copy;
                }
                // The leading row's value column stays DBNull, so SelectedValue is DBNull while
                // that item is chosen.
                DataRow first = dt.NewRow();
                first[displayCol] = firstItem;
                dt.Rows.InsertAt(first, 0);
            }
            // The source is cleared first so DisplayMember and ValueMember are not checked against
            // the old table's columns before the new table is bound.
            cb.DataSource = null;
            cb.DisplayMember = displayCol;
            cb.ValueMember = valueCol;
            cb.DataSource = dt;
        }
        #endregion
    }
}
