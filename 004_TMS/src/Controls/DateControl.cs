/*
 * Draws a date as separate year, month and day cells, each optionally followed by a 年, 月 or 日 name
 * glyph, in pixels for the screen and in the RectangleMM units for print and preview. The three
 * DoDraw entry points paint background and border, then call DrawDateString_Pix or
 * DrawDateString_MM. Those call DrawDateName_* for the name glyphs and DrawDataValue_* for the
 * value cells, which get their text from GetYearValueAccordingFormat and
 * GetMonthAndDayValueAccordingFormat. All of them read the same shared state: mDate, the mFormat
 * and mStyle codes, and the three name positions. Failures are logged and wrapped in a
 * TMSException at each inner level, and the outer paint methods turn them into a red crossed box.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using NordaTor.Utility;
using NordaTor.Utility.DateTimeEx;
using Microsoft.VisualBasic;
using NordaTor.TMS.Common.AppException;
using NordaTor.TMS.Common.BindingDataManage;

namespace NordaTor.TMS.Common.Controls
{
    #region 日期控件
    /// <summary>
    /// Acts as both a binding source (the Date setter raises a value-changed event) and a binding
    /// target (UpdateValueProperty), on top of the label control's geometry, fonts, alignment and
    /// border settings.
    /// </summary>
    public class DateControl : LabelControl, IBindingDataObservable, IBindingDataObserver
    {
        #region 私有变量

        /// <summary>
        /// 打印日期名称（年月日）？
        /// </summary>
        private bool mPrintDateName;

        /// <summary>
        /// 日期值
        /// </summary>
        private DateTimeEx mDate;

        /// <summary>
        /// 格式（“0”：中国-1234；“1”：中国-1234-12-11；“2”：中国-1234-12；“3”：12-11-1234；
        ///       “4”：阿拉伯-1234；“5”：阿拉伯-1234-12-11；“6”：阿拉伯-12-11-1234；
        ///       “7”：1234-12-11）
        /// </summary>
        private string mFormat;

        /// <summary>
        /// 样式（“0”：第一行为“年月日”；“1”：第一行为“年月”；“2”：第一行为“年”）
        /// </summary>
        private string mStyle;

        /// <summary>
        /// 预览时显示日期名称（年月日）？
        /// </summary>
        private bool mDisplayPreviewDateName;

        /// <summary>
        /// 年日期名称的位置
        /// </summary>
        private decimal mYearPosition;

        /// <summary>
        /// 月日期名称的位置
        /// </summary>
        private decimal mMonthPosition;

        /// <summary>
        /// 日日期名称的位置
        /// </summary>
        private decimal mDayPosition;

        /// <summary>
        /// 支持“十三月”？
        /// </summary>
        private bool mSupportThirteenMonth;

        #endregion

        #region 属性
        /// <summary>
        /// 打印日期名称（年月日）？
        /// </summary>
        public bool PrintDateName
        {
            // Read only on the PrintOrPreview.Print path, where it decides whether the 年/月/日 names
            // are printed; screen and preview use DisplayPreviewDateName instead.
            get { return this.mPrintDateName; }
            set { this.mPrintDateName = value; }
        }

        /// <summary>
        /// 日期值
        /// </summary>
        public DateTimeEx Date
        {
            // Can hold null if a caller assigns null. The screen path then draws empty cells,
            // while the print/preview path dereferences date.Year, and that ends in the red error
            // cross.
            get { return this.mDate; }
            set
            {
                // The value is stored before the event is raised, so anything that reads Date
                // during the event sees the new value; storing also clears the calculation-error
                // flag.
                this.SetDateWithoutValueChangedEvent(value);
                this.RaiseValueChangedEvent(value, this);
            }
        }

        /// <summary>
        /// 格式（“0”：中国-1234；“1”：中国-1234-12-11；“2”：中国-1234-12；“3”：12-11-1234；
        ///       “4”：阿拉伯-1234；“5”：阿拉伯-1234-12-11；“6”：阿拉伯-12-11-1234；
        ///       “7”：1234-12-11）
        /// </summary>
        public string Format
        {
            // Selects the digit style used by both formatters. Any code outside "0" to "7",
            // including null, matches no case, so every cell text becomes an empty string;
            // InitFields starts it at "2".
            get { return this.mFormat; }
            set { this.mFormat = value; }
        }

        /// <summary>
        /// 样式（“0”：第一行为“年月日”；“1”：第一行为“年月”；“2”：第一行为“年”）
        /// </summary>
        public string Style
        {
            // "0" draws year, month and day cells, "1" draws year and month, and "2" draws year
            // only; any other value skips every switch, so neither names nor values are drawn.
            get { return this.mStyle; }
            set { this.mStyle = value; }
        }

        /// <summary>
        /// 预览时显示日期名称（年月日）？
        /// </summary>
        public bool DisplayPreviewDateName
        {
            // Controls the name glyphs on screen and in preview. Both DrawDataValue methods also
            // read it to decide whether value cells are shrunk to make room for the names, even
            // when printing.
            get { return this.mDisplayPreviewDateName; }
            set { this.mDisplayPreviewDateName = value; }
        }

        /// <summary>
        /// 年日期名称的位置
        /// </summary>
        public decimal YearPosition
        {
            // Distance from the control's leading edge (left, or top when vertical) to the end of
            // the year cell, in the same units as X and Width. Both accessors pass the value
            // through MathHelper.AdjustValueFor02, but the drawing code and InitDateNamePosition
            // use the raw field.
            get { return MathHelper.AdjustValueFor02(this.mYearPosition); }
            set { this.mYearPosition = MathHelper.AdjustValueFor02(value); }
        }

        /// <summary>
        /// 月日期名称的位置
        /// </summary>
        public decimal MonthPosition
        {
            // End of the month cell. Drawing uses MonthPosition minus YearPosition as the month
            // cell length, so it is expected to be larger than YearPosition.
            get { return MathHelper.AdjustValueFor02(this.mMonthPosition); }
            set { this.mMonthPosition = MathHelper.AdjustValueFor02(value); }
        }

        /// <summary>
        /// 日日期名称的位置
        /// </summary>
        public decimal DayPosition
        {
            // End of the day cell. Drawing uses DayPosition minus MonthPosition as the day cell
            // length; InitDateNamePosition sets it to the full Width.
            get { return MathHelper.AdjustValueFor02(this.mDayPosition); }
            set { this.mDayPosition = MathHelper.AdjustValueFor02(value); }
        }

        /// <summary>
        /// 支持“十三月”？
        /// </summary>
        public bool SupportThirteenMonth
        {
            // Only stored and returned here. The month and day number tables below already map 13,
            // so a thirteenth month formats like any other number.
            get { return this.mSupportThirteenMonth; }
            set { this.mSupportThirteenMonth = value; }
        }

        /// <summary>
        /// 控件的类型名称
        /// </summary>
        public override string ControlTypeName
        {
            get
            {
                // Fixed display name for this control type; it does not depend on any instance
                // state.
                return "日期";
            }
        }

        /// <summary>
        /// 类名
        /// </summary>
        private string ClassName
        {
            get
            {
                // Used only as the prefix of the error messages built in the catch blocks, so log
                // entries identify which class failed.
                return "NordaTor.TMS.Common.Controls.DateControl";
            }
        }

        #endregion

        #region 方法

        #region 构造函数
        /// <summary>
        /// Every constructor ends in InitFields, so defaults such as the current date, format "2"
        /// and style "0" apply however the control is created.
        /// </summary>
        public DateControl()
            : base()
        {
            // InitFields runs after the base constructor, so InitDateNamePosition divides whatever
            // Width the base has set.
            InitFields();
        }

        public DateControl(int x, int y, int width, int height)
            : base(x, y, width, height)
        {
            // The base constructor has already set the width here, so the three name positions
            // start at thirds of that width.
            InitFields();
        }

        public DateControl(int x, int y, int width, int height, string name)
            : base(x, y, width, height)
        {
            InitFields();
            // Name is assigned after InitFields, and InitFields does not touch Name, so the given
            // name is kept.
            this.Name=name;
        }
        #endregion

        #region 绘图
        /// <summary>
        /// 针对屏幕显示，绘制一个控件
        /// </summary>
        /// <param name="drawRectangle">绘制的矩形区域</param>
        /// <param name="g">绘图面</param>
        /// <param name="drawPositionLine">绘制位置线吗</param>
        protected override void DoDrawForScreen_(Rectangle drawRectangle, Graphics g, bool drawPositionLine)
        {
            // The layers are painted in order background, border, date text, then the position
            // line, so each layer covers the ones before it; the position line is drawn only for a
            // selected control when asked for.
            try
            {
                ////绘制背景
                if (!this.Transparence)
                    this.DrawBackground_Pix(g);

                ////绘制边框
                if (this.DisplayBorder)
                    this.DrawBorder_Pix(g);

                ////绘制数据
                if (this.DisplayData)
                    this.DrawDateString_Pix(g);

                ////绘制位置线
                if (drawPositionLine && this.Selected)
                    this.DrawDelayLine(g, drawRectangle);
            }
            catch
            {
                // Any exception from the layers, including a TMSException rethrown by
                // DrawDateString_Pix, ends here: the area gets a red outline with both diagonals
                // instead of the exception reaching the paint caller.
                g.DrawRectangle(Pens.Red, drawRectangle);
                g.DrawLine(Pens.Red, drawRectangle.Left, drawRectangle.Top, drawRectangle.Right, drawRectangle.Bottom);
                g.DrawLine(Pens.Red, drawRectangle.Right, drawRectangle.Top, drawRectangle.Left, drawRectangle.Bottom);
            }
        }

        /// <summary>
        /// 针对打印预览，绘制一个控件
        /// </summary>
        /// <param name="drawRectangle">绘制的矩形区域(单位：mm)</param>
        /// <param name="g">绘图面</param>
        protected override void DoDrawForPreview_(RectangleF drawRectangle, Graphics g)
        {
            try
            {
                // Drawing uses the control's own RectangleMM; the drawRectangle parameter is used
                // only to place the error cross in the catch block.
                RectangleF rectangleMM = this.RectangleMM;

                ////绘制背景
                if (!this.Transparence)
                    this.DrawBackground_MM(g, rectangleMM);

                ////绘制边框
                if (this.PreviewPrintBorder)
                    this.DrawBorder_MM(g, rectangleMM);

                ////绘制数据
                if (this.PrintData)
                    this.DrawDateString_MM(PrintOrPreview.Preview, g, rectangleMM);
            }
            catch
            {
                // Same red crossed box as on screen, built from the float rectangle's X, Y, Width
                // and Height.
                g.DrawRectangle(Pens.Red, drawRectangle.X, drawRectangle.Y, drawRectangle.Width, drawRectangle.Height);
                g.DrawLine(Pens.Red, drawRectangle.Left, drawRectangle.Top, drawRectangle.Right, drawRectangle.Bottom);
                g.DrawLine(Pens.Red, drawRectangle.Right, drawRectangle.Top, drawRectangle.Left, drawRectangle.Bottom);
            }
        }

        /// <summary>
        /// 针对打印，绘制一个控件
        /// </summary>
        /// <param name="drawRectangle">绘制的矩形区域(单位：mm)</param>
        /// <param name="g">绘图面</param>
        protected override void DoDrawForPrint_(RectangleF drawRectangle, Graphics g)
        {
            try
            {
                // Identical to the preview path except that PrintOrPreview.Print is passed, which
                // only changes which flag governs the date names.
                RectangleF rectangleMM = this.RectangleMM;

                ////绘制背景
                if (!this.Transparence)
                    this.DrawBackground_MM(g, rectangleMM);

                ////绘制边框
                if (this.PreviewPrintBorder)
                    this.DrawBorder_MM(g, rectangleMM);

                ////绘制数据
                if (this.PrintData)
                    this.DrawDateString_MM(PrintOrPreview.Print, g, rectangleMM);
            }
            catch
            {
                g.DrawRectangle(Pens.Red, drawRectangle.X, drawRectangle.Y, drawRectangle.Width, drawRectangle.Height);
                g.DrawLine(Pens.Red, drawRectangle.Left, drawRectangle.Top, drawRectangle.Right, drawRectangle.Bottom);
                g.DrawLine(Pens.Red, drawRectangle.Right, drawRectangle.Top, drawRectangle.Left, drawRectangle.Bottom);
            }
        }

        /// <summary>
        /// 针对屏幕显示，绘制日期数据
        /// </summary>
        /// <param name="g">绘图面</param>
        private void DrawDateString_Pix(Graphics g)
        {
            // Shared by the screen paint path: it builds one brush and one StringFormat that the
            // name and value calls both reuse, so the names and values follow the same alignment
            // and direction flags.
            try
            {
                SolidBrush brush = new SolidBrush(this.ForeColor);  //绘制文字的画刷
                StringFormat stringFormat = new StringFormat();  //绘制文字的格式

                stringFormat.Alignment = this.Alignment;
                stringFormat.LineAlignment = this.LineAlignment;
                // Each flag is OR-ed into FormatFlags, so right-to-left, vertical and no-wrap can
                // be combined; when AutoWrap is off, text that is too long is clipped instead of
                // wrapped inside each cell.
                if (this.RightToLeft)
                    stringFormat.FormatFlags |= StringFormatFlags.DirectionRightToLeft;
                if (this.Vertical)
                    stringFormat.FormatFlags |= StringFormatFlags.DirectionVertical;
                if (!this.AutoWrap)
                    stringFormat.FormatFlags |= StringFormatFlags.NoWrap;

                // While the inherited calculation-error flag is set, the error text fills the
                // whole rectangle in place of the date; SetDateWithoutValueChangedEvent clears the
                // flag whenever a date is stored.
                if (this.mCaculateErrorFlag)
                    g.DrawString(this.CaculateErrorText,
                                 this.FontPix,
                                 brush,
                                 this.Rectangle,
                                 stringFormat);
                else
                {
                    // On screen the names follow DisplayPreviewDateName; there is no separate
                    // screen flag. The names are drawn before the values.
                    if (this.DisplayPreviewDateName)
                        this.DrawDateName_Pix(g, brush, stringFormat, this.Vertical);

                    // Uses the stored mDate directly, so a null date reaches DrawDataValue_Pix,
                    // which substitutes empty strings.
                    this.DrawDataValue_Pix(this.mDate, g, brush, stringFormat, this.Vertical);
                }
            }
            catch (Exception exc)
            {
                // An exception already wrapped by an inner method is logged and wrapped again
                // here, so one drawing failure can leave more than one log entry before
                // DoDrawForScreen_ draws the red cross.
                string error = this.ClassName + ".DrawDateStringForScreenDisplay()在 针对屏幕显示，绘制日期 时出现错误！";
                ErrorLog.LogErrorInfo(BaseAppInfo.ErrorLogFile, error + "\r\n错误信息：" + exc.Message);
                TMSException ex = new TMSException(error + "错误描述： " + exc.Message);
                throw ex;
            }
        }

        /// <summary>
        /// 针对打印、预览，绘制日期数据
        /// </summary>
        /// <param name="printOrPreview">判断，界面上的编辑框是针对预览还是针对打印</param>
        /// <param name="g">绘图面</param>
        /// <param name="rectangleMM">绘制区域</param>
        private void DrawDateString_MM(PrintOrPreview printOrPreview, Graphics g, System.Drawing.RectangleF rectangleMM)
        {
            // Print and preview share this method; the printOrPreview argument affects only
            // whether the name glyphs are drawn, not how the values are laid out.
            try
            {
                SolidBrush brush = new SolidBrush(this.ForeColor);  //绘制文字的画刷
                StringFormat stringFormat = new StringFormat();  //绘制文字的格式

                stringFormat.Alignment = this.Alignment;
                stringFormat.LineAlignment = this.LineAlignment;
                if (this.RightToLeft)
                    stringFormat.FormatFlags |= StringFormatFlags.DirectionRightToLeft;
                if (this.Vertical)
                    stringFormat.FormatFlags |= StringFormatFlags.DirectionVertical;
                if (!this.AutoWrap)
                    stringFormat.FormatFlags |= StringFormatFlags.NoWrap;

                // The error text is drawn into this.RectangleMM rather than the rectangleMM
                // argument; both come from the same property in the shown callers.
                if (this.mCaculateErrorFlag)
                    g.DrawString(this.CaculateErrorText,
                                 this.FontMM,
                                 brush,
                                 this.RectangleMM,
                                 stringFormat);
                else
                {
                    // Preview uses mDisplayPreviewDateName and print uses mPrintDateName, so a
                    // template can show names in preview but leave them off paper, or the reverse.
                    if (printOrPreview == PrintOrPreview.Preview)
                    {
                        if (this.mDisplayPreviewDateName)
                            this.DrawDateName_MM(g, brush, stringFormat, this.Vertical, rectangleMM);
                    }
                    else if (printOrPreview == PrintOrPreview.Print)
                    {
                        if (this.mPrintDateName)
                            this.DrawDateName_MM(g, brush, stringFormat, this.Vertical, rectangleMM);
                    }

                    // Unlike the screen path, the date is not null-checked before this call;
                    // DrawDataValue_MM reads date.Year at once.
                    this.DrawDataValue_MM(this.mDate, g, brush, stringFormat, this.Vertical, rectangleMM);
                }
            }
            catch (Exception exc)
            {
                // The failure is logged and rethrown as a TMSException, which DoDrawForPreview_ or
                // DoDrawForPrint_ catches to draw the red cross.
                string error = this.ClassName + ".DrawDateStringForPrintOrPreview()在 针对打印、预览，绘制日期字符串 时出现错误！";
                ErrorLog.LogErrorInfo(BaseAppInfo.ErrorLogFile, error + "\r\n错误信息：" + exc.Message);
                TMSException ex = new TMSException(error + "错误描述： " + exc.Message);
                throw ex;
            }
        }

        /// <summary>
        /// 针对屏幕显示，显示日期名称
        /// </summary>
        /// <param name="g">绘图面</param>
        /// <param name="vertical">是否垂直</param>
        /// <param name="sf">绘制文字的格式</param>
        /// <param name="s">绘制文字的画刷</param>
        private void DrawDateName_Pix(Graphics g, SolidBrush s, StringFormat sf, bool vertical)
        {
            try
            {
                // Each name is drawn in a cell one glyph in size, measured from "日" in the pixel
                // font, and placed so that its far edge sits exactly on the scaled position.
                int height;
                
                if (vertical) //垂直
                {
                    // The glyph height along the vertical axis is rounded to an int because the
                    // pixel Rectangle uses integer coordinates.
                    SizeF size = g.MeasureString("日", this.FontPix);
                    height = Convert.ToInt32(size.Height);
                    
                    // The copy keeps the control's X and Width; only Y and Height change for each
                    // name below.
                    Rectangle rectangle = this.Rectangle;
                    rectangle.Height = height;
                    switch (this.mStyle)
                    {
                        case "0"://第一行为“年月日”
                            // Position times MTPHelper.MTOP gives the pixel distance from the top,
                            // and subtracting the glyph height puts the name's bottom edge on that
                            // point. Convert.ToInt32 on a decimal rounds half to even, so 12.5
                            // becomes 12.
                            rectangle.Y = Convert.ToInt32(this.mYearPosition * (decimal)MTPHelper.MTOP) - height + this.Rectangle.Top;
                            g.DrawString("年", this.FontPix, s, rectangle, sf);
                            rectangle.Y = Convert.ToInt32(this.mMonthPosition * (decimal)MTPHelper.MTOP) - height + this.Rectangle.Top;
                            g.DrawString("月", this.FontPix, s, rectangle, sf);
                            rectangle.Y = Convert.ToInt32(this.mDayPosition * (decimal)MTPHelper.MTOP) - height + this.Rectangle.Top;
                            g.DrawString("日", this.FontPix, s, rectangle, sf);
                            break;
                        case "1"://第一行为“年月”
                            rectangle.Y = Convert.ToInt32(this.mYearPosition * (decimal)MTPHelper.MTOP) - height + this.Rectangle.Top;
                            g.DrawString("年", this.FontPix, s, rectangle, sf);
                            rectangle.Y = Convert.ToInt32(this.mMonthPosition * (decimal)MTPHelper.MTOP) - height + this.Rectangle.Top;
                            g.DrawString("月", this.FontPix, s, rectangle, sf);
                            break;
                        case "2"://第一行为“年”
                            rectangle.Y = Convert.ToInt32(this.mYearPosition * (decimal)MTPHelper.MTOP) - height + this.Rectangle.Top;
                            g.DrawString("年", this.FontPix, s, rectangle, sf);
                            break;
                    }
                }
                else //水平
                {
                    // The horizontal case mirrors the vertical one: the glyph width replaces the
                    // height, and X and Left replace Y and Top.
                    SizeF size = g.MeasureString("日", this.FontPix);
                    int width = Convert.ToInt32(size.Width);
                    
                    Rectangle rectangle = this.Rectangle;
                    rectangle.Width = width;
                    switch (mStyle)
                    {
                        case "0"://第一行为“年月日”
                            // Same placement along X: the name's right edge lands on the scaled
                            // year position, measured from the control's left edge.
                            rectangle.X = Convert.ToInt32(this.mYearPosition * (decimal)MTPHelper.MTOP) - width + this.Rectangle.Left;
                            g.DrawString("年", this.FontPix, s, rectangle, sf);
                            rectangle.X = Convert.ToInt32(this.mMonthPosition * (decimal)MTPHelper.MTOP) - width + this.Rectangle.Left;
                            g.DrawString("月", this.FontPix, s, rectangle, sf);
                            rectangle.X = Convert.ToInt32(this.mDayPosition * (decimal)MTPHelper.MTOP) - width + this.Rectangle.Left;
                            g.DrawString("日", this.FontPix, s, rectangle, sf);
                            break;
                        case "1"://第一行为“年月”
                            rectangle.X = Convert.ToInt32(this.mYearPosition * (decimal)MTPHelper.MTOP) - width + this.Rectangle.Left;
                            g.DrawString("年", this.FontPix, s, rectangle, sf);
                            rectangle.X = Convert.ToInt32(this.mMonthPosition * (decimal)MTPHelper.MTOP) - width + this.Rectangle.Left;
                            g.DrawString("月", this.FontPix, s, rectangle, sf);
                            break;
                        case "2"://第一行为“年”
                            rectangle.X = Convert.ToInt32(this.mYearPosition * (decimal)MTPHelper.MTOP) - width + this.Rectangle.Left;
                            g.DrawString("年", this.FontPix, s, rectangle, sf);
                            break;
                    }
                }
            }
            catch (Exception exc)
            {
                string error = this.ClassName + ".DrawDateNameForScreenDisplay()在 针对屏幕显示，显示日期名称 时出现错误！";
                ErrorLog.LogErrorInfo(BaseAppInfo.ErrorLogFile, error + "\r\n错误信息：" + exc.Message);
                TMSException ex = new TMSException(error + "错误描述： " + exc.Message);
                throw ex;
            }
        }

        /// <summary>
        /// 针对打印、预览，显示日期名称
        /// </summary>
        /// <param name="g">绘图面</param>
        /// <param name="vertical">是否垂直</param>
        /// <param name="sf">绘制文字的格式</param>
        /// <param name="s">绘制文字的画刷</param>
        /// <param name="rectangleMM">绘制区域</param>
        private void DrawDateName_MM(Graphics g, SolidBrush s, StringFormat sf, bool vertical, RectangleF rectangleMM)
        {
            try
            {
                float height;

                if (vertical) //垂直
                {
                    // The float version measures with FontMM, so the glyph size is in the same
                    // units as the positions and no scaling factor is applied.
                    SizeF size = g.MeasureString("日", this.FontMM);
                    height = size.Height;

                    RectangleF rectangle = rectangleMM;
                    rectangle.Height = height;
                    // Offsets are taken from this.Y, not from rectangleMM.Y; rectangleMM supplies
                    // only X and Width for the vertical name cells.
                    float y = Convert.ToSingle(this.Y);
                    switch (this.mStyle)
                    {
                        case "0"://第一行为“年月日”
                            // Example: Y 5, YearPosition 30, glyph height 4 gives rectangle.Y = 30
                            // - 4 + 5 = 31, so 年 covers 31 to 35 and ends at 35, which is the year
                            // position measured from the top.
                            rectangle.Y = Convert.ToSingle(this.mYearPosition) - height + y;
                            g.DrawString("年", this.FontMM, s, rectangle, sf);
                            rectangle.Y = Convert.ToSingle(this.mMonthPosition) - height + y;
                            g.DrawString("月", this.FontMM, s, rectangle, sf);
                            rectangle.Y = Convert.ToSingle(this.mDayPosition) - height + y;
                            g.DrawString("日", this.FontMM, s, rectangle, sf);
                            break;
                        case "1"://第一行为“年月”
                            rectangle.Y = Convert.ToSingle(this.mYearPosition) - height + y;
                            g.DrawString("年", this.FontMM, s, rectangle, sf);
                            rectangle.Y = Convert.ToSingle(this.mMonthPosition) - height + y;
                            g.DrawString("月", this.FontMM, s, rectangle, sf);
                            break;
                        case "2"://第一行为“年”
                            rectangle.Y = Convert.ToSingle(this.mYearPosition) - height + y;
                            g.DrawString("年", this.FontMM, s, rectangle, sf);
                            break;
                    }
                }
                else //水平
                {
                    SizeF size = g.MeasureString("日", this.FontMM);
                    float width = size.Width;

                    RectangleF rectangle = rectangleMM;
                    rectangle.Width = width;
                    // Horizontal names are offset from this.X, and rectangleMM supplies only Y and
                    // Height.
                    float x = Convert.ToSingle(this.X);
                    switch (this.mStyle)
                    {
                        case "0"://第一行为“年月日”
                            // Example: X 10, positions 30, 60, 90 and glyph width 4 place 年 at 36
                            // to 40, 月 at 66 to 70 and 日 at 96 to 100, each ending at its
                            // position.
                            rectangle.X = Convert.ToSingle(this.mYearPosition) - width + x;
                            g.DrawString("年", this.FontMM, s, rectangle, sf);
                            rectangle.X = Convert.ToSingle(this.mMonthPosition) - width + x;
                            g.DrawString("月", this.FontMM, s, rectangle, sf);
                            rectangle.X = Convert.ToSingle(this.mDayPosition) - width + x;
                            g.DrawString("日", this.FontMM, s, rectangle, sf);
                            break;
                        case "1"://第一行为“年月”
                            rectangle.X = Convert.ToSingle(this.mYearPosition) - width + x;
                            g.DrawString("年", this.FontMM, s, rectangle, sf);
                            rectangle.X = Convert.ToSingle(this.mMonthPosition) - width + x;
                            g.DrawString("月", this.FontMM, s, rectangle, sf);
                            break;
                        case "2"://第一行为“年”
                            rectangle.X = Convert.ToSingle(this.mYearPosition) - width + x;
                            g.DrawString("年", this.FontMM, s, rectangle, sf);
                            break;
                    }
                }
            }
            catch (Exception exc)
            {
                string error = this.ClassName + ".DrawDateNameForPrintOrPreview()在 针对打印预览，显示日期名称 时出现错误！";
                ErrorLog.LogErrorInfo(BaseAppInfo.ErrorLogFile, error + "\r\n错误信息：" + exc.Message);
                TMSException ex = new TMSException(error + "错误描述： " + exc.Message);
                throw ex;
            }
        }

        /// <summary>
        /// 针对屏幕显示，绘制日期值
        /// </summary>
        /// <param name="date">日期（年月日）</param>
        /// <param name="g">绘图面</param>
        /// <param name="vertical">是否垂直</param>
        /// <param name="sf">绘制文字的格式</param>
        /// <param name="s">绘制文字的画刷</param>
        private void DrawDataValue_Pix(DateTimeEx date, Graphics g, SolidBrush s, StringFormat sf, bool vertical)
        {
            try
            {
                // A null date leaves all three strings empty, so the cells are still laid out but
                // show nothing.
                string year = "";
                string month = "";
                string day = "";
                if (date != null)
                {
                    // The year, month and day strings are all formatted from the same mFormat
                    // code, so they always share one digit style.
                    year = this.GetYearValueAccordingFormat(date.Year, this.mFormat);
                    month = this.GetMonthAndDayValueAccordingFormat(date.Month, this.mFormat);
                    day = this.GetMonthAndDayValueAccordingFormat(date.Day, this.mFormat);
                }

                if (vertical) //垂直
                {
                    int offsetYear = 0;
                    int offsetMonthAndDay = 0;
                    // When names are shown, each value cell loses half a glyph from its length,
                    // and the month and day cells start a quarter glyph earlier, which leaves
                    // space for the name at the end of the previous cell. When names are hidden,
                    // both offsets stay 0 and the cells meet exactly at the positions.
                    if (mDisplayPreviewDateName)
                    {
                        SizeF size = g.MeasureString("日", this.FontPix);
                        offsetYear = Convert.ToInt32(size.Height / 2);
                        SizeF size1 = g.MeasureString("日", this.FontPix);
                        offsetMonthAndDay = Convert.ToInt32(size1.Height / 4);
                    }

                    // Starts from the control's full pixel rectangle, so the cross-axis position
                    // and size stay the same and only the axis being split changes.
                    Rectangle rectangle = this.Rectangle;
                    switch (mStyle)
                    {
                        case "0"://第一行为“年月日”
                            rectangle.Y = this.Rectangle.Y;
                            // The year cell runs from the top of the control to the scaled year
                            // position, less offsetYear.
                            rectangle.Height = Convert.ToInt32(this.mYearPosition * (decimal)MTPHelper.MTOP) - offsetYear;
                            g.DrawString(year, this.FontPix, s, rectangle, sf);

                            // The month cell starts at the scaled year position, pulled back by
                            // offsetMonthAndDay. Its length is the scaled gap between the month
                            // and year positions, less offsetYear.
                            rectangle.Y = this.Rectangle.Y + Convert.ToInt32(this.mYearPosition * (decimal)MTPHelper.MTOP) - offsetMonthAndDay;
                            rectangle.Height = Convert.ToInt32((this.mMonthPosition - this.mYearPosition) * (decimal)MTPHelper.MTOP) - offsetYear;
                            g.DrawString(month, this.FontPix, s, rectangle, sf);

                            // The day cell follows the same pattern from the month position to the
                            // day position; a position smaller than the one before it gives a
                            // negative length.
                            rectangle.Y = this.Rectangle.Y + Convert.ToInt32(this.mMonthPosition * (decimal)MTPHelper.MTOP) - offsetMonthAndDay;
                            rectangle.Height = Convert.ToInt32((this.mDayPosition - this.mMonthPosition) * (decimal)MTPHelper.MTOP) - offsetYear;
                            g.DrawString(day, this.FontPix, s, rectangle, sf);
                            break;
                        case "1"://第一行为“年月”
                            rectangle.Y = this.Rectangle.Y;
                            rectangle.Height = Convert.ToInt32(this.mYearPosition * (decimal)MTPHelper.MTOP) - offsetYear;
                            g.DrawString(year, this.FontPix, s, rectangle, sf);

                            rectangle.Y = this.Rectangle.Y + Convert.ToInt32(this.mYearPosition * (decimal)MTPHelper.MTOP) - offsetMonthAndDay;
                            rectangle.Height = Convert.ToInt32((this.mMonthPosition - this.mYearPosition) * (decimal)MTPHelper.MTOP) - offsetYear;
                            g.DrawString(month, this.FontPix, s, rectangle, sf);
                            break;
                        case "2"://第一行为“年”
                            rectangle.Y = this.Rectangle.Y;
                            rectangle.Height = Convert.ToInt32(this.mYearPosition * (decimal)MTPHelper.MTOP) - offsetYear;
                            g.DrawString(year, this.FontPix, s, rectangle, sf);
                            break;
                    }
                }
                else //水平
                {
                    int offsetYear = 0;
                    int offsetMonthAndDay = 0;
                    if (this.mDisplayPreviewDateName)
                    {
                        SizeF size = g.MeasureString("日", this.FontPix);
                        // The horizontal offsets use the glyph width. Convert.ToInt32 on a float
                        // also rounds half to even, so a width of 10 gives offsets of 5 and 2 (2.5
                        // rounds down to 2).
                        offsetYear = Convert.ToInt32(size.Width / 2);
                        SizeF size1 = g.MeasureString("日", this.FontPix);
                        offsetMonthAndDay = Convert.ToInt32(size1.Width / 4);
                    }
                    
                    Rectangle rectangle = this.Rectangle;
                    switch (mStyle)
                    {
                        case "0"://第一行为“年月日”
                            rectangle.X = this.Rectangle.X;
                            rectangle.Width = Convert.ToInt32(this.mYearPosition * (decimal)MTPHelper.MTOP) - offsetYear;
                            g.DrawString(year, this.FontPix, s, rectangle, sf);

                            // Example with names shown, scaled positions 100, 200, 300 and offsets
                            // 5 and 2: the year cell is X+0 with width 95, and the month cell is
                            // X+98 with width 95.
                            rectangle.X = this.Rectangle.X + Convert.ToInt32(this.mYearPosition * (decimal)MTPHelper.MTOP) - offsetMonthAndDay;
                            rectangle.Width = Convert.ToInt32((this.mMonthPosition - this.mYearPosition) * (decimal)MTPHelper.MTOP) - offsetYear;
                            g.DrawString(month, this.FontPix, s, rectangle, sf);

                            // Continuing that example, the day cell starts at X+198 with width 95.
                            rectangle.X = this.Rectangle.X + Convert.ToInt32(this.mMonthPosition * (decimal)MTPHelper.MTOP) - offsetMonthAndDay;
                            rectangle.Width = Convert.ToInt32((this.mDayPosition - this.mMonthPosition) * (decimal)MTPHelper.MTOP) - offsetYear;
                            g.DrawString(day, this.FontPix, s, rectangle, sf);
                            break;

                        case "1"://第一行为“年月”
                            rectangle.X = this.Rectangle.X;
                            rectangle.Width = Convert.ToInt32(this.mYearPosition * (decimal)MTPHelper.MTOP) - offsetYear;
                            g.DrawString(year, this.FontPix, s, rectangle, sf);

                            rectangle.X = this.Rectangle.X + Convert.ToInt32(this.mYearPosition * (decimal)MTPHelper.MTOP) - offsetMonthAndDay;
                            rectangle.Width = Convert.ToInt32((this.mMonthPosition - this.mYearPosition) * (decimal)MTPHelper.MTOP) - offsetYear;
                            g.DrawString(month, this.FontPix, s, rectangle, sf);
                            break;

                        case "2"://第一行为“年”
                            rectangle.X = this.Rectangle.X;
                            rectangle.Width = Convert.ToInt32(this.mYearPosition * (decimal)MTPHelper.MTOP) - offsetYear;
                            g.DrawString(year, this.FontPix, s, rectangle, sf);
                            break;
                    }
                }
            }
            catch (Exception exc)
            {
                string error = this.ClassName + ".DrawDataValueForScreenDisplay()在 绘制日期值 时出现错误！";
                ErrorLog.LogErrorInfo(BaseAppInfo.ErrorLogFile, error + "\r\n错误信息：" + exc.Message);
                TMSException ex = new TMSException(error + "错误描述： " + exc.Message);
                throw ex;
            }
        }

        /// <summary>
        /// 针对打印、预览，绘制日期值
        /// </summary>
        /// <param name="date">日期（年月日）</param>
        /// <param name="vertical">是否垂直</param>
        /// <param name="sf">绘制文字的格式</param>
        /// <param name="s">绘制文字的画刷</param>
        private void DrawDataValue_MM(DateTimeEx date, Graphics g, SolidBrush s, StringFormat sf, bool vertical, RectangleF rectangleMM)
        {
            try
            {
                // The three strings are formatted before layout; a null date throws here, and the
                // catch below wraps that as a TMSException.
                string year = this.GetYearValueAccordingFormat(date.Year, this.mFormat);
                string month = this.GetMonthAndDayValueAccordingFormat(date.Month, this.mFormat);
                string day = this.GetMonthAndDayValueAccordingFormat(date.Day, this.mFormat);
                
                if (vertical) //垂直
                {
                    float offsetYear = 0;
                    float offsetMonthAndDay = 0;
                    // The offsets depend on DisplayPreviewDateName in both print and preview, even
                    // though printed names are governed by mPrintDateName.
                    if (DisplayPreviewDateName)
                    {
                        SizeF size = g.MeasureString("日", this.FontMM);
                        offsetYear = size.Height / 2;
                        SizeF size1 = g.MeasureString("日", this.FontMM);
                        offsetMonthAndDay = size1.Height / 4;
                    }

                    RectangleF rectangle = rectangleMM;
                    // As in DrawDateName_MM, cells along the vertical axis are measured from
                    // this.Y, and rectangleMM supplies X and Width.
                    float y = Convert.ToSingle(Y);
                    switch (Style)
                    {
                        case "0"://第一行为“年月日”
                            rectangle.Y = y;
                            // There is no scaling here: the positions are already in RectangleMM
                            // units, so the year cell spans y to y + YearPosition - offsetYear.
                            rectangle.Height = Convert.ToSingle(this.mYearPosition) - offsetYear;
                            g.DrawString(year, this.FontMM, s, rectangle, sf);

                            rectangle.Y = y + Convert.ToSingle(this.mYearPosition) - offsetMonthAndDay;
                            // Convert.ToSingle is applied to the decimal difference, so the
                            // subtraction is exact before it is converted to float.
                            rectangle.Height = Convert.ToSingle(this.mMonthPosition - this.mYearPosition) - offsetYear;
                            g.DrawString(month, this.FontMM, s, rectangle, sf);

                            rectangle.Y = y + Convert.ToSingle(this.mMonthPosition) - offsetMonthAndDay;
                            rectangle.Height = Convert.ToSingle(this.mDayPosition - this.mMonthPosition) - offsetYear;
                            g.DrawString(day, this.FontMM, s, rectangle, sf);
                            break;
                        case "1"://第一行为“年月”
                            rectangle.Y = y;
                            rectangle.Height = Convert.ToSingle(this.mYearPosition) - offsetYear;
                            g.DrawString(year, this.FontMM, s, rectangle, sf);

                            rectangle.Y = y + Convert.ToSingle(this.mYearPosition) - offsetMonthAndDay;
                            rectangle.Height = Convert.ToSingle(this.mMonthPosition - this.mYearPosition) - offsetYear;
                            g.DrawString(month, this.FontMM, s, rectangle, sf);
                            break;
                        case "2"://第一行为“年”
                            rectangle.Y = y;
                            rectangle.Height = Convert.ToSingle(this.mYearPosition) - offsetYear;
                            g.DrawString(year, this.FontMM, s, rectangle, sf);
                            break;
                    }
                }
                else //水平
                {
                    float offsetYear = 0;
                    float offsetMonthAndDay = 0;
                    if (DisplayPreviewDateName)
                    {
                        SizeF size = g.MeasureString("日", this.FontMM);
                        offsetYear = size.Width / 2;
                        SizeF size1 = g.MeasureString("日", this.FontMM);
                        offsetMonthAndDay = size1.Width / 4;
                    }

                    RectangleF rectangle = rectangleMM;
                    // Horizontal cells are measured from this.X, and rectangleMM keeps Y and
                    // Height.
                    float x = Convert.ToSingle(this.X);
                    switch (this.mStyle)
                    {
                        case "0"://第一行为“年月日”
                            // Example: X 10, positions 30, 60, 90 and glyph width 4, so the
                            // offsets are 2 and 1. The year cell is 10 to 38, the month cell 39 to
                            // 67 and the day cell 69 to 97, each just ahead of its name glyph.
                            rectangle.X = x;
                            rectangle.Width = Convert.ToSingle(this.mYearPosition) - offsetYear;
                            g.DrawString(year, this.FontMM, s, rectangle, sf);

                            rectangle.X = x + Convert.ToSingle(this.mYearPosition) - offsetMonthAndDay;
                            rectangle.Width = Convert.ToSingle(this.mMonthPosition - this.mYearPosition) - offsetYear;
                            g.DrawString(month, this.FontMM, s, rectangle, sf);

                            rectangle.X = x + Convert.ToSingle(this.mMonthPosition) - offsetMonthAndDay;
                            rectangle.Width = Convert.ToSingle(this.mDayPosition - this.mMonthPosition) - offsetYear;
                            g.DrawString(day, this.FontMM, s, rectangle, sf);
                            break;
                        case "1"://第一行为“年月”
                            rectangle.X = x;
                            rectangle.Width = Convert.ToSingle(this.mYearPosition) - offsetYear;
                            g.DrawString(year, this.FontMM, s, rectangle, sf);

                            rectangle.X = x + Convert.ToSingle(this.mYearPosition) - offsetMonthAndDay;
                            rectangle.Width = Convert.ToSingle(this.mMonthPosition - this.mYearPosition) - offsetYear;
                            g.DrawString(month, this.FontMM, s, rectangle, sf);
                            break;
                        case "2"://第一行为“年”
                            rectangle.X = x;
                            rectangle.Width = Convert.ToSingle(this.mYearPosition) - offsetYear;
                            g.DrawString(year, this.FontMM, s, rectangle, sf);
                            break;
                    }
                }
            }
            catch (Exception exc)
            {
                string error = this.ClassName + ".DrawDataValueForPrintOrPreview()在 绘制日期值 时出现错误！";
                ErrorLog.LogErrorInfo(BaseAppInfo.ErrorLogFile, error + "\r\n错误信息：" + exc.Message);
                TMSException ex = new TMSException(error + "错误描述： " + exc.Message);
                throw ex;
            }
        }

        #endregion

        /// <summary>
        /// 更新自身的值属性
        /// </summary>
        /// <param name="e">要更新的值属性参数</param>
        public void UpdateValueProperty(ValuePropertyChangedArgs e)
        {
            try
            {
                // A value that DateTimeEx can convert is stored; anything else is replaced by the
                // current time. In both cases SetDateWithoutValueChangedEvent is used, so an
                // incoming binding update does not raise this control's own value-changed event.
                if (DateTimeEx.CanConvertToDateTimeEx(e.Value))
                    this.SetDateWithoutValueChangedEvent(DateTimeEx.ConvertToDateTimeEx(e.Value));
                else
                    this.SetDateWithoutValueChangedEvent(DateTimeEx.Now);
            }
            catch (Exception exc)
            {
                // Conversion failures are logged and rethrown as a TMSException to the binding
                // caller; no red cross is involved here.
                string error = this.ClassName + ".UpdateValueProperty()在 用以更新自身的值属性的方法 时出现错误！";
                ErrorLog.LogErrorInfo(BaseAppInfo.ErrorLogFile, error + "\r\n错误信息：" + exc.Message);
                TMSException ex = new TMSException(error + "错误描述： " + exc.Message);
                throw ex;
            }
        }

        /// <summary>
        /// 初始化日期名称的位置
        /// </summary>
        public void InitDateNamePosition()
        {
            // Splits the current Width into three equal cells and writes the fields directly,
            // bypassing AdjustValueFor02. Example: Width 90 gives 30, 60 and 90.
            this.mYearPosition = this.Width / 3m;
            this.mMonthPosition = this.Width * 2m / 3m;
            this.mDayPosition = this.Width;
        }

        /// <summary>
        /// 置日期而不引发值改变事件
        /// </summary>
        /// <param name="newValue">日期</param>
        internal void SetDateWithoutValueChangedEvent(DateTimeEx newValue)
        {
            // The date is stored without validation, so null is accepted here.
            this.mDate = newValue;
            // Clearing the flag lets the next paint show the date again instead of
            // CaculateErrorText.
            this.mCaculateErrorFlag = false;
        }

        /// <summary>
        /// 初始化各字段
        /// </summary>
        private void InitFields()
        {
            // Sets the defaults every constructor relies on: empty Text, an editable control,
            // names printed and shown, the current date, format "2", style "0" and a Fixed3D
            // border.
            this.Text = "";
            this.mTypeIdentity = "Date";
            this.ReadOnly = false;
            this.mPrintDateName = true;
            // Starting with the current time means a new control never has a null date unless one
            // is assigned later.
            this.mDate = DateTimeEx.Now;
            this.mFormat = "2"; //格式：“中国-1234-12”
            this.mStyle = "0"; //样式，第一行为“年月日”
            this.mCanInputData = true;
            this.mSupportThirteenMonth = false;
            this.mDisplayPreviewDateName = true;
            // Must run after the base constructor, because it reads Width to set the three
            // positions.
            this.InitDateNamePosition();
            this.mBorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            // Centre alignment is copied into the StringFormat at draw time, so each value is
            // centred inside its own cell.
            this.Alignment = StringAlignment.Center;
        }

        /// <summary>
        /// 根据格式获取年份数据值
        /// </summary>
        /// <param name="year">年份</param>
        /// <param name="format">格式</param>
        /// <returns>年份数据值</returns>
        private string GetYearValueAccordingFormat(int year, string format)
        {
            // Returns an empty string when the format code matches no case.
            string re = "";
            string value = "";
            switch (format)
            {
                // Formats "0" and "1" map each decimal digit to its uppercase numeral, so 2024
                // becomes 贰零贰肆.
                case "0": //“0”：中国-1234
                case "1": //“1”：中国-1234-12-11
                    value = year.ToString();
                    //根据每一个数字，获取其对应的大写中文数字字符串（零壹贰叁肆伍陆柒捌玖）
                    for (int i = 0; i < value.Length; i++)
                    {
                        re += this.GetChineseCaseOfNumber(value.Substring(i, 1));
                    }
                    break;

                // Formats "2" and "3" keep the year as plain Arabic digits, so 2024 stays "2024".
                case "2": //“2”：中国-1234-12
                case "3": //“3”：12-11-1234
                    re = year.ToString();
                    break;

                // Formats "4" and "5" map each digit to a lowercase Chinese numeral, so 2024
                // becomes 二〇二四.
                case "4": //“4”：阿拉伯-1234
                case "5": //“5”：阿拉伯-1234-12-11
                    value = year.ToString();
                    //根据每一个数字，获取其对应的小写中文数字字符串（〇一二三四五六七八九）
                    for (int i = 0; i < value.Length; i++)
                    {
                        re += this.GetCaseOfNumber(value.Substring(i, 1));
                    }
                    break;

                case "6": //“6”：阿拉伯-12-11-1234
                case "7": //“7”：1234-12-11
                    // Takes characters 2 and 3 of the year string, so 2024 becomes "24". A year
                    // with fewer than four digits throws ArgumentOutOfRangeException, which the
                    // drawing method's catch wraps.
                    re = year.ToString().Substring(2, 2);
                    break;
            }
            
            return re;
        }

        /// <summary>
        /// 根据格式获取月份或日期数据值
        /// </summary>
        /// <param name="value">月份或日期</param>
        /// <param name="format">格式</param>
        /// <returns>月份或日期数据值</returns>
        private string GetMonthAndDayValueAccordingFormat(int value, string format)
        {
            // Month and day share this formatter. An unknown format code returns an empty string.
            string re = "";
            string v = format;
            switch (v)
            {
                case "0": //“0”：中国-1234
                    // Single numerals such as month 3 become "叁", which is then padded with 零 to
                    // "零叁"; two-character forms such as 10 ("壹拾") are not padded.
                    re = this.GetChineseCaseOfDayAndMonth(value.ToString()); //获取其对应的大写中文数字字符串（壹、贰、叁、肆、伍、陆、柒、捌、玖、拾）
                    if (re.Length == 1)  //如果是一位数，前补零
                        re = "零" + re;
                    break;
                case "1": //“1”：中国-1234-12-11
                    // Format "1" uses the same numerals without padding, so 3 stays "叁" and 12
                    // becomes "壹拾贰".
                    re = this.GetChineseCaseOfDayAndMonth(value.ToString()); //获取其对应的大写中文数字字符串（壹、贰、叁、肆、伍、陆、柒、捌、玖、拾）
                    break;

                case "2": //“2”：中国-1234-12
                case "6": //“6”：阿拉伯-12-11-1234 
                    // Formats "2" and "6" pad to two Arabic digits, so 3 becomes "03" and 12 stays
                    // "12".
                    re = value.ToString().PadLeft(2, '0');
                    break;
                case "3": //“3”：12-11-1234
                case "7": //“7”：1234-12-11
                    // Formats "3" and "7" use unpadded Arabic digits, so 3 stays "3".
                    re = value.ToString();
                    break;

                case "4": //“4”：阿拉伯-1234
                    // Format "4" pads single lowercase numerals with 〇, so 3 becomes "〇三"; format
                    // "5" below leaves them unpadded.
                    re = this.GetCaseOfDayAndMonth(value.ToString()); //获取其对应的小写中文数字字符串（一二三四五六七八九十）
                    if (re.Length == 1)  //如果是一位数，前补零
                        re = "〇" + re;
                    break;
                case "5": //“5”：阿拉伯-1234-12-11
                    re = this.GetCaseOfDayAndMonth(value.ToString()); //获取其对应的小写中文数字字符串（一二三四五六七八九十）
                    break;
            }
            
            return re;
        }

        /// <summary>
        /// 获取对应的大写数字
        /// </summary>
        /// <param name="number">数字字符串（阿拉伯数字）</param>
        /// <returns></returns>
        private string GetChineseCaseOfNumber(string number)
        {
            // Information.IsNumeric comes from the Visual Basic runtime. Input that is not numeric
            // returns an empty string, and so does a numeric string that is not exactly one digit,
            // through the default case.
            if (!Information.IsNumeric(number))
                return "";

            string data = number;
            switch (data)
            {
                case "0":
                    return "零";
                case "1":
                    return "壹";
                case "2":
                    return "贰";
                case "3":
                    return "叁";
                case "4":
                    return "肆";
                case "5":
                    return "伍";
                case "6":
                    return "陆";
                case "7":
                    return "柒";
                case "8":
                    return "捌";
                case "9":
                    return "玖";
                default:
                    return "";
            }
        }

        /// <summary>
        /// 获取对应的小写数字
        /// </summary>
        /// <param name="number">数字字符串（阿拉伯数字）</param>
        /// <returns></returns>
        private string GetCaseOfNumber(string number)
        {
            // The lowercase counterpart of GetChineseCaseOfNumber: one digit in, one glyph out,
            // and anything else gives an empty string.
            if (!Information.IsNumeric(number))
                return "";

            string data = number;
            switch (data)
            {
                case "0":
                    return "〇";
                case "1":
                    return "一";
                case "2":
                    return "二";
                case "3":
                    return "三";
                case "4":
                    return "四";
                case "5":
                    return "五";
                case "6":
                    return "六";
                case "7":
                    return "七";
                case "8":
                    return "八";
                case "9":
                    return "九";
                default:
                    return "";
            }
        }

        /// <summary>
        /// 获取对应的日和月的大写数字
        /// </summary>
        /// <param name="value">日或月</param>
        /// <returns></returns>
        private string GetChineseCaseOfDayAndMonth(string value)
        {
            if (!Information.IsNumeric(value))
                return "";
            // The value is parsed as decimal and then converted to int, so a string such as "3.0"
            // maps like "3"; a fractional value is rounded half to even first.
            int v = Convert.ToInt32(Convert.ToDecimal(value));
            // Only 1 through 31 have entries, so 0, a negative value or 32 and above returns an
            // empty string.
            switch (v)
            {
                case 1:
                    return "壹";
                case 2:
                    return "贰";
                case 3:
                    return "叁";
                case 4:
                    return "肆";
                case 5:
                    return "伍";
                case 6:
                    return "陆";
                case 7:
                    return "柒";
                case 8:
                    return "捌";
                case 9:
                    return "玖";
                case 10:
                    return "壹拾";
                case 11:
                    return "壹拾壹";
                case 12:
                    return "壹拾贰";
                case 13:
                    return "壹拾叁";
                case 14:
                    return "壹拾肆";
                case 15:
                    return "壹拾伍";
                case 16:
                    return "壹拾陆";
                case 17:
                    return "壹拾柒";
                case 18:
                    return "壹拾捌";
                case 19:
                    return "壹拾玖";
                case 20:
                    return "贰拾";
                case 21:
                    return "贰拾壹";
                case 22:
                    return "贰拾贰";
                case 23:
                    return "贰拾叁";
                case 24:
                    return "贰拾肆";
                case 25:
                    return "贰拾伍";
                case 26:
                    return "贰拾陆";
                case 27:
                    return "贰拾柒";
                case 28:
                    return "贰拾捌";
                case 29:
                    return "贰拾玖";
                case 30:
                    return "叁拾";
                case 31:
                    return "叁拾壹";
                default:
                    return "";
            }
        }

        /// <summary>
        /// 获取对应的日和月的小写数字
        /// </summary>
        /// <param name="value">日或月</param>
        /// <returns></returns>
        private string GetCaseOfDayAndMonth(string value)
        {
            if (!Information.IsNumeric(value))
                return "";
            // Same parsing as the uppercase table, so each integer form of a value maps to the
            // same entry.
            int v = Convert.ToInt32(Convert.ToDecimal(value));
            switch (v)
            {
                case 1:
                    return "一";
                case 2:
                    return "二";
                case 3:
                    return "三";
                case 4:
                    return "四";
                case 5:
                    return "五";
                case 6:
                    return "六";
                case 7:
                    return "七";
                case 8:
                    return "八";
                case 9:
                    return "九";
                case 10:
                    return "一十";
                case 11:
                    return "一十一";
                case 12:
                    return "一十二";
                case 13:
                    return "一十三";
                case 14:
                    return "一十四";
                case 15:
                    return "一十五";
                case 16:
                    return "一十六";
                case 17:
                    return "一十七";
                case 18:
                    return "一十八";
                case 19:
                    return "一十九";
                case 20:
                    return "二十";
                case 21:
                    return "二十一";
                case 22:
                    return "二十二";
                case 23:
                    return "二十三";
                case 24:
                    return "二十四";
                case 25:
                    return "二十五";
                case 26:
                    return "二十六";
                case 27:
                    return "二十七";
                case 28:
                    return "二十八";
                case 29:
                    return "二十九";
                case 30:
                    return "三十";
                case 31:
                    return "三十一";
                // Values outside 1 to 31 give an empty string, and format "4" then pads nothing,
                // because its padding applies only to a result of length 1.
                default:
                    return "";
            }
        }

        #endregion
    }
    #endregion
}
