namespace NordaTor.TMS.Design.Forms.PropertyForm
{
    partial class BasePropertyForm
    {
        protected System.Windows.Forms.Button btnOK;
        protected System.Windows.Forms.Button btnCancel;
        protected System.Windows.Forms.Button btnApply;
        protected System.Windows.Forms.TabControl tabControl;
        protected System.Windows.Forms.TabPage tpgNormal;
        protected System.Windows.Forms.GroupBox grpBorderBase;

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要使用代码编辑器修改
        /// 此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnApply = new System.Windows.Forms.Button();
            this.tabControl = new System.Windows.Forms.TabControl();
            this.tpgNormal = new System.Windows.Forms.TabPage();
            this.grpBorderBase = new System.Windows.Forms.GroupBox();
            this.tabControl.SuspendLayout();
            this.tpgNormal.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(229, 462);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 1;
            this.btnOK.Text = "确定(&O)";
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(310, 462);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 2;
            this.btnCancel.Text = "取消(&C)";
            // 
            // btnApply
            // 
            this.btnApply.Enabled = false;
            this.btnApply.Location = new System.Drawing.Point(391, 462);
            this.btnApply.Name = "btnApply";
            this.btnApply.Size = new System.Drawing.Size(75, 23);
            this.btnApply.TabIndex = 3;
            this.btnApply.Text = "应用(&A)";
            // 
            // tabControl
            // 
            this.tabControl.Controls.Add(this.tpgNormal);
            this.tabControl.Location = new System.Drawing.Point(8, 8);
            this.tabControl.Name = "tabControl";
            this.tabControl.SelectedIndex = 0;
            this.tabControl.Size = new System.Drawing.Size(458, 445);
            this.tabControl.TabIndex = 0;
            // 
            // tpgNormal
            // 
            this.tpgNormal.Controls.Add(this.grpBorderBase);
            this.tpgNormal.Location = new System.Drawing.Point(4, 22);
            this.tpgNormal.Name = "tpgNormal";
            this.tpgNormal.Size = new System.Drawing.Size(450, 419);
            this.tpgNormal.TabIndex = 0;
            this.tpgNormal.Text = "常规";
            // 
            // grpBorderBase
            // 
            this.grpBorderBase.Location = new System.Drawing.Point(0, 0);
            this.grpBorderBase.Name = "grpBorderBase";
            this.grpBorderBase.Size = new System.Drawing.Size(450, 419);
            this.grpBorderBase.TabIndex = 0;
            this.grpBorderBase.TabStop = false;
            // 
            // BasePropertyForm
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(474, 495);
            this.Controls.Add(this.tabControl);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnApply);
            this.Name = "BasePropertyForm";
            this.Text = "设置属性";
            this.tabControl.ResumeLayout(false);
            this.tpgNormal.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
