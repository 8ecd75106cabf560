/*
 * Provides a SQL Server maintenance screen that manages audit triggers and bulk column additions
 * across every table listed in dgvTableName. On load it fills that grid from
 * INFORMATION_SCHEMA.TABLES, leaving out names ending in Log, and fills dgvTrigger from
 * sys.triggers. Clicking a trigger row stores its name and derived table name in fields that the
 * single enable and disable buttons read. Create Trigger builds one CREATE TRIGGER statement per
 * listed table into objdal.dtTransaction and runs them together only after confirmation. Adding
 * columns takes three steps: button1_Click queues definitions in dgvAlterColumns,
 * btnAddColumn_Click expands them per table into dgvMultpleTableCol, and btnModifyTable_Click
 * turns that preview into one ALTER TABLE batch.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace HotelAndBar_V1
{
    /// <summary>
    /// Four grids carry the state between steps: dgvTableName lists base tables, dgvAlterColumns
    /// holds queued column definitions, dgvMultpleTableCol previews them per table, and dgvTrigger
    /// lists existing triggers.
    /// </summary>
    public class DatabaseTriggerForm : Form
    {
        private System.Windows.Forms.Button btnDisbleTrigger;
        private System.Windows.Forms.Button btnEnableTrigger;
        private System.Windows.Forms.DataGridView dgvTrigger;
        private System.Windows.Forms.Button btnDisableTriggerAll;
        private System.Windows.Forms.Button btnEnableTriggerAll;
        private System.Windows.Forms.Button btnRefresh;
        private System.Windows.Forms.Button btnCreateTrigger;
        private System.Windows.Forms.DataGridView dgvTableName;
        private System.Windows.Forms.DataGridView dgvAlterColumns;
        private System.Windows.Forms.Button btnAddColumn;
        private System.Windows.Forms.ComboBox cbAllowsNulls;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.ComboBox cbDataType;
        private System.Windows.Forms.Label label3;
        public System.Windows.Forms.TextBox txtDefaultValues;
        private System.Windows.Forms.Label label2;
        public System.Windows.Forms.TextBox txtColumnName;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.Button btnModifyTable;
        private System.Windows.Forms.DataGridView dgvMultpleTableCol;
        private System.Windows.Forms.Button button1;
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Shared data-access object; its dtTransaction table collects the statements that
        /// CreateTrigger and btnCreateTrigger_Click send as one batch.
        /// </summary>
        DataAccessLayer.DataAccessClass objdal = new DataAccessLayer.DataAccessClass();
        /// <summary>
        /// Holds the result of whichever query ran last; most methods overwrite it.
        /// </summary>
        DataTable dt = new DataTable();
        string str = "";
        /// <summary>
        /// Set by dataGridView1_CellClick and read by the single enable and disable buttons; both
        /// stay empty until a trigger row is clicked.
        /// </summary>
        string TriggerName = "";
        string TableName = "";
        /// <summary>
        /// Pieces of trigger text for the current table, emptied at the start of each table in
        /// btnCreateTrigger_Click and after a successful CreateTrigger call.
        /// </summary>
        string BaseTableName = "";
        string LogTableName = "";
        string DeclareVariable = "";
        string SelectString = "";
        string InsertVariables = "";
        string InsertValues = "";

        public DatabaseTriggerForm()
        {
            InitializeComponent();
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Escape closes the form from any control; the key is still passed on to the base
            // handler.
            if (keyData == Keys.Escape)
                this.Close();
            return base.ProcessCmdKey(ref msg, keyData);
        }

        /// <summary>
        /// Hides Control.Refresh, so every Refresh() call inside this form reloads the trigger list
        /// rather than only repainting; dgvTrigger.Refresh() below is the grid's own repaint.
        /// IS_DISABLED lets the user see the effect of the enable and disable buttons after each
        /// reload.
        /// </summary>
        void Refresh()
        {
            str = "SELECT NAME,CREATE_DATE,MODIFY_DATE,IS_DISABLED FROM sys.triggers";
            dt = objdal.GetDataTable(str);
            dgvTrigger.DataSource = dt;
            dgvTrigger.Refresh();
        }

        void bindtable()
        {
            try
            {
                // Names ending in Log are left out, so the create-trigger and add-column loops,
                // which walk this grid, act only on base tables and not on the log tables
                // themselves.
                str = "SELECT TABLE_NAME FROM INFORMATION_SCHEMA.TABLES WHERE TABLE_NAME NOT LIKE '%Log' ORDER BY TABLE_NAME";
                
                dt = objdal.GetDataTable(str);
                dgvTableName.DataSource = dt;
                dgvTableName.Refresh();
            }
            catch (Exception ex)
            {
                // A failure is written through SendExcepToDB and shown, and the grid keeps
                // whatever it showed before.
                DataAccessLayer.DataAccessClass.SendExcepToDB(ex);
                MessageBox.Show(ex.Message.ToString());

            }
        }

        /// <summary>
        /// Gives the unbound preview grid named columns so the positional Rows.Add calls in
        /// btnAddColumn_Click and the by-name reads in btnModifyTable_Click line up.
        /// </summary>
        void addDataGridHeaders()
        {
            dgvMultpleTableCol.ColumnCount = 5;
            dgvMultpleTableCol.Columns[0].Name = "TABLE_NAME";
            dgvMultpleTableCol.Columns[1].Name = "COLUMN_NAME";
            dgvMultpleTableCol.Columns[2].Name = "DATA_TYPE";
            dgvMultpleTableCol.Columns[3].Name = "IS_NULLABLE";
            dgvMultpleTableCol.Columns[4].Name = "COLUMN_DEFAULT";
        }

        /// <summary>
        /// Names the columns of the queue grid in the order button1_Click adds its values;
        /// btnAddColumn_Click reads them back by these names.
        /// </summary>
        void adddgvAlterColumnsHeaders()
        {
            dgvAlterColumns.ColumnCount = 4;
            dgvAlterColumns.Columns[0].Name = "COLUMN_NAME";
            dgvAlterColumns.Columns[1].Name = "DATA_TYPE";
            dgvAlterColumns.Columns[2].Name = "IS_NULLABLE";
            dgvAlterColumns.Columns[3].Name = "COLUMN_DEFAULT";
        }

        /// <summary>
        /// Order matters: the header methods must run before any row is added by column name, and
        /// CreateDtTransation is called once here, before any handler that clears and fills
        /// objdal.dtTransaction can run.
        /// </summary>
        private void TriggerForm_Load(object sender, EventArgs e)
        {
            try
            {
                objdal.CreateDtTransation();
                bindtable();
                // Index 0 selects "NO" and "--Select--", so new columns start as NOT NULL and
                // button1_Click rejects a type that hasn't been chosen.
                cbAllowsNulls.SelectedIndex = 0;
                cbDataType.SelectedIndex = 0;
                adddgvAlterColumnsHeaders();
                addDataGridHeaders();
                Refresh();
            }
            catch (Exception)
            {
                throw;
            }

        }

        /// <summary>
        /// Stores the clicked trigger for the enable and disable buttons; each click overwrites the
        /// fields, so those buttons act on the last row clicked.
        /// </summary>
        private void dataGridView1_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                if (e.RowIndex == -1)//this to handle exception in case if user click on header of grid
                {
                    return;
                }

                TriggerName = dgvTrigger.Rows[e.RowIndex].Cells["Name"].Value.ToString();

                int Length = TriggerName.Length;
                // Strips the four-character prefix that btnCreateTrigger_Click puts on every
                // trigger it creates: "trg_Guest" has length 9, so Substring(4, 5) gives "Guest".
                // A name shorter than four characters makes Substring throw, and the catch
                // rethrows it.
                TableName = TriggerName.Substring(4, Length - 4);

            }
            catch (Exception)
            {
                throw;
            }

        }

        private void btnDisbleTrigger_Click(object sender, EventArgs e)
        {
            try
            {
                // TriggerName stays empty until a trigger row is clicked, which this check catches
                // before any statement is built.
                if (TriggerName != string.Empty)
                {
                    str = "ALTER TABLE " + TableName + " DISABLE TRIGGER " + TriggerName;
                    // A negative return from InsertUpdateDeleteData is taken as success here, and
                    // the list is reloaded to show the new IS_DISABLED value.
                    if (objdal.InsertUpdateDeleteData(str) < 0)
                    {
                        MessageBox.Show("Trigger : " + TriggerName + " disabled successfully.");
                        Refresh();
                    }
                    else
                    {
                        MessageBox.Show("Something went wrong.");
                    }
                }
                else
                {
                    MessageBox.Show("Please select Trigger name to disable.");
                }
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Same flow as btnDisbleTrigger_Click with ENABLE, using the trigger and table stored by
        /// the last row click.
        /// </summary>
        private void btnEnableTrigger_Click(object sender, EventArgs e)
        {
            try
            {
                if (TriggerName != string.Empty)
                {
                    // A negative return is treated as success, as in the disable handler.
                    str = "ALTER TABLE " + TableName + " ENABLE TRIGGER " + TriggerName;
                    if (objdal.InsertUpdateDeleteData(str) < 0)
                    {
                        MessageBox.Show("Trigger : " + TriggerName + " enabled successfully.");
                        Refresh();
                    }
                    else
                    {
                        MessageBox.Show("Something went wrong.");
                    }
                }
                else
                {
                    MessageBox.Show("Please select Trigger name to enable.");
                }
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Enables every trigger on every user table in one statement, after the user confirms.
        /// </summary>
        private void btnEnableTriggerAll_Click(object sender, EventArgs e)
        {
            try
            {

                // sp_msforeachtable runs the quoted statement once per user table, putting each
                // table's name in place of ?, so log tables are included as well as those shown in
                // dgvTableName.
                string perTableStatement = " \" ALTER TABLE ? ENABLE TRIGGER all\"  ";
                str = "Exec sp_msforeachtable " + perTableStatement;
                // The dialog defaults to No (Button2); comparing the DialogResult's name with
                // "Yes" means No, Cancel and closing the dialog all skip the statement.
                if (MessageBox.Show("Are you sure you want to enable all triggers ? \nTriggers will be enabled on all tables", "", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button2).ToString() == "Yes")
                {
                    if (objdal.InsertUpdateDeleteData(str) < 0)
                    {
                        MessageBox.Show("All trigger  enabled successfully.");
                        Refresh();
                    }
                    else
                    {
                        MessageBox.Show("Something went wrong.");
                    }
                }
            } 
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Mirror of btnEnableTriggerAll_Click with DISABLE, under the same Yes-only confirmation.
        /// </summary>
        private void btnDisableTriggerAll_Click(object sender, EventArgs e)
        {
            try
            {

                string perTableStatement = " \" ALTER TABLE ? DISABLE TRIGGER all\"  ";
                str = "Exec sp_msforeachtable " + perTableStatement;
                if (MessageBox.Show("Are you sure you want to disable all triggers ? \nTriggers will be disabled on all tables", "", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button2).ToString() == "Yes")
                {
                    if (objdal.InsertUpdateDeleteData(str) < 0)
                    {
                        MessageBox.Show("All trigger  disabled successfully.");
                        Refresh();
                    }
                    else
                    {
                        MessageBox.Show("Something went wrong.");
                    }
                }
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Builds and runs the trigger for one table at once, unlike btnCreateTrigger_Click, which
        /// batches all tables: it clears objdal.dtTransaction, adds the single CREATE TRIGGER text
        /// as a row and passes the table to CreateTable. A positive result clears the six
        /// trigger-text fields and returns 1; anything else returns 0 and leaves them as they were.
        /// </summary>
        int CreateTrigger(string BaseTbName, string LogTbName, string DeclareVar, string SelectStr, string InsertVar, string InsertVal)
        {
            objdal.dtTransaction.Clear();
            // The second SELECT assigns from deleted after the first from inserted; a SELECT
            // returning no rows leaves variables unchanged, so Insert logs the new values while
            // Update and Delete log the old ones. The VALUES form inserts the variables, which
            // hold one row's values, so each action writes one log row per statement.
            string str = "CREATE TRIGGER [trg_" + BaseTbName + "] ON [" + BaseTbName + "] AFTER INSERT, UPDATE, DELETE AS " +
                           "BEGIN " +
                           "DECLARE " + DeclareVar + "      SELECT " + SelectStr + " FROM inserted     SELECT " + SelectString + "  FROM deleted     " +

                            "IF EXISTS( SELECT * FROM inserted) AND NOT EXISTS (SELECT * FROM deleted) " +
                            "BEGIN " +
                            "INSERT INTO " + LogTbName + " (" + InsertVar + ",ActionType) Values(" + InsertVal + ",'Insert' ) " +
                            "END     " +
                            "IF EXISTS( SELECT * FROM inserted) AND EXISTS (SELECT * FROM deleted) " +
                            "BEGIN " +
                            "INSERT INTO " + LogTbName + " (" + InsertVar + ",ActionType) Values(" + InsertVal + ",'Update' ) " +
                            "END      " +
                            "IF EXISTS( SELECT * FROM deleted) AND NOT EXISTS (SELECT * FROM inserted) " +
                            "BEGIN " +
                            "INSERT INTO " + LogTbName + " (" + InsertVar + ",ActionType) Values(" + InsertVal + ",'Delete' ) " +
                            "END " +
                            "END ";

            objdal.dtTransaction.Rows.Add(str);
            if (objdal.CreateTable(objdal.dtTransaction) > 0)
            {
                BaseTableName = "";
                LogTableName = "";
                DeclareVariable = "";
                SelectString = "";
                InsertVariables = "";
                InsertValues = "";
                return 1;
            }
            else
            {

                return 0;
            }

        }

        /// <summary>
        /// Loops over every table in dgvTableName, builds that table's trigger text from
        /// INFORMATION_SCHEMA.columns and adds it as one row of objdal.dtTransaction; nothing runs
        /// until the loop ends and the user confirms, so any early return leaves the database
        /// untouched.
        /// </summary>
        private void btnCreateTrigger_Click(object sender, EventArgs e)
        {
            try
            {
                // Drops statements left from an earlier click so only this run's triggers are
                // executed.
                objdal.dtTransaction.Clear();
                for (int r = 0; r < dgvTableName.Rows.Count; r++)
                {
                    string tableName = dgvTableName.Rows[r].Cells["TABLE_NAME"].Value.ToString();
                    // Each table starts from empty pieces so its trigger text holds only its own
                    // columns; the checks below rely on that.
                    BaseTableName = "";
                    LogTableName = "";
                    DeclareVariable = "";
                    SelectString = "";
                    InsertVariables = "";
                    InsertValues = "";
                    
                    string lowerstringname = tableName.ToLower();
                    string checklogtable = lowerstringname + "log";
                    
                    str = "select * from INFORMATION_SCHEMA.columns where TABLE_NAME='" + checklogtable.Replace("'", "''") + "'";
                    dt = objdal.GetDataTable(str);
                    // A table whose log counterpart has no columns stops the whole run: the
                    // message names it and the return skips the remaining tables and the
                    // execution, so rows already added never run.
                    if (!(dt.Rows.Count > 0))
                    {
                        MessageBox.Show("Please create log table For : " + tableName);
                        return;
                    }

                    BaseTableName = tableName;
                    LogTableName = tableName + "Log";
                    // Each row looks like ",@Name   nvarchar", with LENGTH "(50)" for character
                    // columns, "(MAX)" for max columns and "(18,2)" for decimal columns. The LENGTH
                    // value is NULL where no length exists, and Convert.ToString then gives an
                    // empty string.
                    str = "select ',@'+convert(varchar(250),column_name) +'   '+convert(varchar(250),DATA_TYPE) AS VariableAndDataType, " +
                          "CASE WHEN CHARACTER_MAXIMUM_LENGTH=-1 THEN '(MAX)' WHEN DATA_TYPE IN ('decimal','numeric') THEN '('+CONVERT(VARCHAR(250),NUMERIC_PRECISION)+','+CONVERT(VARCHAR(250),NUMERIC_SCALE)+')' " +
                          "ELSE '('+CONVERT(VARCHAR(250),CHARACTER_MAXIMUM_LENGTH)+')' END AS LENGTH " +
                          "from INFORMATION_SCHEMA.columns where TABLE_NAME='" + BaseTableName.Replace("'", "''") + "'";
                    DataTable dtVariableAndDataType = objdal.GetDataTable(str);
                    if (dtVariableAndDataType.Rows.Count > 0)
                    {
                        foreach (DataRow dr in dtVariableAndDataType.Rows)
                        {
                            string DeclareVariables = dr["VariableAndDataType"].ToString();
                            DeclareVariables = DeclareVariables.ToLower();
                            string Length = "";
                            // Any varbinary column is declared (MAX) whatever its defined length,
                            // so the variable can hold any value of that column.
                            if (DeclareVariables.Contains("varbinary"))
                            {
                                Length = "(MAX)";
                            }
                            else
                            {
                                Length = Convert.ToString(dr["LENGTH"]);
                            }

                            // Example: columns Id int and Name nvarchar(50) give rows ",@Id   int"
                            // with an empty LENGTH and ",@Name   nvarchar" with "(50)"; after
                            // lower-casing, the first drops its comma and DeclareVariable becomes
                            // "@id   int  ,@name   nvarchar  (50)".
                            if (DeclareVariable == string.Empty)
                            {
                                DeclareVariable += DeclareVariables.Replace(",", "") + "  " + Length;
                            }
                            else
                            {
                                DeclareVariable = DeclareVariable + DeclareVariables + "  " + Length;
                            }
                        }
                    }

                    str = "select ',@'+convert(varchar(250),column_name)  +'='+convert(varchar(250),column_name) AS SelectString " +
                          "from INFORMATION_SCHEMA.columns where TABLE_NAME='" + BaseTableName.Replace("'", "''") + "'";
                    DataTable dtSelectString = objdal.GetDataTable(str);
                    if (dtSelectString.Rows.Count > 0)
                    {
                        foreach (DataRow dr in dtSelectString.Rows)
                        {
                            // For the same two columns this gives "@Id=Id,@Name=Name": only the
                            // first entry loses its leading comma, so the text reads as one SELECT
                            // assignment list.
                            if (SelectString == string.Empty)
                            {
                                SelectString += dr["SelectString"].ToString().Replace(",", "");
                            }
                            else
                            {
                                SelectString += dr["SelectString"]?.ToString();
                            }
                        }
                    }

                    str = "select ',@'+convert(varchar(250),column_name) AS InsertVariablesAndValues from INFORMATION_SCHEMA.columns where TABLE_NAME='" + BaseTableName.Replace("'", "''") + "'";
                    DataTable dtVariablesAndValues = objdal.GetDataTable(str);
                    if (dtVariablesAndValues.Rows.Count > 0)
                    {
                        foreach (DataRow dr in dtVariablesAndValues.Rows)
                        {
                            // For Id and Name, InsertVariables becomes "Id,Name" (the first row
                            // drops ",@", later rows drop only "@") and InsertValues becomes
                            // "@Id,@Name"; the trigger below uses InsertVariables as both its
                            // column list and its select list.
                            if (InsertVariables == string.Empty)
                            {
                                InsertVariables += dr["InsertVariablesAndValues"].ToString().Replace(",@", "");
                            }
                            else
                            {
                                InsertVariables += dr["InsertVariablesAndValues"].ToString().Replace("@", "");
                            }
                            if (InsertValues == string.Empty)
                            {
                                InsertValues += dr["InsertVariablesAndValues"].ToString().Replace(",@", "@");
                            }
                            else
                            {
                                InsertValues += dr["InsertVariablesAndValues"].ToString();
                            }
                        }
                    }

                    // Any piece left empty, for example when INFORMATION_SCHEMA returns no columns
                    // for the table, ends the run before any statement executes.
                    if (BaseTableName == "" || LogTableName == "" || DeclareVariable == "" || SelectString == "" || InsertVariables == "" || InsertValues == "")
                    {
                        MessageBox.Show("please select table name.");
                        return;
                    }

                    // Every row a statement changed is logged: Insert rows from inserted, Update
                    // and Delete rows from deleted, so an Update row logs the values from before
                    // the change.
                    str = "CREATE TRIGGER [trg_" + BaseTableName + "] ON [" + BaseTableName + "] AFTER INSERT, UPDATE, DELETE AS " +
                            "BEGIN " +
                            "DECLARE " + DeclareVariable + "      SELECT " + SelectString + " FROM inserted     SELECT " + SelectString + "  FROM deleted     " +

                            "IF EXISTS( SELECT * FROM inserted) AND NOT EXISTS (SELECT * FROM deleted) " +
                            "BEGIN " +
                            "INSERT INTO " + LogTableName + " (" + InsertVariables + ",ActionType) SELECT " + InsertVariables + ",'Insert' FROM inserted " +
                            "END     " +
                            "IF EXISTS( SELECT * FROM inserted) AND EXISTS (SELECT * FROM deleted) " +
                            "BEGIN " +
                            "INSERT INTO " + LogTableName + " (" + InsertVariables + ",ActionType) SELECT " + InsertVariables + ",'Update' FROM deleted " +
                            "END      " +
                            "IF EXISTS( SELECT * FROM deleted) AND NOT EXISTS (SELECT * FROM inserted) " +
                            "BEGIN " +
                            "INSERT INTO " + LogTableName + " (" + InsertVariables + ",ActionType) SELECT " + InsertVariables + ",'Delete' FROM deleted " +
                            "END " +
                            "END ";

                    // Each table contributes one row holding its full CREATE TRIGGER text; the
                    // INSERTs succeed only if the log table has every base column name plus
                    // ActionType. The name trg_<table> is the form dataGridView1_CellClick turns
                    // back into the table name.
                    objdal.dtTransaction.Rows.Add(str);
                }

                // Asked once for all tables, after every statement is built; only Yes goes on.
                var dialogResult = MessageBox.Show("Are you sure you want to Create Triggers. \nTriggers will be created on all tables?", "", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button2);

                if (dialogResult.ToString() != "Yes")
                {
                    return;
                }
                // CreateTable receives every queued statement together; a positive result is taken
                // as success and reloads the trigger list.
                if (objdal.CreateTable(objdal.dtTransaction) > 0)
                {
                    MessageBox.Show("Trigger Created successfully.");
                    Refresh();
                }
                else
                {
                    MessageBox.Show("Something went wrong");
                }
            }
            catch (Exception)
            {
                throw;
            }
        }

        private void btnRefresh_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Expands the queued definitions into one preview row per table and column, so three
        /// tables and two queued columns give up to six rows in dgvMultpleTableCol.
        /// </summary>
        private void btnAddColumn_Click(object sender, EventArgs e)
        {
            try
            {
                // The preview is rebuilt from scratch on each click, so repeated clicks don't pile
                // up duplicate rows.
                dgvMultpleTableCol.Rows.Clear();
                dgvMultpleTableCol.Refresh();
                for (int r = 0; r < dgvTableName.Rows.Count; r++)
                {
                    string tableName = dgvTableName.Rows[r].Cells["TABLE_NAME"].Value.ToString();
                    string data_Type = "";
                    for (int i = 0; i < dgvAlterColumns.Rows.Count; i++)
                    {

                        string COLUMN_NAME = dgvAlterColumns.Rows[i].Cells["COLUMN_NAME"].Value.ToString();
                        data_Type = dgvAlterColumns.Rows[i].Cells["DATA_TYPE"].Value.ToString();
                        string COLUMN_DEFAULT = dgvAlterColumns.Rows[i].Cells["COLUMN_DEFAULT"].Value.ToString();
                        if (COLUMN_DEFAULT == string.Empty || COLUMN_DEFAULT == "")
                        {
                        }
                        else
                        {
                            // Turns the placeholder from button1_Click into the real table name,
                            // so each table gets its own constraint name:
                            // "DF_PutTableName_Remarks" becomes "DF_Guest_Remarks" for table
                            // Guest. An empty default is left as it is.
                            COLUMN_DEFAULT = COLUMN_DEFAULT.Replace("PutTableName", tableName);
                        }
                        // OBJECT_ID resolves the table by name and sys.columns is searched for the
                        // column, so a column a table already has is reported and left out for
                        // that table while the other tables still get it.
                        str = "  SELECT c.object_id,c.name,o.object_id FROM sys.columns c JOIN sys.objects o ON o.object_id = c.object_id WHERE o.object_id = OBJECT_ID('" + tableName.Replace("'", "''") + "') and c.name='" + COLUMN_NAME.Replace("'", "''") + "'";
                        dt = objdal.GetDataTable(str);
                        if (dt.Rows.Count > 0)
                        {
                            MessageBox.Show("Column name " + COLUMN_NAME + "  already exists in table : " + tableName + "\n This column will be skipped.");
                        }
                        else
                        {
                            // The null setting comes from cbAllowsNulls as it is at this click,
                            // not from the IS_NULLABLE cell of the queued row.
                            dgvMultpleTableCol.Rows.Add(tableName, COLUMN_NAME, data_Type == "NVARCHAR" ? data_Type + "(250)" : data_Type, cbAllowsNulls.Text == "NO" ? "NOT NULL" : "NULL", COLUMN_DEFAULT);
                        }
                    }
                }
               
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Joins every preview row into one batch of ALTER TABLE ... ADD statements and sends it in
        /// a single InsertUpdateDeleteData call after confirmation.
        /// </summary>
        private void btnModifyTable_Click(object sender, EventArgs e)
        {
            try
            {
                // An empty preview means btnAddColumn_Click hasn't been run or every column was
                // skipped as already present.
                if (!(dgvMultpleTableCol.Rows.Count > 0))
                {
                    MessageBox.Show("Please add column to add in tables.");
                    return;
                }
                string alterStatements = " ";
                for (int r = 0; r < dgvMultpleTableCol.Rows.Count; r++)
                {
                    // Table and column names are bracketed with any "]" doubled, so a]b becomes
                    // [a]]b]. One row gives " ALTER TABLE [Guest] ADD [Remarks] NVARCHAR(250) NULL
                    // CONSTRAINT [DF_Guest_Remarks]  DEFAULT (N'x')".
                    alterStatements = alterStatements + " ALTER TABLE [" + Convert.ToString(dgvMultpleTableCol.Rows[r].Cells["TABLE_NAME"].Value).Replace("]", "]]") + "] ADD [" + Convert.ToString(dgvMultpleTableCol.Rows[r].Cells["COLUMN_NAME"].Value).Replace("]", "]]") + "] " + Convert.ToString(dgvMultpleTableCol.Rows[r].Cells["DATA_TYPE"].Value) + " " + Convert.ToString(dgvMultpleTableCol.Rows[r].Cells["IS_NULLABLE"].Value) + " " + Convert.ToString(dgvMultpleTableCol.Rows[r].Cells["COLUMN_DEFAULT"].Value);
                }

                if (alterStatements != "")
                {
                    str = alterStatements;

                    if (MessageBox.Show("Are you sure you want to Create columns? \nColumns will be created on all tables", "", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button2).ToString() != "Yes")
                    {
                        return;
                    }
                    // A negative return is treated as success; the preview is then cleared while
                    // dgvAlterColumns keeps the queued definitions for further use.
                    if (objdal.InsertUpdateDeleteData(str) < 0)
                    {
                        MessageBox.Show("Column added.");
                        dgvMultpleTableCol.Rows.Clear();
                        dgvMultpleTableCol.Refresh();
                    }
                    else
                    {
                        MessageBox.Show("Something went wrong.");
                    }
                }
            }
            catch (Exception)
            {

            }
        }

        /// <summary>
        /// Checks the column name, data type and default from the input controls and queues one
        /// definition row in dgvAlterColumns; nothing touches the database here.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            try
            {
                if (txtColumnName.Text == string.Empty)
                {
                    MessageBox.Show("Please enter column name");
                    return;
                }
                if (cbDataType.Text == "--Select--")
                {
                    MessageBox.Show("Please select Data type");
                    return;
                }

                int count = 0;
                // The match trims the typed name and ignores case, so "remarks " counts as a
                // duplicate of a queued "Remarks".
                for (int i = 0; i < dgvAlterColumns.Rows.Count; i++)
                {
                    string col_Name = dgvAlterColumns.Rows[i].Cells["COLUMN_NAME"].Value.ToString().ToLower();
                    if (col_Name == txtColumnName.Text.Trim().ToLower())
                    {
                        count++;
                    }
                }

                if (count > 0)
                {
                    MessageBox.Show("Column name " + txtColumnName.Text + "  already exists.");
                    return;
                }

                int recheckCount = 0;
                for (int i = 0; i < dgvAlterColumns.Rows.Count; i++)
                {
                    string col_Name = dgvAlterColumns.Rows[i].Cells["COLUMN_NAME"].Value.ToString().ToLower();
                    if (col_Name == txtColumnName.Text.Trim().ToLower())
                    {
                        recheckCount++;
                    }
                }

                if (recheckCount > 0)
                {
                    MessageBox.Show("Column name " + txtColumnName.Text + "  already exists.");
                    return;
                }

                string DefaultValue = "";
                // A non-numeric BIT default makes Convert.ToInt32 throw and the catch shows its
                // message; values above 1 get their own message. The accepted text is trimmed
                // before use.
                if (cbDataType.Text == "BIT")
                {
                    if (txtDefaultValues.Text != string.Empty)
                    {
                        if (Convert.ToInt32(txtDefaultValues.Text) > 1)
                        {
                            MessageBox.Show("Default value for BIT can be Zero or One");
                            return;
                        }
                    }
                    DefaultValue = txtDefaultValues.Text.Trim();
                }
                else if (cbDataType.Text == "INT" || cbDataType.Text == "FLOAT")
                {
                    if (txtDefaultValues.Text != string.Empty)
                    {
                        double numericDefault;
                        // The invariant culture fixes "." as the decimal separator whatever the
                        // machine's locale, so "2.5" is accepted and "2,5" rejected. The text is
                        // kept as typed and goes into DEFAULT (...) without quotes.
                        if (!double.TryParse(txtDefaultValues.Text, System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out numericDefault))
                        {
                            MessageBox.Show("Please enter a numeric default value");
                            return;
                        }
                        DefaultValue = txtDefaultValues.Text;
                    }
                }
                else if (cbDataType.Text == "NVARCHAR")
                {
                    if (txtDefaultValues.Text != string.Empty)
                    {
                        // Single quotes are doubled and the text wrapped as a Unicode literal:
                        // O'Hara becomes N'O''Hara'. DATE, DATETIME and the blank item take no
                        // branch, so their default stays empty and no constraint is written.
                        DefaultValue = "N'" + txtDefaultValues.Text.Trim().Replace("'", "''") + "'";
                    }
                }
                // A placeholder that btnAddColumn_Click replaces per table, since one queued
                // definition serves every table.
                string PutTableName = "PutTableName";

                string COLUMN_NAME = txtColumnName.Text.Trim();
                string DATA_TYPE = cbDataType.Text;
                // Values go in header order COLUMN_NAME, DATA_TYPE, IS_NULLABLE, COLUMN_DEFAULT;
                // NVARCHAR is stored as NVARCHAR(250), and an empty default gives an empty cell,
                // which adds no constraint.
                dgvAlterColumns.Rows.Add(COLUMN_NAME, (DATA_TYPE == "NVARCHAR" ? DATA_TYPE + "(250)" : DATA_TYPE), (cbAllowsNulls.Text == "NO" ? "NOT NULL" : "NULL"), (DefaultValue == "" ? "" : "CONSTRAINT [DF_" + PutTableName + "_" + COLUMN_NAME.Replace("]", "]]") + "]  DEFAULT (" + DefaultValue + ")"));
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void dgvTableName_CellClick(object sender, DataGridViewCellEventArgs e)
        {

        }

        private void dgvTableName_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {

        }

        /// <summary>
        /// Releases designer components, when any were created, before the base form disposes its
        /// controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout and wires each button and grid event to its handler; both combo boxes
        /// use DropDownList, so the string tests in button1_Click and btnAddColumn_Click only ever
        /// see the listed items.
        /// </summary>
        private void InitializeComponent()
        {
            this.btnDisbleTrigger = new System.Windows.Forms.Button();
            this.btnEnableTrigger = new System.Windows.Forms.Button();
            this.dgvTrigger = new System.Windows.Forms.DataGridView();
            this.btnDisableTriggerAll = new System.Windows.Forms.Button();
            this.btnEnableTriggerAll = new System.Windows.Forms.Button();
            this.btnRefresh = new System.Windows.Forms.Button();
            this.btnCreateTrigger = new System.Windows.Forms.Button();
            this.dgvTableName = new System.Windows.Forms.DataGridView();
            this.dgvAlterColumns = new System.Windows.Forms.DataGridView();
            this.btnAddColumn = new System.Windows.Forms.Button();
            this.cbAllowsNulls = new System.Windows.Forms.ComboBox();
            this.label4 = new System.Windows.Forms.Label();
            this.cbDataType = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.txtDefaultValues = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.txtColumnName = new System.Windows.Forms.TextBox();
            this.label18 = new System.Windows.Forms.Label();
            this.btnModifyTable = new System.Windows.Forms.Button();
            this.dgvMultpleTableCol = new System.Windows.Forms.DataGridView();
            this.button1 = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dgvTrigger)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvTableName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvAlterColumns)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvMultpleTableCol)).BeginInit();
            this.SuspendLayout();
            // 
            // btnDisbleTrigger
            // 
            this.btnDisbleTrigger.BackColor = System.Drawing.Color.Teal;
            this.btnDisbleTrigger.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnDisbleTrigger.Font = new System.Drawing.Font("Arial Narrow", 12.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnDisbleTrigger.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.btnDisbleTrigger.Location = new System.Drawing.Point(433, 465);
            this.btnDisbleTrigger.Name = "btnDisbleTrigger";
            this.btnDisbleTrigger.Size = new System.Drawing.Size(157, 35);
            this.btnDisbleTrigger.TabIndex = 15;
            this.btnDisbleTrigger.Text = "&Disable Trigger";
            this.btnDisbleTrigger.UseVisualStyleBackColor = false;
            this.btnDisbleTrigger.Click += new System.EventHandler(this.btnDisbleTrigger_Click);
            // 
            // btnEnableTrigger
            // 
            this.btnEnableTrigger.BackColor = System.Drawing.Color.Teal;
            this.btnEnableTrigger.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnEnableTrigger.Font = new System.Drawing.Font("Arial Narrow", 12.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnEnableTrigger.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.btnEnableTrigger.Location = new System.Drawing.Point(14, 465);
            this.btnEnableTrigger.Name = "btnEnableTrigger";
            this.btnEnableTrigger.Size = new System.Drawing.Size(180, 35);
            this.btnEnableTrigger.TabIndex = 13;
            this.btnEnableTrigger.Text = "&Enable Trigger";
            this.btnEnableTrigger.UseVisualStyleBackColor = false;
            this.btnEnableTrigger.Click += new System.EventHandler(this.btnEnableTrigger_Click);
            // 
            // dgvTrigger
            // 
            this.dgvTrigger.AllowUserToAddRows = false;
            this.dgvTrigger.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvTrigger.Location = new System.Drawing.Point(291, 348);
            this.dgvTrigger.Name = "dgvTrigger";
            this.dgvTrigger.Size = new System.Drawing.Size(482, 116);
            this.dgvTrigger.TabIndex = 12;
            this.dgvTrigger.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView1_CellClick);
            // 
            // btnDisableTriggerAll
            // 
            this.btnDisableTriggerAll.BackColor = System.Drawing.Color.Teal;
            this.btnDisableTriggerAll.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnDisableTriggerAll.Font = new System.Drawing.Font("Arial Narrow", 12.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnDisableTriggerAll.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.btnDisableTriggerAll.Location = new System.Drawing.Point(616, 465);
            this.btnDisableTriggerAll.Name = "btnDisableTriggerAll";
            this.btnDisableTriggerAll.Size = new System.Drawing.Size(157, 35);
            this.btnDisableTriggerAll.TabIndex = 16;
            this.btnDisableTriggerAll.Text = "Disable &Trigger All";
            this.btnDisableTriggerAll.UseVisualStyleBackColor = false;
            this.btnDisableTriggerAll.Click += new System.EventHandler(this.btnDisableTriggerAll_Click);
            // 
            // btnEnableTriggerAll
            // 
            this.btnEnableTriggerAll.BackColor = System.Drawing.Color.Teal;
            this.btnEnableTriggerAll.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnEnableTriggerAll.Font = new System.Drawing.Font("Arial Narrow", 12.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnEnableTriggerAll.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.btnEnableTriggerAll.Location = new System.Drawing.Point(224, 465);
            this.btnEnableTriggerAll.Name = "btnEnableTriggerAll";
            this.btnEnableTriggerAll.Size = new System.Drawing.Size(180, 35);
            this.btnEnableTriggerAll.TabIndex = 14;
            this.btnEnableTriggerAll.Text = "Enable Trigger &All";
            this.btnEnableTriggerAll.UseVisualStyleBackColor = false;
            this.btnEnableTriggerAll.Click += new System.EventHandler(this.btnEnableTriggerAll_Click);
            // 
            // btnRefresh
            // 
            this.btnRefresh.BackColor = System.Drawing.Color.Teal;
            this.btnRefresh.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnRefresh.Font = new System.Drawing.Font("Arial Narrow", 12.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnRefresh.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.btnRefresh.Location = new System.Drawing.Point(779, 465);
            this.btnRefresh.Name = "btnRefresh";
            this.btnRefresh.Size = new System.Drawing.Size(101, 35);
            this.btnRefresh.TabIndex = 17;
            this.btnRefresh.Text = "&Refresh";
            this.btnRefresh.UseVisualStyleBackColor = false;
            this.btnRefresh.Click += new System.EventHandler(this.btnRefresh_Click);
            // 
            // btnCreateTrigger
            // 
            this.btnCreateTrigger.BackColor = System.Drawing.Color.Teal;
            this.btnCreateTrigger.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCreateTrigger.Font = new System.Drawing.Font("Arial Narrow", 12.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCreateTrigger.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.btnCreateTrigger.Location = new System.Drawing.Point(65, 1);
            this.btnCreateTrigger.Name = "btnCreateTrigger";
            this.btnCreateTrigger.Size = new System.Drawing.Size(149, 35);
            this.btnCreateTrigger.TabIndex = 1;
            this.btnCreateTrigger.Text = "&Create Trigger";
            this.btnCreateTrigger.UseVisualStyleBackColor = false;
            this.btnCreateTrigger.Click += new System.EventHandler(this.btnCreateTrigger_Click);
            // 
            // dgvTableName
            // 
            this.dgvTableName.AllowUserToAddRows = false;
            this.dgvTableName.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvTableName.Location = new System.Drawing.Point(14, 36);
            this.dgvTableName.Name = "dgvTableName";
            this.dgvTableName.ReadOnly = true;
            this.dgvTableName.Size = new System.Drawing.Size(249, 423);
            this.dgvTableName.TabIndex = 2;
            this.dgvTableName.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvTableName_CellClick);
            this.dgvTableName.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.dgvTableName_DataError);
            // 
            // dgvAlterColumns
            // 
            this.dgvAlterColumns.AllowUserToAddRows = false;
            this.dgvAlterColumns.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvAlterColumns.Location = new System.Drawing.Point(291, 93);
            this.dgvAlterColumns.Name = "dgvAlterColumns";
            this.dgvAlterColumns.ReadOnly = true;
            this.dgvAlterColumns.Size = new System.Drawing.Size(482, 112);
            this.dgvAlterColumns.TabIndex = 8;
            // 
            // btnAddColumn
            // 
            this.btnAddColumn.BackColor = System.Drawing.Color.Teal;
            this.btnAddColumn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnAddColumn.Font = new System.Drawing.Font("Arial Narrow", 12.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnAddColumn.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.btnAddColumn.Location = new System.Drawing.Point(291, 211);
            this.btnAddColumn.Name = "btnAddColumn";
            this.btnAddColumn.Size = new System.Drawing.Size(121, 35);
            this.btnAddColumn.TabIndex = 9;
            this.btnAddColumn.Text = "&ADD COLUMN";
            this.btnAddColumn.UseVisualStyleBackColor = false;
            this.btnAddColumn.Click += new System.EventHandler(this.btnAddColumn_Click);
            // 
            // cbAllowsNulls
            // 
            this.cbAllowsNulls.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbAllowsNulls.FormattingEnabled = true;
            this.cbAllowsNulls.Items.AddRange(new object[] {
            "NO",
            "YES"});
            this.cbAllowsNulls.Location = new System.Drawing.Point(570, 31);
            this.cbAllowsNulls.Name = "cbAllowsNulls";
            this.cbAllowsNulls.Size = new System.Drawing.Size(87, 21);
            this.cbAllowsNulls.TabIndex = 5;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.BackColor = System.Drawing.Color.Transparent;
            this.label4.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label4.Location = new System.Drawing.Point(553, 13);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(117, 17);
            this.label4.TabIndex = 63;
            this.label4.Text = "ALLOW NULLS";
            // 
            // cbDataType
            // 
            this.cbDataType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbDataType.FormattingEnabled = true;
            this.cbDataType.Items.AddRange(new object[] {
            "--Select--",
            "INT",
            "FLOAT",
            "BIT",
            "NVARCHAR",
            "DATE",
            "DATETIME",
            ""});
            this.cbDataType.Location = new System.Drawing.Point(433, 30);
            this.cbDataType.Name = "cbDataType";
            this.cbDataType.Size = new System.Drawing.Size(114, 21);
            this.cbDataType.TabIndex = 4;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.BackColor = System.Drawing.Color.Transparent;
            this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.Location = new System.Drawing.Point(441, 11);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(94, 17);
            this.label3.TabIndex = 62;
            this.label3.Text = "DATA TYPE";
            // 
            // txtDefaultValues
            // 
            this.txtDefaultValues.Location = new System.Drawing.Point(676, 30);
            this.txtDefaultValues.Name = "txtDefaultValues";
            this.txtDefaultValues.Size = new System.Drawing.Size(97, 20);
            this.txtDefaultValues.TabIndex = 6;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(673, 11);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(139, 18);
            this.label2.TabIndex = 61;
            this.label2.Text = "DEFAULT VALUE";
            // 
            // txtColumnName
            // 
            this.txtColumnName.Location = new System.Drawing.Point(291, 30);
            this.txtColumnName.Name = "txtColumnName";
            this.txtColumnName.Size = new System.Drawing.Size(129, 20);
            this.txtColumnName.TabIndex = 3;
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label18.Location = new System.Drawing.Point(288, 10);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(132, 18);
            this.label18.TabIndex = 60;
            this.label18.Text = "COLUMN NAME";
            // 
            // btnModifyTable
            // 
            this.btnModifyTable.BackColor = System.Drawing.Color.Teal;
            this.btnModifyTable.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnModifyTable.Font = new System.Drawing.Font("Arial Narrow", 12.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnModifyTable.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.btnModifyTable.Location = new System.Drawing.Point(659, 212);
            this.btnModifyTable.Name = "btnModifyTable";
            this.btnModifyTable.Size = new System.Drawing.Size(114, 35);
            this.btnModifyTable.TabIndex = 10;
            this.btnModifyTable.Text = "&MODIFY";
            this.btnModifyTable.UseVisualStyleBackColor = false;
            this.btnModifyTable.Click += new System.EventHandler(this.btnModifyTable_Click);
            // 
            // dgvMultpleTableCol
            // 
            this.dgvMultpleTableCol.AllowUserToAddRows = false;
            this.dgvMultpleTableCol.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvMultpleTableCol.Location = new System.Drawing.Point(291, 252);
            this.dgvMultpleTableCol.Name = "dgvMultpleTableCol";
            this.dgvMultpleTableCol.ReadOnly = true;
            this.dgvMultpleTableCol.Size = new System.Drawing.Size(482, 84);
            this.dgvMultpleTableCol.TabIndex = 11;
            // 
            // button1
            // 
            this.button1.BackColor = System.Drawing.Color.Teal;
            this.button1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button1.Font = new System.Drawing.Font("Arial Narrow", 12.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button1.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.button1.Location = new System.Drawing.Point(587, 56);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(186, 35);
            this.button1.TabIndex = 7;
            this.button1.Text = "&ADD COLUMN IN GRID";
            this.button1.UseVisualStyleBackColor = false;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // DatabaseTriggerForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(965, 512);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.dgvMultpleTableCol);
            this.Controls.Add(this.btnModifyTable);
            this.Controls.Add(this.dgvAlterColumns);
            this.Controls.Add(this.btnAddColumn);
            this.Controls.Add(this.cbAllowsNulls);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.cbDataType);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.txtDefaultValues);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.txtColumnName);
            this.Controls.Add(this.label18);
            this.Controls.Add(this.dgvTableName);
            this.Controls.Add(this.btnCreateTrigger);
            this.Controls.Add(this.btnRefresh);
            this.Controls.Add(this.btnDisableTriggerAll);
            this.Controls.Add(this.btnEnableTriggerAll);
            this.Controls.Add(this.btnDisbleTrigger);
            this.Controls.Add(this.btnEnableTrigger);
            this.Controls.Add(this.dgvTrigger);
            this.Name = "DatabaseTriggerForm";
            this.Text = "TriggerForm";
            this.Load += new System.EventHandler(this.TriggerForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgvTrigger)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvTableName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvAlterColumns)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvMultpleTableCol)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
