/*
 * Runs the property dialog for currency (amount) report controls, built on the label property
 * form. ApplyPropertyObjectToForm casts the incoming property object to CurrencyControlProperty,
 * keeps it in mCurrencyControlProperty, and fills the currency-specific boxes, using an
 * indeterminate check box or an empty selection where the object reports a value as not defined.
 * Only after filling does it attach the change handlers. Each handler writes one value back into
 * the shared property object, sets that value's Changed flag and mPropertyChanged, and enables
 * Apply. ApplyPropertyToControls then applies the object to every selected control through an
 * undoable ModifyCurrencyProperty command, and ValidateProperty passes the checks to
 * CurrencyPropertyOperater.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;

using NordaTor.Utility;
using NordaTor.TMS.Common;
using NordaTor.TMS.Common.DesignArea;
using NordaTor.TMS.Common.ControlPropertyManage.ControlPropertis;
using NordaTor.TMS.Common.ControlPropertyManage.PropertyOperater;

namespace NordaTor.TMS.Design.Forms.PropertyForm
{
	/// <summary>
	/// 金额控件属性窗口。
	/// </summary>
	public class CurrencyPropertyForm : NordaTor.TMS.Design.Forms.PropertyForm.LabelPropertyForm
	{
		private System.ComponentModel.IContainer components;

		/// <summary>
		/// 构造函数。
		/// </summary>
		public CurrencyPropertyForm()
		{
			//
			// Windows 窗体设计器支持所必需的
			//
			InitializeComponent();
		}

		/// <summary>
		/// 获取类' 名称。
		/// </summary>
		public override string ClassName
		{
			// The name is a fixed literal rather than being read from GetType(), so it has to be
			// edited by hand if the namespace or class is renamed.
			get 
			{
				return "NordaTor.TMS.Design.Forms.PropertyForm.CurrencyPropertyForm";
			}
		}

		/// <summary>
		/// 清理所有正在使用的资源。
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// Managed components are released only on an explicit dispose; base.Dispose runs in
			// both cases so the inherited controls are still cleaned up.
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// 将控件属性对象的数据显示在窗体上。
		/// </summary>
		/// <param name="controlProperty">要显示的属性对象。</param>
		protected override void ApplyPropertyObjectToForm(ControlProperty controlProperty)
		{
			// 转换报表控件的属性对象。
			mCurrencyControlProperty = (CurrencyControlProperty)controlProperty;
			
			// 调用基类的方法。
			base.ApplyPropertyObjectToForm (controlProperty);

			// 数据属性。
			if (mCurrencyControlProperty.ReadOnlyDefined)
			{
				// Defined values show as a plain two-state check mark.
				this.chkReadOnly.Checked = mCurrencyControlProperty.ReadOnly;
			}
			else
			{
				// An undefined value is shown as Indeterminate; in that state Checked still reads
				// true, so code that reads Checked later treats the option as on.
				this.chkReadOnly.Checked = true;
				this.chkReadOnly.CheckState = CheckState.Indeterminate;
			}

			// 格式属性。
			if (mCurrencyControlProperty.DisplayCurrencySymbolDefined)
			{
				this.chkDisplayCurrencySymbol.Checked = mCurrencyControlProperty.DisplayCurrencySymbol;
			}
			else
			{
				this.chkDisplayCurrencySymbol.Checked = true;
				this.chkDisplayCurrencySymbol.CheckState = CheckState.Indeterminate;
			}
			// The symbol combo follows the check box; an indeterminate box reads as checked, so
			// the combo stays enabled for undefined values.
			this.cboCurrencySymbol.Enabled = this.chkDisplayCurrencySymbol.Checked;

			if (mCurrencyControlProperty.CurrencySymbolDefined)
			{
				this.cboCurrencySymbol.Text = mCurrencyControlProperty.CurrencySymbol;
			}
			else
			{
				// An undefined symbol shows as an empty combo text, which matches the blank first
				// item in the symbol list.
				this.cboCurrencySymbol.Text = "";
			}

			if (mCurrencyControlProperty.DisplayCurrencyNameDefined)
			{
				this.chkDisplayCurrencyName.Checked = mCurrencyControlProperty.DisplayCurrencyName;
			}
			else
			{
				this.chkDisplayCurrencyName.Checked = true;
				this.chkDisplayCurrencyName.CheckState = CheckState.Indeterminate;
			}

			// 外观属性
			if (mCurrencyControlProperty.GridColorDefined)
			{
				this.lblGridColorSample.BackColor = mCurrencyControlProperty.GridColor;
			}
			else
			{
				// Black matches both the designer default of the sample label and the colour the
				// grid-colour dialog starts from when no colour is defined.
				this.lblGridColorSample.BackColor = Color.Black;
			}

			// 值属性
			if (mCurrencyControlProperty.MaxCurrencyDefined)
			{
				this.cboMaxCurrency.Text = mCurrencyControlProperty.MaxCurrency;
			}
			else
			{
				// SelectedIndex -1 clears the selection of a DropDownList combo, so an undefined
				// unit shows as blank instead of a stale item.
				this.cboMaxCurrency.SelectedIndex = -1;
			}

			if (mCurrencyControlProperty.MinCurrencyDefined)
			{
				this.cboMinCurrency.Text = mCurrencyControlProperty.MinCurrency;
			}
			else
			{
				this.cboMinCurrency.SelectedIndex = -1;
			}

			if (mCurrencyControlProperty.CurrencyTypeDefined)
			{
				this.cboCurrencyType.Text = mCurrencyControlProperty.CurrencyType;
			}
			else
			{
				this.cboCurrencyType.SelectedIndex = -1;
			}

			if (mCurrencyControlProperty.ValueDefined)
			{
				// The decimal value is written as text into the two-decimal spinner; an undefined
				// value shows as "0".
				this.txtValue.Text = mCurrencyControlProperty.Value.ToString();
			}
			else
			{
				this.txtValue.Text = "0";
			}

			// 行为属性
			if (mCurrencyControlProperty.PreviewBorderDefined)
			{
				this.chkPreviewBorder.Checked = mCurrencyControlProperty.PreviewBorder;
			}
			else
			{
				this.chkPreviewBorder.Checked = true;
				this.chkPreviewBorder.CheckState = CheckState.Indeterminate;
			}

			if (mCurrencyControlProperty.PrintBorderDefined)
			{
				this.chkPrintBorder.Checked = mCurrencyControlProperty.PrintBorder;
			}
			else
			{
				this.chkPrintBorder.Checked = true;
				this.chkPrintBorder.CheckState = CheckState.Indeterminate;
			}

			// 设计属性
			if (mCurrencyControlProperty.NameHeightDefined)
			{
				// Assigning NumericUpDown.Value outside the control's Minimum–Maximum raises
				// ArgumentOutOfRangeException; the designer leaves this spinner at the default
				// range of 0 to 100.
				this.txtNameHeight.Value = mCurrencyControlProperty.NameHeight;
			}
			else
			{
				this.txtNameHeight.Value = 0;
			}

			// 刷新行为属性的状态及提示信息。
			this.chkPreview_CheckedChanged(null,null);
			// Both visibility handlers run here with null arguments, the preview one on the line
			// above, to enable or clear the preview/print border boxes to match the current
			// visibility options. This happens before the handlers below are attached, so a border
			// box unchecked here sets no Changed flag.
			this.chkPrint_CheckedChanged(null,null);
			// Refreshes the hint labels once the border boxes have their final state.
			this.SetActionInfoText();

			// 挂接事件
			this.btnGridColor.Click += new System.EventHandler(this.btnGridColor_Click);
			// Handlers are attached only after every field is filled, so loading values does not
			// mark the form changed or enable Apply, and mCurrencyControlProperty is already set
			// when any handler first runs.
			this.cboCurrencySymbol.SelectedIndexChanged += new System.EventHandler(this.cboCurrencySymbol_SelectedIndexChanged);
			// The symbol combo is editable, so TextChanged catches typed symbols; picking an item
			// raises both events, which write the same value twice.
			this.cboCurrencySymbol.TextChanged += new System.EventHandler(this.cboCurrencySymbol_TextChanged);
			this.chkReadOnly.CheckedChanged += new System.EventHandler(this.chkReadOnly_CheckedChanged);
			this.chkDisplayCurrencySymbol.CheckedChanged += new System.EventHandler(this.chkDisplayCurrencySymbol_CheckedChanged);
			this.chkDisplayCurrencyName.CheckedChanged += new System.EventHandler(this.chkDisplayCurrencyName_CheckedChanged);
			this.cboMaxCurrency.SelectedIndexChanged += new System.EventHandler(this.cboMaxCurrency_SelectedIndexChanged);
			this.cboMinCurrency.SelectedIndexChanged += new System.EventHandler(this.cboMinCurrency_SelectedIndexChanged);
			this.cboCurrencyType.SelectedIndexChanged += new System.EventHandler(this.cboCurrencyType_SelectedIndexChanged);
			this.chkPreviewBorder.CheckedChanged += new System.EventHandler(this.chkPreviewBorder_CheckedChanged);
			this.chkPrintBorder.CheckedChanged += new System.EventHandler(this.chkPrintBorder_CheckedChanged);
			// Both spinners are hooked on ValueChanged, not on text edits, so the handler sees the
			// parsed decimal.
			this.txtNameHeight.ValueChanged += new System.EventHandler(this.txtNameHeight_TextChanged);
			this.txtValue.ValueChanged += new System.EventHandler(this.txtValue_TextChanged);
			this.chkPrint.CheckedChanged += new System.EventHandler(this.chkPrint_CheckedChanged);
			this.chkPreview.CheckedChanged += new System.EventHandler(this.chkPreview_CheckedChanged);
		}

		#region 数据校验及应用属性设置。

		/// <summary>
		/// 检查属性的数据是否合法。
		/// </summary>
		/// <param name="msg">返回的错误信息。</param>
		/// <returns>如果数据合法，返回 true；否则返回 false。</returns>
		protected override bool ValidateProperty(out string msg)
		{
			// 创建操作符对象。
			CurrencyPropertyOperater po = new CurrencyPropertyOperater();

			// 执行属性校验工作。
			return po.ValidateControlProperty(mCurrencyControlProperty,this.ControlPanel,out msg);
		}

		/// <summary>
		/// 将属性设置的内容应用到控件上。
		/// </summary>
		protected override void ApplyPropertyToControls()
		{
			// Nothing is applied unless some handler has set mPropertyChanged since the last
			// apply.
			if (mPropertyChanged)
			{
				// 创建选择的控件的集合。
				Hashtable ht = new Hashtable();
				// Keys are the selection indices as strings ("0", "1", …); they are distinct, so
				// Hashtable.Add cannot meet a duplicate key.
				for (int i = 0;i < this.ControlsList.SelectionCount;i++)
				{
					ht.Add(i.ToString(),this.ControlsList.GetSelectedObject(i));
				}

				// 建立修改属性的命令对象。
				NordaTor.TMS.Design.Commands.CurrencyCommands.ModifyCurrencyProperty cmd = 
					new NordaTor.TMS.Design.Commands.CurrencyCommands.ModifyCurrencyProperty(this.ControlPanel,ht,mCurrencyControlProperty);

				// 执行修改属性的命令。
				cmd.Execute();

				// 将修改属性的命令对象加入命令管理器。
				NordaTor.TMS.Design.Commands.CommandManager.PushCommand(cmd);

				// 将属性改变标记清除。
				mPropertyChanged = false;

				// 设置报表模板发生了改变。
				this.ControlPanel.SetDirty();
				
				// 刷新区域。
				this.ControlPanel.Refresh();

				// 设置控件的属性。
				if (txtValue.Value != mCurrencyControlProperty.Value)
				{
					// This runs after mPropertyChanged has been cleared; if writing the text
					// raises ValueChanged, txtValue_TextChanged marks the form changed again.
					txtValue.Text = mCurrencyControlProperty.Value.ToString();
				}
			}
		}

		/// <summary>
		/// 公式改变时数据属性所受到的影响。
		/// </summary>
		/// <param name="formula">公式。</param>
		protected override void FormulaChanged(string formula)
		{
			// A non-empty formula forces ReadOnly on and locks the value spinner, and an empty
			// formula clears both. Once handlers are attached, changing chkReadOnly.Checked here
			// also records ReadOnlyChanged through its handler.
			this.chkReadOnly.Checked = (formula.Length > 0);
			this.txtValue.ReadOnly = (formula.Length > 0);
		}

		/// <summary>
		/// 设置行为属性给出的提示信息。
		/// </summary>
		protected override void SetActionInfoText()
		{
			// 调用基类的方法。
			base.SetActionInfoText ();

			// 边框提示信息。
			string border = "";
			// The eight branches cover every on/off combination of display, preview and print
			// border. For example, display on, preview off and print on picks the "display and
			// print, not preview" text, so border is never left empty after the chain.
			if (!this.chkDisplayBorder.Checked && !this.chkPreviewBorder.Checked && !this.chkPrintBorder.Checked)
			{
				border = "控件的边框在显示、预览、打印时不绘制。";
			}
			else if (this.chkDisplayBorder.Checked && !this.chkPreviewBorder.Checked && !this.chkPrintBorder.Checked)				
			{
				border = "控件的边框仅在显示时绘制。";
			}
			else if (!this.chkDisplayBorder.Checked && this.chkPreviewBorder.Checked && !this.chkPrintBorder.Checked)				
			{
				border = "控件的边框仅在预览时绘制。";
			}
			else if (!this.chkDisplayBorder.Checked && !this.chkPreviewBorder.Checked && this.chkPrintBorder.Checked)				
			{
				border = "控件的边框仅在打印时绘制。";
			}
			else if (this.chkDisplayBorder.Checked && this.chkPreviewBorder.Checked && !this.chkPrintBorder.Checked)				
			{
				border = "控件的边框显示、预览时绘制，打印时不绘制。";
			}
			else if (!this.chkDisplayBorder.Checked && this.chkPreviewBorder.Checked && this.chkPrintBorder.Checked)				
			{
				border = "控件的边框在预览、打印时绘制，显示时不绘制。";
			}
			else if (this.chkDisplayBorder.Checked && !this.chkPreviewBorder.Checked && this.chkPrintBorder.Checked)				
			{
				border = "控件的边框在显示、打印时绘制，预览时不绘制。";
			}
			else if (this.chkDisplayBorder.Checked && this.chkPreviewBorder.Checked && this.chkPrintBorder.Checked)				
			{
				border = "控件的边框在显示、预览、打印时均绘制。";
			}

			// 显示边框提示信息。
			this.lblActionInfo2.Text = "";
			if (border.Length > 0)
			{
				if (this.lblActionInfo1.Text.Length <= 0)
				{
					this.lblActionInfo1.Text = "1." + border;
				}
				else
				{
					this.lblActionInfo2.Text = "2." + border;
                }
            }

            // 将提示信息中的“文本”替换为“金额”。
            this.lblActionInfo3.Text = this.lblActionInfo3.Text.Replace("文本", "金额");
        }

        #endregion

        #region 属性修改事件。

		/// <summary>
		/// 只读属性选项改变事件。
		/// </summary>
		private void chkReadOnly_CheckedChanged(object sender, System.EventArgs e)
		{
			// Every handler in this region follows the same sequence: store the value, set its
			// Changed flag, set mPropertyChanged and enable Apply. Failures are written to
			// BaseAppInfo.ErrorLogFile and shown in a message box instead of being thrown.
			try
			{
				// Reads Checked, so an indeterminate box is stored as true.
				this.mCurrencyControlProperty.ReadOnly = this.chkReadOnly.Checked;
				this.mCurrencyControlProperty.ReadOnlyChanged = true;
				this.mPropertyChanged = true;

				// 使“应用”按钮可用。
				this.btnApply.Enabled = true;
			}
			catch(Exception exp)
			{
				string errMsg = "设置只读属性 时出现错误！\r\n错误信息：" + exp.Message;
				NordaTor.Utility.ErrorLog.LogErrorInfo(BaseAppInfo.ErrorLogFile, errMsg);
				MsgHelper.ShowErrorMsg(this, errMsg);
			}
		}

		/// <summary>
		/// 是否绘制货币符号事件。
		/// </summary>
		private void chkDisplayCurrencySymbol_CheckedChanged(object sender, System.EventArgs e)
		{
			try
			{
				this.mCurrencyControlProperty.DisplayCurrencySymbol = this.chkDisplayCurrencySymbol.Checked;
				this.mCurrencyControlProperty.DisplayCurrencySymbolChanged = true;
				this.mPropertyChanged = true;

				// 使“应用”按钮可用。
				this.btnApply.Enabled = true;

				// 设置是否可用。
				this.cboCurrencySymbol.Enabled = this.chkDisplayCurrencySymbol.Checked;
			}
			catch(Exception exp)
			{
				string errMsg = "设置是否绘制货币符号属性 时出现错误！\r\n错误信息：" + exp.Message;
				NordaTor.Utility.ErrorLog.LogErrorInfo(BaseAppInfo.ErrorLogFile, errMsg);
				MsgHelper.ShowErrorMsg(this, errMsg);
			}
		}

		/// <summary>
		/// 货币符号选择事件。
		/// </summary>
		private void cboCurrencySymbol_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// Records the symbol as it appears in the combo text, so the blank item stores an
			// empty symbol.
			this.mCurrencyControlProperty.CurrencySymbol = this.cboCurrencySymbol.Text;
			this.mCurrencyControlProperty.CurrencySymbolChanged = true;
			this.mPropertyChanged = true;

			// 使“应用”按钮可用。
			this.btnApply.Enabled = true;
		}

		/// <summary>
		/// 货币符号文本改变事件。
		/// </summary>
		private void cboCurrencySymbol_TextChanged(object sender, System.EventArgs e)
		{
			// Any typed character updates the symbol at once; the two symbol handlers are the only
			// ones in this region without error handling.
			this.mCurrencyControlProperty.CurrencySymbol = this.cboCurrencySymbol.Text;
			this.mCurrencyControlProperty.CurrencySymbolChanged = true;
			this.mPropertyChanged = true;

			// 使“应用”按钮可用。
			this.btnApply.Enabled = true;
		}

		/// <summary>
		/// 是否绘制金额名称事件。
		/// </summary>
		private void chkDisplayCurrencyName_CheckedChanged(object sender, System.EventArgs e)
		{
			try
			{
				this.mCurrencyControlProperty.DisplayCurrencyName = this.chkDisplayCurrencyName.Checked;
				this.mCurrencyControlProperty.DisplayCurrencyNameChanged = true;
				this.mPropertyChanged = true;

				// 使“应用”按钮可用。
				this.btnApply.Enabled = true;
			}
			catch(Exception exp)
			{
				string errMsg = "设置是否绘制金额名称属性 时出现错误！\r\n错误信息：" + exp.Message;
				NordaTor.Utility.ErrorLog.LogErrorInfo(BaseAppInfo.ErrorLogFile, errMsg);
				MsgHelper.ShowErrorMsg(this, errMsg);
			}
		}

		/// <summary>
		/// 设置表格颜色事件。
		/// </summary>
		private void btnGridColor_Click(object sender, System.EventArgs e)
		{
			try
			{
				ColorDialog dlgColor = new ColorDialog ();
				// The picker opens on the current grid colour, or on black when none is defined,
				// matching the sample label.
				if (mCurrencyControlProperty.GridColorDefined)
				{
					dlgColor.Color = mCurrencyControlProperty.GridColor;
				}
				else
				{
					dlgColor.Color = Color.Black;
				}

				// Only OK commits; cancelling the colour dialog leaves the property object, the
				// sample label and Apply untouched.
				if (dlgColor.ShowDialog (this) == DialogResult.OK)
				{
					mCurrencyControlProperty.GridColor = dlgColor.Color;
					// Unlike the other handlers this also sets the Defined flag, so the stored
					// colour seeds the picker and sample the next time this object is shown.
					mCurrencyControlProperty.GridColorDefined = true;
					mCurrencyControlProperty.GridColorChanged = true;
					this.lblGridColorSample.BackColor = dlgColor.Color;
					mPropertyChanged = true;

					// 使“应用”按钮可用。
					this.btnApply.Enabled = true;
				}
			}
			catch(Exception exp)
			{
				string errMsg = "设置金额表格颜色属性 时出现错误！\r\n错误信息：" + exp.Message;
				NordaTor.Utility.ErrorLog.LogErrorInfo(BaseAppInfo.ErrorLogFile, errMsg);
				MsgHelper.ShowErrorMsg(this, errMsg);
			}
		}

		/// <summary>
		/// 修改最大金额单位属性事件。
		/// </summary>
		private void cboMaxCurrency_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			try
			{
				// The combo is a DropDownList, so Text is one of its listed units or empty when
				// nothing is selected.
				this.mCurrencyControlProperty.MaxCurrency = this.cboMaxCurrency.Text;
				this.mCurrencyControlProperty.MaxCurrencyChanged = true;
				this.mPropertyChanged = true;

				// 使“应用”按钮可用。
				this.btnApply.Enabled = true;
			}
			catch(Exception exp)
			{
				string errMsg = "设置最大金额单位属性 时出现错误！\r\n错误信息：" + exp.Message;
				NordaTor.Utility.ErrorLog.LogErrorInfo(BaseAppInfo.ErrorLogFile, errMsg);
				MsgHelper.ShowErrorMsg(this, errMsg);
			}
		}

		/// <summary>
		/// 修改最小金额单位属性事件。
		/// </summary>
		private void cboMinCurrency_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			try
			{
				this.mCurrencyControlProperty.MinCurrency = this.cboMinCurrency.Text;
				this.mCurrencyControlProperty.MinCurrencyChanged = true;
				this.mPropertyChanged = true;

				// 使“应用”按钮可用。
				this.btnApply.Enabled = true;
			}
			catch(Exception exp)
			{
				string errMsg = "设置最小金额单位属性 时出现错误！\r\n错误信息：" + exp.Message;
				NordaTor.Utility.ErrorLog.LogErrorInfo(BaseAppInfo.ErrorLogFile, errMsg);
				MsgHelper.ShowErrorMsg(this, errMsg);
			}
		}

		/// <summary>
		/// 修改金额类型属性事件。
		/// </summary>
		private void cboCurrencyType_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			try
			{
				this.mCurrencyControlProperty.CurrencyType = this.cboCurrencyType.Text;
				this.mCurrencyControlProperty.CurrencyTypeChanged = true;
				this.mPropertyChanged = true;

				// 使“应用”按钮可用。
				this.btnApply.Enabled = true;
			}
			catch(Exception exp)
			{
				string errMsg = "设置金额类型属性 时出现错误！\r\n错误信息：" + exp.Message;
				NordaTor.Utility.ErrorLog.LogErrorInfo(BaseAppInfo.ErrorLogFile, errMsg);
				MsgHelper.ShowErrorMsg(this, errMsg);
			}
		}

		/// <summary>
		/// 修改金额数值属性事件。
		/// </summary>
		private void txtValue_TextChanged(object sender, System.EventArgs e)
		{
			try
			{
				// Value is the spinner's decimal, limited to two decimal places and to the
				// spinner's Maximum.
				this.mCurrencyControlProperty.Value = this.txtValue.Value;
				this.mCurrencyControlProperty.ValueChanged = true;
				this.mPropertyChanged = true;

				// 使“应用”按钮可用。
				this.btnApply.Enabled = true;
			}
			catch(Exception exp)
			{
				string errMsg = "修改金额数值属性 时出现错误！\r\n错误信息：" + exp.Message;
				NordaTor.Utility.ErrorLog.LogErrorInfo(BaseAppInfo.ErrorLogFile, errMsg);
				MsgHelper.ShowErrorMsg(this, errMsg);
			}
		}		

		/// <summary>
		/// 金额名称行的高度改变事件。
		/// </summary>
		private void txtNameHeight_TextChanged(object sender, System.EventArgs e)
		{
			try
			{
				// The height is compared with the control height from the layout group. For
				// example, 10 against a control height of 10 warns because 10 >= 10. The warning
				// only moves focus back; the height is still stored below.
				if (this.txtNameHeight.Value >= this.txtControlSizeH.Value)
				{
					MsgHelper.ShowExclamationMsg(this, "金额名称行的高度必须小于控件的高度。");
					this.txtNameHeight.Select();
				}
				this.mCurrencyControlProperty.NameHeight = this.txtNameHeight.Value;
				this.mCurrencyControlProperty.NameHeightChanged = true;
				this.mPropertyChanged = true;

				// 使“应用”按钮可用。
				this.btnApply.Enabled = true;
			}
			catch(Exception exp)
			{
				string errMsg = "设置金额名称行的高度属性 时出现错误！\r\n错误信息：" + exp.Message;
				NordaTor.Utility.ErrorLog.LogErrorInfo(BaseAppInfo.ErrorLogFile, errMsg);
				MsgHelper.ShowErrorMsg(this, errMsg);
			}
		}

		/// <summary>
		/// 预览时绘制边框选项改变事件。
		/// </summary>
		private void chkPreviewBorder_CheckedChanged(object sender, System.EventArgs e)
		{
			try
			{
				// Unchecking the preview option unchecks this box too, and that change also passes
				// through here and is recorded.
				this.mCurrencyControlProperty.PreviewBorder = this.chkPreviewBorder.Checked;
				this.mCurrencyControlProperty.PreviewBorderChanged = true;
				this.mPropertyChanged = true;

				// 使“应用”按钮可用。
				this.btnApply.Enabled = true;

				// 行为属性提示信息。
				this.SetActionInfoText();
			}
			catch(Exception exp)
			{
				string errMsg = "设置 预览时绘制边框属性 时出现错误！\r\n错误信息：" + exp.Message;
				NordaTor.Utility.ErrorLog.LogErrorInfo(BaseAppInfo.ErrorLogFile, errMsg);
				MsgHelper.ShowErrorMsg(this, errMsg);
			}
		}

		/// <summary>
		/// 打印时绘制边框选项改变事件。
		/// </summary>
		private void chkPrintBorder_CheckedChanged(object sender, System.EventArgs e)
		{
			try
			{
				// Same flow as the preview border handler, refreshing the hints so the border
				// message matches the new print setting.
				this.mCurrencyControlProperty.PrintBorder = this.chkPrintBorder.Checked;
				this.mCurrencyControlProperty.PrintBorderChanged = true;
				this.mPropertyChanged = true;

				// 使“应用”按钮可用。
				this.btnApply.Enabled = true;

				// 行为属性提示信息。
				this.SetActionInfoText();
			}
			catch(Exception exp)
			{
				string errMsg = "设置 打印时绘制边框属性 时出现错误！\r\n错误信息：" + exp.Message;
				NordaTor.Utility.ErrorLog.LogErrorInfo(BaseAppInfo.ErrorLogFile, errMsg);
				MsgHelper.ShowErrorMsg(this, errMsg);
			}
		}

		#endregion

		#region 设置行为属性。

		/// <summary>
		/// 预览事件。
		/// </summary>
		protected override void chkPreview_CheckedChanged(object sender, System.EventArgs e)
		{
			// 调用基类的方法。
			base.chkPreview_CheckedChanged (sender, e);

			// 設置“预览时绘制边框”选项。
			if (this.chkPreview.Checked)
			{
				// When preview is on the user may choose the preview border; when it is off the
				// box is forced unchecked and locked.
				this.chkPreviewBorder.Enabled = true;
			}
			else
			{
				// Unchecking before disabling lets the border handler store false, if it is
				// attached, while the box still reflects the change.
				this.chkPreviewBorder.Checked = false;
				this.chkPreviewBorder.Enabled = false;
			}
		}

		/// <summary>
		/// 打印事件。
		/// </summary>
		protected override void chkPrint_CheckedChanged(object sender, System.EventArgs e)
		{
			// 调用基类的方法。
			base.chkPrint_CheckedChanged (sender, e);

			// 設置“打印时绘制边框”选项。
			if (this.chkPrint.Checked)
			{
				this.chkPrintBorder.Enabled = true;
			}
			else
			{
				// Mirrors the preview case for printing: with printing off the print border is
				// locked and forced off, and the handler records false.
				this.chkPrintBorder.Enabled = false;
				this.chkPrintBorder.Checked = false;
			}
		}
		#endregion

		#region	Windows 窗体设计器生成的代码
		/// <summary>
		/// Shared state for every handler in this form; it is set only by
		/// ApplyPropertyObjectToForm, which is also the only place the handlers are attached.
		/// </summary>
		private NordaTor.TMS.Common.ControlPropertyManage.ControlPropertis.CurrencyControlProperty mCurrencyControlProperty;
		private System.Windows.Forms.CheckBox chkReadOnly;
		private System.Windows.Forms.CheckBox chkDisplayCurrencySymbol;
		/// <summary>
		/// No DropDownStyle is set, so this combo stays editable, which is why both its text and
		/// selection events are handled.
		/// </summary>
		private System.Windows.Forms.ComboBox cboCurrencySymbol;
		private System.Windows.Forms.CheckBox chkDisplayCurrencyName;
		private System.Windows.Forms.Label lblGridColor;
		private System.Windows.Forms.Label lblGridColorSample;
		private System.Windows.Forms.Button btnGridColor;
		private System.Windows.Forms.Label lblMaxCurrency;
		private System.Windows.Forms.ComboBox cboMaxCurrency;
		private System.Windows.Forms.ComboBox cboMinCurrency;
		private System.Windows.Forms.Label lblMinCurrency;
		private System.Windows.Forms.ComboBox cboCurrencyType;
		private System.Windows.Forms.Label lblCurrencyType;
		private System.Windows.Forms.GroupBox grpCurrencyUnit;
		private System.Windows.Forms.CheckBox chkPreviewBorder;
		private System.Windows.Forms.Label lblNameHeight;
		private System.Windows.Forms.Label lblNameLineHeightUnit;
		/// <summary>
		/// Height of the amount-name row, shown with one decimal place in the unit named by
		/// lblNameLineHeightUnit.
		/// </summary>
		private System.Windows.Forms.NumericUpDown txtNameHeight;
		/// <summary>
		/// Amount shown with two decimal places; txtValue_TextChanged copies its decimal Value into
		/// the property object.
		/// </summary>
		private System.Windows.Forms.NumericUpDown txtValue;
		private System.Windows.Forms.Label lblValue;
		private System.Windows.Forms.CheckBox chkPrintBorder;
		/// <summary>
		/// Creates the currency controls and places them inside the group boxes inherited from the
		/// label form: value and read-only in the data group, symbol, name, units and type in the
		/// format group, grid colour in the appearance group, and the border boxes in the behaviour
		/// group. Inherited text controls the currency control does not use (content box,
		/// right-to-left, vertical, auto-wrap) are hidden, and labels and tooltips are reworded for
		/// amounts. Layout is suspended on every touched container until all changes are made.
		/// </summary>
		private void InitializeComponent()
		{
			this.btnGridColor = new System.Windows.Forms.Button();
			this.lblGridColor = new System.Windows.Forms.Label();
			this.cboCurrencySymbol = new System.Windows.Forms.ComboBox();
			this.chkReadOnly = new System.Windows.Forms.CheckBox();
			this.chkDisplayCurrencySymbol = new System.Windows.Forms.CheckBox();
			this.chkDisplayCurrencyName = new System.Windows.Forms.CheckBox();
			this.lblGridColorSample = new System.Windows.Forms.Label();
			this.lblMaxCurrency = new System.Windows.Forms.Label();
			this.cboMaxCurrency = new System.Windows.Forms.ComboBox();
			this.cboMinCurrency = new System.Windows.Forms.ComboBox();
			this.lblMinCurrency = new System.Windows.Forms.Label();
			this.cboCurrencyType = new System.Windows.Forms.ComboBox();
			this.lblCurrencyType = new System.Windows.Forms.Label();
			this.grpCurrencyUnit = new System.Windows.Forms.GroupBox();
			this.chkPreviewBorder = new System.Windows.Forms.CheckBox();
			this.lblNameHeight = new System.Windows.Forms.Label();
			this.lblNameLineHeightUnit = new System.Windows.Forms.Label();
			this.txtNameHeight = new System.Windows.Forms.NumericUpDown();
			this.txtValue = new System.Windows.Forms.NumericUpDown();
			this.lblValue = new System.Windows.Forms.Label();
			this.chkPrintBorder = new System.Windows.Forms.CheckBox();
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
			this.grpCurrencyUnit.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.txtNameHeight)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtValue)).BeginInit();
			this.SuspendLayout();
			// 
			// tlpHelpButtonInfo
			// 
			this.tlpHelpButtonInfo.SetToolTip(this.grpText, "设置金额控件的属性。");
			// 
			// txtContent
			// 
			this.txtContent.Location = new System.Drawing.Point(51, 109);
			this.txtContent.Multiline = false;
			this.txtContent.Size = new System.Drawing.Size(367, 21);
			this.tlpHelpButtonInfo.SetToolTip(this.txtContent, "文本内容。");
			this.txtContent.Visible = false;
			// 
			// lblTextContent
			// 
			this.lblTextContent.Location = new System.Drawing.Point(12, 24);
			this.lblTextContent.Text = "金额：";
			this.tlpHelpButtonInfo.SetToolTip(this.lblTextContent, "文本内容。");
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
			this.cboLineAlignment.TabIndex = 6;
			this.tlpHelpButtonInfo.SetToolTip(this.cboLineAlignment, "选择文本的垂直对齐方式。");
			// 
			// lblLineAlignment
			// 
			this.lblLineAlignment.TabIndex = 5;
			this.tlpHelpButtonInfo.SetToolTip(this.lblLineAlignment, "文本的垂直对齐方式。");
			// 
			// chkRightToLeft
			// 
			this.chkRightToLeft.Location = new System.Drawing.Point(214, 193);
			this.chkRightToLeft.Tag = "5";
			this.tlpHelpButtonInfo.SetToolTip(this.chkRightToLeft, "设置文本是否从右到左显示。");
			this.chkRightToLeft.Visible = false;
			// 
			// chkVertical
			// 
			this.chkVertical.Location = new System.Drawing.Point(214, 221);
			this.chkVertical.Tag = "";
			this.tlpHelpButtonInfo.SetToolTip(this.chkVertical, "设置文本是否垂直显示。");
			this.chkVertical.Visible = false;
			// 
			// chkAutoWrap
			// 
			this.chkAutoWrap.Location = new System.Drawing.Point(324, 221);
			this.tlpHelpButtonInfo.SetToolTip(this.chkAutoWrap, "设置文本是否自动换行。");
			this.chkAutoWrap.Visible = false;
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
			this.tpbTextProperty.Text = "金额";
			this.tlpHelpButtonInfo.SetToolTip(this.tpbTextProperty, "设置金额控件的属性。");
			this.tpbTextProperty.ToolTipText = "设置金额控件的属性。";
			// 
			// chkMustInputDataBeforePrint
			// 
			this.tlpHelpButtonInfo.SetToolTip(this.chkMustInputDataBeforePrint, "打印前不能为空。\r\n该属性用于指定在打印前，是否必须输入数据。");
			this.chkMustInputDataBeforePrint.Visible = true;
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
			this.lblFormula.Location = new System.Drawing.Point(12, 51);
			this.tlpHelpButtonInfo.SetToolTip(this.lblFormula, "公式定义。");
			// 
			// grpData
			// 
			this.grpData.Controls.Add(this.txtValue);
			this.grpData.Controls.Add(this.chkReadOnly);
			this.grpData.Controls.Add(this.lblValue);
			this.grpData.Size = new System.Drawing.Size(427, 105);
			this.tlpHelpButtonInfo.SetToolTip(this.grpData, "设置金额控件的数据属性。");
			this.grpData.Controls.SetChildIndex(this.btnEditFormula, 0);
			this.grpData.Controls.SetChildIndex(this.lblValue, 0);
			this.grpData.Controls.SetChildIndex(this.chkReadOnly, 0);
			this.grpData.Controls.SetChildIndex(this.lblTextContent, 0);
			this.grpData.Controls.SetChildIndex(this.lblFormula, 0);
			this.grpData.Controls.SetChildIndex(this.txtFormula, 0);
			this.grpData.Controls.SetChildIndex(this.txtContent, 0);
			this.grpData.Controls.SetChildIndex(this.txtValue, 0);
			// 
			// grpFormat
			// 
			this.grpFormat.Controls.Add(this.cboCurrencyType);
			this.grpFormat.Controls.Add(this.txtNameHeight);
			this.grpFormat.Controls.Add(this.chkDisplayCurrencySymbol);
			this.grpFormat.Controls.Add(this.cboCurrencySymbol);
			this.grpFormat.Controls.Add(this.lblNameLineHeightUnit);
			this.grpFormat.Controls.Add(this.chkDisplayCurrencyName);
			this.grpFormat.Controls.Add(this.lblNameHeight);
			this.grpFormat.Controls.Add(this.grpCurrencyUnit);
			this.grpFormat.Controls.Add(this.lblCurrencyType);
			this.grpFormat.Location = new System.Drawing.Point(12, 124);
			this.grpFormat.Size = new System.Drawing.Size(427, 126);
			this.tlpHelpButtonInfo.SetToolTip(this.grpFormat, "设置金额控件的格式属性。");
			this.grpFormat.Controls.SetChildIndex(this.lblCurrencyType, 0);
			this.grpFormat.Controls.SetChildIndex(this.grpCurrencyUnit, 0);
			this.grpFormat.Controls.SetChildIndex(this.lblNameHeight, 0);
			this.grpFormat.Controls.SetChildIndex(this.chkDisplayCurrencyName, 0);
			this.grpFormat.Controls.SetChildIndex(this.lblNameLineHeightUnit, 0);
			this.grpFormat.Controls.SetChildIndex(this.cboCurrencySymbol, 0);
			this.grpFormat.Controls.SetChildIndex(this.chkDisplayCurrencySymbol, 0);
			this.grpFormat.Controls.SetChildIndex(this.chkAutoWrap, 0);
			this.grpFormat.Controls.SetChildIndex(this.chkVertical, 0);
			this.grpFormat.Controls.SetChildIndex(this.chkRightToLeft, 0);
			this.grpFormat.Controls.SetChildIndex(this.lblLineAlignment, 0);
			this.grpFormat.Controls.SetChildIndex(this.lblAlignment, 0);
			this.grpFormat.Controls.SetChildIndex(this.cboLineAlignment, 0);
			this.grpFormat.Controls.SetChildIndex(this.txtNameHeight, 0);
			this.grpFormat.Controls.SetChildIndex(this.cboAlignment, 0);
			this.grpFormat.Controls.SetChildIndex(this.cboCurrencyType, 0);
			// 
			// btnEditFormula
			// 
			this.btnEditFormula.Location = new System.Drawing.Point(387, 47);
			this.tlpHelpButtonInfo.SetToolTip(this.btnEditFormula, "编辑公式");
			// 
			// chkPreviewPrintData
			// 
			this.chkPreviewPrintData.Location = new System.Drawing.Point(322, 65);
			this.chkPreviewPrintData.TabIndex = 10;
			this.chkPreviewPrintData.Text = "预览打印金额";
			this.tlpHelpButtonInfo.SetToolTip(this.chkPreviewPrintData, "预览或打印时，是否显示控件的金额值。");
			// 
			// lblActionInfo3
			// 
			this.lblActionInfo3.Location = new System.Drawing.Point(52, 96);
			this.lblActionInfo3.Size = new System.Drawing.Size(264, 12);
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
			this.chkPreviewPrintBorder.Location = new System.Drawing.Point(322, 88);
			this.chkPreviewPrintBorder.TabIndex = 11;
			this.tlpHelpButtonInfo.SetToolTip(this.chkPreviewPrintBorder, "打印时，是否绘制控件的边框。\r\n在打印时，三维边框样式将显示为单边框。");
			this.chkPreviewPrintBorder.Visible = false;
			// 
			// lblActionInfo2
			// 
			this.lblActionInfo2.Location = new System.Drawing.Point(52, 79);
			this.lblActionInfo2.Size = new System.Drawing.Size(264, 12);
			// 
			// lblLineWidth
			// 
			this.tlpHelpButtonInfo.SetToolTip(this.lblLineWidth, "控件的边框宽度。");
			// 
			// lblControlSizeH
			// 
			this.lblControlSizeH.Location = new System.Drawing.Point(222, 44);
			this.tlpHelpButtonInfo.SetToolTip(this.lblControlSizeH, "控件的边框高度。");
			// 
			// lblControlSizeW
			// 
			this.lblControlSizeW.Location = new System.Drawing.Point(222, 19);
			this.tlpHelpButtonInfo.SetToolTip(this.lblControlSizeW, "控件的边框宽度。");
			// 
			// lblControlPositionX
			// 
			this.lblControlPositionX.Location = new System.Drawing.Point(16, 19);
			this.tlpHelpButtonInfo.SetToolTip(this.lblControlPositionX, "控件左上角的横坐标。");
			// 
			// lblControlPositionY
			// 
			this.lblControlPositionY.Location = new System.Drawing.Point(16, 44);
			this.tlpHelpButtonInfo.SetToolTip(this.lblControlPositionY, "控件左上角的纵坐标。");
			// 
			// chkLocked
			// 
			this.chkLocked.Location = new System.Drawing.Point(16, 65);
			this.tlpHelpButtonInfo.SetToolTip(this.chkLocked, "是否锁定。\r\n如果锁定，则不能使用鼠标调整控件的大小和位置。");
			// 
			// txtName
			// 
			this.txtName.Location = new System.Drawing.Point(67, 14);
			this.tlpHelpButtonInfo.SetToolTip(this.txtName, "控件的名称。\r\n名称忽略大小写。两个控件的名称不能相同。");
			// 
			// lblName
			// 
			this.lblName.Location = new System.Drawing.Point(16, 18);
			this.tlpHelpButtonInfo.SetToolTip(this.lblName, "控件的名称。\r\n名称忽略大小写。两个控件的名称不能相同。");
			// 
			// chkDisplay
			// 
			this.chkDisplay.Location = new System.Drawing.Point(140, 19);
			this.tlpHelpButtonInfo.SetToolTip(this.chkDisplay, "是否显示控件。\r\n用于指定在屏幕上显示模板时，是否绘制本控件。");
			// 
			// chkPreview
			// 
			this.chkPreview.Location = new System.Drawing.Point(224, 19);
			this.tlpHelpButtonInfo.SetToolTip(this.chkPreview, "是否预览控件。\r\n用于指定在预览模板时，是否绘制本控件。");
			// 
			// chkPrint
			// 
			this.chkPrint.Location = new System.Drawing.Point(322, 19);
			this.tlpHelpButtonInfo.SetToolTip(this.chkPrint, "是否打印。\r\n用于指定在进行预览、打印时是否绘制本控件。");
			// 
			// lblControlPanelSizeW
			// 
			this.lblControlPanelSizeW.Location = new System.Drawing.Point(382, 19);
			// 
			// lblControlPanelPositionY
			// 
			this.lblControlPanelPositionY.Location = new System.Drawing.Point(176, 44);
			// 
			// lblControlPanelPositionX
			// 
			this.lblControlPanelPositionX.Location = new System.Drawing.Point(176, 19);
			// 
			// lblControlPanelSizeH
			// 
			this.lblControlPanelSizeH.Location = new System.Drawing.Point(382, 44);
			// 
			// lblTabIndex
			// 
			this.lblTabIndex.Location = new System.Drawing.Point(13, 21);
			this.tlpHelpButtonInfo.SetToolTip(this.lblTabIndex, "Tab键次序。\r\n用于指定通过Tab键切换控件时的顺序。\r\n在设计器中可以通过Ctrl+Tab键切换控件，-1表示不接受Tab键。");
			// 
			// lblAlias
			// 
			this.lblAlias.Location = new System.Drawing.Point(222, 18);
			this.tlpHelpButtonInfo.SetToolTip(this.lblAlias, "控件的别名。\r\n用于在提示信息中标识本控件。");
			// 
			// txtAlias
			// 
			this.txtAlias.Location = new System.Drawing.Point(273, 14);
			this.tlpHelpButtonInfo.SetToolTip(this.txtAlias, "控件的别名。\r\n用于在提示信息中标识本控件。");
			// 
			// grpFacade
			// 
			this.grpFacade.Controls.Add(this.lblGridColorSample);
			this.grpFacade.Controls.Add(this.lblGridColor);
			this.grpFacade.Controls.Add(this.btnGridColor);
			this.grpFacade.Location = new System.Drawing.Point(12, 152);
			this.tlpHelpButtonInfo.SetToolTip(this.grpFacade, "设置控件的外观属性。");
			this.grpFacade.Controls.SetChildIndex(this.btnGridColor, 0);
			this.grpFacade.Controls.SetChildIndex(this.lblGridColor, 0);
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
			this.grpFacade.Controls.SetChildIndex(this.lblGridColorSample, 0);
			// 
			// grpLayout
			// 
			this.grpLayout.Location = new System.Drawing.Point(12, 60);
			this.grpLayout.Size = new System.Drawing.Size(426, 87);
			this.tlpHelpButtonInfo.SetToolTip(this.grpLayout, "设置控件的布局");
			// 
			// grpAction
			// 
			this.grpAction.Controls.Add(this.chkPrintBorder);
			this.grpAction.Controls.Add(this.chkPreviewBorder);
			this.grpAction.Location = new System.Drawing.Point(12, 289);
			this.grpAction.Size = new System.Drawing.Size(426, 115);
			this.tlpHelpButtonInfo.SetToolTip(this.grpAction, "设置控件的行为属性。");
			this.grpAction.Controls.SetChildIndex(this.lblActionInfo2, 0);
			this.grpAction.Controls.SetChildIndex(this.lblActionInfo3, 0);
			this.grpAction.Controls.SetChildIndex(this.chkPreviewBorder, 0);
			this.grpAction.Controls.SetChildIndex(this.chkDisplayBorder, 0);
			this.grpAction.Controls.SetChildIndex(this.chkPreviewPrintBorder, 0);
			this.grpAction.Controls.SetChildIndex(this.chkPreviewPrintData, 0);
			this.grpAction.Controls.SetChildIndex(this.chkDisplay, 0);
			this.grpAction.Controls.SetChildIndex(this.chkPreview, 0);
			this.grpAction.Controls.SetChildIndex(this.lblActionInfo1, 0);
			this.grpAction.Controls.SetChildIndex(this.chkMustInputDataBeforePrint, 0);
			this.grpAction.Controls.SetChildIndex(this.chkPrint, 0);
			this.grpAction.Controls.SetChildIndex(this.lblTabIndex, 0);
			this.grpAction.Controls.SetChildIndex(this.txtTabIndex, 0);
			this.grpAction.Controls.SetChildIndex(this.chkPrintBorder, 0);
			// 
			// txtControlSizeH
			// 
			this.txtControlSizeH.Location = new System.Drawing.Point(273, 40);
			this.tlpHelpButtonInfo.SetToolTip(this.txtControlSizeH, "控件的边框高度。");
			// 
			// txtControlSizeW
			// 
			this.txtControlSizeW.Location = new System.Drawing.Point(273, 15);
			this.tlpHelpButtonInfo.SetToolTip(this.txtControlSizeW, "控件的边框宽度。");
			// 
			// txtControlPositionY
			// 
			this.txtControlPositionY.Location = new System.Drawing.Point(67, 40);
			this.tlpHelpButtonInfo.SetToolTip(this.txtControlPositionY, "控件左上角的纵坐标。");
			// 
			// txtControlPositionX
			// 
			this.txtControlPositionX.Location = new System.Drawing.Point(67, 15);
			this.tlpHelpButtonInfo.SetToolTip(this.txtControlPositionX, "控件左上角的横坐标。");
			// 
			// txtTabIndex
			// 
			this.txtTabIndex.Location = new System.Drawing.Point(82, 17);
			this.tlpHelpButtonInfo.SetToolTip(this.txtTabIndex, "Tab键次序。\r\n用于指定通过Tab键切换控件时的顺序。\r\n在设计器中可以通过Ctrl+Tab键切换控件，-1表示不接受Tab键。");
			// 
			// lblActionInfo1
			// 
			this.lblActionInfo1.Location = new System.Drawing.Point(16, 62);
			this.lblActionInfo1.Size = new System.Drawing.Size(300, 12);
			// 
			// grpDesign
			// 
			this.grpDesign.Size = new System.Drawing.Size(427, 42);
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
			// btnGridColor
			// 
			this.btnGridColor.Location = new System.Drawing.Point(380, 100);
			this.btnGridColor.Name = "btnGridColor";
			this.btnGridColor.Size = new System.Drawing.Size(31, 21);
			this.btnGridColor.TabIndex = 28;
			this.btnGridColor.Text = "...";
			this.tlpHelpButtonInfo.SetToolTip(this.btnGridColor, "设置表格颜色。");
			// 
			// lblGridColor
			// 
			this.lblGridColor.AutoSize = true;
			this.lblGridColor.Location = new System.Drawing.Point(229, 104);
			this.lblGridColor.Name = "lblGridColor";
			this.lblGridColor.Size = new System.Drawing.Size(65, 12);
			this.lblGridColor.TabIndex = 25;
			this.lblGridColor.Text = "表格颜色：";
			this.tlpHelpButtonInfo.SetToolTip(this.lblGridColor, "表格颜色。");
			// 
			// cboCurrencySymbol
			// 
			this.cboCurrencySymbol.Items.AddRange(new object[] {
															"",
															"￥",
															"＄"});
			this.cboCurrencySymbol.Location = new System.Drawing.Point(109, 72);
			this.cboCurrencySymbol.Name = "cboCurrencySymbol";
			this.cboCurrencySymbol.Size = new System.Drawing.Size(54, 20);
			this.cboCurrencySymbol.TabIndex = 8;
			this.tlpHelpButtonInfo.SetToolTip(this.cboCurrencySymbol, "货币符号。");
			// 
			// chkReadOnly
			// 
			this.chkReadOnly.AutoSize = true;
			this.chkReadOnly.Location = new System.Drawing.Point(50, 78);
			this.chkReadOnly.Name = "chkReadOnly";
			this.chkReadOnly.Size = new System.Drawing.Size(48, 16);
			this.chkReadOnly.TabIndex = 4;
			this.chkReadOnly.Text = "只读";
			this.tlpHelpButtonInfo.SetToolTip(this.chkReadOnly, "是否只读。\r\n如果只读，则不能在控件中输入数据。");
			// 
			// chkDisplayCurrencySymbol
			// 
			this.chkDisplayCurrencySymbol.AutoSize = true;
			this.chkDisplayCurrencySymbol.Location = new System.Drawing.Point(7, 74);
			this.chkDisplayCurrencySymbol.Name = "chkDisplayCurrencySymbol";
			this.chkDisplayCurrencySymbol.Size = new System.Drawing.Size(96, 16);
			this.chkDisplayCurrencySymbol.TabIndex = 7;
			this.chkDisplayCurrencySymbol.Text = "绘制货币符号";
			this.tlpHelpButtonInfo.SetToolTip(this.chkDisplayCurrencySymbol, "是否绘制货币符号。");
			// 
			// chkDisplayCurrencyName
			// 
			this.chkDisplayCurrencyName.AutoSize = true;
			this.chkDisplayCurrencyName.Location = new System.Drawing.Point(7, 100);
			this.chkDisplayCurrencyName.Name = "chkDisplayCurrencyName";
			this.chkDisplayCurrencyName.Size = new System.Drawing.Size(96, 16);
			this.chkDisplayCurrencyName.TabIndex = 10;
			this.chkDisplayCurrencyName.Text = "绘制金额名称";
			this.tlpHelpButtonInfo.SetToolTip(this.chkDisplayCurrencyName, "是否绘制金额名称。");
			// 
			// lblGridColorSample
			// 
			this.lblGridColorSample.BackColor = System.Drawing.Color.Black;
			this.lblGridColorSample.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lblGridColorSample.Location = new System.Drawing.Point(292, 101);
			this.lblGridColorSample.Name = "lblGridColorSample";
			this.lblGridColorSample.Size = new System.Drawing.Size(85, 19);
			this.lblGridColorSample.TabIndex = 27;
			this.tlpHelpButtonInfo.SetToolTip(this.lblGridColorSample, "表格颜色。");
			// 
			// lblMaxCurrency
			// 
			this.lblMaxCurrency.AutoSize = true;
			this.lblMaxCurrency.Location = new System.Drawing.Point(6, 18);
			this.lblMaxCurrency.Name = "lblMaxCurrency";
			this.lblMaxCurrency.Size = new System.Drawing.Size(41, 12);
			this.lblMaxCurrency.TabIndex = 0;
			this.lblMaxCurrency.Text = "最高：";
			this.tlpHelpButtonInfo.SetToolTip(this.lblMaxCurrency, "金额最高位。");
			// 
			// cboMaxCurrency
			// 
			this.cboMaxCurrency.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboMaxCurrency.Items.AddRange(new object[] {
															"十",
															"百",
															"千",
															"万",
															"十万",
															"百万",
															"千万",
															"亿",
															"十亿"});
			this.cboMaxCurrency.Location = new System.Drawing.Point(47, 15);
			this.cboMaxCurrency.Name = "cboMaxCurrency";
			this.cboMaxCurrency.Size = new System.Drawing.Size(50, 20);
			this.cboMaxCurrency.TabIndex = 1;
			this.tlpHelpButtonInfo.SetToolTip(this.cboMaxCurrency, "金额最高位。");
			// 
			// cboMinCurrency
			// 
			this.cboMinCurrency.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboMinCurrency.Items.AddRange(new object[] {
															"分",
															"角",
															"元",
															"十",
															"百",
															"千",
															"万"});
			this.cboMinCurrency.Location = new System.Drawing.Point(146, 14);
			this.cboMinCurrency.Name = "cboMinCurrency";
			this.cboMinCurrency.Size = new System.Drawing.Size(50, 20);
			this.cboMinCurrency.TabIndex = 3;
			this.tlpHelpButtonInfo.SetToolTip(this.cboMinCurrency, "金额最低位。");
			// 
			// lblMinCurrency
			// 
			this.lblMinCurrency.AutoSize = true;
			this.lblMinCurrency.Location = new System.Drawing.Point(105, 18);
			this.lblMinCurrency.Name = "lblMinCurrency";
			this.lblMinCurrency.Size = new System.Drawing.Size(41, 12);
			this.lblMinCurrency.TabIndex = 2;
			this.lblMinCurrency.Text = "最低：";
			this.tlpHelpButtonInfo.SetToolTip(this.lblMinCurrency, "金额最低位。");
			// 
			// cboCurrencyType
			// 
			this.cboCurrencyType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboCurrencyType.Items.AddRange(new object[] {
															"小写",
															"大写"});
			this.cboCurrencyType.Location = new System.Drawing.Point(279, 98);
			this.cboCurrencyType.Name = "cboCurrencyType";
			this.cboCurrencyType.Size = new System.Drawing.Size(73, 20);
			this.cboCurrencyType.TabIndex = 12;
			this.tlpHelpButtonInfo.SetToolTip(this.cboCurrencyType, "选择金额显示类型。");
			// 
			// lblCurrencyType
			// 
			this.lblCurrencyType.AutoSize = true;
			this.lblCurrencyType.Location = new System.Drawing.Point(215, 102);
			this.lblCurrencyType.Name = "lblCurrencyType";
			this.lblCurrencyType.Size = new System.Drawing.Size(65, 12);
			this.lblCurrencyType.TabIndex = 11;
			this.lblCurrencyType.Text = "金额类型：";
			this.tlpHelpButtonInfo.SetToolTip(this.lblCurrencyType, "金额显示类型。");
			// 
			// grpCurrencyUnit
			// 
			this.grpCurrencyUnit.Controls.Add(this.lblMinCurrency);
			this.grpCurrencyUnit.Controls.Add(this.cboMinCurrency);
			this.grpCurrencyUnit.Controls.Add(this.cboMaxCurrency);
			this.grpCurrencyUnit.Controls.Add(this.lblMaxCurrency);
			this.grpCurrencyUnit.Location = new System.Drawing.Point(217, 46);
			this.grpCurrencyUnit.Name = "grpCurrencyUnit";
			this.grpCurrencyUnit.Size = new System.Drawing.Size(201, 46);
			this.grpCurrencyUnit.TabIndex = 9;
			this.grpCurrencyUnit.TabStop = false;
			this.grpCurrencyUnit.Text = "金额单位";
			this.tlpHelpButtonInfo.SetToolTip(this.grpCurrencyUnit, "设置最高、最低金额单位。");
			// 
			// chkPreviewBorder
			// 
			this.chkPreviewBorder.AutoSize = true;
			this.chkPreviewBorder.Location = new System.Drawing.Point(224, 42);
			this.chkPreviewBorder.Name = "chkPreviewBorder";
			this.chkPreviewBorder.Size = new System.Drawing.Size(72, 16);
			this.chkPreviewBorder.TabIndex = 8;
			this.chkPreviewBorder.Text = "预览边框";
			this.tlpHelpButtonInfo.SetToolTip(this.chkPreviewBorder, "预览边框。\r\n用于指定在进行预览操作时是否绘制边框和金额名称。");
			// 
			// lblNameHeight
			// 
			this.lblNameHeight.AutoSize = true;
			this.lblNameHeight.Location = new System.Drawing.Point(215, 22);
			this.lblNameHeight.Name = "lblNameHeight";
			this.lblNameHeight.Size = new System.Drawing.Size(77, 12);
			this.lblNameHeight.TabIndex = 2;
			this.lblNameHeight.Text = "名称行高度：";
			this.tlpHelpButtonInfo.SetToolTip(this.lblNameHeight, "金额名称行的高度。");
			// 
			// lblNameLineHeightUnit
			// 
			this.lblNameLineHeightUnit.AutoSize = true;
			this.lblNameLineHeightUnit.Location = new System.Drawing.Point(389, 22);
			this.lblNameLineHeightUnit.Name = "lblNameLineHeightUnit";
			this.lblNameLineHeightUnit.Size = new System.Drawing.Size(29, 12);
			this.lblNameLineHeightUnit.TabIndex = 4;
			this.lblNameLineHeightUnit.Text = "毫米";
			// 
			// txtNameHeight
			// 
			this.txtNameHeight.DecimalPlaces = 1;
			this.txtNameHeight.Increment = new System.Decimal(new int[] {
																			2,
																			0,
																			0,
																			65536});
			this.txtNameHeight.Location = new System.Drawing.Point(289, 18);
			this.txtNameHeight.Name = "txtNameHeight";
			this.txtNameHeight.Size = new System.Drawing.Size(93, 21);
			this.txtNameHeight.TabIndex = 3;
			this.tlpHelpButtonInfo.SetToolTip(this.txtNameHeight, "金额名称行的高度。");
			// 
			// txtValue
			// 
			this.txtValue.DecimalPlaces = 2;
			this.txtValue.Location = new System.Drawing.Point(51, 20);
			this.txtValue.Maximum = new System.Decimal(new int[] {
																	 276447231,
																	 23283,
																	 0,
																	 131072});
			this.txtValue.Name = "txtValue";
			this.txtValue.Size = new System.Drawing.Size(112, 21);
			this.txtValue.TabIndex = 1;
			this.tlpHelpButtonInfo.SetToolTip(this.txtValue, "金额。");
			// 
			// lblValue
			// 
			this.lblValue.AutoSize = true;
			this.lblValue.Location = new System.Drawing.Point(170, 24);
			this.lblValue.Name = "lblValue";
			this.lblValue.Size = new System.Drawing.Size(17, 12);
			this.lblValue.TabIndex = 4;
			this.lblValue.Text = "元";
			// 
			// chkPrintBorder
			// 
			this.chkPrintBorder.AutoSize = true;
			this.chkPrintBorder.Location = new System.Drawing.Point(322, 42);
			this.chkPrintBorder.Name = "chkPrintBorder";
			this.chkPrintBorder.Size = new System.Drawing.Size(72, 16);
			this.chkPrintBorder.TabIndex = 9;
			this.chkPrintBorder.Text = "打印边框";
			this.tlpHelpButtonInfo.SetToolTip(this.chkPrintBorder, "打印边框。\r\n用于指定在进行打印操作时是否绘制边框和金额名称。");
			// 
			// CurrencyPropertyForm
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
			this.ClientSize = new System.Drawing.Size(474, 495);
			this.Name = "CurrencyPropertyForm";
			this.Text = "设置金额控件属性";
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
			this.grpCurrencyUnit.ResumeLayout(false);
			this.grpCurrencyUnit.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.txtNameHeight)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtValue)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion
	}
}
