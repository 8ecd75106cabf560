/*
 * Provides null-tolerant readers for DataTable rows and DataGridView cells that fall back to
 * caller defaults, plus error reporting that logs and may show a message box. The typed readers go
 * through Text or CellText, so a missing row, a missing column, DBNull or an empty value all end
 * at the default before parsing. LogAndShow and LogSilent both write to BillingErrorLogger and
 * then call DataAccessClass.SendExcepToDB, ignoring any failure there. LogAndShow also throttles
 * popups per source and message.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;

namespace DataAccessLayer
{
    public static class BillingSafe
    {
        private static readonly object PopupLock = new object();
        /// <summary>
        /// Keyed by source and message, this holds the time each key's popup was last shown and is
        /// guarded by PopupLock.
        /// </summary>
        private static readonly Dictionary<string, DateTime> LastPopupAt = new Dictionary<string, DateTime>();
        private static readonly TimeSpan PopupSuppressWindow = TimeSpan.FromMinutes(2);

        public static bool HasRows(DataTable table)
        {
            return table != null && table.Rows.Count > 0;
        }

        public static DataRow FirstRowOrNull(DataTable table)
        {
            return HasRows(table) ? table.Rows[0] : null;
        }

        public static object Value(DataRow row, string columnName)
        {
            // Any missing piece, including a column absent from the table, yields null instead of
            // throwing.
            if (row == null || row.Table == null || string.IsNullOrEmpty(columnName) || !row.Table.Columns.Contains(columnName))
            {
                return null;
            }

            object value = row[columnName];
            return value == DBNull.Value ? null : value;
        }

        public static string Text(DataRow row, string columnName, string defaultValue = "")
        {
            object value = Value(row, columnName);
            string text = Convert.ToString(value);
            // Null and DBNull both become an empty string here, so they return defaultValue.
            return string.IsNullOrEmpty(text) ? defaultValue : text;
        }

        public static bool Bool(DataRow row, string columnName, bool defaultValue = false)
        {
            bool parsed;
            // bool.TryParse accepts only true or false text, ignoring case, so values such as 1 or
            // Y fall back to the default.
            return bool.TryParse(Text(row, columnName), out parsed) ? parsed : defaultValue;
        }

        public static int Int(DataRow row, string columnName, int defaultValue = 0)
        {
            int parsed;
            // Text such as 12.5 fails int.TryParse and returns the default rather than being
            // truncated.
            return int.TryParse(Text(row, columnName), out parsed) ? parsed : defaultValue;
        }

        public static double Double(DataRow row, string columnName, double defaultValue = 0)
        {
            double parsed;
            return double.TryParse(Text(row, columnName), out parsed) ? parsed : defaultValue;
        }

        public static bool IsValidGridClick(DataGridView grid, DataGridViewCellEventArgs e)
        {
            // Header clicks arrive with an index of -1, and the placeholder new row is excluded,
            // so both are rejected before grid.Rows is indexed.
            return grid != null &&
                   e != null &&
                   e.RowIndex >= 0 &&
                   e.ColumnIndex >= 0 &&
                   e.RowIndex < grid.Rows.Count &&
                   !grid.Rows[e.RowIndex].IsNewRow;
        }

        public static DataGridViewRow GridRowOrNull(DataGridView grid, DataGridViewCellEventArgs e)
        {
            return IsValidGridClick(grid, e) ? grid.Rows[e.RowIndex] : null;
        }

        public static string CellText(DataGridViewRow row, string columnName, string defaultValue = "")
        {
            if (row == null || row.DataGridView == null || string.IsNullOrEmpty(columnName) ||
                !row.DataGridView.Columns.Contains(columnName))
            {
                return defaultValue;
            }

            // Resolves the name to its column index and delegates, so both overloads share the
            // range check and the empty-to-default rule.
            return CellText(row, row.DataGridView.Columns[columnName].Index, defaultValue);
        }

        public static string CellText(DataGridViewRow row, int columnIndex, string defaultValue = "")
        {
            if (row == null || columnIndex < 0 || columnIndex >= row.Cells.Count)
            {
                return defaultValue;
            }

            string text = Convert.ToString(row.Cells[columnIndex].Value);
            return string.IsNullOrEmpty(text) ? defaultValue : text;
        }

        public static double CellDouble(DataGridViewRow row, string columnName, double defaultValue = 0)
        {
            double parsed;
            return double.TryParse(CellText(row, columnName), out parsed) ? parsed : defaultValue;
        }

        public static void LogAndShow(Exception ex, string source)
        {
            if (ex == null) return;

            BillingErrorLogger.Log(ex, source);
            try
            {
                // Logging to file happens first, so the error is kept even if this call throws;
                // that exception is discarded.
                DataAccessClass.SendExcepToDB(ex);
            }
            catch
            {
            }

            if (ShouldShowPopup(source, ex.Message))
            {
                MessageBox.Show(ex.Message);
            }
        }

        public static void LogSilent(Exception ex, string source)
        {
            if (ex == null) return;

            BillingErrorLogger.Log(ex, source);
            try
            {
                DataAccessClass.SendExcepToDB(ex);
            }
            catch
            {
            }
        }

        private static bool ShouldShowPopup(string source, string message)
        {
            string key = Convert.ToString(source) + "|" + Convert.ToString(message);
            DateTime now = DateTime.Now;

            lock (PopupLock)
            {
                DateTime last;
                // The time is recorded only when a popup is shown, so the window counts from the
                // last shown one. If a popup is shown at 10:00, a repeat at 10:01 is suppressed
                // and one at 10:03 shows again.
                if (LastPopupAt.TryGetValue(key, out last) && now - last < PopupSuppressWindow)
                {
                    return false;
                }

                LastPopupAt[key] = now;
                return true;
            }
        }
    }
}
