/*
 * Draws a money amount as a row of grid cells, one for each currency unit from MaxCurrency down to
 * MinCurrency, with an optional label band on top. It draws in pixels on screen and in millimetres
 * for preview and print. Amounts come in through Value or through bound-data updates.
 * SetValueWithoutValueChangedEvent clamps each amount to what the unit span can hold and cuts off
 * digits below the lowest unit. GetValueString then turns the stored amount into one character per
 * cell, right-aligned, optionally as uppercase numerals and with a currency symbol. Cell count,
 * labels, value range and truncation all rest on each unit's index in mCurrencyNamesList, which
 * InitFields fills in ascending order from 分.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Text;
using NordaTor.Utility;
using System.Windows.Forms;
using NordaTor.TMS.Common.AppException;
using NordaTor.TMS.Common.BindingDataManage;

namespace NordaTor.TMS.Common.Controls
{
    public class CurrencyControl : LabelControl, IBindingDataObservable, IBindingDataObserver
    {
        #region 变量

        #region 基本属性
        /// <summary>
        /// Read only in GetValueString; the symbol is shown only when a free cell is left to the
        /// left of the digits.
        /// </summary>
        private bool mDisplayCurrencySymbol;
        private string mCurrencySymbol;
        private bool mDisplayCurrencyName;
        /// <summary>
        /// Colour of the cell dividers and of the line under the label band, in all three drawing
        /// paths.
        /// </summary>
        private Color mGridColor;
        /// <summary>
        /// Looked up by exact name in mCurrencyNamesList and gives the leftmost cell. A name
        /// missing from the list gives index -1.
        /// </summary>
        private string mMaxCurrency;
        /// <summary>
        /// Gives the rightmost cell and sets how many decimal places are kept: 分 keeps two, 角 one,
        /// and 元 or larger none.
        /// </summary>
        private string mMinCurrency;
        /// <summary>
        /// Only the exact value 大写 switches GetValueString to uppercase numerals; any other value
        /// leaves plain digits.
        /// </summary>
        private string mCurrencyType;
        /// <summary>
        /// Unit names in ascending order; a name's index is its power of ten relative to 分, so 元 is
        /// 2.
        /// </summary>
        private List<string> mCurrencyNamesList;
        /// <summary>
        /// Always holds the value after clamping and truncation, never the raw input.
        /// </summary>
        private decimal mValue;
        private bool m_PreviewBorder;
        private bool m_PrintBorder;
        /// <summary>
        /// Height in millimetres of the label band above the digits; the pixel drawing path
        /// converts it with MTPHelper.MToP.
        /// </summary>
        private decimal mNameHeight;
        #endregion

        #region 数据常量
        /// <summary>
        /// Indexed by digit value 0 to 9 in GetValueString to replace each digit character.
        /// </summary>
        private readonly string[] m_NumberDX = new string[10] { "零", "壹", "贰", "叁", "肆", "伍", "陆", "柒", "捌", "玖" };
        #endregion

        #endregion

        #region 属性

        #region 基本属性
        /// <summary>
        /// 是否显示货币符号
        /// </summary>
        public bool DisplayCurrencySymbol
        {
            set { this.mDisplayCurrencySymbol = value; }
            get { return this.mDisplayCurrencySymbol; }
        }

        /// <summary>
        /// 货币符号
        /// </summary>
        public string CurrencySymbol
        {
            set { this.mCurrencySymbol = value; }
            get { return this.mCurrencySymbol; }
        }

        /// <summary>
        /// 是否显示货币单位
        /// </summary>
        public bool DisplayCurrencyName
        {
            set { this.mDisplayCurrencyName = value; }
            get { return this.mDisplayCurrencyName; }
        }

        /// <summary>
        /// 网格的颜色
        /// </summary>
        public Color GridColor
        {
            set { this.mGridColor = value; }
            get { return this.mGridColor; }
        }

        /// <summary>
        /// 最大货币单位
        /// </summary>
        public string MaxCurrency
        {
            set { this.mMaxCurrency = value; }
            get { return this.mMaxCurrency; }
        }

        /// <summary>
        /// 最小货币单位
        /// </summary>
        public string MinCurrency
        {
            set { this.mMinCurrency = value; }
            get { return this.mMinCurrency; }
        }

        /// <summary>
        /// 货币类型
        /// </summary>
        public string CurrencyType
        {
            set { this.mCurrencyType = value; }
            get { return this.mCurrencyType; }
        }
        
        #endregion

        #region 重写属性
        /// <summary>
        /// 控件数值
        /// </summary>
        public decimal Value
        {
            set
            {
                //设置控件的数值属性而不触发ValueChanged事件
                this.SetValueWithoutValueChangedEvent(value);
                //引发绑定数据改变的事件
                this.RaiseValueChangedEvent(value, this);
            }

            get
            {
                return this.mValue;
            }
        }

        /// <summary>
        /// 适用于面向打印的设计时预览视图是否打印边框
        /// </summary>
        public bool PreviewBorder
        {
            set { this.m_PreviewBorder = value; }
            get { return this.m_PreviewBorder; }
        }

        /// <summary>
        /// 控件的边框是否可打印
        /// </summary>
        public bool PrintBorder
        {
            set { this.m_PrintBorder = value; }
            get { return this.m_PrintBorder; }
        }

        /// <summary>
        /// 纵向线上部数字单位高度（mm）
        /// </summary>
        public decimal NameHeight
        {
            set { this.mNameHeight = value; }
            get { return this.mNameHeight; }
        }

        /// <summary>
        /// 控件类型名（用于在菜单中显示控件类型）
        /// </summary>
        public override string ControlTypeName
        {
            get
            {
                return "金额";
            }
        }
        #endregion

        #region 数据属性
        /// <summary>
        /// 大写数字数组
        /// </summary>
        public string[] NumberDX
        {
            get { return this.m_NumberDX; }
        }

        #endregion

        #endregion

        #region 构造函数
        public CurrencyControl()
        {
            // Every constructor runs InitFields after the base constructor, so the unit list
            // exists before any Value is set.
            this.InitFields();
        }
        public CurrencyControl(int x, int y, int width, int height)
            : base(x, y, width, height)
        {
            this.InitFields();
        }
        public CurrencyControl(int x, int y, int width, int height, string name)
            : base(x, y, width, height)
        {
            this.InitFields();

            this.Name = name;
        }
        #endregion

        #region 方法

        #region 重写方法
        /// <summary>
        /// 执行在视图上面绘制控件
        /// </summary>
        /// <param name="drawRectangle">绘图矩形区域</param>
        /// <param name="g">绘图图面</param>
        /// <param name="drawPositionLine">是否绘制选中控件的活动线</param>
        protected override void DoDrawForScreen_(Rectangle drawRectangle, Graphics g, bool drawPositionLine)
        {
            try
            {
                //绘制控件
                if (this.Transparence == false)
                {
                    // Background and border come from base-class helpers; the grid, labels and
                    // digits are drawn on top of them, then the selection's position lines.
                    this.DrawBackground_Pix(g);
                }
                if (this.DisplayBorder)
                {
                    this.DrawBorder_Pix(g);
                }
                this.DrawGridAndCurrencyName_Pix(this.Rectangle, g, this.mGridColor);
                //绘制控件的活动线
                if (drawPositionLine && this.Selected)
                {
                    this.DrawDelayLine(g, drawRectangle);
                }
            }
            catch
            {
                // A failure anywhere in drawing is caught and replaced by a red box with both
                // diagonals.
                g.DrawRectangle(Pens.Red, drawRectangle);
                g.DrawLine(Pens.Red, drawRectangle.Left, drawRectangle.Top, drawRectangle.Right, drawRectangle.Bottom);
                g.DrawLine(Pens.Red, drawRectangle.Right, drawRectangle.Top, drawRectangle.Left, drawRectangle.Bottom);
            }
        }
        /// <summary>
        /// 执行在打印预览视图上面绘制控件
        /// </summary>
        /// <param name="drawRectangle">绘图矩形区域</param>
        /// <param name="g">绘图图面</param>
        protected override void DoDrawForPreview_(RectangleF drawRectangle, Graphics g)
        {
            try
            {
                RectangleF rectangleMM = this.RectangleMM;
                //绘制控件
                if (this.Transparence == false)
                {
                    this.DrawBackground_MM(g, rectangleMM);
                }
                // Preview decides the border with PreviewBorder; the print path below uses
                // PrintBorder in the same place.
                if (this.PreviewBorder)
                {
                    this.DrawBorder_MM(g, rectangleMM);
                }
                this.DrawGridAndCurrencyName_MM(PrintOrPreview.Preview, rectangleMM, g, this.GridColor);
            }
            catch
            {
                g.DrawRectangle(Pens.Red, drawRectangle.X, drawRectangle.Y, drawRectangle.Width, drawRectangle.Height);
                g.DrawLine(Pens.Red, drawRectangle.Left, drawRectangle.Top, drawRectangle.Right, drawRectangle.Bottom);
                g.DrawLine(Pens.Red, drawRectangle.Right, drawRectangle.Top, drawRectangle.Left, drawRectangle.Bottom);
            }
        }
        /// <summary>
        /// 执行在打印图面上面绘制控件
        /// </summary>
        /// <param name="drawRectangle">绘图矩形区域</param>
        /// <param name="g">绘图图面</param>
        protected override void DoDrawForPrint_(RectangleF drawRectangle, Graphics g)
        {
            try
            {
                RectangleF rectangleMM = this.RectangleMM;
                //绘制控件
                if (this.Transparence == false)
                {
                    this.DrawBackground_MM(g, rectangleMM);
                }
                if (this.PrintBorder)
                {
                    this.DrawBorder_MM(g, rectangleMM);
                }
                this.DrawGridAndCurrencyName_MM(PrintOrPreview.Print, rectangleMM, g, this.GridColor);
            }
            catch
            {
                g.DrawRectangle(Pens.Red, drawRectangle.X, drawRectangle.Y, drawRectangle.Width, drawRectangle.Height);
                g.DrawLine(Pens.Red, drawRectangle.Left, drawRectangle.Top, drawRectangle.Right, drawRectangle.Bottom);
                g.DrawLine(Pens.Red, drawRectangle.Right, drawRectangle.Top, drawRectangle.Left, drawRectangle.Bottom);
            }
        }
        #endregion

        #region 绘制控件
        /// <summary>
        /// 绘制带网格的货币（像素）
        /// </summary>
        /// <param name="drawRectangleF">制定的矩形区域</param>
        /// <param name="g">绘图图面</param>
        /// <param name="gridColor">网格的颜色</param>
        private void DrawGridAndCurrencyName_Pix(Rectangle drawRectangleF, Graphics g, Color gridColor)
        {
            // With the defaults 千万 (index 9) and 分 (index 0), verticalLineCount is 9 and the row
            // has 10 cells.
            int minCurrencyIndex = mCurrencyNamesList.IndexOf(mMinCurrency);
            int maxCurrencyIndex = mCurrencyNamesList.IndexOf(mMaxCurrency);
            int verticalLineCount = maxCurrencyIndex - minCurrencyIndex;
            // A MaxCurrency below MinCurrency, or one missing from the list while MinCurrency is
            // found, gives a negative count, and no grid is drawn.
            if (verticalLineCount < 0) return;
            //画网格线
            Pen gridPen = new Pen(gridColor, 1);
            SolidBrush solidBrush = new SolidBrush(this.ForeColor);
            StringFormat strFormat = new StringFormat();
            strFormat.Alignment = this.Alignment;
            strFormat.LineAlignment = this.LineAlignment;
            if (this.RightToLeft == true) strFormat.FormatFlags |= StringFormatFlags.DirectionRightToLeft;
            if (this.Vertical == true) strFormat.FormatFlags |= StringFormatFlags.DirectionVertical;

            // Normally one character per cell, so character i-1 belongs to cell i.
            string displayString = this.GetValueString(minCurrencyIndex, verticalLineCount, this.Value);
            if (mCaculateErrorFlag)
            {
                // While the error flag is set, the digits become the same number of spaces; the
                // per-cell indexing stays valid, and the error text is drawn after the grid.
                displayString = "".PadLeft(displayString.Length);
            }

            // Integer division: e.g. width 205 with 10 cells gives 20 pixels per cell and leaves 5
            // pixels unused at the right.
            int verticalLineWidth = drawRectangleF.Width / (verticalLineCount + 1);
            int currencyX = drawRectangleF.Left;
            int noNameTop = MTPHelper.MToP(NameHeight);
            Rectangle nameRect, numberRect;
            int noNameCenter = drawRectangleF.Top + noNameTop;
            int displayStringLength = displayString.Length;
            // Below 2 mm of height, nothing past background and border is drawn.
            if (drawRectangleF.Height < Convert.ToInt32(MTPHelper.MToP(2m)))
            {
                return;
            }
            //绘制数字
            StringFormat strFormat1 = new StringFormat();
            strFormat1.Alignment = StringAlignment.Center;//水平居中
            strFormat1.LineAlignment = StringAlignment.Center;//垂直居中
            // Cells 1 to verticalLineCount are laid out left to right, and cell i carries the unit
            // at maxCurrencyIndex - i + 1. The rightmost cell is drawn after the loop.
            for (int i = 1; i <= verticalLineCount; i++)
            {
                if (this.DisplayCurrencyName)
                {
                    nameRect = new Rectangle(currencyX, drawRectangleF.Top + 1, verticalLineWidth, noNameTop);
                    // Only the first character of each unit name is shown; with the defaults the
                    // ten labels read 千百十万千百十元角分 from left to right. Labels are centred with
                    // strFormat1.
                    g.DrawString(mCurrencyNamesList[maxCurrencyIndex - i + 1].Substring(0, 1), this.FontPix, solidBrush, nameRect, strFormat1);
                    // The digit box starts just under the label band and reaches the control's
                    // bottom edge.
                    numberRect = new Rectangle(currencyX, noNameCenter + 1, verticalLineWidth, drawRectangleF.Bottom - nameRect.Bottom);
                }
                else
                {
                    numberRect = new Rectangle(currencyX, drawRectangleF.Top, verticalLineWidth, drawRectangleF.Height);
                }
                //初始值不显示数字
                if (this.DisplayData && numberRect.Bottom <= drawRectangleF.Bottom + 1)
                {
                    // Digits use the control's own alignment and direction flags, unlike the
                    // centred labels; DisplayData can hide all digits.
                    g.DrawString(displayString.Substring(i - 1, 1), this.FontPix, solidBrush, numberRect, strFormat);
                }
                currencyX = currencyX + verticalLineWidth;
                
                //绘制网格线
                if (this.DisplayBorder)
                {
                    // Grid lines mark each loop cell's right edge and are drawn only with
                    // DisplayBorder; the outer edges come from the border drawing.
                    g.DrawLine(gridPen, currencyX, drawRectangleF.Top, currencyX, drawRectangleF.Bottom);
                }
            }
            if (this.DisplayCurrencyName)
            {
                nameRect = new Rectangle(currencyX, drawRectangleF.Top + 1, verticalLineWidth, noNameTop);
                // maxCurrencyIndex - verticalLineCount equals minCurrencyIndex, so the last cell
                // shows the lowest unit. Its label uses strFormat, not the centred strFormat1.
                g.DrawString(mCurrencyNamesList[maxCurrencyIndex - verticalLineCount].Substring(0, 1), this.FontPix, solidBrush, nameRect, strFormat);
                numberRect = new Rectangle(currencyX, noNameCenter + 1, verticalLineWidth, drawRectangleF.Bottom - nameRect.Bottom);
            }
            else
            {
                numberRect = new Rectangle(currencyX, drawRectangleF.Top, verticalLineWidth, drawRectangleF.Height);
            }
            //初始值不显示数字
            if (this.DisplayData && numberRect.Bottom <= drawRectangleF.Bottom + 1)
            {
                // Takes the last character, which lines up with cell verticalLineCount + 1 when
                // displayString is exactly one character per cell.
                g.DrawString(displayString.Substring(displayStringLength - 1, 1), this.FontPix, solidBrush, numberRect, strFormat);
            }
            // The line under the labels is drawn only when the label band ends above the control's
            // bottom.
            if (this.DisplayCurrencyName && (drawRectangleF.Top + noNameTop < drawRectangleF.Bottom))
            {
                //分割线
                g.DrawLine(gridPen,
                            drawRectangleF.Left,
                            drawRectangleF.Top + 1 + noNameTop,
                            drawRectangleF.Right,
                            drawRectangleF.Top + 1 + noNameTop);
                if (mCaculateErrorFlag)
                {
                    // The error text fills the digit area under the band; without a label band it
                    // covers the whole control.
                    g.DrawString(this.CaculateErrorText,
                               this.FontPix,
                               solidBrush,
                               new RectangleF(Rectangle.X, drawRectangleF.Top + 1 + noNameTop, Rectangle.Width, Rectangle.Height - 1 - noNameTop),
                               strFormat);
                }
            }
            else if (mCaculateErrorFlag)
            {
                g.DrawString(this.CaculateErrorText,
                               this.FontPix,
                               solidBrush,
                               new RectangleF(Rectangle.X, Rectangle.Y, Rectangle.Width, Rectangle.Height),
                               strFormat);
            }

            // Pen, brush and the main string format are released here, on the normal path only.
            gridPen.Dispose();
            solidBrush.Dispose();
            strFormat.Dispose();
        }

        /// <summary>
        /// 绘制带网格的纸币（MM）
        /// </summary>
        /// <param name="printOrPreview">绘图是否用于打印或打印预览</param>
        /// <param name="rectangleMM">指定的矩形区域</param>
        /// <param name="g">绘图图面</param>
        /// <param name="gridColor">网格的颜色</param>
        private void DrawGridAndCurrencyName_MM(PrintOrPreview printOrPreview, RectangleF rectangleMM, Graphics g, Color gridColor)
        {
            int minCurrencyIndex = mCurrencyNamesList.IndexOf(mMinCurrency);
            int maxCurrencyIndex = mCurrencyNamesList.IndexOf(mMaxCurrency);
            int verticalLineCount = maxCurrencyIndex - minCurrencyIndex;
            if (verticalLineCount < 0) return;
            //画网格线
            Pen gridPen = new Pen(gridColor, (float)0.26458332);
            SolidBrush solidBrush = new SolidBrush(this.ForeColor);
            StringFormat strFormat = new StringFormat();
            strFormat.Alignment = this.Alignment;
            strFormat.LineAlignment = this.LineAlignment;
            if (this.RightToLeft == true) strFormat.FormatFlags |= StringFormatFlags.DirectionRightToLeft;
            if (this.Vertical == true) strFormat.FormatFlags |= StringFormatFlags.DirectionVertical;

            string displayString = this.GetValueString(minCurrencyIndex, verticalLineCount, this.Value);
            if (mCaculateErrorFlag)
            {
                displayString = "".PadLeft(displayString.Length);
            }

            // Float division in millimetres, so the cells fill the whole width without leftover.
            float verticalLineWidth = rectangleMM.Width / Convert.ToSingle(verticalLineCount + 1);
            float currencyX = rectangleMM.Left;
            // NameHeight is already in millimetres here and needs no conversion.
            float noNameTop = Convert.ToSingle(NameHeight);
            RectangleF nameRect, numberRect;
            float noNameCenter = rectangleMM.Top + noNameTop;
            int displayStringLength = displayString.Length;
            // The same 2 mm minimum as the screen path, compared directly in millimetres.
            if (rectangleMM.Height < 2)
            {
                return;
            }
            //绘制数字
            StringFormat strFormat1 = new StringFormat();
            strFormat1.Alignment = StringAlignment.Center;//水平居中
            strFormat1.LineAlignment = StringAlignment.Center;//垂直居中
            for (int i = 1; i <= verticalLineCount; i++)
            {
                if (this.DisplayCurrencyName)
                {
                    // Labels and digits start 0.529166666 mm below the top, where the screen
                    // version uses a 1-pixel offset.
                    nameRect = new RectangleF(currencyX, rectangleMM.Top + (float)0.529166666, verticalLineWidth, noNameTop);
                    // In print and preview, labels, grid lines and the separator appear only when
                    // that mode's border flag is set, while digits depend on PrintData. So with
                    // PrintBorder false, a printed page shows only the digits and any error text.
                    if (printOrPreview == PrintOrPreview.Print)
                    {
                        if (PrintBorder == true)
                        {
                            g.DrawString(mCurrencyNamesList[maxCurrencyIndex - i + 1].Substring(0, 1), this.FontMM, solidBrush, nameRect, strFormat1);
                        }
                    }
                    else
                    {
                        if (PreviewBorder == true)
                        {
                            g.DrawString(mCurrencyNamesList[maxCurrencyIndex - i + 1].Substring(0, 1), this.FontMM, solidBrush, nameRect, strFormat1);
                        }
                    }
                    numberRect = new RectangleF(currencyX, noNameCenter + (float)0.529166666, verticalLineWidth, rectangleMM.Bottom - nameRect.Bottom);
                }
                else
                {
                    numberRect = new RectangleF(currencyX, rectangleMM.Top + (float)0.529166666, verticalLineWidth, rectangleMM.Height);
                }
                //初始值不显示数字
                if (this.PrintData && numberRect.Bottom <= (rectangleMM.Bottom + (float)0.529166666 + 0.001))
                {
                    g.DrawString(displayString.Substring(i - 1, 1), this.FontMM, solidBrush, numberRect, strFormat);
                }
                currencyX = currencyX + verticalLineWidth;

                //绘制网格线
                if (printOrPreview == PrintOrPreview.Print)
                {
                    if (PrintBorder == true)
                    {
                        g.DrawLine(gridPen, currencyX, rectangleMM.Top, currencyX, rectangleMM.Bottom);
                    }
                }
                else
                {
                    if (PreviewBorder == true)
                    {
                        g.DrawLine(gridPen, currencyX, rectangleMM.Top, currencyX, rectangleMM.Bottom);
                    }
                }
            }
            if (this.DisplayCurrencyName)
            {
                nameRect = new RectangleF(currencyX, rectangleMM.Top + (float)0.529166666, verticalLineWidth, noNameTop);
                if (printOrPreview == PrintOrPreview.Print)
                {
                    if (PrintBorder == true)
                    {
                        // Last cell label for the lowest unit, drawn with the control's alignment
                        // as in the screen version.
                        g.DrawString(mCurrencyNamesList[maxCurrencyIndex - verticalLineCount].Substring(0, 1), this.FontMM, solidBrush, nameRect, strFormat);
                    }
                }
                else
                {
                    if (PreviewBorder == true)
                    {
                        g.DrawString(mCurrencyNamesList[maxCurrencyIndex - verticalLineCount].Substring(0, 1), this.FontMM, solidBrush, nameRect, strFormat);
                    }
                }
                numberRect = new RectangleF(currencyX, noNameCenter + (float)0.529166666, verticalLineWidth, rectangleMM.Bottom - nameRect.Bottom);
            }
            else
            {
                numberRect = new RectangleF(currencyX, rectangleMM.Top + (float)0.529166666, verticalLineWidth, rectangleMM.Height);
            }
            //初始值不显示数字
            if (this.PrintData && numberRect.Bottom <= (rectangleMM.Bottom + (float)0.529166666 + 0.001))
            {
                g.DrawString(displayString.Substring(displayStringLength - 1, 1), this.FontMM, solidBrush, numberRect, strFormat);
            }
            // The label separator follows the same mode-specific border flag as the labels above
            // it.
            if (this.DisplayCurrencyName && (rectangleMM.Top + noNameTop < rectangleMM.Bottom))
            {
                //分割线
                if (printOrPreview == PrintOrPreview.Print)
                {
                    if (PrintBorder == true)
                    {
                        g.DrawLine(gridPen,
                            rectangleMM.Left,
                            rectangleMM.Top + (float)0.529166666 + noNameTop,
                            rectangleMM.Right,
                            rectangleMM.Top + (float)0.529166666 + noNameTop);
                    }
                }
                else
                {
                    if (PreviewBorder == true)
                    {
                        g.DrawLine(gridPen,
                            rectangleMM.Left,
                            rectangleMM.Top + (float)0.529166666 + noNameTop,
                            rectangleMM.Right,
                            rectangleMM.Top + (float)0.529166666 + noNameTop);
                    }
                }
                if (mCaculateErrorFlag)
                {
                    g.DrawString(this.CaculateErrorText,
                               this.FontMM,
                               solidBrush,
                               new RectangleF(rectangleMM.Left, rectangleMM.Top + (float)0.529166666 + noNameTop, RectangleMM.Width, RectangleMM.Height - (float)0.529166666 - noNameTop),
                               strFormat);
                }
            }
            else if (mCaculateErrorFlag)
            {
                // Without a visible label band, the error text fills RectangleMM, the whole
                // control.
                g.DrawString(this.CaculateErrorText,
                               this.FontMM,
                               solidBrush,
                               RectangleMM,
                               strFormat);
            }

            gridPen.Dispose();
            solidBrush.Dispose();
            strFormat.Dispose();
        }
        #endregion

        #region 实现特定接口的方法
        public void UpdateValueProperty(ValuePropertyChangedArgs e)
        {
            try
            {
                // Only values accepted by Visual Basic's IsNumeric are applied; anything else
                // leaves Value unchanged and raises no error. The assignment goes through Value,
                // so ValueChanged is raised with the new number.
                if (Microsoft.VisualBasic.Information.IsNumeric(e.Value))
                {
                    this.Value = Convert.ToDecimal(e.Value);
                }
            }
            catch (Exception ex)
            {
                //处理异常
                string eventDescript = "NordaTor.TMS.Common.Controls.CurrencyControl.UpdateValueProperty()"
                        + "在 用以更新自身的值属性的方法 时出现错误！";
                ErrorLog.LogErrorInfo(BaseAppInfo.ErrorLogFile, eventDescript + "\r\n" + "错误信息：" + ex.Message);
                TMSException TMSExcep = new TMSException(eventDescript + "错误描述： " + ex.Message);
                throw TMSExcep;
            }
        }
        #endregion

        #region 内部方法
        /// <summary>
        /// 设置控件的数值属性而不出发ValueChanged事件
        /// </summary>
        /// <param name="newValue">控件的数值属性</param>
        internal void SetValueWithoutValueChangedEvent(decimal newValue)
        {
            try
            {
                int minCurrencyIndex = mCurrencyNamesList.IndexOf(mMinCurrency);
                int maxCurrencyIndex = mCurrencyNamesList.IndexOf(mMaxCurrency);
                int verticalLineCount = maxCurrencyIndex - minCurrencyIndex;
                if (verticalLineCount < 0)
                {
                    // An invalid unit span forces the stored value to 0.
                    this.mValue = 0;
                }
                else
                {
                    decimal maxValue = 0;
                    // For MinCurrency 元 or above, the cap is 10^(cell count) - 0.01; e.g. 元 to 千万
                    // gives 10^8 - 0.01, later truncated to 99,999,999. For 分 or 角, only indices 2
                    // to max hold whole units; e.g. 分 to 千万 gives 99,999,999.99.
                    if (minCurrencyIndex >= 2)
                    {
                        maxValue = System.Convert.ToDecimal(Math.Pow(10, (maxCurrencyIndex - minCurrencyIndex + 1))) - 0.01M;
                    }
                    else
                    {
                        maxValue = System.Convert.ToDecimal(Math.Pow(10, (maxCurrencyIndex - 2 + 1))) - 0.01M;
                    }
                    decimal minValue = 0;
                    // The smallest non-zero amount the lowest cell can show: 0.01 for 分, 0.1 for
                    // 角, 1 for 元 or above.
                    if (minCurrencyIndex > 1)
                    {
                        minValue = 1;
                    }
                    else
                    {
                        minValue = System.Convert.ToDecimal(Math.Pow(10, (minCurrencyIndex - 2)));
                    }
                    if (newValue > maxValue)
                    {
                        this.mValue = maxValue;
                    }
                    else if (newValue < minValue && newValue != 0)
                    {
                        this.mValue = minValue;
                    }
                    else
                    {
                        this.mValue = newValue;
                    }
                    //对传入数据作预处理
                    if (minCurrencyIndex == 0)
                    {
                        string tempString = (mValue * 100).ToString();
                        if (tempString.IndexOf(".") != -1)
                        {
                            tempString = tempString.Replace(".00", ".");
                            tempString = tempString.Replace(".0", ".");
                            tempString = tempString.Substring(0, tempString.IndexOf("."));
                        }
                        this.mValue = System.Convert.ToDecimal(tempString.Substring(0, tempString.Length)) / 100;
                    }
                    else if (minCurrencyIndex == 1)
                    {
                        // The same cut with one decimal: 12.37 gives "123.7", then "123", then
                        // 12.3.
                        string tempString = (mValue * 10).ToString();
                        if (tempString.IndexOf(".") != -1)
                        {
                            tempString = tempString.Replace(".00", ".");
                            tempString = tempString.Replace(".0", ".");
                            tempString = tempString.Substring(0, tempString.IndexOf("."));
                        }
                        this.mValue = System.Convert.ToDecimal(tempString.Substring(0, tempString.Length)) / 10;
                    }
                    else if (minCurrencyIndex >= 2)
                    {
                        // With 元 or larger as the lowest unit, only whole units are kept.
                        this.mValue = decimal.Truncate(mValue);
                    }
                }
                // A successful set clears the calculation error flag; if an exception is thrown,
                // the flag is left as it was.
                mCaculateErrorFlag = false;
            }
            catch (Exception ex)
            {
                //处理异常
                string eventDescript = "NordaTor.TMS.Common.Controls.CurrencyControl.SetValueWithoutValueChangedEvent()"
                        + "在 设置控件的数值属性而不出发ValueChanged事件 时出现错误！";
                ErrorLog.LogErrorInfo(BaseAppInfo.ErrorLogFile, eventDescript + "\r\n" + "错误信息：" + ex.Message);
                TMSException TMSExcep = new TMSException(eventDescript + "错误描述： " + ex.Message);
                throw TMSExcep;
            }
        }
        #endregion

        #region 辅助方法
        /// <summary>
        /// 初始化各私有字段
        /// </summary>
        private void InitFields()
        {
            this.Text = "";

            this.mTypeIdentity = "Currency";

            this.ReadOnly = false;

            this.mDisplayCurrencySymbol = false;

            this.mCurrencySymbol = "";

            this.mDisplayCurrencyName = true;

            this.mGridColor = Color.Black;

            // The default range is ten cells, from 千万 down to 分.
            this.mMaxCurrency = "千万";

            this.mMinCurrency = "分";

            this.mCurrencyType = "小写";

            this.LineAlignment = StringAlignment.Center;

            this.Alignment = StringAlignment.Center;

            // The order matters: range limits, truncation and labels all take a unit's meaning
            // from its index here.
            this.mCurrencyNamesList = new System.Collections.Generic.List<string>();
            this.mCurrencyNamesList.Add("分");
            this.mCurrencyNamesList.Add("角");
            this.mCurrencyNamesList.Add("元");
            this.mCurrencyNamesList.Add("十");
            this.mCurrencyNamesList.Add("百");
            this.mCurrencyNamesList.Add("千");
            this.mCurrencyNamesList.Add("万");
            this.mCurrencyNamesList.Add("十万");
            this.mCurrencyNamesList.Add("百万");
            this.mCurrencyNamesList.Add("千万");
            this.mCurrencyNamesList.Add("亿");
            this.mCurrencyNamesList.Add("十亿");

            // Set only after the list exists, because the setter's clamping reads it. This also
            // raises ValueChanged while the object is being built.
            this.Value = 0;

            //控件的数据是否可输入
            this.mCanInputData = true;

            //适用于面向打印的设计时预览视图是否打印边框
            this.m_PreviewBorder = true;

            //控件的边框是否可打印
            this.m_PrintBorder = false;

            //控件的数据是否为打印时必须填写的字段
            this.MustInputDataBeforePrint = false;

            //控件左上部分的高度（mm）
            this.mNameHeight = 4;
        }

        /// <summary>
        /// 返回用以绘制金额的字符串
        /// </summary>
        /// <param name="minCurrencyIndex">最小货币单位的索引</param>
        /// <param name="verticalLineCount">纵向线的数目</param>
        /// <param name="value">金额</param>
        /// <returns>用以绘制金额的字符串</returns>
        private string GetValueString(int minCurrencyIndex, int verticalLineCount, decimal value)
        {
            string returnString;
            try
            {
                returnString = "";
                if (value == 0)
                {
                    // Zero becomes a single "0", which left padding places in the rightmost cell.
                    returnString = "0";
                }
                else
                {
                    // The integer digit count plus 1, which is the list index of the leading
                    // digit: one integer digit sits at 元 (2), four at 千 (5). Amounts below 1 count
                    // the 0 as one digit.
                    int tempCustomLen = Convert.ToInt64(decimal.Truncate(value)).ToString().Length + 2 - 1;
                    if (tempCustomLen >= minCurrencyIndex)
                    {
                        // The number of cells from the leading digit down to the lowest unit. E.g.
                        // 1234.5 with 分 lowest: index 5 gives len 6, "12345" is padded to
                        // "123450", and left padding makes "    123450", so 1 to 0 fall under
                        // 千百十元角分.
                        int len = tempCustomLen - minCurrencyIndex + 1;
                        returnString = value.ToString().Replace(".", "");
                        if (len > returnString.Length)
                        {
                            returnString = returnString.PadRight(len, '0');
                        }
                        else
                        {
                            // Digits beyond the lowest unit are cut off on the right.
                            returnString = returnString.Substring(0, len);
                        }
                    }
                    else
                    {
                        // If the leading digit sits below the lowest unit, the string is empty and
                        // every cell stays blank.
                        returnString = "";
                    }
                }
                returnString = returnString.Replace(".", "");
                //组合大写金额
                if (this.CurrencyType == "大写")
                {
                    StringBuilder tempBuilde = new StringBuilder();
                    for (int i = 0; i < returnString.Length; i++)
                    {
                        // Non-digit characters become spaces, so each cell still gets one
                        // character.
                        if (Char.IsNumber(returnString[i]))
                        {
                            // Subtracting '0' turns the digit character into its index in
                            // NumberDX.
                            tempBuilde.Append(this.NumberDX[returnString[i] - '0']);
                        }
                        else
                        {
                            tempBuilde.Append(" ");
                        }
                    }
                    returnString = tempBuilde.ToString();
                }
                //加上货币符号
                if (this.mDisplayCurrencySymbol == true && returnString.Length < (verticalLineCount + 1))
                {
                    returnString = (mCurrencySymbol + returnString).PadLeft(verticalLineCount + 1, ' ');
                }
                else
                {
                    returnString = returnString.PadLeft(verticalLineCount + 1, ' ');
                }
                return returnString;
            }
            catch (Exception Ex)
            {
                // The failure is logged, then rethrown as a TMSException with the original
                // message.
                string eventSource = "NordaTor.TMS.Common.Controls.CurrencyControl.GetValueString()";
                string eventDescript = eventSource + "在 得到货币值字符串 时出现错误！";
                ErrorLog.LogErrorInfo(BaseAppInfo.ErrorLogFile, eventDescript + "\r\n" + "错误信息：" + Ex.Message);
                TMSException TMSExcep = new TMSException(eventDescript + "错误描述： " + Ex.Message);
                throw TMSExcep;
            }
        }
        #endregion

        #endregion
    }
}
