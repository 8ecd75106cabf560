/*
 * Keeps the SMS gateway settings for the BILL row of the SMSConfig table, sends test business and
 * OTP messages, and turns OTP checks for KOT and bill cancellation on or off. Load shows a
 * password prompt, adds any missing columns, builds a reduced layout over the designer controls
 * and fills the grid from SP_SMSConfig. Clicking a grid row copies its values into the inputs,
 * stores its Sid and switches btnSubmit into update mode. Submitting writes through SP_SMSConfig
 * using the shared 18-slot parameter arrays, then sets the newer columns with a direct UPDATE
 * keyed by form name. clear() rebinds the grid and puts the button back into insert mode.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Net;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Data.SqlClient;

using System.Net.Mail;
using System.Net.Mime;
using System.Web.Script.Serialization;

namespace BarcodeBilling_V1
{
    public partial class SMSConfig : Form
    {
        /// <summary>
        /// Data access object used for every query, stored-procedure call, grid helper and
        /// exception log on this form.
        /// </summary>
        DataAccessLayer.DataAccessClass objdal = new DataAccessLayer.DataAccessClass();

        CommonUtility objCU = new CommonUtility();
        DataTable dt = new DataTable();
        DataTable dtTransaction = new DataTable();
        int Sid = 0;
        string StrQr = "";
        DataTable dtCSV = new DataTable();
        /// <summary>
        /// Parameter names for SP_SMSConfig, paired by index with oArrayValue. bindGrid and
        /// btnSubmit_Click share both arrays. bindGrid writes only slot 0, so slots 1 to 17 keep
        /// whatever the last submit put there.
        /// </summary>
        Object[] oArrayText = new Object[18];
        Object[] oArrayValue = new Object[18];
        /// <summary>
        /// These controls are not in the designer. EnsureOtpControls creates them the first time
        /// ConfigureSimplifiedSmsUi runs, so they stay null until then; clear() checks the two
        /// checkboxes for null for that reason.
        /// </summary>
        TextBox txtOtpTemplateId;
        Label lblOtpTemplateId;
        Label lblOwnerMobile;
        Button btnTestOtpSms;
        Label lblFixedBusinessTemplate;
        Label lblFixedOtpTemplate;
        CheckBox chkKotCancelOtp;
        CheckBox chkBillCancelOtp;

        /// <summary>
        /// Builds the designer controls only when the static _IsActive flag is the string "True".
        /// Otherwise it shows the start and end years of the current financial year instead.
        /// </summary>
        public SMSConfig()
        {
            if (DataAccessLayer.DataAccessClass._IsActive == "True")
            {
                InitializeComponent();
            }
            else
            {
                MessageBox.Show("You can only view reports in " + DataAccessLayer.DataAccessClass._startdt.Year.ToString() + " - " + DataAccessLayer.DataAccessClass._enddt.Year.ToString() + "  financial year.");
            }
            objdal.SetGridViewFontSize(dgvSms);
        }

        /// <summary>
        /// Escape closes the form. The key is still passed to the base handler afterwards, so
        /// normal command-key processing runs as well.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)        // Escape Key Press Functionality code
        {
            if (keyData == Keys.Escape)
                this.Close();
            return base.ProcessCmdKey(ref msg, keyData);
        }

        /// <summary>
        /// The order of steps matters. The password check runs before any database work. Missing
        /// columns are added before the grid is bound, so the newer columns show up in the SELECT
        /// result.
        /// </summary>
        private void SMSConfig_Load(object sender, EventArgs e)
        {
            // Show password dialog before proceeding
            string enteredPassword = ShowPasswordDialog();
            
            // Compares the entered text with a fixed literal. A cancelled or closed prompt returns
            // an empty string and fails this check.
            if (enteredPassword != "YOUR_SMS_CONFIG_PASSWORD")
            {
                MessageBox.Show("Incorrect password. Access denied.", "Access Denied", 
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                this.Close();
                return;
            }
            
            // Adds the newer nullable columns before anything reads or writes them.
            EnsureSmsConfigColumns();
            ConfigureSimplifiedSmsUi();
            bindMessage();
            bindGrid();
            // Setting the index raises comFormName_SelectedIndexChanged, which runs visibility()
            // against the freshly bound grid.
            comFormName.SelectedIndex = 0;
            comboService.SelectedIndex = 0;
            // If this changes the selection it raises cbSmsInterval_SelectedIndexChanged, which
            // sets txtSmsTime to "1" and writes a preview into lblMessage. The next line then sets
            // the time explicitly.
            cbSmsInterval.Text = "3 TIMES A DAY";
            txtSmsTime.Text = "1";
            txtSendOnSelfContact.Visible = true;
            chbSendOnSelfCont.Checked = true;
            objdal.GridViewReadOnly(dgvSms);
            // DynamicResolution is given the header label, panels and grid. The second
            // ConfigureSimplifiedSmsUi call below runs after it, so the layout set there is the
            // last one applied.
            objdal.DynamicResolution(lblHeader, pnlHeader, pnlFooter, dgvSms);
            ConfigureSimplifiedSmsUi();
        }

        /// <summary>
        /// Builds a modal prompt in code and returns the typed text only when the dialog ends with
        /// DialogResult.OK. Closing it with the window's close box gives an empty string.
        /// </summary>
        private string ShowPasswordDialog()
        {
            Form prompt = new Form()
            {
                Width = 350,
                Height = 150,
                FormBorderStyle = FormBorderStyle.FixedDialog,
                Text = "Password Required",
                StartPosition = FormStartPosition.CenterScreen,
                MaximizeBox = false,
                MinimizeBox = false
            };
            
            Label textLabel = new Label() { Left = 20, Top = 20, Text = "Enter Password to access SMS Config:", Width = 300 };
            TextBox textBox = new TextBox() { Left = 20, Top = 45, Width = 290, PasswordChar = '*' };
            // DialogResult.OK on the button is what makes ShowDialog return OK. AcceptButton below
            // lets Enter press the button too.
            Button confirmation = new Button() { Text = "OK", Left = 130, Width = 80, Top = 75, DialogResult = DialogResult.OK };
            confirmation.Click += (sender, e) => { prompt.Close(); };
            
            prompt.Controls.Add(textBox);
            prompt.Controls.Add(confirmation);
            prompt.Controls.Add(textLabel);
            prompt.AcceptButton = confirmation;
            
            // The text box is read after ShowDialog returns; the closed form's controls can still
            // be read at that point.
            return prompt.ShowDialog() == DialogResult.OK ? textBox.Text : "";
        }

        private void bindGrid()
        {
            try
            {
                EnsureSmsConfigColumns();
                oArrayText[0] = "@Action";
                oArrayValue[0] = "Select";
                // Local table that hides the dt field of the same name; the field is not touched
                // here.
                DataTable dt = new DataTable();
                dt = objdal.GetDataTable("SP_SMSConfig", oArrayText, oArrayValue);

                dgvSms.DataSource = dt;
                ConfigureSmsGrid();
                // When the first row's ApiKey equals a fixed literal, the key columns and the API
                // panel are hidden. Load and clear() both call ConfigureSimplifiedSmsUi after this
                // method, and that call sets pnlSmsApi visible again.
                if(dt.Rows.Count > 0 && Convert.ToString(dt.Rows[0]["ApiKey"])== "YOUR_DEFAULT_API_KEY")
                {
                    dgvSms.Columns["ApiKey"].Visible = false;
                    dgvSms.Columns["SenderId"].Visible = false;
                    pnlSmsApi.Visible = false;
                }
                else
                {
                    dgvSms.Columns["ApiKey"].Visible = true;
                    dgvSms.Columns["SenderId"].Visible = true;                    
                    pnlSmsApi.Visible = true;
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Shows grid columns by position and sets which prefix boxes are read-only for the
        /// selected form name. Index 6 holds BeforeTotalBill, 7 BeforeTotalPaid and 8
        /// BeforeTotalPending, the same order dgvSms_CellClick reads them in. If the grid has fewer
        /// than 11 columns, the index throws and the exception is logged.
        /// </summary>
        private void visibility()
        {
            try
            {
                if (comFormName.Text == "BILL")
                {
                    // BILL uses every prefix, so columns 1 to 10 are shown and all four boxes stay
                    // editable. This can show columns that ConfigureSmsGrid hid.
                    dgvSms.Columns[1].Visible = true;

                    dgvSms.Columns[2].Visible = true;
                    dgvSms.Columns[3].Visible = true;
                    dgvSms.Columns[4].Visible = true;
                    dgvSms.Columns[5].Visible = true;
                    dgvSms.Columns[6].Visible = true;
                    dgvSms.Columns[7].Visible = true;
                    dgvSms.Columns[8].Visible = true;
                    dgvSms.Columns[9].Visible = true;
                    dgvSms.Columns[10].Visible = true;
                    txtBeforeBillAmt.ReadOnly = false;
                    txtBeforePaidAmt.ReadOnly = false;
                    txtBeforePendingAmt.ReadOnly = false;
                    txtGreeting.ReadOnly = false;

                }
                else if (comFormName.Text == "BILL PAYMENT")
                {
                    dgvSms.Columns[1].Visible = true;

                    dgvSms.Columns[2].Visible = true;
                    dgvSms.Columns[3].Visible = true;
                    dgvSms.Columns[4].Visible = true;
                    dgvSms.Columns[5].Visible = true;
                    // BILL PAYMENT has no bill or pending amounts, so their columns are hidden and
                    // their boxes made read-only.
                    dgvSms.Columns[6].Visible = false;
                    dgvSms.Columns[7].Visible = true;
                    dgvSms.Columns[8].Visible = false;
                    dgvSms.Columns[9].Visible = true;
                    dgvSms.Columns[10].Visible = true;
                    txtBeforeBillAmt.ReadOnly = true;
                    txtBeforePaidAmt.ReadOnly = false;
                    txtBeforePendingAmt.ReadOnly = true;
                    txtGreeting.ReadOnly = false;
                }
                else if (comFormName.Text == "ESTIMATE")
                {
                    dgvSms.Columns[1].Visible = true;

                    dgvSms.Columns[2].Visible = true;
                    dgvSms.Columns[3].Visible = true;
                    dgvSms.Columns[4].Visible = true;
                    dgvSms.Columns[5].Visible = true;
                    dgvSms.Columns[6].Visible = true;
                    // ESTIMATE keeps only the bill amount; the paid and pending columns and boxes
                    // are turned off.
                    dgvSms.Columns[7].Visible = false;
                    dgvSms.Columns[8].Visible = false;
                    dgvSms.Columns[9].Visible = true;
                    dgvSms.Columns[10].Visible = true;
                    txtBeforeBillAmt.ReadOnly = false;
                    txtBeforePaidAmt.ReadOnly = true;
                    txtBeforePendingAmt.ReadOnly = true;
                    txtGreeting.ReadOnly = false;
                }
            }
            catch (Exception ex)
            {
                DataAccessLayer.DataAccessClass.SendExcepToDB(ex);
            }
        }

        /// <summary>
        /// Writes a fixed description of the two message kinds into lblMessage.
        /// </summary>
        private void bindMessage()
        {
            try
            {
                lblMessage.Text = "Business SMS: fixed 3-times-a-day sales summary template.\nKOT Cancel OTP: fixed OTP template.";

                // Returns here for every form name except the literal marker, so the fixed text
                // above is what the label keeps.
                if (comFormName.Text != "__LEGACY__")
                {
                    return;
                }

                if (comFormName.Text == "BILL")
                {
                    lblMessage.Text = txtRespect.Text + " " + lblName.Text + ",\n" + txtBeforeBillNo.Text + " " + lblBillNo.Text + ",\n" + txtBeforeBillAmt.Text + "-" + lblTotalBill.Text + ",\n" + txtBeforePaidAmt.Text + "-" + lblTotalPaid.Text + ",\n" + txtBeforePendingAmt.Text + "-" + lblTotalPending.Text + ",\n" + txtGreeting.Text;
                }
                else if (comFormName.Text == "BILL PAYMENT")
                {
                    lblMessage.Text = txtRespect.Text + " " + lblName.Text + ",\n" + txtBeforeBillNo.Text + " " + lblBillNo.Text + ",\n" + txtBeforePaidAmt.Text + "-" + lblTotalPaid.Text + ",\n" + txtGreeting.Text;
                }
                else if (comFormName.Text == "ESTIMATE")
                {
                    lblMessage.Text = txtRespect.Text + " " + lblName.Text + ",\n" + txtBeforeBillNo.Text + " " + lblBillNo.Text + ",\n" + txtBeforeBillAmt.Text + "-" + lblTotalBill.Text + ",\n" + txtGreeting.Text;
                }
            }
            catch (Exception ex)
            {
                DataAccessLayer.DataAccessClass.SendExcepToDB(ex);
            }
        }
        /// <summary>
        /// Each prefix box's TextChanged handler calls bindMessage. Its exceptions are logged here
        /// so a typing event never ends with an unhandled error.
        /// </summary>
        private void txtRespect_TextChanged(object sender, EventArgs e)
        {
            try
            {
                bindMessage();
            }
            catch (Exception ex)
            {
                DataAccessLayer.DataAccessClass.SendExcepToDB(ex);
            }
        }

        private void txtBeforeBillAmt_TextChanged(object sender, EventArgs e)
        {
            try
            {
                bindMessage();
            }
            catch (Exception ex)
            {
                DataAccessLayer.DataAccessClass.SendExcepToDB(ex);
            }
        }

        private void txtBeforePaidAmt_TextChanged(object sender, EventArgs e)
        {
            try
            {
                bindMessage();
            }
            catch (Exception ex)
            {
                DataAccessLayer.DataAccessClass.SendExcepToDB(ex);
            }
        }

        private void txtBeforePendingAmt_TextChanged(object sender, EventArgs e)
        {
            try
            {
                bindMessage();
            }
            catch (Exception ex)
            {
                DataAccessLayer.DataAccessClass.SendExcepToDB(ex);
            }
        }

        private void txtGreeting_TextChanged(object sender, EventArgs e)
        {
            try
            {
                bindMessage();
            }
            catch (Exception ex)
            {
                DataAccessLayer.DataAccessClass.SendExcepToDB(ex);
            }
        }

        /// <summary>
        /// Saves the settings through SP_SMSConfig, then stores the entity, template and OTP fields
        /// with a separate UPDATE. The form name, self-contact flag, customer flag and interval are
        /// forced before any validation, so every save targets the BILL row with the 3 TIMES A DAY
        /// interval.
        /// </summary>
        private void btnSubmit_Click(object sender, EventArgs e)
        {
            try
            {
                EnsureSmsConfigColumns();
                comFormName.Text = "BILL";
                // Checking this box raises chbSendOnSelfCont_CheckedChanged, which keeps the
                // mobile box visible. Because of this line, Self below is always 1, so a contact
                // number is always required.
                chbSendOnSelfCont.Checked = true;
                chbOnCustomer.Checked = false;
                cbSmsInterval.Text = "3 TIMES A DAY";
                // A blank interval time defaults to "1". Any other text is passed through
                // unchanged.
                if (string.IsNullOrWhiteSpace(txtSmsTime.Text))
                {
                    txtSmsTime.Text = "1";
                }
                // The API key and sender ID are the only required fields. Everything else may be
                // empty when it reaches the procedure.
                if (txtApiKey.Text != string.Empty && txtSenderId.Text != string.Empty)
                {
                    int Self = 0, sendOnCustomer = 0;
                    if (chbSendOnSelfCont.Checked)
                    {
                        Self = 1;
                    }
                    if (Self > 0 && txtSendOnSelfContact.Text == string.Empty)
                    {
                        MessageBox.Show("Please enter Contact No");
                        return;
                    }
                    if (Self == 0)
                    {
                        txtSendOnSelfContact.Text = "";
                    }

                    if (chbOnCustomer.Checked)
                    {
                        sendOnCustomer = 1;
                    }
                    else
                    {
                        sendOnCustomer = 0;
                    }
                    string alerttext = "";
                    // Button text "SUBMIT" means insert mode. dgvSms_CellClick sets it to
                    // "&UPDATE", and any text other than "SUBMIT" takes the update branch below.
                    if (btnSubmit.Text == "SUBMIT")
                    {
                        DataTable dtcheck = new DataTable();
                        // Quotes are doubled by EscapeSql before the form name goes into the
                        // query. If a row for BILL already exists, the insert is refused, so this
                        // path never creates a second row per form name.
                        dtcheck = objdal.GetDataTable("select FormName from SMSConfig where  FormName= '" + EscapeSql(comFormName.Text) + "' ");
                        if (dtcheck.Rows.Count == 0)
                        {
                            oArrayText[0] = "@Action";
                            oArrayValue[0] = "Insert";
                            alerttext = "Record saved successfully.";
                        }
                        else
                        {
                            alerttext = "Record all ready exist ";
                            MessageBox.Show(alerttext);
                            return;
                        }
                    }
                    else
                    {
                        oArrayText[0] = "@Action";
                        // Update mode relies on Sid, filled from the clicked row, to pick the row
                        // to change.
                        oArrayValue[0] = "Update";
                        alerttext = "Record updated successfully.";
                    }

                    // Slots 1 to 17 are filled in the order the procedure's parameter names are
                    // listed. Each value goes at the same index as its name.
                    oArrayText[1] = "@FormName";
                    oArrayValue[1] = comFormName.Text;

                    oArrayText[2] = "@ApiKey";
                    oArrayValue[2] = txtApiKey.Text;

                    oArrayText[3] = "@SenderId";
                    oArrayValue[3] = txtSenderId.Text;

                    oArrayText[4] = "@Respect";
                    oArrayValue[4] = txtRespect.Text;

                    oArrayText[5] = "@BeforeBillNo";
                    oArrayValue[5] = txtBeforeBillNo.Text;

                    oArrayText[6] = "@BeforeTotalBill";
                    oArrayValue[6] = txtBeforeBillAmt.Text;

                    oArrayText[7] = "@BeforeTotalPaid";
                    oArrayValue[7] = txtBeforePaidAmt.Text;

                    oArrayText[8] = "@BeforeTotalPending";
                    oArrayValue[8] = txtBeforePendingAmt.Text;

                    oArrayText[9] = "@Greeting";
                    oArrayValue[9] = txtGreeting.Text;

                    oArrayText[10] = "@IsActive";
                    oArrayValue[10] = comboService.Text;

                    oArrayText[11] = "@TransDt";
                    oArrayValue[11] = objCU.todaysDate();

                    // Sid is sent in insert mode too. It holds 0 or the id of whichever row was
                    // clicked last.
                    oArrayText[12] = "@Sid";
                    oArrayValue[12] = Sid;

                    oArrayText[13] = "@SelfContNo";
                    oArrayValue[13] = txtSendOnSelfContact.Text;

                    oArrayText[14] = "@Self";
                    oArrayValue[14] = Self;

                    oArrayText[15] = "@SendOnCustomer";
                    oArrayValue[15] = sendOnCustomer;

                    oArrayText[16] = "@SmsInterval";
                    oArrayValue[16] = cbSmsInterval.Text;

                    oArrayText[17] = "@SmsIntervalTime";
                    oArrayValue[17] = txtSmsTime.Text;

                    // Any positive count from the procedure counts as success. Zero or less shows
                    // a generic error and skips the second statement.
                    int result = objdal.GetCountForInsertUpdateDelete("SP_SMSConfig", oArrayText, oArrayValue);
                    if (result > 0)
                    {
                        // EntityId, TemplateId, OtpTemplateId and the two OTP flags are not
                        // procedure parameters, so they are written here by form name. Checkboxes
                        // become 1 or 0. If this statement throws, the catch below shows the error
                        // even though the procedure's write has already happened.
                        string metaSql = "UPDATE SMSConfig SET EntityId = N'" + EscapeSql(txtEntityId.Text) + "', TemplateId = N'" + EscapeSql(txtTemplateId.Text) + "', OtpTemplateId = N'" + EscapeSql(txtOtpTemplateId.Text) + "', KotCancelOtpEnabled = " + (chkKotCancelOtp.Checked ? "1" : "0") + ", BillCancelOtpEnabled = " + (chkBillCancelOtp.Checked ? "1" : "0") + " WHERE FormName = N'" + EscapeSql(comFormName.Text) + "'";
                        objdal.InsertUpdateDeleteData(metaSql);

                        MessageBox.Show(alerttext);
                        // Resets the inputs and rebinds the grid only after a successful save.
                        clear();
                    }
                    else
                    {
                        MessageBox.Show("Something went wrong.");
                    }
                }
                else
                {
                    MessageBox.Show("Please fill the details.");
                }
            }
            catch (Exception ex)
            {
                DataAccessLayer.DataAccessClass.SendExcepToDB(ex);
                MessageBox.Show(ex.Message);
            }
        }

        private void btnClear_Click(object sender, EventArgs e)
        {
            try
            {
                clear();
            }
            catch (Exception ex)
            {
                DataAccessLayer.DataAccessClass.SendExcepToDB(ex);
            }
        }

        /// <summary>
        /// Rebinds the grid, resets inputs, returns btnSubmit to insert mode and reapplies the
        /// simplified layout.
        /// </summary>
        private void clear()
        {
            try
            {
                bindGrid();
                // The loop walks panelItemControls.Controls only, without descending into child
                // panels such as pnlHeader and pnlSmsApi.
                foreach (Control c in panelItemControls.Controls)
                {
                    if (c is TextBox)
                    {
                        (c as TextBox).Text = string.Empty;
                    }

                    if (c is ComboBox)
                    {
                        (c as ComboBox).SelectedIndex = 0;
                    }
                }
                btnSubmit.Text = "SUBMIT";
                lblMessage.Text = "0";
                // The OTP checkboxes are created lazily, so they may still be null when clear()
                // runs.
                if (chkKotCancelOtp != null) chkKotCancelOtp.Checked = false;
                if (chkBillCancelOtp != null) chkBillCancelOtp.Checked = false;
                // Reapplies the forced BILL form name and the hidden controls that the reset may
                // have changed.
                ConfigureSimplifiedSmsUi();
            }
            catch (Exception ex)
            {
                DataAccessLayer.DataAccessClass.SendExcepToDB(ex);
            }
        }

        /// <summary>
        /// Copies the clicked row into the inputs by fixed cell positions 0 to 10, then by column
        /// name for the rest. A header click gives RowIndex -1, and a null cell makes ToString
        /// throw. Both cases fall into the empty outer catch and leave the button in its current
        /// mode.
        /// </summary>
        private void dgvSms_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                Sid = Convert.ToInt32(dgvSms.Rows[e.RowIndex].Cells[0].Value.ToString());
                // Setting Text to a listed item changes the selection, which raises
                // comFormName_SelectedIndexChanged and runs visibility().
                comFormName.Text = dgvSms.Rows[e.RowIndex].Cells[1].Value.ToString();
                txtApiKey.Text = dgvSms.Rows[e.RowIndex].Cells[2].Value.ToString();
                txtSenderId.Text = dgvSms.Rows[e.RowIndex].Cells[3].Value.ToString();
                txtRespect.Text = dgvSms.Rows[e.RowIndex].Cells[4].Value.ToString();
                txtBeforeBillNo.Text = dgvSms.Rows[e.RowIndex].Cells[5].Value.ToString();
                txtBeforeBillAmt.Text = dgvSms.Rows[e.RowIndex].Cells[6].Value.ToString();
                txtBeforePaidAmt.Text = dgvSms.Rows[e.RowIndex].Cells[7].Value.ToString();
                txtBeforePendingAmt.Text = dgvSms.Rows[e.RowIndex].Cells[8].Value.ToString();
                txtGreeting.Text = dgvSms.Rows[e.RowIndex].Cells[9].Value.ToString();
                comboService.Text = dgvSms.Rows[e.RowIndex].Cells[10].Value.ToString();

                String sendOnSelf = dgvSms.Rows[e.RowIndex].Cells["Self"].Value.ToString();
                // A bit column shows up as a bool whose text is "True", so any other value,
                // including false, clears the checkbox and the number.
                if (sendOnSelf == "True")
                {
                    chbSendOnSelfCont.Checked = true;
                    txtSendOnSelfContact.Text = Convert.ToString(dgvSms.Rows[e.RowIndex].Cells["SelfContNo"].Value);
                }
                else
                {
                    chbSendOnSelfCont.Checked = false;
                    txtSendOnSelfContact.Text = "";
                }

                // Convert.ToString turns DBNull into an empty string, so a null flag leaves the
                // customer checkbox unchecked and does not throw.
                String sendOnCustomer = Convert.ToString(dgvSms.Rows[e.RowIndex].Cells["SendOnCustomer"].Value);
                if (sendOnCustomer == "True")
                {
                    chbOnCustomer.Checked = true;
                }
                else
                {
                    chbOnCustomer.Checked = false;
                }

                // Setting the interval first matters. Its SelectedIndexChanged handler resets
                // txtSmsTime to "0" or "1", and the next line then restores the stored time.
                cbSmsInterval.Text = dgvSms.Rows[e.RowIndex].Cells["SmsInterval"].Value.ToString();
                txtSmsTime.Text = dgvSms.Rows[e.RowIndex].Cells["SmsIntervalTime"].Value.ToString();

                // The newer columns are read inside their own try, so a table without them still
                // reaches the switch to update mode below.
                try
                {
                    txtEntityId.Text = Convert.ToString(dgvSms.Rows[e.RowIndex].Cells["EntityId"].Value);
                    txtTemplateId.Text = Convert.ToString(dgvSms.Rows[e.RowIndex].Cells["TemplateId"].Value);
                    if (dgvSms.Columns.Contains("OtpTemplateId"))
                    {
                        txtOtpTemplateId.Text = Convert.ToString(dgvSms.Rows[e.RowIndex].Cells["OtpTemplateId"].Value);
                    }
                    if (dgvSms.Columns.Contains("BillCancelOtpEnabled"))
                    {
                        object val = dgvSms.Rows[e.RowIndex].Cells["BillCancelOtpEnabled"].Value;
                        // A NULL flag reads as unchecked; any other value goes through
                        // Convert.ToBoolean.
                        chkBillCancelOtp.Checked = val != DBNull.Value && Convert.ToBoolean(val);
                    }
                    if (dgvSms.Columns.Contains("KotCancelOtpEnabled"))
                    {
                        object val = dgvSms.Rows[e.RowIndex].Cells["KotCancelOtpEnabled"].Value;
                        chkKotCancelOtp.Checked = val != DBNull.Value && Convert.ToBoolean(val);
                    }
                }
                catch
                {
                }

                // The ampersand makes U the button's mnemonic key. Any text other than "SUBMIT"
                // puts btnSubmit_Click into update mode.
                btnSubmit.Text = "&UPDATE";
                dgvSms.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            }
            catch (Exception)
            {
            }
        }

        private void txtBeforeBillNo_TextChanged(object sender, EventArgs e)
        {
            try
            {
                bindMessage();
            }
            catch (Exception ex)
            {
                DataAccessLayer.DataAccessClass.SendExcepToDB(ex);
            }
        }

        /// <summary>
        /// Re-applies the per-form column visibility whenever the form name changes, including when
        /// code sets it.
        /// </summary>
        private void comFormName_SelectedIndexChanged(object sender, EventArgs e)
        {
            visibility();
        }

        private void dgvSms_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            
        }

        private void dgvSms_MouseHover(object sender, EventArgs e)
        {
            dgvSms.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
        }

        /// <summary>
        /// Key filtering for the owner mobile box is handed to objdal.
        /// </summary>
        private void txtSendOnSelfContact_KeyPress(object sender, KeyPressEventArgs e)
        {
            objdal.KeyPress_For_Integer_Value(sender, e);
        }

        /// <summary>
        /// Keeps the mobile box visible whether the box is checked or unchecked.
        /// </summary>
        private void chbSendOnSelfCont_CheckedChanged(object sender, EventArgs e)
        {
            txtSendOnSelfContact.Visible = true;
        }

        /// <summary>
        /// Key filtering for the interval time box is handed to objdal.
        /// </summary>
        private void txtSmsTime_KeyPress(object sender, KeyPressEventArgs e)
        {
            objdal.KeyPress_For_Float_Value(sender, e);
        }

        /// <summary>
        /// Resets the interval time and writes a sample preview for the chosen interval into
        /// lblMessage. For example, choosing "DAY" sets the time to "1" and the preview to text
        /// starting "Interval : DAY". lblMessage is one of the controls HideDraftingControls hides,
        /// so the preview is only seen if that label is shown again.
        /// </summary>
        private void cbSmsInterval_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The placeholder item sets the time to "0"; every real interval sets it to "1".
            if (cbSmsInterval.Text == "--Select--")
            {
                txtSmsTime.Text = "0";
            }
            else
            {
                txtSmsTime.Text = "1";
            }

            if (cbSmsInterval.Text == "HOURS")
            {
                lblMessage.Text = "Interval : " + cbSmsInterval.Text + "\n" + cbSmsInterval.Text + "/1\n10 AM To 11 AM\n11 AM To 12 PM.\nTotal Sale Amount : 1000";
            }
            else if (cbSmsInterval.Text == "3 TIMES A DAY")
            {
                lblMessage.Text = "Interval : " + cbSmsInterval.Text + "\nSMS will be sent at:\n11:30 AM\n4:00 PM\n11:00 PM\nTotal Business Amount";
            }
            else if (cbSmsInterval.Text == "DAY")
            {
                lblMessage.Text = "Interval : " + cbSmsInterval.Text + "\n" + cbSmsInterval.Text + "/1\nDate : 01-01-2020\n02-01-2020.\nTotal Sale Amount : 1000";
            }
            else if (cbSmsInterval.Text == "MONTH")
            {
                lblMessage.Text = "Interval : " + cbSmsInterval.Text + "\n" + cbSmsInterval.Text + "/1\nDate : 01-01-2020 To 31-1-2020.\nTotal Sale Amount : 1000";
            }
            else if (cbSmsInterval.Text == "YEAR")
            {
                lblMessage.Text = "Interval : " + cbSmsInterval.Text + "\n" + cbSmsInterval.Text + "/1\nYear : 2020.\nTotal Sale Amount : 1000";
            }
            else
            {
                lblMessage.Text = "0";
            }
        }

        private void pnlHeader_Paint(object sender, PaintEventArgs e)
        {

        }

        /// <summary>
        /// Sends one business message to the owner mobile through the gateway URL from the
        /// SmsGatewayUrl app setting. Checks run in this order: API key and sender ID, then a
        /// mobile of at least 10 characters, then entity and template IDs.
        /// </summary>
        private void btnTestSms_Click(object sender, EventArgs e)
        {
            try
            {
                if (string.IsNullOrEmpty(txtApiKey.Text) || string.IsNullOrEmpty(txtSenderId.Text))
                {
                    MessageBox.Show("Please enter API Key and Sender ID first.");
                    return;
                }

                if (string.IsNullOrEmpty(txtSendOnSelfContact.Text) || txtSendOnSelfContact.Text.Length < 10)
                {
                    MessageBox.Show("Please enter a valid Self Contact Number to test.");
                    return;
                }

                if (string.IsNullOrEmpty(txtEntityId.Text) || string.IsNullOrEmpty(txtTemplateId.Text))
                {
                    MessageBox.Show("Please enter Entity ID and Template ID for DLT compliance.");
                    return;
                }

                // The message text comes from objdal.BusinessSmsText, not from anything typed on
                // this form.
                string testMsg = objdal.BusinessSmsText();

                // Values are joined into the query string as they are, with no encoding step here.
                string url = System.Configuration.ConfigurationManager.AppSettings["SmsGatewayUrl"] + "?APIKey=" + txtApiKey.Text + "&senderid=" + txtSenderId.Text + "&channel=2&DCS=0&flashsms=0&number=" + txtSendOnSelfContact.Text + "&text=" + testMsg + "&route=1&EntityId=" + txtEntityId.Text + "&dlttemplateid=" + txtTemplateId.Text;
                
                WebRequest request = WebRequest.Create(url);
                // GetResponse sends the GET request. Success is reported whenever it completes
                // without an exception, because the response body is never read.
                Stream dataStream = request.GetResponse().GetResponseStream();
                StreamReader reader = new StreamReader(dataStream);
                reader.Close();

                MessageBox.Show("Test SMS sent successfully to " + txtSendOnSelfContact.Text + "!\n\nMessage:\n" + testMsg, "SMS Sent", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            catch (Exception ex)
            {
                MessageBox.Show("Error sending test SMS: " + ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                DataAccessLayer.DataAccessClass.SendExcepToDB(ex);
            }
        }

        /// <summary>
        /// Passes the gateway fields, the OTP template ID and the owner mobile straight to
        /// SendTestOtp. No input checks happen here. EnsureOtpControls wires this handler to
        /// btnTestOtpSms.
        /// </summary>
        private void btnTestOtpSms_Click(object sender, EventArgs e)
        {
            try
            {
                HotelAndBar_V1.KotCancelOtpService otp = new HotelAndBar_V1.KotCancelOtpService();
                otp.SendTestOtp(txtApiKey.Text, txtSenderId.Text, txtEntityId.Text, txtOtpTemplateId.Text, txtSendOnSelfContact.Text);
            }
            catch (Exception ex)
            {
                MessageBox.Show("Error sending test OTP SMS: " + ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                DataAccessLayer.DataAccessClass.SendExcepToDB(ex);
            }
        }

        /// <summary>
        /// Adds five nullable columns to SMSConfig when they are missing, so calling it many times
        /// does no harm. Load, bindGrid and btnSubmit_Click all call it. Because it uses a single
        /// try, one failed ALTER is logged and the later columns are not tried in that call.
        /// </summary>
        private void EnsureSmsConfigColumns()
        {
            try
            {
                if (!objdal.CheckExistingColumnInTable("SMSConfig", "EntityId"))
                {
                    objdal.InsertUpdateDeleteData("ALTER TABLE SMSConfig ADD EntityId NVARCHAR(250) NULL");
                }
                if (!objdal.CheckExistingColumnInTable("SMSConfig", "TemplateId"))
                {
                    objdal.InsertUpdateDeleteData("ALTER TABLE SMSConfig ADD TemplateId NVARCHAR(250) NULL");
                }
                if (!objdal.CheckExistingColumnInTable("SMSConfig", "OtpTemplateId"))
                {
                    objdal.InsertUpdateDeleteData("ALTER TABLE SMSConfig ADD OtpTemplateId NVARCHAR(250) NULL");
                }
                if (!objdal.CheckExistingColumnInTable("SMSConfig", "KotCancelOtpEnabled"))
                {
                    objdal.InsertUpdateDeleteData("ALTER TABLE SMSConfig ADD KotCancelOtpEnabled BIT NULL");
                }
                if (!objdal.CheckExistingColumnInTable("SMSConfig", "BillCancelOtpEnabled"))
                {
                    objdal.InsertUpdateDeleteData("ALTER TABLE SMSConfig ADD BillCancelOtpEnabled BIT NULL");
                }
            }
            catch (Exception ex)
            {
                DataAccessLayer.DataAccessClass.SendExcepToDB(ex);
            }
        }

        /// <summary>
        /// Turns the general designer form into a single BILL configuration screen. It forces the
        /// form name and contact flags, hides the drafting controls, creates the OTP controls and
        /// lays everything out in code. The OTP controls must exist before the positioning lines
        /// below use them.
        /// </summary>
        private void ConfigureSimplifiedSmsUi()
        {
            try
            {
                lblHeader.Text = "SMS CONFIG - BUSINESS SMS AND CANCEL OTP";
                // Hidden form selector fixed to BILL, matching what btnSubmit_Click forces on
                // save.
                comFormName.Text = "BILL";
                comFormName.Visible = false;
                lblFormName.Visible = false;
                chbSendOnSelfCont.Checked = true;
                chbSendOnSelfCont.Visible = false;
                chbOnCustomer.Checked = false;
                chbOnCustomer.Visible = false;

                HideDraftingControls();
                EnsureOtpControls();

                this.MinimumSize = new System.Drawing.Size(1120, 720);
                panelItemControls.Location = new System.Drawing.Point(10, 36);
                // The panel grows with the window but never goes below 1080 by 650. At the
                // designer client size of 1364 by 661, width is 1344 and height is max(650, 616) =
                // 650.
                panelItemControls.Size = new System.Drawing.Size(Math.Max(1080, this.ClientSize.Width - 20), Math.Max(650, this.ClientSize.Height - 45));
                panelItemControls.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
                panelItemControls.BackColor = System.Drawing.Color.WhiteSmoke;

                pnlHeader.Location = new System.Drawing.Point(16, 14);
                // Widths follow their parents inward. A 1344-wide item panel gives pnlHeader 1312,
                // and then pnlSmsApi 1276.
                pnlHeader.Size = new System.Drawing.Size(panelItemControls.Width - 32, 285);
                pnlHeader.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
                pnlHeader.BackColor = System.Drawing.Color.White;

                pnlSmsApi.Visible = true;
                pnlSmsApi.Location = new System.Drawing.Point(18, 18);
                pnlSmsApi.Size = new System.Drawing.Size(pnlHeader.Width - 36, 82);
                pnlSmsApi.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;

                label2.Location = new System.Drawing.Point(0, 10);
                txtApiKey.Location = new System.Drawing.Point(75, 7);
                txtApiKey.Size = new System.Drawing.Size(230, 22);
                label15.Location = new System.Drawing.Point(310, 10);
                label3.Location = new System.Drawing.Point(335, 10);
                txtSenderId.Location = new System.Drawing.Point(430, 7);
                txtSenderId.Size = new System.Drawing.Size(145, 22);
                label19.Location = new System.Drawing.Point(580, 10);
                lblEntityId.Location = new System.Drawing.Point(610, 10);
                txtEntityId.Location = new System.Drawing.Point(700, 7);
                txtEntityId.Size = new System.Drawing.Size(260, 22);
                lblTemplateId.Text = "BUSINESS TEMPLATE ID";
                lblTemplateId.Location = new System.Drawing.Point(0, 48);
                txtTemplateId.Location = new System.Drawing.Point(165, 45);
                txtTemplateId.Size = new System.Drawing.Size(300, 22);
                lblOtpTemplateId.Location = new System.Drawing.Point(505, 48);
                txtOtpTemplateId.Location = new System.Drawing.Point(640, 45);
                txtOtpTemplateId.Size = new System.Drawing.Size(320, 22);

                lblOwnerMobile.Location = new System.Drawing.Point(18, 116);
                txtSendOnSelfContact.Location = new System.Drawing.Point(140, 113);
                txtSendOnSelfContact.Size = new System.Drawing.Size(175, 22);
                txtSendOnSelfContact.Visible = true;
                txtSendOnSelfContact.BringToFront();

                label4.Location = new System.Drawing.Point(340, 116);
                comboService.Location = new System.Drawing.Point(430, 113);
                comboService.Size = new System.Drawing.Size(150, 22);
                // Raises cbSmsInterval_SelectedIndexChanged only when the selection actually
                // changes, and that handler resets txtSmsTime to "1".
                cbSmsInterval.Text = "3 TIMES A DAY";
                label7.Location = new System.Drawing.Point(610, 116);
                cbSmsInterval.Location = new System.Drawing.Point(705, 113);
                cbSmsInterval.Size = new System.Drawing.Size(185, 22);
                label11.Location = new System.Drawing.Point(910, 116);
                txtSmsTime.Location = new System.Drawing.Point(990, 113);
                txtSmsTime.Size = new System.Drawing.Size(70, 22);

                chkKotCancelOtp.Location = new System.Drawing.Point(18, 153);
                chkKotCancelOtp.Size = new System.Drawing.Size(280, 24);
                chkBillCancelOtp.Location = new System.Drawing.Point(310, 153);
                chkBillCancelOtp.Size = new System.Drawing.Size(290, 24);

                btnSubmit.Location = new System.Drawing.Point(18, 187);
                btnSubmit.Size = new System.Drawing.Size(95, 34);
                btnClear.Location = new System.Drawing.Point(128, 187);
                btnClear.Size = new System.Drawing.Size(95, 34);
                btnTestSms.Text = "TEST BUSINESS SMS";
                btnTestSms.Location = new System.Drawing.Point(250, 187);
                btnTestSms.Size = new System.Drawing.Size(165, 34);
                btnTestOtpSms.Location = new System.Drawing.Point(430, 187);
                btnTestOtpSms.Size = new System.Drawing.Size(145, 34);
                lblFixedBusinessTemplate.Location = new System.Drawing.Point(18, 235);
                lblFixedBusinessTemplate.Size = new System.Drawing.Size(1000, 18);
                lblFixedOtpTemplate.Location = new System.Drawing.Point(18, 257);
                lblFixedOtpTemplate.Size = new System.Drawing.Size(pnlHeader.Width - 36, 32);

                dgvSms.Location = new System.Drawing.Point(16, 320);
                // The grid fills the space below the header, at least 240 high. A 650-high panel
                // gives 650 - 340 = 310.
                dgvSms.Size = new System.Drawing.Size(panelItemControls.Width - 32, Math.Max(240, panelItemControls.Height - 340));
                dgvSms.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
                ConfigureSmsGrid();
            }
            catch (Exception ex)
            {
                DataAccessLayer.DataAccessClass.SendExcepToDB(ex);
            }
        }

        /// <summary>
        /// Creates each extra control once. The null checks matter because ConfigureSimplifiedSmsUi
        /// runs from Load twice and from clear(); without them each run would add duplicate
        /// controls and another Click handler.
        /// </summary>
        private void EnsureOtpControls()
        {
            if (txtOtpTemplateId == null)
            {
                // The OTP template label and text box are created together under a single null
                // check and placed in pnlSmsApi. The remaining controls go into pnlHeader.
                lblOtpTemplateId = new Label() { Text = "OTP TEMPLATE ID", AutoSize = true, Font = lblTemplateId.Font };
                txtOtpTemplateId = new TextBox();
                pnlSmsApi.Controls.Add(lblOtpTemplateId);
                pnlSmsApi.Controls.Add(txtOtpTemplateId);
            }
            if (chkBillCancelOtp == null)
            {
                chkBillCancelOtp = new CheckBox() { Text = "Require OTP For Bill Cancellation", AutoSize = false, Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, FontStyle.Bold), ForeColor = System.Drawing.Color.DarkSlateGray };
                pnlHeader.Controls.Add(chkBillCancelOtp);
            }
            if (chkKotCancelOtp == null)
            {
                chkKotCancelOtp = new CheckBox() { Text = "Require OTP For KOT Cancellation", AutoSize = false, Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, FontStyle.Bold), ForeColor = System.Drawing.Color.DarkSlateGray };
                pnlHeader.Controls.Add(chkKotCancelOtp);
            }
            if (lblOwnerMobile == null)
            {
                lblOwnerMobile = new Label() { Text = "OWNER MOBILE", AutoSize = true, Font = label2.Font };
                pnlHeader.Controls.Add(lblOwnerMobile);
            }
            if (btnTestOtpSms == null)
            {
                // Copies the look of btnTestSms by taking its font and using the same color
                // values.
                btnTestOtpSms = new Button() { Text = "TEST OTP SMS", BackColor = System.Drawing.Color.FromArgb(79, 70, 229), ForeColor = System.Drawing.Color.White, Font = btnTestSms.Font, Size = new System.Drawing.Size(130, 31), UseVisualStyleBackColor = false };
                btnTestOtpSms.Click += new EventHandler(btnTestOtpSms_Click);
                pnlHeader.Controls.Add(btnTestOtpSms);
            }
            if (lblFixedBusinessTemplate == null)
            {
                lblFixedBusinessTemplate = new Label() { Text = "Business Template: fixed 3-times-a-day business summary SMS.", AutoSize = true, ForeColor = System.Drawing.Color.DarkSlateGray, Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, FontStyle.Bold) };
                pnlHeader.Controls.Add(lblFixedBusinessTemplate);
            }
            if (lblFixedOtpTemplate == null)
            {
                // Shows the fixed OTP template text with its {otp} and {orderNo} placeholders.
                lblFixedOtpTemplate = new Label() { Text = "OTP Template: Dear CANCELLED KOT, Your order confirmation OTP is {otp} for order Number {orderNo}. Give it to admin . do not share it with anyone else - GALRIVIO", AutoSize = false, Size = new System.Drawing.Size(980, 40), ForeColor = System.Drawing.Color.DarkSlateGray, Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, FontStyle.Bold) };
                pnlHeader.Controls.Add(lblFixedOtpTemplate);
            }
        }

        /// <summary>
        /// Hides every bound column, then shows and renames only the configuration columns that
        /// exist. It returns early before any data is bound, because there are no columns yet.
        /// visibility() can later show other columns again by index.
        /// </summary>
        private void ConfigureSmsGrid()
        {
            if (dgvSms == null || dgvSms.Columns.Count == 0)
            {
                return;
            }

            foreach (DataGridViewColumn col in dgvSms.Columns)
            {
                col.Visible = false;
            }

            ShowGridColumn("FormName", "Form");
            ShowGridColumn("ApiKey", "API Key");
            ShowGridColumn("SenderId", "Sender ID");
            ShowGridColumn("EntityId", "Entity ID");
            ShowGridColumn("TemplateId", "Business Template ID");
            ShowGridColumn("OtpTemplateId", "OTP Template ID");
            ShowGridColumn("SelfContNo", "Owner Mobile");
            ShowGridColumn("SmsInterval", "Interval");
            ShowGridColumn("SmsIntervalTime", "Time");
            ShowGridColumn("IsActive", "Status");
            ShowGridColumn("KotCancelOtpEnabled", "KOT Cancel OTP");
            ShowGridColumn("BillCancelOtpEnabled", "Bill Cancel OTP");

            dgvSms.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            dgvSms.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            dgvSms.MultiSelect = false;
            dgvSms.RowHeadersWidth = 28;
        }

        /// <summary>
        /// Columns missing from the result, such as the newer ones on an unaltered table, are
        /// skipped instead of throwing.
        /// </summary>
        private void ShowGridColumn(string columnName, string headerText)
        {
            if (!dgvSms.Columns.Contains(columnName)) return;
            dgvSms.Columns[columnName].Visible = true;
            dgvSms.Columns[columnName].HeaderText = headerText;
        }

        /// <summary>
        /// Hides the message-drafting inputs and labels. The hidden text boxes still send their
        /// text to SP_SMSConfig on submit and are still filled by dgvSms_CellClick. Null entries
        /// are skipped.
        /// </summary>
        private void HideDraftingControls()
        {
            Control[] controls = new Control[]
            {
                txtRespect,label5, lblBillNoed, lblRespected, lblNamed, lblName, label14, lblTotalBill,
                txtBeforeBillNo, label10, label28, lblBeforetotalBillAmted,lblBeforeBillNoed,
                txtBeforeBillAmt, lblTotalBilled, lblBeforePaidAmted, txtBeforePaidAmt, label8,
                lblTotalPaided, lblMessage, lblTotalPaid, label27, label18, txtGreeting,
                lblGreetinged, lblBeforePendingAmted, txtBeforePendingAmt, label23, lblTotalPendinged,
                lblTotalPending
            };
            foreach (Control c in controls)
            {
                if (c != null) c.Visible = false;
            }
            btnClear.Visible = true;
        }

        /// <summary>
        /// Doubles single quotes so a value can sit inside a quoted SQL literal, and turns null
        /// into an empty string. For example, O'Neil becomes O''Neil.
        /// </summary>
        private string EscapeSql(string value)
        {
            return (value ?? "").Replace("'", "''");
        }
    }
}
