/*
 * Sets and reads named controls of a ticket template through a TicketPanel control docked on the
 * form. Load gives the panel the licence string and then the template path, and only then enables
 * the set and get buttons, which start disabled. Set sends the three input values keyed by
 * template control names and refreshes the panel once. Get reads the same three names back and
 * shows them with ShowInfo. Every handler catches exceptions and reports the message in a dialog.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;
using NordaTor.TMS.DevLibrary;

namespace NordaTor.TMS.LibraryDemo.TicketPanel
{
    /// <summary>
    /// 获取或设置模板中控件的值
    /// </summary>
    internal class SetControlValueForm : BaseForm
    {
        private Panel pnlButtons;
        private Button btnLoad;
        private Button btnSetValue;
        private Button btnGetValue;
        private Button btnClose;
        private Label lblSKR;
        private TextBox txtSKR;
        private Label lblRMB;
        private NumericUpDown curRMB;
        private Label lblCPRQ;
        private DateTimePicker datCPRQ;
        private NordaTor.TMS.DevLibrary.TicketPanel ticketPanel;
        private IContainer components = null;

        internal SetControlValueForm()
        {
            InitializeComponent();
        }

        private void btnLoad_Click(object sender, EventArgs e)
        {
            try
            {
                ticketPanel.LicString = DemoLicenseString;
                ticketPanel.TemplateFileName = Path.Combine(TemplateBasePath, "示例模板", "农行现金支票.tic");
                // Reached only if both assignments above did not throw, so after a failed load the
                // set and get buttons stay disabled.
                btnSetValue.Enabled = true;
                btnGetValue.Enabled = true;
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, "加载出现错误！\r\n\r\n错误信息：" + ex.Message, "提示");
            }
        }

        /// <summary>
        /// 设置控件的值：多个控件一次设置，或逐个设置
        /// </summary>
        private void btnSetValue_Click(object sender, EventArgs e)
        {
            try
            {
                // Keys are control names inside the template; Add throws on a duplicate key, which
                // sends the whole batch to the error dialog before anything is set.
                Dictionary<string, object> controlValues = new Dictionary<string, object>();
                controlValues.Add("txtSKR", txtSKR.Text);
                controlValues.Add("curRMB", curRMB.Value);
                ticketPanel.SetControlValue(controlValues);

                // A single control can also be set by name; here the date goes through that
                // overload after the batch.
                ticketPanel.SetControlValue("datCPRQ", datCPRQ.Value);
                // Called once, after all three values are written, rather than after each set.
                ticketPanel.RefreshTicket();
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, "设置模板控件的值时出现错误！\r\n\r\n错误信息：" + ex.Message, "提示");
            }
        }

        /// <summary>
        /// 获取控件的值
        /// </summary>
        private void btnGetValue_Click(object sender, EventArgs e)
        {
            try
            {
                StringBuilder strBuilder = new StringBuilder();
                // StringBuilder.Append(object) appends the value's ToString text, and nothing when
                // the result is null.
                strBuilder.Append("收款人：").Append(ticketPanel.GetControlValue("txtSKR")).Append("\r\n");
                strBuilder.Append("金额：").Append(ticketPanel.GetControlValue("curRMB")).Append("\r\n");
                strBuilder.Append("出票日期：").Append(ticketPanel.GetControlValue("datCPRQ"));
                ShowInfo(strBuilder.ToString());
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, "获取模板控件的值时出现错误！\r\n\r\n错误信息：" + ex.Message, "提示");
            }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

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
            this.pnlButtons = new Panel();
            this.btnLoad = new Button();
            this.btnSetValue = new Button();
            this.btnGetValue = new Button();
            this.btnClose = new Button();
            this.lblSKR = new Label();
            this.txtSKR = new TextBox();
            this.lblRMB = new Label();
            this.curRMB = new NumericUpDown();
            this.lblCPRQ = new Label();
            this.datCPRQ = new DateTimePicker();
            this.ticketPanel = new NordaTor.TMS.DevLibrary.TicketPanel();
            this.pnlButtons.SuspendLayout();
            ((ISupportInitialize)(this.curRMB)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlButtons
            // 
            this.pnlButtons.BorderStyle = BorderStyle.FixedSingle;
            this.pnlButtons.Controls.Add(this.datCPRQ);
            this.pnlButtons.Controls.Add(this.lblCPRQ);
            this.pnlButtons.Controls.Add(this.curRMB);
            this.pnlButtons.Controls.Add(this.lblRMB);
            this.pnlButtons.Controls.Add(this.txtSKR);
            this.pnlButtons.Controls.Add(this.lblSKR);
            this.pnlButtons.Controls.Add(this.btnClose);
            this.pnlButtons.Controls.Add(this.btnGetValue);
            this.pnlButtons.Controls.Add(this.btnSetValue);
            this.pnlButtons.Controls.Add(this.btnLoad);
            this.pnlButtons.Dock = DockStyle.Top;
            this.pnlButtons.Location = new Point(0, 0);
            this.pnlButtons.Name = "pnlButtons";
            this.pnlButtons.Size = new Size(700, 72);
            this.pnlButtons.TabIndex = 0;
            // 
            // btnLoad
            // 
            this.btnLoad.FlatStyle = FlatStyle.Flat;
            this.btnLoad.Location = new Point(8, 6);
            this.btnLoad.Name = "btnLoad";
            this.btnLoad.Size = new Size(85, 27);
            this.btnLoad.TabIndex = 0;
            this.btnLoad.Text = "加载票据";
            this.btnLoad.UseVisualStyleBackColor = true;
            this.btnLoad.Click += new EventHandler(this.btnLoad_Click);
            // 
            // btnSetValue
            // 
            this.btnSetValue.Enabled = false;
            this.btnSetValue.FlatStyle = FlatStyle.Flat;
            this.btnSetValue.Location = new Point(99, 6);
            this.btnSetValue.Name = "btnSetValue";
            this.btnSetValue.Size = new Size(95, 27);
            this.btnSetValue.TabIndex = 1;
            this.btnSetValue.Text = "设置控件的值";
            this.btnSetValue.UseVisualStyleBackColor = true;
            this.btnSetValue.Click += new EventHandler(this.btnSetValue_Click);
            // 
            // btnGetValue
            // 
            this.btnGetValue.Enabled = false;
            this.btnGetValue.FlatStyle = FlatStyle.Flat;
            this.btnGetValue.Location = new Point(200, 6);
            this.btnGetValue.Name = "btnGetValue";
            this.btnGetValue.Size = new Size(95, 27);
            this.btnGetValue.TabIndex = 2;
            this.btnGetValue.Text = "获取控件的值";
            this.btnGetValue.UseVisualStyleBackColor = true;
            this.btnGetValue.Click += new EventHandler(this.btnGetValue_Click);
            // 
            // btnClose
            // 
            this.btnClose.FlatStyle = FlatStyle.Flat;
            this.btnClose.Location = new Point(301, 6);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new Size(75, 27);
            this.btnClose.TabIndex = 3;
            this.btnClose.Text = "关  闭";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new EventHandler(this.btnClose_Click);
            // 
            // lblSKR
            // 
            this.lblSKR.AutoSize = true;
            this.lblSKR.Location = new Point(8, 45);
            this.lblSKR.Name = "lblSKR";
            this.lblSKR.Size = new Size(53, 12);
            this.lblSKR.TabIndex = 4;
            this.lblSKR.Text = "收款人：";
            // 
            // txtSKR
            // 
            this.txtSKR.Location = new Point(62, 41);
            this.txtSKR.Name = "txtSKR";
            this.txtSKR.Size = new Size(120, 21);
            this.txtSKR.TabIndex = 5;
            this.txtSKR.Text = "张三";
            // 
            // lblRMB
            // 
            this.lblRMB.AutoSize = true;
            this.lblRMB.Location = new Point(192, 45);
            this.lblRMB.Name = "lblRMB";
            this.lblRMB.Size = new Size(41, 12);
            this.lblRMB.TabIndex = 6;
            this.lblRMB.Text = "金额：";
            // 
            // curRMB
            // 
            this.curRMB.DecimalPlaces = 2;
            this.curRMB.Location = new Point(234, 41);
            this.curRMB.Maximum = new decimal(new int[] {
            1410065408,
            2,
            0,
            0});
            this.curRMB.Name = "curRMB";
            this.curRMB.Size = new Size(120, 21);
            this.curRMB.TabIndex = 7;
            this.curRMB.Value = new decimal(new int[] {
            123456,
            0,
            0,
            131072});
            // 
            // lblCPRQ
            // 
            this.lblCPRQ.AutoSize = true;
            this.lblCPRQ.Location = new Point(364, 45);
            this.lblCPRQ.Name = "lblCPRQ";
            this.lblCPRQ.Size = new Size(65, 12);
            this.lblCPRQ.TabIndex = 8;
            this.lblCPRQ.Text = "出票日期：";
            // 
            // datCPRQ
            // 
            this.datCPRQ.Location = new Point(430, 41);
            this.datCPRQ.Name = "datCPRQ";
            this.datCPRQ.Size = new Size(146, 21);
            this.datCPRQ.TabIndex = 9;
            this.datCPRQ.Value = new System.DateTime(2010, 1, 1, 0, 0, 0, 0);
            // 
            // ticketPanel
            // 
            this.ticketPanel.DataSource = null;
            this.ticketPanel.DataSourceIndex = -1;
            this.ticketPanel.Dock = DockStyle.Fill;
            this.ticketPanel.Location = new Point(0, 72);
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
            this.ticketPanel.Size = new Size(700, 400);
            this.ticketPanel.TabIndex = 1;
            // 
            // SetControlValueForm
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(700, 472);
            this.Controls.Add(this.ticketPanel);
            this.Controls.Add(this.pnlButtons);
            this.Name = "SetControlValueForm";
            this.Text = "获取或设置模板中控件的值";
            this.pnlButtons.ResumeLayout(false);
            this.pnlButtons.PerformLayout();
            ((ISupportInitialize)(this.curRMB)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
