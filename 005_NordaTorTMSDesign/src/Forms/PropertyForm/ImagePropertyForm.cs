/*
 * Edits the properties of the selected image controls. It extends the rectangle property form with
 * an image file name, horizontal and vertical alignment, and a "do not print image" flag.
 * ApplyPropertyObjectToForm copies an ImageControlProperty into the widgets, showing undefined
 * values as an empty selection or an indeterminate check. Only after that does it attach the
 * change handlers, so loading is not recorded as an edit. Each handler writes the new value and
 * its matching Changed flag into the shared property object, sets mPropertyChanged and enables
 * Apply. ApplyPropertyToControls then turns those pending edits into a ModifyImageProperty
 * command.
 */
using System;
using System.IO;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using System.Drawing;
using System.Collections;

using NordaTor.Utility;
using NordaTor.TMS.Common;
using NordaTor.TMS.Design.Commands;
using NordaTor.TMS.Common.Controls;
using NordaTor.TMS.Design.Commands.ImageCommands;
using NordaTor.TMS.Common.ControlPropertyManage.ControlPropertis;
using NordaTor.TMS.Common.ControlPropertyManage.PropertyOperater;


namespace NordaTor.TMS.Design.Forms.PropertyForm
{
	/// <summary>
	/// 图片控件属性窗口。
	/// </summary>
	public class ImagePropertyForm : RectanglePropertyForm
	{
		/// <summary>
		/// Holds the alignment and display-style combo boxes; InitializeComponent sets it to
		/// Visible = false, so these choices are not shown.
		/// </summary>
		internal System.Windows.Forms.GroupBox grpText;
		internal System.Windows.Forms.ComboBox cboAlignment;
		internal System.Windows.Forms.Label lblAlignment;
		internal System.Windows.Forms.ComboBox cboLineAlignment;
		internal System.Windows.Forms.Label lblLineAlignment;
		internal System.Windows.Forms.Label lblDisplayStyle;
		internal System.Windows.Forms.ComboBox cboDisplayStyle;
		private System.Windows.Forms.TextBox txtImageFileName;
		private System.Windows.Forms.Button btnImageFileName;
		internal System.Windows.Forms.Label lblImageFileName;
		/// <summary>
		/// Enabled only while chkPrint is checked; chkPrint_CheckedChanged clears and disables it
		/// otherwise.
		/// </summary>
		private System.Windows.Forms.CheckBox chkDoNotPrintImage;
		/// <summary>
		/// Its filter allows JPEG and BMP files only, with "jpg" as the default extension.
		/// </summary>
		private System.Windows.Forms.OpenFileDialog openFileDialog;
		/// <summary>
		/// Third slot for action hints, used by SetActionInfoText when the first two base-class
		/// labels already hold text.
		/// </summary>
		private System.Windows.Forms.Label lblActionInfo3;
		private System.ComponentModel.IContainer components;

		/// <summary>
		/// 图片控件属性对象。
		/// </summary>
		private ImageControlProperty mImageControlProperty;

		#region {组件设计器生成的代码}

		/// <summary> 
		/// 设计器支持所需的方法 - 不要使用代码编辑器修改
		/// 此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{
			this.grpText = new System.Windows.Forms.GroupBox();
			this.cboAlignment = new System.Windows.Forms.ComboBox();
			this.lblAlignment = new System.Windows.Forms.Label();
			this.cboLineAlignment = new System.Windows.Forms.ComboBox();
			this.lblLineAlignment = new System.Windows.Forms.Label();
			this.cboDisplayStyle = new System.Windows.Forms.ComboBox();
			this.lblDisplayStyle = new System.Windows.Forms.Label();
			this.btnImageFileName = new System.Windows.Forms.Button();
			this.txtImageFileName = new System.Windows.Forms.TextBox();
			this.lblImageFileName = new System.Windows.Forms.Label();
			this.chkDoNotPrintImage = new System.Windows.Forms.CheckBox();
			this.openFileDialog = new System.Windows.Forms.OpenFileDialog();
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
			this.SuspendLayout();
			// 
			// cmdColorSet
			// 
			this.tlpHelpButtonInfo.SetToolTip(this.cmdColorSet, "设置控件的边框颜色。");

			// 
			// lblLineColor
			// 
			this.tlpHelpButtonInfo.SetToolTip(this.lblLineColor, "控件的边框颜色。");

			// 
			// lblColorSample
			// 
			this.tlpHelpButtonInfo.SetToolTip(this.lblColorSample, "控件的边框颜色。");

