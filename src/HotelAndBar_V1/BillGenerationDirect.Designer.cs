namespace HotelAndBar_V1
{
    partial class BillGenerationDirect
    {
        private void InitializeComponent()
        {
            this.lblCounterNo = new System.Windows.Forms.Label();
            this.cbCounterNo = new System.Windows.Forms.ComboBox();
            this.lblBarcode = new System.Windows.Forms.Label();
            this.txtbarcode = new System.Windows.Forms.TextBox();
            this.button1 = new System.Windows.Forms.Button();
            this.lblBillNoCaption = new System.Windows.Forms.Label();
            this.lblMaxBillNo = new System.Windows.Forms.Label();
            this.dgvKotCounter1 = new System.Windows.Forms.DataGridView();
            this.colSrNo_1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colItemName_1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colUOM_1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.coluomDesc_1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colQty_1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colmrp_1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colTaxableamt_1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colCatNameKot_1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colCounterNo_1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvKotCounter2 = new System.Windows.Forms.DataGridView();
            this.colSrNo2_2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colItemName2_2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colUOM2_2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.coluomDesc2_2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colQty2_2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colmrp2_2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colTaxableAmt2_2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colCatNameKot2_2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colCounterNo2_2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.lblCustomerName = new System.Windows.Forms.Label();
            this.txtCustomerName = new System.Windows.Forms.TextBox();
            this.lblCustomerPhone = new System.Windows.Forms.Label();
            this.txtCustomerPhone = new System.Windows.Forms.TextBox();
            this.lblAddress = new System.Windows.Forms.Label();
            this.txtaddress = new System.Windows.Forms.TextBox();
            this.lblWaiter = new System.Windows.Forms.Label();
            this.txtWaiterName = new System.Windows.Forms.ComboBox();
            this.lblQtyCaption = new System.Windows.Forms.Label();
            this.lblQty = new System.Windows.Forms.Label();
            this.lblSubTotalCaption = new System.Windows.Forms.Label();
            this.lblSubTotalBill = new System.Windows.Forms.Label();
            this.lblDisPercent = new System.Windows.Forms.Label();
            this.txtDisPercent = new System.Windows.Forms.TextBox();
            this.lblCashDiscount = new System.Windows.Forms.Label();
            this.txtcashdiscount = new System.Windows.Forms.TextBox();
            this.lblRoundOff = new System.Windows.Forms.Label();
            this.lblRoundOffValue = new System.Windows.Forms.Label();
            this.lblSavedCaption = new System.Windows.Forms.Label();
            this.lblSavedValue = new System.Windows.Forms.Label();
            this.lblFinalCaption = new System.Windows.Forms.Label();
            this.lblFinalamt = new System.Windows.Forms.Label();
            this.lblRcvdCash = new System.Windows.Forms.Label();
            this.txtRcvdCash = new System.Windows.Forms.TextBox();
            this.lblRcvdCard = new System.Windows.Forms.Label();
            this.txtRcvdCard = new System.Windows.Forms.TextBox();
            this.lblRcvdCheque = new System.Windows.Forms.Label();
            this.txtRcvdCheque = new System.Windows.Forms.TextBox();
            this.lblRcvdNEFT = new System.Windows.Forms.Label();
            this.txtRcvdNEFT = new System.Windows.Forms.TextBox();
            this.lblChange = new System.Windows.Forms.Label();
            this.lblChangeValue = new System.Windows.Forms.Label();
            this.btnGenerateBill = new System.Windows.Forms.Button();
            this.btnSave = new System.Windows.Forms.Button();
            this.btnNew = new System.Windows.Forms.Button();
            this.btnPrintPreview = new System.Windows.Forms.Button();
            this.btnBillSearch = new System.Windows.Forms.Button();
            this.DVPrintDocument = new System.Drawing.Printing.PrintDocument();
            this.DVPrintPreviewDialog = new System.Windows.Forms.PrintPreviewDialog();
            ((System.ComponentModel.ISupportInitialize)(this.dgvKotCounter1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvKotCounter2)).BeginInit();
            this.SuspendLayout();
            // 
            // lblCounterNo
            // 
            this.lblCounterNo.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold);
            this.lblCounterNo.Location = new System.Drawing.Point(10, 14);
            this.lblCounterNo.Name = "lblCounterNo";
            this.lblCounterNo.TabIndex = 0;
            this.lblCounterNo.Text = "COUNTER";
            this.lblCounterNo.AutoSize = true;
            // 
            // cbCounterNo
            // 
            this.cbCounterNo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbCounterNo.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold);
            this.cbCounterNo.Location = new System.Drawing.Point(90, 10);
            this.cbCounterNo.Name = "cbCounterNo";
            this.cbCounterNo.Size = new System.Drawing.Size(120, 24);
            this.cbCounterNo.TabIndex = 1;
            this.cbCounterNo.SelectedIndexChanged += new System.EventHandler(this.cbCounterNo_SelectedIndexChanged);
            this.cbCounterNo.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cbCounterNo_KeyDown);
            // 
            // lblBarcode
            // 
            this.lblBarcode.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold);
            this.lblBarcode.Location = new System.Drawing.Point(225, 14);
            this.lblBarcode.Name = "lblBarcode";
            this.lblBarcode.TabIndex = 2;
            this.lblBarcode.Text = "BARCODE / ITEM CODE";
            this.lblBarcode.AutoSize = true;
            // 
            // txtbarcode
            // 
            this.txtbarcode.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold);
            this.txtbarcode.Location = new System.Drawing.Point(400, 10);
            this.txtbarcode.Name = "txtbarcode";
            this.txtbarcode.Size = new System.Drawing.Size(220, 23);
            this.txtbarcode.TabIndex = 3;
            this.txtbarcode.TextChanged += new System.EventHandler(this.txtbarcode_TextChanged);
            this.txtbarcode.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtbarcode_KeyDown);
            this.txtbarcode.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtbarcode_KeyPress);
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(635, 8);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(150, 28);
            this.button1.TabIndex = 4;
            this.button1.Text = "PRODUCT COUNTER";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // lblBillNoCaption
            // 
            this.lblBillNoCaption.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold);
            this.lblBillNoCaption.Location = new System.Drawing.Point(800, 14);
            this.lblBillNoCaption.Name = "lblBillNoCaption";
            this.lblBillNoCaption.TabIndex = 5;
            this.lblBillNoCaption.Text = "BILL NO";
            this.lblBillNoCaption.AutoSize = true;
            // 
            // lblMaxBillNo
            // 
            this.lblMaxBillNo.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold);
            this.lblMaxBillNo.Location = new System.Drawing.Point(870, 14);
            this.lblMaxBillNo.Name = "lblMaxBillNo";
            this.lblMaxBillNo.TabIndex = 6;
            this.lblMaxBillNo.Text = "1";
            this.lblMaxBillNo.AutoSize = true;
            // 
            // dgvKotCounter1
            // 
            this.dgvKotCounter1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colSrNo_1,
            this.colItemName_1,
            this.colUOM_1,
            this.coluomDesc_1,
            this.colQty_1,
            this.colmrp_1,
            this.colTaxableamt_1,
            this.colCatNameKot_1,
            this.colCounterNo_1});
            this.dgvKotCounter1.AllowUserToAddRows = false;
            this.dgvKotCounter1.BackgroundColor = System.Drawing.Color.White;
            this.dgvKotCounter1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvKotCounter1.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.dgvKotCounter1.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.dgvKotCounter1.Visible = true;
            this.dgvKotCounter1.Location = new System.Drawing.Point(10, 44);
            this.dgvKotCounter1.Name = "dgvKotCounter1";
            this.dgvKotCounter1.Size = new System.Drawing.Size(720, 470);
            this.dgvKotCounter1.TabIndex = 7;
            this.dgvKotCounter1.CellEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvKotCounter1_CellEnter);
            this.dgvKotCounter1.CellLeave += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvKotCounter1_CellLeave);
            this.dgvKotCounter1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dgvKotCounter1_KeyDown);
            this.dgvKotCounter1.EditingControlShowing += new System.Windows.Forms.DataGridViewEditingControlShowingEventHandler(this.dgvKotCounter1_EditingControlShowing);
            this.dgvKotCounter1.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvKotCounter1_CellValueChanged);
            this.dgvKotCounter1.RowStateChanged += new System.Windows.Forms.DataGridViewRowStateChangedEventHandler(this.dgvKotCounter1_RowStateChanged);
            this.dgvKotCounter1.RowsAdded += new System.Windows.Forms.DataGridViewRowsAddedEventHandler(this.dgvKotCounter1_RowsAdded);
            // 
            // colSrNo_1
            // 
            this.colSrNo_1.Width = 70;
            this.colSrNo_1.HeaderText = "CODE";
            this.colSrNo_1.Name = "SrNo";
            // 
            // colItemName_1
            // 
            this.colItemName_1.Width = 220;
            this.colItemName_1.HeaderText = "ITEM NAME";
            this.colItemName_1.Name = "ItemName";
            // 
            // colUOM_1
            // 
            this.colUOM_1.Width = 60;
            this.colUOM_1.HeaderText = "UOM";
            this.colUOM_1.Name = "UOM";
            // 
            // coluomDesc_1
            // 
            this.coluomDesc_1.Width = 60;
            this.coluomDesc_1.HeaderText = "DESC";
            this.coluomDesc_1.Name = "uomDesc";
            // 
            // colQty_1
            // 
            this.colQty_1.Width = 60;
            this.colQty_1.HeaderText = "QTY";
            this.colQty_1.Name = "Qty";
            // 
            // colmrp_1
            // 
            this.colmrp_1.Width = 80;
            this.colmrp_1.HeaderText = "RATE";
            this.colmrp_1.Name = "mrp";
            // 
            // colTaxableamt_1
            // 
            this.colTaxableamt_1.Width = 90;
            this.colTaxableamt_1.HeaderText = "AMOUNT";
            this.colTaxableamt_1.Name = "Taxableamt";
            // 
            // colCatNameKot_1
            // 
            this.colCatNameKot_1.Width = 80;
            this.colCatNameKot_1.HeaderText = "CATEGORY";
            this.colCatNameKot_1.Name = "CatNameKot";
            // 
            // colCounterNo_1
            // 
            this.colCounterNo_1.Width = 70;
            this.colCounterNo_1.HeaderText = "COUNTER";
            this.colCounterNo_1.Name = "CounterNo";
            // 
            // dgvKotCounter2
            // 
            this.dgvKotCounter2.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colSrNo2_2,
            this.colItemName2_2,
            this.colUOM2_2,
            this.coluomDesc2_2,
            this.colQty2_2,
            this.colmrp2_2,
            this.colTaxableAmt2_2,
            this.colCatNameKot2_2,
            this.colCounterNo2_2});
            this.dgvKotCounter2.AllowUserToAddRows = false;
            this.dgvKotCounter2.BackgroundColor = System.Drawing.Color.White;
            this.dgvKotCounter2.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvKotCounter2.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.dgvKotCounter2.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.dgvKotCounter2.Visible = false;
            this.dgvKotCounter2.Location = new System.Drawing.Point(10, 44);
            this.dgvKotCounter2.Name = "dgvKotCounter2";
            this.dgvKotCounter2.Size = new System.Drawing.Size(720, 470);
            this.dgvKotCounter2.TabIndex = 8;
            this.dgvKotCounter2.CellEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvKotCounter2_CellEnter);
            this.dgvKotCounter2.CellLeave += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvKotCounter2_CellLeave);
            this.dgvKotCounter2.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dgvKotCounter2_KeyDown);
            this.dgvKotCounter2.EditingControlShowing += new System.Windows.Forms.DataGridViewEditingControlShowingEventHandler(this.dgvKotCounter2_EditingControlShowing);
            this.dgvKotCounter2.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvKotCounter2_CellValueChanged);
            this.dgvKotCounter2.RowStateChanged += new System.Windows.Forms.DataGridViewRowStateChangedEventHandler(this.dgvKotCounter2_RowStateChanged);
            this.dgvKotCounter2.RowsAdded += new System.Windows.Forms.DataGridViewRowsAddedEventHandler(this.dgvKotCounter2_RowsAdded);
            this.dgvKotCounter2.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.dgvKotCounter2_DataError);
            // 
            // colSrNo2_2
            // 
            this.colSrNo2_2.Width = 70;
            this.colSrNo2_2.HeaderText = "CODE";
            this.colSrNo2_2.Name = "SrNo2";
            // 
            // colItemName2_2
            // 
            this.colItemName2_2.Width = 220;
            this.colItemName2_2.HeaderText = "ITEM NAME";
            this.colItemName2_2.Name = "ItemName2";
            // 
            // colUOM2_2
            // 
            this.colUOM2_2.Width = 60;
            this.colUOM2_2.HeaderText = "UOM";
            this.colUOM2_2.Name = "UOM2";
            // 
            // coluomDesc2_2
            // 
            this.coluomDesc2_2.Width = 60;
            this.coluomDesc2_2.HeaderText = "DESC";
            this.coluomDesc2_2.Name = "uomDesc2";
            // 
            // colQty2_2
            // 
            this.colQty2_2.Width = 60;
            this.colQty2_2.HeaderText = "QTY";
            this.colQty2_2.Name = "Qty2";
            // 
            // colmrp2_2
            // 
            this.colmrp2_2.Width = 80;
            this.colmrp2_2.HeaderText = "RATE";
            this.colmrp2_2.Name = "mrp2";
            // 
            // colTaxableAmt2_2
            // 
            this.colTaxableAmt2_2.Width = 90;
            this.colTaxableAmt2_2.HeaderText = "AMOUNT";
            this.colTaxableAmt2_2.Name = "TaxableAmt2";
            // 
            // colCatNameKot2_2
            // 
            this.colCatNameKot2_2.Width = 80;
            this.colCatNameKot2_2.HeaderText = "CATEGORY";
            this.colCatNameKot2_2.Name = "CatNameKot2";
            // 
            // colCounterNo2_2
            // 
            this.colCounterNo2_2.Width = 70;
            this.colCounterNo2_2.HeaderText = "COUNTER";
            this.colCounterNo2_2.Name = "CounterNo2";
            // 
            // lblCustomerName
            // 
            this.lblCustomerName.Location = new System.Drawing.Point(745, 47);
            this.lblCustomerName.Name = "lblCustomerName";
            this.lblCustomerName.TabIndex = 9;
            this.lblCustomerName.Text = "CUSTOMER NAME";
            this.lblCustomerName.AutoSize = true;
            // 
            // txtCustomerName
            // 
            this.txtCustomerName.Location = new System.Drawing.Point(925, 44);
            this.txtCustomerName.Name = "txtCustomerName";
            this.txtCustomerName.Size = new System.Drawing.Size(150, 21);
            this.txtCustomerName.TabIndex = 10;
            // 
            // lblCustomerPhone
            // 
            this.lblCustomerPhone.Location = new System.Drawing.Point(745, 73);
            this.lblCustomerPhone.Name = "lblCustomerPhone";
            this.lblCustomerPhone.TabIndex = 11;
            this.lblCustomerPhone.Text = "MOBILE";
            this.lblCustomerPhone.AutoSize = true;
            // 
            // txtCustomerPhone
            // 
            this.txtCustomerPhone.MaxLength = 10;
            this.txtCustomerPhone.Location = new System.Drawing.Point(925, 70);
            this.txtCustomerPhone.Name = "txtCustomerPhone";
            this.txtCustomerPhone.Size = new System.Drawing.Size(150, 21);
            this.txtCustomerPhone.TabIndex = 12;
            this.txtCustomerPhone.Leave += new System.EventHandler(this.txtCustomerPhone_Leave);
            // 
            // lblAddress
            // 
            this.lblAddress.Location = new System.Drawing.Point(745, 99);
            this.lblAddress.Name = "lblAddress";
            this.lblAddress.TabIndex = 13;
            this.lblAddress.Text = "ADDRESS";
            this.lblAddress.AutoSize = true;
            // 
            // txtaddress
            // 
            this.txtaddress.Location = new System.Drawing.Point(925, 96);
            this.txtaddress.Name = "txtaddress";
            this.txtaddress.Size = new System.Drawing.Size(150, 21);
            this.txtaddress.TabIndex = 14;
            this.txtaddress.Leave += new System.EventHandler(this.txtaddress_Leave);
            // 
            // lblWaiter
            // 
            this.lblWaiter.Location = new System.Drawing.Point(745, 125);
            this.lblWaiter.Name = "lblWaiter";
            this.lblWaiter.TabIndex = 15;
            this.lblWaiter.Text = "WAITER";
            this.lblWaiter.AutoSize = true;
            // 
            // txtWaiterName
            // 
            this.txtWaiterName.Location = new System.Drawing.Point(925, 122);
            this.txtWaiterName.Name = "txtWaiterName";
            this.txtWaiterName.Size = new System.Drawing.Size(150, 21);
            this.txtWaiterName.TabIndex = 16;
            this.txtWaiterName.Leave += new System.EventHandler(this.txtWaiterName_Leave);
            // 
            // lblQtyCaption
            // 
            this.lblQtyCaption.Location = new System.Drawing.Point(745, 159);
            this.lblQtyCaption.Name = "lblQtyCaption";
            this.lblQtyCaption.TabIndex = 17;
            this.lblQtyCaption.Text = "TOTAL QTY";
            this.lblQtyCaption.AutoSize = true;
            // 
            // lblQty
            // 
            this.lblQty.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold);
            this.lblQty.Location = new System.Drawing.Point(925, 159);
            this.lblQty.Name = "lblQty";
            this.lblQty.TabIndex = 18;
            this.lblQty.Text = "0";
            this.lblQty.AutoSize = true;
            // 
            // lblSubTotalCaption
            // 
            this.lblSubTotalCaption.Location = new System.Drawing.Point(745, 183);
            this.lblSubTotalCaption.Name = "lblSubTotalCaption";
            this.lblSubTotalCaption.TabIndex = 19;
            this.lblSubTotalCaption.Text = "SUB TOTAL";
            this.lblSubTotalCaption.AutoSize = true;
            // 
            // lblSubTotalBill
            // 
            this.lblSubTotalBill.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold);
            this.lblSubTotalBill.Location = new System.Drawing.Point(925, 183);
            this.lblSubTotalBill.Name = "lblSubTotalBill";
            this.lblSubTotalBill.TabIndex = 20;
            this.lblSubTotalBill.Text = "0";
            this.lblSubTotalBill.AutoSize = true;
            // 
            // lblDisPercent
            // 
            this.lblDisPercent.Location = new System.Drawing.Point(745, 207);
            this.lblDisPercent.Name = "lblDisPercent";
            this.lblDisPercent.TabIndex = 21;
            this.lblDisPercent.Text = "DISCOUNT %";
            this.lblDisPercent.AutoSize = true;
            // 
            // txtDisPercent
            // 
            this.txtDisPercent.Location = new System.Drawing.Point(925, 204);
            this.txtDisPercent.Name = "txtDisPercent";
            this.txtDisPercent.Size = new System.Drawing.Size(150, 21);
            this.txtDisPercent.TabIndex = 22;
            this.txtDisPercent.Text = "0";
            this.txtDisPercent.TextChanged += new System.EventHandler(this.txtDisPercent_TextChanged);
            this.txtDisPercent.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtRcvdCheque_KeyPress);
            // 
            // lblCashDiscount
            // 
            this.lblCashDiscount.Location = new System.Drawing.Point(745, 233);
            this.lblCashDiscount.Name = "lblCashDiscount";
            this.lblCashDiscount.TabIndex = 23;
            this.lblCashDiscount.Text = "DISCOUNT AMT";
            this.lblCashDiscount.AutoSize = true;
            // 
            // txtcashdiscount
            // 
            this.txtcashdiscount.Location = new System.Drawing.Point(925, 230);
            this.txtcashdiscount.Name = "txtcashdiscount";
            this.txtcashdiscount.Size = new System.Drawing.Size(150, 21);
            this.txtcashdiscount.TabIndex = 24;
            this.txtcashdiscount.Text = "0";
            this.txtcashdiscount.TextChanged += new System.EventHandler(this.txtcashdiscount_TextChanged);
            this.txtcashdiscount.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtRcvdCheque_KeyPress);
            // 
            // lblRoundOff
            // 
            this.lblRoundOff.Location = new System.Drawing.Point(745, 259);
            this.lblRoundOff.Name = "lblRoundOff";
            this.lblRoundOff.TabIndex = 25;
            this.lblRoundOff.Text = "Round Off : ";
            this.lblRoundOff.AutoSize = true;
            // 
            // lblRoundOffValue
            // 
            this.lblRoundOffValue.Location = new System.Drawing.Point(925, 259);
            this.lblRoundOffValue.Name = "lblRoundOffValue";
            this.lblRoundOffValue.TabIndex = 26;
            this.lblRoundOffValue.Text = "0";
            this.lblRoundOffValue.AutoSize = true;
            // 
            // lblSavedCaption
            // 
            this.lblSavedCaption.Location = new System.Drawing.Point(745, 283);
            this.lblSavedCaption.Name = "lblSavedCaption";
            this.lblSavedCaption.TabIndex = 27;
            this.lblSavedCaption.Text = "SAVED";
            this.lblSavedCaption.AutoSize = true;
            // 
            // lblSavedValue
            // 
            this.lblSavedValue.Location = new System.Drawing.Point(925, 283);
            this.lblSavedValue.Name = "lblSavedValue";
            this.lblSavedValue.TabIndex = 28;
            this.lblSavedValue.Text = "0";
            this.lblSavedValue.AutoSize = true;
            // 
            // lblFinalCaption
            // 
            this.lblFinalCaption.Location = new System.Drawing.Point(745, 307);
            this.lblFinalCaption.Name = "lblFinalCaption";
            this.lblFinalCaption.TabIndex = 29;
            this.lblFinalCaption.Text = "FINAL AMOUNT";
            this.lblFinalCaption.AutoSize = true;
            // 
            // lblFinalamt
            // 
            this.lblFinalamt.Font = new System.Drawing.Font("Microsoft Sans Serif", 16F, System.Drawing.FontStyle.Bold);
            this.lblFinalamt.Location = new System.Drawing.Point(925, 304);
            this.lblFinalamt.Name = "lblFinalamt";
            this.lblFinalamt.TabIndex = 30;
            this.lblFinalamt.Text = "0";
            this.lblFinalamt.AutoSize = true;
            // 
            // lblRcvdCash
            // 
            this.lblRcvdCash.Location = new System.Drawing.Point(745, 341);
            this.lblRcvdCash.Name = "lblRcvdCash";
            this.lblRcvdCash.TabIndex = 31;
            this.lblRcvdCash.Text = "CASH RECEIVED";
            this.lblRcvdCash.AutoSize = true;
            // 
            // txtRcvdCash
            // 
            this.txtRcvdCash.Location = new System.Drawing.Point(925, 338);
            this.txtRcvdCash.Name = "txtRcvdCash";
            this.txtRcvdCash.Size = new System.Drawing.Size(150, 21);
            this.txtRcvdCash.TabIndex = 32;
            this.txtRcvdCash.Text = "0";
            this.txtRcvdCash.TextChanged += new System.EventHandler(this.txtRcvdCash_TextChanged);
            this.txtRcvdCash.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtRcvdCheque_KeyPress);
            // 
            // lblRcvdCard
            // 
            this.lblRcvdCard.Location = new System.Drawing.Point(745, 367);
            this.lblRcvdCard.Name = "lblRcvdCard";
            this.lblRcvdCard.TabIndex = 33;
            this.lblRcvdCard.Text = "CARD";
            this.lblRcvdCard.AutoSize = true;
            // 
            // txtRcvdCard
            // 
            this.txtRcvdCard.Location = new System.Drawing.Point(925, 364);
            this.txtRcvdCard.Name = "txtRcvdCard";
            this.txtRcvdCard.Size = new System.Drawing.Size(150, 21);
            this.txtRcvdCard.TabIndex = 34;
            this.txtRcvdCard.Text = "0";
            this.txtRcvdCard.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtRcvdCard_KeyDown);
            this.txtRcvdCard.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtRcvdCard_KeyPress);
            this.txtRcvdCard.Click += new System.EventHandler(this.txtRcvdCard_Click);
            this.txtRcvdCard.TextChanged += new System.EventHandler(this.txtRcvdCard_TextChanged);
            // 
            // lblRcvdCheque
            // 
            this.lblRcvdCheque.Location = new System.Drawing.Point(745, 393);
            this.lblRcvdCheque.Name = "lblRcvdCheque";
            this.lblRcvdCheque.TabIndex = 35;
            this.lblRcvdCheque.Text = "CHEQUE";
            this.lblRcvdCheque.AutoSize = true;
            // 
            // txtRcvdCheque
            // 
            this.txtRcvdCheque.Location = new System.Drawing.Point(925, 390);
            this.txtRcvdCheque.Name = "txtRcvdCheque";
            this.txtRcvdCheque.Size = new System.Drawing.Size(150, 21);
            this.txtRcvdCheque.TabIndex = 36;
            this.txtRcvdCheque.Text = "0";
            this.txtRcvdCheque.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtRcvdCheque_KeyDown);
            this.txtRcvdCheque.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtRcvdCheque_KeyPress);
            this.txtRcvdCheque.Click += new System.EventHandler(this.txtRcvdCheque_Click);
            this.txtRcvdCheque.TextChanged += new System.EventHandler(this.txtRcvdCheque_TextChanged);
            // 
            // lblRcvdNEFT
            // 
            this.lblRcvdNEFT.Location = new System.Drawing.Point(745, 419);
            this.lblRcvdNEFT.Name = "lblRcvdNEFT";
            this.lblRcvdNEFT.TabIndex = 37;
            this.lblRcvdNEFT.Text = "NEFT/IMPS";
            this.lblRcvdNEFT.AutoSize = true;
            // 
            // txtRcvdNEFT
            // 
            this.txtRcvdNEFT.Location = new System.Drawing.Point(925, 416);
            this.txtRcvdNEFT.Name = "txtRcvdNEFT";
            this.txtRcvdNEFT.Size = new System.Drawing.Size(150, 21);
            this.txtRcvdNEFT.TabIndex = 38;
            this.txtRcvdNEFT.Text = "0";
            this.txtRcvdNEFT.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtRcvdNEFT_KeyDown);
            this.txtRcvdNEFT.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtRcvdNEFT_KeyPress);
            this.txtRcvdNEFT.Click += new System.EventHandler(this.txtRcvdNEFT_Click);
            this.txtRcvdNEFT.TextChanged += new System.EventHandler(this.txtRcvdNEFT_TextChanged);
            // 
            // lblChange
            // 
            this.lblChange.Location = new System.Drawing.Point(745, 445);
            this.lblChange.Name = "lblChange";
            this.lblChange.TabIndex = 39;
            this.lblChange.Text = "CHANGE";
            this.lblChange.AutoSize = true;
            // 
            // lblChangeValue
            // 
            this.lblChangeValue.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold);
            this.lblChangeValue.Location = new System.Drawing.Point(925, 445);
            this.lblChangeValue.Name = "lblChangeValue";
            this.lblChangeValue.TabIndex = 40;
            this.lblChangeValue.Text = "0";
            this.lblChangeValue.AutoSize = true;
            // 
            // btnGenerateBill
            // 
            this.btnGenerateBill.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold);
            this.btnGenerateBill.Location = new System.Drawing.Point(10, 525);
            this.btnGenerateBill.Name = "btnGenerateBill";
            this.btnGenerateBill.Size = new System.Drawing.Size(130, 34);
            this.btnGenerateBill.TabIndex = 41;
            this.btnGenerateBill.Text = "&PRINT BILL";
            this.btnGenerateBill.UseVisualStyleBackColor = true;
            this.btnGenerateBill.Click += new System.EventHandler(this.btnGenerateBill_Click);
            this.btnGenerateBill.Leave += new System.EventHandler(this.btnGenerateBill_Leave);
            // 
            // btnSave
            // 
            this.btnSave.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold);
            this.btnSave.Location = new System.Drawing.Point(150, 525);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(130, 34);
            this.btnSave.TabIndex = 42;
            this.btnSave.Text = "&SAVE";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            this.btnSave.Leave += new System.EventHandler(this.btnSave_Leave);
            // 
            // btnNew
            // 
            this.btnNew.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold);
            this.btnNew.Location = new System.Drawing.Point(290, 525);
            this.btnNew.Name = "btnNew";
            this.btnNew.Size = new System.Drawing.Size(130, 34);
            this.btnNew.TabIndex = 43;
            this.btnNew.Text = "&NEW";
            this.btnNew.UseVisualStyleBackColor = true;
            this.btnNew.Click += new System.EventHandler(this.btnNew_Click);
            this.btnNew.Leave += new System.EventHandler(this.btnNew_Leave);
            // 
            // btnPrintPreview
            // 
            this.btnPrintPreview.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold);
            this.btnPrintPreview.Location = new System.Drawing.Point(430, 525);
            this.btnPrintPreview.Name = "btnPrintPreview";
            this.btnPrintPreview.Size = new System.Drawing.Size(130, 34);
            this.btnPrintPreview.TabIndex = 44;
            this.btnPrintPreview.Text = "P&REVIEW";
            this.btnPrintPreview.UseVisualStyleBackColor = true;
            this.btnPrintPreview.Click += new System.EventHandler(this.btnPrintPreview_Click);
            this.btnPrintPreview.Leave += new System.EventHandler(this.btnPrintPreview_Leave);
            // 
            // btnBillSearch
            // 
            this.btnBillSearch.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold);
            this.btnBillSearch.Location = new System.Drawing.Point(570, 525);
            this.btnBillSearch.Name = "btnBillSearch";
            this.btnBillSearch.Size = new System.Drawing.Size(130, 34);
            this.btnBillSearch.TabIndex = 45;
            this.btnBillSearch.Text = "BILL SEARCH";
            this.btnBillSearch.UseVisualStyleBackColor = true;
            this.btnBillSearch.Leave += new System.EventHandler(this.btnBillSearch_Leave);
            // 
            // DVPrintDocument
            // 
            this.DVPrintDocument.PrintPage += new System.Drawing.Printing.PrintPageEventHandler(this.BillPrintBarItemFirst);
            // 
            // DVPrintPreviewDialog
            // 
            this.DVPrintPreviewDialog.ClientSize = new System.Drawing.Size(400, 300);
            this.DVPrintPreviewDialog.Enabled = true;
            this.DVPrintPreviewDialog.Name = "DVPrintPreviewDialog";
            this.DVPrintPreviewDialog.Visible = false;
            // 
            // BillGenerationDirect
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.PaleGoldenrod;
            this.ClientSize = new System.Drawing.Size(1100, 620);
            this.KeyPreview = true;
            this.Name = "BillGenerationDirect";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "COUNTER BILLING";
            this.Controls.Add(this.btnBillSearch);
            this.Controls.Add(this.btnPrintPreview);
            this.Controls.Add(this.btnNew);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.btnGenerateBill);
            this.Controls.Add(this.lblChangeValue);
            this.Controls.Add(this.lblChange);
            this.Controls.Add(this.txtRcvdNEFT);
            this.Controls.Add(this.lblRcvdNEFT);
            this.Controls.Add(this.txtRcvdCheque);
            this.Controls.Add(this.lblRcvdCheque);
            this.Controls.Add(this.txtRcvdCard);
            this.Controls.Add(this.lblRcvdCard);
            this.Controls.Add(this.txtRcvdCash);
            this.Controls.Add(this.lblRcvdCash);
            this.Controls.Add(this.lblFinalamt);
            this.Controls.Add(this.lblFinalCaption);
            this.Controls.Add(this.lblSavedValue);
            this.Controls.Add(this.lblSavedCaption);
            this.Controls.Add(this.lblRoundOffValue);
            this.Controls.Add(this.lblRoundOff);
            this.Controls.Add(this.txtcashdiscount);
            this.Controls.Add(this.lblCashDiscount);
            this.Controls.Add(this.txtDisPercent);
            this.Controls.Add(this.lblDisPercent);
            this.Controls.Add(this.lblSubTotalBill);
            this.Controls.Add(this.lblSubTotalCaption);
            this.Controls.Add(this.lblQty);
            this.Controls.Add(this.lblQtyCaption);
            this.Controls.Add(this.txtWaiterName);
            this.Controls.Add(this.lblWaiter);
            this.Controls.Add(this.txtaddress);
            this.Controls.Add(this.lblAddress);
            this.Controls.Add(this.txtCustomerPhone);
            this.Controls.Add(this.lblCustomerPhone);
            this.Controls.Add(this.txtCustomerName);
            this.Controls.Add(this.lblCustomerName);
            this.Controls.Add(this.dgvKotCounter2);
            this.Controls.Add(this.dgvKotCounter1);
            this.Controls.Add(this.lblMaxBillNo);
            this.Controls.Add(this.lblBillNoCaption);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.txtbarcode);
            this.Controls.Add(this.lblBarcode);
            this.Controls.Add(this.cbCounterNo);
            this.Controls.Add(this.lblCounterNo);
            this.Load += new System.EventHandler(this.BillGenerationDirect_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgvKotCounter1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvKotCounter2)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label lblCounterNo;
        private System.Windows.Forms.ComboBox cbCounterNo;
        private System.Windows.Forms.Label lblBarcode;
        private System.Windows.Forms.TextBox txtbarcode;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Label lblBillNoCaption;
        private System.Windows.Forms.Label lblMaxBillNo;
        private System.Windows.Forms.DataGridView dgvKotCounter1;
        private System.Windows.Forms.DataGridViewTextBoxColumn colSrNo_1;
        private System.Windows.Forms.DataGridViewTextBoxColumn colItemName_1;
        private System.Windows.Forms.DataGridViewTextBoxColumn colUOM_1;
        private System.Windows.Forms.DataGridViewTextBoxColumn coluomDesc_1;
        private System.Windows.Forms.DataGridViewTextBoxColumn colQty_1;
        private System.Windows.Forms.DataGridViewTextBoxColumn colmrp_1;
        private System.Windows.Forms.DataGridViewTextBoxColumn colTaxableamt_1;
        private System.Windows.Forms.DataGridViewTextBoxColumn colCatNameKot_1;
        private System.Windows.Forms.DataGridViewTextBoxColumn colCounterNo_1;
        private System.Windows.Forms.DataGridView dgvKotCounter2;
        private System.Windows.Forms.DataGridViewTextBoxColumn colSrNo2_2;
        private System.Windows.Forms.DataGridViewTextBoxColumn colItemName2_2;
        private System.Windows.Forms.DataGridViewTextBoxColumn colUOM2_2;
        private System.Windows.Forms.DataGridViewTextBoxColumn coluomDesc2_2;
        private System.Windows.Forms.DataGridViewTextBoxColumn colQty2_2;
        private System.Windows.Forms.DataGridViewTextBoxColumn colmrp2_2;
        private System.Windows.Forms.DataGridViewTextBoxColumn colTaxableAmt2_2;
        private System.Windows.Forms.DataGridViewTextBoxColumn colCatNameKot2_2;
        private System.Windows.Forms.DataGridViewTextBoxColumn colCounterNo2_2;
        private System.Windows.Forms.Label lblCustomerName;
        private System.Windows.Forms.TextBox txtCustomerName;
        private System.Windows.Forms.Label lblCustomerPhone;
        private System.Windows.Forms.TextBox txtCustomerPhone;
        private System.Windows.Forms.Label lblAddress;
        private System.Windows.Forms.TextBox txtaddress;
        private System.Windows.Forms.Label lblWaiter;
        private System.Windows.Forms.ComboBox txtWaiterName;
        private System.Windows.Forms.Label lblQtyCaption;
        private System.Windows.Forms.Label lblQty;
        private System.Windows.Forms.Label lblSubTotalCaption;
        private System.Windows.Forms.Label lblSubTotalBill;
        private System.Windows.Forms.Label lblDisPercent;
        private System.Windows.Forms.TextBox txtDisPercent;
        private System.Windows.Forms.Label lblCashDiscount;
        private System.Windows.Forms.TextBox txtcashdiscount;
        private System.Windows.Forms.Label lblRoundOff;
        private System.Windows.Forms.Label lblRoundOffValue;
        private System.Windows.Forms.Label lblSavedCaption;
        private System.Windows.Forms.Label lblSavedValue;
        private System.Windows.Forms.Label lblFinalCaption;
        private System.Windows.Forms.Label lblFinalamt;
        private System.Windows.Forms.Label lblRcvdCash;
        private System.Windows.Forms.TextBox txtRcvdCash;
        private System.Windows.Forms.Label lblRcvdCard;
        private System.Windows.Forms.TextBox txtRcvdCard;
        private System.Windows.Forms.Label lblRcvdCheque;
        private System.Windows.Forms.TextBox txtRcvdCheque;
        private System.Windows.Forms.Label lblRcvdNEFT;
        private System.Windows.Forms.TextBox txtRcvdNEFT;
        private System.Windows.Forms.Label lblChange;
        private System.Windows.Forms.Label lblChangeValue;
        private System.Windows.Forms.Button btnGenerateBill;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Button btnNew;
        private System.Windows.Forms.Button btnPrintPreview;
        private System.Windows.Forms.Button btnBillSearch;
        private System.Drawing.Printing.PrintDocument DVPrintDocument;
        private System.Windows.Forms.PrintPreviewDialog DVPrintPreviewDialog;
    }
}
