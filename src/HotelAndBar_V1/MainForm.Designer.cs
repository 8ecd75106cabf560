namespace HotelAndBar_V1
{
    partial class MainForm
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
            this.panelFooterMain = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.imgLogo = new System.Windows.Forms.PictureBox();
            this.lblCopyright = new System.Windows.Forms.Label();
            this.backgroundWorker1 = new System.ComponentModel.BackgroundWorker();
            this.panelFooterMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.imgLogo)).BeginInit();
            this.SuspendLayout();
            // 
            // panelFooterMain
            // 
            this.panelFooterMain.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(31)))), ((int)(((byte)(41)))), ((int)(((byte)(55)))));
            this.panelFooterMain.Controls.Add(this.label1);
            this.panelFooterMain.Controls.Add(this.label6);
            this.panelFooterMain.Controls.Add(this.label7);
            this.panelFooterMain.Controls.Add(this.imgLogo);
            this.panelFooterMain.Controls.Add(this.lblCopyright);
            this.panelFooterMain.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelFooterMain.Location = new System.Drawing.Point(0, 703);
            this.panelFooterMain.Name = "panelFooterMain";
            this.panelFooterMain.Size = new System.Drawing.Size(1362, 38);
            this.panelFooterMain.TabIndex = 14;
            this.panelFooterMain.MouseLeave += new System.EventHandler(this.panelFooterMain_MouseLeave);
            this.panelFooterMain.MouseHover += new System.EventHandler(this.panelFooterMain_MouseHover);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.label1.Location = new System.Drawing.Point(60, 20);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(356, 13);
            this.label1.TabIndex = 10;
            this.label1.Text = "tableflow-support.example | Support: 0000000000";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label6.Location = new System.Drawing.Point(439, 19);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(805, 15);
            this.label6.TabIndex = 9;
            this.label6.Text = "F7-Cancel Bill      F8-Transfer Table       F9-Check KOT       F10-KOT With Print       F11-KOT Without Print    F12-KOT Report   ";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label7.Location = new System.Drawing.Point(438, 2);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(767, 15);
            this.label7.TabIndex = 8;
            this.label7.Text = "F1-Help            F2-Cancel KOT           F3-Product Details          F4-Bill Generation            F5-Bill Print           F6-Bill Save";
            this.label7.MouseHover += new System.EventHandler(this.label7_MouseHover);
            // 
            // imgLogo
            // 
            this.imgLogo.BackColor = System.Drawing.Color.Transparent;
            this.imgLogo.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.imgLogo.Image = global::HotelAndBar_V1.Properties.Resources.MW_icon;
            this.imgLogo.Location = new System.Drawing.Point(0, 2);
            this.imgLogo.Name = "imgLogo";
            this.imgLogo.Size = new System.Drawing.Size(43, 33);
            this.imgLogo.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.imgLogo.TabIndex = 3;
            this.imgLogo.TabStop = false;
            // 
            // lblCopyright
            // 
            this.lblCopyright.AutoSize = true;
            this.lblCopyright.BackColor = System.Drawing.Color.Transparent;
            this.lblCopyright.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCopyright.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.lblCopyright.Location = new System.Drawing.Point(59, 4);
            this.lblCopyright.Name = "lblCopyright";
            this.lblCopyright.Size = new System.Drawing.Size(345, 13);
            this.lblCopyright.TabIndex = 2;
            this.lblCopyright.Text = "TableFlow - A DalleLin Cloud product";
            // 
            // backgroundWorker1
            // 
            this.backgroundWorker1.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorker1_DoWork);
            // 
            // MainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = global::HotelAndBar_V1.Properties.Resources.new_back___Copy;
            this.ClientSize = new System.Drawing.Size(1362, 741);
            this.Controls.Add(this.panelFooterMain);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.IsMdiContainer = true;
            this.Name = "MainForm";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MainForm_FormClosing);
            this.Load += new System.EventHandler(this.MainForm_Load);
            this.panelFooterMain.ResumeLayout(false);
            this.panelFooterMain.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.imgLogo)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.ToolStripMenuItem purchaseReportToolStripMenuItem;
        private System.Windows.Forms.Panel panelFooterMain;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.PictureBox imgLogo;
        private System.Windows.Forms.Label lblCopyright;
        private System.ComponentModel.BackgroundWorker backgroundWorker1;
    }
}
