namespace NordaTor.TMS.Common.ControlPropertyManage.UIEditors.DateTimeExEditor
{
    partial class EditDateTimeExControl
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        private void InitializeComponent()
        {
            this.dateTimePickerEx = new NordaTor.Utility.DateTimeEx.DateTimePickerEx();
            this.label1 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // dateTimePickerEx
            // 
            this.dateTimePickerEx.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.dateTimePickerEx.Location = new System.Drawing.Point(-2, -21);
            this.dateTimePickerEx.Name = "dateTimePickerEx";
            this.dateTimePickerEx.Size = new System.Drawing.Size(129, 20);
            this.dateTimePickerEx.TabIndex = 1;
            this.dateTimePickerEx.DropDownClosed += new System.EventHandler(this.dateTimePickerEx_DropDownClosed);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.ForeColor = System.Drawing.Color.Red;
            this.label1.Location = new System.Drawing.Point(3, 14);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(293, 84);
            this.label1.TabIndex = 2;
            this.label1.Text = "注意：\r\n一定不要在设计期，把控件高度设置的比较大！\r\n否则，在属性表格中显示时，控件会被显示在\r\n表格的中央。\r\n控件的大小在Load事件中由代码设置，这样就\r\n绕过了IWindowsFormsEditorService.DropDownControl\r\n方法对控件位置（Y）的调整。\r\n";
            this.label1.Visible = false;
            // 
            // EditDateTimeExControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.label1);
            this.Controls.Add(this.dateTimePickerEx);
            this.Name = "EditDateTimeExControl";
            this.Size = new System.Drawing.Size(299, 55);
            this.Load += new System.EventHandler(this.EditDateTimeExControl_Load);
            this.Leave += new System.EventHandler(this.EditDateTimeExControl_Leave);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private NordaTor.Utility.DateTimeEx.DateTimePickerEx dateTimePickerEx;
        private System.Windows.Forms.Label label1;
    }
}
