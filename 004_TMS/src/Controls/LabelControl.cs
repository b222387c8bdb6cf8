/*
 * Defines a rectangular label control that holds text, font, alignment and colour settings and
 * paints them three ways: on screen in pixels, and in preview and print in millimetres. The Font
 * setter builds a millimetre font and a pixel font from whatever font is assigned, and each
 * drawing method picks one of them by target. Text set through the Text property clears the
 * calculation-error flag and notifies ValuePropertyChanged subscribers, while UpdateValueProperty
 * lets a binding source push text in without raising that event. Helpers shrink a font until text
 * fits a given width, and InitFields sets the defaults every constructor depends on.
 */
namespace NordaTor.TMS.Common.Controls
{
    using System;
    using System.Drawing;
    using System.Drawing.Drawing2D;
    using System.Drawing.Imaging;
    using System.Windows.Forms;
    using NordaTor.Utility;
    using NordaTor.TMS.Common;
    using NordaTor.TMS.Common.AppException;
    using NordaTor.TMS.Common.BindingDataManage;

    /// <summary>
    /// 标签控件。
    /// </summary>
    public class LabelControl : RectangleControl, IBindingDataObserver
    {
        /// <summary>
        /// 文本。
        /// </summary>
        protected string mText;

        /// <summary>
        /// 使用毫米浮点数表示的字体。
        /// </summary>
        protected Font mFont;

        /// <summary>
        /// 使用像素表示的字体。
        /// </summary>
        private Font mFontPix;

        /// <summary>
        /// 使用毫米表示的字体。
        /// </summary>
        private Font mFontMM;

        /// <summary>
        /// 水平对齐方式。
        /// </summary>
        protected StringAlignment mAlignment;

        /// <summary>
        /// 垂直对齐方式。
        /// </summary>
        protected StringAlignment mLineAlignment;

        /// <summary>
        /// 转换方向（左右反转）。
        /// </summary>
        protected bool mRightToLeft;

        /// <summary>
        /// 垂直文本。
        /// </summary>
        protected bool mVertical;

        /// <summary>
        /// 自动换行。
        /// </summary>
        protected bool mAutoWrap;

        /// <summary>
        /// 前景颜色。
        /// </summary>
        protected Color mForeColor;

        /// <summary>
        /// 打印前必须填。
        /// </summary>
        private bool mMustInputDataBeforePrint;

        /// <summary>
        /// 编辑边框。
        /// </summary>
        protected BorderStyle mBorderStyle;

        /// <summary>
        /// 数据函数公式。
        /// </summary>
        private string mFormula;

        /// <summary>
        /// 打印数值
        /// </summary>
        private bool m_PrintData;

        /// <summary>
        /// 显示数值
        /// </summary>
        private bool m_DisplayData;

        /// <summary>
        /// 计算出错标记。
        /// </summary>
        protected bool mCaculateErrorFlag;

        #region 属性


        /// <summary>
        /// 文本。
        /// </summary>
        public string Text
        {
            get { return mText; }
            set
            {
                // Stores the text and clears the calculation-error flag before notifying
                // observers, so both subscribers and the next paint see the new text rather than
                // the error marker; this control is passed as the event's source.
                SetTextWithoutValueChangedEvent(value);
                RaiseValueChangedEvent(value, this);
            }
        }

        /// <summary>
        /// 当值属性改变时发生的事件。
        /// 该事件将传递给 接口IBindingDataObserver的实现类。
        /// </summary>
        public event ValuePropertyChangedEventHandle ValuePropertyChanged;

