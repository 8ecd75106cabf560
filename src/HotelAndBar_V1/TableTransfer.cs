/*
 * Moves an unpaid bill and its kitchen order rows from the table shown in txtOldTable to a table
 * chosen in ddltable. On load the form adds the single statement column to dtTransaction and fills
 * ddltable with tables that have no unpaid bill dated today. The Transfer button passes the public
 * billno field to transferTable, which checks the input and the bill's state, queues two UPDATE
 * statements in dtTransaction and sends them to objdal.InsertUpdateDeleteData in one call. Callers
 * set txtOldTable.Text and billno before the user presses Transfer.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Windows.Forms;
using DataAccessLayer;

namespace HotelAndBar_V1
{
    public partial class TableTransfer : Form
    {
        #region Global Variables
        DataAccessClass objdal = new DataAccessClass();
        DataTable dt = new DataTable();
        int Eid = 0;
        string query = "", str = "";
        private string Qry;
        public string billno = "";
        string BgQry = "";
        /// <summary>
        /// Holds one SQL statement per row under TransactionQuery; the column is added once in Load
        /// and the rows are cleared before each transfer.
        /// </summary>
        DataTable dtTransaction = new DataTable();
        #endregion
        #region User Defined Functions
        /// <summary>
        /// Escape closes the form; every key, Escape included, still goes on to the base handler.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (keyData == Keys.Escape)
                this.Close();
            return base.ProcessCmdKey(ref msg, keyData);
        }
        private void txtUnitName_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\'')
            {
                e.Handled = true;
            }
        }
        private void btnBack_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private static string SqlText(string value)
        {
            // Doubles each single quote so the value stays inside a quoted SQL literal, e.g.
            // O'Neil becomes O''Neil; null becomes an empty string.
            return value == null ? "" : value.Replace("'", "''");
        }

        private void bindtable()
        { 
            try
            {
              // The date is formatted day-first with the invariant culture to match CONVERT style
              // 103, so the filter does not depend on the machine's locale.
              objdal.bindComboBox(ddltable, "TableNo", "TableDtls WHERE  TABLENO NOT IN (SELECT TableNo FROM Bill WHERE BILLDATE=CONVERT(DATETIME,'" + System.DateTime.Now.ToString("dd/MM/yyyy", CultureInfo.InvariantCulture) + "',103) and IsPaid=0) ORDER BY TABLENO");
            }
            catch (Exception ex)
            {
                DataAccessClass.SendExcepToDB(ex);
                MessageBox.Show(ex.Message.ToString());
            }
        }
        #endregion

        public TableTransfer()
        {
            InitializeComponent();
        }
        private void TableDetails_Load(object sender, EventArgs e)
        {

            try
            {
                dtTransaction.Columns.Add("TransactionQuery", typeof(string));
                bindtable();
            }
            catch (Exception ex)
            {
                DataAccessClass.SendExcepToDB(ex);
                MessageBox.Show(ex.Message.ToString());
            }
        }

      

        private void btnTransBack_Click(object sender, EventArgs e)
        {
            Close();
        }
        public void transferTable(String tableno,string billno)
        {

            try 
            {
                // Trimmed names are compared, so equal tables stop here before any database call.
                if(txtOldTable.Text.Trim() == ddltable.Text.Trim())
                {
                    MessageBox.Show("Both tables are same. No need to transfer");
                    return;
                }
                // The placeholder text means no table has been chosen.
                if (ddltable.Text != "--Select--")
                {
                    // Drops statements left over from an earlier attempt so they are not sent
                    // again.
                    dtTransaction.Clear();

                    // A bill that is paid (or no longer on this table) is not transferred, so its
                    // kitchen order rows stay with it.
                    if (ParamQuery.GetDataTable("SELECT Billid FROM bill WHERE tableno=@tableno AND billid=@billid AND ispaid=0", "@tableno", tableno, "@billid", billno).Rows.Count == 0)
                    {
                        MessageBox.Show("Bill no not found");
                        return;
                    }
                 
                    // ispaid=0 is repeated here, so a bill paid after the check above is left
                    // unchanged by this statement.
                    String billUpdateSql = "UPDATE  bill SET TableNo='" + SqlText(ddltable.Text) + "' " + DataAccessClass.UpdateUserIdDtTime + " Where tableno=N'" + SqlText(tableno) + "' AND billid='" + SqlText(billno) + "' AND ispaid=0";
                    dtTransaction.Rows.Add(billUpdateSql);

                    // Kitchen order rows for the bill move with it (the paid check is made above);
                    // both statements are sent together in one call below.
                    String kotUpdateSql = "UPDATE  KotDtls SET TableNo='" + SqlText(ddltable.Text) + "' " + DataAccessClass.UpdateUserIdDtTime + " Where tableno=N'" + SqlText(tableno) + "' AND billid='" + SqlText(billno) + "'";
                    dtTransaction.Rows.Add(kotUpdateSql);
                    
                    int rowsAffected = 0;
                    // Both statements go in one call, and success is judged only by the count
                    // returned.
                    rowsAffected = objdal.InsertUpdateDeleteData(dtTransaction);
                    // The call returns zero when the database update failed (it logs the error).
                    if (rowsAffected > 0)
                    {
                        MessageBox.Show("Table transfer successfully.");
                        
                    }
                    else
                    {
                        MessageBox.Show("Something went wrong....");
                    }
                }
                else
                {
                    MessageBox.Show("Please select Table No.");
                }
            }
            catch (Exception ex)
            {
                DataAccessClass.SendExcepToDB(ex);
                MessageBox.Show(ex.Message);
            }
          
        }
        private void btnTransfer_Click(object sender, EventArgs e)
        {
            try
            {
                // Exceptions reaching this point are logged but not shown; transferTable shows its
                // own messages.
                transferTable(txtOldTable.Text, billno);
            }
           catch(Exception ex){
                DataAccessClass.SendExcepToDB(ex);
            }
}

       
    }
}
