/*
 * Edits the shared properties of the selected template controls: name, alias, position, size, lock
 * state, tab order, and whether a control is drawn on screen, in preview and in print.
 * ApplyPropertyObjectToForm fills the inputs from a ControlProperty and shows undefined flags as
 * indeterminate check boxes. Only after that does it attach the change handlers, so loading values
 * is not recorded as an edit. Each handler copies its input into mControlProperty, sets the
 * matching Changed flag and mPropertyChanged, and enables Apply. OK and Apply both run
 * ValidateProperty and then ApplyPropertyToControls, which derived forms override; OK also closes
 * the dialog with DialogResult.OK.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using NordaTor.Utility;
using NordaTor.TMS.Common;
using NordaTor.TMS.Common.ControlPropertyManage;
using NordaTor.TMS.Common.ControlPropertyManage.ControlPropertis;

namespace NordaTor.TMS.Design.Forms.PropertyForm
{
    /// <summary>
    /// 控件属性设置窗体。
    /// </summary>
    public class ControlPropertyForm : NordaTor.TMS.Design.Forms.PropertyForm.BasePropertyForm
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region 控件列表

        /// <summary>
        /// Layout inputs and their labels. These fields are public, so code outside the form can
        /// reach the controls directly.
        /// </summary>
        public System.Windows.Forms.Label lblControlSizeH;
        public System.Windows.Forms.Label lblControlSizeW;
        public System.Windows.Forms.Label lblControlPositionX;
        public System.Windows.Forms.Label lblControlPositionY;
        public System.Windows.Forms.CheckBox chkLocked;
        public System.Windows.Forms.TextBox txtName;
        public System.Windows.Forms.Label lblName;
        public System.Windows.Forms.CheckBox chkDisplay;
        public System.Windows.Forms.CheckBox chkPreview;
        public System.Windows.Forms.CheckBox chkPrint;
        /// <summary>
        /// These labels only show the millimetre unit text beside the numeric position and size
        /// boxes.
        /// </summary>
        public System.Windows.Forms.Label lblControlPanelSizeW;
        public System.Windows.Forms.Label lblControlPanelPositionY;
        public System.Windows.Forms.Label lblControlPanelPositionX;
        public System.Windows.Forms.Label lblControlPanelSizeH;
        public System.Windows.Forms.Label lblTabIndex;
        public System.Windows.Forms.Label lblAlias;
        public System.Windows.Forms.TextBox txtAlias;
        /// <summary>
        /// InitializeComponent creates this group hidden and with no child controls.
        /// </summary>
        public System.Windows.Forms.GroupBox grpFacade;
        public System.Windows.Forms.GroupBox grpLayout;
        public System.Windows.Forms.GroupBox grpAction;
        /// <summary>
        /// Numeric boxes with one decimal place. Their values pass through
        /// MathHelper.AdjustValueFor02 before they are stored in mControlProperty.
        /// </summary>
        public System.Windows.Forms.NumericUpDown txtControlSizeH;
        public System.Windows.Forms.NumericUpDown txtControlSizeW;
        public System.Windows.Forms.NumericUpDown txtControlPositionY;
        public System.Windows.Forms.NumericUpDown txtControlPositionX;
        public System.Windows.Forms.NumericUpDown txtTabIndex;
        /// <summary>
        /// Hint label whose text SetActionInfoText rewrites from the three drawing check boxes.
        /// </summary>
        public System.Windows.Forms.Label lblActionInfo1;
        public System.Windows.Forms.GroupBox grpDesign;

        #endregion

        #region Windows 窗体设计器生成的代码

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要使用代码编辑器修改
        /// 此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.lblControlSizeH = new System.Windows.Forms.Label();
            this.lblControlSizeW = new System.Windows.Forms.Label();
            this.lblControlPanelSizeW = new System.Windows.Forms.Label();
            this.lblControlPanelPositionY = new System.Windows.Forms.Label();
            this.lblControlPositionX = new System.Windows.Forms.Label();
            this.lblControlPositionY = new System.Windows.Forms.Label();
            this.lblControlPanelPositionX = new System.Windows.Forms.Label();
            this.lblControlPanelSizeH = new System.Windows.Forms.Label();
            this.chkLocked = new System.Windows.Forms.CheckBox();
            this.txtName = new System.Windows.Forms.TextBox();
            this.lblName = new System.Windows.Forms.Label();
            this.chkPrint = new System.Windows.Forms.CheckBox();
            this.lblTabIndex = new System.Windows.Forms.Label();
            this.lblAlias = new System.Windows.Forms.Label();
            this.txtAlias = new System.Windows.Forms.TextBox();
            this.grpDesign = new System.Windows.Forms.GroupBox();
            this.grpLayout = new System.Windows.Forms.GroupBox();
            this.txtControlSizeH = new System.Windows.Forms.NumericUpDown();
            this.txtControlSizeW = new System.Windows.Forms.NumericUpDown();
            this.txtControlPositionY = new System.Windows.Forms.NumericUpDown();
            this.txtControlPositionX = new System.Windows.Forms.NumericUpDown();
            this.grpFacade = new System.Windows.Forms.GroupBox();
            this.grpAction = new System.Windows.Forms.GroupBox();
            this.lblActionInfo1 = new System.Windows.Forms.Label();
            this.chkPreview = new System.Windows.Forms.CheckBox();
            this.chkDisplay = new System.Windows.Forms.CheckBox();
            this.txtTabIndex = new System.Windows.Forms.NumericUpDown();
            this.tabControl.SuspendLayout();
            this.tpgNormal.SuspendLayout();
            this.grpBorderBase.SuspendLayout();
            this.grpDesign.SuspendLayout();
            this.grpLayout.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtControlSizeH)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtControlSizeW)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtControlPositionY)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtControlPositionX)).BeginInit();
            this.grpAction.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtTabIndex)).BeginInit();
            this.SuspendLayout();
            // 
            // tlpHelpButtonInfo
            // 
            this.tlpHelpButtonInfo.SetToolTip(this.tabControl, "设置控件的属性。");
            this.tlpHelpButtonInfo.SetToolTip(this.tpgNormal, "设置控件的基本属性。");
            // 
            // btnOK
            // 
            this.tlpHelpButtonInfo.SetToolTip(this.btnOK, "应用属性更改并关闭窗口。");
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnApply
            // 
            this.tlpHelpButtonInfo.SetToolTip(this.btnApply, "应用属性更改但不关闭窗口。");
            this.btnApply.Click += new System.EventHandler(this.btnApply_Click);
            // 
            // grpBorderBase
            // 
            this.grpBorderBase.Controls.Add(this.grpAction);
            this.grpBorderBase.Controls.Add(this.grpLayout);
            this.grpBorderBase.Controls.Add(this.grpDesign);
            this.grpBorderBase.Controls.Add(this.grpFacade);
            this.tlpHelpButtonInfo.SetToolTip(this.grpBorderBase, "设置控件的基本属性。");
            // 
            // btnCancel
            // 
            this.tlpHelpButtonInfo.SetToolTip(this.btnCancel, "取消属性更改并关闭窗口。");
            // 
            // lblControlSizeH
            // 
            this.lblControlSizeH.AutoSize = true;
            this.lblControlSizeH.Location = new System.Drawing.Point(222, 49);
            this.lblControlSizeH.Name = "lblControlSizeH";
            this.lblControlSizeH.Size = new System.Drawing.Size(53, 12);
            this.lblControlSizeH.TabIndex = 9;
            this.lblControlSizeH.Text = "高  度：";
            this.tlpHelpButtonInfo.SetToolTip(this.lblControlSizeH, "控件的边框高度。");
            // 
            // lblControlSizeW
            // 
            this.lblControlSizeW.AutoSize = true;
            this.lblControlSizeW.Location = new System.Drawing.Point(222, 22);
            this.lblControlSizeW.Name = "lblControlSizeW";
            this.lblControlSizeW.Size = new System.Drawing.Size(53, 12);
            this.lblControlSizeW.TabIndex = 6;
            this.lblControlSizeW.Text = "宽  度：";
            this.tlpHelpButtonInfo.SetToolTip(this.lblControlSizeW, "控件的边框宽度。");
            // 
            // lblControlPanelSizeW
            // 
            this.lblControlPanelSizeW.AutoSize = true;
            this.lblControlPanelSizeW.Location = new System.Drawing.Point(382, 22);
            this.lblControlPanelSizeW.Name = "lblControlPanelSizeW";
            this.lblControlPanelSizeW.Size = new System.Drawing.Size(29, 12);
            this.lblControlPanelSizeW.TabIndex = 8;
            this.lblControlPanelSizeW.Text = "毫米";
            // 
            // lblControlPanelPositionY
            // 
            this.lblControlPanelPositionY.AutoSize = true;
            this.lblControlPanelPositionY.Location = new System.Drawing.Point(176, 49);
            this.lblControlPanelPositionY.Name = "lblControlPanelPositionY";
            this.lblControlPanelPositionY.Size = new System.Drawing.Size(29, 12);
            this.lblControlPanelPositionY.TabIndex = 5;
            this.lblControlPanelPositionY.Text = "毫米";
            // 
            // lblControlPositionX
            // 
            this.lblControlPositionX.AutoSize = true;
            this.lblControlPositionX.Location = new System.Drawing.Point(16, 22);
            this.lblControlPositionX.Name = "lblControlPositionX";
            this.lblControlPositionX.Size = new System.Drawing.Size(53, 12);
            this.lblControlPositionX.TabIndex = 0;
            this.lblControlPositionX.Text = "横坐标：";
            this.tlpHelpButtonInfo.SetToolTip(this.lblControlPositionX, "控件左上角的横坐标。");
            // 
            // lblControlPositionY
            // 
            this.lblControlPositionY.AutoSize = true;
            this.lblControlPositionY.Location = new System.Drawing.Point(16, 49);
            this.lblControlPositionY.Name = "lblControlPositionY";
            this.lblControlPositionY.Size = new System.Drawing.Size(53, 12);
            this.lblControlPositionY.TabIndex = 3;
            this.lblControlPositionY.Text = "纵坐标：";
            this.tlpHelpButtonInfo.SetToolTip(this.lblControlPositionY, "控件左上角的纵坐标。");
            // 
            // lblControlPanelPositionX
            // 
            this.lblControlPanelPositionX.AutoSize = true;
            this.lblControlPanelPositionX.Location = new System.Drawing.Point(176, 22);
            this.lblControlPanelPositionX.Name = "lblControlPanelPositionX";
            this.lblControlPanelPositionX.Size = new System.Drawing.Size(29, 12);
            this.lblControlPanelPositionX.TabIndex = 2;
            this.lblControlPanelPositionX.Text = "毫米";
            // 
            // lblControlPanelSizeH
            // 
            this.lblControlPanelSizeH.AutoSize = true;
            this.lblControlPanelSizeH.Location = new System.Drawing.Point(382, 49);
            this.lblControlPanelSizeH.Name = "lblControlPanelSizeH";
            this.lblControlPanelSizeH.Size = new System.Drawing.Size(29, 12);
            this.lblControlPanelSizeH.TabIndex = 11;
            this.lblControlPanelSizeH.Text = "毫米";
            // 
            // chkLocked
            // 
            this.chkLocked.AutoSize = true;
            this.chkLocked.Location = new System.Drawing.Point(16, 75);
            this.chkLocked.Name = "chkLocked";
            this.chkLocked.Size = new System.Drawing.Size(72, 16);
            this.chkLocked.TabIndex = 12;
            this.chkLocked.Text = "是否锁定";
            this.tlpHelpButtonInfo.SetToolTip(this.chkLocked, "是否锁定。\r\n如果锁定，则不能使用鼠标调整控件的大小和位置。");
            // 
            // txtName
            // 
            this.txtName.Location = new System.Drawing.Point(67, 18);
            this.txtName.Name = "txtName";
            this.txtName.Size = new System.Drawing.Size(138, 21);
            this.txtName.TabIndex = 1;
            this.tlpHelpButtonInfo.SetToolTip(this.txtName, "控件的名称。\r\n名称忽略大小写。两个控件的名称不能相同。");
            // 
            // lblName
            // 
            this.lblName.AutoSize = true;
            this.lblName.Location = new System.Drawing.Point(16, 22);
            this.lblName.Name = "lblName";
            this.lblName.Size = new System.Drawing.Size(53, 12);
            this.lblName.TabIndex = 0;
            this.lblName.Text = "名  称：";
            this.tlpHelpButtonInfo.SetToolTip(this.lblName, "控件的名称。\r\n名称忽略大小写。两个控件的名称不能相同。");
            // 
            // chkPrint
            // 
            this.chkPrint.AutoSize = true;
            this.chkPrint.Location = new System.Drawing.Point(339, 22);
            this.chkPrint.Name = "chkPrint";
            this.chkPrint.Size = new System.Drawing.Size(72, 16);
            this.chkPrint.TabIndex = 5;
            this.chkPrint.Text = "是否打印";
            this.tlpHelpButtonInfo.SetToolTip(this.chkPrint, "是否打印控件。用于指定在打印模板时，是否绘制本控件。");
            // 
            // lblTabIndex
            // 
            this.lblTabIndex.AutoSize = true;
            this.lblTabIndex.Location = new System.Drawing.Point(16, 23);
            this.lblTabIndex.Name = "lblTabIndex";
            this.lblTabIndex.Size = new System.Drawing.Size(71, 12);
            this.lblTabIndex.TabIndex = 1;
            this.lblTabIndex.Text = "Tab键次序：";
            this.tlpHelpButtonInfo.SetToolTip(this.lblTabIndex, "Tab键次序。\r\n用于指定通过Tab键切换控件时的顺序。\r\n在设计器中可以通过Ctrl+Tab键切换控件，-1表示不接受Tab键。");
            // 
            // lblAlias
            // 
            this.lblAlias.AutoSize = true;
            this.lblAlias.Location = new System.Drawing.Point(222, 22);
            this.lblAlias.Name = "lblAlias";
            this.lblAlias.Size = new System.Drawing.Size(53, 12);
            this.lblAlias.TabIndex = 2;
            this.lblAlias.Text = "别  名：";
            this.tlpHelpButtonInfo.SetToolTip(this.lblAlias, "控件的别名。\r\n用于在提示信息中标识本控件。");
            // 
            // txtAlias
            // 
            this.txtAlias.Location = new System.Drawing.Point(273, 18);
            this.txtAlias.Name = "txtAlias";
            this.txtAlias.Size = new System.Drawing.Size(138, 21);
            this.txtAlias.TabIndex = 3;
            this.tlpHelpButtonInfo.SetToolTip(this.txtAlias, "控件的别名。\r\n用于在提示信息中标识本控件。");
            // 
            // grpDesign
            // 
            this.grpDesign.Controls.Add(this.txtName);
            this.grpDesign.Controls.Add(this.txtAlias);
            this.grpDesign.Controls.Add(this.lblAlias);
            this.grpDesign.Controls.Add(this.lblName);
            this.grpDesign.Location = new System.Drawing.Point(12, 13);
            this.grpDesign.Name = "grpDesign";
            this.grpDesign.Size = new System.Drawing.Size(427, 50);
            this.grpDesign.TabIndex = 0;
            this.grpDesign.TabStop = false;
            this.grpDesign.Text = "设计";
            this.tlpHelpButtonInfo.SetToolTip(this.grpDesign, "设置控件的设计属性。");
            // 
            // grpLayout
            // 
            this.grpLayout.Controls.Add(this.txtControlSizeH);
            this.grpLayout.Controls.Add(this.lblControlPanelPositionY);
            this.grpLayout.Controls.Add(this.txtControlSizeW);
            this.grpLayout.Controls.Add(this.lblControlSizeH);
            this.grpLayout.Controls.Add(this.txtControlPositionY);
            this.grpLayout.Controls.Add(this.lblControlPanelSizeH);
            this.grpLayout.Controls.Add(this.txtControlPositionX);
            this.grpLayout.Controls.Add(this.lblControlSizeW);
            this.grpLayout.Controls.Add(this.chkLocked);
            this.grpLayout.Controls.Add(this.lblControlPanelSizeW);
            this.grpLayout.Controls.Add(this.lblControlPanelPositionX);
            this.grpLayout.Controls.Add(this.lblControlPositionY);
            this.grpLayout.Controls.Add(this.lblControlPositionX);
            this.grpLayout.Location = new System.Drawing.Point(12, 69);
            this.grpLayout.Name = "grpLayout";
            this.grpLayout.Size = new System.Drawing.Size(426, 100);
            this.grpLayout.TabIndex = 1;
            this.grpLayout.TabStop = false;
            this.grpLayout.Text = "布局";
            this.tlpHelpButtonInfo.SetToolTip(this.grpLayout, "设置控件的布局属性。");
            // 
            // txtControlSizeH
            // 
            this.txtControlSizeH.DecimalPlaces = 1;
            this.txtControlSizeH.Location = new System.Drawing.Point(273, 45);
            this.txtControlSizeH.Maximum = new decimal(new int[] {
            100000,
            0,
            0,
            0});
            this.txtControlSizeH.Name = "txtControlSizeH";
            this.txtControlSizeH.Size = new System.Drawing.Size(107, 21);
            this.txtControlSizeH.TabIndex = 10;
            this.tlpHelpButtonInfo.SetToolTip(this.txtControlSizeH, "控件的边框高度。");
            // 
            // txtControlSizeW
            // 
            this.txtControlSizeW.DecimalPlaces = 1;
            this.txtControlSizeW.Location = new System.Drawing.Point(273, 18);
            this.txtControlSizeW.Maximum = new decimal(new int[] {
            100000,
            0,
            0,
            0});
            this.txtControlSizeW.Name = "txtControlSizeW";
            this.txtControlSizeW.Size = new System.Drawing.Size(107, 21);
            this.txtControlSizeW.TabIndex = 7;
            this.tlpHelpButtonInfo.SetToolTip(this.txtControlSizeW, "控件的边框宽度。");
            // 
            // txtControlPositionY
            // 
            this.txtControlPositionY.DecimalPlaces = 1;
            this.txtControlPositionY.Location = new System.Drawing.Point(67, 45);
            this.txtControlPositionY.Maximum = new decimal(new int[] {
            100000,
            0,
            0,
            0});
            this.txtControlPositionY.Minimum = new decimal(new int[] {
            100000,
            0,
            0,
            -2147483648});
            this.txtControlPositionY.Name = "txtControlPositionY";
            this.txtControlPositionY.Size = new System.Drawing.Size(107, 21);
            this.txtControlPositionY.TabIndex = 4;
            this.tlpHelpButtonInfo.SetToolTip(this.txtControlPositionY, "控件左上角的纵坐标。");
            // 
            // txtControlPositionX
            // 
            this.txtControlPositionX.DecimalPlaces = 1;
            this.txtControlPositionX.Location = new System.Drawing.Point(67, 18);
            this.txtControlPositionX.Maximum = new decimal(new int[] {
            100000,
            0,
            0,
            0});
            this.txtControlPositionX.Minimum = new decimal(new int[] {
            100000,
            0,
            0,
            -2147483648});
            this.txtControlPositionX.Name = "txtControlPositionX";
            this.txtControlPositionX.Size = new System.Drawing.Size(107, 21);
            this.txtControlPositionX.TabIndex = 1;
            this.tlpHelpButtonInfo.SetToolTip(this.txtControlPositionX, "控件左上角的横坐标。");
            // 
            // grpFacade
            // 
            this.grpFacade.Location = new System.Drawing.Point(12, 231);
            this.grpFacade.Name = "grpFacade";
            this.grpFacade.Size = new System.Drawing.Size(426, 100);
            this.grpFacade.TabIndex = 2;
            this.grpFacade.TabStop = false;
            this.grpFacade.Text = "外观";
            this.tlpHelpButtonInfo.SetToolTip(this.grpFacade, "设置控件的外观属性。");
            this.grpFacade.Visible = false;
            // 
            // grpAction
            // 
            this.grpAction.Controls.Add(this.lblActionInfo1);
            this.grpAction.Controls.Add(this.chkPreview);
            this.grpAction.Controls.Add(this.chkDisplay);
            this.grpAction.Controls.Add(this.txtTabIndex);
            this.grpAction.Controls.Add(this.chkPrint);
            this.grpAction.Controls.Add(this.lblTabIndex);
            this.grpAction.Location = new System.Drawing.Point(12, 175);
            this.grpAction.Name = "grpAction";
            this.grpAction.Size = new System.Drawing.Size(426, 79);
            this.grpAction.TabIndex = 3;
            this.grpAction.TabStop = false;
            this.grpAction.Text = "行为";
            this.tlpHelpButtonInfo.SetToolTip(this.grpAction, "设置控件的行为属性。");
            // 
            // lblActionInfo1
            // 
            this.lblActionInfo1.ForeColor = System.Drawing.SystemColors.ActiveCaption;
            this.lblActionInfo1.Location = new System.Drawing.Point(16, 51);
            this.lblActionInfo1.Name = "lblActionInfo1";
            this.lblActionInfo1.Size = new System.Drawing.Size(395, 12);
            this.lblActionInfo1.TabIndex = 6;
            // 
            // chkPreview
            // 
            this.chkPreview.AutoSize = true;
            this.chkPreview.Location = new System.Drawing.Point(246, 22);
            this.chkPreview.Name = "chkPreview";
            this.chkPreview.Size = new System.Drawing.Size(72, 16);
            this.chkPreview.TabIndex = 4;
            this.chkPreview.Text = "是否预览";
            this.tlpHelpButtonInfo.SetToolTip(this.chkPreview, "是否预览控件。\r\n用于指定在预览模板时，是否绘制本控件。");
            // 
            // chkDisplay
            // 
            this.chkDisplay.AutoSize = true;
            this.chkDisplay.Location = new System.Drawing.Point(153, 22);
            this.chkDisplay.Name = "chkDisplay";
            this.chkDisplay.Size = new System.Drawing.Size(72, 16);
            this.chkDisplay.TabIndex = 3;
            this.chkDisplay.Text = "是否显示";
            this.tlpHelpButtonInfo.SetToolTip(this.chkDisplay, "是否显示控件。\r\n用于指定在屏幕上显示模板时，是否绘制本控件。");
            // 
            // txtTabIndex
            // 
            this.txtTabIndex.Location = new System.Drawing.Point(87, 19);
            this.txtTabIndex.Maximum = new decimal(new int[] {
            100000,
            0,
            0,
            0});
            this.txtTabIndex.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            -2147483648});
            this.txtTabIndex.Name = "txtTabIndex";
            this.txtTabIndex.Size = new System.Drawing.Size(45, 21);
            this.txtTabIndex.TabIndex = 2;
            this.tlpHelpButtonInfo.SetToolTip(this.txtTabIndex, "Tab键次序。");
            // 
            // ControlPropertyForm
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
            this.ClientSize = new System.Drawing.Size(474, 495);
            this.Name = "ControlPropertyForm";
            this.Text = "设置控件属性";
            this.tlpHelpButtonInfo.SetToolTip(this, "设置控件的属性。");
            this.tabControl.ResumeLayout(false);
            this.tpgNormal.ResumeLayout(false);
            this.grpBorderBase.ResumeLayout(false);
            this.grpDesign.ResumeLayout(false);
            this.grpDesign.PerformLayout();
            this.grpLayout.ResumeLayout(false);
            this.grpLayout.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtControlSizeH)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtControlSizeW)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtControlPositionY)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtControlPositionX)).EndInit();
            this.grpAction.ResumeLayout(false);
            this.grpAction.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtTabIndex)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion        

        #endregion

        #region 构造函数和析构函数

        /// <summary>
        /// 构造函数。
        /// </summary>
        public ControlPropertyForm()
            : base()
        {
            //
            // Windows 窗体设计器支持所必需的
            //
            InitializeComponent();
        }

        /// <summary>
        /// 释放所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            // Standard dispose pattern: the designer container is released only on an explicit
            // Dispose, and base.Dispose runs in both cases.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #endregion

        #region 公共方法

        /// <summary>
        /// 应用属性对象到窗体。
        /// </summary>
        /// <param name="controlProperty">控件属性。</param>
        protected override void ApplyPropertyObjectToForm(ControlProperty controlProperty)
        {
            // The base form's population runs first; this override then fills the name, alias,
            // flag and tab-index inputs it adds.
            base.ApplyPropertyObjectToForm(controlProperty);            

            #region 显示名称（Name）

            // The name is editable only when exactly one control is selected, because the tooltip
            // requires names to be unique. With zero or several selected, the box is cleared and
            // disabled.
            if (ControlPanel.ControlsList.GetSelectedObjects().Count == 1)
            {
                txtName.Text = controlProperty.Name;
                txtName.Enabled = true;
            }
            else
            {
                txtName.Text = "";
                txtName.Enabled = false;
            }

            #endregion

            #region 显示别名（Alias）

            // An undefined alias shows an empty box; typing into it later marks the alias as
            // changed.
            if (controlProperty.AliasDefined)
            {
                txtAlias.Text = controlProperty.Alias;
            }
            else
            {
                txtAlias.Text = "";
            }

            #endregion

            #region 显示是否显示（Display）

            // When DisplayDefined is false, the box is set to Indeterminate. Checked still reads
            // true in that state, so SetActionInfoText treats the box as checked.
            if (controlProperty.DisplayDefined)
            {
                chkDisplay.Checked = controlProperty.Display;
            }
            else
            {
                chkDisplay.Checked = true;
                chkDisplay.CheckState = CheckState.Indeterminate;
            }

            #endregion

            #region 显示是否预览（Preview）

            // Same indeterminate handling as Display, for Preview.
            if (controlProperty.PreviewDefined)
            {
                chkPreview.Checked = controlProperty.Preview;
            }
            else
            {
                chkPreview.Checked = true;
                chkPreview.CheckState = CheckState.Indeterminate;
            }

            #endregion

            #region 显示是否打印（Print）

            // Same indeterminate handling, for Print.
            if (controlProperty.PrintDefined)
            {
                chkPrint.Checked = controlProperty.Print;
            }
            else
            {
                chkPrint.Checked = true;
                chkPrint.CheckState = CheckState.Indeterminate;
            }

            #endregion

            #region 显示是否锁定（Locked）

            // Same indeterminate handling, for Locked. No hint depends on this box.
            if (controlProperty.LockedDefined)
            {
                chkLocked.Checked = controlProperty.Locked;
            }
            else
            {
                chkLocked.Checked = true;
                chkLocked.CheckState = CheckState.Indeterminate;
            }

            #endregion

            #region 显示（TabIndex）

            // An undefined tab index leaves the box blank and disabled, so no tab index can be
            // entered for this selection.
            if (controlProperty.TabIndexDefined)
            {
                txtTabIndex.Text = controlProperty.TabIndex.ToString();
            }
            else
            {
                txtTabIndex.Text = "";
                txtTabIndex.Enabled = false;
            }

            #endregion 

            // Must run after the check boxes are set, because the hint is built from their Checked
            // values.
            SetActionInfoText();            
            
            #region 绑定属性变化事件

            // Handlers are attached only after every input is filled. If they were attached
            // earlier, the assignments above would fire them, mark each property as changed and
            // enable Apply as soon as the form opens.
            chkLocked.CheckedChanged += new EventHandler(chkLocked_CheckedChanged);
            txtName.TextChanged += new EventHandler(txtName_TextChanged);
            txtAlias.TextChanged += new EventHandler(txtAlias_TextChanged);
            // Numeric boxes use ValueChanged, which also fires when code assigns Value; the
            // SetValueOf methods detach these handlers for that reason.
            txtControlSizeH.ValueChanged += new EventHandler(txtControlSizeH_TextChanged);
            txtControlSizeW.ValueChanged += new EventHandler(txtControlSizeW_TextChanged);
            txtControlPositionY.ValueChanged += new EventHandler(txtControlPositionY_TextChanged);
            txtControlPositionX.ValueChanged += new EventHandler(txtControlPositionX_TextChanged);
            txtTabIndex.ValueChanged += new EventHandler(txtTabIndex_TextChanged);
            chkDisplay.CheckedChanged += new EventHandler(chkDisplay_CheckedChanged);
            chkPreview.CheckedChanged += new EventHandler(chkPreview_CheckedChanged);
            chkPrint.CheckedChanged += new EventHandler(chkPrint_CheckedChanged);

            #endregion
        }

        /// <summary>
        /// 应用属性设置到模板控件对象。
        /// </summary>
        protected virtual void ApplyPropertyToControls()
        {
        }

        /// <summary>
        /// 判断属性值是否有效。
        /// </summary>
        /// <returns></returns>
        protected virtual bool ValidateProperty(out string msg)
        {
            // The default accepts every value with an empty message. A derived form returns false
            // with a message to stop OK or Apply before anything is applied.
            msg = "";
            return true;
        }

        /// <summary>
        /// 获得横坐标属性值。
        /// </summary>
        /// <returns></returns>
        protected decimal GetValueOfPositionX()
        {
            // Normalises the entered X with MathHelper.AdjustValueFor02 and writes the result back
            // when it differs, so the box and the returned value agree. If the change handler is
            // attached, the write-back raises ValueChanged and also records X as changed.
            decimal vl = MathHelper.AdjustValueFor02(txtControlPositionX.Value);

            if (txtControlPositionX.Value != vl)
            {
                txtControlPositionX.Value = vl;
            }

            // Reads Value again instead of returning vl; after a write-back both hold the same
            // number.
            return this.txtControlPositionX.Value;
        }

        /// <summary>
        /// 获得纵坐标属性值。
        /// </summary>
        /// <returns></returns>
        protected decimal GetValueOfPositionY()
        {
            // Same normalise-and-write-back as GetValueOfPositionX, for the Y box.
            decimal vl = MathHelper.AdjustValueFor02(txtControlPositionY.Value);

            if (txtControlPositionY.Value != vl)
            {
                txtControlPositionY.Value = vl;
            }

            return this.txtControlPositionY.Value;
        }

        /// <summary>
        /// 获得宽度属性值。
        /// </summary>
        /// <returns></returns>
        protected decimal GetValueOfSizeW()
        {
            // Same normalise-and-write-back, for the width box.
            decimal vl = MathHelper.AdjustValueFor02(txtControlSizeW.Value);

            if (txtControlSizeW.Value != vl)
            {
                txtControlSizeW.Value = vl;
            }

            return this.txtControlSizeW.Value;
        }

        /// <summary>
        /// 获得高度属性值。
        /// </summary>
        /// <returns></returns>
        protected decimal GetValueOfSizeH()
        {
            // Same normalise-and-write-back, for the height box.
            decimal vl = MathHelper.AdjustValueFor02(txtControlSizeH.Value);

            if (txtControlSizeH.Value != vl)
            {
                txtControlSizeH.Value = vl;
            }

            return this.txtControlSizeH.Value;
        }

        /// <summary>
        /// 设置横坐标属性值。
        /// </summary>
        /// <param name="v"></param>
        protected void SetValueOfPositionX(decimal v)
        {
            // Removing a freshly created delegate works because delegates compare equal by target
            // and method, so the form's own handlers are removed. With them detached, assigning
            // Value neither marks X as changed nor enables Apply. Both position handlers are
            // detached, although only X is assigned.
            this.txtControlPositionX.ValueChanged -= new EventHandler(txtControlPositionX_TextChanged);
            this.txtControlPositionY.ValueChanged -= new EventHandler(txtControlPositionY_TextChanged);
            // NumericUpDown.Value throws ArgumentOutOfRangeException when v lies outside the box's
            // Minimum and Maximum.
            this.txtControlPositionX.Value = v;
            this.txtControlPositionX.ValueChanged += new EventHandler(txtControlPositionX_TextChanged);
            this.txtControlPositionY.ValueChanged += new EventHandler(txtControlPositionY_TextChanged);
        }

        /// <summary>
        /// 设置纵坐标属性值。
        /// </summary>
        /// <param name="v"></param>
        protected void SetValueOfPositionY(decimal v)
        {
            // Same silent assignment as SetValueOfPositionX, applied to the Y box.
            this.txtControlPositionX.ValueChanged -= new EventHandler(txtControlPositionX_TextChanged);
            this.txtControlPositionY.ValueChanged -= new EventHandler(txtControlPositionY_TextChanged);
            this.txtControlPositionY.Value = v;
            this.txtControlPositionX.ValueChanged += new EventHandler(txtControlPositionX_TextChanged);
            this.txtControlPositionY.ValueChanged += new EventHandler(txtControlPositionY_TextChanged);
        }

        /// <summary>
        /// 设置宽度属性值。
        /// </summary>
        /// <param name="v"></param>
        protected void SetValueOfSizeW(decimal v)
        {
            // Same silent assignment, for width; both size handlers are detached around it.
            this.txtControlSizeW.ValueChanged -= new EventHandler(txtControlSizeW_TextChanged);
            this.txtControlSizeH.ValueChanged -= new EventHandler(txtControlSizeH_TextChanged);
            this.txtControlSizeW.Value = v;
            this.txtControlSizeW.ValueChanged += new EventHandler(txtControlSizeW_TextChanged);
            this.txtControlSizeH.ValueChanged += new EventHandler(txtControlSizeH_TextChanged);
        }

        /// <summary>
        /// 设置高度属性值。
        /// </summary>
        /// <param name="v"></param>
        protected void SetValueOfSizeH(decimal v)
        {
            // Same silent assignment, for height.
            this.txtControlSizeW.ValueChanged -= new EventHandler(txtControlSizeW_TextChanged);
            this.txtControlSizeH.ValueChanged -= new EventHandler(txtControlSizeH_TextChanged);
            this.txtControlSizeH.Value = v;
            this.txtControlSizeW.ValueChanged += new EventHandler(txtControlSizeW_TextChanged);
            this.txtControlSizeH.ValueChanged += new EventHandler(txtControlSizeH_TextChanged);
        }

        /// <summary>
        /// 控件的水平位置改变时触发。
        /// </summary>
        protected virtual void OnControlPositionXChanged()
        {
            // Errors are caught here, so a failure is written to BaseAppInfo.ErrorLogFile and
            // shown in a dialog instead of escaping the ValueChanged event.
            try
            {
                // When the adjusted value differs, writing it back raises ValueChanged. That makes
                // this method run once more, nested, with the adjusted value, before this call
                // stores X.
                decimal vl = MathHelper.AdjustValueFor02(txtControlPositionX.Value);

                if (txtControlPositionX.Value != vl)
                {
                    txtControlPositionX.Value = vl;
                }

                // Stores X and sets XChanged so that X is flagged as edited.
                mControlProperty.X = txtControlPositionX.Value;
                mControlProperty.XChanged = true;
                // mPropertyChanged records that some field was edited. Apply is enabled on every
                // edit and disabled again after a successful btnApply_Click.
                this.mPropertyChanged = true;
                this.btnApply.Enabled = true;
            }
            catch (Exception ex)
            {
                // The message joins fixed text, a CR LF line break and the exception text; the
                // same string is logged and shown.
                string msg = "设置模板控件水平位置属性 时出现错误！" + "\r\n" + "错误信息：" + ex.Message;

                //添加日志.
                ErrorLog.LogErrorInfo(BaseAppInfo.ErrorLogFile, msg);

                //提示错误信息.
                MsgHelper.ShowErrorMsg(this, msg);
            }
        }

        /// <summary>
        /// 控件的垂直位置改变时触发。
        /// </summary>
        protected virtual void OnControlPositionYChanged()
        {
            try
            {
                // Same write-back and nested ValueChanged pass as the X case, for Y.
                decimal vl = MathHelper.AdjustValueFor02(txtControlPositionY.Value);

                if (txtControlPositionY.Value != vl)
                {
                    txtControlPositionY.Value = vl;
                }

                mControlProperty.Y = txtControlPositionY.Value;
                mControlProperty.YChanged = true;
                this.mPropertyChanged = true;
                this.btnApply.Enabled = true;
            }
            catch (Exception ex)
            {
                string msg = "设置模板控件垂直位置属性 时出现错误！" + "\r\n" + "错误信息：" + ex.Message;

                //添加日志.
                ErrorLog.LogErrorInfo(BaseAppInfo.ErrorLogFile, msg);

                //提示错误信息.
                MsgHelper.ShowErrorMsg(this, msg);
            }
        }

        /// <summary>
        /// 控件的宽度改变时触发。
        /// </summary>
        protected virtual void OnControlWidthChanged()
        {
            try
            {
                // Same write-back and nested pass, for width.
                decimal vl = MathHelper.AdjustValueFor02(txtControlSizeW.Value);

                if (txtControlSizeW.Value != vl)
                {
                    txtControlSizeW.Value = vl;
                }

                mControlProperty.Width = txtControlSizeW.Value;
                mControlProperty.WidthChanged = true;
                this.mPropertyChanged = true;
                this.btnApply.Enabled = true;
            }
            catch (Exception ex)
            {
                string msg = "设置模板控件宽度属性 时出现错误！" + "\r\n" + "错误信息：" + ex.Message;

                //添加日志.
                ErrorLog.LogErrorInfo(BaseAppInfo.ErrorLogFile, msg);

                //提示错误信息.
                MsgHelper.ShowErrorMsg(this, msg);
            }
        }

        /// <summary>
        /// 控件的高度改变时触发.
        /// </summary>
        protected virtual void OnControlHeightChanged()
        {
            try
            {
                // Same write-back and nested pass, for height.
                decimal vl = MathHelper.AdjustValueFor02(txtControlSizeH.Value);

                if (txtControlSizeH.Value != vl)
                {
                    txtControlSizeH.Value = vl;
                }

                mControlProperty.Height = txtControlSizeH.Value;
                mControlProperty.HeightChanged = true;
                this.mPropertyChanged = true;
                this.btnApply.Enabled = true;
            }
            catch (Exception ex)
            {
                string msg = "设置模板控件高度属性 时出现错误！" + "\r\n" + "错误信息：" + ex.Message;

                //添加日志.
                ErrorLog.LogErrorInfo(BaseAppInfo.ErrorLogFile, msg);

                //提示错误信息.
                MsgHelper.ShowErrorMsg(this, msg);
            }
        }

        /// <summary>
        /// 显示行为属性信息。
        /// </summary>
        protected virtual void SetActionInfoText()
        {
            // Cleared first. The chain below covers all eight combinations of the three Checked
            // values, so exactly one hint is always written.
            lblActionInfo1.Text = "";

            // An indeterminate box reads as checked. For example, with Display indeterminate and
            // Preview and Print cleared, the second branch shows the hint for drawing only on
            // display.
            if (chkDisplay.Checked == false &&
                chkPreview.Checked == false &&
                chkPrint.Checked == false)
            {
                lblActionInfo1.Text = "提示：1.当前设置在显示、预览、打印时均不绘制本控件。";
            }
            else if (chkDisplay.Checked == true &&
                chkPreview.Checked == false &&
                chkPrint.Checked == false)
            {
                lblActionInfo1.Text = "提示：1.当前设置仅在显示时绘制本控件。";
            }
            else if (chkDisplay.Checked == false &&
                chkPreview.Checked == true &&
                chkPrint.Checked == false)
            {
                lblActionInfo1.Text = "提示：1.当前设置仅在预览时绘制本控件。";
            }
            else if (chkDisplay.Checked == false &&
                chkPreview.Checked == false &&
                chkPrint.Checked == true)
            {
                lblActionInfo1.Text = "提示：1.当前设置仅在打印时绘制本控件。";
            }
            else if (chkDisplay.Checked == true &&
                chkPreview.Checked == true &&
                chkPrint.Checked == false)
            {
                lblActionInfo1.Text = "提示：1.当前设置在显示、预览时绘制本控件，打印时不绘制。";
            }
            else if (chkDisplay.Checked == false &&
                chkPreview.Checked == true &&
                chkPrint.Checked == true)
            {
                lblActionInfo1.Text = "提示：1.当前设置在预览、打印时绘制本控件，显示时不绘制。";
            }
            else if (chkDisplay.Checked == true &&
                chkPreview.Checked == false &&
                chkPrint.Checked == true)
            {
                lblActionInfo1.Text = "提示：1.当前设置在显示、打印时绘制本控件，预览时不绘制。";
            }
            else if (chkDisplay.Checked == true &&
                chkPreview.Checked == true &&
                chkPrint.Checked == true)
            {
                // Reached only when all three boxes read as checked, which includes all three
                // being indeterminate right after loading.
                lblActionInfo1.Text = "提示：1.当前设置在显示、预览、打印时均绘制本控件。";
            }
        }

        #endregion

        #region 控件事件

        /// <summary>
        /// 横坐标文本框文本改变事件。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtControlPositionX_TextChanged(object sender, EventArgs e)
        {
            // This is a ValueChanged handler despite its name. It only forwards to the virtual
            // method, so a derived form can override the reaction.
            OnControlPositionXChanged();
        }

        /// <summary>
        /// 纵坐标文本框文本改变事件。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtControlPositionY_TextChanged(object sender, EventArgs e)
        {
            OnControlPositionYChanged();
        }

        /// <summary>
        /// 宽度文本框文本改变事件。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtControlSizeW_TextChanged(object sender, EventArgs e)
        {
            OnControlWidthChanged();
        }

        /// <summary>
        /// 高度文本框文本改变事件。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtControlSizeH_TextChanged(object sender, EventArgs e)
        {
            OnControlHeightChanged();
        }

        /// <summary>
        /// 名称文本框文本改变事件。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtName_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // Any text, including an empty string, is copied straight into the property. No
                // check is made here; ValidateProperty is where OK and Apply can reject it.
                this.mControlProperty.Name = this.txtName.Text;
                this.mControlProperty.NameChanged = true;
                this.mPropertyChanged = true;
                this.btnApply.Enabled = true;
            }
            catch (Exception ex)
            {
                string msg = "设置模板控件名称属性 时出现错误！" + "\r\n" + "错误信息：" + ex.Message;

                //添加日志.
                ErrorLog.LogErrorInfo(BaseAppInfo.ErrorLogFile, msg);

                //提示错误信息.
                MsgHelper.ShowErrorMsg(this, msg);
            }
        }

        /// <summary>
        /// 别名文本框文本改变事件。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtAlias_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // The alias is copied unchecked, exactly like the name.
                this.mControlProperty.Alias = this.txtAlias.Text;
                this.mControlProperty.AliasChanged = true;
                this.mPropertyChanged = true;
                this.btnApply.Enabled = true;
            }
            catch (Exception ex)
            {
                string msg = "设置模板控件别名属性 时出现错误！" + "\r\n" + "错误信息：" + ex.Message;

                //添加日志.
                ErrorLog.LogErrorInfo(BaseAppInfo.ErrorLogFile, msg);

                //提示错误信息.
                MsgHelper.ShowErrorMsg(this, msg);
            }
        }

        /// <summary>
        /// Tab键次序文本文本改变事件。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtTabIndex_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // Convert.ToInt32 rounds a fractional decimal to the nearest integer, with halves
                // going to even; for example, 2.5 gives 2.
                this.mControlProperty.TabIndex = Convert.ToInt32(this.txtTabIndex.Value);                
                this.mControlProperty.TabIndexChanged = true;
                this.mPropertyChanged = true;
                this.btnApply.Enabled = true;
            }
            catch (Exception ex)
            {
                string msg = "设置模板控件Tab键次序属性 时出现错误！" + "\r\n" + "错误信息：" + ex.Message;

                //添加日志.
                ErrorLog.LogErrorInfo(BaseAppInfo.ErrorLogFile, msg);

                //提示错误信息.
                MsgHelper.ShowErrorMsg(this, msg);
            }
        }

        /// <summary>
        /// 是否显示复选框选中状态改变事件。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected virtual void chkDisplay_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // Clicking an indeterminate box clears it, because ThreeState is not set. That
                // changes Checked from true to false, so this handler runs and stores false.
                this.mControlProperty.Display = this.chkDisplay.Checked;
                this.mControlProperty.DisplayChanged = true;
                this.mPropertyChanged = true;
                this.btnApply.Enabled = true;
                // Refreshes the hint after every change so that the label follows the three boxes.
                SetActionInfoText();
            }
            catch (Exception ex)
            {
                string msg = "设置模板控件是否显示 时出现错误！" + "\r\n" + "错误信息：" + ex.Message;

                //添加日志.
                ErrorLog.LogErrorInfo(BaseAppInfo.ErrorLogFile, msg);

                //提示错误信息.
                MsgHelper.ShowErrorMsg(this, msg);
            }
        }

        /// <summary>
        /// 是否预览复选框选中状态改变事件。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected virtual void chkPreview_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // Same store, flag and hint refresh as Display, for Preview.
                this.mControlProperty.Preview = this.chkPreview.Checked;
                this.mControlProperty.PreviewChanged = true;
                this.mPropertyChanged = true;
                this.btnApply.Enabled = true;
                SetActionInfoText();
            }
            catch (Exception ex)
            {
                string msg = "设置模板控件是否预览属性 时出现错误！" + "\r\n" + "错误信息：" + ex.Message;

                //添加日志.
                ErrorLog.LogErrorInfo(BaseAppInfo.ErrorLogFile, msg);

                //提示错误信息.
                MsgHelper.ShowErrorMsg(this, msg);
            }
        }

        /// <summary>
        /// 是否打印复选框选中状态改变事件。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected virtual void chkPrint_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // Same store, flag and hint refresh, for Print.
                this.mControlProperty.Print = this.chkPrint.Checked;
                this.mControlProperty.PrintChanged = true;
                this.mPropertyChanged = true;
                this.btnApply.Enabled = true;
                SetActionInfoText();
            }
            catch (Exception ex)
            {
                string msg = "设置模板控件是否打印属性 时出现错误！" + "\r\n" + "错误信息：" + ex.Message;

                //添加日志.
                ErrorLog.LogErrorInfo(BaseAppInfo.ErrorLogFile, msg);

                //提示错误信息.
                MsgHelper.ShowErrorMsg(this, msg);
            }
        }

        /// <summary>
        /// 是否锁定复选框选中状态改变事件。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void chkLocked_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // Stores the lock state; no hint depends on it, so SetActionInfoText is not
                // called.
                this.mControlProperty.Locked = this.chkLocked.Checked;
                this.mControlProperty.LockedChanged = true;
                this.mPropertyChanged = true;
                this.btnApply.Enabled = true;
            }
            catch (Exception ex)
            {
                string msg = "设置模板控件是否锁定属性 时出现错误！" + "\r\n" + "错误信息：" + ex.Message;

                //添加日志.
                ErrorLog.LogErrorInfo(BaseAppInfo.ErrorLogFile, msg);

                //提示错误信息.
                MsgHelper.ShowErrorMsg(this, msg);
            }
        }

        /// <summary>
        /// 确认按钮单击事件。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnOK_Click(object sender, EventArgs e)
        {
            try
            {
                string msg = "";

                // The order matters: validate, apply, then set DialogResult and close. An
                // exception from ApplyPropertyToControls lands in the catch below and leaves the
                // dialog open with no result set.
                if (!ValidateProperty(out msg))
                {
                    //提示信息.
                    MsgHelper.ShowExclamationMsg(this, msg);
                    // On a validation failure the warning is shown, and the dialog stays open with
                    // nothing applied.
                    return;
                }

                //应用属性设置到控件.
                ApplyPropertyToControls();

                //设置属性设置窗口对话框返回值为OK.
                this.DialogResult = DialogResult.OK;

                //关闭窗口.
                this.Close();
            }
            catch (Exception ex)
            {
                string msg = "应用属性设置到模板控件 时出现错误！" + "\r\n" + "错误信息：" + ex.Message;
                //添加日志.
                ErrorLog.LogErrorInfo(BaseAppInfo.ErrorLogFile, msg);

                //提示错误信息.
                MsgHelper.ShowErrorMsg(this, msg);
            }
        }       

        /// <summary>
        /// 应用按钮单击事件。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnApply_Click(object sender, EventArgs e)
        {
            try
            {
                string msg = "";

                // Same validation gate as OK; a rejected value leaves Apply enabled so the user
                // can correct it and retry.
                if (!ValidateProperty(out msg))
                {
                    //提示信息.
                    MsgHelper.ShowExclamationMsg(this, msg);
                    return;
                }

                //应用属性设置到控件.
                ApplyPropertyToControls();

                // Apply stays disabled until the next edit handler enables it; the form stays
                // open.
                this.btnApply.Enabled = false;
            }
            catch (Exception ex)
            {
                string msg = "应用属性设置到模板控件 时出现错误！" + "\r\n" + "错误信息：" + ex.Message;

                //添加日志.
                ErrorLog.LogErrorInfo(BaseAppInfo.ErrorLogFile, msg);

                //提示错误信息.
                MsgHelper.ShowErrorMsg(this, msg);
            }
        }

        #endregion        
    }
}
