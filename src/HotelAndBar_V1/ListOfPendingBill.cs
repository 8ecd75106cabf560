/*
 * Lists the unpaid bills and totals their amounts and dues. On load the form reads the financial
 * year's BillConfig row, works out the business date and puts it in the date picker. DisplayData
 * then runs listQuery either for that one date or, when the all-dates box is ticked, for every
 * date. It rebuilds the grid and the three total labels from the result. Search and the all-dates
 * box both rerun DisplayData, and Back or Esc closes the form.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using DataAccessLayer;

namespace HotelAndBar_V1
{
    /// <summary>
    /// Bills not yet paid (Bill.IsPaid=0, Flag 'A'), opened from BillGeneration's pending-bill
    /// button: those of the business date, or of every date. Each row says whether the bill is
    /// still running or printed and waiting for payment (WaitForPayment=1).
    /// </summary>
    public partial class ListOfPendingBill : Form
    {
        DataAccessClass objdal = new DataAccessClass();
        CommonUtility objCU = new CommonUtility();
        DataTable dt = new DataTable();
        /// <summary>
        /// These hold the business-time settings from BillConfig. They stay null when the year has
        /// no BillConfig row, and are then passed to GetBusinessTime as null.
        /// </summary>
        string FYearId, SetBusinessTime, FromTime, ToTime;
        /// <summary>
        /// The query ends in a space so DisplayData can append "order by" or "AND ..." straight
        /// onto it, and both branches rely on that.
        /// </summary>
        const string listQuery = "select Billid,TableNo,Billdate,Time,WaiterName,Finalbillamt,Billdue,WaitForPayment from Bill where IsPaid=0 AND Flag='A' ";

        public ListOfPendingBill()
        {
            InitializeComponent();
        }

        private void ListOfPendingBill_Load(object sender, EventArgs e)
        {
            try
            {
                FYearId = objdal.FYearId;
                // The business date is worked out as BillGeneration does, from BillConfig's
                // business-time settings.
                DataTable dtConfig = ParamQuery.GetDataTable("select * from BillConfig where FyearID=@FYearId", new SqlParameter("@FYearId", FYearId ?? ""));
                if (dtConfig.Rows.Count > 0)
                {
                    SetBusinessTime = Convert.ToString(dtConfig.Rows[0]["SetBusinessTime"]);
                    FromTime = Convert.ToString(dtConfig.Rows[0]["FromTime"]);
                    ToTime = Convert.ToString(dtConfig.Rows[0]["ToTime"]);
                }
                // .Date drops the time of day, so the picker and the day-first filter string carry
                // only the day.
                dtpBillDate.Value = objdal.GetBusinessTime(SetBusinessTime, FromTime, ToTime).Date;
                DisplayData();
            }
            catch (Exception ex)
            {
                DataAccessClass.SendExcepToDB(ex);
                MessageBox.Show(ex.Message.ToString());
            }
        }

        private void DisplayData()
        {
            try
            {
                // The grid is unbound and filled row by row, so it must be emptied first.
                // Otherwise each Search or tick of the box would add the same bills again.
                dgvPendingBill.Rows.Clear();
                dgvPendingBill.Refresh();
                if (chkAllDates.Checked)
                {
                    this.dt = ParamQuery.GetDataTable(listQuery + "order by Billdate,Billid");
                }
                else
                {
                    // Bills are stored under the business date written day-first and read with
                    // style 103, so the chosen date goes the same way.
                    this.dt = ParamQuery.GetDataTable(listQuery + "AND Billdate=CONVERT(DATETIME,@Billdate,103) order by Billid",
                        new SqlParameter("@Billdate", dtpBillDate.Value.Date.ToString("dd/MM/yyyy")));
                }
                // i is the 1-based serial number shown in the first column, separate from Billid.
                int i = 1;
                double total = 0, due = 0;
                foreach (DataRow dr in this.dt.Rows)
                {
                    // WaitForPayment reads as "True" from a bit column or "1" from a numeric one.
                    // Anything else, null included, shows as RUNNING.
                    string status = Convert.ToString(dr["WaitForPayment"]) == "True" || Convert.ToString(dr["WaitForPayment"]) == "1" ? "WAITING FOR PAYMENT" : "RUNNING";
                    // A null Billdate leaves the date cell empty instead of throwing in
                    // Convert.ToDateTime.
                    string billDate = dr["Billdate"] == DBNull.Value ? "" : Convert.ToDateTime(dr["Billdate"]).ToString("dd/MM/yyyy");
                    dgvPendingBill.Rows.Add(i, dr["Billid"].ToString(), dr["TableNo"].ToString(), billDate, dr["Time"].ToString(), dr["WaiterName"].ToString(), dr["Finalbillamt"].ToString(), dr["Billdue"].ToString(), status);
                    double value;
                    // Values that fail to parse are skipped, such as null, which Convert.ToString
                    // turns into an empty string. For example, amounts of 120.5, null and 80.25
                    // sum to 200.75.
                    if (double.TryParse(Convert.ToString(dr["Finalbillamt"]), out value)) total += value;
                    if (double.TryParse(Convert.ToString(dr["Billdue"]), out value)) due += value;
                    i++;
                }
                lblTotalRecords.Text = this.dt.Rows.Count.ToString();
                // The totals are summed as doubles and rounded only for display, to two decimals.
                lblTotalAmt.Text = Math.Round(total, 2).ToString();
                lblTotalDue.Text = Math.Round(due, 2).ToString();
            }
            catch (Exception ex)
            {
                DataAccessClass.SendExcepToDB(ex);
                MessageBox.Show(ex.Message.ToString());
            }
        }

        private void btnSearch_Click(object sender, EventArgs e)
        {
            DisplayData();
        }

        private void chkAllDates_CheckedChanged(object sender, EventArgs e)
        {
            // The picker is disabled while all dates are shown, because DisplayData ignores it in
            // that branch.
            dtpBillDate.Enabled = !chkAllDates.Checked;
            DisplayData();
        }

        private void btnBack_Click(object sender, EventArgs e)
        {
            base.Close();
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Esc closes the form, and the key still goes on to the base handler, whose result is
            // returned.
            if (keyData == Keys.Escape)
            {
                base.Close();
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }
    }
}
