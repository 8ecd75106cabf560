/*
 * Exercises DataAccessClass against the test database that TestDb.Ensure prepares. It covers error
 * logging to ErrorLog, a queued batch of SQL statements in dtTransaction that commits whole or not
 * at all, and stored-procedure calls through parallel name and value arrays. It also covers the
 * business-date rule and a grid exported to xlsx and read back through OleDb. Some results are
 * read through the class's own GetDataTable and others through Scalar, which opens a separate
 * connection from CommonUtility.sDecrpt and so does not go through the class under test. Guid
 * fragments make each run's rows unique, so leftovers from earlier runs cannot match.
 */
extern alias OleDbExcel;
using System;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DataAccessLayer;
using OleDbExcel::System.Data.OleDb;
using Xunit;

namespace HotelAndBar_V1.Tests
{
    public class DataAccessClassTests
    {
        /// <summary>
        /// Runs one query with a single named parameter on its own connection and returns the first
        /// column of the first row. The test string travels as a parameter, so it needs no quoting
        /// inside the SQL.
        /// </summary>
        static object Scalar(string sql, string name, object value)
        {
            using (SqlConnection con = new SqlConnection(CommonUtility.sDecrpt))
            using (SqlCommand cmd = new SqlCommand(sql, con))
            {
                cmd.Parameters.AddWithValue(name, value);
                con.Open();
                return cmd.ExecuteScalar();
            }
        }

        [Fact]
        public void ExceptionIsRecordedInErrorLogAndReadBack()
        {
            TestDb.Ensure();
            // A fresh Guid makes the message unique, so finding it proves that this call wrote the
            // row and not an earlier run.
            string message = "dal-test " + Guid.NewGuid();
            DataAccessClass.SendExcepToDB(new InvalidOperationException(message));
            DataTable dt = new DataAccessClass().GetDataTable("SELECT Message, Date FROM ErrorLog");
            Assert.Contains(dt.Rows.Cast<DataRow>(), r => Convert.ToString(r["Message"]) == message);
        }

        [Fact]
        public void QueueCommitsWholeOrRollsBackWhenOneStatementFails()
        {
            TestDb.Ensure();
            DataAccessClass dal = new DataAccessClass();
            // Must run before any rows are added, because it sets up dtTransaction. Each row added
            // below holds one SQL statement as its only value.
            dal.CreateDtTransation();
            string good = "dal-ok-" + Guid.NewGuid().ToString("N").Substring(0, 8);
            string bad = "dal-rb-" + Guid.NewGuid().ToString("N").Substring(0, 8);

            dal.dtTransaction.Rows.Add("insert into CategoryMaster(CatName) values('" + good + "')");
            // A positive count means the batch went through. The queue is then expected to be
            // empty, so the next batch starts with no leftover statements.
            Assert.True(dal.InsertUpdateDeleteData(dal.dtTransaction) > 0);
            Assert.Empty(dal.dtTransaction.Rows.Cast<DataRow>());

            dal.dtTransaction.Rows.Add("insert into CategoryMaster(CatName) values('" + bad + "')");
            // This statement names a table that does not exist, so the batch fails and the valid
            // insert queued before it has to be undone as well.
            dal.dtTransaction.Rows.Add("insert into NoSuchTable(X) values(1)");
            // Zero signals the failure, and the queue is cleared on failure just as on success.
            Assert.Equal(0, dal.InsertUpdateDeleteData(dal.dtTransaction));
            Assert.Empty(dal.dtTransaction.Rows.Cast<DataRow>());

            // Checked on a separate connection: the committed row exists exactly once, and the
            // rolled-back row not at all.
            Assert.Equal(1, Convert.ToInt32(Scalar("select count(*) from CategoryMaster where CatName=@n", "@n", good)));
            Assert.Equal(0, Convert.ToInt32(Scalar("select count(*) from CategoryMaster where CatName=@n", "@n", bad)));
        }

