/*
 * A dialog for changing a template edit password; the caller passes the current password and reads
 * NewEditPwd after OK. When a password already exists, the old one must be typed correctly, and
 * the new one must be typed identically twice. Cancel leaves NewEditPwd equal to the old password.
 * An empty new password is accepted, which clears the password.
 */
using System;
using System.Windows.Forms;

using NordaTor.Utility;
using NordaTor.TMS.Common.Forms.BaseForms;

namespace NordaTor.TMS.Common.ControlPropertyManage.UIEditors.EditPwdEditor
{
    /// <summary>
    /// 设置模板编辑密码的窗口：原密码不为空时须先输入原密码，新密码须输入两次。
    /// </summary>
    public class EditPwdForm : BaseDialogForm
    {
        private System.Windows.Forms.Label lblOldPwd;
        private System.Windows.Forms.TextBox txtOldPwd;
        private System.Windows.Forms.Label lblNewPwd;
        private System.Windows.Forms.TextBox txtNewPwd;
        private System.Windows.Forms.Label lblConfirmPwd;
        private System.Windows.Forms.TextBox txtConfirmPwd;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;

        // 原密码
        private string mOldPassword;

        // 修改后的密码
        private string mNewEditPwd;

        /// <summary>
        /// 获取修改后的密码。
        /// </summary>
        public string NewEditPwd
        {
            get { return mNewEditPwd; }
        }

        /// <summary>
        /// 构造函数。
        /// </summary>
        /// <param name="oldPassword">原密码</param>
        public EditPwdForm(string oldPassword)
        {
            InitializeComponent();

            // Null becomes empty, so the length check and comparisons below never see null.
            mOldPassword = (oldPassword == null) ? "" : oldPassword;
            mNewEditPwd = mOldPassword;
            txtOldPwd.Enabled = (mOldPassword.Length > 0);
        }

        private void InitializeComponent()
        {
            this.lblOldPwd = new System.Windows.Forms.Label();
            this.txtOldPwd = new System.Windows.Forms.TextBox();
            this.lblNewPwd = new System.Windows.Forms.Label();
            this.txtNewPwd = new System.Windows.Forms.TextBox();
            this.lblConfirmPwd = new System.Windows.Forms.Label();
            this.txtConfirmPwd = new System.Windows.Forms.TextBox();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblOldPwd
            // 
            this.lblOldPwd.Location = new System.Drawing.Point(12, 15);
            this.lblOldPwd.Name = "lblOldPwd";
            this.lblOldPwd.Size = new System.Drawing.Size(80, 20);
            this.lblOldPwd.Text = "原密码：";
            // 
            // txtOldPwd
            // 
            this.txtOldPwd.Location = new System.Drawing.Point(96, 12);
            this.txtOldPwd.Name = "txtOldPwd";
            this.txtOldPwd.PasswordChar = '*';
            this.txtOldPwd.Size = new System.Drawing.Size(180, 21);
            this.txtOldPwd.TabIndex = 0;
            // 
            // lblNewPwd
            // 
            this.lblNewPwd.Location = new System.Drawing.Point(12, 45);
            this.lblNewPwd.Name = "lblNewPwd";
            this.lblNewPwd.Size = new System.Drawing.Size(80, 20);
            this.lblNewPwd.Text = "新密码：";
            // 
            // txtNewPwd
            // 
            this.txtNewPwd.Location = new System.Drawing.Point(96, 42);
            this.txtNewPwd.Name = "txtNewPwd";
            this.txtNewPwd.PasswordChar = '*';
            this.txtNewPwd.Size = new System.Drawing.Size(180, 21);
            this.txtNewPwd.TabIndex = 1;
            // 
            // lblConfirmPwd
            // 
            this.lblConfirmPwd.Location = new System.Drawing.Point(12, 75);
            this.lblConfirmPwd.Name = "lblConfirmPwd";
            this.lblConfirmPwd.Size = new System.Drawing.Size(80, 20);
            this.lblConfirmPwd.Text = "确认新密码：";
            // 
            // txtConfirmPwd
            // 
            this.txtConfirmPwd.Location = new System.Drawing.Point(96, 72);
            this.txtConfirmPwd.Name = "txtConfirmPwd";
            this.txtConfirmPwd.PasswordChar = '*';
            this.txtConfirmPwd.Size = new System.Drawing.Size(180, 21);
            this.txtConfirmPwd.TabIndex = 2;
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(120, 108);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 3;
            this.btnOK.Text = "确定(&O)";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(201, 108);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 4;
            this.btnCancel.Text = "取消(&C)";
            // 
            // EditPwdForm
            // 
            this.AcceptButton = this.btnOK;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(290, 142);
            this.Controls.Add(this.lblOldPwd);
            this.Controls.Add(this.txtOldPwd);
            this.Controls.Add(this.lblNewPwd);
            this.Controls.Add(this.txtNewPwd);
            this.Controls.Add(this.lblConfirmPwd);
            this.Controls.Add(this.txtConfirmPwd);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.Name = "EditPwdForm";
            this.Text = "设置编辑密码";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        //确定：校验原密码和两次输入的新密码
        private void btnOK_Click(object sender, System.EventArgs e)
        {
            try
            {
                // With no old password the box is disabled and stays empty, so it equals the empty
                // old password and this check passes.
                if (txtOldPwd.Text != mOldPassword)
                {
                    MsgHelper.ShowExclamationMsg(this, "原密码不正确！");
                    txtOldPwd.Focus();
                    return;
                }
                // Two empty boxes match, which sets an empty password.
                if (txtNewPwd.Text != txtConfirmPwd.Text)
                {
                    MsgHelper.ShowExclamationMsg(this, "两次输入的新密码不一致！");
                    txtConfirmPwd.Focus();
                    return;
                }

                mNewEditPwd = txtNewPwd.Text;
                this.DialogResult = DialogResult.OK;
                this.Close();
            }
            catch (Exception ex)
            {
                // Unexpected errors are logged and shown, and the dialog stays open.
                ErrorLog.LogErrorInfo(BaseAppInfo.ErrorLogFile, this.GetType().FullName + ".btnOK_Click()在 设置编辑密码 时出现错误！\r\n错误信息：" + ex.Message);
                MsgHelper.ShowErrorMsg(this, "设置编辑密码时出现错误！", ex.Message);
            }
        }
    }
}
