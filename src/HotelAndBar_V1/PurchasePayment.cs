/*
 * Records payments made to a supplier, or advance returned by one, against the supplier's
 * purchases, opening balance and advance, and prints a receipt. Payment_Load reads the financial
 * year and user, fills the combos and picks a search mode; that mode decides what cbSearchParam
 * lists. btnSearch_Click loads a purchase or a supplier total into read-only boxes, and their
 * TextChanged handlers rerun due() and pay() to show the live figures. btnUpdateRecord_Click turns
 * those figures into SQL statements queued in objdal.dtTransaction, runs them in one call, and
 * prints from a DataSet. StoreId, FYearId, UserId and PurId are shared fields, so Load must run
 * before Search and Search before Update.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using HotelAndBar_V1;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Windows.Forms;
namespace HotelAndBar_V1
{
    public partial class PurchasePayment : System.Windows.Forms.Form
    {
        /// <summary>
        /// Besides running queries, this object holds the two tables this form fills:
        /// dtTransaction, the list of SQL statements for an update, and dtTransactionForDataSet,
        /// pairs of table name and query used to build the receipt DataSet.
        /// </summary>
        DataAccessLayer.DataAccessClass objdal = new DataAccessLayer.DataAccessClass();
        CommonUtility objCU = new CommonUtility();
        /// <summary>
        /// Holds the last search result; btnSearch_Click replaces it with whatever GetDataTable
        /// returns, while Payment_Load and btndupbill_Click use local tables of the same name
        /// instead.
        /// </summary>
        DataTable dt = new DataTable();
        DataTable dt2 = new DataTable();
        /// <summary>
        /// Report reused by the duplicate-bill button; each click loads the report file into this
        /// same instance again before binding new data.
        /// </summary>
        ReportDocument rd = new ReportDocument();
        /// <summary>
        /// Set only in the search fallback for a supplier with no purchases: "1" when a
        /// supplierOpening row was found, "0" otherwise. It is assigned on both paths before it is
        /// read, so a value left over from an earlier search has no effect.
        /// </summary>
        string flag = "";
        public bool IsMsg = false;
        /// <summary>
        /// Supplier key from the last successful search; every statement queued by
        /// btnUpdateRecord_Click is written with it. clearFormFields does not reset it, so the
        /// update relies on its check of txtBillId, name and contact to refuse a cleared form.
        /// </summary>
        string StoreId = "";
        string totBillAmt = "";
        
        public string RegID = "";
        public string CName = "";
        public string Contactno = "";
        public string Email = "";
        public string Caddress = "";
        public string GSTIN = "";
        /// <summary>
        /// Read from billConfig on load: "BILL NO" selects the PURCHASE ID search; any other value,
        /// including no config row, selects SUPPLIER NAME.
        /// </summary>
        string PaymentSearch = "";
        /// <summary>
        /// Copied from objdal in Payment_Load and placed into almost every query, so it is empty
        /// until Load has run.
        /// </summary>
        string FYearId;
        string UserId;
        /// <summary>
        /// Receipt number for one update, computed as the highest PurRecId plus one; every
        /// PurReceiptDtls row queued by one click shares it, and the printed receipt selects its
        /// rows by this value.
        /// </summary>
        string PurId = "";
        /// <summary>
        /// Scratch string reused for each statement before it is added to dtTransaction; only the
        /// queued rows matter, not its final value.
        /// </summary>
        string purrec = "";

        /// <summary>
        /// Builds the controls only while the data layer's _IsActive flag is the string "True".
        /// With any other value InitializeComponent is skipped, so no controls exist and no
        /// handlers are attached, including Payment_Load; the message shows the start and end years
        /// of the active range.
        /// </summary>
        public PurchasePayment()
        {
            if (DataAccessLayer.DataAccessClass._IsActive == "True")
            {
                InitializeComponent();
            }
            else
            {
                MessageBox.Show("You can only view reports in " + DataAccessLayer.DataAccessClass._startdt.Year + " - " + DataAccessLayer.DataAccessClass._enddt.Year + "  financial year.");
            }
        }

        //To close the form on "Esc" press
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Escape closes the form from anywhere on it, whichever control has focus; the key is
            // still passed to the base handler afterwards.
            if (keyData == Keys.Escape)
                this.Close();
            return base.ProcessCmdKey(ref msg, keyData);
        }

        /* Method        : btnSearch_Click
        Parameters      : object
        Return type     : void
        Created date    : 05-06-2015
        Description     : btnSearch_Click event contains SELECT query which fetches whole data from the database based on the dropDownSearchBy status and binds it with txtBillId,txtCustomerName ,txtCustomerContact ,txtFinalBillAmount,txtBillPaid ,txtpending .
        */

        private void btnSearch_Click(object sender, EventArgs e)
        {
            try
            {
                // Refuses a search while either combo shows the placeholder; the check on
                // cbSearchParam compares its Text, so typed text that is not in its list still
                // goes on to the query.
                if (dropDownSearchBy.SelectedItem.ToString() == "--Select--"||cbSearchParam.Text=="--Select--")
                {
                    MessageBox.Show("Please select PURCHASE NO or SUPPLIER NAME.");
                }
                else
                {
                    // Clearing matters little here because the table is replaced by the
                    // GetDataTable result a few lines below.
                    dt.Clear();
                    string query = "";
                    if (dropDownSearchBy.SelectedItem.Equals("PURCHASE ID"))
                    {
                        // Purchase mode returns the single active purchase with that PPID in the
                        // current year, joined to its supplier; single quotes in the typed text
                        // are doubled so they stay inside the string literal.
                        query = "select b.PPId,ci.StoreName,ci.Contno,b.FinalPurAmt,b.PurPaid,b.PurDue,ci.StoreId from PurchaseProduct b inner join SupplierMaster ci on b.StoreId=ci.StoreId where PPID='" + cbSearchParam.Text.Trim().Replace("'", "''") + "' AND flag='A' AND b.FYearId='" + FYearId + "'  order by ci.StoreName asc";

                    }
                    else if (dropDownSearchBy.SelectedItem.Equals("SUPPLIER NAME"))
                    {
                        // Supplier mode adds up amount, paid and due over all of the supplier's
                        // active purchases in the year, giving one row per supplier. The N prefix
                        // keeps non-ASCII names intact.
                        query = "select ci.StoreId, ci.StoreName,ci.Contno,sum(b.FinalPurAmt) as FinalPurAmt,sum(b.PurPaid) as PurPaid,sum(b.PurDue) as PurDue from PurchaseProduct b inner join SupplierMaster ci on b.StoreId=ci.StoreId where ci.StoreName=N'" + cbSearchParam.Text.Trim().Replace("'", "''") + "' AND flag='A' AND b.FYearId='" + FYearId + "'   group by ci.StoreId,ci.StoreName,ci.Contno order by ci.StoreName asc";


                    }
                    dt = objdal.GetDataTable(query);
                    // No row in supplier mode means the supplier has no active purchase this year,
                    // which is handled by the fallback further down.
                    if (dt.Rows.Count > 0)
                    {
                        if (dropDownSearchBy.SelectedItem.Equals("PURCHASE ID"))
                        {
                            txtBillId.Text = Convert.ToString(dt.Rows[0]["PPid"]);
                            // The label and the box switch meaning with the mode; in purchase mode
                            // the update later converts txtBillId to an int and uses it as the
                            // PPid.
                            lblBillId.Text = "PURCHASE ID";
                            btndupbill.Visible = true;
                        }
                        else
                        {
                            txtBillId.Text = Convert.ToString(dt.Rows[0]["StoreId"]);
                            lblBillId.Text = "STORE ID";
                            btndupbill.Visible = false;
                        }

                        // Kept in a field because the update needs the store key even in purchase
                        // mode, where txtBillId holds the purchase id.
                        StoreId = Convert.ToString(dt.Rows[0]["StoreId"]);
                        txtCustomerName.Text = Convert.ToString(dt.Rows[0]["StoreName"]);
                        txtCustomerContact.Text = Convert.ToString(dt.Rows[0]["Contno"]);
                        // Setting txtpending, txtopening and txtAdvance below each raises a
                        // TextChanged handler that reruns due() and pay(), so txtBillDue is only
                        // complete after the last of them, when pending, opening and advance are
                        // all filled.
                        txtFinalBillAmount.Text = Convert.ToString(dt.Rows[0]["FinalPurAmt"]);
                        txtBillPaid.Text = Convert.ToString(dt.Rows[0]["PurPaid"]);
                        txtpending.Text = Convert.ToString(dt.Rows[0]["PurDue"]);
                        // Opening balance and advance both come from supplierOpening for the same
                        // store and year, one scalar query each.
                        txtopening.Text = objCU.getvalue("select OpeningBal from supplierOpening where StoreId='" + StoreId + "' AND FYearId='" + FYearId  + "'");
                        txtAdvance.Text = objCU.getvalue("select Advance from supplierOpening where StoreId='" + StoreId + "' AND FYearId='" + FYearId  + "'");



                    }
                    else
                    {
                        // Fallback for a supplier with an opening row but no purchases this year;
                        // a missing purchase id goes straight to the not-found branch.
                        if (dropDownSearchBy.SelectedItem.Equals("SUPPLIER NAME"))
                        {
                            string qry = "SELECT * FROM supplierMaster cm INNER JOIN supplierOpening co on cm.StoreId=co.StoreId WHERE cm.StoreName='" + cbSearchParam.Text.Trim().Replace("'", "''") + "' AND co.FYearId='" + FYearId  + "'";
                            DataTable dtRec = objdal.GetDataTable(qry);
                            if (dtRec.Rows.Count > 0)
                            {
                                // The chained assignment puts the store key both into the field
                                // and into txtBillId.
                                StoreId = txtBillId.Text = Convert.ToString(dtRec.Rows[0]["StoreId"]);
                                lblBillId.Text = "STORE ID";
                                txtCustomerName.Text = Convert.ToString(dtRec.Rows[0]["StoreName"]);
                                txtCustomerContact.Text = Convert.ToString(dtRec.Rows[0]["Contno"]);
                                txtFinalBillAmount.Text = string.Empty;
                                txtBillPaid.Text = string.Empty;

                                // Pending is set to 0 instead of left empty so due() can add it:
                                // all pending then equals the opening balance, e.g. 0 + 450 = 450.
                                txtpending.Text = Convert.ToString(0);
                                txtopening.Text = Convert.ToString(dtRec.Rows[0]["OpeningBal"]);
                                txtAdvance.Text = Convert.ToString(dtRec.Rows[0]["Advance"]);
                                flag = "1";
                                btndupbill.Visible = false;
                            }
                            else
                            {
                                flag = "0";
                            }
                            if (flag == "0")
                            {
                                clearFormFields();
                                MessageBox.Show("Record not found.");
                            }
                        }
                        else
                        {
                            // A purchase id with no active row in this year clears the form and
                            // reports it.
                            clearFormFields();
                            MessageBox.Show("Record not found.");
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Errors during a search are only logged; no message is shown, so the form simply
                // keeps its earlier values.
                DataAccessLayer.DataAccessClass.SendExcepToDB(ex);
            }
        }


        /*     Method        : clearFormFields
        Parameters      : object
        Return type     : void
        Created date    :  30-05-2015
        Modified date   : 30-05-2015
        Description     : This Method will clear text fields.
        */
        private void clearFormFields()
        {
            // Several of these assignments raise handlers: the payment type change and
            // txtPaymentNow both call pay(), and txtAdvance and txtpending call due() and pay() on
            // half-cleared values. The lines further down decide the final state. txtBankName,
            // StoreId, the search combos and the date are left as they are.
            cbPaymentType.SelectedIndex = 0;
            txtBillId.Text = "";
            txtCustomerName.Text = "";
            txtCustomerContact.Text = "";
            txtFinalBillAmount.Text = "";
            txtBillPaid.Text = "";
            txtBillDue.Text = "";
            txtPaymentNow.Text = "0";
            txtAdvance.Text = "0";
            txtCurrentAdvance.Text = "0";
            txtpending.Text = string.Empty;
            txtcheque.Text = "";
            txtopening.Text = string.Empty;
            txtCurrPending.Text = string.Empty;
            btndupbill.Visible  = false;
        }


        /*  Method        : txtPaymentNow_KeyPress
        Parameters      : object
        Return type     : void
        Created date    : 06-06-2015
        Modified date   : 06-06-2015
        Description     :  This method restrict the user to enter the decimal at first.
        */
        private void txtPaymentNow_KeyPress(object sender, KeyPressEventArgs e)
        {

            // An empty box may not start with a decimal point, so the first character must be a
            // digit.
            if (txtPaymentNow.Text.Length == 0)
            {
                if (e.KeyChar == '.')
                {
                    e.Handled = true;
                }
            }

            // Only digits, backspace (char 8) and '.' get through; every other key is swallowed,
            // which also covers the quote tested further down.
            if (!(char.IsDigit(e.KeyChar)) && (e.KeyChar != 8) && (e.KeyChar != '.'))
            {
                e.Handled = true;
            }
            // A second point is refused by looking at the existing text: with "12.5" in the box,
            // typing '.' is dropped even if that text is selected.
            if ((e.KeyChar == '.') && (txtPaymentNow.Text.IndexOf('.') > -1))
            {
                e.Handled = true;
            }
            if (e.KeyChar == '\'')
            {
                e.Handled = true;
            }

        }


        /*     Method        : visibilityBillType
        Parameters      : object
        Return type     : void
        Created date    : 31-05-2015
        Modified date   : 31-05-2015
        Description     : This Method will select the visibility of Cheque field.
        * 
        */
        private void visibilityBillType()
        {
            try
            {
                // Index 1 is CHEQUE in cbBillType's list: bank name, cheque details and the red
                // star are all shown.
                if (cbBillType.SelectedIndex == 1)
                {
                    pnlBankDetails.Visible = true;
                    txtBankName.Visible = true;
                    lblBankName.Visible = true;
                    txtcheque.Visible = true;
                    lblCheque.Visible = true;
                    lblStar.Visible = true;
                }
                else if (cbBillType.SelectedIndex == 2)
                {
                    // Index 2 is BANK: the bank name is shown, and the cheque box, its label and
                    // the star are hidden.
                    pnlBankDetails.Visible = true;
                    txtBankName.Visible = true;
                    lblBankName.Visible = true;
                    txtcheque.Visible = false;
                    lblCheque.Visible = false;
                    lblStar.Visible = false;
                }
                else
                {
                    // CASH (index 0), or no selection, hides the whole panel; the child controls
                    // keep their last state, which is fine because both branches above set every
                    // one of them again.
                    pnlBankDetails.Visible = false;
                }
            }
            catch (Exception ex)
            {
                DataAccessLayer.DataAccessClass.SendExcepToDB(ex);
                MessageBox.Show(ex.Message);
            }
        }

        /*     Method        : Payment_Load
        Parameters      : object
        Return type     : void
        Created date    :  30-05-2015
        Modified date   : 30-05-2015
        Description     : This Method will lOAD form fileds.     */

        private void Payment_Load(object sender, EventArgs e)
        {
            try
            {

                // Runs first so the date picker is prepared before anything else on the form uses
                // it.
                objdal.DateRange(dtpPaymentDate);
                // FYearId must be set before the search-mode index is chosen below, because that
                // change binds the purchase list with FYearId in its query.
                FYearId = objdal.FYearId;
                UserId = objdal.UserId;
                // Creates the statement table and the table-name/query table that
                // btnUpdateRecord_Click clears and fills; an update before this point would find
                // no tables.
                objdal.CreateDtTransation();
                objdal.CreateDtTransationForDataSet();
                // Index 1 is STANDARD FORMAT, which prints PurCashReceipt.rpt.
                cbReportType.SelectedIndex = 1;
                // Selecting CASH raises cbBillType_SelectedIndexChanged, and setting cbPaymentType
                // raises its handler, which runs pay() while every amount box is still empty.
                cbBillType.SelectedIndex = 0;
                cbPaymentType.SelectedIndex = 0;
                // The year is put into this query without quotes, unlike most other queries here,
                // so it is compared as a number.
                string str = "SELECT * From billConfig where Fyearid=" + objdal.FYearId + " ";
                DataTable dt = objdal.GetDataTable(str);
                if (dt.Rows.Count >0)
                {
                    PaymentSearch = Convert.ToString(dt.Rows[0]["PaymentSearch"]);
                }
                if (PaymentSearch == "BILL NO")
                {
                    // Setting the index raises dropDownSearchBy_SelectedIndexChanged, which fills
                    // cbSearchParam with purchase ids or supplier names.
                    dropDownSearchBy.SelectedIndex = 1;
                }
                else
                {
                    dropDownSearchBy.SelectedIndex = 2;

                }
                // These boxes are also read-only; disabling them further keeps them out of focus
                // and editing while search results are shown.
                txtCustomerContact.Enabled = false;
                txtCustomerName.Enabled =  false;
                txtFinalBillAmount.Enabled = false;
                txtBillDue.Enabled = false;
                txtBillPaid.Enabled = false;
                // Called directly so the bank panel starts hidden for CASH regardless of which
                // selection events have already fired.
                visibilityBillType();
                // The duplicate-bill button stays hidden until a search by purchase id succeeds.
                btndupbill.Visible = false;
            }
            catch (Exception ex)
            {
                DataAccessLayer.DataAccessClass.SendExcepToDB(ex);
                MessageBox.Show(ex.Message);
            }
        }

        /*  Method        : dropDownSearchBy_KeyPress
        Parameters      : object
        Return type     : void
        Created date    : 06-06-2015
        Modified date   : 06-06-2015
        Description     :  This method is used to restrict the users to change the value in the search by combo box from the keyboard.
        */

        private void dropDownSearchBy_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Swallowing every character keeps the user from typing into the search-mode combo, so
            // SelectedItem stays one of its three list entries, which btnSearch_Click and other
            // handlers read with ToString and Equals.
            e.Handled = true;
        }


        /*  Method        : dropDownSearchBy_KeyDown
        Parameters      : object
        Return type     : void
        Created date    : 30-05-2015
        Modified date   : 30-05-2015
        Description     :  This method is used to move cursor from one value to another by pressing tab key.
        */

        private void dropDownSearchBy_KeyDown(object sender, KeyEventArgs e)
        {
            objdal.KeyDownToPressTab(sender, e);
        }


        /*  Method        : txtSearchParam_KeyDown
        Parameters      : object
        Return type     : void
        Created date    : 30-05-2015
        Modified date   : 30-05-2015
        Description     :  This method is used to move cursor from one value to another by pressing tab key.
        */

        private void txtSearchParam_KeyDown(object sender, KeyEventArgs e)
        {
            objdal.KeyDownToPressTab(sender, e);
        }


        /*  Method        : txtCustomerName_KeyDown
        Parameters      : object
        Return type     : void
        Created date    : 30-05-2015
        Modified date   : 30-05-2015
        Description     :  This method is used to move cursor from one value to another by pressing tab key.
        */

        private void txtCustomerName_KeyDown(object sender, KeyEventArgs e)
        {
            objdal.KeyDownToPressTab(sender, e);
        }

        /*  Method        : txtCustomerContact_KeyDown
        Parameters      : object
        Return type     : void
        Created date    : 30-05-2015
        Modified date   : 30-05-2015
        Description     :  This method is used to move cursor from one value to another by pressing tab key.
        */

        private void txtCustomerContact_KeyDown(object sender, KeyEventArgs e)
        {
            objdal.KeyDownToPressTab(sender, e);
        }



        /*  Method        : txtFinalBillAmount_KeyDown
        Parameters      : object
        Return type     : void
        Created date    : 30-05-2015
        Modified date   : 30-05-2015
        Description     :  This method is used to move cursor from one value to another by pressing tab key.
        */
        private void txtFinalBillAmount_KeyDown(object sender, KeyEventArgs e)
        {
            objdal.KeyDownToPressTab(sender, e);
        }


        /*    Method      : txtBillPaid_KeyDown
        Parameters      : object
        Return type     : void
        Created date    : 30-05-2015
        Modified date   : 30-05-2015
        Description     :  This method is used to move cursor from one value to another by pressing tab key.
        */
        private void txtBillPaid_KeyDown(object sender, KeyEventArgs e)
        {
            objdal.KeyDownToPressTab(sender, e);
        }


        /*    Method      : txtBillDue_KeyDown
       Parameters      : object
       Return type     : void
       Created date    : 30-05-2015
       Modified date   : 30-05-2015
       Description     :  This method is used to move cursor from one value to another by pressing tab key.
       */
        private void txtBillDue_KeyDown(object sender, KeyEventArgs e)
        {
            objdal.KeyDownToPressTab(sender, e);
        }


        /*    Method      : txtPaymentNow_KeyDown
       Parameters      : object
       Return type     : void
       Created date    : 30-05-2015
       Modified date   : 30-05-2015
       Description     :  This method is used to move cursor from one value to another by pressing tab key.
       */
        private void txtPaymentNow_KeyDown(object sender, KeyEventArgs e)
        {
            objdal.KeyDownToPressTab(sender, e);

        }


        /*    Method      : txtcheque_KeyDown
       Parameters      : object
       Return type     : void
       Created date    : 30-05-2015
       Modified date   : 30-05-2015
       Description     :  This method is used to move cursor from one value to another by pressing tab key.
       */
        private void txtcheque_KeyDown(object sender, KeyEventArgs e)
        {
            objdal.KeyDownToPressTab(sender, e);
        }


        /*  Method        : txtPaymentNow_TextChanged
        Parameters      : object
        Return type     : void
        Created date    : 05-06-2015
        Modified date   : 06-06-2015
        Description     : txtPaymentNow_TextChanged event call pay() method to set the Payment due and current pending.
        */
        private void txtPaymentNow_TextChanged(object sender, EventArgs e)
        {
            try
            {

                    // The condition is true whenever the box holds any text. Empty text is put
                    // back to "0" and selected so the next key replaces it; that assignment raises
                    // this handler again, and that time pay() runs.
                    if (txtPaymentNow.Text != "" || txtPaymentNow.Text != string.Empty)
                    {
                        pay();
                    }
                    else
                    {
                        txtPaymentNow.Text = "0";
                        txtPaymentNow.SelectAll();
                    }
           
              
            }
                
            catch (Exception ex)
            {
                DataAccessLayer.DataAccessClass.SendExcepToDB(ex);
                MessageBox.Show(ex.Message);
            }

        }


        /*     Method        : txtSearchParam_KeyPress
        Parameters      : object
        Return type     : void
        Created date    : 31-05-2015
        Modified date   : 31-05-2015
        Description     : txtSearchParam_KeyPress restrict users to enter single coutation which will prevent sql injection attack.
        */

        private void txtSearchParam_KeyPress(object sender, KeyPressEventArgs e)
        {

            objdal.KeyPressForSingleQuoteRestriction(sender, e);

        }




        /*     Method        : txtBankName_KeyPress
        Parameters      : object
        Return type     : void
        Created date    : 31-05-2015
        Modified date   : 31-05-2015
        Description     : txtBankName_KeyPress restrict users to enter single coutation which will prevent sql injection attack.
        */

        private void txtBankName_KeyPress(object sender, KeyPressEventArgs e)
        {

            objdal.KeyPressForSingleQuoteRestriction(sender, e);

        }



        /*     Method        : txtcheque_KeyPress
        Parameters      : object
        Return type     : void
        Created date    : 31-05-2015
        Modified date   : 31-05-2015
        Description     : txtcheque_KeyPress restrict users to enter single coutation which will prevent sql injection attack.
        */

        private void txtcheque_KeyPress(object sender, KeyPressEventArgs e)
        {
            objdal.KeyPressForSingleQuoteRestriction(sender, e);
        }


        /*  Method        : txtBankName_KeyDown
        Parameters      : object
        Return type     : void
        Created date    : 30-05-2015
        Modified date   : 30-05-2015
        Description     :  This method is used to move cursor from one value to another by pressing tab key.
        */

        private void txtBankName_KeyDown(object sender, KeyEventArgs e)
        {
            objdal.KeyDownToPressTab(sender, e);
        }



        /*  Method        : cbBillType_SelectedIndexChanged
        Parameters      : object
        Return type     : void
        Created date    : 05-06-2015
        Description     : cbBillType_SelectedIndexChanged event call visibilityBillType() method to set the visibility of text fields for bill type cheque and bank .
        */

        private void cbBillType_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                visibilityBillType();
            }
            catch (Exception ex)
            {
                DataAccessLayer.DataAccessClass.SendExcepToDB(ex);
            }
        }



        /*
        Method        : pay
        Parameters    : object
        Return type   : void
        Created date  : 12-03-2015
        Modified date : 12-03-2015
        Description   : Calculate the current pending of customer.
        */

        private void pay()
        {
            try
            {
                // pay() fills txtCurrPending and txtCurrentAdvance from the amount typed, the
                // advance and the all-pending total; it writes nothing to the database. The two
                // branches follow the payment type: settling dues or handing advance back.
                if (cbPaymentType.SelectedItem.Equals("PAYMENT"))
                {
                    // Both the typed amount and the all-pending total must be present; otherwise
                    // the typed amount is reset to "0" by the else branch.
                    if (txtPaymentNow.Text.Trim() != ""&&txtBillDue.Text.Trim()!=string .Empty)
                    {
                        // An empty advance is written back as "0"; that raises
                        // txtAdvance_TextChanged, which reruns due() and pay() before this call
                        // continues.
                        if (txtAdvance.Text == string.Empty)
                        {
                            txtAdvance.Text = "0";
                        }
                        // Overpayment: all pending 1000, advance 200 and payment 900 give 1100 >
                        // 1000, so current pending becomes 0 and current advance 1100 - 1000 =
                        // 100.
                        if (Convert.ToDouble(txtPaymentNow.Text) + Convert.ToDouble(txtAdvance.Text) > Convert.ToDouble(txtBillDue.Text))
                        {
                            txtCurrPending.Text = "0";
                            txtCurrentAdvance.Text = Convert.ToString(Convert.ToDouble(txtPaymentNow.Text) + Convert.ToDouble(txtAdvance.Text) - Convert.ToDouble(txtBillDue.Text));
                        }
                        else
                        {
                            // Otherwise the advance and the payment are both taken off the due:
                            // 1000 - 200 - 500 = 300 still pending, shown in red. The red colour
                            // is never set back in the code shown.
                            txtCurrPending.Text = Convert.ToString(Convert.ToDouble(txtBillDue.Text) - Convert.ToDouble(txtAdvance.Text) - Convert.ToDouble(txtPaymentNow.Text));
                            txtCurrPending.ForeColor = Color.Red;
                            // Current advance is zeroed only when something was due; with a due of
                            // 0 or less the previous value stays.
                            if (Convert.ToDouble(txtBillDue.Text) > 0)
                            {
                                txtCurrentAdvance.Text = "0";
                            }
                        }
                    }
                    else
                    {
                        // Setting the text raises txtPaymentNow_TextChanged, which calls pay()
                        // again with the same inputs.
                        txtPaymentNow.Text="0";
                        txtPaymentNow.SelectAll();

                    }
                }
                else if (cbPaymentType.SelectedItem.Equals("ADVANCE RETURN"))
                {
                    double adv = Convert.ToDouble(txtAdvance.Text);
                    double pnow = Convert.ToDouble(txtPaymentNow.Text);
                    if (adv > 0)
                    {
                        // Advance 500 and return 200 leave 300; a return of 600 is more than the
                        // advance, so 0 is shown, and the update refuses that amount.
                        if (adv > 0 && pnow <= adv)
                        {
                            // Rounded to two decimals because the subtraction is done in double;
                            // txtCurrPending is not touched in this mode.
                            txtCurrentAdvance.Text = Math.Round(adv - pnow, 2).ToString();
                        }
                        else
                        {
                            txtCurrentAdvance.Text = "0";
                        }
                    }
                    else
                    {
                        txtCurrentAdvance.Text = "0";
                    }
                }
                
            }
            catch (Exception ex)
            {
                DataAccessLayer.DataAccessClass.SendExcepToDB(ex);
                MessageBox.Show(ex.Message);
            }
        }


        /*
Method        : due
Parameters    : object
Return type   : void
Created date  : 12-03-2015
Modified date : 12-03-2015
Description   : Calculate the all pending amount from the pending amount and the opening balance.
*/

        private void due()
        {
            try
            {
                // All pending is the purchase dues plus the opening balance, e.g. 700 + 300 =
                // 1000; the advance is not subtracted here but in pay(). Empty text in either box
                // throws FormatException, which is logged without a message and leaves txtBillDue
                // as it was.
                double Due = Convert.ToDouble(txtpending.Text) + Convert.ToDouble(txtopening.Text);
                // txtBillDue has no TextChanged handler, so this assignment raises no further
                // recalculation.
                txtBillDue.Text = Convert.ToString(Due);

            }
            catch (Exception ex)
            {
                DataAccessLayer.DataAccessClass.SendExcepToDB(ex);
            }


        }



        /*  Method        : txtpending_TextChanged
        Parameters      : object
        Return type     : void
        Created date    : 05-06-2015
        Modified date   : 05-06-2015
        Description     : txtpending_TextChanged event call due() and pay() methods .
        */

        private void txtpending_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // due() must run before pay() because pay() reads the txtBillDue value that due()
                // has just written.
                due();
                pay();
            }
            catch (Exception ex)
            {
                DataAccessLayer.DataAccessClass.SendExcepToDB(ex);
            }
        }



        /*  Method        : txtopening_TextChanged
        Parameters      : object
        Return type     : void
        Created date    : 05-06-2015
        Modified date   : 05-06-2015
        Description     : txtopening_TextChanged event call due() and pay() methods .
        */

        private void txtopening_TextChanged(object sender, EventArgs e)
        {
            try
            {
                due();
                pay();
            }
            catch (Exception ex)
            {
                DataAccessLayer.DataAccessClass.SendExcepToDB(ex);
            }
        }


        /*  Method        : dropDownSearchBy_SelectedIndexChanged
        Parameters      : object
        Return type     : void
        Description     : dropDownSearchBy_SelectedIndexChanged event call autocomplete textbox onchange 
        */

        private void dropDownSearchBy_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // Moves focus to the value combo so the user can pick or type at once.
                cbSearchParam.Select();
                if (dropDownSearchBy.SelectedItem.Equals("SUPPLIER NAME"))
                {
                    // Supplier mode lists all suppliers from SupplierMaster, with no year filter;
                    // the same names feed the auto-complete.
                    objdal.bindComboBox(cbSearchParam, "StoreId", "StoreName","SupplierMaster");
                    objdal.AutoComplete(cbSearchParam, "SELECT StoreName FROM SupplierMaster");
                }
                else if (dropDownSearchBy.SelectedItem.Equals("PURCHASE ID"))
                {
                    // Purchase mode lists only active purchases of the current year; FYearId must
                    // already be set, which Payment_Load does before choosing this mode. Choosing
                    // "--Select--" leaves the previous list in place.
                    objdal.bindComboBox(cbSearchParam, "PPID", "Purchaseproduct WHERE flag='A' AND FYearId="+FYearId, true);
                    objdal.AutoComplete(cbSearchParam, "SELECT PPID FROM Purchaseproduct WHERE flag='A' AND FYearId=" + FYearId);
                }
            }
            catch (Exception ex)
            {
                DataAccessLayer.DataAccessClass.SendExcepToDB(ex);
            }
        }

        /// <summary>
        /// Raised by searches, clearing and pay()'s zero fill; it reruns the same due-then-pay pair
        /// as the pending and opening handlers.
        /// </summary>
        private void txtAdvance_TextChanged(object sender, EventArgs e)
        {

            try
            {
                due();
                pay();
            }
            catch (Exception ex)
            {
                DataAccessLayer.DataAccessClass.SendExcepToDB(ex);
            }
        }

        /// <summary>
        /// Selecting everything on click lets a new amount replace the "0" that is normally in the
        /// box.
        /// </summary>
        private void txtPaymentNow_Click(object sender, EventArgs e)
        {
            this.txtPaymentNow.SelectAll();
        }


        /*     Method        : btnUpdateRecord_Click
        Parameters      : object
        Return type     : void
        Created date    : 31-05-2015
        Modified date   : 31-05-2015
        Description     : This Method will update the database, insert the payment details in the database and calls the report to print the report.
        */
        bool isAdvanceReturning = false;
        /// <summary>
        /// Saves one payment or advance return. It checks the form, picks a receipt number, queues
        /// every UPDATE and INSERT in objdal.dtTransaction according to mode and balances, and runs
        /// them together in InsertUpdateDeleteData. On success it prints the receipt and clears the
        /// form. isAdvanceReturning, set inside, makes the printed query mark advance returns. Each
        /// early return leaves rows queued but unsent, and the Clear at the start of the next click
        /// drops them.
        /// </summary>
        private void btnUpdateRecord_Click(object sender, EventArgs e)
        {
            try
            {
                // Starting with an empty statement list keeps rows queued by an aborted earlier
                // click from being run along with this one.
                objdal.dtTransaction.Clear();
                string todaysdate = objCU.todaysDate();
               
                

                // A record must have been loaded by a search; a cleared form has empty id, name
                // and contact.
                if (txtBillId.Text=="" || txtCustomerName.Text=="" || txtCustomerContact.Text=="")
                {
                    MessageBox.Show("Please select record  !");
                }
                else
                {
                    if (txtPaymentNow.Text == "")
                    {
                        MessageBox.Show("Please fill all the fields correctly !");
                    }
                    else
                    {
                        PurId = "";
                        purrec = "";
                        // Quotes are doubled so bank and cheque text stay inside their SQL string
                        // literals.
                        string bankDtls = txtBankName.Text.Trim().Replace("'", "''");
                        string chequeDtls = txtcheque.Text.Trim().Replace("'", "''");
                        // Next receipt number is the current maximum plus one; with an empty table
                        // the scalar is empty and the number starts at 1.
                        PurId = objCU.getvalue("select max(PurRecId)+1 from PurReceiptDtls ");
                        if (PurId == string.Empty)
                        {
                            PurId = Convert.ToString(1);
                        }
                        // In payment mode the amount pays off the opening balance first, then
                        // purchase dues; any surplus goes to the supplier's advance.
                        // currentPayment holds what is still left to allocate.
                        if (cbPaymentType.SelectedItem.Equals("PAYMENT"))
                        {

                            isAdvanceReturning = false;
                            if (txtPaymentNow.Text!=string.Empty)
                            {
                                // Whatever is left in currentPayment after the balance branches
                                // below is spread over purchases in the block that checks
                                // currentPayment > 0.
                                double currentPayment = Convert.ToDouble(txtPaymentNow.Text.Trim());
                                // The opening-balance case reads the balance again from
                                // SupplierOpening rather than from the text box. A negative
                                // opening balance matches none of the three branches, so the full
                                // amount goes on to the purchases.
                                if (Convert.ToDouble(txtopening.Text) > 0)
                                {
                                    string initialCurrentBalance = objCU.getvalue("Select OpeningBal from SupplierOpening where StoreId='" + StoreId + "' AND FYearId='" + FYearId + "' ");
                                    // Payment larger than the opening balance: the balance is set
                                    // to 0 and a receipt row with PPId 0 records the balance paid.
                                    // Opening 300 and payment 1000 leave 700 to allocate.
                                    if (currentPayment > Convert.ToDouble(initialCurrentBalance))
                                    {
                                        currentPayment = currentPayment - Convert.ToDouble(initialCurrentBalance);
                                        string OpeningBalanceUpdateQuery = "Update SupplierOpening set OpeningBal=0 " + DataAccessLayer.DataAccessClass.UpdateUserIdDtTime + " where StoreId='" + StoreId + "' AND FYearId='" + FYearId + "'";
                                        objdal.dtTransaction.Rows.Add(OpeningBalanceUpdateQuery);
                                        purrec = "Insert into PurReceiptDtls(PurRecId,PPId,StoreId,PurPaid,Receptdate,PaymentMode,BankDtls,ChequeDtls,FYearId,UserId) values('" + PurId + "',0,'" + StoreId + "','" + initialCurrentBalance + "',Convert(date,'" + dtpPaymentDate.Text + "',103),'" + cbBillType.Text + "','" + bankDtls + "','" + chequeDtls + "','" + FYearId + "','" + UserId + "')";
                                        objdal.dtTransaction.Rows.Add(purrec); 
                                        if (currentPayment > 0)
                                        {
                                            // With purchase dues outstanding, a remainder above
                                            // them is capped at the dues. Opening 300, pending
                                            // 500, no advance, payment 1000: the remainder 700 is
                                            // capped to 500, and pay() had computed a current
                                            // advance of 1000 - 800 = 200.
                                            if (Convert.ToDouble(txtpending.Text) > 0)
                                            {
                                                if (currentPayment > Convert.ToDouble(txtpending.Text))
                                                {
                                                    currentPayment = Convert.ToDouble(txtpending.Text);
                                                    // When the supplier already holds advance, a
                                                    // zero-amount receipt row is queued and the stored
                                                    // advance is not changed here.
                                                    if (Convert.ToDouble(txtAdvance.Text) > 0)
                                                    {
                                                        purrec = "Insert into PurReceiptDtls(PurRecId,PPId,StoreId,PurPaid,Receptdate,PaymentMode,BankDtls,ChequeDtls,FYearId,UserId) values('" + PurId + "',0,'" + StoreId + "','" + 0.ToString() + "',Convert(date,'" + dtpPaymentDate.Text + "',103),'" + cbBillType.Text + "','" + bankDtls + "','" + chequeDtls + "','" + FYearId + "','" + UserId + "')";
                                                        objdal.dtTransaction.Rows.Add(purrec);

                                                    }
                                                    else
                                                    {
                                                        // Without earlier advance, the surplus from pay()
                                                        // becomes the new Advance and gets its own receipt
                                                        // row; e.g. 200 from the case above. If the
                                                        // remainder fits under the dues, nothing is queued
                                                        // in this block.
                                                        if (Convert.ToDouble(txtCurrentAdvance.Text) > 0)
                                                        {
                                                            string AdvanceBalanceUpdateQuery = "Update SupplierOpening set Advance='" + txtCurrentAdvance.Text + "' " + DataAccessLayer.DataAccessClass.UpdateUserIdDtTime + " where StoreId=" + StoreId + " AND FYearId='" + FYearId + "'";
                                                            objdal.dtTransaction.Rows.Add(AdvanceBalanceUpdateQuery);
                                                            purrec = "Insert into PurReceiptDtls(PurRecId,PPId,StoreId,PurPaid,Receptdate,PaymentMode,BankDtls,ChequeDtls,FYearId,UserId) values('" + PurId + "',0,'" + StoreId + "','" + txtCurrentAdvance.Text + "',Convert(date,'" + dtpPaymentDate.Text + "',103),'" + cbBillType.Text + "','" + bankDtls + "','" + chequeDtls + "','" + FYearId + "','" + UserId + "')";
                                                            objdal.dtTransaction.Rows.Add(purrec);
                                                        }

                                                    } 
                                                }
                                            }
                                            else
                                            {
                                               
                                                // No purchase dues left: the remainder can only
                                                // become advance. Opening 300, payment 500, no
                                                // advance: pay() gives 200, which is stored as
                                                // Advance and receipted, and currentPayment is
                                                // zeroed so no purchase is touched.
                                                if (Convert.ToDouble(txtAdvance.Text) > 0)
                                                {
                                                    purrec = "Insert into PurReceiptDtls(PurRecId,PPId,StoreId,PurPaid,Receptdate,PaymentMode,BankDtls,ChequeDtls,FYearId ,UserId) values('" + PurId + "',0,'" + StoreId + "','" + 0.ToString() + "',Convert(date,'" + dtpPaymentDate.Text + "',103),'" + cbBillType.Text + "','" + bankDtls + "','" + chequeDtls + "','" + FYearId + "','" + UserId + "')";
                                                    objdal.dtTransaction.Rows.Add(purrec);

                                                }
                                                else
                                                {
                                                    if (Convert.ToDouble(txtCurrentAdvance.Text) > 0)
                                                    {
                                                        string AdvanceBalanceUpdateQuery = "Update SupplierOpening set Advance='" + txtCurrentAdvance.Text + "' " + DataAccessLayer.DataAccessClass.UpdateUserIdDtTime + " where Storeid=" + StoreId + " AND FYearId='" + FYearId + "'";
                                                        objdal.dtTransaction.Rows.Add(AdvanceBalanceUpdateQuery);
                                                        purrec = "Insert into PurReceiptDtls(PurRecId,PPId,StoreId,PurPaid,Receptdate,PaymentMode,BankDtls,ChequeDtls,FYearId,UserId) values('" + PurId + "',0,'" + StoreId + "','" + txtCurrentAdvance.Text + "',Convert(date,'" + dtpPaymentDate.Text + "',103),'" + cbBillType.Text + "','" + bankDtls + "','" + chequeDtls + "','" + FYearId + "','" + UserId + "')";
                                                        objdal.dtTransaction.Rows.Add(purrec);
                                                        currentPayment = 0;
                                                    } 
                                                }
                                            }
                                        }
                                        
                                    }
                                    else
                                    {
                                        // Payment not above the opening balance only lowers it:
                                        // 300 - 120 = 180 is written back, and the whole payment
                                        // is used up here, so no purchase row follows.
                                        double CustomerBalance = Convert.ToDouble(initialCurrentBalance) - currentPayment;
                                        string OpeningBalanceUpdateQuery = "Update SupplierOpening set OpeningBal='" + CustomerBalance.ToString() + "' " + DataAccessLayer.DataAccessClass.UpdateUserIdDtTime + " where StoreId='" + StoreId + "' AND FYearId='" + FYearId + "'";
                                        objdal.dtTransaction.Rows.Add(OpeningBalanceUpdateQuery);
                                        // With advance already held, the receipt row amount is 0
                                        // instead of the payment; either way currentPayment ends
                                        // at 0.
                                        if (Convert.ToDouble(txtAdvance.Text) > 0)
                                        {
                                            purrec = "Insert into PurReceiptDtls(PurRecId,PPId,StoreId,PurPaid,Receptdate,PaymentMode,BankDtls,ChequeDtls,FYearId,UserId) values('" + PurId + "',0,'" + StoreId + "','" + 0.ToString() + "',Convert(date,'" + dtpPaymentDate.Text + "',103),'" + cbBillType.Text + "','" + bankDtls + "','" + chequeDtls + "','" + FYearId + "','" + UserId + "')";
                                            objdal.dtTransaction.Rows.Add(purrec);  
                                            currentPayment = 0;
                                        }
                                        else
                                        {
                                            purrec = "Insert into PurReceiptDtls(PurRecId,PPId,StoreId,PurPaid,Receptdate,PaymentMode,BankDtls,ChequeDtls,FYearId,UserId) values('" + PurId + "',0,'" + StoreId + "','" + currentPayment.ToString() + "',Convert(date,'" + dtpPaymentDate.Text + "',103),'" + cbBillType.Text + "','" + bankDtls + "','" + chequeDtls + "','" + FYearId + "','" + UserId + "')";
                                            objdal.dtTransaction.Rows.Add(purrec);  
                                            currentPayment = 0;
                                        }

                                    }
                                }
                                else if (Convert.ToDouble(txtopening.Text) == 0 && Convert.ToDouble(txtpending.Text) == 0)
                                {
                                    if (currentPayment > 0)
                                    {
                                        string AdvanceBalanceUpdateQuery = "Update SupplierOpening set Advance='" + txtCurrentAdvance.Text + "' "+DataAccessLayer.DataAccessClass.UpdateUserIdDtTime+" where StoreId=" + StoreId + " AND FYearId='" + FYearId + "'";
                                        objdal.dtTransaction.Rows.Add(AdvanceBalanceUpdateQuery);
                                        purrec = "Insert into PurReceiptDtls(PurRecId,PPId,StoreId,PurPaid,Receptdate,PaymentMode,BankDtls,ChequeDtls,FYearId,UserId) values('" + PurId + "',0,'" + StoreId + "','" + currentPayment.ToString() + "',Convert(date,'" + dtpPaymentDate.Text + "',103),'" + cbBillType.Text + "','" + bankDtls + "','" + chequeDtls + "','" + FYearId + "','" + UserId + "')";
                                        objdal.dtTransaction.Rows.Add(purrec);
                                        currentPayment = 0;
                                    }
                                }
                                else if (Convert.ToDouble(txtopening.Text) == 0 && Convert.ToDouble(txtpending.Text) > 0)
                                {
                                    if (currentPayment > 0)
                                    {
                                        if (currentPayment > Convert.ToDouble(txtpending.Text))
                                        {
                                            currentPayment = Convert.ToDouble(txtpending.Text);
                                            if (Convert.ToDouble(txtAdvance.Text) > 0)
                                            {
                                                purrec = "Insert into PurReceiptDtls(PurRecId,PPId,StoreId,PurPaid,Receptdate,PaymentMode,BankDtls,ChequeDtls,FYearId,UserId) values('" + PurId + "',0,'" + StoreId + "','" + 0.ToString() + "',Convert(date,'" + dtpPaymentDate.Text + "',103),'" + cbBillType.Text + "','" + bankDtls + "','" + chequeDtls + "','" + FYearId + "','" + UserId + "')";
                                                objdal.dtTransaction.Rows.Add(purrec);

                                            }
                                            else
                                            {
                                                if (Convert.ToDouble(txtCurrentAdvance.Text) > 0)
                                                {
                                                    string AdvanceBalanceUpdateQuery = "Update SupplierOpening set Advance='" + txtCurrentAdvance.Text + "' " + DataAccessLayer.DataAccessClass.UpdateUserIdDtTime + " where StoreId=" + StoreId + " AND FYearId='" + FYearId + "'";
                                                    objdal.dtTransaction.Rows.Add(AdvanceBalanceUpdateQuery);
                                                    // Opening is 0 in this branch, so the receipt amount
                                                    // equals the current advance; pending 500 and
                                                    // payment 700 with no advance give 200.
                                                    double payment = Convert.ToDouble(txtopening.Text) + Convert.ToDouble(txtCurrentAdvance.Text);
                                                    purrec = "Insert into PurReceiptDtls(PurRecId,PPId,StoreId,PurPaid,Receptdate,PaymentMode,BankDtls,ChequeDtls,FYearId,UserId) values('" + PurId + "',0,'" + StoreId + "','" + payment.ToString() + "',Convert(date,'" + dtpPaymentDate.Text + "',103),'" + cbBillType.Text + "','" + bankDtls + "','" + chequeDtls + "','" + FYearId + "','" + UserId + "')";
                                                    objdal.dtTransaction.Rows.Add(purrec);

                                                }

                                            }
                                        }
                                    }
                                }

                              
                                // Any remainder is now applied to purchases, either to the one
                                // bill found or across the supplier's unpaid bills.
                                if (currentPayment > 0)
                                {
                                    if (dropDownSearchBy.SelectedItem.Equals("PURCHASE ID"))
                                    {
                                        // In purchase mode the typed amount may not exceed all
                                        // pending; returning here leaves statements already queued
                                        // for the opening balance unsent.
                                        if (Convert.ToDouble(txtPaymentNow.Text) <= Convert.ToDouble(txtBillDue.Text))
                                        {

                                        }
                                        else
                                        {
                                            MessageBox.Show("Please enter CURRENT AMOUNT <=ALL PENDING AMOUNT.");
                                            txtPaymentNow.Focus();
                                            return;
                                        }
                                        // billPayment is the part credited to this purchase,
                                        // capped at its due.
                                        double billPayment = 0;
                                        
                                        if (Convert.ToDouble(txtpending.Text) > 0)
                                        {
                                            if (currentPayment > Convert.ToDouble(txtpending.Text))
                                            {
                                                billPayment = Convert.ToDouble(txtpending.Text);
                                            }
                                            else
                                            {
                                                billPayment = currentPayment;
                                            }
                                            // Paid grows by billPayment and Due takes the current
                                            // pending from pay(). Paid 400, due 600, payment 250
                                            // with no opening or advance give PurPaid 650 and
                                            // PurDue 350.
                                            purrec = "update PurchaseProduct set PurPaid=  '" + (Convert.ToDouble(txtBillPaid.Text.Trim()) + billPayment).ToString() + "',PurDue='" + txtCurrPending.Text.Trim() + "' "+DataAccessLayer.DataAccessClass.UpdateUserIdDtTime+" where PPid=" + Convert.ToInt32(txtBillId.Text) + " ";
                                            objdal.dtTransaction.Rows.Add(purrec);
                                            purrec = "Insert into PurReceiptDtls(PurRecId,PPId,StoreId,PurPaid,Receptdate,PaymentMode,BankDtls,ChequeDtls,FYearId,UserId) values('" + PurId + "','" + Convert.ToInt32(txtBillId.Text) + "','" + StoreId + "','" + billPayment.ToString() + "',Convert(date,'" + dtpPaymentDate.Text + "',103),'" + cbBillType.Text + "','" + bankDtls + "','" + chequeDtls + "','" + FYearId + "','" + UserId + "')";
                                            objdal.dtTransaction.Rows.Add(purrec);
                                        }
                                        else
                                        {
                                            // A purchase with nothing due gets a receipt row for
                                            // the full typed amount and no change to the purchase
                                            // itself.
                                            if (Convert.ToDouble(txtPaymentNow.Text) > 0)
                                            {
                                                purrec = "Insert into PurReceiptDtls(PurRecId,PPId,StoreId,PurPaid,Receptdate,PaymentMode,BankDtls,ChequeDtls, FYearId,UserId) values('" + PurId + "','" + Convert.ToInt32(txtBillId.Text) + "','" + StoreId + "','" + txtPaymentNow.Text + "',Convert(date,'" + dtpPaymentDate.Text + "',103),'" + cbBillType.Text + "','" + bankDtls + "','" + chequeDtls + "','" + FYearId + "','" + UserId + "')";
                                                objdal.dtTransaction.Rows.Add(purrec);
                                            }
                                        }
                                    }
                                    else if (dropDownSearchBy.SelectedItem.Equals("SUPPLIER NAME"))
                                    {
                                        // Supplier mode fetches every active purchase of the year
                                        // with a due above 0. The query has no ORDER BY, so bills
                                        // are paid in whatever order the database returns them.
                                        DataTable dtDue = objdal.GetDataTable("select * from PurchaseProduct where StoreId='" + StoreId + "' and PurDue>0 and flag='A' and FYearId='" + FYearId + "'");
                                        foreach (DataRow dc in dtDue.Rows)
                                        {
                                            double remainingDue = 0;


                                            if (currentPayment > 0)
                                            {
                                                // A remainder larger than this bill's due pays the
                                                // bill in full; dues 300 and 400 with 500 to spread
                                                // pay 300 here and leave 200 for the next bill.
                                                if (currentPayment > Convert.ToDouble(dc["PurDue"]))
                                                {
                                                    currentPayment -= Convert.ToDouble(dc["PurDue"]);
                                                    purrec = "update PurchaseProduct set PurPaid=PurPaid+" + Convert.ToDouble(dc["PurDue"]) + ",PurDue='0' "+DataAccessLayer.DataAccessClass.UpdateUserIdDtTime+" where PPid=" + dc["PPid"] + " ";
                                                    objdal.dtTransaction.Rows.Add(purrec);
                                                    purrec = "Insert into PurReceiptDtls(PurRecId,PPId,StoreId,PurPaid,Receptdate,PaymentMode,BankDtls,ChequeDtls,FYearId, UserId) values('" + PurId + "','" + dc["PPid"] + "','" + StoreId + "','" + Convert.ToDouble(dc["PurDue"]) + "',convert(date,'" + dtpPaymentDate.Text + "',103),'" + cbBillType.Text + "','" + bankDtls + "','" + chequeDtls + "','" + FYearId + "','" + UserId + "')";
                                                    objdal.dtTransaction.Rows.Add(purrec);
                                                }
                                                else
                                                {
                                                    // Otherwise the remainder goes to this bill and is
                                                    // used up: 400 - 200 leaves a due of 200. An exact
                                                    // match, such as 500 against 500, also lands here
                                                    // and leaves a due of 0.
                                                    remainingDue = Convert.ToDouble(dc["PurDue"]) - currentPayment;
                                                    purrec = "update PurchaseProduct set PurPaid=PurPaid+" + currentPayment + ",PurDue='" + remainingDue + "' "+DataAccessLayer.DataAccessClass.UpdateUserIdDtTime+" where PPId=" + dc["PPId"] + " ";
                                                    objdal.dtTransaction.Rows.Add(purrec);
                                                    purrec = "Insert into PurReceiptDtls(PurRecId,PPId,StoreId,PurPaid,Receptdate,PaymentMode,BankDtls,ChequeDtls,FYearId,UserId) values('" + PurId + "','" + dc["PPid"] + "','" + StoreId + "','" + currentPayment + "',Convert(date,'" + dtpPaymentDate.Text + "',103),'" + cbBillType.Text + "','" + bankDtls + "','" + chequeDtls + "','" + FYearId + "','" + UserId + "')";
                                                    objdal.dtTransaction.Rows.Add(purrec);
                                                    currentPayment = 0;
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                            else
                            {
                                MessageBox.Show("Please enter current amount");
                                return;
                            }
                        }
                        else if (cbPaymentType.SelectedItem.Equals("ADVANCE RETURN"))
                        {
                            // The flag is read after saving to mark the printed receipt as an
                            // advance return.
                            isAdvanceReturning = true;
                            // Advance can be returned only after a search by supplier name; in
                            // purchase mode the user is sent back to the search-mode combo.
                            if (dropDownSearchBy.SelectedItem.Equals("SUPPLIER NAME") && cbPaymentType.SelectedItem.Equals("ADVANCE RETURN"))
                            {
                               
                            }
                            else
                            {
                                MessageBox.Show("You can return advance SUPPLIER NAME wise only.");
                                dropDownSearchBy.SelectAll();
                                return;
                            }
                            // Both figures come from the text boxes; empty text throws
                            // FormatException, which the outer catch logs and shows.
                            double adv = Convert.ToDouble(txtAdvance.Text);
                            double Rtnpay = Convert.ToDouble(txtPaymentNow.Text);
                            if (adv > 0)
                            {
                                // The amount must be above 0 and at most the advance: advance 500
                                // and return 200 pass, while 0 or 600 stop with a message.
                                if (Rtnpay<=0)
                                {
                                    MessageBox.Show("RETURNING ADVANCE AMOUNT should be greater than zero (0).");
                                    return;
                                }
                                if (adv > 0 && Rtnpay <= adv)
                                {
                                    // The subtraction is done against the stored Advance, not the
                                    // figure on screen, so 500 - 200 leaves 300.
                                    string AdvanceBalanceUpdateQuery = "Update SupplierOpening set Advance=Advance-'" + Rtnpay + "' "+DataAccessLayer.DataAccessClass.UpdateUserIdDtTime+" where StoreId=" + StoreId + " AND FYearId='" + FYearId + "'";
                                    objdal.dtTransaction.Rows.Add(AdvanceBalanceUpdateQuery);
                                }
                                else
                                {
                                    MessageBox.Show("RETURNING ADVANCE AMOUNT should be less than or equal to ADVANCE.");
                                    return;
                                }
                            }
                            else
                            {
                                MessageBox.Show("You don't have ADVANCE to return.");
                                return;
                            }

                            // The return is recorded as a negative receipt amount by putting "-"
                            // before the typed text, e.g. -200, with PPId 0 since it belongs to no
                            // purchase.
                            purrec = "Insert into PurReceiptDtls(PurRecId,PPId,StoreId,PurPaid,Receptdate,PaymentMode,BankDtls,ChequeDtls,FYearId,UserId) values('" + PurId + "','" + 0.ToString() + "','" + StoreId + "','-" + txtPaymentNow.Text.Trim() + "',Convert(date,'" + dtpPaymentDate.Text + "',103),'" + cbBillType.Text + "','" + bankDtls + "','" + chequeDtls + "','" + FYearId + "','" + UserId + "')";
                            objdal.dtTransaction.Rows.Add(purrec);
                        }
                        string tableName = "";
                        string query = "";
                        // An empty list means no branch found anything to record, e.g. a payment
                        // of 0 with nothing owed, so nothing is sent.
                        if (objdal.dtTransaction.Rows.Count > 0)
                        {
                            // All queued statements go to the data layer in one call, in the order
                            // they were queued; a positive return is taken as success.
                            if (objdal.InsertUpdateDeleteData(objdal.dtTransaction) > 0)
                            {
                                objdal.dtTransactionForDataSet.Clear();
                                string ADVR = "";
                                if (isAdvanceReturning)
                                {
                                    // A constant column lets the report tell the cases apart: 2-1
                                    // gives 1 for an advance return and 1-1 gives 0 for a payment.
                                    ADVR = "2-1 AS ADVRETURN";
                                }
                                else
                                {
                                    ADVR = "1-1 AS ADVRETURN";
                                }
                                    // Three result tables feed the receipt: company details, the
                                    // supplier, and this receipt's rows.
                                    tableName = "CompanyDtls";
                                    query = "SELECT * FROM CompanyDtls";
                                    objdal.dtTransactionForDataSet.Rows.Add(tableName, query);
                                    tableName = "SupplierMaster";
                                    query = "SELECT * FROM SupplierMaster WHERE Storeid=" + StoreId;
                                    objdal.dtTransactionForDataSet.Rows.Add(tableName, query);
                                    tableName = "PurReceiptDtls";
                                    // Rows sharing PurRecId, date, mode, bank and cheque are
                                    // summed into one line, so a payment split over bills prints
                                    // once: rows of 300 and 200 print as 500.
                                    query = "SELECT PurRecId,Receptdate, PaymentMode,BankDtls, ChequeDtls,SUM(PurPaid) AS PurPaid," + ADVR + " FROM PurReceiptDtls WHERE PurRecId='" + PurId + "' GROUP BY PurRecId,Receptdate, PaymentMode,BankDtls, ChequeDtls";
                                    objdal.dtTransactionForDataSet.Rows.Add(tableName, query);
                                    DataSet ds = objdal.GetDataSet(objdal.dtTransactionForDataSet);
                                    // Index 0 (SIMPLE) prints PurReceipt.rpt, index 1 (STANDARD)
                                    // PurCashReceipt.rpt, and any other index the A5 layout.
                                    if (cbReportType.SelectedIndex == 0)
                                    {
                                        objdal.Print(ds, "PurReceipt.rpt");
                                    }
                                
                                    else if (cbReportType.SelectedIndex == 1)
                                     {
                                        objdal.Print(ds, "PurCashReceipt.rpt");
                                     }
                                    else
                                    {
                                        objdal.Print(ds, "PurCashReceiptA5.rpt");
                                    }
                                    
                              
                                // The form is cleared only after a successful save, so after a
                                // failure the user can press UPDATE again with the same values.
                                clearFormFields();
                            }
                            else
                            {
                                MessageBox.Show("Something went wrong. Try again");
                                return;
                               
                            }
                        }
                        else
                        {
                            MessageBox.Show("Enter CURRENT AMOUNT greater than zero");
                            return;
                           
                        }

                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception, including bad number text, is logged and shown; no statement is
                // sent unless InsertUpdateDeleteData was reached.
                DataAccessLayer.DataAccessClass.SendExcepToDB(ex);
                MessageBox.Show(ex.Message);
            }
            
        }

        /*     Method        : btnClearAll_Click
        Parameters      : object
        Return type     : void
        Created date    : 30-05-2015
        Modified date   : 30-05-2015
        Description     : btnClearAll_Click calls the clearFormFields() method to clear the fields.
        */

        private void btnClearAll_Click(object sender, EventArgs e)
        {
            clearFormFields();
        }



        /*     Method        : btnBack_Click
        Parameters      : object
        Return type     : void
        Created date    : 08-04-2015
        Modified date   : 08-04-2015
        Description     : btnBack_Click closes the form to get back to its previous window.
        */

        private void btnBack_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void cbPaymentType_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Only the caption changes with the mode; pay() then recomputes the current figures
            // for the new mode.
            if (cbPaymentType.SelectedItem.Equals("PAYMENT"))
            {
                lblCurrentPayment.Text = "CURRENT AMOUNT";
            }
            else if (cbPaymentType.SelectedItem.Equals("ADVANCE RETURN"))
            {
                lblCurrentPayment.Text = "RETURNING ADVANCE AMOUNT";
            }
            pay();
        }

        private void btndupbill_Click(object sender, EventArgs e)
        {
            try
            {
                DataTable dt = new DataTable();
                dt.Clear();
                DataTable dt1 = new DataTable();
                dt1.Clear();
                string exeFolder = Application.StartupPath;
                // Main data: the purchase joined to its supplier, its active lines and their
                // products, plus company details, for the current year.
                dt = ParamQuery.GetDataTable("SELECT * FROM PurchaseProduct pp inner join SupplierMaster sm on pp.StoreId=sm.StoreId full OUTER JOIN  CompanyDtls cp ON pp.PPId  <>cp.Id   full OUTER JOIN PurchaseProductDtls pd  on pd.PPId=pp.PPId full outer join ProductDtls p on pd.Itemname=p.Itemname where pp.PPID=@PPId  AND pd.FLAG='A' AND pp.FLAG='A' AND pp.FYEARID="+FYearId+" AND pd.FYEARID="+FYearId, "@PPId", txtBillId.Text);
                // Tax summary per HSN and rate: in-state purchases split tax evenly into CGST and
                // SGST, out-of-state ones show it all as IGST. A rate of 18 with tax 90 in state
                // gives 9 and 45 for each half.
                dt1 = ParamQuery.GetDataTable("SELECT distinct  pd.PPId, pd.HSN,pd.taxableAmt ,case WHEN p.StateType='IN STATE' THEN GSTrate/2 END AS CGSTrate,case WHEN p.StateType='IN STATE' THEN sum(pd.GSTamt)/2 END AS CGSTamt,case WHEN p.StateType='IN STATE' THEN GSTrate/2 END AS SGSTrate,case WHEN p.StateType='IN STATE' THEN sum(pd.GSTamt)/2 END AS SGSTamt ,case WHEN p.StateType='OUT STATE' THEN isnull(GSTrate,0) END AS IGSTrate,case WHEN p.StateType='OUT STATE' THEN sum(pd.GSTamt) END AS IGSTamt,sum(GSTamt) as Total,GSTrate as Rate,sum(taxableAmt) as Totalamt FROM PurchaseProduct p left  outer  join PurchaseProductDtls pd on p.PPId=pd.PPId where  p.FYearId=" + FYearId + " and pd.FYearId=" + FYearId + " and p.Flag='A' and pd.Flag='A' and pd.PPId=@PPId group by pd.PPId, GSTrate,p.StateType,pd.HSN,pd.TaxableAmt", "@PPId", txtBillId.Text);
                string filename = "";
                    // The report file is looked for in a Report folder under the application's
                    // startup directory.
                    filename = System.IO.Path.Combine(exeFolder, "Report\\PurchaseGenerateStandard.rpt");
                rd.Load(filename);
                // Only the subreport named CgstRt is bound to the tax table; any other subreport
                // keeps whatever data it has.
                foreach (CrystalDecisions.CrystalReports.Engine.ReportObject reportObject in rd.ReportDefinition.ReportObjects)
                {
                    if (reportObject.Kind == CrystalDecisions.Shared.ReportObjectKind.SubreportObject)
                    {
                        SubreportObject subreportObject = (SubreportObject)reportObject;
                        string subReportName = subreportObject.SubreportName;
                        ReportDocument subReport = rd.Subreports[subReportName];
                        if (subReportName == "CgstRt")
                        {
                            subReport.SetDataSource(dt1);
                        }
                    }

                }
                           TextObject txt;
                            // The text object Text4 in Section1 is overwritten with the duplicate
                            // caption; if it is missing or of another kind, the cast fails and the
                            // catch below reports it.
                            txt = (TextObject)rd.ReportDefinition.Sections["Section1"].ReportObjects["Text4"];
                            txt.Text = "DUPLICATE COPY";
                              
                               
                                
                                // The main data is bound after the subreport and the caption are
                                // set, then refreshed before the report is displayed.
                                rd.SetDataSource(dt);
                                rd.Refresh();
                                ReportViewer crv = new ReportViewer(rd);
                                crv.Show();
                              
                  

            }
            catch (Exception ex)
            {
                DataAccessLayer.DataAccessClass.SendExcepToDB(ex);
                MessageBox.Show(ex.Message);
            }
        }


    }
}
