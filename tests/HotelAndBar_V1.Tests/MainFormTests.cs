using System;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DataAccessLayer;
using Xunit;

namespace HotelAndBar_V1.Tests
{
    /// <summary>
    /// The main window as Program starts it after Login: the menu built from MenuMaster/UserAccess
    /// for the signed-in user, a menu row opening its form, and LOGOUT closing through the backup.
    /// </summary>
    public class MainFormTests
    {
        public MainFormTests()
        {
            TestDb.Ensure();
        }

        [Fact]
        public void AUserSeesOnlyTheMenuRowsGrantedToHim()
        {
            string name = "menu" + Guid.NewGuid().ToString("N").Substring(0, 8);
            ParamQuery.InsertUpdateDeleteData("insert into UserMaster(UserName,Password,UserType)values(@n,'pw','User')", new SqlParameter("@n", name));
            string userId = Convert.ToString(ParamQuery.GetDataTable("select UserId from UserMaster where UserName=@n", new SqlParameter("@n", name)).Rows[0][0]);
            // MASTER and one of its rows (PRODUCT GROUP); the rest of the seed is not granted.
            ParamQuery.InsertUpdateDeleteData("insert into UserAccess(UserId,Menuid,Access)values(@u,1,'Yes') insert into UserAccess(UserId,Menuid,Access)values(@u,12,'Yes') insert into UserAccess(UserId,Menuid,Access)values(@u,2,'No')", new SqlParameter("@u", userId));

            string saved = DataAccessClass._UserId;
            DataAccessClass._UserId = userId;
            try
            {
                MainForm main = Open();
                ToolStripItem[] top = main.MainMenuStrip.Items.Cast<ToolStripItem>().ToArray();
                var menuNames = ParamQuery.GetDataTable("select ManuName from MenuMaster").Rows.Cast<System.Data.DataRow>().Select(r => r[0].ToString()).ToList();
                Assert.Equal(new[] { "MASTER" }, top.Select(i => i.Text).Where(menuNames.Contains).ToArray());
                Assert.Equal(new[] { "PRODUCT GROUP" }, ((ToolStripMenuItem)top[0]).DropDownItems.Cast<ToolStripItem>().Select(i => i.Text).ToArray());
                Close(main);
            }
            finally
            {
                DataAccessClass._UserId = saved;
            }
        }