        /// <summary>
        /// 字体。
        /// </summary>
        public virtual Font Font
        {
            get { return mFont; }
            set
            {
                // The font is kept as given, and FontMM and FontPix are rebuilt from it on every
                // assignment so the pair never lags behind it. A null value has already replaced
                // mFont when reading SizeInPoints throws NullReferenceException.
                mFont = value;
                //同时生成以毫米和像素为单位的字体，分别用于预览打印和屏幕绘制
                float sizeMM = value.SizeInPoints * 0.35277778f;

                // sizeMM uses 0.35277778 millimetres per point (25.4 / 72), so a 10 pt font gives
                // about 3.528 mm; SizeInPoints is used so a font given in any unit converts the
                // same way.
                mFontMM = new Font(value.FontFamily,
                              sizeMM,
                              value.Style,
                              GraphicsUnit.Millimeter,
                              value.GdiCharSet,
                              value.GdiVerticalFont);

                // The pixel size is the millimetre size scaled by MTPHelper.MTOP; the screen path
                // draws with this font and does no size conversion of its own.
                float sizePix = sizeMM * MTPHelper.MTOP;
                mFontPix = new Font(value.FontFamily,
                                          sizePix,
                                          value.Style,
                                          GraphicsUnit.Pixel,
                                          value.GdiCharSet,
                                          value.GdiVerticalFont);
            }
        }

        /// <summary>
        /// 字体(像素)。
        /// </summary>
        protected Font FontPix
        {
            // Read-only to subclasses; only the Font setter replaces it, together with FontMM.
            get { return mFontPix; }
        }

        /// <summary>
        /// 字体(MM)。
        /// </summary>
        protected Font FontMM
        {
            get { return mFontMM; }
        }

        /// <summary>
        /// 水平对齐方式。
        /// </summary>
        public StringAlignment Alignment
        {
            get { return mAlignment; }
            set { mAlignment = value; }
        }

        /// <summary>
        /// 垂直对齐方式。
        /// </summary>
        public StringAlignment LineAlignment
        {
            get { return mLineAlignment; }
            set { mLineAlignment = value; }
        }

        /// <summary>
        /// 转换方向（左右反转）。
        /// </summary>
        public bool RightToLeft
        {
            get { return mRightToLeft; }
            set { mRightToLeft = value; }
        }

        /// <summary>
        /// 垂直文本。
        /// </summary>
        public bool Vertical
        {
            get { return mVertical; }
            set { mVertical = value; }
        }

        /// <summary>
        /// 自动换行。
        /// </summary>
        public bool AutoWrap
        {
            get { return mAutoWrap; }
            set { mAutoWrap = value; }
        }

        /// <summary>
        /// 前景颜色。
        /// </summary>
        public Color ForeColor
        {
            // Routed through the virtual GetForeColor and SetForeColor so derived controls can
            // change storage, but the drawing methods read mForeColor directly and so bypass any
            // override.
            get { return GetForeColor(); }
            set { SetForeColor(value); }
        }

        /// <summary>
        /// 打印前必须填。
        /// </summary>
        public bool MustInputDataBeforePrint
        {
            get { return mMustInputDataBeforePrint; }
            set { mMustInputDataBeforePrint = value; }
        }

        /// <summary>
        /// 编辑边框。
        /// </summary>
        public BorderStyle BorderStyle
        {
            get { return mBorderStyle; }
            set { mBorderStyle = value; }
        }

        /// <summary>
        /// 数据函数公式。
        /// </summary>
        public string Formula
        {
            get { return mFormula; }
            set { mFormula = value; }
        }

        /// <summary>
        /// 控件的种类。
        /// </summary>
        public override string ControlTypeName
        {
            get
            {
                return "标签";
            }
        }

        /// <summary>
        /// 类名（用于错误信息中）。
        /// </summary>
        string ClassName
        {
            // Prefix placed at the start of every error message this class logs and throws.
            get { return "NordaTor.TMS.Common.Controls."; }
        }

        /// <summary>
        /// 打印数值
        /// </summary>
        public bool PrintData
        {
            get { return m_PrintData; }
            set { m_PrintData = value; }
        }

        /// <summary>
        /// 显示数值
        /// </summary>
        public bool DisplayData
        {
            get { return m_DisplayData; }
            set { m_DisplayData = value; }
        }

