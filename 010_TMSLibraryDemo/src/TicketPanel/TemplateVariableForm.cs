/*
 * A demo form for template variables. Its top panel holds a text box, a date picker, two numeric
 * boxes and a yes/no combo box, and all of these inputs start disabled. Clicking the load button
 * gives the ticket panel a license string and a template file, then enables the inputs. After
 * that, every edit pushes all five values into the ticket panel as named template variables and
 * redraws it.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using NordaTor.TMS.DevLibrary;

namespace NordaTor.TMS.LibraryDemo.TicketPanel
{
    /// <summary>
    /// TemplateVariableForm 测试
    /// </summary>
    internal class TemplateVariableForm : BaseForm
    {
        private Button btnExit;
        private Button btnLoad;
        private NordaTor.Utility.DateTimeEx.DateTimePickerEx datDate;
        private Panel pnlButtons;
        private TextBox txtName;
        private NumericUpDown numWage;
        private Label lblBirthday;
        private Label lblName;
        private Label lblWage;
        private ComboBox cboLogic;
        private NumericUpDown numAge;
        private Label label2;
        private Label label1;
        private NordaTor.TMS.DevLibrary.TicketPanel ticketPanel;
        private IContainer components = null;

        internal TemplateVariableForm()
        {
            InitializeComponent();
        }

        private void TemplateVariableForm_Load(object sender, EventArgs e)
        {
            // The first item is selected before the change handlers are attached, so this initial
            // selection does not push variables.
            cboLogic.SelectedIndex = 0;

            datDate.ValueChanged += new EventHandler(dataControlValueChanged);
            cboLogic.SelectedIndexChanged += new EventHandler(dataControlValueChanged);
            txtName.TextChanged += new EventHandler(dataControlValueChanged);
            numAge.ValueChanged += new EventHandler(dataControlValueChanged);
            numWage.ValueChanged += new EventHandler(dataControlValueChanged);
        }

        /// <summary>
        /// 加载模板
        /// </summary>
        private void btnLoad_Click(object sender, EventArgs e)
        {
            try
            {
                string fileName = Path.Combine(TemplateBasePath, "示例模板", "模板变量示例.tic");
                ticketPanel.LicString = DemoLicenseString;
                ticketPanel.TemplateFileName = fileName;

                // The inputs are enabled only if both assignments above succeed. If either one
                // throws, the catch block shows the message and the inputs stay disabled.
                txtName.Enabled = true;
                datDate.Enabled = true;
                numAge.Enabled = true;
                numWage.Enabled = true;
                cboLogic.Enabled = true;
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, "加载出现错误！\r\n\r\n错误信息：" + ex.Message, "提示");
            }
        }

        private void dataControlValueChanged(object sender, EventArgs e)
        {
            // Every change sends all five variables, not only the edited one, so the template
            // always receives a complete set.
            ticketPanel.SetTemplateVariable("strName", txtName.Text);
            ticketPanel.SetTemplateVariable("numWage", numWage.Value);
            ticketPanel.SetTemplateVariable("intAge", numAge.Value);
            ticketPanel.SetTemplateVariable("datNow", datDate.Value);
            // This is true only when the first item, "是", is selected. Otherwise it is false.
            ticketPanel.SetTemplateVariable("blnNew", cboLogic.Text == "是");

            // The panel is redrawn so that it shows the new variable values.
            ticketPanel.Refresh();
        }

        private void btnExit_Click(object sender, EventArgs e)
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

        /// <summary>
        /// The button panel is docked to the top at a height of 70. The ticket panel fills the
        /// remaining 320 of the 390-high client area.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(TemplateVariableForm));
            this.btnExit = new Button();
            this.btnLoad = new Button();
            this.datDate = new NordaTor.Utility.DateTimeEx.DateTimePickerEx();
            this.pnlButtons = new Panel();
            this.cboLogic = new ComboBox();
            this.txtName = new TextBox();
            this.numAge = new NumericUpDown();
            this.numWage = new NumericUpDown();
            this.label2 = new Label();
            this.lblBirthday = new Label();
            this.lblName = new Label();
            this.label1 = new Label();
            this.lblWage = new Label();
            this.ticketPanel = new NordaTor.TMS.DevLibrary.TicketPanel();
            this.pnlButtons.SuspendLayout();
            ((ISupportInitialize)(this.numAge)).BeginInit();
            ((ISupportInitialize)(this.numWage)).BeginInit();
            this.SuspendLayout();
            // 
            // btnExit
            // 
            this.btnExit.DialogResult = DialogResult.Cancel;
            this.btnExit.FlatStyle = FlatStyle.Flat;
            this.btnExit.Location = new Point(9, 37);
            this.btnExit.Name = "btnExit";
            this.btnExit.Size = new Size(85, 27);
            this.btnExit.TabIndex = 11;
            this.btnExit.Text = "关  闭";
            this.btnExit.UseVisualStyleBackColor = true;
            this.btnExit.Click += new EventHandler(this.btnExit_Click);
            // 
            // btnLoad
            // 
            this.btnLoad.FlatStyle = FlatStyle.Flat;
            this.btnLoad.Location = new Point(9, 5);
            this.btnLoad.Name = "btnLoad";
            this.btnLoad.Size = new Size(85, 27);
            this.btnLoad.TabIndex = 0;
            this.btnLoad.Text = "加载票据";
            this.btnLoad.UseVisualStyleBackColor = true;
            this.btnLoad.Click += new EventHandler(this.btnLoad_Click);
            // 
            // datDate
            // 
            this.datDate.BorderStyle = BorderStyle.FixedSingle;
            this.datDate.Enabled = false;
            this.datDate.Location = new Point(382, 8);
            this.datDate.Name = "datDate";
            this.datDate.Size = new Size(114, 20);
            this.datDate.SupportThirteenMonth = false;
            this.datDate.TabIndex = 4;
            this.datDate.Value = new NordaTor.Utility.DateTimeEx.DateTimeEx(DateTime.Today);
            // 
            // pnlButtons
            // 
            this.pnlButtons.BorderStyle = BorderStyle.FixedSingle;
            this.pnlButtons.Controls.Add(this.cboLogic);
            this.pnlButtons.Controls.Add(this.btnExit);
            this.pnlButtons.Controls.Add(this.btnLoad);
            this.pnlButtons.Controls.Add(this.datDate);
            this.pnlButtons.Controls.Add(this.txtName);
            this.pnlButtons.Controls.Add(this.numAge);
            this.pnlButtons.Controls.Add(this.numWage);
            this.pnlButtons.Controls.Add(this.label2);
            this.pnlButtons.Controls.Add(this.lblBirthday);
            this.pnlButtons.Controls.Add(this.lblName);
            this.pnlButtons.Controls.Add(this.label1);
            this.pnlButtons.Controls.Add(this.lblWage);
            this.pnlButtons.Dock = DockStyle.Top;
            this.pnlButtons.Location = new Point(0, 0);
            this.pnlButtons.Name = "pnlButtons";
            this.pnlButtons.Size = new Size(510, 70);
            this.pnlButtons.TabIndex = 0;
            // 
            // cboLogic
            // 
            this.cboLogic.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cboLogic.Enabled = false;
            this.cboLogic.FlatStyle = FlatStyle.Flat;
            this.cboLogic.FormattingEnabled = true;
            this.cboLogic.Items.AddRange(new object[] {
            "是",
            "否"});
            this.cboLogic.Location = new Point(453, 41);
            this.cboLogic.Name = "cboLogic";
            this.cboLogic.Size = new Size(43, 20);
            this.cboLogic.TabIndex = 10;
            // 
            // txtName
            // 
            this.txtName.BorderStyle = BorderStyle.FixedSingle;
            this.txtName.Enabled = false;
            this.txtName.Location = new Point(175, 8);
            this.txtName.Name = "txtName";
            this.txtName.Size = new Size(123, 21);
            this.txtName.TabIndex = 2;
            // 
            // numAge
            // 
            this.numAge.BorderStyle = BorderStyle.FixedSingle;
            this.numAge.Enabled = false;
            this.numAge.Location = new Point(175, 40);
            this.numAge.Maximum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this.numAge.Name = "numAge";
            this.numAge.Size = new Size(60, 21);
            this.numAge.TabIndex = 6;
            // 
            // numWage
            // 
            this.numWage.BorderStyle = BorderStyle.FixedSingle;
            this.numWage.DecimalPlaces = 2;
            this.numWage.Enabled = false;
            this.numWage.Location = new Point(311, 39);
            this.numWage.Maximum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this.numWage.Name = "numWage";
            this.numWage.Size = new Size(69, 21);
            this.numWage.TabIndex = 8;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Enabled = false;
            this.label2.Location = new Point(391, 45);
            this.label2.Name = "label2";
            this.label2.Size = new Size(65, 12);
            this.label2.TabIndex = 9;
            this.label2.Text = "逻辑变量：";
            // 
            // lblBirthday
            // 
            this.lblBirthday.AutoSize = true;
            this.lblBirthday.Enabled = false;
            this.lblBirthday.Location = new Point(319, 12);
            this.lblBirthday.Name = "lblBirthday";
            this.lblBirthday.Size = new Size(65, 12);
            this.lblBirthday.TabIndex = 3;
            this.lblBirthday.Text = "日期变量：";
            // 
            // lblName
            // 
            this.lblName.AutoSize = true;
            this.lblName.Enabled = false;
            this.lblName.Location = new Point(101, 12);
            this.lblName.Name = "lblName";
            this.lblName.Size = new Size(77, 12);
            this.lblName.TabIndex = 1;
            this.lblName.Text = "字符串变量：";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Enabled = false;
            this.label1.Location = new Point(113, 44);
            this.label1.Name = "label1";
            this.label1.Size = new Size(65, 12);
            this.label1.TabIndex = 5;
            this.label1.Text = "整数变量：";
            // 
            // lblWage
            // 
            this.lblWage.AutoSize = true;
            this.lblWage.Enabled = false;
            this.lblWage.Location = new Point(249, 43);
            this.lblWage.Name = "lblWage";
            this.lblWage.Size = new Size(65, 12);
            this.lblWage.TabIndex = 7;
            this.lblWage.Text = "实数变量：";
            // 
            // ticketPanel
            // 
            this.ticketPanel.BorderStyle = BorderStyle.FixedSingle;
            this.ticketPanel.DataSource = null;
            this.ticketPanel.DataSourceIndex = -1;
            this.ticketPanel.Dock = DockStyle.Fill;
            this.ticketPanel.Location = new Point(0, 70);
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
            this.ticketPanel.Size = new Size(510, 320);
            this.ticketPanel.TabIndex = 1;
            // 
            // TemplateVariableForm
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(510, 390);
            this.Controls.Add(this.ticketPanel);
            this.Controls.Add(this.pnlButtons);
            this.Name = "TemplateVariableForm";
            this.Text = "获取或设置模板变量";
            this.Load += new EventHandler(this.TemplateVariableForm_Load);
            this.pnlButtons.ResumeLayout(false);
            this.pnlButtons.PerformLayout();
            ((ISupportInitialize)(this.numAge)).EndInit();
            ((ISupportInitialize)(this.numWage)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
