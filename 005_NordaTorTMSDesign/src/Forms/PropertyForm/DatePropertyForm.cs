/*
 * Edits the properties of date controls. ApplyPropertyObjectToForm loads a DateControlProperty
 * into the widgets and only then attaches the change handlers. Each handler writes one field back
 * into that same object, sets the field's matching Changed flag, sets mPropertyChanged and enables
 * Apply. ApplyPropertyToControls later wraps the edited object in a ModifyDateProperty command for
 * the current selection, executes it and pushes it to CommandManager. The year, month and day name
 * positions are kept in the order year ≤ month ≤ day ≤ control width by chaining NumericUpDown
 * bounds. Three TrackBars mirror those positions in tenths of a millimetre, and a panel draws a
 * scaled preview of them.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using NordaTor.TMS.Common;
using NordaTor.TMS.Common.ControlPropertyManage.ControlPropertis;
using NordaTor.TMS.Common.ControlPropertyManage.PropertyOperater;
using NordaTor.Utility.DateTimeEx;
using NordaTor.TMS.Design.Commands.DateCommands;

namespace NordaTor.TMS.Design.Forms.PropertyForm
{
    /// <summary>
    /// 时间控件的属性窗口
    /// </summary>
    public class DatePropertyForm : LabelPropertyForm
    {
        #region 自定义变量

        /// <summary>
        /// 日期控件的属性
        /// </summary>
        private DateControlProperty mDateControlProperty;

        #endregion

        #region 窗体设计器变量

        private CheckBox chkReadOnly;
        private CheckBox chkPrintDateName;
        /// <summary>
        /// Read-only mirror of the chosen date as yyyy-MM-dd text; it is only written from dtpDate
        /// or from the loaded property.
        /// </summary>
        internal TextBox txtDate;
        private Label lblFormat;
        internal ComboBox cboFormat;
        private Label lblStyle;
        internal ComboBox cboStyle;
        private CheckBox chkDisplayPreviewDateName;
        private GroupBox grpDateNamePosition;
        private Label lblYear;
        private Label lblMonth;
        private Label lblDay;
        private Label label3;
        private Label label4;
        private Label label5;
        /// <summary>
        /// Compact picker whose ValueChanged drives the stored date; its SupportThirteenMonth flag
        /// is kept in step with chkSupportThirteenMonth.
        /// </summary>
        private DateTimePickerEx dtpDate;
        private CheckBox chkSupportThirteenMonth;
        /// <summary>
        /// The three position boxes hold millimetre values with one decimal place, and each one's
        /// Minimum and Maximum are tied to its neighbours so the three stay in ascending order.
        /// </summary>
        private NumericUpDown txtDayPosition;
        private NumericUpDown txtMonthPosition;
        private NumericUpDown txtYearPosition;
        /// <summary>
        /// The three TrackBars hold the same positions multiplied by 10, so a tick is 0.1 mm; their
        /// Maximum is the control width times 10.
        /// </summary>
        private TrackBar trbYear;
        /// <summary>
        /// Double-buffered preview strip repainted by pnlLocationDemo_Paint from the current
        /// position values.
        /// </summary>
        private NordaTor.TMS.Common.DesignArea.DoubleBufferPanel pnlLocationDemo;
        private TrackBar trbDay;
        private TrackBar trbMonth;
        /// <summary>
        /// Enabled in the designer with no Interval set, so it fires at the WinForms default of 100
        /// ms and keeps the preview redrawn even after changes that raise no handler here.
        /// </summary>
        private Timer tmrRefreshDemo;
        private Label lblYearDemo;
        private Label lblMonthDemo;
        private Label lblDayDemo;
        private Label lblDemo;
        private Label lblMsg;
        /// <summary>
        /// lblActionInfo1_1 and lblActionInfo1_2 show the base class's first action sentence split
        /// over two lines; lblActionInfo4 holds a fourth sentence when the first three slots are
        /// full.
        /// </summary>
        private Label lblActionInfo1_1;
        private Label lblActionInfo1_2;
        private Label lblActionInfo4;
        private IContainer components;

        #endregion

        #region 属性

        /// <summary>
        /// 类名
        /// </summary>
        public override string ClassName
        {
            // Returns the fully qualified type name as a fixed string, so renaming or moving the
            // class will not update it.
            get { return "NordaTor.TMS.Design.Forms.PropertyForm.DatePropertyForm"; }
        }

        #endregion 

        public DatePropertyForm()
        {
            // Only builds the widgets; nothing is bound until ApplyPropertyObjectToForm receives a
            // property object.
            InitializeComponent();
        }



        #region Dispose 方法

        /// <summary>
        /// 释放资源
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The components container owns tmrRefreshDemo, so disposing it stops the refresh
            // timer.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion 

        #region 成员

        /// <summary>
        /// 将属性对象作用到窗体，并进行相关初始化操作。
        /// </summary>
        protected override void ApplyPropertyObjectToForm(ControlProperty controlProperty)
        {
            // The cast requires a DateControlProperty; any other ControlProperty subtype throws
            // InvalidCastException here, before the base class sees it.
            this.mDateControlProperty = (DateControlProperty)controlProperty;
            base.ApplyPropertyObjectToForm(controlProperty);
            // Every field follows the same pattern: a value whose Defined flag is set is shown as
            // is, otherwise a checkbox is put in the Indeterminate state, a combo box gets no
            // selection (-1) and a position box gets 0.
            if (mDateControlProperty.ReadOnlyDefined)
            {
                this.chkReadOnly.Checked = mDateControlProperty.ReadOnly;
            }
            else
            {
                this.chkReadOnly.Checked = true;
                this.chkReadOnly.CheckState = CheckState.Indeterminate;
            }
            if (mDateControlProperty.DateDefined)
            {
                this.dtpDate.Value = mDateControlProperty.Date;
                // txtDate is filled only when a date is defined; otherwise the picker shows the
                // current time but the text stays empty, so the form does not pretend a date was
                // stored.
                this.txtDate.Text = mDateControlProperty.Date.ToString(DateTimeExFormats.yyyy_MM_dd);
            }
            else
            {
                this.dtpDate.Value = NordaTor.Utility.DateTimeEx.DateTimeEx.Now;
                this.txtDate.Text = "";
            }
            if (mDateControlProperty.FormatDefined)
            {
                // Format is stored as the string form of a combo index, so "2" selects the third
                // entry; Style uses the same scheme.
                this.cboFormat.SelectedIndex = Convert.ToInt32(mDateControlProperty.Format);
            }
            else
            {
                this.cboFormat.SelectedIndex = -1;
            }
            if (mDateControlProperty.StyleDefined)
            {
                this.cboStyle.SelectedIndex = Convert.ToInt32(mDateControlProperty.Style);
            }
            else
            {
                this.cboStyle.SelectedIndex = -1;
            }
            if (mDateControlProperty.DisplayPreviewDateNameDefined)
            {
                this.chkDisplayPreviewDateName.Checked = mDateControlProperty.DisplayPreviewDateName;
            }
            else
            {
                this.chkDisplayPreviewDateName.Checked = true;
                this.chkDisplayPreviewDateName.CheckState = CheckState.Indeterminate;
            }
            if (mDateControlProperty.PrintDateNameDefined)
            {
                this.chkPrintDateName.Checked = mDateControlProperty.PrintDateName;
            }
            else
            {
                this.chkPrintDateName.Checked = true;
                this.chkPrintDateName.CheckState = CheckState.Indeterminate;
            }
            if (mDateControlProperty.YearPositionDefined)
            {
                txtYearPosition.Text = mDateControlProperty.YearPosition.ToString();
            }
            else
            {
                txtYearPosition.Text = "0";
            }
            if (mDateControlProperty.MonthPositionDefined)
            {
                txtMonthPosition.Text = mDateControlProperty.MonthPosition.ToString();
            }
            else
            {
                txtMonthPosition.Text = "0";
            }
            if (mDateControlProperty.DayPositionDefined)
            {
                txtDayPosition.Text = mDateControlProperty.DayPosition.ToString();
            }
            else
            {
                txtDayPosition.Text = "0";
            }
            // Bounds are set only after all three values are loaded so each box can be limited by
            // its neighbours. For example, positions 20, 35 and 50 with a 60 mm width give ranges
            // year 0–35, month 20–50 and day 35–60.
            txtYearPosition.Minimum = 0;
            txtYearPosition.Maximum = txtMonthPosition.Value;
            txtMonthPosition.Minimum = txtYearPosition.Value;
            txtMonthPosition.Maximum = txtDayPosition.Value;
            txtDayPosition.Minimum = txtMonthPosition.Value;
            txtDayPosition.Maximum = txtControlSizeW.Value;
            // Continuing the example, a width of 60 mm gives a TrackBar Maximum of 600 and thumb
            // values of 200, 350 and 500.
            this.trbYear.Maximum = Convert.ToInt32(this.txtControlSizeW.Value * 10m);
            this.trbYear.Value = Convert.ToInt32(this.txtYearPosition.Value * 10m);
            this.trbMonth.Maximum = this.trbYear.Maximum;
            this.trbMonth.Value = Convert.ToInt32(this.txtMonthPosition.Value * 10m);
            this.trbDay.Maximum = this.trbYear.Maximum;
            this.trbDay.Value = Convert.ToInt32(this.txtDayPosition.Value * 10m);
            if (mDateControlProperty.SupportThirteenMonthDefined)
            {
                this.chkSupportThirteenMonth.Checked = mDateControlProperty.SupportThirteenMonth;
            }
            else
            {
                this.chkSupportThirteenMonth.Checked = true;
                this.chkSupportThirteenMonth.CheckState = CheckState.Indeterminate;
            }
            // Running these three handlers directly syncs the enabled state of the name checkboxes
            // and the info text with the loaded flags. They are called before the name checkboxes'
            // CheckedChanged handlers are attached, so any forced unchecking here does not mark
            // the property as changed.
            chkDisplay_CheckedChanged(null, null);
            chkPreview_CheckedChanged(null, null);
            chkPrint_CheckedChanged(null, null);
            SetActionInfoText();
            // Handlers are attached last so that filling the widgets above raises no edits; moving
            // these lines earlier would set Changed flags and enable Apply as soon as the form
            // opens.
            this.cboFormat.SelectedIndexChanged += new EventHandler(cboFormat_SelectedIndexChanged);
            this.chkReadOnly.CheckedChanged += new EventHandler(chkReadOnly_CheckedChanged);
            this.cboStyle.SelectedIndexChanged += new EventHandler(cboStyle_SelectedIndexChanged);
            this.trbDay.Scroll += new EventHandler(this.trbDay_Scroll);
            this.trbMonth.Scroll += new EventHandler(this.trbMonth_Scroll);
            this.trbYear.Scroll += new EventHandler(this.trbYear_Scroll);
            this.txtYearPosition.ValueChanged += new EventHandler(this.txtYearPosition_TextChanged);
            this.txtDayPosition.ValueChanged += new EventHandler(this.txtDayPosition_TextChanged);
            this.txtMonthPosition.ValueChanged += new EventHandler(this.txtMonthPosition_TextChanged);
            this.dtpDate.ValueChanged += new EventHandler(this.dtpDate_ValueChanged);
            this.chkSupportThirteenMonth.CheckedChanged += new EventHandler(chkSupportThirteenMonth_CheckedChanged);
            this.chkDisplayPreviewDateName.CheckedChanged += new EventHandler(chkDisplayPreviewDateName_CheckedChanged);
            this.chkPrintDateName.CheckedChanged += new EventHandler(chkPrintDateName_CheckedChanged);
        }
        /// <summary>
        /// 控件属性的有效性检查
        /// </summary>
        protected override bool ValidateProperty(out string msg)
        {
            // Validation is delegated to DatePropertyOperater against the edited object and the
            // owning ControlPanel; msg comes back through the out parameter.
            DatePropertyOperater dateOper = new DatePropertyOperater();
            return dateOper.ValidateControlProperty(mDateControlProperty, this.ControlPanel, out msg);
        }

        protected override void ApplyPropertyToControls()
        {
            // Nothing happens unless some handler has set mPropertyChanged, so pressing Apply
            // twice issues only one command.
            if (mPropertyChanged)
            {
                System.Collections.Hashtable hashTable = new System.Collections.Hashtable();
                // Selected controls are keyed by their selection index as a string ("0", "1", …),
                // which is the Hashtable shape the command receives.
                for (int i = 0; i < this.ControlsList.SelectionCount; i++)
                {
                    hashTable.Add(i.ToString(), this.ControlsList.GetSelectedObject(i));
                }
                ModifyDateProperty cmd = new ModifyDateProperty(
                    this.ControlPanel,
                    hashTable, 
                    this.mDateControlProperty);
                // The command is executed first and then pushed to CommandManager; after that the
                // flag is cleared and the panel is marked dirty and redrawn.
                cmd.Execute();
                NordaTor.TMS.Design.Commands.CommandManager.PushCommand(cmd);
                mPropertyChanged = false;
                this.ControlPanel.SetDirty();
                this.ControlPanel.Refresh();
            }
        }

        protected override void FormulaChanged(string formula)
        {
            // A non-empty formula forces read-only on and blocks both ways of entering a date. If
            // chkReadOnly's handler is already attached, this also records ReadOnly as changed.
            this.chkReadOnly.Checked = formula.Length > 0;
            this.txtDate.ReadOnly = formula.Length > 0;
            dtpDate.Enabled = formula.Length == 0;
        }
        protected override void OnControlWidthChanged()
        {
            base.OnControlWidthChanged();
            // Only the day position's upper bound depends on the width, because year and month are
            // capped by the next position. The TrackBar ranges are rescaled to width × 10 to
            // match.
            this.txtDayPosition.Maximum = this.txtControlSizeW.Value;
            this.trbYear.Maximum = Convert.ToInt32(this.txtControlSizeW.Value * 10m);
            this.trbMonth.Maximum = this.trbYear.Maximum;
            this.trbDay.Maximum = this.trbYear.Maximum;
        }
        protected override void SetActionInfoText()
        {
            base.SetActionInfoText();
            this.lblActionInfo1.Visible = false;
            // The base class's first action sentence is hidden and shown split across two labels,
            // with the first 16 characters on one line and the rest indented by two spaces on the
            // next.
            this.lblActionInfo1_1.Text = this.lblActionInfo1.Text.Substring(0, 16);
            this.lblActionInfo1_2.Text = "  " + this.lblActionInfo1.Text.Substring(16);
            // The base wording refers to text (文本); here it is changed to date (日期).
            this.lblActionInfo3.Text = this.lblActionInfo3.Text.Replace("文本", "日期");
            string txtAction = "";
            // The sentence depends on the two name checkboxes. With both checked, names are drawn
            // everywhere. With only the screen-name box checked, the chkDisplay and chkPreview
            // state decides the wording. With only print checked, names are drawn only when
            // printing. With neither checked, they are never drawn.
            if (this.chkDisplayPreviewDateName.Checked && this.chkPrintDateName.Checked)
            {
                txtAction = "控件的日期名称在显示、预览、打印时都绘制。";
            }
            else if(this.chkDisplayPreviewDateName.Checked && !this.chkPrintDateName.Checked)
            {
                if (this.chkDisplay.Checked && this.chkPreview.Checked)
                {
                    txtAction = "控件的日期名称在显示、预览时绘制，打印时不绘制。";
                }
                else if (this.chkDisplay.Checked && !this.chkPreview.Checked)
                {
                    txtAction = "控件的日期名称在显示时绘制，预览、打印时不绘制。";
                }
                else if (!this.chkDisplay.Checked && this.chkPreview.Checked)
                {
                    txtAction = "控件的日期名称在预览时绘制，显示、打印时不绘制。";
                }
                else 
                {
                    txtAction = "控件的日期名称在显示、预览、打印时都不绘制。";
                }                
            }
            else if (!this.chkDisplayPreviewDateName.Checked && this.chkPrintDateName.Checked)
            {
                txtAction = "控件的日期名称在显示、预览时不绘制，打印时绘制。";
            }
            else
            {
                txtAction = "控件的日期名称在显示、预览、打印时都不绘制。";
            }


            // lblActionInfo4 is cleared on every call so the fourth slot holds only the sentence
            // from this call.
            this.lblActionInfo4.Text = "";
            if (String.IsNullOrEmpty(txtAction))
            {
                return;
            }
            // The date-name sentence goes into the first empty slot among labels 1, 2 and 3,
            // numbered to match, and falls back to label 4 when all three are in use.
            if (String.IsNullOrEmpty(this.lblActionInfo1.Text))
            {
                this.lblActionInfo1.Text = "1." + txtAction;
            }
            else if (String.IsNullOrEmpty(this.lblActionInfo2.Text))
            {
                this.lblActionInfo2.Text = "2." + txtAction;
            }
            else if (String.IsNullOrEmpty(this.lblActionInfo3.Text))
            {
                this.lblActionInfo3.Text = "3." + txtAction;
            }
            else
            {
                this.lblActionInfo4.Text = "4." + txtAction;
            }
        }

        #endregion

        #region 公共事件
        private void chkReadOnly_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // Each edit handler writes the widget value into the shared property, sets that
                // field's Changed flag, sets mPropertyChanged and enables Apply. Any exception is
                // logged to BaseAppInfo.ErrorLogFile and shown to the user instead of propagating.
                this.mDateControlProperty.ReadOnly = this.chkReadOnly.Checked;
                this.mDateControlProperty.ReadOnlyChanged = true;
                this.mPropertyChanged = true;
                btnApply.Enabled = true;
            }
            catch (System.Exception ex)
            {
                string err = "设置只读属性 时出现错误！" + "\r\n" + "错误信息：" + ex.Message;
                NordaTor.Utility.ErrorLog.LogErrorInfo(BaseAppInfo.ErrorLogFile, err);
                NordaTor.Utility.MsgHelper.ShowErrorMsg(this, err);
            }
        }


        private void chkSupportThirteenMonth_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                this.mDateControlProperty.SupportThirteenMonth = this.chkSupportThirteenMonth.Checked;
                this.mDateControlProperty.SupportThirteenMonthChanged = true;
                this.mPropertyChanged = true;
                btnApply.Enabled = true;
                // The picker's calendar mode follows the checkbox so the selectable dates match
                // what the control will support.
                this.dtpDate.SupportThirteenMonth = this.chkSupportThirteenMonth.Checked;
            }
            catch (System.Exception ex)
            {
                string err = "设置是否支持十三月 时出现错误！" + "\r\n" + "错误信息：" + ex.Message;
                NordaTor.Utility.ErrorLog.LogErrorInfo(BaseAppInfo.ErrorLogFile, err);
                NordaTor.Utility.MsgHelper.ShowErrorMsg(this, err);
            }
        }

        private void dtpDate_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                this.mDateControlProperty.Date = dtpDate.Value;
                this.mDateControlProperty.DateChanged = true;
                // The text box is refreshed from the picker so both always show the same date in
                // yyyy-MM-dd form.
                this.txtDate.Text = dtpDate.Value.ToString(DateTimeExFormats.yyyy_MM_dd);
                this.mPropertyChanged = true;
                btnApply.Enabled = true;
            }
            catch (System.Exception ex)
            {
                string err = "设置日期值属性 时出现错误！" + "\r\n" + "错误信息：" + ex.Message;
                NordaTor.Utility.ErrorLog.LogErrorInfo(BaseAppInfo.ErrorLogFile, err);
                NordaTor.Utility.MsgHelper.ShowErrorMsg(this, err);
            }
        }

        private void cboFormat_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // The selected index is saved as its string form (for example "0" for the first
                // format), which ApplyPropertyObjectToForm turns back into an index with
                // Convert.ToInt32.
                this.mDateControlProperty.Format =
                    cboFormat.SelectedIndex.ToString();
                this.mDateControlProperty.FormatChanged = true;
                this.mPropertyChanged = true;
                btnApply.Enabled = true;
            }
            catch (System.Exception ex)
            {
                string err = "设置日期格式属性 时出现错误！" + "\r\n" + "错误信息：" + ex.Message;
                NordaTor.Utility.ErrorLog.LogErrorInfo(BaseAppInfo.ErrorLogFile, err);
                NordaTor.Utility.MsgHelper.ShowErrorMsg(this, err);
            }
        }
        private void cboStyle_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                this.mDateControlProperty.Style =
                    cboStyle.SelectedIndex.ToString();
                this.mDateControlProperty.StyleChanged = true;
                this.mPropertyChanged = true;
                btnApply.Enabled = true;
            }
            catch (System.Exception ex)
            {
                string err = "设置日期样式属性 时出现错误！" + "\r\n" + "错误信息：" + ex.Message;
                NordaTor.Utility.ErrorLog.LogErrorInfo(BaseAppInfo.ErrorLogFile, err);
                NordaTor.Utility.MsgHelper.ShowErrorMsg(this, err);
            }
        }

        private void txtYearPosition_TextChanged(object sender, EventArgs e)
        {
            try
            {
                this.mDateControlProperty.YearPosition = txtYearPosition.Value;
                this.mDateControlProperty.YearPositionChanged = true;
                this.mPropertyChanged = true;
                btnApply.Enabled = true;

                // Raising the year raises the month box's Minimum; NumericUpDown clamps a value
                // below a new Minimum, so the month can be pushed up by this line.
                this.txtMonthPosition.Minimum = txtYearPosition.Value;
                // The TrackBar is moved to match (12.3 mm → 123). Its own Scroll handler is not
                // triggered by a programmatic Value change, so this does not loop back.
                this.trbYear.Value = Convert.ToInt32(this.txtYearPosition.Value * 10m);
                pnlLocationDemo.Refresh();
            }
            catch (System.Exception ex)
            {
                string err = "设置年份位置属性 时出现错误！" + "\r\n" + "错误信息：" + ex.Message;
                NordaTor.Utility.ErrorLog.LogErrorInfo(BaseAppInfo.ErrorLogFile, err);
                NordaTor.Utility.MsgHelper.ShowErrorMsg(this, err);
            }
        }
        private void txtMonthPosition_TextChanged(object sender, EventArgs e)
        {
            try
            {
                this.mDateControlProperty.MonthPosition = txtMonthPosition.Value;
                this.mDateControlProperty.MonthPositionChanged = true;
                this.mPropertyChanged = true;
                btnApply.Enabled = true;

                // The month position bounds both neighbours: it is the year's ceiling and the
                // day's floor.
                this.txtYearPosition.Maximum = txtMonthPosition.Value;
                this.txtDayPosition.Minimum = txtMonthPosition.Value;

                this.trbMonth.Value = Convert.ToInt32(this.txtMonthPosition.Value * 10m);
                pnlLocationDemo.Refresh();
            }
            catch (System.Exception ex)
            {
                string err = "设置月份位置属性 时出现错误！" + "\r\n" + "错误信息：" + ex.Message;
                NordaTor.Utility.ErrorLog.LogErrorInfo(BaseAppInfo.ErrorLogFile, err);
                NordaTor.Utility.MsgHelper.ShowErrorMsg(this, err);
            }
        }
        private void txtDayPosition_TextChanged(object sender, EventArgs e)
        {
            try
            {
                this.mDateControlProperty.DayPosition = txtDayPosition.Value;
                this.mDateControlProperty.DayPositionChanged = true;
                this.mPropertyChanged = true;
                btnApply.Enabled = true;

                // Only the month's ceiling is changed here; the day's own ceiling follows the
                // control width and is set elsewhere.
                this.txtMonthPosition.Maximum = txtDayPosition.Value;

                this.trbDay.Value = Convert.ToInt32(this.txtDayPosition.Value * 10m);
                pnlLocationDemo.Refresh();
            }
            catch (System.Exception ex)
            {
                string err = "设置日期的位置 时出现错误！" + "\r\n" + "错误信息：" + ex.Message;
                NordaTor.Utility.ErrorLog.LogErrorInfo(BaseAppInfo.ErrorLogFile, err);
                NordaTor.Utility.MsgHelper.ShowErrorMsg(this, err);
            }
        }
        private void txtYearPosition_Leave(object sender, EventArgs e)
        {
            // Leave handlers clamp again when focus moves away, covering text typed past the
            // limits, and redraw the preview.
            if (txtYearPosition.Value < 0)
            {
                txtYearPosition.Value = 0;
            }
            if (txtYearPosition.Value > txtMonthPosition.Value)
            {
                txtYearPosition.Value = txtMonthPosition.Value;
            }
            pnlLocationDemo.Refresh();
        }
        private void txtMonthPosition_Leave(object sender, EventArgs e)
        {
            if (txtMonthPosition.Value < txtYearPosition.Value)
            {
                txtMonthPosition.Value = txtYearPosition.Value;
            }
            if (txtMonthPosition.Value > txtDayPosition.Value)
            {
                txtMonthPosition.Value = txtDayPosition.Value;
            }
            pnlLocationDemo.Refresh();
        }
        private void txtDayPosition_Leave(object sender, EventArgs e)
        {
            // The upper limit is GetValueOfSizeW for horizontal text and GetValueOfSizeH when
            // chkVertical is checked; the lower limit is always the month position.
            if (!this.chkVertical.Checked)
            {
                if (txtDayPosition.Value < txtMonthPosition.Value)
                {
                    txtDayPosition.Value = txtMonthPosition.Value;
                }
                if (txtDayPosition.Value > this.GetValueOfSizeW())
                {
                    txtDayPosition.Value = this.GetValueOfSizeW();
                }
            }
            else
            {
                if (txtDayPosition.Value < txtMonthPosition.Value)
                {
                    txtDayPosition.Value = txtMonthPosition.Value;
                }
                if (txtDayPosition.Value > this.GetValueOfSizeH())
                {
                    txtDayPosition.Value = this.GetValueOfSizeH();
                }
            }
            pnlLocationDemo.Refresh();
        }
        private void pnlLocationDemo_Paint(object sender, PaintEventArgs e)
        {
            try
            {
                Rectangle rec = e.ClipRectangle;
                int w = rec.Width;
                // Millimetre positions are scaled to pixels against the control width. With a 366
                // px strip, a 60 mm width and positions 20, 35 and 50, x = 122, y = 213 and z =
                // 305. A zero width throws here, and the empty catch then leaves the strip blank.
                int x = (int)((decimal)w * this.txtYearPosition.Value / this.txtControlSizeW.Value);
                int y = (int)((decimal)w * this.txtMonthPosition.Value / this.txtControlSizeW.Value);
                int z = (int)((decimal)w * this.txtDayPosition.Value / this.txtControlSizeW.Value);

                // Right alignment inside each band draws 年, 月 and 日 against the band's right edge,
                // matching the rule that a position marks the right edge of the character.
                Font pFont = new Font("宋体", 9);
                StringFormat pStr = new StringFormat();
                pStr.Alignment = StringAlignment.Far;
                pStr.LineAlignment = StringAlignment.Center;
                // The top 12 pixels are reserved for the numeric captions; the bands start below
                // them.
                rec = new Rectangle(0, 12, x, e.ClipRectangle.Height - 12);
                e.Graphics.FillRectangle(Brushes.LightGray, rec);
                e.Graphics.DrawLine(Pens.LightSlateGray, rec.Right - 1, rec.Top, rec.Right - 1, rec.Bottom);
                e.Graphics.DrawString("年", pFont, Brushes.Black, rec, pStr);
                {
                    string s1 = this.txtYearPosition.Value.ToString();
                    SizeF sz = e.Graphics.MeasureString(s1, pFont);
                    // The year caption is centred on its boundary unless it is wider than x, in
                    // which case it is pinned to the left edge so it is not cut off.
                    if (x < sz.Width)
                    {
                        e.Graphics.DrawString(s1, pFont, Brushes.Black, 0, 0);
                    }
                    else
                    {
                        e.Graphics.DrawString(s1, pFont, Brushes.Black, x - sz.Width / 2, 0);
                    }

                    // Math.Max(0, …) keeps the band width non-negative if month falls left of
                    // year, so the rectangle is never given a negative size.
                    rec = new Rectangle(x, 12, Math.Max(0, y - x), rec.Height);
                    e.Graphics.FillRectangle(Brushes.LightGray, rec);
                    e.Graphics.DrawLine(Pens.LightSlateGray, rec.Right - 1, rec.Top, rec.Right - 1, rec.Bottom);
                    e.Graphics.DrawString("月", pFont, Brushes.Black, rec, pStr);
                    {
                        string s2 = this.txtMonthPosition.Value.ToString();
                        sz = e.Graphics.MeasureString(s2, pFont);
                        e.Graphics.DrawString(s2, pFont, Brushes.Black,
                            y - sz.Width / 2, 0);
                        rec = new Rectangle(y, 12, Math.Max(0, z - y), rec.Height);
                        e.Graphics.FillRectangle(Brushes.LightGray, rec);
                        e.Graphics.DrawLine(Pens.LightSlateGray, rec.Right - 1, rec.Top, rec.Right - 1, rec.Bottom);
                        e.Graphics.DrawString("日", pFont, Brushes.Black, rec, pStr);

                        string s3 = this.txtDayPosition.Value.ToString();
                        sz = e.Graphics.MeasureString(s3, pFont);
                        // The day caption is pinned to the right edge when centring it would run
                        // past the strip width.
                        if (z > w - sz.Width)
                        {
                            e.Graphics.DrawString(s3, pFont, Brushes.Black,
                                w - sz.Width, 0);
                        }
                        else
                        {
                            e.Graphics.DrawString(s3, pFont, Brushes.Black,
                                z - sz.Width / 2, 0);
                        }
                        rec = new Rectangle(0, 12, w - 1, rec.Height - 1);
                        e.Graphics.DrawRectangle(Pens.Black, rec);
                    }
                }
            }
            catch
            {
            }
        }

        private void trbYear_Scroll(object sender, EventArgs e)
        {
            // The year thumb cannot pass the month thumb. Assigning the text box value raises its
            // ValueChanged, which updates the property, the bounds and the preview in one place.
            this.trbYear.Value = Math.Min(this.trbYear.Value, this.trbMonth.Value);
            this.txtYearPosition.Value = (decimal)this.trbYear.Value / 10m;
        }
        private void trbMonth_Scroll(object sender, EventArgs e)
        {
            // The month thumb is clamped between the year and day thumbs before its value is
            // divided back to millimetres (350 → 35.0).
            this.trbMonth.Value = Math.Max(this.trbMonth.Value, this.trbYear.Value);
            this.trbMonth.Value = Math.Min(this.trbMonth.Value, this.trbDay.Value);
            this.txtMonthPosition.Value = (decimal)this.trbMonth.Value / 10m;
        }
        private void trbDay_Scroll(object sender, EventArgs e)
        {
            // The day thumb is only held at or above the month thumb; its upper end is the
            // TrackBar Maximum, which equals the width × 10.
            this.trbDay.Value = Math.Max(this.trbDay.Value, this.trbMonth.Value);
            this.txtDayPosition.Value = (decimal)this.trbDay.Value / 10m;
        }

        private void trbYear_Validating(object sender, CancelEventArgs e)
        {
            // Cancelling Validating keeps focus on the TrackBar while its order relative to its
            // neighbours is broken.
            e.Cancel = this.trbYear.Value > this.trbMonth.Value;
        }
        private void trbMonth_Validating(object sender, CancelEventArgs e)
        {
            e.Cancel = this.trbMonth.Value > this.trbDay.Value
                || this.trbMonth.Value < this.trbYear.Value;
        }
        private void tmrRefreshDemo_Tick(object sender, EventArgs e)
        {
            pnlLocationDemo.Refresh();
        }

        private void chkDisplayPreviewDateName_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // After storing the flag, the info text is rebuilt because the action sentence
                // depends on this checkbox.
                this.mDateControlProperty.DisplayPreviewDateName = this.chkDisplayPreviewDateName.Checked;
                this.mDateControlProperty.DisplayPreviewDateNameChanged = true;
                this.mPropertyChanged = true;
                btnApply.Enabled = true;
                SetActionInfoText();
            }
            catch (System.Exception ex)
            {
                string err = "设置是否显示日期名称属性 时出现错误！" + "\r\n" + "错误信息：" + ex.Message;
                NordaTor.Utility.ErrorLog.LogErrorInfo(BaseAppInfo.ErrorLogFile, err);
                NordaTor.Utility.MsgHelper.ShowErrorMsg(this, err);
            }
        }
        private void chkPrintDateName_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // Same pattern as the screen-name checkbox, applied to the print-name flag.
                this.mDateControlProperty.PrintDateName = this.chkPrintDateName.Checked;
                this.mDateControlProperty.PrintDateNameChanged = true;
                this.mPropertyChanged = true;
                btnApply.Enabled = true;
                SetActionInfoText();
            }
            catch (System.Exception ex)
            {
                string err = "设置是否显示日期名称属性 时出现错误！" + "\r\n" + "错误信息：" + ex.Message;
                NordaTor.Utility.ErrorLog.LogErrorInfo(BaseAppInfo.ErrorLogFile, err);
                NordaTor.Utility.MsgHelper.ShowErrorMsg(this, err);
            }
        }

        protected override void chkDisplay_CheckedChanged(object sender, EventArgs e)
        {
            base.chkDisplay_CheckedChanged(sender, e);
            // Names cannot be shown on screen or in preview when the control itself is neither
            // displayed nor previewed, so the checkbox is forced off and locked. Its
            // CheckedChanged handler, once attached, records that change.
            if (!this.chkDisplay.Checked && !this.chkPreview.Checked)
            {
                this.chkDisplayPreviewDateName.Checked = false;
                this.chkDisplayPreviewDateName.Enabled = false;
            }
            else
            {
                this.chkDisplayPreviewDateName.Enabled = true;
            }
            SetActionInfoText();
        }
        protected override void chkPreview_CheckedChanged(object sender, EventArgs e)
        {
            base.chkPreview_CheckedChanged(sender, e);
            if (!this.chkDisplay.Checked && !this.chkPreview.Checked)
            {
                this.chkDisplayPreviewDateName.Checked = false;
                this.chkDisplayPreviewDateName.Enabled = false;
            }
            else
            {
                this.chkDisplayPreviewDateName.Enabled = true;
            }
            SetActionInfoText();
        }
        protected override void chkPrint_CheckedChanged(object sender, EventArgs e)
        {
            base.chkPrint_CheckedChanged(sender, e);
            // Printing names requires printing the control, so turning print off unchecks and
            // disables the print-name box.
            if (this.chkPrint.Checked)
            {
                this.chkPrintDateName.Enabled = true;
            }
            else
            {
                this.chkPrintDateName.Checked = false;
                this.chkPrintDateName.Enabled = false;
            }
            SetActionInfoText();
        }
        #endregion

        #region 窗体设计器
        /// <summary>
        /// Builds the date-specific widgets, moves and re-labels controls inherited from the base
        /// form, and hides inherited text-only options such as right-to-left, vertical text and
        /// auto-wrap. The position boxes step by 0.2 mm with one decimal place and an initial
        /// Maximum of 100000.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DatePropertyForm));
            this.cboFormat = new System.Windows.Forms.ComboBox();
            this.lblFormat = new System.Windows.Forms.Label();
            this.chkReadOnly = new System.Windows.Forms.CheckBox();
            this.chkPrintDateName = new System.Windows.Forms.CheckBox();
            this.txtDate = new System.Windows.Forms.TextBox();
            this.lblStyle = new System.Windows.Forms.Label();
            this.cboStyle = new System.Windows.Forms.ComboBox();
            this.chkDisplayPreviewDateName = new System.Windows.Forms.CheckBox();
            this.grpDateNamePosition = new System.Windows.Forms.GroupBox();
            this.lblMsg = new System.Windows.Forms.Label();
            this.pnlLocationDemo = new NordaTor.TMS.Common.DesignArea.DoubleBufferPanel();
            this.lblDemo = new System.Windows.Forms.Label();
            this.trbDay = new System.Windows.Forms.TrackBar();
            this.trbMonth = new System.Windows.Forms.TrackBar();
            this.trbYear = new System.Windows.Forms.TrackBar();
            this.txtYearPosition = new System.Windows.Forms.NumericUpDown();
            this.txtDayPosition = new System.Windows.Forms.NumericUpDown();
            this.label3 = new System.Windows.Forms.Label();
            this.txtMonthPosition = new System.Windows.Forms.NumericUpDown();
            this.lblYearDemo = new System.Windows.Forms.Label();
            this.lblYear = new System.Windows.Forms.Label();
            this.lblMonthDemo = new System.Windows.Forms.Label();
            this.lblMonth = new System.Windows.Forms.Label();
            this.lblDayDemo = new System.Windows.Forms.Label();
            this.lblDay = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.dtpDate = new NordaTor.Utility.DateTimeEx.DateTimePickerEx();
            this.chkSupportThirteenMonth = new System.Windows.Forms.CheckBox();
            this.tmrRefreshDemo = new System.Windows.Forms.Timer(this.components);
            this.lblActionInfo1_1 = new System.Windows.Forms.Label();
            this.lblActionInfo1_2 = new System.Windows.Forms.Label();
            this.lblActionInfo4 = new System.Windows.Forms.Label();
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
            this.grpDateNamePosition.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trbDay)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trbMonth)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trbYear)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtYearPosition)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDayPosition)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtMonthPosition)).BeginInit();
            this.SuspendLayout();
            // 
            // grpText
            // 
            this.grpText.Controls.Add(this.grpDateNamePosition);
            this.tlpHelpButtonInfo.SetToolTip(this.grpText, "设置日期控件的属性。");
            this.grpText.Controls.SetChildIndex(this.grpFormat, 0);
            this.grpText.Controls.SetChildIndex(this.grpData, 0);
            this.grpText.Controls.SetChildIndex(this.grpDateNamePosition, 0);
            // 
            // txtContent
            // 
            this.txtContent.Location = new System.Drawing.Point(304, 74);
            this.txtContent.Size = new System.Drawing.Size(112, 17);
            this.txtContent.TabIndex = 8;
            this.tlpHelpButtonInfo.SetToolTip(this.txtContent, "文本内容。");
            this.txtContent.Visible = false;
            // 
            // lblTextContent
            // 
            this.lblTextContent.Location = new System.Drawing.Point(12, 24);
            this.lblTextContent.Text = "日期：";
            this.tlpHelpButtonInfo.SetToolTip(this.lblTextContent, "日期。\r\n输入格式为 yyyy-MM-dd，如：2007-03-09。");
            // 
            // lblFont
            // 
            this.lblFont.Location = new System.Drawing.Point(14, 71);
            this.tlpHelpButtonInfo.SetToolTip(this.lblFont, "文本字体。");
            // 
            // txtFont
            // 
            this.txtFont.Location = new System.Drawing.Point(75, 67);
            this.tlpHelpButtonInfo.SetToolTip(this.txtFont, "文本字体。");
            // 
            // btnFont
            // 
            this.btnFont.Location = new System.Drawing.Point(189, 67);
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
            this.chkRightToLeft.Location = new System.Drawing.Point(176, 108);
            this.tlpHelpButtonInfo.SetToolTip(this.chkRightToLeft, "设置文本是否从右到左显示。");
            this.chkRightToLeft.Visible = false;
            // 
            // chkVertical
            // 
            this.chkVertical.Location = new System.Drawing.Point(267, 108);
            this.tlpHelpButtonInfo.SetToolTip(this.chkVertical, "设置文本是否垂直显示。");
            this.chkVertical.Visible = false;
            // 
            // chkAutoWrap
            // 
            this.chkAutoWrap.Location = new System.Drawing.Point(345, 108);
            this.tlpHelpButtonInfo.SetToolTip(this.chkAutoWrap, "设置文本是否自动换行。");
            this.chkAutoWrap.Visible = false;
            // 
            // lblTextColorSample
            // 
            this.lblTextColorSample.Location = new System.Drawing.Point(75, 93);
            this.tlpHelpButtonInfo.SetToolTip(this.lblTextColorSample, "文本颜色。");
            // 
            // btnTextColor
            // 
            this.btnTextColor.Location = new System.Drawing.Point(189, 93);
            this.tlpHelpButtonInfo.SetToolTip(this.btnTextColor, "设置文本颜色。");
            // 
            // lblTextColor
            // 
            this.lblTextColor.Location = new System.Drawing.Point(14, 97);
            this.tlpHelpButtonInfo.SetToolTip(this.lblTextColor, "文本颜色。");
            // 
            // tpbTextProperty
            // 
            this.tpbTextProperty.Text = "日期";
            this.tlpHelpButtonInfo.SetToolTip(this.tpbTextProperty, "设置日期控件的属性。");
            this.tpbTextProperty.ToolTipText = "设置日期控件的属性。";
            // 
            // chkMustInputDataBeforePrint
            // 
            this.tlpHelpButtonInfo.SetToolTip(this.chkMustInputDataBeforePrint, "打印前不能为空。\r\n该属性用于指定在打印前，是否必须输入数据。");
            // 
            // cboBorderStyle
            // 
            this.cboBorderStyle.Location = new System.Drawing.Point(292, 67);
            this.tlpHelpButtonInfo.SetToolTip(this.cboBorderStyle, "选择边框样式。");
            // 
            // lblBorderStyle
            // 
            this.lblBorderStyle.Location = new System.Drawing.Point(229, 71);
            this.tlpHelpButtonInfo.SetToolTip(this.lblBorderStyle, "边框样式。");
            // 
            // txtFormula
            // 
            this.txtFormula.Location = new System.Drawing.Point(51, 47);
            this.txtFormula.TabIndex = 5;
            this.tlpHelpButtonInfo.SetToolTip(this.txtFormula, "公式定义。");
            // 
            // lblFormula
            // 
            this.lblFormula.Location = new System.Drawing.Point(12, 51);
            this.lblFormula.TabIndex = 4;
            this.tlpHelpButtonInfo.SetToolTip(this.lblFormula, "公式定义。");
            // 
            // grpData
            // 
            this.grpData.Controls.Add(this.txtDate);
            this.grpData.Controls.Add(this.dtpDate);
            this.grpData.Controls.Add(this.chkReadOnly);
            this.grpData.Size = new System.Drawing.Size(427, 105);
            this.tlpHelpButtonInfo.SetToolTip(this.grpData, "设置日期控件的数据属性。");
            this.grpData.Controls.SetChildIndex(this.btnEditFormula, 0);
            this.grpData.Controls.SetChildIndex(this.chkReadOnly, 0);
            this.grpData.Controls.SetChildIndex(this.lblFormula, 0);
            this.grpData.Controls.SetChildIndex(this.txtFormula, 0);
            this.grpData.Controls.SetChildIndex(this.dtpDate, 0);
            this.grpData.Controls.SetChildIndex(this.lblTextContent, 0);
            this.grpData.Controls.SetChildIndex(this.txtContent, 0);
            this.grpData.Controls.SetChildIndex(this.txtDate, 0);
            // 
            // grpFormat
            // 
            this.grpFormat.Controls.Add(this.cboStyle);
            this.grpFormat.Controls.Add(this.cboFormat);
            this.grpFormat.Controls.Add(this.lblFormat);
            this.grpFormat.Controls.Add(this.lblStyle);
            this.grpFormat.Controls.Add(this.chkSupportThirteenMonth);
            this.grpFormat.Location = new System.Drawing.Point(12, 124);
            this.grpFormat.Size = new System.Drawing.Size(427, 77);
            this.tlpHelpButtonInfo.SetToolTip(this.grpFormat, "设置日期控件的格式属性。");
            this.grpFormat.Controls.SetChildIndex(this.chkSupportThirteenMonth, 0);
            this.grpFormat.Controls.SetChildIndex(this.lblStyle, 0);
            this.grpFormat.Controls.SetChildIndex(this.lblFormat, 0);
            this.grpFormat.Controls.SetChildIndex(this.cboFormat, 0);
            this.grpFormat.Controls.SetChildIndex(this.chkAutoWrap, 0);
            this.grpFormat.Controls.SetChildIndex(this.chkVertical, 0);
            this.grpFormat.Controls.SetChildIndex(this.chkRightToLeft, 0);
            this.grpFormat.Controls.SetChildIndex(this.lblLineAlignment, 0);
            this.grpFormat.Controls.SetChildIndex(this.lblAlignment, 0);
            this.grpFormat.Controls.SetChildIndex(this.cboLineAlignment, 0);
            this.grpFormat.Controls.SetChildIndex(this.cboAlignment, 0);
            this.grpFormat.Controls.SetChildIndex(this.cboStyle, 0);
            // 
            // btnEditFormula
            // 
            this.btnEditFormula.Location = new System.Drawing.Point(387, 47);
            this.tlpHelpButtonInfo.SetToolTip(this.btnEditFormula, "编辑公式");
            // 
            // chkPreviewPrintData
            // 
            this.chkPreviewPrintData.Text = "预览打印日期";
            this.tlpHelpButtonInfo.SetToolTip(this.chkPreviewPrintData, "预览或打印时，是否显示控件的日期值。");
            // 
            // lblActionInfo3
            // 
            this.lblActionInfo3.Location = new System.Drawing.Point(49, 103);
            this.lblActionInfo3.Size = new System.Drawing.Size(362, 12);
            // 
            // cmdColorSet
            // 
            this.cmdColorSet.Location = new System.Drawing.Point(189, 41);
            this.tlpHelpButtonInfo.SetToolTip(this.cmdColorSet, "设置控件的边框颜色。");
            // 
            // lblLineColor
            // 
            this.lblLineColor.Location = new System.Drawing.Point(14, 45);
            this.tlpHelpButtonInfo.SetToolTip(this.lblLineColor, "控件的边框颜色。");
            // 
            // lblColorSample
            // 
            this.lblColorSample.Location = new System.Drawing.Point(75, 41);
            this.tlpHelpButtonInfo.SetToolTip(this.lblColorSample, "控件的边框颜色。");
            // 
            // lblLineWidthSample
            // 
            this.lblLineWidthSample.Location = new System.Drawing.Point(292, 41);
            this.tlpHelpButtonInfo.SetToolTip(this.lblLineWidthSample, "边框示例。");
            // 
            // lblBackColorSample
            // 
            this.lblBackColorSample.Location = new System.Drawing.Point(292, 16);
            this.tlpHelpButtonInfo.SetToolTip(this.lblBackColorSample, "控件的背景颜色。");
            // 
            // btnBackColor
            // 
            this.btnBackColor.Location = new System.Drawing.Point(380, 16);
            this.tlpHelpButtonInfo.SetToolTip(this.btnBackColor, "设置控件的背景颜色。");
            // 
            // lblBackColor
            // 
            this.lblBackColor.Location = new System.Drawing.Point(241, 20);
            this.tlpHelpButtonInfo.SetToolTip(this.lblBackColor, "控件的背景颜色。");
            // 
            // chkTransparence
            // 
            this.chkTransparence.Location = new System.Drawing.Point(155, 18);
            this.tlpHelpButtonInfo.SetToolTip(this.chkTransparence, "是否背景透明。");
            // 
            // chkDisplayBorder
            // 
            this.tlpHelpButtonInfo.SetToolTip(this.chkDisplayBorder, "是否显示边框。\r\n用于指定在显示、预览、打印时是否绘制边框。");
            // 
            // lblLineWidthUnit
            // 
            this.lblLineWidthUnit.Location = new System.Drawing.Point(120, 19);
            // 
            // lblBorderSample
            // 
            this.lblBorderSample.Location = new System.Drawing.Point(229, 45);
            this.tlpHelpButtonInfo.SetToolTip(this.lblBorderSample, "边框示例。");
            // 
            // numLineWidthSet
            // 
            this.numLineWidthSet.Location = new System.Drawing.Point(75, 16);
            this.tlpHelpButtonInfo.SetToolTip(this.numLineWidthSet, "控件的边框宽度。");
            // 
            // chkPreviewPrintBorder
            // 
            this.tlpHelpButtonInfo.SetToolTip(this.chkPreviewPrintBorder, "预览或打印时，是否显示控件的边框。\r\n在预览或打印时，三维边框样式将显示为单边框。");
            // 
            // lblActionInfo2
            // 
            this.lblActionInfo2.Location = new System.Drawing.Point(49, 88);
            this.lblActionInfo2.Size = new System.Drawing.Size(362, 12);
            // 
            // lblLineWidth
            // 
            this.lblLineWidth.Location = new System.Drawing.Point(14, 19);
            this.tlpHelpButtonInfo.SetToolTip(this.lblLineWidth, "控件的边框宽度。");
            // 
            // lblControlSizeH
            // 
            this.lblControlSizeH.Location = new System.Drawing.Point(222, 45);
            this.tlpHelpButtonInfo.SetToolTip(this.lblControlSizeH, "控件的边框高度。");
            // 
            // lblControlSizeW
            // 
            this.lblControlSizeW.Location = new System.Drawing.Point(222, 20);
            this.tlpHelpButtonInfo.SetToolTip(this.lblControlSizeW, "控件的边框宽度。");
            // 
            // lblControlPositionX
            // 
            this.lblControlPositionX.Location = new System.Drawing.Point(16, 20);
            this.tlpHelpButtonInfo.SetToolTip(this.lblControlPositionX, "控件左上角的横坐标。");
            // 
            // lblControlPositionY
            // 
            this.lblControlPositionY.Location = new System.Drawing.Point(16, 45);
            this.tlpHelpButtonInfo.SetToolTip(this.lblControlPositionY, "控件左上角的纵坐标。");
            // 
            // chkLocked
            // 
            this.chkLocked.Location = new System.Drawing.Point(16, 67);
            this.tlpHelpButtonInfo.SetToolTip(this.chkLocked, "是否锁定。\r\n如果锁定，则不能使用鼠标调整控件的大小和位置。");
            // 
            // txtName
            // 
            this.txtName.Location = new System.Drawing.Point(67, 15);
            this.tlpHelpButtonInfo.SetToolTip(this.txtName, "控件的名称。\r\n名称忽略大小写。两个控件的名称不能相同。");
            // 
            // lblName
            // 
            this.lblName.Location = new System.Drawing.Point(16, 19);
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
            this.tlpHelpButtonInfo.SetToolTip(this.chkPrint, "是否打印。\r\n用于指定在进行预览、打印时是否绘制本控件。");
            // 
            // lblControlPanelSizeW
            // 
            this.lblControlPanelSizeW.Location = new System.Drawing.Point(382, 20);
            // 
            // lblControlPanelPositionY
            // 
            this.lblControlPanelPositionY.Location = new System.Drawing.Point(176, 45);
            // 
            // lblControlPanelPositionX
            // 
            this.lblControlPanelPositionX.Location = new System.Drawing.Point(176, 20);
            // 
            // lblControlPanelSizeH
            // 
            this.lblControlPanelSizeH.Location = new System.Drawing.Point(382, 45);
            // 
            // lblTabIndex
            // 
            this.tlpHelpButtonInfo.SetToolTip(this.lblTabIndex, "Tab键次序。\r\n用于指定通过Tab键切换控件时的顺序。\r\n在设计器中可以通过Ctrl+Tab键切换控件，-1表示不接受Tab键。");
            // 
            // lblAlias
            // 
            this.lblAlias.Location = new System.Drawing.Point(222, 19);
            this.tlpHelpButtonInfo.SetToolTip(this.lblAlias, "控件的别名。\r\n用于在提示信息中标识本控件。");
            // 
            // txtAlias
            // 
            this.txtAlias.Location = new System.Drawing.Point(273, 15);
            this.tlpHelpButtonInfo.SetToolTip(this.txtAlias, "控件的别名。\r\n用于在提示信息中标识本控件。");
            // 
            // grpFacade
            // 
            this.grpFacade.Location = new System.Drawing.Point(12, 151);
            this.grpFacade.Size = new System.Drawing.Size(426, 121);
            this.tlpHelpButtonInfo.SetToolTip(this.grpFacade, "设置控件的外观属性。");
            // 
            // grpLayout
            // 
            this.grpLayout.Location = new System.Drawing.Point(12, 59);
            this.grpLayout.Size = new System.Drawing.Size(426, 88);
            this.tlpHelpButtonInfo.SetToolTip(this.grpLayout, "设置控件的布局");
            // 
            // grpAction
            // 
            this.grpAction.Controls.Add(this.lblActionInfo4);
            this.grpAction.Controls.Add(this.lblActionInfo1_2);
            this.grpAction.Controls.Add(this.lblActionInfo1_1);
            this.grpAction.Controls.Add(this.chkDisplayPreviewDateName);
            this.grpAction.Controls.Add(this.chkPrintDateName);
            this.grpAction.Location = new System.Drawing.Point(12, 276);
            this.grpAction.Size = new System.Drawing.Size(426, 135);
            this.tlpHelpButtonInfo.SetToolTip(this.grpAction, "设置控件的行为属性。");
            this.grpAction.Controls.SetChildIndex(this.lblActionInfo2, 0);
            this.grpAction.Controls.SetChildIndex(this.chkMustInputDataBeforePrint, 0);
            this.grpAction.Controls.SetChildIndex(this.lblActionInfo3, 0);
            this.grpAction.Controls.SetChildIndex(this.chkPrintDateName, 0);
            this.grpAction.Controls.SetChildIndex(this.chkDisplayPreviewDateName, 0);
            this.grpAction.Controls.SetChildIndex(this.chkDisplayBorder, 0);
            this.grpAction.Controls.SetChildIndex(this.chkDisplay, 0);
            this.grpAction.Controls.SetChildIndex(this.chkPreview, 0);
            this.grpAction.Controls.SetChildIndex(this.chkPreviewPrintBorder, 0);
            this.grpAction.Controls.SetChildIndex(this.chkPreviewPrintData, 0);
            this.grpAction.Controls.SetChildIndex(this.lblTabIndex, 0);
            this.grpAction.Controls.SetChildIndex(this.txtTabIndex, 0);
            this.grpAction.Controls.SetChildIndex(this.chkPrint, 0);
            this.grpAction.Controls.SetChildIndex(this.lblActionInfo1_1, 0);
            this.grpAction.Controls.SetChildIndex(this.lblActionInfo1_2, 0);
            this.grpAction.Controls.SetChildIndex(this.lblActionInfo1, 0);
            this.grpAction.Controls.SetChildIndex(this.lblActionInfo4, 0);
            // 
            // txtControlSizeH
            // 
            this.txtControlSizeH.Location = new System.Drawing.Point(273, 41);
            this.tlpHelpButtonInfo.SetToolTip(this.txtControlSizeH, "控件的边框高度。");
            // 
            // txtControlSizeW
            // 
            this.txtControlSizeW.Location = new System.Drawing.Point(273, 16);
            this.tlpHelpButtonInfo.SetToolTip(this.txtControlSizeW, "控件的边框宽度。");
            // 
            // txtControlPositionY
            // 
            this.txtControlPositionY.Location = new System.Drawing.Point(67, 41);
            this.tlpHelpButtonInfo.SetToolTip(this.txtControlPositionY, "控件左上角的纵坐标。");
            // 
            // txtControlPositionX
            // 
            this.txtControlPositionX.Location = new System.Drawing.Point(67, 16);
            this.tlpHelpButtonInfo.SetToolTip(this.txtControlPositionX, "控件左上角的横坐标。");
            // 
            // txtTabIndex
            // 
            this.tlpHelpButtonInfo.SetToolTip(this.txtTabIndex, "Tab键次序。\r\n用于指定通过Tab键切换控件时的顺序。\r\n在设计器中可以通过Ctrl+Tab键切换控件，-1表示不接受Tab键。");
            // 
            // lblActionInfo1
            // 
            this.lblActionInfo1.BackColor = System.Drawing.Color.Red;
            this.lblActionInfo1.Location = new System.Drawing.Point(406, 54);
            this.lblActionInfo1.Size = new System.Drawing.Size(31, 37);
            this.lblActionInfo1.Visible = false;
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
            // cboFormat
            // 
            this.cboFormat.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboFormat.Items.AddRange(new object[] {
            "贰零零伍 年 零伍 月 零叁 日",
            "贰零零伍 年   伍 月   叁 日",
            "    2005 年   05 月   03 日",
            "    2005 年    5 月    3 日",
            "二〇〇五 年 〇五 月 〇三 日",
            "二〇〇五 年   五 月   三 日",
            "      05 年   05 月   03 日",
            "      05 年    5 月    3 日"});
            this.cboFormat.Location = new System.Drawing.Point(226, 18);
            this.cboFormat.MaxDropDownItems = 10;
            this.cboFormat.Name = "cboFormat";
            this.cboFormat.Size = new System.Drawing.Size(190, 20);
            this.cboFormat.TabIndex = 8;
            this.tlpHelpButtonInfo.SetToolTip(this.cboFormat, "选择日期格式。");
            // 
            // lblFormat
            // 
            this.lblFormat.AutoSize = true;
            this.lblFormat.Location = new System.Drawing.Point(187, 22);
            this.lblFormat.Name = "lblFormat";
            this.lblFormat.Size = new System.Drawing.Size(41, 12);
            this.lblFormat.TabIndex = 7;
            this.lblFormat.Text = "格式：";
            this.tlpHelpButtonInfo.SetToolTip(this.lblFormat, "日期格式。");
            // 
            // chkReadOnly
            // 
            this.chkReadOnly.Location = new System.Drawing.Point(50, 78);
            this.chkReadOnly.Name = "chkReadOnly";
            this.chkReadOnly.Size = new System.Drawing.Size(50, 24);
            this.chkReadOnly.TabIndex = 3;
            this.chkReadOnly.Text = "只读";
            this.tlpHelpButtonInfo.SetToolTip(this.chkReadOnly, "是否只读。\r\n如果只读，则不能在控件中输入数据。");
            // 
            // chkPrintDateName
            // 
            this.chkPrintDateName.AutoSize = true;
            this.chkPrintDateName.Location = new System.Drawing.Point(322, 64);
            this.chkPrintDateName.Name = "chkPrintDateName";
            this.chkPrintDateName.Size = new System.Drawing.Size(72, 16);
            this.chkPrintDateName.TabIndex = 11;
            this.chkPrintDateName.Text = "打印名称";
            this.tlpHelpButtonInfo.SetToolTip(this.chkPrintDateName, "是否打印年、月、日名称。\r\n用于指定在打印时是否绘制日期的名称（年、月、日）。\r\n该属性不影响显示和预览操作。");
            // 
            // txtDate
            // 
            this.txtDate.BackColor = System.Drawing.Color.White;
            this.txtDate.Location = new System.Drawing.Point(51, 20);
            this.txtDate.Name = "txtDate";
            this.txtDate.ReadOnly = true;
            this.txtDate.Size = new System.Drawing.Size(118, 21);
            this.txtDate.TabIndex = 1;
            this.txtDate.TabStop = false;
            this.tlpHelpButtonInfo.SetToolTip(this.txtDate, "日期。\r\n输入格式为 yyyy-MM-dd，如：2007-03-09。");
            // 
            // lblStyle
            // 
            this.lblStyle.AutoSize = true;
            this.lblStyle.Location = new System.Drawing.Point(187, 50);
            this.lblStyle.Name = "lblStyle";
            this.lblStyle.Size = new System.Drawing.Size(41, 12);
            this.lblStyle.TabIndex = 9;
            this.lblStyle.Text = "样式：";
            this.tlpHelpButtonInfo.SetToolTip(this.lblStyle, "日期样式。");
            // 
            // cboStyle
            // 
            this.cboStyle.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboStyle.Items.AddRange(new object[] {
            "年、月、日",
            "年、月",
            "年"});
            this.cboStyle.Location = new System.Drawing.Point(226, 46);
            this.cboStyle.MaxDropDownItems = 10;
            this.cboStyle.Name = "cboStyle";
            this.cboStyle.Size = new System.Drawing.Size(84, 20);
            this.cboStyle.TabIndex = 10;
            this.tlpHelpButtonInfo.SetToolTip(this.cboStyle, "选择日期样式。");
            // 
            // chkDisplayPreviewDateName
            // 
            this.chkDisplayPreviewDateName.AutoSize = true;
            this.chkDisplayPreviewDateName.Location = new System.Drawing.Point(224, 64);
            this.chkDisplayPreviewDateName.Name = "chkDisplayPreviewDateName";
            this.chkDisplayPreviewDateName.Size = new System.Drawing.Size(96, 16);
            this.chkDisplayPreviewDateName.TabIndex = 10;
            this.chkDisplayPreviewDateName.Text = "显示预览名称";
            this.tlpHelpButtonInfo.SetToolTip(this.chkDisplayPreviewDateName, "是否显示名称。\r\n用于指定在显示和预览时是否绘制日期的名称（年、月、日）。\r\n该属性不影响打印操作。");
            // 
            // grpDateNamePosition
            // 
            this.grpDateNamePosition.Controls.Add(this.lblMsg);
            this.grpDateNamePosition.Controls.Add(this.pnlLocationDemo);
            this.grpDateNamePosition.Controls.Add(this.lblDemo);
            this.grpDateNamePosition.Controls.Add(this.trbDay);
            this.grpDateNamePosition.Controls.Add(this.trbMonth);
            this.grpDateNamePosition.Controls.Add(this.trbYear);
            this.grpDateNamePosition.Controls.Add(this.txtYearPosition);
            this.grpDateNamePosition.Controls.Add(this.txtDayPosition);
            this.grpDateNamePosition.Controls.Add(this.label3);
            this.grpDateNamePosition.Controls.Add(this.txtMonthPosition);
            this.grpDateNamePosition.Controls.Add(this.lblYearDemo);
            this.grpDateNamePosition.Controls.Add(this.lblYear);
            this.grpDateNamePosition.Controls.Add(this.lblMonthDemo);
            this.grpDateNamePosition.Controls.Add(this.lblMonth);
            this.grpDateNamePosition.Controls.Add(this.lblDayDemo);
            this.grpDateNamePosition.Controls.Add(this.lblDay);
            this.grpDateNamePosition.Controls.Add(this.label4);
            this.grpDateNamePosition.Controls.Add(this.label5);
            this.grpDateNamePosition.Location = new System.Drawing.Point(12, 208);
            this.grpDateNamePosition.Name = "grpDateNamePosition";
            this.grpDateNamePosition.Size = new System.Drawing.Size(427, 188);
            this.grpDateNamePosition.TabIndex = 2;
            this.grpDateNamePosition.TabStop = false;
            this.grpDateNamePosition.Text = "年、月、日位置（文字右侧位置）";
            this.tlpHelpButtonInfo.SetToolTip(this.grpDateNamePosition, "设置年、月、日的位置。");
            // 
            // lblMsg
            // 
            this.lblMsg.AutoSize = true;
            this.lblMsg.ForeColor = System.Drawing.SystemColors.ActiveCaption;
            this.lblMsg.Location = new System.Drawing.Point(14, 168);
            this.lblMsg.Name = "lblMsg";
            this.lblMsg.Size = new System.Drawing.Size(233, 12);
            this.lblMsg.TabIndex = 12;
            this.lblMsg.Text = "提示：拖动滑块可以调整年、月、日的位置";
            // 
            // pnlLocationDemo
            // 
            this.pnlLocationDemo.Location = new System.Drawing.Point(42, 125);
            this.pnlLocationDemo.Name = "pnlLocationDemo";
            this.pnlLocationDemo.Size = new System.Drawing.Size(366, 30);
            this.pnlLocationDemo.TabIndex = 10;
            this.pnlLocationDemo.Paint += new System.Windows.Forms.PaintEventHandler(this.pnlLocationDemo_Paint);
            // 
            // lblDemo
            // 
            this.lblDemo.AutoSize = true;
            this.lblDemo.Location = new System.Drawing.Point(2, 139);
            this.lblDemo.Name = "lblDemo";
            this.lblDemo.Size = new System.Drawing.Size(41, 12);
            this.lblDemo.TabIndex = 11;
            this.lblDemo.Text = "示例：";
            // 
            // trbDay
            // 
            this.trbDay.AutoSize = false;
            this.trbDay.Location = new System.Drawing.Point(33, 97);
            this.trbDay.Maximum = 100;
            this.trbDay.Name = "trbDay";
            this.trbDay.Size = new System.Drawing.Size(383, 24);
            this.trbDay.TabIndex = 30;
            this.trbDay.TickStyle = System.Windows.Forms.TickStyle.None;
            this.tlpHelpButtonInfo.SetToolTip(this.trbDay, "设置日期显示区域的宽度");
            // 
            // trbMonth
            // 
            this.trbMonth.AutoSize = false;
            this.trbMonth.Location = new System.Drawing.Point(33, 72);
            this.trbMonth.Maximum = 100;
            this.trbMonth.Name = "trbMonth";
            this.trbMonth.Size = new System.Drawing.Size(383, 24);
            this.trbMonth.TabIndex = 20;
            this.trbMonth.TickStyle = System.Windows.Forms.TickStyle.None;
            this.tlpHelpButtonInfo.SetToolTip(this.trbMonth, "设置月份显示区域的宽度");
            this.trbMonth.Validating += new System.ComponentModel.CancelEventHandler(this.trbMonth_Validating);
            // 
            // trbYear
            // 
            this.trbYear.AutoSize = false;
            this.trbYear.Location = new System.Drawing.Point(33, 47);
            this.trbYear.Maximum = 100;
            this.trbYear.Name = "trbYear";
            this.trbYear.Size = new System.Drawing.Size(383, 24);
            this.trbYear.TabIndex = 10;
            this.trbYear.TickStyle = System.Windows.Forms.TickStyle.None;
            this.tlpHelpButtonInfo.SetToolTip(this.trbYear, "设置年份显示区域的宽度");
            this.trbYear.Validating += new System.ComponentModel.CancelEventHandler(this.trbYear_Validating);
            // 
            // txtYearPosition
            // 
            this.txtYearPosition.DecimalPlaces = 1;
            this.txtYearPosition.Increment = new decimal(new int[] {
            2,
            0,
            0,
            65536});
            this.txtYearPosition.Location = new System.Drawing.Point(42, 22);
            this.txtYearPosition.Maximum = new decimal(new int[] {
            100000,
            0,
            0,
            0});
            this.txtYearPosition.Name = "txtYearPosition";
            this.txtYearPosition.Size = new System.Drawing.Size(64, 21);
            this.txtYearPosition.TabIndex = 1;
            this.tlpHelpButtonInfo.SetToolTip(this.txtYearPosition, "年份位置。\r\n位置指字的右边缘。");
            this.txtYearPosition.Leave += new System.EventHandler(this.txtYearPosition_Leave);
            // 
            // txtDayPosition
            // 
            this.txtDayPosition.DecimalPlaces = 1;
            this.txtDayPosition.Increment = new decimal(new int[] {
            2,
            0,
            0,
            65536});
            this.txtDayPosition.Location = new System.Drawing.Point(320, 22);
            this.txtDayPosition.Maximum = new decimal(new int[] {
            100000,
            0,
            0,
            0});
            this.txtDayPosition.Name = "txtDayPosition";
            this.txtDayPosition.Size = new System.Drawing.Size(64, 21);
            this.txtDayPosition.TabIndex = 6;
            this.tlpHelpButtonInfo.SetToolTip(this.txtDayPosition, "日份位置。\r\n位置指字的右边缘。");
            this.txtDayPosition.Leave += new System.EventHandler(this.txtDayPosition_Leave);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(109, 26);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(29, 12);
            this.label3.TabIndex = 2;
            this.label3.Text = "毫米";
            // 
            // txtMonthPosition
            // 
            this.txtMonthPosition.DecimalPlaces = 1;
            this.txtMonthPosition.Increment = new decimal(new int[] {
            2,
            0,
            0,
            65536});
            this.txtMonthPosition.Location = new System.Drawing.Point(180, 22);
            this.txtMonthPosition.Maximum = new decimal(new int[] {
            100000,
            0,
            0,
            0});
            this.txtMonthPosition.Name = "txtMonthPosition";
            this.txtMonthPosition.Size = new System.Drawing.Size(64, 21);
            this.txtMonthPosition.TabIndex = 3;
            this.tlpHelpButtonInfo.SetToolTip(this.txtMonthPosition, "月份位置。\r\n位置指字的右边缘。");
            this.txtMonthPosition.Leave += new System.EventHandler(this.txtMonthPosition_Leave);
            // 
            // lblYearDemo
            // 
            this.lblYearDemo.AutoSize = true;
            this.lblYearDemo.Location = new System.Drawing.Point(14, 53);
            this.lblYearDemo.Name = "lblYearDemo";
            this.lblYearDemo.Size = new System.Drawing.Size(29, 12);
            this.lblYearDemo.TabIndex = 0;
            this.lblYearDemo.Text = "年：";
            // 
            // lblYear
            // 
            this.lblYear.AutoSize = true;
            this.lblYear.Location = new System.Drawing.Point(14, 26);
            this.lblYear.Name = "lblYear";
            this.lblYear.Size = new System.Drawing.Size(29, 12);
            this.lblYear.TabIndex = 0;
            this.lblYear.Text = "年：";
            this.tlpHelpButtonInfo.SetToolTip(this.lblYear, "年份位置。\r\n位置指字的右边缘。");
            // 
            // lblMonthDemo
            // 
            this.lblMonthDemo.AutoSize = true;
            this.lblMonthDemo.Location = new System.Drawing.Point(14, 78);
            this.lblMonthDemo.Name = "lblMonthDemo";
            this.lblMonthDemo.Size = new System.Drawing.Size(29, 12);
            this.lblMonthDemo.TabIndex = 1;
            this.lblMonthDemo.Text = "月：";
            // 
            // lblMonth
            // 
            this.lblMonth.AutoSize = true;
            this.lblMonth.Location = new System.Drawing.Point(154, 26);
            this.lblMonth.Name = "lblMonth";
            this.lblMonth.Size = new System.Drawing.Size(29, 12);
            this.lblMonth.TabIndex = 1;
            this.lblMonth.Text = "月：";
            this.tlpHelpButtonInfo.SetToolTip(this.lblMonth, "月份位置。\r\n位置指字的右边缘。");
            // 
            // lblDayDemo
            // 
            this.lblDayDemo.AutoSize = true;
            this.lblDayDemo.Location = new System.Drawing.Point(14, 103);
            this.lblDayDemo.Name = "lblDayDemo";
            this.lblDayDemo.Size = new System.Drawing.Size(29, 12);
            this.lblDayDemo.TabIndex = 5;
            this.lblDayDemo.Text = "日：";
            // 
            // lblDay
            // 
            this.lblDay.AutoSize = true;
            this.lblDay.Location = new System.Drawing.Point(295, 26);
            this.lblDay.Name = "lblDay";
            this.lblDay.Size = new System.Drawing.Size(29, 12);
            this.lblDay.TabIndex = 5;
            this.lblDay.Text = "日：";
            this.tlpHelpButtonInfo.SetToolTip(this.lblDay, "日份位置。\r\n位置指字的右边缘。");
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(249, 26);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(29, 12);
            this.label4.TabIndex = 4;
            this.label4.Text = "毫米";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(388, 26);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(29, 12);
            this.label5.TabIndex = 7;
            this.label5.Text = "毫米";
            // 
            // dtpDate
            // 
            this.dtpDate.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.dtpDate.Location = new System.Drawing.Point(169, 21);
            this.dtpDate.Name = "dtpDate";
            this.dtpDate.Size = new System.Drawing.Size(21, 20);
            this.dtpDate.TabIndex = 2;
            this.tlpHelpButtonInfo.SetToolTip(this.dtpDate, "设置日期值。");
            this.dtpDate.Value = ((NordaTor.Utility.DateTimeEx.DateTimeEx)(resources.GetObject("dtpDate.Value")));
            // 
            // chkSupportThirteenMonth
            // 
            this.chkSupportThirteenMonth.AutoSize = true;
            this.chkSupportThirteenMonth.Location = new System.Drawing.Point(332, 48);
            this.chkSupportThirteenMonth.Name = "chkSupportThirteenMonth";
            this.chkSupportThirteenMonth.Size = new System.Drawing.Size(84, 16);
            this.chkSupportThirteenMonth.TabIndex = 11;
            this.chkSupportThirteenMonth.Text = "支持十三月";
            this.tlpHelpButtonInfo.SetToolTip(this.chkSupportThirteenMonth, "是否支持十三月。");
            // 
            // tmrRefreshDemo
            // 
            this.tmrRefreshDemo.Enabled = true;
            this.tmrRefreshDemo.Tick += new System.EventHandler(this.tmrRefreshDemo_Tick);
            // 
            // lblActionInfo1_1
            // 
            this.lblActionInfo1_1.ForeColor = System.Drawing.SystemColors.ActiveCaption;
            this.lblActionInfo1_1.Location = new System.Drawing.Point(13, 59);
            this.lblActionInfo1_1.Name = "lblActionInfo1_1";
            this.lblActionInfo1_1.Size = new System.Drawing.Size(201, 12);
            this.lblActionInfo1_1.TabIndex = 103;
            // 
            // lblActionInfo1_2
            // 
            this.lblActionInfo1_2.ForeColor = System.Drawing.SystemColors.ActiveCaption;
            this.lblActionInfo1_2.Location = new System.Drawing.Point(49, 73);
            this.lblActionInfo1_2.Name = "lblActionInfo1_2";
            this.lblActionInfo1_2.Size = new System.Drawing.Size(165, 12);
            this.lblActionInfo1_2.TabIndex = 104;
            // 
            // lblActionInfo4
            // 
            this.lblActionInfo4.ForeColor = System.Drawing.SystemColors.ActiveCaption;
            this.lblActionInfo4.Location = new System.Drawing.Point(49, 118);
            this.lblActionInfo4.Name = "lblActionInfo4";
            this.lblActionInfo4.Size = new System.Drawing.Size(362, 12);
            this.lblActionInfo4.TabIndex = 105;
            // 
            // DatePropertyForm
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
            this.ClientSize = new System.Drawing.Size(474, 495);
            this.Name = "DatePropertyForm";
            this.Text = "设置日期控件属性";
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
            this.grpDateNamePosition.ResumeLayout(false);
            this.grpDateNamePosition.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trbDay)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trbMonth)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trbYear)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtYearPosition)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDayPosition)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtMonthPosition)).EndInit();
            this.ResumeLayout(false);

        }



        #endregion


    }
}