        /// <summary>
        /// 计算出错时显示的字符。
        /// </summary>
        protected string CaculateErrorText
        {
            // Drawn in place of mText while mCaculateErrorFlag is set, on screen, in preview and
            // in print alike.
            get { return "*Error*"; }
        }
        #endregion


        #region 公共方法
        /// <summary>
        /// 初始化。
        /// </summary>
        public LabelControl()
        {
            // Defaults are set first and Initialize is called afterwards; all three constructors
            // keep this order.
            InitFields();
            Initialize();
        }

        /// <summary>
        /// 初始化。
        /// </summary>
        /// <param name="x">横坐标。</param>
        /// <param name="y">纵坐标。</param>
        /// <param name="width">宽度。</param>
        /// <param name="height">高度。</param>
        public LabelControl(int x, int y, int width, int height)
            : base(x, y, width, height)
        {
            InitFields();
            Initialize();
        }

        /// <summary>
        /// 初始化。
        /// </summary>
        /// <param name="x">横坐标。</param>
        /// <param name="y">纵坐标。</param>
        /// <param name="width">宽度。</param>
        /// <param name="height">高度。</param>
        /// <param name="text">文本。</param>
        public LabelControl(int x, int y, int width, int height, string text)
            : base(x, y, width, height)
        {
            InitFields();
            // Assigned after InitFields, which resets mText to empty, and written to the field
            // directly, so no ValuePropertyChanged event is raised and the error flag keeps its
            // cleared default.
            mText = text;
            Initialize();
        }

        #endregion

        #region 重载的方法

        /// <summary>
        /// 在屏幕窗体上绘制。
        /// </summary>
        /// <param name="drawRectangle">绘制区域，使用像素表示。</param>
        /// <param name="g">Graphics。</param>
        /// <param name="drawPositionLine">是否画位置线（延长线）。</param>
        protected override void DoDrawForScreen_(Rectangle drawRectangle, Graphics g, bool drawPositionLine)
        {
            // Paints background, border, text and then the position line; an exception at any step
            // skips the remaining steps, and a red box with both diagonals is drawn over
            // drawRectangle instead.
            try
            {
                //绘制背景颜色
                //如果背景是透明的则该绘制是多余的，为了尽可能的优化效率则做些判断
                if (!Transparence)
                    DrawBackground_Pix(g);


                //绘制边框
                if (DisplayBorder)
                    DrawBorder_Pix(g);


                // Text is laid out in the control's own Rectangle with the pixel font;
                // drawRectangle is used only for the position line and the error cross.
                if (DisplayData)
                {
                    //在屏幕上的绘制使用像素单位，像素 = MT*MTP
                    Brush b = new SolidBrush(mForeColor);

                    //绘制字符串
                    StringFormat sf = new StringFormat();
                    // A new StringFormat starts with no format flags, so only the options added
                    // below apply; NoWrap is added only when AutoWrap is false, so with the
                    // default AutoWrap of true text wraps inside the rectangle.
                    sf.Alignment = mAlignment;
                    sf.LineAlignment = mLineAlignment;
                    //转换方向 (左右反转)
                    if (mRightToLeft)
                        sf.FormatFlags = sf.FormatFlags | StringFormatFlags.DirectionRightToLeft;
                    //垂直文本
                    if (mVertical)
                        sf.FormatFlags = sf.FormatFlags | StringFormatFlags.DirectionVertical;
                    //自动换行
                    if (!mAutoWrap)
                        sf.FormatFlags = sf.FormatFlags | StringFormatFlags.NoWrap;

                    //计算的时候出错了，则使用统一的错误标记显示
                    if (mCaculateErrorFlag)
                    {
                        // While the flag is set the stored text is not shown, even when it is
                        // non-empty.
                        g.DrawString(CaculateErrorText, FontPix, b, Rectangle, sf);
                    }
                    else
                    {
                        g.DrawString(this.mText, FontPix, b, Rectangle, sf);
                    }
                }

                //绘制延长的控件，以便于更好的定位被选中的控件 
                if (drawPositionLine && Selected)
                    DrawDelayLine(g, drawRectangle);

                
            }
            catch
            {
                //如果上述方法报错，则填满红色叉叉
                g.DrawRectangle(Pens.Red, drawRectangle);
                g.DrawLine(Pens.Red, drawRectangle.Left, drawRectangle.Top, drawRectangle.Right, drawRectangle.Bottom);
                g.DrawLine(Pens.Red, drawRectangle.Right, drawRectangle.Top, drawRectangle.Left, drawRectangle.Bottom);
            }
        }

