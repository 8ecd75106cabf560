// Stand-in for the Excel OLE DB providers (Microsoft.Jet.OLEDB.4.0 / Microsoft.ACE.OLEDB.12.0):
// the System.Data.OleDb members ExcelUploadProductList calls, reading .xls/.xlsx through
// ExcelDataReader. A sheet is a table named "<sheet>$"; with HDR=YES its first row names the columns.
using System.Data.Common;
using System.IO;
using System.Text.RegularExpressions;
using ExcelDataReader;

namespace System.Data.OleDb
{
    public static class OleDbSchemaGuid
    {
        public static readonly Guid Tables = new Guid("c8b52229-5cf3-11ce-ade5-00aa0044773d");
    }

    public sealed class OleDbConnection : IDisposable
    {
        internal DataSet Workbook;
        readonly string path;
        readonly bool header;

        public OleDbConnection(string connectionString)
        {
            DbConnectionStringBuilder builder = new DbConnectionStringBuilder { ConnectionString = connectionString };
            path = Convert.ToString(builder["Data Source"]);
            header = !Regex.IsMatch(Convert.ToString(builder["Extended Properties"]), @"HDR\s*=\s*NO", RegexOptions.IgnoreCase);
        }

        public void Open()
        {
            using (FileStream stream = File.Open(path, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
            using (IExcelDataReader reader = ExcelReaderFactory.CreateReader(stream))
            {
                Workbook = new DataSet();
                do
                {
                    DataTable sheet = Workbook.Tables.Add(reader.Name);
                    bool first = true;
                    while (reader.Read())
                    {
                        if (first)
                        {
                            for (int i = 0; i < reader.FieldCount; i++)
                            {
                                string name = header ? Convert.ToString(reader.GetValue(i)) : "";
                                // Every column is typed object, so cells keep whatever
                                // ExcelDataReader returns; the Jet and ACE providers instead guess
                                // one type per column from the first rows.
                                sheet.Columns.Add(name == "" || sheet.Columns.Contains(name) ? "F" + (i + 1) : name, typeof(object));
                            }
                            first = false;
                            if (header) continue;
                        }
                        object[] values = new object[sheet.Columns.Count];
                        for (int i = 0; i < values.Length && i < reader.FieldCount; i++)
                        {
                            values[i] = reader.GetValue(i) ?? DBNull.Value;
                        }
                        sheet.Rows.Add(values);
                    }
                } while (reader.NextResult());
            }
        }

        public void Close() { Workbook = null; }

        public void Dispose() { Close(); }

        /// <summary>
        /// Both arguments are ignored: any Guid yields just sheet names and TABLE, whereas the
        /// provider returns the requested schema rowset, with more columns, filtered by the
        /// restrictions.
        /// </summary>
        public DataTable GetOleDbSchemaTable(Guid schema, object[] restrictions)
        {
            DataTable tables = new DataTable();
            tables.Columns.Add("TABLE_NAME", typeof(string));
            tables.Columns.Add("TABLE_TYPE", typeof(string));
            foreach (DataTable sheet in Workbook.Tables)
            {
                tables.Rows.Add(sheet.TableName + "$", "TABLE");
            }
            return tables;
        }
    }

    public sealed class OleDbCommand : IDisposable
    {
        public OleDbConnection Connection { get; set; }
        public string CommandText { get; set; }
        public CommandType CommandType { get; set; }
        public void Dispose() { }
    }

    public sealed class OleDbDataAdapter : IDisposable
    {
        public OleDbCommand SelectCommand { get; set; }

        /// <summary>
        /// Only "SELECT * FROM [Sheet$]" is understood: it copies that sheet.
        /// </summary>
        public int Fill(DataTable dataTable)
        {
            Match m = Regex.Match(SelectCommand.CommandText, @"FROM\s+\[?(.+?)\$?\]?\s*$", RegexOptions.IgnoreCase);
            DataTable sheet = SelectCommand.Connection.Workbook.Tables[m.Groups[1].Value];
            if (sheet == null) throw new InvalidOperationException("No sheet " + m.Groups[1].Value);
            dataTable.Merge(sheet, false, MissingSchemaAction.Add);
            return sheet.Rows.Count;
        }

        public void Dispose() { }
    }
}
