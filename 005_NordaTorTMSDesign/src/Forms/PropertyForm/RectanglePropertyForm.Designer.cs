namespace NordaTor.TMS.Design.Forms.PropertyForm
{
    partial class RectanglePropertyForm
    {
        private System.ComponentModel.IContainer components = null;

        #region Windows 窗体设计器生成的代码

        private void InitializeComponent()
        {
            this.cmdColorSet = new System.Windows.Forms.Button();
            this.lblLineColor = new System.Windows.Forms.Label();
            this.lblColorSample = new System.Windows.Forms.Label();
            this.lblLineWidthSample = new System.Windows.Forms.Label();
            this.lblLineWidth = new System.Windows.Forms.Label();
            this.lblBorderSample = new System.Windows.Forms.Label();
            this.lblLineWidthUnit = new System.Windows.Forms.Label();
            this.lblBackColorSample = new System.Windows.Forms.Label();
            this.btnBackColor = new System.Windows.Forms.Button();
            this.lblBackColor = new System.Windows.Forms.Label();
            this.chkPreviewPrintBorder = new System.Windows.Forms.CheckBox();
            this.chkTransparence = new System.Windows.Forms.CheckBox();
            this.chkDisplayBorder = new System.Windows.Forms.CheckBox();
            this.numLineWidthSet = new System.Windows.Forms.NumericUpDown();
            this.lblActionInfo2 = new System.Windows.Forms.Label();
            this.grpFacade.SuspendLayout();
            this.grpLayout.SuspendLayout();
            this.grpAction.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtControlSizeH)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtControlSizeW)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtControlPositionY)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtControlPositionX)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTabIndex)).BeginInit();
            this.grpDesign.SuspendLayout();
            this.tabControl.SuspendLayout();
            this.tpgNormal.SuspendLayout();
            this.grpBorderBase.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numLineWidthSet)).BeginInit();
            this.SuspendLayout();
            // 
            // lblControlSizeH
            // 
            this.tlpHelpButtonInfo.SetToolTip(this.lblControlSizeH, "控件的边框高度。");
            // 
            // lblControlSizeW
            // 
            this.tlpHelpButtonInfo.SetToolTip(this.lblControlSizeW, "控件的边框宽度。");
            // 
            // lblControlPositionX
            // 
            this.tlpHelpButtonInfo.SetToolTip(this.lblControlPositionX, "控件左上角的横坐标。");
            // 
            // lblControlPositionY
            // 
            this.tlpHelpButtonInfo.SetToolTip(this.lblControlPositionY, "控件左上角的纵坐标。");
            // 
            // chkLocked
            // 
            this.tlpHelpButtonInfo.SetToolTip(this.chkLocked, "是否锁定。\r\n如果锁定，则不能使用鼠标调整控件的大小和位置。");
            // 
            // txtName
            // 
            this.tlpHelpButtonInfo.SetToolTip(this.txtName, "控件的名称。\r\n名称忽略大小写。两个控件的名称不能相同。");
            // 
            // lblName
            // 
            this.tlpHelpButtonInfo.SetToolTip(this.lblName, "控件的名称。\r\n名称忽略大小写。两个控件的名称不能相同。");
            // 
            // chkDisplay
            // 
            this.tlpHelpButtonInfo.SetToolTip(this.chkDisplay, "是否显示控件。\r\n用于指定在屏幕上显示模板时，是否绘制本控件。");
            // 
            // chkPreview
            // 
            this.tlpHelpButtonInfo.SetToolTip(this.chkPreview, "是否预览控件。\r\n用于指定在预览模板时，是否绘制本控件。");
            // 
            // chkPrint
            // 
            this.tlpHelpButtonInfo.SetToolTip(this.chkPrint, "是否打印控件。用于指定在打印模板时，是否绘制本控件。");
            // 
            // lblTabIndex
            // 
            this.lblTabIndex.Location = new System.Drawing.Point(16, 24);
            this.tlpHelpButtonInfo.SetToolTip(this.lblTabIndex, "Tab键次序。\r\n用于指定通过Tab键切换控件时的顺序。\r\n在设计器中可以通过Ctrl+Tab键切换控件，-1表示不接受Tab键。");
            // 
            // lblAlias
            // 
            this.tlpHelpButtonInfo.SetToolTip(this.lblAlias, "控件的别名。\r\n用于在提示信息中标识本控件。");
            // 
            // txtAlias
            // 
            this.tlpHelpButtonInfo.SetToolTip(this.txtAlias, "控件的别名。\r\n用于在提示信息中标识本控件。");
            // 
            // grpFacade
            // 
            this.grpFacade.Controls.Add(this.lblBackColorSample);
            this.grpFacade.Controls.Add(this.lblColorSample);
            this.grpFacade.Controls.Add(this.btnBackColor);
            this.grpFacade.Controls.Add(this.lblBackColor);
            this.grpFacade.Controls.Add(this.numLineWidthSet);
            this.grpFacade.Controls.Add(this.lblLineWidthSample);
            this.grpFacade.Controls.Add(this.chkTransparence);
            this.grpFacade.Controls.Add(this.lblLineColor);
            this.grpFacade.Controls.Add(this.cmdColorSet);
            this.grpFacade.Controls.Add(this.lblLineWidth);
            this.grpFacade.Controls.Add(this.lblBorderSample);
            this.grpFacade.Controls.Add(this.lblLineWidthUnit);
            this.grpFacade.Location = new System.Drawing.Point(12, 175);
            this.grpFacade.Size = new System.Drawing.Size(426, 79);
            this.tlpHelpButtonInfo.SetToolTip(this.grpFacade, "设置控件的外观属性。");
            this.grpFacade.Visible = true;
            // 
            // grpLayout
            // 
            this.tlpHelpButtonInfo.SetToolTip(this.grpLayout, "设置控件的布局");
            // 
            // grpAction
            // 
            this.grpAction.Controls.Add(this.lblActionInfo2);
            this.grpAction.Controls.Add(this.chkDisplayBorder);
            this.grpAction.Controls.Add(this.chkPreviewPrintBorder);
            this.grpAction.Location = new System.Drawing.Point(12, 260);
            this.grpAction.Size = new System.Drawing.Size(426, 107);
            this.tlpHelpButtonInfo.SetToolTip(this.grpAction, "设置控件的行为属性。");
            this.grpAction.Controls.SetChildIndex(this.chkPreviewPrintBorder, 0);
            this.grpAction.Controls.SetChildIndex(this.lblActionInfo1, 0);
            this.grpAction.Controls.SetChildIndex(this.chkDisplayBorder, 0);
            this.grpAction.Controls.SetChildIndex(this.lblTabIndex, 0);
            this.grpAction.Controls.SetChildIndex(this.chkPrint, 0);
            this.grpAction.Controls.SetChildIndex(this.txtTabIndex, 0);
            this.grpAction.Controls.SetChildIndex(this.chkDisplay, 0);
            this.grpAction.Controls.SetChildIndex(this.chkPreview, 0);
            this.grpAction.Controls.SetChildIndex(this.lblActionInfo2, 0);
            // 
            // txtControlSizeH
            // 
            this.tlpHelpButtonInfo.SetToolTip(this.txtControlSizeH, "控件的边框高度。");
            // 
            // txtControlSizeW
            // 
            this.tlpHelpButtonInfo.SetToolTip(this.txtControlSizeW, "控件的边框宽度。");
            // 
            // txtControlPositionY
            // 
            this.tlpHelpButtonInfo.SetToolTip(this.txtControlPositionY, "控件左上角的纵坐标。");
            // 
            // txtControlPositionX
            // 
            this.tlpHelpButtonInfo.SetToolTip(this.txtControlPositionX, "控件左上角的横坐标。");
            // 
            // txtTabIndex
            // 
            this.txtTabIndex.Location = new System.Drawing.Point(87, 20);
            this.tlpHelpButtonInfo.SetToolTip(this.txtTabIndex, "Tab键次序。\r\n用于指定通过Tab键切换控件时的顺序。\r\n在设计器中可以通过Ctrl+Tab键切换控件，-1表示不接受Tab键。");
            // 
            // lblActionInfo1
            // 
            this.lblActionInfo1.Location = new System.Drawing.Point(16, 69);
            this.lblActionInfo1.TabIndex = 100;
            // 
            // grpDesign
            // 
            this.tlpHelpButtonInfo.SetToolTip(this.grpDesign, "设置控件的设计属性。");
            // 
            // tabControl
            // 
            this.tlpHelpButtonInfo.SetToolTip(this.tabControl, "设置控件的属性。");
            // 
            // tpgNormal
            // 
            this.tlpHelpButtonInfo.SetToolTip(this.tpgNormal, "设置控件的基本属性。");
            // 
            // btnOK
            // 
            this.tlpHelpButtonInfo.SetToolTip(this.btnOK, "应用属性更改并关闭窗口。");
            // 
            // btnApply
            // 
            this.tlpHelpButtonInfo.SetToolTip(this.btnApply, "应用属性更改但不关闭窗口。");
            // 
            // grpBorderBase
            // 
            this.tlpHelpButtonInfo.SetToolTip(this.grpBorderBase, "设置控件的基本属性。");
            // 
            // btnCancel
            // 
            this.tlpHelpButtonInfo.SetToolTip(this.btnCancel, "取消属性更改并关闭窗口。");
            // 
            // cmdColorSet
            // 
            this.cmdColorSet.Font = new System.Drawing.Font("宋体", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cmdColorSet.Location = new System.Drawing.Point(189, 46);
            this.cmdColorSet.Name = "cmdColorSet";
            this.cmdColorSet.Size = new System.Drawing.Size(31, 21);
            this.cmdColorSet.TabIndex = 9;
            this.cmdColorSet.Text = "...";
            this.tlpHelpButtonInfo.SetToolTip(this.cmdColorSet, "设置控件的边框颜色。");
            // 
            // lblLineColor
            // 
            this.lblLineColor.AutoSize = true;
            this.lblLineColor.Location = new System.Drawing.Point(14, 50);
            this.lblLineColor.Name = "lblLineColor";
            this.lblLineColor.Size = new System.Drawing.Size(65, 12);
            this.lblLineColor.TabIndex = 7;
            this.lblLineColor.Text = "边框颜色：";
            this.tlpHelpButtonInfo.SetToolTip(this.lblLineColor, "控件的边框颜色。");
            // 
            // lblColorSample
            // 
            this.lblColorSample.BackColor = System.Drawing.Color.White;
            this.lblColorSample.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblColorSample.Location = new System.Drawing.Point(75, 46);
            this.lblColorSample.Name = "lblColorSample";
            this.lblColorSample.Size = new System.Drawing.Size(111, 21);
            this.lblColorSample.TabIndex = 8;
            this.tlpHelpButtonInfo.SetToolTip(this.lblColorSample, "控件的边框颜色。");
            this.lblColorSample.Paint += new System.Windows.Forms.PaintEventHandler(this.lblColorSample_Paint);
            // 
            // lblLineWidthSample
            // 
            this.lblLineWidthSample.BackColor = System.Drawing.Color.White;
            this.lblLineWidthSample.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblLineWidthSample.Location = new System.Drawing.Point(292, 46);
            this.lblLineWidthSample.Name = "lblLineWidthSample";
            this.lblLineWidthSample.Size = new System.Drawing.Size(119, 21);
            this.lblLineWidthSample.TabIndex = 11;
            this.tlpHelpButtonInfo.SetToolTip(this.lblLineWidthSample, "边框示例。");
            this.lblLineWidthSample.Paint += new System.Windows.Forms.PaintEventHandler(this.lblLineWidthSample_Paint);
            // 
            // lblLineWidth
            // 
            this.lblLineWidth.AutoSize = true;
            this.lblLineWidth.Location = new System.Drawing.Point(14, 23);
            this.lblLineWidth.Name = "lblLineWidth";
            this.lblLineWidth.Size = new System.Drawing.Size(65, 12);
            this.lblLineWidth.TabIndex = 0;
            this.lblLineWidth.Text = "边框线宽：";
            this.tlpHelpButtonInfo.SetToolTip(this.lblLineWidth, "控件的边框宽度。");
            // 
            // lblBorderSample
            // 
            this.lblBorderSample.AutoSize = true;
            this.lblBorderSample.Location = new System.Drawing.Point(229, 50);
            this.lblBorderSample.Name = "lblBorderSample";
            this.lblBorderSample.Size = new System.Drawing.Size(65, 12);
            this.lblBorderSample.TabIndex = 10;
            this.lblBorderSample.Text = "边框示例：";
            this.tlpHelpButtonInfo.SetToolTip(this.lblBorderSample, "边框示例。");
            // 
            // lblLineWidthUnit
            // 
            this.lblLineWidthUnit.AutoSize = true;
            this.lblLineWidthUnit.Location = new System.Drawing.Point(120, 23);
            this.lblLineWidthUnit.Name = "lblLineWidthUnit";
            this.lblLineWidthUnit.Size = new System.Drawing.Size(29, 12);
            this.lblLineWidthUnit.TabIndex = 2;
            this.lblLineWidthUnit.Text = "毫米";
            // 
            // lblBackColorSample
            // 
            this.lblBackColorSample.BackColor = System.Drawing.Color.White;
            this.lblBackColorSample.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblBackColorSample.Location = new System.Drawing.Point(292, 20);
            this.lblBackColorSample.Name = "lblBackColorSample";
            this.lblBackColorSample.Size = new System.Drawing.Size(85, 21);
            this.lblBackColorSample.TabIndex = 5;
            this.tlpHelpButtonInfo.SetToolTip(this.lblBackColorSample, "控件的背景颜色。");
            // 
            // btnBackColor
            // 
            this.btnBackColor.Font = new System.Drawing.Font("宋体", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnBackColor.Location = new System.Drawing.Point(380, 20);
            this.btnBackColor.Name = "btnBackColor";
            this.btnBackColor.Size = new System.Drawing.Size(31, 21);
            this.btnBackColor.TabIndex = 6;
            this.btnBackColor.Text = "...";
            this.tlpHelpButtonInfo.SetToolTip(this.btnBackColor, "设置控件的背景颜色。");
            // 
            // lblBackColor
            // 
            this.lblBackColor.AutoSize = true;
            this.lblBackColor.Location = new System.Drawing.Point(241, 24);
            this.lblBackColor.Name = "lblBackColor";
            this.lblBackColor.Size = new System.Drawing.Size(53, 12);
            this.lblBackColor.TabIndex = 4;
            this.lblBackColor.Text = "背景色：";
            this.tlpHelpButtonInfo.SetToolTip(this.lblBackColor, "控件的背景颜色。");
            // 
            // chkPreviewPrintBorder
            // 
            this.chkPreviewPrintBorder.AutoSize = true;
            this.chkPreviewPrintBorder.Location = new System.Drawing.Point(246, 48);
            this.chkPreviewPrintBorder.Name = "chkPreviewPrintBorder";
            this.chkPreviewPrintBorder.Size = new System.Drawing.Size(96, 16);
            this.chkPreviewPrintBorder.TabIndex = 7;
            this.chkPreviewPrintBorder.Text = "预览打印边框";
            this.tlpHelpButtonInfo.SetToolTip(this.chkPreviewPrintBorder, "预览或打印时，是否显示控件的边框。\r\n注意：在预览或打印时，三维边框样式将显示为单边框。");
            this.chkPreviewPrintBorder.UseVisualStyleBackColor = true;
            // 
            // chkTransparence
            // 
            this.chkTransparence.AutoSize = true;
            this.chkTransparence.Location = new System.Drawing.Point(155, 22);
            this.chkTransparence.Name = "chkTransparence";
            this.chkTransparence.Size = new System.Drawing.Size(72, 16);
            this.chkTransparence.TabIndex = 3;
            this.chkTransparence.Text = "背景透明";
            this.tlpHelpButtonInfo.SetToolTip(this.chkTransparence, "是否背景透明。");
            // 
            // chkDisplayBorder
            // 
            this.chkDisplayBorder.AutoSize = true;
            this.chkDisplayBorder.Location = new System.Drawing.Point(153, 48);
            this.chkDisplayBorder.Name = "chkDisplayBorder";
            this.chkDisplayBorder.Size = new System.Drawing.Size(72, 16);
            this.chkDisplayBorder.TabIndex = 6;
            this.chkDisplayBorder.Text = "显示边框";
            this.tlpHelpButtonInfo.SetToolTip(this.chkDisplayBorder, "是否显示边框。\r\n用于指定在屏幕上显示模板时，是否绘制边框。");
            // 
            // numLineWidthSet
            // 
            this.numLineWidthSet.DecimalPlaces = 1;
            this.numLineWidthSet.Increment = new decimal(new int[] {
            2,
            0,
            0,
            65536});
            this.numLineWidthSet.Location = new System.Drawing.Point(75, 20);
            this.numLineWidthSet.Minimum = new decimal(new int[] {
            2,
            0,
            0,
            65536});
            this.numLineWidthSet.Name = "numLineWidthSet";
            this.numLineWidthSet.Size = new System.Drawing.Size(45, 21);
            this.numLineWidthSet.TabIndex = 1;
            this.tlpHelpButtonInfo.SetToolTip(this.numLineWidthSet, "控件的边框宽度。");
            this.numLineWidthSet.Value = new decimal(new int[] {
            2,
            0,
            0,
            65536});
            // 
            // lblActionInfo2
            // 
            this.lblActionInfo2.BackColor = System.Drawing.Color.Transparent;
            this.lblActionInfo2.ForeColor = System.Drawing.SystemColors.ActiveCaption;
            this.lblActionInfo2.Location = new System.Drawing.Point(52, 87);
            this.lblActionInfo2.Name = "lblActionInfo2";
            this.lblActionInfo2.Size = new System.Drawing.Size(359, 12);
            this.lblActionInfo2.TabIndex = 101;
            // 
            // RectanglePropertyForm
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
            this.ClientSize = new System.Drawing.Size(474, 495);
            this.Name = "RectanglePropertyForm";
            this.Text = "设置矩形控件属性";
            this.tlpHelpButtonInfo.SetToolTip(this, "设置控件的属性。");
            this.grpFacade.ResumeLayout(false);
            this.grpFacade.PerformLayout();
            this.grpLayout.ResumeLayout(false);
            this.grpLayout.PerformLayout();
            this.grpAction.ResumeLayout(false);
            this.grpAction.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtControlSizeH)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtControlSizeW)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtControlPositionY)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtControlPositionX)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTabIndex)).EndInit();
            this.grpDesign.ResumeLayout(false);
            this.grpDesign.PerformLayout();
            this.tabControl.ResumeLayout(false);
            this.tpgNormal.ResumeLayout(false);
            this.grpBorderBase.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.numLineWidthSet)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        public System.Windows.Forms.Button cmdColorSet;
        public System.Windows.Forms.Label lblLineColor;
        public System.Windows.Forms.Label lblColorSample;
        public System.Windows.Forms.Label lblLineWidthSample;
        public System.Windows.Forms.Label lblBackColorSample;
        public System.Windows.Forms.Button btnBackColor;
        public System.Windows.Forms.Label lblBackColor;
        public System.Windows.Forms.CheckBox chkTransparence;
        public System.Windows.Forms.CheckBox chkDisplayBorder;
        public System.Windows.Forms.Label lblLineWidthUnit;
        public System.Windows.Forms.Label lblBorderSample;
        public System.Windows.Forms.NumericUpDown numLineWidthSet;
        public System.Windows.Forms.CheckBox chkPreviewPrintBorder;
        public System.Windows.Forms.Label lblActionInfo2;
        public System.Windows.Forms.Label lblLineWidth;
    }
}
