/*
 * Edits the properties of one or more rectangle controls in a property dialog built on
 * ControlPropertyForm. ApplyPropertyObjectToForm loads a RectangleControlProperty into the
 * widgets, using a default value or an indeterminate check state wherever a value is not defined,
 * and only then attaches the change handlers. Each handler writes straight into that same property
 * object, sets the matching Changed flag, marks the form as changed and enables Apply.
 * ValidateProperty and ApplyPropertyToControls then pass the edited object to a property operator
 * for checking and to an undoable ModifyRectangleProperty command that applies it to the current
 * selection.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using NordaTor.TMS.Common;
using NordaTor.TMS.Common.ControlPropertyManage;
using NordaTor.TMS.Common.ControlPropertyManage.ControlPropertis;
using NordaTor.TMS.Common.ControlPropertyManage.PropertyOperater;
using NordaTor.TMS.Common.DesignArea;
using NordaTor.TMS.Design.Commands;
using NordaTor.TMS.Design.Commands.RectangleCommands;
using NordaTor.Utility;

namespace NordaTor.TMS.Design.Forms.PropertyForm
{
    public partial class RectanglePropertyForm : ControlPropertyForm
    {

        #region ========== 声明变量 ==========

        /// <summary>
        /// Holds the property object loaded by ApplyPropertyObjectToForm and stays null until then;
        /// every edit handler writes into it directly, so the values that are validated and applied
        /// are the ones the user changed here.
        /// </summary>
        private RectangleControlProperty mRectangleControlProperty = null;

        #endregion

        /// <summary>
        /// Returns the full type name as a fixed string, so moving or renaming the class does not
        /// change this value.
        /// </summary>
        public override string ClassName
        {
            get { return "NordaTor.TMS.Design.Forms.PropertyForm.RectanglePropertyForm"; }
        }

        #region ========== 构造和析构方法 ==========

        public RectanglePropertyForm()
        {
            InitializeComponent();
        }

        #endregion   
        
        #region ========== 释放资源 ==========

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion       
        
        #region ========== 重载父类方法 ==========

        /// <summary>
        /// Copies the given property into the widgets; the cast throws InvalidCastException unless
        /// the object is a RectangleControlProperty.
        /// </summary>
        protected override void ApplyPropertyObjectToForm(ControlProperty controlProperty)
        {
            mRectangleControlProperty = (RectangleControlProperty)controlProperty;

            base.ApplyPropertyObjectToForm(controlProperty);

            // An undefined coordinate or size is shown as 0 rather than keeping whatever the box
            // held before.
            if (controlProperty.XDefined)
            {
                SetValueOfPositionX(controlProperty.X);
            }
            else
            {
                SetValueOfPositionX(0);
            }

            if (controlProperty.YDefined)
            {
                SetValueOfPositionY(controlProperty.Y);
            }
            else
            {
                SetValueOfPositionY(0);
            }

            if (controlProperty.WidthDefined)
            {
                SetValueOfSizeW(controlProperty.Width);
            }
            else
            {
                SetValueOfSizeW(0);
            }

            if (controlProperty.HeightDefined)
            {
                SetValueOfSizeH(controlProperty.Height);
            }
            else
            {
                SetValueOfSizeH(0);
            }

            // Refresh repaints the sample at once, so lblColorSample_Paint reads the newly stored
            // field and draws the border colour, or nothing if that colour is undefined.
            lblColorSample.Refresh();
            
            if (mRectangleControlProperty.BorderWidthDefined)
            {
                // NumericUpDown throws ArgumentOutOfRangeException when Value is set outside its
                // Minimum to Maximum range, so a stored border width must fit the range set in the
                // designer.
                numLineWidthSet.Value = mRectangleControlProperty.BorderWidth;
            }
            else
            {
                // An undefined width falls back to MTPHelper.PTOM.
                numLineWidthSet.Value = MTPHelper.PTOM;
            }

            lblLineWidthSample.Refresh();

            if (mRectangleControlProperty.DisplayBorderDefined)
            {
                chkDisplayBorder.Checked = mRectangleControlProperty.DisplayBorder;
            }
            else
            {
                // Checked is set first and CheckState afterwards, which leaves the box in the
                // mixed state; CheckBox.Checked still reports true for Indeterminate, so
                // SetActionInfoText treats an undefined value as on.
                chkDisplayBorder.Checked = true;
                chkDisplayBorder.CheckState = CheckState.Indeterminate;
            }

            if (mRectangleControlProperty.PreviewPrintBorderDefined)
            {
                chkPreviewPrintBorder.Checked = mRectangleControlProperty.PreviewPrintBorder;
            }
            else
            {
                // Same indeterminate fallback as for the display border.
                chkPreviewPrintBorder.Checked = true;
                chkPreviewPrintBorder.CheckState = CheckState.Indeterminate;
            }

            if (mRectangleControlProperty.BackColorDefined)
            {
                lblBackColorSample.BackColor = mRectangleControlProperty.BackColor;
            }
            else
            {
                // White matches the colour that btnBackColor_Click offers when no background
                // colour is defined.
                lblBackColorSample.BackColor = Color.White;
            }

            if (mRectangleControlProperty.TransparenceDefined)
            {
                chkTransparence.Checked = mRectangleControlProperty.Transparence;
            }
            else
            {
                chkTransparence.Checked = true;
                chkTransparence.CheckState = CheckState.Indeterminate;
            }

            #region ========== 绑定事件 ==========

            // The handlers are attached only after every widget has been filled, so loading the
            // values above does not fire them, set Changed flags or enable Apply.
            SetActionInfoText();

            cmdColorSet.Click += new EventHandler(cmdColorSet_Click);
            btnBackColor.Click += new EventHandler(btnBackColor_Click);
            chkTransparence.CheckedChanged += new EventHandler(chkTransparence_CheckedChanged);
            numLineWidthSet.ValueChanged += new EventHandler(txtLineWidthSet_TextChanged);
            chkDisplayBorder.CheckedChanged += new EventHandler(chkDisplayBorder_CheckedChanged);
            chkPreviewPrintBorder.CheckedChanged += new EventHandler(chkPreviewPrintBorder_CheckedChanged);

            #endregion
        }

        /// <summary>
        /// Validation is handed to a new RectanglePropertyOperater, which checks the edited
        /// property against the ControlPanel and returns its message through msg.
        /// </summary>
        protected override bool ValidateProperty(out string msg)
        {
            RectanglePropertyOperater ptyOperator = new RectanglePropertyOperater();

            return ptyOperator.ValidateControlProperty(mRectangleControlProperty, this.ControlPanel, out msg);
        }

        protected override void ApplyPropertyToControls()
        {
            // Nothing happens unless a handler has set mPropertyChanged, so pressing Apply or OK
            // without any edit creates no command.
            if (mPropertyChanged)
            {
                Hashtable selectedControls = new Hashtable();

                // Each selected object is stored under its index as a string key; for example,
                // three selected controls give the keys 0, 1 and 2.
                for (int i = 0; i < ControlsList.SelectionCount; i++)
                {
                    selectedControls.Add(i.ToString(), ControlsList.GetSelectedObject(i));
                }


                ModifyRectangleProperty modifyCommand =
                    new ModifyRectangleProperty(this.ControlPanel, selectedControls, mRectangleControlProperty);

                // The command is executed before it is pushed onto CommandManager, so the command
                // on the stack is one whose change is already in effect.
                modifyCommand.Execute();
                CommandManager.PushCommand(modifyCommand);
                
                // Clearing the flag stops a second Apply from running the same command again; the
                // panel is then marked dirty and repainted to show the new values.
                mPropertyChanged = false;
                this.ControlPanel.SetDirty();
                ControlPanel.Refresh();
            }
        }

        /// <summary>
        /// Builds the border part of the action summary from the display, preview and print boxes
        /// and the two border boxes, after the base class has written its own part.
        /// </summary>
        protected override void SetActionInfoText()
        {
            base.SetActionInfoText();

            string info = "";

            // With display, preview and print all off, no border text is produced.
            if (chkDisplay.Checked == false && chkPreview.Checked == false && chkPrint.Checked == false)
            {
                info = "";
            }
            else if (chkDisplayBorder.Checked == true && chkPreviewPrintBorder.Checked == true)
            {
                // Example: display, print and both border boxes on, with preview off, selects the
                // text for drawing on display and print but not in preview. With preview and print
                // both off, no branch here matches and info stays empty.
                if (chkPreview.Checked == true && chkPrint.Checked == true)
                {
                    info = "控件的边框在显示、打印、预览时绘制。";
                }
                else if (chkPreview.Checked == false && chkPrint.Checked == true)
                {
                    info = "控件的边框在显示、打印时绘制，预览时不绘制。";
                }

                if (chkPreview.Checked == true && chkPrint.Checked == false)
                {
                    info = "控件的边框在显示、预览时绘制，打印时不绘制。";
                }
            }
            else if (chkDisplayBorder.Checked == false && chkPreviewPrintBorder.Checked == false)
            {
                info = "控件的边框在显示、预览、打印时不绘制。";
            }
            else if (chkDisplayBorder.Checked == false && chkPreviewPrintBorder.Checked == true)
            {
                // Same split on preview and print as above, but with the on-screen border off.
                if (chkPreview.Checked == true && chkPrint.Checked == true)
                {
                    info = "控件的边框在预览、打印时绘制，显示时不绘制。";
                }
                else if (chkPreview.Checked == false && chkPrint.Checked == true)
                {
                    info = "控件的边框在打印时绘制，显示、预览时不绘制。";
                }

                if (chkPreview.Checked == true && chkPrint.Checked == false)
                {
                    info = "控件的边框在预览时绘制，显示、打印时不绘制。";
                }
            }
            else if (chkDisplayBorder.Checked == true && chkPreviewPrintBorder.Checked == false)
            {
                info = "控件的边框在显示时绘制，预览、打印时不绘制。";
            }
            
            // lblActionInfo2 is cleared on every call so an old second line never stays. The
            // border text goes to lblActionInfo1 with the prefix 1. when the base left that label
            // empty, and otherwise to lblActionInfo2 with the prefix 2.
            lblActionInfo2.Text = "";
            if (String.IsNullOrEmpty(info)) return;
            if (String.IsNullOrEmpty(this.lblActionInfo1.Text))
            {
                this.lblActionInfo1.Text = "1." + info;
            }
            else
            {
                this.lblActionInfo2.Text = "2." + info;
            }
        }

        #endregion

        #region ========== 【事件】绘制线条示例 ==========

        /// <summary>
        /// Draws a horizontal line in the border colour through the middle of the clip rectangle,
        /// 10 pixels in from each end. Nothing is drawn before a property is loaded or while the
        /// colour is undefined, so the label stays white.
        /// </summary>
        private void lblColorSample_Paint(object sender, PaintEventArgs e)
        {
            try
            {
                if (mRectangleControlProperty != null && mRectangleControlProperty.BorderColorDefined)
                {
                    e.Graphics.DrawLine(new Pen(mRectangleControlProperty.BorderColor),
                        10, e.ClipRectangle.Height / 2,
                        e.ClipRectangle.Width - 10, e.ClipRectangle.Height / 2);
                }
            }
            catch (Exception exp)
            {
                // A drawing error is written to the error log file and shown to the user instead
                // of leaving the paint event.
                string msg = "显示颜色示例 时出现错误！\r\n错误信息：" + exp.Message;
                ErrorLog.LogErrorInfo(BaseAppInfo.ErrorLogFile, msg);
                MsgHelper.ShowErrorMsg(this, msg);
            }
        }

        /// <summary>
        /// Draws the width sample in black with a pen whose width is MTPHelper.MToP applied to the
        /// stored border width; a zero or undefined width draws nothing.
        /// </summary>
        private void lblLineWidthSample_Paint(object sender, PaintEventArgs e)
        {
            try
            {
                if (mRectangleControlProperty != null
                    && mRectangleControlProperty.BorderWidthDefined
                    && mRectangleControlProperty.BorderWidth > 0)
                {
                    e.Graphics.DrawLine(
                        new Pen(Color.Black, (float)MTPHelper.MToP(mRectangleControlProperty.BorderWidth)),
                        10, e.ClipRectangle.Height / 2,
                        e.ClipRectangle.Width - 10, e.ClipRectangle.Height / 2);
                }
            }
            catch (Exception exp)
            {
                string msg = "显示颜色宽度 时出现错误！\r\n错误信息：" + exp.Message;
                ErrorLog.LogErrorInfo(BaseAppInfo.ErrorLogFile, msg);
                MsgHelper.ShowErrorMsg(this, msg);
            }
        }

        #endregion

        #region ========== 【事件】设置颜色属性 ==========

        /// <summary>
        /// Opens a colour dialog seeded with the current border colour, or black when it is
        /// undefined. On OK it stores the colour, sets its Defined and Changed flags and repaints
        /// the sample; Cancel leaves the property untouched.
        /// </summary>
        private void cmdColorSet_Click(object sender, EventArgs e)
        {
            try
            {
                ColorDialog cdlColor = new System.Windows.Forms.ColorDialog();
                if (mRectangleControlProperty.BorderColorDefined)
                {
                    cdlColor.Color = mRectangleControlProperty.BorderColor;
                }
                else
                {
                    cdlColor.Color = Color.Black;
                }

                if (cdlColor.ShowDialog(this) == System.Windows.Forms.DialogResult.OK)
                {
                    mRectangleControlProperty.BorderColor = cdlColor.Color;
                    mRectangleControlProperty.BorderColorDefined = true;
                    mRectangleControlProperty.BorderColorChanged = true;
                    this.lblColorSample.Refresh();

                    this.mPropertyChanged = true;
                    this.btnApply.Enabled = true;
                }
            }
            catch (Exception exp)
            {
                string msg = "设置线条颜色属性 时出现错误！\r\n错误信息：" + exp.Message;
                ErrorLog.LogErrorInfo(BaseAppInfo.ErrorLogFile, msg);
                MsgHelper.ShowErrorMsg(this, msg);
            }
        }
        /// <summary>
        /// Works like cmdColorSet_Click for the background colour: the dialog is seeded with white
        /// when the colour is undefined, and the sample label's BackColor is set directly instead
        /// of being repainted.
        /// </summary>
        private void btnBackColor_Click(object sender, EventArgs e)
        {
            try
            {
                ColorDialog cdlColor = new ColorDialog();
                if (mRectangleControlProperty.BackColorDefined)
                {
                    cdlColor.Color = mRectangleControlProperty.BackColor;
                }
                else
                {
                    cdlColor.Color = Color.White;
                }

                if (cdlColor.ShowDialog(this) == DialogResult.OK)
                {
                    mRectangleControlProperty.BackColor = cdlColor.Color;
                    mRectangleControlProperty.BackColorDefined = true;
                    mRectangleControlProperty.BackColorChanged = true;
                    lblBackColorSample.BackColor = cdlColor.Color;
                    this.mPropertyChanged = true;
                    this.btnApply.Enabled = true;
                }
            }
            catch (Exception exp)
            {
                string msg = "设置背景颜色属性 时出现错误！\r\n错误信息：" + exp.Message;
                ErrorLog.LogErrorInfo(BaseAppInfo.ErrorLogFile, msg);
                MsgHelper.ShowErrorMsg(this, msg);
            }
        }

        /// <summary>
        /// Copies the transparency box into the property and sets only TransparenceChanged.
        /// </summary>
        private void chkTransparence_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                mRectangleControlProperty.Transparence = chkTransparence.Checked;
                mRectangleControlProperty.TransparenceChanged = true;

                this.mPropertyChanged = true;
                this.btnApply.Enabled = true;
            }
            catch (Exception exp)
            {
                string msg = " 时出现错误！\r\n错误信息：" + exp.Message;
                ErrorLog.LogErrorInfo(BaseAppInfo.ErrorLogFile, msg);
                MsgHelper.ShowErrorMsg(this, msg);
            }
        }

        #endregion

        #region ========== 设置或取消线宽 ==========

        /// <summary>
        /// Handles numLineWidthSet.ValueChanged. Each change stores the value, marks the width as
        /// defined and changed, and repaints the width sample.
        /// </summary>
        private void txtLineWidthSet_TextChanged(object sender, EventArgs e)
        {
            try
            {
                mRectangleControlProperty.BorderWidth = numLineWidthSet.Value;
                mRectangleControlProperty.BorderWidthDefined = true;
                mRectangleControlProperty.BorderWidthChanged = true;

                lblLineWidthSample.Refresh();
                this.mPropertyChanged = true;
                this.btnApply.Enabled = true;
            }
            catch (Exception exp)
            {
                string msg = "设置线宽属性 时出现错误！\r\n错误信息：" + exp.Message;
                ErrorLog.LogErrorInfo(BaseAppInfo.ErrorLogFile, msg);
                MsgHelper.ShowErrorMsg(this, msg);
            }
        }

        #endregion

        #region ========== 显示控制 ==========

        /// <summary>
        /// 是否显示
        /// </summary>
        protected override void chkDisplay_CheckedChanged(object sender, EventArgs e)
        {
            // Turning display off unchecks and disables the display-border box. If that box was
            // checked, unchecking it fires chkDisplayBorder_CheckedChanged, which writes false
            // into the property. Turning display back on only re-enables the box and leaves it
            // unchecked.
            base.chkDisplay_CheckedChanged(sender, e);

            if (!chkDisplay.Checked)
            {
                this.chkDisplayBorder.Checked = false;
                this.chkDisplayBorder.Enabled = false;
            }
            else
            {
                this.chkDisplayBorder.Enabled = true;
            }

            SetActionInfoText();
        }

        /// <summary>
        /// 是否预览控制
        /// </summary>
        protected override void chkPreview_CheckedChanged(object sender, EventArgs e)
        {
            base.chkPreview_CheckedChanged(sender, e);

            // The preview/print border box stays usable while either preview or print is on; it is
            // unchecked and disabled only when both are off.
            if (!chkPreview.Checked && !chkPrint.Checked)
            {
                chkPreviewPrintBorder.Checked = false;
                chkPreviewPrintBorder.Enabled = false;
            }
            else
            {
                chkPreviewPrintBorder.Enabled = true;
            }

            SetActionInfoText();
        }

        /// <summary>
        /// 是否打印控制
        /// </summary>
        protected override void chkPrint_CheckedChanged(object sender, EventArgs e)
        {
            base.chkPrint_CheckedChanged(sender, e);

            // Same rule as in chkPreview_CheckedChanged, because either box can be the last of the
            // pair to be turned off.
            if (!chkPreview.Checked && !chkPrint.Checked)
            {
                chkPreviewPrintBorder.Checked = false;
                chkPreviewPrintBorder.Enabled = false;
            }
            else
            {
                chkPreviewPrintBorder.Enabled = true;
            }

            SetActionInfoText();
        }

        /// <summary>
        /// 【事件】设置或取消是否显示边框
        /// </summary>
        private void chkDisplayBorder_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // Copies the box into the property and rebuilds the summary text, which depends on
                // this box.
                mRectangleControlProperty.DisplayBorder = chkDisplayBorder.Checked;
                mRectangleControlProperty.DisplayBorderChanged = true;

                this.mPropertyChanged = true;
                this.btnApply.Enabled = true;

                SetActionInfoText();
            }
            catch (Exception exp)
            {
                string msg = "设置是否显示线宽 时出现错误！\r\n错误信息：" + exp.Message;
                ErrorLog.LogErrorInfo(BaseAppInfo.ErrorLogFile, msg);
                MsgHelper.ShowErrorMsg(this, msg);
            }
        }

        /// <summary>
        /// 【事件】设置或取消预览、打印是否显示边框
        /// </summary>
        private void chkPreviewPrintBorder_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // Copies the preview/print border box into the property; one flag covers both
                // preview and print.
                mRectangleControlProperty.PreviewPrintBorder = chkPreviewPrintBorder.Checked;
                mRectangleControlProperty.PreviewPrintBorderChanged = true;

                this.mPropertyChanged = true;
                this.btnApply.Enabled = true;
                SetActionInfoText();
            }
            catch (Exception exp)
            {
                string msg = "设置是否预览打印边框属性 时出现错误！\r\n错误信息：" + exp.Message;
                ErrorLog.LogErrorInfo(BaseAppInfo.ErrorLogFile, msg);
                MsgHelper.ShowErrorMsg(this, msg);
            }
        }

        #endregion
    }
}
