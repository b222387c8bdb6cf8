/*
 * Shows a template on a scrolling Panel through an ITicketService and drives preview, printing,
 * printer settings and print offset on that service. Load creates the service, attaches the
 * PrintError handler, sizes the scroll area to the template and enables the four action buttons.
 * Those buttons start disabled, so their handlers run only after a load that did not throw.
 * Printing is gated by the service's required-input check, and the settings and offset buttons
 * each change a value, save it and then confirm. Painting translates by the scroll position, fills
 * the template background and lets the service draw.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using NordaTor.TMS.DevLibrary;
using NordaTor.TMS.DevLibrary.Property;

namespace NordaTor.TMS.LibraryDemo.TicketService
{
    /// <summary>
    /// 打印预览、打印设置示例
    /// </summary>
    internal class PrintPreviewForm : BaseForm
    {
        private Panel pnlButtons;
        private Button btnLoad;
        private Button btnPreview;
        private Button btnPrint;
        private Button btnPrintSet;
        private Button btnChangeOffset;
        private Button btnClose;
        private Panel pnlTicket;
        private IContainer components = null;

        private ITicketService mTicketService;
        private TemplateProperty mTemplateProperty;

        internal PrintPreviewForm()
        {
            InitializeComponent();
        }

        private void btnLoad_Click(object sender, EventArgs e)
        {
            try
            {
                string templateFile = Path.Combine(TemplateBasePath, "示例模板", "获取模板信息示例.tic");
                mTicketService = TicketServiceFactory.GetTicketService(this, templateFile, DemoLicenseString);
                // The handler is attached to the service created just above; each load makes a new
                // service and attaches the handler again.
                mTicketService.PrintError += new PrintErrorEventHandle(TicketService_PrintError);
                mTemplateProperty = mTicketService.GetTemplateProperty();
                pnlTicket.AutoScrollMinSize = new Size(mTemplateProperty.GetPixWidth(), mTemplateProperty.GetPixHeight());
                pnlTicket.Refresh();
                btnPreview.Enabled = true;
                btnPrint.Enabled = true;
                btnPrintSet.Enabled = true;
                btnChangeOffset.Enabled = true;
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
                mTicketService.Preview();
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, "预览票据时出现错误！\r\n\r\n错误信息：" + ex.Message, "提示");
            }
        }

        private void btnPrint_Click(object sender, EventArgs e)
        {
            try
            {
                // Only an empty result leads to Print; any other text is shown to the user and
                // nothing is printed.
                string msg = mTicketService.ValidateForMustInput();
                if (msg.Length == 0)
                {
                    mTicketService.Print("打印与预览示例");
                }
                else
                {
                    MessageBox.Show(this, msg, "提示");
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, "打印票据时出现错误！\r\n\r\n错误信息：" + ex.Message, "提示");
            }
        }

        private void btnPrintSet_Click(object sender, EventArgs e)
        {
            try
            {
                // The save runs only after the change call returns, and the confirmation only
                // after both; a throw from either skips the rest and shows the error.
                mTicketService.ChangePrintSetting();
                mTicketService.SavePrintSetting();
                MessageBox.Show(this, "打印设置保存成功。", "提示");
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, "更改打印机配置时出现错误！\r\n\r\n错误信息：" + ex.Message, "提示");
            }
        }

        private void btnChangeOffset_Click(object sender, EventArgs e)
        {
            try
            {
                // Same change-then-save-then-confirm order as the printer settings, applied to the
                // print offset.
                mTicketService.ChangeOffset();
                mTicketService.SaveOffset();
                MessageBox.Show(this, "偏移量设置保存成功。", "提示");
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, "更改偏移量设置时出现错误！\r\n\r\n错误信息：" + ex.Message, "提示");
            }
        }

        /// <summary>
        /// Errors the service reports through its PrintError event are shown in a dialog owned by
        /// this form.
        /// </summary>
        private void TicketService_PrintError(PrintErrorArgs e)
        {
            MessageBox.Show(this, e.Message, "提示");
        }

        private void pnlTicket_Paint(object sender, PaintEventArgs e)
        {
            try
            {
                // Translating by AutoScrollPosition, which is zero or negative, keeps the ticket
                // aligned with the scrollbars; e.g. scrolled 50 pixels down gives an offset of (0,
                // -50).
                Size offset = new Size(pnlTicket.AutoScrollPosition);
                e.Graphics.TranslateTransform(offset.Width, offset.Height);
                e.Graphics.FillRectangle(new SolidBrush(mTemplateProperty.BackColor),
                    new Rectangle(0, 0, mTemplateProperty.GetPixWidth(), mTemplateProperty.GetPixHeight()));
                mTicketService.Display(e.Graphics);
            }
            catch (Exception ex)
            {
                // Paint errors, including those from the null fields before any load, go to the
                // console so no dialog appears on every repaint.
                Console.WriteLine("显示票据出现错误！\r\n\r\n错误信息：" + ex.Message);
            }
        }

        private void pnlTicket_Scroll(object sender, ScrollEventArgs e)
        {
            pnlTicket.Refresh();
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
            this.btnPreview = new Button();
            this.btnPrint = new Button();
            this.btnPrintSet = new Button();
            this.btnChangeOffset = new Button();
            this.btnClose = new Button();
            this.pnlTicket = new Panel();
            this.pnlButtons.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlButtons
            // 
            this.pnlButtons.BorderStyle = BorderStyle.FixedSingle;
            this.pnlButtons.Controls.Add(this.btnClose);
            this.pnlButtons.Controls.Add(this.btnChangeOffset);
            this.pnlButtons.Controls.Add(this.btnPrintSet);
            this.pnlButtons.Controls.Add(this.btnPrint);
            this.pnlButtons.Controls.Add(this.btnPreview);
            this.pnlButtons.Controls.Add(this.btnLoad);
            this.pnlButtons.Dock = DockStyle.Top;
            this.pnlButtons.Location = new Point(0, 0);
            this.pnlButtons.Name = "pnlButtons";
            this.pnlButtons.Size = new Size(700, 41);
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
            // btnPreview
            // 
            this.btnPreview.Enabled = false;
            this.btnPreview.FlatStyle = FlatStyle.Flat;
            this.btnPreview.Location = new Point(109, 6);
            this.btnPreview.Name = "btnPreview";
            this.btnPreview.Size = new Size(75, 27);
            this.btnPreview.TabIndex = 1;
            this.btnPreview.Text = "预 览";
            this.btnPreview.UseVisualStyleBackColor = true;
            this.btnPreview.Click += new EventHandler(this.btnPreview_Click);
            // 
            // btnPrint
            // 
            this.btnPrint.Enabled = false;
            this.btnPrint.FlatStyle = FlatStyle.Flat;
            this.btnPrint.Location = new Point(188, 6);
            this.btnPrint.Name = "btnPrint";
            this.btnPrint.Size = new Size(75, 27);
            this.btnPrint.TabIndex = 2;
            this.btnPrint.Text = "打 印";
            this.btnPrint.UseVisualStyleBackColor = true;
            this.btnPrint.Click += new EventHandler(this.btnPrint_Click);
            // 
            // btnPrintSet
            // 
            this.btnPrintSet.Enabled = false;
            this.btnPrintSet.FlatStyle = FlatStyle.Flat;
            this.btnPrintSet.Location = new Point(279, 6);
            this.btnPrintSet.Name = "btnPrintSet";
            this.btnPrintSet.Size = new Size(81, 27);
            this.btnPrintSet.TabIndex = 3;
            this.btnPrintSet.Text = "打印设置";
            this.btnPrintSet.UseVisualStyleBackColor = true;
            this.btnPrintSet.Click += new EventHandler(this.btnPrintSet_Click);
            // 
            // btnChangeOffset
            // 
            this.btnChangeOffset.Enabled = false;
            this.btnChangeOffset.FlatStyle = FlatStyle.Flat;
            this.btnChangeOffset.Location = new Point(364, 6);
            this.btnChangeOffset.Name = "btnChangeOffset";
            this.btnChangeOffset.Size = new Size(81, 27);
            this.btnChangeOffset.TabIndex = 4;
            this.btnChangeOffset.Text = "偏移量设置";
            this.btnChangeOffset.UseVisualStyleBackColor = true;
            this.btnChangeOffset.Click += new EventHandler(this.btnChangeOffset_Click);
            // 
            // btnClose
            // 
            this.btnClose.FlatStyle = FlatStyle.Flat;
            this.btnClose.Location = new Point(461, 6);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new Size(75, 27);
            this.btnClose.TabIndex = 5;
            this.btnClose.Text = "关  闭";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new EventHandler(this.btnClose_Click);
            // 
            // pnlTicket
            // 
            this.pnlTicket.AutoScroll = true;
            this.pnlTicket.BackColor = SystemColors.AppWorkspace;
            this.pnlTicket.Dock = DockStyle.Fill;
            this.pnlTicket.Location = new Point(0, 41);
            this.pnlTicket.Name = "pnlTicket";
            this.pnlTicket.Size = new Size(700, 400);
            this.pnlTicket.TabIndex = 1;
            this.pnlTicket.Paint += new PaintEventHandler(this.pnlTicket_Paint);
            this.pnlTicket.Scroll += new ScrollEventHandler(this.pnlTicket_Scroll);
            // 
            // PrintPreviewForm
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(700, 441);
            this.Controls.Add(this.pnlTicket);
            this.Controls.Add(this.pnlButtons);
            this.Name = "PrintPreviewForm";
            this.Text = "打印与预览、打印设置";
            this.pnlButtons.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