			// 
			// lblLineWidthSample
			// 
			this.tlpHelpButtonInfo.SetToolTip(this.lblLineWidthSample, "边框示例。");

			// 
			// lblBackColorSample
			// 
			this.tlpHelpButtonInfo.SetToolTip(this.lblBackColorSample, "控件的背景颜色。");

			// 
			// btnBackColor
			// 
			this.tlpHelpButtonInfo.SetToolTip(this.btnBackColor, "设置控件的背景颜色。");

			// 
			// lblBackColor
			// 
			this.tlpHelpButtonInfo.SetToolTip(this.lblBackColor, "控件的背景颜色。");

			// 
			// chkTransparence
			// 
			this.tlpHelpButtonInfo.SetToolTip(this.chkTransparence, "是否背景透明。");

			// 
			// chkDisplayBorder
			// 
			this.chkDisplayBorder.Location = new System.Drawing.Point(153, 46);
			this.tlpHelpButtonInfo.SetToolTip(this.chkDisplayBorder, "是否显示边框。\r\n用于指定在显示、预览、打印时是否绘制边框。");

			// 
			// lblBorderSample
			// 
			this.tlpHelpButtonInfo.SetToolTip(this.lblBorderSample, "边框示例。");

			// 
			// numLineWidthSet
			// 
			this.tlpHelpButtonInfo.SetToolTip(this.numLineWidthSet, "控件的边框宽度。");

			// 
			// chkPreviewPrintBorder
			// 
			this.chkPreviewPrintBorder.Location = new System.Drawing.Point(236, 46);
			this.tlpHelpButtonInfo.SetToolTip(this.chkPreviewPrintBorder, "预览或打印时，是否显示控件的边框。\r\n在预览或打印时，三维边框样式将显示为单边框。");

			// 
			// lblActionInfo2
			// 
			this.lblActionInfo2.Location = new System.Drawing.Point(52, 85);

			// 
			// lblLineWidth
			// 
			this.tlpHelpButtonInfo.SetToolTip(this.lblLineWidth, "控件的边框宽度。");

			// 
			// lblControlSizeH
			// 
			this.tlpHelpButtonInfo.SetToolTip(this.lblControlSizeH, "控件的边框高度。");

			// 
			// lblControlSizeW
			// 
			this.lblControlSizeW.TabIndex = 3;
			this.tlpHelpButtonInfo.SetToolTip(this.lblControlSizeW, "控件的边框宽度。");

			// 
			// lblControlPositionX
			// 
			this.tlpHelpButtonInfo.SetToolTip(this.lblControlPositionX, "控件左上角的横坐标。");

			// 
			// lblControlPositionY
			// 
			this.lblControlPositionY.TabIndex = 6;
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
			this.chkDisplay.Location = new System.Drawing.Point(153, 21);
			this.tlpHelpButtonInfo.SetToolTip(this.chkDisplay, "是否显示控件。\r\n用于指定在屏幕上显示模板时，是否绘制本控件。");

			// 
			// chkPreview
			// 
			this.chkPreview.Location = new System.Drawing.Point(236, 21);
			this.tlpHelpButtonInfo.SetToolTip(this.chkPreview, "是否预览控件。\r\n用于指定在预览模板时，是否绘制本控件。");

			// 
			// chkPrint
			// 
			this.chkPrint.Location = new System.Drawing.Point(339, 21);
			this.tlpHelpButtonInfo.SetToolTip(this.chkPrint, "是否打印。\r\n用于指定在进行预览、打印时是否绘制本控件。");

			// 
			// lblControlPanelSizeW
			// 
			this.lblControlPanelSizeW.TabIndex = 5;

