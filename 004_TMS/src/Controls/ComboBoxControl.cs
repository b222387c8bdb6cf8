/*
 * Defines a drop-down list control on top of the label control that draws itself in three ways: in
 * pixels on screen, and in millimetres for overall preview and for printing. Screen drawing paints
 * the background, the border, a combo button at the right edge in design mode, the text, and the
 * extension lines of a selected control. Preview and print paint the background, the border and
 * the text inside RectangleMM. Text drawing can shrink the font to fit and can spread the
 * characters evenly across the width. As a binding data observer it takes each new value as its
 * text. If any drawing step throws, the drawing methods draw a red rectangle with both diagonals
 * instead.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using NordaTor.Utility;
using NordaTor.TMS.Common.ControlPropertyManage;
using NordaTor.TMS.Common.BindingDataManage;
using NordaTor.TMS.Common.ControlPropertyManage.ControlPropertis;


namespace NordaTor.TMS.Common.Controls
{
    #region BaseDataObserver

    public class ComboBoxControl : LabelControl, IBindingDataObservable, IBindingDataObserver
    {
        #region 属性字段:
        /// <summary>
        /// Width in pixels taken off the text area in design mode to leave room for the arrow;
        /// DrawDownArrow itself uses a separate local width of 20.
        /// </summary>
        private const int DEFALUTARROWWIDTH = 15;
        /// <summary>
        /// When true, characters are spread evenly over the full width, unless auto font sizing has
        /// made the font smaller.
        /// </summary>
        private bool mWordDisperse;
        /// <summary>
        /// When true, the font is recomputed by ConvertFont_Pix or ConvertFont_MM so the text fits
        /// the drawing rectangle.
        /// </summary>
        private bool mAutoFontSize;
        /// <summary>
        /// List item text is held as one string; InitFields starts it empty.
        /// </summary>
        private string mListItems;
        public bool WordDisperse
        {
            get { return mWordDisperse; }
            set { mWordDisperse = value; }
        }
        public bool AutoFontSize
        {
            get { return mAutoFontSize; }
            set { mAutoFontSize = value; }
        }
        public string ListItems
        {
            get { return mListItems; }
            set { mListItems = value; }
        }

        /// <summary>
        /// Returns the fixed display name of the control type, the same for every instance.
        /// </summary>
        public override string ControlTypeName
        {
            get
            {
                return "下拉列表";
            }
        }


        /// <summary>
        /// Fixed full type name used as the prefix of error messages; unlike GetType it does not
        /// change for a subclass.
        /// </summary>
        private string ClassName
        {
            get { return "NordaTor.TMS.Common.Controls.ComboBoxControl"; }
        }
        #endregion

        #region 构造函数:

        /// <summary>
        /// 第一个构造函数
        ///     初始化下拉列表控件的对象。
        /// </summary>
        public ComboBoxControl()
        {
            // The parameterless constructor gives no rectangle to the base class and only sets the
            // defaults below.
            InitFields();
        }
        /// <summary>
        /// 用指定的矩形尺寸创建 下拉列表控件 对象
        /// </summary>
        /// <param name="x">起始横坐标</param>
        /// <param name="y">起始纵坐标</param>
        /// <param name="width">控件的宽</param>
        /// <param name="height">控件的高</param>
        public ComboBoxControl(int x, int y, int width, int height)
            : base(x, y, width, height)
        {
            InitFields();
        }

        /// <summary>
        /// 用指定的矩形尺寸创建 下拉列表控件 对象
        /// </summary>
        /// <param name="x">起始横坐标</param>
        /// <param name="y">起始纵坐标</param>
        /// <param name="width">控件的宽</param>
        /// <param name="height">控件的高</param>
        /// <param name="name">控件的Name属性值</param>
        public ComboBoxControl(int x, int y, int width, int height, string name)
            : base(x, y, width, height)
        {
            InitFields();
            // Name is assigned after InitFields so the caller's value is the one that remains.
            Name = name;
        }
        #endregion

        #region 绘制图像

        /// <summary>
        /// 在指定的矩形 drawRectangle 区域中,用 Graphics 对象 g 绘制控件。
        ///		该方法：在屏幕上以像素为单位绘制对象。
        /// </summary>
        /// <param name="drawRectangle">绘制的范围矩形。</param>
        /// <param name="g">绘图对象</param>
        /// <param name="drawPositionLine">是否绘制延伸参考线</param>
        protected override void DoDrawForScreen_(Rectangle drawRectangle, Graphics g, bool drawPositionLine)
        {
            try
            {

                #region 绘制背景色
                //1.绘制背景色
                if (!Transparence)
                {
                    // Background is painted first so the border, arrow and text are drawn over it.
                    DrawBackground_Pix(g);
                }
                #endregion

                #region 绘制边框
                //2.绘制边框
                if (DisplayBorder)
                {
                    DrawBorder_Pix(g);
                }
                #endregion

                #region 绘制下拉箭头
                // The combo button appears only while designing; preview and print never draw it.
                if (ApplicationType == ApplicationTypes.Design)
                {
                // The arrow is drawn before the text, so text that reaches that far is drawn over
                // the button.
                DrawDownArrow(this.Rectangle,g);//绘制下拉箭头
                }
                #endregion

                #region 绘制数值
                //3.绘制文本内容
                if (DisplayData)
                {
                    DrawText_Pix(g);
                }
                #endregion

                #region 绘制延伸参考线
                if (drawPositionLine)
                {
                    // Extension lines are drawn only when the caller asks for them and the control
                    // is selected.
                    if (Selected)
                    {
                        DrawDelayLine(g, drawRectangle);
                    }
                }
                #endregion
            }
            catch
            {
                // On any exception the outline of drawRectangle and both of its diagonals are
                // drawn in red, marking the control as failed instead of letting painting throw.
                g.DrawRectangle(Pens.Red, drawRectangle);
                g.DrawLine(Pens.Red, drawRectangle.Left, drawRectangle.Top, drawRectangle.Right, drawRectangle.Bottom);
                g.DrawLine(Pens.Red, drawRectangle.Right, drawRectangle.Top, drawRectangle.Left, drawRectangle.Bottom);
            }

        }

        /// <summary>
        /// 在指定的矩形 drawRectangle 区域中,用 Graphics 对象 g 绘制控件。
        ///		该方法：在 整体预览 和 打印预览 时接口，
        ///		以真实尺寸（单位为mm）的方式，绘制对象。
        /// </summary>
        /// <param name="drawRectangle">绘制的范围矩形。</param>
        /// <param name="g">绘图对象</param>
        protected override void DoDrawForPreview_(RectangleF drawRectangle, Graphics g)
        {
            try
            {
                // The control's own millimetre rectangle is used for drawing; drawRectangle is
                // used only for the red error cross.
                RectangleF rectangle = this.RectangleMM;

                #region 绘制背景色
                //1.绘制背景色
                if (!Transparence)
                {
                    DrawBackground_MM(g, rectangle);
                }
                #endregion

                #region 绘制边框
                //2.绘制边框
                if (PreviewPrintBorder)
                {
                    // Preview and print follow PreviewPrintBorder and PrintData, not the screen
                    // flags DisplayBorder and DisplayData.
                    DrawBorder_MM(g, rectangle);
                }
                #endregion

                #region 绘制数值
                //3.绘制文本内容
                if (PrintData)
                {
                    DrawText_MM(g, rectangle);
                }
                #endregion
            }
            catch
            {
                g.DrawRectangle(Pens.Red, drawRectangle.X, drawRectangle.Y, drawRectangle.Width, drawRectangle.Height);
                g.DrawLine(Pens.Red, drawRectangle.Left, drawRectangle.Top, drawRectangle.Right, drawRectangle.Bottom);
                g.DrawLine(Pens.Red, drawRectangle.Right, drawRectangle.Top, drawRectangle.Left, drawRectangle.Bottom);
            }
        }

        /// <summary>
        /// 在指定的矩形 drawRectangle 区域中,用 Graphics 对象 g 绘制控件。
        ///		该方法：在 打印设计 时接口，以真实尺寸（单位为mm）的方式，绘制对象。
        /// </summary>
        /// <param name="drawRectangle">绘制的范围矩形。</param>
        /// <param name="g">绘图对象</param>
        protected override void DoDrawForPrint_(RectangleF drawRectangle, Graphics g)
        {
            try
            {
                // Print drawing repeats the preview steps exactly: background, border, then text,
                // all inside RectangleMM.
                RectangleF rectangle = this.RectangleMM;

                #region 绘制背景色
                //1.绘制背景色
                if (!Transparence)
                {
                    DrawBackground_MM(g, rectangle);
                }
                #endregion

                #region 绘制边框
                //2.绘制边框
                if (PreviewPrintBorder)
                {
                    DrawBorder_MM(g, rectangle);
                }
                #endregion

                #region 绘制数值
                //3.绘制文本内容
                if (PrintData)
                {
                    DrawText_MM(g, rectangle);
                }
                #endregion
            }
            catch
            {
                g.DrawRectangle(Pens.Red, drawRectangle.X, drawRectangle.Y, drawRectangle.Width, drawRectangle.Height);
                g.DrawLine(Pens.Red, drawRectangle.Left, drawRectangle.Top, drawRectangle.Right, drawRectangle.Bottom);
                g.DrawLine(Pens.Red, drawRectangle.Right, drawRectangle.Top, drawRectangle.Left, drawRectangle.Bottom);
            }
        }
        /// <summary>
        /// 绘制下拉箭头
        /// </summary>
        /// <param name="drawRectangleF">外接矩形</param>
        /// <param name="g">绘图对象</param>
        private void DrawDownArrow(Rectangle drawRectangleF, Graphics g)
        {
            try
            {
                // The button position is computed from the normalized form of the control's
                // rectangle.
                Rectangle normalizedRect = RectangleControl.GetNormalizedRectangle(this.Rectangle);
                int DEFAULTARROWWIDTH = 20;
                // The button is drawn only when both sides are wider than 20 pixels. Example: a
                // 100 by 30 control at (0, 0) gets a button at (78, 2) sized 20 by 26, that is 2
                // pixels in from the right, top and bottom edges.
                if (normalizedRect.Width > DEFAULTARROWWIDTH && normalizedRect.Height > DEFAULTARROWWIDTH)
                {
                    Rectangle RectangleDrawDownArrow = new Rectangle(normalizedRect.Right - DEFAULTARROWWIDTH - 2, normalizedRect.Top + 2, DEFAULTARROWWIDTH, normalizedRect.Height - 4);
                    // ControlPaint.DrawComboButton paints the standard Windows combo box button in
                    // its normal, unpressed state.
                    ControlPaint.DrawComboButton(g, RectangleDrawDownArrow, ButtonState.Normal);
                }
            }
            catch (Exception e)
            {
                string msg = ClassName + ".DrawDownArrow()在 绘制下拉箭头 时出现错误！";
                ErrorLog.LogErrorInfo(BaseAppInfo.ErrorLogFile, msg + "\r\n错误信息：" + e.Message);
                TMS.Common.AppException.TMSException tmsEx = new TMS.Common.AppException.TMSException(msg + "错误描述： " + e.Message);
                throw tmsEx;
            }
        }
        /// <summary>
        /// 绘制文本
        /// </summary>
        /// <param name="g">绘图对象</param>
        private void DrawText_Pix(Graphics g)
        {
            SolidBrush solidBrush = new SolidBrush(mForeColor);
            StringFormat stringFormat = new StringFormat(StringFormat.GenericTypographic);//去除在文字两侧的空隙。
            stringFormat.Alignment = mAlignment;
            stringFormat.LineAlignment = mLineAlignment;
            // Right-to-left, vertical and no-wrap flags are added to the typographic format from
            // the control's settings.
            if (mRightToLeft)
                stringFormat.FormatFlags |= StringFormatFlags.DirectionRightToLeft;
            if (mVertical)
                stringFormat.FormatFlags |= StringFormatFlags.DirectionVertical;
            if (!mAutoWrap)
                stringFormat.FormatFlags |= StringFormatFlags.NoWrap;

            #region 获得实际的绘制范围
            Rectangle rectFloat;
            // In design mode the text area gives up the arrow width plus 4 pixels. Example: a
            // width of 100 gives Math.Max(1, 85) - 4 = 81 pixels for the text.
            if (mApplicationType == ApplicationTypes.Design)
            {
                Rectangle controlRect = this.Rectangle;
                rectFloat = new Rectangle(controlRect.X, this.Rectangle.Y, Math.Max(1, this.Rectangle.Width - DEFALUTARROWWIDTH) - 4, this.Rectangle.Height);//模板设计、模板预览 时绘制的范围
            }
            else
            {
                rectFloat = this.Rectangle;//预览打印、打印 时绘制的范围
            }
            #endregion
            string displayText = "";
            // While a calculation error is flagged, the error text is shown in place of the
            // control's text.
            if (mCaculateErrorFlag)
                displayText = CaculateErrorText;
            else
                displayText = this.Text;

            Font fontPix = FontPix;
            // The auto-sized font is fitted to the reduced design-mode rectangle, so the text does
            // not reach the arrow.
            if (mAutoFontSize)
            {
                fontPix = ConvertFont_Pix(FontPix, g, displayText, stringFormat, rectFloat.Width, rectFloat.Height);
            }
            if (WordDisperse)
            {
                // If auto sizing made the font smaller than the configured one, dispersal is
                // skipped and the whole string is drawn at once.
                if (fontPix.Size < FontPix.Size)
                {
                    g.DrawString(displayText, fontPix, solidBrush, rectFloat, stringFormat);
                    return;
                }
                // Each character is measured on its own so that the leftover width can be shared
                // out between them.
                List<float> charWidths = new List<float>(displayText.Length);
                float totalCharWidths = 0;
                for (int i = 0; i < displayText.Length; i++)
                {
                    charWidths.Add(g.MeasureString(displayText.Substring(i, 1), fontPix).Width);
                    totalCharWidths += charWidths[i];
                }
                // The leftover width is split over the gaps between characters. Example: width 100
                // and three characters 20 wide each give (100 - 60) / 2 = 20, so they start at X,
                // X + 40 and X + 80. With one character the divisor is zero; float division does
                // not throw, and only that character is drawn at the left edge.
                float averageDistance = (rectFloat.Width - totalCharWidths) / (displayText.Length - 1);
                float point = rectFloat.X;
                for (int i = 0; i < displayText.Length; i++)
                {
                    g.DrawString(displayText.Substring(i, 1), fontPix, solidBrush, new RectangleF(point, rectFloat.Y, charWidths[i], rectFloat.Height), stringFormat);
                    // The next character starts after this character's width plus the shared gap.
                    point = point + charWidths[i] + averageDistance;
                }
            }
            else
                g.DrawString(displayText, fontPix, solidBrush, rectFloat, stringFormat);
        }
        /// <summary>
        /// 绘制文本,用以 整体预览 和 打印预览
        /// </summary>
        /// <param name="g">绘图对象</param>
        private void DrawText_MM(Graphics g, RectangleF rectangleMM)
        {

            SolidBrush solidBrush = new SolidBrush(mForeColor);
            StringFormat stringFormat = new StringFormat(StringFormat.GenericTypographic);//去除在文字两侧的空隙。
            // Unlike the pixel version, trailing spaces are measured here as well.
            stringFormat.FormatFlags |= StringFormatFlags.MeasureTrailingSpaces;
            stringFormat.Alignment = mAlignment;
            stringFormat.LineAlignment = mLineAlignment;
            if (mRightToLeft)
                stringFormat.FormatFlags |= StringFormatFlags.DirectionRightToLeft;
            if (mVertical)
                stringFormat.FormatFlags |= StringFormatFlags.DirectionVertical;
            if (!mAutoWrap)
                stringFormat.FormatFlags |= StringFormatFlags.NoWrap;

            string displayText = "";
            if (mCaculateErrorFlag)
                displayText = CaculateErrorText;
            else
                displayText = this.Text;

            Font fontMM = FontMM;
            // No arrow space is reserved in millimetre drawing, so the font is fitted to the full
            // RectangleMM.
            if (AutoFontSize)
            {
                fontMM = ConvertFont_MM(fontMM, g, displayText, stringFormat, rectangleMM.Width, rectangleMM.Height);
            }
            if (WordDisperse)
            {
                // Same rule as on screen: a shrunken font turns dispersal off.
                if (fontMM.Size < FontMM.Size)
                {
                    g.DrawString(displayText, fontMM, solidBrush, rectangleMM, stringFormat);
                    return;
                }
                List<float> charWidths = new List<float>(displayText.Length);
                float totalCharWidths = 0;
                for (int i = 0; i < displayText.Length; i++)
                {
                    charWidths.Add(g.MeasureString(displayText.Substring(i, 1), fontMM).Width);
                    totalCharWidths += charWidths[i];
                }
                // Same gap formula as DrawText_Pix, with widths in millimetres.
                float averageDistance = (rectangleMM.Width - totalCharWidths) / (displayText.Length - 1);

                float point = rectangleMM.X;
                for (int i = 0; i < displayText.Length; i++)
                {
                    g.DrawString(displayText.Substring(i, 1), fontMM, solidBrush, new RectangleF(point, rectangleMM.Y, charWidths[i], rectangleMM.Height), stringFormat);
                    point = point + charWidths[i] + averageDistance;
                }
            }
            else
                g.DrawString(displayText, fontMM, solidBrush, rectangleMM, stringFormat);
        }
        #endregion
        #region IBindingDataObserver 成员

        public void UpdateValueProperty(ValuePropertyChangedArgs e)
        {
            try
            {
                // The new value's ToString result goes straight into mText rather than through
                // Text; a null Value throws NullReferenceException, which is logged and rethrown
                // as a TMSException.
                mText = e.Value.ToString();
            }
            catch (Exception ex)
            {
                string msg = ClassName + ".UpdateValueProperty()在 用以更新自身的值属性的方法 时出现错误！";
                ErrorLog.LogErrorInfo(BaseAppInfo.ErrorLogFile, msg + "\r\n错误信息：" + ex.Message);
                TMS.Common.AppException.TMSException tmsEx = new TMS.Common.AppException.TMSException(msg + "错误描述： " + ex.Message);
                throw tmsEx;
            }
        }


        #endregion

        /// <summary>
        /// Sets the defaults shared by all constructors: empty text and list items, editable, input
        /// allowed, input not required before printing, and a 3D border.
        /// </summary>
        private void InitFields()
        {
            Text = "";
            // Type identity string used by the rest of the framework to recognise this kind of
            // control.
            mTypeIdentity = "ComboBox";
            ReadOnly = false;
            WordDisperse = false;
            AutoFontSize = false;
            ListItems = "";
            mCanInputData = true;
            MustInputDataBeforePrint = false;
            mBorderStyle = BorderStyle.Fixed3D;
        }
    }
    #endregion //BaseDataObserver

}
