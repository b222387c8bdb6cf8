namespace NordaTor.TMS.Design.Forms.PropertyForm
{
    partial class LabelPropertyForm
    {
    	public override string ClassName {
			get { return "NordaTor.TMS.Design.Forms.PropertyForm.LabelPropertyForm"; }
		}
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.grpText = new System.Windows.Forms.GroupBox();
            this.grpFormat = new System.Windows.Forms.GroupBox();
            this.cboAlignment = new System.Windows.Forms.ComboBox();
            this.cboLineAlignment = new System.Windows.Forms.ComboBox();
            this.lblAlignment = new System.Windows.Forms.Label();
            this.lblLineAlignment = new System.Windows.Forms.Label();
            this.chkRightToLeft = new System.Windows.Forms.CheckBox();
            this.chkVertical = new System.Windows.Forms.CheckBox();
            this.chkAutoWrap = new System.Windows.Forms.CheckBox();
            this.grpData = new System.Windows.Forms.GroupBox();
            this.btnEditFormula = new System.Windows.Forms.Button();
            this.txtContent = new NordaTor.Utility.NumberTextBox(this.components);
            this.txtFormula = new System.Windows.Forms.TextBox();
            this.lblFormula = new System.Windows.Forms.Label();
            this.lblTextContent = new System.Windows.Forms.Label();
            this.chkMustInputDataBeforePrint = new System.Windows.Forms.CheckBox();
            this.btnFont = new System.Windows.Forms.Button();
            this.txtFont = new System.Windows.Forms.TextBox();
            this.lblFont = new System.Windows.Forms.Label();
            this.lblTextColorSample = new System.Windows.Forms.Label();
            this.btnTextColor = new System.Windows.Forms.Button();
            this.lblTextColor = new System.Windows.Forms.Label();
            this.tpbTextProperty = new System.Windows.Forms.TabPage();
            this.cboBorderStyle = new System.Windows.Forms.ComboBox();
            this.lblBorderStyle = new System.Windows.Forms.Label();
            this.chkPreviewPrintData = new System.Windows.Forms.CheckBox();
            this.lblActionInfo3 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.numLineWidthSet)).BeginInit();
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
            this.grpText.SuspendLayout();
            this.grpFormat.SuspendLayout();
            this.grpData.SuspendLayout();
            this.tpbTextProperty.SuspendLayout();
            this.SuspendLayout();
            // 
            // cmdColorSet
            // 
            this.cmdColorSet.Location = new System.Drawing.Point(189, 44);
            this.tlpHelpButtonInfo.SetToolTip(this.cmdColorSet, "设置控件的边框颜色。");
            // 
            // lblLineColor
            // 
            this.lblLineColor.Location = new System.Drawing.Point(14, 48);
            this.tlpHelpButtonInfo.SetToolTip(this.lblLineColor, "控件的边框颜色。");
            // 
            // lblColorSample
            // 
            this.lblColorSample.Location = new System.Drawing.Point(75, 44);
            this.tlpHelpButtonInfo.SetToolTip(this.lblColorSample, "控件的边框颜色。");
            // 
            // lblLineWidthSample
            // 
            this.lblLineWidthSample.Location = new System.Drawing.Point(292, 44);
            this.lblLineWidthSample.TabIndex = 17;
            this.tlpHelpButtonInfo.SetToolTip(this.lblLineWidthSample, "边框示例。");
            // 
            // lblBackColorSample
            // 
            this.lblBackColorSample.Location = new System.Drawing.Point(292, 19);
            this.tlpHelpButtonInfo.SetToolTip(this.lblBackColorSample, "控件的背景颜色。");
            // 
            // btnBackColor
            // 
            this.btnBackColor.Location = new System.Drawing.Point(380, 19);
            this.tlpHelpButtonInfo.SetToolTip(this.btnBackColor, "设置控件的背景颜色。");
            // 
            // lblBackColor
            // 
            this.lblBackColor.Location = new System.Drawing.Point(241, 23);
            this.tlpHelpButtonInfo.SetToolTip(this.lblBackColor, "控件的背景颜色。");
            // 
            // chkTransparence
            // 
            this.chkTransparence.Location = new System.Drawing.Point(155, 21);
            this.tlpHelpButtonInfo.SetToolTip(this.chkTransparence, "是否背景透明。");
            // 
            // chkDisplayBorder
            // 
            this.chkDisplayBorder.Location = new System.Drawing.Point(140, 42);
            this.chkDisplayBorder.TabIndex = 7;
            this.tlpHelpButtonInfo.SetToolTip(this.chkDisplayBorder, "是否显示边框。\r\n用于指定在显示、预览、打印时是否绘制边框。");
            // 
            // lblLineWidthUnit
            // 
            this.lblLineWidthUnit.Location = new System.Drawing.Point(120, 22);
            this.lblLineWidthUnit.TabIndex = 12;
            // 
            // lblBorderSample
            // 
            this.lblBorderSample.Location = new System.Drawing.Point(229, 48);
            this.lblBorderSample.TabIndex = 16;
            this.tlpHelpButtonInfo.SetToolTip(this.lblBorderSample, "边框示例。");
            // 
            // numLineWidthSet
            // 
            this.numLineWidthSet.Location = new System.Drawing.Point(75, 19);
            this.numLineWidthSet.TabIndex = 11;
            this.tlpHelpButtonInfo.SetToolTip(this.numLineWidthSet, "控件的边框宽度。");
            // 
            // chkPreviewPrintBorder
            // 
            this.chkPreviewPrintBorder.Location = new System.Drawing.Point(224, 42);
            this.chkPreviewPrintBorder.TabIndex = 8;
            this.tlpHelpButtonInfo.SetToolTip(this.chkPreviewPrintBorder, "预览或打印时，是否显示控件的边框。\r\n在预览或打印时，三维边框样式将显示为单边框。");
            // 
            // lblActionInfo2
            // 
            this.lblActionInfo2.Location = new System.Drawing.Point(52, 83);
            // 
            // lblLineWidth
            // 
            this.lblLineWidth.Location = new System.Drawing.Point(14, 22);
            this.lblLineWidth.TabIndex = 10;
            this.tlpHelpButtonInfo.SetToolTip(this.lblLineWidth, "控件的边框宽度。");
            // 
            // lblControlSizeH
            // 
            this.lblControlSizeH.Location = new System.Drawing.Point(222, 47);
            this.tlpHelpButtonInfo.SetToolTip(this.lblControlSizeH, "控件的边框高度。");
            // 
            // lblControlSizeW
            // 
            this.lblControlSizeW.Location = new System.Drawing.Point(222, 21);
            this.tlpHelpButtonInfo.SetToolTip(this.lblControlSizeW, "控件的边框宽度。");
            // 
            // lblControlPositionX
            // 
            this.lblControlPositionX.Location = new System.Drawing.Point(16, 21);
            this.tlpHelpButtonInfo.SetToolTip(this.lblControlPositionX, "控件左上角的横坐标。");
            // 
            // lblControlPositionY
            // 
            this.lblControlPositionY.Location = new System.Drawing.Point(16, 47);
            this.tlpHelpButtonInfo.SetToolTip(this.lblControlPositionY, "控件左上角的纵坐标。");
            // 
            // chkLocked
            // 
            this.chkLocked.Location = new System.Drawing.Point(16, 71);
            this.tlpHelpButtonInfo.SetToolTip(this.chkLocked, "是否锁定。\r\n如果锁定，则不能使用鼠标调整控件的大小和位置。");
            // 
            // txtName
            // 
            this.txtName.Location = new System.Drawing.Point(67, 17);
            this.tlpHelpButtonInfo.SetToolTip(this.txtName, "控件的名称。\r\n名称忽略大小写。两个控件的名称不能相同。");
            // 
            // lblName
            // 
            this.lblName.Location = new System.Drawing.Point(16, 21);
            this.tlpHelpButtonInfo.SetToolTip(this.lblName, "控件的名称。\r\n名称忽略大小写。两个控件的名称不能相同。");
            // 
            // chkDisplay
            // 
            this.chkDisplay.Location = new System.Drawing.Point(140, 20);
            this.tlpHelpButtonInfo.SetToolTip(this.chkDisplay, "是否显示控件。\r\n用于指定在屏幕上显示模板时，是否绘制本控件。");
            // 
            // chkPreview
            // 
            this.chkPreview.Location = new System.Drawing.Point(224, 20);
            this.tlpHelpButtonInfo.SetToolTip(this.chkPreview, "是否预览控件。\r\n用于指定在预览模板时，是否绘制本控件。");
            // 
            // chkPrint
            // 
            this.chkPrint.Location = new System.Drawing.Point(322, 20);
            this.tlpHelpButtonInfo.SetToolTip(this.chkPrint, "是否打印。\r\n用于指定在进行预览、打印时是否绘制本控件。");
            // 
            // lblControlPanelSizeW
            // 
            this.lblControlPanelSizeW.Location = new System.Drawing.Point(382, 21);
            // 
            // lblControlPanelPositionY
            // 
            this.lblControlPanelPositionY.Location = new System.Drawing.Point(176, 47);
            // 
            // lblControlPanelPositionX
            // 
            this.lblControlPanelPositionX.Location = new System.Drawing.Point(176, 21);
            // 
            // lblControlPanelSizeH
            // 
            this.lblControlPanelSizeH.Location = new System.Drawing.Point(382, 47);
            // 
            // lblTabIndex
            // 
            this.lblTabIndex.Location = new System.Drawing.Point(13, 22);
            this.tlpHelpButtonInfo.SetToolTip(this.lblTabIndex, "Tab键次序。\r\n用于指定通过Tab键切换控件时的顺序。\r\n在设计器中可以通过Ctrl+Tab键切换控件，-1表示不接受Tab键。");
            // 
            // lblAlias
            // 
            this.lblAlias.Location = new System.Drawing.Point(222, 21);
            this.tlpHelpButtonInfo.SetToolTip(this.lblAlias, "控件的别名。\r\n用于在提示信息中标识本控件。");
            // 
            // txtAlias
            // 
            this.txtAlias.Location = new System.Drawing.Point(273, 17);
            this.tlpHelpButtonInfo.SetToolTip(this.txtAlias, "控件的别名。\r\n用于在提示信息中标识本控件。");
            // 
            // grpFacade
            // 
            this.grpFacade.Controls.Add(this.txtFont);
            this.grpFacade.Controls.Add(this.cboBorderStyle);
            this.grpFacade.Controls.Add(this.lblBorderStyle);
            this.grpFacade.Controls.Add(this.lblFont);
            this.grpFacade.Controls.Add(this.lblTextColorSample);
            this.grpFacade.Controls.Add(this.btnTextColor);
            this.grpFacade.Controls.Add(this.btnFont);
            this.grpFacade.Controls.Add(this.lblTextColor);
            this.grpFacade.Location = new System.Drawing.Point(12, 159);
            this.grpFacade.Size = new System.Drawing.Size(426, 125);
            this.tlpHelpButtonInfo.SetToolTip(this.grpFacade, "设置控件的外观属性。");
            this.grpFacade.Controls.SetChildIndex(this.lblBorderSample, 0);
            this.grpFacade.Controls.SetChildIndex(this.lblTextColor, 0);
            this.grpFacade.Controls.SetChildIndex(this.btnFont, 0);
            this.grpFacade.Controls.SetChildIndex(this.btnTextColor, 0);
            this.grpFacade.Controls.SetChildIndex(this.lblTextColorSample, 0);
            this.grpFacade.Controls.SetChildIndex(this.lblLineWidthSample, 0);
            this.grpFacade.Controls.SetChildIndex(this.lblFont, 0);
            this.grpFacade.Controls.SetChildIndex(this.lblBorderStyle, 0);
            this.grpFacade.Controls.SetChildIndex(this.cboBorderStyle, 0);
            this.grpFacade.Controls.SetChildIndex(this.btnBackColor, 0);
            this.grpFacade.Controls.SetChildIndex(this.lblBackColor, 0);
            this.grpFacade.Controls.SetChildIndex(this.chkTransparence, 0);
            this.grpFacade.Controls.SetChildIndex(this.lblLineWidthUnit, 0);
            this.grpFacade.Controls.SetChildIndex(this.lblLineWidth, 0);
            this.grpFacade.Controls.SetChildIndex(this.cmdColorSet, 0);
            this.grpFacade.Controls.SetChildIndex(this.lblLineColor, 0);
            this.grpFacade.Controls.SetChildIndex(this.lblColorSample, 0);
            this.grpFacade.Controls.SetChildIndex(this.numLineWidthSet, 0);
            this.grpFacade.Controls.SetChildIndex(this.lblBackColorSample, 0);
            this.grpFacade.Controls.SetChildIndex(this.txtFont, 0);
            // 
            // grpLayout
            // 
            this.grpLayout.Location = new System.Drawing.Point(12, 63);
            this.grpLayout.Size = new System.Drawing.Size(426, 92);
            this.tlpHelpButtonInfo.SetToolTip(this.grpLayout, "设置控件的布局");
            // 
            // grpAction
            // 
            this.grpAction.Controls.Add(this.lblActionInfo3);
            this.grpAction.Controls.Add(this.chkPreviewPrintData);
            this.grpAction.Controls.Add(this.chkMustInputDataBeforePrint);
            this.grpAction.Location = new System.Drawing.Point(12, 288);
            this.grpAction.Size = new System.Drawing.Size(426, 123);
            this.tlpHelpButtonInfo.SetToolTip(this.grpAction, "设置控件的行为属性。");
            this.grpAction.Controls.SetChildIndex(this.lblActionInfo2, 0);
            this.grpAction.Controls.SetChildIndex(this.chkPreviewPrintBorder, 0);
            this.grpAction.Controls.SetChildIndex(this.chkDisplayBorder, 0);
            this.grpAction.Controls.SetChildIndex(this.lblActionInfo1, 0);
            this.grpAction.Controls.SetChildIndex(this.chkDisplay, 0);
            this.grpAction.Controls.SetChildIndex(this.chkPreview, 0);
            this.grpAction.Controls.SetChildIndex(this.chkMustInputDataBeforePrint, 0);
            this.grpAction.Controls.SetChildIndex(this.chkPrint, 0);
            this.grpAction.Controls.SetChildIndex(this.lblTabIndex, 0);
            this.grpAction.Controls.SetChildIndex(this.txtTabIndex, 0);
            this.grpAction.Controls.SetChildIndex(this.chkPreviewPrintData, 0);
            this.grpAction.Controls.SetChildIndex(this.lblActionInfo3, 0);
            // 
            // txtControlSizeH
            // 
            this.txtControlSizeH.Location = new System.Drawing.Point(273, 43);
            this.tlpHelpButtonInfo.SetToolTip(this.txtControlSizeH, "控件的边框高度。");
            // 
            // txtControlSizeW
            // 
            this.txtControlSizeW.Location = new System.Drawing.Point(273, 17);
            this.tlpHelpButtonInfo.SetToolTip(this.txtControlSizeW, "控件的边框宽度。");
            // 
            // txtControlPositionY
            // 
            this.txtControlPositionY.Location = new System.Drawing.Point(67, 43);
            this.tlpHelpButtonInfo.SetToolTip(this.txtControlPositionY, "控件左上角的纵坐标。");
            // 
            // txtControlPositionX
            // 
            this.txtControlPositionX.Location = new System.Drawing.Point(67, 17);
            this.tlpHelpButtonInfo.SetToolTip(this.txtControlPositionX, "控件左上角的横坐标。");
            // 
            // txtTabIndex
            // 
            this.txtTabIndex.Location = new System.Drawing.Point(82, 18);
            this.tlpHelpButtonInfo.SetToolTip(this.txtTabIndex, "Tab键次序。\r\n用于指定通过Tab键切换控件时的顺序。\r\n在设计器中可以通过Ctrl+Tab键切换控件，-1表示不接受Tab键。");
            // 
            // lblActionInfo1
            // 
            this.lblActionInfo1.Location = new System.Drawing.Point(16, 64);
            // 
            // grpDesign
            // 
            this.grpDesign.Size = new System.Drawing.Size(427, 46);
            this.tlpHelpButtonInfo.SetToolTip(this.grpDesign, "设置控件的设计属性。");
            // 
            // tabControl
            // 
            this.tabControl.Controls.Add(this.tpbTextProperty);
            this.tlpHelpButtonInfo.SetToolTip(this.tabControl, "设置控件的属性。");
            this.tabControl.Controls.SetChildIndex(this.tpgNormal, 0);
            this.tabControl.Controls.SetChildIndex(this.tpbTextProperty, 0);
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
            // grpText
            // 
            this.grpText.Controls.Add(this.grpFormat);
            this.grpText.Controls.Add(this.grpData);
            this.grpText.Location = new System.Drawing.Point(0, 0);
            this.grpText.Name = "grpText";
            this.grpText.Size = new System.Drawing.Size(450, 419);
            this.grpText.TabIndex = 0;
            this.grpText.TabStop = false;
            this.tlpHelpButtonInfo.SetToolTip(this.grpText, "设置标签控件的属性。");
            // 
            // grpFormat
            // 
            this.grpFormat.Controls.Add(this.cboAlignment);
            this.grpFormat.Controls.Add(this.cboLineAlignment);
            this.grpFormat.Controls.Add(this.lblAlignment);
            this.grpFormat.Controls.Add(this.lblLineAlignment);
            this.grpFormat.Controls.Add(this.chkRightToLeft);
            this.grpFormat.Controls.Add(this.chkVertical);
            this.grpFormat.Controls.Add(this.chkAutoWrap);
            this.grpFormat.Location = new System.Drawing.Point(12, 185);
            this.grpFormat.Name = "grpFormat";
            this.grpFormat.Size = new System.Drawing.Size(427, 78);
            this.grpFormat.TabIndex = 1;
            this.grpFormat.TabStop = false;
            this.grpFormat.Text = "格式";
            this.tlpHelpButtonInfo.SetToolTip(this.grpFormat, "设置标签控件的格式属性。");
            // 
            // cboAlignment
            // 
            this.cboAlignment.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboAlignment.Items.AddRange(new object[] {
            "左",
            "中",
            "右"});
            this.cboAlignment.Location = new System.Drawing.Point(93, 18);
            this.cboAlignment.Name = "cboAlignment";
            this.cboAlignment.Size = new System.Drawing.Size(70, 20);
            this.cboAlignment.TabIndex = 1;
            this.tlpHelpButtonInfo.SetToolTip(this.cboAlignment, "选择文本的水平对齐方式。");
            // 
            // cboLineAlignment
            // 
            this.cboLineAlignment.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboLineAlignment.Items.AddRange(new object[] {
            "上",
            "中",
            "下"});
            this.cboLineAlignment.Location = new System.Drawing.Point(93, 46);
            this.cboLineAlignment.Name = "cboLineAlignment";
            this.cboLineAlignment.Size = new System.Drawing.Size(70, 20);
            this.cboLineAlignment.TabIndex = 4;
            this.tlpHelpButtonInfo.SetToolTip(this.cboLineAlignment, "选择文本的垂直对齐方式。");
            // 
            // lblAlignment
            // 
            this.lblAlignment.AutoSize = true;
            this.lblAlignment.Location = new System.Drawing.Point(7, 22);
            this.lblAlignment.Name = "lblAlignment";
            this.lblAlignment.Size = new System.Drawing.Size(89, 12);
            this.lblAlignment.TabIndex = 0;
            this.lblAlignment.Text = "水平对齐方式：";
            this.tlpHelpButtonInfo.SetToolTip(this.lblAlignment, "文本的水平对齐方式。");
            // 
            // lblLineAlignment
            // 
            this.lblLineAlignment.AutoSize = true;
            this.lblLineAlignment.Location = new System.Drawing.Point(7, 50);
            this.lblLineAlignment.Name = "lblLineAlignment";
            this.lblLineAlignment.Size = new System.Drawing.Size(89, 12);
            this.lblLineAlignment.TabIndex = 3;
            this.lblLineAlignment.Text = "垂直对齐方式：";
            this.tlpHelpButtonInfo.SetToolTip(this.lblLineAlignment, "文本的垂直对齐方式。");
            // 
            // chkRightToLeft
            // 
            this.chkRightToLeft.AutoSize = true;
            this.chkRightToLeft.Location = new System.Drawing.Point(181, 20);
            this.chkRightToLeft.Name = "chkRightToLeft";
            this.chkRightToLeft.Size = new System.Drawing.Size(96, 16);
            this.chkRightToLeft.TabIndex = 2;
            this.chkRightToLeft.Text = "从右到左显示";
            this.tlpHelpButtonInfo.SetToolTip(this.chkRightToLeft, "设置文本是否从右到左显示。");
            // 
            // chkVertical
            // 
            this.chkVertical.AutoSize = true;
            this.chkVertical.Location = new System.Drawing.Point(181, 48);
            this.chkVertical.Name = "chkVertical";
            this.chkVertical.Size = new System.Drawing.Size(72, 16);
            this.chkVertical.TabIndex = 5;
            this.chkVertical.Text = "垂直显示";
            this.tlpHelpButtonInfo.SetToolTip(this.chkVertical, "设置文本是否垂直显示。");
            // 
            // chkAutoWrap
            // 
            this.chkAutoWrap.AutoSize = true;
            this.chkAutoWrap.Location = new System.Drawing.Point(291, 48);
            this.chkAutoWrap.Name = "chkAutoWrap";
            this.chkAutoWrap.Size = new System.Drawing.Size(72, 16);
            this.chkAutoWrap.TabIndex = 6;
            this.chkAutoWrap.Text = "自动换行";
            this.tlpHelpButtonInfo.SetToolTip(this.chkAutoWrap, "设置文本是否自动换行。");
            // 
            // grpData
            // 
            this.grpData.Controls.Add(this.btnEditFormula);
            this.grpData.Controls.Add(this.txtContent);
            this.grpData.Controls.Add(this.txtFormula);
            this.grpData.Controls.Add(this.lblFormula);
            this.grpData.Controls.Add(this.lblTextContent);
            this.grpData.Location = new System.Drawing.Point(12, 13);
            this.grpData.Name = "grpData";
            this.grpData.Size = new System.Drawing.Size(427, 165);
            this.grpData.TabIndex = 0;
            this.grpData.TabStop = false;
            this.grpData.Text = "数据";
            this.tlpHelpButtonInfo.SetToolTip(this.grpData, "设置标签控件的数据属性。");
            // 
            // btnEditFormula
            // 
            this.btnEditFormula.Location = new System.Drawing.Point(387, 134);
            this.btnEditFormula.Name = "btnEditFormula";
            this.btnEditFormula.Size = new System.Drawing.Size(31, 21);
            this.btnEditFormula.TabIndex = 4;
            this.btnEditFormula.Text = "...";
            this.tlpHelpButtonInfo.SetToolTip(this.btnEditFormula, "编辑公式");
            this.btnEditFormula.UseVisualStyleBackColor = true;
            // 
            // txtContent
            // 
            this.txtContent.DecimalValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.txtContent.FloatValue = 0F;
            this.txtContent.IntValue = 0;
            this.txtContent.Location = new System.Drawing.Point(51, 20);
            this.txtContent.Multiline = true;
            this.txtContent.Name = "txtContent";
            this.txtContent.RaiseTabEvent = false;
            this.txtContent.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.txtContent.Size = new System.Drawing.Size(367, 108);
            this.txtContent.TabIndex = 1;
            this.txtContent.Text = "";
            this.tlpHelpButtonInfo.SetToolTip(this.txtContent, "文本内容。");
            // 
            // txtFormula
            // 
            this.txtFormula.Location = new System.Drawing.Point(51, 134);
            this.txtFormula.Name = "txtFormula";
            this.txtFormula.Size = new System.Drawing.Size(333, 21);
            this.txtFormula.TabIndex = 3;
            this.tlpHelpButtonInfo.SetToolTip(this.txtFormula, "公式定义。");
            // 
            // lblFormula
            // 
            this.lblFormula.AutoSize = true;
            this.lblFormula.Location = new System.Drawing.Point(6, 138);
            this.lblFormula.Name = "lblFormula";
            this.lblFormula.Size = new System.Drawing.Size(41, 12);
            this.lblFormula.TabIndex = 2;
            this.lblFormula.Text = "公式：";
            this.tlpHelpButtonInfo.SetToolTip(this.lblFormula, "公式定义。");
            // 
            // lblTextContent
            // 
            this.lblTextContent.AutoSize = true;
            this.lblTextContent.Location = new System.Drawing.Point(7, 20);
            this.lblTextContent.Name = "lblTextContent";
            this.lblTextContent.Size = new System.Drawing.Size(41, 12);
            this.lblTextContent.TabIndex = 0;
            this.lblTextContent.Text = "内容：";
            this.tlpHelpButtonInfo.SetToolTip(this.lblTextContent, "文本内容。");
            // 
            // chkMustInputDataBeforePrint
            // 
            this.chkMustInputDataBeforePrint.AutoSize = true;
            this.chkMustInputDataBeforePrint.Location = new System.Drawing.Point(13, 42);
            this.chkMustInputDataBeforePrint.Name = "chkMustInputDataBeforePrint";
            this.chkMustInputDataBeforePrint.Size = new System.Drawing.Size(108, 16);
            this.chkMustInputDataBeforePrint.TabIndex = 6;
            this.chkMustInputDataBeforePrint.Text = "打印前不能为空";
            this.tlpHelpButtonInfo.SetToolTip(this.chkMustInputDataBeforePrint, "打印前不能为空。\r\n该属性用于指定在打印前，是否必须输入数据。");
            this.chkMustInputDataBeforePrint.Visible = false;
            // 
            // btnFont
            // 
            this.btnFont.Location = new System.Drawing.Point(189, 70);
            this.btnFont.Name = "btnFont";
            this.btnFont.Size = new System.Drawing.Size(31, 21);
            this.btnFont.TabIndex = 20;
            this.btnFont.Text = "...";
            this.tlpHelpButtonInfo.SetToolTip(this.btnFont, "设置文本字体。");
            // 
            // txtFont
            // 
            this.txtFont.BackColor = System.Drawing.Color.White;
            this.txtFont.Location = new System.Drawing.Point(75, 70);
            this.txtFont.Name = "txtFont";
            this.txtFont.ReadOnly = true;
            this.txtFont.Size = new System.Drawing.Size(111, 21);
            this.txtFont.TabIndex = 19;
            this.txtFont.TabStop = false;
            this.tlpHelpButtonInfo.SetToolTip(this.txtFont, "文本字体。");
            // 
            // lblFont
            // 
            this.lblFont.AutoSize = true;
            this.lblFont.Location = new System.Drawing.Point(14, 74);
            this.lblFont.Name = "lblFont";
            this.lblFont.Size = new System.Drawing.Size(65, 12);
            this.lblFont.TabIndex = 18;
            this.lblFont.Text = "字    体：";
            this.tlpHelpButtonInfo.SetToolTip(this.lblFont, "文本字体。");
            // 
            // lblTextColorSample
            // 
            this.lblTextColorSample.BackColor = System.Drawing.Color.White;
            this.lblTextColorSample.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblTextColorSample.Location = new System.Drawing.Point(75, 96);
            this.lblTextColorSample.Name = "lblTextColorSample";
            this.lblTextColorSample.Size = new System.Drawing.Size(111, 21);
            this.lblTextColorSample.TabIndex = 24;
            this.tlpHelpButtonInfo.SetToolTip(this.lblTextColorSample, "文本颜色。");
            // 
            // btnTextColor
            // 
            this.btnTextColor.Location = new System.Drawing.Point(189, 96);
            this.btnTextColor.Name = "btnTextColor";
            this.btnTextColor.Size = new System.Drawing.Size(31, 21);
            this.btnTextColor.TabIndex = 25;
            this.btnTextColor.Text = "...";
            this.tlpHelpButtonInfo.SetToolTip(this.btnTextColor, "设置文本颜色。");
            // 
            // lblTextColor
            // 
            this.lblTextColor.AutoSize = true;
            this.lblTextColor.Location = new System.Drawing.Point(14, 100);
            this.lblTextColor.Name = "lblTextColor";
            this.lblTextColor.Size = new System.Drawing.Size(65, 12);
            this.lblTextColor.TabIndex = 23;
            this.lblTextColor.Text = "字体颜色：";
            this.tlpHelpButtonInfo.SetToolTip(this.lblTextColor, "文本颜色。");
            // 
            // tpbTextProperty
            // 
            this.tpbTextProperty.Controls.Add(this.grpText);
            this.tpbTextProperty.Location = new System.Drawing.Point(4, 22);
            this.tpbTextProperty.Name = "tpbTextProperty";
            this.tpbTextProperty.Size = new System.Drawing.Size(450, 419);
            this.tpbTextProperty.TabIndex = 1;
            this.tpbTextProperty.Text = "标签";
            this.tlpHelpButtonInfo.SetToolTip(this.tpbTextProperty, "设置标签控件的属性。");
            this.tpbTextProperty.ToolTipText = "设置标签控件的属性。";
            // 
            // cboBorderStyle
            // 
            this.cboBorderStyle.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboBorderStyle.Items.AddRange(new object[] {
            "无边框",
            "单行边框",
            "三维边框"});
            this.cboBorderStyle.Location = new System.Drawing.Point(292, 70);
            this.cboBorderStyle.Name = "cboBorderStyle";
            this.cboBorderStyle.Size = new System.Drawing.Size(119, 20);
            this.cboBorderStyle.TabIndex = 22;
            this.tlpHelpButtonInfo.SetToolTip(this.cboBorderStyle, "选择边框样式。");
            // 
            // lblBorderStyle
            // 
            this.lblBorderStyle.AutoSize = true;
            this.lblBorderStyle.Location = new System.Drawing.Point(229, 74);
            this.lblBorderStyle.Name = "lblBorderStyle";
            this.lblBorderStyle.Size = new System.Drawing.Size(65, 12);
            this.lblBorderStyle.TabIndex = 21;
            this.lblBorderStyle.Text = "边框样式：";
            this.tlpHelpButtonInfo.SetToolTip(this.lblBorderStyle, "边框样式。");
            // 
            // chkPreviewPrintData
            // 
            this.chkPreviewPrintData.AutoSize = true;
            this.chkPreviewPrintData.Location = new System.Drawing.Point(322, 42);
            this.chkPreviewPrintData.Name = "chkPreviewPrintData";
            this.chkPreviewPrintData.Size = new System.Drawing.Size(96, 16);
            this.chkPreviewPrintData.TabIndex = 9;
            this.chkPreviewPrintData.Text = "预览打印文本";
            this.tlpHelpButtonInfo.SetToolTip(this.chkPreviewPrintData, "预览或打印时，是否显示控件的文本内容。");
            this.chkPreviewPrintData.UseVisualStyleBackColor = true;
            // 
            // lblActionInfo3
            // 
            this.lblActionInfo3.BackColor = System.Drawing.Color.Transparent;
            this.lblActionInfo3.ForeColor = System.Drawing.SystemColors.ActiveCaption;
            this.lblActionInfo3.Location = new System.Drawing.Point(52, 102);
            this.lblActionInfo3.Name = "lblActionInfo3";
            this.lblActionInfo3.Size = new System.Drawing.Size(359, 12);
            this.lblActionInfo3.TabIndex = 102;
            // 
            // LabelPropertyForm
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
            this.ClientSize = new System.Drawing.Size(474, 495);
            this.Name = "LabelPropertyForm";
            this.Text = "设置标签控件属性";
            this.tlpHelpButtonInfo.SetToolTip(this, "设置控件的属性。");
            ((System.ComponentModel.ISupportInitialize)(this.numLineWidthSet)).EndInit();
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
            this.grpText.ResumeLayout(false);
            this.grpFormat.ResumeLayout(false);
            this.grpFormat.PerformLayout();
            this.grpData.ResumeLayout(false);
            this.grpData.PerformLayout();
            this.tpbTextProperty.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

	    public System.Windows.Forms.GroupBox grpText;
	    public NordaTor.Utility.NumberTextBox txtContent;
	    public System.Windows.Forms.Label lblTextContent;
	    public System.Windows.Forms.Label lblFont;
	    public System.Windows.Forms.TextBox txtFont;
	    public System.Windows.Forms.Button btnFont;
	    public System.Windows.Forms.ComboBox cboAlignment;
	    public System.Windows.Forms.Label lblAlignment;
	    public System.Windows.Forms.ComboBox cboLineAlignment;
	    public System.Windows.Forms.Label lblLineAlignment;
	    public System.Windows.Forms.CheckBox chkRightToLeft;
	    public System.Windows.Forms.CheckBox chkVertical;
	    public System.Windows.Forms.CheckBox chkAutoWrap;
	    public System.Windows.Forms.Label lblTextColorSample;
	    public System.Windows.Forms.Button btnTextColor;
	    public System.Windows.Forms.Label lblTextColor;
	    public System.Windows.Forms.TabPage tpbTextProperty;
	    public System.Windows.Forms.CheckBox chkMustInputDataBeforePrint;
	    public System.Windows.Forms.ComboBox cboBorderStyle;
	    public System.Windows.Forms.Label lblBorderStyle;
	    public System.Windows.Forms.TextBox txtFormula;
	    public System.Windows.Forms.Label lblFormula;
	    public System.Windows.Forms.GroupBox grpData;
	    public System.Windows.Forms.GroupBox grpFormat;
	    public System.Windows.Forms.Button btnEditFormula;
	    public System.Windows.Forms.CheckBox chkPreviewPrintData;
	    public System.Windows.Forms.Label lblActionInfo3;
    }
}
