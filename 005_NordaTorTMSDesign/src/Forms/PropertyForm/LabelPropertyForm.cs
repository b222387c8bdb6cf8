/*
 * Edits the label-specific properties of one or more selected template controls, on top of the
 * rectangle property form it extends. ApplyPropertyObjectToForm copies a LabelControlProperty into
 * the text, format, font, colour, border and formula fields, and only then attaches the change
 * handlers. Each handler writes the new value back into that same property object, sets the
 * matching Changed flag and mPropertyChanged, and enables Apply. ValidateProperty checks the
 * object through LabelPropertyOperater. ApplyPropertyToControls passes the selected controls and
 * the object to a ModifyLabelProperty command. SetActionInfoText and the preview and print
 * overrides keep the print-text option and its hint line in step with the preview and print boxes.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using NordaTor.TMS.Common;
using NordaTor.TMS.Common.DesignArea;
using NordaTor.TMS.Common.ControlPropertyManage;
using NordaTor.TMS.Common.ControlPropertyManage.ControlPropertis;
using NordaTor.TMS.Common.ControlPropertyManage.PropertyOperater;
using NordaTor.TMS.Common.ControlPropertyManage.UIEditors.FormulaEditor;
using NordaTor.TMS.Design.Commands;
using NordaTor.TMS.Design.Commands.LabelCommands;
using NordaTor.Utility;

namespace NordaTor.TMS.Design.Forms.PropertyForm
{
	/// <summary>
	/// 模板标签控件属性窗口。
	/// </summary>
	public partial class LabelPropertyForm : RectanglePropertyForm
	{
		#region 字段
		
		/// <summary>
		/// 模板标签控件属性。
		/// </summary>
		private LabelControlProperty mLabelControlProperty;
		
		#endregion
		
		#region 构造函数

      	/// <summary>
		/// 初始化LabelPropertyForm类的新实例。
		/// </summary>
		public LabelPropertyForm()
		{
			InitializeComponent();
		}

        #endregion
        
    	#region 将控件属性对象再应用到窗体上(ApplyPropertyObjectToForm)
	   
    	/// <summary>
		/// 将控件属性对象再应用到窗体上。
		/// </summary>
		/// <param name="controlProperty">控件的属性对象。</param>
		protected override void ApplyPropertyObjectToForm(ControlProperty controlProperty)
		{
			// The cast requires a LabelControlProperty; any other ControlProperty type throws
			// here. The field is kept because every handler below writes into this same object.
			mLabelControlProperty = (LabelControlProperty)controlProperty;
			base.ApplyPropertyObjectToForm(controlProperty);

			// Each Defined flag decides whether a field shows the stored value or a neutral state:
			// empty text, no combo selection, an indeterminate check box, or black for colour.
			if(mLabelControlProperty.TextDefined)
			{
				txtContent.Text = mLabelControlProperty.Text;
			}
			else
			{
				txtContent.Text = "";
			}
			if(mLabelControlProperty.FontDefined)
			{
				DisplayFont(mLabelControlProperty.Font);
			}
			else
			{
				DisplayFont(null);
			}
			if(mLabelControlProperty.AlignmentDefined)
			{
				DisplayAlignment(mLabelControlProperty.Alignment);
			}
			else
			{
				// An index of -1 clears the selection, so the combo shows no alignment.
				cboAlignment.SelectedIndex = -1;
			}
			if(mLabelControlProperty.LineAlignmentDefined)
			{
				DisplayLineAlignment(mLabelControlProperty.LineAlignment);
			}
			else
			{
				cboLineAlignment.SelectedIndex = -1;
			}
			if(mLabelControlProperty.RightToLeftDefined)
			{
				chkRightToLeft.Checked = mLabelControlProperty.RightToLeft;
			}
			else
			{
                // Checked is set first, and CheckState is then forced to Indeterminate. The box
                // therefore shows the mixed state instead of a plain tick.
                chkRightToLeft.Checked = true;
    			chkRightToLeft.CheckState = CheckState.Indeterminate;
			}
			if(mLabelControlProperty.VerticalDefined)
			{
				chkVertical.Checked = mLabelControlProperty.Vertical;
			}
			else
			{
                chkVertical.Checked = true;
    			chkVertical.CheckState = CheckState.Indeterminate;
			}
			if(mLabelControlProperty.AutoWrapDefined)
			{
				chkAutoWrap.Checked = mLabelControlProperty.AutoWrap;
			}
			else
			{
                chkAutoWrap.Checked = true;
    			chkAutoWrap.CheckState = CheckState.Indeterminate;
			}
			if(mLabelControlProperty.ForeColorDefined)
			{
			    lblTextColorSample.BackColor = mLabelControlProperty.ForeColor;
			}
			else
			{
			    // Black is also the colour btnTextColor_Click preloads into the dialog when no
			    // colour is defined, so the sample and the dialog agree.
			    lblTextColorSample.BackColor = Color.Black;
			}
			if(mLabelControlProperty.MustInputDataBeforePrintDefined)
			{
				chkMustInputDataBeforePrint.Checked = mLabelControlProperty.MustInputDataBeforePrint;
			}
			else
			{
                chkMustInputDataBeforePrint.Checked = true;
    			chkMustInputDataBeforePrint.CheckState = CheckState.Indeterminate;
			}
			if(mLabelControlProperty.BorderStyleDefined)
			{
				// The combo items are listed in BorderStyle enum order, so the enum value is used
				// directly as the index. For example, the third value becomes index 2, the third
				// item.
				cboBorderStyle.SelectedIndex = (int)mLabelControlProperty.BorderStyle;
			}
			else
			{
				cboBorderStyle.SelectedIndex = -1;
			}
			if(mLabelControlProperty.FormulaDefined)
			{
				txtFormula.Text = mLabelControlProperty.Formula;
			}
			else
			{
				txtFormula.Text = "";
			}
			// When a formula is present, the content box is locked. FormulaChanged repeats this
			// rule whenever the formula text changes.
			txtContent.ReadOnly = txtFormula.Text.Length > 0;
			// With more than one control selected, the formula cannot be typed or edited, while
			// the other fields stay editable.
			if(ControlPanel.ControlsList.SelectionCount>1)
			{
				txtFormula.ReadOnly = true;
				btnEditFormula.Enabled = false;
			}
			if(mLabelControlProperty.PrintDataDefined)
			{
				chkPreviewPrintData.Checked = mLabelControlProperty.PrintData;
			}
			else
			{
                chkPreviewPrintData.Checked = true;
    			chkPreviewPrintData.CheckState = CheckState.Indeterminate;
			}
			// Both overrides are called once by hand. This sets chkPreviewPrintData's enabled
			// state and the hint lines from the just-loaded preview and print boxes.
			chkPreview_CheckedChanged(null,null);
			chkPrint_CheckedChanged(null,null);
			SetActionInfoText();
			// Handlers are attached only after every field has been filled. Otherwise, loading
			// values would run them and mark properties as changed before the user touched
			// anything.
			cboAlignment.SelectedIndexChanged += new EventHandler(this.cboAlignment_SelectedIndexChanged);
			cboLineAlignment.SelectedIndexChanged += new EventHandler(this.cboLineAlignment_SelectedIndexChanged);
			chkRightToLeft.CheckedChanged += new EventHandler(this.chkRightToLeft_CheckedChanged);
			chkVertical.CheckedChanged += new EventHandler(this.chkVertical_CheckedChanged);
			chkAutoWrap.CheckedChanged += new EventHandler(this.chkAutoWrap_CheckedChanged);
			btnEditFormula.Click += new EventHandler(this.btnEditFormula_Click);
			txtContent.TextChanged += new EventHandler(this.txtContent_TextChanged);
			txtFormula.TextChanged += new EventHandler(this.txtFormula_TextChanged);
			chkMustInputDataBeforePrint.CheckedChanged += new EventHandler(this.chkMustInputDataBeforePrint_CheckedChanged);
			btnFont.Click += new EventHandler(this.btnFont_Click);
			cboBorderStyle.SelectedIndexChanged += new EventHandler(this.cboBorderStyle_SelectedIndexChanged);
			btnTextColor.Click += new EventHandler(this.btnTextColor_Click);
			chkPreviewPrintData.CheckedChanged += new EventHandler(this.chkPreviewPrintData_CheckedChanged);
		}
		
		#endregion
		
		#region 根据属性对象验证数据合法性(ValidateProperty)

		/// <summary>
		/// 根据属性对象验证数据合法性。
		/// </summary>
		/// <param name="msg">验证失败的提示信息。</param>
		/// <returns>返回是否通过验证。</returns>
		protected override bool ValidateProperty(out string msg)
		{
			// Validation is delegated to LabelPropertyOperater, which checks the edited property
			// object against ControlPanel and returns the message through msg.
			LabelPropertyOperater po = new LabelPropertyOperater();
			bool ok = po.ValidateControlProperty(mLabelControlProperty, ControlPanel, out msg);
			return ok;
		}

		#endregion
		
		#region 应用属性到控件集合(ApplyPropertyToControls)
	   
   		/// <summary>
		/// 将属性值应用到控件集合中。
		/// </summary>
		protected override void ApplyPropertyToControls()
		{
		   // Nothing is done unless a handler has set mPropertyChanged since the last apply.
		   if(mPropertyChanged)
		   {
				Hashtable ht = new Hashtable();
				// The selected objects are keyed by their position as a string. With three
				// selected controls, the keys are "0", "1" and "2".
				for(int i=0;i<this.ControlsList.SelectionCount;i++)
				{
					ht.Add(i.ToString(),this.ControlsList.GetSelectedObject(i));
				}
		        ModifyLabelProperty cmd = new ModifyLabelProperty(ControlPanel,ht,mLabelControlProperty);
		        // The command is executed first and then handed to CommandManager.PushCommand. The
		        // flag is reset so a second Apply without edits does nothing.
		        cmd.Execute();
		        CommandManager.PushCommand(cmd);
		        mPropertyChanged = false;
		        // The panel is marked dirty and redrawn so the new label properties appear at
		        // once.
		        ControlPanel.SetDirty();
		        
		        ControlPanel.Refresh();
		   }
		}		
		
		#endregion
		
		#region 设置动作信息文本(SetActionInfoText)
		
		/// <summary>
		/// 设置动作信息文本。
		/// </summary>
		protected override void SetActionInfoText()
		{
			// The base call runs first, so lblActionInfo1 and lblActionInfo2 hold whatever it
			// wrote before this method adds the text line.
			base.SetActionInfoText();
			
			string s = "";
			// The four branches cover every combination of preview and print. The print-text box
			// only picks between the drawn and not-drawn wording. For example, preview on, print
			// off and print text on gives the preview-drawn message.
			if(chkPreview.Checked && chkPrint.Checked)
			{
			    if(chkPreviewPrintData.Checked)
			    {
			    	s = "控件的文本在预览、打印时绘制。";
			    }
			    else
			    {
			    	s = "控件的文本在预览、打印时不绘制。";
			    }
			}
			else if(!chkPreview.Checked && chkPrint.Checked)
			{
			    if(chkPreviewPrintData.Checked)
			    {
			    	s = "控件的文本在打印时绘制。";
			    }
			    else
			    {
			    	s = "控件的文本在打印时不绘制。";
			    }
			}
			else if(chkPreview.Checked && !chkPrint.Checked)
			{
			    if(chkPreviewPrintData.Checked)
			    {
			    	s = "控件的文本在预览时绘制。";
			    }
			    else
			    {
			    	s = "控件的文本在预览时不绘制。";
				}
			}
			else if(!chkPreview.Checked && !chkPrint.Checked)
			{
			    s = "";
			}
			
			// The third line is cleared on every call, so a stale message does not remain when the
			// new text lands in an earlier line or is empty.
			lblActionInfo3.Text = "";
			if(!string.IsNullOrEmpty(s))
			{
				if(string.IsNullOrEmpty(lblActionInfo1.Text))
				{
					lblActionInfo1.Text = "1." + s;
					return;
				}
				if(string.IsNullOrEmpty(lblActionInfo2.Text))
				{
					lblActionInfo2.Text = "2." + s;
					return;
				}
				lblActionInfo3.Text = "3." + s;
			}
		}
		
		#endregion
		
		#region 窗体事件处理
		
		private void btnFont_Click(object sender, System.EventArgs e)
		{
		   try
		   {
				// When the label has no font defined, the dialog opens on 宋体 at size 10.
				FontDialog d = new FontDialog();
		        if(mLabelControlProperty.FontDefined)
		        {
		            d.Font = mLabelControlProperty.Font;
		        }
		        else
		        {
			        d.Font = new Font("宋体",10);
		        }
		        if(d.ShowDialog(this) == DialogResult.OK)
		        {
		            // Font, FontDefined and FontChanged are set together only on OK. A cancelled
		            // dialog leaves the property object and the Apply button unchanged.
		            mLabelControlProperty.Font = d.Font;
		            mLabelControlProperty.FontDefined = true;
					mLabelControlProperty.FontChanged = true;
					DisplayFont(mLabelControlProperty.Font);
				    mPropertyChanged = true;
				    btnApply.Enabled = true;
		        }
		   }
		   catch(Exception ex)
		   {
				// Every handler in this region follows the same pattern on failure: log the
				// message to BaseAppInfo.ErrorLogFile, then show it to the user. The form stays
				// open.
				string sMsg = "设置字体属性 时出现错误！" + "\r\n" + "错误信息："+ ex.Message;
				ErrorLog.LogErrorInfo(BaseAppInfo.ErrorLogFile,sMsg);
   			    MsgHelper.ShowErrorMsg(this, sMsg);
		   }
		}

		private void cboAlignment_SelectedIndexChanged(object sender, System.EventArgs e)
		{
		   try
		   {
				// Combo indices 0, 1 and 2 map to Near, Center and Far. DisplayAlignment performs
				// the reverse mapping.
				switch(cboAlignment.SelectedIndex)
				{
					case 0:
						mLabelControlProperty.Alignment = StringAlignment.Near;
						break;
					case 1:
						mLabelControlProperty.Alignment = StringAlignment.Center;
						break;
					case 2:
						mLabelControlProperty.Alignment = StringAlignment.Far;
						break;
				}
				mLabelControlProperty.AlignmentChanged = true;
			    mPropertyChanged = true;
			    btnApply.Enabled = true;
		   }
		   catch(Exception ex)
		   {
				string sMsg = "设置文本水平对齐方式属性 时出现错误！" + "\r\n" + "错误信息："+ ex.Message;
				ErrorLog.LogErrorInfo(BaseAppInfo.ErrorLogFile,sMsg);
   			    MsgHelper.ShowErrorMsg(this, sMsg);
		   }
		}

		private void cboLineAlignment_SelectedIndexChanged(object sender, System.EventArgs e)
		{
		   try
		   {
				// Uses the same index-to-StringAlignment mapping as the horizontal combo, here for
				// LineAlignment, mirrored by DisplayLineAlignment.
				switch(cboLineAlignment.SelectedIndex)
				{
					case 0:
						mLabelControlProperty.LineAlignment = StringAlignment.Near;
						break;
					case 1:
						mLabelControlProperty.LineAlignment = StringAlignment.Center;
						break;
					case 2:
						mLabelControlProperty.LineAlignment = StringAlignment.Far;
						break;
				}
				mLabelControlProperty.LineAlignmentChanged = true;
			    mPropertyChanged = true;
			    btnApply.Enabled = true;
		   }
		   catch(Exception ex)
		   {
				string sMsg = "设置文本垂直对齐方式属性 时出现错误！" + "\r\n" + "错误信息："+ ex.Message;
				ErrorLog.LogErrorInfo(BaseAppInfo.ErrorLogFile,sMsg);
   			    MsgHelper.ShowErrorMsg(this, sMsg);
		   }
		}

		private void chkRightToLeft_CheckedChanged(object sender, System.EventArgs e)
		{
		   try
		   {
				// Checked is true for both the checked and indeterminate states, so the property
				// receives true unless the box is cleared.
				mLabelControlProperty.RightToLeft = chkRightToLeft.Checked;
				mLabelControlProperty.RightToLeftChanged = true;
			    mPropertyChanged = true;
			    btnApply.Enabled = true;
		   }
		   catch(Exception ex)
		   {
				string sMsg = "设置文本从右向左显示 时出现错误！" + "\r\n" + "错误信息："+ ex.Message;
				ErrorLog.LogErrorInfo(BaseAppInfo.ErrorLogFile,sMsg);
   			    MsgHelper.ShowErrorMsg(this, sMsg);
		   }
		}

		private void chkVertical_CheckedChanged(object sender, System.EventArgs e)
		{
		   try
		   {
				mLabelControlProperty.Vertical = chkVertical.Checked;
				mLabelControlProperty.VerticalChanged = true;
			    mPropertyChanged = true;
			    btnApply.Enabled = true;
		   }
		   catch(Exception ex)
		   {
				string sMsg = "设置文本垂直显示 时出现错误！" + "\r\n" + "错误信息："+ ex.Message;
				ErrorLog.LogErrorInfo(BaseAppInfo.ErrorLogFile,sMsg);
   			    MsgHelper.ShowErrorMsg(this, sMsg);
		   }		
		}

		private void chkAutoWrap_CheckedChanged(object sender, System.EventArgs e)
		{
		   try
		   {
				mLabelControlProperty.AutoWrap = chkAutoWrap.Checked;
				mLabelControlProperty.AutoWrapChanged = true;
			    mPropertyChanged = true;
			    btnApply.Enabled = true;
		   }
		   catch(Exception ex)
		   {
				string sMsg = "设置文本自动折行显示 时出现错误！" + "\r\n" + "错误信息："+ ex.Message;
				ErrorLog.LogErrorInfo(BaseAppInfo.ErrorLogFile,sMsg);
   			    MsgHelper.ShowErrorMsg(this, sMsg);
		   }		
		}

		private void btnTextColor_Click(object sender, System.EventArgs e)
		{
		   try
		   {
				// The dialog is preloaded with the current colour, or black when none is defined.
				ColorDialog d = new ColorDialog();
		        if(mLabelControlProperty.ForeColorDefined)
		        {
					d.Color = mLabelControlProperty.ForeColor;
		        }
		        else
		        {
			        d.Color = Color.Black;
		        }
				if(d.ShowDialog(this) == DialogResult.OK)
				{
		            // The sample label's background serves as the swatch, so it is updated
		            // together with ForeColor.
		            mLabelControlProperty.ForeColor = d.Color;
		            mLabelControlProperty.ForeColorDefined = true;
					mLabelControlProperty.ForeColorChanged = true;
					lblTextColorSample.BackColor = d.Color;
				    mPropertyChanged = true;
				    btnApply.Enabled = true;
				}
		   }
		   catch(Exception ex)
		   {
				string sMsg = "设置文本颜色属性 时出现错误！" + "\r\n" + "错误信息："+ ex.Message;
				ErrorLog.LogErrorInfo(BaseAppInfo.ErrorLogFile,sMsg);
   			    MsgHelper.ShowErrorMsg(this, sMsg);
		   }
		}
		
		private void chkMustInputDataBeforePrint_CheckedChanged(object sender, System.EventArgs e)
		{
		   try
		   {
		        mLabelControlProperty.MustInputDataBeforePrint = chkMustInputDataBeforePrint.Checked;
				mLabelControlProperty.MustInputDataBeforePrintChanged = true;
		        mPropertyChanged = true;
		        btnApply.Enabled = true;
		   }
		   catch(Exception ex)
		   {
				string sMsg = "设置打印前必须输入数据属性 时出现错误！" + "\r\n" + "错误信息："+ ex.Message;
				ErrorLog.LogErrorInfo(BaseAppInfo.ErrorLogFile,sMsg);
   			    MsgHelper.ShowErrorMsg(this, sMsg);
		   }
		}
		
		private void cboBorderStyle_SelectedIndexChanged(object sender, System.EventArgs e)
		{
		   try
		   {
		        // The selected index is cast straight back to BorderStyle, the reverse of the load
		        // step.
		        mLabelControlProperty.BorderStyle = (BorderStyle)cboBorderStyle.SelectedIndex;
				mLabelControlProperty.BorderStyleChanged = true;
		        mPropertyChanged = true;
		        btnApply.Enabled = true;
		   }
		   catch(Exception ex)
		   {
				string sMsg = "设置边框样式属性 时出现错误！" + "\r\n" + "错误信息："+ ex.Message;
				ErrorLog.LogErrorInfo(BaseAppInfo.ErrorLogFile,sMsg);
   			    MsgHelper.ShowErrorMsg(this, sMsg);
		   }
		}

		/// <summary>
		/// 控件的公式定义改变事件处理。
		/// </summary>
		protected virtual void txtFormula_TextChanged(object sender, System.EventArgs e)
		{
		   try
		   {
				mLabelControlProperty.Formula = txtFormula.Text;
				mLabelControlProperty.FormulaChanged = true;
			    mPropertyChanged = true;
			    btnApply.Enabled = true;
			    // The hook runs after the property is recorded, so an override sees the formula
			    // already stored.
			    FormulaChanged(txtFormula.Text);
		   }
		   catch(Exception ex)
		   {
				string sMsg = "设定公式属性 时出现错误！" + "\r\n" + "错误信息："+ ex.Message;
				ErrorLog.LogErrorInfo(BaseAppInfo.ErrorLogFile,sMsg);
   			    MsgHelper.ShowErrorMsg(this, sMsg);
		   }
		}

		/// <summary>
		/// 公式定义改变后执行。
		/// </summary>
		/// <param name="formula">公式定义。</param>
		protected virtual void FormulaChanged(string formula)
		{
			// The content box is read-only exactly when the formula box holds any text. Clearing
			// the formula makes the content editable again.
			txtContent.ReadOnly = txtFormula.Text.Length > 0;
		}

		/// <summary>
		/// 控件的文本内容改变事件处理。
		/// </summary>
		protected virtual void txtContent_TextChanged(object sender, System.EventArgs e)
		{
		   try
		   {
				mLabelControlProperty.Text = txtContent.Text;
				mLabelControlProperty.TextChanged = true;
			    mPropertyChanged = true;
			    btnApply.Enabled = true;
		   }
		   catch(Exception ex)
		   {
				string sMsg = "设置内容属性 时出现错误！" + "\r\n" + "错误信息："+ ex.Message;
				ErrorLog.LogErrorInfo(BaseAppInfo.ErrorLogFile,sMsg);
   			    MsgHelper.ShowErrorMsg(this, sMsg);
		   }
		}

		private void btnEditFormula_Click(object sender, System.EventArgs e)
		{
		   try
		   {
		        // The editor receives the panel's control list, data source and template
		        // variables, plus the current formula text to start from.
		        EditFormulaForm dlg = new EditFormulaForm(ControlPanel.ControlsList,mLabelControlProperty,
		        								ControlPanel.DataSource,ControlPanel.TemplateVariables,
		        								txtFormula.Text);
		        if(dlg.ShowDialog(this) == DialogResult.OK)
		        {
		            // Writing into txtFormula goes through txtFormula_TextChanged, which stores
		            // the formula and locks the content box.
		            txtFormula.Text = dlg.GetFormula();
		        }
		   }
		   catch(Exception ex)
		   {
				string sMsg = "编辑公式 时出现错误！" + "\r\n" + "错误信息："+ ex.Message;
				ErrorLog.LogErrorInfo(BaseAppInfo.ErrorLogFile,sMsg);
   			    MsgHelper.ShowErrorMsg(this, sMsg);
		   }
		}
		
		/// <summary>
		/// 预览选中状态改变时执行。
		/// </summary>
		protected override void chkPreview_CheckedChanged(object sender, EventArgs e)
		{
			base.chkPreview_CheckedChanged(sender, e);
			// When neither preview nor print is on, printing the text is meaningless. The box is
			// therefore cleared and disabled, and once handlers are attached, clearing it also
			// records PrintData as false.
			if(!chkPreview.Checked && !chkPrint.Checked)
			{
				chkPreviewPrintData.Checked = false;
				chkPreviewPrintData.Enabled = false;
			}
			else
			{
				chkPreviewPrintData.Enabled = true;
			}
			SetActionInfoText();
		}

		/// <summary>
		/// 打印选中状态改变时执行。
		/// </summary>
		protected override void chkPrint_CheckedChanged(object sender, EventArgs e)
		{
			base.chkPrint_CheckedChanged(sender, e);
			// Applies the same rule as chkPreview_CheckedChanged, so the two boxes keep
			// chkPreviewPrintData consistent whichever one changes.
			if(!chkPreview.Checked && !chkPrint.Checked)
			{
				chkPreviewPrintData.Checked = false;
				chkPreviewPrintData.Enabled = false;
			}
			else
			{
				chkPreviewPrintData.Enabled = true;
			}
			SetActionInfoText();
		}

		private void chkPreviewPrintData_CheckedChanged(object sender, System.EventArgs e)
		{
		   try
		   {
				mLabelControlProperty.PrintData = chkPreviewPrintData.Checked;
				mLabelControlProperty.PrintDataChanged = true;
			    mPropertyChanged = true;
			    btnApply.Enabled = true;
			    // The hint line is rebuilt because its wording depends on this box.
			    SetActionInfoText();
		   }
		   catch(Exception ex)
		   {
				string sMsg = "设置是否打印数据属性 时出现错误！" + "\r\n" + "错误信息："+ ex.Message;
				ErrorLog.LogErrorInfo(BaseAppInfo.ErrorLogFile,sMsg);
   			    MsgHelper.ShowErrorMsg(this, sMsg);
		   }
		}

		#endregion

		#region 显示属性值

		/// <summary>
		/// 显示字体。
		/// </summary>
		/// <param name="font">要显示的字体。</param>
		private void DisplayFont(Font font)
		{
			// A null font means no defined font, and the read-only box is left blank.
			if(font == null)
			{
				txtFont.Text = "";
				return;
			}
			// Shows the family name followed by the size after it is passed through
			// MathHelper.Round2.
			txtFont.Text = font.FontFamily.Name + ", " + MathHelper.Round2((decimal)font.Size).ToString();
		}

		/// <summary>
		/// 显示文本的水平对齐方式。
		/// </summary>
		/// <param name="sa">水平对齐方式。</param>
		private void DisplayAlignment(StringAlignment sa)
		{
			// Any value other than the three cases leaves the current selection unchanged.
			switch(sa)
			{
				case StringAlignment.Near:
					cboAlignment.SelectedIndex = 0;
					break;
				case StringAlignment.Center:
					cboAlignment.SelectedIndex = 1;
					break;
				case StringAlignment.Far:
					cboAlignment.SelectedIndex = 2;
					break;
			}
		}

		/// <summary>
		/// 显示文本的垂直对齐方式。
		/// </summary>
		/// <param name="sa">垂直对齐方式。</param>
		private void DisplayLineAlignment(StringAlignment sa)
		{
			switch(sa)
			{
				case StringAlignment.Near:
					cboLineAlignment.SelectedIndex = 0;
					break;
				case StringAlignment.Center:
					cboLineAlignment.SelectedIndex = 1;
					break;
				case StringAlignment.Far:
					cboLineAlignment.SelectedIndex = 2;
					break;
			}
		}

		#endregion
	}
}
