namespace BarcodeBilling_V1
{
    partial class SMSConfig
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
            this.mainPanel = new System.Windows.Forms.Panel();
            this.panelItemControls = new System.Windows.Forms.Panel();
            this.pnlFooter = new System.Windows.Forms.Panel();
            this.pnlHeader = new System.Windows.Forms.Panel();
            this.pnlSmsApi = new System.Windows.Forms.Panel();
            this.txtSenderId = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.txtApiKey = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.label19 = new System.Windows.Forms.Label();
            this.lblEntityId = new System.Windows.Forms.Label();
            this.txtEntityId = new System.Windows.Forms.TextBox();
            this.lblTemplateId = new System.Windows.Forms.Label();
            this.txtTemplateId = new System.Windows.Forms.TextBox();
            this.label11 = new System.Windows.Forms.Label();
            this.lblFormName = new System.Windows.Forms.Label();
            this.txtSmsTime = new System.Windows.Forms.TextBox();
            this.comFormName = new System.Windows.Forms.ComboBox();
            this.cbSmsInterval = new System.Windows.Forms.ComboBox();
            this.btnTestSms = new System.Windows.Forms.Button();
            this.label7 = new System.Windows.Forms.Label();
            this.txtSendOnSelfContact = new System.Windows.Forms.TextBox();
            this.chbOnCustomer = new System.Windows.Forms.CheckBox();
            this.label4 = new System.Windows.Forms.Label();
            this.chbSendOnSelfCont = new System.Windows.Forms.CheckBox();
            this.txtRespect = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.lblBillNoed = new System.Windows.Forms.Label();
            this.lblRespected = new System.Windows.Forms.Label();
            this.lblBeforeBillNoed = new System.Windows.Forms.Label();
            this.lblNamed = new System.Windows.Forms.Label();
            this.label29 = new System.Windows.Forms.Label();
            this.lblName = new System.Windows.Forms.Label();
            this.lblBillNo = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.txtBeforeBillNo = new System.Windows.Forms.TextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.label28 = new System.Windows.Forms.Label();
            this.lblBeforetotalBillAmted = new System.Windows.Forms.Label();
            this.label24 = new System.Windows.Forms.Label();
            this.txtBeforeBillAmt = new System.Windows.Forms.TextBox();
            this.lblTotalBilled = new System.Windows.Forms.Label();
            this.lblTotalBill = new System.Windows.Forms.Label();
            this.btnClear = new System.Windows.Forms.Button();
            this.label14 = new System.Windows.Forms.Label();
            this.btnSubmit = new System.Windows.Forms.Button();
            this.lblBeforePaidAmted = new System.Windows.Forms.Label();
            this.comboService = new System.Windows.Forms.ComboBox();
            this.txtBeforePaidAmt = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.lblTotalPaided = new System.Windows.Forms.Label();
            this.lblMessage = new System.Windows.Forms.Label();
            this.lblTotalPaid = new System.Windows.Forms.Label();
            this.label27 = new System.Windows.Forms.Label();
            this.label18 = new System.Windows.Forms.Label();
            this.txtGreeting = new System.Windows.Forms.TextBox();
            this.lblGreetinged = new System.Windows.Forms.Label();
            this.lblBeforePendingAmted = new System.Windows.Forms.Label();
            this.txtBeforePendingAmt = new System.Windows.Forms.TextBox();
            this.label23 = new System.Windows.Forms.Label();
            this.lblTotalPendinged = new System.Windows.Forms.Label();
            this.lblTotalPending = new System.Windows.Forms.Label();
            this.dgvSms = new System.Windows.Forms.DataGridView();
            this.panelHeader = new System.Windows.Forms.Panel();
            this.lblHeader = new System.Windows.Forms.Label();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.mainPanel.SuspendLayout();
            this.panelItemControls.SuspendLayout();
            this.pnlHeader.SuspendLayout();
            this.pnlSmsApi.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvSms)).BeginInit();
            this.panelHeader.SuspendLayout();
            this.SuspendLayout();
            // 
            // mainPanel
            // 
            this.mainPanel.BackColor = System.Drawing.Color.White;
            this.mainPanel.Controls.Add(this.panelItemControls);
            this.mainPanel.Controls.Add(this.panelHeader);
            this.mainPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mainPanel.Location = new System.Drawing.Point(0, 0);
            this.mainPanel.Name = "mainPanel";
            this.mainPanel.Size = new System.Drawing.Size(1364, 661);
            this.mainPanel.TabIndex = 0;
            // 
            // panelItemControls
            // 
            this.panelItemControls.BackColor = System.Drawing.Color.WhiteSmoke;
            this.panelItemControls.Controls.Add(this.pnlFooter);
            this.panelItemControls.Controls.Add(this.pnlHeader);
            this.panelItemControls.Controls.Add(this.dgvSms);
            this.panelItemControls.Location = new System.Drawing.Point(10, 36);
            this.panelItemControls.Name = "panelItemControls";
            this.panelItemControls.Size = new System.Drawing.Size(1333, 683);
            this.panelItemControls.TabIndex = 0;
            // 
            // pnlFooter
            // 
            this.pnlFooter.Location = new System.Drawing.Point(20, 506);
            this.pnlFooter.Name = "pnlFooter";
            this.pnlFooter.Size = new System.Drawing.Size(71, 12);
            this.pnlFooter.TabIndex = 59;
            // 
            // pnlHeader
            // 
            this.pnlHeader.Controls.Add(this.pnlSmsApi);
            this.pnlHeader.Controls.Add(this.label11);
            this.pnlHeader.Controls.Add(this.lblFormName);
            this.pnlHeader.Controls.Add(this.txtSmsTime);
            this.pnlHeader.Controls.Add(this.comFormName);
            this.pnlHeader.Controls.Add(this.cbSmsInterval);
            this.pnlHeader.Controls.Add(this.label7);
            this.pnlHeader.Controls.Add(this.txtSendOnSelfContact);
            this.pnlHeader.Controls.Add(this.chbOnCustomer);
            this.pnlHeader.Controls.Add(this.label4);
            this.pnlHeader.Controls.Add(this.chbSendOnSelfCont);
            this.pnlHeader.Controls.Add(this.txtRespect);
            this.pnlHeader.Controls.Add(this.label5);
            this.pnlHeader.Controls.Add(this.lblBillNoed);
            this.pnlHeader.Controls.Add(this.lblRespected);
            this.pnlHeader.Controls.Add(this.lblBeforeBillNoed);
            this.pnlHeader.Controls.Add(this.lblNamed);
            this.pnlHeader.Controls.Add(this.label29);
            this.pnlHeader.Controls.Add(this.lblName);
            this.pnlHeader.Controls.Add(this.lblBillNo);
            this.pnlHeader.Controls.Add(this.label9);
            this.pnlHeader.Controls.Add(this.txtBeforeBillNo);
            this.pnlHeader.Controls.Add(this.label10);
            this.pnlHeader.Controls.Add(this.label28);
            this.pnlHeader.Controls.Add(this.lblBeforetotalBillAmted);
            this.pnlHeader.Controls.Add(this.label24);
            this.pnlHeader.Controls.Add(this.txtBeforeBillAmt);
            this.pnlHeader.Controls.Add(this.lblTotalBilled);
            this.pnlHeader.Controls.Add(this.lblTotalBill);
            this.pnlHeader.Controls.Add(this.btnClear);
            this.pnlHeader.Controls.Add(this.label14);
            this.pnlHeader.Controls.Add(this.btnSubmit);
            this.pnlHeader.Controls.Add(this.btnTestSms);
            this.pnlHeader.Controls.Add(this.lblBeforePaidAmted);
            this.pnlHeader.Controls.Add(this.comboService);
            this.pnlHeader.Controls.Add(this.txtBeforePaidAmt);
            this.pnlHeader.Controls.Add(this.label8);
            this.pnlHeader.Controls.Add(this.lblTotalPaided);
            this.pnlHeader.Controls.Add(this.lblMessage);
            this.pnlHeader.Controls.Add(this.lblTotalPaid);
            this.pnlHeader.Controls.Add(this.label27);
            this.pnlHeader.Controls.Add(this.label18);
            this.pnlHeader.Controls.Add(this.txtGreeting);
            this.pnlHeader.Controls.Add(this.lblGreetinged);
            this.pnlHeader.Controls.Add(this.lblBeforePendingAmted);
            this.pnlHeader.Controls.Add(this.txtBeforePendingAmt);
            this.pnlHeader.Controls.Add(this.label23);
            this.pnlHeader.Controls.Add(this.lblTotalPendinged);
            this.pnlHeader.Controls.Add(this.lblTotalPending);
            this.pnlHeader.Location = new System.Drawing.Point(6, 3);
            this.pnlHeader.Name = "pnlHeader";
            this.pnlHeader.Size = new System.Drawing.Size(972, 391);
            this.pnlHeader.TabIndex = 58;
            this.pnlHeader.Paint += new System.Windows.Forms.PaintEventHandler(this.pnlHeader_Paint);
            // 
            // pnlSmsApi
            // 
            this.pnlSmsApi.Controls.Add(this.txtTemplateId);
            this.pnlSmsApi.Controls.Add(this.lblTemplateId);
            this.pnlSmsApi.Controls.Add(this.txtEntityId);
            this.pnlSmsApi.Controls.Add(this.lblEntityId);
            this.pnlSmsApi.Controls.Add(this.txtSenderId);
            this.pnlSmsApi.Controls.Add(this.label2);
            this.pnlSmsApi.Controls.Add(this.txtApiKey);
            this.pnlSmsApi.Controls.Add(this.label3);
            this.pnlSmsApi.Controls.Add(this.label15);
            this.pnlSmsApi.Controls.Add(this.label19);
            this.pnlSmsApi.Location = new System.Drawing.Point(230, 3);
            this.pnlSmsApi.Name = "pnlSmsApi";
            this.pnlSmsApi.Size = new System.Drawing.Size(720, 55);
            this.pnlSmsApi.TabIndex = 60;
            // 
            // txtSenderId
            // 
            this.txtSenderId.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.txtSenderId.Location = new System.Drawing.Point(305, 3);
            this.txtSenderId.Name = "txtSenderId";
            this.txtSenderId.Size = new System.Drawing.Size(141, 20);
            this.txtSenderId.TabIndex = 3;
            // 
            // label2
            // 
            this.label2.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(3, 4);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(60, 17);
            this.label2.TabIndex = 2;
            this.label2.Text = "API KEY";
            // 
            // txtApiKey
            // 
            this.txtApiKey.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.txtApiKey.Location = new System.Drawing.Point(64, 3);
            this.txtApiKey.Name = "txtApiKey";
            this.txtApiKey.Size = new System.Drawing.Size(143, 20);
            this.txtApiKey.TabIndex = 2;
            // 
            // label3
            // 
            this.label3.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.Location = new System.Drawing.Point(222, 4);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(82, 17);
            this.label3.TabIndex = 4;
            this.label3.Text = "SENDER ID";
            // 
            // label15
            // 
            this.label15.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.label15.AutoSize = true;
            this.label15.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label15.ForeColor = System.Drawing.Color.Red;
            this.label15.Location = new System.Drawing.Point(211, 4);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(15, 20);
            this.label15.TabIndex = 41;
            this.label15.Text = "*";
            // 
            // label19
            // 
            this.label19.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.label19.AutoSize = true;
            this.label19.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label19.ForeColor = System.Drawing.Color.Red;
            this.label19.Location = new System.Drawing.Point(455, 5);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(15, 20);
            this.label19.TabIndex = 42;
            this.label19.Text = "*";
            // 
            // lblEntityId
            // 
            this.lblEntityId.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.lblEntityId.AutoSize = true;
            this.lblEntityId.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblEntityId.Location = new System.Drawing.Point(3, 30);
            this.lblEntityId.Name = "lblEntityId";
            this.lblEntityId.Size = new System.Drawing.Size(72, 17);
            this.lblEntityId.TabIndex = 43;
            this.lblEntityId.Text = "ENTITY ID";
            // 
            // txtEntityId
            // 
            this.txtEntityId.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.txtEntityId.Location = new System.Drawing.Point(80, 29);
            this.txtEntityId.Name = "txtEntityId";
            this.txtEntityId.Size = new System.Drawing.Size(180, 20);
            this.txtEntityId.TabIndex = 44;
            // 
            // lblTemplateId
            // 
            this.lblTemplateId.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.lblTemplateId.AutoSize = true;
            this.lblTemplateId.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTemplateId.Location = new System.Drawing.Point(280, 30);
            this.lblTemplateId.Name = "lblTemplateId";
            this.lblTemplateId.Size = new System.Drawing.Size(98, 17);
            this.lblTemplateId.TabIndex = 45;
            this.lblTemplateId.Text = "TEMPLATE ID";
            // 
            // txtTemplateId
            // 
            this.txtTemplateId.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.txtTemplateId.Location = new System.Drawing.Point(385, 29);
            this.txtTemplateId.Name = "txtTemplateId";
            this.txtTemplateId.Size = new System.Drawing.Size(180, 20);
            this.txtTemplateId.TabIndex = 46;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label11.Location = new System.Drawing.Point(598, 315);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(73, 17);
            this.label11.TabIndex = 57;
            this.label11.Text = "SMS TIME";
            // 
            // lblFormName
            // 
            this.lblFormName.AutoSize = true;
            this.lblFormName.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblFormName.Location = new System.Drawing.Point(5, 11);
            this.lblFormName.Name = "lblFormName";
            this.lblFormName.Size = new System.Drawing.Size(91, 17);
            this.lblFormName.TabIndex = 0;
            this.lblFormName.Text = "FORM NAME";
            // 
            // txtSmsTime
            // 
            this.txtSmsTime.Enabled = false;
            this.txtSmsTime.Location = new System.Drawing.Point(713, 315);
            this.txtSmsTime.MaxLength = 10;
            this.txtSmsTime.Name = "txtSmsTime";
            this.txtSmsTime.Size = new System.Drawing.Size(149, 20);
            this.txtSmsTime.TabIndex = 56;
            this.txtSmsTime.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtSmsTime_KeyPress);
            // 
            // comFormName
            // 
            this.comFormName.FormattingEnabled = true;
            this.comFormName.Items.AddRange(new object[] {
            "BILL",
            "BILL PAYMENT",
            "ESTIMATE"});
            this.comFormName.Location = new System.Drawing.Point(104, 9);
            this.comFormName.Name = "comFormName";
            this.comFormName.Size = new System.Drawing.Size(94, 21);
            this.comFormName.TabIndex = 1;
            this.comFormName.SelectedIndexChanged += new System.EventHandler(this.comFormName_SelectedIndexChanged);
            // 
            // cbSmsInterval
            // 
            this.cbSmsInterval.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbSmsInterval.FormattingEnabled = true;
            this.cbSmsInterval.Items.AddRange(new object[] {
            "--Select--",
            "HOURS",
            "3 TIMES A DAY",
            "DAY",
            "MONTH",
            "YEAR"});
            this.cbSmsInterval.Location = new System.Drawing.Point(711, 279);
            this.cbSmsInterval.Name = "cbSmsInterval";
            this.cbSmsInterval.Size = new System.Drawing.Size(182, 21);
            this.cbSmsInterval.TabIndex = 54;
            this.cbSmsInterval.SelectedIndexChanged += new System.EventHandler(this.cbSmsInterval_SelectedIndexChanged);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label7.Location = new System.Drawing.Point(594, 281);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(108, 17);
            this.label7.TabIndex = 55;
            this.label7.Text = "SMS INTERVAL";
            // 
            // txtSendOnSelfContact
            // 
            this.txtSendOnSelfContact.Location = new System.Drawing.Point(411, 279);
            this.txtSendOnSelfContact.MaxLength = 10;
            this.txtSendOnSelfContact.Name = "txtSendOnSelfContact";
            this.txtSendOnSelfContact.Size = new System.Drawing.Size(149, 20);
            this.txtSendOnSelfContact.TabIndex = 53;
            this.txtSendOnSelfContact.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtSendOnSelfContact_KeyPress);
            // 
            // chbOnCustomer
            // 
            this.chbOnCustomer.AutoSize = true;
            this.chbOnCustomer.Location = new System.Drawing.Point(243, 306);
            this.chbOnCustomer.Name = "chbOnCustomer";
            this.chbOnCustomer.Size = new System.Drawing.Size(193, 17);
            this.chbOnCustomer.TabIndex = 52;
            this.chbOnCustomer.Text = "SEND ON CUSTOMER CONTACT";
            this.chbOnCustomer.UseVisualStyleBackColor = true;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label4.Location = new System.Drawing.Point(123, 52);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(75, 17);
            this.label4.TabIndex = 6;
            this.label4.Text = "MESSAGE";
            // 
            // chbSendOnSelfCont
            // 
            this.chbSendOnSelfCont.AutoSize = true;
            this.chbSendOnSelfCont.Location = new System.Drawing.Point(243, 283);
            this.chbSendOnSelfCont.Name = "chbSendOnSelfCont";
            this.chbSendOnSelfCont.Size = new System.Drawing.Size(158, 17);
            this.chbSendOnSelfCont.TabIndex = 51;
            this.chbSendOnSelfCont.Text = "SEND ON SELF CONTACT";
            this.chbSendOnSelfCont.UseVisualStyleBackColor = true;
            this.chbSendOnSelfCont.CheckedChanged += new System.EventHandler(this.chbSendOnSelfCont_CheckedChanged);
            // 
            // txtRespect
            // 
            this.txtRespect.Location = new System.Drawing.Point(382, 54);
            this.txtRespect.Name = "txtRespect";
            this.txtRespect.Size = new System.Drawing.Size(165, 20);
            this.txtRespect.TabIndex = 6;
            this.txtRespect.TextChanged += new System.EventHandler(this.txtRespect_TextChanged);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(268, 77);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(54, 13);
            this.label5.TabIndex = 8;
            this.label5.Text = "(Ex. Dear)";
            // 
            // lblBillNoed
            // 
            this.lblBillNoed.AutoSize = true;
            this.lblBillNoed.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblBillNoed.Location = new System.Drawing.Point(564, 75);
            this.lblBillNoed.Name = "lblBillNoed";
            this.lblBillNoed.Size = new System.Drawing.Size(53, 15);
            this.lblBillNoed.TabIndex = 49;
            this.lblBillNoed.Text = "BILL NO";
            // 
            // lblRespected
            // 
            this.lblRespected.AutoSize = true;
            this.lblRespected.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblRespected.Location = new System.Drawing.Point(228, 54);
            this.lblRespected.Name = "lblRespected";
            this.lblRespected.Size = new System.Drawing.Size(63, 15);
            this.lblRespected.TabIndex = 9;
            this.lblRespected.Text = "RESPECT";
            // 
            // lblBeforeBillNoed
            // 
            this.lblBeforeBillNoed.AutoSize = true;
            this.lblBeforeBillNoed.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblBeforeBillNoed.Location = new System.Drawing.Point(228, 95);
            this.lblBeforeBillNoed.Name = "lblBeforeBillNoed";
            this.lblBeforeBillNoed.Size = new System.Drawing.Size(105, 15);
            this.lblBeforeBillNoed.TabIndex = 48;
            this.lblBeforeBillNoed.Text = "BEFORE BILL NO";
            // 
            // lblNamed
            // 
            this.lblNamed.AutoSize = true;
            this.lblNamed.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblNamed.Location = new System.Drawing.Point(564, 40);
            this.lblNamed.Name = "lblNamed";
            this.lblNamed.Size = new System.Drawing.Size(42, 15);
            this.lblNamed.TabIndex = 10;
            this.lblNamed.Text = "NAME";
            // 
            // label29
            // 
            this.label29.AutoSize = true;
            this.label29.Location = new System.Drawing.Point(553, 96);
            this.label29.Name = "label29";
            this.label29.Size = new System.Drawing.Size(13, 13);
            this.label29.TabIndex = 47;
            this.label29.Text = "+";
            // 
            // lblName
            // 
            this.lblName.AutoSize = true;
            this.lblName.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblName.Location = new System.Drawing.Point(564, 56);
            this.lblName.Name = "lblName";
            this.lblName.Size = new System.Drawing.Size(35, 17);
            this.lblName.TabIndex = 11;
            this.lblName.Text = "ABC";
            // 
            // lblBillNo
            // 
            this.lblBillNo.AutoSize = true;
            this.lblBillNo.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblBillNo.Location = new System.Drawing.Point(563, 94);
            this.lblBillNo.Name = "lblBillNo";
            this.lblBillNo.Size = new System.Drawing.Size(54, 17);
            this.lblBillNo.TabIndex = 46;
            this.lblBillNo.Text = "A00-01";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(553, 58);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(13, 13);
            this.label9.TabIndex = 12;
            this.label9.Text = "+";
            // 
            // txtBeforeBillNo
            // 
            this.txtBeforeBillNo.Location = new System.Drawing.Point(382, 93);
            this.txtBeforeBillNo.Name = "txtBeforeBillNo";
            this.txtBeforeBillNo.Size = new System.Drawing.Size(165, 20);
            this.txtBeforeBillNo.TabIndex = 7;
            this.txtBeforeBillNo.TextChanged += new System.EventHandler(this.txtBeforeBillNo_TextChanged);
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(589, 58);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(13, 13);
            this.label10.TabIndex = 13;
            this.label10.Text = "+";
            // 
            // label28
            // 
            this.label28.AutoSize = true;
            this.label28.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label28.ForeColor = System.Drawing.Color.Red;
            this.label28.Location = new System.Drawing.Point(204, 12);
            this.label28.Name = "label28";
            this.label28.Size = new System.Drawing.Size(15, 20);
            this.label28.TabIndex = 44;
            this.label28.Text = "*";
            // 
            // lblBeforetotalBillAmted
            // 
            this.lblBeforetotalBillAmted.AutoSize = true;
            this.lblBeforetotalBillAmted.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblBeforetotalBillAmted.Location = new System.Drawing.Point(227, 132);
            this.lblBeforetotalBillAmted.Name = "lblBeforetotalBillAmted";
            this.lblBeforetotalBillAmted.Size = new System.Drawing.Size(152, 15);
            this.lblBeforetotalBillAmted.TabIndex = 14;
            this.lblBeforetotalBillAmted.Text = "BEFORE TOTAL BILL AMT";
            // 
            // label24
            // 
            this.label24.AutoSize = true;
            this.label24.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label24.ForeColor = System.Drawing.Color.Red;
            this.label24.Location = new System.Drawing.Point(955, 12);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(15, 20);
            this.label24.TabIndex = 43;
            this.label24.Text = "*";
            // 
            // txtBeforeBillAmt
            // 
            this.txtBeforeBillAmt.Location = new System.Drawing.Point(382, 130);
            this.txtBeforeBillAmt.Name = "txtBeforeBillAmt";
            this.txtBeforeBillAmt.Size = new System.Drawing.Size(165, 20);
            this.txtBeforeBillAmt.TabIndex = 8;
            this.txtBeforeBillAmt.TextChanged += new System.EventHandler(this.txtBeforeBillAmt_TextChanged);
            // 
            // lblTotalBilled
            // 
            this.lblTotalBilled.AutoSize = true;
            this.lblTotalBilled.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTotalBilled.Location = new System.Drawing.Point(563, 113);
            this.lblTotalBilled.Name = "lblTotalBilled";
            this.lblTotalBilled.Size = new System.Drawing.Size(72, 15);
            this.lblTotalBilled.TabIndex = 16;
            this.lblTotalBilled.Text = "TOTAL BILL";
            // 
            // lblTotalBill
            // 
            this.lblTotalBill.AutoSize = true;
            this.lblTotalBill.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTotalBill.Location = new System.Drawing.Point(562, 131);
            this.lblTotalBill.Name = "lblTotalBill";
            this.lblTotalBill.Size = new System.Drawing.Size(60, 17);
            this.lblTotalBill.TabIndex = 17;
            this.lblTotalBill.Text = "1000.00";
            // 
            // btnClear
            // 
            this.btnClear.BackColor = System.Drawing.Color.Teal;
            this.btnClear.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnClear.Location = new System.Drawing.Point(474, 354);
            this.btnClear.Name = "btnClear";
            this.btnClear.Size = new System.Drawing.Size(89, 31);
            this.btnClear.TabIndex = 13;
            this.btnClear.Text = "CLEAR";
            this.btnClear.UseVisualStyleBackColor = false;
            this.btnClear.Click += new System.EventHandler(this.btnClear_Click);
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(553, 133);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(13, 13);
            this.label14.TabIndex = 18;
            this.label14.Text = "+";
            // 
            // btnSubmit
            // 
            this.btnSubmit.BackColor = System.Drawing.Color.Teal;
            this.btnSubmit.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSubmit.Location = new System.Drawing.Point(342, 354);
            this.btnSubmit.Name = "btnSubmit";
            this.btnSubmit.Size = new System.Drawing.Size(89, 31);
            this.btnSubmit.TabIndex = 12;
            this.btnSubmit.Text = "SUBMIT";
            this.btnSubmit.UseVisualStyleBackColor = false;
            this.btnSubmit.Click += new System.EventHandler(this.btnSubmit_Click);
            // 
            // btnTestSms
            // 
            this.btnTestSms.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(79)))), ((int)(((byte)(70)))), ((int)(((byte)(229)))));
            this.btnTestSms.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnTestSms.ForeColor = System.Drawing.Color.White;
            this.btnTestSms.Location = new System.Drawing.Point(580, 354);
            this.btnTestSms.Name = "btnTestSms";
            this.btnTestSms.Size = new System.Drawing.Size(89, 31);
            this.btnTestSms.TabIndex = 61;
            this.btnTestSms.Text = "TEST SMS";
            this.btnTestSms.UseVisualStyleBackColor = false;
            this.btnTestSms.Click += new System.EventHandler(this.btnTestSms_Click);
            // 
            // lblBeforePaidAmted
            // 
            this.lblBeforePaidAmted.AutoSize = true;
            this.lblBeforePaidAmted.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblBeforePaidAmted.Location = new System.Drawing.Point(227, 167);
            this.lblBeforePaidAmted.Name = "lblBeforePaidAmted";
            this.lblBeforePaidAmted.Size = new System.Drawing.Size(114, 15);
            this.lblBeforePaidAmted.TabIndex = 20;
            this.lblBeforePaidAmted.Text = "BEFORE PAID AMT";
            // 
            // comboService
            // 
            this.comboService.FormattingEnabled = true;
            this.comboService.Items.AddRange(new object[] {
            "ACTIVATE",
            "DEACTIVATE"});
            this.comboService.Location = new System.Drawing.Point(819, 9);
            this.comboService.Name = "comboService";
            this.comboService.Size = new System.Drawing.Size(130, 21);
            this.comboService.TabIndex = 4;
            // 
            // txtBeforePaidAmt
            // 
            this.txtBeforePaidAmt.Location = new System.Drawing.Point(382, 166);
            this.txtBeforePaidAmt.Name = "txtBeforePaidAmt";
            this.txtBeforePaidAmt.Size = new System.Drawing.Size(165, 20);
            this.txtBeforePaidAmt.TabIndex = 9;
            this.txtBeforePaidAmt.TextChanged += new System.EventHandler(this.txtBeforePaidAmt_TextChanged);
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label8.Location = new System.Drawing.Point(720, 12);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(99, 17);
            this.label8.TabIndex = 36;
            this.label8.Text = "SMS SERVICE";
            // 
            // lblTotalPaided
            // 
            this.lblTotalPaided.AutoSize = true;
            this.lblTotalPaided.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTotalPaided.Location = new System.Drawing.Point(564, 150);
            this.lblTotalPaided.Name = "lblTotalPaided";
            this.lblTotalPaided.Size = new System.Drawing.Size(74, 15);
            this.lblTotalPaided.TabIndex = 22;
            this.lblTotalPaided.Text = "TOTAL PAID";
            // 
            // lblMessage
            // 
            this.lblMessage.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblMessage.ForeColor = System.Drawing.Color.Tomato;
            this.lblMessage.Location = new System.Drawing.Point(670, 57);
            this.lblMessage.Name = "lblMessage";
            this.lblMessage.Size = new System.Drawing.Size(277, 179);
            this.lblMessage.TabIndex = 35;
            this.lblMessage.Text = "0";
            // 
            // lblTotalPaid
            // 
            this.lblTotalPaid.AutoSize = true;
            this.lblTotalPaid.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTotalPaid.Location = new System.Drawing.Point(563, 167);
            this.lblTotalPaid.Name = "lblTotalPaid";
            this.lblTotalPaid.Size = new System.Drawing.Size(52, 17);
            this.lblTotalPaid.TabIndex = 23;
            this.lblTotalPaid.Text = "400.00";
            // 
            // label27
            // 
            this.label27.AutoSize = true;
            this.label27.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label27.Location = new System.Drawing.Point(25, 282);
            this.label27.Name = "label27";
            this.label27.Size = new System.Drawing.Size(212, 17);
            this.label27.TabIndex = 34;
            this.label27.Text = "MESSAGE FORMAT PREVIEW -";
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(554, 169);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(13, 13);
            this.label18.TabIndex = 24;
            this.label18.Text = "+";
            // 
            // txtGreeting
            // 
            this.txtGreeting.Location = new System.Drawing.Point(382, 230);
            this.txtGreeting.Name = "txtGreeting";
            this.txtGreeting.Size = new System.Drawing.Size(165, 20);
            this.txtGreeting.TabIndex = 11;
            this.txtGreeting.TextChanged += new System.EventHandler(this.txtGreeting_TextChanged);
            // 
            // lblGreetinged
            // 
            this.lblGreetinged.AutoSize = true;
            this.lblGreetinged.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblGreetinged.Location = new System.Drawing.Point(228, 230);
            this.lblGreetinged.Name = "lblGreetinged";
            this.lblGreetinged.Size = new System.Drawing.Size(69, 15);
            this.lblGreetinged.TabIndex = 32;
            this.lblGreetinged.Text = "GREETING";
            // 
            // lblBeforePendingAmted
            // 
            this.lblBeforePendingAmted.AutoSize = true;
            this.lblBeforePendingAmted.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblBeforePendingAmted.Location = new System.Drawing.Point(227, 197);
            this.lblBeforePendingAmted.Name = "lblBeforePendingAmted";
            this.lblBeforePendingAmted.Size = new System.Drawing.Size(142, 15);
            this.lblBeforePendingAmted.TabIndex = 26;
            this.lblBeforePendingAmted.Text = "BEFORE PENDING AMT";
            // 
            // txtBeforePendingAmt
            // 
            this.txtBeforePendingAmt.Location = new System.Drawing.Point(382, 197);
            this.txtBeforePendingAmt.Name = "txtBeforePendingAmt";
            this.txtBeforePendingAmt.Size = new System.Drawing.Size(165, 20);
            this.txtBeforePendingAmt.TabIndex = 10;
            this.txtBeforePendingAmt.TextChanged += new System.EventHandler(this.txtBeforePendingAmt_TextChanged);
            // 
            // label23
            // 
            this.label23.AutoSize = true;
            this.label23.Location = new System.Drawing.Point(554, 200);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(13, 13);
            this.label23.TabIndex = 30;
            this.label23.Text = "+";
            // 
            // lblTotalPendinged
            // 
            this.lblTotalPendinged.AutoSize = true;
            this.lblTotalPendinged.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTotalPendinged.Location = new System.Drawing.Point(564, 184);
            this.lblTotalPendinged.Name = "lblTotalPendinged";
            this.lblTotalPendinged.Size = new System.Drawing.Size(102, 15);
            this.lblTotalPendinged.TabIndex = 28;
            this.lblTotalPendinged.Text = "TOTAL PENDING";
            // 
            // lblTotalPending
            // 
            this.lblTotalPending.AutoSize = true;
            this.lblTotalPending.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTotalPending.Location = new System.Drawing.Point(564, 198);
            this.lblTotalPending.Name = "lblTotalPending";
            this.lblTotalPending.Size = new System.Drawing.Size(52, 17);
            this.lblTotalPending.TabIndex = 29;
            this.lblTotalPending.Text = "600.00";
            // 
            // dgvSms
            // 
            this.dgvSms.AllowUserToAddRows = false;
            this.dgvSms.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvSms.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvSms.Location = new System.Drawing.Point(16, 395);
            this.dgvSms.Name = "dgvSms";
            this.dgvSms.ReadOnly = true;
            this.dgvSms.Size = new System.Drawing.Size(937, 93);
            this.dgvSms.TabIndex = 38;
            this.dgvSms.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvSms_CellClick);
            this.dgvSms.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvSms_CellContentClick);
            this.dgvSms.MouseHover += new System.EventHandler(this.dgvSms_MouseHover);
            // 
            // panelHeader
            // 
            this.panelHeader.BackColor = System.Drawing.Color.Teal;
            this.panelHeader.Controls.Add(this.lblHeader);
            this.panelHeader.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelHeader.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.panelHeader.Location = new System.Drawing.Point(0, 0);
            this.panelHeader.Name = "panelHeader";
            this.panelHeader.Size = new System.Drawing.Size(1364, 789);
            this.panelHeader.TabIndex = 0;
            // 
            // lblHeader
            // 
            this.lblHeader.AutoSize = true;
            this.lblHeader.Font = new System.Drawing.Font("Microsoft Sans Serif", 16F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblHeader.Location = new System.Drawing.Point(428, 5);
            this.lblHeader.Name = "lblHeader";
            this.lblHeader.Size = new System.Drawing.Size(161, 26);
            this.lblHeader.TabIndex = 0;
            this.lblHeader.Text = "SMS CONFIG";
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.FileName = "openFileDialog1";
            // 
            // SMSConfig
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1364, 661);
            this.Controls.Add(this.mainPanel);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SMSConfig";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.WindowsDefaultBounds;
            this.Text = "SMS CONFIG";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.SMSConfig_Load);
            this.mainPanel.ResumeLayout(false);
            this.panelItemControls.ResumeLayout(false);
            this.pnlHeader.ResumeLayout(false);
            this.pnlHeader.PerformLayout();
            this.pnlSmsApi.ResumeLayout(false);
            this.pnlSmsApi.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvSms)).EndInit();
            this.panelHeader.ResumeLayout(false);
            this.panelHeader.PerformLayout();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.Panel mainPanel;
        private System.Windows.Forms.Panel panelHeader;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private System.Windows.Forms.Panel panelItemControls;
        private System.Windows.Forms.Label lblHeader;
        private System.Windows.Forms.ComboBox comFormName;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label lblFormName;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox txtRespect;
        private System.Windows.Forms.Label lblRespected;
        private System.Windows.Forms.Label lblNamed;
        private System.Windows.Forms.Label lblBeforetotalBillAmted;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label lblName;
        private System.Windows.Forms.TextBox txtBeforeBillAmt;
        private System.Windows.Forms.Label lblTotalBilled;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label lblTotalBill;
        private System.Windows.Forms.TextBox txtBeforePaidAmt;
        private System.Windows.Forms.Label lblBeforePaidAmted;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.Label lblTotalPaid;
        private System.Windows.Forms.Label lblTotalPaided;
        private System.Windows.Forms.TextBox txtBeforePendingAmt;
        private System.Windows.Forms.Label lblBeforePendingAmted;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.Label lblTotalPending;
        private System.Windows.Forms.Label lblTotalPendinged;
        private System.Windows.Forms.TextBox txtGreeting;
        private System.Windows.Forms.Label lblGreetinged;
        private System.Windows.Forms.Label label27;
        private System.Windows.Forms.Label lblMessage;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.ComboBox comboService;
        private System.Windows.Forms.DataGridView dgvSms;
        private System.Windows.Forms.Button btnSubmit;
        private System.Windows.Forms.Button btnClear;
        private System.Windows.Forms.Label label28;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.Label label29;
        private System.Windows.Forms.Label lblBillNo;
        private System.Windows.Forms.TextBox txtBeforeBillNo;
        private System.Windows.Forms.Label lblBeforeBillNoed;
        private System.Windows.Forms.Label lblBillNoed;
        private System.Windows.Forms.TextBox txtSendOnSelfContact;
        private System.Windows.Forms.CheckBox chbOnCustomer;
        private System.Windows.Forms.CheckBox chbSendOnSelfCont;
        private System.Windows.Forms.ComboBox cbSmsInterval;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.TextBox txtSmsTime;
        private System.Windows.Forms.Panel pnlHeader;
        private System.Windows.Forms.Panel pnlFooter;
        private System.Windows.Forms.Panel pnlSmsApi;
        private System.Windows.Forms.TextBox txtSenderId;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txtApiKey;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.Label lblEntityId;
        private System.Windows.Forms.TextBox txtEntityId;
        private System.Windows.Forms.Label lblTemplateId;
        private System.Windows.Forms.TextBox txtTemplateId;
        private System.Windows.Forms.Button btnTestSms;
    }
}
