/*
 * Drives four master forms the way a user would. Each test seeds rows tagged uniquely through
 * FormDriver, opens the form, and sets its private controls. It then clicks its buttons with
 * message boxes answered by Dialogs.Run, and reads the database to check what was stored. The Tag
 * suffix keeps this run's rows apart from earlier runs, so Single and Equal only see the records
 * made here. Each test calls TestDb.Ensure itself before touching the database.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using BarcodeBilling_V1;
using DataAccessLayer;
using Xunit;
using static HotelAndBar_V1.Tests.FormDriver;

namespace HotelAndBar_V1.Tests
{
    /// <summary>
    /// PaymentType, BillTypePopUp, BillCounterMaster and ExcelUploadProductList as the menu opens
    /// them: fill the controls, click the button, read the database.
    /// </summary>
    public class MasterFormsTests
    {
        [Fact]
        public void PaymentType_Save_EnablesTickedTypesWithTheirGst_AndDisablesTheRest()
        {
            TestDb.Ensure();
            string tag = Tag();
            // Three types, one disabled and two enabled, all with GST 0; Exec takes each parameter
            // name followed by its value.
            Exec("insert into PaymentType(PaymentType,Gst,Status) values(@a,0,'Disable'),(@b,0,'Enable'),(@c,0,'Enable')", "@a", "WALLET " + tag, "@b", "OLD " + tag, "@c", "RENAME " + tag);
            // The id of the row about to be renamed, kept to prove at the end that the rename
            // updates this row rather than adding another.
            int renameId = Convert.ToInt32(Query("select PayId from PaymentType where PaymentType=@c", "@c", "RENAME " + tag).Rows[0][0]);
            using (var form = Open(new PaymentType()))
            {
                // Grid rows are matched on the text of the BillType cell; Status takes a bool as a
                // tick would, and Gst a string as typed.
                var grid = Ctl<DataGridView>(form, "dgvPaymetType");
                foreach (DataGridViewRow row in grid.Rows)
                {
                    string type = Convert.ToString(row.Cells["BillType"].Value);
                    // Types left untouched keep their stored status.
                    if (type == "OLD " + tag) row.Cells["Status"].Value = false;
                    if (type == "WALLET " + tag) { row.Cells["Status"].Value = true; row.Cells["Gst"].Value = "12"; }
                    if (type == "RENAME " + tag) row.Cells["BillType"].Value = "RENAMED " + tag;
                }
                // The test treats the last row as the empty entry row, so filling it adds UPI with
                // GST 5 as a new type.
                DataGridViewRow blank = grid.Rows[grid.Rows.Count - 1];
                blank.Cells["BillType"].Value = "UPI " + tag;
                blank.Cells["Gst"].Value = "5";
                blank.Cells["Status"].Value = true;
                // Dialogs.Run collects the texts of the message boxes raised by the click, so
                // success is read from that list.
                Assert.Contains("Record Saved successfully.", Dialogs.Run(() => Ctl<Button>(form, "btnSave").PerformClick()));
            }
            // Reads a type back as "Status Gst", with Gst converted to double so a stored 12.00
            // reads "12".
            Func<string, string> state = name =>
            {
                DataRow r = Query("select Status,Gst from PaymentType where PaymentType=@n", "@n", name).Rows[0];
                return r["Status"] + " " + Convert.ToDouble(r["Gst"]);
            };
            Assert.Equal("Enable 12", state("WALLET " + tag));
            Assert.Equal("Enable 5", state("UPI " + tag));
            // OLD was unticked, so it is now disabled and its GST stays 0.
            Assert.Equal("Disable 0", state("OLD " + tag));
            // CASH, which the test never edits, keeps its enabled status at GST 0.
            Assert.Equal("Enable 0", state("CASH"));
            Assert.Equal("Enable 0", state("RENAMED " + tag));
            // The LIKE pattern 'RENAME% tag' matches both the old and the new name, so Single
            // passes only if the rename changed the existing row, kept its PayId and left no
            // second row.
            Assert.Equal(renameId, Convert.ToInt32(Query("select PayId from PaymentType where PaymentType like @c", "@c", "RENAME% " + tag).Rows.Cast<DataRow>().Single()[0]));
        }

        [Fact]
        public void BillTypePopUp_Enter_SetsBillTypeAndItsGst_EscapeLeavesIt()
        {
            TestDb.Ensure();
            string type = "CARD GST " + Tag();
            Exec("insert into PaymentType(PaymentType,Gst,Status) values(@n,18,'Enable')", "@n", type);
            // BillType is static shared state; clearing it first means the later equality can only
            // come from this popup.
            DataAccessClass.BillType = "";
            using (var popup = Open(new BillTypePopUp()))
            {
                var cb = Ctl<ComboBox>(popup, "cbBillType");
                cb.SelectedIndex = cb.FindStringExact(type);
                // Selecting a type sets the static PaymentTypeGst at once, before any key is
                // pressed: 18 for the new type, then "0" for CASH.
                Assert.Equal("18", BillTypePopUp.PaymentTypeGst);
                // The KeyDown handler is invoked directly with Return, which accepts the choice
                // and sets YesNoCancel true.
                Call(popup, "cbResone_KeyDown", cb, new KeyEventArgs(Keys.Return));
                Assert.True(popup.YesNoCancel);
            }
            Assert.Equal(type, DataAccessClass.BillType);
            using (var popup = Open(new BillTypePopUp()))
            {
                var cb = Ctl<ComboBox>(popup, "cbBillType");
                cb.SelectedIndex = cb.FindStringExact("CASH");
                Assert.Equal("0", BillTypePopUp.PaymentTypeGst);
                Call(popup, "cbResone_KeyDown", cb, new KeyEventArgs(Keys.Escape));
                Assert.False(popup.YesNoCancel);
            }
            // After Escape on CASH, BillType still holds the first popup's type, so the cancelled
            // choice wrote nothing.
            Assert.Equal(type, DataAccessClass.BillType);
        }

        [Fact]
        public void BillCounterMaster_AddRefusesDuplicate_UpdateRenames_SearchFilters()
        {
            TestDb.Ensure();
            string tag = Tag();
            using (var form = Open(new BillCounterMaster()))
            {
                var no = Ctl<TextBox>(form, "txtCounterNo");
                var add = Ctl<Button>(form, "btnadd");
                var grid = Ctl<DataGridView>(form, "dataGridViewCounterMaster");
                no.Text = "BC" + tag;
                // The first add of "BC"+tag saves; the same number typed again is refused with the
                // duplicate message.
                Assert.Contains(MsgText.Saved, Dialogs.Run(() => add.PerformClick()));
                no.Text = "BC" + tag;
                Assert.Contains("Counter No already exist.", Dialogs.Run(() => add.PerformClick()));
                // Single confirms the refused add wrote no second row; the id is kept to check
                // that the update keeps it.
                int id = Convert.ToInt32(Query("select BillCounterId from BillCounterMaster where BillCounterNo=@n", "@n", "BC" + tag).Rows.Cast<DataRow>().Single()[0]);

                int rowIndex = grid.Rows.Cast<DataGridViewRow>().Single(r => Convert.ToString(r.Cells["COUNTER NO"].Value) == "BC" + tag).Index;
                // Clicking a cell of the row loads it for editing and turns the add button's
                // caption into UPDATE.
                Call(form, "dataGridViewCounterMaster_CellClick", grid, new DataGridViewCellEventArgs(2, rowIndex));
                Assert.Equal("UPDATE", add.Text);
                no.Text = "BD" + tag;
                Assert.Contains(MsgText.Updated, Dialogs.Run(() => add.PerformClick()));
                // The same BillCounterId now carries the new number, so the update changed the row
                // in place.
                Assert.Equal("BD" + tag, Query("select BillCounterNo from BillCounterMaster where BillCounterId=@id", "@id", id).Rows[0][0].ToString());

                // Return in the number box searches: "D"+tag is a substring of "BD"+tag, so the
                // grid is expected to list only that counter.
                no.Text = "D" + tag;
                Call(form, "txtCounterNo_KeyDown", no, new KeyEventArgs(Keys.Return));
                Assert.Equal(new[] { "BD" + tag }, grid.Rows.Cast<DataGridViewRow>().Select(r => Convert.ToString(r.Cells["COUNTER NO"].Value)));
            }
        }

        [Fact]
        public void ExcelUpload_OfTheDownloadedSample_InsertsProductAndItsRate()
        {
            TestDb.Ensure();
            string tag = Tag();
            // A six-digit item code from 900000 to 999998, since Next excludes its upper bound; it
            // is expected back as the product's GoodsCode.
            string code = new Random().Next(900000, 999999).ToString();
            string path = Path.Combine(Path.GetTempPath(), "upload-" + tag + ".xlsx");
            // Mono's file dialogs open on the Desktop folder and stop on a message box inside the
            // dialog when it is missing, as on a fresh machine.
            Directory.CreateDirectory(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile), "Desktop"));
            // A product already in the list with its one rate row.
            int old = Convert.ToInt32(Query("select ISNULL(MAX(GoodsCode),0)+1 from ProductDtls").Rows[0][0]);
            // An existing restaurant product with one rate row, used last to check that the upload
            // leaves other products' rates alone.
            Exec("insert into ProductDtls(GoodsCode,ItemCode,Itemname,CatagoryName,UnitCode,CounterRate,Flag) values(@g,@g,@n,'Restaurant',1,90,'A')", "@g", old, "@n", "Dal " + tag);
            Exec("insert into RateMaster(GoodsCode,Rate,UnitCode,DefaultUom) values(@g,90,1,1)", "@g", old);
            using (var form = Open(new ExcelUploadProductList()))
            {
                // The sample row, edited as a user edits the downloaded sheet.
                DataGridViewRow sample = Ctl<DataGridView>(form, "dgvExcelHeader").Rows[0];
                // The sample row is edited before export so the saved sheet carries this run's
                // code, name, rate and barcode.
                sample.Cells["ITEM CODE"].Value = code;
                sample.Cells["PRODUCT NAME"].Value = "Paneer " + tag;
                sample.Cells["RATE"].Value = "150.00";
                sample.Cells["BARCODE"].Value = "77" + tag;
                // The path passed to Dialogs.Run is where the sheet is saved, as the export
                // message confirms.
                Assert.Contains("Exported to " + path, Dialogs.Run(() => Ctl<Button>(form, "btnDownloadSample").PerformClick(), path));

                // Selecting the same file loads it back; one grid row means the sheet holds only
                // the edited sample.
                Dialogs.Run(() => Ctl<Button>(form, "btnSelect").PerformClick(), path);
                Assert.Equal(1, Ctl<DataGridView>(form, "itemsDataGridView").Rows.Count);
                // Both duplicate checks run before the insert: first within the sheet, then
                // against ProductDtls.
                Dialogs.Run(() => Ctl<Button>(form, "btnCheckDuplicateInExelGrid").PerformClick());
                Dialogs.Run(() => Ctl<Button>(form, "btnCheckDuplicateInProductDtls").PerformClick());
                Assert.Contains("Product list uploaded successfully.", Dialogs.Run(() => Ctl<Button>(form, "InsertRecord").PerformClick()));
            }
            File.Delete(path);
            DataRow p = Query("select GoodsCode,ItemCode,ShortName,CatagoryName,ItemType,UnitCode,UomDesc,CounterRate,Barcode,Flag from ProductDtls where ItemName=@n", "@n", "Paneer " + tag).Rows.Cast<DataRow>().Single();
            Assert.Equal(code, p["GoodsCode"].ToString());
            // ShortName, category, item type, unit and flag come from the sample's cells that the
            // test left unedited; the barcode comes from the edited cell.
            Assert.Equal("SMP|Restaurant|VEG|PLATE|77" + tag + "|A", string.Join("|", p["ShortName"], p["CatagoryName"], p["ItemType"], p["UomDesc"], p["Barcode"], p["Flag"]));
            Assert.Equal(150d, Convert.ToDouble(p["CounterRate"]));
            // The sheet's unit "1 PLATE" is the seeded unit; the restaurant category set adds the rate row.
            Assert.Equal(1, Convert.ToInt32(p["UnitCode"]));
            // Exactly one rate row exists for the new GoodsCode, at the sheet's rate of 150.
            DataRow rate = Query("select Rate,UnitCode from RateMaster where GoodsCode=@g", "@g", code).Rows.Cast<DataRow>().Single();
            Assert.Equal(150d, Convert.ToDouble(rate["Rate"]));
            // The older product still has its single rate row.
            Assert.Single(Query("select RateId from RateMaster where GoodsCode=@g", "@g", old).Rows);
        }
    }
}
