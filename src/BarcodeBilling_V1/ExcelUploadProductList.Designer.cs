namespace BarcodeBilling_V1
{
    partial class ExcelUploadProductList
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
            this.itemsDataGridView = new System.Windows.Forms.DataGridView();
            this.InsertRecord = new System.Windows.Forms.Button();
            this.ofdSelect = new System.Windows.Forms.OpenFileDialog();
            this.folderBrowserDialog1 = new System.Windows.Forms.FolderBrowserDialog();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.btnSelect = new System.Windows.Forms.Button();
            this.dgvExcelHeader = new System.Windows.Forms.DataGridView();
            this.btnClear = new System.Windows.Forms.Button();
            this.dgvCheckDuplicateInExelGrid = new System.Windows.Forms.DataGridView();
            this.dgvCheckDuplicateInProductDtls = new System.Windows.Forms.DataGridView();
            this.btnCheckDuplicateInExelGrid = new System.Windows.Forms.Button();
            this.btnCheckDuplicateInProductDtls = new System.Windows.Forms.Button();
            this.panel2 = new System.Windows.Forms.Panel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnDownloadSample = new System.Windows.Forms.Button();
            this.cbUpload = new System.Windows.Forms.ComboBox();
            ((System.ComponentModel.ISupportInitialize)(this.itemsDataGridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvExcelHeader)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvCheckDuplicateInExelGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvCheckDuplicateInProductDtls)).BeginInit();
            this.panel2.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // itemsDataGridView
            // 
            this.itemsDataGridView.AllowUserToAddRows = false;
            this.itemsDataGridView.AllowUserToDeleteRows = false;
            this.itemsDataGridView.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.itemsDataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.itemsDataGridView.Location = new System.Drawing.Point(72, 120);
            this.itemsDataGridView.Name = "itemsDataGridView";
            this.itemsDataGridView.ReadOnly = true;
            this.itemsDataGridView.Size = new System.Drawing.Size(1226, 138);
            this.itemsDataGridView.TabIndex = 5;
            this.itemsDataGridView.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.itemsDataGridView_CellClick);
            // 
            // InsertRecord
            // 
            this.InsertRecord.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.InsertRecord.ForeColor = System.Drawing.SystemColors.Highlight;
            this.InsertRecord.Location = new System.Drawing.Point(502, 9);
            this.InsertRecord.Name = "InsertRecord";
            this.InsertRecord.Size = new System.Drawing.Size(237, 42);
            this.InsertRecord.TabIndex = 2;
            this.InsertRecord.Text = "&Upload Excel File";
            this.InsertRecord.UseVisualStyleBackColor = true;
            this.InsertRecord.Visible = false;
            this.InsertRecord.Click += new System.EventHandler(this.InsertRecord_Click);
            // 
            // ofdSelect
            // 
            this.ofdSelect.FileName = "openFileDialog1";
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.FileName = "openFileDialog1";
            // 
            // btnSelect
            // 
            this.btnSelect.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSelect.ForeColor = System.Drawing.SystemColors.Highlight;
            this.btnSelect.Location = new System.Drawing.Point(254, 9);
            this.btnSelect.Name = "btnSelect";
            this.btnSelect.Size = new System.Drawing.Size(237, 42);
            this.btnSelect.TabIndex = 1;
            this.btnSelect.Text = "&Select Excel File";
            this.btnSelect.UseVisualStyleBackColor = true;
            this.btnSelect.Click += new System.EventHandler(this.btnSelect_Click);
            // 
            // dgvExcelHeader
            // 
            this.dgvExcelHeader.AllowUserToAddRows = false;
            this.dgvExcelHeader.AllowUserToDeleteRows = false;
            this.dgvExcelHeader.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvExcelHeader.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvExcelHeader.Location = new System.Drawing.Point(72, 57);
            this.dgvExcelHeader.Name = "dgvExcelHeader";
            this.dgvExcelHeader.ReadOnly = true;
            this.dgvExcelHeader.Size = new System.Drawing.Size(1226, 59);
            this.dgvExcelHeader.TabIndex = 4;
            this.dgvExcelHeader.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvExcelHeader_CellClick);
            // 
            // btnClear
            // 
            this.btnClear.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnClear.ForeColor = System.Drawing.SystemColors.Highlight;
            this.btnClear.Location = new System.Drawing.Point(755, 9);
            this.btnClear.Name = "btnClear";
            this.btnClear.Size = new System.Drawing.Size(156, 42);
            this.btnClear.TabIndex = 3;
            this.btnClear.Text = "&Clear";
            this.btnClear.UseVisualStyleBackColor = true;
            this.btnClear.Click += new System.EventHandler(this.btnClear_Click);
            // 
            // dgvCheckDuplicateInExelGrid
            // 
            this.dgvCheckDuplicateInExelGrid.AllowUserToAddRows = false;
            this.dgvCheckDuplicateInExelGrid.AllowUserToDeleteRows = false;
            this.dgvCheckDuplicateInExelGrid.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvCheckDuplicateInExelGrid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvCheckDuplicateInExelGrid.Location = new System.Drawing.Point(4, 55);
            this.dgvCheckDuplicateInExelGrid.Name = "dgvCheckDuplicateInExelGrid";
            this.dgvCheckDuplicateInExelGrid.ReadOnly = true;
            this.dgvCheckDuplicateInExelGrid.Size = new System.Drawing.Size(1226, 125);
            this.dgvCheckDuplicateInExelGrid.TabIndex = 6;
            // 
            // dgvCheckDuplicateInProductDtls
            // 
            this.dgvCheckDuplicateInProductDtls.AllowUserToAddRows = false;
            this.dgvCheckDuplicateInProductDtls.AllowUserToDeleteRows = false;
            this.dgvCheckDuplicateInProductDtls.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvCheckDuplicateInProductDtls.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvCheckDuplicateInProductDtls.Location = new System.Drawing.Point(3, 57);
            this.dgvCheckDuplicateInProductDtls.Name = "dgvCheckDuplicateInProductDtls";
            this.dgvCheckDuplicateInProductDtls.ReadOnly = true;
            this.dgvCheckDuplicateInProductDtls.Size = new System.Drawing.Size(1226, 108);
            this.dgvCheckDuplicateInProductDtls.TabIndex = 7;
            // 
            // btnCheckDuplicateInExelGrid
            // 
            this.btnCheckDuplicateInExelGrid.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCheckDuplicateInExelGrid.ForeColor = System.Drawing.SystemColors.Highlight;
            this.btnCheckDuplicateInExelGrid.Location = new System.Drawing.Point(4, 13);
            this.btnCheckDuplicateInExelGrid.Name = "btnCheckDuplicateInExelGrid";
            this.btnCheckDuplicateInExelGrid.Size = new System.Drawing.Size(364, 42);
            this.btnCheckDuplicateInExelGrid.TabIndex = 8;
            this.btnCheckDuplicateInExelGrid.Text = "Check Duplicate in excel";
            this.btnCheckDuplicateInExelGrid.UseVisualStyleBackColor = true;
            this.btnCheckDuplicateInExelGrid.Click += new System.EventHandler(this.btnCheckDuplicateInExelGrid_Click);
            this.btnCheckDuplicateInExelGrid.MouseHover += new System.EventHandler(this.btnCheckDuplicateInExelGrid_MouseHover);
            // 
            // btnCheckDuplicateInProductDtls
            // 
            this.btnCheckDuplicateInProductDtls.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCheckDuplicateInProductDtls.ForeColor = System.Drawing.SystemColors.Highlight;
            this.btnCheckDuplicateInProductDtls.Location = new System.Drawing.Point(3, 14);
            this.btnCheckDuplicateInProductDtls.Name = "btnCheckDuplicateInProductDtls";
            this.btnCheckDuplicateInProductDtls.Size = new System.Drawing.Size(364, 42);
            this.btnCheckDuplicateInProductDtls.TabIndex = 9;
            this.btnCheckDuplicateInProductDtls.Text = "Check Duplicate in Prodcut List";
            this.btnCheckDuplicateInProductDtls.UseVisualStyleBackColor = true;
            this.btnCheckDuplicateInProductDtls.Click += new System.EventHandler(this.btnCheckDuplicateInProductDtls_Click);
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.btnCheckDuplicateInProductDtls);
            this.panel2.Controls.Add(this.dgvCheckDuplicateInProductDtls);
            this.panel2.Location = new System.Drawing.Point(72, 450);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(1261, 173);
            this.panel2.TabIndex = 10;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.btnCheckDuplicateInExelGrid);
            this.panel1.Controls.Add(this.dgvCheckDuplicateInExelGrid);
            this.panel1.Location = new System.Drawing.Point(72, 260);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(1261, 188);
            this.panel1.TabIndex = 11;
            // 
            // btnDownloadSample
            // 
            this.btnDownloadSample.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnDownloadSample.ForeColor = System.Drawing.SystemColors.Highlight;
            this.btnDownloadSample.Location = new System.Drawing.Point(926, 9);
            this.btnDownloadSample.Name = "btnDownloadSample";
            this.btnDownloadSample.Size = new System.Drawing.Size(229, 42);
            this.btnDownloadSample.TabIndex = 12;
            this.btnDownloadSample.Text = "&Download Sample";
            this.btnDownloadSample.UseVisualStyleBackColor = true;
            this.btnDownloadSample.Click += new System.EventHandler(this.btnDownloadSample_Click);
            // 
            // cbUpload
            // 
            this.cbUpload.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbUpload.Font = new System.Drawing.Font("Microsoft Sans Serif", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbUpload.Items.AddRange(new object[] {
            "UPLOAD PRODUCT",
            "UPLOAD RATE"});
            this.cbUpload.Location = new System.Drawing.Point(36, 12);
            this.cbUpload.Name = "cbUpload";
            this.cbUpload.Size = new System.Drawing.Size(199, 28);
            this.cbUpload.TabIndex = 13;
            this.cbUpload.SelectedIndexChanged += new System.EventHandler(this.cbUpload_SelectedIndexChanged);
            // 
            // ExcelUploadProductList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Teal;
            this.ClientSize = new System.Drawing.Size(1370, 749);
            this.Controls.Add(this.cbUpload);
            this.Controls.Add(this.btnDownloadSample);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.btnClear);
            this.Controls.Add(this.dgvExcelHeader);
            this.Controls.Add(this.btnSelect);
            this.Controls.Add(this.InsertRecord);
            this.Controls.Add(this.itemsDataGridView);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ExcelUploadProductList";
            this.ShowIcon = false;
            this.Text = "UPLOAD PRODUCT LIST";
            this.Load += new System.EventHandler(this.Form1_Load);
            ((System.ComponentModel.ISupportInitialize)(this.itemsDataGridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvExcelHeader)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvCheckDuplicateInExelGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvCheckDuplicateInProductDtls)).EndInit();
            this.panel2.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.DataGridView itemsDataGridView;
        private System.Windows.Forms.Button InsertRecord;
        private System.Windows.Forms.OpenFileDialog ofdSelect;
        private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog1;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private System.Windows.Forms.Button btnSelect;
        private System.Windows.Forms.DataGridView dgvExcelHeader;
        private System.Windows.Forms.Button btnClear;
        private System.Windows.Forms.DataGridView dgvCheckDuplicateInExelGrid;
        private System.Windows.Forms.DataGridView dgvCheckDuplicateInProductDtls;
        private System.Windows.Forms.Button btnCheckDuplicateInExelGrid;
        private System.Windows.Forms.Button btnCheckDuplicateInProductDtls;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button btnDownloadSample;
        private System.Windows.Forms.ComboBox cbUpload;
    }
}
