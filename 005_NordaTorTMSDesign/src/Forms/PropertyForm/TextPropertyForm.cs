/*
 * Edits the text-specific properties of the controls selected in the template designer, adding
 * read-only, word-disperse, auto-font-size and indent settings to those inherited from the label
 * property form. ApplyPropertyObjectToForm loads a TextControlProperty into the controls, replays
 * the exclusion logic and then attaches the change handlers. Each handler writes its value into
 * that same property object, sets the matching Changed flag and mPropertyChanged, and enables
 * Apply. ApplyPropertyToControls then turns the edited object into a ModifyTextProperty command.
 * Auto wrap, word disperse and auto font size exclude each other: checking one clears and disables
 * the other two.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using NordaTor.Utility;
using NordaTor.TMS.Common;
using NordaTor.TMS.Common.ControlPropertyManage.ControlPropertis;
using NordaTor.TMS.Common.ControlPropertyManage.PropertyOperater;
using NordaTor.TMS.Design.Commands.TextCommands;
using NordaTor.TMS.Design.Commands;
using NordaTor.TMS.Common.DesignArea;

namespace NordaTor.TMS.Design.Forms.PropertyForm
{
	/// <summary>
	/// 文本控件属性窗体
	/// </summary>
	public class TextPropertyForm : LabelPropertyForm
	{		
		#region 窗 体 设 计 器 生 成 代 码
			
		/// <summary>
		/// Controls this form adds to the inherited layout; InitializeComponent places chkReadOnly
		/// in grpData and the other four in grpFormat.
		/// </summary>
		public CheckBox chkReadOnly;
		public CheckBox chkWordDisperse;
		public Label hlblIndentSpace;
		public NumericUpDown numIndentSpace;
		public CheckBox chkAutoFontSize;		

		private System.ComponentModel.IContainer components;
		// 注意: 以下过程是 Windows 窗体设计器所必需的
		// 可以使用 Windows 窗体设计器修改此过程
		// 不要使用代码编辑器修改它。
		private void InitializeComponent()
		{
            this.chkReadOnly = new System.Windows.Forms.CheckBox();
            this.chkWordDisperse = new System.Windows.Forms.CheckBox();
            this.chkAutoFontSize = new System.Windows.Forms.CheckBox();
            this.hlblIndentSpace = new System.Windows.Forms.Label();
            this.numIndentSpace = new System.Windows.Forms.NumericUpDown();
            this.grpText.SuspendLayout();
            this.tpbTextProperty.SuspendLayout();
            this.grpData.SuspendLayout();
            this.grpFormat.SuspendLayout();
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
            ((System.ComponentModel.ISupportInitialize)(this.numIndentSpace)).BeginInit();
            this.SuspendLayout();
            // 
            // tlpHelpButtonInfo
            // 
            this.tlpHelpButtonInfo.SetToolTip(this.grpText, "设置文本控件属性。");
            this.tlpHelpButtonInfo.SetToolTip(this.txtContent, "文本内容。");
            this.tlpHelpButtonInfo.SetToolTip(this.lblTextContent, "文本内容。");
            this.tlpHelpButtonInfo.SetToolTip(this.lblFont, "文本字体。");
            this.tlpHelpButtonInfo.SetToolTip(this.txtFont, "文本字体。");
            this.tlpHelpButtonInfo.SetToolTip(this.btnFont, "设置文本字体。");
            this.tlpHelpButtonInfo.SetToolTip(this.cboAlignment, "选择文本的水平对齐方式。");
            this.tlpHelpButtonInfo.SetToolTip(this.lblAlignment, "文本的水平对齐方式。");
            this.tlpHelpButtonInfo.SetToolTip(this.cboLineAlignment, "选择文本的垂直对齐方式。");
            this.cboLineAlignment.TabIndex = 5;
            this.tlpHelpButtonInfo.SetToolTip(this.lblLineAlignment, "文本的垂直对齐方式。");
            this.lblLineAlignment.TabIndex = 4;
            this.tlpHelpButtonInfo.SetToolTip(this.chkRightToLeft, "设置文本是否从右到左显示。");
            this.tlpHelpButtonInfo.SetToolTip(this.chkVertical, "设置文本是否垂直显示。");
            this.chkVertical.TabIndex = 6;
            this.tlpHelpButtonInfo.SetToolTip(this.chkAutoWrap, "设置文本是否自动换行。");
            this.chkAutoWrap.Location = new System.Drawing.Point(295, 20);
            this.chkAutoWrap.TabIndex = 3;
            this.tlpHelpButtonInfo.SetToolTip(this.lblTextColorSample, "文本颜色。");
            this.tlpHelpButtonInfo.SetToolTip(this.btnTextColor, "设置文本颜色。");
            this.tlpHelpButtonInfo.SetToolTip(this.lblTextColor, "文本颜色。");
            this.tpbTextProperty.Text = "文本";
            this.tlpHelpButtonInfo.SetToolTip(this.tpbTextProperty, "设置文本控件属性。");
            this.tpbTextProperty.ToolTipText = "设置文本控件属性。";
            this.tlpHelpButtonInfo.SetToolTip(this.chkMustInputDataBeforePrint, "打印前不能为空。\r\n该属性用于指定在打印前，是否必须输入数据。");
            this.chkMustInputDataBeforePrint.Visible = true;
            this.tlpHelpButtonInfo.SetToolTip(this.cboBorderStyle, "选择边框样式。");
            this.tlpHelpButtonInfo.SetToolTip(this.lblBorderStyle, "边框样式。");
            this.tlpHelpButtonInfo.SetToolTip(this.txtFormula, "公式定义。");
            this.tlpHelpButtonInfo.SetToolTip(this.lblFormula, "公式定义。");
            // 
            // grpData
            // 
            this.grpData.Controls.Add(this.chkReadOnly);
            this.grpData.Size = new System.Drawing.Size(427, 189);
            this.tlpHelpButtonInfo.SetToolTip(this.grpData, "设置文本控件的数据属性。");
            this.grpData.Controls.SetChildIndex(this.btnEditFormula, 0);
            this.grpData.Controls.SetChildIndex(this.chkReadOnly, 0);
            this.grpData.Controls.SetChildIndex(this.lblTextContent, 0);
            this.grpData.Controls.SetChildIndex(this.lblFormula, 0);
            this.grpData.Controls.SetChildIndex(this.txtFormula, 0);
            this.grpData.Controls.SetChildIndex(this.txtContent, 0);
            // 
            // grpFormat
            // 
            this.grpFormat.Controls.Add(this.chkAutoFontSize);
            this.grpFormat.Controls.Add(this.chkWordDisperse);
            this.grpFormat.Controls.Add(this.numIndentSpace);
            this.grpFormat.Controls.Add(this.hlblIndentSpace);
            this.grpFormat.Location = new System.Drawing.Point(12, 208);
            this.grpFormat.Size = new System.Drawing.Size(427, 104);
            this.tlpHelpButtonInfo.SetToolTip(this.grpFormat, "设置文本控件格式属性。");
            this.grpFormat.Controls.SetChildIndex(this.hlblIndentSpace, 0);
            this.grpFormat.Controls.SetChildIndex(this.numIndentSpace, 0);
            this.grpFormat.Controls.SetChildIndex(this.chkWordDisperse, 0);
            this.grpFormat.Controls.SetChildIndex(this.chkAutoFontSize, 0);
            this.grpFormat.Controls.SetChildIndex(this.chkAutoWrap, 0);
            this.grpFormat.Controls.SetChildIndex(this.chkVertical, 0);
            this.grpFormat.Controls.SetChildIndex(this.chkRightToLeft, 0);
            this.grpFormat.Controls.SetChildIndex(this.lblLineAlignment, 0);
            this.grpFormat.Controls.SetChildIndex(this.lblAlignment, 0);
            this.grpFormat.Controls.SetChildIndex(this.cboLineAlignment, 0);
            this.grpFormat.Controls.SetChildIndex(this.cboAlignment, 0);
            this.tlpHelpButtonInfo.SetToolTip(this.btnEditFormula, "编辑公式");
            this.tlpHelpButtonInfo.SetToolTip(this.chkPreviewPrintData, "预览或打印时，是否显示控件的文本内容。");
            this.tlpHelpButtonInfo.SetToolTip(this.cmdColorSet, "设置控件的边框颜色。");
            this.tlpHelpButtonInfo.SetToolTip(this.lblLineColor, "控件的边框颜色。");
            this.tlpHelpButtonInfo.SetToolTip(this.lblColorSample, "控件的边框颜色。");
            this.tlpHelpButtonInfo.SetToolTip(this.lblLineWidthSample, "边框示例。");
            this.tlpHelpButtonInfo.SetToolTip(this.lblBackColorSample, "控件的背景颜色。");
            this.tlpHelpButtonInfo.SetToolTip(this.btnBackColor, "设置控件的背景颜色。");
            this.tlpHelpButtonInfo.SetToolTip(this.lblBackColor, "控件的背景颜色。");
            this.tlpHelpButtonInfo.SetToolTip(this.chkTransparence, "是否背景透明。");
            this.tlpHelpButtonInfo.SetToolTip(this.chkDisplayBorder, "是否显示边框。\r\n用于指定在显示、预览、打印时是否绘制边框。");
            this.tlpHelpButtonInfo.SetToolTip(this.lblBorderSample, "边框示例。");
            this.tlpHelpButtonInfo.SetToolTip(this.numLineWidthSet, "控件的边框宽度。");
            this.tlpHelpButtonInfo.SetToolTip(this.chkPreviewPrintBorder, "预览或打印时，是否显示控件的边框。\r\n在预览或打印时，三维边框样式将显示为单边框。");
            this.tlpHelpButtonInfo.SetToolTip(this.lblLineWidth, "控件的边框宽度。");
            this.tlpHelpButtonInfo.SetToolTip(this.lblControlSizeH, "控件的边框高度。");
            this.tlpHelpButtonInfo.SetToolTip(this.lblControlSizeW, "控件的边框宽度。");
            this.tlpHelpButtonInfo.SetToolTip(this.lblControlPositionX, "控件左上角的横坐标。");
            this.tlpHelpButtonInfo.SetToolTip(this.lblControlPositionY, "控件左上角的纵坐标。");
            this.tlpHelpButtonInfo.SetToolTip(this.chkLocked, "是否锁定。\r\n如果锁定，则不能使用鼠标调整控件的大小和位置。");
            this.tlpHelpButtonInfo.SetToolTip(this.txtName, "控件的名称。\r\n名称忽略大小写。两个控件的名称不能相同。");
            this.tlpHelpButtonInfo.SetToolTip(this.lblName, "控件的名称。\r\n名称忽略大小写。两个控件的名称不能相同。");
            this.tlpHelpButtonInfo.SetToolTip(this.chkDisplay, "是否显示控件。\r\n用于指定在屏幕上显示模板时，是否绘制本控件。");
            this.tlpHelpButtonInfo.SetToolTip(this.chkPreview, "是否预览控件。\r\n用于指定在预览模板时，是否绘制本控件。");
            this.tlpHelpButtonInfo.SetToolTip(this.chkPrint, "是否打印。\r\n用于指定在进行预览、打印时是否绘制本控件。");
            this.tlpHelpButtonInfo.SetToolTip(this.lblTabIndex, "Tab键次序。\r\n用于指定通过Tab键切换控件时的顺序。\r\n在设计器中可以通过Ctrl+Tab键切换控件，-1表示不接受Tab键。");
            this.tlpHelpButtonInfo.SetToolTip(this.lblAlias, "控件的别名。\r\n用于在提示信息中标识本控件。");
            this.tlpHelpButtonInfo.SetToolTip(this.txtAlias, "控件的别名。\r\n用于在提示信息中标识本控件。");
            this.tlpHelpButtonInfo.SetToolTip(this.grpFacade, "设置控件的外观属性。");
            this.tlpHelpButtonInfo.SetToolTip(this.grpLayout, "设置控件的布局");
            this.tlpHelpButtonInfo.SetToolTip(this.grpAction, "设置控件的行为属性。");
            this.tlpHelpButtonInfo.SetToolTip(this.txtControlSizeH, "控件的边框高度。");
            this.tlpHelpButtonInfo.SetToolTip(this.txtControlSizeW, "控件的边框宽度。");
            this.tlpHelpButtonInfo.SetToolTip(this.txtControlPositionY, "控件左上角的纵坐标。");
            this.tlpHelpButtonInfo.SetToolTip(this.txtControlPositionX, "控件左上角的横坐标。");
            this.tlpHelpButtonInfo.SetToolTip(this.txtTabIndex, "Tab键次序。\r\n用于指定通过Tab键切换控件时的顺序。\r\n在设计器中可以通过Ctrl+Tab键切换控件，-1表示不接受Tab键。");
            this.tlpHelpButtonInfo.SetToolTip(this.grpDesign, "设置控件的设计属性。");
            this.tlpHelpButtonInfo.SetToolTip(this.tabControl, "设置控件的属性。");
            this.tlpHelpButtonInfo.SetToolTip(this.tpgNormal, "设置控件的基本属性。");
            this.tlpHelpButtonInfo.SetToolTip(this.btnOK, "应用属性更改并关闭窗口。");
            this.tlpHelpButtonInfo.SetToolTip(this.btnApply, "应用属性更改但不关闭窗口。");
            this.tlpHelpButtonInfo.SetToolTip(this.grpBorderBase, "设置控件的基本属性。");
            this.tlpHelpButtonInfo.SetToolTip(this.btnCancel, "取消属性更改并关闭窗口。");
            // 
            // chkReadOnly
            // 
            this.chkReadOnly.AutoSize = true;
            this.chkReadOnly.Location = new System.Drawing.Point(51, 161);
            this.chkReadOnly.Name = "chkReadOnly";
            this.chkReadOnly.Size = new System.Drawing.Size(48, 16);
            this.chkReadOnly.TabIndex = 4;
            this.chkReadOnly.Text = "只读";
            this.tlpHelpButtonInfo.SetToolTip(this.chkReadOnly, "是否只读。\r\n如果只读，则不能在控件中输入数据。");
            // 
            // chkWordDisperse
            // 
            this.chkWordDisperse.AutoSize = true;
            this.chkWordDisperse.Location = new System.Drawing.Point(181, 76);
            this.chkWordDisperse.Name = "chkWordDisperse";
            this.chkWordDisperse.Size = new System.Drawing.Size(96, 16);
            this.chkWordDisperse.TabIndex = 10;
            this.chkWordDisperse.Text = "文字分散对齐";
            this.tlpHelpButtonInfo.SetToolTip(this.chkWordDisperse, "设置文字是否分散对齐。");
            // 
            // chkAutoFontSize
            // 
            this.chkAutoFontSize.AutoSize = true;
            this.chkAutoFontSize.Location = new System.Drawing.Point(295, 48);
            this.chkAutoFontSize.Name = "chkAutoFontSize";
            this.chkAutoFontSize.Size = new System.Drawing.Size(96, 16);
            this.chkAutoFontSize.TabIndex = 7;
            this.chkAutoFontSize.Text = "自动调整字体";
            this.tlpHelpButtonInfo.SetToolTip(this.chkAutoFontSize, "设置是否自动调整字体。");
            // 
            // hlblIndentSpace
            // 
            this.hlblIndentSpace.AutoSize = true;
            this.hlblIndentSpace.Location = new System.Drawing.Point(19, 78);
            this.hlblIndentSpace.Name = "hlblIndentSpace";
            this.hlblIndentSpace.Size = new System.Drawing.Size(77, 12);
            this.hlblIndentSpace.TabIndex = 8;
            this.hlblIndentSpace.Text = "缩进空格数：";
            this.tlpHelpButtonInfo.SetToolTip(this.hlblIndentSpace, "在文本前增加指定数量的缩进空格。");
            // 
            // numIndentSpace
            // 
            this.numIndentSpace.Location = new System.Drawing.Point(93, 74);
            this.numIndentSpace.Maximum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this.numIndentSpace.Name = "numIndentSpace";
            this.numIndentSpace.Size = new System.Drawing.Size(70, 21);
            this.numIndentSpace.TabIndex = 9;
            this.tlpHelpButtonInfo.SetToolTip(this.numIndentSpace, "在文本前增加指定数量的缩进空格。");
            // 
            // TextPropertyForm
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
            this.ClientSize = new System.Drawing.Size(474, 495);
            this.Name = "TextPropertyForm";
            this.Text = "设置文本控件属性";
            this.tlpHelpButtonInfo.SetToolTip(this, "设置控件的属性。");
            this.grpText.ResumeLayout(false);
            this.tpbTextProperty.ResumeLayout(false);
            this.grpData.ResumeLayout(false);
            this.grpData.PerformLayout();
            this.grpFormat.ResumeLayout(false);
            this.grpFormat.PerformLayout();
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
            ((System.ComponentModel.ISupportInitialize)(this.numIndentSpace)).EndInit();
            this.ResumeLayout(false);

		}
		#endregion						

		#region 成 员

		/// <summary>
		/// Property object being edited, shared by every handler, validation and the modify
		/// command; it stays null until ApplyPropertyObjectToForm runs, so the handlers depend on
		/// that call coming first.
		/// </summary>
		private TextControlProperty mTextControlProperty = null;

		#endregion
		
		#region 属 性

		/// <summary>
		/// 获取控件的类名。
		/// </summary>
		public override string ClassName		
		{
			// Fixed string rather than a name read from the type, so it must be kept in step if
			// the class is renamed or moved.
			get{return "NordaTor.TMS.Design.Forms.PropertyForm.TextPropertyForm";}
		}
		#endregion

		/// <summary>
		/// 构造函数
		/// </summary>
		public TextPropertyForm() :base()
		{
			//
			// Windows 窗体设计器支持所必需的
			//
			this.InitializeComponent();
		}

		protected override void Dispose( bool disposing )
		{
			if( disposing )
				if(components != null)
					components.Dispose();
			base.Dispose( disposing );
		}

		/// <summary>
		/// 将属性值应用到窗体上的各个控件。
		/// </summary>
		/// <param name="controlProperty">属性值。</param>
		protected override void ApplyPropertyObjectToForm(ControlProperty controlProperty)
		{
			// The cast throws InvalidCastException if the base form passes any other
			// ControlProperty type.
			mTextControlProperty = (TextControlProperty)controlProperty;
			base.ApplyPropertyObjectToForm(controlProperty);
			if (mTextControlProperty.ReadOnlyDefined)
			{
				chkReadOnly.Checked = mTextControlProperty.ReadOnly;
			}
			else
			{
				// An undefined value is shown as indeterminate; Checked still reads true in that
				// state, which is why the checks below compare CheckState rather than Checked.
				chkReadOnly.Checked = true;
				chkReadOnly.CheckState = CheckState.Indeterminate;
			}
			if (mTextControlProperty.WordDisperseDefined)
			{
				chkWordDisperse.Checked = mTextControlProperty.WordDisperse;
			}
			else
			{
				chkWordDisperse.Checked = true;
				chkWordDisperse.CheckState = CheckState.Indeterminate;
			}
			if (mTextControlProperty.AutoFontSizeDefined)
			{
				chkAutoFontSize.Checked = mTextControlProperty.AutoFontSize;
			}
			else
			{
				chkAutoFontSize.Checked = true;
				chkAutoFontSize.CheckState = CheckState.Indeterminate;
			}
			if (mTextControlProperty.IndentDefined)
			{
				numIndentSpace.Text = mTextControlProperty.Indent.ToString();
			}
			else
			{
				// An undefined indent is displayed as 0.
				numIndentSpace.Text = "0";
			}

			// Replays the handlers so the loaded values already respect the mutual exclusion;
			// indeterminate boxes are skipped, while a checked word-disperse or auto-font-size box
			// also marks the property changed and enables Apply.
			if (chkAutoWrap.Checked)
			{
				chkAutoWrap_CheckedChanged(null,null);
			}
			if (chkWordDisperse.CheckState == CheckState.Checked)
			{
				chkWordDisperse_CheckedChanged(null,null);
			}
			if (chkAutoFontSize.CheckState == CheckState.Checked)
			{
				chkAutoFontSize_CheckedChanged(null,null);
			}
			SetActionInfoText();
			// Handlers are attached only after the values above are set, so loading itself does
			// not record those assignments as edits.
			chkReadOnly.CheckedChanged += new EventHandler(chkReadOnly_CheckedChanged);
			chkAutoFontSize.CheckedChanged += new EventHandler(chkAutoFontSize_CheckedChanged);
			chkWordDisperse.CheckedChanged += new EventHandler(chkWordDisperse_CheckedChanged);
			numIndentSpace.TextChanged += new EventHandler(txtIndentSpace_TextChanged);
			chkAutoWrap.CheckedChanged += new EventHandler(chkAutoWrap_CheckedChanged);
            // Indent changes arrive through both TextChanged and ValueChanged; the handler reads
            // Value either way, so both events store the same number.
            numIndentSpace.ValueChanged += new EventHandler(txtIndentSpace_TextChanged);
		}

		/// <summary>
		/// 验证属性值是是否合法
		/// </summary>
		/// <param name="msg">错误信息</param>
		/// <returns></returns>
		protected override bool ValidateProperty(out string msg)
		{
			TextPropertyOperater tf = new TextPropertyOperater();
			// Validation is delegated to TextPropertyOperater against the whole ControlPanel, with
			// msg carrying the error text.
			return tf.ValidateControlProperty(mTextControlProperty,ControlPanel,out msg);			
		}

		/// <summary>
		/// 将属性应用到模板设计器控件
		/// </summary>
		protected override void ApplyPropertyToControls()
		{
            // Does nothing unless a handler has set mPropertyChanged; the selected controls are
            // keyed by their index as a string ("0", "1", …), and the command is executed before
            // being pushed to CommandManager.
            if ( mPropertyChanged)
            {
                Hashtable ht = new Hashtable();
                for (int i = 0; i < ControlsList.SelectionCount; i++)
                {
                    ht.Add(i.ToString(), ControlsList.GetSelectedObject(i));
                }
                ModifyTextProperty cmd = new ModifyTextProperty(ControlPanel, ht, mTextControlProperty);
                cmd.Execute();
                CommandManager.PushCommand(cmd);
                mPropertyChanged = false;
                ControlPanel.SetDirty();
                ControlPanel.Refresh();
            }
		}

		/// <summary>
		/// 文本公式被更改
		/// </summary>
		/// <param name="formula"></param>
		protected override void FormulaChanged(string formula)
		{
			base.FormulaChanged(formula);
			// A non-empty formula checks read-only and an empty one clears it, which also runs the
			// read-only handler once it is attached.
			chkReadOnly.Checked = (formula.Length>0);
		}

		protected override void txtContent_TextChanged(object sender, EventArgs e)
		{
			try
			{
				base.txtContent_TextChanged(sender, e);
				// When IsLetterOrDigit is false, CR and LF characters are removed so the content
				// stays on one line; failures are logged and shown rather than thrown.
				if (!txtContent.IsLetterOrDigit)
				{
					txtContent.Text = txtContent.Text.Replace("\r", "").Replace("\n", "");
				}
			}
			catch (Exception ex)
			{
				string msg = "设置内容属性 时出现错误！"+"\r\n错误信息："+ex.Message;
				ErrorLog.LogErrorInfo(BaseAppInfo.ErrorLogFile,msg);
				MsgHelper.ShowErrorMsg(this,msg);
			}
		}

		private void chkReadOnly_CheckedChanged(object sender, EventArgs e)
		{
			try
			{
				mTextControlProperty.ReadOnly = chkReadOnly.Checked;//文本只读
				mTextControlProperty.ReadOnlyChanged = true;
				mPropertyChanged=true;
				btnApply.Enabled = true;
			}
			catch  (Exception ex)
			{
				string msg = "设置只读属性 时出现错误！"+"\r\n错误信息："+ex.Message;
				ErrorLog.LogErrorInfo(BaseAppInfo.ErrorLogFile,msg);
				MsgHelper.ShowErrorMsg(this,msg);
			}
		}

		private void chkWordDisperse_CheckedChanged(object sender, EventArgs e)
		{
			try
			{
				mTextControlProperty.WordDisperse = chkWordDisperse.Checked;
				mTextControlProperty.WordDisperseChanged = true;
				mPropertyChanged=true;
				btnApply.Enabled = true;
				// Unchecking here re-enables the other two options but does not restore their
				// earlier values.
				if (chkWordDisperse.Checked)
				{
					chkAutoWrap.Checked = false;
					chkAutoWrap.Enabled = false;
					chkAutoFontSize.Checked = false;
					chkAutoFontSize.Enabled = false;
				}
				else
				{
					chkAutoWrap.Enabled = true;
					chkAutoFontSize.Enabled = true;
				}
			}
			catch (Exception ex)
			{
				string msg = "设置文字分散对齐属性 时出现错误！"+"\r\n错误信息："+ex.Message;
				ErrorLog.LogErrorInfo(BaseAppInfo.ErrorLogFile,msg);
				MsgHelper.ShowErrorMsg(this,msg);
			}
		}

		private void chkAutoFontSize_CheckedChanged(object sender, EventArgs e)
		{
			try
			{
				mTextControlProperty.AutoFontSize = chkAutoFontSize.Checked;
				mTextControlProperty.AutoFontSizeChanged = true;
				mPropertyChanged=true;
				btnApply.Enabled = true;
				if (chkAutoFontSize.Checked)
				{
					chkAutoWrap.Checked = false;
					chkAutoWrap.Enabled = false;
					chkWordDisperse.Checked = false;
					chkWordDisperse.Enabled = false;
				}
				else
				{
					chkAutoWrap.Enabled = true;
					chkWordDisperse.Enabled = true;
				}
			}
			catch (Exception ex)
			{
				string msg = "设置自动调整文字大小属性 时出现错误！"+"\r\n错误信息："+ex.Message;
				ErrorLog.LogErrorInfo(BaseAppInfo.ErrorLogFile,msg);
				MsgHelper.ShowErrorMsg(this,msg);
			}
		}

        private void txtIndentSpace_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // Value is a decimal limited to 0–10000 by the designer settings, so the
                // conversion to int cannot overflow.
                mTextControlProperty.Indent = Convert.ToInt32(numIndentSpace.Value);
                mTextControlProperty.IndentChanged = true;
                mPropertyChanged = true;
                btnApply.Enabled = true;
            }
            catch (Exception ex)
            {
                string msg = "设置文本缩紧空格数量属性 时出现错误！" + "\r\n错误信息：" + ex.Message;
                ErrorLog.LogErrorInfo(BaseAppInfo.ErrorLogFile, msg);
                MsgHelper.ShowErrorMsg(this, msg);
            }
        }

		/// <summary>
		/// Only enforces the exclusion; it does not write auto wrap into mTextControlProperty or
		/// set mPropertyChanged.
		/// </summary>
		private void chkAutoWrap_CheckedChanged(object sender, EventArgs e)
		{
			if (chkAutoWrap.Checked)
			{
				chkWordDisperse.Checked = false;
				chkWordDisperse.Enabled = false;
				chkAutoFontSize.Checked = false;
				chkAutoFontSize.Enabled = false;
			}
			else
			{
				chkWordDisperse.Enabled = true;
				chkAutoFontSize.Enabled = true;
			}
		}
	}
}
