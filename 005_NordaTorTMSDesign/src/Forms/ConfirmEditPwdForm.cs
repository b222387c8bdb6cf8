/*
 * Dialog that asks for the edit password a second time. OK and Cancel close it through their
 * DialogResult, and the caller reads ComfirmPwd afterwards.
 */
using System;
using System.Windows.Forms;
using NordaTor.TMS.Common.Forms.BaseForms;

namespace NordaTor.TMS.Design.Forms
{
    /// <summary>
    /// 设置模板编辑密码时再次输入密码以确认的窗体。
    /// </summary>
    public class ConfirmEditPwdForm : BaseDialogForm
    {
        private System.Windows.Forms.Label lblConfirmPwd;
        private System.Windows.Forms.TextBox txtConfirmPwd;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;

        public ConfirmEditPwdForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 再次输入的编辑密码。
        /// </summary>
        public string ComfirmPwd
        {
            // Returns the masked text exactly as typed. Nothing here compares it with the first
            // entry, so the caller has to do that.
            get { return txtConfirmPwd.Text; }
        }

        #region Windows 窗体设计器生成的代码

        private void InitializeComponent()
        {
            this.lblConfirmPwd = new System.Windows.Forms.Label();
            this.txtConfirmPwd = new System.Windows.Forms.TextBox();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblConfirmPwd
            // 
            this.lblConfirmPwd.AutoSize = true;
            this.lblConfirmPwd.Location = new System.Drawing.Point(12, 19);
            this.lblConfirmPwd.Name = "lblConfirmPwd";
            this.lblConfirmPwd.Size = new System.Drawing.Size(65, 12);
            this.lblConfirmPwd.TabIndex = 0;
            this.lblConfirmPwd.Text = "确认密码：";
            // 
            // txtConfirmPwd
            // 
            this.txtConfirmPwd.Location = new System.Drawing.Point(83, 15);
            this.txtConfirmPwd.Name = "txtConfirmPwd";
            this.txtConfirmPwd.PasswordChar = '*';
            this.txtConfirmPwd.Size = new System.Drawing.Size(150, 21);
            this.txtConfirmPwd.TabIndex = 1;
            // 
            // btnOK
            // 
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOK.Location = new System.Drawing.Point(77, 50);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 2;
            this.btnOK.Text = "确定(&O)";
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(158, 50);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 3;
            this.btnCancel.Text = "取消(&C)";
            // 
            // ConfirmEditPwdForm
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(245, 85);
            this.Controls.Add(this.lblConfirmPwd);
            this.Controls.Add(this.txtConfirmPwd);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.Name = "ConfirmEditPwdForm";
            this.Text = "确认编辑密码";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
