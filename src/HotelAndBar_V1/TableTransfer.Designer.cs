namespace HotelAndBar_V1
{
    partial class TableTransfer
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TableTransfer));
            this.pnlMaintainPsize = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.btnTransBack = new System.Windows.Forms.Button();
            this.ddltable = new System.Windows.Forms.ComboBox();
            this.lbltblno = new System.Windows.Forms.Label();
            this.btnTransfer = new System.Windows.Forms.Button();
            this.txtOldTable = new System.Windows.Forms.TextBox();
            this.label18 = new System.Windows.Forms.Label();
            this.pnlMaintainPsize.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlMaintainPsize
            // 
            this.pnlMaintainPsize.BackColor = System.Drawing.SystemColors.Control;
            this.pnlMaintainPsize.Controls.Add(this.label1);
            this.pnlMaintainPsize.Controls.Add(this.btnTransBack);
            this.pnlMaintainPsize.Controls.Add(this.ddltable);
            this.pnlMaintainPsize.Controls.Add(this.lbltblno);
            this.pnlMaintainPsize.Controls.Add(this.btnTransfer);
            this.pnlMaintainPsize.Controls.Add(this.txtOldTable);
            this.pnlMaintainPsize.Controls.Add(this.label18);
            this.pnlMaintainPsize.Location = new System.Drawing.Point(12, 3);
            this.pnlMaintainPsize.Name = "pnlMaintainPsize";
            this.pnlMaintainPsize.Size = new System.Drawing.Size(721, 504);
            this.pnlMaintainPsize.TabIndex = 139;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Font = new System.Drawing.Font("Arial", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(283, 23);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(228, 29);
            this.label1.TabIndex = 0;
            this.label1.Text = "TABLE TRANSFER";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btnTransBack
            // 
            this.btnTransBack.BackColor = System.Drawing.Color.Teal;
            this.btnTransBack.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnTransBack.Location = new System.Drawing.Point(397, 170);
            this.btnTransBack.Name = "btnTransBack";
            this.btnTransBack.Size = new System.Drawing.Size(85, 38);
            this.btnTransBack.TabIndex = 42;
            this.btnTransBack.Text = "Back";
            this.btnTransBack.UseVisualStyleBackColor = false;
            this.btnTransBack.Click += new System.EventHandler(this.btnTransBack_Click);
            // 
            // ddltable
            // 
            this.ddltable.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ddltable.FormattingEnabled = true;
            this.ddltable.Items.AddRange(new object[] {
            "--Select--"});
            this.ddltable.Location = new System.Drawing.Point(491, 113);
            this.ddltable.Name = "ddltable";
            this.ddltable.Size = new System.Drawing.Size(189, 21);
            this.ddltable.TabIndex = 41;
            // 
            // lbltblno
            // 
            this.lbltblno.AutoSize = true;
            this.lbltblno.BackColor = System.Drawing.Color.Transparent;
            this.lbltblno.Font = new System.Drawing.Font("Microsoft Sans Serif", 10f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbltblno.Location = new System.Drawing.Point(397, 114);
            this.lbltblno.Name = "lbltblno";
            this.lbltblno.Size = new System.Drawing.Size(85, 17);
            this.lbltblno.TabIndex = 40;
            this.lbltblno.Text = "TABLE NO";
            // 
            // btnTransfer
            // 
            this.btnTransfer.BackColor = System.Drawing.Color.Teal;
            this.btnTransfer.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnTransfer.Location = new System.Drawing.Point(272, 170);
            this.btnTransfer.Name = "btnTransfer";
            this.btnTransfer.Size = new System.Drawing.Size(85, 38);
            this.btnTransfer.TabIndex = 39;
            this.btnTransfer.Text = "Transfer";
            this.btnTransfer.UseVisualStyleBackColor = false;
            this.btnTransfer.Click += new System.EventHandler(this.btnTransfer_Click);
            // 
            // txtOldTable
            // 
            this.txtOldTable.Enabled = false;
            this.txtOldTable.Location = new System.Drawing.Point(156, 113);
            this.txtOldTable.Name = "txtOldTable";
            this.txtOldTable.Size = new System.Drawing.Size(177, 20);
            this.txtOldTable.TabIndex = 38;
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label18.Location = new System.Drawing.Point(40, 114);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(110, 18);
            this.label18.TabIndex = 37;
            this.label18.Text = "Current Table";
            // 
            // TableTransfer
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(736, 514);
            this.Controls.Add(this.pnlMaintainPsize);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "TableTransfer";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.WindowsDefaultBounds;
            this.Text = "TABLE TRANSFER";
            this.TopMost = true;
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.TableDetails_Load);
            this.pnlMaintainPsize.ResumeLayout(false);
            this.pnlMaintainPsize.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Panel pnlMaintainPsize;
        private System.Windows.Forms.Button btnTransBack;
        private System.Windows.Forms.ComboBox ddltable;
        private System.Windows.Forms.Label lbltblno;
        private System.Windows.Forms.Button btnTransfer;
        private System.Windows.Forms.Label label18;
        public System.Windows.Forms.TextBox txtOldTable;
    }
}