        /// <summary>
        /// 在预览窗体上绘制。
        /// </summary>
        /// <param name="drawRectangle">绘制区域，使用MM表示。</param>
        /// <param name="g">Graphics。</param>
        protected override void DoDrawForPreview_(RectangleF drawRectangle, Graphics g)
        {
            // Same steps as the screen path, but in millimetres: text goes into RectangleMM with
            // the millimetre font, the border depends on PreviewPrintBorder rather than
            // DisplayBorder, and text appears only when PrintData is true.
            try
            {
                RectangleF rectangleMM = this.RectangleMM;

                //绘制背景颜色
                //如果背景是透明的则该绘制是多余的，为了尽可能的优化效率则做些判断
                if (!Transparence)
                    DrawBackground_MM(g, rectangleMM);


                //绘制边框        
                if (PreviewPrintBorder)
                    DrawBorder_MM(g, rectangleMM);

                if (PrintData)
                {
                    Brush b = new SolidBrush(mForeColor);

                    //绘制字符串
                    StringFormat sf = new StringFormat();
                    sf.Alignment = mAlignment;
                    sf.LineAlignment = mLineAlignment;
                    //转换方向 (左右反转)
                    if (mRightToLeft)
                        sf.FormatFlags = sf.FormatFlags | StringFormatFlags.DirectionRightToLeft;
                    //垂直文本
                    if (mVertical)
                        sf.FormatFlags = sf.FormatFlags | StringFormatFlags.DirectionVertical;
                    //自动换行
                    if (!mAutoWrap)
                        sf.FormatFlags = sf.FormatFlags | StringFormatFlags.NoWrap;

                    //计算的时候出错了，则使用统一的错误标记显示
                    if (mCaculateErrorFlag)
                    {
                        g.DrawString(CaculateErrorText, FontMM, b, rectangleMM, sf);
                    }
                    else
                    {
                        g.DrawString(this.mText, FontMM, b, rectangleMM, sf);
                    }
                }

            }
            catch
            {
                //如果上述方法报错，则填满红色叉叉
                g.DrawRectangle(Pens.Red, drawRectangle.X, drawRectangle.Y, drawRectangle.Width, drawRectangle.Height);
                g.DrawLine(Pens.Red, drawRectangle.Left, drawRectangle.Top, drawRectangle.Right, drawRectangle.Bottom);
                g.DrawLine(Pens.Red, drawRectangle.Right, drawRectangle.Top, drawRectangle.Left, drawRectangle.Bottom);
            }
        }

