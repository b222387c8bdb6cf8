/*
 * Shows and edits the settings of number controls on the design surface, extending the text
 * property dialog with value, decimal-place, padding, thousands-separator, percent, capital-money,
 * currency-symbol and date-case options. ApplyPropertyObjectToForm copies a NumberControlProperty
 * into the widgets, then attaches the change handlers, then runs the rules that lock out
 * conflicting options. Each handler writes its widget back into the shared property object, sets
 * that field's Changed flag, raises mPropertyChanged and enables Apply. ApplyPropertyToControls
 * turns the accumulated changes into a ModifyNumberProperty command for every selected control and
 * records it with CommandManager.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using NordaTor.TMS.Common.DesignArea;
using NordaTor.TMS.Common.ControlPropertyManage.ControlPropertis;
using NordaTor.TMS.Design.Commands;
using NordaTor.TMS.Design.Commands.NumberCommands;
using NordaTor.Utility;
using NordaTor.TMS.Common;
using NordaTor.TMS.Common.ControlPropertyManage.PropertyOperater;

namespace NordaTor.TMS.Design.Forms.PropertyForm
{
	/// <summary>
	/// 窗体 NumberPropertyForm 的摘要说明。
	/// </summary>
	public class NumberPropertyForm : NordaTor.TMS.Design.Forms.PropertyForm.TextPropertyForm
	{
		/// <summary>
		/// The property object shared by the loader and every handler; it is assigned before any
		/// handler is attached, so the handlers can rely on it being set.
		/// </summary>
		private NumberControlProperty mNumberControlProperty;
		/// <summary> 
		/// 必需的设计器变量。
		/// </summary>
		private System.ComponentModel.Container components = null;
		private System.Windows.Forms.CheckBox chkUseKilobitSeparate;
		private System.Windows.Forms.CheckBox chkAutoConvertToPercent;
		private System.Windows.Forms.ComboBox cboAutoConvertToDateCase;
		internal System.Windows.Forms.Label lblAutoConvertToDateCase;
		private System.Windows.Forms.ComboBox cboDecimalPlaces;
		internal System.Windows.Forms.Label lblDigital;
		internal System.Windows.Forms.CheckBox chkPadZero;
		internal System.Windows.Forms.CheckBox chkAutoConvertToCapitalMoney;
		internal System.Windows.Forms.Label lblPreCurrencySymbol;
		private System.Windows.Forms.ComboBox cboPreCurrencySymbol;
		private System.Windows.Forms.NumericUpDown numValue;

		/// <summary>
		/// Returns the form's fully qualified type name as a fixed string.
		/// </summary>
		public override string ClassName
		{
			get
			{
				return "NordaTor.TMS.Design.Forms.PropertyForm.NumberPropertyForm";
			}
		}


		public NumberPropertyForm()
		{
			//
			// Windows 窗体设计器支持所必需的
			//
			InitializeComponent();
		}
		/// <summary>
		/// The cast throws if the property is not a NumberControlProperty. The field is assigned
		/// before the base call, so it is already set while the base class fills the inherited text
		/// fields.
		/// </summary>
		protected override void ApplyPropertyObjectToForm(ControlProperty controlProperty)
		{
			mNumberControlProperty = (NumberControlProperty) controlProperty;
			base.ApplyPropertyObjectToForm(controlProperty);

			//以下 仅与 当前控件类型 相关

			if (mNumberControlProperty.ValueDefined == true)
			{
				// NumericUpDown throws ArgumentOutOfRangeException if the stored value lies
				// outside the box's Minimum and Maximum.
				this.numValue.Value = mNumberControlProperty.Value;
			}
			else
			{
				// Only the displayed text is blanked for an undefined value; numValue.Value keeps
				// whatever number it held.
				this.numValue.Text = "";
			}

			if (mNumberControlProperty.DecimalPlacesDefined == true)
			{
				// Item i of the combo is the string for i (0 to 6), so the index equals the
				// decimal-place count; a count above 6 would throw.
				this.cboDecimalPlaces.SelectedIndex = mNumberControlProperty.DecimalPlaces;
			}
			else
			{
				this.cboDecimalPlaces.SelectedIndex = -1;
			}

			if (mNumberControlProperty.PadZeroDefined == true)
			{
				this.chkPadZero.Checked = mNumberControlProperty.PadZero;
			}
			else
			{
				// An undefined flag is shown as the indeterminate state. Checked still reports
				// true in that state, which is why SetRelatedControlForMustInputNumber tests
				// CheckState rather than Checked.
				this.chkPadZero.Checked = true;
				this.chkPadZero.CheckState = CheckState.Indeterminate;
			}

			if (mNumberControlProperty.AutoConvertToCapitalMoneyDefined == true)
			{
				this.chkAutoConvertToCapitalMoney.Checked = mNumberControlProperty.AutoConvertToCapitalMoney;
			}
			else
			{
				this.chkAutoConvertToCapitalMoney.Checked = true;
				this.chkAutoConvertToCapitalMoney.CheckState = CheckState.Indeterminate;
			}

			if (mNumberControlProperty.CurrencySymbolDefined == true)
			{
				this.cboPreCurrencySymbol.Text = mNumberControlProperty.CurrencySymbol;
			}
			else
			{
				this.cboPreCurrencySymbol.Text = "";
			}

			if (mNumberControlProperty.AutoConvertToPercentDefined == true)
			{
				this.chkAutoConvertToPercent.Checked = mNumberControlProperty.AutoConvertToPercent;
			}
			else
			{
				this.chkAutoConvertToPercent.Checked = true;
				this.chkAutoConvertToPercent.CheckState = CheckState.Indeterminate;
			}

			if (mNumberControlProperty.UseKilobitSeparateDefined == true)
			{
				this.chkUseKilobitSeparate.Checked = mNumberControlProperty.UseKilobitSeparate;
			}
			else
			{
				this.chkUseKilobitSeparate.Checked = true;
				this.chkUseKilobitSeparate.CheckState = CheckState.Indeterminate;
			}

			if (mNumberControlProperty.AutoConvertToDateCaseDefined == true)
			{
				// Index 0 is the empty item and means no date conversion; the other items are 年, 月
				// and 日. An undefined setting falls back to 0.
				this.cboAutoConvertToDateCase.SelectedIndex = mNumberControlProperty.AutoConvertToDateCase;
			}
			else
			{
				this.cboAutoConvertToDateCase.SelectedIndex = 0;
			}

			SetActionInfoText();

			// Handlers are attached only after the widgets are loaded, so filling them in does not
			// mark the property as changed.
			this.numValue.ValueChanged += new EventHandler(numValue_ValueChanged);

			this.cboDecimalPlaces.SelectedIndexChanged += new EventHandler(cboDecimalPlaces_SelectedIndexChanged);
			this.chkAutoConvertToCapitalMoney.CheckedChanged += new EventHandler(chkAutoConvertToCapitalMoney_CheckedChanged);
			// The currency combo is editable, so typed text and picked items both have to reach
			// the same handler.
			this.cboPreCurrencySymbol.TextChanged += new EventHandler(cboPreCurrencySymbol_Changed);
			this.cboPreCurrencySymbol.SelectedIndexChanged += new EventHandler(cboPreCurrencySymbol_Changed);
			this.chkAutoConvertToPercent.CheckedChanged += new EventHandler(chkAutoConvertToPercent_CheckedChanged);
			this.chkUseKilobitSeparate.CheckedChanged += new EventHandler(chkUseKilobitSeparate_CheckedChanged);
			this.chkPadZero.CheckedChanged += new EventHandler(chkPadZero_CheckedChanged);
			this.cboAutoConvertToDateCase.SelectedIndexChanged += new EventHandler(cboAutoConvertToDateCase_SelectedIndexChanged);
			// This runs after the handlers are attached, so any option it forces goes through the
			// handlers and enables Apply. For example, if capital money is checked, the decimal
			// places are forced to 2.
			SetRelatedControlForMustInputNumber();
		}
		/// <summary>
		/// Validation is delegated to NumberPropertyOperater, which checks the edited property
		/// against the control panel and returns a message through msg.
		/// </summary>
		protected override bool ValidateProperty(out string msg)
		{
			NumberPropertyOperater propertyOperater = new NumberPropertyOperater();
			return propertyOperater.ValidateControlProperty(mNumberControlProperty, ControlPanel, out msg);
		}
		//将属性设置 应用 到选定的控件上（当选中多个控件时）
		protected override void ApplyPropertyToControls()
		{
			// Does nothing unless a handler recorded a change. The command is executed first and
			// then pushed, so CommandManager holds an already-applied command. The flag is reset
			// so a second Apply does not push a duplicate.
			if (mPropertyChanged)
			{
				Hashtable selectedControls = new Hashtable();
				for (int i = 0; i < ControlsList.SelectionCount; i++)
				{
					// Keys are the selection positions as strings: "0", "1", and so on.
					selectedControls.Add(i.ToString(), ControlsList.GetSelectedObject(i));
				}
				ModifyNumberProperty ModifyProperty = new ModifyNumberProperty(this.ControlPanel, selectedControls, mNumberControlProperty);
				ModifyProperty.Execute();
				CommandManager.PushCommand(ModifyProperty);
				mPropertyChanged = false;
				this.ControlPanel.SetDirty();
				this.ControlPanel.Refresh();
			}
		}
		/// <summary>
		/// A non-empty formula checks the read-only box and locks the value box; an empty formula
		/// clears both.
		/// </summary>
		protected override void FormulaChanged(string formula)
		{
			chkReadOnly.Checked = (formula.Length > 0);
			this.numValue.ReadOnly = (formula.Length > 0);
		}
		protected override void SetActionInfoText()
		{
			base.SetActionInfoText();
			// Replaces the inherited word 文本 (text) with 数值 (number) in the action hint.
			lblActionInfo3.Text = lblActionInfo3.Text.Replace("文本", "数值");
		}
		private void cboDecimalPlaces_SelectedIndexChanged(object sender, EventArgs e)
		{
			try
			{
				// Parses the selected item's text; any parse failure lands in the catch below and
				// is logged and shown.
				mNumberControlProperty.DecimalPlaces = Convert.ToInt32(cboDecimalPlaces.Text);
				mNumberControlProperty.DecimalPlacesChanged = true;
				mPropertyChanged = true;
				btnApply.Enabled = true;

				// Changing DecimalPlaces changes how the value box rounds its display. The
				// comparison below then copies that displayed figure into the property. For
				// example, 12.3 with 0 places displays "12", so the stored Value becomes 12, while
				// numValue.Value stays 12.3 and numValue_ValueChanged does not fire.
				this.numValue.DecimalPlaces = mNumberControlProperty.DecimalPlaces;
				decimal tempValue = this.numValue.Value;
				if (mNumberControlProperty.Value != Convert.ToDecimal(this.numValue.Text))
				{
					mNumberControlProperty.Value = Convert.ToDecimal(this.numValue.Text);
					mNumberControlProperty.ValueChanged = true;
				}
			}
			catch (Exception err)
			{
				string msg = "设置小数位数属性 时出现错误！\r\n错误信息：" + err.Message;
				ErrorLog.LogErrorInfo(BaseAppInfo.ErrorLogFile, msg);
				MsgHelper.ShowErrorMsg(this, msg);
			}
		}

		/// <summary>
		/// Writing the flag comes first; the call to ControlActiveForAutoConvertToCapitalMoney then
		/// changes other widgets, whose own handlers record those forced values as changes too.
		/// </summary>
		private void chkAutoConvertToCapitalMoney_CheckedChanged(object sender, System.EventArgs e)
		{
			try
			{
				mNumberControlProperty.AutoConvertToCapitalMoney = chkAutoConvertToCapitalMoney.Checked;
				mNumberControlProperty.AutoConvertToCapitalMoneyChanged = true;

				// Reapplies the property's decimal places to the value box, because the exclusion
				// step may force a different count.
				this.numValue.DecimalPlaces = mNumberControlProperty.DecimalPlaces;

				mPropertyChanged = true;
				btnApply.Enabled = true;

				this.ControlActiveForAutoConvertToCapitalMoney();
			}
			catch (Exception err)
			{
				string msg = "设置自动转换为金额大写属性 时出现错误！\r\n错误信息：" + err.Message;
				ErrorLog.LogErrorInfo(BaseAppInfo.ErrorLogFile, msg);
				MsgHelper.ShowErrorMsg(this, msg);
			}
		}
		/// <summary>
		/// Handles both typing and item selection. An empty string is stored as a real value and
		/// flagged as changed.
		/// </summary>
		private void cboPreCurrencySymbol_Changed(object sender, System.EventArgs e)
		{
			try
			{
				mNumberControlProperty.CurrencySymbol = cboPreCurrencySymbol.Text;
				mNumberControlProperty.CurrencySymbolChanged = true;
				mPropertyChanged = true;
				btnApply.Enabled = true;
			}
			catch (Exception err)
			{
				string msg = "设置前缀货币符号属性 时出现错误！\r\n错误信息：" + err.Message;
				ErrorLog.LogErrorInfo(BaseAppInfo.ErrorLogFile, msg);
				MsgHelper.ShowErrorMsg(this, msg);
			}
		}

		/// <summary>
		/// The stored value is the combo index, from 0 (none) to 3.
		/// </summary>
		private void cboAutoConvertToDateCase_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			try
			{
				mNumberControlProperty.AutoConvertToDateCase = cboAutoConvertToDateCase.SelectedIndex;
				mNumberControlProperty.AutoConvertToDateCaseChanged = true;
				mPropertyChanged = true;
				btnApply.Enabled = true;
				// Reapplies the property's decimal places to the value box; the exclusion step may
				// force the count to 0.
				this.numValue.DecimalPlaces = mNumberControlProperty.DecimalPlaces;
				this.ControlActiveForcboAutoConvertToDateCase();
			}
			catch (Exception err)
			{
				string msg = "设置自动转换为日期大写属性 时出现错误！\r\n错误信息：" + err.Message;
				ErrorLog.LogErrorInfo(BaseAppInfo.ErrorLogFile, msg);
				MsgHelper.ShowErrorMsg(this, msg);
			}
		}

		/// <summary>
		/// Only capital money, date case and pad zero are cleared by the percent rule; decimal
		/// places and the thousands separator stay editable.
		/// </summary>
		private void chkAutoConvertToPercent_CheckedChanged(object sender, System.EventArgs e)
		{
			try
			{
				mNumberControlProperty.AutoConvertToPercent = chkAutoConvertToPercent.Checked;
				mNumberControlProperty.AutoConvertToPercentChanged = true;
				mPropertyChanged = true;
				btnApply.Enabled = true;

				this.ControlActiveForchkAutoConvertToPercent();
			}
			catch (Exception err)
			{
				string msg = "设置自动转换为百分数属性 时出现错误！\r\n错误信息：" + err.Message;
				ErrorLog.LogErrorInfo(BaseAppInfo.ErrorLogFile, msg);
				MsgHelper.ShowErrorMsg(this, msg);
			}
		}

		private void chkPadZero_CheckedChanged(object sender, System.EventArgs e)
		{
			try
			{
				// In the indeterminate state Checked is true, so a state change into indeterminate
				// would store true.
				mNumberControlProperty.PadZero = chkPadZero.Checked;
				mNumberControlProperty.PadZeroChanged = true;
				mPropertyChanged = true;
				btnApply.Enabled = true;
			}
			catch (Exception err)
			{
				string msg = "设置自动补零属性 时出现错误！\r\n错误信息：" + err.Message;
				ErrorLog.LogErrorInfo(BaseAppInfo.ErrorLogFile, msg);
				MsgHelper.ShowErrorMsg(this, msg);
			}
		}

		private void chkUseKilobitSeparate_CheckedChanged(object sender, System.EventArgs e)
		{
			try
			{
				mNumberControlProperty.UseKilobitSeparate = chkUseKilobitSeparate.Checked;
				mNumberControlProperty.UseKilobitSeparateChanged = true;
				mPropertyChanged = true;
				btnApply.Enabled = true;
			}
			catch (Exception err)
			{
				string msg = "设置是否使用千分位分割属性 时出现错误！\r\n错误信息：" + err.Message;
				ErrorLog.LogErrorInfo(BaseAppInfo.ErrorLogFile, msg);
				MsgHelper.ShowErrorMsg(this, msg);
			}
		}
		private void numValue_ValueChanged(object sender, System.EventArgs e)
		{
			try
			{
				// Fires on user edits and also when another handler changes numValue.Value.
				mNumberControlProperty.Value = this.numValue.Value;
				mNumberControlProperty.ValueChanged = true;
				mPropertyChanged = true;
				btnApply.Enabled = true;
			}
			catch (Exception err)
			{
				string msg = "设置数值属性 时出现错误！\r\n错误信息：" + err.Message;
				ErrorLog.LogErrorInfo(BaseAppInfo.ErrorLogFile, msg);
				MsgHelper.ShowErrorMsg(this, msg);
			}
		}

		/// <summary>
		/// Keeps the value box's decimal places in step with the combo, then applies the exclusion
		/// rules for the loaded state. Capital money is checked first, then date case, then
		/// percent; only the first active option's rule is run. The currency box starts disabled
		/// and is enabled only by the capital-money rule.
		/// </summary>
		private void SetRelatedControlForMustInputNumber()
		{
			if (this.cboDecimalPlaces.SelectedIndex >= 0)
			{
				this.numValue.DecimalPlaces = this.cboDecimalPlaces.SelectedIndex;
			}

			// Disabled by default because only the capital-money rule re-enables it.
			this.cboPreCurrencySymbol.Enabled = false;
			if (this.chkAutoConvertToCapitalMoney.CheckState == CheckState.Checked)
			{
				this.ControlActiveForAutoConvertToCapitalMoney();
				return;
			}
			if (this.cboAutoConvertToDateCase.SelectedIndex != 0)
			{
				this.ControlActiveForcboAutoConvertToDateCase();
				return;
			}
			if (this.chkAutoConvertToPercent.CheckState == CheckState.Checked)
			{
				this.ControlActiveForchkAutoConvertToPercent();
				return;
			}
		}

		/// <summary>
		/// When checked, the rule forces 2 decimal places, sets no date case and clears percent,
		/// pad zero and the thousands separator, locking each of them. When unchecked, it clears
		/// the currency text and re-enables the other options without restoring their earlier
		/// values.
		/// </summary>
		private void ControlActiveForAutoConvertToCapitalMoney()
		{
			if (this.chkAutoConvertToCapitalMoney.Checked == true)
			{
				this.cboPreCurrencySymbol.Enabled = true;

				this.cboDecimalPlaces.SelectedIndex = 2;
				this.cboDecimalPlaces.Enabled = false;

				this.cboAutoConvertToDateCase.SelectedIndex = 0;
				this.cboAutoConvertToDateCase.Enabled = false;

				this.chkAutoConvertToPercent.Checked = false;
				this.chkAutoConvertToPercent.Enabled = false;

				this.chkPadZero.Checked = false;
				this.chkPadZero.Enabled = false;

				this.chkUseKilobitSeparate.Checked = false;
				this.chkUseKilobitSeparate.Enabled = false;
				return;
			}
			else
			{
				this.cboPreCurrencySymbol.Enabled = false;
				// Clearing the text fires cboPreCurrencySymbol_Changed once handlers are attached,
				// so an empty symbol is recorded as a change.
				this.cboPreCurrencySymbol.Text = "";

				this.cboDecimalPlaces.Enabled = true;
				this.cboAutoConvertToDateCase.Enabled = true;
				this.chkAutoConvertToPercent.Enabled = true;
				this.chkPadZero.Enabled = true;
				this.chkUseKilobitSeparate.Enabled = true;
				return;
			}
		}

		/// <summary>
		/// Any non-zero index forces 0 decimal places and clears and locks the other four options.
		/// Index 0 only unlocks them.
		/// </summary>
		private void ControlActiveForcboAutoConvertToDateCase()
		{
			if (this.cboAutoConvertToDateCase.SelectedIndex != 0)
			{
				// The decimal-places handler fires here and rounds the displayed value to a whole
				// number.
				this.cboDecimalPlaces.SelectedIndex = 0;
				this.cboDecimalPlaces.Enabled = false;

				this.chkAutoConvertToCapitalMoney.Checked = false;
				this.chkAutoConvertToCapitalMoney.Enabled = false;

				this.chkAutoConvertToPercent.Checked = false;
				this.chkAutoConvertToPercent.Enabled = false;

				this.chkPadZero.Checked = false;
				this.chkPadZero.Enabled = false;

				this.chkUseKilobitSeparate.Checked = false;
				this.chkUseKilobitSeparate.Enabled = false;
			}
			else
			{
				this.cboDecimalPlaces.Enabled = true;

				this.chkAutoConvertToCapitalMoney.Enabled = true;

				this.chkAutoConvertToPercent.Enabled = true;

				this.chkPadZero.Enabled = true;

				this.chkUseKilobitSeparate.Enabled = true;
			}
		}

		/// <summary>
		/// Clears and locks capital money, date case and pad zero while percent is checked, and
		/// only unlocks them when it is cleared.
		/// </summary>
		private void ControlActiveForchkAutoConvertToPercent()
		{
			if (this.chkAutoConvertToPercent.Checked == true)
			{
				this.chkAutoConvertToCapitalMoney.Checked = false;
				this.chkAutoConvertToCapitalMoney.Enabled = false;

				this.cboAutoConvertToDateCase.SelectedIndex = 0;
				this.cboAutoConvertToDateCase.Enabled = false;

				this.chkPadZero.Checked = false;
				this.chkPadZero.Enabled = false;
				return;
			}
			else
			{

				this.chkAutoConvertToCapitalMoney.Enabled = true;

				this.cboAutoConvertToDateCase.Enabled = true;

				this.chkPadZero.Enabled = true;
			}
		}
		/// <summary> 
		/// 清理所有正在使用的资源。
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Disposes designer components only on an explicit dispose, then lets the base form
			// release its own resources.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows 窗体设计器生成的代码
		/// <summary>
		/// 设计器支持所需的方法 - 不要使用代码编辑器修改
		/// 此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{
            this.chkUseKilobitSeparate = new System.Windows.Forms.CheckBox();
            this.chkAutoConvertToPercent = new System.Windows.Forms.CheckBox();
            this.cboAutoConvertToDateCase = new System.Windows.Forms.ComboBox();
            this.lblAutoConvertToDateCase = new System.Windows.Forms.Label();
            this.cboDecimalPlaces = new System.Windows.Forms.ComboBox();
            this.lblDigital = new System.Windows.Forms.Label();
            this.chkPadZero = new System.Windows.Forms.CheckBox();
            this.chkAutoConvertToCapitalMoney = new System.Windows.Forms.CheckBox();
            this.lblPreCurrencySymbol = new System.Windows.Forms.Label();
            this.cboPreCurrencySymbol = new System.Windows.Forms.ComboBox();
            this.numValue = new System.Windows.Forms.NumericUpDown();
            ((System.ComponentModel.ISupportInitialize)(this.numIndentSpace)).BeginInit();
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
            ((System.ComponentModel.ISupportInitialize)(this.numValue)).BeginInit();
            this.SuspendLayout();
            // 
            // chkReadOnly
            // 
            this.chkReadOnly.Location = new System.Drawing.Point(51, 75);
            this.tlpHelpButtonInfo.SetToolTip(this.chkReadOnly, "是否只读。\r\n如果只读，则不能在控件中输入数据。");
            // 
            // chkWordDisperse
            // 
            this.tlpHelpButtonInfo.SetToolTip(this.chkWordDisperse, "设置文字是否分散对齐。");
            // 
            // chkAutoFontSize
            // 
            this.tlpHelpButtonInfo.SetToolTip(this.chkAutoFontSize, "设置是否自动调整字体。");
            // 
            // hlblIndentSpace
            // 
            this.tlpHelpButtonInfo.SetToolTip(this.hlblIndentSpace, "在文本前增加指定数量的缩进空格。");
            // 
            // numIndentSpace
            // 
            this.tlpHelpButtonInfo.SetToolTip(this.numIndentSpace, "在文本前增加指定数量的缩进空格。");
            // 
            // grpText
            // 
            this.tlpHelpButtonInfo.SetToolTip(this.grpText, "设置数值控件属性。");
            // 
            // txtContent
            // 
            this.txtContent.IsLetterOrDigit = false;
            this.txtContent.Location = new System.Drawing.Point(51, 105);
            this.txtContent.Multiline = false;
            this.txtContent.Size = new System.Drawing.Size(367, 21);
            this.tlpHelpButtonInfo.SetToolTip(this.txtContent, "控件的数值。");
            this.txtContent.Visible = false;
            // 
            // lblTextContent
            // 
            this.lblTextContent.Location = new System.Drawing.Point(12, 23);
            this.lblTextContent.Text = "数值：";
            this.tlpHelpButtonInfo.SetToolTip(this.lblTextContent, "控件的数值。");
            // 
            // lblFont
            // 
            this.tlpHelpButtonInfo.SetToolTip(this.lblFont, "文本字体。");
            // 
            // txtFont
            // 
            this.tlpHelpButtonInfo.SetToolTip(this.txtFont, "文本字体。");
            // 
            // btnFont
            // 
            this.tlpHelpButtonInfo.SetToolTip(this.btnFont, "设置文本字体。");
            // 
            // cboAlignment
            // 
            this.tlpHelpButtonInfo.SetToolTip(this.cboAlignment, "选择文本的水平对齐方式。");
            // 
            // lblAlignment
            // 
            this.tlpHelpButtonInfo.SetToolTip(this.lblAlignment, "文本的水平对齐方式。");
            // 
            // cboLineAlignment
            // 
            this.tlpHelpButtonInfo.SetToolTip(this.cboLineAlignment, "选择文本的垂直对齐方式。");
            // 
            // lblLineAlignment
            // 
            this.tlpHelpButtonInfo.SetToolTip(this.lblLineAlignment, "文本的垂直对齐方式。");
            // 
            // chkRightToLeft
            // 
            this.tlpHelpButtonInfo.SetToolTip(this.chkRightToLeft, "设置文本是否从右到左显示。");
            // 
            // chkVertical
            // 
            this.tlpHelpButtonInfo.SetToolTip(this.chkVertical, "设置文本是否垂直显示。");
            // 
            // chkAutoWrap
            // 
            this.tlpHelpButtonInfo.SetToolTip(this.chkAutoWrap, "设置文本是否自动换行。");
            // 
            // lblTextColorSample
            // 
            this.tlpHelpButtonInfo.SetToolTip(this.lblTextColorSample, "文本颜色。");
            // 
            // btnTextColor
            // 
            this.tlpHelpButtonInfo.SetToolTip(this.btnTextColor, "设置文本颜色。");
            // 
            // lblTextColor
            // 
            this.tlpHelpButtonInfo.SetToolTip(this.lblTextColor, "文本颜色。");
            // 
            // tpbTextProperty
            // 
            this.tpbTextProperty.Text = "数值";
            this.tlpHelpButtonInfo.SetToolTip(this.tpbTextProperty, "设置数值控件属性。");
            this.tpbTextProperty.ToolTipText = "设置数值控件属性。";
            // 
            // chkMustInputDataBeforePrint
            // 
            this.chkMustInputDataBeforePrint.Size = new System.Drawing.Size(102, 16);
            this.chkMustInputDataBeforePrint.Text = "打印前不能为0";
            this.tlpHelpButtonInfo.SetToolTip(this.chkMustInputDataBeforePrint, "打印前不能为0。\r\n该属性用于指定在打印前，是否必须输入数据。");
            // 
            // cboBorderStyle
            // 
            this.tlpHelpButtonInfo.SetToolTip(this.cboBorderStyle, "选择边框样式。");
            // 
            // lblBorderStyle
            // 
            this.tlpHelpButtonInfo.SetToolTip(this.lblBorderStyle, "边框样式。");
            // 
            // txtFormula
            // 
            this.txtFormula.Location = new System.Drawing.Point(51, 47);
            this.tlpHelpButtonInfo.SetToolTip(this.txtFormula, "公式定义。");
            // 
            // lblFormula
            // 
            this.lblFormula.Location = new System.Drawing.Point(11, 51);
            this.tlpHelpButtonInfo.SetToolTip(this.lblFormula, "公式定义。");
            // 
            // grpData
            // 
            this.grpData.Controls.Add(this.numValue);
            this.grpData.Size = new System.Drawing.Size(427, 100);
            this.tlpHelpButtonInfo.SetToolTip(this.grpData, "设置数值控件的数据属性。");
            this.grpData.Controls.SetChildIndex(this.btnEditFormula, 0);
            this.grpData.Controls.SetChildIndex(this.txtContent, 0);
            this.grpData.Controls.SetChildIndex(this.chkReadOnly, 0);
            this.grpData.Controls.SetChildIndex(this.lblTextContent, 0);
            this.grpData.Controls.SetChildIndex(this.lblFormula, 0);
            this.grpData.Controls.SetChildIndex(this.txtFormula, 0);
            this.grpData.Controls.SetChildIndex(this.numValue, 0);
            // 
            // grpFormat
            // 
            this.grpFormat.Controls.Add(this.cboDecimalPlaces);
            this.grpFormat.Controls.Add(this.lblDigital);
            this.grpFormat.Controls.Add(this.chkUseKilobitSeparate);
            this.grpFormat.Controls.Add(this.chkAutoConvertToPercent);
            this.grpFormat.Controls.Add(this.cboAutoConvertToDateCase);
            this.grpFormat.Controls.Add(this.chkPadZero);
            this.grpFormat.Controls.Add(this.lblAutoConvertToDateCase);
            this.grpFormat.Controls.Add(this.chkAutoConvertToCapitalMoney);
            this.grpFormat.Controls.Add(this.cboPreCurrencySymbol);
            this.grpFormat.Controls.Add(this.lblPreCurrencySymbol);
            this.grpFormat.Location = new System.Drawing.Point(12, 119);
            this.grpFormat.Size = new System.Drawing.Size(427, 184);
            this.grpFormat.TabIndex = 0;
            this.tlpHelpButtonInfo.SetToolTip(this.grpFormat, "设置数值控件的格式属性。");
            this.grpFormat.Controls.SetChildIndex(this.lblPreCurrencySymbol, 0);
            this.grpFormat.Controls.SetChildIndex(this.cboPreCurrencySymbol, 0);
            this.grpFormat.Controls.SetChildIndex(this.chkAutoConvertToCapitalMoney, 0);
            this.grpFormat.Controls.SetChildIndex(this.lblAutoConvertToDateCase, 0);
            this.grpFormat.Controls.SetChildIndex(this.chkPadZero, 0);
            this.grpFormat.Controls.SetChildIndex(this.cboAutoConvertToDateCase, 0);
            this.grpFormat.Controls.SetChildIndex(this.chkAutoConvertToPercent, 0);
            this.grpFormat.Controls.SetChildIndex(this.chkUseKilobitSeparate, 0);
            this.grpFormat.Controls.SetChildIndex(this.lblDigital, 0);
            this.grpFormat.Controls.SetChildIndex(this.hlblIndentSpace, 0);
            this.grpFormat.Controls.SetChildIndex(this.chkWordDisperse, 0);
            this.grpFormat.Controls.SetChildIndex(this.chkAutoFontSize, 0);
            this.grpFormat.Controls.SetChildIndex(this.chkAutoWrap, 0);
            this.grpFormat.Controls.SetChildIndex(this.chkVertical, 0);
            this.grpFormat.Controls.SetChildIndex(this.chkRightToLeft, 0);
            this.grpFormat.Controls.SetChildIndex(this.lblLineAlignment, 0);
            this.grpFormat.Controls.SetChildIndex(this.lblAlignment, 0);
            this.grpFormat.Controls.SetChildIndex(this.cboLineAlignment, 0);
            this.grpFormat.Controls.SetChildIndex(this.cboAlignment, 0);
            this.grpFormat.Controls.SetChildIndex(this.numIndentSpace, 0);
            this.grpFormat.Controls.SetChildIndex(this.cboDecimalPlaces, 0);
            // 
            // btnEditFormula
            // 
            this.btnEditFormula.Location = new System.Drawing.Point(387, 47);
            this.tlpHelpButtonInfo.SetToolTip(this.btnEditFormula, "编辑公式");
            // 
            // chkPreviewPrintData
            // 
            this.chkPreviewPrintData.Text = "预览打印数值";
            this.tlpHelpButtonInfo.SetToolTip(this.chkPreviewPrintData, "预览或打印时，是否显示控件的数值内容。");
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
            this.tlpHelpButtonInfo.SetToolTip(this.chkPreviewPrintBorder, "预览或打印时，是否显示控件的边框。\r\n在预览或打印时，三维边框样式将显示为单边框。");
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
            this.tlpHelpButtonInfo.SetToolTip(this.chkDisplay, "是否显示控件。\r\n用于指定在屏幕上显示模板时，是否绘制该控件。");
            // 
            // chkPreview
            // 
            this.tlpHelpButtonInfo.SetToolTip(this.chkPreview, "是否预览控件。\r\n用于指定在预览模板时，是否绘制该控件。");
            // 
            // chkPrint
            // 
            this.tlpHelpButtonInfo.SetToolTip(this.chkPrint, "是否打印。\r\n用于指定在进行预览、打印时是否绘制该控件。");
            // 
            // lblTabIndex
            // 
            this.tlpHelpButtonInfo.SetToolTip(this.lblTabIndex, "Tab键次序。\r\n用于指定通过Tab键切换控件时的顺序。\r\n在设计器中可以通过Ctrl+Tab键切换控件，-1表示不接受Tab键。");
            // 
            // lblAlias
            // 
            this.tlpHelpButtonInfo.SetToolTip(this.lblAlias, "控件的别名。\r\n用于在提示信息中标识该控件。");
            // 
            // txtAlias
            // 
            this.tlpHelpButtonInfo.SetToolTip(this.txtAlias, "控件的别名。\r\n用于在提示信息中标识该控件。");
            // 
            // grpFacade
            // 
            this.tlpHelpButtonInfo.SetToolTip(this.grpFacade, "设置控件的外观属性。");
            // 
            // grpLayout
            // 
            this.tlpHelpButtonInfo.SetToolTip(this.grpLayout, "设置控件的布局");
            // 
            // grpAction
            // 
            this.tlpHelpButtonInfo.SetToolTip(this.grpAction, "设置控件的行为属性。");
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
            this.tlpHelpButtonInfo.SetToolTip(this.txtTabIndex, "Tab键次序。\r\n用于指定通过Tab键切换控件时的顺序。\r\n在设计器中可以通过Ctrl+Tab键切换控件，-1表示不接受Tab键。");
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
            // chkUseKilobitSeparate
            // 
            this.chkUseKilobitSeparate.AutoSize = true;
            this.chkUseKilobitSeparate.Location = new System.Drawing.Point(181, 159);
            this.chkUseKilobitSeparate.Name = "chkUseKilobitSeparate";
            this.chkUseKilobitSeparate.Size = new System.Drawing.Size(84, 16);
            this.chkUseKilobitSeparate.TabIndex = 20;
            this.chkUseKilobitSeparate.Text = "千分位分割";
            this.tlpHelpButtonInfo.SetToolTip(this.chkUseKilobitSeparate, "是否使用千分位分割。\r\n如：数值123456，将显示为123,456。");
            // 
            // chkAutoConvertToPercent
            // 
            this.chkAutoConvertToPercent.AutoSize = true;
            this.chkAutoConvertToPercent.Location = new System.Drawing.Point(181, 133);
            this.chkAutoConvertToPercent.Name = "chkAutoConvertToPercent";
            this.chkAutoConvertToPercent.Size = new System.Drawing.Size(72, 16);
            this.chkAutoConvertToPercent.TabIndex = 18;
            this.chkAutoConvertToPercent.Text = "转百分数";
            this.tlpHelpButtonInfo.SetToolTip(this.chkAutoConvertToPercent, "是否自动转换为百分数。\r\n如：数值 0.45 将显示为 45% 。");
            // 
            // cboAutoConvertToDateCase
            // 
            this.cboAutoConvertToDateCase.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboAutoConvertToDateCase.Items.AddRange(new object[] {
            "",
            "年",
            "月",
            "日"});
            this.cboAutoConvertToDateCase.Location = new System.Drawing.Point(93, 132);
            this.cboAutoConvertToDateCase.Name = "cboAutoConvertToDateCase";
            this.cboAutoConvertToDateCase.Size = new System.Drawing.Size(70, 20);
            this.cboAutoConvertToDateCase.TabIndex = 17;
            this.tlpHelpButtonInfo.SetToolTip(this.cboAutoConvertToDateCase, "自动转换为日期大写。\r\n空--不转换；年--按年份规则转换；\r\n月--按月份规则转换；日--按日规则转换。");
            // 
            // lblAutoConvertToDateCase
            // 
            this.lblAutoConvertToDateCase.AutoSize = true;
            this.lblAutoConvertToDateCase.Location = new System.Drawing.Point(19, 135);
            this.lblAutoConvertToDateCase.Name = "lblAutoConvertToDateCase";
            this.lblAutoConvertToDateCase.Size = new System.Drawing.Size(77, 12);
            this.lblAutoConvertToDateCase.TabIndex = 16;
            this.lblAutoConvertToDateCase.Text = "转日期大写：";
            this.tlpHelpButtonInfo.SetToolTip(this.lblAutoConvertToDateCase, "自动转换为日期大写。\r\n空--不转换；年--按年份规则转换；\r\n月--按月份规则转换；日--按日规则转换。");
            // 
            // cboDecimalPlaces
            // 
            this.cboDecimalPlaces.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboDecimalPlaces.Items.AddRange(new object[] {
            "0",
            "1",
            "2",
            "3",
            "4",
            "5",
            "6"});
            this.cboDecimalPlaces.Location = new System.Drawing.Point(93, 103);
            this.cboDecimalPlaces.Name = "cboDecimalPlaces";
            this.cboDecimalPlaces.Size = new System.Drawing.Size(70, 20);
            this.cboDecimalPlaces.TabIndex = 12;
            this.tlpHelpButtonInfo.SetToolTip(this.cboDecimalPlaces, "小数位数。\r\n将数值控件用于公式计算时，如果小数位数为0，则数值控件的类型为整数，否则为十进制数值。");
            // 
            // lblDigital
            // 
            this.lblDigital.AutoSize = true;
            this.lblDigital.Location = new System.Drawing.Point(31, 106);
            this.lblDigital.Name = "lblDigital";
            this.lblDigital.Size = new System.Drawing.Size(65, 12);
            this.lblDigital.TabIndex = 11;
            this.lblDigital.Text = "小数位数：";
            this.tlpHelpButtonInfo.SetToolTip(this.lblDigital, "小数位数。\r\n将数值控件用于公式计算时，如果小数位数为0，则数值控件的类型为整数，否则为十进制数值。");
            // 
            // chkPadZero
            // 
            this.chkPadZero.AutoSize = true;
            this.chkPadZero.Location = new System.Drawing.Point(51, 159);
            this.chkPadZero.Name = "chkPadZero";
            this.chkPadZero.Size = new System.Drawing.Size(96, 16);
            this.chkPadZero.TabIndex = 19;
            this.chkPadZero.Text = "自动末尾补零";
            this.tlpHelpButtonInfo.SetToolTip(this.chkPadZero, "末尾自动补零。\r\n如：数值 12.3 在【小数位数】为 2 时，将显示 12.30。");
            // 
            // chkAutoConvertToCapitalMoney
            // 
            this.chkAutoConvertToCapitalMoney.AutoSize = true;
            this.chkAutoConvertToCapitalMoney.CheckAlign = System.Drawing.ContentAlignment.BottomLeft;
            this.chkAutoConvertToCapitalMoney.Location = new System.Drawing.Point(181, 104);
            this.chkAutoConvertToCapitalMoney.Name = "chkAutoConvertToCapitalMoney";
            this.chkAutoConvertToCapitalMoney.Size = new System.Drawing.Size(84, 16);
            this.chkAutoConvertToCapitalMoney.TabIndex = 13;
            this.chkAutoConvertToCapitalMoney.Text = "转金额大写";
            this.tlpHelpButtonInfo.SetToolTip(this.chkAutoConvertToCapitalMoney, "设置是否自动转换为金额大写。");
            // 
            // lblPreCurrencySymbol
            // 
            this.lblPreCurrencySymbol.AutoSize = true;
            this.lblPreCurrencySymbol.Location = new System.Drawing.Point(270, 106);
            this.lblPreCurrencySymbol.Name = "lblPreCurrencySymbol";
            this.lblPreCurrencySymbol.Size = new System.Drawing.Size(89, 12);
            this.lblPreCurrencySymbol.TabIndex = 14;
            this.lblPreCurrencySymbol.Text = "金额前缀符号：";
            this.tlpHelpButtonInfo.SetToolTip(this.lblPreCurrencySymbol, "金额前缀符号。\r\n指定金额前的货币符号,如：￥。\r\n该属性需要设置【转金额大写】为“是”。");
            // 
            // cboPreCurrencySymbol
            // 
            this.cboPreCurrencySymbol.Items.AddRange(new object[] {
            "",
            "￥",
            "＄",
            "RMB",
            "人民币",
            "美元",
            "欧元",
            "日元",
            "港币",
            "英镑",
            "法郎"});
            this.cboPreCurrencySymbol.Location = new System.Drawing.Point(356, 102);
            this.cboPreCurrencySymbol.Name = "cboPreCurrencySymbol";
            this.cboPreCurrencySymbol.Size = new System.Drawing.Size(62, 20);
            this.cboPreCurrencySymbol.TabIndex = 15;
            this.tlpHelpButtonInfo.SetToolTip(this.cboPreCurrencySymbol, "金额前缀符号。\r\n指定金额前的货币符号,如：￥。\r\n该属性需要设置【转金额大写】为“是”。");
            // 
            // numValue
            // 
            this.numValue.Location = new System.Drawing.Point(51, 19);
            this.numValue.Maximum = new decimal(new int[] {
            276447231,
            23283,
            0,
            131072});
            this.numValue.Minimum = new decimal(new int[] {
            276447231,
            23283,
            0,
            -2147352576});
            this.numValue.Name = "numValue";
            this.numValue.Size = new System.Drawing.Size(367, 21);
            this.numValue.TabIndex = 1;
            this.tlpHelpButtonInfo.SetToolTip(this.numValue, "控件的数值。");
            // 
            // NumberPropertyForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(474, 495);
            this.Name = "NumberPropertyForm";
            this.Text = "设置数值控件属性";
            this.tlpHelpButtonInfo.SetToolTip(this, "设置控件的属性。");
            ((System.ComponentModel.ISupportInitialize)(this.numIndentSpace)).EndInit();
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
            ((System.ComponentModel.ISupportInitialize)(this.numValue)).EndInit();
            this.ResumeLayout(false);

		}
		#endregion
	}
}
