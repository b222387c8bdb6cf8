/*
 * Edits one alignment line's properties in a dialog built on ControlPropertyForm. The sequence is:
 * ApplyPropertyObjectToForm receives the property object, fills the width, colour and location
 * inputs, and only then subscribes the change handlers. Each handler writes the user's edit
 * straight into the property object, raises its Changed flag, sets mPropertyChanged and enables
 * btnApply. ApplyPropertyToControls then turns the accumulated edit into a ModifyAlignLineProperty
 * command on the first selected object. Two fields carry the shared state: the alignment-specific
 * mAlignLineControlProperty, and the base-class mControlProperty, which holds the width and colour
 * values.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;

using NordaTor.TMS.Common;
using NordaTor.TMS.Common.ControlPropertyManage.ControlPropertis;

using NordaTor;
using NordaTor.Utility;

namespace NordaTor.TMS.Design.Forms.PropertyForm
{
	/// <summary>
	/// 设置对齐线属性的窗体 的摘要说明。
	/// </summary>
	public partial class AlignLinePropertyForm : ControlPropertyForm
	{

        #region 定义属性和变量。

        /// <summary>
        /// Null until ApplyPropertyObjectToForm stores the cast property object, so Load and the
        /// handlers depend on that call having run first.
        /// </summary>
        private AlignLineControlProperty mAlignLineControlProperty;		//对齐线控件的属性。

        #endregion //定义属性和变量。

        public override string ClassName
        {
            // Returns a fixed full type-name string instead of reading it from the runtime type.
            get { return "NordaTor.TMS.Design.Forms.PropertyForm.AlignLinePropertyForm"; }
        }

        #region 初始化。

        /// <summary>
        /// 初始化类的实例。
        /// </summary>
        public AlignLinePropertyForm()
		{
			//
			// Windows 窗体设计器支持所必需的
			//
			InitializeComponent();

            // Cleared here so a form that has not yet been given a property object is recognisable
            // by a null field.
            mAlignLineControlProperty = null;
        }

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Designer components are released only on an explicit Dispose, not from the finalizer
            // path.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #endregion //初始化。

        #region 属性窗口的处理。

        /// <summary>
        /// 设置窗口中控件的信息。
        /// </summary>
        protected override void ApplyPropertyObjectToForm(ControlProperty controlProperty)
        {
            // Throws InvalidCastException if the caller passes any other ControlProperty subtype.
            mAlignLineControlProperty = (AlignLineControlProperty)controlProperty;

            //设置基本属性。
            base.ApplyPropertyObjectToForm(controlProperty);

            //设置线条颜色。
            lblColorSample.Refresh();

            //"线宽"窗口中的值为实际值，由mControlProperty中的值转换。
            if (mControlProperty.BorderWidthDefined)
            {
                // NumericUpDown rejects values outside its Minimum and Maximum with an exception,
                // so a stored width outside the designer's range fails here.
                txtLineWidthSet.Value = mControlProperty.BorderWidth;
            }
            else
            {
                // An undefined width shows MTPHelper.PTOM as the default value.
                txtLineWidthSet.Value = MTPHelper.PTOM;
            }

            lblLineWidthSample.Refresh();

            // When no location is stored, the box keeps its designer value.
            if (mAlignLineControlProperty.LocationDefined)
            {
                SetLocation(mAlignLineControlProperty.Location);
            }

            //为控件加载消息。
            cmdColorSet.Click += new EventHandler(cmdColorSet_Click);
            // Handlers are attached only after every input has been filled, so loading the values
            // does not count as a user edit or enable btnApply.
            txtLineWidthSet.ValueChanged += new EventHandler(txtLineWidthSet_TextChanged);
            txtLocation.ValueChanged += new EventHandler(txtLocation_TextChanged);
        }

        /// <summary>
        /// 根据对话框上的设置改变控件的样式。
        /// </summary>
        protected override void ApplyPropertyToControls()
        {
            // Does nothing unless a handler recorded an edit since the last apply.
            if (mPropertyChanged)
            {
                Hashtable controlTable = new Hashtable();
                // The command receives a table keyed "0" holding the first selected object only.
                controlTable.Add("0", ControlsList.GetSelectedObject(0));

                Commands.AlignLineCommands.ModifyAlignLineProperty modifyAlignLineProperty = new Commands.AlignLineCommands.ModifyAlignLineProperty(ControlPanel, controlTable, mAlignLineControlProperty);
                modifyAlignLineProperty.Execute();

                // The command is handed to CommandManager only after Execute has already applied
                // it.
                Commands.CommandManager.PushCommand(modifyAlignLineProperty);

                // Resetting the flag means pressing Apply again without new edits creates no
                // second command.
                mPropertyChanged = false;
                ControlPanel.SetDirty();
                ControlPanel.Refresh();
            }
        }

        #endregion //属性窗口的处理。

        #region 事件处理。

        /// <summary>
        /// 窗体的加载。
        /// </summary>
        private void AlignLinePropertyForm_Load(object sender, EventArgs e)
        {
            try
            {
                // If Load runs before ApplyPropertyObjectToForm, the null field throws here; the
                // error is logged and shown, and the form stays open.
                lblColorSample.BackColor = mAlignLineControlProperty.BorderColor;
            }
            catch (Exception error)
            {
                string errorText = "直线控件属性窗口加载 时出现错误！\r\n错误信息：" + error.Message;
                ErrorLog.LogErrorInfo(Common.BaseAppInfo.ErrorLogFile, errorText);
                MsgHelper.ShowErrorMsg(this, errorText);
            }
        }

        /// <summary>
        /// 刷新对齐线的样例。
        /// </summary>
        private void lblLineWidthSample_Paint(object sender, PaintEventArgs e)
        {
            string errText;
            try
            {
                // Nothing is drawn when the width is undefined or not positive, leaving the blank
                // white sample.
                if (mControlProperty != null && mControlProperty.BorderWidthDefined && mControlProperty.BorderWidth > 0)
                {
                    // The line is centred vertically in the clip area with 10-pixel margins. For
                    // example, a 120×40 clip area gives a line from (10,20) to (110,20), with the
                    // pen width converted from the stored value by MTPHelper.MToP.
                    e.Graphics.DrawLine(new Pen(mControlProperty.BorderColor, (float)MTPHelper.MToP(mControlProperty.BorderWidth)),
                        10, e.ClipRectangle.Height / 2, e.ClipRectangle.Width - 10, e.ClipRectangle.Height / 2);
                }
            }
            catch (Exception error)
            {
                errText = "显示线宽示例 时出现错误！\r\n错误信息：" + error.Message;
                ErrorLog.LogErrorInfo(Common.BaseAppInfo.ErrorLogFile, errText);
                MsgHelper.ShowErrorMsg(this, errText);
            }
        }

        /// <summary>
        /// 处理 [cmdColorSet]_Click 事件。
        /// </summary>
        private void cmdColorSet_Click(object sender, EventArgs e)
        {
            try
            {
                ColorDialog colorDialog = new ColorDialog();
                // The dialog opens on the current colour, or on black when none is defined.
                if (mControlProperty.BorderColorDefined)
                {
                    colorDialog.Color = mControlProperty.BorderColor;
                }
                else
                {
                    colorDialog.Color = Color.Black;
                }
                // Cancelling, or confirming the colour already stored, leaves every flag
                // untouched.
                if (colorDialog.ShowDialog(this) == DialogResult.OK && mControlProperty.BorderColor != colorDialog.Color)
                {
                    mControlProperty.BorderColor = colorDialog.Color;
                    mControlProperty.BorderColorDefined = true;
                    mControlProperty.BorderColorChanged = true;

                    lblColorSample.BackColor = colorDialog.Color;

                    mPropertyChanged = true;
                    btnApply.Enabled = true;
                }
                // The sample is repainted even when nothing changed.
                lblLineWidthSample.Refresh();
            }
            catch (Exception error)
            {
                string errText = "设置线条颜色 时出现错误！\r\n错误信息：" + error.Message;
                ErrorLog.LogErrorInfo(Common.BaseAppInfo.ErrorLogFile, errText);
                MsgHelper.ShowErrorMsg(this, errText);
            }
        }

        /// <summary>
        /// 处理 [txtLineWidthSet]_TextChanged 事件。
        /// </summary>
        private void txtLineWidthSet_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // The typed value is normalised by MathHelper.AdjustValueFor02. Writing a
                // different result back raises ValueChanged again and re-enters this handler with
                // the adjusted value.
                decimal value02 = MathHelper.AdjustValueFor02(txtLineWidthSet.Value);
                if (txtLineWidthSet.Value != value02)
                {
                    txtLineWidthSet.Value = value02;
                }

                // Only a real difference from the stored width marks the form as changed, so the
                // re-entry triggered by normalisation adds no extra change.
                if (mControlProperty.BorderWidth != txtLineWidthSet.Value)
                {
                    mControlProperty.BorderWidth = txtLineWidthSet.Value;
                    mControlProperty.BorderWidthChanged = true;
                    lblLineWidthSample.Refresh();

                    mPropertyChanged = true;
                    btnApply.Enabled = true;
                }
            }
            catch (Exception error)
            {
                string errText = "设置线条宽度 时出现错误！\r\n错误信息：" + error.Message;
                ErrorLog.LogErrorInfo(Common.BaseAppInfo.ErrorLogFile, errText);
                MsgHelper.ShowErrorMsg(this, errText);
            }
        }

        /// <summary>
        /// 处理 [txtLocation]_TextChanged 事件。
        /// </summary>
        private void txtLocation_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // Location goes through the same normalise-then-write-back step as the width.
                decimal value02 = MathHelper.AdjustValueFor02(txtLocation.Value);
                if (txtLocation.Value != value02)
                {
                    txtLocation.Value = value02;
                }

                // Unlike the width handler, a location change does not repaint the sample.
                if (mAlignLineControlProperty.Location != txtLocation.Value)
                {
                    mAlignLineControlProperty.Location = txtLocation.Value;
                    mAlignLineControlProperty.LocationChanged = true;
                    mPropertyChanged = true;
                    btnApply.Enabled = true;
                }
            }
            catch (Exception error)
            {
                string errText = "设置线条位置 时出现错误！\r\n错误信息：" + error.Message;
                ErrorLog.LogErrorInfo(Common.BaseAppInfo.ErrorLogFile, errText);
                MsgHelper.ShowErrorMsg(this, errText);
            }
        }

        #endregion

        #region 其他。

        /// <summary>
        /// 设置位置的显示值（以毫米为单位）。
        /// </summary>
        protected void SetLocation(decimal v)
        {
            // Detaches and reattaches the handler around the assignment, so the value is shown
            // without being treated as a user edit.
            txtLocation.TextChanged -= new EventHandler(txtLocation_TextChanged);
            txtLocation.Value = v;
            txtLocation.TextChanged += new EventHandler(txtLocation_TextChanged);
        }

        #endregion //其他。
    }
}
