/*
 * Demo form that shows one given template file in a TicketPanel and lets it be previewed. The file
 * name passed to the constructor is applied only in the Load handler, which sets the license
 * string and then the template file name. Preview starts disabled and is enabled only after both
 * assignments succeed. Errors from loading and previewing are caught and shown in message boxes.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using NordaTor.TMS.DevLibrary;

namespace NordaTor.TMS.LibraryDemo.TicketPanel
{
    /// <summary>
    /// 控件演示：显示指定的示例模板，并可预览
    /// </summary>
    internal class ControlDemoForm : BaseForm
    {
        private Panel pnlButtons;
        private Button btnPreview;
        private Button btnClose;
        private NordaTor.TMS.DevLibrary.TicketPanel ticketPanel;
        private IContainer components = null;

        private string mTemplateFile;

        /// <param name="templateFile">要演示的模板文件</param>
        internal ControlDemoForm(string templateFile)
        {
            // mTemplateFile is stored after InitializeComponent, but nothing reads it until Load
            // fires when the form is first shown.
            InitializeComponent();
            mTemplateFile = templateFile;
        }

        /// <summary>
        /// 加载模板
        /// </summary>
        private void ControlDemoForm_Load(object sender, EventArgs e)
        {
            try
            {
                ticketPanel.LicString = DemoLicenseString;
                ticketPanel.TemplateFileName = mTemplateFile;
                // If either assignment above throws, control jumps to the catch before this line,
                // so Preview stays disabled as set in InitializeComponent and only Close remains
                // useful.
                btnPreview.Enabled = true;
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, "加载出现错误！\r\n\r\n错误信息：" + ex.Message, "提示");
            }
        }

        private void btnPreview_Click(object sender, EventArgs e)
        {
            try
            {
                ticketPanel.Preview();
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, "预览票据时出现错误！\r\n\r\n错误信息：" + ex.Message, "提示");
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
            this.btnPreview = new Button();
            this.btnClose = new Button();
            this.ticketPanel = new NordaTor.TMS.DevLibrary.TicketPanel();
            this.pnlButtons.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlButtons
            // 
            this.pnlButtons.BorderStyle = BorderStyle.FixedSingle;
            this.pnlButtons.Controls.Add(this.btnClose);
            this.pnlButtons.Controls.Add(this.btnPreview);
            this.pnlButtons.Dock = DockStyle.Top;
            this.pnlButtons.Location = new Point(0, 0);
            this.pnlButtons.Name = "pnlButtons";
            this.pnlButtons.Size = new Size(700, 41);
            this.pnlButtons.TabIndex = 0;
            // 
            // btnPreview
            // 
            this.btnPreview.Enabled = false;
            this.btnPreview.FlatStyle = FlatStyle.Flat;
            this.btnPreview.Location = new Point(8, 6);
            this.btnPreview.Name = "btnPreview";
            this.btnPreview.Size = new Size(85, 27);
            this.btnPreview.TabIndex = 0;
            this.btnPreview.Text = "预 览";
            this.btnPreview.UseVisualStyleBackColor = true;
            this.btnPreview.Click += new EventHandler(this.btnPreview_Click);
            // 
            // btnClose
            // 
            this.btnClose.DialogResult = DialogResult.Cancel;
            this.btnClose.FlatStyle = FlatStyle.Flat;
            this.btnClose.Location = new Point(99, 6);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new Size(75, 27);
            this.btnClose.TabIndex = 1;
            this.btnClose.Text = "关  闭";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new EventHandler(this.btnClose_Click);
            // 
            // ticketPanel
            // 
            this.ticketPanel.DataSource = null;
            this.ticketPanel.DataSourceIndex = -1;
            this.ticketPanel.Dock = DockStyle.Fill;
            this.ticketPanel.Location = new Point(0, 41);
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
            // ControlDemoForm
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.CancelButton = this.btnClose;
            this.ClientSize = new Size(700, 441);
            this.Controls.Add(this.ticketPanel);
            this.Controls.Add(this.pnlButtons);
            this.Name = "ControlDemoForm";
            this.Text = "控件演示";
            this.Load += new EventHandler(this.ControlDemoForm_Load);
            this.pnlButtons.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
