/*
 * A cash cheque sample window that loads a ticket template into a TicketPanel and fills its fields
 * from seven input controls. Loading sets the license string and template path, subscribes the
 * print events, unlocks the other buttons and the input panel, then pushes the current values.
 * After that, every edit pushes all seven values again and redraws the ticket. Preview, print,
 * print settings and offset each call the panel and show any exception in a message box.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.IO;

using NordaTor.TMS.DevLibrary;

namespace NordaTor.TMS.LibraryDemo.TicketPanel
{
    internal class XJZPForm : BaseForm
    {
        #region 控件声明

        private Panel pnlButtons;

        private Button btnExit;
        private Button btnPrint;
        private Button btnLoad;
        private Button btnPreview;
        private Button btnChangeOffset;
        private Button btnPrintSet;

        /// <summary>
        /// The control every button acts on; it renders the template and does the printing.
        /// </summary>
        private NordaTor.TMS.DevLibrary.TicketPanel ticketPanel;
        /// <summary>
        /// Holds the seven inputs. It stays disabled until a template is loaded, so user edits only
        /// reach a panel that already has one.
        /// </summary>
        private Panel pnlData;
        private Splitter splMid;

        private DateTimePicker datCPRQ;
        private Label lblSKR;
        private Label lblCPRQ;
        private TextBox txtCPRZH;
        private TextBox txtYT;
        private Label lblCPRZH;
        private Label lblYT;
        private NumericUpDown curRMB;
        private Label lblRMB;
        private TextBox txtFJXX;
        private Label lblFJXX;
        private TextBox txtSKR;

        private TextBox txtFKHMC;
        private Label lblFKHMC;

        private System.ComponentModel.IContainer components = null;
        #endregion

        public XJZPForm()
        {
            //
            // Windows 窗体设计器支持所必需的
            //
            InitializeComponent();
        }
        #region 按钮事件

        /// <summary>
        /// Must run before any other action here, because the remaining buttons and pnlData start
        /// disabled in InitializeComponent.
        /// </summary>
        private void btnLoad_Click(object sender, EventArgs e)
        {
            try
            {
                ticketPanel.LicString = DemoLicenseString;
                // The template file sits in the "示例模板" subfolder under TemplateBasePath.
                string templateFileName = Path.Combine(TemplateBasePath, "示例模板", "农行现金支票.tic");
                ticketPanel.TemplateFileName = templateFileName;
                ticketPanel.BeforePrint += new BeforePrintEventHandle(TicketService_BeforePrint);
                ticketPanel.BeforePrintOnePage += new BeforePrintOnePageEventHandle(TicketService_BeforePrintOnePage);
                ticketPanel.AfterPrintOnePage += new AfterPrintOnePageEventHandle(TicketService_AfterPrintOnePage);
                ticketPanel.AfterPrint += new AfterPrintEventHandle(TicketService_AfterPrint);
                ticketPanel.PrintError += new PrintErrorEventHandle(ticketPanel_PrintError);
                btnPreview.Enabled = true;
                btnPrint.Enabled = true;
                btnPrintSet.Enabled = true;
                btnChangeOffset.Enabled = true;
                pnlData.Enabled = true;

                // The designer defaults, such as account 666688889999, were set before their
                // change handlers were attached. No change event has sent them yet, so they are
                // pushed here explicitly.
                SetValueToTemplate();
            }
            catch (Exception exp)
            {
                MessageBox.Show(this, "加载出现错误！\r\n\r\n错误信息：" + exp.Message, "提示");
            }
        }

        private void btnPreview_Click(object sender, EventArgs e)
        {
            try
            {
                ticketPanel.Preview();
            }
            catch (Exception exp)
            {
                MessageBox.Show(this, "预览票据时出现错误！\r\n\r\n错误信息：" + exp.Message, "提示");

            }
        }

        private void btnPrint_Click(object sender, EventArgs e)
        {
            try
            {
                // An empty message means every required field is filled. Any other message is
                // shown to the user, and nothing is printed.
                string msg = ticketPanel.ValidateForMustInput();
                if (msg.Length == 0)
                {
                    ticketPanel.Print("现金支票示例");
                }
                else
                {
                    MessageBox.Show(this, msg, "提示");
                }
            }
            catch (Exception exp)
            {
                MessageBox.Show(this, "打印票据时出现错误！\r\n\r\n错误信息：" + exp.Message, "提示");
            }
        }

        private void btnPrintSet_Click(object sender, EventArgs e)
        {
            try
            {
                // The success message appears only if neither the change nor the save throws.
                ticketPanel.ChangePrintSetting();
                ticketPanel.SavePrintSetting();
                MessageBox.Show(this, "打印设置保存成功。", "提示");
            }
            catch (Exception exp)
            {
                MessageBox.Show(this, "更改打印机配置时出现错误！\r\n\r\n错误信息：" + exp.Message, "提示");
            }
        }

        private void btnChangeOffset_Click(object sender, EventArgs e)
        {
            try
            {
                ticketPanel.ChangeOffset();
                ticketPanel.SaveOffset();
                MessageBox.Show(this, "偏移量设置保存成功。", "提示");
            }
            catch (Exception exp)
            {
                MessageBox.Show(this, "更改偏移量设置时出现错误！\r\n\r\n错误信息：" + exp.Message, "提示");
            }
        }
        #endregion

        #region 打印事件
        private void TicketService_BeforePrint(BeforePrintArgs e)
        {
        }

        private void TicketService_BeforePrintOnePage(BeforePrintOnePageArgs e)
        {
        }

        private void TicketService_AfterPrintOnePage(AfterPrintOnePageArgs e)
        {
            // Forces the job to end after the first page, so a print always produces one page.
            e.HasMorePages = false;
        }

        private void TicketService_AfterPrint(AfterPrintArgs e)
        {
        }

        private void ticketPanel_PrintError(PrintErrorArgs e)
        {
            MessageBox.Show(this, e.Message, "提示");
        }
        #endregion

        #region 窗体上数据成员变更

        /// <summary>
        /// Shared by the TextChanged or ValueChanged event of all seven inputs. Any edit resends
        /// every value, not just the one that changed.
        /// </summary>
        private void Value_TextChanged(object sender, EventArgs e)
        {
            try
            {
                SetValueToTemplate();
            }
            catch (Exception exp)
            {
                MessageBox.Show(this, "设置模板控件的值时出现错误！\r\n\r\n错误信息：" + exp.Message, "提示");
            }
        }

        private void btnExit_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        #endregion

        /// <summary>
        /// Each key is the name of the matching input control here. Text boxes send strings, the
        /// date picker a DateTime and curRMB a decimal. RefreshTicket runs once at the end, so the
        /// ticket redraws after all seven values are set.
        /// </summary>
        private void SetValueToTemplate()
        {
            ticketPanel.SetControlValue("datCPRQ", datCPRQ.Value);
            ticketPanel.SetControlValue("txtSKR", txtSKR.Text);
            ticketPanel.SetControlValue("txtFKHMC", txtFKHMC.Text);
            ticketPanel.SetControlValue("txtCPRZH", txtCPRZH.Text);
            ticketPanel.SetControlValue("curRMB", curRMB.Value);
            ticketPanel.SetControlValue("txtYT", txtYT.Text);
            ticketPanel.SetControlValue("txtFJXX", txtFJXX.Text);
            ticketPanel.RefreshTicket();
        }

        #region Windows 窗体设计器生成的代码
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Docking lays controls out in reverse order of addition. pnlButtons (41 high) goes at the
        /// top, then pnlData (63) and splMid (4), so ticketPanel fills from 108 down: 674 - 108 =
        /// 566 high.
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
            this.pnlButtons.Controls.Add(this.btnPrint);
            this.pnlButtons.Controls.Add(this.btnLoad);
            this.pnlButtons.Controls.Add(this.btnPreview);
            this.pnlButtons.Controls.Add(this.btnChangeOffset);
            this.pnlButtons.Controls.Add(this.btnPrintSet);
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
            // XJZPForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1129, 674);
            this.Controls.Add(this.ticketPanel);
            this.Controls.Add(this.splMid);
            this.Controls.Add(this.pnlData);
            this.Controls.Add(this.pnlButtons);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Sizable;
            this.Name = "XJZPForm";
            this.Text = "现金支票 示例";
            this.pnlButtons.ResumeLayout(false);
            this.pnlData.ResumeLayout(false);
            this.pnlData.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.curRMB)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
