/*
 * Loads product or rate rows from the first sheet of an Excel workbook into a grid, lets the user
 * find duplicate names, and writes the rows to SQL tables. The combo box picks the mode: "UPLOAD
 * PRODUCT" expects eleven named columns and inserts into ProductDtls, while "UPLOAD RATE" expects
 * five and inserts into RateMaster for products that already exist. In product mode the screens
 * unlock in order: select the file, check duplicates in the sheet (repeated names are dropped and
 * the second panel appears), check against the product list (the upload button appears), then
 * upload; rate mode shows the upload button straight after selection. UnitMaster rows are written
 * at once, row by row, while product and rate inserts are queued as SQL strings in
 * objdal.dtTransaction and run together at the end. The one-row sample grid built by
 * addGridColumns is also what Download Sample exports.
 */
extern alias OleDbExcel;
using System;
using System.Windows.Forms;
using OleDbExcel::System.Data.OleDb;
using System.Data;
using System.Data.SqlClient;
using System.Collections;
using DataAccessLayer;
using System.IO;
using System.Linq;
using System.Collections.Generic;

namespace BarcodeBilling_V1
{
    public partial class ExcelUploadProductList : Form
    {
        /// <summary>
        /// Data access object shared by all handlers; its dtTransaction table, created in
        /// Form1_Load, holds the queued SQL statements, and its FYearId and UserId are written into
        /// every inserted row.
        /// </summary>
        DataAccessClass objdal = new DataAccessClass();
        /// <summary>
        /// One-column table of the sheet's product names, refilled on each upload and scanned to
        /// count how often each name occurs.
        /// </summary>
        DataTable dtForLinq = new DataTable();
        CommonUtility objcu = new CommonUtility();
        string FYearId, UserId;
        DataTable dtRate = new DataTable();

        /// <summary>
        /// Scratch field for SQL text used by DefaultCategorySet; InsertRecord_Click declares its
        /// own local str that hides this field.
        /// </summary>
        string str;
        /// <summary>
        /// Format strings for OleDb: {0} takes the workbook path and {1} the HDR setting.
        /// btnSelect_Click uses the Jet string for .xls and the ACE string for .xlsx, always with
        /// HDR=YES, so the sheet's first row becomes the column names.
        /// </summary>
        string Excel03ConString = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source={0};Extended Properties='Excel 8.0;HDR={1}'";
        string Excel07ConString = "Provider=Microsoft.ACE.OLEDB.12.0;Data Source={0};Extended Properties='Excel 8.0;HDR={1}'";
        DataTable id = new DataTable();
        /// <summary>
        /// Holds BillConfig.CategorySet for the current financial year, read once at load by
        /// DefaultCategorySet; only the value "RESTAURANT" changes what InsertRecord_Click does.
        /// </summary>
        string CategorySet = "";

        /// <summary>
        /// The controls are built only when DataAccessClass._IsActive is the string "True";
        /// otherwise the user is told which financial year range the data belongs to.
        /// </summary>
        public ExcelUploadProductList()
        {
            if (DataAccessClass._IsActive == "True")
            {
                InitializeComponent();
            }
            else
            {
                MessageBox.Show("You can only view reports in " + DataAccessClass._startdt.Year.ToString() + " - " + DataAccessClass._enddt.Year.ToString() + "  financial year.");
            }
            objdal.SetGridViewFontSize(itemsDataGridView);
        }

        /// <summary>
        /// Doubles each single quote so the value can sit inside a quoted SQL literal, and turns
        /// null into an empty string. For example, "Chef's Special" becomes "Chef''s Special",
        /// which SQL reads back as the original text.
        /// </summary>
        private static string SqlText(string value)
        {
            return value == null ? "" : value.Replace("'", "''");
        }