			// 
			// lblTabIndex
			// 
			this.lblTabIndex.Location = new System.Drawing.Point(16, 23);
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
			this.grpFacade.Controls.AddRange(new System.Windows.Forms.Control[] {
																					this.txtImageFileName,
																					this.lblImageFileName,
																					this.btnImageFileName});
			this.grpFacade.Location = new System.Drawing.Point(12, 173);
			this.grpFacade.Size = new System.Drawing.Size(426, 106);
			this.tlpHelpButtonInfo.SetToolTip(this.grpFacade, "设置控件的外观属性。");
			this.grpFacade.Controls.SetChildIndex(this.btnImageFileName, 0);
			this.grpFacade.Controls.SetChildIndex(this.lblImageFileName, 0);
			this.grpFacade.Controls.SetChildIndex(this.lblBorderSample, 0);
			this.grpFacade.Controls.SetChildIndex(this.lblLineWidth, 0);
			this.grpFacade.Controls.SetChildIndex(this.cmdColorSet, 0);
			this.grpFacade.Controls.SetChildIndex(this.lblLineWidthUnit, 0);
			this.grpFacade.Controls.SetChildIndex(this.lblLineColor, 0);
			this.grpFacade.Controls.SetChildIndex(this.chkTransparence, 0);
			this.grpFacade.Controls.SetChildIndex(this.lblLineWidthSample, 0);
			this.grpFacade.Controls.SetChildIndex(this.lblBackColor, 0);
			this.grpFacade.Controls.SetChildIndex(this.btnBackColor, 0);
			this.grpFacade.Controls.SetChildIndex(this.lblColorSample, 0);
			this.grpFacade.Controls.SetChildIndex(this.lblBackColorSample, 0);
			this.grpFacade.Controls.SetChildIndex(this.txtImageFileName, 0);
			this.grpFacade.Controls.SetChildIndex(this.numLineWidthSet, 0);
			// 
			// grpLayout
			// 
			this.grpLayout.Location = new System.Drawing.Point(12, 68);
			this.tlpHelpButtonInfo.SetToolTip(this.grpLayout, "设置控件的布局");

			// 
			// grpAction
			// 
			this.grpAction.Controls.AddRange(new System.Windows.Forms.Control[] {
																					this.lblActionInfo3,
																					this.chkDoNotPrintImage});
			this.grpAction.Location = new System.Drawing.Point(12, 285);
			this.grpAction.Size = new System.Drawing.Size(426, 124);
			this.tlpHelpButtonInfo.SetToolTip(this.grpAction, "设置控件的行为属性。");
			this.grpAction.Controls.SetChildIndex(this.lblActionInfo2, 0);
			this.grpAction.Controls.SetChildIndex(this.chkPreviewPrintBorder, 0);
			this.grpAction.Controls.SetChildIndex(this.chkDisplayBorder, 0);
			this.grpAction.Controls.SetChildIndex(this.lblActionInfo1, 0);
			this.grpAction.Controls.SetChildIndex(this.chkDisplay, 0);
			this.grpAction.Controls.SetChildIndex(this.chkPreview, 0);
			this.grpAction.Controls.SetChildIndex(this.chkDoNotPrintImage, 0);
			this.grpAction.Controls.SetChildIndex(this.lblTabIndex, 0);
			this.grpAction.Controls.SetChildIndex(this.txtTabIndex, 0);
			this.grpAction.Controls.SetChildIndex(this.chkPrint, 0);
			this.grpAction.Controls.SetChildIndex(this.lblActionInfo3, 0);
			// 
			// txtControlSizeH
			// 
			this.tlpHelpButtonInfo.SetToolTip(this.txtControlSizeH, "控件的边框高度。");

			// 
			// txtControlSizeW
			// 
			this.txtControlSizeW.TabIndex = 4;
			this.tlpHelpButtonInfo.SetToolTip(this.txtControlSizeW, "控件的边框宽度。");

			// 
			// txtControlPositionY
			// 
			this.txtControlPositionY.TabIndex = 7;
			this.tlpHelpButtonInfo.SetToolTip(this.txtControlPositionY, "控件左上角的纵坐标。");

			// 
			// txtControlPositionX
			// 
			this.tlpHelpButtonInfo.SetToolTip(this.txtControlPositionX, "控件左上角的横坐标。");

			// 
			// txtTabIndex
			// 
			this.txtTabIndex.Location = new System.Drawing.Point(87, 19);
			this.tlpHelpButtonInfo.SetToolTip(this.txtTabIndex, "Tab键次序。\r\n用于指定通过Tab键切换控件时的顺序。\r\n在设计器中可以通过Ctrl+Tab键切换控件，-1表示不接受Tab键。");

			// 
			// lblActionInfo1
			// 
			this.lblActionInfo1.Location = new System.Drawing.Point(16, 67);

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
			this.grpBorderBase.Controls.AddRange(new System.Windows.Forms.Control[] {
																						this.grpText});
			this.tlpHelpButtonInfo.SetToolTip(this.grpBorderBase, "设置控件的基本属性。");
			this.grpBorderBase.Controls.SetChildIndex(this.grpDesign, 0);
			this.grpBorderBase.Controls.SetChildIndex(this.grpLayout, 0);
			this.grpBorderBase.Controls.SetChildIndex(this.grpFacade, 0);
			this.grpBorderBase.Controls.SetChildIndex(this.grpText, 0);
			this.grpBorderBase.Controls.SetChildIndex(this.grpAction, 0);
			// 
			// btnCancel
			// 
			this.tlpHelpButtonInfo.SetToolTip(this.btnCancel, "取消属性更改并关闭窗口。");

