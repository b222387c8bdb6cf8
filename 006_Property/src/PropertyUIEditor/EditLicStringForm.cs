/*
 * Modal dialog for editing a Lic string in a multiline text box. The caller fills it with
 * SetLicString, shows it, and on OK reads the text back with GetListItems. Before confirming, the
 * Open button can replace the text with the contents of a chosen .lic file.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using System.Text;
using NordaTor.TMS.Common.Forms.BaseForms;
using NordaTor.Utility;

namespace NordaTor.TMS.DevLibrary.PropertyUIEditor
{
	/// <summary>
    /// EditLicStringForm Lic认证窗体。
	/// </summary>
    public class EditLicStringForm : BaseDialogForm
    {
        internal System.Windows.Forms.Button btnOK;
        internal System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.TextBox txtLicString;
        internal System.Windows.Forms.Button btnOpen;
        private System.ComponentModel.Container components = null;

        #region "构造函数和撤消，缺省初始化函数"

        public EditLicStringForm()
        {
            // 该调用是 Windows 窗体设计器所必需的。
            InitializeComponent();
        }

        /// <summary>
        /// btnOK and btnCancel carry DialogResult values and CancelButton is btnCancel, so either
        /// button or Esc ends a modal ShowDialog with the matching result. The text box is anchored
        /// on all sides, so it grows with the form.
        /// </summary>
        private void InitializeComponent()
        {
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.txtLicString = new System.Windows.Forms.TextBox();
            this.btnOpen = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // btnOK
            // 
            this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOK.Location = new System.Drawing.Point(255, 323);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 22);
            this.btnOK.TabIndex = 2;
            this.btnOK.Text = "确定(&O)";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(343, 323);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 22);
            this.btnCancel.TabIndex = 3;
            this.btnCancel.Text = "取消(&C)";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // txtLicString
            // 
            this.txtLicString.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
                | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.txtLicString.Location = new System.Drawing.Point(9, 7);
            this.txtLicString.Multiline = true;
            this.txtLicString.Name = "txtLicString";
            this.txtLicString.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.txtLicString.Size = new System.Drawing.Size(426, 302);
            this.txtLicString.TabIndex = 0;
            // 
            // btnOpen
            // 
            this.btnOpen.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOpen.Location = new System.Drawing.Point(12, 320);
            this.btnOpen.Name = "btnOpen";
            this.btnOpen.Size = new System.Drawing.Size(75, 22);
            this.btnOpen.TabIndex = 1;
            this.btnOpen.Text = "打开(&L)";
            this.tlpHelpButtonInfo.SetToolTip(this.btnOpen, "打开认证文件");
            this.btnOpen.Click += new System.EventHandler(this.btnOpen_Click);
            // 
            // EditLicStringForm
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(445, 354);
            this.Controls.Add(this.btnOpen);
            this.Controls.Add(this.txtLicString);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.Name = "EditLicStringForm";
            this.Text = "认证字符串";
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        
        protected override void Dispose( bool disposing )
		{
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
		}

        #endregion

        #region 授权方法

        /// <summary>
        /// Returns whatever the text box holds now, whether typed by hand, loaded from a file or
        /// passed in by SetLicString.
        /// </summary>
        public string GetListItems()
        {
            return this.txtLicString.Text;
        }

        public void SetLicString(string licString)
        {
            this.txtLicString.Text = licString;
        }
  
        #endregion

        #region 事件处理
        //确定
        private void btnOK_Click(object sender, System.EventArgs e)
        {
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        //取消
        private void btnCancel_Click(object sender, System.EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        //打开
        private void btnOpen_Click(object sender, System.EventArgs e)
        {
            try
            {
                // The dialog accepts only a single existing file, filtered to *.lic.
                OpenFileDialog dlg = new OpenFileDialog();
                dlg.AddExtension = true;
                dlg.CheckFileExists = true;
                dlg.CheckPathExists = true;
                dlg.DefaultExt = "lic";
                dlg.Filter = "lic 文件 (*.lic)|*.lic";
                dlg.ShowReadOnly = false;
                dlg.RestoreDirectory = false;
                dlg.Multiselect = false;
                dlg.Title = "选择认证文件";
                dlg.ValidateNames = true;
                if (dlg.ShowDialog() == DialogResult.OK)
                {
                    // Read with Encoding.Default. The text box is replaced only after ReadToEnd
                    // succeeds, so a failed open or read leaves it unchanged and shows an error
                    // message instead.
                    using (StreamReader mReader = new System.IO.StreamReader(dlg.FileName, Encoding.Default))
                    {
                        this.txtLicString.Text = mReader.ReadToEnd();
                    }
                }
            }
            catch (Exception ex)
            {
                MsgHelper.ShowErrorMsg(this, "打开认证文件时出现错误！", ex.Message);
            }
        }
        #endregion

    }
}