        // ChildClick finds a menu row's form among the types of Application.ExecutablePath, which
        // under the test host is testhost.exe, so the MDI opening is taken through F3 (the same
        // MdiParent/Show as ChildClick); the menu rows themselves were opened by use.
        [Fact]
        public void F3OpensProductAsMdiChild()
        {
            MainForm main = Open();
            Message msg = new Message();
            Dialogs.Run(() => typeof(MainForm).GetMethod("ProcessCmdKey", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(main, new object[] { msg, Keys.F3 }));
            Form child = Assert.Single(main.MdiChildren);
            Assert.IsType<Product>(child);
            Assert.True(child.Visible);
            Close(main);
        }

        [Fact]
        public void LogoutAsksThenBacksUpBeforeClosing()
        {
            string folder = new DatabaseBackupService().LoadSettings().BackupFolder;
            string[] before = Directory.GetFiles(folder, "*.tfbackup.zip");
            using (MainForm main = Open())
            {
                var shown = Dialogs.Run(() => Item(main, "EXIT", "LOGOUT").PerformClick(), yes: true);
                Assert.Contains("Are you sure you want to close?", shown);
                Assert.False(main.Visible);
            }
            Assert.Single(Directory.GetFiles(folder, "*.tfbackup.zip").Except(before));
        }

        // BAR STOCK VISUALIZER: a search rebuilds the bottles and frees the old ones; a new level
        // repaints the panel that draws the bottle.
        [Fact]
        public void BarStockSearchFreesTheOldBottlesAndANewLevelRepaintsTheBottle()
        {
            string name = "Rum " + FormDriver.Tag();
            FormDriver.Exec("INSERT INTO ProductDtls (GoodsCode, ItemCode, Itemname, CatagoryName, Stock, Flag) VALUES ((SELECT ISNULL(MAX(GoodsCode),0)+1 FROM ProductDtls), @n, @n, 'Bar', 2.5, 'A')", "@n", name);
            FormDriver.Exec("INSERT INTO RateMaster (GoodsCode, UnitCode, Rate, StockML) VALUES ((SELECT GoodsCode FROM ProductDtls WHERE ItemCode=@n), 1, 100, 750)", "@n", name);
            BarStockVisualizer form = FormDriver.Open(new BarStockVisualizer());
            try
            {
                FlowLayoutPanel flow = FormDriver.F<FlowLayoutPanel>(form, "flowLayout");
                BottleVisualizer bottle = flow.Controls.OfType<BottleVisualizer>().Single(b => b.ItemName == name);
                Assert.Equal(50f, bottle.FillPercentage);
                Panel drawn = FormDriver.F<Panel>(bottle, "pnlBottleArea");
                bool repainted = false;
                drawn.Invalidated += (s, e) => repainted = true;
                bottle.FillPercentage = 80f;
                Assert.True(repainted);

                FormDriver.F<TextBox>(form, "txtSearch").Text = name;
                Assert.True(bottle.IsDisposed);
                Assert.Equal(name, flow.Controls.OfType<BottleVisualizer>().Single().ItemName);
            }
            finally
            {
                form.Close();
                FormDriver.Exec("DELETE FROM RateMaster WHERE GoodsCode=(SELECT GoodsCode FROM ProductDtls WHERE ItemCode=@n); DELETE FROM ProductDtls WHERE ItemCode=@n", "@n", name);
            }
        }

        // Each load carries every active product's stock into the business day once: loading again
        // the same day adds no StockDayClosing row, before the day's end time (business day
        // yesterday) and on a machine whose culture writes dates its own way (Thai: Buddhist years).
        [Fact]
        public void LoadingTwiceClosesTheStockOfTheBusinessDayOnce()
        {
            string yearId = DataAccessClass._FYearId;
            FormDriver.Exec("UPDATE BillConfig SET SetBusinessTime=1, FromTime='23:59:59', ToTime='23:59:59' WHERE FyearID=@f", "@f", yearId);
            try
            {
                Assert.Equal(new[] { DateTime.Today.AddDays(-1) }, StockDaysAfterTwoLoads());
            }
            finally
            {
                FormDriver.Exec("UPDATE BillConfig SET SetBusinessTime=0, FromTime='00:00:00', ToTime='23:59:59' WHERE FyearID=@f", "@f", yearId);
            }

            System.Globalization.CultureInfo saved = System.Threading.Thread.CurrentThread.CurrentCulture;
            System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("th-TH");
            try
            {
                Assert.Equal(new[] { DateTime.Today }, StockDaysAfterTwoLoads());
            }
            finally
            {
                System.Threading.Thread.CurrentThread.CurrentCulture = saved;
            }
        }

        // A new active product, MainForm loaded twice: the days of its StockDayClosing rows.
        static DateTime[] StockDaysAfterTwoLoads()
        {
            string code = "SD" + FormDriver.Tag();
            FormDriver.Exec("INSERT INTO ProductDtls (GoodsCode, ItemCode, Itemname, Flag) VALUES ((SELECT ISNULL(MAX(GoodsCode),0)+1 FROM ProductDtls), @c, @c, 'A')", "@c", code);
            try
            {
                Close(Open());
                Close(Open());
                return FormDriver.Query("SELECT TransDt FROM StockDayClosing WHERE ItemCode=@c", "@c", code).Rows.Cast<System.Data.DataRow>().Select(r => Convert.ToDateTime(r[0])).ToArray();
            }
            finally
            {
                FormDriver.Exec("DELETE FROM StockDayClosing WHERE ItemCode=@c; DELETE FROM StockDayClosingCounter WHERE ItemCode=@c; DELETE FROM ProductDtls WHERE ItemCode=@c", "@c", code);
            }
        }

        static MainForm Open()
        {
            MainForm main = new MainForm();
            Dialogs.Run(() => { main.Show(); Application.DoEvents(); });
            return main;
        }

        static ToolStripMenuItem Item(MainForm main, string menu, string row)
        {
            ToolStripMenuItem top = main.MainMenuStrip.Items.OfType<ToolStripMenuItem>().First(i => i.Text == menu);
            return top.DropDownItems.OfType<ToolStripMenuItem>().First(i => i.Text == row);
        }

        // Answers No should the close question come, so no backup runs.
        static void Close(MainForm main)
        {
            Dialogs.Run(main.Dispose);
        }
    }
}
