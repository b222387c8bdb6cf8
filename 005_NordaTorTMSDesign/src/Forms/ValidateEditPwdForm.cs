/*
 * Modal dialog that asks for an edit password in a text box masked with '*'. OK or Enter closes it
 * with DialogResult.OK, and Cancel or Escape closes it with Cancel.
 */
using System;
using System.Windows.Forms;
using NordaTor.TMS.Common.Forms.BaseForms;

namespace NordaTor.TMS.Design.Forms
{
    /// <summary>
    /// 打开受保护的模板时输入编辑密码的窗体。
    /// </summary>
    public class ValidateEditPwdForm : BaseDialogForm
    {
        private System.Windows.Forms.Label lblEditPwd;
        private System.Windows.Forms.TextBox txtEditPwd;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;

        public ValidateEditPwdForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 输入的编辑密码。
        /// </summary>
        public string EditPwd
        {
            // Returns the text exactly as typed. Unlike the template ID form, the value is not
            // trimmed.
            get { return txtEditPwd.Text; }
        }

        #region Windows 窗体设计器生成的代码

        private void InitializeComponent()
        {
            this.lblEditPwd = new System.Windows.Forms.Label();
            this.txtEditPwd = new System.Windows.Forms.TextBox();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblEditPwd
            // 
            this.lblEditPwd.AutoSize = true;
            this.lblEditPwd.Location = new System.Drawing.Point(12, 19);
            this.lblEditPwd.Name = "lblEditPwd";
            this.lblEditPwd.Size = new System.Drawing.Size(65, 12);
            this.lblEditPwd.TabIndex = 0;
            this.lblEditPwd.Text = "编辑密码：";
            // 
            // txtEditPwd
            // 
            this.txtEditPwd.Location = new System.Drawing.Point(83, 15);
            this.txtEditPwd.Name = "txtEditPwd";
            this.txtEditPwd.PasswordChar = '*';
            this.txtEditPwd.Size = new System.Drawing.Size(150, 21);
            this.txtEditPwd.TabIndex = 1;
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
            // ValidateEditPwdForm
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(245, 85);
            this.Controls.Add(this.lblEditPwd);
            this.Controls.Add(this.txtEditPwd);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.Name = "ValidateEditPwdForm";
            this.Text = "模板编辑密码";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