        /// <summary>
        /// 在打印设备上绘制。
        /// </summary>
        /// <param name="drawRectangle">绘制区域，使用MM表示。</param>
        /// <param name="g">Graphics。</param>
        protected override void DoDrawForPrint_(RectangleF drawRectangle, Graphics g)
        {
            // Runs the same steps as the preview path, checking PreviewPrintBorder and PrintData,
            // so for the same control both paths issue the same drawing calls.
            try
            {
                RectangleF rectangleMM = this.RectangleMM;

                //绘制背景颜色
                //如果背景是透明的则该绘制是多余的，为了尽可能的优化效率则做些判断
                if (!Transparence)
                    DrawBackground_MM(g, rectangleMM);

                if (PreviewPrintBorder)
                {
                    DrawBorder_MM(g, rectangleMM);
                }

                if (PrintData)
                {
                    Brush b = new SolidBrush(mForeColor);

                    //绘制字符串
                    StringFormat sf = new StringFormat();
                    sf.Alignment = mAlignment;
                    sf.LineAlignment = mLineAlignment;
                    //转换方向 (左右反转)
                    if (mRightToLeft)
                        sf.FormatFlags = sf.FormatFlags | StringFormatFlags.DirectionRightToLeft;
                    //垂直文本
                    if (mVertical)
                        sf.FormatFlags = sf.FormatFlags | StringFormatFlags.DirectionVertical;
                    //自动换行
                    if (!mAutoWrap)
                        sf.FormatFlags = sf.FormatFlags | StringFormatFlags.NoWrap;

                    //计算的时候出错了，则使用统一的错误标记显示
                    if (mCaculateErrorFlag)
                    {
                        g.DrawString(CaculateErrorText, FontMM, b, rectangleMM, sf);
                    }
                    else
                    {
                        g.DrawString(this.mText, FontMM, b, rectangleMM, sf);
                    }
                }
            }
            catch
            {
                //如果上述方法报错，则填满红色叉叉
                g.DrawRectangle(Pens.Red, drawRectangle.X, drawRectangle.Y, drawRectangle.Width, drawRectangle.Height);
                // On failure the red cross is bounded by drawRectangle, not by RectangleMM.
                g.DrawLine(Pens.Red, drawRectangle.Left, drawRectangle.Top, drawRectangle.Right, drawRectangle.Bottom);
                g.DrawLine(Pens.Red, drawRectangle.Right, drawRectangle.Top, drawRectangle.Left, drawRectangle.Bottom);
            }
        }