        /// <summary>
        /// Rebuilds the one-row sample grid for the selected mode. Its column names are the same
        /// headers InsertRecord_Click checks, so a sheet exported by Download Sample and filled in
        /// passes that check.
        /// </summary>
        private void addGridColumns()
        {
            try
            {
                // Rows are cleared before ColumnCount changes, so an old sample row with a
                // different column layout never remains.
                dgvExcelHeader.Rows.Clear();
                dgvExcelHeader.Refresh();

                if (cbUpload.Text == "UPLOAD PRODUCT")
                {
                    // Setting ColumnCount adds or removes columns to reach 11, and the names are
                    // then assigned by position.
                    dgvExcelHeader.ColumnCount = 11;

                    dgvExcelHeader.Columns[0].Name = "SrNo";
                    dgvExcelHeader.Columns[1].Name = "ITEM CODE";
                    dgvExcelHeader.Columns[2].Name = "SHORT NAME";
                    dgvExcelHeader.Columns[3].Name = "PRODUCT NAME";
                    dgvExcelHeader.Columns[4].Name = "STOCK";
                    dgvExcelHeader.Columns[5].Name = "CATEGORY NAME";
                    dgvExcelHeader.Columns[6].Name = "ITEM TYPE";
                    dgvExcelHeader.Columns[7].Name = "UNIT NAME";
                    dgvExcelHeader.Columns[8].Name = "UOM";
                    dgvExcelHeader.Columns[9].Name = "RATE";
                    dgvExcelHeader.Columns[10].Name = "BARCODE";

                    dgvExcelHeader.Rows.Add(new object[] { "1", "1", "SMP", "SampleProductName", "0", "Restaurant", "VEG", '1', "PLATE", "100.00", "10001" });
                }
                else
                {
                    // Rate mode needs only five columns: the product is matched by name, and the
                    // rate is stored against the unit found or created from Unit Name and UOM.
                    dgvExcelHeader.ColumnCount = 5;
                    dgvExcelHeader.Columns[0].Name = "SrNo";
                    dgvExcelHeader.Columns[1].Name = "Product Name";
                    dgvExcelHeader.Columns[2].Name = "Rate";
                    dgvExcelHeader.Columns[3].Name = "Unit Name";
                    dgvExcelHeader.Columns[4].Name = "UOM";

                    dgvExcelHeader.Rows.Add(new object[] { "1", "SampleProductName", "100.00", "100", "ML" });
                }
                dgvExcelHeader.ColumnHeadersVisible = true;
                dgvExcelHeader.RowHeadersVisible = false;
            }
            catch (Exception ex)
            {
                DataAccessClass.SendExcepToDB(ex);
                MessageBox.Show(ex.Message.ToString());
            }

        }
        private void addGridColumnsForProductList()
        {
            try
            {
            }
            catch (Exception ex)
            {
                DataAccessClass.SendExcepToDB(ex);
                MessageBox.Show(ex.Message.ToString());
            }
        }

