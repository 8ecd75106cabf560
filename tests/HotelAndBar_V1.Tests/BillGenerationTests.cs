/*
 * These tests drive the BillGeneration form and the dialogs it opens through their own buttons,
 * its ProcessCmdKey override and private handlers reached by reflection, then check what landed in
 * the test database with SQL. Most tests follow the same order: NewTableAndItem creates a fresh
 * table and item, OpenForm shows the form, Kot posts a KOT, the test acts, Num or Scalar reads the
 * result, and the form is closed in finally. Calls that may raise message boxes or modal forms go
 * through Dialogs.Run, and Once lets a handler act a single time on one dialog type. Print tests
 * render a handler's pages to bitmaps with PrintPages and look for exact text ink with Shows. The
 * static seq counter is shared by every test, and tests that switch on the SMS OTP or change the
 * thread culture reset them in finally.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Drawing.Printing;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;
using static HotelAndBar_V1.Tests.FormDriver;

namespace HotelAndBar_V1.Tests
{
    /// <summary>
    /// Table billing (F4): KOT, bill, bill number, KOT transfer and the OTP on KOT cancel, each
    /// through the form's own buttons against the test database.
    /// </summary>
    public class BillGenerationTests
    {
        /// <summary>
        /// Seeded from the tick count so that names made in one run differ from those left in the
        /// database by earlier runs. Each ++seq then gives the next name within the run.
        /// </summary>
        static int seq = Environment.TickCount % 100000;

        static double Num(string sql, params object[] v)
        {
            // Both a missing row and a NULL from SUM or MAX come back as 0. So an expected 0
            // cannot tell "no rows" apart from "rows that add up to zero".
            object o = Scalar(sql, v);
            // Any other value is converted to double, so COUNT, SUM and money columns compare the
            // same way against literals such as 100.
            return o == null || o is DBNull ? 0 : Convert.ToDouble(o);
        }

        /// <summary>
        /// Looks only at non-public instance methods and takes the first one whose name and
        /// parameter count match. An overload with the same count could be picked instead. Callers
        /// pass null for a handler's sender, for example Call(f, handler, null, e) sends two
        /// arguments. An exception thrown inside the method comes back wrapped in a
        /// TargetInvocationException.
        /// </summary>
        static void Call(object o, string name, params object[] args) => o.GetType().GetMethods(BindingFlags.NonPublic | BindingFlags.Instance).First(m => m.Name == name && m.GetParameters().Length == args.Length).Invoke(o, args);

        // A fresh table and a food item (rate 50) for one test.
        static (string table, string item) NewTableAndItem()
        {
            TestDb.Ensure();
            // One counter value names both the table and the item, so a test's table BT123 and
            // item "BG ITEM 123" can be matched to each other.
            int n = ++seq;
            string table = "BT" + n, item = "BG ITEM " + n;
            // IsGst 'No' with rate 0 keeps the amounts plain: two plates at 50 give a bill of
            // exactly 100 unless a test turns GST on.
            Scalar("INSERT INTO TableDtls (TableNo,IsGst,GstRate) VALUES (@p0,'No',0)", table);
            // GoodsCode is the current maximum plus one, computed inside the same INSERT.
            // CounterRate 50 is the rate every amount in these tests is built on. The item code is
            // "BG" plus the counter, which the category-wise print test rebuilds from the item
            // name.
            Scalar("INSERT INTO ProductDtls (GoodsCode,ItemCode,Itemname,CatagoryName,UnitCode,CounterRate,Flag) SELECT ISNULL(MAX(GoodsCode),0)+1,@p0,@p1,'Restaurant',1,50,'A' FROM ProductDtls", "BG" + n, item);
            return (table, item);
        }

        static BillGeneration OpenForm()
        {
            var f = new BillGeneration();
            // Show raises Load, and DoEvents then handles the messages it queued, so grids and
            // combos are filled before the test touches them.
            f.Show();
            Application.DoEvents();
            return f;
        }

        static void AddKotRow(BillGeneration f, string item, double qty)
        {
            // Cells are written directly, which skips the cell-leave lookups. The rate and amount
            // are therefore set by hand to match the item's rate of 50, so a quantity of 3 gives
            // Taxableamt 150.
            var g = F<DataGridView>(f, "dgvKot");
            int i = g.Rows.Add();
            g.Rows[i].Cells["SrNo"].Value = "X";
            g.Rows[i].Cells["ItemName"].Value = item;
            g.Rows[i].Cells["UOM"].Value = "1";
            g.Rows[i].Cells["uomDesc"].Value = "";
            g.Rows[i].Cells["Qty"].Value = qty;
            g.Rows[i].Cells["mrp"].Value = 50;
            g.Rows[i].Cells["Taxableamt"].Value = qty * 50;
            // Editing cells in code does not run the form's totals code, so its private totals
            // routine is called here, as editing the grid would trigger.
            Call(f, "sumOfGridColumn");
        }

        static void Kot(BillGeneration f, string table, string item, double qty)
        {
            // The table number is set before the row is added and the KOT button is clicked, so
            // the KOT is saved against that table.
            F<TextBox>(f, "txtTableNo").Text = table;
            AddKotRow(f, item, qty);
            F<Button>(f, "btnKotWithoutPrint").PerformClick();
        }

        /// <summary>
        /// DeclaredOnly picks BillGeneration's own ProcessCmdKey override rather than the base Form
        /// one. It is invoked with an empty Message and the key, as if the key had been pressed.
        /// </summary>
        static void Key(BillGeneration f, Keys k) => typeof(BillGeneration).GetMethod("ProcessCmdKey", BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.DeclaredOnly).Invoke(f, new object[] { new Message(), k });

        // Runs a handler of a dialog once, the first time the dialog is open and shown.
        static Action<Form> Once<T>(Action<T> act) where T : Form
        {
            bool done = false;
            // The done flag sits in the closure, so the returned handler ignores every later call
            // once it has acted. A dialog is only acted on after it is visible, and other form
            // types are skipped.
            return d => { if (!done && d is T t && t.Visible) { done = true; act(t); } };
        }

        /// <summary>
        /// Yields the Billid of the table's unpaid bill. Convert.ToString turns a missing row or
        /// NULL into "", so a table with no running bill gives an empty string.
        /// </summary>
        static string RunningBill(string table) => Convert.ToString(Scalar("SELECT Billid FROM Bill WHERE TableNo=@p0 AND IsPaid=0", table));

        // Prints every page of a print handler on 850x1100 paper drawn on a taller sheet (so ink
        // past the paper's foot stays visible), with the margin's foot at marginBottom.
        static List<Bitmap> PrintPages(BillGeneration f, string handler, int marginBottom)
        {
            // The print handler keeps its row position in _Line between pages, so it is reset to 0
            // first. Otherwise a second rendering would start partway through the rows.
            typeof(BillGeneration).GetField("_Line", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(f, 0);
            var pages = new List<Bitmap>();
            // Stops when the handler clears HasMorePages. The cap of 20 pages keeps a handler that
            // always asks for more from looping forever.
            for (bool more = true; more && pages.Count < 20;)
            {
                // The sheet is 2500 pixels high while the paper is 1100, so anything drawn below
                // the paper's foot can still be seen and checked.
                var bmp = new Bitmap(850, 2500);
                using (var g = Graphics.FromImage(bmp))
                {
                    g.Clear(Color.White);
                    // The margin rectangle starts at (100,100) with a height of marginBottom−100,
                    // so its bottom edge is at marginBottom. For example, 300 gives
                    // Rectangle(100,100,650,200) with Bottom 300. The page bounds are always
                    // 850x1100.
                    var e = new PrintPageEventArgs(g, new Rectangle(100, 100, 650, marginBottom - 100), new Rectangle(0, 0, 850, 1100), null);
                    // The handler is called with a null sender. The assertion requires that
                    // rendering a page raises no dialog text.
                    Assert.Empty(Dialogs.Run(() => Call(f, handler, null, e)));
                    more = e.HasMorePages;
                }
                pages.Add(bmp);
            }
            return pages;
        }

        /// <summary>
        /// Only the red channel is tested. Everything here is drawn black on a white background, so
        /// red alone separates ink from paper.
        /// </summary>
        static bool Dark(Color c) => c.R < 128;

        // Whether a page shows text, pixel for pixel, as DrawString draws it at a whole-number point.
        static bool Shows(List<Bitmap> pages, string text, Font font)
        {
            using (var t = new Bitmap(400, 40))
            {
                // A reference rendering of the text at (0,0) in the same font, black on white, so
                // its pixels can be matched exactly against the pages.
                using (var g = Graphics.FromImage(t)) { g.Clear(Color.White); g.DrawString(text, font, Brushes.Black, new Point(0, 0)); }
                var ink = new List<Point>();
                // Scans row by row, so ink[0] is the topmost dark pixel, and the leftmost one
                // within that row. Text that leaves no dark pixels makes the Min call below throw.
                for (int y = 0; y < t.Height; y++) for (int x = 0; x < t.Width; x++) if (Dark(t.GetPixel(x, y))) ink.Add(new Point(x, y));
                int x0 = ink.Min(q => q.X), x1 = ink.Max(q => q.X), y1 = ink.Max(q => q.Y);
                var box = new List<Point>();
                // The box runs from the first ink row to the last and from the leftmost ink column
                // to the rightmost. The blank space inside it must match too, not just the dark
                // pixels.
                for (int y = ink[0].Y; y <= y1; y++) for (int x = x0; x <= x1; x++) box.Add(new Point(x, y));
                // The anchor pixel is checked first at each offset, a cheap test that skips most
                // positions before the full box comparison.
                Point o = ink[0];
                foreach (var p in pages)
                    for (int y = 0; y < 1300; y++)
                        for (int x = 0; x < p.Width - 400; x++)
                            if (Dark(p.GetPixel(x + o.X, y + o.Y)) && box.All(q => Dark(p.GetPixel(x + q.X, y + q.Y)) == Dark(t.GetPixel(q.X, q.Y))))
                                return true;
            }
            return false;
        }

        [Fact]
        public void KotIsSavedForTheTableWithItsRunningBill()
        {
            var (table, item) = NewTableAndItem();
            var f = OpenForm();
            try
            {
                Kot(f, table, item, 2);
                // A KOT of 2 is stored as active ('A') rows not yet tied to a bill number.
                Assert.Equal(2, Num("SELECT SUM(Qty) FROM KotDtls WHERE TableNo=@p0 AND ItemName=@p1 AND Reason='A' AND BillNo IS NULL", table, item));
                // The running bill already carries 2 × 50 = 100 before any save.
                Assert.Equal(100, Num("SELECT Finalbillamt FROM Bill WHERE TableNo=@p0 AND IsPaid=0", table));
                // No waiter picked: the box's "--Select--" placeholder is not saved as the waiter.
                Assert.Equal("--Select--", F<ComboBox>(f, "txtWaiterName").Text);
                Assert.Equal("", Scalar("SELECT WaiterName FROM Bill WHERE TableNo=@p0 AND IsPaid=0", table));
                // Subtracts the new-row placeholder when the grid allows adding rows, so 0 means
                // the KOT grid was emptied after the KOT was saved.
                Assert.Equal(0, F<DataGridView>(f, "dgvKot").Rows.Count - (F<DataGridView>(f, "dgvKot").AllowUserToAddRows ? 1 : 0));
            }
            finally { f.Close(); }
        }

        [Fact]
        public void SaveWritesBillAndBillDtlsAndFreesTheTable()
        {
            var (table, item) = NewTableAndItem();
            var f = OpenForm();
            try
            {
                Kot(f, table, item, 3);
                F<TextBox>(f, "txtTableNo").Text = table;
                // Saving works from the table number in the box, which is set again after the KOT.
                F<Button>(f, "btnSave").PerformClick();
                // 3 × 50 = 150. The saved bill must be paid, active and numbered.
                Assert.Equal(1, Num("SELECT COUNT(*) FROM Bill WHERE TableNo=@p0 AND IsPaid=1 AND Flag='A' AND Finalbillamt=150 AND BillNo>0", table));
                Assert.Equal(3, Num("SELECT SUM(Qty) FROM BillDtls WHERE TableNo=@p0 AND Itemname=@p1 AND Total=150", table, item));
                // Every KOT row of the table now has a bill number.
                Assert.Equal(0, Num("SELECT COUNT(*) FROM KotDtls WHERE TableNo=@p0 AND BillNo IS NULL", table));
                // With no unpaid bill left, the table counts as free.
                Assert.Equal(0, Num("SELECT COUNT(*) FROM Bill WHERE TableNo=@p0 AND IsPaid=0", table));
            }
            finally { f.Close(); }
        }

        [Fact]
        public void BillNumberCountsWithinTheBusinessDate()
        {
            var (table, item) = NewTableAndItem();
            // A high number on the day before must not carry over.
            Scalar("INSERT INTO Bill (Billid,BillNo,TableNo,Billdate,Flag,IsPaid) VALUES (1,9000,@p0,DATEADD(day,-1,CONVERT(date,GETDATE())),'A',1)", table);
            var f = OpenForm();
            try
            {
                Kot(f, table, item, 1);
                object billdate = Scalar("SELECT Billdate FROM Bill WHERE TableNo=@p0 AND IsPaid=0", table);
                // The expected number is worked out before saving: one more than the highest
                // BillNo already on the running bill's date.
                double expected = Num("SELECT ISNULL(MAX(BillNo),0)+1 FROM Bill WHERE Billdate=@p0", billdate);
                F<TextBox>(f, "txtTableNo").Text = table;
                F<Button>(f, "btnSave").PerformClick();
                Assert.Equal(expected, Num("SELECT BillNo FROM Bill WHERE TableNo=@p0 AND Billdate=@p1", table, billdate));
                Assert.True(expected < 9000);
            }
            finally { f.Close(); }
        }

        [Fact]
        public void TransferKotMovesTheQuantityToTheOtherTable()
        {
            var (from, item) = NewTableAndItem();
            var (to, _) = NewTableAndItem();
            var f = OpenForm();
            try
            {
                Kot(f, from, item, 3);
                F<TextBox>(f, "txtTableNo").Text = from;
                // After a KOT of 3, this one-plate row is the quantity to move. The row goes
                // through AddKotRow without clicking the KOT button.
                AddKotRow(f, item, 1);
                F<ComboBox>(f, "ddltable").Text = to;
                F<Button>(f, "btnTransferKot").PerformClick();
                Assert.Equal(1, Num("SELECT SUM(Qty) FROM KotDtls WHERE TableNo=@p0 AND ItemName=@p1 AND Reason='R'", from, item));
                Assert.Equal(1, Num("SELECT SUM(Qty) FROM KotDtls WHERE TableNo=@p0 AND ItemName=@p1 AND Reason='A'", to, item));
                // The source bill drops from 150 to 100. The one plate goes to the other table as
                // a new active KOT with a running bill of 50.
                Assert.Equal(100, Num("SELECT Finalbillamt FROM Bill WHERE TableNo=@p0 AND IsPaid=0", from));
                Assert.Equal(50, Num("SELECT Finalbillamt FROM Bill WHERE TableNo=@p0 AND IsPaid=0", to));
            }
            finally { f.Close(); }
        }

        [Fact]
        public void KotCancelIsRefusedWithoutTheRightOtp()
        {
            var (table, item) = NewTableAndItem();
            // Leaves a single 'Bill' SMS row with the KOT-cancel OTP switched on, so the cancel
            // has to ask for an OTP.
            Scalar("DELETE FROM SMSConfig WHERE FormName='Bill'");
            Scalar("INSERT INTO SMSConfig (FormName,ApiKey,SenderId,EntityId,OtpTemplateId,SelfContNo,IsActive,KotCancelOtpEnabled) VALUES ('Bill','k','s','e','t','9999999999','ACTIVE',1)");
            var f = OpenForm();
            // Every dialog the cancel opens (OTP popup, messages) is answered with a wrong code / closed.
            var closer = new Timer { Interval = 200 };
            closer.Tick += (s, e) =>
            {
                foreach (Form d in Application.OpenForms)
                {
                    if (d == f) continue;
                    // Fills only text boxes placed directly on the dialog with "0000", treated
                    // here as a wrong code, then cancels and closes it. The break handles one open
                    // form per tick.
                    foreach (Control c in d.Controls) if (c is TextBox t) t.Text = "0000";
                    d.DialogResult = DialogResult.Cancel;
                    d.Close();
                    break;
                }
            };
            try
            {
                Kot(f, table, item, 2);
                F<TextBox>(f, "txtTableNo").Text = table;
                AddKotRow(f, item, 1);
                closer.Start();
                F<Button>(f, "btnCancelKot").PerformClick();
                closer.Stop();
                // With the OTP refused, nothing is marked cancelled ('R') and the bill stays at 2
                // × 50 = 100.
                Assert.Equal(0, Num("SELECT COUNT(*) FROM KotDtls WHERE TableNo=@p0 AND Reason='R'", table));
                Assert.Equal(100, Num("SELECT Finalbillamt FROM Bill WHERE TableNo=@p0 AND IsPaid=0", table));
            }
            finally
            {
                closer.Dispose();
                // The SMS row is kept but its OTP is switched off, so cancels in other tests do
                // not ask for one.
                Scalar("UPDATE SMSConfig SET KotCancelOtpEnabled=0 WHERE FormName='Bill'");
                f.Close();
            }
        }

        [Fact]
        public void TableGstDiscountAndPaymentSplitMakeTheBillAmounts()
        {
            var (table, item) = NewTableAndItem();
            // Table GST is switched on at 5% before the KOT is posted on this table.
            Scalar("UPDATE TableDtls SET IsGst='Yes',GstRate=5 WHERE TableNo=@p0", table);
            var f = OpenForm();
            try
            {
                Kot(f, table, item, 2);
                F<TextBox>(f, "txtTableNo").Text = table;
                F<TextBox>(f, "txtcashdiscount").Text = "20";
                // With PARTIAL PAYMENT, cash and card are entered separately and any shortfall is
                // kept as Billdue.
                F<ComboBox>(f, "cbBIllType").Text = "PARTIAL PAYMENT";
                F<TextBox>(f, "txtRcvdCash").Text = "50";
                F<TextBox>(f, "txtRcvdCard").Text = "30";
                F<Button>(f, "btnSave").PerformClick();
                // 100 - 20 discount = 80, + 5% table GST = 84; 80 paid of it.
                Assert.Equal(1, Num("SELECT COUNT(*) FROM Bill WHERE TableNo=@p0 AND IsPaid=1 AND Totalbillamt=100 AND Billdiscount=20 AND Finalbillamt=84 AND CashPaid=50 AND CardPaid=30 AND Billpaid=80 AND Billdue=4 AND PaymentMode='PARTIAL PAYMENT'", table));
            }
            finally { f.Close(); }
        }

        [Fact]
        public void WaitingForPaymentThenSettledFromThePaidGrid()
        {
            var (table, item) = NewTableAndItem();
            var f = OpenForm();
            try
            {
                Kot(f, table, item, 2);
                F<TextBox>(f, "txtTableNo").Text = table;
                // F9 is handled in ProcessCmdKey. Its prompt is answered "No", which leaves the
                // bill unpaid and marked as waiting for payment.
                Dialogs.Run(() => Key(f, Keys.F9), press: "No");
                Assert.Equal(1, Num("SELECT COUNT(*) FROM Bill WHERE TableNo=@p0 AND IsPaid=0 AND WaitForPayment=1", table));
                var paid = F<DataGridView>(f, "dgvPaidTable");
                // Finds the grid row showing this test's table. First throws if the table is not
                // listed.
                int row = paid.Rows.Cast<DataGridViewRow>().First(r => Convert.ToString(r.Cells["TABLE NO"].Value) == table).Index;
                // Clicking the PRINT column of that row settles the bill. Its prompt is answered
                // "No" again.
                Dialogs.Run(() => Call(f, "dgvPaidTable_CellClick", paid, new DataGridViewCellEventArgs(paid.Columns["PRINT"].Index, row)), press: "No");
                Assert.Equal(1, Num("SELECT COUNT(*) FROM Bill WHERE TableNo=@p0 AND IsPaid=1 AND BillNo>0 AND Finalbillamt=100", table));
                Assert.Equal(2, Num("SELECT SUM(Qty) FROM BillDtls WHERE TableNo=@p0", table));
            }
            finally { f.Close(); }
        }

        [Fact]
        public void TableTransferMovesTheRunningBillAndItsKots()
        {
            var (from, item) = NewTableAndItem();
            var (to, _) = NewTableAndItem();
            var f = OpenForm();
            try
            {
                Kot(f, from, item, 2);
                string bill = RunningBill(from);
                F<TextBox>(f, "txtTableNo").Text = from;
                // F8 opens the TableTransfer dialog. Once makes sure the target is picked and
                // Transfer clicked a single time before the dialog is closed.
                Dialogs.Run(() => Key(f, Keys.F8), Once<TableTransfer>(d =>
                {
                    F<ComboBox>(d, "ddltable").Text = to;
                    F<Button>(d, "btnTransfer").PerformClick();
                    d.Close();
                }));
                // The same Billid is now the target's running bill, so the bill moved rather than
                // a new one being opened.
                Assert.Equal(bill, RunningBill(to));
                Assert.Equal(2, Num("SELECT SUM(Qty) FROM KotDtls WHERE TableNo=@p0 AND Billid=@p1", to, bill));
                Assert.Equal(0, Num("SELECT COUNT(*) FROM KotDtls WHERE TableNo=@p0", from));
            }
            finally { f.Close(); }
        }

        [Fact]
        public void MergeTablesPutsBothBillsOnTheTargetTable()
        {
            var (a, item) = NewTableAndItem();
            var (b, _) = NewTableAndItem();
            var (target, _) = NewTableAndItem();
            var f = OpenForm();
            try
            {
                Kot(f, a, item, 1);
                Kot(f, b, item, 2);
                string billA = RunningBill(a), billB = RunningBill(b);
                // ButtonClick reads only the table number from the button's Text. These
                // stand-alone buttons mark tables a and b for merging without needing the form's
                // table buttons.
                Call(f, "ButtonClick", new Button { Text = a }, EventArgs.Empty);
                Call(f, "ButtonClick", new Button { Text = b }, EventArgs.Empty);
                F<TextBox>(f, "txtTableNoMain").Text = target;
                // The confirmation question is answered yes.
                Dialogs.Run(() => Call(f, "ButtonClickMergeTables", F<Button>(f, "btnMergeMultiTable"), EventArgs.Empty), yes: true);
                // The larger of the two bill ids is expected to survive. For example, bills 120
                // and 121 merge into 121. int.Parse throws if either table had no running bill.
                string kept = Math.Max(int.Parse(billA), int.Parse(billB)).ToString();
                Assert.Equal(kept, RunningBill(target));
                // 1 × 50 + 2 × 50 = 150 and 1 + 2 = 3 plates, all under the kept bill.
                Assert.Equal(150, Num("SELECT Finalbillamt FROM Bill WHERE TableNo=@p0 AND IsPaid=0", target));
                Assert.Equal(3, Num("SELECT SUM(Qty) FROM KotDtls WHERE TableNo=@p0 AND Billid=@p1", target, kept));
                Assert.Equal(0, Num("SELECT COUNT(*) FROM Bill WHERE TableNo IN (@p0,@p1) AND IsPaid=0", a, b));
            }
            finally { f.Close(); }
        }

        [Fact]
        public void SplitBillBillsTheCheckedKotApart()
        {
            var (table, item) = NewTableAndItem();
            var f = OpenForm();
            try
            {
                Kot(f, table, item, 2);
                Kot(f, table, item, 1);
                F<TextBox>(f, "txtTableNo").Text = table;
                // The running-table double click opens BillKotDetails for the table in txtTableNo.
                // A zero-position two-click event is enough for the handler.
                Dialogs.Run(() => Call(f, "dgvRunningTable_MouseDoubleClick", null, new MouseEventArgs(MouseButtons.Left, 2, 0, 0, 0)), press: "No", answer: Once<BillKotDetails>(d =>
                {
                    var g = F<DataGridView>(d, "dgvSplitTable");
                    // Ticks the KOT with quantity 2. The first matching row is used, and First
                    // throws if none has quantity 2.
                    g.Rows.Cast<DataGridViewRow>().First(r => Convert.ToString(r.Cells["Qty"].Value) == "2").Cells["chkChkAcc"].Value = true;
                    F<Button>(d, "btnSplitBill").PerformClick();
                    d.Close();
                }));
                // The ticked KOT becomes its own paid bill of 2 × 50 = 100. The one-plate KOT
                // stays on a running bill of 50.
                Assert.Equal(1, Num("SELECT COUNT(*) FROM Bill WHERE TableNo=@p0 AND IsPaid=1 AND Finalbillamt=100", table));
                Assert.Equal(50, Num("SELECT Finalbillamt FROM Bill WHERE TableNo=@p0 AND IsPaid=0", table));
                Assert.Equal(2, Num("SELECT SUM(Qty) FROM BillDtls WHERE TableNo=@p0", table));
            }
            finally { f.Close(); }
        }

        // The split form as the running table's double click opens it, shown modeless.
        static BillKotDetails OpenSplit(string table)
        {
            var d = new BillKotDetails();
            // For a table with no running bill, as at "NO TABLE" below, the label is set to "".
            d.lblBillNo.Text = RunningBill(table);
            d.txtTableNo.Text = table;
            return Open(d);
        }

        /// <summary>
        /// Ticks the split check box on one row by index.
        /// </summary>
        static void Tick(BillKotDetails d, int row) => F<DataGridView>(d, "dgvSplitTable").Rows[row].Cells["chkChkAcc"].Value = true;

        [Fact]
        public void SecondSplitInTheSameWindowGetsTheNextBillNumber()
        {
            var (table, item) = NewTableAndItem();
            var f = OpenForm();
            try
            {
                Kot(f, table, item, 2);
                Kot(f, table, item, 1);
                Kot(f, table, item, 3);
                using (var d = OpenSplit(table))
                {
                    Tick(d, 0);
                    Dialogs.Run(() => F<Button>(d, "btnSplitBill").PerformClick(), press: "No");
                    // Row 0 is ticked again before the second split in the same open window.
                    Tick(d, 0);
                    Dialogs.Run(() => F<Button>(d, "btnSplitBill").PerformClick(), press: "No");
                }
                // Two paid bills with different numbers means the second split did not reuse the
                // first split's bill number.
                Assert.Equal(2, Num("SELECT COUNT(DISTINCT BillNo) FROM Bill WHERE TableNo=@p0 AND IsPaid=1", table));
            }
            finally { f.Close(); }
        }

        [Fact]
        public void KotPrintAndPreviewTakeTheTickedRows()
        {
            var (table, item) = NewTableAndItem();
            var f = OpenForm();
            try
            {
                Kot(f, table, item, 2);
                Kot(f, table, item, 1);
                using (var d = OpenSplit(table))
                {
                    // Only the second of the two KOT rows is ticked.
                    Tick(d, 1);
                    // Under Mono the print itself stops on the missing printer.
                    Assert.DoesNotContain("Please Select Record ", Dialogs.Run(() => F<Button>(d, "btnPrint").PerformClick()));
                    // The document the preview shows draws the ticked row below the header.
                    var doc = F<System.Drawing.Printing.PrintDocument>(d, "DVPrintKot");
                    // Reads the handler attached to the document's PrintPage through its private
                    // field of that name. NotNull shows that the print button wired a handler to
                    // the document.
                    var page = (System.Drawing.Printing.PrintPageEventHandler)typeof(System.Drawing.Printing.PrintDocument).GetField("PrintPage", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(doc);
                    Assert.NotNull(page);
                    using (var bmp = new System.Drawing.Bitmap(300, 200))
                    using (var g = System.Drawing.Graphics.FromImage(bmp))
                    {
                        g.Clear(System.Drawing.Color.White);
                        // Renders one page of the handler's drawing onto a 300x200 bitmap, which
                        // stands in for the preview.
                        page(doc, new System.Drawing.Printing.PrintPageEventArgs(g, new System.Drawing.Rectangle(0, 0, 300, 200), new System.Drawing.Rectangle(0, 0, 300, 200), null));
                        int dark = 0;
                        // Counts dark pixels from y = 90 down. More than 50 means something was
                        // drawn under the header.
                        for (int y = 90; y < 200; y++) for (int x = 0; x < 300; x++) if (bmp.GetPixel(x, y).R < 128) dark++;
                        Assert.True(dark > 50);
                    }
                }
                // A table with no KOTs gives the split form no rows, so Print reports that no
                // record is selected.
                using (var empty = OpenSplit("NO TABLE"))
                    Assert.Contains("Please Select Record ", Dialogs.Run(() => F<Button>(empty, "btnPrint").PerformClick()));
            }
            finally { f.Close(); }
        }

        [Fact]
        public void KotCancelGoesThroughWithTheOtpSent()
        {
            var (table, item) = NewTableAndItem();
            Scalar("DELETE FROM SMSConfig WHERE FormName='Bill'");
            Scalar("INSERT INTO SMSConfig (FormName,ApiKey,SenderId,EntityId,OtpTemplateId,SelfContNo,IsActive,KotCancelOtpEnabled) VALUES ('Bill','k','s','e','t','9999999999','ACTIVE',1)");
            // The OTP is read from a messages.jsonl file in SMS_DIR, or in /tmp/tableflow-sms when
            // that variable is unset.
            string sms = System.IO.Path.Combine(Environment.GetEnvironmentVariable("SMS_DIR") ?? "/tmp/tableflow-sms", "messages.jsonl");
            var f = OpenForm();
            try
            {
                Kot(f, table, item, 2);
                F<TextBox>(f, "txtTableNo").Text = table;
                AddKotRow(f, item, 1);
                Dialogs.Run(() => F<Button>(f, "btnCancelKot").PerformClick(), Once<KotCancelOtpPopup>(d =>
                {
                    // Takes the newest line of that file, expected to be the SMS this cancel just
                    // sent.
                    string last = System.IO.File.ReadAllLines(sms).Last();
                    // Copies the digits after "OTP is " into the popup's first text box. If
                    // nothing matches, the box gets "" and the code is wrong.
                    d.Controls.OfType<TextBox>().First().Text = System.Text.RegularExpressions.Regex.Match(last, @"OTP is (\d+)").Groups[1].Value;
                    d.Controls.OfType<Button>().First(x => x.Text == "Verify OTP").PerformClick();
                }));
                Assert.Equal(1, Num("SELECT SUM(Qty) FROM KotDtls WHERE TableNo=@p0 AND Reason='R'", table));
                // Of the 3 plates on the bill, 1 is cancelled, leaving 2 × 50 = 100 minus the
                // cancelled 50, so 50 remains.
                Assert.Equal(50, Num("SELECT Finalbillamt FROM Bill WHERE TableNo=@p0 AND IsPaid=0", table));
            }
            finally
            {
                Scalar("UPDATE SMSConfig SET KotCancelOtpEnabled=0 WHERE FormName='Bill'");
                f.Close();
            }
        }

        [Fact]
        public void ChangingTheUnitOfAFoodItemTakesThatUnitsOnlyRate()
        {
            var (_, item) = NewTableAndItem();
            object goods = Scalar("SELECT GoodsCode FROM ProductDtls WHERE Itemname=@p0", item);
            // Adds a unit named '2' with the next UnitCode only when none exists. MIN below picks
            // one code if several already exist.
            Scalar("IF NOT EXISTS (SELECT 1 FROM UnitMaster WHERE UnitName='2') INSERT INTO UnitMaster (UnitCode,UnitName,UnitDesc) SELECT MAX(UnitCode)+1,'2','HALF' FROM UnitMaster");
            object unit2 = Scalar("SELECT MIN(UnitCode) FROM UnitMaster WHERE UnitName='2'");
            // Unit 1 is the default at 50 and the second unit costs 80, so a rate of 80 can only
            // come from the chosen unit's row.
            Scalar("INSERT INTO RateMaster (GoodsCode,UnitCode,Rate,DefaultUom) VALUES (@p0,1,50,1)", goods);
            Scalar("INSERT INTO RateMaster (GoodsCode,UnitCode,Rate,DefaultUom) VALUES (@p0,@p1,80,0)", goods, unit2);
            var f = OpenForm();
            try
            {
                var g = F<DataGridView>(f, "dgvKot");
                int i = g.Rows.Add();
                // The item is entered before the unit. Each cell is made current and its
                // cell-leave handler is run, as leaving the cell by hand would.
                foreach (var (col, value) in new[] { ("ItemName", item), ("UOM", "2") })
                {
                    g.CurrentCell = g.Rows[i].Cells[col];
                    g.Rows[i].Cells[col].Value = value;
                    Call(f, "dgvKot_CellLeave", g, new DataGridViewCellEventArgs(g.Columns[col].Index, i));
                }
                // The unit's own rate of 80 replaces the default 50, in both the rate and the
                // amount.
                Assert.Equal(80, Convert.ToDouble(g.Rows[i].Cells["mrp"].Value));
                Assert.Equal(80, Convert.ToDouble(g.Rows[i].Cells["Taxableamt"].Value));
            }
            finally { f.Close(); }
        }

        [Fact]
        public void ClearingTheDiscountOnTheFpnPathRestoresTheFinalAmount()
        {
            TestDb.Ensure();
            var f = OpenForm();
            try
            {
                // Sets the private FPN flag so the discount is worked out on that path.
                typeof(BillGeneration).GetField("btnFPNLastClicked", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(f, "Yes");
                F<Label>(f, "lblSubTotalBill").Text = "100";
                // Setting Text fires the box's change handler at once: 100 − 20 = 80.
                F<TextBox>(f, "txtcashdiscount").Text = "20";
                Assert.Equal("80", F<Label>(f, "lblFinalamt").Text);
                F<TextBox>(f, "txtcashdiscount").Text = "";
                // Clearing the box puts "0" back into it, and the final amount returns to the 100
                // subtotal.
                Assert.Equal("0", F<TextBox>(f, "txtcashdiscount").Text);
                Assert.Equal("100", F<Label>(f, "lblFinalamt").Text);
            }
            finally { f.Close(); }
        }

        [Fact]
        public void TableTransferOfAPaidBillLeavesItsKotsOnTheTable()
        {
            var (from, item) = NewTableAndItem();
            var (to, _) = NewTableAndItem();
            var f = OpenForm();
            try
            {
                Kot(f, from, item, 2);
                F<TextBox>(f, "txtTableNo").Text = from;
                // The bill is saved, so it is paid, before the transfer dialog is opened against
                // it.
                F<Button>(f, "btnSave").PerformClick();
            }
            finally { f.Close(); }
            // billno is set in the initializer, before the dialog is opened, to the paid bill's
            // Billid.
            var d = new TableTransfer { billno = Convert.ToString(Scalar("SELECT Billid FROM Bill WHERE TableNo=@p0 AND IsPaid=1", from)) };
            try
            {
                d.txtOldTable.Text = from;
                FormDriver.Open(d);
                F<ComboBox>(d, "ddltable").Text = to;
                Dialogs.Run(() => F<Button>(d, "btnTransfer").PerformClick());
                // A paid bill's 2 KOT plates stay on the old table, and none are moved to the new
                // one.
                Assert.Equal(2, Num("SELECT SUM(Qty) FROM KotDtls WHERE TableNo=@p0", from));
                Assert.Equal(0, Num("SELECT COUNT(*) FROM KotDtls WHERE TableNo=@p0", to));
            }
            finally { d.Close(); }
        }

        [Fact]
        public void TransferKotIsRefusedWhenAnItemIsNotOnTheBill()
        {
            var (from, item) = NewTableAndItem();
            var (to, other) = NewTableAndItem();
            var f = OpenForm();
            try
            {
                Kot(f, from, item, 3);
                F<TextBox>(f, "txtTableNo").Text = from;
                AddKotRow(f, item, 1);
                // other is the second table's item, which has no KOT on the source table's bill.
                AddKotRow(f, other, 1);
                F<ComboBox>(f, "ddltable").Text = to;
                var texts = Dialogs.Run(() => F<Button>(f, "btnTransferKot").PerformClick());
                // The refusal message starts with "Kot Transfer".
                Assert.Contains(texts, t => t.StartsWith("Kot Transfer"));
                Assert.Equal(0, Num("SELECT COUNT(*) FROM KotDtls WHERE TableNo=@p0", to));
                // Nothing is moved and nothing is marked 'R', not even the row whose item is on
                // the bill.
                Assert.Equal(0, Num("SELECT COUNT(*) FROM KotDtls WHERE TableNo=@p0 AND Reason='R'", from));
            }
            finally { f.Close(); }
        }

        [Fact]
        public void ItemAutocompleteSkipsProductsWithoutBarcodeOrShortName()
        {
            var (_, item) = NewTableAndItem();
            string code = Convert.ToString(Scalar("SELECT ItemCode FROM ProductDtls WHERE Itemname=@p0", item));
            var f = OpenForm();
            try
            {
                var names = new AutoCompleteStringCollection();
                var codes = new AutoCompleteStringCollection();
                var texts = Dialogs.Run(() =>
                {
                    // Both fill routines are called with a null second argument. Dialogs.Run
                    // collects any message they raise, and none is expected.
                    f.addItems(names, null, "itemname");
                    f.addItemsCode(codes, null, "ItemCode");
                });
                Assert.Empty(texts);
                // The newly made item and its code both appear in the suggestion lists.
                Assert.Contains(item, names.Cast<string>());
                Assert.Contains(code, codes.Cast<string>());
            }
            finally { f.Close(); }
        }

        [Fact]
        public void DailyItemReportPrintsTheSubtotalOfAGroupSplitOverPagesInAnyDateFormat()
        {
            TestDb.Ensure();
            int n = ++seq;
            string group = "G" + n, cat = "RC" + n;
            // A new product group holds 30 products in one fresh category, each sold once today at
            // 50.
            Scalar("INSERT INTO ProGroupMaster (ProGroupName,Flag) VALUES (@p0,'A')", group);
            object gid = Scalar("SELECT ProGroupId FROM ProGroupMaster WHERE ProGroupName=@p0", group);
            for (int i = 0; i < 30; i++)
            {
                Scalar("INSERT INTO ProductDtls (GoodsCode,ItemCode,Itemname,CatagoryName,UnitCode,CounterRate,ProGroupId,Flag) SELECT ISNULL(MAX(GoodsCode),0)+1,@p0,@p1,@p2,1,50,@p3,'A' FROM ProductDtls", "RP" + n + "_" + i, "RPT " + n + " " + i, cat, gid);
                // Billid −1 and BillNo 0 put these lines on no real bill. They only feed the daily
                // item report.
                Scalar("INSERT INTO BillDtls (Billid,BillNo,Itemname,Qty,UOM,PricePerUnit,Total,Billdate,Flag,PaymentMode) VALUES (-1,0,@p0,1,'1',50,50,@p1,'A','Cash')", "RPT " + n + " " + i, DateTime.Today);
            }
            var f = OpenForm();
            var culture = System.Threading.Thread.CurrentThread.CurrentCulture;
            try
            {
                // 30 rows of the group over pages of about 14 rows: its subtotal (category name in
                // bold) still prints after its last row.
                Assert.True(Shows(PrintPages(f, "printDocument1_PrintPage", 300), cat, F<Font>(f, "font10B")));
                // The same on machines that write dates month first or in the Buddhist era.
                foreach (string name in new[] { "en-US", "th-TH" })
                {
                    // The same run under en-US and th-TH. The original culture is set back after
                    // the loop and again in finally, in case an assertion throws first.
                    System.Threading.Thread.CurrentThread.CurrentCulture = new CultureInfo(name);
                    Assert.True(Shows(PrintPages(f, "printDocument1_PrintPage", 300), cat, F<Font>(f, "font10B")));
                }
                System.Threading.Thread.CurrentThread.CurrentCulture = culture;
                // The category count of a past day holds only that day's bills.
                Scalar("INSERT INTO BillDtls (Billid,BillNo,Itemname,Qty,UOM,PricePerUnit,Total,Billdate,Flag,PaymentMode) VALUES (-1,0,@p0,1,'1',50,70,@p1,'A','Cash')", "RPT " + n + " 0", DateTime.Today.AddDays(-1));
                Call(f, "CountCategoryName", DateTime.Today.AddDays(-1), DateTime.Today.AddDays(-1));
                // Counting only yesterday gives a TOTAL of 70 for the category, not 70 plus
                // today's 30 × 50.
                Assert.Equal(70d, Convert.ToDouble(F<DataTable>(f, "dtCatName").Select("CatagoryName='" + cat + "'")[0]["TOTAL"]));
            }
            finally { System.Threading.Thread.CurrentThread.CurrentCulture = culture; f.Close(); }
        }

        [Fact]
        public void CategoryWiseBillOverTwoPagesStaysOnThePaperAndTotalsTheWholeCategory()
        {
            var (table, item) = NewTableAndItem();
            // A short category name, so its subtotal line's name stays clear of the quantity.
            Scalar("UPDATE ProductDtls SET CatagoryName='X' WHERE Itemname=@p0", item);
            var f = OpenForm();
            try
            {
                // Sets the private print settings directly: category-wise layout, item font 12 and
                // an empty bill printer name.
                foreach (var v in new[] { ("BillPrintFormat", "CATEGORY WISE"), ("BillItemFont", "12"), ("PrinterForBill", "") })
                    typeof(BillGeneration).GetField(v.Item1, BindingFlags.NonPublic | BindingFlags.Instance).SetValue(f, v.Item2);
                var g = F<DataGridView>(f, "dgvbilldtls");
                for (int i = 0; i < 40; i++)
                    g.Rows.Add();
                // "BG ITEM " is eight characters long, so Substring(8) returns the counter, and
                // "BG" plus it rebuilds the item's code.
                foreach (DataGridViewRow r in g.Rows.Cast<DataGridViewRow>().Where(r => !r.IsNewRow))
                    foreach (var c in new[] { ("dgvbilldtlsItemCode", "BG" + item.Substring(8)), ("dgvbilldtlsItemName", item), ("dgvbilldtlsUom", "1"), ("UomDescBill", ""), ("dgvbilldtlsRate", "10"), ("dgvbilldtlsQty", "1"), ("dgvbilldtlsSubTotal", "10"), ("CatName", "X") })
                        r.Cells[c.Item1].Value = c.Item2;
                // The margin foot is at 1000 on paper 1100 high.
                var pages = PrintPages(f, "DVPrintDocument_PrintPage", 1000);
                // Rows of 30 at font 12 break the page at the bottom margin: nothing past the paper.
                Assert.True(pages.Count > 1);
                // Every second pixel from the paper's foot at 1100 to the sheet's bottom must be
                // white, so no row was drawn past the paper.
                foreach (var p in pages)
                    for (int y = 1100; y < p.Height; y += 2) for (int x = 0; x < p.Width; x += 2) Assert.False(Dark(p.GetPixel(x, y)));
                // The category's subtotal, after its last row, counts the rows of both pages.
                Assert.True(Shows(pages, "Qty : 40", F<Font>(f, "font10B")));
                Assert.True(Shows(pages, "Total : 400", F<Font>(f, "font10B")));
            }
            finally { f.Close(); }
        }
    }
}
