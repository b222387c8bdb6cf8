/*
 * Shows a dialog with the current license state and lets the user pick a .lic file. The file is
 * checked with LicenseManager against the given public key and, if valid, copied to the program's
 * license path. Callers construct the dialog, call Regist with the current LicenseInfo, which
 * shows it modally, and then read LicInfo. LicInfo changes to the new license only after a
 * successful check and copy, when the dialog closes with OK. Errors while copying or opening the
 * link are written to the error log file.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using NordaTor.Utility;

namespace NordaTor.Lic.LicensesMana
{
    /// <summary>
    /// 注册窗体：显示当前许可状态和注册网址，选择许可文件，验证合法后保存为程序的许可文件。
    /// </summary>
    public class Register : Form
    {
        private System.Windows.Forms.Label lblState;
        private System.Windows.Forms.TextBox txtState;
        private System.Windows.Forms.LinkLabel lnkUrl;
        private System.Windows.Forms.Label lblLicFile;
        private System.Windows.Forms.TextBox txtLicFile;
        private System.Windows.Forms.Button btnBrowse;
        private System.Windows.Forms.Label lblResult;
        private System.Windows.Forms.Button btnRegist;
        private System.Windows.Forms.Button btnClose;

        private Form m_Owner;
        private string m_ErrorLogFile;
        private string m_PublicKeyXml;
        /// <summary>
        /// Destination path; btnRegist_Click copies the chosen file here.
        /// </summary>
        private string m_LicFile;
        private string m_Url;
        /// <summary>
        /// Starts as the info passed to Regist and is replaced only by a license that was both
        /// valid and saved.
        /// </summary>
        private LicenseInfo m_LicInfo;

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="owner">所属窗体</param>
        /// <param name="errorLogFile">错误日志文件</param>
        /// <param name="appTitle">程序标题</param>
        /// <param name="publicKeyXml">验证许可的 RSA 公钥（XML 格式）</param>
        /// <param name="licFile">程序的许可文件全路径，注册成功时许可文件保存到此处</param>
        /// <param name="url">获取许可文件的网址，为空时不显示</param>
        /// <param name="icon">窗体图标</param>
        public Register(Form owner, string errorLogFile, string appTitle, string publicKeyXml, string licFile, string url, Icon icon)
        {
            InitializeComponent();
            m_Owner = owner;
            m_ErrorLogFile = errorLogFile;
            m_PublicKeyXml = publicKeyXml;
            m_LicFile = licFile;
            m_Url = url;
            this.Text = appTitle + " - 注册";
            this.Icon = icon;
            this.lnkUrl.Text = "获取许可文件：" + url;
            // The link starts after the seven-character prefix, so only the URL itself is
            // clickable; an empty URL gets a zero-length link area and the label is hidden.
            this.lnkUrl.LinkArea = new LinkArea(7, string.IsNullOrEmpty(url) ? 0 : url.Length);
            this.lnkUrl.Visible = !string.IsNullOrEmpty(url);
        }

        /// <summary>
        /// 注册后的许可信息。未注册成功时为传入 Regist 的许可信息。
        /// </summary>
        public LicenseInfo LicInfo
        {
            get { return m_LicInfo; }
        }

        /// <summary>
        /// 显示注册窗体。
        /// </summary>
        /// <param name="current">当前的许可信息</param>
        public void Regist(LicenseInfo current)
        {
            // Stored before showing, so LicInfo returns the old info if the user closes without
            // registering; null is allowed and shown as unregistered.
            m_LicInfo = current;
            if (current == null)
            {
                txtState.Text = "软件尚未注册！";
            }
            else if (!current.LicenseIsRight)
            {
                txtState.Text = "许可信息不合法！" + current.LicenseInvalidateInfo;
            }
            else
            {
                txtState.Text = current.ToString();
            }
            // Blocks until the dialog closes, either through the Cancel button or through the OK
            // result set after a successful registration.
            this.ShowDialog(m_Owner);
        }

        private void InitializeComponent()
        {
            this.lblState = new System.Windows.Forms.Label();
            this.txtState = new System.Windows.Forms.TextBox();
            this.lnkUrl = new System.Windows.Forms.LinkLabel();
            this.lblLicFile = new System.Windows.Forms.Label();
            this.txtLicFile = new System.Windows.Forms.TextBox();
            this.btnBrowse = new System.Windows.Forms.Button();
            this.lblResult = new System.Windows.Forms.Label();
            this.btnRegist = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblState
            // 
            this.lblState.AutoSize = true;
            this.lblState.Location = new System.Drawing.Point(12, 12);
            this.lblState.Name = "lblState";
            this.lblState.Text = "当前许可状态：";
            // 
            // txtState
            // 
            this.txtState.Location = new System.Drawing.Point(12, 30);
            this.txtState.Multiline = true;
            this.txtState.Name = "txtState";
            this.txtState.ReadOnly = true;
            this.txtState.Size = new System.Drawing.Size(416, 54);
            this.txtState.TabStop = false;
            // 
            // lnkUrl
            // 
            this.lnkUrl.AutoSize = true;
            this.lnkUrl.Location = new System.Drawing.Point(12, 92);
            this.lnkUrl.Name = "lnkUrl";
            this.lnkUrl.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkUrl_LinkClicked);
            // 
            // lblLicFile
            // 
            this.lblLicFile.AutoSize = true;
            this.lblLicFile.Location = new System.Drawing.Point(12, 118);
            this.lblLicFile.Name = "lblLicFile";
            this.lblLicFile.Text = "许可文件：";
            // 
            // txtLicFile
            // 
            this.txtLicFile.Location = new System.Drawing.Point(12, 136);
            this.txtLicFile.Name = "txtLicFile";
            this.txtLicFile.Size = new System.Drawing.Size(330, 21);
            this.txtLicFile.TabIndex = 0;
            // 
            // btnBrowse
            // 
            this.btnBrowse.Location = new System.Drawing.Point(348, 135);
            this.btnBrowse.Name = "btnBrowse";
            this.btnBrowse.Size = new System.Drawing.Size(80, 23);
            this.btnBrowse.TabIndex = 1;
            this.btnBrowse.Text = "浏览(&B)...";
            this.btnBrowse.Click += new System.EventHandler(this.btnBrowse_Click);
            // 
            // lblResult
            // 
            this.lblResult.ForeColor = System.Drawing.Color.Red;
            this.lblResult.Location = new System.Drawing.Point(12, 164);
            this.lblResult.Name = "lblResult";
            this.lblResult.Size = new System.Drawing.Size(416, 36);
            // 
            // btnRegist
            // 
            this.btnRegist.Location = new System.Drawing.Point(262, 206);
            this.btnRegist.Name = "btnRegist";
            this.btnRegist.Size = new System.Drawing.Size(80, 23);
            this.btnRegist.TabIndex = 2;
            this.btnRegist.Text = "注册(&R)";
            this.btnRegist.Click += new System.EventHandler(this.btnRegist_Click);
            // 
            // btnClose
            // 
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnClose.Location = new System.Drawing.Point(348, 206);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(80, 23);
            this.btnClose.TabIndex = 3;
            this.btnClose.Text = "关闭(&C)";
            // 
            // Register
            // 
            this.AcceptButton = this.btnRegist;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnClose;
            this.ClientSize = new System.Drawing.Size(440, 241);
            this.Controls.Add(this.lblState);
            this.Controls.Add(this.txtState);
            this.Controls.Add(this.lnkUrl);
            this.Controls.Add(this.lblLicFile);
            this.Controls.Add(this.txtLicFile);
            this.Controls.Add(this.btnBrowse);
            this.Controls.Add(this.lblResult);
            this.Controls.Add(this.btnRegist);
            this.Controls.Add(this.btnClose);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Register";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// 选择许可文件
        /// </summary>
        private void btnBrowse_Click(object sender, EventArgs e)
        {
            OpenFileDialog dlg = new OpenFileDialog();
            dlg.CheckFileExists = true;
            dlg.DefaultExt = "lic";
            dlg.Filter = "lic 文件 (*.lic)|*.lic";
            dlg.Multiselect = false;
            dlg.Title = "选择许可文件";
            if (dlg.ShowDialog(this) == DialogResult.OK)
            {
                txtLicFile.Text = dlg.FileName;
            }
        }

        /// <summary>
        /// 验证选择的许可文件，合法时保存为程序的许可文件
        /// </summary>
        private void btnRegist_Click(object sender, EventArgs e)
        {
            // Trimmed so stray spaces from typing or pasting don't fail the existence check.
            string file = txtLicFile.Text.Trim();
            LicenseInfo info = new LicenseManager().ValidateLicenseFile(file, m_PublicKeyXml);
            // On any failure, including an expired license, the dialog stays open and the reason
            // shows in the red result label.
            if (!info.LicenseIsRight)
            {
                lblResult.Text = "许可文件不合法！" + info.LicenseInvalidateInfo;
                return;
            }
            try
            {
                // Both paths are made absolute and compared case-insensitively, so choosing the
                // installed license file itself skips copying it onto itself, which File.Copy
                // rejects.
                if (!string.Equals(Path.GetFullPath(file), Path.GetFullPath(m_LicFile), StringComparison.OrdinalIgnoreCase))
                {
                    File.Copy(file, m_LicFile, true);
                }
            }
            catch (Exception ex)
            {
                // A failed copy is logged and shown, and the dialog stays open.
                ErrorLog.LogErrorInfo(m_ErrorLogFile, "保存许可文件时出现错误！\r\n" + m_LicFile + "\r\n" + ex.Message);
                lblResult.Text = "保存许可文件时出现错误！" + ex.Message;
                return;
            }
            m_LicInfo = info;
            // Setting DialogResult closes the modal dialog and makes ShowDialog in Regist return
            // OK.
            this.DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// 打开获取许可文件的网址
        /// </summary>
        private void lnkUrl_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                // Hands the URL to the shell; a failure is only logged, not shown to the user.
                Process.Start(m_Url);
            }
            catch (Exception ex)
            {
                ErrorLog.LogErrorInfo(m_ErrorLogFile, "打开网址时出现错误！\r\n" + m_Url + "\r\n" + ex.Message);
            }
        }
    }
}
