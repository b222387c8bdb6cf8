namespace NordaTor.TMS.LibraryDemo.TicketPanel {
    partial class DesignTemplate {
        /// <summary>必需的设计器变量</summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>清理所有正在使用的资源</summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent() {
            this.pnlButtons = new System.Windows.Forms.Panel();
            this.btnExit = new System.Windows.Forms.Button();
            this.btnLoad = new System.Windows.Forms.Button();
            this.btnDesign = new System.Windows.Forms.Button();
            this.ticketPanel = new NordaTor.TMS.DevLibrary.TicketPanel();
            this.pnlData = new System.Windows.Forms.Panel();
            this.txtCPRZH = new System.Windows.Forms.TextBox();
            this.txtYT = new System.Windows.Forms.TextBox();
            this.lblCPRZH = new System.Windows.Forms.Label();
            this.lblYT = new System.Windows.Forms.Label();
            this.curRMB = new System.Windows.Forms.NumericUpDown();
            this.lblRMB = new System.Windows.Forms.Label();
            this.txtSKR = new System.Windows.Forms.TextBox();
            this.txtFKHMC = new System.Windows.Forms.TextBox();
            this.lblFKHMC = new System.Windows.Forms.Label();
            this.txtFJXX = new System.Windows.Forms.TextBox();
            this.lblFJXX = new System.Windows.Forms.Label();
            this.datCPRQ = new System.Windows.Forms.DateTimePicker();
            this.lblSKR = new System.Windows.Forms.Label();
            this.lblCPRQ = new System.Windows.Forms.Label();
            this.splMid = new System.Windows.Forms.Splitter();
            this.pnlButtons.SuspendLayout();
            this.pnlData.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.curRMB)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlButtons
            // 
            this.pnlButtons.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlButtons.Controls.Add(this.btnExit);
            this.pnlButtons.Controls.Add(this.btnLoad);
            this.pnlButtons.Controls.Add(this.btnDesign);
            this.pnlButtons.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlButtons.Location = new System.Drawing.Point(0, 0);
            this.pnlButtons.Name = "pnlButtons";
            this.pnlButtons.Size = new System.Drawing.Size(1129, 41);
            this.pnlButtons.TabIndex = 0;
            // 
            // btnExit
            // 
            this.btnExit.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnExit.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnExit.Location = new System.Drawing.Point(186, 6);
            this.btnExit.Name = "btnExit";
            this.btnExit.Size = new System.Drawing.Size(75, 27);
            this.btnExit.TabIndex = 2;
            this.btnExit.Text = "关  闭";
            this.btnExit.UseVisualStyleBackColor = true;
            this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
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
            // btnDesign
            // 
            this.btnDesign.Enabled = false;
            this.btnDesign.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnDesign.Location = new System.Drawing.Point(99, 6);
            this.btnDesign.Name = "btnDesign";
            this.btnDesign.Size = new System.Drawing.Size(81, 27);
            this.btnDesign.TabIndex = 1;
            this.btnDesign.Text = "修改模板";
            this.btnDesign.UseVisualStyleBackColor = true;
            this.btnDesign.Click += new System.EventHandler(this.btnDesign_Click);
            // 
            // ticketPanel
            // 
            this.ticketPanel.DataSource = null;
            this.ticketPanel.DataSourceIndex = -1;
            this.ticketPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ticketPanel.Location = new System.Drawing.Point(0, 108);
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
            this.ticketPanel.RelateForm = null;
            this.ticketPanel.Size = new System.Drawing.Size(1129, 566);
            this.ticketPanel.TabIndex = 2;
            // 
            // pnlData
            // 
            this.pnlData.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlData.Controls.Add(this.txtCPRZH);
            this.pnlData.Controls.Add(this.txtYT);
            this.pnlData.Controls.Add(this.lblCPRZH);
            this.pnlData.Controls.Add(this.lblYT);
            this.pnlData.Controls.Add(this.curRMB);
            this.pnlData.Controls.Add(this.lblRMB);
            this.pnlData.Controls.Add(this.txtSKR);
            this.pnlData.Controls.Add(this.txtFKHMC);
            this.pnlData.Controls.Add(this.lblFKHMC);
            this.pnlData.Controls.Add(this.txtFJXX);
            this.pnlData.Controls.Add(this.lblFJXX);
            this.pnlData.Controls.Add(this.datCPRQ);
            this.pnlData.Controls.Add(this.lblSKR);
            this.pnlData.Controls.Add(this.lblCPRQ);
            this.pnlData.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlData.Enabled = false;
            this.pnlData.Location = new System.Drawing.Point(0, 41);
            this.pnlData.Name = "pnlData";
            this.pnlData.Size = new System.Drawing.Size(1129, 63);
            this.pnlData.TabIndex = 1;
            // 
            // txtCPRZH
            // 
            this.txtCPRZH.Location = new System.Drawing.Point(316, 33);
            this.txtCPRZH.Name = "txtCPRZH";
            this.txtCPRZH.Size = new System.Drawing.Size(146, 21);
            this.txtCPRZH.TabIndex = 9;
            this.txtCPRZH.Text = "666688889999";
            this.txtCPRZH.TextChanged += new System.EventHandler(this.Value_TextChanged);
            // 
            // txtYT
            // 
            this.txtYT.Location = new System.Drawing.Point(523, 33);
            this.txtYT.Name = "txtYT";
            this.txtYT.Size = new System.Drawing.Size(146, 21);
            this.txtYT.TabIndex = 13;
            this.txtYT.TextChanged += new System.EventHandler(this.Value_TextChanged);
            // 
            // lblCPRZH
            // 
            this.lblCPRZH.AutoSize = true;
            this.lblCPRZH.Location = new System.Drawing.Point(239, 37);
            this.lblCPRZH.Name = "lblCPRZH";
            this.lblCPRZH.Size = new System.Drawing.Size(77, 12);
            this.lblCPRZH.TabIndex = 8;
            this.lblCPRZH.Text = "出票人账号：";
            // 
            // lblYT
            // 
            this.lblYT.AutoSize = true;
            this.lblYT.Location = new System.Drawing.Point(480, 37);
            this.lblYT.Name = "lblYT";
            this.lblYT.Size = new System.Drawing.Size(41, 12);
            this.lblYT.TabIndex = 12;
            this.lblYT.Text = "用途：";
            // 
            // curRMB
            // 
            this.curRMB.DecimalPlaces = 2;
            this.curRMB.Location = new System.Drawing.Point(523, 7);
            this.curRMB.Maximum = new decimal(new int[] {
            1410065408,
            2,
            0,
            0});
            this.curRMB.Name = "curRMB";
            this.curRMB.Size = new System.Drawing.Size(146, 21);
            this.curRMB.TabIndex = 11;
            this.curRMB.Value = new decimal(new int[] {
            123456789,
            0,
            0,
            131072});
            this.curRMB.ValueChanged += new System.EventHandler(this.Value_TextChanged);
            // 
            // lblRMB
            // 
            this.lblRMB.AutoSize = true;
            this.lblRMB.Location = new System.Drawing.Point(480, 11);
            this.lblRMB.Name = "lblRMB";
            this.lblRMB.Size = new System.Drawing.Size(41, 12);
            this.lblRMB.TabIndex = 10;
            this.lblRMB.Text = "金额：";
            // 
            // txtSKR
            // 
            this.txtSKR.Location = new System.Drawing.Point(76, 33);
            this.txtSKR.Name = "txtSKR";
            this.txtSKR.Size = new System.Drawing.Size(146, 21);
            this.txtSKR.TabIndex = 15;
            this.txtSKR.TextChanged += new System.EventHandler(this.Value_TextChanged);
            // 
            // txtFKHMC
            // 
            this.txtFKHMC.Location = new System.Drawing.Point(316, 7);
            this.txtFKHMC.Name = "txtFKHMC";
            this.txtFKHMC.Size = new System.Drawing.Size(146, 21);
            this.txtFKHMC.TabIndex = 15;
            this.txtFKHMC.TextChanged += new System.EventHandler(this.Value_TextChanged);
            // 
            // lblFKHMC
            // 
            this.lblFKHMC.AutoSize = true;
            this.lblFKHMC.Location = new System.Drawing.Point(239, 11);
            this.lblFKHMC.Name = "lblFKHMC";
            this.lblFKHMC.Size = new System.Drawing.Size(77, 12);
            this.lblFKHMC.TabIndex = 14;
            this.lblFKHMC.Text = "付款行名称：";
            // 
            // txtFJXX
            // 
            this.txtFJXX.Location = new System.Drawing.Point(756, 7);
            this.txtFJXX.Name = "txtFJXX";
            this.txtFJXX.Size = new System.Drawing.Size(178, 21);
            this.txtFJXX.TabIndex = 15;
            this.txtFJXX.TextChanged += new System.EventHandler(this.Value_TextChanged);
            // 
            // lblFJXX
            // 
            this.lblFJXX.AutoSize = true;
            this.lblFJXX.Location = new System.Drawing.Point(689, 11);
            this.lblFJXX.Name = "lblFJXX";
            this.lblFJXX.Size = new System.Drawing.Size(65, 12);
            this.lblFJXX.TabIndex = 14;
            this.lblFJXX.Text = "附加信息：";
            // 
            // datCPRQ
            // 
            this.datCPRQ.Location = new System.Drawing.Point(76, 7);
            this.datCPRQ.Name = "datCPRQ";
            this.datCPRQ.Size = new System.Drawing.Size(146, 21);
            this.datCPRQ.TabIndex = 3;
            this.datCPRQ.Value = new System.DateTime(2010, 1, 1, 0, 0, 0, 0);
            this.datCPRQ.ValueChanged += new System.EventHandler(this.Value_TextChanged);
            // 
            // lblSKR
            // 
            this.lblSKR.AutoSize = true;
            this.lblSKR.Location = new System.Drawing.Point(23, 37);
            this.lblSKR.Name = "lblSKR";
            this.lblSKR.Size = new System.Drawing.Size(53, 12);
            this.lblSKR.TabIndex = 2;
            this.lblSKR.Text = "收款人：";
            // 
            // lblCPRQ
            // 
            this.lblCPRQ.AutoSize = true;
            this.lblCPRQ.Location = new System.Drawing.Point(11, 11);
            this.lblCPRQ.Name = "lblCPRQ";
            this.lblCPRQ.Size = new System.Drawing.Size(65, 12);
            this.lblCPRQ.TabIndex = 0;
            this.lblCPRQ.Text = "出票日期：";
            // 
            // splMid
            // 
            this.splMid.Dock = System.Windows.Forms.DockStyle.Top;
            this.splMid.Location = new System.Drawing.Point(0, 104);
            this.splMid.Name = "splMid";
            this.splMid.Size = new System.Drawing.Size(1129, 4);
            this.splMid.TabIndex = 4;
            this.splMid.TabStop = false;
            // 
            // DesignTemplate
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1129, 674);
            this.Controls.Add(this.ticketPanel);
            this.Controls.Add(this.splMid);
            this.Controls.Add(this.pnlData);
            this.Controls.Add(this.pnlButtons);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Sizable;
            this.Name = "DesignTemplate";
            this.Text = "运行时调用设计器修改模板 示例";
            this.pnlButtons.ResumeLayout(false);
            this.pnlData.ResumeLayout(false);
            this.pnlData.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.curRMB)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Panel pnlButtons;
        private System.Windows.Forms.Button btnExit;
        private System.Windows.Forms.Button btnLoad;
        private System.Windows.Forms.Button btnDesign;
        private NordaTor.TMS.DevLibrary.TicketPanel ticketPanel;
        private System.Windows.Forms.Panel pnlData;
        private System.Windows.Forms.Splitter splMid;
        private System.Windows.Forms.DateTimePicker datCPRQ;
        private System.Windows.Forms.Label lblSKR;
        private System.Windows.Forms.Label lblCPRQ;
        private System.Windows.Forms.TextBox txtCPRZH;
        private System.Windows.Forms.TextBox txtYT;
        private System.Windows.Forms.Label lblCPRZH;
        private System.Windows.Forms.Label lblYT;
        private System.Windows.Forms.NumericUpDown curRMB;
        private System.Windows.Forms.Label lblRMB;
        private System.Windows.Forms.TextBox txtFJXX;
        private System.Windows.Forms.Label lblFJXX;
        private System.Windows.Forms.TextBox txtSKR;
        private System.Windows.Forms.TextBox txtFKHMC;
        private System.Windows.Forms.Label lblFKHMC;
    }
}