        /// <summary>
        /// Prepares shared state once: the name table column, the queued SQL table, the mode, the
        /// sample grid, the duplicate-result grids and the category set.
        /// </summary>
        private void Form1_Load(object sender, EventArgs e)
        {
            try
            {
                dtForLinq.Columns.Add("Product Name", typeof(string));
                // Must run before any upload, since InsertRecord_Click clears and fills
                // objdal.dtTransaction.
                objdal.CreateDtTransation();
                // Moving from no selection to index 0 raises SelectedIndexChanged, which already
                // calls addGridColumns; the next line builds the same grid again.
                cbUpload.SelectedIndex = 0;
                addGridColumns();
                btnSelect.Enabled = true; InsertRecord.Enabled = false;
                // Index 0 is "UPLOAD PRODUCT", so at load the two duplicate-result grids always
                // get the eleven product columns; switching modes later rebuilds only the sample
                // grid.
                if (cbUpload.Text == "UPLOAD PRODUCT")
                {
                    dgvCheckDuplicateInExelGrid.ColumnCount = 11;
                    dgvCheckDuplicateInExelGrid.Columns[0].Name = "SrNo";
                    dgvCheckDuplicateInExelGrid.Columns[1].Name = "ITEM CODE";
                    dgvCheckDuplicateInExelGrid.Columns[2].Name = "SHORT NAME";
                    dgvCheckDuplicateInExelGrid.Columns[3].Name = "PRODUCT NAME";
                    dgvCheckDuplicateInExelGrid.Columns[4].Name = "STOCK";
                    dgvCheckDuplicateInExelGrid.Columns[5].Name = "CATEGORY NAME";
                    dgvCheckDuplicateInExelGrid.Columns[6].Name = "ITEM TYPE";
                    dgvCheckDuplicateInExelGrid.Columns[7].Name = "UNIT NAME";
                    dgvCheckDuplicateInExelGrid.Columns[8].Name = "UOM";
                    dgvCheckDuplicateInExelGrid.Columns[9].Name = "RATE";
                    dgvCheckDuplicateInExelGrid.Columns[10].Name = "BARCODE";


                    dgvCheckDuplicateInProductDtls.ColumnCount = 11;
                    dgvCheckDuplicateInProductDtls.Columns[0].Name = "SrNo";
                    dgvCheckDuplicateInProductDtls.Columns[1].Name = "ITEM CODE";
                    dgvCheckDuplicateInProductDtls.Columns[2].Name = "SHORT NAME";
                    dgvCheckDuplicateInProductDtls.Columns[3].Name = "PRODUCT NAME";
                    dgvCheckDuplicateInProductDtls.Columns[4].Name = "STOCK";
                    dgvCheckDuplicateInProductDtls.Columns[5].Name = "CATEGORY NAME";
                    dgvCheckDuplicateInProductDtls.Columns[6].Name = "ITEM TYPE";
                    dgvCheckDuplicateInProductDtls.Columns[7].Name = "UNIT NAME";
                    dgvCheckDuplicateInProductDtls.Columns[8].Name = "UOM";
                    dgvCheckDuplicateInProductDtls.Columns[9].Name = "RATE";
                    dgvCheckDuplicateInProductDtls.Columns[10].Name = "BARCODE";
                }
                else
                {
                    dgvCheckDuplicateInExelGrid.ColumnCount = 5;
                    dgvCheckDuplicateInExelGrid.Columns[0].Name = "SrNo";
                    dgvCheckDuplicateInExelGrid.Columns[1].Name = "Product Name";
                    dgvCheckDuplicateInExelGrid.Columns[2].Name = "Rate";
                    dgvCheckDuplicateInExelGrid.Columns[3].Name = "Unit Name";
                    dgvCheckDuplicateInExelGrid.Columns[4].Name = "UOM";

                    dgvCheckDuplicateInProductDtls.ColumnCount = 5;
                    dgvCheckDuplicateInProductDtls.Columns[0].Name = "SrNo";
                    dgvCheckDuplicateInProductDtls.Columns[1].Name = "Product Name";
                    dgvCheckDuplicateInProductDtls.Columns[2].Name = "Rate";
                    dgvCheckDuplicateInProductDtls.Columns[3].Name = "Unit Name";
                    dgvCheckDuplicateInProductDtls.Columns[4].Name = "UOM";
                }

                id.Columns.Add("SrNo", typeof(Int32));
                id.Columns.Add("ProductName", typeof(string));
                // Only the select and clear buttons stay reachable at first; the panels and the
                // upload button are revealed step by step by the selection and duplicate-check
                // handlers.
                InsertRecord.Visible = false; panel1.Visible = false; panel2.Visible = false;
                DefaultCategorySet();
            }
            catch (Exception ex)
            {
                DataAccessClass.SendExcepToDB(ex);
                MessageBox.Show(ex.Message.ToString());
            }
        }
        /// <summary>
        /// Reads BillConfig.CategorySet for objdal.FYearId through objcu.getvalue and keeps it in
        /// the CategorySet field for the upload step.
        /// </summary>
        public void DefaultCategorySet()
        {
            str = "select CategorySet From BillConfig where Fyearid='" + objdal.FYearId + "'";
            CategorySet = objcu.getvalue(str);
        }
        /// <summary>
        /// Validates the sheet headers, checks names, resolves units, queues one insert per row,
        /// and runs the queue. It stops at the first problem row; UnitMaster rows written before
        /// that point stay in the database because they are not part of the queue.
        /// </summary>
        private void InsertRecord_Click(object sender, EventArgs e)
        {
            try
            {
                if (itemsDataGridView.Rows.Count > 0)
                {
                    bool flag = false; string str; string ItemCode, UnitCode, BarCd;
                    double Rate, Stk;
                    int count = 0; string DuplicateItemNames = "";
                    if (cbUpload.Text == "UPLOAD PRODUCT")
                    {
                        // Headers must match exactly and in this order. For example, a sheet whose
                        // second column is titled "CODE" instead of "ITEM CODE" leaves flag false,
                        // and the user is told the headers are not valid.
                        if (itemsDataGridView.Columns[0].Name == "SrNo" && itemsDataGridView.Columns[1].Name == "ITEM CODE" && itemsDataGridView.Columns[2].Name == "SHORT NAME" && itemsDataGridView.Columns[3].Name == "PRODUCT NAME" && itemsDataGridView.Columns[4].Name == "STOCK" && itemsDataGridView.Columns[5].Name == "CATEGORY NAME" && itemsDataGridView.Columns[6].Name == "ITEM TYPE" && itemsDataGridView.Columns[7].Name == "UNIT NAME" && itemsDataGridView.Columns[8].Name == "UOM" && itemsDataGridView.Columns[9].Name == "RATE" && itemsDataGridView.Columns[10].Name == "BARCODE")
                        {
                            flag = true;
                        }
                    }
                    else
                    {
                        if (itemsDataGridView.Columns[0].Name == "SrNo" && itemsDataGridView.Columns[1].Name == "Product Name" && itemsDataGridView.Columns[2].Name == "Rate" && itemsDataGridView.Columns[3].Name == "Unit Name" && itemsDataGridView.Columns[4].Name == "UOM")
                        {
                            flag = true;
                        }
                    }
                    if (flag)
                    {

                        // Both tables are cleared so statements and names from an earlier attempt
                        // are not run or counted again.
                        objdal.dtTransaction.Clear();
                        dtForLinq.Clear();
                        foreach (DataGridViewRow dgr in itemsDataGridView.Rows)
                        {
                            if (dgr.Cells["PRODUCT NAME"].Value != null)
                            {
                                dtForLinq.Rows.Add(new object[] { dgr.Cells["PRODUCT NAME"].Value });
                            }
                        }

                        foreach (DataGridViewRow dgr in itemsDataGridView.Rows)
                        {
                            if (dgr.Cells["PRODUCT NAME"].Value != null)
                            {
                                String Item_Name = dgr.Cells["PRODUCT NAME"].Value.ToString();
                                count = 0;
                                DuplicateItemNames = "";
                                // Counts how many times this row's name occurs across the whole
                                // sheet; the name is added to DuplicateItemNames when the count
                                // reaches 2. For names A, B, A, the first row gives count 2 and
                                // DuplicateItemNames ",A".
                                foreach (DataRow dtRow in dtForLinq.Rows)
                                {
                                    String name = dtRow["PRODUCT NAME"].ToString();
                                    if (name == Item_Name)
                                    {
                                        count++;
                                        if (count == 2)
                                        {
                                            DuplicateItemNames = DuplicateItemNames + "," + Item_Name;
                                        }
                                    }
                                    else { }
                                }
                                if (cbUpload.Text == "UPLOAD PRODUCT")
                                {
                                    // Only product mode rejects repeated names; in rate mode the
                                    // same product may appear more than once and gets one
                                    // RateMaster insert per row.
                                    if (count > 1)
                                    {
                                        if (DuplicateItemNames.Length > 0)
                                        {
                                            // Removes the leading comma, so ",A" becomes "A" in
                                            // the message. The return comes before any queued
                                            // statement runs.
                                            DuplicateItemNames = DuplicateItemNames.Substring(1);
                                        }
                                        MessageBox.Show(DuplicateItemNames + "  product already exists. Delete this record");
                                        return;
                                    }
                                }

                                // Rate and UOM fall back to 0 and "" when the cell holds no value;
                                // Unit Name goes through Convert.ToString, which turns null into
                                // "".
                                if (dgr.Cells["Rate"].Value != null) Rate = Convert.ToDouble(dgr.Cells["Rate"].Value); else Rate = 0;
                                if (dgr.Cells["UOM"].Value != null) UnitCode = (dgr.Cells["UOM"].Value.ToString()); else UnitCode = "";
                                string Unit_Name = Convert.ToString(dgr.Cells["Unit Name"].Value);

                                string ShortName, CategoryName, ItemType;
                                if (cbUpload.Text == "UPLOAD PRODUCT")
                                {
                                    // Product-only fields are read here; in rate mode they are set
                                    // to empty values and zero so the shared code below can run
                                    // unchanged.
                                    if (dgr.Cells["Item Code"].Value != null)
                                        ItemCode = dgr.Cells["Item Code"].Value.ToString();
                                    else
                                        ItemCode = "";
                                    ShortName = Convert.ToString(dgr.Cells["Short Name"].Value);
                                    CategoryName = Convert.ToString(dgr.Cells["Category Name"].Value);
                                    ItemType = Convert.ToString(dgr.Cells["Item Type"].Value);
                                    BarCd = Convert.ToString(dgr.Cells["BARCODE"].Value);
                                    Stk = Convert.ToDouble(dgr.Cells["STOCK"].Value);
                                }
                                else
                                {
                                    ItemCode = "";
                                    ShortName = "";
                                    CategoryName = "";
                                    ItemType = "";
                                    BarCd = "";
                                    Stk = 0;
                                }

                                //Insert into Unit Master Data -----------------
                                string UnitId;
                                DataTable dtUnit = new DataTable();
                                // A unit is matched on both UOM (stored as UnitDesc) and Unit
                                // Name; when no row matches, a new UnitMaster row is inserted
                                // right away with a code from objdal.GetMaxId, so later rows with
                                // the same pair find it.
                                str = "Select * from UnitMaster where UnitDesc=N'" + SqlText(UnitCode) + "' and UnitName=N'" + SqlText(Unit_Name) + "'";
                                dtUnit = objdal.GetDataTable(str);


                                if (dtUnit.Rows.Count > 0)
                                {
                                    UnitId = Convert.ToString(dtUnit.Rows[0]["UnitCode"]);
                                }
                                else
                                {
                                    UnitId = Convert.ToString(objdal.GetMaxId("UnitCode", "UnitMaster"));
                                    str = "Insert into UnitMaster(UnitCode,UnitName,UnitDesc,FyearId,UserId)Values('" + UnitId + "',N'" + SqlText(Unit_Name) + "',N'" + SqlText(UnitCode) + "','" + objdal.FYearId + "','" + objdal.UserId + "')";
                                    objdal.InsertUpdateDeleteData(str);
                                }

                                DataTable dtPdt = new DataTable();
                                // Products are matched by exact name. A product that already
                                // exists is skipped in product mode, and a missing one stops the
                                // whole upload in rate mode.
                                dtPdt = objdal.GetDataTable("SELECT * FROM ProductDtls WHERE ItemName=N'" + SqlText(Item_Name) + "'");
                                if (dtPdt.Rows.Count <= 0)
                                {
                                    if (cbUpload.Text == "UPLOAD PRODUCT")
                                    {
                                        // Item Code is stored as both GoodsCode and ItemCode, and
                                        // the sheet's Rate is stored as CounterRate. The statement
                                        // is queued, not run, so nothing reaches ProductDtls until
                                        // every row has passed.
                                        str = "Insert into ProductDtls(GoodsCode,ItemCode,ShortName,Itemname,CatagoryName,ItemType,UnitCode,UomDesc,CounterRate,FyearId,UserId,Barcode,Stock)" +
                                       "values(N'" + SqlText(ItemCode) + "',N'" + SqlText(ItemCode) + "',N'" + SqlText(ShortName) + "',N'" + SqlText(Item_Name) + "',N'" + SqlText(CategoryName) + "',N'" + SqlText(ItemType) + "','" + UnitId + "','" + SqlText(UnitCode) + "',N'" + Rate + "','" + objdal.FYearId + "','" + objdal.UserId + "','" + SqlText(BarCd) + "','" + Stk + "') ";
                                        objdal.dtTransaction.Rows.Add(new object[] { str });
                                    }
                                    else
                                    {
                                        // The return leaves the queued statements unrun, so no
                                        // product or rate rows are written for this file; units
                                        // already added stay.
                                        MessageBox.Show(Item_Name + " is not available");
                                        return;
                                       
                                    }

                                }
                                else
                                {
                                    if (cbUpload.Text == "UPLOAD RATE")
                                    {
                                        // The product's GoodsCode is looked up by name so the new
                                        // rate row points at the existing product, with the unit
                                        // resolved above.
                                        str = "select GoodsCode from ProductDtls where Itemname=N'" + SqlText(Item_Name) + "'";
                                        ItemCode = objcu.getvalue(str);
                                        str = " Insert into RateMaster(GoodsCode,Rate,UnitCode,DefaultUom,FyearId,UserId)values(N'" + SqlText(ItemCode) + "',N'" + Rate + "','" + UnitId + "',0,'" + objdal.FYearId + "','" + objdal.UserId + "')";
                                        objdal.dtTransaction.Rows.Add(new object[] { str });
                                    }
                                }

                            }
                            else
                            {
                                // A row whose name cell holds no value stops the whole upload.
                                MessageBox.Show("Product Name is required.");
                                return;
                            }
                        }
                        // An empty queue means every product already existed in product mode,
                        // which produces the "already exist" message below.
                        if (objdal.dtTransaction.Rows.Count > 0)
                        {
                            // A return value above zero counts as success; after it the form
                            // closes.
                            if (objdal.InsertUpdateDeleteData(objdal.dtTransaction) > 0)
                            {
                                // When the financial year's CategorySet is RESTAURANT, RateMaster
                                // rows are also built from the CounterRate and UnitCode of each
                                // Flag 'A' product that has no rate row yet. CategorySet is read
                                // once, at load.
                                if (CategorySet == "RESTAURANT")
                                {
                                    str = "select * from productdtls where Flag='A' and GoodsCode not in (select GoodsCode from RateMaster)";
                                    dtRate = objdal.GetDataTable(str);
                                    if (dtRate.Rows.Count > 0)
                                    {
                                        foreach (DataRow dr in dtRate.Rows)
                                        {
                                            str = str + " Insert into RateMaster(GoodsCode,Rate,UnitCode,DefaultUom,FyearId,UserId)values(N'" + SqlText(Convert.ToString(dr["GoodsCode"])) + "',N'" + dr["CounterRate"] + "','" + dr["UnitCode"] + "',0,'" + objdal.FYearId + "','" + objdal.UserId + "')";
                                        }
                                        objdal.dtTransaction.Rows.Add(new object[] { str });
                                    }

                                    if (objdal.InsertUpdateDeleteData(objdal.dtTransaction) > 0)
                                    {
                                        MessageBox.Show("Product Rate Upload successfully.");
                                    }
                                }
                                // Shown in either case once the queued product or rate inserts
                                // succeed.
                                MessageBox.Show("Product list uploaded successfully.");
                                Close();
                            }
                            else
                            {
                                MessageBox.Show("Something went wrong. Try Again.");
                            }
                        }
                        else
                        {
                            MessageBox.Show("Product list already exist. Try new Product list.");
                        }
                    }
                    else
                    {
                        MessageBox.Show("Excel Sheet headers are not valid. Try again.");
                    }
                }
                else
                {
                    MessageBox.Show("Please upload excel file.");
                }
            }
            catch (Exception ex)
            {
                DataAccessClass.SendExcepToDB(ex);
                MessageBox.Show("Rate should be number.");
            }

        }

