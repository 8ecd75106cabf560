/*
 * Exercises the sign-in, admin-permission, user, menu-access, menu and pending-bill forms. Each
 * form is shown, its private controls are set through reflection, and its private button handlers
 * are invoked. Results are read back with parameterised SQL or from the static session values on
 * DataAccessClass, CommonUtility and AdminPermission. Showing forms and running handlers go
 * through Run, which wraps Dialogs.Run and then pumps pending messages. All tests share the
 * database and admin session from TestDb.Ensure, so tests that change static values put them back.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DataAccessLayer;
using Xunit;

namespace HotelAndBar_V1.Tests
{
    /// <summary>
    /// Login, AdminPermission, UserMaster, UserAccess, FunctionMaster and ListOfPendingBill,
    /// each driven as the program drives it: the form is shown, its controls filled and its
    /// button handler run; the outcome is read from the database or the session state.
    /// </summary>
    public class UserFormsTests
    {
        /// <summary>
        /// xUnit builds a new instance for every test, so Ensure is called before each one.
        /// Wrapping it in Run closes any message box it opens.
        /// </summary>
        public UserFormsTests()
        {
            Run(TestDb.Ensure);
        }

        [Fact]
        public void LoginWithRightPasswordSetsTheSession()
        {
            string name = Unique("login");
            int userId = AddUser(name, "Pa55word", "User");
            // The admin session from Ensure is saved so the finally block can restore it after
            // this test signs in as another user.
            string savedUser = DataAccessClass._UserId;
            string savedYear = DataAccessClass._FYearId;
            try
            {
                using (Login frm = new Login())
                {
                    Run(() => frm.Show());
                    Field<TextBox>(frm, "txtUserName").Text = name;
                    Field<TextBox>(frm, "txtPassword").Text = "Pa55word";
                    Click(frm, "btnLogin_Click");

                    Assert.Equal(DialogResult.OK, frm.DialogResult);
                    Assert.Equal(userId.ToString(), DataAccessClass._UserId);
                    Assert.Equal(userId, CommonUtility.UId);
                    DataTable year = Query("select FYearId,StartDate,EndDate from FinancialYear where IsActive=1");
                    // The financial year is compared through a DataAccessClass instance's FYearId
                    // against the row with IsActive=1.
                    Assert.Equal(year.Rows[0]["FYearId"].ToString(), new DataAccessClass().FYearId);
                    Assert.Equal(Convert.ToDateTime(year.Rows[0]["StartDate"]), DataAccessClass._startdt);
                    Assert.Equal(Convert.ToDateTime(year.Rows[0]["EndDate"]), DataAccessClass._enddt);
                    Assert.Equal("True", DataAccessClass._IsActive);
                    Assert.Equal(Convert.ToString(Query("select top 1 CName from CompanyDtls").Rows[0][0]), DataAccessClass._CName);
                }
            }
            finally
            {
                // Restoring the session keeps later tests running as the admin. A saved user id
                // that is not numeric resets UId to 0.
                DataAccessClass._UserId = savedUser;
                DataAccessClass._FYearId = savedYear;
                int uid;
                CommonUtility.UId = int.TryParse(savedUser, out uid) ? uid : 0;
            }
        }

        [Fact]
        public void LoginWithWrongPasswordIsRefused()
        {
            string name = Unique("login");
            AddUser(name, "Pa55word", "User");
            string savedUser = DataAccessClass._UserId;
            using (Login frm = new Login())
            {
                Run(() => frm.Show());
                Field<TextBox>(frm, "txtUserName").Text = name;
                // The password differs from the stored one only in case, so the refusal needs a
                // case-sensitive comparison.
                Field<TextBox>(frm, "txtPassword").Text = "pa55word";
                Click(frm, "btnLogin_Click");

                // A refused login leaves the form open and the saved session user unchanged.
                Assert.NotEqual(DialogResult.OK, frm.DialogResult);
                Assert.True(frm.Visible);
                Assert.Equal(savedUser, DataAccessClass._UserId);
            }
        }

        [Fact]
        public void AdminPermissionIsGrantedOnlyForAnAdminPassword()
        {
            string adminPwd = Unique("adm");
            string userPwd = Unique("usr");
            // Each user gets its own unique password, so the password alone decides which user
            // type the form matches.
            AddUser(Unique("admin"), adminPwd, "Admin");
            AddUser(Unique("user"), userPwd, "User");

            // Permission is static, so it is set to "No" first; otherwise a value left by earlier
            // code could pass the first assert.
            AdminPermission.Permission = "No";
            using (AdminPermission frm = new AdminPermission("UserMaster"))
            {
                Run(() => frm.Show());
                Field<TextBox>(frm, "txtPassword").Text = userPwd;
                // A valid password belonging to a "User" account must leave Permission at "No".
                Click(frm, "btnOk_Click");
                Assert.Equal("No", AdminPermission.Permission);

                Field<TextBox>(frm, "txtPassword").Text = adminPwd;
                Click(frm, "btnOk_Click");
                Assert.Equal("Yes", AdminPermission.Permission);
                Assert.Equal(DialogResult.OK, frm.DialogResult);
            }
            // Reset so that later code does not inherit the granted permission.
            AdminPermission.Permission = "No";
        }

        [Fact]
        public void UserMasterAddsAUserAndRefusesTheSameNameTwice()
        {
            string name = Unique("waiter");
            using (UserMaster frm = new UserMaster())
            {
                Run(() => frm.Show());
                // The same name is saved twice with passwords pw0 and pw1.
                for (int i = 0; i < 2; i++)
                {
                    Field<TextBox>(frm, "txtUserName").Text = name;
                    Field<TextBox>(frm, "txtPassword").Text = "pw" + i;
                    Field<ComboBox>(frm, "cbUserType").Text = "User";
                    Click(frm, "btnadd_Click");
                }
            }
            DataTable dt = Query("select Password,UserType from UserMaster where UserName=@p0", name);
            Assert.Equal(1, dt.Rows.Count);
            // pw0 surviving shows the second save was refused rather than overwriting the first
            // user.
            Assert.Equal("pw0", dt.Rows[0]["Password"].ToString());
            Assert.Equal("User", dt.Rows[0]["UserType"].ToString());
        }

        [Fact]
        public void UserAccessGrantIsReadBackAsMainFormReadsIt()
        {
            string name = Unique("cashier");
            int userId = AddUser(name, "pw", "User");
            string parent = Unique("MENU");
            string child = Unique("ITEM");
            // The new Menuid is max(Menuid)+1, computed inside the insert. Parentid 0 makes it a
            // top-level menu.
            Execute("insert into MenuMaster(Menuid,ManuName,Parentid,Formname) select max(Menuid)+1,@p0,0,'' from MenuMaster", parent);
            int parentId = Convert.ToInt32(Query("select Menuid from MenuMaster where ManuName=@p0", parent).Rows[0][0]);
            // The child goes under the parent just inserted, pointing at the BillCounterMaster
            // form.
            Execute("insert into MenuMaster(Menuid,ManuName,Parentid,Formname) select max(Menuid)+1,@p0,@p1,'BillCounterMaster' from MenuMaster", child, parentId);

            using (UserAccess frm = new UserAccess())
            {
                Run(() => frm.Show());
                ComboBox users = Field<ComboBox>(frm, "cbUser");
                // FindIndex returns -1 when the user is not listed, and that index leaves no user
                // selected.
                users.SelectedIndex = users.Items.Cast<DataRowView>().ToList().FindIndex(r => r["UserName"].ToString() == name);
                DataGridView grid = Field<DataGridView>(frm, "dgvUserAccess");
                // Single throws unless exactly one grid row carries the child's menu name.
                DataGridViewRow row = grid.Rows.Cast<DataGridViewRow>().Single(r => Convert.ToString(r.Cells["MenuName"].Value) == child);
                // Only the child is ticked, yet the top-level query below expects the parent as
                // well. The save must therefore also grant the parent of a ticked item.
                row.Cells["ACCESS"].Value = true;
                Click(frm, "btnSave_Click");
            }

            // The queries MainForm.mainmenu and SubMenu run for the signed-in user.
            DataTable top = Query("Select MM.* from UserAccess UA inner join UserMaster UM on UM.Userid=UA.Userid Inner Join MenuMaster MM on MM.Menuid =UA.Menuid where UA.Userid='" + userId + "' And Parentid='0' AND access='Yes' ");
            Assert.Equal(new[] { parent }, top.Rows.Cast<DataRow>().Select(r => r["ManuName"].ToString()).ToArray());
            DataTable sub = Query("Select MM.* from UserAccess UA inner join UserMaster UM on UM.Userid=UA.Userid Inner Join MenuMaster MM on MM.Menuid =UA.Menuid where UA.Userid='" + userId + "' And Parentid=N'" + parentId + "' AND access='Yes' ");
            Assert.Equal(new[] { child }, sub.Rows.Cast<DataRow>().Select(r => r["ManuName"].ToString()).ToArray());
        }

        [Fact]
        public void FunctionMasterAddsAMenuRow()
        {
            string menu = Unique("REPORTS");
            using (FunctionMaster frm = new FunctionMaster())
            {
                Run(() => frm.Show());
                Field<TextBox>(frm, "txtMenuName").Text = menu;
                Field<TextBox>(frm, "txtFormName").Text = "BillCounterMaster";
                // The first parent entry is expected to store Parentid 0, as the assert below
                // checks.
                Field<ComboBox>(frm, "cbParent").SelectedIndex = 0;
                Click(frm, "btnadd_Click");
            }
            DataTable dt = Query("select Parentid,Formname from MenuMaster where ManuName=@p0", menu);
            Assert.Equal(1, dt.Rows.Count);
            Assert.Equal("0", dt.Rows[0]["Parentid"].ToString());
            Assert.Equal("BillCounterMaster", dt.Rows[0]["Formname"].ToString());
        }

        [Fact]
        public void ListOfPendingBillListsAnUnpaidBillAndNotAPaidOne()
        {
            // unpaid falls in 900000–949998 and paid = unpaid + 50000 in 950000–999998, so the two
            // ids never collide.
            int unpaid = 900000 + new Random().Next(0, 49999);
            int paid = unpaid + 50000;
            // The date is written as dd/MM/yyyy to match CONVERT style 103 in the insert.
            string day = DateTime.Now.AddDays(-3).ToString("dd/MM/yyyy");
            string insert = "insert into Bill(Billid,TableNo,Billdate,Time,Finalbillamt,Billdue,Billpaid,IsPaid,WaitForPayment,Flag,FYearId,UserId)" +
                            "values(@p0,'T9',CONVERT(DATETIME,@p1,103),'10:00 PM',250,250,0,@p2,1,'A',1,1)";
            // The two bills differ only in id and IsPaid: 0 for the bill that must be listed, 1
            // for the one that must not.
            Execute(insert, unpaid, day, 0);
            Execute(insert, paid, day, 1);

            using (ListOfPendingBill frm = new ListOfPendingBill())
            {
                Run(() => frm.Show());
                // Checking "all dates" must show bills from any date, including one dated three
                // days ago.
                Field<CheckBox>(frm, "chkAllDates").Checked = true;
                DataGridView grid = Field<DataGridView>(frm, "dgvPendingBill");
                string[] bills = grid.Rows.Cast<DataGridViewRow>().Select(r => Convert.ToString(r.Cells["Billid"].Value)).ToArray();
                Assert.Contains(unpaid.ToString(), bills);
                Assert.DoesNotContain(paid.ToString(), bills);
            }
        }

        // ---- the test's own plumbing ----

        static string Unique(string prefix)
        {
            // The first 8 of the Guid's 32 hex digits keep names short while making clashes
            // unlikely.
            return prefix + Guid.NewGuid().ToString("N").Substring(0, 8);
        }

        static int AddUser(string name, string password, string type)
        {
            Execute("insert into UserMaster(UserName,Password,UserType)values(@p0,@p1,@p2)", name, password, type);
            return Convert.ToInt32(Query("select UserId from UserMaster where UserName=@p0", name).Rows[0][0]);
        }

        static T Field<T>(Form frm, string field) where T : class
        {
            // A misspelled field name makes GetField return null, so the call fails with a
            // NullReferenceException.
            return (T)frm.GetType().GetField(field, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(frm);
        }

        /// <summary>
        /// Runs a button handler; message boxes it opens are closed as they appear, so the
        /// handler returns as it would after the user pressed OK.
        /// </summary>
        static void Click(Form frm, string handler)
        {
            // The form itself is passed as the sender, with EventArgs.Empty as the event data.
            Run(() => frm.GetType().GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(frm, new object[] { frm, EventArgs.Empty }));
        }

        /// <summary>
        /// Runs the action; message boxes it opens are closed as they appear, so it returns as it
        /// would after the user pressed OK.
        /// </summary>
        static void Run(Action action)
        {
            // DoEvents runs inside Dialogs.Run, so message boxes raised by queued messages are
            // also closed.
            Dialogs.Run(() => { action(); Application.DoEvents(); });
        }

        static SqlCommand Command(SqlConnection con, string sql, object[] values)
        {
            SqlCommand cmd = new SqlCommand(sql, con);
            // Values are bound by position as @p0, @p1, …, so the SQL must use those names in the
            // same order.
            for (int i = 0; i < values.Length; i++)
                cmd.Parameters.AddWithValue("@p" + i, values[i]);
            return cmd;
        }

        static DataTable Query(string sql, params object[] values)
        {
            DataTable dt = new DataTable();
            // CommonUtility.sDecrpt is used as the connection string, the same one the program's
            // forms read.
            using (SqlConnection con = new SqlConnection(CommonUtility.sDecrpt))
            using (SqlDataAdapter da = new SqlDataAdapter(Command(con, sql, values)))
                da.Fill(dt);
            return dt;
        }

        static void Execute(string sql, params object[] values)
        {
            using (SqlConnection con = new SqlConnection(CommonUtility.sDecrpt))
            {
                // ExecuteNonQuery needs an open connection, so Execute opens it before running the
                // command.
                con.Open();
                Command(con, sql, values).ExecuteNonQuery();
            }
        }
    }
}
