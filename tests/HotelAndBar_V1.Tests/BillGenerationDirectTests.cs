/*
 * Tests of counter billing and the bill settings form. They work through the forms' controls and
 * use reflection to reach private handlers and fields, all against the shared test database.
 * NewProduct seeds a unique product, and Open shows the billing form on a chosen counter. Scan
 * feeds barcodes, and Page renders one printed page into a bitmap read back as text rows, so print
 * assertions compare pixel strips. Several tests rewrite every BillConfig row and do not restore
 * it, so each test that depends on a setting sets it itself first.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;
using static HotelAndBar_V1.Tests.FormDriver;

namespace HotelAndBar_V1.Tests
{
    /// <summary>
    /// Counter billing (F12) and the bill settings form, each through the form's own controls
    /// against the test database.
    /// </summary>
    public class BillGenerationDirectTests
    {
        /// <summary>
        /// Calls a private instance method by name. If the name is wrong, GetMethod yields null and
        /// the call throws. An exception thrown inside the method arrives wrapped in a
        /// TargetInvocationException.
        /// </summary>
        static void Invoke(object o, string name, params object[] args) =>
            o.GetType().GetMethod(name, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(o, args);

        /// <summary>
        /// Six uppercase hex characters from a fresh GUID keep item names, barcodes and save codes
        /// distinct across tests and repeated runs against the same database.
        /// </summary>
        static string Tag() => Guid.NewGuid().ToString("N").Substring(0, 6).ToUpperInvariant();

        // An active product with a barcode, a 1-4 character item code, counter rate and one
        // (default) rate row on the seeded unit 1.
        static (string item, string code, string barcode) NewProduct(double rate, string category = "Restaurant", string name = "CTR ITEM ")
        {
            // The database must exist before any of the queries below run.
            TestDb.Ensure();
            // Counters 1 and 2 are inserted only when missing, so calling this for every product
            // adds no duplicate rows.
            foreach (string c in new[] { "1", "2" })
                Scalar("IF NOT EXISTS (SELECT 1 FROM CounterMaster WHERE CounterNo=@p0) INSERT INTO CounterMaster (CounterNo,Flag) VALUES (@p0,'A')", c);
            string tag = Tag();
            // The next GoodsCode is the current maximum plus one, or 1 on an empty table.
            int goods = Convert.ToInt32(Scalar("SELECT isnull(MAX(GoodsCode),0)+1 FROM ProductDtls"));
            // Folds the goods code into a four-digit item code, e.g. goods 12345 gives 12345 %
            // 9000 = 3345, plus 1000 = "4345".
            string code = (goods % 9000 + 1000).ToString();
            // While the item code is taken, another is tried, e.g. 4345 taken gives 4345 % 9000 +
            // 1001 = "5346".
            while (Convert.ToInt32(Scalar("SELECT COUNT(*) FROM ProductDtls WHERE ItemCode=@p0", code)) > 0)
                code = (Convert.ToInt32(code) % 9000 + 1001).ToString();
            string item = name + tag, barcode = "77" + tag;
            // Parameters map in order as p0 goods, p1 code, p2 item (used for both Itemname and
            // ShortName), p3 rate, p4 barcode, p5 category, on unit 1 with Flag 'A'.
            Scalar("INSERT INTO ProductDtls (GoodsCode,ItemCode,Itemname,ShortName,CatagoryName,UnitCode,UomDesc,CounterRate,Barcode,Flag) VALUES (@p0,@p1,@p2,@p2,@p5,1,'PLATE',@p3,@p4,'A')", goods, code, item, rate, barcode, category);
            // The rate row repeats the counter rate and is marked as the default unit.
            Scalar("INSERT INTO RateMaster (GoodsCode,UnitCode,Rate,DefaultUom) VALUES (@p0,1,@p1,1)", goods, rate);
            return (item, code, barcode);
        }

        static BillGenerationDirect Open(string counter)
        {
            // Shown inside Dialogs.Run so message boxes raised while loading are caught. DoEvents
            // lets the load handlers finish before the counter is chosen.
            var f = new BillGenerationDirect();
            Dialogs.Run(() => { f.Show(); Application.DoEvents(); });
            F<ComboBox>(f, "cbCounterNo").SelectedItem = counter;
            return f;
        }

        /// <summary>
        /// Reads the item name column of each grid row. Convert.ToString turns a null cell into "",
        /// so the empty new-row line is dropped.
        /// </summary>
        static List<string> Rows(DataGridView g) =>
            g.Rows.Cast<DataGridViewRow>().Select(r => Convert.ToString(r.Cells[1].Value)).Where(s => s != "").ToList();

        [Fact]
        public void Barcode_LandsInCounterOneGrid_WithUnitAndRate()
        {
            var p = NewProduct(45);
            using (var f = Open("1"))
            {
                // Setting Text alone adds the item, with no Enter needed for a barcode.
                Dialogs.Run(() => F<TextBox>(f, "txtbarcode").Text = p.barcode);
                var g = F<DataGridView>(f, "dgvKotCounter1");
                Assert.Equal(new[] { p.item }, Rows(g));
                // The UOM cell holds the unit code 1 seeded by NewProduct, not the PLATE
                // description.
                Assert.Equal("1", Convert.ToString(g.Rows[0].Cells["UOM"].Value));
                Assert.Equal(45d, Convert.ToDouble(g.Rows[0].Cells["mrp"].Value));
                // Counter 1 is selected, so nothing may reach the second counter's grid.
                Assert.Empty(Rows(F<DataGridView>(f, "dgvKotCounter2")));
            }
        }

        [Fact]
        public void ItemCodeAndEnter_LandsInCounterTwoGrid()
        {
            var p = NewProduct(30);
            using (var f = Open("2"))
            {
                var box = F<TextBox>(f, "txtbarcode");
                Dialogs.Run(() =>
                {
                    box.Text = p.code;
                    // An item code is only looked up on Enter, so the private KeyDown handler is
                    // called directly with Keys.Return.
                    Invoke(f, "txtbarcode_KeyDown", box, new KeyEventArgs(Keys.Return));
                });
                Assert.Equal(new[] { p.item }, Rows(F<DataGridView>(f, "dgvKotCounter2")));
                Assert.Empty(Rows(F<DataGridView>(f, "dgvKotCounter1")));
            }
        }

        [Fact]
        public void Totals_SumItemsApplyDiscountPercentAndRoundToTheRupee()
        {
            var a = NewProduct(45.5);
            var b = NewProduct(20);
            using (var f = Open("1"))
            {
                var box = F<TextBox>(f, "txtbarcode");
                // Two scans with different barcodes, each firing TextChanged, give two grid rows
                // of quantity 1.
                Dialogs.Run(() => { box.Text = a.barcode; box.Text = b.barcode; });
                F<TextBox>(f, "txtDisPercent").Text = "10";
                Assert.Equal("2", F<Label>(f, "lblQty").Text);
                Assert.Equal("65.5", F<Label>(f, "lblSubTotalBill").Text);
                Assert.Equal("6.55", F<TextBox>(f, "txtcashdiscount").Text);
                // Worked totals are 45.5 + 20 = 65.5, a 10% discount of 6.55, and 65.5 − 6.55 =
                // 58.95, shown as 59.
                Assert.Equal("59", F<Label>(f, "lblFinalamt").Text);       // 58.95 rounded
            }
        }

        [Fact]
        public void EnterOnEmptyBox_SavesBillAndBillDtlsWithTheNextBillNumber()
        {
            var p = NewProduct(80);
            using (var f = Open("1"))
            {
                var box = F<TextBox>(f, "txtbarcode");
                // The bill number the form will use is read before saving so the saved rows can be
                // found by it.
                int next = Convert.ToInt32(F<string>(f, "maxBillNo"));
                Dialogs.Run(() =>
                {
                    box.Text = p.barcode;
                    // Clearing the box first makes the Enter below act on an empty box, which
                    // saves the bill instead of looking up an item.
                    box.Text = "";
                    Invoke(f, "txtbarcode_KeyDown", box, new KeyEventArgs(Keys.Return));
                });
                // The Billid subquery ties the Bill row to this test's item, so other bills with
                // the same number do not match.
                Assert.Equal(80d, Convert.ToDouble(Scalar("SELECT Finalbillamt FROM Bill WHERE BillNo=@p0 AND TableNo='COUNTER 1' AND Billid IN (SELECT Billid FROM BillDtls WHERE Itemname=@p1)", next, p.item)));
                Assert.Equal(1d, Convert.ToDouble(Scalar("SELECT qty FROM BillDtls WHERE Itemname=@p0 AND BillNo=@p1", p.item, next)));
                Assert.Empty(Rows(F<DataGridView>(f, "dgvKotCounter1")));
                // After saving, the form moves on to the next bill number and empties the counter
                // grid.
                Assert.Equal((next + 1).ToString(), F<string>(f, "maxBillNo"));
            }
        }

        [Fact]
        public void SaveBarcodeAfterAnItem_SavesTheBill()
        {
            var p = NewProduct(65);
            string save = "SV" + Tag();
            // No WHERE clause, so every BillConfig row gets this save barcode. ScanAndSave is
            // turned off here and stays off for later tests.
            Scalar("UPDATE BillConfig SET BarcodeForSaveBill=@p0, ScanAndSave=0", save);
            using (var f = Open("1"))
            {
                var box = F<TextBox>(f, "txtbarcode");
                int next = Convert.ToInt32(F<string>(f, "maxBillNo"));
                // The scan replaces the box's text as it is left after the item.
                Dialogs.Run(() => { box.Text = p.barcode; box.SelectedText = save; });
                // Both rows are matched on the bill number taken before the scan, as in the Enter
                // test.
                Assert.Equal(65d, Convert.ToDouble(Scalar("SELECT Finalbillamt FROM Bill WHERE BillNo=@p0 AND Billid IN (SELECT Billid FROM BillDtls WHERE Itemname=@p1)", next, p.item)));
                Assert.Empty(Rows(F<DataGridView>(f, "dgvKotCounter1")));
            }
        }

        [Fact]
        public void BillInvoiceConfig_PreviewPage_DrawsTheHeader()
        {
            TestDb.Ensure();
            using (var f = new BillInvoiceConfig())
            {
                Dialogs.Run(() => { f.Show(); Application.DoEvents(); });
                // A sample row of seven values gives the preview an item line to draw.
                F<DataGridView>(f, "dgvbilldtls").Rows.Add(1, "ABC", 100, "ML", 100, 1, 100);
                var header = F<RichTextBox>(f, "rtbBillHeader");
                // Renders the preview page into an 850×1100 white bitmap with a 650×900 margin box
                // at (100,100). It counts dark pixels (red below 128) in the top-left 300×300
                // area, where the header is expected.
                Func<int> ink = () =>
                {
                    using (var bmp = new System.Drawing.Bitmap(850, 1100))
                    using (var g = System.Drawing.Graphics.FromImage(bmp))
                    {
                        g.Clear(System.Drawing.Color.White);
                        var e = new System.Drawing.Printing.PrintPageEventArgs(g, new System.Drawing.Rectangle(100, 100, 650, 900), new System.Drawing.Rectangle(0, 0, 850, 1100), null);
                        Invoke(f, "DVPrintDocument_PrintPage", null, e);
                        // The preview must fit on one page.
                        Assert.False(e.HasMorePages);
                        int dark = 0;
                        for (int y = 0; y < 300; y++) for (int x = 0; x < 300; x++) if (bmp.GetPixel(x, y).R < 128) dark++;
                        return dark;
                    }
                };
                header.Text = "";
                int without = ink();
                header.Text = "SHOP 4, STATION ROAD\nGSTIN 27ABCDE1234F1Z5";
                // The two header lines must add more than 200 dark pixels over the empty header.
                Assert.True(ink() > without + 200);
            }
        }

        [Fact]
        public void BillInvoiceConfig_Update_WritesAFlagThatReadsBack()
        {
            TestDb.Ensure();
            string tag = Tag();
            using (var f = new BillInvoiceConfig())
            {
                Dialogs.Run(() => { f.Show(); Application.DoEvents(); });
                Assert.Equal("&UPDATE", F<Button>(f, "btnEdit").Text);
                var tnc = F<CheckBox>(f, "chbShowTNC");
                // Flipping the current state makes the write observable whatever value the row
                // held before.
                bool wanted = !tnc.Checked;
                tnc.Checked = wanted;
                // An empty print barcode is no duplicate of a product without a barcode.
                Scalar("UPDATE ProductDtls SET Barcode='' WHERE Itemname=@p0", NewProduct(10).item);
                // The print barcode is left empty, and the product above has an empty barcode too,
                // so the update must not treat the two as a clash.
                F<TextBox>(f, "txtBarcodePrintBill").Text = "";
                F<TextBox>(f, "txtBarcodeSaveBill").Text = "SB" + tag;
                // Counts logged "no row at position 0" errors before the update so the assertion
                // below can require that none were added.
                object noRow = Scalar("SELECT COUNT(*) FROM ErrorLog WHERE Message LIKE 'There is no row at position 0%'");
                var shown = Dialogs.Run(() => F<Button>(f, "btnEdit").PerformClick());
                Assert.Contains("Record updated successfully", shown);
                Assert.Equal(noRow, Scalar("SELECT COUNT(*) FROM ErrorLog WHERE Message LIKE 'There is no row at position 0%'"));
                // The settings row is selected by the financial year the data access class
                // reports.
                string fy = new DataAccessLayer.DataAccessClass().FYearId;
                Assert.Equal(wanted, Convert.ToBoolean(Scalar("SELECT ShowTNC FROM BillConfig WHERE FyearID=@p0", fy)));
                Assert.Equal("SB" + tag, Convert.ToString(Scalar("SELECT BarcodeForSaveBill FROM BillConfig WHERE FyearID=@p0", fy)));
            }
        }
            // The printed bill: the seeded Bar category acts as a bar (its rows add a UOM line), the
        // wide layout, item font 8 (rows 15 px, wrapped rows 30), no header, footer or logo, so the
        // rows start at y 122; pages end at the bottom margin, y 1000.
        static BillGenerationDirect OpenForPrint(string format, string header = "")
        {
            TestDb.Ensure();
            // Rewrites every BillConfig row. Header, footer and printer are blank, item font is 8,
            // customer details and quantity are shown, and round-off and discount are hidden.
            // These values give the fixed row positions the print tests measure against.
            Scalar("UPDATE BillConfig SET BillFormat=@p0, BillHeader=@p1, BillFooter='', PrinterForBill='', BillitemFont='8', ShowCustDtls=1, ShowQtyOnBill=1, ShowRoundoff=0, ShowDiscount=0, ScanAndSave=0, Focus='Barcode'", format, header);
            var f = Open("1");
            // The private logo bytes are set to an empty array before any page is drawn.
            f.GetType().GetField("photo_aray", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(f, new byte[0]);
            return f;
        }

        static void Scan(BillGenerationDirect f, string barcode, int times = 1)
        {
            var box = F<TextBox>(f, "txtbarcode");
            // The box is cleared before each assignment because setting Text to its current value
            // raises no TextChanged. Without it, repeat scans of one barcode would add nothing.
            Dialogs.Run(() => { for (int i = 0; i < times; i++) { box.Text = ""; box.Text = barcode; } });
        }

        // One page as printing draws it (the first when first), each pixel row as '#' for ink and
        // '.' for paper.
        static string[] Page(BillGenerationDirect f, bool first, out bool more, List<string> shown = null)
        {
            // A first page resets the private line counter to 0 and sets the print flag. Later
            // calls leave both as the previous page left them, so continuation pages must be
            // requested in order on the same form.
            if (first)
            {
                f.GetType().GetField("_Line", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(f, 0);
                f.GetType().GetField("flagPrint", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(f, "true");
            }
            // The bitmap is 1400 px tall, more than the 1100 px page, so anything drawn past the
            // page edge still shows up in Lowest.
            using (var bmp = new System.Drawing.Bitmap(850, 1400))
            {
                using (var g = System.Drawing.Graphics.FromImage(bmp))
                {
                    g.Clear(System.Drawing.Color.White);
                    var e = new System.Drawing.Printing.PrintPageEventArgs(g, new System.Drawing.Rectangle(100, 100, 650, 900), new System.Drawing.Rectangle(0, 0, 850, 1100), null);
                    // Texts of any message boxes raised while printing are collected and passed to
                    // the caller only when a list is given.
                    var texts = Dialogs.Run(() => Invoke(f, "BillPrintBarItemFirst", null, e));
                    if (shown != null) shown.AddRange(texts);
                    more = e.HasMorePages;
                }
                var rows = new string[bmp.Height];
                for (int y = 0; y < bmp.Height; y++)
                {
                    var c = new char[bmp.Width];
                    for (int x = 0; x < bmp.Width; x++) c[x] = bmp.GetPixel(x, y).R < 128 ? '#' : '.';
                    rows[y] = new string(c);
                }
                return rows;
            }
        }

        /// <summary>
        /// The last pixel row containing ink, or −1 for a blank page.
        /// </summary>
        static int Lowest(string[] page) => Array.FindLastIndex(page, r => r.Contains('#'));

        /// <summary>
        /// True when the strip's rows appear as consecutive full-width rows somewhere on the page,
        /// i.e. the same drawing at the same x position.
        /// </summary>
        static bool Holds(string[] page, string[] strip) =>
            Enumerable.Range(0, page.Length - strip.Length).Any(y => page.Skip(y).Take(strip.Length).SequenceEqual(strip));

        // The subtotal line of a category block drawn after rows taking `rows` px.
        static string[] Subtotal(string[] page, int rows) => page.Skip(122 + rows + 14).Take(26).ToArray();

        [Fact]
        public void Print_CategorySubtotals_SumEachCategoryEvenUnsortedOrAcrossAPageBreak()
        {
            var a = NewProduct(10);
            var b = NewProduct(20, "Bar");
            var wide = NewProduct(10, "Restaurant", "CTR ITEM WITH A LONG NAME ");
            bool more;
            string[] bOnly, aTwice, a35;
            // Reference subtotal strips: one bar row takes 23 px (15 plus an 8 px UOM line), two
            // plain rows take 30, and one wrapped row takes 30.
            using (var f = OpenForPrint("CATEGORY WISE")) { Scan(f, b.barcode); bOnly = Subtotal(Page(f, true, out more), 23); }
            using (var f = OpenForPrint("CATEGORY WISE")) { Scan(f, a.barcode, 2); aTwice = Subtotal(Page(f, true, out more), 30); }
            using (var f = OpenForPrint("CATEGORY WISE"))
            {
                Scan(f, wide.barcode);
                // One wrapped row with quantity 35 gives the subtotal image for 35 units of the
                // long-named item.
                F<DataGridView>(f, "dgvKotCounter1").Rows[0].Cells["Qty"].Value = 35;
                a35 = Subtotal(Page(f, true, out more), 30);
            }
            using (var f = OpenForPrint("CATEGORY WISE"))
            {
                // Scanning in the order a, b, a checks that both of a's rows still sum to the same
                // subtotal image as two adjacent a rows.
                Scan(f, a.barcode); Scan(f, b.barcode); Scan(f, a.barcode);
                var page = Page(f, true, out more);
                Assert.True(Holds(page, bOnly));
                Assert.True(Holds(page, aTwice));
            }
            // 35 wrapped rows: the rows that fit above the bottom margin, then the rest and the
            // category's subtotal over all 35 on the next page.
            using (var f = OpenForPrint("CATEGORY WISE"))
            {
                Scan(f, wide.barcode, 35);
                var first = Page(f, true, out more);
                Assert.True(more);
                // Ink on the first page must stop at or above the 1000 px bottom margin.
                Assert.True(Lowest(first) <= 1000);
                // The continuation page must carry a subtotal drawn exactly like the single
                // 35-unit row's.
                Assert.True(Holds(Page(f, false, out more), a35));
                Assert.False(more);
            }
        }

        [Fact]
        public void Print_BarRows_AreTallerByTheirOwnUomLineOnly()
        {
            var plain = NewProduct(10);
            var bar = NewProduct(10, "Bar");
            bool more;
            int plainEnd, barEnd;
            using (var f = OpenForPrint("DEFAULT")) { Scan(f, plain.barcode, 4); plainEnd = Lowest(Page(f, true, out more)); }
            using (var f = OpenForPrint("DEFAULT")) { Scan(f, bar.barcode, 3); Scan(f, plain.barcode); barEnd = Lowest(Page(f, true, out more)); }
            // Both pages print four rows. The only difference is three bar rows, each with an 8 px
            // UOM line, so the page ends 24 px lower.
            Assert.Equal(3 * 8, barEnd - plainEnd);
        }

        [Fact]
        public void Print_LongHeaderLine_WrapsAsIfBrokenIntoLines()
        {
            // Three header parts of 39, 39 and 10 characters.
            string p1 = new string('A', 39), p2 = new string('M', 39), p3 = "GSTIN 27AB";
            var p = NewProduct(10);
            bool more;
            Func<string, string[]> left = header =>
            {
                using (var f = OpenForPrint("DEFAULT", header))
                {
                    Scan(f, p.barcode);
                    // The time at x 150 may turn between the pages.
                    return Page(f, true, out more).Select(r => r.Substring(0, 140)).ToArray();
                }
            };
            // The single long line must produce the same left 140 px as the three parts joined
            // with line breaks.
            Assert.Equal(left(string.Join(Environment.NewLine, p1, p2, p3)), left(p1 + p2 + p3));
        }

        [Fact]
        public void Print_CustomerAddress_DoesNotOverlapTheMobileNumber()
        {
            var p = NewProduct(10);
            bool more;
            Func<string, string, string[]> page = (phone, address) =>
            {
                using (var f = OpenForPrint("DEFAULT"))
                {
                    Scan(f, p.barcode);
                    F<TextBox>(f, "txtCustomerName").Text = "RAVI";
                    F<TextBox>(f, "txtCustomerPhone").Text = phone;
                    F<TextBox>(f, "txtaddress").Text = address;
                    return Page(f, true, out more);
                }
            };
            // Pages with neither field, mobile only and address only. A pixel that differs from
            // the empty page in both the mobile and the address page marks an overlap.
            string[] none = page("", ""), mob = page("9876543210", ""), addr = page("", "12 STATION ROAD, NEAR THE OLD MARKET, PUNE");
            int both = 0;
            for (int y = 0; y < none.Length; y++)
                for (int x = 0; x < 850; x++)
                    if (mob[y][x] != none[y][x] && addr[y][x] != none[y][x]) both++;
            Assert.Equal(0, both);
        }

        [Fact]
        public void Print_CashDiscountOfALoneDot_PrintsTotals_AndAPrintErrorIsShown()
        {
            var p = NewProduct(10);
            bool more;
            var shown = new List<string>();
            using (var f = OpenForPrint("DEFAULT"))
            {
                Scan(f, p.barcode);
                object errors = Scalar("SELECT COUNT(*) FROM ErrorLog");
                F<TextBox>(f, "txtcashdiscount").Text = ".";
                // With a cash discount of ".", printing shows no message and logs no error.
                int withDot = Lowest(Page(f, true, out more, shown));
                Assert.Empty(shown);
                Assert.Equal(errors, Scalar("SELECT COUNT(*) FROM ErrorLog"));
                F<TextBox>(f, "txtcashdiscount").Text = "0";
                // The "." page must end at the same row as the page with a discount of 0.
                Assert.Equal(Lowest(Page(f, true, out more)), withDot);
                // A rate left as a lone dot cannot be printed: the error is shown.
                F<DataGridView>(f, "dgvKotCounter1").Rows[0].Cells["mrp"].Value = ".";
                // Messages from this call are appended to the same list, which was empty before.
                Page(f, true, out more, shown);
                Assert.NotEmpty(shown);
            }
        }
    }
}
