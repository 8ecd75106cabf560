/*
 * Displays the ReportDocument handed to the constructor in a viewer that fills the maximized form
 * and draws it at once; the caller loads the report first.
 */
using System.Windows.Forms;
using CrystalDecisions.CrystalReports.Engine;

namespace HotelAndBar_V1
{
    /// <summary>
    /// Shows a loaded report (CreditDebitReport, PurchasePayment, DataAccessClass.Print).
    /// </summary>
    public partial class ReportViewer : Form
    {
        public ReportViewer(ReportDocument rd)
        {
            InitializeComponent();
            crystalReportViewer1.ReportSource = rd;
            crystalReportViewer1.RefreshReport();
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Caught here, before the viewer's own controls handle the key, so Escape closes the
            // window wherever focus is.
            if (keyData == Keys.Escape)
                this.Close();
            return base.ProcessCmdKey(ref msg, keyData);
        }
    }
}
