/*
 * Loads a cheque template into a TicketPanel, lets the user open the template designer at runtime,
 * and copies the values typed on the form into named controls of the template. The Load button
 * sets the license string and template file, then enables the design button and the data panel,
 * which both start disabled. Each of the seven input fields raises Value_TextChanged on change,
 * which calls SetValueToTemplate to write all values and redraw the ticket. Failures in loading,
 * designing or setting values are caught and shown in a message box.
 */
namespace NordaTor.TMS.LibraryDemo.TicketPanel {
    #region Using Directives
    using System;
    using System.Windows.Forms;
    using System.IO;
    #endregion

    /// <summary>运行时调用设计器修改模板</summary>
    internal partial class DesignTemplate : BaseForm {
        /// <summary>构造器</summary>
        public DesignTemplate() {
            InitializeComponent();
        }

        /// <summary>加载票据模板</summary>
        /// <param name="sender">事件发送者</param>
        /// <param name="e">事件参数</param>
        private void btnLoad_Click(object sender, EventArgs e) {
            try {
                ticketPanel.LicString = DemoLicenseString;
                string filePath = Path.Combine(TemplateBasePath, "示例模板", "农行现金支票.tic");
                ticketPanel.TemplateFileName = filePath;
                // These stay disabled if assigning the template file throws, so design and value
                // edits only become reachable once a template is loaded.
                btnDesign.Enabled = true;
                pnlData.Enabled = true;
                this.SetValueToTemplate();
            } catch (Exception err) {
                // 出现异常错误
                MessageBox.Show(this, "加载出现错误！\r\n\r\n错误信息：" + err.Message, "提示");
            }
        }

        /// <summary>启动模板设计器</summary>
        /// <param name="sender">事件发送者</param>
        /// <param name="e">事件参数</param>
        private void btnDesign_Click(object sender, EventArgs e) {
            try {
                ticketPanel.DesignTemplate();
            } catch (Exception err) {
                // 出现异常错误
                MessageBox.Show(this, "设计模板时出现错误！\r\n\r\n错误信息：" + err.Message, "提示");
            }
        }

        /// <summary>修改模板控件的值</summary>
        /// <param name="sender">事件发送者</param>
        /// <param name="e">事件参数</param>
        private void Value_TextChanged(object sender, EventArgs e) {
            try {
                this.SetValueToTemplate();
            } catch (Exception err) {
                // 出现异常错误
                MessageBox.Show(this, "设置模板控件的值时出现错误！\r\n\r\n错误信息：" + err.Message, "提示");
            }
        }

        /// <summary>退出</summary>
        /// <param name="sender">事件发送者</param>
        /// <param name="e">事件参数</param>
        private void btnExit_Click(object sender, EventArgs e) {
            this.Close();
        }

        /// <summary>将控件中录入的值填入模板中 </summary>
        private void SetValueToTemplate() {
            // The first argument names a control inside the template, spelled the same as this
            // form's field; date and amount are passed as DateTime and decimal, not text.
            ticketPanel.SetControlValue("datCPRQ", datCPRQ.Value);
            ticketPanel.SetControlValue("txtSKR", txtSKR.Text);
            ticketPanel.SetControlValue("txtFKHMC", txtFKHMC.Text);
            ticketPanel.SetControlValue("txtCPRZH", txtCPRZH.Text);
            ticketPanel.SetControlValue("curRMB", curRMB.Value);
            ticketPanel.SetControlValue("txtYT", txtYT.Text);
            ticketPanel.SetControlValue("txtFJXX", txtFJXX.Text);

            // Refreshes once after all seven values are written.
            ticketPanel.RefreshTicket();
        }
    }
}
