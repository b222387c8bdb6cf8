/*
 * Dialog that offers three export effects as radio buttons. GetSaveAsType shows it modally and
 * maps the checked button to a SaveAsTypes value.
 */
using System;
using System.Windows.Forms;
using NordaTor.TMS.Common;
using NordaTor.TMS.Common.Forms.BaseForms;

namespace NordaTor.TMS.Design.Forms
{
    /// <summary>
    /// 选择导出图片类型的窗体。
    /// </summary>
    public class SelectSaveAsTypeForm : BaseDialogForm
    {
        private System.Windows.Forms.GroupBox grpSaveAsType;
        private System.Windows.Forms.RadioButton rdoDisplay;
        private System.Windows.Forms.RadioButton rdoPreview;
        private System.Windows.Forms.RadioButton rdoPrint;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;

        public SelectSaveAsTypeForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 显示窗体，取得选择的导出类型。
        /// </summary>
        /// <param name="owner">父窗口。</param>
        /// <param name="saveAsType">选择的导出类型。</param>
        /// <returns>窗体的返回值。</returns>
        public DialogResult GetSaveAsType(IWin32Window owner, out SaveAsTypes saveAsType)
        {
            // The choice is read after the dialog closes, whatever the result, so callers must
            // check the returned DialogResult. On Cancel the out value is still set.
            DialogResult result = this.ShowDialog(owner);
            if (rdoPrint.Checked)
            {
                saveAsType = SaveAsTypes.Print;
            }
            else if (rdoPreview.Checked)
            {
                saveAsType = SaveAsTypes.Preview;
            }
            else
            {
                // Display is the fallback when neither Print nor Preview is checked, and it is
                // also the button checked by default.
                saveAsType = SaveAsTypes.Display;
            }
            return result;
        }

        #region Windows 窗体设计器生成的代码

        private void InitializeComponent()
        {
            this.grpSaveAsType = new System.Windows.Forms.GroupBox();
            this.rdoDisplay = new System.Windows.Forms.RadioButton();
            this.rdoPreview = new System.Windows.Forms.RadioButton();
            this.rdoPrint = new System.Windows.Forms.RadioButton();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.grpSaveAsType.SuspendLayout();
            this.SuspendLayout();
            // 
            // grpSaveAsType
            // 
            this.grpSaveAsType.Controls.Add(this.rdoDisplay);
            this.grpSaveAsType.Controls.Add(this.rdoPreview);
            this.grpSaveAsType.Controls.Add(this.rdoPrint);
            this.grpSaveAsType.Location = new System.Drawing.Point(12, 12);
            this.grpSaveAsType.Name = "grpSaveAsType";
            this.grpSaveAsType.Size = new System.Drawing.Size(230, 100);
            this.grpSaveAsType.TabIndex = 0;
            this.grpSaveAsType.TabStop = false;
            this.grpSaveAsType.Text = "导出效果";
            // 
            // rdoDisplay
            // 
            this.rdoDisplay.Checked = true;
            this.rdoDisplay.Location = new System.Drawing.Point(16, 22);
            this.rdoDisplay.Name = "rdoDisplay";
            this.rdoDisplay.Size = new System.Drawing.Size(200, 20);
            this.rdoDisplay.TabIndex = 0;
            this.rdoDisplay.TabStop = true;
            this.rdoDisplay.Text = "显示效果";
            // 
            // rdoPreview
            // 
            this.rdoPreview.Location = new System.Drawing.Point(16, 46);
            this.rdoPreview.Name = "rdoPreview";
            this.rdoPreview.Size = new System.Drawing.Size(200, 20);
            this.rdoPreview.TabIndex = 1;
            this.rdoPreview.Text = "预览效果";
            // 
            // rdoPrint
            // 
            this.rdoPrint.Location = new System.Drawing.Point(16, 70);
            this.rdoPrint.Name = "rdoPrint";
            this.rdoPrint.Size = new System.Drawing.Size(200, 20);
            this.rdoPrint.TabIndex = 2;
            this.rdoPrint.Text = "打印效果";
            // 
            // btnOK
            // 
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOK.Location = new System.Drawing.Point(86, 122);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 1;
            this.btnOK.Text = "确定(&O)";
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(167, 122);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 2;
            this.btnCancel.Text = "取消(&C)";
            // 
            // SelectSaveAsTypeForm
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(254, 157);
            this.Controls.Add(this.grpSaveAsType);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.Name = "SelectSaveAsTypeForm";
            this.Text = "导出图片";
            this.grpSaveAsType.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
