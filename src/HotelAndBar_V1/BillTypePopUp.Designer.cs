namespace HotelAndBar_V1
{
    partial class BillTypePopUp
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
            this.cbBillType = new System.Windows.Forms.ComboBox();
            this.label15 = new System.Windows.Forms.Label();
            this.btnPopUp = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // cbBillType
            // 
            this.cbBillType.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cbBillType.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cbBillType.BackColor = System.Drawing.Color.White;
            this.cbBillType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbBillType.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbBillType.FormattingEnabled = true;
            this.cbBillType.Location = new System.Drawing.Point(146, 16);
            this.cbBillType.Name = "cbBillType";
            this.cbBillType.Size = new System.Drawing.Size(218, 33);
            this.cbBillType.TabIndex = 202;
            this.cbBillType.SelectedIndexChanged += new System.EventHandler(this.cbBillType_SelectedIndexChanged);
            this.cbBillType.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cbResone_KeyDown);
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Font = new System.Drawing.Font("Microsoft Sans Serif", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label15.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.label15.Location = new System.Drawing.Point(6, 19);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(140, 29);
            this.label15.TabIndex = 178;
            this.label15.Text = "BILL TYPE";
            // 
            // btnPopUp
            // 
            this.btnPopUp.BackColor = System.Drawing.Color.Teal;
            this.btnPopUp.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnPopUp.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnPopUp.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.btnPopUp.Location = new System.Drawing.Point(374, 19);
            this.btnPopUp.Name = "btnPopUp";
            this.btnPopUp.Size = new System.Drawing.Size(33, 26);
            this.btnPopUp.TabIndex = 203;
            this.btnPopUp.Text = "+";
            this.btnPopUp.UseVisualStyleBackColor = false;
            this.btnPopUp.Click += new System.EventHandler(this.btnPopUp_Click);
            // 
            // BillTypePopUp
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.PaleGoldenrod;
            this.ClientSize = new System.Drawing.Size(415, 63);
            this.Controls.Add(this.btnPopUp);
            this.Controls.Add(this.cbBillType);
            this.Controls.Add(this.label15);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "BillTypePopUp";
            this.Text = "WaiterPopUp";
            this.Load += new System.EventHandler(this.WaiterPopUp_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.ComboBox cbBillType;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Button btnPopUp;
    }
}
