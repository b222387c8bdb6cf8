/*
 * Draws a ticket template on an ordinary scrolling Panel through an ITicketService from
 * TicketServiceFactory. Loading creates the service, reads its template property, sizes the
 * panel's scroll area to the template's pixel size and repaints. The Paint handler then shifts the
 * drawing by the scroll position, fills the template background and lets the service draw. Until a
 * load succeeds both fields are null, so painting throws and the error only goes to the console.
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
    /// 在窗口的Panel控件上显示票据
    /// </summary>
    internal class DisplayTemplateForm : BaseForm
    {
        private Panel pnlButtons;
        private Button btnLoad;
        private Button btnClose;
        private Panel pnlTicket;
        private IContainer components = null;

        private ITicketService mTicketService;
        private TemplateProperty mTemplateProperty;

        internal DisplayTemplateForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 加载模板
        /// </summary>
        private void btnLoad_Click(object sender, EventArgs e)
        {
            try
            {
                string templateFile = Path.Combine(TemplateBasePath, "示例模板", "农行现金支票.tic");
                mTicketService = TicketServiceFactory.GetTicketService(this, templateFile, DemoLicenseString);
                mTemplateProperty = mTicketService.GetTemplateProperty();
                // Scrollbars appear when the ticket is larger than the panel, e.g. a
                // 900-pixel-wide template in a 700-pixel panel scrolls about 200 pixels
                // horizontally.
                pnlTicket.AutoScrollMinSize = new Size(mTemplateProperty.GetPixWidth(), mTemplateProperty.GetPixHeight());
                pnlTicket.Refresh();
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, "加载出现错误！\r\n\r\n错误信息：" + ex.Message, "提示");
            }
        }

        private void pnlTicket_Paint(object sender, PaintEventArgs e)
        {
            try
            {
                //设置画布滚动的偏移量
                Size offset = new Size(pnlTicket.AutoScrollPosition);
                // AutoScrollPosition is negative once scrolled, so after scrolling 120 pixels
                // right the offset is (-120, 0) and the ticket is drawn starting at x = -120.
                e.Graphics.TranslateTransform(offset.Width, offset.Height);

                //填充背景色
                e.Graphics.FillRectangle(new SolidBrush(mTemplateProperty.BackColor),
                    new Rectangle(0, 0, mTemplateProperty.GetPixWidth(), mTemplateProperty.GetPixHeight()));

                //显示票据
                mTicketService.Display(e.Graphics);
            }
            catch (Exception ex)
            {
                Console.WriteLine("显示票据出现错误！\r\n\r\n错误信息：" + ex.Message);
            }
        }

        private void pnlTicket_Scroll(object sender, ScrollEventArgs e)
        {
            // The whole panel is repainted because every drawn point depends on the current scroll
            // offset.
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
            this.btnClose = new Button();
            this.pnlTicket = new Panel();
            this.pnlButtons.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlButtons
            // 
            this.pnlButtons.BorderStyle = BorderStyle.FixedSingle;
            this.pnlButtons.Controls.Add(this.btnClose);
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
            // btnClose
            // 
            this.btnClose.FlatStyle = FlatStyle.Flat;
            this.btnClose.Location = new Point(99, 6);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new Size(75, 27);
            this.btnClose.TabIndex = 1;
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
            // DisplayTemplateForm
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(700, 441);
            this.Controls.Add(this.pnlTicket);
            this.Controls.Add(this.pnlButtons);
            this.Name = "DisplayTemplateForm";
            this.Text = "显示票据";
            this.pnlButtons.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
