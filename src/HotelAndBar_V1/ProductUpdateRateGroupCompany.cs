/*
 * Lets a user pick products and change their counter rate, move them to another group or company,
 * or soft-delete them, by building SQL text and running it as one batch. Load sets the base select
 * in Qry and adds a tick column with a header checkbox. DisplayData binds query results to the
 * grid, and the search box and the group and company combos append WHERE clauses to Qry.
 * cbUpdateCriteria picks the mode and sets which combo is visible, and btnEdit_Click reads that
 * visibility to decide whether a statement targets a whole group or company or only the ticked
 * rows. Statements are queued as rows in objdal.dtTransaction and run by InsertUpdateDeleteData,
 * while the field str carries a half-built statement between methods, so the SET text must be
 * written before the row collector appends its WHERE.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;

namespace HotelAndBar_V1
{
    public partial class ProductUpdateRateGroupCompany : Form
    {
        /// <summary>
        /// Data access object used for queries, combo binding, grid helpers and its shared
        /// dtTransaction statement queue.
        /// </summary>
        DataAccessLayer.DataAccessClass objdal = new DataAccessLayer.DataAccessClass();
        /// <summary>
        /// Table last bound to the grid; DisplayData replaces it on every load and lblTotalRecords
        /// shows its row count.
        /// </summary>
        DataTable dt = new DataTable();
        CommonUtility objCU = new CommonUtility();

        /// <summary>
        /// Base select set in Load, with no WHERE and a trailing space; every filter appends "
        /// where ..." to it, so this text must never gain a WHERE of its own.
        /// </summary>
        string Qry;
        int Eid = 0;
        int srid = 0;
        DataTable dtTransaction = new DataTable();


        /// <summary>
        /// str and str2 carry SQL between methods. btnEdit_Click writes the SET part, and the
        /// WHERE is appended afterwards. CheckingBill writes its two deletes whole.
        /// </summary>
        string str = "", str2 = "";
        /// <summary>
        /// Per-product counts of KOT rows, set and compared only inside CheckingBill's loop.
        /// </summary>
        double ActiveKotCount = 0;
        double CancelKotCount = 0;
        /// <summary>
        /// Overlaid on the grid's column header in Load; clicking it ticks or unticks every row,
        /// and the cell-click handlers keep it in step with the rows.
        /// </summary>
        CheckBox headerCheckBox = new CheckBox();
        /// <summary>
        /// Grid column positions of the tick box and of GoodsCode, read by both row collectors;
        /// Load and DisplayData set them differently, so they depend on which ran last.
        /// </summary>
        int checkBoxColIndex = 1, idColIndex = 0;
        /// <summary>
        /// Last WHERE text built by the search or combo handlers; it persists between events, so a
        /// search type that matches no branch reruns the previous filter.
        /// </summary>
        string SubString = "";

        /// <summary>
        /// Builds the form's controls only when the static _IsActive flag is the string "True";
        /// otherwise it shows a message naming the start and end years of the active financial
        /// year.
        /// </summary>
        public ProductUpdateRateGroupCompany()
        {
            if (DataAccessLayer.DataAccessClass._IsActive == "True")
            {
                InitializeComponent();
            }
            else
            {
                MessageBox.Show("You can only view reports in "+DataAccessLayer.DataAccessClass._startdt.Year.ToString()+" - "+DataAccessLayer.DataAccessClass._enddt.Year.ToString()+"  financial year.");
            }
            // Applied after the branch, so it runs whether or not the controls were built.
            objdal.SetGridViewFontSize(itemsDataGridView);  
        }
        /// <summary>
        /// Escape closes the form; the key still passes on to base handling afterwards.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (keyData == (Keys.Escape))
                this.Close();

            return base.ProcessCmdKey(ref msg, keyData);
        }
        private void btnClear_Click(object sender, EventArgs e)
        {
            clearFormFields();
        }
        /// <summary>
        /// Resets the search text, reloads only products with Flag 'A', zeroes Eid and restores the
        /// button caption with its &amp; mnemonic. Clear, Back, New, a successful save and each
        /// mode change through btnClear.PerformClick all end here.
        /// </summary>
        private void clearFormFields()
        {
            try
            {
                txtSearchBy.Text = string.Empty;
                DisplayData(Qry + "where pd.Flag='A'");
                Eid = 0; btnEdit.Text = "&UPDATE";
            }
            catch (Exception ex)
            {
                DataAccessLayer.DataAccessClass.SendExcepToDB(ex);
                MessageBox.Show(ex.Message.ToString());
            }

        }

        /// <summary>
        /// Doubles each single quote so the value can sit inside a '...' SQL literal, e.g. "it's"
        /// becomes "it''s"; null becomes an empty string.
        /// </summary>
        private static string SqlText(string value)
        {
            return value == null ? string.Empty : value.Replace("'", "''");
        }

        /// <summary>
        /// Allows only digits and one decimal point in invariant culture: "12.5" and "7" pass,
        /// while "-3", "1,000", " 5" and "12,5" fail because sign, thousands separators, whitespace
        /// and a comma decimal are not allowed.
        /// </summary>
        private static bool IsNumber(string value)
        {
            double number;
            return double.TryParse(value, NumberStyles.AllowDecimalPoint, CultureInfo.InvariantCulture, out number);
        }

        /// <summary>
        /// Passes validated number text through unchanged and turns anything else into NULL, so
        /// "abc" yields "pd.STOCK=NULL", which under standard SQL comparison matches no row.
        /// </summary>
        private static string SqlNumber(string value)
        {
            return IsNumber(value) ? value : "NULL";
        }

        /// <summary>
        /// Runs the query, binds it, hides the four key columns and shows the row count; those four
        /// names must be in the result or the column lookup fails and the catch below reports it.
        /// </summary>
        private void DisplayData(string qr)
        {
            try
            {
                // Drops the old binding before the new table is assigned.
                if (itemsDataGridView.Rows.Count > 0)
                {
                    itemsDataGridView.DataSource = null;
                }

                dt = objdal.GetDataTable(qr);
                itemsDataGridView.DataSource = dt;                
                itemsDataGridView.Columns["GoodsCode"].Visible = false;
                itemsDataGridView.Columns["ItemCode"].Visible = false;
                itemsDataGridView.Columns["ProGroupId"].Visible = false;
                itemsDataGridView.Columns["ProComId"].Visible = false;
                lblTotalRecords.Text = dt.Rows.Count.ToString();
                // After a rebind the code treats the tick column as column 0 and GoodsCode as
                // column 1, which is what the row collectors read and what the ColumnIndex == 0
                // tests in the click handlers assume.
                checkBoxColIndex = 0;
                idColIndex = 1;
            }
            catch (Exception ex)
            {
                DataAccessLayer.DataAccessClass.SendExcepToDB(ex);
                MessageBox.Show(ex.Message.ToString());
            }
        }


        /// <summary>
        /// Copies the header checkbox state into every row's tick cell.
        /// </summary>
        private void HeaderCheckBox_Clicked(object sender, EventArgs e)
        {
            // Commits any pending edit first so the cell being edited does not keep its
            // uncommitted value over the new one.
            itemsDataGridView.EndEdit();
            foreach (DataGridViewRow row in itemsDataGridView.Rows)
            {
                DataGridViewCheckBoxCell cell = row.Cells["checkBoxColumn"] as DataGridViewCheckBoxCell;

                cell.Value = headerCheckBox.Checked;
            }
        }

        /// <summary>
        /// Wired to CellContentClick in Load. It reads EditedFormattedValue because the clicked
        /// box's new state is not yet committed to Value. The header ends up checked only when
        /// every row is ticked: with 3 rows and 2 ticked the scan stops at the unticked row and
        /// clears it.
        /// </summary>
        private void DataGridView_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex >= 0 && e.ColumnIndex == 0)
            {
                bool newValue = true;
                foreach (DataGridViewRow row in itemsDataGridView.Rows)
                {
                    if (!Convert.ToBoolean(row.Cells["checkBoxColumn"].EditedFormattedValue))
                    {
                        newValue = false;
                        break;
                    }
                }
                headerCheckBox.Checked = newValue;
            }
        }

        /// <summary>
        /// Order matters here: Qry must exist before anything calls DisplayData, and the tick
        /// column is inserted only after the first grid load by clearFormFields.
        /// </summary>
        private void AddProductForm_Load(object sender, EventArgs e)
        {
            try
            {
                cbRateIncDec.SelectedIndex = 0;
                // Called once, before any button queues statements into objdal.dtTransaction.
                objdal.CreateDtTransation();
                
                Qry = "select pd.GoodsCode,pd.ItemCode,pd.Itemname,pd.CatagoryName,pd.ItemType,pd.Stock as STOCK,pd.UnitCode as UOM,pd.UomDesc as DESCR,pgm.ProGroupName AS GROUP_NAME,pcm.ProComName AS COMPANY_NAME,pgm.ProGroupId,pcm.ProComId,pd.CounterRate "
                    +" from ProductDtls pd inner join ProGroupMaster pgm on pd.ProGroupId=pgm.ProGroupId left join ProComMaster pcm on pd.ProComId=pcm.ProComId ";
                // Setting the index can raise cbUpdateCriteria_SelectedIndexChanged, which may
                // click Clear and so run DisplayData; Qry is already assigned above for that
                // reason.
                cbUpdateCriteria.SelectedIndex = 0;
                bindCompanyName();
                bindGroupName();
                clearFormFields();               
                cbSearchBy.SelectedIndex = 0; 

                // Places the header checkbox from column 1's header rectangle, 90 pixels right and
                // 2 down, and adds it to the grid's own controls.
                Point columHeaderCell = itemsDataGridView.GetCellDisplayRectangle(1, -1, true).Location;
                headerCheckBox.Location = new Point(columHeaderCell.X + 90, columHeaderCell.Y + 2);
                headerCheckBox.BackColor = Color.White;
                headerCheckBox.Size = new Size(18, 18);
                headerCheckBox.Click += new EventHandler(HeaderCheckBox_Clicked);
                itemsDataGridView.Controls.Add(headerCheckBox);
                DataGridViewCheckBoxColumn checkBoxColumn = new DataGridViewCheckBoxColumn();
                checkBoxColumn.HeaderText = "";
                checkBoxColumn.Name = "checkBoxColumn";
                // Inserted at position 1, so the indices below say tick column 1 and GoodsCode 0
                // until the next DisplayData resets them.
                itemsDataGridView.Columns.Insert(1, checkBoxColumn);
                itemsDataGridView.CellContentClick += new DataGridViewCellEventHandler(DataGridView_CellClick);
                checkBoxColIndex = 1; idColIndex = 0;
                objdal.DynamicResolution(label1, pnlHeader, pnlFooter, itemsDataGridView);        
            }
            catch (Exception ex)
            {
                DataAccessLayer.DataAccessClass.SendExcepToDB(ex);
                MessageBox.Show(ex.Message.ToString());
            }
        }


        /// <summary>
        /// Completes the statement already in str, which must hold "UPDATE ... SET ..." text, with
        /// the ticked GoodsCodes. Ticking codes 5 and 9 builds ",5,9", trimmed to "5,9", giving
        /// "... WHERE GoodsCode in (5,9)" as one queued row. Rows whose tick cell was never touched
        /// hold null and are skipped; with nothing ticked nothing is queued and the caller reports
        /// "Fill all details".
        /// </summary>
        public void UpdateRateGroupCompanyCheckboxClick()
        {
            string goodsCodeList = "";

            for (int row = 0; row < itemsDataGridView.Rows.Count; row++)
            {
                if (itemsDataGridView.Rows[row].Cells[checkBoxColIndex].Value != null)
                {
                    bool checkValue = (bool)itemsDataGridView.Rows[row].Cells[checkBoxColIndex].Value;
                    if (checkValue)
                    {
                        string goodsCode = itemsDataGridView.Rows[row].Cells[idColIndex].Value.ToString();
                        goodsCodeList = goodsCodeList + "," + goodsCode;
                    }
                }
            }
            if (goodsCodeList != "")
            {
                goodsCodeList = goodsCodeList.Substring(1);

                str = str + " WHERE GoodsCode in (" + goodsCodeList + ")";
                objdal.dtTransaction.Rows.Add(str);
            }
        }

        /// <summary>
        /// Asks once, then checks every ticked product against its KOT rows and queues soft-delete
        /// updates (Flag 'D') on ProductDtls and RateMaster for those not blocked. Returns false
        /// with nothing queued when the user answers No, or answers Yes to the refusal for a
        /// blocked product. Cancel returns true with nothing queued, so the caller ends on
        /// "Fill all details".
        /// </summary>
        public bool CheckingBill()
        {
            bool check=true;
            DialogResult confirm = MessageBox.Show("Are you sure you want to Delete This Record?", "", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
            string itemname = "", GoodsCodeList = "";
            
            if (confirm.ToString() == "Yes")
            {
                #region getRecord
                for (int row = 0; row < itemsDataGridView.Rows.Count; row++)
                {
                    if (itemsDataGridView.Rows[row].Cells[checkBoxColIndex].Value != null)
                    {
                        bool checkValue = (bool)itemsDataGridView.Rows[row].Cells[checkBoxColIndex].Value;
                        if (checkValue)
                        {
                            // GoodsCode is read as an int, so only a number is placed in the
                            // lookup that fetches the product name.
                            int goodscode = Convert.ToInt32(itemsDataGridView.Rows[row].Cells[idColIndex].Value);                                                      
                            str = "SELECT ItemName FROM ProductDtls WHERE GoodsCode=N'" + goodscode + "'";
                            string product = objCU.getvalue(str);
                            // The name found is escaped and used to count this product's KOT rows
                            // with Reason 'A' and with Reason 'R'.
                            str = " select count(itemname) as activeCount from KotDtls where ItemName=N'" + SqlText(product) + "' and Reason='A'";
                            string activecount = objCU.getvalue(str);
                            ActiveKotCount = Convert.ToDouble(activecount);
                            str = "select count(itemname) as CancelCount from KotDtls where ItemName=N'" + SqlText(product) + "' and Reason='R'";
                            string cancelcount = objCU.getvalue(str);
                            CancelKotCount = Convert.ToDouble(cancelcount);
                            // Blocked when active rows outnumber cancelled ones: 3 active against
                            // 1 cancelled is refused, while 2 against 2 is allowed.
                            if (ActiveKotCount > CancelKotCount)
                            {
                                DialogResult refusalAnswer = MessageBox.Show("You Cannot Delete This '" + product + "' Record?", "", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
                                // Yes here makes CheckingBill return false, which stops the whole
                                // button action. No or Cancel moves on to the next ticked row,
                                // leaving this one out of the delete.
                                if (refusalAnswer.ToString() == "Yes")
                                {
                                    check = false;
                                }
                            }
                            else
                            {
                                // Allowed codes and names gather as comma lists, the codes with a
                                // leading comma trimmed later and the names joined for the
                                // message.
                                GoodsCodeList = GoodsCodeList + "," + goodscode.ToString();
                                if (itemname == "")
                                {
                                    itemname = product;
                                }
                                else
                                {
                                    itemname = itemname + "," + product;
                                }
                            }
                        }
                    }
                }
                #endregion

                #region saveRecord
                // Queues the two soft-delete updates only if no refusal got a Yes and at least one
                // product was allowed; codes 4 and 7 give "... WHERE GoodsCode in (4,7)" for both
                // tables. The message below appears before the batch runs.
                if (check && GoodsCodeList != "")
                {
                    GoodsCodeList = GoodsCodeList.Substring(1);
                    str = "UPDATE productDtls SET Flag='D' WHERE GoodsCode in (" + GoodsCodeList + ")";
                    objdal.dtTransaction.Rows.Add(str);
                    str2 = "UPDATE RateMaster SET Flag='D' WHERE GoodsCode in (" + GoodsCodeList + ")";
                    objdal.dtTransaction.Rows.Add(str2);
                    MessageBox.Show("The following products : \n " + itemname + " \n  is/are Deleted");
                    check = true;
                }
                #endregion
            }
            else if(confirm.ToString()=="No")
            {
                check = false;
            }
            return check ;
        }
        
        /// <summary>
        /// Builds the statements for the selected mode, runs them as one batch and reloads the grid
        /// on success.
        /// </summary>
        private void btnEdit_Click(object sender, EventArgs e)
        {
            try
            {
                // Empties the shared queue so statements from an earlier abandoned or failed
                // attempt cannot run again.
                objdal.dtTransaction.Clear();
                if (cbUpdateCriteria.Text == "UPDATE_COMPANY_NAME")
                {
                    if (cbCompanyName.Visible == true)
                    {                       
                        // Sets ProComId to the selected combo value; the UpdateUserIdDtTime text
                        // goes between the SET expression and the WHERE that the collector
                        // appends, and only ticked rows are changed.
                        str = "Update productdtls set ProComId='" + SqlText(cbCompanyName.SelectedValue.ToString()) + "' "+DataAccessLayer.DataAccessClass.UpdateUserIdDtTime+" ";
                        UpdateRateGroupCompanyCheckboxClick();
                    }
                    else
                    {
                        MessageBox.Show(" UPDATE_COMPANY_NAME : Somthing Went Wrong");
                    }
                }
                else if (cbUpdateCriteria.Text == "UPDATE_GROUP_NAME")
                {
                    if (cbGroupName.Visible == true)
                    {                       
                        // Same as the company case, setting ProGroupId from the group combo for
                        // the ticked rows.
                        str = "Update productdtls set ProGroupId='" + SqlText(cbGroupName.SelectedValue.ToString()) + "' "+DataAccessLayer.DataAccessClass.UpdateUserIdDtTime+" ";
                        UpdateRateGroupCompanyCheckboxClick();
                    }
                    else
                    {
                        MessageBox.Show(" UPDATE_GROUP_NAME : Somthing Went Wrong");
                    }
                }
                else if (cbUpdateCriteria.Text == "DELETE_CUSTOM_PRODUCT")
                {
                    // CheckingBill queues the deletes itself; false stops here with no further
                    // message, while true with nothing queued reaches "Fill all details".
                    if (CheckingBill() == false)
                    {
                        return;
                    }
                }
                else if (cbUpdateCriteria.Text == "DELETE_PRODUCT_COMPANYWISE")
                {
                    // The visibility test only guards the mode; CheckingBill still deletes the
                    // ticked rows, not every product of the chosen company.
                    if (cbCompanyName.Visible == true)
                    {
                        if (CheckingBill() == false)
                        {
                            return;
                        }
                    }
                    else
                    {
                        MessageBox.Show(" DELETE_PRODUCT_COMPANYWISE : Somthing Went Wrong");
                        return;
                    }
                }
                else if (cbUpdateCriteria.Text == "DELETE_PRODUCT_GROUPWISE")
                {
                    if (cbGroupName.Visible == true)
                    {
                        if (CheckingBill() == false)
                        {
                            return;
                        }

                    }
                    else
                    {
                        MessageBox.Show("DELETE_PRODUCT_GROUPWISE : Somthing Went Wrong");
                        return;
                    }

                }
                else
                {
                    // Rate modes (GROUP NAME, COMPANY NAME, CUSTOM and any other text) need a
                    // numeric change value; after IsNumber it holds only digits and a point, and
                    // it is placed into the SQL as typed.
                    if (txtCounterRate.Text == "" || txtCounterRate.Text == "." || !IsNumber(txtCounterRate.Text))
                    {
                        MessageBox.Show("Please enter WITH ALL TAX PRICE/UNIT");
                        txtCounterRate.Focus();
                        return;
                    }
                    // The four formulas round to 2 places: a 10 percent increase on 250 gives
                    // ROUND(250*110/100,2) = 275, and a 2.5 amount decrease on 100 gives 97.5.
                    // Each comparison must match the combo item text exactly, spacing included.
                    if (cbRateIncDec.Text != "--Select--")
                    {
                        if (cbRateIncDec.SelectedItem.ToString() == "INCREMENT IN %")
                        {
                            str = " UPDATE productdtls SET  CounterRate=ROUND( (CounterRate*(100+" + txtCounterRate.Text + "))/100,2) " + DataAccessLayer.DataAccessClass.UpdateUserIdDtTime + " ";
                        }
                        else if (cbRateIncDec.SelectedItem.ToString() == "INCREMENT IN  AMOUNT")
                        {
                            str = " UPDATE productdtls SET  CounterRate=ROUND(CounterRate+" + txtCounterRate.Text + ",2) " + DataAccessLayer.DataAccessClass.UpdateUserIdDtTime + " ";

                        }
                        else if (cbRateIncDec.SelectedItem.ToString() == "DECREMENT IN %")
                        {
                            str = " UPDATE productdtls SET  CounterRate=ROUND( (CounterRate*(100-" + txtCounterRate.Text + "))/100,2) " + DataAccessLayer.DataAccessClass.UpdateUserIdDtTime + " ";

                        }
                        else if (cbRateIncDec.SelectedItem.ToString() == "DECREMENT IN AMOUNT")
                        {
                            str = " UPDATE productdtls SET  CounterRate=ROUND(CounterRate-" + txtCounterRate.Text + ",2) " + DataAccessLayer.DataAccessClass.UpdateUserIdDtTime + " ";
                        }
                    }
                    else
                    {
                        MessageBox.Show("Please select RATE INCREMENT/DECREMENT");
                        cbRateIncDec.Focus();
                        return;
                    }
                    // The WHERE follows the visible combo: a visible company combo updates every
                    // product with that ProComId whatever is ticked, then the group combo
                    // likewise, and with neither visible (CUSTOM) only the ticked rows are
                    // changed.
                    if (cbCompanyName.Visible == true)
                    {
                        str = str + " WHERE ProComId='" + SqlText(Convert.ToString(cbCompanyName.SelectedValue)) + "'";
                        objdal.dtTransaction.Rows.Add(str);
                    }
                    else if (cbGroupName.Visible == true)
                    {
                        str = str + " WHERE ProGroupId='" + SqlText(Convert.ToString(cbGroupName.SelectedValue)) + "'";
                        objdal.dtTransaction.Rows.Add(str);
                    }
                    else
                    {
                        // CUSTOM needs rows in the grid to tick, so an empty grid is refused
                        // before the collector runs.
                        if (itemsDataGridView.Rows.Count == 0)
                        {
                            MessageBox.Show("Please search product to update rate");
                            cbSearchBy.Focus();
                            return;
                        }
                        UpdateRateGroupCompanyCheckboxClick();
                    }


                }
                // All queued statements go to the data layer in one call, and a result above zero
                // counts as success.
                if (objdal.dtTransaction.Rows.Count > 0)
                {
                    string message = "", warningstr = "", deletedrecords="";
                    message = "Record updated successfully";
                    warningstr = "Something went wrong. Try again.";
                    deletedrecords = "Record Deleted Successfully ";
                    int result = objdal.InsertUpdateDeleteData(objdal.dtTransaction);
                    if (result > 0)
                    {
                        // The success text depends on whether the mode was one of the three delete
                        // modes.
                        if (cbUpdateCriteria.Text == "DELETE_CUSTOM_PRODUCT" || cbUpdateCriteria.Text == "DELETE_PRODUCT_COMPANYWISE" || cbUpdateCriteria.Text == "DELETE_PRODUCT_GROUPWISE")
                        {
                            MessageBox.Show(deletedrecords);
                        }
                        else
                        {
                            MessageBox.Show(message);
                        }
                        // The grid is loaded with Qry, then clearFormFields loads it again
                        // filtered to Flag 'A', so soft-deleted rows disappear.
                        DisplayData(Qry);
                        clearFormFields();
                    }
                    else
                    {
                        MessageBox.Show(warningstr);
                    }
                }
                else
                {
                    // Reached when nothing was queued, such as no ticked rows or Cancel on the
                    // delete prompt.
                    MessageBox.Show("Fill all details ");
                }
            }
            catch (Exception ex)
            {
                DataAccessLayer.DataAccessClass.SendExcepToDB(ex);
                MessageBox.Show(ex.Message);
            }

        }

        /// <summary>
        /// Fills the group combo from ProGroupMaster; its SelectedValue, the id, goes into updates,
        /// and its Text, the name, into grid filters.
        /// </summary>
        private void bindGroupName()
        {
            try
            {
                objdal.bindComboBox(cbGroupName, "ProGroupId", "ProGroupName", "ProGroupMaster", "");
            }
            catch (Exception ex)
            {
                DataAccessLayer.DataAccessClass.SendExcepToDB(ex);
                MessageBox.Show(ex.Message.ToString());
            }
        }

        /// <summary>
        /// Same for companies from ProComMaster; SelectedValue feeds the ProComId updates and Text
        /// the name filter.
        /// </summary>
        private void bindCompanyName()
        {
            try
            {
                objdal.bindComboBox(cbCompanyName, "ProComId", "ProComName", "ProComMaster","");
            }
            catch (Exception ex)
            {
                DataAccessLayer.DataAccessClass.SendExcepToDB(ex);
                MessageBox.Show(ex.Message.ToString());
            }
        }        
        private void txtItemSize_KeyPress(object sender, KeyPressEventArgs e)
        {           
        }

        /// <summary>
        /// Marking every key press handled discards all typed characters.
        /// </summary>
        private void comprounit_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = true;
        }




        /// <summary>
        /// Same header sync as DataGridView_CellClick, and it also switches to full-row selection;
        /// errors here are logged but not shown.
        /// </summary>
        private void itemsDataGridView_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                itemsDataGridView.SelectionMode = DataGridViewSelectionMode.FullRowSelect;

                if (e.RowIndex >= 0 && e.ColumnIndex == 0)
                {
                    bool newValue = true;
                    foreach (DataGridViewRow row in itemsDataGridView.Rows)
                    {
                        if (!Convert.ToBoolean(row.Cells["checkBoxColumn"].EditedFormattedValue))
                        {
                            newValue = false;
                            break;
                        }
                    }
                    headerCheckBox.Checked = newValue;
                }
            }
            catch (Exception ex)
            {
                DataAccessLayer.DataAccessClass.SendExcepToDB(ex);             
            }
        }
        private void btnBack_Click(object sender, EventArgs e)
        {
            clearFormFields();
        }

        private void txtWithAllTax_TextChanged(object sender, EventArgs e)
        {
            try
            {
            }
            catch (Exception)
            {
                
            }
        }

        /// <summary>
        /// On Enter with non-blank text, builds the filter for the chosen field: text fields use
        /// LIKE with wildcards and doubled quotes, so "tea" gives pd.ItemName LIKE N'%tea%', while
        /// numeric fields compare exactly through SqlNumber. These filters add no Flag condition,
        /// so rows of any Flag match.
        /// </summary>
        private void txtSearchProduct_KeyDown(object sender, KeyEventArgs e)
        {

            if (e.KeyCode == Keys.Return)
            {
                if (txtSearchBy.Text.Trim() != string.Empty)
                {
                    if (cbSearchBy.SelectedItem.ToString() == "PRODUCT NAME")
                    {
                        SubString = "  where pd.ItemName LIKE N'%" + SqlText(txtSearchBy.Text.Trim()) + "%'";                        
                    }                   
                    else if (cbSearchBy.SelectedItem.ToString() == "STOCK")
                    {
                        SubString = " where pd.STOCK=" + SqlNumber(txtSearchBy.Text.Trim());
                    }                    
                    else if (cbSearchBy.SelectedItem.ToString() == "HSN")
                    {
                        SubString = "  where pd.hsn LIKE N'%" + SqlText(txtSearchBy.Text.Trim()) + "%'";
                    }
                    else if (cbSearchBy.SelectedItem.ToString() == "UOM")
                    {
                        SubString = "  where pd.uom LIKE N'%" + SqlText(txtSearchBy.Text.Trim()) + "%'";                        
                    }
                    else if (cbSearchBy.SelectedItem.ToString() == "PRICE/UNIT")
                    {
                        SubString = "   where pd.PricePerUnit=" + SqlNumber(txtSearchBy.Text.Trim());
                    }
                    else if (cbSearchBy.SelectedItem.ToString() == "CGST")
                    {
                        SubString = "  where pd.CGST=" + SqlNumber(txtSearchBy.Text.Trim());
                    }
                    else if (cbSearchBy.SelectedItem.ToString() == "SGST")
                    {
                        SubString = "   where pd.SGST=" + SqlNumber(txtSearchBy.Text.Trim());
                    }
                    else if (cbSearchBy.SelectedItem.ToString() == "IGST")
                    {
                        SubString = "  where pd.IGST=" + SqlNumber(txtSearchBy.Text.Trim());
                    }
                    else if (cbSearchBy.SelectedItem.ToString() == "GROUP NAME")
                    {
                        SubString = "  where pgm.ProGroupName LIKE N'%" + SqlText(txtSearchBy.Text.Trim()) + "%'";                        
                    }
                    else if (cbSearchBy.SelectedItem.ToString() == "COMPANY NAME")
                    {
                        SubString = "  where pcm.ProComName LIKE N'%" + SqlText(txtSearchBy.Text.Trim()) + "%'";                        
                    }                    
                    DisplayData(Qry + SubString);
                }
            }
        }

        /// <summary>
        /// Enter filters on PricePerUnit equal to the counter rate text as a quoted literal; an
        /// empty box searches for ''.
        /// </summary>
        private void txtWithAllTax_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                SubString = "  where pd.PricePerUnit='"+ SqlText(txtCounterRate.Text.Trim()) + "'";               
                DisplayData(Qry + SubString);
            }
        }

        private void cbGSTpercent_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
            }
            catch (Exception)
            {
                
            }
        }

        private void txtprosize_KeyDown(object sender, KeyEventArgs e)
        {
            objdal.KeyDownToPressTab(sender, e);
        }

        private void txtWithAllTax_KeyPress(object sender, KeyPressEventArgs e)
        {
            objdal.KeyPress_For_Float_Value(sender, e);
        }

        private void txtWithoutTax_KeyPress(object sender, KeyPressEventArgs e)
        {
            objdal.KeyPress_For_Float_Value(sender, e);
        }

        private void btnNew_Click(object sender, EventArgs e)
        {
            try
            {
                clearFormFields();
            }
            catch (Exception)
            {
                
            }
        }

        /// <summary>
        /// Restricts typing to suit the chosen field: the text fields go through the single-quote
        /// key restriction and the numeric ones through the float key filter; other selections are
        /// left unfiltered.
        /// </summary>
        private void txtSearchProduct_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (cbSearchBy.SelectedItem.ToString() == "PRODUCT NAME" || cbSearchBy.SelectedItem.ToString() == "HSN" || cbSearchBy.SelectedItem.ToString() == "UOM" || cbSearchBy.SelectedItem.ToString() == "GROUP NAME" || cbSearchBy.SelectedItem.ToString() == "COMPANY NAME")
            {
                objdal.KeyPressForSingleQuoteRestriction(txtSearchBy, sender, e);
            }
            else if (cbSearchBy.SelectedItem.ToString() == "STOCK" || cbSearchBy.SelectedItem.ToString() == "PRICE/UNIT" || cbSearchBy.SelectedItem.ToString() == "CGST" || cbSearchBy.SelectedItem.ToString() == "SGST" || cbSearchBy.SelectedItem.ToString() == "IGST")
            {
                objdal.KeyPress_For_Float_Value(sender, e);
            }
        }

        /// <summary>
        /// Sets the label and the autocomplete list for the chosen field; the numeric, group and
        /// company fields also clear the box, while product name, HSN and UOM keep what was typed.
        /// </summary>
        private void SearchBy()
        {
            if (cbSearchBy.SelectedItem.ToString() == "PRODUCT NAME")
            {
                lblSearchBy.Text = "PRODUCT NAME";
                objdal.AutoComplete(txtSearchBy, "SELECT DISTINCT ItemName FROM ProductDtls ");
                txtSearchBy.Select();
            }
            else if (cbSearchBy.SelectedItem.ToString() == "STOCK")
            {
                lblSearchBy.Text = "STOCK";
                objdal.AutoComplete(txtSearchBy, "SELECT DISTINCT STOCK FROM ProductDtls ");
                txtSearchBy.Text = "";
                txtSearchBy.Select();
            }
            else if (cbSearchBy.SelectedItem.ToString() == "HSN")
            {
                lblSearchBy.Text = "HSN";
                objdal.AutoComplete(txtSearchBy, "SELECT DISTINCT HSN FROM ProductDtls ");
                txtSearchBy.Select();
            }
            else if (cbSearchBy.SelectedItem.ToString() == "UOM")
            {
                lblSearchBy.Text = "UOM";
                objdal.AutoComplete(txtSearchBy, "SELECT DISTINCT UOM FROM ProductDtls ");
                txtSearchBy.Select();
            }
            else if (cbSearchBy.SelectedItem.ToString() == "PRICE/UNIT")
            {
                lblSearchBy.Text = "PRICE/UNIT";
                objdal.AutoComplete(txtSearchBy, "SELECT DISTINCT PricePerUnit FROM ProductDtls ");
                txtSearchBy.Text = "";
                txtSearchBy.Select();
            }
            else if (cbSearchBy.SelectedItem.ToString() == "CGST")
            {
                lblSearchBy.Text = "CGST %";
                objdal.AutoComplete(txtSearchBy, "SELECT DISTINCT CGST FROM ProductDtls ");
                txtSearchBy.Text = "";
                txtSearchBy.Select();
            }
            else if (cbSearchBy.SelectedItem.ToString() == "SGST")
            {
                lblSearchBy.Text = "SGST %";
                objdal.AutoComplete(txtSearchBy, "SELECT DISTINCT SGST FROM ProductDtls ");
                txtSearchBy.Text = "";
                txtSearchBy.Select();
            }
            else if (cbSearchBy.SelectedItem.ToString() == "IGST")
            {
                lblSearchBy.Text = "IGST %";
                objdal.AutoComplete(txtSearchBy, "SELECT DISTINCT IGST FROM ProductDtls ");
                txtSearchBy.Text = "";
                txtSearchBy.Select();
            }
            else if (cbSearchBy.SelectedItem.ToString() == "GROUP NAME")
            {
                lblSearchBy.Text = "GROUP NAME";
                objdal.AutoComplete(txtSearchBy, "SELECT DISTINCT ProGroupName FROM ProGroupMaster ");
                txtSearchBy.Text = "";
                txtSearchBy.Select();
            }
            else if (cbSearchBy.SelectedItem.ToString() == "COMPANY NAME")
            {
                lblSearchBy.Text = "COMPANY NAME";
                objdal.AutoComplete(txtSearchBy, "SELECT DISTINCT ProComName FROM ProComMaster ");
                txtSearchBy.Text = "";
                txtSearchBy.Select();
            }

        }
        /// <summary>
        /// Any exception from SearchBy is swallowed without a message.
        /// </summary>
        private void cbSearchBy_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                SearchBy();
            }
            catch (Exception)
            {
                
            }
        }

        private void txtWithAllTaxCreditPrice_KeyPress(object sender, KeyPressEventArgs e)
        {
            objdal.KeyPress_For_Float_Value(sender, e);
        }

        private void txtWithoutTaxCreditPrice_KeyPress(object sender, KeyPressEventArgs e)
        {
            objdal.KeyPress_For_Float_Value(sender, e);
        }

        /// <summary>
        /// Opens the group master as a modal dialog, rebinds the group combo only when it returns
        /// something other than OK, then disposes it.
        /// </summary>
        private void btnNewGroup_Click(object sender, EventArgs e)
        {
            try
            {
                ProductGroupMaster fm = new ProductGroupMaster();
                DialogResult dr = fm.ShowDialog();
                if (dr != System.Windows.Forms.DialogResult.OK)
                {
                    bindGroupName();
                }
                fm.Dispose();
            }
            catch (Exception)
            {
                
            }
        }

        /// <summary>
        /// Same pattern for the company master and the company combo.
        /// </summary>
        private void btnNewCompany_Click(object sender, EventArgs e)
        {
            try
            {
                ProductCompanyMaster fm = new ProductCompanyMaster();
                DialogResult dr = fm.ShowDialog();
                if (dr != System.Windows.Forms.DialogResult.OK)
                {
                    bindCompanyName();
                }
                fm.Dispose();
            }
            catch (Exception)
            {
                
            }
        }

        /// <summary>
        /// This button only closes the form.
        /// </summary>
        private void btnUpdateRateByGroupEtc_Click(object sender, EventArgs e)
        {
            try
            {
                this.Close();
            }
            catch (Exception)
            {
                
            }
        }

        /// <summary>
        /// Paging is handled by the shared helper, which receives the grid and the clicked button;
        /// errors are shown but not logged.
        /// </summary>
        private void btnFirst_Click(object sender, EventArgs e)
        {
            try
            {
                objdal.GridViewPaging(itemsDataGridView, sender, e, btnFirst);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);

            }
        }

        private void btnPrevious_Click(object sender, EventArgs e)
        {
            try
            {
                objdal.GridViewPaging(itemsDataGridView, sender, e, btnPrevious);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);

            }
        }

        private void btnNext_Click(object sender, EventArgs e)
        {
            try
            {
                objdal.GridViewPaging(itemsDataGridView, sender, e, btnNext);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);

            }
        }

        private void btnLast_Click(object sender, EventArgs e)
        {
            try
            {
                objdal.GridViewPaging(itemsDataGridView, sender, e, btnLast);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);

            }
        }

        /// <summary>
        /// Switches modes by setting which combo is visible, which btnEdit_Click later reads to
        /// choose its branch and WHERE. GROUP NAME and COMPANY NAME make the grid read-only and
        /// disable the header checkbox, since the update covers the whole group or company. CUSTOM
        /// hides both combos so only ticked rows change. The UPDATE modes hide the rate panel and
        /// leave the header checkbox as it was, and the DELETE modes set the button caption to
        /// DELETE.
        /// </summary>
        private void cbUpdateCriteria_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cbUpdateCriteria.Text == "GROUP NAME")
            {
                label12.Visible = true;
                cbGroupName.Visible = true;
                cbCompanyName.Visible = false;
                btnNewGroup.Visible = true;
                btnNewCompany.Visible = false;
                label12.Text = "GROUP NAME";
                itemsDataGridView.ReadOnly = true;
                // Setting the index can raise cbGroupName_SelectedIndexChanged, which loads that
                // group's active products.
                cbGroupName.SelectedIndex = 0;
                headerCheckBox.Enabled = false;
                pnlRateCounter.Visible = true;
                btnEdit.Text = "UPDATE";
            }
            else if (cbUpdateCriteria.Text == "COMPANY NAME")
            {
                label12.Visible = true;
                cbGroupName.Visible = false;
                cbCompanyName.Visible = true;
                btnNewGroup.Visible = false;
                btnNewCompany.Visible = true;
                label12.Text = "COMPANY NAME";
                itemsDataGridView.ReadOnly = true;
                cbCompanyName.SelectedIndex = 0;
                headerCheckBox.Enabled = false;
                pnlRateCounter.Visible = true;
                btnEdit.Text = "UPDATE";
            }
            else if (cbUpdateCriteria.Text == "CUSTOM")
            {
                btnNewGroup.Visible = false;
                btnNewCompany.Visible = false;
                label12.Visible = false;
                cbGroupName.Visible = false;
                cbCompanyName.Visible = false;
                itemsDataGridView.ReadOnly = false;
                // Clicking Clear reloads all active products and clears the search box for the new
                // mode.
                btnClear.PerformClick();
                headerCheckBox.Enabled = true;
                pnlRateCounter.Visible = true;
                btnEdit.Text = "UPDATE";

            }
            else if (cbUpdateCriteria.Text == "UPDATE_COMPANY_NAME")
            {
                pnlRateCounter.Visible = false;
                cbCompanyName.Visible = true;
                btnNewCompany.Visible = true;
                label12.Visible = true;
                label12.Text = "COMPANY NAME";
                cbGroupName.Visible = false;
                btnNewGroup.Visible = false;
                itemsDataGridView.ReadOnly = false;
                btnClear.PerformClick();
                btnEdit.Text = "UPDATE";
            }
            else if (cbUpdateCriteria.Text == "UPDATE_GROUP_NAME")
            {
                cbGroupName.Visible = true;
                btnNewGroup.Visible = true;
                label12.Visible = true;
                label12.Text = "GROUP NAME";
                cbCompanyName.Visible = false;
                btnNewCompany.Visible = false;
                pnlRateCounter.Visible = false;
                itemsDataGridView.ReadOnly = false;
                btnClear.PerformClick();
                btnEdit.Text = "UPDATE";
            }
            else if (cbUpdateCriteria.Text == "DELETE_CUSTOM_PRODUCT")
            {
                btnNewGroup.Visible = false;
                btnNewCompany.Visible = false;
                label12.Visible = false;
                cbGroupName.Visible = false;
                cbCompanyName.Visible = false;
                itemsDataGridView.ReadOnly = false;
                btnClear.PerformClick();
                headerCheckBox.Enabled = true;
                pnlRateCounter.Visible = false;
                btnEdit.Text = "DELETE";
            }
            else if (cbUpdateCriteria.Text == "DELETE_PRODUCT_COMPANYWISE")
            {
                label12.Visible = true;
                cbGroupName.Visible = false;
                cbCompanyName.Visible = true;
                btnNewGroup.Visible = false;
                btnNewCompany.Visible =true;
                label12.Text = "COMPANY NAME";
                // Selecting the first company may load its products, but the btnClear.PerformClick
                // below runs afterwards and shows all active products until the company selection
                // changes.
                cbCompanyName.SelectedIndex = 0;
                headerCheckBox.Enabled = true;
                pnlRateCounter.Visible = false;
                itemsDataGridView.ReadOnly = false;
                btnClear.PerformClick();
                btnEdit.Text = "DELETE";
            }
            else if (cbUpdateCriteria.Text == "DELETE_PRODUCT_GROUPWISE")
            {
                cbGroupName.Visible = true;
                btnNewGroup.Visible = true;
                label12.Visible = true;
                label12.Text = "GROUP NAME";
                cbGroupName.SelectedIndex = 0;
                headerCheckBox.Enabled = true;
                cbCompanyName.Visible = false;
                btnNewCompany.Visible = false;
                pnlRateCounter.Visible = false;
                itemsDataGridView.ReadOnly = false;
                btnClear.PerformClick();
                btnEdit.Text = "DELETE";
            }
        }

        /// <summary>
        /// Reloads the grid for the chosen company name and Flag 'A' only in COMPANY NAME and
        /// DELETE_PRODUCT_COMPANYWISE modes; in other modes a new selection leaves the grid
        /// unchanged.
        /// </summary>
        private void cbCompanyName_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cbUpdateCriteria.Text == "COMPANY NAME" || cbUpdateCriteria.Text== "DELETE_PRODUCT_COMPANYWISE")
            {
                SubString = "   where pcm.ProComName=N'" + SqlText(cbCompanyName.Text.Trim()) + "' AND  pd.Flag='A'";
                DisplayData(Qry + SubString);
            }
        }

        /// <summary>
        /// Group counterpart: reloads by group name and Flag 'A' only in GROUP NAME and
        /// DELETE_PRODUCT_GROUPWISE modes.
        /// </summary>
        private void cbGroupName_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cbUpdateCriteria.Text == "GROUP NAME" || cbUpdateCriteria.Text== "DELETE_PRODUCT_GROUPWISE")
            {
                SubString = "   where pgm.ProGroupName= N'" + SqlText(cbGroupName.Text.Trim()) + "' AND  pd.Flag='A'";
                DisplayData(Qry + SubString);
            }
        }

        /// <summary>
        /// Hovering over the grid switches it to full-row selection, as a cell click also does.
        /// </summary>
        private void itemsDataGridView_MouseHover(object sender, EventArgs e)
        {
            itemsDataGridView.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
        }       
    }
}
