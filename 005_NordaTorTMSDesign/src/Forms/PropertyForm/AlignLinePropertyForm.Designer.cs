namespace NordaTor.TMS.Design.Forms.PropertyForm
{
    partial class AlignLinePropertyForm
    {
        private System.Windows.Forms.Label lblLineColor;
        private System.Windows.Forms.Label lblColorSample;
        private System.Windows.Forms.Button cmdColorSet;
        private System.Windows.Forms.Label lblLineWidthSample;
        private System.Windows.Forms.Label lblLineWidth;
        private System.Windows.Forms.GroupBox grpLine;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.GroupBox grpLocation;
        private System.Windows.Forms.Label lblLocation;
        private System.Windows.Forms.Label lblLocationUnit;
        private System.Windows.Forms.NumericUpDown txtLocation;
        private System.Windows.Forms.NumericUpDown txtLineWidthSet;

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 设计器相关的设置。
        /// </summary>
        private void InitializeComponent()
        {
            this.lblLineColor = new System.Windows.Forms.Label();
            this.lblColorSample = new System.Windows.Forms.Label();
            this.cmdColorSet = new System.Windows.Forms.Button();
            this.lblLineWidthSample = new System.Windows.Forms.Label();
            this.lblLineWidth = new System.Windows.Forms.Label();
            this.grpLine = new System.Windows.Forms.GroupBox();
            this.txtLineWidthSet = new System.Windows.Forms.NumericUpDown();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.grpLocation = new System.Windows.Forms.GroupBox();
            this.txtLocation = new System.Windows.Forms.NumericUpDown();
            this.lblLocation = new System.Windows.Forms.Label();
            this.lblLocationUnit = new System.Windows.Forms.Label();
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
            this.grpLine.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtLineWidthSet)).BeginInit();
            this.grpLocation.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtLocation)).BeginInit();
            this.SuspendLayout();
            // 
            // tlpHelpButtonInfo
            // 
            this.tlpHelpButtonInfo.SetToolTip(this.lblControlSizeH, "控件的边框高度。");
            this.lblControlSizeH.Visible = false;

            // 
            // tlpHelpButtonInfo
            // 
            this.tlpHelpButtonInfo.SetToolTip(this.lblControlSizeW, "控件的边框宽度。");
            this.lblControlSizeW.Visible = false;

            // 
            // tlpHelpButtonInfo
            // 
            this.tlpHelpButtonInfo.SetToolTip(this.lblControlPositionX, "控件左上角的横坐标。");

            // 
            // tlpHelpButtonInfo
            // 
            this.tlpHelpButtonInfo.SetToolTip(this.lblControlPositionY, "控件左上角的纵坐标。");

            // 
            // tlpHelpButtonInfo
            // 
            this.tlpHelpButtonInfo.SetToolTip(this.chkLocked, "是否锁定。\r\n如果锁定，则不能使用鼠标调整控件的大小和位置。");
            this.chkLocked.Location = new System.Drawing.Point(110, 375);
            this.chkLocked.Visible = false;

            // 
            // tlpHelpButtonInfo
            // 
            this.tlpHelpButtonInfo.SetToolTip(this.txtName, "控件的名称。\r\n名称忽略大小写。两个控件的名称不能相同。");
            this.txtName.Location = new System.Drawing.Point(64, 257);
            this.txtName.Visible = false;

            // 
            // tlpHelpButtonInfo
            // 
            this.tlpHelpButtonInfo.SetToolTip(this.lblName, "控件的名称。\r\n名称忽略大小写。两个控件的名称不能相同。");
            this.lblName.Location = new System.Drawing.Point(21, 260);
            this.lblName.Visible = false;

            // 
            // tlpHelpButtonInfo
            // 
            this.tlpHelpButtonInfo.SetToolTip(this.chkDisplay, "是否显示控件。\r\n用于指定在屏幕上显示模板时，是否绘制本控件。");

            // 
            // tlpHelpButtonInfo
            // 
            this.tlpHelpButtonInfo.SetToolTip(this.chkPreview, "是否预览控件。\r\n用于指定在预览模板时，是否绘制本控件。");

            // 
            // tlpHelpButtonInfo
            // 
            this.tlpHelpButtonInfo.SetToolTip(this.chkPrint, "是否打印。\r\n用于指定在进行预览、打印时是否绘制本控件。");
            this.chkPrint.Location = new System.Drawing.Point(31, 375);
            this.chkPrint.Visible = false;

            // 
            // lblControlPanelSizeW
            // 
            this.lblControlPanelSizeW.Visible = false;

            // 
            // lblControlPanelSizeH
            // 
            this.lblControlPanelSizeH.Visible = false;

            // 
            // tlpHelpButtonInfo
            // 
            this.tlpHelpButtonInfo.SetToolTip(this.lblTabIndex, "Tab键次序。\r\n用于指定通过Tab键切换控件时的顺序。\r\n在设计器中可以通过Ctrl+Tab键切换控件，-1表示不接受Tab键。");
            this.lblTabIndex.Location = new System.Drawing.Point(181, 378);
            this.lblTabIndex.Visible = false;

            // 
            // tlpHelpButtonInfo
            // 
            this.tlpHelpButtonInfo.SetToolTip(this.lblAlias, "控件的别名。\r\n用于在提示信息中标识本控件。");
            this.lblAlias.Location = new System.Drawing.Point(238, 260);
            this.lblAlias.Visible = false;

            // 
            // tlpHelpButtonInfo
            // 
            this.tlpHelpButtonInfo.SetToolTip(this.txtAlias, "控件的别名。\r\n用于在提示信息中标识本控件。");
            this.txtAlias.Location = new System.Drawing.Point(283, 257);
            this.txtAlias.Visible = false;

            // 
            // tlpHelpButtonInfo
            // 
            this.tlpHelpButtonInfo.SetToolTip(this.grpFacade, "设置控件的外观属性。");
            this.grpFacade.Location = new System.Drawing.Point(12, 308);

            // 
            // tlpHelpButtonInfo
            // 
            this.tlpHelpButtonInfo.SetToolTip(this.grpLayout, "设置控件的布局");
            this.grpLayout.Location = new System.Drawing.Point(12, 196);
            this.grpLayout.Visible = false;

            // 
            // tlpHelpButtonInfo
            // 
            this.tlpHelpButtonInfo.SetToolTip(this.grpAction, "设置控件的行为属性。");
            this.grpAction.Location = new System.Drawing.Point(12, 252);
            this.grpAction.Visible = false;

            // 
            // tlpHelpButtonInfo
            // 
            this.tlpHelpButtonInfo.SetToolTip(this.txtControlSizeH, "控件的边框高度。");
            this.txtControlSizeH.Visible = false;

            // 
            // tlpHelpButtonInfo
            // 
            this.tlpHelpButtonInfo.SetToolTip(this.txtControlSizeW, "控件的边框宽度。");
            this.txtControlSizeW.Visible = false;

            // 
            // tlpHelpButtonInfo
            // 
            this.tlpHelpButtonInfo.SetToolTip(this.txtControlPositionY, "控件左上角的纵坐标。");

            // 
            // tlpHelpButtonInfo
            // 
            this.tlpHelpButtonInfo.SetToolTip(this.txtControlPositionX, "控件左上角的横坐标。");

            // 
            // tlpHelpButtonInfo
            // 
            this.tlpHelpButtonInfo.SetToolTip(this.txtTabIndex, "Tab键次序。\r\n用于指定通过Tab键切换控件时的顺序。\r\n在设计器中可以通过Ctrl+Tab键切换控件，-1表示不接受Tab键。");
            this.txtTabIndex.Location = new System.Drawing.Point(266, 374);
            this.txtTabIndex.Visible = false;

            // 
            // tlpHelpButtonInfo
            // 
            this.tlpHelpButtonInfo.SetToolTip(this.grpDesign, "设置控件的设计属性。");
            this.grpDesign.Location = new System.Drawing.Point(12, 196);
            this.grpDesign.Visible = false;

            // 
            // tabControl
            // 
            this.tlpHelpButtonInfo.SetToolTip(this.tabControl, "设置对齐线的属性。");

            // 
            // tpgNormal
            // 
            this.tlpHelpButtonInfo.SetToolTip(this.tpgNormal, "设置对齐线的基本属性。");

            // 
            // tlpHelpButtonInfo
            // 
            this.tlpHelpButtonInfo.SetToolTip(this.btnOK, "应用属性更改并关闭窗口。");

            // 
            // tlpHelpButtonInfo
            // 
            this.tlpHelpButtonInfo.SetToolTip(this.btnApply, "应用属性更改但不关闭窗口。");

            // 
            // grpBorderBase
            // 
            this.grpBorderBase.Controls.Add(this.grpLocation);
            this.grpBorderBase.Controls.Add(this.grpLine);
            this.tlpHelpButtonInfo.SetToolTip(this.grpBorderBase, "设置对齐线的基本属性。");
            this.grpBorderBase.Controls.SetChildIndex(this.grpLayout, 0);
            this.grpBorderBase.Controls.SetChildIndex(this.grpDesign, 0);
            this.grpBorderBase.Controls.SetChildIndex(this.grpLine, 0);
            this.grpBorderBase.Controls.SetChildIndex(this.grpLocation, 0);
            this.grpBorderBase.Controls.SetChildIndex(this.grpFacade, 0);
            this.grpBorderBase.Controls.SetChildIndex(this.grpAction, 0);

            // 
            // tlpHelpButtonInfo
            // 
            this.tlpHelpButtonInfo.SetToolTip(this.btnCancel, "取消属性更改并关闭窗口。");

            // 
            // lblLineColor
            // 
            this.lblLineColor.AutoSize = true;
            this.lblLineColor.Location = new System.Drawing.Point(8, 50);
            this.lblLineColor.Name = "lblLineColor";
            this.lblLineColor.Size = new System.Drawing.Size(53, 12);
            this.lblLineColor.TabIndex = 2;
            this.lblLineColor.Text = "颜  色：";
            this.tlpHelpButtonInfo.SetToolTip(this.lblLineColor, "对齐线的颜色。");
            // 
            // lblColorSample
            // 
            this.lblColorSample.BackColor = System.Drawing.Color.White;
            this.lblColorSample.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblColorSample.Location = new System.Drawing.Point(64, 46);
            this.lblColorSample.Name = "lblColorSample";
            this.lblColorSample.Size = new System.Drawing.Size(93, 21);
            this.lblColorSample.TabIndex = 3;
            this.tlpHelpButtonInfo.SetToolTip(this.lblColorSample, "对齐线的颜色。");
            // 
            // cmdColorSet
            // 
            this.cmdColorSet.Font = new System.Drawing.Font("宋体", 8F);
            this.cmdColorSet.Location = new System.Drawing.Point(163, 46);
            this.cmdColorSet.Name = "cmdColorSet";
            this.cmdColorSet.Size = new System.Drawing.Size(31, 21);
            this.cmdColorSet.TabIndex = 4;
            this.cmdColorSet.Text = "...";
            this.tlpHelpButtonInfo.SetToolTip(this.cmdColorSet, "设置对齐线的颜色。");
            // 
            // lblLineWidthSample
            // 
            this.lblLineWidthSample.BackColor = System.Drawing.Color.White;
            this.lblLineWidthSample.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblLineWidthSample.Location = new System.Drawing.Point(284, 19);
            this.lblLineWidthSample.Name = "lblLineWidthSample";
            this.lblLineWidthSample.Size = new System.Drawing.Size(126, 48);
            this.lblLineWidthSample.TabIndex = 7;
            this.tlpHelpButtonInfo.SetToolTip(this.lblLineWidthSample, "对齐线示例。");
            this.lblLineWidthSample.Paint += new System.Windows.Forms.PaintEventHandler(this.lblLineWidthSample_Paint);
            // 
            // lblLineWidth
            // 
            this.lblLineWidth.AutoSize = true;
            this.lblLineWidth.Location = new System.Drawing.Point(8, 23);
            this.lblLineWidth.Name = "lblLineWidth";
            this.lblLineWidth.Size = new System.Drawing.Size(53, 12);
            this.lblLineWidth.TabIndex = 0;
            this.lblLineWidth.Text = "线  宽：";
            this.tlpHelpButtonInfo.SetToolTip(this.lblLineWidth, "对齐线的宽度。");
            // 
            // grpLine
            // 
            this.grpLine.Controls.Add(this.cmdColorSet);
            this.grpLine.Controls.Add(this.lblLineWidthSample);
            this.grpLine.Controls.Add(this.txtLineWidthSet);
            this.grpLine.Controls.Add(this.lblLineColor);
            this.grpLine.Controls.Add(this.lblLineWidth);
            this.grpLine.Controls.Add(this.label1);
            this.grpLine.Controls.Add(this.label2);
            this.grpLine.Controls.Add(this.lblColorSample);
            this.grpLine.Location = new System.Drawing.Point(13, 69);
            this.grpLine.Name = "grpLine";
            this.grpLine.Size = new System.Drawing.Size(424, 80);
            this.grpLine.TabIndex = 1;
            this.grpLine.TabStop = false;
            this.grpLine.Text = "外观";
            this.tlpHelpButtonInfo.SetToolTip(this.grpLine, "设置对齐线的外观属性。");
            // 
            // txtLineWidthSet
            // 
            this.txtLineWidthSet.DecimalPlaces = 1;
            this.txtLineWidthSet.Increment = new decimal(new int[] {
            2,
            0,
            0,
            65536});
            this.txtLineWidthSet.Location = new System.Drawing.Point(64, 19);
            this.txtLineWidthSet.Maximum = new decimal(new int[] {
            100000,
            0,
            0,
            0});
            this.txtLineWidthSet.Minimum = new decimal(new int[] {
            2,
            0,
            0,
            65536});
            this.txtLineWidthSet.Name = "txtLineWidthSet";
            this.txtLineWidthSet.Size = new System.Drawing.Size(93, 21);
            this.txtLineWidthSet.TabIndex = 0;
            this.txtLineWidthSet.Value = new decimal(new int[] {
            2,
            0,
            0,
            65536});
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(165, 23);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(29, 12);
            this.label1.TabIndex = 5;
            this.label1.Text = "毫米";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(242, 23);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(41, 12);
            this.label2.TabIndex = 6;
            this.label2.Text = "示例：";
            this.tlpHelpButtonInfo.SetToolTip(this.label2, "对齐线示例。");
            // 
            // grpLocation
            // 
            this.grpLocation.Controls.Add(this.txtLocation);
            this.grpLocation.Controls.Add(this.lblLocation);
            this.grpLocation.Controls.Add(this.lblLocationUnit);
            this.grpLocation.Location = new System.Drawing.Point(13, 12);
            this.grpLocation.Name = "grpLocation";
            this.grpLocation.Size = new System.Drawing.Size(424, 51);
            this.grpLocation.TabIndex = 0;
            this.grpLocation.TabStop = false;
            this.grpLocation.Text = "位置";
            this.tlpHelpButtonInfo.SetToolTip(this.grpLocation, "设置对齐线的位置属性。");
            // 
            // txtLocation
            // 
            this.txtLocation.DecimalPlaces = 1;
            this.txtLocation.Location = new System.Drawing.Point(64, 19);
            this.txtLocation.Maximum = new decimal(new int[] {
            100000,
            0,
            0,
            0});
            this.txtLocation.Name = "txtLocation";
            this.txtLocation.Size = new System.Drawing.Size(93, 21);
            this.txtLocation.TabIndex = 0;
            this.tlpHelpButtonInfo.SetToolTip(this.txtLocation, "对齐线的位置。");
            // 
            // lblLocation
            // 
            this.lblLocation.AutoSize = true;
            this.lblLocation.Location = new System.Drawing.Point(8, 23);
            this.lblLocation.Name = "lblLocation";
            this.lblLocation.Size = new System.Drawing.Size(53, 12);
            this.lblLocation.TabIndex = 0;
            this.lblLocation.Text = "位  置：";
            this.tlpHelpButtonInfo.SetToolTip(this.lblLocation, "对齐线的位置。");
            // 
            // lblLocationUnit
            // 
            this.lblLocationUnit.AutoSize = true;
            this.lblLocationUnit.Location = new System.Drawing.Point(165, 23);
            this.lblLocationUnit.Name = "lblLocationUnit";
            this.lblLocationUnit.Size = new System.Drawing.Size(29, 12);
            this.lblLocationUnit.TabIndex = 2;
            this.lblLocationUnit.Text = "毫米";
            // 
            // AlignLinePropertyForm
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
            this.ClientSize = new System.Drawing.Size(474, 495);
            this.Name = "AlignLinePropertyForm";
            this.Text = "设置对齐线属性";
            this.tlpHelpButtonInfo.SetToolTip(this, "设置控件的属性。");
            this.Load += new System.EventHandler(this.AlignLinePropertyForm_Load);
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
            this.grpLine.ResumeLayout(false);
            this.grpLine.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtLineWidthSet)).EndInit();
            this.grpLocation.ResumeLayout(false);
            this.grpLocation.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtLocation)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
