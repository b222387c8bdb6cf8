/*
 * Base form for the MDI parent window. It sets its initial size and name, always opens maximized,
 * and releases its components container when disposed.
 */
using System.ComponentModel;
using System.Windows.Forms;

namespace NordaTor.TMS.Common.Forms.BaseForms
{
    /// <summary>
    /// TMS基类MDI窗体
    /// </summary>
    public class BaseMDIForm : BaseForm
    {
        /// <summary>
        /// Released in Dispose only when it has been assigned.
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Sets designer sizes and the form name. WindowState is set here, in the constructor, so
        /// the window opens maximized.
        /// </summary>
        private void InitializeComponent()
        {
            this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
            this.ClientSize = new System.Drawing.Size(760, 557);
            this.Name = "TMSBaseMDIForm";
            base.WindowState = FormWindowState.Maximized;
        }

        /// <summary>
        /// 默认构造方法
        /// </summary>
        public BaseMDIForm()
        {
            // Runs before any subclass constructor body, so a subclass can override these settings
            // afterwards.
            this.InitializeComponent();

        }
        /// <summary>
        /// 释放控件使用的所有资源
        /// </summary>
        /// <param name="disposing">如果释放资源，则为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            // Managed components are released only on an explicit dispose (disposing true), never
            // during finalization.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // The base class is always called last, whatever the value of disposing.
            base.Dispose(disposing);
        }
    }
}