        /// <summary>
        /// Reads the first sheet of the chosen workbook into itemsDataGridView with headers taken
        /// from its first row, and enables the next step only when the sheet has data rows.
        /// </summary>
        private void btnSelect_Click(object sender, EventArgs e)
        {
            try
            {
                // The dialog result is not checked. After a cancel, FileName keeps its earlier
                // value; the designer default "openFileDialog1" has no extension, so the "Please
                // select a file." branch runs.
                ofdSelect.ShowDialog();
                string filePath = ofdSelect.FileName;
                string Extension = System.IO.Path.GetExtension(filePath);

                if (Extension != "")
                {
                    // The comparison is case-sensitive, so a name ending in ".XLSX" is treated as
                    // not being an Excel file.
                    if (Extension == ".xls" || Extension == ".xlsx")
                    {
                        string conString = "";
                        string sheetName = "";
                        switch (Extension)
                        {
                            case ".xls":
                                conString = string.Format(Excel03ConString, filePath, "YES");
                                break;
                            case ".xlsx":
                                conString = string.Format(Excel07ConString, filePath, "YES");
                                break;
                        }
                        // The first connection only reads the schema to get a sheet name; the
                        // first row of the provider's table list is taken as the sheet to import.
                        using (OleDbConnection connExcel = new OleDbConnection(conString))
                        {
                            using (OleDbCommand cmdExcel = new OleDbCommand())
                            {
                                cmdExcel.Connection = connExcel;
                                connExcel.Open();
                                DataTable dtExcelSchema;
                                dtExcelSchema = connExcel.GetOleDbSchemaTable(OleDbSchemaGuid.Tables, null);
                                sheetName = dtExcelSchema.Rows[0]["Table_Name"].ToString();
                                connExcel.Close();
                            }
                        }

                        using (OleDbConnection connExcel = new OleDbConnection(conString))
                        {
                            using (OleDbCommand cmdExcel = new OleDbCommand())
                            {
                                using (OleDbDataAdapter odaExcel = new OleDbDataAdapter())
                                {
                                    // The sheet name is wrapped in brackets because Excel table
                                    // names can hold characters such as "$" or spaces.
                                    cmdExcel.CommandText = "SELECT * FROM [" + sheetName + "]";
                                    cmdExcel.CommandType = CommandType.Text;
                                    cmdExcel.Connection = connExcel;
                                    connExcel.Open();
                                    odaExcel.SelectCommand = cmdExcel;
                                    DataTable dt = new DataTable();
                                    odaExcel.Fill(dt);
                                    connExcel.Close();
                                    if (dt.Rows.Count > 0)
                                    {
                                        // Binding the DataTable makes the grid's column names
                                        // equal the sheet's headers, which the duplicate checks
                                        // and InsertRecord_Click look up by name.
                                        itemsDataGridView.DataSource = dt;
                                        btnSelect.Enabled = false; InsertRecord.Enabled = true;
                                    }
                                    else
                                    {
                                        itemsDataGridView.DataSource = null;
                                        btnSelect.Enabled = true;
                                        InsertRecord.Enabled = false;
                                    }

                                }
                            }

                            // Product mode opens the duplicate-in-sheet panel first; rate mode
                            // skips the checks and shows the upload button right away.
                            if (cbUpload.Text == "UPLOAD PRODUCT")
                            {
                                panel1.Visible = true; panel2.Visible = false;
                            }
                            else
                            {
                                InsertRecord.Visible = true;
                            }
                        }

                    }
                    else
                    {
                        MessageBox.Show("Please select an excel file.");
                    }
                }
                else
                {
                    MessageBox.Show("Please select a file.");
                }


            }
            catch (Exception ex)
            {
                DataAccessClass.SendExcepToDB(ex);
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Switches to whole-row selection on the first click, so later clicks select full rows.
        /// </summary>
        private void dgvExcelHeader_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                dgvExcelHeader.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            }
            catch (Exception ex)
            {
                DataAccessClass.SendExcepToDB(ex);
            }
        }