			// 
			// grpText
			// 
			this.grpText.Controls.AddRange(new System.Windows.Forms.Control[] {
																				  this.cboAlignment,
																				  this.lblAlignment,
																				  this.cboLineAlignment,
																				  this.lblLineAlignment,
																				  this.cboDisplayStyle,
																				  this.lblDisplayStyle});
			this.grpText.Location = new System.Drawing.Point(116, 375);
			this.grpText.Name = "grpText";
			this.grpText.Size = new System.Drawing.Size(302, 95);
			this.grpText.TabIndex = 8;
			this.grpText.TabStop = false;
			this.grpText.Visible = false;
			// 
			// cboAlignment
			// 
			this.cboAlignment.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboAlignment.Items.AddRange(new object[] {
															  "左",
															  "中",
															  "右"});
			this.cboAlignment.Location = new System.Drawing.Point(73, 48);
			this.cboAlignment.Name = "cboAlignment";
			this.cboAlignment.Size = new System.Drawing.Size(101, 20);
			this.cboAlignment.TabIndex = 2;
			// 
			// lblAlignment
			// 
			this.lblAlignment.AutoSize = true;
			this.lblAlignment.Location = new System.Drawing.Point(6, 48);
			this.lblAlignment.Name = "lblAlignment";
			this.lblAlignment.Size = new System.Drawing.Size(65, 12);
			this.lblAlignment.TabIndex = 1;
			this.lblAlignment.Text = "水平方向：";
			// 
			// cboLineAlignment
			// 
			this.cboLineAlignment.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboLineAlignment.Items.AddRange(new object[] {
																  "上",
																  "中",
																  "下"});
			this.cboLineAlignment.Location = new System.Drawing.Point(73, 80);
			this.cboLineAlignment.Name = "cboLineAlignment";
			this.cboLineAlignment.Size = new System.Drawing.Size(101, 20);
			this.cboLineAlignment.TabIndex = 3;
			// 
			// lblLineAlignment
			// 
			this.lblLineAlignment.AutoSize = true;
			this.lblLineAlignment.Location = new System.Drawing.Point(6, 80);
			this.lblLineAlignment.Name = "lblLineAlignment";
			this.lblLineAlignment.Size = new System.Drawing.Size(65, 12);
			this.lblLineAlignment.TabIndex = 1;
			this.lblLineAlignment.Text = "垂直方向：";
			// 
			// cboDisplayStyle
			// 
			this.cboDisplayStyle.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboDisplayStyle.Items.AddRange(new object[] {
																 "指定位置",
																 "平铺",
																 "拉伸"});
			this.cboDisplayStyle.Location = new System.Drawing.Point(73, 16);
			this.cboDisplayStyle.Name = "cboDisplayStyle";
			this.cboDisplayStyle.Size = new System.Drawing.Size(101, 20);
			this.cboDisplayStyle.TabIndex = 1;
			// 
			// lblDisplayStyle
			// 
			this.lblDisplayStyle.AutoSize = true;
			this.lblDisplayStyle.Location = new System.Drawing.Point(6, 24);
			this.lblDisplayStyle.Name = "lblDisplayStyle";
			this.lblDisplayStyle.Size = new System.Drawing.Size(65, 12);
			this.lblDisplayStyle.TabIndex = 1;
			this.lblDisplayStyle.Text = "显示方式：";
			// 
			// btnImageFileName
			// 
			this.btnImageFileName.Location = new System.Drawing.Point(380, 73);
			this.btnImageFileName.Name = "btnImageFileName";
			this.btnImageFileName.Size = new System.Drawing.Size(31, 21);
			this.btnImageFileName.TabIndex = 15;
			this.btnImageFileName.Text = "...";
			this.tlpHelpButtonInfo.SetToolTip(this.btnImageFileName, "选择图片文件。");

			// 
			// txtImageFileName
			// 
			this.txtImageFileName.BackColor = System.Drawing.Color.White;
			this.txtImageFileName.Location = new System.Drawing.Point(75, 73);
			this.txtImageFileName.Name = "txtImageFileName";
			this.txtImageFileName.ReadOnly = true;
			this.txtImageFileName.Size = new System.Drawing.Size(302, 21);
			this.txtImageFileName.TabIndex = 14;
			this.txtImageFileName.TabStop = false;
			this.tlpHelpButtonInfo.SetToolTip(this.txtImageFileName, "图片文件名称。");

