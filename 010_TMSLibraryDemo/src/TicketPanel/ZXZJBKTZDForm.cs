/*
 * A demo form that fills a ticket template shown in a DevLibrary.TicketPanel from its editing
 * fields, then previews or prints it and lets the user change printer and offset settings. The
 * Load button must be clicked first: it sets the license string and template file, attaches the
 * print event handlers, enables the other buttons and the data panel, and pushes the current field
 * values. Every field change then calls SetValueToTemplate, which re-sends all values and redraws
 * the ticket. During printing, the page events add a value for one template control and stop the
 * job after one page.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.IO;

namespace NordaTor.TMS.LibraryDemo.TicketPanel
{
    /// <summary>
    /// Inherits DemoLicenseString and TemplateBasePath from BaseForm and uses them when the
    /// template is loaded.
    /// </summary>
    class ZXZJBKTZDForm : BaseForm
    {
        private System.Windows.Forms.Panel pnlButtons;
        private System.Windows.Forms.Button btnExit;
        private System.Windows.Forms.Button btnPrint;
        private System.Windows.Forms.Button btnLoad;
        private System.Windows.Forms.Button btnPreview;
        private System.Windows.Forms.Button btnChangeOffset;
        private System.Windows.Forms.Button btnPrintSet;
        private DevLibrary.TicketPanel ticketPanel;
        private System.Windows.Forms.Panel pnlData;
        private System.Windows.Forms.Splitter splMid;
        private System.Windows.Forms.Label lblH;
        private System.Windows.Forms.TextBox txtZ;
        private System.Windows.Forms.Label lblZ;
        private System.Windows.Forms.DateTimePicker datRQ;
        private System.Windows.Forms.Label lblRQ;
        private System.Windows.Forms.TextBox txtYWZGG;
        private System.Windows.Forms.Label lblYWZGG;
        private System.Windows.Forms.TextBox txtX;
        private System.Windows.Forms.TextBox txtBKNR;
        private System.Windows.Forms.TextBox txtK;
        private System.Windows.Forms.TextBox txtBKYJ;
        private System.Windows.Forms.TextBox txtL;
        private System.Windows.Forms.TextBox txtZH;
        private System.Windows.Forms.Label lblX;
        private System.Windows.Forms.Label lblBKNR;
        private System.Windows.Forms.Label lblK;
        private System.Windows.Forms.TextBox txtKHH;
        private System.Windows.Forms.Label lblL;
        private System.Windows.Forms.Label lblBKYJ;
        private System.Windows.Forms.Label lblZH;
        private System.Windows.Forms.Label lblKHH;
        private System.Windows.Forms.NumericUpDown numBKJE;
        private System.Windows.Forms.Label lblBKJE;
        private System.Windows.Forms.NumericUpDown numH;
        private System.Windows.Forms.TextBox txtBFDW;
        private System.Windows.Forms.Label lblBFDW;

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Disposes the component container only on an explicit dispose and only if it was created,
        /// then lets the base form release its own resources.
        /// </summary>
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
        /// Top-docked controls are added in reverse order, so pnlButtons ends up topmost, then
        /// pnlData and the splitter, with ticketPanel filling the rest. Each field gets its start
        /// value before its change handler is attached, so building the form never calls
        /// SetValueToTemplate before a template is loaded. The decimal arrays hold low, middle and
        /// high bits plus a flags word. numBKJE's Maximum is 2·2^32 + 1410065408 = 10,000,000,000.
        /// Its Value of 123456789 with flags 131072 (scale 2 in bits 16–23) is 1,234,567.89.
        /// </summary>
        private void InitializeComponent()
        {
            this.pnlButtons = new System.Windows.Forms.Panel();
            this.btnExit = new System.Windows.Forms.Button();
            this.btnPrint = new System.Windows.Forms.Button();
            this.btnLoad = new System.Windows.Forms.Button();
            this.btnPreview = new System.Windows.Forms.Button();
            this.btnChangeOffset = new System.Windows.Forms.Button();
            this.btnPrintSet = new System.Windows.Forms.Button();
            this.ticketPanel = new DevLibrary.TicketPanel();
            this.pnlData = new System.Windows.Forms.Panel();
            this.txtX = new System.Windows.Forms.TextBox();
            this.txtBKNR = new System.Windows.Forms.TextBox();
            this.txtK = new System.Windows.Forms.TextBox();
            this.txtBKYJ = new System.Windows.Forms.TextBox();
            this.txtL = new System.Windows.Forms.TextBox();
            this.txtZH = new System.Windows.Forms.TextBox();
            this.lblX = new System.Windows.Forms.Label();
            this.lblBKNR = new System.Windows.Forms.Label();
            this.lblK = new System.Windows.Forms.Label();
            this.txtKHH = new System.Windows.Forms.TextBox();
            this.lblL = new System.Windows.Forms.Label();
            this.lblBKYJ = new System.Windows.Forms.Label();
            this.lblZH = new System.Windows.Forms.Label();
            this.lblKHH = new System.Windows.Forms.Label();
            this.numBKJE = new System.Windows.Forms.NumericUpDown();
            this.lblBKJE = new System.Windows.Forms.Label();
            this.numH = new System.Windows.Forms.NumericUpDown();
            this.lblH = new System.Windows.Forms.Label();
            this.txtBFDW = new System.Windows.Forms.TextBox();
            this.lblBFDW = new System.Windows.Forms.Label();
            this.txtZ = new System.Windows.Forms.TextBox();
            this.lblZ = new System.Windows.Forms.Label();
            this.datRQ = new System.Windows.Forms.DateTimePicker();
            this.lblRQ = new System.Windows.Forms.Label();
            this.txtYWZGG = new System.Windows.Forms.TextBox();
            this.lblYWZGG = new System.Windows.Forms.Label();
            this.splMid = new System.Windows.Forms.Splitter();
            this.pnlButtons.SuspendLayout();
            this.pnlData.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numBKJE)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numH)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlButtons
            // 
            this.pnlButtons.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlButtons.Controls.Add(this.btnExit);
            this.pnlButtons.Controls.Add(this.btnPrint);
            this.pnlButtons.Controls.Add(this.btnLoad);
            this.pnlButtons.Controls.Add(this.btnPreview);
            this.pnlButtons.Controls.Add(this.btnChangeOffset);
            this.pnlButtons.Controls.Add(this.btnPrintSet);
            this.pnlButtons.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlButtons.Location = new System.Drawing.Point(0, 0);
            this.pnlButtons.Name = "pnlButtons";
            this.pnlButtons.Size = new System.Drawing.Size(1054, 41);
            this.pnlButtons.TabIndex = 0;
            // 
            // btnExit
            // 
            this.btnExit.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnExit.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnExit.Location = new System.Drawing.Point(461, 6);
            this.btnExit.Name = "btnExit";
            this.btnExit.Size = new System.Drawing.Size(75, 27);
            this.btnExit.TabIndex = 5;
            this.btnExit.Text = "关  闭";
            this.btnExit.UseVisualStyleBackColor = true;
            this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
            // 
            // btnPrint
            // 
            this.btnPrint.Enabled = false;
            this.btnPrint.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnPrint.Location = new System.Drawing.Point(188, 6);
            this.btnPrint.Name = "btnPrint";
            this.btnPrint.Size = new System.Drawing.Size(75, 27);
            this.btnPrint.TabIndex = 2;
            this.btnPrint.Text = "打 印";
            this.btnPrint.UseVisualStyleBackColor = true;
            this.btnPrint.Click += new System.EventHandler(this.btnPrint_Click);
            // 
            // btnLoad
            // 
            this.btnLoad.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnLoad.Location = new System.Drawing.Point(8, 6);
            this.btnLoad.Name = "btnLoad";
            this.btnLoad.Size = new System.Drawing.Size(85, 27);
            this.btnLoad.TabIndex = 0;
            this.btnLoad.Text = "加载票据";
            this.btnLoad.UseVisualStyleBackColor = true;
            this.btnLoad.Click += new System.EventHandler(this.btnLoad_Click);
            // 
            // btnPreview
            // 
            this.btnPreview.Enabled = false;
            this.btnPreview.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnPreview.Location = new System.Drawing.Point(109, 6);
            this.btnPreview.Name = "btnPreview";
            this.btnPreview.Size = new System.Drawing.Size(75, 27);
            this.btnPreview.TabIndex = 1;
            this.btnPreview.Text = "预 览";
            this.btnPreview.UseVisualStyleBackColor = true;
            this.btnPreview.Click += new System.EventHandler(this.btnPreview_Click);
            // 
            // btnChangeOffset
            // 
            this.btnChangeOffset.Enabled = false;
            this.btnChangeOffset.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnChangeOffset.Location = new System.Drawing.Point(364, 6);
            this.btnChangeOffset.Name = "btnChangeOffset";
            this.btnChangeOffset.Size = new System.Drawing.Size(81, 27);
            this.btnChangeOffset.TabIndex = 4;
            this.btnChangeOffset.Text = "偏移量设置";
            this.btnChangeOffset.UseVisualStyleBackColor = true;
            this.btnChangeOffset.Click += new System.EventHandler(this.btnChangeOffset_Click);
            // 
            // btnPrintSet
            // 
            this.btnPrintSet.Enabled = false;
            this.btnPrintSet.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnPrintSet.Location = new System.Drawing.Point(279, 6);
            this.btnPrintSet.Name = "btnPrintSet";
            this.btnPrintSet.Size = new System.Drawing.Size(81, 27);
            this.btnPrintSet.TabIndex = 3;
            this.btnPrintSet.Text = "打印设置";
            this.btnPrintSet.UseVisualStyleBackColor = true;
            this.btnPrintSet.Click += new System.EventHandler(this.btnPrintSet_Click);
            // 
            // ticketPanel
            // 
            this.ticketPanel.DataSource = null;
            this.ticketPanel.DataSourceIndex = -1;
            this.ticketPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ticketPanel.Location = new System.Drawing.Point(0, 134);
            this.ticketPanel.Name = "ticketPanel";
            this.ticketPanel.PrintOffsetX = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.ticketPanel.PrintOffsetY = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.ticketPanel.Size = new System.Drawing.Size(1054, 540);
            this.ticketPanel.TabIndex = 2;
            // 
            // pnlData
            // 
            this.pnlData.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlData.Controls.Add(this.txtX);
            this.pnlData.Controls.Add(this.txtBKNR);
            this.pnlData.Controls.Add(this.txtK);
            this.pnlData.Controls.Add(this.txtBKYJ);
            this.pnlData.Controls.Add(this.txtL);
            this.pnlData.Controls.Add(this.txtZH);
            this.pnlData.Controls.Add(this.lblX);
            this.pnlData.Controls.Add(this.lblBKNR);
            this.pnlData.Controls.Add(this.lblK);
            this.pnlData.Controls.Add(this.txtKHH);
            this.pnlData.Controls.Add(this.lblL);
            this.pnlData.Controls.Add(this.lblBKYJ);
            this.pnlData.Controls.Add(this.lblZH);
            this.pnlData.Controls.Add(this.lblKHH);
            this.pnlData.Controls.Add(this.numBKJE);
            this.pnlData.Controls.Add(this.lblBKJE);
            this.pnlData.Controls.Add(this.numH);
            this.pnlData.Controls.Add(this.lblH);
            this.pnlData.Controls.Add(this.txtBFDW);
            this.pnlData.Controls.Add(this.lblBFDW);
            this.pnlData.Controls.Add(this.txtZ);
            this.pnlData.Controls.Add(this.lblZ);
            this.pnlData.Controls.Add(this.datRQ);
            this.pnlData.Controls.Add(this.lblRQ);
            this.pnlData.Controls.Add(this.txtYWZGG);
            this.pnlData.Controls.Add(this.lblYWZGG);
            this.pnlData.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlData.Enabled = false;
            this.pnlData.Location = new System.Drawing.Point(0, 41);
            this.pnlData.Name = "pnlData";
            this.pnlData.Size = new System.Drawing.Size(1054, 89);
            this.pnlData.TabIndex = 1;
            // 
            // txtX
            // 
            this.txtX.Location = new System.Drawing.Point(755, 59);
            this.txtX.Name = "txtX";
            this.txtX.Size = new System.Drawing.Size(208, 21);
            this.txtX.TabIndex = 25;
            this.txtX.Text = "[2120399]其他城乡社区公共设施支出";
            this.txtX.TextChanged += new System.EventHandler(this.Value_TextChanged);
            // 
            // txtBKNR
            // 
            this.txtBKNR.Location = new System.Drawing.Point(522, 33);
            this.txtBKNR.Name = "txtBKNR";
            this.txtBKNR.Size = new System.Drawing.Size(178, 21);
            this.txtBKNR.TabIndex = 17;
            this.txtBKNR.Text = "道路维修款";
            this.txtBKNR.TextChanged += new System.EventHandler(this.Value_TextChanged);
            // 
            // txtK
            // 
            this.txtK.Location = new System.Drawing.Point(755, 33);
            this.txtK.Name = "txtK";
            this.txtK.Size = new System.Drawing.Size(208, 21);
            this.txtK.TabIndex = 23;
            this.txtK.Text = "[21203]城乡社区公共设施";
            this.txtK.TextChanged += new System.EventHandler(this.Value_TextChanged);
            // 
            // txtBKYJ
            // 
            this.txtBKYJ.Location = new System.Drawing.Point(522, 59);
            this.txtBKYJ.Name = "txtBKYJ";
            this.txtBKYJ.Size = new System.Drawing.Size(178, 21);
            this.txtBKYJ.TabIndex = 19;
            this.txtBKYJ.Text = "县长批复";
            this.txtBKYJ.TextChanged += new System.EventHandler(this.Value_TextChanged);
            // 
            // txtL
            // 
            this.txtL.Location = new System.Drawing.Point(755, 7);
            this.txtL.Name = "txtL";
            this.txtL.Size = new System.Drawing.Size(208, 21);
            this.txtL.TabIndex = 21;
            this.txtL.Text = "[212]城乡社区事务";
            this.txtL.TextChanged += new System.EventHandler(this.Value_TextChanged);
            // 
            // txtZH
            // 
            this.txtZH.Location = new System.Drawing.Point(304, 7);
            this.txtZH.Name = "txtZH";
            this.txtZH.Size = new System.Drawing.Size(123, 21);
            this.txtZH.TabIndex = 9;
            this.txtZH.Text = "666688889999";
            this.txtZH.TextChanged += new System.EventHandler(this.Value_TextChanged);
            // 
            // lblX
            // 
            this.lblX.AutoSize = true;
            this.lblX.Location = new System.Drawing.Point(724, 63);
            this.lblX.Name = "lblX";
            this.lblX.Size = new System.Drawing.Size(29, 12);
            this.lblX.TabIndex = 24;
            this.lblX.Text = "项：";
            // 
            // lblBKNR
            // 
            this.lblBKNR.AutoSize = true;
            this.lblBKNR.Location = new System.Drawing.Point(455, 37);
            this.lblBKNR.Name = "lblBKNR";
            this.lblBKNR.Size = new System.Drawing.Size(65, 12);
            this.lblBKNR.TabIndex = 16;
            this.lblBKNR.Text = "拨款内容：";
            // 
            // lblK
            // 
            this.lblK.AutoSize = true;
            this.lblK.Location = new System.Drawing.Point(724, 37);
            this.lblK.Name = "lblK";
            this.lblK.Size = new System.Drawing.Size(29, 12);
            this.lblK.TabIndex = 22;
            this.lblK.Text = "款：";
            // 
            // txtKHH
            // 
            this.txtKHH.Location = new System.Drawing.Point(304, 59);
            this.txtKHH.Name = "txtKHH";
            this.txtKHH.Size = new System.Drawing.Size(123, 21);
            this.txtKHH.TabIndex = 13;
            this.txtKHH.Text = "***县人行";
            this.txtKHH.TextChanged += new System.EventHandler(this.Value_TextChanged);
            // 
            // lblL
            // 
            this.lblL.AutoSize = true;
            this.lblL.Location = new System.Drawing.Point(723, 11);
            this.lblL.Name = "lblL";
            this.lblL.Size = new System.Drawing.Size(29, 12);
            this.lblL.TabIndex = 20;
            this.lblL.Text = "类：";
            // 
            // lblBKYJ
            // 
            this.lblBKYJ.AutoSize = true;
            this.lblBKYJ.Location = new System.Drawing.Point(455, 63);
            this.lblBKYJ.Name = "lblBKYJ";
            this.lblBKYJ.Size = new System.Drawing.Size(65, 12);
            this.lblBKYJ.TabIndex = 18;
            this.lblBKYJ.Text = "拨款依据：";
            // 
            // lblZH
            // 
            this.lblZH.AutoSize = true;
            this.lblZH.Location = new System.Drawing.Point(262, 11);
            this.lblZH.Name = "lblZH";
            this.lblZH.Size = new System.Drawing.Size(41, 12);
            this.lblZH.TabIndex = 8;
            this.lblZH.Text = "账号：";
            // 
            // lblKHH
            // 
            this.lblKHH.AutoSize = true;
            this.lblKHH.Location = new System.Drawing.Point(250, 63);
            this.lblKHH.Name = "lblKHH";
            this.lblKHH.Size = new System.Drawing.Size(53, 12);
            this.lblKHH.TabIndex = 12;
            this.lblKHH.Text = "开户行：";
            // 
            // numBKJE
            // 
            this.numBKJE.DecimalPlaces = 2;
            this.numBKJE.Location = new System.Drawing.Point(304, 33);
            this.numBKJE.Maximum = new decimal(new int[] {
            1410065408,
            2,
            0,
            0});
            this.numBKJE.Name = "numBKJE";
            this.numBKJE.Size = new System.Drawing.Size(123, 21);
            this.numBKJE.TabIndex = 11;
            this.numBKJE.Value = new decimal(new int[] {
            123456789,
            0,
            0,
            131072});
            this.numBKJE.ValueChanged += new System.EventHandler(this.Value_TextChanged);
            // 
            // lblBKJE
            // 
            this.lblBKJE.AutoSize = true;
            this.lblBKJE.Location = new System.Drawing.Point(238, 37);
            this.lblBKJE.Name = "lblBKJE";
            this.lblBKJE.Size = new System.Drawing.Size(65, 12);
            this.lblBKJE.TabIndex = 10;
            this.lblBKJE.Text = "拨款金额：";
            // 
            // numH
            // 
            this.numH.Location = new System.Drawing.Point(164, 59);
            this.numH.Maximum = new decimal(new int[] {
            1000000,
            0,
            0,
            0});
            this.numH.Name = "numH";
            this.numH.Size = new System.Drawing.Size(50, 21);
            this.numH.TabIndex = 7;
            this.numH.Value = new decimal(new int[] {
            888,
            0,
            0,
            0});
            this.numH.ValueChanged += new System.EventHandler(this.Value_TextChanged);
            // 
            // lblH
            // 
            this.lblH.AutoSize = true;
            this.lblH.Location = new System.Drawing.Point(139, 63);
            this.lblH.Name = "lblH";
            this.lblH.Size = new System.Drawing.Size(29, 12);
            this.lblH.TabIndex = 6;
            this.lblH.Text = "号：";
            // 
            // txtBFDW
            // 
            this.txtBFDW.Location = new System.Drawing.Point(522, 7);
            this.txtBFDW.Name = "txtBFDW";
            this.txtBFDW.Size = new System.Drawing.Size(178, 21);
            this.txtBFDW.TabIndex = 15;
            this.txtBFDW.Text = "***县财政局";
            this.txtBFDW.TextChanged += new System.EventHandler(this.Value_TextChanged);
            // 
            // lblBFDW
            // 
            this.lblBFDW.AutoSize = true;
            this.lblBFDW.Location = new System.Drawing.Point(455, 11);
            this.lblBFDW.Name = "lblBFDW";
            this.lblBFDW.Size = new System.Drawing.Size(65, 12);
            this.lblBFDW.TabIndex = 14;
            this.lblBFDW.Text = "拨付单位：";
            // 
            // txtZ
            // 
            this.txtZ.Location = new System.Drawing.Point(91, 59);
            this.txtZ.Name = "txtZ";
            this.txtZ.Size = new System.Drawing.Size(42, 21);
            this.txtZ.TabIndex = 5;
            this.txtZ.Text = "财";
            this.txtZ.TextChanged += new System.EventHandler(this.Value_TextChanged);
            // 
            // lblZ
            // 
            this.lblZ.AutoSize = true;
            this.lblZ.Location = new System.Drawing.Point(59, 63);
            this.lblZ.Name = "lblZ";
            this.lblZ.Size = new System.Drawing.Size(29, 12);
            this.lblZ.TabIndex = 4;
            this.lblZ.Text = "字：";
            // 
            // datRQ
            // 
            this.datRQ.Location = new System.Drawing.Point(91, 33);
            this.datRQ.Name = "datRQ";
            this.datRQ.Size = new System.Drawing.Size(123, 21);
            this.datRQ.TabIndex = 3;
            this.datRQ.Value = new System.DateTime(2010, 1, 1, 0, 0, 0, 0);
            this.datRQ.ValueChanged += new System.EventHandler(this.Value_TextChanged);
            // 
            // lblRQ
            // 
            this.lblRQ.AutoSize = true;
            this.lblRQ.Location = new System.Drawing.Point(47, 37);
            this.lblRQ.Name = "lblRQ";
            this.lblRQ.Size = new System.Drawing.Size(41, 12);
            this.lblRQ.TabIndex = 2;
            this.lblRQ.Text = "日期：";
            // 
            // txtYWZGG
            // 
            this.txtYWZGG.Location = new System.Drawing.Point(91, 7);
            this.txtYWZGG.Name = "txtYWZGG";
            this.txtYWZGG.Size = new System.Drawing.Size(123, 21);
            this.txtYWZGG.TabIndex = 1;
            this.txtYWZGG.Text = "国库股";
            this.txtYWZGG.TextChanged += new System.EventHandler(this.Value_TextChanged);
            // 
            // lblYWZGG
            // 
            this.lblYWZGG.AutoSize = true;
            this.lblYWZGG.Location = new System.Drawing.Point(11, 11);
            this.lblYWZGG.Name = "lblYWZGG";
            this.lblYWZGG.Size = new System.Drawing.Size(77, 12);
            this.lblYWZGG.TabIndex = 0;
            this.lblYWZGG.Text = "业务主管股：";
            // 
            // splMid
            // 
            this.splMid.Dock = System.Windows.Forms.DockStyle.Top;
            this.splMid.Location = new System.Drawing.Point(0, 130);
            this.splMid.Name = "splMid";
            this.splMid.Size = new System.Drawing.Size(1054, 4);
            this.splMid.TabIndex = 4;
            this.splMid.TabStop = false;
            // 
            // ZXZJBKTZDForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1054, 674);
            this.Controls.Add(this.ticketPanel);
            this.Controls.Add(this.splMid);
            this.Controls.Add(this.pnlData);
            this.Controls.Add(this.pnlButtons);
            this.Name = "ZXZJBKTZDForm";
            this.Text = "专项资金拨款通知单 示例";
            this.pnlButtons.ResumeLayout(false);
            this.pnlData.ResumeLayout(false);
            this.pnlData.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numBKJE)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numH)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        public ZXZJBKTZDForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Each handler is removed before it is added, so clicking Load again does not attach the
        /// handlers twice. If any step throws, the error is shown and buttons not yet enabled stay
        /// disabled.
        /// </summary>
        private void btnLoad_Click(object sender, EventArgs e)
        {
            try
            {
                ticketPanel.LicString = DemoLicenseString;
                // Resolves to TemplateBasePath\示例模板\专项资金拨款通知单.tic.
                string templateFile = Path.Combine(TemplateBasePath, "示例模板", "专项资金拨款通知单.tic");
                ticketPanel.TemplateFileName = templateFile;
                ticketPanel.BeforePrint -= new DevLibrary.BeforePrintEventHandle(this.TicketService_BeforePrint);
                ticketPanel.BeforePrintOnePage -= new DevLibrary.BeforePrintOnePageEventHandle(this.TicketService_BeforePrintOnePage);
                ticketPanel.AfterPrintOnePage -= new DevLibrary.AfterPrintOnePageEventHandle(this.TicketService_AfterPrintOnePage);
                ticketPanel.AfterPrint -= new DevLibrary.AfterPrintEventHandle(this.TicketService_AfterPrint);
                ticketPanel.PrintError -= new DevLibrary.PrintErrorEventHandle(this.ticketPanel_PrintError);
                ticketPanel.BeforePrint += new DevLibrary.BeforePrintEventHandle(this.TicketService_BeforePrint);
                ticketPanel.BeforePrintOnePage += new DevLibrary.BeforePrintOnePageEventHandle(this.TicketService_BeforePrintOnePage);
                ticketPanel.AfterPrintOnePage += new DevLibrary.AfterPrintOnePageEventHandle(this.TicketService_AfterPrintOnePage);
                ticketPanel.AfterPrint += new DevLibrary.AfterPrintEventHandle(this.TicketService_AfterPrint);
                ticketPanel.PrintError += new DevLibrary.PrintErrorEventHandle(this.ticketPanel_PrintError);
                this.btnPreview.Enabled = true;
                this.btnPrint.Enabled = true;
                this.btnPrintSet.Enabled = true;
                this.btnChangeOffset.Enabled = true;
                this.pnlData.Enabled = true;
                // Runs after the template is set, because the values are written into that
                // template's controls.
                this.SetValueToTemplate();
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, "加载出现错误！\r\n\r\n错误信息：" + ex.Message, "提示");
                return;
            }
        }

        /// <summary>
        /// Library errors during preview are reported in a message box instead of closing the form.
        /// </summary>
        private void btnPreview_Click(object sender, EventArgs e)
        {
            try
            {
                ticketPanel.Preview();
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, "预览票据时出现错误！\r\n\r\n错误信息：" + ex.Message, "提示");
                return;
            }
        }

        private void btnPrint_Click(object sender, EventArgs e)
        {
            try
            {
                // An empty string means every required template input has a value. Otherwise the
                // returned text is shown and nothing is printed.
                string error = ticketPanel.ValidateForMustInput();
                if (error.Length == 0)
                {
                    // The string passed here is the print job's name.
                    ticketPanel.Print("专项资金拨款通知单");
                }
                else
                {
                    MessageBox.Show(this, error, "提示");
                    return;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, "打印票据时出现错误！\r\n\r\n错误信息：" + ex.Message, "提示");
                return;
            }
        }

        /// <summary>
        /// The settings dialog result is saved right away, and the success message appears whenever
        /// neither call throws.
        /// </summary>
        private void btnPrintSet_Click(object sender, EventArgs e)
        {
            try
            {
                ticketPanel.ChangePrintSetting();
                ticketPanel.SavePrintSetting();
                MessageBox.Show(this, "打印设置保存成功。", "提示");
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, "更改打印机配置时出现错误！\r\n\r\n错误信息：" + ex.Message, "提示");
                return;
            }
        }

        /// <summary>
        /// Same pattern as print settings: change, persist, then confirm.
        /// </summary>
        private void btnChangeOffset_Click(object sender, EventArgs e)
        {
            try
            {
                ticketPanel.ChangeOffset();
                ticketPanel.SaveOffset();
                MessageBox.Show(this, "偏移量设置保存成功。", "提示");
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, "更改偏移量设置时出现错误！\r\n\r\n错误信息：" + ex.Message, "提示");
                return;
            }
        }

        #region PrintEvent

        private void TicketService_BeforePrint(DevLibrary.BeforePrintArgs e)
        {
        }

        /// <summary>
        /// Dictionary.Add needs the key to be absent; if ControlValues already holds "txtBFDW", an
        /// ArgumentException is raised during printing.
        /// </summary>
        private void TicketService_BeforePrintOnePage(DevLibrary.BeforePrintOnePageArgs e)
        {
            Dictionary<string, object> controlValues = e.ControlValues;
            controlValues.Add("txtBFDW", "张三");
        }

        private void TicketService_AfterPrintOnePage(DevLibrary.AfterPrintOnePageArgs e)
        {
            // Setting false ends the print job after the current page.
            e.HasMorePages = false;
        }

        private void TicketService_AfterPrint(DevLibrary.AfterPrintArgs e)
        {
        }

        /// <summary>
        /// Print failures raised by the library are shown with the library's own message.
        /// </summary>
        private void ticketPanel_PrintError(DevLibrary.PrintErrorArgs e)
        {
            MessageBox.Show(this, e.Message, "提示");
        }

        #endregion

        #region Template

        /// <summary>
        /// One handler serves every text box, numeric box and date picker, so any edit re-sends the
        /// whole set of values rather than only the changed one.
        /// </summary>
        private void Value_TextChanged(object sender, EventArgs e)
        {
            try
            {
                this.SetValueToTemplate();
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, "设置模板控件的值时出现错误！\r\n\r\n错误信息：" + ex.Message, "提示");
                return;
            }
        }

        #endregion

        private void btnExit_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Each editing control's Name is used as the key of the template control, so renaming a
        /// field breaks its link to the template. The amount is the one exception and uses the
        /// literal key "curBKJE". Dates and numbers are passed as DateTime and decimal values, not
        /// text.
        /// </summary>
        private void SetValueToTemplate()
        {
            //业务主管股
            ticketPanel.SetControlValue(txtYWZGG.Name, txtYWZGG.Text);
            //拨付单位
            ticketPanel.SetControlValue(txtBFDW.Name, txtBFDW.Text);
            //开户行
            ticketPanel.SetControlValue(txtKHH.Name, txtKHH.Text);
            //账号
            ticketPanel.SetControlValue(txtZH.Name, txtZH.Text);
            //拨款依据
            ticketPanel.SetControlValue(txtBKYJ.Name, txtBKYJ.Text);
            //日期
            ticketPanel.SetControlValue(datRQ.Name, datRQ.Value);
            //拨款金额
            ticketPanel.SetControlValue("curBKJE", numBKJE.Value);
            //字
            ticketPanel.SetControlValue(txtZ.Name, txtZ.Text);
            //号
            ticketPanel.SetControlValue(numH.Name, numH.Value);
            //类
            ticketPanel.SetControlValue(txtL.Name, txtL.Text);
            //款
            ticketPanel.SetControlValue(txtK.Name, txtK.Text);
            //项
            ticketPanel.SetControlValue(txtX.Name, txtX.Text);
            //拨款内容
            ticketPanel.SetControlValue(txtBKNR.Name, txtBKNR.Text);
            // Called once, after all values are set, so the ticket is redrawn a single time per
            // update.
            ticketPanel.RefreshTicket();
        }
    }
}
