/*
 * Dialog for a display percentage from 20 to 1000 in steps of 10. The constructor preloads the
 * current value, and GetNewPercent reads the result.
 */
using System;
using System.Windows.Forms;
using NordaTor.TMS.Common.Forms.BaseForms;

namespace NordaTor.TMS.Design.Forms
{
    /// <summary>
    /// 自定义显示比例的窗体。
    /// </summary>
    public class SetDisplayRatio : BaseDialogForm
    {
        private System.Windows.Forms.Label lblPercent;
        private System.Windows.Forms.NumericUpDown numPercent;
        private System.Windows.Forms.Label lblPercentUnit;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;

        /// <param name="percent">当前显示比例（百分比）。</param>
        public SetDisplayRatio(int percent)
        {
            InitializeComponent();
            // A percent outside the 20–1000 range makes NumericUpDown throw
            // ArgumentOutOfRangeException here.
            numPercent.Value = percent;
        }

        /// <summary>
        /// 取得新的显示比例（百分比）。
        /// </summary>
        public int GetNewPercent()
        {
            return Convert.ToInt32(numPercent.Value);
        }

        #region Windows 窗体设计器生成的代码

        private void InitializeComponent()
        {
            this.lblPercent = new System.Windows.Forms.Label();
            this.numPercent = new System.Windows.Forms.NumericUpDown();
            this.lblPercentUnit = new System.Windows.Forms.Label();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.numPercent)).BeginInit();
            this.SuspendLayout();
            // 
            // lblPercent
            // 
            this.lblPercent.AutoSize = true;
            this.lblPercent.Location = new System.Drawing.Point(16, 22);
            this.lblPercent.Name = "lblPercent";
            this.lblPercent.Size = new System.Drawing.Size(65, 12);
            this.lblPercent.TabIndex = 0;
            this.lblPercent.Text = "显示比例：";
            // 
            // numPercent
            // 
            this.numPercent.Increment = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.numPercent.Location = new System.Drawing.Point(87, 18);
            this.numPercent.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.numPercent.Minimum = new decimal(new int[] {
            20,
            0,
            0,
            0});
            this.numPercent.Name = "numPercent";
            this.numPercent.Size = new System.Drawing.Size(80, 21);
            this.numPercent.TabIndex = 1;
            this.numPercent.Value = new decimal(new int[] {
            100,
            0,
            0,
            0});
            // 
            // lblPercentUnit
            // 
            this.lblPercentUnit.AutoSize = true;
            this.lblPercentUnit.Location = new System.Drawing.Point(173, 22);
            this.lblPercentUnit.Name = "lblPercentUnit";
            this.lblPercentUnit.Size = new System.Drawing.Size(11, 12);
            this.lblPercentUnit.TabIndex = 2;
            this.lblPercentUnit.Text = "%";
            // 
            // btnOK
            // 
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOK.Location = new System.Drawing.Point(40, 56);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 3;
            this.btnOK.Text = "确定(&O)";
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(121, 56);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 4;
            this.btnCancel.Text = "取消(&C)";
            // 
            // SetDisplayRatio
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(212, 91);
            this.Controls.Add(this.lblPercent);
            this.Controls.Add(this.numPercent);
            this.Controls.Add(this.lblPercentUnit);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.Name = "SetDisplayRatio";
            this.Text = "显示比例";
            ((System.ComponentModel.ISupportInitialize)(this.numPercent)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