			// 
			// lblImageFileName
			// 
			this.lblImageFileName.AutoSize = true;
			this.lblImageFileName.Location = new System.Drawing.Point(13, 77);
			this.lblImageFileName.Name = "lblImageFileName";
			this.lblImageFileName.Size = new System.Drawing.Size(65, 12);
			this.lblImageFileName.TabIndex = 13;
			this.lblImageFileName.Text = "文件名称：";
			this.tlpHelpButtonInfo.SetToolTip(this.lblImageFileName, "图片文件名称。");

			// 
			// chkDoNotPrintImage
			// 
			this.chkDoNotPrintImage.AutoSize = true;
			this.chkDoNotPrintImage.Location = new System.Drawing.Point(339, 46);
			this.chkDoNotPrintImage.Name = "chkDoNotPrintImage";
			this.chkDoNotPrintImage.Size = new System.Drawing.Size(84, 16);
			this.chkDoNotPrintImage.TabIndex = 8;
			this.chkDoNotPrintImage.Text = "不打印图片";
			this.tlpHelpButtonInfo.SetToolTip(this.chkDoNotPrintImage, "不打印图片。\r\n用于指定在进行打印操作时是否绘制图片。\r\n该属性不影响预览操作。");
			this.chkDoNotPrintImage.UseVisualStyleBackColor = true;
			// 
			// openFileDialog
			// 
			this.openFileDialog.DefaultExt = "jpg";
			this.openFileDialog.Filter = "JPEG (*.JPG;*.JPEG)|*.JPG;*.JPEG|位图文件 (*.bmp)|*.bmp";
			this.openFileDialog.Title = "选择图片文件";
			// 
			// lblActionInfo3
			// 
			this.lblActionInfo3.ForeColor = System.Drawing.SystemColors.ActiveCaption;
			this.lblActionInfo3.Location = new System.Drawing.Point(52, 103);
			this.lblActionInfo3.Name = "lblActionInfo3";
			this.lblActionInfo3.Size = new System.Drawing.Size(359, 12);
			this.lblActionInfo3.TabIndex = 106;
			// 
			// ImagePropertyForm
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
			this.ClientSize = new System.Drawing.Size(474, 495);
			this.Name = "ImagePropertyForm";
			this.Text = "设置图片控件属性";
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
			this.grpText.PerformLayout();
			this.ResumeLayout(false);

		}
		#endregion


		#region  类名常量
        /// <summary>
        /// 类名。
        /// </summary>
		public override string ClassName
		{
			get
			{
				// Returns the fully qualified type name as a literal, so it must be edited by hand
				// if the class is renamed or moved.
				return "NordaTor.TMS.Design.Forms.PropertyForm.ImagePropertyForm";
			}
		}
		#endregion


		#region Public
		/// <summary>
		/// 构造函数。
		/// </summary>
		public ImagePropertyForm()
		{
			// Only builds the layout; the custom event handlers are attached later, at the end of
			// ApplyPropertyObjectToForm.
			InitializeComponent();
		}
		#endregion


