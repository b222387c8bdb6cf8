/*
 * Draws a text-box control in three modes: on screen in pixels, and for print preview and printing
 * in millimetres. It also takes its text from bound data. Each Do*_ override draws background,
 * border and text in that order, depending on flags, and replaces any failure with a red crossed
 * box. DrawText_Pix and DrawText_MM share one pipeline: build a StringFormat from the alignment
 * and direction fields, choose the error text or the indented text, optionally fit the font to the
 * box, and then either draw the string as one block or spread its characters evenly across the
 * width. UpdateValueProperty replaces the stored text, and GetText lets subclasses change what is
 * drawn.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using NordaTor.Utility;

using NordaTor.TMS.Common.BindingDataManage;

namespace NordaTor.TMS.Common.Controls {
    /// <summary>
    /// 文本框
    /// </summary>
    public class TextControl : LabelControl, IBindingDataObservable, IBindingDataObserver {

        /// <summary>
        /// Read by both text-drawing methods; when true, characters are spaced evenly instead of
        /// being drawn as one block.
        /// </summary>
        private bool mWordDisperse;// 是否将每个字符均匀分布

        private bool mAutoFontSize;// 是否自动调节字体大小

        /// <summary>
        /// Number of spaces prepended to the text before drawing; protected so subclasses can use
        /// it.
        /// </summary>
        protected int mIndent;// 缩进

        /// <summary>
        /// 是否将单个字符分散到控件的客户区域
        /// </summary>
        public bool WordDisperse {
            get { return mWordDisperse; }
            set { mWordDisperse = value; }
        }

        /// <summary>
        /// 是否自动调节字体大小
        /// </summary>
        public bool AutoFontSize {
            get { return mAutoFontSize; }
            set { mAutoFontSize = value; }
        }

        /// <summary>
        /// 缩进
        /// </summary>
        public int Indent {
            get { return mIndent; }
            set { mIndent = value; }
        }

        /// <summary>
        /// 控件类型名（只读属性）
        /// </summary>
        public override string ControlTypeName {
            get { return "文本框"; }
        }

        /// <summary>
        /// Used only to prefix error-log messages.
        /// </summary>
        private string ClassName {
            get { return "NordaTor.TMS.Common.Controls.TextControl"; }
        }

        /// <summary>
        /// 文本框构造
        /// </summary>
        public TextControl()
            : base() {
            // InitFields runs after the base constructor, so its defaults override whatever
            // LabelControl set.
            InitFields();
        }

        /// <summary>
        /// 文本框构造
        /// </summary>
        /// <param name="x">横坐标位置</param>
        /// <param name="y">纵坐标位置</param>
        /// <param name="width">控件宽度</param>
        /// <param name="height">控件高度</param>
        public TextControl(int x, int y, int width, int height)
            : base(x, y, width, height) {
            InitFields();
        }

        /// <summary>
        /// 文本框构造
        /// </summary>
        /// <param name="x">横坐标位置</param>
        /// <param name="y">纵坐标位置</param>
        /// <param name="width">控件宽度</param>
        /// <param name="height">控件高度</param>
        /// <param name="name">名称</param>
        public TextControl(int x, int y, int width, int height, string name)
            : base(x, y, width, height) {
            InitFields();
            // Name is assigned after InitFields, so the caller's name is not overwritten by the
            // defaults.
            Name = name;
        }

        /// <summary>
        /// 屏幕预览时重载标签控件的Draw方法（除了控件本身的绘图之外还绘制位置辅助线）
        /// </summary>
        /// <param name="drawRectangle">控件的绘制区域</param>
        /// <param name="g">GDI绘图对象</param>
        /// <param name="drawPositionLine">指示是否绘制位置辅助线</param>
        protected override void DoDrawForScreen_(Rectangle drawRectangle, Graphics g, bool drawPositionLine) {
            // Background is drawn before the border and text so that the later layers stay
            // visible. A transparent control skips the fill and shows what lies beneath it.
            try {
                // 绘制控件背景，绘制控件边框，绘制控件文字内容
                if (!Transparence) {
                    DrawBackground_Pix(g);
                }
                if (DisplayBorder) { // 边框
                    DrawBorder_Pix(g);
                }

                if (DisplayData) {
                    DrawText_Pix(g);// 文字
                }

                // 绘制辅助绘图线
                if (drawPositionLine && Selected) {
                    // Guide lines appear only when the caller asks for them and the control is
                    // selected.
                    DrawDelayLine(g, drawRectangle);
                }
            } catch {
                // Any drawing exception is swallowed and the area is marked with a red rectangle
                // and both diagonals, so the rest of the page still renders.
                g.DrawRectangle(Pens.Red, drawRectangle);
                g.DrawLine(Pens.Red, drawRectangle.Left, drawRectangle.Top, drawRectangle.Right, drawRectangle.Bottom);
                g.DrawLine(Pens.Red, drawRectangle.Right, drawRectangle.Top, drawRectangle.Left, drawRectangle.Bottom);
            }
        }

        /// <summary>
        /// 绘制控件的方法（打印预览之前用以绘制控件的实际大小）
        /// </summary>
        /// <param name="drawRectangle">控件的绘制区域</param>
        /// <param name="g">GDI绘图对象</param>
        protected override void DoDrawForPreview_(RectangleF drawRectangle, Graphics g) {
            try {
                // The millimetre rectangle comes from the control itself rather than the
                // drawRectangle argument, which is used only by the red fallback.
                RectangleF rectangle = this.RectangleMM;

                // 绘制控件背景，绘制控件边框，绘制控件文字内容
                if (!Transparence) {
                    DrawBackground_MM(g, rectangle);
                }
                if (this.PreviewPrintBorder) { // 边框
                    DrawBorder_MM(g, rectangle);
                }

                if (this.PrintData) {
                    DrawText_MM(g,rectangle);// 文字
                }
            } catch {
                g.DrawRectangle(Pens.Red, drawRectangle.X, drawRectangle.Y, drawRectangle.Width, drawRectangle.Height);
                g.DrawLine(Pens.Red, drawRectangle.Left, drawRectangle.Top, drawRectangle.Right, drawRectangle.Bottom);
                g.DrawLine(Pens.Red, drawRectangle.Right, drawRectangle.Top, drawRectangle.Left, drawRectangle.Bottom);
            }
        }

        /// <summary>
        /// 绘制控件的方法（打印时用以绘制控件的实际大小）
        /// </summary>
        /// <param name="drawRectangle">控件的绘制区域</param>
        /// <param name="g">GDI绘图对象</param>
        protected override void DoDrawForPrint_(RectangleF drawRectangle, Graphics g) {
            try {
                // Identical to the preview path, so printed output matches the preview.
                RectangleF rectangle = this.RectangleMM;

                // 绘制控件背景，绘制控件边框，绘制控件文字内容
                if (!Transparence) {
                    DrawBackground_MM(g, rectangle);
                }
                if (this.PreviewPrintBorder) { // 边框
                    DrawBorder_MM(g, rectangle);
                }

                if (this.PrintData) {
                    DrawText_MM(g, rectangle);// 文字
                }
            } catch {
                g.DrawRectangle(Pens.Red, drawRectangle.X, drawRectangle.Y, drawRectangle.Width, drawRectangle.Height);
                g.DrawLine(Pens.Red, drawRectangle.Left, drawRectangle.Top, drawRectangle.Right, drawRectangle.Bottom);
                g.DrawLine(Pens.Red, drawRectangle.Right, drawRectangle.Top, drawRectangle.Left, drawRectangle.Bottom);
            }
        }

        private void DrawText_Pix(Graphics g) {
            SolidBrush brush = new SolidBrush(mForeColor);
            // GenericTypographic removes GDI+ padding, and MeasureTrailingSpaces keeps trailing
            // spaces in layout, so leading indent spaces and per-character measurements stay
            // meaningful.
            StringFormat format = new StringFormat(StringFormat.GenericTypographic);
            format.FormatFlags |= StringFormatFlags.MeasureTrailingSpaces;
            
            format.Alignment = mAlignment;
            format.LineAlignment = mLineAlignment;
            if (mRightToLeft) {
                format.FormatFlags |= StringFormatFlags.DirectionRightToLeft;
            }
            if (mVertical) {
                format.FormatFlags |= StringFormatFlags.DirectionVertical;
            }
            if (!mAutoWrap) {
                format.FormatFlags |= StringFormatFlags.NoWrap;
            }

            string printText = "";
            // When the calculation-error flag is set, the error text is shown instead of the
            // value, and no indent is applied.
            if (mCaculateErrorFlag) {
                printText = CaculateErrorText;
            } else {
                printText = GetText();
                // PadLeft to Length + mIndent adds exactly mIndent spaces: "AB" with indent 2
                // becomes "  AB". A negative indent smaller than the length leaves the text
                // unchanged, and one that drives the width below zero throws, which the caller
                // turns into the red cross.
                printText = printText.PadLeft(printText.Length + mIndent, ' ');
            }

            Font font = FontPix;
            if (mAutoFontSize) {
                // Text is drawn into the control's own Rectangle, not the drawRectangle passed to
                // the screen override.
                font = ConvertFont_Pix(FontPix, g, printText, format, Rectangle.Width, Rectangle.Height);
            }

            // 文字均匀分布
            if (WordDisperse) {
                // If auto-sizing produced a smaller font, dispersal is skipped and the text is
                // drawn as a normal block.
                if (font.Size < FontPix.Size) {
                    g.DrawString(printText, font, brush, Rectangle, format);
                    return;
                }
                // Each character is measured on its own so the leftover width can be split into
                // equal gaps.
                List<float> sizeList = new List<float>(printText.Length);
                float totalWidth = 0;
                for (int i = 0; i < printText.Length; i++) {
                    sizeList.Add(g.MeasureString(printText.Substring(i, 1), font).Width);
                    totalWidth += sizeList[i];
                }
                // Gap = (box width − total character width) / (count − 1). With width 100 and
                // three characters 20 wide each, the gap is 20 and the characters start at X, X+40
                // and X+80. A single character divides by zero, giving an infinite gap, but it is
                // still drawn at X. Empty text draws nothing.
                float splitSpace = (Rectangle.Width - totalWidth) / (printText.Length - 1);
                float charLocX = Rectangle.X;
                for (int i = 0; i < printText.Length; i++) {
                    g.DrawString(printText.Substring(i, 1), font, brush, new RectangleF(charLocX, Rectangle.Y, sizeList[i], Rectangle.Height), format);
                    // The next character starts after this character's own width plus the gap.
                    charLocX += sizeList[i] + splitSpace;
                }
                return;
            }
            // Non-dispersed text is laid out by GDI+ using the alignment, wrap and direction flags
            // set above.
            g.DrawString(printText, font, brush, Rectangle, format);
        }

        private void DrawText_MM(Graphics g, RectangleF rectangleMM) {
            SolidBrush brush = new SolidBrush(mForeColor);
            StringFormat format = new StringFormat(StringFormat.GenericTypographic);
            format.FormatFlags |= StringFormatFlags.MeasureTrailingSpaces;

            format.Alignment = mAlignment;
            format.LineAlignment = mLineAlignment;
            if (mRightToLeft) {
                format.FormatFlags |= StringFormatFlags.DirectionRightToLeft;
            }
            if (mVertical) {
                format.FormatFlags |= StringFormatFlags.DirectionVertical;
            }
            if (!mAutoWrap) {
                format.FormatFlags |= StringFormatFlags.NoWrap;
            }

            string printText = "";
            if (mCaculateErrorFlag) {
                printText = CaculateErrorText;
            } else {
                printText = GetText();
                printText = printText.PadLeft(printText.Length + mIndent, ' ');
            }

            // The millimetre path uses FontMM, and its size comparison for dispersal is made
            // against FontMM rather than FontPix.
            Font font = FontMM;
            if (AutoFontSize) {
                font = ConvertFont_MM(font, g, printText, format, rectangleMM.Width, rectangleMM.Height);
            }

            // 文字均匀分布
            if (WordDisperse) {
                if (font.Size < FontMM.Size) {
                    g.DrawString(printText, font, brush, rectangleMM, format);
                    return;
                }
                List<float> sizeList = new List<float>(printText.Length);
                float totalWidth = 0;
                for (int i = 0; i < printText.Length; i++) {
                    sizeList.Add(g.MeasureString(printText.Substring(i, 1), font).Width);
                    totalWidth += sizeList[i];
                }
                float splitSpace = (rectangleMM.Width - totalWidth) / (printText.Length - 1);
                float charLocX = rectangleMM.X;
                for (int i = 0; i < printText.Length; i++) {
                    g.DrawString(printText.Substring(i, 1), font, brush, new RectangleF(charLocX, rectangleMM.Y, sizeList[i], rectangleMM.Height), format);
                    charLocX += sizeList[i] + splitSpace;
                }
                return;
            }
            g.DrawString(printText, font, brush, rectangleMM, format);
        }

        public void UpdateValueProperty(ValuePropertyChangedArgs e) {
            try {
                // A null bound value makes ToString throw, which is logged and rethrown as
                // TMSException. The new text appears on the next draw, because nothing here
                // triggers a repaint.
                this.mText = e.Value.ToString();
            } catch (Exception ex) {
                string errorInfo = this.ClassName + ".UpdateValueProperty()在 用以更新自身的值属性的方法 时出现错误！";
                ErrorLog.LogErrorInfo(BaseAppInfo.ErrorLogFile, errorInfo + "\r\n错误信息：" + ex.Message);

                Exception e2 = new AppException.TMSException(errorInfo + "错误描述： " + ex.Message);
                throw e2;
            }
        }

        protected virtual string GetText() {
            // Both text-drawing methods call this, so an override changes screen, preview and
            // print output together.
            return mText;
        }

        private void InitFields() {
            // Defaults: empty text, type identity "Text", editable, no dispersal or auto-sizing,
            // zero indent and a 3D border.
            Text = "";
            mTypeIdentity = "Text";
            ReadOnly = false;
            mWordDisperse = false;
            mAutoFontSize = false;
            mCanInputData = true;// 设计工具中应为true
            mIndent = 0;
            mBorderStyle = BorderStyle.Fixed3D;
        }

    }
}
