/*
 * Modal dialog that shows a template ID in a text box and lets the user type a new one or generate
 * one as a GUID. The caller reads the result through GetNewID after the dialog closes; Enter acts
 * as OK and Escape as Cancel.
 */
using System;
using System.Windows.Forms;
using NordaTor.TMS.Common.Forms.BaseForms;

namespace NordaTor.TMS.Design.Forms
{
    /// <summary>
    /// 查看和更新模板ID的窗体。
    /// </summary>
    public class TemplateIDForm : BaseDialogForm
    {
        private System.Windows.Forms.Label lblID;
        private System.Windows.Forms.TextBox txtID;
        private System.Windows.Forms.Button btnNewID;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;

        /// <param name="id">模板当前的ID。</param>
        public TemplateIDForm(string id)
        {
            InitializeComponent();
            txtID.Text = id;
        }

        /// <summary>
        /// 取得新的模板ID。
        /// </summary>
        public string GetNewID()
        {
            // Trims leading and trailing whitespace, so an entry of only spaces gives an empty
            // string. Read this after ShowDialog has returned OK.
            return txtID.Text.Trim();
        }

        //生成新的ID
        private void btnNewID_Click(object sender, EventArgs e)
        {
            // Guid.ToString() with no format string gives 32 hex digits in hyphenated groups, 36
            // characters in all, and replaces whatever was typed.
            txtID.Text = System.Guid.NewGuid().ToString();
        }

        #region Windows 窗体设计器生成的代码

        private void InitializeComponent()
        {
            this.lblID = new System.Windows.Forms.Label();
            this.txtID = new System.Windows.Forms.TextBox();
            this.btnNewID = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblID
            // 
            this.lblID.AutoSize = true;
            this.lblID.Location = new System.Drawing.Point(12, 19);
            this.lblID.Name = "lblID";
            this.lblID.Size = new System.Drawing.Size(53, 12);
            this.lblID.TabIndex = 0;
            this.lblID.Text = "模板ID：";
            // 
            // txtID
            // 
            this.txtID.Location = new System.Drawing.Point(71, 15);
            this.txtID.Name = "txtID";
            this.txtID.Size = new System.Drawing.Size(250, 21);
            this.txtID.TabIndex = 1;
            // 
            // btnNewID
            // 
            this.btnNewID.Location = new System.Drawing.Point(12, 50);
            this.btnNewID.Name = "btnNewID";
            this.btnNewID.Size = new System.Drawing.Size(90, 23);
            this.btnNewID.TabIndex = 2;
            this.btnNewID.Text = "生成新ID(&N)";
            this.btnNewID.Click += new System.EventHandler(this.btnNewID_Click);
            // 
            // btnOK
            // 
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOK.Location = new System.Drawing.Point(165, 50);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 3;
            this.btnOK.Text = "确定(&O)";
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(246, 50);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 4;
            this.btnCancel.Text = "取消(&C)";
            // 
            // TemplateIDForm
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(333, 85);
            this.Controls.Add(this.lblID);
            this.Controls.Add(this.txtID);
            this.Controls.Add(this.btnNewID);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.Name = "TemplateIDForm";
            this.Text = "模板ID";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