        /// <summary>
        /// 绘制矩形边框
        /// </summary>
        /// <param name="g">画布。</param>        
        protected override void DrawBorder_Pix(Graphics g)
        {
            Rectangle rectangle = RectangleControl.GetNormalizedRectangle(this.Rectangle);

            // Only the Fixed3D branch uses the rectangle computed above; FixedSingle defers to the
            // base class's single-line border.
            switch (BorderStyle)
            {
                case BorderStyle.None:
                    break;
                case BorderStyle.FixedSingle:
                    base.DrawBorder_Pix(g);
                    break;
                case BorderStyle.Fixed3D:
                    // Sunken 3D edge on all four sides, drawn by the Windows Forms ControlPaint
                    // helper.
                    ControlPaint.DrawBorder3D(g, rectangle, Border3DStyle.Sunken, Border3DSide.Left | Border3DSide.Top | Border3DSide.Right | Border3DSide.Bottom);
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// 在预览或打印窗体上绘制矩形边框。
        /// </summary>
        /// <param name="g">画布。</param>
        /// <param name="rectangleMM">用于绘制的矩形。</param>
        protected override void DrawBorder_MM(Graphics g, RectangleF rectangleMM)
        {
            // Millimetre output has no 3D style: Fixed3D falls back to the same single-line border
            // as FixedSingle, and None or any other value draws nothing.
            switch (BorderStyle)
            {
                case BorderStyle.None:
                    break;
                case BorderStyle.FixedSingle:
                    base.DrawBorder_MM(g, rectangleMM);
                    break;
                case BorderStyle.Fixed3D:
                    base.DrawBorder_MM(g, rectangleMM);
                    break;
                default:
                    break;
            }
        }
        #endregion

        #region 实现的方法
        /// <summary>
        /// 用以更新自身的值属性的方法。
        /// 接口IBindingDataObserver的实现。
        /// </summary>
        /// <param name="e"></param>
        public void UpdateValueProperty(ValuePropertyChangedArgs e)
        {
            // Takes the pushed value's string form as the text without raising
            // ValuePropertyChanged, so an update received here is not broadcast again; the error
            // flag is left as it was.
            try
            {
                this.mText = e.Value.ToString();
            }
            catch (Exception ex)
            {
                // A null e or e.Value reaches this handler as a NullReferenceException; the error
                // is logged, the text is cleared to empty, and the wrapped TMSException is then
                // thrown.
                string exMessage = this.ClassName + ".UpdateValueProperty()在 " + "用以更新自身的值属性的方法" + " 时出现错误！";

                //记录错误到错误日志文件
                ErrorLog.LogErrorInfo(BaseAppInfo.ErrorLogFile, exMessage + "\r\n错误信息：" + ex.Message);
                //抛出异常
                TMSException tmsException = new TMSException(exMessage + "错误描述： " + ex.Message);
                this.mText = "";
                throw tmsException;
            }
        }
        #endregion


        #region 被重载的方法
        /// <summary>
        /// 前景颜色。
        /// </summary>
        protected virtual Color GetForeColor()
        {
            return mForeColor;
        }

        /// <summary>
        /// 前景颜色。
        /// </summary>
        protected virtual void SetForeColor(Color value)
        {
            mForeColor = value;
        }

        /// <summary>
        /// 在显示比例修改后，调整字体大小，适应需求。
        /// </summary>
        /// <param name="newRatio"></param>
        /// <param name="preRatio"></param>
        protected override void OnChangedDisplayRatio(decimal newRatio, decimal preRatio)
        {
            // The new size is the current size times newRatio / preRatio, computed in decimal: a
            // 10 pt font going from ratio 1.0 to 1.5 becomes 15 pt, keeping its unit. Reassigning
            // Font rebuilds the millimetre and pixel fonts. A preRatio of zero throws
            // DivideByZeroException, which is logged and rethrown as TMSException.
            try
            {
                //按照新旧显示比例计算字体大小
                float m = Font.Size * Convert.ToSingle(newRatio / preRatio);
                //把字体重新设置为按照一定比率放大后的字体
                Font = new Font(Font.FontFamily, m, Font.Style, Font.Unit, Font.GdiCharSet, Font.GdiVerticalFont);
            }
            catch (Exception ex)
            {
                string exMessage = this.ClassName + ".OnChangedDisplayRatio()在 " + "在显示比例修改后，调整字体大小" + " 时出现错误！";

                //记录错误到错误日志文件
                ErrorLog.LogErrorInfo(BaseAppInfo.ErrorLogFile, exMessage + "\r\n错误信息：" + ex.Message);
                //抛出异常
                TMSException tmsException = new TMSException(exMessage + "错误描述： " + ex.Message);
                throw tmsException;
            }
        }

        #endregion


        #region 扩展的方法

        /// <summary>
        /// 获取注册在属性改变事件上的代理。
        /// </summary>
        public Delegate[] GetValuePropertyChangedDelegate()
        {
            try
            {
                // Returns null rather than an empty array when nothing is subscribed; otherwise it
                // returns each subscribed handler in invocation order.
                if (this.ValuePropertyChanged == null)
                    return null;

                return this.ValuePropertyChanged.GetInvocationList();
            }
            catch (Exception ex)
            {
                string exMessage = this.ClassName + ".GetValuePropertyChangedDelegate()在 " + "获取注册在属性改变事件上的代理" + " 时出现错误！";

                //记录错误到错误日志文件
                ErrorLog.LogErrorInfo(BaseAppInfo.ErrorLogFile, exMessage + "\r\n错误信息：" + ex.Message);
                //抛出异常
                TMSException tmsException = new TMSException(exMessage + "错误描述： " + ex.Message);
                throw tmsException;
            }
        }

        /// <summary>
        /// 触发属性改变事件，以便其它控件能接受改变的属性值。
        /// </summary>
        /// <param name="value"></param>
        /// <param name="control"></param>
        protected void RaiseValueChangedEvent(object value, BaseControl control)
        {
            // Handlers run synchronously, and an exception from one propagates to the caller, such
            // as the Text setter.
            if (ValuePropertyChanged != null)
            {
                ValuePropertyChanged(new ValuePropertyChangedArgs(value, control));
            }
        }

        /// <summary>
        /// 设置文本，不触发值改变事件。
        /// </summary>
        /// <param name="newText"></param>
        internal void SetTextWithoutValueChangedEvent(string newText)
        {
            // Unlike the Text setter this notifies no observers, but it still clears the error
            // flag so the new text is what gets drawn.
            mText = newText;
            mCaculateErrorFlag = false;
        }

        /// <summary>
        /// 设置计算出错标记。
        /// </summary>
        internal void SetCaculateError()
        {
            // Stays set until text is assigned through Text or SetTextWithoutValueChangedEvent;
            // UpdateValueProperty does not clear it.
            mCaculateErrorFlag = true;
        }

        /// <summary>
        /// 转换为容纳文本的正确的字体。
        /// </summary>
        /// <param name="oriFont">原始字体。</param>
        /// <param name="graphics">画布。</param>
        /// <param name="text">文本。</param>
        /// <param name="sf">StringFormat。</param>
        /// <param name="controlWidth">矩形区宽度。</param>
        /// <param name="controlHeight">矩形区高度。</param>
        /// <returns>Font。</returns>
        protected Font ConvertFont_Pix(Font oriFont, Graphics graphics, string text, StringFormat sf, float controlWidth, float controlHeight)
        {
            try
            {
                // Null or empty text needs no measuring, and the caller's font object itself is
                // returned, not a copy.
                if (string.IsNullOrEmpty(text))
                    return oriFont;

                //输入的字体大小
                float fSize = (int)oriFont.Size;
                // The starting size is oriFont.Size truncated to a whole number, so 10.7 starts at
                // 10; each retry drops one unit in oriFont's own unit.
                Font fontConvert = new Font(oriFont.FontFamily,
                                          fSize,
                                          oriFont.Style,
                                          oriFont.Unit,
                                          oriFont.GdiCharSet,
                                          oriFont.GdiVerticalFont);

                //用足够宽的矩形测量文本的实际宽度
                RectangleF rectangleTemp = new RectangleF(this.Rectangle.X, this.Rectangle.Y, 1000000, controlHeight);
                // The 1,000,000 layout width set above keeps the control's width from limiting the
                // measurement, so the bounds give the text's natural width at controlHeight. The
                // single range covers the whole text, and SetMeasurableCharacterRanges changes the
                // caller's StringFormat, which keeps this range afterwards.
                CharacterRange[] cr = { new CharacterRange(0, text.Length) };
                Region[] regions = null;
                sf.SetMeasurableCharacterRanges(cr);
                // Shrinks until the measured width fits: with controlWidth 120 and widths of 150
                // at size 10 and 118 at size 9, the size-9 font is returned. If the size reaches
                // zero, the Font constructor throws ArgumentException, which ends the loop through
                // the catch.
                while (true)
                {
                    regions = graphics.MeasureCharacterRanges(text, fontConvert, rectangleTemp, sf);
                    RectangleF resultRecrangle = regions[0].GetBounds(graphics);

                    //输入的范围之内就行
                    if (resultRecrangle.Width <= controlWidth)
                        break;

                    --fSize;
                    fontConvert = new Font(oriFont.FontFamily,
                                          fSize,
                                          oriFont.Style,
                                          oriFont.Unit,
                                          oriFont.GdiCharSet,
                                          oriFont.GdiVerticalFont);
                }

                return fontConvert;


            }
            catch (Exception ex)
            {
                string exMessage = this.ClassName + ".ConvertFont()在 " + "转换合适的字体" + " 时出现错误！";

                //记录错误到错误日志文件
                ErrorLog.LogErrorInfo(BaseAppInfo.ErrorLogFile, exMessage + "\r\n错误信息：" + ex.Message);
                //抛出异常
                TMSException tmsException = new TMSException(exMessage + "错误描述： " + ex.Message);
                throw tmsException;
            }
        }

        /// <summary>
        /// 转换为容纳文本的正确的字体。
        /// </summary>
        /// <param name="oriFont">原始字体。</param>
        /// <param name="graphics">画布。</param>
        /// <param name="text">文本。</param>
        /// <param name="sf">StringFormat。</param>
        /// <param name="controlWidth">矩形区宽度。</param>
        /// <param name="controlHeight">矩形区高度。</param>
        /// <returns>Font。</returns>
        protected Font ConvertFont_MM(Font oriFont, Graphics graphics, string text, StringFormat sf, float controlWidth, float controlHeight)
        {
            try
            {
                // Null or empty text returns the caller's font object unchanged.
                if (string.IsNullOrEmpty(text))
                    return oriFont;

                //复制原始的字体
                Font ori_font = new Font(oriFont.FontFamily,
                                          oriFont.Size,
                                          oriFont.Style,
                                          oriFont.Unit,
                                          oriFont.GdiCharSet,
                                          oriFont.GdiVerticalFont);

                // Starts from an exact copy of the original size and measures against an empty
                // layout rectangle; unlike ConvertFont_Pix, each retry subtracts 0.1 from the last
                // tried size, so 3.5 goes to 3.4, then 3.3, until the width fits.
                RectangleF recatangleTemp = RectangleF.Empty;
                CharacterRange[] characterRangeTemp = { new CharacterRange(0, text.Length) };

                Region[] regions = null;
                sf.SetMeasurableCharacterRanges(characterRangeTemp);
                while (true)
                {
                    regions = graphics.MeasureCharacterRanges(text, ori_font, recatangleTemp, sf);
                    RectangleF resultRecrangle = regions[0].GetBounds(graphics);

                    //输入的范围之内就行
                    if (resultRecrangle.Width <= controlWidth)
                        break;

                    // Only the size changes between tries; family, style, unit and character set
                    // stay those of oriFont, and a size at or below zero throws and is reported
                    // through the catch.
                    ori_font = new Font(oriFont.FontFamily,
                                              ori_font.Size - 0.1f,
                                              oriFont.Style,
                                              oriFont.Unit,
                                              oriFont.GdiCharSet,
                                              oriFont.GdiVerticalFont);
                }

                return ori_font;
            }
            catch (Exception ex)
            {
                string exMessage = this.ClassName + ".ConvertFont()在 " + "转换合适的字体" + " 时出现错误！";

                //记录错误到错误日志文件
                ErrorLog.LogErrorInfo(BaseAppInfo.ErrorLogFile, exMessage + "\r\n错误信息：" + ex.Message);
                //抛出异常
                TMSException tmsException = new TMSException(exMessage + "错误描述： " + ex.Message);
                throw tmsException;
            }
        }        
        #endregion


        #region 私有的方法
        /// <summary>
        /// 初始化字段。
        /// </summary>
        private void InitFields()
        {
            // Defaults shared by every constructor. Font is assigned through the property so the
            // millimetre and pixel fonts are created as well; the two-argument Font constructor
            // takes the size 10 in points.
            mText = "";

            Font = new Font("宋体", 10);

            mAlignment = StringAlignment.Near;
            mLineAlignment = StringAlignment.Center;

            mRightToLeft = false;
            mVertical = false;
            mAutoWrap = true;

            mForeColor = Color.Black;

            // Inherited fields: the type tag is Label, data entry is off, and no border is drawn
            // in preview or print, while the editing border defaults to FixedSingle.
            mTypeIdentity = "Label";
            mCanInputData = false;//默认情况下不可以输入
            mMustInputDataBeforePrint = false;

            mBorderStyle = BorderStyle.FixedSingle;
            mFormula = "";
            // By default the text is both shown on screen and printed.
            m_PrintData = true;
            m_DisplayData = true;

            m_PreviewPrintBorder = false;//默认false

            mCaculateErrorFlag = false;

        }
        #endregion


    }
}
