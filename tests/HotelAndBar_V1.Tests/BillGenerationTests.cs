using System;
using System.Data;
using System.Data.SqlClient;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace HotelAndBar_V1.Tests
{
    /// <summary>
    /// Table billing (F4): KOT, bill, bill number, KOT transfer and the OTP on KOT cancel, each
    /// through the form's own buttons against the test database.
    /// </summary>
    public class BillGenerationTests
    {
        static int seq = Environment.TickCount % 100000;

        static object Scalar(string sql, params object[] v)
        {
            using (var cn = new SqlConnection(CommonUtility.sDecrpt))
            using (var cmd = new SqlCommand(sql, cn))
            {
                for (int i = 0; i < v.Length; i++) cmd.Parameters.AddWithValue("@p" + i, v[i]);
                cn.Open();
                return cmd.ExecuteScalar();
            }
        }

        static double Num(string sql, params object[] v)
        {
            object o = Scalar(sql, v);
            return o == null || o is DBNull ? 0 : Convert.ToDouble(o);
        }

        static T F<T>(object o, string name) => (T)o.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(o);

        static void Call(object o, string name) => o.GetType().GetMethod(name, BindingFlags.NonPublic | BindingFlags.Instance, null, Type.EmptyTypes, null).Invoke(o, null);

        // A fresh table and a food item (rate 50) for one test.
        static (string table, string item) NewTableAndItem()
        {
            TestDb.Ensure();
            int n = ++seq;
            string table = "BT" + n, item = "BG ITEM " + n;
            Scalar("INSERT INTO TableDtls (TableNo,IsGst,GstRate) VALUES (@p0,'No',0)", table);
            Scalar("INSERT INTO ProductDtls (GoodsCode,ItemCode,Itemname,CatagoryName,UnitCode,CounterRate,Flag) VALUES (@p0,@p1,@p2,'Restaurant',1,50,'A')", 900000 + n, "BG" + n, item);
            return (table, item);
        }

        static BillGeneration OpenForm()
        {
            var f = new BillGeneration();
            f.Show();
            Application.DoEvents();
            return f;
        }

        static void AddKotRow(BillGeneration f, string item, double qty)
        {
            var g = F<DataGridView>(f, "dgvKot");
            int i = g.Rows.Add();
            g.Rows[i].Cells["SrNo"].Value = "X";
            g.Rows[i].Cells["ItemName"].Value = item;
            g.Rows[i].Cells["UOM"].Value = "1";
            g.Rows[i].Cells["uomDesc"].Value = "";
            g.Rows[i].Cells["Qty"].Value = qty;
            g.Rows[i].Cells["mrp"].Value = 50;
            g.Rows[i].Cells["Taxableamt"].Value = qty * 50;
            Call(f, "sumOfGridColumn");
        }

        static void Kot(BillGeneration f, string table, string item, double qty)
        {
            F<TextBox>(f, "txtTableNo").Text = table;
            AddKotRow(f, item, qty);
            F<Button>(f, "btnKotWithoutPrint").PerformClick();
        }

        [Fact]
        public void KotIsSavedForTheTableWithItsRunningBill()
        {
            var (table, item) = NewTableAndItem();
            var f = OpenForm();
            try
            {
                Kot(f, table, item, 2);
                Assert.Equal(2, Num("SELECT SUM(Qty) FROM KotDtls WHERE TableNo=@p0 AND ItemName=@p1 AND Reason='A' AND BillNo IS NULL", table, item));
                Assert.Equal(100, Num("SELECT Finalbillamt FROM Bill WHERE TableNo=@p0 AND IsPaid=0", table));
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
                F<Button>(f, "btnSave").PerformClick();
                Assert.Equal(1, Num("SELECT COUNT(*) FROM Bill WHERE TableNo=@p0 AND IsPaid=1 AND Flag='A' AND Finalbillamt=150 AND BillNo>0", table));
                Assert.Equal(3, Num("SELECT SUM(Qty) FROM BillDtls WHERE TableNo=@p0 AND Itemname=@p1 AND Total=150", table, item));
                Assert.Equal(0, Num("SELECT COUNT(*) FROM KotDtls WHERE TableNo=@p0 AND BillNo IS NULL", table));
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
                AddKotRow(f, item, 1);
                F<ComboBox>(f, "ddltable").Text = to;
                F<Button>(f, "btnTransferKot").PerformClick();
                Assert.Equal(1, Num("SELECT SUM(Qty) FROM KotDtls WHERE TableNo=@p0 AND ItemName=@p1 AND Reason='R'", from, item));
                Assert.Equal(1, Num("SELECT SUM(Qty) FROM KotDtls WHERE TableNo=@p0 AND ItemName=@p1 AND Reason='A'", to, item));
                Assert.Equal(100, Num("SELECT Finalbillamt FROM Bill WHERE TableNo=@p0 AND IsPaid=0", from));
                Assert.Equal(50, Num("SELECT Finalbillamt FROM Bill WHERE TableNo=@p0 AND IsPaid=0", to));
            }
            finally { f.Close(); }
        }

        [Fact]
        public void KotCancelIsRefusedWithoutTheRightOtp()
        {
            var (table, item) = NewTableAndItem();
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
                Assert.Equal(0, Num("SELECT COUNT(*) FROM KotDtls WHERE TableNo=@p0 AND Reason='R'", table));
                Assert.Equal(100, Num("SELECT Finalbillamt FROM Bill WHERE TableNo=@p0 AND IsPaid=0", table));
            }
            finally
            {
                closer.Dispose();
                Scalar("UPDATE SMSConfig SET KotCancelOtpEnabled=0 WHERE FormName='Bill'");
                f.Close();
            }
        }
    }
}
