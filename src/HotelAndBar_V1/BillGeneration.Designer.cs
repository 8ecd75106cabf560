namespace HotelAndBar_V1
{
    partial class BillGeneration
    {
        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panelItemControls = new System.Windows.Forms.Panel();
            this.pnlGUI_Table = new System.Windows.Forms.Panel();
            this.lblBillType = new System.Windows.Forms.Label();
            this.cbBIllType = new System.Windows.Forms.ComboBox();
            this.lblCustomerName = new System.Windows.Forms.Label();
            this.txtCustomerName = new System.Windows.Forms.TextBox();
            this.lblsearch = new System.Windows.Forms.Label();
            this.lblCustomerPhone = new System.Windows.Forms.Label();
            this.txtCustomerPhone = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.txtaddress = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.cbBillFormat = new System.Windows.Forms.ComboBox();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.pnlGstSlab = new System.Windows.Forms.Panel();
            this.label3 = new System.Windows.Forms.Label();
            this.cbGstSlab = new System.Windows.Forms.ComboBox();
            this.label7 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.lblMaxBillNo = new System.Windows.Forms.Label();
            this.lblBillNo = new System.Windows.Forms.Label();
            this.label19 = new System.Windows.Forms.Label();
            this.txtWaiterName = new System.Windows.Forms.ComboBox();
            this.pnlRunnigAmt = new System.Windows.Forms.Panel();
            this.label17 = new System.Windows.Forms.Label();
            this.lblTotalSalesAmt = new System.Windows.Forms.Label();
            this.label20 = new System.Windows.Forms.Label();
            this.txtTotalSalesPaidAmt = new System.Windows.Forms.Label();
            this.label22 = new System.Windows.Forms.Label();
            this.txtTotalSalesPendingAmt = new System.Windows.Forms.Label();
            this.lblTableNo = new System.Windows.Forms.Label();
            this.txtTableNo = new System.Windows.Forms.TextBox();
            this.btnWaitingForPayment = new System.Windows.Forms.Button();
            this.label18 = new System.Windows.Forms.Label();
            this.txtTotalElapsedTimeWaitingPayment = new System.Windows.Forms.TextBox();
            this.dgvPaidTable = new System.Windows.Forms.DataGridView();
            this.btnSelectTable = new System.Windows.Forms.Button();
            this.ddltable = new System.Windows.Forms.ComboBox();
            this.btnTransferKot = new System.Windows.Forms.Button();
            this.label16 = new System.Windows.Forms.Label();
            this.txtDisPercent = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.txtcashdiscount = new System.Windows.Forms.TextBox();
            this.label14 = new System.Windows.Forms.Label();
            this.txtRcvdCash = new System.Windows.Forms.TextBox();
            this.pnlPartialPayment = new System.Windows.Forms.Panel();
            this.label6 = new System.Windows.Forms.Label();
            this.txtRcvdCheque = new System.Windows.Forms.TextBox();
            this.label12 = new System.Windows.Forms.Label();
            this.txtRcvdNEFT = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.txtRcvdCard = new System.Windows.Forms.TextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.txtRefNo = new System.Windows.Forms.TextBox();
            this.lblRcvdPhonePe = new System.Windows.Forms.Label();
            this.txtRcvdPhonePe = new System.Windows.Forms.TextBox();
            this.lblRcvdPaytm = new System.Windows.Forms.Label();
            this.txtRcvdPaytm = new System.Windows.Forms.TextBox();
            this.lblRcvdGpay = new System.Windows.Forms.Label();
            this.txtGooglePay = new System.Windows.Forms.TextBox();
            this.dgvKot = new System.Windows.Forms.DataGridView();
            this.lblTotal = new System.Windows.Forms.Label();
            this.lblTotQty = new System.Windows.Forms.Label();
            this.lblSubTotal = new System.Windows.Forms.Label();
            this.dgvbilldtls = new System.Windows.Forms.DataGridView();
            this.lblChange = new System.Windows.Forms.Label();
            this.lblChangeValue = new System.Windows.Forms.Label();
            this.lblRoundOff = new System.Windows.Forms.Label();
            this.lblRoundOffValue = new System.Windows.Forms.Label();
            this.lblQty = new System.Windows.Forms.Label();
            this.lblSubTotalBill = new System.Windows.Forms.Label();
            this.btnCounterInvoice = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.label11 = new System.Windows.Forms.Label();
            this.lblSavedValue = new System.Windows.Forms.Label();
            this.btnPendingBill = new System.Windows.Forms.Button();
            this.btnPrintKot = new System.Windows.Forms.Button();
            this.btnCancelKot = new System.Windows.Forms.Button();
            this.btnKotWithoutPrint = new System.Windows.Forms.Button();
            this.btnGenerateBill = new System.Windows.Forms.Button();
            this.btnSave = new System.Windows.Forms.Button();
            this.btnNew = new System.Windows.Forms.Button();
            this.btnPrintPreview = new System.Windows.Forms.Button();
            this.btnCancelBill = new System.Windows.Forms.Button();
            this.btnBillSearch = new System.Windows.Forms.Button();
            this.btnPopUp = new System.Windows.Forms.Button();
            this.btnRunningTables = new System.Windows.Forms.Button();
            this.lblRunningTbl = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.txtTotalElapsedTimeRtable = new System.Windows.Forms.TextBox();
            this.dgvRunningTable = new System.Windows.Forms.DataGridView();
            this.btnFreeTables = new System.Windows.Forms.Button();
            this.lblFreeTable = new System.Windows.Forms.Label();
            this.dgvFreeTable = new System.Windows.Forms.DataGridView();
            this.panel6 = new System.Windows.Forms.Panel();
            this.lblTotalAmount = new System.Windows.Forms.Label();
            this.lblFinalamt = new System.Windows.Forms.Label();
            this.pnlGSTAmt = new System.Windows.Forms.Panel();
            this.label23 = new System.Windows.Forms.Label();
            this.lblGstAmt = new System.Windows.Forms.Label();
            this.pnlRunnigAmt2 = new System.Windows.Forms.Panel();
            this.label13 = new System.Windows.Forms.Label();
            this.label35 = new System.Windows.Forms.Label();
            this.lblTotalSaleAmtbar = new System.Windows.Forms.Label();
            this.label32 = new System.Windows.Forms.Label();
            this.lblTotalPaidAmtBar = new System.Windows.Forms.Label();
            this.label21 = new System.Windows.Forms.Label();
            this.lblsalePendingBar = new System.Windows.Forms.Label();
            this.pnlRunnigAmt3 = new System.Windows.Forms.Panel();
            this.label33 = new System.Windows.Forms.Label();
            this.label38 = new System.Windows.Forms.Label();
            this.lbltotalSaleAmtRest = new System.Windows.Forms.Label();
            this.label34 = new System.Windows.Forms.Label();
            this.lblTotalPaidRest = new System.Windows.Forms.Label();
            this.label40 = new System.Windows.Forms.Label();
            this.lblTotalPendingRest = new System.Windows.Forms.Label();
            this.pnlGuiLabelTotalQty = new System.Windows.Forms.Label();
            this.pnlGuiLabelSumQty = new System.Windows.Forms.Label();
            this.pnlGuiLabelTotalAmt = new System.Windows.Forms.Label();
            this.pnlGuiLabelSumAmt = new System.Windows.Forms.Label();
            this.btnShowSummary = new System.Windows.Forms.Button();
            this.label24 = new System.Windows.Forms.Label();
            this.label25 = new System.Windows.Forms.Label();
            this.label26 = new System.Windows.Forms.Label();
            this.label27 = new System.Windows.Forms.Label();
            this.label28 = new System.Windows.Forms.Label();
            this.label29 = new System.Windows.Forms.Label();
            this.label30 = new System.Windows.Forms.Label();
            this.label31 = new System.Windows.Forms.Label();
            this.label41 = new System.Windows.Forms.Label();
            this.SrNo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ItemName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.UOM = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.uomDesc = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Qty = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.mrp = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.GST = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Taxableamt = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.comments = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CatNameKot = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvbilldtlsItemCode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvbilldtlsItemName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvbilldtlsUom = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.UomDescBill = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvbilldtlsRate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvbilldtlsQty = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.GSTR = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvbilldtlsSubTotal = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.BillNum = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CatName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvbilldtlsTableNo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.HSNcode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Stock = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewImageColumn1 = new System.Windows.Forms.DataGridViewImageColumn();
            this.DVPrintDocument = new System.Drawing.Printing.PrintDocument();
            this.DVPrintKot = new System.Drawing.Printing.PrintDocument();
            this.printDocument1 = new System.Drawing.Printing.PrintDocument();
            this.DVPrintPreviewDialog = new System.Windows.Forms.PrintPreviewDialog();
            this.panel1.SuspendLayout();
            this.panelItemControls.SuspendLayout();
            this.pnlGUI_Table.SuspendLayout();
            this.pnlGstSlab.SuspendLayout();
            this.pnlRunnigAmt.SuspendLayout();
            this.pnlPartialPayment.SuspendLayout();
            this.panel6.SuspendLayout();
            this.pnlGSTAmt.SuspendLayout();
            this.pnlRunnigAmt2.SuspendLayout();
            this.pnlRunnigAmt3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvPaidTable)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvKot)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvbilldtls)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvRunningTable)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvFreeTable)).BeginInit();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.panelItemControls);
            this.panel1.Controls.Add(this.pnlGUI_Table);
            this.panel1.Location = new System.Drawing.Point(-1, 1);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(1370, 759);
            this.panel1.TabIndex = 0;
            // 
            // panelItemControls
            // 
            this.panelItemControls.Controls.Add(this.lblBillType);
            this.panelItemControls.Controls.Add(this.cbBIllType);
            this.panelItemControls.Controls.Add(this.lblCustomerName);
            this.panelItemControls.Controls.Add(this.txtCustomerName);
            this.panelItemControls.Controls.Add(this.lblsearch);
            this.panelItemControls.Controls.Add(this.lblCustomerPhone);
            this.panelItemControls.Controls.Add(this.txtCustomerPhone);
            this.panelItemControls.Controls.Add(this.label5);
            this.panelItemControls.Controls.Add(this.label4);
            this.panelItemControls.Controls.Add(this.txtaddress);
            this.panelItemControls.Controls.Add(this.label8);
            this.panelItemControls.Controls.Add(this.cbBillFormat);
            this.panelItemControls.Controls.Add(this.pictureBox1);
            this.panelItemControls.Controls.Add(this.pnlGstSlab);
            this.panelItemControls.Controls.Add(this.label1);
            this.panelItemControls.Controls.Add(this.lblMaxBillNo);
            this.panelItemControls.Controls.Add(this.lblBillNo);
            this.panelItemControls.Controls.Add(this.label19);
            this.panelItemControls.Controls.Add(this.txtWaiterName);
            this.panelItemControls.Controls.Add(this.pnlRunnigAmt);
            this.panelItemControls.Controls.Add(this.lblTableNo);
            this.panelItemControls.Controls.Add(this.txtTableNo);
            this.panelItemControls.Controls.Add(this.btnWaitingForPayment);
            this.panelItemControls.Controls.Add(this.label18);
            this.panelItemControls.Controls.Add(this.txtTotalElapsedTimeWaitingPayment);
            this.panelItemControls.Controls.Add(this.dgvPaidTable);
            this.panelItemControls.Controls.Add(this.btnSelectTable);
            this.panelItemControls.Controls.Add(this.ddltable);
            this.panelItemControls.Controls.Add(this.btnTransferKot);
            this.panelItemControls.Controls.Add(this.label16);
            this.panelItemControls.Controls.Add(this.txtDisPercent);
            this.panelItemControls.Controls.Add(this.label2);
            this.panelItemControls.Controls.Add(this.txtcashdiscount);
            this.panelItemControls.Controls.Add(this.label14);
            this.panelItemControls.Controls.Add(this.txtRcvdCash);
            this.panelItemControls.Controls.Add(this.pnlPartialPayment);
            this.panelItemControls.Controls.Add(this.lblRcvdPhonePe);
            this.panelItemControls.Controls.Add(this.txtRcvdPhonePe);
            this.panelItemControls.Controls.Add(this.lblRcvdPaytm);
            this.panelItemControls.Controls.Add(this.txtRcvdPaytm);
            this.panelItemControls.Controls.Add(this.lblRcvdGpay);
            this.panelItemControls.Controls.Add(this.txtGooglePay);
            this.panelItemControls.Controls.Add(this.dgvKot);
            this.panelItemControls.Controls.Add(this.lblTotal);
            this.panelItemControls.Controls.Add(this.lblTotQty);
            this.panelItemControls.Controls.Add(this.lblSubTotal);
            this.panelItemControls.Controls.Add(this.dgvbilldtls);
            this.panelItemControls.Controls.Add(this.lblChange);
            this.panelItemControls.Controls.Add(this.lblChangeValue);
            this.panelItemControls.Controls.Add(this.lblRoundOff);
            this.panelItemControls.Controls.Add(this.lblRoundOffValue);
            this.panelItemControls.Controls.Add(this.lblQty);
            this.panelItemControls.Controls.Add(this.lblSubTotalBill);
            this.panelItemControls.Controls.Add(this.btnCounterInvoice);
            this.panelItemControls.Controls.Add(this.btnClose);
            this.panelItemControls.Controls.Add(this.label11);
            this.panelItemControls.Controls.Add(this.lblSavedValue);
            this.panelItemControls.Controls.Add(this.btnPendingBill);
            this.panelItemControls.Controls.Add(this.btnPrintKot);
            this.panelItemControls.Controls.Add(this.btnCancelKot);
            this.panelItemControls.Controls.Add(this.btnKotWithoutPrint);
            this.panelItemControls.Controls.Add(this.btnGenerateBill);
            this.panelItemControls.Controls.Add(this.btnSave);
            this.panelItemControls.Controls.Add(this.btnNew);
            this.panelItemControls.Controls.Add(this.btnPrintPreview);
            this.panelItemControls.Controls.Add(this.btnCancelBill);
            this.panelItemControls.Controls.Add(this.btnBillSearch);
            this.panelItemControls.Controls.Add(this.btnPopUp);
            this.panelItemControls.Controls.Add(this.btnRunningTables);
            this.panelItemControls.Controls.Add(this.lblRunningTbl);
            this.panelItemControls.Controls.Add(this.label15);
            this.panelItemControls.Controls.Add(this.txtTotalElapsedTimeRtable);
            this.panelItemControls.Controls.Add(this.dgvRunningTable);
            this.panelItemControls.Controls.Add(this.btnFreeTables);
            this.panelItemControls.Controls.Add(this.lblFreeTable);
            this.panelItemControls.Controls.Add(this.dgvFreeTable);
            this.panelItemControls.Controls.Add(this.panel6);
            this.panelItemControls.Controls.Add(this.pnlGSTAmt);
            this.panelItemControls.Location = new System.Drawing.Point(7, 22);
            this.panelItemControls.Name = "panelItemControls";
            this.panelItemControls.Size = new System.Drawing.Size(1350, 640);
            this.panelItemControls.TabIndex = 1;
            // 
            // pnlGUI_Table
            // 
            this.pnlGUI_Table.Controls.Add(this.pnlRunnigAmt2);
            this.pnlGUI_Table.Controls.Add(this.pnlRunnigAmt3);
            this.pnlGUI_Table.Controls.Add(this.pnlGuiLabelTotalQty);
            this.pnlGUI_Table.Controls.Add(this.pnlGuiLabelSumQty);
            this.pnlGUI_Table.Controls.Add(this.pnlGuiLabelTotalAmt);
            this.pnlGUI_Table.Controls.Add(this.pnlGuiLabelSumAmt);
            this.pnlGUI_Table.Controls.Add(this.btnShowSummary);
            this.pnlGUI_Table.Controls.Add(this.label24);
            this.pnlGUI_Table.Controls.Add(this.label25);
            this.pnlGUI_Table.Controls.Add(this.label26);
            this.pnlGUI_Table.Controls.Add(this.label27);
            this.pnlGUI_Table.Controls.Add(this.label28);
            this.pnlGUI_Table.Controls.Add(this.label29);
            this.pnlGUI_Table.Controls.Add(this.label30);
            this.pnlGUI_Table.Controls.Add(this.label31);
            this.pnlGUI_Table.Controls.Add(this.label41);
            this.pnlGUI_Table.Location = new System.Drawing.Point(7, 22);
            this.pnlGUI_Table.Name = "pnlGUI_Table";
            this.pnlGUI_Table.Size = new System.Drawing.Size(1350, 640);
            this.pnlGUI_Table.TabIndex = 2;
            this.pnlGUI_Table.Visible = false;
            // 
            // lblBillType
            // 
            this.lblBillType.Location = new System.Drawing.Point(2, 4);
            this.lblBillType.Name = "lblBillType";
            this.lblBillType.Size = new System.Drawing.Size(88, 18);
            this.lblBillType.TabIndex = 3;
            this.lblBillType.Text = "BILL TYPE";
            // 
            // cbBIllType
            // 
            this.cbBIllType.Location = new System.Drawing.Point(96, 5);
            this.cbBIllType.Name = "cbBIllType";
            this.cbBIllType.Size = new System.Drawing.Size(121, 21);
            this.cbBIllType.TabIndex = 4;
            this.cbBIllType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            // 
            // lblCustomerName
            // 
            this.lblCustomerName.Location = new System.Drawing.Point(237, 8);
            this.lblCustomerName.Name = "lblCustomerName";
            this.lblCustomerName.Size = new System.Drawing.Size(55, 18);
            this.lblCustomerName.TabIndex = 5;
            this.lblCustomerName.Text = "NAME";
            // 
            // txtCustomerName
            // 
            this.txtCustomerName.Location = new System.Drawing.Point(298, 3);
            this.txtCustomerName.Name = "txtCustomerName";
            this.txtCustomerName.Size = new System.Drawing.Size(142, 29);
            this.txtCustomerName.TabIndex = 6;
            this.txtCustomerName.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtCustomerName_KeyDown);
            this.txtCustomerName.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtCustomerName_KeyPress);
            this.txtCustomerName.Leave += new System.EventHandler(this.txtCustomerName_Leave);
            // 
            // lblsearch
            // 
            this.lblsearch.Location = new System.Drawing.Point(356, 16);
            this.lblsearch.Name = "lblsearch";
            this.lblsearch.Size = new System.Drawing.Size(48, 13);
            this.lblsearch.TabIndex = 7;
            this.lblsearch.Text = "";
            // 
            // lblCustomerPhone
            // 
            this.lblCustomerPhone.Location = new System.Drawing.Point(449, 8);
            this.lblCustomerPhone.Name = "lblCustomerPhone";
            this.lblCustomerPhone.Size = new System.Drawing.Size(109, 17);
            this.lblCustomerPhone.TabIndex = 8;
            this.lblCustomerPhone.Text = "MOBILE NO";
            // 
            // txtCustomerPhone
            // 
            this.txtCustomerPhone.Location = new System.Drawing.Point(573, 3);
            this.txtCustomerPhone.Name = "txtCustomerPhone";
            this.txtCustomerPhone.Size = new System.Drawing.Size(127, 29);
            this.txtCustomerPhone.TabIndex = 9;
            this.txtCustomerPhone.MaxLength = 10;
            this.txtCustomerPhone.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtCustomerPhone_KeyDown);
            this.txtCustomerPhone.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtCustomerPhone_KeyPress);
            this.txtCustomerPhone.Leave += new System.EventHandler(this.txtCustomerPhone_Leave);
            this.txtCustomerPhone.TextChanged += new System.EventHandler(this.txtCustomerPhone_TextChanged);
            // 
            // label5
            // 
            this.label5.Location = new System.Drawing.Point(681, 2);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(82, 20);
            this.label5.TabIndex = 10;
            this.label5.Text = "";
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(711, 9);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(81, 17);
            this.label4.TabIndex = 11;
            this.label4.Text = "ADDRESS";
            // 
            // txtaddress
            // 
            this.txtaddress.Location = new System.Drawing.Point(807, 3);
            this.txtaddress.Name = "txtaddress";
            this.txtaddress.Size = new System.Drawing.Size(131, 29);
            this.txtaddress.TabIndex = 12;
            this.txtaddress.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtaddress_KeyDown);
            this.txtaddress.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtaddress_KeyPress);
            this.txtaddress.Leave += new System.EventHandler(this.txtaddress_Leave);
            // 
            // label8
            // 
            this.label8.Location = new System.Drawing.Point(948, 12);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(88, 13);
            this.label8.TabIndex = 13;
            this.label8.Text = "BILL FORMAT";
            // 
            // cbBillFormat
            // 
            this.cbBillFormat.Location = new System.Drawing.Point(1039, 7);
            this.cbBillFormat.Name = "cbBillFormat";
            this.cbBillFormat.Size = new System.Drawing.Size(106, 21);
            this.cbBillFormat.TabIndex = 14;
            this.cbBillFormat.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbBillFormat.Items.AddRange(new object[] { "DEFAULT", "CATEGORY WISE" });
            // 
            // pictureBox1
            // 
            this.pictureBox1.Location = new System.Drawing.Point(1154, 1);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(42, 31);
            this.pictureBox1.TabIndex = 15;
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            // 
            // pnlGstSlab
            // 
            this.pnlGstSlab.Controls.Add(this.label3);
            this.pnlGstSlab.Controls.Add(this.cbGstSlab);
            this.pnlGstSlab.Controls.Add(this.label7);
            this.pnlGstSlab.Location = new System.Drawing.Point(0, 39);
            this.pnlGstSlab.Name = "pnlGstSlab";
            this.pnlGstSlab.Size = new System.Drawing.Size(240, 29);
            this.pnlGstSlab.TabIndex = 16;
            this.pnlGstSlab.Visible = false;
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(3, 6);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(61, 18);
            this.label3.TabIndex = 17;
            this.label3.Text = "GST %";
            // 
            // cbGstSlab
            // 
            this.cbGstSlab.Location = new System.Drawing.Point(97, 3);
            this.cbGstSlab.Name = "cbGstSlab";
            this.cbGstSlab.Size = new System.Drawing.Size(121, 21);
            this.cbGstSlab.TabIndex = 18;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(220, 7);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(16, 20);
            this.label7.TabIndex = 19;
            this.label7.Text = "%";
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(128, 43);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(70, 20);
            this.label1.TabIndex = 20;
            this.label1.Text = "BILL NO :";
            // 
            // lblMaxBillNo
            // 
            this.lblMaxBillNo.AutoSize = true;
            this.lblMaxBillNo.Location = new System.Drawing.Point(196, 44);
            this.lblMaxBillNo.Name = "lblMaxBillNo";
            this.lblMaxBillNo.Size = new System.Drawing.Size(19, 20);
            this.lblMaxBillNo.TabIndex = 21;
            this.lblMaxBillNo.Text = "0";
            // 
            // lblBillNo
            // 
            this.lblBillNo.AutoSize = true;
            this.lblBillNo.Location = new System.Drawing.Point(215, 44);
            this.lblBillNo.Name = "lblBillNo";
            this.lblBillNo.Size = new System.Drawing.Size(19, 20);
            this.lblBillNo.TabIndex = 22;
            this.lblBillNo.Text = "0";
            this.lblBillNo.Visible = false;
            // 
            // label19
            // 
            this.label19.Location = new System.Drawing.Point(243, 44);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(123, 18);
            this.label19.TabIndex = 23;
            this.label19.Text = "WAITER NAME";
            // 
            // txtWaiterName
            // 
            this.txtWaiterName.Location = new System.Drawing.Point(372, 39);
            this.txtWaiterName.Name = "txtWaiterName";
            this.txtWaiterName.Size = new System.Drawing.Size(198, 29);
            this.txtWaiterName.TabIndex = 24;
            this.txtWaiterName.Leave += new System.EventHandler(this.txtWaiterName_Leave);
            // 
            // pnlRunnigAmt
            // 
            this.pnlRunnigAmt.Controls.Add(this.label17);
            this.pnlRunnigAmt.Controls.Add(this.lblTotalSalesAmt);
            this.pnlRunnigAmt.Controls.Add(this.label20);
            this.pnlRunnigAmt.Controls.Add(this.txtTotalSalesPaidAmt);
            this.pnlRunnigAmt.Controls.Add(this.label22);
            this.pnlRunnigAmt.Controls.Add(this.txtTotalSalesPendingAmt);
            this.pnlRunnigAmt.Location = new System.Drawing.Point(576, 34);
            this.pnlRunnigAmt.Name = "pnlRunnigAmt";
            this.pnlRunnigAmt.Size = new System.Drawing.Size(579, 35);
            this.pnlRunnigAmt.TabIndex = 25;
            // 
            // label17
            // 
            this.label17.Location = new System.Drawing.Point(1, 2);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(105, 15);
            this.label17.TabIndex = 26;
            this.label17.Text = "TOTAL SALE :";
            // 
            // lblTotalSalesAmt
            // 
            this.lblTotalSalesAmt.Location = new System.Drawing.Point(115, 2);
            this.lblTotalSalesAmt.Name = "lblTotalSalesAmt";
            this.lblTotalSalesAmt.Size = new System.Drawing.Size(131, 15);
            this.lblTotalSalesAmt.TabIndex = 27;
            this.lblTotalSalesAmt.Text = "0";
            // 
            // label20
            // 
            this.label20.Location = new System.Drawing.Point(2, 17);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(98, 15);
            this.label20.TabIndex = 28;
            this.label20.Text = "PAID :";
            // 
            // txtTotalSalesPaidAmt
            // 
            this.txtTotalSalesPaidAmt.Location = new System.Drawing.Point(104, 17);
            this.txtTotalSalesPaidAmt.Name = "txtTotalSalesPaidAmt";
            this.txtTotalSalesPaidAmt.Size = new System.Drawing.Size(143, 15);
            this.txtTotalSalesPaidAmt.TabIndex = 29;
            this.txtTotalSalesPaidAmt.Text = "0";
            // 
            // label22
            // 
            this.label22.Location = new System.Drawing.Point(271, 1);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(126, 15);
            this.label22.TabIndex = 30;
            this.label22.Text = "PENDING :";
            // 
            // txtTotalSalesPendingAmt
            // 
            this.txtTotalSalesPendingAmt.Location = new System.Drawing.Point(403, 1);
            this.txtTotalSalesPendingAmt.Name = "txtTotalSalesPendingAmt";
            this.txtTotalSalesPendingAmt.Size = new System.Drawing.Size(100, 15);
            this.txtTotalSalesPendingAmt.TabIndex = 31;
            this.txtTotalSalesPendingAmt.Text = "0";
            // 
            // lblTableNo
            // 
            this.lblTableNo.Location = new System.Drawing.Point(7, 74);
            this.lblTableNo.Name = "lblTableNo";
            this.lblTableNo.Size = new System.Drawing.Size(89, 18);
            this.lblTableNo.TabIndex = 32;
            this.lblTableNo.Text = "TABLE NO";
            // 
            // txtTableNo
            // 
            this.txtTableNo.Location = new System.Drawing.Point(5, 95);
            this.txtTableNo.Name = "txtTableNo";
            this.txtTableNo.Size = new System.Drawing.Size(125, 83);
            this.txtTableNo.TabIndex = 33;
            this.txtTableNo.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtTableNo.Font = new System.Drawing.Font("Microsoft Sans Serif", 20F, System.Drawing.FontStyle.Bold);
            this.txtTableNo.Leave += new System.EventHandler(this.txtTableNo_Leave);
            // 
            // btnWaitingForPayment
            // 
            this.btnWaitingForPayment.Location = new System.Drawing.Point(2, 180);
            this.btnWaitingForPayment.Name = "btnWaitingForPayment";
            this.btnWaitingForPayment.Size = new System.Drawing.Size(134, 24);
            this.btnWaitingForPayment.TabIndex = 34;
            this.btnWaitingForPayment.Text = "WAITING FOR PAYMENT";
            this.btnWaitingForPayment.UseVisualStyleBackColor = true;
            // 
            // label18
            // 
            this.label18.Location = new System.Drawing.Point(10, 208);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(102, 16);
            this.label18.TabIndex = 35;
            this.label18.Text = "ELAPSED TIME";
            // 
            // txtTotalElapsedTimeWaitingPayment
            // 
            this.txtTotalElapsedTimeWaitingPayment.Location = new System.Drawing.Point(4, 227);
            this.txtTotalElapsedTimeWaitingPayment.Name = "txtTotalElapsedTimeWaitingPayment";
            this.txtTotalElapsedTimeWaitingPayment.Size = new System.Drawing.Size(132, 24);
            this.txtTotalElapsedTimeWaitingPayment.TabIndex = 36;
            this.txtTotalElapsedTimeWaitingPayment.ReadOnly = true;
            // 
            // dgvPaidTable
            // 
            this.dgvPaidTable.AllowUserToAddRows = false;
            this.dgvPaidTable.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvPaidTable.RowHeadersVisible = false;
            this.dgvPaidTable.ReadOnly = true;
            this.dgvPaidTable.Location = new System.Drawing.Point(4, 257);
            this.dgvPaidTable.Name = "dgvPaidTable";
            this.dgvPaidTable.Size = new System.Drawing.Size(131, 130);
            this.dgvPaidTable.TabIndex = 37;
            this.dgvPaidTable.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvPaidTable_CellClick);
            this.dgvPaidTable.CellMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dgvPaidTable_CellMouseClick);
            // 
            // btnSelectTable
            // 
            this.btnSelectTable.Location = new System.Drawing.Point(3, 397);
            this.btnSelectTable.Name = "btnSelectTable";
            this.btnSelectTable.Size = new System.Drawing.Size(127, 23);
            this.btnSelectTable.TabIndex = 38;
            this.btnSelectTable.Text = "SELECT TABLE";
            this.btnSelectTable.UseVisualStyleBackColor = true;
            this.btnSelectTable.Click += new System.EventHandler(this.btnSelectTable_Click);
            // 
            // ddltable
            // 
            this.ddltable.Location = new System.Drawing.Point(5, 426);
            this.ddltable.Name = "ddltable";
            this.ddltable.Size = new System.Drawing.Size(125, 21);
            this.ddltable.TabIndex = 39;
            // 
            // btnTransferKot
            // 
            this.btnTransferKot.Location = new System.Drawing.Point(3, 449);
            this.btnTransferKot.Name = "btnTransferKot";
            this.btnTransferKot.Size = new System.Drawing.Size(127, 26);
            this.btnTransferKot.TabIndex = 40;
            this.btnTransferKot.Text = "TRANSFER KOT";
            this.btnTransferKot.UseVisualStyleBackColor = true;
            this.btnTransferKot.Click += new System.EventHandler(this.btnTransferKot_Click);
            this.btnTransferKot.Leave += new System.EventHandler(this.btnTransferKot_Leave);
            // 
            // label16
            // 
            this.label16.Location = new System.Drawing.Point(2, 482);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(41, 13);
            this.label16.TabIndex = 41;
            this.label16.Text = "DIS %";
            // 
            // txtDisPercent
            // 
            this.txtDisPercent.Location = new System.Drawing.Point(76, 479);
            this.txtDisPercent.Name = "txtDisPercent";
            this.txtDisPercent.Size = new System.Drawing.Size(54, 21);
            this.txtDisPercent.TabIndex = 42;
            this.txtDisPercent.Text = "0";
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(2, 510);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(65, 13);
            this.label2.TabIndex = 43;
            this.label2.Text = "DIS AMT";
            // 
            // txtcashdiscount
            // 
            this.txtcashdiscount.Location = new System.Drawing.Point(76, 505);
            this.txtcashdiscount.Name = "txtcashdiscount";
            this.txtcashdiscount.Size = new System.Drawing.Size(54, 21);
            this.txtcashdiscount.TabIndex = 44;
            this.txtcashdiscount.Text = "0";
            this.txtcashdiscount.TextChanged += new System.EventHandler(this.txtcashdiscount_TextChanged);
            // 
            // label14
            // 
            this.label14.Location = new System.Drawing.Point(1, 531);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(74, 13);
            this.label14.TabIndex = 45;
            this.label14.Text = "CASH RCVD";
            // 
            // txtRcvdCash
            // 
            this.txtRcvdCash.Location = new System.Drawing.Point(76, 529);
            this.txtRcvdCash.Name = "txtRcvdCash";
            this.txtRcvdCash.Size = new System.Drawing.Size(54, 21);
            this.txtRcvdCash.TabIndex = 46;
            this.txtRcvdCash.Text = "0";
            // 
            // pnlPartialPayment
            // 
            this.pnlPartialPayment.Controls.Add(this.label6);
            this.pnlPartialPayment.Controls.Add(this.txtRcvdCheque);
            this.pnlPartialPayment.Controls.Add(this.label12);
            this.pnlPartialPayment.Controls.Add(this.txtRcvdNEFT);
            this.pnlPartialPayment.Controls.Add(this.label9);
            this.pnlPartialPayment.Controls.Add(this.txtRcvdCard);
            this.pnlPartialPayment.Controls.Add(this.label10);
            this.pnlPartialPayment.Controls.Add(this.txtRefNo);
            this.pnlPartialPayment.Location = new System.Drawing.Point(0, 555);
            this.pnlPartialPayment.Name = "pnlPartialPayment";
            this.pnlPartialPayment.Size = new System.Drawing.Size(606, 26);
            this.pnlPartialPayment.TabIndex = 47;
            this.pnlPartialPayment.Visible = false;
            // 
            // label6
            // 
            this.label6.Location = new System.Drawing.Point(0, 6);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(96, 13);
            this.label6.TabIndex = 48;
            this.label6.Text = "CHEQUE AMT";
            // 
            // txtRcvdCheque
            // 
            this.txtRcvdCheque.Location = new System.Drawing.Point(93, 2);
            this.txtRcvdCheque.Name = "txtRcvdCheque";
            this.txtRcvdCheque.Size = new System.Drawing.Size(54, 21);
            this.txtRcvdCheque.TabIndex = 49;
            this.txtRcvdCheque.Text = "0";
            this.txtRcvdCheque.Click += new System.EventHandler(this.txtRcvdCheque_Click);
            this.txtRcvdCheque.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtRcvdCheque_KeyPress);
            this.txtRcvdCheque.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtRcvdCheque_KeyDown);
            this.txtRcvdCheque.TextChanged += new System.EventHandler(this.txtRcvdCheque_TextChanged);
            // 
            // label12
            // 
            this.label12.Location = new System.Drawing.Point(149, 6);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(109, 13);
            this.label12.TabIndex = 50;
            this.label12.Text = "NEFT/IMPS AMT";
            // 
            // txtRcvdNEFT
            // 
            this.txtRcvdNEFT.Location = new System.Drawing.Point(260, 2);
            this.txtRcvdNEFT.Name = "txtRcvdNEFT";
            this.txtRcvdNEFT.Size = new System.Drawing.Size(54, 21);
            this.txtRcvdNEFT.TabIndex = 51;
            this.txtRcvdNEFT.Text = "0";
            this.txtRcvdNEFT.Click += new System.EventHandler(this.txtRcvdNEFT_Click);
            this.txtRcvdNEFT.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtRcvdNEFT_KeyPress);
            this.txtRcvdNEFT.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtRcvdNEFT_KeyDown);
            this.txtRcvdNEFT.TextChanged += new System.EventHandler(this.txtRcvdNEFT_TextChanged);
            // 
            // label9
            // 
            this.label9.Location = new System.Drawing.Point(316, 6);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(75, 13);
            this.label9.TabIndex = 52;
            this.label9.Text = "CARD AMT";
            // 
            // txtRcvdCard
            // 
            this.txtRcvdCard.Location = new System.Drawing.Point(397, 2);
            this.txtRcvdCard.Name = "txtRcvdCard";
            this.txtRcvdCard.Size = new System.Drawing.Size(54, 21);
            this.txtRcvdCard.TabIndex = 53;
            this.txtRcvdCard.Text = "0";
            this.txtRcvdCard.Click += new System.EventHandler(this.txtRcvdCard_Click);
            this.txtRcvdCard.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtRcvdCard_KeyPress);
            this.txtRcvdCard.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtRcvdCard_KeyDown);
            this.txtRcvdCard.TextChanged += new System.EventHandler(this.txtRcvdCard_TextChanged);
            // 
            // label10
            // 
            this.label10.Location = new System.Drawing.Point(452, 6);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(51, 13);
            this.label10.TabIndex = 54;
            this.label10.Text = "REF NO";
            // 
            // txtRefNo
            // 
            this.txtRefNo.Location = new System.Drawing.Point(503, 2);
            this.txtRefNo.Name = "txtRefNo";
            this.txtRefNo.Size = new System.Drawing.Size(98, 21);
            this.txtRefNo.TabIndex = 55;
            // 
            // lblRcvdPhonePe
            // 
            this.lblRcvdPhonePe.Location = new System.Drawing.Point(6, 614);
            this.lblRcvdPhonePe.Name = "lblRcvdPhonePe";
            this.lblRcvdPhonePe.Size = new System.Drawing.Size(70, 13);
            this.lblRcvdPhonePe.TabIndex = 56;
            this.lblRcvdPhonePe.Text = "PHONE PE";
            // 
            // txtRcvdPhonePe
            // 
            this.txtRcvdPhonePe.Location = new System.Drawing.Point(80, 610);
            this.txtRcvdPhonePe.Name = "txtRcvdPhonePe";
            this.txtRcvdPhonePe.Size = new System.Drawing.Size(60, 21);
            this.txtRcvdPhonePe.TabIndex = 57;
            this.txtRcvdPhonePe.Text = "0";
            // 
            // lblRcvdPaytm
            // 
            this.lblRcvdPaytm.Location = new System.Drawing.Point(150, 614);
            this.lblRcvdPaytm.Name = "lblRcvdPaytm";
            this.lblRcvdPaytm.Size = new System.Drawing.Size(50, 13);
            this.lblRcvdPaytm.TabIndex = 58;
            this.lblRcvdPaytm.Text = "PAYTM";
            // 
            // txtRcvdPaytm
            // 
            this.txtRcvdPaytm.Location = new System.Drawing.Point(205, 610);
            this.txtRcvdPaytm.Name = "txtRcvdPaytm";
            this.txtRcvdPaytm.Size = new System.Drawing.Size(60, 21);
            this.txtRcvdPaytm.TabIndex = 59;
            this.txtRcvdPaytm.Text = "0";
            // 
            // lblRcvdGpay
            // 
            this.lblRcvdGpay.Location = new System.Drawing.Point(275, 614);
            this.lblRcvdGpay.Name = "lblRcvdGpay";
            this.lblRcvdGpay.Size = new System.Drawing.Size(70, 13);
            this.lblRcvdGpay.TabIndex = 60;
            this.lblRcvdGpay.Text = "GOOGLE PAY";
            // 
            // txtGooglePay
            // 
            this.txtGooglePay.Location = new System.Drawing.Point(350, 610);
            this.txtGooglePay.Name = "txtGooglePay";
            this.txtGooglePay.Size = new System.Drawing.Size(60, 21);
            this.txtGooglePay.TabIndex = 61;
            this.txtGooglePay.Text = "0";
            // 
            // dgvKot
            // 
            this.dgvKot.AllowUserToAddRows = true;
            this.dgvKot.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvKot.RowHeadersVisible = false;
            this.dgvKot.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.SrNo,
            this.ItemName,
            this.UOM,
            this.uomDesc,
            this.Qty,
            this.mrp,
            this.GST,
            this.Taxableamt,
            this.comments,
            this.CatNameKot});
            this.dgvKot.Location = new System.Drawing.Point(143, 84);
            this.dgvKot.Name = "dgvKot";
            this.dgvKot.Size = new System.Drawing.Size(950, 224);
            this.dgvKot.TabIndex = 62;
            this.dgvKot.RowStateChanged += new System.Windows.Forms.DataGridViewRowStateChangedEventHandler(this.dgvKot_RowStateChanged);
            this.dgvKot.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dgvKot_KeyDown);
            this.dgvKot.CellLeave += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvKot_CellLeave);
            this.dgvKot.EditingControlShowing += new System.Windows.Forms.DataGridViewEditingControlShowingEventHandler(this.dgvKot_EditingControlShowing);
            this.dgvKot.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvKot_CellValueChanged);
            this.dgvKot.CellEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvKot_CellEnter);
            this.dgvKot.ColumnHeaderMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dgvKot_ColumnHeaderMouseClick);
            this.dgvKot.RowsAdded += new System.Windows.Forms.DataGridViewRowsAddedEventHandler(this.dgvKot_RowsAdded);
            this.dgvKot.ColumnAdded += new System.Windows.Forms.DataGridViewColumnEventHandler(this.dgvKot_ColumnAdded);
            // 
            // lblTotal
            // 
            this.lblTotal.Location = new System.Drawing.Point(563, 311);
            this.lblTotal.Name = "lblTotal";
            this.lblTotal.Size = new System.Drawing.Size(62, 16);
            this.lblTotal.TabIndex = 63;
            this.lblTotal.Text = "TOTAL";
            // 
            // lblTotQty
            // 
            this.lblTotQty.AutoSize = true;
            this.lblTotQty.Location = new System.Drawing.Point(747, 311);
            this.lblTotQty.Name = "lblTotQty";
            this.lblTotQty.Size = new System.Drawing.Size(16, 16);
            this.lblTotQty.TabIndex = 64;
            this.lblTotQty.Text = "0";
            // 
            // lblSubTotal
            // 
            this.lblSubTotal.AutoSize = true;
            this.lblSubTotal.Location = new System.Drawing.Point(990, 311);
            this.lblSubTotal.Name = "lblSubTotal";
            this.lblSubTotal.Size = new System.Drawing.Size(16, 16);
            this.lblSubTotal.TabIndex = 65;
            this.lblSubTotal.Text = "0";
            // 
            // dgvbilldtls
            // 
            this.dgvbilldtls.AllowUserToAddRows = false;
            this.dgvbilldtls.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvbilldtls.RowHeadersVisible = false;
            this.dgvbilldtls.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dgvbilldtlsItemCode,
            this.dgvbilldtlsItemName,
            this.dgvbilldtlsUom,
            this.UomDescBill,
            this.dgvbilldtlsRate,
            this.dgvbilldtlsQty,
            this.GSTR,
            this.dgvbilldtlsSubTotal,
            this.BillNum,
            this.CatName,
            this.dgvbilldtlsTableNo});
            this.dgvbilldtls.ReadOnly = true;
            this.dgvbilldtls.Location = new System.Drawing.Point(143, 329);
            this.dgvbilldtls.Name = "dgvbilldtls";
            this.dgvbilldtls.Size = new System.Drawing.Size(950, 225);
            this.dgvbilldtls.TabIndex = 66;
            this.dgvbilldtls.MouseHover += new System.EventHandler(this.dgvbilldtls_MouseHover);
            this.dgvbilldtls.MouseLeave += new System.EventHandler(this.dgvbilldtls_MouseLeave);
            this.dgvbilldtls.RowsAdded += new System.Windows.Forms.DataGridViewRowsAddedEventHandler(this.dgvbilldtls_RowsAdded);
            // 
            // lblChange
            // 
            this.lblChange.Location = new System.Drawing.Point(603, 558);
            this.lblChange.Name = "lblChange";
            this.lblChange.Size = new System.Drawing.Size(93, 17);
            this.lblChange.TabIndex = 67;
            this.lblChange.Text = "CHANGE :";
            // 
            // lblChangeValue
            // 
            this.lblChangeValue.AutoSize = true;
            this.lblChangeValue.Location = new System.Drawing.Point(692, 557);
            this.lblChangeValue.Name = "lblChangeValue";
            this.lblChangeValue.Size = new System.Drawing.Size(19, 20);
            this.lblChangeValue.TabIndex = 68;
            this.lblChangeValue.Text = "0";
            // 
            // lblRoundOff
            // 
            this.lblRoundOff.Location = new System.Drawing.Point(743, 558);
            this.lblRoundOff.Name = "lblRoundOff";
            this.lblRoundOff.Size = new System.Drawing.Size(82, 17);
            this.lblRoundOff.TabIndex = 69;
            this.lblRoundOff.Text = "ROUND OFF :";
            // 
            // lblRoundOffValue
            // 
            this.lblRoundOffValue.AutoSize = true;
            this.lblRoundOffValue.Location = new System.Drawing.Point(827, 557);
            this.lblRoundOffValue.Name = "lblRoundOffValue";
            this.lblRoundOffValue.Size = new System.Drawing.Size(19, 20);
            this.lblRoundOffValue.TabIndex = 70;
            this.lblRoundOffValue.Text = "0";
            // 
            // lblQty
            // 
            this.lblQty.AutoSize = true;
            this.lblQty.Location = new System.Drawing.Point(903, 556);
            this.lblQty.Name = "lblQty";
            this.lblQty.Size = new System.Drawing.Size(19, 20);
            this.lblQty.TabIndex = 71;
            this.lblQty.Text = "0";
            // 
            // lblSubTotalBill
            // 
            this.lblSubTotalBill.AutoSize = true;
            this.lblSubTotalBill.Location = new System.Drawing.Point(1000, 556);
            this.lblSubTotalBill.Name = "lblSubTotalBill";
            this.lblSubTotalBill.Size = new System.Drawing.Size(19, 20);
            this.lblSubTotalBill.TabIndex = 72;
            this.lblSubTotalBill.Text = "0";
            // 
            // btnCounterInvoice
            // 
            this.btnCounterInvoice.Location = new System.Drawing.Point(1089, 555);
            this.btnCounterInvoice.Name = "btnCounterInvoice";
            this.btnCounterInvoice.Size = new System.Drawing.Size(125, 24);
            this.btnCounterInvoice.TabIndex = 73;
            this.btnCounterInvoice.Text = "COUNTER INVOICE";
            this.btnCounterInvoice.UseVisualStyleBackColor = true;
            this.btnCounterInvoice.Click += new System.EventHandler(this.btnCounterInvoice_Click);
            this.btnCounterInvoice.Leave += new System.EventHandler(this.btnCounterInvoice_Leave);
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(1214, 554);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(73, 24);
            this.btnClose.TabIndex = 74;
            this.btnClose.Text = "CLOSE";
            this.btnClose.UseVisualStyleBackColor = true;
            // 
            // label11
            // 
            this.label11.Location = new System.Drawing.Point(1170, 610);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(70, 20);
            this.label11.TabIndex = 75;
            this.label11.Text = "SAVED :";
            // 
            // lblSavedValue
            // 
            this.lblSavedValue.AutoSize = true;
            this.lblSavedValue.Location = new System.Drawing.Point(1246, 610);
            this.lblSavedValue.Name = "lblSavedValue";
            this.lblSavedValue.Size = new System.Drawing.Size(19, 20);
            this.lblSavedValue.TabIndex = 76;
            this.lblSavedValue.Text = "0";
            // 
            // btnPendingBill
            // 
            this.btnPendingBill.Location = new System.Drawing.Point(6, 581);
            this.btnPendingBill.Name = "btnPendingBill";
            this.btnPendingBill.Size = new System.Drawing.Size(115, 26);
            this.btnPendingBill.TabIndex = 77;
            this.btnPendingBill.Text = "PENDING BILL";
            this.btnPendingBill.UseVisualStyleBackColor = true;
            this.btnPendingBill.Click += new System.EventHandler(this.btnPendingBill_Click);
            // 
            // btnPrintKot
            // 
            this.btnPrintKot.Location = new System.Drawing.Point(127, 581);
            this.btnPrintKot.Name = "btnPrintKot";
            this.btnPrintKot.Size = new System.Drawing.Size(86, 26);
            this.btnPrintKot.TabIndex = 78;
            this.btnPrintKot.Text = "KOT (F10)";
            this.btnPrintKot.UseVisualStyleBackColor = true;
            this.btnPrintKot.Click += new System.EventHandler(this.btnPrintKot_Click);
            this.btnPrintKot.Leave += new System.EventHandler(this.btnPrintKot_Leave);
            // 
            // btnCancelKot
            // 
            this.btnCancelKot.Location = new System.Drawing.Point(228, 581);
            this.btnCancelKot.Name = "btnCancelKot";
            this.btnCancelKot.Size = new System.Drawing.Size(95, 26);
            this.btnCancelKot.TabIndex = 79;
            this.btnCancelKot.Text = "CANCEL KOT (F2)";
            this.btnCancelKot.UseVisualStyleBackColor = true;
            this.btnCancelKot.Click += new System.EventHandler(this.btnCancelKot_Click);
            this.btnCancelKot.Leave += new System.EventHandler(this.btnCancelKot_Leave);
            // 
            // btnKotWithoutPrint
            // 
            this.btnKotWithoutPrint.Location = new System.Drawing.Point(337, 581);
            this.btnKotWithoutPrint.Name = "btnKotWithoutPrint";
            this.btnKotWithoutPrint.Size = new System.Drawing.Size(150, 26);
            this.btnKotWithoutPrint.TabIndex = 80;
            this.btnKotWithoutPrint.Text = "KOT WITHOUT PRINT (F11)";
            this.btnKotWithoutPrint.UseVisualStyleBackColor = true;
            this.btnKotWithoutPrint.Click += new System.EventHandler(this.btnKotWithoutPrint_Click);
            this.btnKotWithoutPrint.Leave += new System.EventHandler(this.btnKotWithoutPrint_Leave);
            // 
            // btnGenerateBill
            // 
            this.btnGenerateBill.Location = new System.Drawing.Point(500, 581);
            this.btnGenerateBill.Name = "btnGenerateBill";
            this.btnGenerateBill.Size = new System.Drawing.Size(154, 26);
            this.btnGenerateBill.TabIndex = 81;
            this.btnGenerateBill.Text = "GENERATE BILL (F5)";
            this.btnGenerateBill.UseVisualStyleBackColor = true;
            this.btnGenerateBill.Click += new System.EventHandler(this.btnGenerateBill_Click);
            this.btnGenerateBill.Leave += new System.EventHandler(this.btnGenerateBill_Leave);
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(667, 581);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(72, 26);
            this.btnSave.TabIndex = 82;
            this.btnSave.Text = "SAVE (F6)";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            this.btnSave.Leave += new System.EventHandler(this.btnSave_Leave);
            // 
            // btnNew
            // 
            this.btnNew.Location = new System.Drawing.Point(749, 581);
            this.btnNew.Name = "btnNew";
            this.btnNew.Size = new System.Drawing.Size(66, 26);
            this.btnNew.TabIndex = 83;
            this.btnNew.Text = "&NEW";
            this.btnNew.UseVisualStyleBackColor = true;
            this.btnNew.Click += new System.EventHandler(this.btnNew_Click);
            this.btnNew.Leave += new System.EventHandler(this.btnNew_Leave);
            // 
            // btnPrintPreview
            // 
            this.btnPrintPreview.Location = new System.Drawing.Point(828, 581);
            this.btnPrintPreview.Name = "btnPrintPreview";
            this.btnPrintPreview.Size = new System.Drawing.Size(122, 26);
            this.btnPrintPreview.TabIndex = 84;
            this.btnPrintPreview.Text = "PRINT PREVIEW";
            this.btnPrintPreview.UseVisualStyleBackColor = true;
            this.btnPrintPreview.Leave += new System.EventHandler(this.btnPrintPreview_Leave);
            // 
            // btnCancelBill
            // 
            this.btnCancelBill.Location = new System.Drawing.Point(963, 581);
            this.btnCancelBill.Name = "btnCancelBill";
            this.btnCancelBill.Size = new System.Drawing.Size(112, 26);
            this.btnCancelBill.TabIndex = 85;
            this.btnCancelBill.Text = "CANCEL BILL";
            this.btnCancelBill.UseVisualStyleBackColor = true;
            this.btnCancelBill.Click += new System.EventHandler(this.btnCancelBill_Click);
            this.btnCancelBill.Leave += new System.EventHandler(this.btnCancelBill_Leave);
            // 
            // btnBillSearch
            // 
            this.btnBillSearch.Location = new System.Drawing.Point(1082, 581);
            this.btnBillSearch.Name = "btnBillSearch";
            this.btnBillSearch.Size = new System.Drawing.Size(104, 26);
            this.btnBillSearch.TabIndex = 86;
            this.btnBillSearch.Text = "BILL SEARCH";
            this.btnBillSearch.UseVisualStyleBackColor = true;
            this.btnBillSearch.Leave += new System.EventHandler(this.btnBillSearch_Leave);
            // 
            // btnPopUp
            // 
            this.btnPopUp.Location = new System.Drawing.Point(1191, 581);
            this.btnPopUp.Name = "btnPopUp";
            this.btnPopUp.Size = new System.Drawing.Size(88, 26);
            this.btnPopUp.TabIndex = 87;
            this.btnPopUp.Text = "DISCOUNT";
            this.btnPopUp.UseVisualStyleBackColor = true;
            this.btnPopUp.Leave += new System.EventHandler(this.btnPopUp_Leave);
            // 
            // btnRunningTables
            // 
            this.btnRunningTables.Location = new System.Drawing.Point(1095, 65);
            this.btnRunningTables.Name = "btnRunningTables";
            this.btnRunningTables.Size = new System.Drawing.Size(114, 23);
            this.btnRunningTables.TabIndex = 88;
            this.btnRunningTables.Text = "RUNNING TABLES";
            this.btnRunningTables.UseVisualStyleBackColor = true;
            // 
            // lblRunningTbl
            // 
            this.lblRunningTbl.AutoSize = true;
            this.lblRunningTbl.Location = new System.Drawing.Point(1219, 65);
            this.lblRunningTbl.Name = "lblRunningTbl";
            this.lblRunningTbl.Size = new System.Drawing.Size(14, 15);
            this.lblRunningTbl.TabIndex = 89;
            this.lblRunningTbl.Text = "";
            // 
            // label15
            // 
            this.label15.Location = new System.Drawing.Point(1100, 89);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(102, 16);
            this.label15.TabIndex = 90;
            this.label15.Text = "ELAPSED TIME";
            // 
            // txtTotalElapsedTimeRtable
            // 
            this.txtTotalElapsedTimeRtable.Location = new System.Drawing.Point(1100, 111);
            this.txtTotalElapsedTimeRtable.Name = "txtTotalElapsedTimeRtable";
            this.txtTotalElapsedTimeRtable.Size = new System.Drawing.Size(132, 24);
            this.txtTotalElapsedTimeRtable.TabIndex = 91;
            this.txtTotalElapsedTimeRtable.ReadOnly = true;
            // 
            // dgvRunningTable
            // 
            this.dgvRunningTable.AllowUserToAddRows = false;
            this.dgvRunningTable.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvRunningTable.RowHeadersVisible = false;
            this.dgvRunningTable.ReadOnly = true;
            this.dgvRunningTable.Location = new System.Drawing.Point(1100, 140);
            this.dgvRunningTable.Name = "dgvRunningTable";
            this.dgvRunningTable.Size = new System.Drawing.Size(179, 330);
            this.dgvRunningTable.TabIndex = 92;
            this.dgvRunningTable.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.dgvRunningTable_MouseDoubleClick);
            // 
            // btnFreeTables
            // 
            this.btnFreeTables.Location = new System.Drawing.Point(1294, 227);
            this.btnFreeTables.Name = "btnFreeTables";
            this.btnFreeTables.Size = new System.Drawing.Size(20, 23);
            this.btnFreeTables.TabIndex = 93;
            this.btnFreeTables.Text = "";
            this.btnFreeTables.UseVisualStyleBackColor = true;
            // 
            // lblFreeTable
            // 
            this.lblFreeTable.AutoSize = true;
            this.lblFreeTable.Location = new System.Drawing.Point(1324, 230);
            this.lblFreeTable.Name = "lblFreeTable";
            this.lblFreeTable.Size = new System.Drawing.Size(14, 15);
            this.lblFreeTable.TabIndex = 94;
            this.lblFreeTable.Text = "";
            // 
            // dgvFreeTable
            // 
            this.dgvFreeTable.AllowUserToAddRows = false;
            this.dgvFreeTable.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvFreeTable.RowHeadersVisible = false;
            this.dgvFreeTable.ReadOnly = true;
            this.dgvFreeTable.Location = new System.Drawing.Point(1320, 248);
            this.dgvFreeTable.Name = "dgvFreeTable";
            this.dgvFreeTable.Size = new System.Drawing.Size(20, 199);
            this.dgvFreeTable.TabIndex = 95;
            // 
            // panel6
            // 
            this.panel6.Controls.Add(this.lblTotalAmount);
            this.panel6.Controls.Add(this.lblFinalamt);
            this.panel6.Location = new System.Drawing.Point(1098, 478);
            this.panel6.Name = "panel6";
            this.panel6.Size = new System.Drawing.Size(179, 48);
            this.panel6.TabIndex = 96;
            // 
            // lblTotalAmount
            // 
            this.lblTotalAmount.Location = new System.Drawing.Point(4, 5);
            this.lblTotalAmount.Name = "lblTotalAmount";
            this.lblTotalAmount.Size = new System.Drawing.Size(120, 13);
            this.lblTotalAmount.TabIndex = 97;
            this.lblTotalAmount.Text = "TOTAL AMOUNT";
            // 
            // lblFinalamt
            // 
            this.lblFinalamt.AutoSize = true;
            this.lblFinalamt.Location = new System.Drawing.Point(5, 19);
            this.lblFinalamt.Name = "lblFinalamt";
            this.lblFinalamt.Size = new System.Drawing.Size(27, 24);
            this.lblFinalamt.TabIndex = 98;
            this.lblFinalamt.Text = "0";
            this.lblFinalamt.AutoSize = true;
            this.lblFinalamt.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Bold);
            // 
            // pnlGSTAmt
            // 
            this.pnlGSTAmt.Controls.Add(this.label23);
            this.pnlGSTAmt.Controls.Add(this.lblGstAmt);
            this.pnlGSTAmt.Location = new System.Drawing.Point(1098, 526);
            this.pnlGSTAmt.Name = "pnlGSTAmt";
            this.pnlGSTAmt.Size = new System.Drawing.Size(179, 24);
            this.pnlGSTAmt.TabIndex = 99;
            this.pnlGSTAmt.Visible = false;
            // 
            // label23
            // 
            this.label23.Location = new System.Drawing.Point(6, 5);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(60, 13);
            this.label23.TabIndex = 100;
            this.label23.Text = "GST AMT";
            // 
            // lblGstAmt
            // 
            this.lblGstAmt.AutoSize = true;
            this.lblGstAmt.Location = new System.Drawing.Point(71, 1);
            this.lblGstAmt.Name = "lblGstAmt";
            this.lblGstAmt.Size = new System.Drawing.Size(19, 20);
            this.lblGstAmt.TabIndex = 101;
            this.lblGstAmt.Text = "0";
            // 
            // pnlRunnigAmt2
            // 
            this.pnlRunnigAmt2.Controls.Add(this.label13);
            this.pnlRunnigAmt2.Controls.Add(this.label35);
            this.pnlRunnigAmt2.Controls.Add(this.lblTotalSaleAmtbar);
            this.pnlRunnigAmt2.Controls.Add(this.label32);
            this.pnlRunnigAmt2.Controls.Add(this.lblTotalPaidAmtBar);
            this.pnlRunnigAmt2.Controls.Add(this.label21);
            this.pnlRunnigAmt2.Controls.Add(this.lblsalePendingBar);
            this.pnlRunnigAmt2.Location = new System.Drawing.Point(930, 55);
            this.pnlRunnigAmt2.Name = "pnlRunnigAmt2";
            this.pnlRunnigAmt2.Size = new System.Drawing.Size(300, 60);
            this.pnlRunnigAmt2.TabIndex = 102;
            // 
            // label13
            // 
            this.label13.Location = new System.Drawing.Point(3, 3);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(60, 15);
            this.label13.TabIndex = 103;
            this.label13.Text = "BAR";
            // 
            // label35
            // 
            this.label35.Location = new System.Drawing.Point(3, 20);
            this.label35.Name = "label35";
            this.label35.Size = new System.Drawing.Size(90, 15);
            this.label35.TabIndex = 104;
            this.label35.Text = "TOTAL SALE :";
            // 
            // lblTotalSaleAmtbar
            // 
            this.lblTotalSaleAmtbar.Location = new System.Drawing.Point(100, 20);
            this.lblTotalSaleAmtbar.Name = "lblTotalSaleAmtbar";
            this.lblTotalSaleAmtbar.Size = new System.Drawing.Size(80, 15);
            this.lblTotalSaleAmtbar.TabIndex = 105;
            this.lblTotalSaleAmtbar.Text = "0";
            // 
            // label32
            // 
            this.label32.Location = new System.Drawing.Point(3, 37);
            this.label32.Name = "label32";
            this.label32.Size = new System.Drawing.Size(60, 15);
            this.label32.TabIndex = 106;
            this.label32.Text = "PAID :";
            // 
            // lblTotalPaidAmtBar
            // 
            this.lblTotalPaidAmtBar.Location = new System.Drawing.Point(100, 37);
            this.lblTotalPaidAmtBar.Name = "lblTotalPaidAmtBar";
            this.lblTotalPaidAmtBar.Size = new System.Drawing.Size(80, 15);
            this.lblTotalPaidAmtBar.TabIndex = 107;
            this.lblTotalPaidAmtBar.Text = "0";
            // 
            // label21
            // 
            this.label21.Location = new System.Drawing.Point(185, 37);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(60, 15);
            this.label21.TabIndex = 108;
            this.label21.Text = "PENDING :";
            // 
            // lblsalePendingBar
            // 
            this.lblsalePendingBar.Location = new System.Drawing.Point(245, 37);
            this.lblsalePendingBar.Name = "lblsalePendingBar";
            this.lblsalePendingBar.Size = new System.Drawing.Size(50, 15);
            this.lblsalePendingBar.TabIndex = 109;
            this.lblsalePendingBar.Text = "0";
            // 
            // pnlRunnigAmt3
            // 
            this.pnlRunnigAmt3.Controls.Add(this.label33);
            this.pnlRunnigAmt3.Controls.Add(this.label38);
            this.pnlRunnigAmt3.Controls.Add(this.lbltotalSaleAmtRest);
            this.pnlRunnigAmt3.Controls.Add(this.label34);
            this.pnlRunnigAmt3.Controls.Add(this.lblTotalPaidRest);
            this.pnlRunnigAmt3.Controls.Add(this.label40);
            this.pnlRunnigAmt3.Controls.Add(this.lblTotalPendingRest);
            this.pnlRunnigAmt3.Location = new System.Drawing.Point(930, 120);
            this.pnlRunnigAmt3.Name = "pnlRunnigAmt3";
            this.pnlRunnigAmt3.Size = new System.Drawing.Size(300, 60);
            this.pnlRunnigAmt3.TabIndex = 110;
            // 
            // label33
            // 
            this.label33.Location = new System.Drawing.Point(3, 3);
            this.label33.Name = "label33";
            this.label33.Size = new System.Drawing.Size(90, 15);
            this.label33.TabIndex = 111;
            this.label33.Text = "RESTAURANT";
            // 
            // label38
            // 
            this.label38.Location = new System.Drawing.Point(3, 20);
            this.label38.Name = "label38";
            this.label38.Size = new System.Drawing.Size(90, 15);
            this.label38.TabIndex = 112;
            this.label38.Text = "TOTAL SALE :";
            // 
            // lbltotalSaleAmtRest
            // 
            this.lbltotalSaleAmtRest.Location = new System.Drawing.Point(100, 20);
            this.lbltotalSaleAmtRest.Name = "lbltotalSaleAmtRest";
            this.lbltotalSaleAmtRest.Size = new System.Drawing.Size(80, 15);
            this.lbltotalSaleAmtRest.TabIndex = 113;
            this.lbltotalSaleAmtRest.Text = "0";
            // 
            // label34
            // 
            this.label34.Location = new System.Drawing.Point(3, 37);
            this.label34.Name = "label34";
            this.label34.Size = new System.Drawing.Size(60, 15);
            this.label34.TabIndex = 114;
            this.label34.Text = "PAID :";
            // 
            // lblTotalPaidRest
            // 
            this.lblTotalPaidRest.Location = new System.Drawing.Point(100, 37);
            this.lblTotalPaidRest.Name = "lblTotalPaidRest";
            this.lblTotalPaidRest.Size = new System.Drawing.Size(80, 15);
            this.lblTotalPaidRest.TabIndex = 115;
            this.lblTotalPaidRest.Text = "0";
            // 
            // label40
            // 
            this.label40.Location = new System.Drawing.Point(185, 37);
            this.label40.Name = "label40";
            this.label40.Size = new System.Drawing.Size(60, 15);
            this.label40.TabIndex = 116;
            this.label40.Text = "PENDING :";
            // 
            // lblTotalPendingRest
            // 
            this.lblTotalPendingRest.Location = new System.Drawing.Point(245, 37);
            this.lblTotalPendingRest.Name = "lblTotalPendingRest";
            this.lblTotalPendingRest.Size = new System.Drawing.Size(50, 15);
            this.lblTotalPendingRest.TabIndex = 117;
            this.lblTotalPendingRest.Text = "0";
            // 
            // pnlGuiLabelTotalQty
            // 
            this.pnlGuiLabelTotalQty.Location = new System.Drawing.Point(500, 600);
            this.pnlGuiLabelTotalQty.Name = "pnlGuiLabelTotalQty";
            this.pnlGuiLabelTotalQty.Size = new System.Drawing.Size(80, 15);
            this.pnlGuiLabelTotalQty.TabIndex = 118;
            this.pnlGuiLabelTotalQty.Text = "TOTAL QTY :";
            // 
            // pnlGuiLabelSumQty
            // 
            this.pnlGuiLabelSumQty.Location = new System.Drawing.Point(585, 600);
            this.pnlGuiLabelSumQty.Name = "pnlGuiLabelSumQty";
            this.pnlGuiLabelSumQty.Size = new System.Drawing.Size(60, 15);
            this.pnlGuiLabelSumQty.TabIndex = 119;
            this.pnlGuiLabelSumQty.Text = "0";
            // 
            // pnlGuiLabelTotalAmt
            // 
            this.pnlGuiLabelTotalAmt.Location = new System.Drawing.Point(650, 600);
            this.pnlGuiLabelTotalAmt.Name = "pnlGuiLabelTotalAmt";
            this.pnlGuiLabelTotalAmt.Size = new System.Drawing.Size(80, 15);
            this.pnlGuiLabelTotalAmt.TabIndex = 120;
            this.pnlGuiLabelTotalAmt.Text = "TOTAL AMT :";
            // 
            // pnlGuiLabelSumAmt
            // 
            this.pnlGuiLabelSumAmt.Location = new System.Drawing.Point(735, 600);
            this.pnlGuiLabelSumAmt.Name = "pnlGuiLabelSumAmt";
            this.pnlGuiLabelSumAmt.Size = new System.Drawing.Size(80, 15);
            this.pnlGuiLabelSumAmt.TabIndex = 121;
            this.pnlGuiLabelSumAmt.Text = "0";
            // 
            // btnShowSummary
            // 
            this.btnShowSummary.Location = new System.Drawing.Point(830, 596);
            this.btnShowSummary.Name = "btnShowSummary";
            this.btnShowSummary.Size = new System.Drawing.Size(100, 24);
            this.btnShowSummary.TabIndex = 122;
            this.btnShowSummary.Text = "SUMMARY";
            this.btnShowSummary.UseVisualStyleBackColor = true;
            this.btnShowSummary.Click += new System.EventHandler(this.btnShowSummary_Click);
            // 
            // label24
            // 
            this.label24.Location = new System.Drawing.Point(1000, 600);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(60, 15);
            this.label24.TabIndex = 123;
            this.label24.Text = "RUNNING";
            this.label24.BackColor = System.Drawing.Color.Red;
            // 
            // label25
            // 
            this.label25.Location = new System.Drawing.Point(1065, 600);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(60, 15);
            this.label25.TabIndex = 124;
            this.label25.Text = "WAITING";
            this.label25.BackColor = System.Drawing.Color.Green;
            // 
            // label26
            // 
            this.label26.Location = new System.Drawing.Point(1130, 600);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(60, 15);
            this.label26.TabIndex = 125;
            this.label26.Text = "BOTH";
            this.label26.BackColor = System.Drawing.Color.Yellow;
            // 
            // label27
            // 
            this.label27.Location = new System.Drawing.Point(1195, 600);
            this.label27.Name = "label27";
            this.label27.Size = new System.Drawing.Size(60, 15);
            this.label27.TabIndex = 126;
            this.label27.Text = "FREE";
            this.label27.BackColor = System.Drawing.Color.WhiteSmoke;
            // 
            // label28
            // 
            this.label28.Location = new System.Drawing.Point(1000, 618);
            this.label28.Name = "label28";
            this.label28.Size = new System.Drawing.Size(60, 15);
            this.label28.TabIndex = 127;
            this.label28.Text = "";
            // 
            // label29
            // 
            this.label29.Location = new System.Drawing.Point(1065, 618);
            this.label29.Name = "label29";
            this.label29.Size = new System.Drawing.Size(60, 15);
            this.label29.TabIndex = 128;
            this.label29.Text = "";
            // 
            // label30
            // 
            this.label30.Location = new System.Drawing.Point(1130, 618);
            this.label30.Name = "label30";
            this.label30.Size = new System.Drawing.Size(60, 15);
            this.label30.TabIndex = 129;
            this.label30.Text = "";
            // 
            // label31
            // 
            this.label31.Location = new System.Drawing.Point(1195, 618);
            this.label31.Name = "label31";
            this.label31.Size = new System.Drawing.Size(60, 15);
            this.label31.TabIndex = 130;
            this.label31.Text = "";
            // 
            // label41
            // 
            this.label41.Location = new System.Drawing.Point(1260, 618);
            this.label41.Name = "label41";
            this.label41.Size = new System.Drawing.Size(60, 15);
            this.label41.TabIndex = 131;
            this.label41.Text = "";
            // 
            // SrNo
            // 
            this.SrNo.HeaderText = "ITEM CODE";
            this.SrNo.Name = "SrNo";
            this.SrNo.Width = 70;
            // 
            // ItemName
            // 
            this.ItemName.HeaderText = "ITEM NAME";
            this.ItemName.Name = "ItemName";
            this.ItemName.Width = 280;
            // 
            // UOM
            // 
            this.UOM.HeaderText = "UOM";
            this.UOM.Name = "UOM";
            this.UOM.Width = 90;
            // 
            // uomDesc
            // 
            this.uomDesc.HeaderText = "DESC";
            this.uomDesc.Name = "uomDesc";
            this.uomDesc.Width = 90;
            // 
            // Qty
            // 
            this.Qty.HeaderText = "QTY";
            this.Qty.Name = "Qty";
            this.Qty.Width = 80;
            // 
            // mrp
            // 
            this.mrp.HeaderText = "RATE";
            this.mrp.Name = "mrp";
            this.mrp.Width = 90;
            // 
            // GST
            // 
            this.GST.HeaderText = "GST";
            this.GST.Name = "GST";
            this.GST.Width = 60;
            // 
            // Taxableamt
            // 
            this.Taxableamt.HeaderText = "AMOUNT";
            this.Taxableamt.Name = "Taxableamt";
            this.Taxableamt.Width = 100;
            // 
            // comments
            // 
            this.comments.HeaderText = "COMMENTS";
            this.comments.Name = "comments";
            this.comments.Width = 98;
            // 
            // CatNameKot
            // 
            this.CatNameKot.HeaderText = "CATEGORY";
            this.CatNameKot.Name = "CatNameKot";
            this.CatNameKot.Width = 5;
            // 
            // dgvbilldtlsItemCode
            // 
            this.dgvbilldtlsItemCode.HeaderText = "ITEM CODE";
            this.dgvbilldtlsItemCode.Name = "dgvbilldtlsItemCode";
            this.dgvbilldtlsItemCode.Width = 100;
            // 
            // dgvbilldtlsItemName
            // 
            this.dgvbilldtlsItemName.HeaderText = "ITEM NAME";
            this.dgvbilldtlsItemName.Name = "dgvbilldtlsItemName";
            this.dgvbilldtlsItemName.Width = 300;
            // 
            // dgvbilldtlsUom
            // 
            this.dgvbilldtlsUom.HeaderText = "UOM";
            this.dgvbilldtlsUom.Name = "dgvbilldtlsUom";
            this.dgvbilldtlsUom.Width = 101;
            // 
            // UomDescBill
            // 
            this.UomDescBill.HeaderText = "DESC";
            this.UomDescBill.Name = "UomDescBill";
            this.UomDescBill.Width = 100;
            // 
            // dgvbilldtlsRate
            // 
            this.dgvbilldtlsRate.HeaderText = "RATE";
            this.dgvbilldtlsRate.Name = "dgvbilldtlsRate";
            this.dgvbilldtlsRate.Width = 101;
            // 
            // dgvbilldtlsQty
            // 
            this.dgvbilldtlsQty.HeaderText = "QTY";
            this.dgvbilldtlsQty.Name = "dgvbilldtlsQty";
            this.dgvbilldtlsQty.Width = 70;
            // 
            // GSTR
            // 
            this.GSTR.HeaderText = "GST";
            this.GSTR.Name = "GSTR";
            this.GSTR.Width = 50;
            // 
            // dgvbilldtlsSubTotal
            // 
            this.dgvbilldtlsSubTotal.HeaderText = "AMOUNT";
            this.dgvbilldtlsSubTotal.Name = "dgvbilldtlsSubTotal";
            this.dgvbilldtlsSubTotal.Width = 170;
            // 
            // BillNum
            // 
            this.BillNum.HeaderText = "BILL ID";
            this.BillNum.Name = "BillNum";
            this.BillNum.Width = 60;
            // 
            // CatName
            // 
            this.CatName.HeaderText = "CATEGORY";
            this.CatName.Name = "CatName";
            this.CatName.Width = 80;
            // 
            // dgvbilldtlsTableNo
            // 
            this.dgvbilldtlsTableNo.HeaderText = "TABLE NO";
            this.dgvbilldtlsTableNo.Name = "dgvbilldtlsTableNo";
            this.dgvbilldtlsTableNo.Width = 70;
            // 
            // HSNcode
            // 
            this.HSNcode.HeaderText = "HSN CODE";
            this.HSNcode.Name = "HSNcode";
            // 
            // Stock
            // 
            this.Stock.HeaderText = "STOCK";
            this.Stock.Name = "Stock";
            // 
            // dataGridViewImageColumn1
            // 
            this.dataGridViewImageColumn1.HeaderText = "PRINT";
            this.dataGridViewImageColumn1.Name = "dataGridViewImageColumn1";
            // 
            // DVPrintDocument
            // 
            this.DVPrintDocument.PrintPage += new System.Drawing.Printing.PrintPageEventHandler(this.DVPrintDocument_PrintPage);
            // 
            // DVPrintKot
            // 
            this.DVPrintKot.PrintPage += new System.Drawing.Printing.PrintPageEventHandler(this.DVPrintKot_PrintPage);
            // 
            // printDocument1
            // 
            this.printDocument1.PrintPage += new System.Drawing.Printing.PrintPageEventHandler(this.printDocument1_PrintPage);
            // 
            // DVPrintPreviewDialog
            // 
            this.DVPrintPreviewDialog.ClientSize = new System.Drawing.Size(400, 300);
            this.DVPrintPreviewDialog.Document = this.DVPrintDocument;
            this.DVPrintPreviewDialog.Enabled = true;
            this.DVPrintPreviewDialog.Name = "DVPrintPreviewDialog";
            this.DVPrintPreviewDialog.Visible = false;
            // 
            // BillGeneration
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1366, 700);
            this.Controls.Add(this.panel1);
            this.KeyPreview = true;
            this.Name = "BillGeneration";
            this.Text = "BILL GENERATION";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.BillGeneration_Load);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvPaidTable)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvKot)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvbilldtls)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvRunningTable)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvFreeTable)).EndInit();
            this.pnlRunnigAmt3.ResumeLayout(false);
            this.pnlRunnigAmt3.PerformLayout();
            this.pnlRunnigAmt2.ResumeLayout(false);
            this.pnlRunnigAmt2.PerformLayout();
            this.pnlGSTAmt.ResumeLayout(false);
            this.pnlGSTAmt.PerformLayout();
            this.panel6.ResumeLayout(false);
            this.panel6.PerformLayout();
            this.pnlPartialPayment.ResumeLayout(false);
            this.pnlPartialPayment.PerformLayout();
            this.pnlRunnigAmt.ResumeLayout(false);
            this.pnlRunnigAmt.PerformLayout();
            this.pnlGstSlab.ResumeLayout(false);
            this.pnlGstSlab.PerformLayout();
            this.pnlGUI_Table.ResumeLayout(false);
            this.pnlGUI_Table.PerformLayout();
            this.panelItemControls.ResumeLayout(false);
            this.panelItemControls.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
