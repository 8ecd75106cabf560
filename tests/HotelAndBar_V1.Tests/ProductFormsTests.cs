/*
 * Drives the product screens through their own controls and private handlers, then checks the rows
 * they leave in ProductDtls, RateMaster, ProGroupMaster, ProComMaster, CounterMaster and KotDtls.
 * Each test first calls TestDb.Ensure to get the shared, signed-in database. It then seeds the
 * rows it needs through the SQL helpers at the end of the class, opens a form, and fills controls
 * found by name. Finally it clicks a button inside Dialogs.Run and asserts on the message texts
 * that call returns. Seeded names carry the value of Tag(), so a test can find its own rows among
 * those other tests left in the same database.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DataAccessLayer;
using HotelAndBar_V1;
using Xunit;
using static HotelAndBar_V1.Tests.FormDriver;

namespace HotelAndBar_V1.Tests
{
    /// <summary>
    /// The product forms as the program creates them: Product (F3), ProductGroupMaster and
    /// ProductCompanyMaster (the "+" buttons), RatePopup (table billing), ProductCounter (counter
    /// billing) and ProductUpdateRateGroupCompany. Each test fills the controls, clicks the
    /// button and reads the database.
    /// </summary>
    public class ProductFormsTests
    {
        // ---------- Product ----------

        [Fact]
        public void Product_Save_WritesProductUnitAndRatesThatBillingFinds()
        {
            // Ensure comes first so the database exists and a session is signed in before any form
            // is created.
            TestDb.Ensure();
            // FillProduct picks "Bar" from cbCategory by exact text, so the category row is
            // created before the form is opened.
            EnsureBarCategory();
            string tag = Tag();
            int groupId = SeedGroup("G" + tag);
            using (var form = Open(new Product()))
            {
                // The base unit is 750 ML at rate 1200. Code "C"+tag, short name "R"+tag and
                // barcode "89"+tag give each lookup below its own key.
                FillProduct(form, "C" + tag, "Rum " + tag, "R" + tag, "89" + tag, groupId, "750", "ML", "1200");
                var rates = Ctl<DataGridView>(form, "dgvRate");
                // Two rates for the same 30 ML unit. The save must keep both rather than merge
                // them, which the count of 30 ML rates below checks.
                rates.Rows.Add("30", "ML", "60");
                rates.Rows.Add("30", "ML", "55");
                // shown holds the texts of the message boxes opened during the click.
                var shown = Dialogs.Run(() => Ctl<Button>(form, "btnadd").PerformClick());
                Assert.Contains(MsgText.Saved, shown);
            }
            // Billing's own lookups: by name or short name, by code or barcode (Flag 'A').
            DataTable byShort = Query("select goodsCode,ItemCode,ShortName,Itemname,UomDesc,CatagoryName,CounterRate,GstRate from ProductDtls where (ItemName=@s OR ShortName=@s) and Flag='A'", "@s", "R" + tag);
            // Exactly one active row matches the short name. Itemname, CounterRate 1200 and
            // GstRate 18 come from txtItemName, txtRate and cbGst.
            Assert.Single(byShort.Rows);
            Assert.Equal("Rum " + tag, byShort.Rows[0]["Itemname"].ToString());
            Assert.Equal(1200d, Convert.ToDouble(byShort.Rows[0]["CounterRate"]));
            Assert.Equal(18d, Convert.ToDouble(byShort.Rows[0]["GstRate"]));
            // The parameter is the barcode value, not the item code, so one row here shows the
            // barcode was stored.
            Assert.Single(Query("select GoodsCode from ProductDtls where (ItemCode=@c OR Barcode=@c) and Flag='A'", "@c", "89" + tag).Rows);
            int goodsCode = Convert.ToInt32(byShort.Rows[0]["goodsCode"]);
            // Units come default first; the two rates of the 30 ml unit are what RatePopup lists.
            DataTable units = Query("select CAST(um.UnitName AS FLOAT) AS UnitName,rate from ratemaster rm inner join UnitMaster um on um.UnitCode=rm.UnitCode where rm.GoodsCode=@g ORDER BY DefaultUom DESC", "@g", goodsCode);
            // Three rate rows: one 750 ML from txtUnitName and txtRate, plus the two 30 ML rows
            // from the grid. Row 0 must be the 750 unit at 1200.
            Assert.Equal(3, units.Rows.Count);
            Assert.Equal(750d, Convert.ToDouble(units.Rows[0]["UnitName"]));
            Assert.Equal(1200d, Convert.ToDouble(units.Rows[0]["rate"]));
            // UnitName is compared as the text N'30'. Both grid rates, 60 and 55, must be stored.
            Assert.Equal(2, Query("select rate from RateMaster r inner join UnitMaster u on u.UnitCode=r.UnitCode where UnitName=N'30' and GoodsCode=@g", "@g", goodsCode).Rows.Count);
            // The product appears in the rate/group/company form's list (inner join on its group).
            Assert.Single(Query("select pd.GoodsCode from ProductDtls pd inner join ProGroupMaster pgm on pd.ProGroupId=pgm.ProGroupId where pd.GoodsCode=@g", "@g", goodsCode).Rows);
        }

        /// <summary>
        /// Saves a gin with one extra 60 ML rate and reopens it from the list. It then renames the
        /// gin, sets the rate to 950 and empties the rate grid. The update must rewrite ProductDtls
        /// and leave a single RateMaster row holding 950.
        /// </summary>
        [Fact]
        public void Product_Update_RewritesProductAndReplacesItsRates()
        {
            TestDb.Ensure();
            EnsureBarCategory();
            string tag = Tag();
            int groupId = SeedGroup("G" + tag);
            using (var form = Open(new Product()))
            {
                FillProduct(form, "C" + tag, "Gin " + tag, "", "", groupId, "750", "ML", "900");
                Ctl<DataGridView>(form, "dgvRate").Rows.Add("60", "ML", "80");
                Dialogs.Run(() => Ctl<Button>(form, "btnadd").PerformClick());

                // Clicking the list row loads the saved product into the controls and switches
                // btnadd to UPDATE, which the next asserts check.
                ClickListRow(form, "C" + tag);
                Assert.Equal("UPDATE", Ctl<Button>(form, "btnadd").Text);
                Assert.Equal("Gin " + tag, Ctl<TextBox>(form, "txtItemName").Text);
                // The grid's new-row placeholder is excluded, so the one counted row is the 60 ML
                // rate saved above.
                Assert.Equal(1, Ctl<DataGridView>(form, "dgvRate").Rows.Cast<DataGridViewRow>().Count(r => !r.IsNewRow));
                Ctl<TextBox>(form, "txtItemName").Text = "Dry Gin " + tag;
                Ctl<TextBox>(form, "txtRate").Text = "950";
                // Clearing the grid removes the 60 ML rate, so the update should leave only the
                // base unit's rate.
                Ctl<DataGridView>(form, "dgvRate").Rows.Clear();
                var shown = Dialogs.Run(() => Ctl<Button>(form, "btnadd").PerformClick());
                Assert.Contains(MsgText.Updated, shown);
            }
            DataTable row = Query("select GoodsCode,ItemName,CounterRate from ProductDtls where ItemCode=@c", "@c", "C" + tag);
            Assert.Single(row.Rows);
            Assert.Equal("Dry Gin " + tag, row.Rows[0]["ItemName"].ToString());
            Assert.Equal(950d, Convert.ToDouble(row.Rows[0]["CounterRate"]));
            DataTable rates = Query("select Rate from RateMaster where GoodsCode=@g", "@g", row.Rows[0]["GoodsCode"]);
            // One rate holding 950 shows that the old 60 ML row and the old 900 base rate were
            // replaced rather than added to.
            Assert.Single(rates.Rows);
            Assert.Equal(950d, Convert.ToDouble(rates.Rows[0]["Rate"]));
        }

        /// <summary>
        /// Stores "Soda" under code C. A second save reuses the name under code D, and a third
        /// reuses code C under the name "Tonic". Each repeat must be refused with its own message.
        /// </summary>
        [Fact]
        public void Product_DuplicateItemNameOrCode_IsRefused()
        {
            TestDb.Ensure();
            EnsureBarCategory();
            string tag = Tag();
            int groupId = SeedGroup("G" + tag);
            using (var form = Open(new Product()))
            {
                FillProduct(form, "C" + tag, "Soda " + tag, "", "", groupId, "1", "BOTTLE", "40");
                Dialogs.Run(() => Ctl<Button>(form, "btnadd").PerformClick());

                FillProduct(form, "D" + tag, "Soda " + tag, "", "", groupId, "1", "BOTTLE", "45");
                // Code D is new, so only the item-name check can refuse this save.
                Assert.Contains("Item Name already exist.", Dialogs.Run(() => Ctl<Button>(form, "btnadd").PerformClick()));
                FillProduct(form, "C" + tag, "Tonic " + tag, "", "", groupId, "1", "BOTTLE", "45");
                Assert.Contains("Item Code already exist.", Dialogs.Run(() => Ctl<Button>(form, "btnadd").PerformClick()));
            }
            // One row across all three conditions: the first Soda under code C. Neither code D nor
            // Tonic was stored.
            Assert.Single(Query("select GoodsCode from ProductDtls where ItemName=@n or ItemCode=@c or ItemName=@t", "@n", "Soda " + tag, "@c", "C" + tag, "@t", "Tonic " + tag).Rows);
        }

        // ---------- ProductGroupMaster / ProductCompanyMaster ----------

        [Fact]
        public void ProductGroupMaster_Save_AddsActiveGroup()
        {
            TestDb.Ensure();
            string name = "Whisky " + Tag();
            using (var form = Open(new ProductGroupMaster()))
            {
                Ctl<TextBox>(form, "txtGroupName").Text = name;
                // After the save the refreshed grid must list the new name under its GROUP NAME
                // column.
                Assert.Contains(MsgText.Saved, Dialogs.Run(() => Ctl<Button>(form, "btnadd").PerformClick()));
                Assert.Contains(Ctl<DataGridView>(form, "dataGridViewGroup").Rows.Cast<DataGridViewRow>(), r => Convert.ToString(r.Cells["GROUP NAME"].Value) == name);
            }
            // Flag 'A' marks the group as active.
            Assert.Single(Query("select ProGroupId from ProGroupMaster where ProGroupName=@n and Flag='A'", "@n", name).Rows);
        }

        [Fact]
        public void ProductGroupMaster_Update_RenamesClickedGroup()
        {
            TestDb.Ensure();
            string tag = Tag();
            int groupId = SeedGroup("Old " + tag);
            using (var form = Open(new ProductGroupMaster()))
            {
                var grid = Ctl<DataGridView>(form, "dataGridViewGroup");
                // The seeded group's row is found by its ProGroupId value, not by position,
                // because the shared database holds groups from other tests.
                int rowIndex = grid.Rows.Cast<DataGridViewRow>().First(r => Convert.ToString(r.Cells["ProGroupId"].Value) == groupId.ToString()).Index;
                // The private cell-click handler is called directly with column 1 and the found
                // row, as a mouse click would call it. This loads the group for editing.
                Call(form, "dataGridViewGroup_CellClick", grid, new DataGridViewCellEventArgs(1, rowIndex));
                Assert.Equal("UPDATE", Ctl<Button>(form, "btnadd").Text);
                Ctl<TextBox>(form, "txtGroupName").Text = "New " + tag;
                Assert.Contains(MsgText.Updated, Dialogs.Run(() => Ctl<Button>(form, "btnadd").PerformClick()));
            }
            // The same id now carries the new name, so the update renamed the group in place
            // rather than inserting another.
            Assert.Equal("New " + tag, Query("select ProGroupName from ProGroupMaster where ProGroupId=@id", "@id", groupId).Rows[0][0].ToString());
        }

        [Fact]
        public void ProductGroupMaster_DuplicateName_IsRefused()
        {
            TestDb.Ensure();
            string name = "Beer " + Tag();
            SeedGroup(name);
            using (var form = Open(new ProductGroupMaster()))
            {
                Ctl<TextBox>(form, "txtGroupName").Text = name;
                Assert.Contains("Group Name already exist.", Dialogs.Run(() => Ctl<Button>(form, "btnadd").PerformClick()));
            }
            // A single row with that name is the seeded one, so the refused save inserted nothing.
            Assert.Single(Query("select ProGroupId from ProGroupMaster where ProGroupName=@n", "@n", name).Rows);
        }

        [Fact]
        public void ProductCompanyMaster_Save_AddsCompany_AndRefusesItAgain()
        {
            TestDb.Ensure();
            string name = "Distillery " + Tag();
            using (var form = Open(new ProductCompanyMaster()))
            {
                Ctl<TextBox>(form, "txtCompanyName").Text = name;
                Assert.Contains(MsgText.Saved, Dialogs.Run(() => Ctl<Button>(form, "btnadd").PerformClick()));
                // The text is set again before the second click, so the check does not depend on
                // whether the save cleared the box.
                Ctl<TextBox>(form, "txtCompanyName").Text = name;
                Assert.Contains("Company Name already exist.", Dialogs.Run(() => Ctl<Button>(form, "btnadd").PerformClick()));
            }
            // One active row shows that the second attempt added nothing.
            Assert.Single(Query("select ProComId from ProComMaster where ProComName=@n and Flag='A'", "@n", name).Rows);
        }

        // ---------- RatePopup ----------

        [Fact]
        public void RatePopup_EnterOnARate_SetsItemRateAndClosesWithOk()
        {
            TestDb.Ensure();
            string tag = Tag();
            // The product has a base counter rate of 500 and no company.
            int goodsCode = SeedProduct(tag, SeedGroup("G" + tag), null, 500);
            // SeedUnit reuses an existing 30 ML unit or creates one.
            int unit30 = SeedUnit("30", "ML");
            // Two rates for the same 30 ML unit: 150 marked as default and 120 not.
            // RatePopup("30", goodsCode) is expected to list both.
            Exec("insert into RateMaster(GoodsCode,Rate,UnitCode,DefaultUom,StockML,Flag) values(@g,150,@u,1,750,'A')", "@g", goodsCode, "@u", unit30);
            Exec("insert into RateMaster(GoodsCode,Rate,UnitCode,DefaultUom,StockML,Flag) values(@g,120,@u,0,750,'A')", "@g", goodsCode, "@u", unit30);
            // The shared static is reset so that a value of 120 afterwards can only come from the
            // popup.
            DataAccessClass.ItemRate = 0;
            using (var popup = new RatePopup("30", goodsCode.ToString()))
            {
                popup.Show();
                Application.DoEvents();
                var grid = Ctl<DataGridView>(popup, "dgvRate");
                Assert.Equal(2, grid.Rows.Count);
                // The second row is chosen; the test expects its rate to be 120, which tells it
                // apart from the first row's 150.
                grid.CurrentCell = grid.Rows[1].Cells["RATE"];
                // Enter goes straight to the private KeyDown handler. It must copy the current
                // row's rate into DataAccessClass.ItemRate and set DialogResult to OK.
                Call(popup, "dgvRate_KeyDown", grid, new KeyEventArgs(Keys.Return));
                Assert.Equal(120d, DataAccessClass.ItemRate);
                Assert.Equal(DialogResult.OK, popup.DialogResult);
            }
        }

        // ---------- ProductCounter ----------

        [Fact]
        public void ProductCounter_Save_GivesTickedProductsTheChosenCounter()
        {
            TestDb.Ensure();
            string tag = Tag();
            int goodsCode = SeedProduct(tag, SeedGroup("G" + tag), null, 100);
            Exec("insert into CounterMaster(CounterNo,Flag) values(@n,'A')", "@n", "K" + tag);
            // CounterId is generated by the database, so it is read back by the counter number
            // just inserted.
            int counterId = Convert.ToInt32(Query("select CounterId from CounterMaster where CounterNo=@n", "@n", "K" + tag).Rows[0][0]);
            using (var form = Open(new ProductCounter()))
            {
                SelectValue(Ctl<ComboBox>(form, "cbCounter"), counterId);
                var grid = Ctl<DataGridView>(form, "dgvProducts");
                foreach (DataGridViewRow r in grid.Rows)
                    r.Cells["SELECT"].Value = Convert.ToString(r.Cells["GoodsCode"].Value) == goodsCode.ToString();
                Assert.Contains(MsgText.Saved, Dialogs.Run(() => Ctl<Button>(form, "btnSave").PerformClick()));
            }
            // The save must write both the counter's id and its CounterNo text (as CounterName)
            // into ProductDtls.
            DataRow row = Query("select CounterId,CounterName from ProductDtls where GoodsCode=@g", "@g", goodsCode).Rows[0];
            Assert.Equal(counterId, Convert.ToInt32(row["CounterId"]));
            Assert.Equal("K" + tag, row["CounterName"].ToString());
        }

        // ---------- ProductUpdateRateGroupCompany ----------

        [Fact]
        public void UpdateRate_ByGroup_RaisesCounterRateOfTheGroupsProducts()
        {
            TestDb.Ensure();
            string tag = Tag();
            int groupId = SeedGroup("G" + tag);
            int goodsCode = SeedProduct(tag, groupId, null, 250);
            using (var form = Open(new ProductUpdateRateGroupCompany()))
            {
                // GROUP NAME applies the change to every product of the chosen group. The freshly
                // seeded group holds only this product.
                Ctl<ComboBox>(form, "cbUpdateCriteria").SelectedItem = "GROUP NAME";
                SelectValue(Ctl<ComboBox>(form, "cbGroupName"), groupId);
                Ctl<ComboBox>(form, "cbRateIncDec").SelectedItem = "INCREMENT IN %";
                Ctl<TextBox>(form, "txtCounterRate").Text = "10";
                Assert.Contains("Record updated successfully", Dialogs.Run(() => Ctl<Button>(form, "btnEdit").PerformClick()));
            }
            // 250 raised by 10% is 250 + 25 = 275.
            Assert.Equal(275d, CounterRate(goodsCode));
        }

        [Fact]
        public void UpdateRate_ByCompany_AddsAmountToTheCompanysProducts()
        {
            TestDb.Ensure();
            string tag = Tag();
            int companyId = SeedCompany("M" + tag);
            int goodsCode = SeedProduct(tag, SeedGroup("G" + tag), companyId, 250);
            using (var form = Open(new ProductUpdateRateGroupCompany()))
            {
                Ctl<ComboBox>(form, "cbUpdateCriteria").SelectedItem = "COMPANY NAME";
                SelectValue(Ctl<ComboBox>(form, "cbCompanyName"), companyId);
                // SelectedItem only takes an item equal to this string, so the text must match the
                // combo's item character for character.
                Ctl<ComboBox>(form, "cbRateIncDec").SelectedItem = "INCREMENT IN  AMOUNT";
                // 12.5 is read under the en-GB culture that TestDb.Ensure sets, where '.' is the
                // decimal point.
                Ctl<TextBox>(form, "txtCounterRate").Text = "12.5";
                Assert.Contains("Record updated successfully", Dialogs.Run(() => Ctl<Button>(form, "btnEdit").PerformClick()));
            }
            // 250 + 12.5 = 262.5.
            Assert.Equal(262.5d, CounterRate(goodsCode));
        }

        [Fact]
        public void UpdateRate_Custom_ChangesOnlyTickedProducts()
        {
            TestDb.Ensure();
            string tag = Tag();
            int groupId = SeedGroup("G" + tag);
            // Two products in the same group, both at 250. Only the first is ticked below.
            int ticked = SeedProduct(tag + "a", groupId, null, 250);
            int other = SeedProduct(tag + "b", groupId, null, 250);
            using (var form = Open(new ProductUpdateRateGroupCompany()))
            {
                Ctl<ComboBox>(form, "cbUpdateCriteria").SelectedItem = "CUSTOM";
                Tick(form, ticked);
                Ctl<ComboBox>(form, "cbRateIncDec").SelectedItem = "DECREMENT IN AMOUNT";
                Ctl<TextBox>(form, "txtCounterRate").Text = "50";
                Assert.Contains("Record updated successfully", Dialogs.Run(() => Ctl<Button>(form, "btnEdit").PerformClick()));
            }
            // The ticked product goes from 250 to 250 − 50 = 200. The unticked one in the same
            // group stays at 250, so CUSTOM follows the ticks, not the group.
            Assert.Equal(200d, CounterRate(ticked));
            Assert.Equal(250d, CounterRate(other));
        }

        [Fact]
        public void UpdateGroupName_MovesTickedProductsToTheChosenGroup()
        {
            TestDb.Ensure();
            string tag = Tag();
            int goodsCode = SeedProduct(tag, SeedGroup("From " + tag), null, 100);
            int target = SeedGroup("To " + tag);
            using (var form = Open(new ProductUpdateRateGroupCompany()))
            {
                Ctl<ComboBox>(form, "cbUpdateCriteria").SelectedItem = "UPDATE_GROUP_NAME";
                // For UPDATE_GROUP_NAME the group combo names the destination group, not a filter.
                SelectValue(Ctl<ComboBox>(form, "cbGroupName"), target);
                Tick(form, goodsCode);
                Assert.Contains("Record updated successfully", Dialogs.Run(() => Ctl<Button>(form, "btnEdit").PerformClick()));
            }
            Assert.Equal(target, Convert.ToInt32(Query("select ProGroupId from ProductDtls where GoodsCode=@g", "@g", goodsCode).Rows[0][0]));
        }

        [Fact]
        public void UpdateCompanyName_MovesTickedProductsToTheChosenCompany()
        {
            TestDb.Ensure();
            string tag = Tag();
            int goodsCode = SeedProduct(tag, SeedGroup("G" + tag), null, 100);
            int target = SeedCompany("To " + tag);
            using (var form = Open(new ProductUpdateRateGroupCompany()))
            {
                Ctl<ComboBox>(form, "cbUpdateCriteria").SelectedItem = "UPDATE_COMPANY_NAME";
                // For UPDATE_COMPANY_NAME the company combo names the destination company for the
                // ticked products.
                SelectValue(Ctl<ComboBox>(form, "cbCompanyName"), target);
                Tick(form, goodsCode);
                Assert.Contains("Record updated successfully", Dialogs.Run(() => Ctl<Button>(form, "btnEdit").PerformClick()));
            }
            Assert.Equal(target, Convert.ToInt32(Query("select ProComId from ProductDtls where GoodsCode=@g", "@g", goodsCode).Rows[0][0]));
        }

        [Fact]
        public void DeleteCustom_LeavesAProductWithOpenKotRowsAlone()
        {
            TestDb.Ensure();
            // (blocked product ticked first?, answers to "Are you sure" and to the refusal)
            foreach (var (blockedFirst, press) in new[] { (true, "Yes,No"), (false, "Yes,No"), (true, "Yes") })
            {
                string tag = Tag();
                int groupId = SeedGroup("G" + tag);
                int first = SeedProduct(tag + "a", groupId, null, 100);
                int second = SeedProduct(tag + "b", groupId, null, 100);
                // blocked is the product with an open KOT row; free is the other product.
                int blocked = blockedFirst ? first : second, free = blockedFirst ? second : first;
                // The KOT row's ItemName is "Item "+tag+"a" or "b", the name SeedProduct gives the
                // first or second product. It ties the row to the blocked product by name only.
                Exec("insert into KotDtls(Billid,TableNo,ItemName,Qty,Reason,TransDt) values(1,@t,@n,1,'A',GETDATE())", "@t", "PD" + tag, "@n", "Item " + tag + (blockedFirst ? "a" : "b"));
                using (var form = Open(new ProductUpdateRateGroupCompany()))
                {
                    var criteria = Ctl<ComboBox>(form, "cbUpdateCriteria");
                    // Items.Add returns the new item's index, so the criterion is added to the
                    // combo and selected in one step.
                    criteria.SelectedIndex = criteria.Items.Add("DELETE_CUSTOM_PRODUCT");
                    Tick(form, first);
                    Tick(form, second);
                    // Both products are always ticked in the same order, so blockedFirst decides
                    // whether the refused product comes before or after the free one.
                    Dialogs.Run(() => Ctl<Button>(form, "btnEdit").PerformClick(), press: press);
                }
                // Yes to the refusal stops the delete; No deletes only the free product.
                Assert.Equal("A", Flag(blocked));
                // Trace: both "Yes,No" cases expect the free product to become 'D'. The "Yes" case
                // expects both to stay 'A'.
                Assert.Equal(press == "Yes" ? "A" : "D", Flag(free));
            }
        }

        /// <summary>
        /// Reads a product's Flag: 'A' for a product that is kept, 'D' for the deleted state the
        /// delete test expects.
        /// </summary>
        static string Flag(int goodsCode) => Convert.ToString(Query("select Flag from ProductDtls where GoodsCode=@g", "@g", goodsCode).Rows[0][0]);

        // ---------- helpers ----------

        static void FillProduct(Product form, string code, string name, string shortName, string barcode, int groupId, string unit, string desc, string rate)
        {
            Ctl<TextBox>(form, "txtItemCode").Text = code;
            Ctl<TextBox>(form, "txtItemName").Text = name;
            Ctl<TextBox>(form, "txtShortName").Text = shortName;
            Ctl<TextBox>(form, "txtBarcode").Text = barcode;
            // HSN is fixed at 2208 for every product these tests save.
            Ctl<TextBox>(form, "txtHSN").Text = "2208";
            ComboBox category = Ctl<ComboBox>(form, "cbCategory");
            // FindStringExact returns -1 when "Bar" is missing, and that index clears the
            // selection. EnsureBarCategory is called first to prevent this.
            category.SelectedIndex = category.FindStringExact("Bar");
            SelectValue(Ctl<ComboBox>(form, "cbGroup"), groupId);
            // GST is chosen as the string "18"; SelectedItem only matches an equal item, so
            // cbGst's entries must be strings.
            Ctl<ComboBox>(form, "cbGst").SelectedItem = "18";
            Ctl<TextBox>(form, "txtUnitName").Text = unit;
            Ctl<TextBox>(form, "txtUomDesc").Text = desc;
            Ctl<TextBox>(form, "txtRate").Text = rate;
        }

        static void ClickListRow(Product form, string itemCode)
        {
            var grid = Ctl<DataGridView>(form, "dataGridViewProduct");
            // First throws InvalidOperationException when no row has that code, so a save that
            // never reached the list fails here.
            int rowIndex = grid.Rows.Cast<DataGridViewRow>().First(r => Convert.ToString(r.Cells["ITEM CODE"].Value) == itemCode).Index;
            // The private handler is called with column 1 and the found row, as a click on that
            // row would call it.
            Call(form, "dataGridViewProduct_CellClick", grid, new DataGridViewCellEventArgs(1, rowIndex));
        }

        static void Tick(ProductUpdateRateGroupCompany form, int goodsCode)
        {
            var grid = Ctl<DataGridView>(form, "itemsDataGridView");
            DataGridViewRow row = grid.Rows.Cast<DataGridViewRow>().First(r => Convert.ToString(r.Cells["GoodsCode"].Value) == goodsCode.ToString());
            // Ticking sets the cell value directly; the form reads the ticks when btnEdit is
            // clicked.
            row.Cells["checkBoxColumn"].Value = true;
        }

        static double CounterRate(int goodsCode)
        {
            // Rows[0] needs the product to exist; a missing GoodsCode throws instead of returning
            // a rate.
            return Convert.ToDouble(Query("select CounterRate from ProductDtls where GoodsCode=@g", "@g", goodsCode).Rows[0][0]);
        }

        static void EnsureBarCategory()
        {
            // The insert happens only when the category is missing, so repeated calls never add a
            // second 'Bar'.
            if (Query("select CatName from CategoryMaster where CatName='Bar'").Rows.Count == 0)
                Exec("insert into CategoryMaster(CatName) values('Bar')");
        }

        static int SeedGroup(string name)
        {
            Exec("insert into ProGroupMaster(ProGroupName,Flag) values(@n,'A')", "@n", name);
            // The id is read back by name. If the name already existed, Rows[0] may return the
            // older row, so callers pass tagged names.
            return Convert.ToInt32(Query("select ProGroupId from ProGroupMaster where ProGroupName=@n", "@n", name).Rows[0][0]);
        }

        static int SeedCompany(string name)
        {
            Exec("insert into ProComMaster(ProComName,Flag) values(@n,'A')", "@n", name);
            return Convert.ToInt32(Query("select ProComId from ProComMaster where ProComName=@n", "@n", name).Rows[0][0]);
        }

        static int SeedUnit(string unitName, string unitDesc)
        {
            // An existing unit with the same name and description is reused, so every 750 ML
            // product shares one UnitCode.
            DataTable dt = Query("select UnitCode from UnitMaster where UnitName=@n and UnitDesc=@d", "@n", unitName, "@d", unitDesc);
            if (dt.Rows.Count > 0)
                return Convert.ToInt32(dt.Rows[0][0]);
            // The next code is MAX + 1, for example 6 after 5. On an empty table ISNULL turns MAX
            // into 0, giving 1.
            int code = Convert.ToInt32(Query("select ISNULL(MAX(UnitCode),0)+1 from UnitMaster").Rows[0][0]);
            Exec("insert into UnitMaster(UnitCode,UnitName,UnitDesc) values(@c,@n,@d)", "@c", code, "@n", unitName, "@d", unitDesc);
            return code;
        }

        /// <summary>
        /// An active 'Bar' product with a 750 ml base unit and the given counter rate; returns its
        /// GoodsCode.
        /// </summary>
        static int SeedProduct(string tag, int groupId, int? companyId, double counterRate)
        {
            EnsureBarCategory();
            int unit = SeedUnit("750", "ML");
            // The next GoodsCode is MAX + 1 (41 becomes 42), because the insert supplies the key
            // itself.
            int goodsCode = Convert.ToInt32(Query("select ISNULL(MAX(GoodsCode),0)+1 from ProductDtls").Rows[0][0]);
            // CounterRate and PricePerUnit both take @r, GST and stock start at 0, and the
            // ItemName "Item "+tag is what the KOT row in the delete test refers to.
            Exec("insert into ProductDtls(GoodsCode,ItemCode,ItemName,ShortName,Barcode,CatagoryName,ProGroupId,ProComId,UnitCode,UOM,UomDesc,CounterRate,PricePerUnit,GstRate,Stock,Flag) values(@g,@c,@n,'','','Bar',@grp,@com,@u,'750','ML',@r,@r,0,0,'A')",
                "@g", goodsCode, "@c", "S" + tag, "@n", "Item " + tag, "@grp", groupId, "@com", (object)companyId ?? DBNull.Value, "@u", unit, "@r", counterRate);
            return goodsCode;
        }
    }
}
