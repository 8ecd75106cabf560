/*
 * Shows a borderless picker of enabled payment types, loaded from the PaymentType table when the
 * form opens. Changing the selection looks up that type's gst into the static PaymentTypeGst.
 * Pressing Enter copies the selected text to DataAccessClass.BillType, sets YesNoCancel true and
 * closes; Escape closes with it false. The "+" button opens the PaymentType form and reloads the
 * list whenever that dialog does not return OK.
 */
using DataAccessLayer;
using System;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace HotelAndBar_V1
{
    public partial class BillTypePopUp : Form
    {
        DataAccessClass objdal = new DataAccessClass();
        DataTable dtcombo = new DataTable();
        CommonUtility clsUti = new CommonUtility();
        /// <summary>
        /// The caller reads this after the popup closes; it becomes true only through Enter.
        /// </summary>
        public bool YesNoCancel = false;
        /// <summary>
        /// Static, so the value outlives this form and is shared by every instance.
        /// </summary>
        public static string PaymentTypeGst = "0";
        public BillTypePopUp()
        {
            InitializeComponent();
        }

        private void cbResone_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    DataAccessClass.BillType = cbBillType.Text;
                    YesNoCancel = true;
                    this.Close();
                }
                else if (e.KeyCode == Keys.Escape)
                {
                    YesNoCancel = false;
                    this.Close();
                }
            }
            catch (Exception ex)
            {
                DataAccessClass.SendExcepToDB(ex);
                MessageBox.Show(ex.Message);
            }
        }

        private void WaiterPopUp_Load(object sender, EventArgs e)
        {
            try
            {
                this.Location = new Point(450, 380);
                objdal.bindboBox(cbBillType, "PaymentType", "PaymentType", "PaymentType where Status='Enable'", false);
            }
            catch (Exception ex)
            {

            }
        }

        private void btnPopUp_Click(object sender, EventArgs e)
        {
            try
            { PaymentType frm = new PaymentType();
                DialogResult dr = frm.ShowDialog();
                if (!(dr == DialogResult.OK))
                {
                    objdal.bindboBox(cbBillType, "PaymentType", "PaymentType", "PaymentType where Status='Enable'", false);
                }
                // A form shown with ShowDialog is not disposed when it closes, so it is released
                // here.
                frm.Dispose();
            }
            catch (Exception ex)
            {

            }
        }

        private void cbBillType_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // Reset first so a type with no positive gst, or no row at all, leaves "0".
                PaymentTypeGst = "0";
                // Single quotes are doubled to keep the SQL literal intact, e.g. O'Hara becomes
                // O''Hara.
                string qry = "Select gst from PaymentType where Status='Enable' and gst>0 and PaymentType='" + cbBillType.Text.Replace("'", "''") + "'";
                string value= clsUti.getvalue(qry);
                if (!string.IsNullOrEmpty(value))
                {
                    PaymentTypeGst = value;
                }
            }
            catch (Exception ex)
            {
                DataAccessClass.SendExcepToDB(ex);
                MessageBox.Show(ex.Message);
            }
        }
    }
}