		#region Protected
		/// <summary> 
		/// 释放资源 
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// Managed components are released only on an explicit Dispose, not from a finalizer.
			if (disposing)
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		/// <summary>
        /// 将指定的控件属性对象的属性值应用到窗口中。
        /// </summary>
        /// <param name="controlProperty">一个控件属性对象。</param>
		protected override void ApplyPropertyObjectToForm(ControlProperty controlProperty)
		{
			// Stored before the base call so every later step and handler works on this object;
			// the cast throws if a different property type is passed.
			this.mImageControlProperty = (ImageControlProperty)controlProperty;
			base.ApplyPropertyObjectToForm(controlProperty);

			// An undefined value is shown as Indeterminate, and WinForms reports Indeterminate as
			// Checked == true, so SetActionInfoText below still shows the no-print hint.
			if(this.mImageControlProperty.DoNotPrintImageDefined)
			{
				this.chkDoNotPrintImage.Checked = this.mImageControlProperty.DoNotPrintImage;
			}
			else
			{
				this.chkDoNotPrintImage.Checked = true;
				this.chkDoNotPrintImage.CheckState = CheckState.Indeterminate;
			}
			
			if(this.mImageControlProperty.AlignmentDefined)
			{
				this.DisplayAlignment(this.mImageControlProperty.Alignment);
			}
			else
			{
				// An index of -1 clears the selection; no handler is attached yet, so nothing is
				// marked as changed.
				this.cboAlignment.SelectedIndex = -1;			
			}

			if(this.mImageControlProperty.LineAlignmentDefined)
			{
				this.DisplayLineAlignment(this.mImageControlProperty.LineAlignment);				
			}
			else
			{
				this.cboLineAlignment.SelectedIndex = -1;
			}


			if(this.mImageControlProperty.ImageFileNameDefined)
			{
				this.txtImageFileName.Text = this.mImageControlProperty.ImageFileName;
				// A stored name whose file is missing on disk is shown in red; the browse and
				// clear handlers reset it to black.
				if (!File.Exists(this.txtImageFileName.Text))
				{
					this.txtImageFileName.ForeColor = Color.Red;
				}
			}
			else
			{
				this.txtImageFileName.Text = "";
			}
			
			// Invoked directly to sync chkDoNotPrintImage with chkPrint, and it may uncheck the
			// box before its handler exists, so that change is not recorded.
			this.chkPrint_CheckedChanged(null,null);
			this.SetActionInfoText();

			// Attached only now, after the programmatic assignments above, so loading the form
			// does not set any Changed flag or enable Apply.
			this.cboAlignment.SelectedIndexChanged += new System.EventHandler(this.cboAlignment_SelectedIndexChanged);
			this.cboLineAlignment.SelectedIndexChanged += new System.EventHandler(this.cboLineAlignment_SelectedIndexChanged);
			this.cboDisplayStyle.SelectedIndexChanged += new System.EventHandler(this.cboDisplayStyle_SelectedIndexChanged);
			this.btnImageFileName.Click += new System.EventHandler(this.btnImageFileName_Click);
			this.txtImageFileName.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtImageFileName_KeyDown);
			this.chkDoNotPrintImage.CheckedChanged += new System.EventHandler(this.chkDoNotPrintImage_CheckedChanged);
			this.chkPrint.CheckedChanged += new System.EventHandler(this.chkPrint_CheckedChanged);
		}
		

		/// <summary>
        /// 校验当前属性。
        /// </summary>
        /// <param name="msg">校验失败的提示信息。</param>
        /// <remarks>校验成功返回true，否则返回false。</remarks>
		protected override bool ValidateProperty(out string msg)
		{
			// Validation is delegated to ImagePropertyOperater, which also receives the control
			// panel, and its message is returned unchanged.
			return new ImagePropertyOperater().ValidateControlProperty(
				this.mImageControlProperty,this.ControlPanel,out msg);
		}


		/// <summary>
        /// 将修改的属性应用到选定的控件中。
        /// </summary>
		protected override void ApplyPropertyToControls()
		{
            // Does nothing unless a handler recorded an edit since the last apply.
            if (this.mPropertyChanged)
            {
                Hashtable controlSelected = new Hashtable();

                // The selection is keyed by its index as a string ("0", "1", …) for the command to
                // consume.
                for (int i = 0; i < this.ControlsList.SelectionCount; i++)
                {
                    controlSelected.Add(i.ToString(), this.ControlsList.GetSelectedObject(i));
                }

                BaseCommand command = new ModifyImageProperty(this.ControlPanel, controlSelected, mImageControlProperty);
                // Executed first and pushed to CommandManager only afterwards, so a call that
                // throws is never pushed.
                command.Execute();
                CommandManager.PushCommand(command);

                // Reset so that pressing Apply again without new edits does not issue a second
                // command.
                this.mPropertyChanged = false;
                this.ControlPanel.SetDirty();
                this.ControlPanel.Refresh();
            }
		}



		/// <summary>
		/// 设置操作信息的显示文本。
		/// </summary>
		protected override void SetActionInfoText()
		{
			base.SetActionInfoText ();

			// The hint goes into the first empty info label and is numbered by that slot. With
			// label 1 empty it reads "1.…"; with label 1 filled and label 2 empty it reads "2.…";
			// otherwise it reads "3.…".
			string msg="";
			if(this.chkDoNotPrintImage.Checked==true)
			{
				msg = "控件的图片部分在打印时不绘制。" ;
			}
			// Cleared on every call so a hint from an earlier state does not stay when the box is
			// unchecked.
			this.lblActionInfo3.Text = "";

			if(string.IsNullOrEmpty(msg))
			{
				return;
			}
			if(string.IsNullOrEmpty(this.lblActionInfo1.Text))
			{
				this.lblActionInfo1.Text = "1." + msg;
			}
			else if(string.IsNullOrEmpty(this.lblActionInfo2.Text))
			{
				this.lblActionInfo2.Text = "2." + msg;
			}
			else
			{
				this.lblActionInfo3.Text = "3." + msg;
			}
		}

		#endregion


		#region 事件处理函数	
		/// <summary>
		/// 时间触发：水平对齐方式发生变化。
		/// </summary>
		private void cboAlignment_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			try 
			{
				// Rows 0–2 map to Near, Center and Far, matching the list items. For index -1 no
				// case matches, so Alignment is kept but AlignmentChanged is still set.
				switch (this.cboAlignment.SelectedIndex) 
				{					
					case 0:
						this.mImageControlProperty.Alignment = StringAlignment.Near;
						break;

					case 1:
						this.mImageControlProperty.Alignment = StringAlignment.Center;
						break;

					case 2:
						this.mImageControlProperty.Alignment = StringAlignment.Far;
						break;
				}

				this.mImageControlProperty.AlignmentChanged = true;
				this.mPropertyChanged = true;
				this.btnApply.Enabled = true;
			}
			catch(System.Exception error)
			{
				string msg = "设置图片的水平对亲齐方式属性 时出现错误！\r\n错误信息：" + error.Message;
				ErrorLog.LogErrorInfo(BaseAppInfo.ErrorLogFile,msg);
				MsgHelper.ShowErrorMsg(this,msg);
			}
		}

		/// <summary>
		/// 时间触发：垂直对齐方式发生变化。
		/// </summary>
		private void cboLineAlignment_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			try
			{
				// Rows 0–2 map to Near, Center and Far, matching the top, middle and bottom items;
				// index -1 leaves LineAlignment as it was.
				switch (this.cboLineAlignment.SelectedIndex) 
				{					
					case 0:
						this.mImageControlProperty.LineAlignment = StringAlignment.Near;
						break;

					case 1:
						this.mImageControlProperty.LineAlignment = StringAlignment.Center;
						break;

					case 2:
						this.mImageControlProperty.LineAlignment = StringAlignment.Far;
						break;
				}

                this.mImageControlProperty.LineAlignmentChanged = true;
				this.mPropertyChanged = true;
				this.btnApply.Enabled = true;
			}
			catch(System.Exception error)
			{
				string msg = "设置图片的垂直对齐方式属性 时出现错误！\r\n错误信息：" + error.Message;
				ErrorLog.LogErrorInfo(BaseAppInfo.ErrorLogFile,msg);
				MsgHelper.ShowErrorMsg(this,msg);
			}		
		}


		/// <summary>
		/// 时间触发：显示方式发生变化。
		/// </summary>
		private void cboDisplayStyle_SelectedIndexChanged(object sender, System.EventArgs e)
		{
		}


		/// <summary>
		/// 选择图片文件。
		/// </summary>
		private void btnImageFileName_Click(object sender, System.EventArgs e)
		{
			try
			{
				// Opens in the directory last used and clears the name so the previous choice is
				// not preselected.
				this.openFileDialog.InitialDirectory = DesignAppInfo.CurrentPath;
				this.openFileDialog.FileName = "";

				// Only Cancel aborts; any other result is treated as a chosen file.
				if (this.openFileDialog.ShowDialog(this) == DialogResult.Cancel)
				{
					return;
				}

				// Remembers the chosen folder for the next file dialog.
				DesignAppInfo.CurrentPath = Path.GetDirectoryName(this.openFileDialog.FileName);
				this.mImageControlProperty.ImageFileName = this.openFileDialog.FileName;
				this.mImageControlProperty.ImageFileNameChanged = true;
				this.txtImageFileName.Text = this.openFileDialog.FileName;
				this.mPropertyChanged = true;
				this.btnApply.Enabled = true;
				// Resets the red missing-file colour set during loading.
				this.txtImageFileName.ForeColor = Color.Black;
			}
			catch(System.Exception error)
			{
				string msg = "选择图片文件 时出现错误！\r\n错误信息：" + error.Message;
				ErrorLog.LogErrorInfo(BaseAppInfo.ErrorLogFile,msg);
				MsgHelper.ShowErrorMsg(this,msg);
			}
		}


		/// <summary>
		/// 设置 不打印图片 。
		/// </summary>
		private void chkDoNotPrintImage_CheckedChanged(object sender, System.EventArgs e)
		{
			try
			{
				// Copies the current check state together with its Changed flag, then refreshes
				// the hint text.
				this.mImageControlProperty.DoNotPrintImage = this.chkDoNotPrintImage.Checked;
				this.mImageControlProperty.DoNotPrintImageChanged = true;
				this.mPropertyChanged = true;
				this.btnApply.Enabled = true;

				this.SetActionInfoText();
			}
			catch(System.Exception error)
			{
				string msg = "设置 不打印图片 时出现错误！\r\n错误信息：" + error.Message;
				ErrorLog.LogErrorInfo(BaseAppInfo.ErrorLogFile,msg);
				MsgHelper.ShowErrorMsg(this,msg);
			}
		}



		/// <summary>
		/// 在图片文件名上按删除键或退格键时清除图片文件名。
		/// </summary>
		private void txtImageFileName_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			// The text box is read-only, so Delete or Backspace is the only way to clear the file
			// name. Focus then moves to the browse button.
			if (e.KeyCode == Keys.Delete || e.KeyCode == Keys.Back)
			{
				this.mImageControlProperty.ImageFileName = "";
				this.mImageControlProperty.ImageFileNameChanged = true;
				this.txtImageFileName.Text = "";
				this.mPropertyChanged = true;
				this.btnApply.Enabled = true;
				this.txtImageFileName.ForeColor = Color.Black;
				this.btnImageFileName.Select();
			}
		}


		/// <summary>
		/// 允许/禁止打印本控件时的处理。
		/// </summary>
		protected override void chkPrint_CheckedChanged(object sender, System.EventArgs e)
		{
			// After loading, unchecking chkPrint also unchecks chkDoNotPrintImage. If the box was
			// checked, its handler fires and records DoNotPrintImage = false as an edit.
			base.chkPrint_CheckedChanged (sender, e);

			if(this.chkPrint.Checked == true)
			{
				this.chkDoNotPrintImage.Enabled = true;
			}
			else
			{
				this.chkDoNotPrintImage.Enabled = false;
				this.chkDoNotPrintImage.Checked = false;
			}	

			// Rebuilds the hints, since both the base print state and the image flag may have
			// changed.
			this.SetActionInfoText();
		}
		#endregion

		#region private
		/// <summary>
		/// 显示水平对齐方式。
		/// </summary>
		/// <param name="sa">水平对齐方式。</param>
		private void DisplayAlignment(StringAlignment sa)
		{
			// Inverse of the mapping in cboAlignment_SelectedIndexChanged: Near → row 0, Center →
			// row 1, Far → row 2.
			switch (sa) 
			{					
				case StringAlignment.Near:
					this.cboAlignment.SelectedIndex = 0;
					break;

				case StringAlignment.Center:
					this.cboAlignment.SelectedIndex = 1;
					break;

				case StringAlignment.Far:
					this.cboAlignment.SelectedIndex = 2;
					break;
			}

		}


		/// <summary>
		/// 显示垂直对齐方式。
		/// </summary>
		/// <param name="sa">垂直对齐方式。</param>
		private void DisplayLineAlignment(StringAlignment sa)
		{
			// Inverse of the mapping in cboLineAlignment_SelectedIndexChanged, using the same row
			// order.
			switch (sa) 
			{					
				case StringAlignment.Near:
					this.cboLineAlignment.SelectedIndex = 0;
					break;

				case StringAlignment.Center:
					this.cboLineAlignment.SelectedIndex = 1;
					break;

				case StringAlignment.Far:
					this.cboLineAlignment.SelectedIndex = 2;
					break;
			}
		}


		/// <summary>
		/// 设置显示方式。
		/// </summary>
		/// <param name="displayStyle">显示方式。</param>
		private void SetDisplayStyle(ImageControl.ImageDisplayStyle displayStyle)
		{
			// Maps the three ImageControl.ImageDisplayStyle values to combo rows 0, 1 and 2, in
			// the order of cboDisplayStyle's items.
			switch (displayStyle) 
			{					
				case ImageControl.ImageDisplayStyle.Special:
					this.cboDisplayStyle.SelectedIndex = 0;
					break;

				case ImageControl.ImageDisplayStyle.Standard:
					this.cboDisplayStyle.SelectedIndex = 1;
					break;

				case ImageControl.ImageDisplayStyle.Stretch:
					this.cboDisplayStyle.SelectedIndex = 2;
					break;
			}
		}
		#endregion

	}
}
