namespace HotelAndBar_V1
{
    partial class BillInvoiceConfig
    {
        private void InitializeComponent()
        {
            this.panel1 = new System.Windows.Forms.Panel();
            this.lblTitle = new System.Windows.Forms.Label();
            this.lblBillPreStart = new System.Windows.Forms.Label();
            this.txtBillPreStart = new System.Windows.Forms.TextBox();
            this.lblBillNo = new System.Windows.Forms.Label();
            this.txtBillNo = new System.Windows.Forms.TextBox();
            this.lblReportType = new System.Windows.Forms.Label();
            this.cbReportType = new System.Windows.Forms.ComboBox();
            this.lblPrinterForBill = new System.Windows.Forms.Label();
            this.cbPrinterForBillFormat = new System.Windows.Forms.ComboBox();
            this.lblBillitemFont = new System.Windows.Forms.Label();
            this.cbBillitemFont = new System.Windows.Forms.ComboBox();
            this.lblGridViewFont = new System.Windows.Forms.Label();
            this.cbGridViewFont = new System.Windows.Forms.ComboBox();
            this.lblCompanyNameFont = new System.Windows.Forms.Label();
            this.cbCompanyNameFont = new System.Windows.Forms.ComboBox();
            this.lblKotPrint = new System.Windows.Forms.Label();
            this.cbKotPrint = new System.Windows.Forms.ComboBox();
            this.lblLastFocus = new System.Windows.Forms.Label();
            this.cbLastFocus = new System.Windows.Forms.ComboBox();
            this.lblExchangeColumn = new System.Windows.Forms.Label();
            this.cbExchangeColumn = new System.Windows.Forms.ComboBox();
            this.lblPrinterForKot = new System.Windows.Forms.Label();
            this.cbPrinterForKot = new System.Windows.Forms.ComboBox();
            this.lblPrinterNameForBill = new System.Windows.Forms.Label();
            this.cbPrinterNameForBill = new System.Windows.Forms.ComboBox();
            this.lblBarcodePrintBill = new System.Windows.Forms.Label();
            this.txtBarcodePrintBill = new System.Windows.Forms.TextBox();
            this.lblBarcodeSaveBill = new System.Windows.Forms.Label();
            this.txtBarcodeSaveBill = new System.Windows.Forms.TextBox();
            this.chbUom = new System.Windows.Forms.CheckBox();
            this.txtUom = new System.Windows.Forms.TextBox();
            this.chbHsn = new System.Windows.Forms.CheckBox();
            this.txtHSN = new System.Windows.Forms.TextBox();
            this.chbCancelBillWithPwd = new System.Windows.Forms.CheckBox();
            this.txtCancelBillPwd = new System.Windows.Forms.TextBox();
            this.chbSetBusinessTime = new System.Windows.Forms.CheckBox();
            this.pnlBusinessTime = new System.Windows.Forms.Panel();
            this.lblFromTime = new System.Windows.Forms.Label();
            this.dtpFromTime = new System.Windows.Forms.DateTimePicker();
            this.lblToTime = new System.Windows.Forms.Label();
            this.dtpToTime = new System.Windows.Forms.DateTimePicker();
            this.chbbankdetails = new System.Windows.Forms.CheckBox();
            this.chbOpening = new System.Windows.Forms.CheckBox();
            this.chbpending = new System.Windows.Forms.CheckBox();
            this.chbprepending = new System.Windows.Forms.CheckBox();
            this.chbBilldiscount = new System.Windows.Forms.CheckBox();
            this.chbjuridition = new System.Windows.Forms.CheckBox();
            this.chbIsAllowedStkInNegative = new System.Windows.Forms.CheckBox();
            this.chbIsAllowedDirectSales = new System.Windows.Forms.CheckBox();
            this.chkAutoDis = new System.Windows.Forms.CheckBox();
            this.chkAllowBillShop = new System.Windows.Forms.CheckBox();
            this.chbSameAutoDisForAllProduct = new System.Windows.Forms.CheckBox();
            this.chbDiscount = new System.Windows.Forms.CheckBox();
            this.chbRoundOff = new System.Windows.Forms.CheckBox();
            this.chbSubTotal = new System.Windows.Forms.CheckBox();
            this.chbHideCpNameOnBill = new System.Windows.Forms.CheckBox();
            this.chbShowSaveAmount = new System.Windows.Forms.CheckBox();
            this.chbShowTNC = new System.Windows.Forms.CheckBox();
            this.chbDiscountByPercentOrAmt = new System.Windows.Forms.CheckBox();
            this.chbKotPrintOnEnter = new System.Windows.Forms.CheckBox();
            this.chbIsEditableRate = new System.Windows.Forms.CheckBox();
            this.chbShowRunningAmt = new System.Windows.Forms.CheckBox();
            this.chbCounterKotPrint = new System.Windows.Forms.CheckBox();
            this.chbShowItemCode = new System.Windows.Forms.CheckBox();
            this.chbShowUOM = new System.Windows.Forms.CheckBox();
            this.chbShowDesc = new System.Windows.Forms.CheckBox();
            this.chbShowCustDtls = new System.Windows.Forms.CheckBox();
            this.chbShowUserName = new System.Windows.Forms.CheckBox();
            this.chbPrintBill = new System.Windows.Forms.CheckBox();
            this.chbShowQtyOnBill = new System.Windows.Forms.CheckBox();
            this.chbShowCounterNo = new System.Windows.Forms.CheckBox();
            this.chbShowSectionTable = new System.Windows.Forms.CheckBox();
            this.chbPrintKot = new System.Windows.Forms.CheckBox();
            this.CBsplitBillRate = new System.Windows.Forms.CheckBox();
            this.CBsplitBillSubtotal = new System.Windows.Forms.CheckBox();
            this.CBsplitBillDate = new System.Windows.Forms.CheckBox();
            this.CBsplitBillTime = new System.Windows.Forms.CheckBox();
            this.chbAskYesNo = new System.Windows.Forms.CheckBox();
            this.chbDeletePartialItem = new System.Windows.Forms.CheckBox();
            this.chbScanAndSave = new System.Windows.Forms.CheckBox();
            this.chbUomWithQty = new System.Windows.Forms.CheckBox();
            this.chbHideSrNo = new System.Windows.Forms.CheckBox();
            this.chbPrintRestoKot = new System.Windows.Forms.CheckBox();
            this.chbShowCustNameOnKot = new System.Windows.Forms.CheckBox();
            this.chbHideKotSrNo = new System.Windows.Forms.CheckBox();
            this.chbRawStockMinusOnSale = new System.Windows.Forms.CheckBox();
            this.chbEditableFinalAmount = new System.Windows.Forms.CheckBox();
            this.chbDefaultCategorySet = new System.Windows.Forms.CheckBox();
            this.gbFocus = new System.Windows.Forms.GroupBox();
            this.rbtItemCode = new System.Windows.Forms.RadioButton();
            this.rbtBarcode = new System.Windows.Forms.RadioButton();
            this.gbGstBill = new System.Windows.Forms.GroupBox();
            this.rbtGstBill = new System.Windows.Forms.RadioButton();
            this.rbtNonGstBill = new System.Windows.Forms.RadioButton();
            this.gbGstWise = new System.Windows.Forms.GroupBox();
            this.rbtProductWise = new System.Windows.Forms.RadioButton();
            this.rbtTableWise = new System.Windows.Forms.RadioButton();
            this.gbPaymentSearch = new System.Windows.Forms.GroupBox();
            this.rbBillNo = new System.Windows.Forms.RadioButton();
            this.rbCustName = new System.Windows.Forms.RadioButton();
            this.lblBillHeader = new System.Windows.Forms.Label();
            this.rtbBillHeader = new System.Windows.Forms.RichTextBox();
            this.lblBillFooter = new System.Windows.Forms.Label();
            this.rtbBillFooter = new System.Windows.Forms.RichTextBox();
            this.dgvbilldtls = new System.Windows.Forms.DataGridView();
            this.dgvbilldtlsSrNo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvbilldtlsItemName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvbilldtlsUom = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvbilldtlsUomDesc = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvbilldtlsRate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvbilldtlsQty = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvbilldtlsAmount = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.btnPreview = new System.Windows.Forms.Button();
            this.btnEdit = new System.Windows.Forms.Button();
            this.btnHelp = new System.Windows.Forms.Button();
            this.lblPassword = new System.Windows.Forms.Label();
            this.txtPassword = new System.Windows.Forms.TextBox();
            this.pnlPass = new System.Windows.Forms.Panel();
            this.chbHideSWCpName = new System.Windows.Forms.CheckBox();
            this.chbMultiPc = new System.Windows.Forms.CheckBox();
            this.lblBillDelete = new System.Windows.Forms.Label();
            this.txtBillDelete = new System.Windows.Forms.TextBox();
            this.pnlHelp = new System.Windows.Forms.Panel();
            this.lblHelp = new System.Windows.Forms.Label();
            this.dgvBillConfig = new System.Windows.Forms.DataGridView();
            this.DVPrintDocument = new System.Drawing.Printing.PrintDocument();
            this.DVPrintPreviewDialog = new System.Windows.Forms.PrintPreviewDialog();
            this.panel1.SuspendLayout();
            this.pnlBusinessTime.SuspendLayout();
            this.gbFocus.SuspendLayout();
            this.gbGstBill.SuspendLayout();
            this.gbGstWise.SuspendLayout();
            this.gbPaymentSearch.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvbilldtls)).BeginInit();
            this.pnlPass.SuspendLayout();
            this.pnlHelp.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvBillConfig)).BeginInit();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.lblTitle);
            this.panel1.BackColor = System.Drawing.Color.Teal;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(1250, 36);
            this.panel1.TabIndex = 0;
            this.panel1.Paint += new System.Windows.Forms.PaintEventHandler(this.panel1_Paint);
            // 
            // lblTitle
            // 
            this.lblTitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold);
            this.lblTitle.ForeColor = System.Drawing.Color.White;
            this.lblTitle.Location = new System.Drawing.Point(10, 8);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.TabIndex = 1;
            this.lblTitle.Text = "BILL SETTINGS";
            this.lblTitle.AutoSize = true;
            // 
            // lblBillPreStart
            // 
            this.lblBillPreStart.Location = new System.Drawing.Point(10, 49);
            this.lblBillPreStart.Name = "lblBillPreStart";
            this.lblBillPreStart.TabIndex = 2;
            this.lblBillPreStart.Text = "BILL NO. INITIAL";
            this.lblBillPreStart.AutoSize = true;
            // 
            // txtBillPreStart
            // 
            this.txtBillPreStart.Location = new System.Drawing.Point(150, 46);
            this.txtBillPreStart.Name = "txtBillPreStart";
            this.txtBillPreStart.Size = new System.Drawing.Size(160, 21);
            this.txtBillPreStart.TabIndex = 3;
            // 
            // lblBillNo
            // 
            this.lblBillNo.Location = new System.Drawing.Point(10, 75);
            this.lblBillNo.Name = "lblBillNo";
            this.lblBillNo.TabIndex = 4;
            this.lblBillNo.Text = "BILL NO. START";
            this.lblBillNo.AutoSize = true;
            // 
            // txtBillNo
            // 
            this.txtBillNo.Location = new System.Drawing.Point(150, 72);
            this.txtBillNo.Name = "txtBillNo";
            this.txtBillNo.Size = new System.Drawing.Size(160, 21);
            this.txtBillNo.TabIndex = 5;
            // 
            // lblReportType
            // 
            this.lblReportType.Location = new System.Drawing.Point(10, 101);
            this.lblReportType.Name = "lblReportType";
            this.lblReportType.TabIndex = 6;
            this.lblReportType.Text = "BILL FORMAT";
            this.lblReportType.AutoSize = true;
            // 
            // cbReportType
            // 
            this.cbReportType.Location = new System.Drawing.Point(150, 98);
            this.cbReportType.Name = "cbReportType";
            this.cbReportType.Size = new System.Drawing.Size(160, 21);
            this.cbReportType.TabIndex = 7;
            this.cbReportType.Items.AddRange(new object[] {
            "DEFAULT",
            "CATEGORY WISE"});
            // 
            // lblPrinterForBill
            // 
            this.lblPrinterForBill.Location = new System.Drawing.Point(10, 127);
            this.lblPrinterForBill.Name = "lblPrinterForBill";
            this.lblPrinterForBill.TabIndex = 8;
            this.lblPrinterForBill.Text = "PRINTER FORMAT";
            this.lblPrinterForBill.AutoSize = true;
            // 
            // cbPrinterForBillFormat
            // 
            this.cbPrinterForBillFormat.Location = new System.Drawing.Point(150, 124);
            this.cbPrinterForBillFormat.Name = "cbPrinterForBillFormat";
            this.cbPrinterForBillFormat.Size = new System.Drawing.Size(160, 21);
            this.cbPrinterForBillFormat.TabIndex = 9;
            this.cbPrinterForBillFormat.Items.AddRange(new object[] {
            "POS 58",
            "POS 80"});
            this.cbPrinterForBillFormat.SelectedIndexChanged += new System.EventHandler(this.cbPrinterForBill_SelectedIndexChanged);
            // 
            // lblBillitemFont
            // 
            this.lblBillitemFont.Location = new System.Drawing.Point(10, 153);
            this.lblBillitemFont.Name = "lblBillitemFont";
            this.lblBillitemFont.TabIndex = 10;
            this.lblBillitemFont.Text = "BILL ITEM FONT";
            this.lblBillitemFont.AutoSize = true;
            // 
            // cbBillitemFont
            // 
            this.cbBillitemFont.Location = new System.Drawing.Point(150, 150);
            this.cbBillitemFont.Name = "cbBillitemFont";
            this.cbBillitemFont.Size = new System.Drawing.Size(160, 21);
            this.cbBillitemFont.TabIndex = 11;
            this.cbBillitemFont.Items.AddRange(new object[] {
            "8",
            "9",
            "10",
            "11",
            "12"});
            // 
            // lblGridViewFont
            // 
            this.lblGridViewFont.Location = new System.Drawing.Point(10, 179);
            this.lblGridViewFont.Name = "lblGridViewFont";
            this.lblGridViewFont.TabIndex = 12;
            this.lblGridViewFont.Text = "GRID FONT";
            this.lblGridViewFont.AutoSize = true;
            // 
            // cbGridViewFont
            // 
            this.cbGridViewFont.Location = new System.Drawing.Point(150, 176);
            this.cbGridViewFont.Name = "cbGridViewFont";
            this.cbGridViewFont.Size = new System.Drawing.Size(160, 21);
            this.cbGridViewFont.TabIndex = 13;
            this.cbGridViewFont.Items.AddRange(new object[] {
            "8",
            "9",
            "10",
            "11",
            "12",
            "13",
            "14"});
            this.cbGridViewFont.SelectedIndexChanged += new System.EventHandler(this.cbGridViewFont_SelectedIndexChanged);
            // 
            // lblCompanyNameFont
            // 
            this.lblCompanyNameFont.Location = new System.Drawing.Point(10, 205);
            this.lblCompanyNameFont.Name = "lblCompanyNameFont";
            this.lblCompanyNameFont.TabIndex = 14;
            this.lblCompanyNameFont.Text = "COMPANY NAME FONT";
            this.lblCompanyNameFont.AutoSize = true;
            // 
            // cbCompanyNameFont
            // 
            this.cbCompanyNameFont.Location = new System.Drawing.Point(150, 202);
            this.cbCompanyNameFont.Name = "cbCompanyNameFont";
            this.cbCompanyNameFont.Size = new System.Drawing.Size(160, 21);
            this.cbCompanyNameFont.TabIndex = 15;
            this.cbCompanyNameFont.Items.AddRange(new object[] {
            "8",
            "9",
            "10",
            "11",
            "12",
            "13",
            "14",
            "15",
            "16",
            "17",
            "18",
            "19",
            "20"});
            // 
            // lblKotPrint
            // 
            this.lblKotPrint.Location = new System.Drawing.Point(10, 231);
            this.lblKotPrint.Name = "lblKotPrint";
            this.lblKotPrint.TabIndex = 16;
            this.lblKotPrint.Text = "KOT PRINT";
            this.lblKotPrint.AutoSize = true;
            // 
            // cbKotPrint
            // 
            this.cbKotPrint.Location = new System.Drawing.Point(150, 228);
            this.cbKotPrint.Name = "cbKotPrint";
            this.cbKotPrint.Size = new System.Drawing.Size(160, 21);
            this.cbKotPrint.TabIndex = 17;
            this.cbKotPrint.Items.AddRange(new object[] {
            "YES",
            "NO"});
            // 
            // lblLastFocus
            // 
            this.lblLastFocus.Location = new System.Drawing.Point(10, 257);
            this.lblLastFocus.Name = "lblLastFocus";
            this.lblLastFocus.TabIndex = 18;
            this.lblLastFocus.Text = "LAST FOCUS FOR KOT";
            this.lblLastFocus.AutoSize = true;
            // 
            // cbLastFocus
            // 
            this.cbLastFocus.Location = new System.Drawing.Point(150, 254);
            this.cbLastFocus.Name = "cbLastFocus";
            this.cbLastFocus.Size = new System.Drawing.Size(160, 21);
            this.cbLastFocus.TabIndex = 19;
            this.cbLastFocus.Items.AddRange(new object[] {
            "Qty",
            "UOM",
            "Rate"});
            // 
            // lblExchangeColumn
            // 
            this.lblExchangeColumn.Location = new System.Drawing.Point(10, 283);
            this.lblExchangeColumn.Name = "lblExchangeColumn";
            this.lblExchangeColumn.TabIndex = 20;
            this.lblExchangeColumn.Text = "EXCHANGE COLUMN";
            this.lblExchangeColumn.AutoSize = true;
            // 
            // cbExchangeColumn
            // 
            this.cbExchangeColumn.Location = new System.Drawing.Point(150, 280);
            this.cbExchangeColumn.Name = "cbExchangeColumn";
            this.cbExchangeColumn.Size = new System.Drawing.Size(160, 21);
            this.cbExchangeColumn.TabIndex = 21;
            this.cbExchangeColumn.Items.AddRange(new object[] {
            "Rate",
            "Qty"});
            // 
            // lblPrinterForKot
            // 
            this.lblPrinterForKot.Location = new System.Drawing.Point(10, 309);
            this.lblPrinterForKot.Name = "lblPrinterForKot";
            this.lblPrinterForKot.TabIndex = 22;
            this.lblPrinterForKot.Text = "KOT PRINTER";
            this.lblPrinterForKot.AutoSize = true;
            // 
            // cbPrinterForKot
            // 
            this.cbPrinterForKot.Location = new System.Drawing.Point(150, 306);
            this.cbPrinterForKot.Name = "cbPrinterForKot";
            this.cbPrinterForKot.Size = new System.Drawing.Size(160, 21);
            this.cbPrinterForKot.TabIndex = 23;
            // 
            // lblPrinterNameForBill
            // 
            this.lblPrinterNameForBill.Location = new System.Drawing.Point(10, 335);
            this.lblPrinterNameForBill.Name = "lblPrinterNameForBill";
            this.lblPrinterNameForBill.TabIndex = 24;
            this.lblPrinterNameForBill.Text = "BILL PRINTER";
            this.lblPrinterNameForBill.AutoSize = true;
            // 
            // cbPrinterNameForBill
            // 
            this.cbPrinterNameForBill.Location = new System.Drawing.Point(150, 332);
            this.cbPrinterNameForBill.Name = "cbPrinterNameForBill";
            this.cbPrinterNameForBill.Size = new System.Drawing.Size(160, 21);
            this.cbPrinterNameForBill.TabIndex = 25;
            // 
            // lblBarcodePrintBill
            // 
            this.lblBarcodePrintBill.Location = new System.Drawing.Point(10, 361);
            this.lblBarcodePrintBill.Name = "lblBarcodePrintBill";
            this.lblBarcodePrintBill.TabIndex = 26;
            this.lblBarcodePrintBill.Text = "BARCODE PRINT BILL";
            this.lblBarcodePrintBill.AutoSize = true;
            // 
            // txtBarcodePrintBill
            // 
            this.txtBarcodePrintBill.Location = new System.Drawing.Point(150, 358);
            this.txtBarcodePrintBill.Name = "txtBarcodePrintBill";
            this.txtBarcodePrintBill.Size = new System.Drawing.Size(160, 21);
            this.txtBarcodePrintBill.TabIndex = 27;
            // 
            // lblBarcodeSaveBill
            // 
            this.lblBarcodeSaveBill.Location = new System.Drawing.Point(10, 387);
            this.lblBarcodeSaveBill.Name = "lblBarcodeSaveBill";
            this.lblBarcodeSaveBill.TabIndex = 28;
            this.lblBarcodeSaveBill.Text = "BARCODE SAVE BILL";
            this.lblBarcodeSaveBill.AutoSize = true;
            // 
            // txtBarcodeSaveBill
            // 
            this.txtBarcodeSaveBill.Location = new System.Drawing.Point(150, 384);
            this.txtBarcodeSaveBill.Name = "txtBarcodeSaveBill";
            this.txtBarcodeSaveBill.Size = new System.Drawing.Size(160, 21);
            this.txtBarcodeSaveBill.TabIndex = 29;
            // 
            // chbUom
            // 
            this.chbUom.Location = new System.Drawing.Point(10, 412);
            this.chbUom.Name = "chbUom";
            this.chbUom.TabIndex = 30;
            this.chbUom.Text = "SAME UOM";
            this.chbUom.AutoSize = true;
            this.chbUom.UseVisualStyleBackColor = true;
            // 
            // txtUom
            // 
            this.txtUom.Location = new System.Drawing.Point(150, 410);
            this.txtUom.Name = "txtUom";
            this.txtUom.Size = new System.Drawing.Size(160, 21);
            this.txtUom.TabIndex = 31;
            // 
            // chbHsn
            // 
            this.chbHsn.Location = new System.Drawing.Point(10, 438);
            this.chbHsn.Name = "chbHsn";
            this.chbHsn.TabIndex = 32;
            this.chbHsn.Text = "SAME HSN";
            this.chbHsn.AutoSize = true;
            this.chbHsn.UseVisualStyleBackColor = true;
            // 
            // txtHSN
            // 
            this.txtHSN.Location = new System.Drawing.Point(150, 436);
            this.txtHSN.Name = "txtHSN";
            this.txtHSN.Size = new System.Drawing.Size(160, 21);
            this.txtHSN.TabIndex = 33;
            // 
            // chbCancelBillWithPwd
            // 
            this.chbCancelBillWithPwd.Location = new System.Drawing.Point(10, 464);
            this.chbCancelBillWithPwd.Name = "chbCancelBillWithPwd";
            this.chbCancelBillWithPwd.TabIndex = 34;
            this.chbCancelBillWithPwd.Text = "CANCEL BILL WITH PWD";
            this.chbCancelBillWithPwd.AutoSize = true;
            this.chbCancelBillWithPwd.UseVisualStyleBackColor = true;
            this.chbCancelBillWithPwd.CheckedChanged += new System.EventHandler(this.chbCancelBillWithPwd_CheckedChanged);
            // 
            // txtCancelBillPwd
            // 
            this.txtCancelBillPwd.PasswordChar = '*';
            this.txtCancelBillPwd.Visible = false;
            this.txtCancelBillPwd.Location = new System.Drawing.Point(150, 462);
            this.txtCancelBillPwd.Name = "txtCancelBillPwd";
            this.txtCancelBillPwd.Size = new System.Drawing.Size(160, 21);
            this.txtCancelBillPwd.TabIndex = 35;
            // 
            // chbSetBusinessTime
            // 
            this.chbSetBusinessTime.Location = new System.Drawing.Point(10, 490);
            this.chbSetBusinessTime.Name = "chbSetBusinessTime";
            this.chbSetBusinessTime.TabIndex = 36;
            this.chbSetBusinessTime.Text = "SET BUSINESS TIME";
            this.chbSetBusinessTime.AutoSize = true;
            this.chbSetBusinessTime.UseVisualStyleBackColor = true;
            this.chbSetBusinessTime.CheckedChanged += new System.EventHandler(this.chbSetBusinessTime_CheckedChanged);
            // 
            // pnlBusinessTime
            // 
            this.pnlBusinessTime.Controls.Add(this.dtpToTime);
            this.pnlBusinessTime.Controls.Add(this.lblToTime);
            this.pnlBusinessTime.Controls.Add(this.dtpFromTime);
            this.pnlBusinessTime.Controls.Add(this.lblFromTime);
            this.pnlBusinessTime.Visible = false;
            this.pnlBusinessTime.Location = new System.Drawing.Point(10, 512);
            this.pnlBusinessTime.Name = "pnlBusinessTime";
            this.pnlBusinessTime.Size = new System.Drawing.Size(300, 56);
            this.pnlBusinessTime.TabIndex = 37;
            // 
            // lblFromTime
            // 
            this.lblFromTime.Location = new System.Drawing.Point(0, 6);
            this.lblFromTime.Name = "lblFromTime";
            this.lblFromTime.TabIndex = 38;
            this.lblFromTime.Text = "FROM TIME";
            this.lblFromTime.AutoSize = true;
            // 
            // dtpFromTime
            // 
            this.dtpFromTime.CustomFormat = "hh:mm tt";
            this.dtpFromTime.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpFromTime.ShowUpDown = true;
            this.dtpFromTime.Location = new System.Drawing.Point(140, 3);
            this.dtpFromTime.Name = "dtpFromTime";
            this.dtpFromTime.Size = new System.Drawing.Size(120, 21);
            this.dtpFromTime.TabIndex = 39;
            // 
            // lblToTime
            // 
            this.lblToTime.Location = new System.Drawing.Point(0, 32);
            this.lblToTime.Name = "lblToTime";
            this.lblToTime.TabIndex = 40;
            this.lblToTime.Text = "TO TIME";
            this.lblToTime.AutoSize = true;
            // 
            // dtpToTime
            // 
            this.dtpToTime.CustomFormat = "hh:mm tt";
            this.dtpToTime.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpToTime.ShowUpDown = true;
            this.dtpToTime.Location = new System.Drawing.Point(140, 29);
            this.dtpToTime.Name = "dtpToTime";
            this.dtpToTime.Size = new System.Drawing.Size(120, 21);
            this.dtpToTime.TabIndex = 41;
            // 
            // chbbankdetails
            // 
            this.chbbankdetails.Location = new System.Drawing.Point(330, 46);
            this.chbbankdetails.Name = "chbbankdetails";
            this.chbbankdetails.TabIndex = 42;
            this.chbbankdetails.Text = "BANK DETAILS";
            this.chbbankdetails.AutoSize = true;
            this.chbbankdetails.UseVisualStyleBackColor = true;
            // 
            // chbOpening
            // 
            this.chbOpening.Location = new System.Drawing.Point(330, 67);
            this.chbOpening.Name = "chbOpening";
            this.chbOpening.TabIndex = 43;
            this.chbOpening.Text = "OPENING BALANCE";
            this.chbOpening.AutoSize = true;
            this.chbOpening.UseVisualStyleBackColor = true;
            // 
            // chbpending
            // 
            this.chbpending.Location = new System.Drawing.Point(330, 88);
            this.chbpending.Name = "chbpending";
            this.chbpending.TabIndex = 44;
            this.chbpending.Text = "PENDING AMT";
            this.chbpending.AutoSize = true;
            this.chbpending.UseVisualStyleBackColor = true;
            // 
            // chbprepending
            // 
            this.chbprepending.Location = new System.Drawing.Point(330, 109);
            this.chbprepending.Name = "chbprepending";
            this.chbprepending.TabIndex = 45;
            this.chbprepending.Text = "PREVIOUS PENDING AMT";
            this.chbprepending.AutoSize = true;
            this.chbprepending.UseVisualStyleBackColor = true;
            // 
            // chbBilldiscount
            // 
            this.chbBilldiscount.Location = new System.Drawing.Point(330, 130);
            this.chbBilldiscount.Name = "chbBilldiscount";
            this.chbBilldiscount.TabIndex = 46;
            this.chbBilldiscount.Text = "BILL DISCOUNT";
            this.chbBilldiscount.AutoSize = true;
            this.chbBilldiscount.UseVisualStyleBackColor = true;
            // 
            // chbjuridition
            // 
            this.chbjuridition.Location = new System.Drawing.Point(330, 151);
            this.chbjuridition.Name = "chbjuridition";
            this.chbjuridition.TabIndex = 47;
            this.chbjuridition.Text = "JURISDICTION";
            this.chbjuridition.AutoSize = true;
            this.chbjuridition.UseVisualStyleBackColor = true;
            // 
            // chbIsAllowedStkInNegative
            // 
            this.chbIsAllowedStkInNegative.Location = new System.Drawing.Point(330, 172);
            this.chbIsAllowedStkInNegative.Name = "chbIsAllowedStkInNegative";
            this.chbIsAllowedStkInNegative.TabIndex = 48;
            this.chbIsAllowedStkInNegative.Text = "ALLOW STOCK IN NEGATIVE";
            this.chbIsAllowedStkInNegative.AutoSize = true;
            this.chbIsAllowedStkInNegative.UseVisualStyleBackColor = true;
            // 
            // chbIsAllowedDirectSales
            // 
            this.chbIsAllowedDirectSales.Location = new System.Drawing.Point(330, 193);
            this.chbIsAllowedDirectSales.Name = "chbIsAllowedDirectSales";
            this.chbIsAllowedDirectSales.TabIndex = 49;
            this.chbIsAllowedDirectSales.Text = "ALLOW DIRECT SALES";
            this.chbIsAllowedDirectSales.AutoSize = true;
            this.chbIsAllowedDirectSales.UseVisualStyleBackColor = true;
            // 
            // chkAutoDis
            // 
            this.chkAutoDis.Location = new System.Drawing.Point(330, 214);
            this.chkAutoDis.Name = "chkAutoDis";
            this.chkAutoDis.TabIndex = 50;
            this.chkAutoDis.Text = "AUTO DISCOUNT";
            this.chkAutoDis.AutoSize = true;
            this.chkAutoDis.UseVisualStyleBackColor = true;
            // 
            // chkAllowBillShop
            // 
            this.chkAllowBillShop.Location = new System.Drawing.Point(330, 235);
            this.chkAllowBillShop.Name = "chkAllowBillShop";
            this.chkAllowBillShop.TabIndex = 51;
            this.chkAllowBillShop.Text = "BILL SHOP COPY";
            this.chkAllowBillShop.AutoSize = true;
            this.chkAllowBillShop.UseVisualStyleBackColor = true;
            // 
            // chbSameAutoDisForAllProduct
            // 
            this.chbSameAutoDisForAllProduct.Location = new System.Drawing.Point(330, 256);
            this.chbSameAutoDisForAllProduct.Name = "chbSameAutoDisForAllProduct";
            this.chbSameAutoDisForAllProduct.TabIndex = 52;
            this.chbSameAutoDisForAllProduct.Text = "SAME AUTO DISCOUNT FOR ALL";
            this.chbSameAutoDisForAllProduct.AutoSize = true;
            this.chbSameAutoDisForAllProduct.UseVisualStyleBackColor = true;
            // 
            // chbDiscount
            // 
            this.chbDiscount.Location = new System.Drawing.Point(330, 277);
            this.chbDiscount.Name = "chbDiscount";
            this.chbDiscount.TabIndex = 53;
            this.chbDiscount.Text = "SHOW DISCOUNT";
            this.chbDiscount.AutoSize = true;
            this.chbDiscount.UseVisualStyleBackColor = true;
            // 
            // chbRoundOff
            // 
            this.chbRoundOff.Location = new System.Drawing.Point(330, 298);
            this.chbRoundOff.Name = "chbRoundOff";
            this.chbRoundOff.TabIndex = 54;
            this.chbRoundOff.Text = "SHOW ROUND OFF";
            this.chbRoundOff.AutoSize = true;
            this.chbRoundOff.UseVisualStyleBackColor = true;
            // 
            // chbSubTotal
            // 
            this.chbSubTotal.Location = new System.Drawing.Point(330, 319);
            this.chbSubTotal.Name = "chbSubTotal";
            this.chbSubTotal.TabIndex = 55;
            this.chbSubTotal.Text = "SHOW SUB TOTAL";
            this.chbSubTotal.AutoSize = true;
            this.chbSubTotal.UseVisualStyleBackColor = true;
            // 
            // chbHideCpNameOnBill
            // 
            this.chbHideCpNameOnBill.Location = new System.Drawing.Point(330, 340);
            this.chbHideCpNameOnBill.Name = "chbHideCpNameOnBill";
            this.chbHideCpNameOnBill.TabIndex = 56;
            this.chbHideCpNameOnBill.Text = "HIDE COMPANY NAME ON BILL";
            this.chbHideCpNameOnBill.AutoSize = true;
            this.chbHideCpNameOnBill.UseVisualStyleBackColor = true;
            // 
            // chbShowSaveAmount
            // 
            this.chbShowSaveAmount.Location = new System.Drawing.Point(330, 361);
            this.chbShowSaveAmount.Name = "chbShowSaveAmount";
            this.chbShowSaveAmount.TabIndex = 57;
            this.chbShowSaveAmount.Text = "SHOW SAVED AMOUNT";
            this.chbShowSaveAmount.AutoSize = true;
            this.chbShowSaveAmount.UseVisualStyleBackColor = true;
            // 
            // chbShowTNC
            // 
            this.chbShowTNC.Location = new System.Drawing.Point(330, 382);
            this.chbShowTNC.Name = "chbShowTNC";
            this.chbShowTNC.TabIndex = 58;
            this.chbShowTNC.Text = "SHOW TERMS AND CONDITIONS";
            this.chbShowTNC.AutoSize = true;
            this.chbShowTNC.UseVisualStyleBackColor = true;
            // 
            // chbDiscountByPercentOrAmt
            // 
            this.chbDiscountByPercentOrAmt.Location = new System.Drawing.Point(330, 403);
            this.chbDiscountByPercentOrAmt.Name = "chbDiscountByPercentOrAmt";
            this.chbDiscountByPercentOrAmt.TabIndex = 59;
            this.chbDiscountByPercentOrAmt.Text = "DISCOUNT BY PERCENT";
            this.chbDiscountByPercentOrAmt.AutoSize = true;
            this.chbDiscountByPercentOrAmt.UseVisualStyleBackColor = true;
            // 
            // chbKotPrintOnEnter
            // 
            this.chbKotPrintOnEnter.Location = new System.Drawing.Point(330, 424);
            this.chbKotPrintOnEnter.Name = "chbKotPrintOnEnter";
            this.chbKotPrintOnEnter.TabIndex = 60;
            this.chbKotPrintOnEnter.Text = "KOT PRINT ON ENTER";
            this.chbKotPrintOnEnter.AutoSize = true;
            this.chbKotPrintOnEnter.UseVisualStyleBackColor = true;
            // 
            // chbIsEditableRate
            // 
            this.chbIsEditableRate.Location = new System.Drawing.Point(330, 445);
            this.chbIsEditableRate.Name = "chbIsEditableRate";
            this.chbIsEditableRate.TabIndex = 61;
            this.chbIsEditableRate.Text = "EDITABLE RATE";
            this.chbIsEditableRate.AutoSize = true;
            this.chbIsEditableRate.UseVisualStyleBackColor = true;
            // 
            // chbShowRunningAmt
            // 
            this.chbShowRunningAmt.Location = new System.Drawing.Point(330, 466);
            this.chbShowRunningAmt.Name = "chbShowRunningAmt";
            this.chbShowRunningAmt.TabIndex = 62;
            this.chbShowRunningAmt.Text = "SHOW RUNNING AMOUNT";
            this.chbShowRunningAmt.AutoSize = true;
            this.chbShowRunningAmt.UseVisualStyleBackColor = true;
            // 
            // chbCounterKotPrint
            // 
            this.chbCounterKotPrint.Location = new System.Drawing.Point(330, 487);
            this.chbCounterKotPrint.Name = "chbCounterKotPrint";
            this.chbCounterKotPrint.TabIndex = 63;
            this.chbCounterKotPrint.Text = "COUNTER KOT PRINT";
            this.chbCounterKotPrint.AutoSize = true;
            this.chbCounterKotPrint.UseVisualStyleBackColor = true;
            // 
            // chbShowItemCode
            // 
            this.chbShowItemCode.Location = new System.Drawing.Point(330, 508);
            this.chbShowItemCode.Name = "chbShowItemCode";
            this.chbShowItemCode.TabIndex = 64;
            this.chbShowItemCode.Text = "SHOW ITEM CODE";
            this.chbShowItemCode.AutoSize = true;
            this.chbShowItemCode.UseVisualStyleBackColor = true;
            // 
            // chbShowUOM
            // 
            this.chbShowUOM.Location = new System.Drawing.Point(330, 529);
            this.chbShowUOM.Name = "chbShowUOM";
            this.chbShowUOM.TabIndex = 65;
            this.chbShowUOM.Text = "SHOW UOM";
            this.chbShowUOM.AutoSize = true;
            this.chbShowUOM.UseVisualStyleBackColor = true;
            // 
            // chbShowDesc
            // 
            this.chbShowDesc.Location = new System.Drawing.Point(560, 46);
            this.chbShowDesc.Name = "chbShowDesc";
            this.chbShowDesc.TabIndex = 66;
            this.chbShowDesc.Text = "SHOW DESCRIPTION";
            this.chbShowDesc.AutoSize = true;
            this.chbShowDesc.UseVisualStyleBackColor = true;
            // 
            // chbShowCustDtls
            // 
            this.chbShowCustDtls.Location = new System.Drawing.Point(560, 67);
            this.chbShowCustDtls.Name = "chbShowCustDtls";
            this.chbShowCustDtls.TabIndex = 67;
            this.chbShowCustDtls.Text = "SHOW CUSTOMER DETAILS";
            this.chbShowCustDtls.AutoSize = true;
            this.chbShowCustDtls.UseVisualStyleBackColor = true;
            // 
            // chbShowUserName
            // 
            this.chbShowUserName.Location = new System.Drawing.Point(560, 88);
            this.chbShowUserName.Name = "chbShowUserName";
            this.chbShowUserName.TabIndex = 68;
            this.chbShowUserName.Text = "SHOW USER NAME";
            this.chbShowUserName.AutoSize = true;
            this.chbShowUserName.UseVisualStyleBackColor = true;
            // 
            // chbPrintBill
            // 
            this.chbPrintBill.Location = new System.Drawing.Point(560, 109);
            this.chbPrintBill.Name = "chbPrintBill";
            this.chbPrintBill.TabIndex = 69;
            this.chbPrintBill.Text = "PRINT BILL";
            this.chbPrintBill.AutoSize = true;
            this.chbPrintBill.UseVisualStyleBackColor = true;
            // 
            // chbShowQtyOnBill
            // 
            this.chbShowQtyOnBill.Location = new System.Drawing.Point(560, 130);
            this.chbShowQtyOnBill.Name = "chbShowQtyOnBill";
            this.chbShowQtyOnBill.TabIndex = 70;
            this.chbShowQtyOnBill.Text = "SHOW QTY ON BILL";
            this.chbShowQtyOnBill.AutoSize = true;
            this.chbShowQtyOnBill.UseVisualStyleBackColor = true;
            // 
            // chbShowCounterNo
            // 
            this.chbShowCounterNo.Location = new System.Drawing.Point(560, 151);
            this.chbShowCounterNo.Name = "chbShowCounterNo";
            this.chbShowCounterNo.TabIndex = 71;
            this.chbShowCounterNo.Text = "SHOW COUNTER NO";
            this.chbShowCounterNo.AutoSize = true;
            this.chbShowCounterNo.UseVisualStyleBackColor = true;
            // 
            // chbShowSectionTable
            // 
            this.chbShowSectionTable.Location = new System.Drawing.Point(560, 172);
            this.chbShowSectionTable.Name = "chbShowSectionTable";
            this.chbShowSectionTable.TabIndex = 72;
            this.chbShowSectionTable.Text = "SHOW SECTION TABLE";
            this.chbShowSectionTable.AutoSize = true;
            this.chbShowSectionTable.UseVisualStyleBackColor = true;
            // 
            // chbPrintKot
            // 
            this.chbPrintKot.Location = new System.Drawing.Point(560, 193);
            this.chbPrintKot.Name = "chbPrintKot";
            this.chbPrintKot.TabIndex = 73;
            this.chbPrintKot.Text = "PRINT KOT ON BILL";
            this.chbPrintKot.AutoSize = true;
            this.chbPrintKot.UseVisualStyleBackColor = true;
            // 
            // CBsplitBillRate
            // 
            this.CBsplitBillRate.Location = new System.Drawing.Point(560, 214);
            this.CBsplitBillRate.Name = "CBsplitBillRate";
            this.CBsplitBillRate.TabIndex = 74;
            this.CBsplitBillRate.Text = "SPLIT BILL RATE";
            this.CBsplitBillRate.AutoSize = true;
            this.CBsplitBillRate.UseVisualStyleBackColor = true;
            // 
            // CBsplitBillSubtotal
            // 
            this.CBsplitBillSubtotal.Location = new System.Drawing.Point(560, 235);
            this.CBsplitBillSubtotal.Name = "CBsplitBillSubtotal";
            this.CBsplitBillSubtotal.TabIndex = 75;
            this.CBsplitBillSubtotal.Text = "SPLIT BILL SUBTOTAL";
            this.CBsplitBillSubtotal.AutoSize = true;
            this.CBsplitBillSubtotal.UseVisualStyleBackColor = true;
            // 
            // CBsplitBillDate
            // 
            this.CBsplitBillDate.Location = new System.Drawing.Point(560, 256);
            this.CBsplitBillDate.Name = "CBsplitBillDate";
            this.CBsplitBillDate.TabIndex = 76;
            this.CBsplitBillDate.Text = "SPLIT BILL DATE";
            this.CBsplitBillDate.AutoSize = true;
            this.CBsplitBillDate.UseVisualStyleBackColor = true;
            // 
            // CBsplitBillTime
            // 
            this.CBsplitBillTime.Location = new System.Drawing.Point(560, 277);
            this.CBsplitBillTime.Name = "CBsplitBillTime";
            this.CBsplitBillTime.TabIndex = 77;
            this.CBsplitBillTime.Text = "SPLIT BILL TIME";
            this.CBsplitBillTime.AutoSize = true;
            this.CBsplitBillTime.UseVisualStyleBackColor = true;
            // 
            // chbAskYesNo
            // 
            this.chbAskYesNo.Location = new System.Drawing.Point(560, 298);
            this.chbAskYesNo.Name = "chbAskYesNo";
            this.chbAskYesNo.TabIndex = 78;
            this.chbAskYesNo.Text = "ASK YES/NO ON BILL";
            this.chbAskYesNo.AutoSize = true;
            this.chbAskYesNo.UseVisualStyleBackColor = true;
            // 
            // chbDeletePartialItem
            // 
            this.chbDeletePartialItem.Location = new System.Drawing.Point(560, 319);
            this.chbDeletePartialItem.Name = "chbDeletePartialItem";
            this.chbDeletePartialItem.TabIndex = 79;
            this.chbDeletePartialItem.Text = "DELETE PARTIAL ITEM";
            this.chbDeletePartialItem.AutoSize = true;
            this.chbDeletePartialItem.UseVisualStyleBackColor = true;
            // 
            // chbScanAndSave
            // 
            this.chbScanAndSave.Location = new System.Drawing.Point(560, 340);
            this.chbScanAndSave.Name = "chbScanAndSave";
            this.chbScanAndSave.TabIndex = 80;
            this.chbScanAndSave.Text = "SCAN AND SAVE";
            this.chbScanAndSave.AutoSize = true;
            this.chbScanAndSave.UseVisualStyleBackColor = true;
            // 
            // chbUomWithQty
            // 
            this.chbUomWithQty.Location = new System.Drawing.Point(560, 361);
            this.chbUomWithQty.Name = "chbUomWithQty";
            this.chbUomWithQty.TabIndex = 81;
            this.chbUomWithQty.Text = "UOM WITH QTY";
            this.chbUomWithQty.AutoSize = true;
            this.chbUomWithQty.UseVisualStyleBackColor = true;
            // 
            // chbHideSrNo
            // 
            this.chbHideSrNo.Location = new System.Drawing.Point(560, 382);
            this.chbHideSrNo.Name = "chbHideSrNo";
            this.chbHideSrNo.TabIndex = 82;
            this.chbHideSrNo.Text = "HIDE SR NO";
            this.chbHideSrNo.AutoSize = true;
            this.chbHideSrNo.UseVisualStyleBackColor = true;
            // 
            // chbPrintRestoKot
            // 
            this.chbPrintRestoKot.Location = new System.Drawing.Point(560, 403);
            this.chbPrintRestoKot.Name = "chbPrintRestoKot";
            this.chbPrintRestoKot.TabIndex = 83;
            this.chbPrintRestoKot.Text = "PRINT RESTAURANT KOT";
            this.chbPrintRestoKot.AutoSize = true;
            this.chbPrintRestoKot.UseVisualStyleBackColor = true;
            // 
            // chbShowCustNameOnKot
            // 
            this.chbShowCustNameOnKot.Location = new System.Drawing.Point(560, 424);
            this.chbShowCustNameOnKot.Name = "chbShowCustNameOnKot";
            this.chbShowCustNameOnKot.TabIndex = 84;
            this.chbShowCustNameOnKot.Text = "CUSTOMER NAME ON KOT";
            this.chbShowCustNameOnKot.AutoSize = true;
            this.chbShowCustNameOnKot.UseVisualStyleBackColor = true;
            // 
            // chbHideKotSrNo
            // 
            this.chbHideKotSrNo.Location = new System.Drawing.Point(560, 445);
            this.chbHideKotSrNo.Name = "chbHideKotSrNo";
            this.chbHideKotSrNo.TabIndex = 85;
            this.chbHideKotSrNo.Text = "HIDE KOT SR NO";
            this.chbHideKotSrNo.AutoSize = true;
            this.chbHideKotSrNo.UseVisualStyleBackColor = true;
            // 
            // chbRawStockMinusOnSale
            // 
            this.chbRawStockMinusOnSale.Location = new System.Drawing.Point(560, 466);
            this.chbRawStockMinusOnSale.Name = "chbRawStockMinusOnSale";
            this.chbRawStockMinusOnSale.TabIndex = 86;
            this.chbRawStockMinusOnSale.Text = "RAW STOCK MINUS ON SALE";
            this.chbRawStockMinusOnSale.AutoSize = true;
            this.chbRawStockMinusOnSale.UseVisualStyleBackColor = true;
            // 
            // chbEditableFinalAmount
            // 
            this.chbEditableFinalAmount.Location = new System.Drawing.Point(560, 487);
            this.chbEditableFinalAmount.Name = "chbEditableFinalAmount";
            this.chbEditableFinalAmount.TabIndex = 87;
            this.chbEditableFinalAmount.Text = "EDITABLE FINAL AMOUNT";
            this.chbEditableFinalAmount.AutoSize = true;
            this.chbEditableFinalAmount.UseVisualStyleBackColor = true;
            // 
            // chbDefaultCategorySet
            // 
            this.chbDefaultCategorySet.Location = new System.Drawing.Point(560, 508);
            this.chbDefaultCategorySet.Name = "chbDefaultCategorySet";
            this.chbDefaultCategorySet.TabIndex = 88;
            this.chbDefaultCategorySet.Text = "DEFAULT CATEGORY SET";
            this.chbDefaultCategorySet.AutoSize = true;
            this.chbDefaultCategorySet.UseVisualStyleBackColor = true;
            // 
            // gbFocus
            // 
            this.gbFocus.Controls.Add(this.rbtBarcode);
            this.gbFocus.Controls.Add(this.rbtItemCode);
            this.gbFocus.Location = new System.Drawing.Point(330, 556);
            this.gbFocus.Name = "gbFocus";
            this.gbFocus.Size = new System.Drawing.Size(220, 44);
            this.gbFocus.TabIndex = 89;
            this.gbFocus.Text = "FOCUS";
            // 
            // rbtItemCode
            // 
            this.rbtItemCode.Location = new System.Drawing.Point(8, 18);
            this.rbtItemCode.Name = "rbtItemCode";
            this.rbtItemCode.TabIndex = 90;
            this.rbtItemCode.Text = "ITEM CODE";
            this.rbtItemCode.AutoSize = true;
            this.rbtItemCode.UseVisualStyleBackColor = true;
            // 
            // rbtBarcode
            // 
            this.rbtBarcode.Location = new System.Drawing.Point(110, 18);
            this.rbtBarcode.Name = "rbtBarcode";
            this.rbtBarcode.TabIndex = 91;
            this.rbtBarcode.Text = "BARCODE";
            this.rbtBarcode.AutoSize = true;
            this.rbtBarcode.UseVisualStyleBackColor = true;
            // 
            // gbGstBill
            // 
            this.gbGstBill.Controls.Add(this.rbtNonGstBill);
            this.gbGstBill.Controls.Add(this.rbtGstBill);
            this.gbGstBill.Location = new System.Drawing.Point(560, 556);
            this.gbGstBill.Name = "gbGstBill";
            this.gbGstBill.Size = new System.Drawing.Size(220, 44);
            this.gbGstBill.TabIndex = 92;
            this.gbGstBill.Text = "BILL";
            // 
            // rbtGstBill
            // 
            this.rbtGstBill.Location = new System.Drawing.Point(8, 18);
            this.rbtGstBill.Name = "rbtGstBill";
            this.rbtGstBill.TabIndex = 93;
            this.rbtGstBill.Text = "GST";
            this.rbtGstBill.AutoSize = true;
            this.rbtGstBill.UseVisualStyleBackColor = true;
            // 
            // rbtNonGstBill
            // 
            this.rbtNonGstBill.Location = new System.Drawing.Point(110, 18);
            this.rbtNonGstBill.Name = "rbtNonGstBill";
            this.rbtNonGstBill.TabIndex = 94;
            this.rbtNonGstBill.Text = "NON GST";
            this.rbtNonGstBill.AutoSize = true;
            this.rbtNonGstBill.UseVisualStyleBackColor = true;
            // 
            // gbGstWise
            // 
            this.gbGstWise.Controls.Add(this.rbtTableWise);
            this.gbGstWise.Controls.Add(this.rbtProductWise);
            this.gbGstWise.Location = new System.Drawing.Point(330, 604);
            this.gbGstWise.Name = "gbGstWise";
            this.gbGstWise.Size = new System.Drawing.Size(220, 44);
            this.gbGstWise.TabIndex = 95;
            this.gbGstWise.Text = "GST";
            // 
            // rbtProductWise
            // 
            this.rbtProductWise.Location = new System.Drawing.Point(8, 18);
            this.rbtProductWise.Name = "rbtProductWise";
            this.rbtProductWise.TabIndex = 96;
            this.rbtProductWise.Text = "PRODUCT WISE";
            this.rbtProductWise.AutoSize = true;
            this.rbtProductWise.UseVisualStyleBackColor = true;
            // 
            // rbtTableWise
            // 
            this.rbtTableWise.Location = new System.Drawing.Point(110, 18);
            this.rbtTableWise.Name = "rbtTableWise";
            this.rbtTableWise.TabIndex = 97;
            this.rbtTableWise.Text = "TABLE WISE";
            this.rbtTableWise.AutoSize = true;
            this.rbtTableWise.UseVisualStyleBackColor = true;
            // 
            // gbPaymentSearch
            // 
            this.gbPaymentSearch.Controls.Add(this.rbCustName);
            this.gbPaymentSearch.Controls.Add(this.rbBillNo);
            this.gbPaymentSearch.Location = new System.Drawing.Point(560, 604);
            this.gbPaymentSearch.Name = "gbPaymentSearch";
            this.gbPaymentSearch.Size = new System.Drawing.Size(220, 44);
            this.gbPaymentSearch.TabIndex = 98;
            this.gbPaymentSearch.Text = "PAYMENT SEARCH";
            // 
            // rbBillNo
            // 
            this.rbBillNo.Location = new System.Drawing.Point(8, 18);
            this.rbBillNo.Name = "rbBillNo";
            this.rbBillNo.TabIndex = 99;
            this.rbBillNo.Text = "BILL NO";
            this.rbBillNo.AutoSize = true;
            this.rbBillNo.UseVisualStyleBackColor = true;
            // 
            // rbCustName
            // 
            this.rbCustName.Location = new System.Drawing.Point(110, 18);
            this.rbCustName.Name = "rbCustName";
            this.rbCustName.TabIndex = 100;
            this.rbCustName.Text = "CUSTOMER NAME";
            this.rbCustName.AutoSize = true;
            this.rbCustName.UseVisualStyleBackColor = true;
            // 
            // lblBillHeader
            // 
            this.lblBillHeader.Location = new System.Drawing.Point(800, 46);
            this.lblBillHeader.Name = "lblBillHeader";
            this.lblBillHeader.TabIndex = 101;
            this.lblBillHeader.Text = "BILL HEADER";
            this.lblBillHeader.AutoSize = true;
            // 
            // rtbBillHeader
            // 
            this.rtbBillHeader.Location = new System.Drawing.Point(800, 64);
            this.rtbBillHeader.Name = "rtbBillHeader";
            this.rtbBillHeader.Size = new System.Drawing.Size(241, 97);
            this.rtbBillHeader.TabIndex = 102;
            // 
            // lblBillFooter
            // 
            this.lblBillFooter.Location = new System.Drawing.Point(800, 166);
            this.lblBillFooter.Name = "lblBillFooter";
            this.lblBillFooter.TabIndex = 103;
            this.lblBillFooter.Text = "BILL FOOTER";
            this.lblBillFooter.AutoSize = true;
            // 
            // rtbBillFooter
            // 
            this.rtbBillFooter.Location = new System.Drawing.Point(800, 184);
            this.rtbBillFooter.Name = "rtbBillFooter";
            this.rtbBillFooter.Size = new System.Drawing.Size(241, 94);
            this.rtbBillFooter.TabIndex = 104;
            // 
            // dgvbilldtls
            // 
            this.dgvbilldtls.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dgvbilldtlsSrNo,
            this.dgvbilldtlsItemName,
            this.dgvbilldtlsUom,
            this.dgvbilldtlsUomDesc,
            this.dgvbilldtlsRate,
            this.dgvbilldtlsQty,
            this.dgvbilldtlsAmount});
            this.dgvbilldtls.AllowUserToAddRows = false;
            this.dgvbilldtls.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvbilldtls.RowHeadersVisible = false;
            this.dgvbilldtls.Location = new System.Drawing.Point(800, 284);
            this.dgvbilldtls.Name = "dgvbilldtls";
            this.dgvbilldtls.Size = new System.Drawing.Size(440, 90);
            this.dgvbilldtls.TabIndex = 105;
            // 
            // dgvbilldtlsSrNo
            // 
            this.dgvbilldtlsSrNo.HeaderText = "SR";
            this.dgvbilldtlsSrNo.Name = "SrNo";
            // 
            // dgvbilldtlsItemName
            // 
            this.dgvbilldtlsItemName.HeaderText = "ITEM NAME";
            this.dgvbilldtlsItemName.Name = "ItemName";
            // 
            // dgvbilldtlsUom
            // 
            this.dgvbilldtlsUom.HeaderText = "UOM";
            this.dgvbilldtlsUom.Name = "Uom";
            // 
            // dgvbilldtlsUomDesc
            // 
            this.dgvbilldtlsUomDesc.HeaderText = "DESC";
            this.dgvbilldtlsUomDesc.Name = "UomDesc";
            // 
            // dgvbilldtlsRate
            // 
            this.dgvbilldtlsRate.HeaderText = "RATE";
            this.dgvbilldtlsRate.Name = "Rate";
            // 
            // dgvbilldtlsQty
            // 
            this.dgvbilldtlsQty.HeaderText = "QTY";
            this.dgvbilldtlsQty.Name = "Qty";
            // 
            // dgvbilldtlsAmount
            // 
            this.dgvbilldtlsAmount.HeaderText = "AMOUNT";
            this.dgvbilldtlsAmount.Name = "Amount";
            // 
            // btnPreview
            // 
            this.btnPreview.Location = new System.Drawing.Point(800, 380);
            this.btnPreview.Name = "btnPreview";
            this.btnPreview.Size = new System.Drawing.Size(100, 30);
            this.btnPreview.TabIndex = 106;
            this.btnPreview.Text = "&PREVIEW";
            this.btnPreview.UseVisualStyleBackColor = true;
            this.btnPreview.Click += new System.EventHandler(this.btnPreview_Click);
            // 
            // btnEdit
            // 
            this.btnEdit.Location = new System.Drawing.Point(910, 380);
            this.btnEdit.Name = "btnEdit";
            this.btnEdit.Size = new System.Drawing.Size(100, 30);
            this.btnEdit.TabIndex = 107;
            this.btnEdit.Text = "&SUBMIT";
            this.btnEdit.UseVisualStyleBackColor = true;
            this.btnEdit.Click += new System.EventHandler(this.btnEdit_Click);
            // 
            // btnHelp
            // 
            this.btnHelp.Location = new System.Drawing.Point(1020, 380);
            this.btnHelp.Name = "btnHelp";
            this.btnHelp.Size = new System.Drawing.Size(40, 30);
            this.btnHelp.TabIndex = 108;
            this.btnHelp.Text = "?";
            this.btnHelp.UseVisualStyleBackColor = true;
            this.btnHelp.Click += new System.EventHandler(this.btnHelp_Click);
            this.btnHelp.MouseHover += new System.EventHandler(this.btnHelp_MouseHover);
            this.btnHelp.MouseLeave += new System.EventHandler(this.btnHelp_MouseLeave);
            // 
            // lblPassword
            // 
            this.lblPassword.Location = new System.Drawing.Point(800, 420);
            this.lblPassword.Name = "lblPassword";
            this.lblPassword.TabIndex = 109;
            this.lblPassword.Text = "ADMIN PASSWORD";
            this.lblPassword.AutoSize = true;
            // 
            // txtPassword
            // 
            this.txtPassword.PasswordChar = '*';
            this.txtPassword.Location = new System.Drawing.Point(920, 417);
            this.txtPassword.Name = "txtPassword";
            this.txtPassword.Size = new System.Drawing.Size(140, 21);
            this.txtPassword.TabIndex = 110;
            this.txtPassword.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtPassword_KeyDown);
            // 
            // pnlPass
            // 
            this.pnlPass.Controls.Add(this.txtBillDelete);
            this.pnlPass.Controls.Add(this.lblBillDelete);
            this.pnlPass.Controls.Add(this.chbMultiPc);
            this.pnlPass.Controls.Add(this.chbHideSWCpName);
            this.pnlPass.Visible = false;
            this.pnlPass.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlPass.Location = new System.Drawing.Point(800, 444);
            this.pnlPass.Name = "pnlPass";
            this.pnlPass.Size = new System.Drawing.Size(300, 80);
            this.pnlPass.TabIndex = 111;
            // 
            // chbHideSWCpName
            // 
            this.chbHideSWCpName.Location = new System.Drawing.Point(6, 4);
            this.chbHideSWCpName.Name = "chbHideSWCpName";
            this.chbHideSWCpName.TabIndex = 112;
            this.chbHideSWCpName.Text = "HIDE SOFTWARE COMPANY NAME";
            this.chbHideSWCpName.AutoSize = true;
            this.chbHideSWCpName.UseVisualStyleBackColor = true;
            // 
            // chbMultiPc
            // 
            this.chbMultiPc.Location = new System.Drawing.Point(6, 26);
            this.chbMultiPc.Name = "chbMultiPc";
            this.chbMultiPc.TabIndex = 113;
            this.chbMultiPc.Text = "MULTI PC";
            this.chbMultiPc.AutoSize = true;
            this.chbMultiPc.UseVisualStyleBackColor = true;
            // 
            // lblBillDelete
            // 
            this.lblBillDelete.Location = new System.Drawing.Point(6, 52);
            this.lblBillDelete.Name = "lblBillDelete";
            this.lblBillDelete.TabIndex = 114;
            this.lblBillDelete.Text = "DELETE BILL PWD";
            this.lblBillDelete.AutoSize = true;
            // 
            // txtBillDelete
            // 
            this.txtBillDelete.PasswordChar = '*';
            this.txtBillDelete.Location = new System.Drawing.Point(130, 49);
            this.txtBillDelete.Name = "txtBillDelete";
            this.txtBillDelete.Size = new System.Drawing.Size(150, 21);
            this.txtBillDelete.TabIndex = 115;
            // 
            // pnlHelp
            // 
            this.pnlHelp.Controls.Add(this.lblHelp);
            this.pnlHelp.Visible = false;
            this.pnlHelp.BackColor = System.Drawing.Color.LightYellow;
            this.pnlHelp.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlHelp.Location = new System.Drawing.Point(91, 408);
            this.pnlHelp.Name = "pnlHelp";
            this.pnlHelp.Size = new System.Drawing.Size(1147, 147);
            this.pnlHelp.TabIndex = 116;
            this.pnlHelp.MouseLeave += new System.EventHandler(this.pnlHelp_MouseLeave);
            // 
            // lblHelp
            // 
            this.lblHelp.Location = new System.Drawing.Point(8, 8);
            this.lblHelp.Name = "lblHelp";
            this.lblHelp.Size = new System.Drawing.Size(1120, 130);
            this.lblHelp.TabIndex = 117;
            this.lblHelp.Text = "Settings are kept per financial year. SUBMIT saves the first settings of the year; later saves UPDATE them.\r\nBARCODE PRINT BILL / BARCODE SAVE BILL: scanning these codes on counter billing prints or saves the bill (they must not be product barcodes).\r\nFOCUS: the box counter billing reads first (item code or barcode). SCAN AND SAVE saves a counter bill after each scan.\r\nSET BUSINESS TIME: bills made before TO TIME count for the previous business day.";
            // 
            // dgvBillConfig
            // 
            this.dgvBillConfig.AllowUserToAddRows = false;
            this.dgvBillConfig.ReadOnly = true;
            this.dgvBillConfig.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvBillConfig.Location = new System.Drawing.Point(10, 656);
            this.dgvBillConfig.Name = "dgvBillConfig";
            this.dgvBillConfig.Size = new System.Drawing.Size(1230, 30);
            this.dgvBillConfig.TabIndex = 118;
            // 
            // DVPrintDocument
            // 
            this.DVPrintDocument.PrintPage += new System.Drawing.Printing.PrintPageEventHandler(this.DVPrintDocument_PrintPage);
            // 
            // DVPrintPreviewDialog
            // 
            this.DVPrintPreviewDialog.ClientSize = new System.Drawing.Size(400, 300);
            this.DVPrintPreviewDialog.Enabled = true;
            this.DVPrintPreviewDialog.Name = "DVPrintPreviewDialog";
            this.DVPrintPreviewDialog.Visible = false;
            // 
            // BillInvoiceConfig
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.BackColor = System.Drawing.Color.PaleGoldenrod;
            this.ClientSize = new System.Drawing.Size(1250, 690);
            this.Name = "BillInvoiceConfig";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "BILL SETTINGS";
            this.Controls.Add(this.dgvBillConfig);
            this.Controls.Add(this.pnlHelp);
            this.Controls.Add(this.pnlPass);
            this.Controls.Add(this.txtPassword);
            this.Controls.Add(this.lblPassword);
            this.Controls.Add(this.btnHelp);
            this.Controls.Add(this.btnEdit);
            this.Controls.Add(this.btnPreview);
            this.Controls.Add(this.dgvbilldtls);
            this.Controls.Add(this.rtbBillFooter);
            this.Controls.Add(this.lblBillFooter);
            this.Controls.Add(this.rtbBillHeader);
            this.Controls.Add(this.lblBillHeader);
            this.Controls.Add(this.gbPaymentSearch);
            this.Controls.Add(this.gbGstWise);
            this.Controls.Add(this.gbGstBill);
            this.Controls.Add(this.gbFocus);
            this.Controls.Add(this.chbDefaultCategorySet);
            this.Controls.Add(this.chbEditableFinalAmount);
            this.Controls.Add(this.chbRawStockMinusOnSale);
            this.Controls.Add(this.chbHideKotSrNo);
            this.Controls.Add(this.chbShowCustNameOnKot);
            this.Controls.Add(this.chbPrintRestoKot);
            this.Controls.Add(this.chbHideSrNo);
            this.Controls.Add(this.chbUomWithQty);
            this.Controls.Add(this.chbScanAndSave);
            this.Controls.Add(this.chbDeletePartialItem);
            this.Controls.Add(this.chbAskYesNo);
            this.Controls.Add(this.CBsplitBillTime);
            this.Controls.Add(this.CBsplitBillDate);
            this.Controls.Add(this.CBsplitBillSubtotal);
            this.Controls.Add(this.CBsplitBillRate);
            this.Controls.Add(this.chbPrintKot);
            this.Controls.Add(this.chbShowSectionTable);
            this.Controls.Add(this.chbShowCounterNo);
            this.Controls.Add(this.chbShowQtyOnBill);
            this.Controls.Add(this.chbPrintBill);
            this.Controls.Add(this.chbShowUserName);
            this.Controls.Add(this.chbShowCustDtls);
            this.Controls.Add(this.chbShowDesc);
            this.Controls.Add(this.chbShowUOM);
            this.Controls.Add(this.chbShowItemCode);
            this.Controls.Add(this.chbCounterKotPrint);
            this.Controls.Add(this.chbShowRunningAmt);
            this.Controls.Add(this.chbIsEditableRate);
            this.Controls.Add(this.chbKotPrintOnEnter);
            this.Controls.Add(this.chbDiscountByPercentOrAmt);
            this.Controls.Add(this.chbShowTNC);
            this.Controls.Add(this.chbShowSaveAmount);
            this.Controls.Add(this.chbHideCpNameOnBill);
            this.Controls.Add(this.chbSubTotal);
            this.Controls.Add(this.chbRoundOff);
            this.Controls.Add(this.chbDiscount);
            this.Controls.Add(this.chbSameAutoDisForAllProduct);
            this.Controls.Add(this.chkAllowBillShop);
            this.Controls.Add(this.chkAutoDis);
            this.Controls.Add(this.chbIsAllowedDirectSales);
            this.Controls.Add(this.chbIsAllowedStkInNegative);
            this.Controls.Add(this.chbjuridition);
            this.Controls.Add(this.chbBilldiscount);
            this.Controls.Add(this.chbprepending);
            this.Controls.Add(this.chbpending);
            this.Controls.Add(this.chbOpening);
            this.Controls.Add(this.chbbankdetails);
            this.Controls.Add(this.pnlBusinessTime);
            this.Controls.Add(this.chbSetBusinessTime);
            this.Controls.Add(this.txtCancelBillPwd);
            this.Controls.Add(this.chbCancelBillWithPwd);
            this.Controls.Add(this.txtHSN);
            this.Controls.Add(this.chbHsn);
            this.Controls.Add(this.txtUom);
            this.Controls.Add(this.chbUom);
            this.Controls.Add(this.txtBarcodeSaveBill);
            this.Controls.Add(this.lblBarcodeSaveBill);
            this.Controls.Add(this.txtBarcodePrintBill);
            this.Controls.Add(this.lblBarcodePrintBill);
            this.Controls.Add(this.cbPrinterNameForBill);
            this.Controls.Add(this.lblPrinterNameForBill);
            this.Controls.Add(this.cbPrinterForKot);
            this.Controls.Add(this.lblPrinterForKot);
            this.Controls.Add(this.cbExchangeColumn);
            this.Controls.Add(this.lblExchangeColumn);
            this.Controls.Add(this.cbLastFocus);
            this.Controls.Add(this.lblLastFocus);
            this.Controls.Add(this.cbKotPrint);
            this.Controls.Add(this.lblKotPrint);
            this.Controls.Add(this.cbCompanyNameFont);
            this.Controls.Add(this.lblCompanyNameFont);
            this.Controls.Add(this.cbGridViewFont);
            this.Controls.Add(this.lblGridViewFont);
            this.Controls.Add(this.cbBillitemFont);
            this.Controls.Add(this.lblBillitemFont);
            this.Controls.Add(this.cbPrinterForBillFormat);
            this.Controls.Add(this.lblPrinterForBill);
            this.Controls.Add(this.cbReportType);
            this.Controls.Add(this.lblReportType);
            this.Controls.Add(this.txtBillNo);
            this.Controls.Add(this.lblBillNo);
            this.Controls.Add(this.txtBillPreStart);
            this.Controls.Add(this.lblBillPreStart);
            this.Controls.Add(this.panel1);
            this.Load += new System.EventHandler(this.BillInvoiceConfig_Load);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.pnlBusinessTime.ResumeLayout(false);
            this.pnlBusinessTime.PerformLayout();
            this.gbFocus.ResumeLayout(false);
            this.gbFocus.PerformLayout();
            this.gbGstBill.ResumeLayout(false);
            this.gbGstBill.PerformLayout();
            this.gbGstWise.ResumeLayout(false);
            this.gbGstWise.PerformLayout();
            this.gbPaymentSearch.ResumeLayout(false);
            this.gbPaymentSearch.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvbilldtls)).EndInit();
            this.pnlPass.ResumeLayout(false);
            this.pnlPass.PerformLayout();
            this.pnlHelp.ResumeLayout(false);
            this.pnlHelp.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvBillConfig)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label lblTitle;
        private System.Windows.Forms.Label lblBillPreStart;
        private System.Windows.Forms.TextBox txtBillPreStart;
        private System.Windows.Forms.Label lblBillNo;
        private System.Windows.Forms.TextBox txtBillNo;
        private System.Windows.Forms.Label lblReportType;
        private System.Windows.Forms.ComboBox cbReportType;
        private System.Windows.Forms.Label lblPrinterForBill;
        private System.Windows.Forms.ComboBox cbPrinterForBillFormat;
        private System.Windows.Forms.Label lblBillitemFont;
        private System.Windows.Forms.ComboBox cbBillitemFont;
        private System.Windows.Forms.Label lblGridViewFont;
        private System.Windows.Forms.ComboBox cbGridViewFont;
        private System.Windows.Forms.Label lblCompanyNameFont;
        private System.Windows.Forms.ComboBox cbCompanyNameFont;
        private System.Windows.Forms.Label lblKotPrint;
        private System.Windows.Forms.ComboBox cbKotPrint;
        private System.Windows.Forms.Label lblLastFocus;
        private System.Windows.Forms.ComboBox cbLastFocus;
        private System.Windows.Forms.Label lblExchangeColumn;
        private System.Windows.Forms.ComboBox cbExchangeColumn;
        private System.Windows.Forms.Label lblPrinterForKot;
        private System.Windows.Forms.ComboBox cbPrinterForKot;
        private System.Windows.Forms.Label lblPrinterNameForBill;
        private System.Windows.Forms.ComboBox cbPrinterNameForBill;
        private System.Windows.Forms.Label lblBarcodePrintBill;
        private System.Windows.Forms.TextBox txtBarcodePrintBill;
        private System.Windows.Forms.Label lblBarcodeSaveBill;
        private System.Windows.Forms.TextBox txtBarcodeSaveBill;
        private System.Windows.Forms.CheckBox chbUom;
        private System.Windows.Forms.TextBox txtUom;
        private System.Windows.Forms.CheckBox chbHsn;
        private System.Windows.Forms.TextBox txtHSN;
        private System.Windows.Forms.CheckBox chbCancelBillWithPwd;
        private System.Windows.Forms.TextBox txtCancelBillPwd;
        private System.Windows.Forms.CheckBox chbSetBusinessTime;
        private System.Windows.Forms.Panel pnlBusinessTime;
        private System.Windows.Forms.Label lblFromTime;
        private System.Windows.Forms.DateTimePicker dtpFromTime;
        private System.Windows.Forms.Label lblToTime;
        private System.Windows.Forms.DateTimePicker dtpToTime;
        private System.Windows.Forms.CheckBox chbbankdetails;
        private System.Windows.Forms.CheckBox chbOpening;
        private System.Windows.Forms.CheckBox chbpending;
        private System.Windows.Forms.CheckBox chbprepending;
        private System.Windows.Forms.CheckBox chbBilldiscount;
        private System.Windows.Forms.CheckBox chbjuridition;
        private System.Windows.Forms.CheckBox chbIsAllowedStkInNegative;
        private System.Windows.Forms.CheckBox chbIsAllowedDirectSales;
        private System.Windows.Forms.CheckBox chkAutoDis;
        private System.Windows.Forms.CheckBox chkAllowBillShop;
        private System.Windows.Forms.CheckBox chbSameAutoDisForAllProduct;
        private System.Windows.Forms.CheckBox chbDiscount;
        private System.Windows.Forms.CheckBox chbRoundOff;
        private System.Windows.Forms.CheckBox chbSubTotal;
        private System.Windows.Forms.CheckBox chbHideCpNameOnBill;
        private System.Windows.Forms.CheckBox chbShowSaveAmount;
        private System.Windows.Forms.CheckBox chbShowTNC;
        private System.Windows.Forms.CheckBox chbDiscountByPercentOrAmt;
        private System.Windows.Forms.CheckBox chbKotPrintOnEnter;
        private System.Windows.Forms.CheckBox chbIsEditableRate;
        private System.Windows.Forms.CheckBox chbShowRunningAmt;
        private System.Windows.Forms.CheckBox chbCounterKotPrint;
        private System.Windows.Forms.CheckBox chbShowItemCode;
        private System.Windows.Forms.CheckBox chbShowUOM;
        private System.Windows.Forms.CheckBox chbShowDesc;
        private System.Windows.Forms.CheckBox chbShowCustDtls;
        private System.Windows.Forms.CheckBox chbShowUserName;
        private System.Windows.Forms.CheckBox chbPrintBill;
        private System.Windows.Forms.CheckBox chbShowQtyOnBill;
        private System.Windows.Forms.CheckBox chbShowCounterNo;
        private System.Windows.Forms.CheckBox chbShowSectionTable;
        private System.Windows.Forms.CheckBox chbPrintKot;
        private System.Windows.Forms.CheckBox CBsplitBillRate;
        private System.Windows.Forms.CheckBox CBsplitBillSubtotal;
        private System.Windows.Forms.CheckBox CBsplitBillDate;
        private System.Windows.Forms.CheckBox CBsplitBillTime;
        private System.Windows.Forms.CheckBox chbAskYesNo;
        private System.Windows.Forms.CheckBox chbDeletePartialItem;
        private System.Windows.Forms.CheckBox chbScanAndSave;
        private System.Windows.Forms.CheckBox chbUomWithQty;
        private System.Windows.Forms.CheckBox chbHideSrNo;
        private System.Windows.Forms.CheckBox chbPrintRestoKot;
        private System.Windows.Forms.CheckBox chbShowCustNameOnKot;
        private System.Windows.Forms.CheckBox chbHideKotSrNo;
        private System.Windows.Forms.CheckBox chbRawStockMinusOnSale;
        private System.Windows.Forms.CheckBox chbEditableFinalAmount;
        private System.Windows.Forms.CheckBox chbDefaultCategorySet;
        private System.Windows.Forms.GroupBox gbFocus;
        private System.Windows.Forms.RadioButton rbtItemCode;
        private System.Windows.Forms.RadioButton rbtBarcode;
        private System.Windows.Forms.GroupBox gbGstBill;
        private System.Windows.Forms.RadioButton rbtGstBill;
        private System.Windows.Forms.RadioButton rbtNonGstBill;
        private System.Windows.Forms.GroupBox gbGstWise;
        private System.Windows.Forms.RadioButton rbtProductWise;
        private System.Windows.Forms.RadioButton rbtTableWise;
        private System.Windows.Forms.GroupBox gbPaymentSearch;
        private System.Windows.Forms.RadioButton rbBillNo;
        private System.Windows.Forms.RadioButton rbCustName;
        private System.Windows.Forms.Label lblBillHeader;
        private System.Windows.Forms.RichTextBox rtbBillHeader;
        private System.Windows.Forms.Label lblBillFooter;
        private System.Windows.Forms.RichTextBox rtbBillFooter;
        private System.Windows.Forms.DataGridView dgvbilldtls;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvbilldtlsSrNo;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvbilldtlsItemName;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvbilldtlsUom;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvbilldtlsUomDesc;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvbilldtlsRate;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvbilldtlsQty;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvbilldtlsAmount;
        private System.Windows.Forms.Button btnPreview;
        private System.Windows.Forms.Button btnEdit;
        private System.Windows.Forms.Button btnHelp;
        private System.Windows.Forms.Label lblPassword;
        private System.Windows.Forms.TextBox txtPassword;
        private System.Windows.Forms.Panel pnlPass;
        private System.Windows.Forms.CheckBox chbHideSWCpName;
        private System.Windows.Forms.CheckBox chbMultiPc;
        private System.Windows.Forms.Label lblBillDelete;
        private System.Windows.Forms.TextBox txtBillDelete;
        private System.Windows.Forms.Panel pnlHelp;
        private System.Windows.Forms.Label lblHelp;
        private System.Windows.Forms.DataGridView dgvBillConfig;
        private System.Drawing.Printing.PrintDocument DVPrintDocument;
        private System.Windows.Forms.PrintPreviewDialog DVPrintPreviewDialog;
    }
}
