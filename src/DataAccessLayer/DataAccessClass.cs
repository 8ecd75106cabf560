using System;
using System.Data;
using System.Windows.Forms;

namespace DataAccessLayer
{
    /// <summary>
    /// Data access and common UI helpers used by every form (SKELETON: bodies being filled in).
    /// </summary>
    public class DataAccessClass
    {
        public static DateTime _startdt, _enddt;
        public static string _IsActive = "";
        public static string _UserId = "";
        public static string _CName = "";
        public static string BillType = "";
        public static double ItemRate;
        public static int MaxBatchNo;
        public static string UpdateUserIdDtTime = "";

        public string CName = _CName;
        public string FYearId = "";
        public string UserId = _UserId;

        public DataTable dtTransaction = new DataTable();
        public DataTable dtTransactionForDataSet = new DataTable();

        public static void SendExcepToDB(Exception ex) { }
        public void UpdaterUserIdAndDateTime() { }
        public DataTable GetDataTable(string sql) { return new DataTable(); }
        public DataTable GetDataTable(string procName, object[] names, object[] values) { return new DataTable(); }
        public int GetCountForInsertUpdateDelete(string procName, object[] names, object[] values) { return 0; }
        public int InsertUpdateDeleteData(string sql) { return 0; }
        public int InsertUpdateDeleteData(DataTable dt) { return 0; }
        public DataTable CreateDtTransation() { return dtTransaction; }
        public int CreateTable(DataTable dt) { return 0; }
        public DataTable CreateDtTransationForDataSet() { return dtTransactionForDataSet; }
        public DataSet GetDataSet(DataTable dt) { return new DataSet(); }
        public int GetMaxId(string col, string table) { return 0; }
        public bool CheckExistingColumnInTable(string table, string col) { return false; }
        public bool CheckExistingTableInDB(string table) { return false; }
        public DateTime GetBusinessTime(string setBusinessTime, string fromTime, string toTime) { return DateTime.Now; }
        public string GetExpDate() { return ""; }
        public bool CheckSmsApi() { return false; }
        public void SendSMS() { }
        public void Print(DataSet ds, string rptFileName) { }
        public void ExportGridToExcel(DataGridView grid, string title) { }
        public void KeyDownToPressTab(object sender, KeyEventArgs e) { }
        public void KeyPressForSingleQuoteRestriction(object sender, KeyPressEventArgs e) { }
        public void KeyPressForSingleQuoteRestriction(TextBox txt, object sender, KeyPressEventArgs e) { }
        public void KeyPress_For_Float_Value(object sender, KeyPressEventArgs e) { }
        public void KeyPress_For_Integer_Value(object sender, KeyPressEventArgs e) { }
        public void BgColorButtonOnLeave(Button b) { }
        public void BgColorTextBoxOnLeave(TextBox t) { }
        public void BgColorComboBoxOnLeave(ComboBox c) { }
        public void SetGridViewFontSize(DataGridView g) { }
        public void SetGridViewFontSize(DataGridView g, short size) { }
        public int SetGridViewWidth(DataGridView g) { return g.Width; }
        public void GridViewReadOnly(DataGridView g) { }
        public void GridViewAllowUserToAddRows(DataGridView g, bool allow) { }
        public void GridViewColumnHeaderCellBold(DataGridView g) { }
        public void GridColumnVisibleFalse(DataGridView g, string[] cols) { }
        public void GridColumnVisibleTrueFalse(DataGridView g, string col, bool visible) { }
        public void GridColumnReadOnlyTrue(DataGridView g, string[] cols) { }
        public void GridColumnReadOnlyFalse(DataGridView g, string[] cols) { }
        public void GridRightAlignmentColCell(DataGridView g, string[] cols) { }
        public void GridRightAlignmentColHeader(DataGridView g, string[] cols) { }
        public void GridMiddleAlignmentColCell(DataGridView g, string[] cols) { }
        public void GridMiddleAlignmentColHeader(DataGridView g, string[] cols) { }
        public void GridViewPaging(DataGridView g, object sender, EventArgs e, Button b) { }
        public void DynamicResolution(Label l, Panel header, Panel footer, DataGridView g) { }
        public void DateRange(DateTimePicker dtp) { }
        public void AutoComplete(ComboBox cb, string sql) { }
        public void AutoComplete(TextBox tb, string sql) { }
        public void AutoComplete(TextBox tb, string column, string table) { }
        public void bindComboBox(ComboBox cb, string col, string table) { }
        public void bindComboBox(ComboBox cb, string valueCol, string displayCol, string table) { }
        public void bindComboBox(ComboBox cb, string valueCol, string displayCol, string table, string x) { }
        public void bindComboBox(ComboBox cb, string col, string table, bool x) { }
        public void bindboBox(ComboBox cb, string display, string value, string tableWhere, bool x) { }
    }
}