        private void itemsDataGridView_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                itemsDataGridView.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            }
            catch (Exception ex)
            {
                DataAccessClass.SendExcepToDB(ex);
            }
        }

        /// <summary>
        /// Hides the panels and the upload button, unbinds the loaded grids, and enables Select
        /// again so a new file can be chosen.
        /// </summary>
        private void clearData()
        {
            try
            {
                InsertRecord.Visible = false;
                panel1.Visible = false; panel2.Visible = false;
                if (itemsDataGridView.Rows.Count > 0)
                {
                    itemsDataGridView.DataSource = null;
                    itemsDataGridView.Rows.Clear();
                    dgvCheckDuplicateInExelGrid.Refresh();
                }
                if (dgvCheckDuplicateInExelGrid.Rows.Count > 0)
                {
                    dgvCheckDuplicateInExelGrid.DataSource = null;
                    itemsDataGridView.Rows.Clear();
                    dgvCheckDuplicateInExelGrid.Refresh();
                }
                if (dgvCheckDuplicateInProductDtls.Rows.Count > 0)
                {
                    dgvCheckDuplicateInProductDtls.DataSource = null;
                    itemsDataGridView.Rows.Clear();
                    dgvCheckDuplicateInExelGrid.Refresh();
                }
                btnSelect.Enabled = true; InsertRecord.Enabled = false;
            }
            catch (Exception ex)
            {
                DataAccessClass.SendExcepToDB(ex);
                MessageBox.Show(ex.Message);
            }
        }
        private void btnClear_Click(object sender, EventArgs e)
        {
            clearData();
        }

        /// <summary>
        /// Lists every sheet row whose Product Name occurs more than once, then rebinds the main
        /// grid to the same table with later copies removed, keeping the first of each name.
        /// </summary>
        private void btnCheckDuplicateInExelGrid_Click(object sender, EventArgs e)
        {
            try
            {
                // Both guards ask for a loaded file: the first covers a grid with no columns, the
                // second a grid with no rows.
                if (itemsDataGridView.Columns.Count <= 0)
                {
                    MessageBox.Show("Please upload excel file. Then check.");
                    return;
                }
                if (itemsDataGridView.Rows.Count <= 0)
                {
                    MessageBox.Show("Please upload excel file. Then check.");
                    return;
                }

                DataTable dtCheckDuplicate = new DataTable();
                // The grid's DataSource is the DataTable filled in btnSelect_Click, so rows
                // removed from it here leave the bound data.
                dtCheckDuplicate = (DataTable)itemsDataGridView.DataSource;
               
                String name;
                foreach (DataRow dr in dtCheckDuplicate.Rows)
                {
                    name = "";
                    name = dr["Product Name"].ToString(); int count = 0;
                    // Each table row is compared with every grid row, itself included, so a name
                    // found twice gives count 2. For names A, B, A, both A rows are listed and B
                    // is not.
                    foreach (DataGridViewRow dgr in itemsDataGridView.Rows)
                    {
                        String Item_Name = dgr.Cells["Product Name"].Value.ToString();
                        if (name == Item_Name)
                        {
                            count++;
                        }
                    }

                    if (count > 1)
                    {
                        // Rows.Add with nine values fills the first nine cells of the result grid,
                        // whose columns were set up at load.
                        dgvCheckDuplicateInExelGrid.Rows.Add(new object[] { dr["SrNo"], dr["Item Code"], dr["Short Name"], dr["Product Name"], dr["Category Name"], dr["Item Type"], dr["Unit Name"], dr["UOM"], dr["Rate"] });
                    }
                }

                dtCheckDuplicate = (DataTable)itemsDataGridView.DataSource;
                // RemoveDuplicateRows edits this table in place and returns it, so
                // dtDuplicateRemove is the grid's own table minus the repeats.
                DataTable dtDuplicateRemove = RemoveDuplicateRows(dtCheckDuplicate, "Product Name");

                // Unbinding and clearing before rebinding makes the grid show the shortened table.
                itemsDataGridView.DataSource = null;
                itemsDataGridView.Rows.Clear();
                itemsDataGridView.Refresh();

                itemsDataGridView.DataSource = dtDuplicateRemove;
                itemsDataGridView.Refresh();

                // The upload button stays hidden until the product-list check runs, which the
                // newly shown second panel offers.
                InsertRecord.Visible = false;
                panel2.Visible = true;
            }
            catch (Exception ex)
            {
                DataAccessClass.SendExcepToDB(ex);
                MessageBox.Show(ex.Message);
            }
        }

        private void btnCheckDuplicateInExelGrid_MouseHover(object sender, EventArgs e)
        {
        }
        /// <summary>
        /// Keeps the first row for each value of colName and removes later ones, changing dTable
        /// itself. Rows to drop are collected first because removing rows while iterating over them
        /// with foreach raises an error. For values A, B, A, A, the third and fourth rows are
        /// removed. Keys are compared by the values' own Equals, so text matching is case-sensitive
        /// and all DBNull cells count as one value.
        /// </summary>
        public DataTable RemoveDuplicateRows(DataTable dTable, string colName)
        {
            Hashtable hTable = new Hashtable();
            ArrayList duplicateList = new ArrayList();
            foreach (DataRow drow in dTable.Rows)
            {
                if (hTable.Contains(drow[colName]))
                    duplicateList.Add(drow);
                else
                    hTable.Add(drow[colName], string.Empty);
            }
            foreach (DataRow dRow in duplicateList)
                dTable.Rows.Remove(dRow);
            return dTable;
        }
        /// <summary>
        /// Lists sheet rows whose Product Name already exists in ProductDtls, without removing
        /// them; InsertRecord_Click later skips those products. Running this check is what reveals
        /// the upload button.
        /// </summary>
        private void btnCheckDuplicateInProductDtls_Click(object sender, EventArgs e)
        {
            try
            {
                if (itemsDataGridView.Columns.Count <= 0)
                {
                    MessageBox.Show("Please upload excel file. Then check.");
                    return;
                }
                if (itemsDataGridView.Rows.Count <= 0)
                {
                    MessageBox.Show("Please upload excel file. Then check.");
                    return;
                }
                // The result grid is emptied first so repeated checks do not list a product twice.
                dgvCheckDuplicateInProductDtls.Rows.Clear();
                dgvCheckDuplicateInProductDtls.Refresh();

                foreach (DataGridViewRow dr in itemsDataGridView.Rows)
                {
                    String itemName = "";
                    itemName = Convert.ToString(dr.Cells["Product Name"].Value);

                    DataTable dtPdts = new DataTable();
                    // One query per sheet row, matching the name exactly as in the insert step.
                    dtPdts = objdal.GetDataTable("SELECT * FROM ProductDtls WHERE ItemName=N'" + SqlText(itemName) + "'");
                    if (dtPdts.Rows.Count > 0)
                    {
                        dgvCheckDuplicateInProductDtls.Rows.Add(new object[] { dr.Cells["SrNo"].Value, dr.Cells["Item Code"].Value, dr.Cells["Short Name"].Value, dr.Cells["Product Name"].Value, dr.Cells["Category Name"].Value, dr.Cells["Item Type"].Value, "", dr.Cells["UOM"].Value, dr.Cells["Rate"].Value });
                    }

                }
                InsertRecord.Visible = true;
            }
            catch (Exception ex)
            {
                DataAccessClass.SendExcepToDB(ex);
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Exports the one-row sample grid through objdal.ExportGridToExcel under the form's title,
        /// so the downloaded headers match the mode currently selected.
        /// </summary>
        private void btnDownloadSample_Click(object sender, EventArgs e)
        {
            try
            {
                objdal.ExportGridToExcel(dgvExcelHeader, this.Text);
            }
            catch (Exception ex)
            {
                DataAccessClass.SendExcepToDB(ex);
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// A mode change only rebuilds the sample grid; any error from that rebuild is ignored.
        /// </summary>
        private void cbUpload_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                addGridColumns();
            }
            catch (Exception)
            {

            }
        }
    }
}
