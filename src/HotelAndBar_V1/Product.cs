/*
 * Maintains products: the form lists active ProductDtls rows, loads one into its fields on a grid
 * click, and writes it back together with its UnitMaster and RateMaster rows. The save button's
 * text carries the mode. clear() sets SAVE, and a grid click sets UPDATE and stores the product's
 * GoodsCode in srid, which the update then targets. btnadd_Click checks the fields and the rate
 * grid, then queues all of its statements in one list: new units, the product insert or update,
 * the RateMaster delete on update, and the rate inserts. That list goes to ParamQuery.Execute in a
 * single call. UnitCodeFor serves both the base unit and the grid units, so a unit entered twice
 * in one save gets one code.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Windows.Forms;
using DataAccessLayer;

namespace HotelAndBar_V1
{
    /// <summary>
    /// Product master (F3 in MainForm). One product is a ProductDtls row with its base unit
    /// (UnitMaster) and counter rate, plus its RateMaster rows: the base unit's rate as the
    /// default unit and any other unit/rate from the rate grid. Billing finds the product by
    /// ItemName or ShortName, by ItemCode or Barcode, and takes its units and rates from
    /// RateMaster (default unit first).
    /// </summary>
    public partial class Product : Form
    {
        /// <summary>
        /// Shared helper for combo binding, ids, session values, grid sizing, paging and key
        /// handling.
        /// </summary>
        DataAccessLayer.DataAccessClass objdal = new DataAccessClass();
        CommonUtility objCU = new CommonUtility();
        /// <summary>
        /// Holds the result of the last DisplayData query; it is replaced on every search.
        /// </summary>
        DataTable dt = new DataTable();
        /// <summary>
        /// GoodsCode of the product being edited; set by a grid click, used while the button
        /// says UPDATE.
        /// </summary>
        int srid = 0;
        /// <summary>
        /// Copied from objdal in Product_Load. It stays empty before that and is then written as
        /// NULL through Session.
        /// </summary>
        string FYearId = "";

        public Product()
        {
            // Like the other masters, controls are built only while the active financial year is
            // open.
            if (DataAccessClass._IsActive == "True")
            {
                InitializeComponent();
            }
            else
            {
                MessageBox.Show("You can only view reports in " + DataAccessClass._startdt.Year.ToString() + " - " + DataAccessClass._enddt.Year.ToString() + "  financial year.");
            }
            // This runs whichever branch was taken above.
            objdal.SetGridViewFontSize(dataGridViewProduct);
        }

        /// <summary>
        /// Escape closes the form. The key is still passed on to the base handler.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (keyData == Keys.Escape)
                this.Close();
            return base.ProcessCmdKey(ref msg, keyData);
        }

        /// <summary>
        /// The combos are bound before clear() runs, so its SelectedIndex resets act on filled
        /// lists. cbGst.SelectedIndex = 0 also needs cbGst to hold at least one item.
        /// </summary>
        private void Product_Load(object sender, EventArgs e)
        {
            try
            {
                FYearId = objdal.FYearId;
                objdal.bindComboBox(cbCategory, "CatName", "CategoryMaster");
                objdal.bindComboBox(cbGroup, "ProGroupId", "ProGroupName", "ProGroupMaster", "");
                objdal.bindComboBox(cbCompany, "ProComId", "ProComName", "ProComMaster", "");
                objdal.bindComboBox(cbCounter, "CounterId", "CounterNo", "CounterMaster", "");
                clear();
                DisplayData("");
                objdal.DynamicResolution(label1, pnlHeader, pnlFooter, dataGridViewProduct);
            }
            catch (Exception ex)
            {
                DataAccessClass.SendExcepToDB(ex);
                MessageBox.Show(ex.Message.ToString());
            }
        }

        /// <summary>
        /// Lists the active products whose name, short name, code or barcode contains the search
        /// text (all of them for "").
        /// </summary>
        private void DisplayData(string search)
        {
            try
            {
                dataGridViewProduct.Rows.Clear();
                // The search text is wrapped in % on both sides, so "" becomes "%%". Any % or _
                // typed by the user also acts as a LIKE wildcard. Only rows with Flag 'A' are
                // listed, ordered by item name.
                dt = ParamQuery.GetDataTable("select pd.GoodsCode,pd.ItemCode,pd.ItemName,pd.ShortName,pd.Barcode,pd.CatagoryName,pgm.ProGroupName,u.UnitName,pd.UomDesc,pd.CounterRate,pd.GstRate,pd.CounterName from ProductDtls pd left join ProGroupMaster pgm on pd.ProGroupId=pgm.ProGroupId left join UnitMaster u on u.UnitCode=pd.UnitCode where pd.Flag='A' and (pd.ItemName like @search or pd.ShortName like @search or pd.ItemCode like @search or pd.Barcode like @search) order by pd.ItemName", "@search", "%" + search + "%");
                lblTotalRecords.Text = dt.Rows.Count.ToString();
                // i is a running serial for display, starting at 1. GoodsCode goes in the first
                // cell, where CellClick reads it back by column name.
                int i = 1;
                foreach (DataRow drw in dt.Rows)
                {
                    dataGridViewProduct.Rows.Add(new object[] { drw["GoodsCode"].ToString(), i, drw["ItemCode"].ToString(), drw["ItemName"].ToString(), drw["ShortName"].ToString(), drw["Barcode"].ToString(), drw["CatagoryName"].ToString(), drw["ProGroupName"].ToString(), drw["UnitName"].ToString(), drw["UomDesc"].ToString(), drw["CounterRate"].ToString(), drw["GstRate"].ToString(), drw["CounterName"].ToString() });
                    i++;
                }
            }
            catch (Exception ex)
            {
                DataAccessClass.SendExcepToDB(ex);
                MessageBox.Show(ex.Message.ToString());
            }
        }

        /// <summary>
        /// FyearId and UserId are int columns; an unset session value is written as NULL.
        /// </summary>
        private static object Session(string value)
        {
            // Both null and "" become null, so the column receives NULL instead of an empty
            // string.
            return string.IsNullOrEmpty(value) ? null : value;
        }

        private static bool IsNumber(string value, out double number)
        {
            // Only digits and one decimal point are accepted, read in invariant culture after
            // trimming. For example, "750" and "0.5" parse, while "-5", "1,5" and "" fail. On
            // failure, number is 0.
            return double.TryParse(value.Trim(), NumberStyles.AllowDecimalPoint, CultureInfo.InvariantCulture, out number);
        }

        /// <summary>
        /// UnitCode of the unit with this size (UnitName, read as a number by billing) and
        /// description. A unit not yet in UnitMaster gets the next code and its insert is queued
        /// with the product's statements; newUnits keeps the codes given in this save.
        /// </summary>
        private int UnitCodeFor(string unitName, string unitDesc, List<SqlCommand> commands, Dictionary<string, int> newUnits)
        {
            // The newline separator keeps different pairs apart. For example, "7"+"50ml" and
            // "75"+"0ml" would both be "750ml" if simply joined.
            string key = unitName + "\n" + unitDesc;
            // A unit already given a code earlier in this save reuses that code, so no second
            // insert is queued for it.
            if (newUnits.ContainsKey(key))
                return newUnits[key];
            DataTable dtUnit = ParamQuery.GetDataTable("select UnitCode from UnitMaster where UnitName=@unitName and UnitDesc=@unitDesc", "@unitName", unitName, "@unitDesc", unitDesc);
            if (dtUnit.Rows.Count > 0)
                return Convert.ToInt32(dtUnit.Rows[0]["UnitCode"]);
            // Queued inserts have not run yet, so GetMaxId returns the same value each time and
            // the count of queued units is added. For example, if GetMaxId returns 40 and one unit
            // is already queued, this unit gets 41.
            int unitCode = objdal.GetMaxId("UnitCode", "UnitMaster") + newUnits.Count;
            newUnits.Add(key, unitCode);
            // The insert is appended before the caller appends the rows that use this code.
            commands.Add(ParamQuery.Command("Insert into UnitMaster(UnitCode,UnitName,UnitDesc,FyearId,UserId)values(@unitCode,@unitName,@unitDesc,@fyearId,@userId)", "@unitCode", unitCode, "@unitName", unitName, "@unitDesc", unitDesc, "@fyearId", Session(FYearId), "@userId", Session(objdal.UserId)));
            return unitCode;
        }

        private void btnadd_Click(object sender, EventArgs e)
        {
            try
            {
                // Commits a cell still being edited, so the value typed in the current cell of the
                // rate grid is read below.
                dgvRate.EndEdit();
                string itemCode = txtItemCode.Text.Trim();
                string itemName = txtItemName.Text.Trim();
                string unitName = txtUnitName.Text.Trim();
                string uomDesc = txtUomDesc.Text.Trim();
                double rate, unitSize, stock = 0, gst = 0;
                int groupId, companyId, counterId;
                // The short name, barcode and HSN are optional and are saved as typed, even when
                // blank.
                if (itemCode == string.Empty || itemName == string.Empty || uomDesc == string.Empty)
                {
                    MessageBox.Show(MsgListClass.pleaseFill);
                    return;
                }
                if (cbCategory.SelectedIndex < 0 || cbCategory.Text.Trim() == string.Empty || cbCategory.Text == "--Select--")
                {
                    MessageBox.Show("Please select category.");
                    cbCategory.Focus();
                    return;
                }
                if (cbGroup.SelectedValue == null || !int.TryParse(Convert.ToString(cbGroup.SelectedValue), out groupId) || groupId <= 0)
                {
                    MessageBox.Show("Please select group.");
                    cbGroup.Focus();
                    return;
                }
                // Billing reads the unit name as a number (ml of a bottle, 1 for a plate).
                if (!IsNumber(unitName, out unitSize))
                {
                    MessageBox.Show("Please enter unit.");
                    txtUnitName.Focus();
                    return;
                }
                if (!IsNumber(txtRate.Text, out rate))
                {
                    MessageBox.Show("Please enter rate.");
                    txtRate.Focus();
                    return;
                }
                // A blank stock box leaves stock at 0. Only text that is present and fails to
                // parse is rejected.
                if (txtStock.Text.Trim() != string.Empty && !IsNumber(txtStock.Text, out stock))
                {
                    MessageBox.Show("Please enter stock.");
                    txtStock.Focus();
                    return;
                }
                // The result is ignored, so a GST text that doesn't parse is saved as 0.
                IsNumber(cbGst.Text, out gst);
                // These stay null, and are written as NULL, when no company or counter with an id
                // above 0 is selected.
                object company = null, counterIdValue = null, counterName = null;
                if (cbCompany.SelectedValue != null && int.TryParse(Convert.ToString(cbCompany.SelectedValue), out companyId) && companyId > 0)
                    company = companyId;
                if (cbCounter.SelectedValue != null && int.TryParse(Convert.ToString(cbCounter.SelectedValue), out counterId) && counterId > 0)
                {
                    counterIdValue = counterId;
                    counterName = cbCounter.Text.Trim();
                }

                // Other units and rates from the grid; the blank new row is skipped.
                List<object[]> otherRates = new List<object[]>();
                foreach (DataGridViewRow row in dgvRate.Rows)
                {
                    if (row.IsNewRow)
                        continue;
                    string rUnit = Convert.ToString(row.Cells["RateUnit"].Value).Trim();
                    string rDesc = Convert.ToString(row.Cells["RateDesc"].Value).Trim();
                    string rRate = Convert.ToString(row.Cells["RateValue"].Value).Trim();
                    // A row with all three cells blank is ignored. A row filled only in part stops
                    // the save and names its row.
                    if (rUnit == string.Empty && rDesc == string.Empty && rRate == string.Empty)
                        continue;
                    double rUnitSize, rRateValue;
                    if (!IsNumber(rUnit, out rUnitSize) || rDesc == string.Empty || !IsNumber(rRate, out rRateValue))
                    {
                        MessageBox.Show("Please enter unit, description and rate in row " + (row.Index + 1).ToString() + " of the rate list.");
                        return;
                    }
                    // The unit stays as text, because UnitCodeFor matches it against UnitName by
                    // string.
                    otherRates.Add(new object[] { rUnit, rDesc, rRateValue });
                }

                // Item name and item code are unique over every product row, whatever its Flag;
                // the product being edited is left out.
                int exceptCode = btnadd.Text == "SAVE" ? 0 : srid;
                if (ParamQuery.GetDataTable("select GoodsCode from ProductDtls where ItemName=@itemName and GoodsCode<>@goodsCode", "@itemName", itemName, "@goodsCode", exceptCode).Rows.Count > 0)
                {
                    MessageBox.Show("Item Name already exist.");
                    txtItemName.Focus();
                    return;
                }
                if (ParamQuery.GetDataTable("select GoodsCode from ProductDtls where ItemCode=@itemCode and GoodsCode<>@goodsCode", "@itemCode", itemCode, "@goodsCode", exceptCode).Rows.Count > 0)
                {
                    MessageBox.Show("Item Code already exist.");
                    txtItemCode.Focus();
                    return;
                }

                List<SqlCommand> commands = new List<SqlCommand>();
                Dictionary<string, int> newUnits = new Dictionary<string, int>();
                // This is resolved before the product statement, so that statement can use the
                // code. Any UnitMaster insert it queues lands first in the list.
                int unitCode = UnitCodeFor(unitName, uomDesc, commands, newUnits);
                // A new product takes its code from GetMaxId; an edited one keeps srid.
                int goodsCode = btnadd.Text == "SAVE" ? objdal.GetMaxId("GoodsCode", "ProductDtls") : srid;
                // These name/value pairs feed both statements. @rate fills both CounterRate and
                // PricePerUnit, and GST is split evenly: 18 gives CGST 9, SGST 9 and IGST 18. The
                // update text doesn't use @stock.
                object[] productValues = new object[] {
                    "@goodsCode", goodsCode, "@itemCode", itemCode, "@itemName", itemName,
                    "@shortName", txtShortName.Text.Trim(), "@barcode", txtBarcode.Text.Trim(), "@hsn", txtHSN.Text.Trim(),
                    "@catagoryName", cbCategory.Text.Trim(), "@proGroupId", groupId, "@proComId", company,
                    "@counterId", counterIdValue, "@counterName", counterName,
                    "@gstRate", gst, "@cgst", gst / 2, "@sgst", gst / 2, "@igst", gst,
                    "@unitCode", unitCode, "@uom", unitName, "@uomDesc", uomDesc, "@rate", rate,
                    "@stock", stock, "@fyearId", Session(FYearId), "@userId", Session(objdal.UserId) };
                if (btnadd.Text == "SAVE")
                {
                    commands.Add(ParamQuery.Command("Insert into ProductDtls(GoodsCode,ItemCode,ItemName,ShortName,Barcode,HSN,CatagoryName,ProGroupId,ProComId,CounterId,CounterName,GstRate,CGST,SGST,IGST,UnitCode,UOM,UomDesc,CounterRate,PricePerUnit,Stock,Flag,FyearId,UserId)" +
                        "values(@goodsCode,@itemCode,@itemName,@shortName,@barcode,@hsn,@catagoryName,@proGroupId,@proComId,@counterId,@counterName,@gstRate,@cgst,@sgst,@igst,@unitCode,@uom,@uomDesc,@rate,@rate,@stock,'A',@fyearId,@userId)", productValues));
                }
                else
                {
                    // Stock is left as billing and purchases keep it; only a new product takes the
                    // opening stock.
                    commands.Add(ParamQuery.Command("update ProductDtls set ItemCode=@itemCode,ItemName=@itemName,ShortName=@shortName,Barcode=@barcode,HSN=@hsn,CatagoryName=@catagoryName,ProGroupId=@proGroupId,ProComId=@proComId,CounterId=@counterId,CounterName=@counterName,GstRate=@gstRate,CGST=@cgst,SGST=@sgst,IGST=@igst,UnitCode=@unitCode,UOM=@uom,UomDesc=@uomDesc,CounterRate=@rate,PricePerUnit=@rate " + DataAccessClass.UpdateUserIdDtTime + " where GoodsCode=@goodsCode", productValues));
                    // Billing reads every RateMaster row of the product, so the old rates are
                    // removed, not flagged, before the edited ones are written.
                    commands.Add(ParamQuery.Command("delete from RateMaster where GoodsCode=@goodsCode", "@goodsCode", goodsCode));
                }
                // The base unit is the default unit (DefaultUom 1, listed first by billing).
                // StockML is the ml held by one unit of stock, the base unit's size.
                string rateInsert = "Insert into RateMaster(GoodsCode,Rate,UnitCode,DefaultUom,StockML,Flag,FyearId,UserId)values(@goodsCode,@rate,@unitCode,@defaultUom,@stockML,'A',@fyearId,@userId)";
                // StockML is the base unit's size on every rate row. For example, with a 750 ml
                // base and a 60 ml row from the grid, both rows carry 750.
                commands.Add(ParamQuery.Command(rateInsert, "@goodsCode", goodsCode, "@rate", rate, "@unitCode", unitCode, "@defaultUom", 1, "@stockML", unitSize, "@fyearId", Session(FYearId), "@userId", Session(objdal.UserId)));
                foreach (object[] other in otherRates)
                {
                    // A grid unit equal to the base unit, or to an earlier grid row, gets the same
                    // code through newUnits.
                    int otherUnitCode = UnitCodeFor((string)other[0], (string)other[1], commands, newUnits);
                    commands.Add(ParamQuery.Command(rateInsert, "@goodsCode", goodsCode, "@rate", other[2], "@unitCode", otherUnitCode, "@defaultUom", 0, "@stockML", unitSize, "@fyearId", Session(FYearId), "@userId", Session(objdal.UserId)));
                }

                // The count returned by Execute decides the outcome. On 0 or less, the form keeps
                // its fields and mode so the entry can be retried.
                if (ParamQuery.Execute(commands) <= 0)
                {
                    MessageBox.Show(btnadd.Text == "SAVE" ? MsgListClass.notSaved : MsgListClass.notUpdated);
                    return;
                }
                MessageBox.Show(btnadd.Text == "SAVE" ? MsgListClass.saved : MsgListClass.updated);
                // On success, the form returns to SAVE mode and the list is reloaded unfiltered.
                clear();
                DisplayData("");
            }
            catch (Exception ex)
            {
                DataAccessClass.SendExcepToDB(ex);
                MessageBox.Show(ex.Message.ToString());
            }
        }

        /// <summary>
        /// Loads the clicked product into the fields: the base unit and counter rate into the
        /// unit and rate boxes, its other RateMaster rows into the rate grid.
        /// </summary>
        private void dataGridViewProduct_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // A negative RowIndex is the header row.
                if (e.RowIndex < 0)
                    return;
                int goodsCode = Convert.ToInt32(dataGridViewProduct.Rows[e.RowIndex].Cells["GoodsCode"].Value);
                DataTable dtItem = ParamQuery.GetDataTable("select pd.*,u.UnitName from ProductDtls pd left join UnitMaster u on u.UnitCode=pd.UnitCode where pd.GoodsCode=@goodsCode", "@goodsCode", goodsCode);
                if (dtItem.Rows.Count == 0)
                    return;
                // clear() resets srid to 0, so srid must be set after this call.
                clear();
                DataRow dr = dtItem.Rows[0];
                srid = goodsCode;
                txtItemCode.Text = Convert.ToString(dr["ItemCode"]);
                txtItemName.Text = Convert.ToString(dr["ItemName"]);
                txtShortName.Text = Convert.ToString(dr["ShortName"]);
                txtBarcode.Text = Convert.ToString(dr["Barcode"]);
                txtHSN.Text = Convert.ToString(dr["HSN"]);
                // If no category matches exactly, FindStringExact gives -1 and nothing is
                // selected.
                cbCategory.SelectedIndex = cbCategory.FindStringExact(Convert.ToString(dr["CatagoryName"]));
                SelectValue(cbGroup, dr["ProGroupId"]);
                SelectValue(cbCompany, dr["ProComId"]);
                SelectValue(cbCounter, dr["CounterId"]);
                double gst = dr["GstRate"] == DBNull.Value ? 0 : Convert.ToDouble(dr["GstRate"]);
                // The rate is formatted in invariant culture to match the combo items. For
                // example, 18 becomes "18" and 12.5 becomes "12.5". If no item matches, GST is
                // left unselected.
                cbGst.SelectedIndex = cbGst.FindStringExact(gst.ToString(CultureInfo.InvariantCulture));
                txtStock.Text = Convert.ToString(dr["Stock"]);
                // Stock can't be edited here; the update statement doesn't write it.
                txtStock.Enabled = false;
                txtUnitName.Text = Convert.ToString(dr["UnitName"]);
                txtUomDesc.Text = Convert.ToString(dr["UomDesc"]);
                double counterRate = dr["CounterRate"] == DBNull.Value ? 0 : Convert.ToDouble(dr["CounterRate"]);
                txtRate.Text = counterRate.ToString(CultureInfo.InvariantCulture);

                // The base unit's own rate row is shown in the boxes above, so one row with that
                // unit and rate is left out of the grid.
                bool baseSkipped = false;
                // Ordering by DefaultUom descending brings the default row first, so that row is
                // the one matched and skipped.
                DataTable dtRates = ParamQuery.GetDataTable("select r.Rate,r.UnitCode,u.UnitName,u.UnitDesc from RateMaster r inner join UnitMaster u on u.UnitCode=r.UnitCode where r.GoodsCode=@goodsCode order by r.DefaultUom desc", "@goodsCode", goodsCode);
                foreach (DataRow drRate in dtRates.Rows)
                {
                    double rowRate = Convert.ToDouble(drRate["Rate"]);
                    // The unit code is compared as text and the rate must equal the counter rate
                    // exactly. If no row matches, every rate row appears in the grid.
                    if (!baseSkipped && Convert.ToString(drRate["UnitCode"]) == Convert.ToString(dr["UnitCode"]) && rowRate == counterRate)
                    {
                        baseSkipped = true;
                        continue;
                    }
                    dgvRate.Rows.Add(new object[] { Convert.ToString(drRate["UnitName"]), Convert.ToString(drRate["UnitDesc"]), rowRate.ToString(CultureInfo.InvariantCulture) });
                }
                // Setting UPDATE after all fields are loaded means a failed load leaves the form
                // in SAVE mode.
                btnadd.Text = "UPDATE";
            }
            catch (Exception ex)
            {
                // Unlike the other handlers, errors here are only logged and no message is shown.
                DataAccessClass.SendExcepToDB(ex);
            }
        }

        /// <summary>
        /// The method walks the items, selecting each in turn until its SelectedValue text equals
        /// the value's text. DBNull becomes "", so a NULL id matches no item and the combo is left
        /// empty. Each step changes the selection, so any selection-change handler runs once per
        /// item tried.
        /// </summary>
        private static void SelectValue(ComboBox cb, object value)
        {
            cb.SelectedIndex = -1;
            for (int i = 0; i < cb.Items.Count; i++)
            {
                cb.SelectedIndex = i;
                if (Convert.ToString(cb.SelectedValue) == Convert.ToString(value))
                    return;
            }
            cb.SelectedIndex = -1;
        }

        /// <summary>
        /// Returns the form to SAVE mode with srid 0. Stock is editable again at "0", GST is on its
        /// first item, and the rate grid is empty.
        /// </summary>
        private void clear()
        {
            srid = 0;
            txtItemCode.Text = string.Empty;
            txtItemName.Text = string.Empty;
            txtShortName.Text = string.Empty;
            txtBarcode.Text = string.Empty;
            txtHSN.Text = string.Empty;
            txtStock.Text = "0";
            txtStock.Enabled = true;
            txtUnitName.Text = string.Empty;
            txtUomDesc.Text = string.Empty;
            txtRate.Text = string.Empty;
            cbCategory.SelectedIndex = -1;
            cbGroup.SelectedIndex = -1;
            cbCompany.SelectedIndex = -1;
            cbCounter.SelectedIndex = -1;
            cbGst.SelectedIndex = 0;
            dgvRate.Rows.Clear();
            btnadd.Text = "SAVE";
            txtItemCode.Focus();
        }

        private void txtSearch_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter searches by name, short name, code or barcode; an empty box lists them all.
            if (e.KeyCode == Keys.Return)
            {
                DisplayData(txtSearch.Text.Trim());
                txtSearch.Focus();
            }
        }

        /// <summary>
        /// Key handling is left to KeyDownToPressTab in objdal.
        /// </summary>
        private void txtprosize_KeyDown(object sender, KeyEventArgs e)
        {
            objdal.KeyDownToPressTab(sender, e);
        }

        private void txtNumber_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Decides which characters may be typed in the numeric boxes.
            objdal.KeyPress_For_Float_Value(sender, e);
        }

        private void button1_Click(object sender, EventArgs e)
        {
            // Cancels any edit in progress and lists every active product again.
            clear();
            DisplayData("");
        }

        private void btnBack_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void dataGridViewProduct_MouseHover(object sender, EventArgs e)
        {
            // After the pointer rests on the grid, a click selects the whole row.
            dataGridViewProduct.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
        }

        private void btnFirst_Click(object sender, EventArgs e)
        {
            // Each paging handler passes the grid and its own button to GridViewPaging.
            objdal.GridViewPaging(dataGridViewProduct, sender, e, btnFirst);
        }

        private void btnPrevious_Click(object sender, EventArgs e)
        {
            objdal.GridViewPaging(dataGridViewProduct, sender, e, btnPrevious);
        }

        private void btnNext_Click(object sender, EventArgs e)
        {
            objdal.GridViewPaging(dataGridViewProduct, sender, e, btnNext);
        }

        private void btnLast_Click(object sender, EventArgs e)
        {
            objdal.GridViewPaging(dataGridViewProduct, sender, e, btnLast);
        }
    }
}