        [Fact]
        public void StoredProcedureInsertsAndSelectsSkippingUnsetNames()
        {
            TestDb.Ensure();
            DataAccessClass dal = new DataAccessClass();
            string form = "T" + Guid.NewGuid().ToString("N").Substring(0, 8);
            // Names and values are parallel arrays of 18 entries. The test expects entries left
            // null to be skipped, so only the three given parameters reach SP_SMSConfig.
            object[] names = new object[18], values = new object[18];
            names[0] = "@Action"; values[0] = "Insert";
            names[1] = "@FormName"; values[1] = form;
            names[2] = "@IsActive"; values[2] = "DEACTIVATE";
            Assert.True(dal.GetCountForInsertUpdateDelete("SP_SMSConfig", names, values) > 0);

            // Fresh arrays, so the Insert parameters do not carry over into the Select call.
            names = new object[18]; values = new object[18];
            names[0] = "@Action"; values[0] = "Select";
            DataTable dt = dal.GetDataTable("SP_SMSConfig", names, values);
            Assert.Contains(dt.Rows.Cast<DataRow>(), r => Convert.ToString(r["FormName"]) == form);
        }

        [Fact]
        public void BusinessDateIsYesterdayOnlyBeforeTheDaysEndTime()
        {
            DataAccessClass dal = new DataAccessClass();
            // A day from 23:59:59 to 23:59:59 has not ended yet at any earlier moment.
            Assert.Equal(DateTime.Today.AddDays(-1), dal.GetBusinessTime("True", "23:59:59", "23:59:59"));
            // When the last argument is 00:00:00, the current moment is already past it, so the
            // date is today. A first argument of "False" gives today even with the same times that
            // gave yesterday above.
            Assert.Equal(DateTime.Today, dal.GetBusinessTime("True", "23:59:59", "00:00:00"));
            Assert.Equal(DateTime.Today, dal.GetBusinessTime("False", "23:59:59", "23:59:59"));
        }

        [Fact]
        public void ExportedGridReadsBackThroughTheExcelUpload()
        {
            // With AllowUserToAddRows off, the grid holds only the one added row and no blank
            // new-row line.
            DataGridView grid = new DataGridView { ColumnCount = 3, AllowUserToAddRows = false };
            grid.Columns[0].Name = "SrNo";
            grid.Columns[1].Name = "Product Name";
            grid.Columns[2].Name = "Rate";
            grid.Rows.Add(new object[] { "1", "SampleProductName", "100.00" });
            // A unique temp name keeps repeated or parallel runs from reading each other's file.
            string path = Path.Combine(Path.GetTempPath(), "dal-export-" + Guid.NewGuid().ToString("N") + ".xlsx");
            DataAccessClass.WriteGridToXlsx(grid, path);

            // As ExcelUploadProductList reads it: the first sheet, HDR=YES.
            string con = "Provider=Microsoft.ACE.OLEDB.12.0;Data Source=" + path + ";Extended Properties='Excel 8.0;HDR=YES'";
            DataTable dt = new DataTable();
            using (OleDbConnection connExcel = new OleDbConnection(con))
            {
                connExcel.Open();
                // The sheet name is not fixed here, so it is taken from the first entry of the
                // OleDb table schema.
                string sheet = connExcel.GetOleDbSchemaTable(OleDbSchemaGuid.Tables, null).Rows[0]["Table_Name"].ToString();
                OleDbCommand cmd = new OleDbCommand { Connection = connExcel, CommandText = "SELECT * FROM [" + sheet + "]" };
                new OleDbDataAdapter { SelectCommand = cmd }.Fill(dt);
            }
            // Deleted before the asserts, so a failing assert does not leave the file behind.
            File.Delete(path);
            // With HDR=YES the header row becomes the column names. The grid's column names must
            // come back in order, and the data starts at row 0.
            Assert.Equal(new[] { "SrNo", "Product Name", "Rate" }, dt.Columns.Cast<DataColumn>().Select(c => c.ColumnName));
            Assert.Equal("SampleProductName", Convert.ToString(dt.Rows[0]["Product Name"]));
        }
    }
}
