namespace HotelAndBar_V1
{
    partial class Product
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            this.mainPanel = new System.Windows.Forms.Panel();
            this.panelHeader = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.pnlHeader = new System.Windows.Forms.Panel();
            this.lblItemCode = new System.Windows.Forms.Label();
            this.txtItemCode = new System.Windows.Forms.TextBox();
            this.lblItemName = new System.Windows.Forms.Label();
            this.txtItemName = new System.Windows.Forms.TextBox();
            this.lblShortName = new System.Windows.Forms.Label();
            this.txtShortName = new System.Windows.Forms.TextBox();
            this.lblBarcode = new System.Windows.Forms.Label();
            this.txtBarcode = new System.Windows.Forms.TextBox();
            this.lblHSN = new System.Windows.Forms.Label();
            this.txtHSN = new System.Windows.Forms.TextBox();
            this.lblCategory = new System.Windows.Forms.Label();
            this.cbCategory = new System.Windows.Forms.ComboBox();
            this.lblGroup = new System.Windows.Forms.Label();
            this.cbGroup = new System.Windows.Forms.ComboBox();
            this.lblCompany = new System.Windows.Forms.Label();
            this.cbCompany = new System.Windows.Forms.ComboBox();
            this.lblCounter = new System.Windows.Forms.Label();
            this.cbCounter = new System.Windows.Forms.ComboBox();
            this.lblGst = new System.Windows.Forms.Label();
            this.cbGst = new System.Windows.Forms.ComboBox();
            this.lblStock = new System.Windows.Forms.Label();
            this.txtStock = new System.Windows.Forms.TextBox();
            this.lblUnitName = new System.Windows.Forms.Label();
            this.txtUnitName = new System.Windows.Forms.TextBox();
            this.lblUomDesc = new System.Windows.Forms.Label();
            this.txtUomDesc = new System.Windows.Forms.TextBox();
            this.lblRate = new System.Windows.Forms.Label();
            this.txtRate = new System.Windows.Forms.TextBox();
            this.lblRates = new System.Windows.Forms.Label();
            this.dgvRate = new System.Windows.Forms.DataGridView();
            this.colRateUnit = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colRateDesc = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colRateValue = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.btnadd = new System.Windows.Forms.Button();
            this.button1 = new System.Windows.Forms.Button();
            this.btnBack = new System.Windows.Forms.Button();
            this.lblSearch = new System.Windows.Forms.Label();
            this.txtSearch = new System.Windows.Forms.TextBox();
            this.dataGridViewProduct = new System.Windows.Forms.DataGridView();
            this.colGoodscode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colSrNo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colItemCode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colItemName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colShortName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colBarcode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colCategory = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colGroup = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colUnit = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colDesc = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colRate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colGstRate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colCounter = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.pnlFooter = new System.Windows.Forms.Panel();
            this.btnFirst = new System.Windows.Forms.Button();
            this.btnPrevious = new System.Windows.Forms.Button();
            this.btnNext = new System.Windows.Forms.Button();
            this.btnLast = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.lblTotalRecords = new System.Windows.Forms.Label();
            this.mainPanel.SuspendLayout();
            this.panelHeader.SuspendLayout();
            this.pnlHeader.SuspendLayout();
            this.pnlFooter.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvRate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewProduct)).BeginInit();
            this.SuspendLayout();
            // 
            // mainPanel
            // 
            this.mainPanel.BackColor = System.Drawing.Color.White;
            this.mainPanel.Controls.Add(this.pnlFooter);
            this.mainPanel.Controls.Add(this.dataGridViewProduct);
            this.mainPanel.Controls.Add(this.pnlHeader);
            this.mainPanel.Controls.Add(this.panelHeader);
            this.mainPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mainPanel.Location = new System.Drawing.Point(0, 0);
            this.mainPanel.Name = "mainPanel";
            this.mainPanel.Size = new System.Drawing.Size(1364, 749);
            this.mainPanel.TabIndex = 0;
            // 
            // panelHeader
            // 
            this.panelHeader.BackColor = System.Drawing.Color.Teal;
            this.panelHeader.Controls.Add(this.label1);
            this.panelHeader.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelHeader.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.panelHeader.Location = new System.Drawing.Point(0, 0);
            this.panelHeader.Name = "panelHeader";
            this.panelHeader.Size = new System.Drawing.Size(1364, 39);
            this.panelHeader.TabIndex = 0;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(580, 9);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(200, 24);
            this.label1.TabIndex = 0;
            this.label1.Text = "PRODUCT MASTER";
            // 
            // pnlHeader
            // 
            this.pnlHeader.Controls.Add(this.lblItemCode);
            this.pnlHeader.Controls.Add(this.txtItemCode);
            this.pnlHeader.Controls.Add(this.lblItemName);
            this.pnlHeader.Controls.Add(this.txtItemName);
            this.pnlHeader.Controls.Add(this.lblShortName);
            this.pnlHeader.Controls.Add(this.txtShortName);
            this.pnlHeader.Controls.Add(this.lblBarcode);
            this.pnlHeader.Controls.Add(this.txtBarcode);
            this.pnlHeader.Controls.Add(this.lblHSN);
            this.pnlHeader.Controls.Add(this.txtHSN);
            this.pnlHeader.Controls.Add(this.lblCategory);
            this.pnlHeader.Controls.Add(this.cbCategory);
            this.pnlHeader.Controls.Add(this.lblGroup);
            this.pnlHeader.Controls.Add(this.cbGroup);
            this.pnlHeader.Controls.Add(this.lblCompany);
            this.pnlHeader.Controls.Add(this.cbCompany);
            this.pnlHeader.Controls.Add(this.lblCounter);
            this.pnlHeader.Controls.Add(this.cbCounter);
            this.pnlHeader.Controls.Add(this.lblGst);
            this.pnlHeader.Controls.Add(this.cbGst);
            this.pnlHeader.Controls.Add(this.lblStock);
            this.pnlHeader.Controls.Add(this.txtStock);
            this.pnlHeader.Controls.Add(this.lblUnitName);
            this.pnlHeader.Controls.Add(this.txtUnitName);
            this.pnlHeader.Controls.Add(this.lblUomDesc);
            this.pnlHeader.Controls.Add(this.txtUomDesc);
            this.pnlHeader.Controls.Add(this.lblRate);
            this.pnlHeader.Controls.Add(this.txtRate);
            this.pnlHeader.Controls.Add(this.lblRates);
            this.pnlHeader.Controls.Add(this.dgvRate);
            this.pnlHeader.Controls.Add(this.btnadd);
            this.pnlHeader.Controls.Add(this.button1);
            this.pnlHeader.Controls.Add(this.btnBack);
            this.pnlHeader.Controls.Add(this.lblSearch);
            this.pnlHeader.Controls.Add(this.txtSearch);
            this.pnlHeader.Location = new System.Drawing.Point(20, 45);
            this.pnlHeader.Name = "pnlHeader";
            this.pnlHeader.Size = new System.Drawing.Size(1320, 300);
            this.pnlHeader.TabIndex = 1;
            // 
            // lblItemCode
            // 
            this.lblItemCode.AutoSize = true;
            this.lblItemCode.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblItemCode.Location = new System.Drawing.Point(10, 16);
            this.lblItemCode.Name = "lblItemCode";
            this.lblItemCode.Size = new System.Drawing.Size(120, 16);
            this.lblItemCode.TabIndex = 100;
            this.lblItemCode.Text = "ITEM CODE *";
            // 
            // txtItemCode
            // 
            this.txtItemCode.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtItemCode.Location = new System.Drawing.Point(140, 12);
            this.txtItemCode.MaxLength = 100;
            this.txtItemCode.Name = "txtItemCode";
            this.txtItemCode.Size = new System.Drawing.Size(160, 24);
            this.txtItemCode.TabIndex = 0;
            this.txtItemCode.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtprosize_KeyDown);
            // 
            // lblItemName
            // 
            this.lblItemName.AutoSize = true;
            this.lblItemName.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblItemName.Location = new System.Drawing.Point(310, 16);
            this.lblItemName.Name = "lblItemName";
            this.lblItemName.Size = new System.Drawing.Size(120, 16);
            this.lblItemName.TabIndex = 101;
            this.lblItemName.Text = "ITEM NAME *";
            // 
            // txtItemName
            // 
            this.txtItemName.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtItemName.Location = new System.Drawing.Point(440, 12);
            this.txtItemName.MaxLength = 100;
            this.txtItemName.Name = "txtItemName";
            this.txtItemName.Size = new System.Drawing.Size(160, 24);
            this.txtItemName.TabIndex = 1;
            this.txtItemName.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtprosize_KeyDown);
            // 
            // lblShortName
            // 
            this.lblShortName.AutoSize = true;
            this.lblShortName.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblShortName.Location = new System.Drawing.Point(610, 16);
            this.lblShortName.Name = "lblShortName";
            this.lblShortName.Size = new System.Drawing.Size(120, 16);
            this.lblShortName.TabIndex = 102;
            this.lblShortName.Text = "SHORT NAME";
            // 
            // txtShortName
            // 
            this.txtShortName.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtShortName.Location = new System.Drawing.Point(740, 12);
            this.txtShortName.MaxLength = 100;
            this.txtShortName.Name = "txtShortName";
            this.txtShortName.Size = new System.Drawing.Size(160, 24);
            this.txtShortName.TabIndex = 2;
            this.txtShortName.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtprosize_KeyDown);
            // 
            // lblBarcode
            // 
            this.lblBarcode.AutoSize = true;
            this.lblBarcode.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblBarcode.Location = new System.Drawing.Point(10, 54);
            this.lblBarcode.Name = "lblBarcode";
            this.lblBarcode.Size = new System.Drawing.Size(120, 16);
            this.lblBarcode.TabIndex = 103;
            this.lblBarcode.Text = "BARCODE";
            // 
            // txtBarcode
            // 
            this.txtBarcode.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtBarcode.Location = new System.Drawing.Point(140, 50);
            this.txtBarcode.MaxLength = 100;
            this.txtBarcode.Name = "txtBarcode";
            this.txtBarcode.Size = new System.Drawing.Size(160, 24);
            this.txtBarcode.TabIndex = 3;
            this.txtBarcode.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtprosize_KeyDown);
            // 
            // lblHSN
            // 
            this.lblHSN.AutoSize = true;
            this.lblHSN.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblHSN.Location = new System.Drawing.Point(310, 54);
            this.lblHSN.Name = "lblHSN";
            this.lblHSN.Size = new System.Drawing.Size(120, 16);
            this.lblHSN.TabIndex = 104;
            this.lblHSN.Text = "HSN";
            // 
            // txtHSN
            // 
            this.txtHSN.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtHSN.Location = new System.Drawing.Point(440, 50);
            this.txtHSN.MaxLength = 100;
            this.txtHSN.Name = "txtHSN";
            this.txtHSN.Size = new System.Drawing.Size(160, 24);
            this.txtHSN.TabIndex = 4;
            this.txtHSN.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtprosize_KeyDown);
            // 
            // lblCategory
            // 
            this.lblCategory.AutoSize = true;
            this.lblCategory.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCategory.Location = new System.Drawing.Point(610, 54);
            this.lblCategory.Name = "lblCategory";
            this.lblCategory.Size = new System.Drawing.Size(120, 16);
            this.lblCategory.TabIndex = 105;
            this.lblCategory.Text = "CATEGORY *";
            // 
            // cbCategory
            // 
            this.cbCategory.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbCategory.FormattingEnabled = true;
            this.cbCategory.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbCategory.Location = new System.Drawing.Point(740, 50);
            this.cbCategory.Name = "cbCategory";
            this.cbCategory.Size = new System.Drawing.Size(160, 24);
            this.cbCategory.TabIndex = 5;
            this.cbCategory.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtprosize_KeyDown);
            // 
            // lblGroup
            // 
            this.lblGroup.AutoSize = true;
            this.lblGroup.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblGroup.Location = new System.Drawing.Point(10, 92);
            this.lblGroup.Name = "lblGroup";
            this.lblGroup.Size = new System.Drawing.Size(120, 16);
            this.lblGroup.TabIndex = 106;
            this.lblGroup.Text = "GROUP *";
            // 
            // cbGroup
            // 
            this.cbGroup.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbGroup.FormattingEnabled = true;
            this.cbGroup.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbGroup.Location = new System.Drawing.Point(140, 88);
            this.cbGroup.Name = "cbGroup";
            this.cbGroup.Size = new System.Drawing.Size(160, 24);
            this.cbGroup.TabIndex = 6;
            this.cbGroup.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtprosize_KeyDown);
            // 
            // lblCompany
            // 
            this.lblCompany.AutoSize = true;
            this.lblCompany.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCompany.Location = new System.Drawing.Point(310, 92);
            this.lblCompany.Name = "lblCompany";
            this.lblCompany.Size = new System.Drawing.Size(120, 16);
            this.lblCompany.TabIndex = 107;
            this.lblCompany.Text = "COMPANY";
            // 
            // cbCompany
            // 
            this.cbCompany.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbCompany.FormattingEnabled = true;
            this.cbCompany.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbCompany.Location = new System.Drawing.Point(440, 88);
            this.cbCompany.Name = "cbCompany";
            this.cbCompany.Size = new System.Drawing.Size(160, 24);
            this.cbCompany.TabIndex = 7;
            this.cbCompany.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtprosize_KeyDown);
            // 
            // lblCounter
            // 
            this.lblCounter.AutoSize = true;
            this.lblCounter.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCounter.Location = new System.Drawing.Point(610, 92);
            this.lblCounter.Name = "lblCounter";
            this.lblCounter.Size = new System.Drawing.Size(120, 16);
            this.lblCounter.TabIndex = 108;
            this.lblCounter.Text = "COUNTER";
            // 
            // cbCounter
            // 
            this.cbCounter.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbCounter.FormattingEnabled = true;
            this.cbCounter.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbCounter.Location = new System.Drawing.Point(740, 88);
            this.cbCounter.Name = "cbCounter";
            this.cbCounter.Size = new System.Drawing.Size(160, 24);
            this.cbCounter.TabIndex = 8;
            this.cbCounter.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtprosize_KeyDown);
            // 
            // lblGst
            // 
            this.lblGst.AutoSize = true;
            this.lblGst.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblGst.Location = new System.Drawing.Point(10, 130);
            this.lblGst.Name = "lblGst";
            this.lblGst.Size = new System.Drawing.Size(120, 16);
            this.lblGst.TabIndex = 109;
            this.lblGst.Text = "GST %";
            // 
            // cbGst
            // 
            this.cbGst.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbGst.FormattingEnabled = true;
            this.cbGst.Items.AddRange(new object[] {
            "0",
            "5",
            "12",
            "18",
            "28"});
            this.cbGst.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbGst.Location = new System.Drawing.Point(140, 126);
            this.cbGst.Name = "cbGst";
            this.cbGst.Size = new System.Drawing.Size(160, 24);
            this.cbGst.TabIndex = 9;
            this.cbGst.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtprosize_KeyDown);
            // 
            // lblStock
            // 
            this.lblStock.AutoSize = true;
            this.lblStock.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblStock.Location = new System.Drawing.Point(310, 130);
            this.lblStock.Name = "lblStock";
            this.lblStock.Size = new System.Drawing.Size(120, 16);
            this.lblStock.TabIndex = 110;
            this.lblStock.Text = "OPENING STOCK";
            // 
            // txtStock
            // 
            this.txtStock.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtStock.Location = new System.Drawing.Point(440, 126);
            this.txtStock.MaxLength = 100;
            this.txtStock.Name = "txtStock";
            this.txtStock.Size = new System.Drawing.Size(160, 24);
            this.txtStock.TabIndex = 10;
            this.txtStock.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtprosize_KeyDown);
            this.txtStock.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtNumber_KeyPress);
            // 
            // lblUnitName
            // 
            this.lblUnitName.AutoSize = true;
            this.lblUnitName.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblUnitName.Location = new System.Drawing.Point(10, 168);
            this.lblUnitName.Name = "lblUnitName";
            this.lblUnitName.Size = new System.Drawing.Size(120, 16);
            this.lblUnitName.TabIndex = 111;
            this.lblUnitName.Text = "UNIT (ML / QTY) *";
            // 
            // txtUnitName
            // 
            this.txtUnitName.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtUnitName.Location = new System.Drawing.Point(140, 164);
            this.txtUnitName.MaxLength = 100;
            this.txtUnitName.Name = "txtUnitName";
            this.txtUnitName.Size = new System.Drawing.Size(160, 24);
            this.txtUnitName.TabIndex = 11;
            this.txtUnitName.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtprosize_KeyDown);
            this.txtUnitName.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtNumber_KeyPress);
            // 
            // lblUomDesc
            // 
            this.lblUomDesc.AutoSize = true;
            this.lblUomDesc.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblUomDesc.Location = new System.Drawing.Point(310, 168);
            this.lblUomDesc.Name = "lblUomDesc";
            this.lblUomDesc.Size = new System.Drawing.Size(120, 16);
            this.lblUomDesc.TabIndex = 112;
            this.lblUomDesc.Text = "UOM DESC *";
            // 
            // txtUomDesc
            // 
            this.txtUomDesc.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtUomDesc.Location = new System.Drawing.Point(440, 164);
            this.txtUomDesc.MaxLength = 100;
            this.txtUomDesc.Name = "txtUomDesc";
            this.txtUomDesc.Size = new System.Drawing.Size(160, 24);
            this.txtUomDesc.TabIndex = 12;
            this.txtUomDesc.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtprosize_KeyDown);
            // 
            // lblRate
            // 
            this.lblRate.AutoSize = true;
            this.lblRate.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblRate.Location = new System.Drawing.Point(610, 168);
            this.lblRate.Name = "lblRate";
            this.lblRate.Size = new System.Drawing.Size(120, 16);
            this.lblRate.TabIndex = 113;
            this.lblRate.Text = "RATE *";
            // 
            // txtRate
            // 
            this.txtRate.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtRate.Location = new System.Drawing.Point(740, 164);
            this.txtRate.MaxLength = 100;
            this.txtRate.Name = "txtRate";
            this.txtRate.Size = new System.Drawing.Size(160, 24);
            this.txtRate.TabIndex = 13;
            this.txtRate.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtprosize_KeyDown);
            this.txtRate.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtNumber_KeyPress);
            // 
            // lblRates
            // 
            this.lblRates.AutoSize = true;
            this.lblRates.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblRates.Location = new System.Drawing.Point(920, 16);
            this.lblRates.Name = "lblRates";
            this.lblRates.Size = new System.Drawing.Size(200, 16);
            this.lblRates.TabIndex = 150;
            this.lblRates.Text = "OTHER UNITS AND RATES";
            // 
            // dgvRate
            // 
            this.dgvRate.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvRate.BackgroundColor = System.Drawing.Color.White;
            this.dgvRate.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvRate.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colRateUnit,
            this.colRateDesc,
            this.colRateValue});
            this.dgvRate.Location = new System.Drawing.Point(920, 38);
            this.dgvRate.Name = "dgvRate";
            this.dgvRate.Size = new System.Drawing.Size(390, 170);
            this.dgvRate.TabIndex = 14;
            // 
            // colRateUnit
            // 
            this.colRateUnit.HeaderText = "UNIT (ML / QTY)";
            this.colRateUnit.Name = "RateUnit";
            // 
            // colRateDesc
            // 
            this.colRateDesc.HeaderText = "UOM DESC";
            this.colRateDesc.Name = "RateDesc";
            // 
            // colRateValue
            // 
            this.colRateValue.HeaderText = "RATE";
            this.colRateValue.Name = "RateValue";
            // 
            // btnadd
            // 
            this.btnadd.BackColor = System.Drawing.Color.Teal;
            this.btnadd.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnadd.Font = new System.Drawing.Font("Microsoft Sans Serif", 12.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnadd.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.btnadd.Location = new System.Drawing.Point(300, 210);
            this.btnadd.Name = "btnadd";
            this.btnadd.Size = new System.Drawing.Size(116, 35);
            this.btnadd.TabIndex = 15;
            this.btnadd.Text = "SAVE";
            this.btnadd.UseVisualStyleBackColor = false;
            this.btnadd.Click += new System.EventHandler(this.btnadd_Click);
            // 
            // button1
            // 
            this.button1.BackColor = System.Drawing.Color.Teal;
            this.button1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button1.Font = new System.Drawing.Font("Microsoft Sans Serif", 12.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button1.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.button1.Location = new System.Drawing.Point(440, 210);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(105, 35);
            this.button1.TabIndex = 16;
            this.button1.Text = "CLEAR";
            this.button1.UseVisualStyleBackColor = false;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // btnBack
            // 
            this.btnBack.BackColor = System.Drawing.Color.Teal;
            this.btnBack.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnBack.Font = new System.Drawing.Font("Microsoft Sans Serif", 12.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnBack.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.btnBack.Location = new System.Drawing.Point(570, 210);
            this.btnBack.Name = "btnBack";
            this.btnBack.Size = new System.Drawing.Size(97, 35);
            this.btnBack.TabIndex = 17;
            this.btnBack.Text = "&BACK";
            this.btnBack.UseVisualStyleBackColor = false;
            this.btnBack.Click += new System.EventHandler(this.btnBack_Click);
            // 
            // lblSearch
            // 
            this.lblSearch.AutoSize = true;
            this.lblSearch.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSearch.ForeColor = System.Drawing.Color.DarkViolet;
            this.lblSearch.Location = new System.Drawing.Point(10, 268);
            this.lblSearch.Name = "lblSearch";
            this.lblSearch.Size = new System.Drawing.Size(140, 16);
            this.lblSearch.TabIndex = 151;
            this.lblSearch.Text = "SEARCH PRODUCT";
            // 
            // txtSearch
            // 
            this.txtSearch.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtSearch.Location = new System.Drawing.Point(140, 264);
            this.txtSearch.MaxLength = 200;
            this.txtSearch.Name = "txtSearch";
            this.txtSearch.Size = new System.Drawing.Size(300, 24);
            this.txtSearch.TabIndex = 18;
            this.txtSearch.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtSearch_KeyDown);
            // 
            // dataGridViewProduct
            // 
            this.dataGridViewProduct.AllowUserToAddRows = false;
            this.dataGridViewProduct.AllowUserToDeleteRows = false;
            this.dataGridViewProduct.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewProduct.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dataGridViewProduct.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewProduct.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colGoodscode,
            this.colSrNo,
            this.colItemCode,
            this.colItemName,
            this.colShortName,
            this.colBarcode,
            this.colCategory,
            this.colGroup,
            this.colUnit,
            this.colDesc,
            this.colRate,
            this.colGstRate,
            this.colCounter});
            this.dataGridViewProduct.Location = new System.Drawing.Point(20, 350);
            this.dataGridViewProduct.Name = "dataGridViewProduct";
            this.dataGridViewProduct.ReadOnly = true;
            this.dataGridViewProduct.Size = new System.Drawing.Size(1320, 330);
            this.dataGridViewProduct.TabIndex = 2;
            this.dataGridViewProduct.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridViewProduct_CellClick);
            this.dataGridViewProduct.MouseHover += new System.EventHandler(this.dataGridViewProduct_MouseHover);
            // 
            // colGoodscode
            // 
            this.colGoodscode.FillWeight = 50F;
            this.colGoodscode.HeaderText = "GoodsCode";
            this.colGoodscode.Name = "GoodsCode";
            this.colGoodscode.ReadOnly = true;
            this.colGoodscode.Visible = false;
            // 
            // colSrNo
            // 
            this.colSrNo.FillWeight = 30F;
            this.colSrNo.HeaderText = "SR.NO";
            this.colSrNo.Name = "SR.NO";
            this.colSrNo.ReadOnly = true;
            // 
            // colItemCode
            // 
            this.colItemCode.FillWeight = 50F;
            this.colItemCode.HeaderText = "ITEM CODE";
            this.colItemCode.Name = "ITEM CODE";
            this.colItemCode.ReadOnly = true;
            // 
            // colItemName
            // 
            this.colItemName.FillWeight = 150F;
            this.colItemName.HeaderText = "ITEM NAME";
            this.colItemName.Name = "ITEM NAME";
            this.colItemName.ReadOnly = true;
            // 
            // colShortName
            // 
            this.colShortName.FillWeight = 70F;
            this.colShortName.HeaderText = "SHORT NAME";
            this.colShortName.Name = "SHORT NAME";
            this.colShortName.ReadOnly = true;
            // 
            // colBarcode
            // 
            this.colBarcode.FillWeight = 70F;
            this.colBarcode.HeaderText = "BARCODE";
            this.colBarcode.Name = "BARCODE";
            this.colBarcode.ReadOnly = true;
            // 
            // colCategory
            // 
            this.colCategory.FillWeight = 70F;
            this.colCategory.HeaderText = "CATEGORY";
            this.colCategory.Name = "CATEGORY";
            this.colCategory.ReadOnly = true;
            // 
            // colGroup
            // 
            this.colGroup.FillWeight = 70F;
            this.colGroup.HeaderText = "GROUP";
            this.colGroup.Name = "GROUP";
            this.colGroup.ReadOnly = true;
            // 
            // colUnit
            // 
            this.colUnit.FillWeight = 40F;
            this.colUnit.HeaderText = "UNIT";
            this.colUnit.Name = "UNIT";
            this.colUnit.ReadOnly = true;
            // 
            // colDesc
            // 
            this.colDesc.FillWeight = 40F;
            this.colDesc.HeaderText = "DESC";
            this.colDesc.Name = "DESC";
            this.colDesc.ReadOnly = true;
            // 
            // colRate
            // 
            this.colRate.FillWeight = 50F;
            this.colRate.HeaderText = "RATE";
            this.colRate.Name = "RATE";
            this.colRate.ReadOnly = true;
            // 
            // colGstRate
            // 
            this.colGstRate.FillWeight = 40F;
            this.colGstRate.HeaderText = "GST %";
            this.colGstRate.Name = "GST %";
            this.colGstRate.ReadOnly = true;
            // 
            // colCounter
            // 
            this.colCounter.FillWeight = 50F;
            this.colCounter.HeaderText = "COUNTER";
            this.colCounter.Name = "COUNTER";
            this.colCounter.ReadOnly = true;
            // 
            // pnlFooter
            // 
            this.pnlFooter.Controls.Add(this.btnNext);
            this.pnlFooter.Controls.Add(this.btnPrevious);
            this.pnlFooter.Controls.Add(this.lblTotalRecords);
            this.pnlFooter.Controls.Add(this.btnLast);
            this.pnlFooter.Controls.Add(this.label2);
            this.pnlFooter.Controls.Add(this.btnFirst);
            this.pnlFooter.Location = new System.Drawing.Point(20, 686);
            this.pnlFooter.Name = "pnlFooter";
            this.pnlFooter.Size = new System.Drawing.Size(1320, 51);
            this.pnlFooter.TabIndex = 3;
            // 
            // btnFirst
            // 
            this.btnFirst.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(255)))));
            this.btnFirst.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnFirst.Font = new System.Drawing.Font("Microsoft Sans Serif", 7F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnFirst.Location = new System.Drawing.Point(700, 13);
            this.btnFirst.Name = "btnFirst";
            this.btnFirst.Size = new System.Drawing.Size(86, 23);
            this.btnFirst.TabIndex = 0;
            this.btnFirst.Text = "&FIRST";
            this.btnFirst.UseVisualStyleBackColor = false;
            this.btnFirst.Click += new System.EventHandler(this.btnFirst_Click);
            // 
            // btnPrevious
            // 
            this.btnPrevious.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(255)))));
            this.btnPrevious.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnPrevious.Font = new System.Drawing.Font("Microsoft Sans Serif", 7F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnPrevious.Location = new System.Drawing.Point(820, 13);
            this.btnPrevious.Name = "btnPrevious";
            this.btnPrevious.Size = new System.Drawing.Size(86, 23);
            this.btnPrevious.TabIndex = 1;
            this.btnPrevious.Text = "&PRE";
            this.btnPrevious.UseVisualStyleBackColor = false;
            this.btnPrevious.Click += new System.EventHandler(this.btnPrevious_Click);
            // 
            // btnNext
            // 
            this.btnNext.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(255)))));
            this.btnNext.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnNext.Font = new System.Drawing.Font("Microsoft Sans Serif", 7F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnNext.Location = new System.Drawing.Point(940, 13);
            this.btnNext.Name = "btnNext";
            this.btnNext.Size = new System.Drawing.Size(86, 23);
            this.btnNext.TabIndex = 2;
            this.btnNext.Text = "N&EXT";
            this.btnNext.UseVisualStyleBackColor = false;
            this.btnNext.Click += new System.EventHandler(this.btnNext_Click);
            // 
            // btnLast
            // 
            this.btnLast.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(255)))));
            this.btnLast.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnLast.Font = new System.Drawing.Font("Microsoft Sans Serif", 7F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnLast.Location = new System.Drawing.Point(1060, 13);
            this.btnLast.Name = "btnLast";
            this.btnLast.Size = new System.Drawing.Size(86, 23);
            this.btnLast.TabIndex = 3;
            this.btnLast.Text = "&LAST";
            this.btnLast.UseVisualStyleBackColor = false;
            this.btnLast.Click += new System.EventHandler(this.btnLast_Click);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(10, 17);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(104, 13);
            this.label2.TabIndex = 4;
            this.label2.Text = "TOTAL RECORDS :";
            // 
            // lblTotalRecords
            // 
            this.lblTotalRecords.AutoSize = true;
            this.lblTotalRecords.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTotalRecords.Location = new System.Drawing.Point(120, 17);
            this.lblTotalRecords.Name = "lblTotalRecords";
            this.lblTotalRecords.Size = new System.Drawing.Size(14, 13);
            this.lblTotalRecords.TabIndex = 5;
            this.lblTotalRecords.Text = "0";
            // 
            // Product
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1364, 749);
            this.Controls.Add(this.mainPanel);
            this.Name = "Product";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "PRODUCT MASTER";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.Product_Load);
            this.mainPanel.ResumeLayout(false);
            this.panelHeader.ResumeLayout(false);
            this.panelHeader.PerformLayout();
            this.pnlHeader.ResumeLayout(false);
            this.pnlHeader.PerformLayout();
            this.pnlFooter.ResumeLayout(false);
            this.pnlFooter.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvRate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewProduct)).EndInit();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.Panel mainPanel;
        private System.Windows.Forms.Panel panelHeader;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Panel pnlHeader;
        private System.Windows.Forms.Label lblItemCode;
        private System.Windows.Forms.TextBox txtItemCode;
        private System.Windows.Forms.Label lblItemName;
        private System.Windows.Forms.TextBox txtItemName;
        private System.Windows.Forms.Label lblShortName;
        private System.Windows.Forms.TextBox txtShortName;
        private System.Windows.Forms.Label lblBarcode;
        private System.Windows.Forms.TextBox txtBarcode;
        private System.Windows.Forms.Label lblHSN;
        private System.Windows.Forms.TextBox txtHSN;
        private System.Windows.Forms.Label lblCategory;
        private System.Windows.Forms.ComboBox cbCategory;
        private System.Windows.Forms.Label lblGroup;
        private System.Windows.Forms.ComboBox cbGroup;
        private System.Windows.Forms.Label lblCompany;
        private System.Windows.Forms.ComboBox cbCompany;
        private System.Windows.Forms.Label lblCounter;
        private System.Windows.Forms.ComboBox cbCounter;
        private System.Windows.Forms.Label lblGst;
        private System.Windows.Forms.ComboBox cbGst;
        private System.Windows.Forms.Label lblStock;
        private System.Windows.Forms.TextBox txtStock;
        private System.Windows.Forms.Label lblUnitName;
        private System.Windows.Forms.TextBox txtUnitName;
        private System.Windows.Forms.Label lblUomDesc;
        private System.Windows.Forms.TextBox txtUomDesc;
        private System.Windows.Forms.Label lblRate;
        private System.Windows.Forms.TextBox txtRate;
        private System.Windows.Forms.Label lblRates;
        private System.Windows.Forms.DataGridView dgvRate;
        private System.Windows.Forms.DataGridViewTextBoxColumn colRateUnit;
        private System.Windows.Forms.DataGridViewTextBoxColumn colRateDesc;
        private System.Windows.Forms.DataGridViewTextBoxColumn colRateValue;
        private System.Windows.Forms.Button btnadd;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Button btnBack;
        private System.Windows.Forms.Label lblSearch;
        private System.Windows.Forms.TextBox txtSearch;
        private System.Windows.Forms.DataGridView dataGridViewProduct;
        private System.Windows.Forms.DataGridViewTextBoxColumn colGoodscode;
        private System.Windows.Forms.DataGridViewTextBoxColumn colSrNo;
        private System.Windows.Forms.DataGridViewTextBoxColumn colItemCode;
        private System.Windows.Forms.DataGridViewTextBoxColumn colItemName;
        private System.Windows.Forms.DataGridViewTextBoxColumn colShortName;
        private System.Windows.Forms.DataGridViewTextBoxColumn colBarcode;
        private System.Windows.Forms.DataGridViewTextBoxColumn colCategory;
        private System.Windows.Forms.DataGridViewTextBoxColumn colGroup;
        private System.Windows.Forms.DataGridViewTextBoxColumn colUnit;
        private System.Windows.Forms.DataGridViewTextBoxColumn colDesc;
        private System.Windows.Forms.DataGridViewTextBoxColumn colRate;
        private System.Windows.Forms.DataGridViewTextBoxColumn colGstRate;
        private System.Windows.Forms.DataGridViewTextBoxColumn colCounter;
        private System.Windows.Forms.Panel pnlFooter;
        private System.Windows.Forms.Button btnFirst;
        private System.Windows.Forms.Button btnPrevious;
        private System.Windows.Forms.Button btnNext;
        private System.Windows.Forms.Button btnLast;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label lblTotalRecords;
    }
}
