/*
 * Implements a rectangular design-surface control. It draws in pixels for the designer and in
 * millimetres for preview and print, and it provides eight resize handles, hit testing,
 * rubber-band selection and normalization of its rectangle. The drawing entry points split the
 * work into background, border and position-line helpers. The background and border helpers for
 * millimetres and the pixel border are virtual, so subclasses such as EllipseControl can change
 * the shape and keep the rest. Handles are numbered 1 to 8 clockwise from the top-left corner in
 * GetHandle, GetHandleColor, GetSelfHandleCursor, DoMoveHandleTo and DoMoveHandleTo1. A resize can
 * leave a negative width or height, which DoNormalize removes.
 */
using System;
using System.Drawing;
using System.Drawing.Design;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using NordaTor.Utility;

namespace NordaTor.TMS.Common.Controls
{
    /// <summary>
    /// 矩形控件
    /// </summary>
    public class RectangleControl : BaseControl
    {
        #region 私有字段
        /// <summary>
        /// 应该XML片段中，有关该控件矩形范围的节点名称
        /// </summary>
        private const string mEntryRectangle = "Rect";

        /// <summary>
        /// 显示边框
        /// </summary>
        private bool mDisplayBorder;
        #endregion

        #region 公共属性
        /// <summary>
        /// 显示边框
        /// </summary>
        public bool DisplayBorder
        {
            get { return mDisplayBorder; }
            set { mDisplayBorder = value; }
        }

        /// <summary>
        /// 打印或预览时是否显示边框
        /// </summary>
        protected bool m_PreviewPrintBorder;
        /// <summary>
        /// Kept apart from DisplayBorder. The designer draws the border from DisplayBorder, while
        /// preview and print draw it from this flag, so a border can appear on screen only or on
        /// paper only.
        /// </summary>
        public bool PreviewPrintBorder
        {
            get { return m_PreviewPrintBorder; }
            set { m_PreviewPrintBorder = value; }
        }

        /// <summary>
        /// 控制手柄的个数
        /// </summary>
        protected override int HandleCount
        {
            // DoTestPointPosition loops over handles 1 up to this count, so the count has to match
            // the cases handled in GetHandle and the other handle switches.
            get { return 8; }
        }

        /// <summary>
        /// 控件类型名称
        /// </summary>
        public override string ControlTypeName
        {
            get { return "矩形"; }
        }

        /// <summary>
        /// 确定类名称
        /// </summary>
        private string ClassName
        {
            // This is a fixed string rather than GetType().FullName, so error messages from
            // inherited methods carry this name even when the object is an EllipseControl.
            get { return "NordaTor.TMS.Common.Controls.RectangleControl"; }
        }
        #endregion

        #region 构造器
        /// <summary>
        /// The default rectangle is 2 by 2 pixels at the origin. It is set before Initialize is
        /// called, and the border starts on for both screen and paper.
        /// </summary>
        public RectangleControl()
        {
            this.Rectangle = new Rectangle(0, 0, 2, 2);
            this.Initialize();
            this.mDisplayBorder = true;
            this.m_PreviewPrintBorder = true;
            this.mTypeIdentity = "Rectangle";
            this.mCanInputData = false;
        }

        /// <summary>
        /// Takes pixel coordinates. A negative width or height is stored as given until DoNormalize
        /// runs.
        /// </summary>
        public RectangleControl(int x, int y, int width, int height)
        {
            this.Rectangle = new Rectangle(x, y, width, height);
            this.Initialize();
            this.mDisplayBorder = true;
            this.m_PreviewPrintBorder = true;
            this.mTypeIdentity = "Rectangle";
            this.mCanInputData = false;
        }
        #endregion

        #region 绘制控件，使得控件支持设计
        /// <summary>
        ///  在设计器中用屏幕上的点进行绘制
        /// </summary>
        /// <param name="drawRectangle">绘制范围</param>
        /// <param name="g">绘图面板</param>
        /// <param name="drawPositionLine">绘制位置线</param>
        protected override void DoDrawForScreen_(Rectangle drawRectangle, Graphics g, bool drawPositionLine)
        {
            // The steps run in a fixed order: background, border, then position lines. The border
            // is therefore painted over the fill, and the lines over both.
            try
            {
                //绘制背景
                if (!this.Transparence)
                {
                    // A transparent control skips the fill.
                    this.DrawBackground_Pix(g);
                }

                //绘制边框
                if (this.DisplayBorder)
                {
                    this.DrawBorder_Pix(g);
                }

                //绘制延长线
                if (drawPositionLine && this.Selected)
                {
                    // Position lines are drawn only when the caller asks for them and the control
                    // is selected.
                    this.DrawDelayLine(g, drawRectangle);
                }
            }
            catch
            {
                // A red box with both diagonals across the drawing area marks a control whose
                // drawing threw.
                g.DrawRectangle(Pens.Red, drawRectangle);
                g.DrawLine(Pens.Red, drawRectangle.Left, drawRectangle.Top, drawRectangle.Right, drawRectangle.Bottom);
                g.DrawLine(Pens.Red, drawRectangle.Right, drawRectangle.Top, drawRectangle.Left, drawRectangle.Bottom);
            }
        }
        #endregion

        #region 用毫米绘制控件，使得控件支持预览和打印
        /// <summary>
        ///  在打印预览中进行绘制
        /// </summary>
        /// <param name="drawRectangle">绘制范围</param>
        /// <param name="g">绘图面板</param>
        protected override void DoDrawForPreview_(RectangleF drawRectangle, Graphics g)
        {
            try
            {
                // The shape comes from the control's millimetre rectangle. drawRectangle is used
                // only for the error output in the catch.
                RectangleF tempRectangle = this.RectangleMM;
                //绘制背景
                if (!this.Transparence)
                {
                    this.DrawBackground_MM(g, tempRectangle);
                }

                //绘制边框
                if (this.PreviewPrintBorder)
                {
                    // The paper border follows PreviewPrintBorder, not DisplayBorder.
                    this.DrawBorder_MM(g, tempRectangle);
                }
            }
            catch (Exception ex)
            {
                // The exception message is written into the drawing area in a 9-point font before
                // the red cross is drawn, so the cause can be read in the preview.
                g.DrawString(ex.Message, new Font("宋体", 9f), Brushes.Black, drawRectangle);
                g.DrawRectangle(Pens.Red, drawRectangle.X, drawRectangle.Y, drawRectangle.Width, drawRectangle.Height);
                g.DrawLine(Pens.Red, drawRectangle.Left, drawRectangle.Top, drawRectangle.Right, drawRectangle.Bottom);
                g.DrawLine(Pens.Red, drawRectangle.Right, drawRectangle.Top, drawRectangle.Left, drawRectangle.Bottom);
            }
        }
        #endregion

        #region 在打印纸上绘制控件
        /// <summary>
        ///  在打印纸上绘制
        /// </summary>
        /// <param name="g">绘图面板</param>
        protected override void DoDrawForPrint_(RectangleF drawRectangle, Graphics g)
        {
            try
            {
                // The print path repeats the preview steps exactly, and both read RectangleMM and
                // PreviewPrintBorder.
                RectangleF tempRectangle = this.RectangleMM;
                //绘制背景
                if (!this.Transparence)
                {
                    this.DrawBackground_MM(g, tempRectangle);
                }

                //绘制边框
                if (this.PreviewPrintBorder)
                {
                    this.DrawBorder_MM(g, tempRectangle);
                }
            }
            catch (Exception ex)
            {
                // On paper, the error text and the red cross are printed in place of the control.
                g.DrawString(ex.Message, new Font("宋体", 9f), Brushes.Black, drawRectangle);
                g.DrawRectangle(Pens.Red, drawRectangle.X, drawRectangle.Y, drawRectangle.Width, drawRectangle.Height);
                g.DrawLine(Pens.Red, drawRectangle.Left, drawRectangle.Top, drawRectangle.Right, drawRectangle.Bottom);
                g.DrawLine(Pens.Red, drawRectangle.Right, drawRectangle.Top, drawRectangle.Left, drawRectangle.Bottom);
            }
        }
        #endregion

        #region 绘制背景
        /// <summary>
        /// 用点绘制背景
        /// </summary>
        /// <param name="g">Graphics</param>
        protected void DrawBackground_Pix(Graphics g)
        {
            // Fills the stored pixel rectangle as it is, without normalizing. This method is not
            // virtual, so EllipseControl does its own fill inside its screen override.
            SolidBrush brush = new SolidBrush(this.BackColor);
            g.FillRectangle(brush, this.Rectangle);
            brush.Dispose();
        }


        /// <summary>
        /// 用毫米绘制背景
        /// </summary>
        /// <param name="g">Graphics</param>
        /// <param name="rectangleMM">矩形大小</param>
        protected virtual void DrawBackground_MM(Graphics g, RectangleF rectangleMM)
        {
            // Virtual so that a subclass can fill another shape within the same millimetre
            // rectangle.
            SolidBrush brush = new SolidBrush(this.BackColor);
            g.FillRectangle(brush, rectangleMM);
            brush.Dispose();
        }

        #endregion

        #region 绘制边框
        /// <summary>
        /// 用点绘制边框
        /// </summary>
        /// <param name="g">Graphics</param>
        protected virtual void DrawBorder_Pix(Graphics g)
        {
            // The pen width comes from BorderWidthP. The rectangle is normalized so that a
            // reversed rectangle in the middle of a resize still gets an outline with positive
            // size.
            Pen borderPen = new Pen(this.BorderColor, this.BorderWidthP);
            Rectangle tempRectangle = GetNormalizedRectangle(this.Rectangle);
            g.DrawRectangle(borderPen,
                tempRectangle.X,
                tempRectangle.Y,
                tempRectangle.Width,
                tempRectangle.Height);
            borderPen.Dispose();
        }

        /// <summary>
        /// 用毫米绘制边框
        /// </summary>
        /// <param name="g">Graphics</param>
        /// <param name="rectangleMM">矩形大小</param>
        protected virtual void DrawBorder_MM(Graphics g, RectangleF rectangleMM)
        {
            // The decimal BorderWidth is converted to float and used directly as the pen width in
            // the units of g.
            Pen borderPen = new Pen(this.BorderColor, Convert.ToSingle(this.BorderWidth));
            g.DrawRectangle(borderPen,
                rectangleMM.X,
                rectangleMM.Y,
                rectangleMM.Width,
                rectangleMM.Height);
            borderPen.Dispose();
        }
        #endregion

        #region 绘制指示线
        /// <summary>
        /// 绘制延长线
        /// </summary>
        /// <param name="g">Graphics</param>
        /// <param name="drawRectangle">绘制范围</param>
        protected void DrawDelayLine(Graphics g, Rectangle drawRectangle)
        {
            // A one-pixel blue dotted pen. Each corner of the control gets two segments that run
            // out to the edges of the drawing area.
            Pen p = new Pen(Color.Blue, 1.0f);
            p.DashStyle = DashStyle.Dot;
            // Top-left corner: a horizontal segment from the left side of the drawing area to the
            // corner, then a vertical one from the corner up to the top of the area.
            g.DrawLine(p, drawRectangle.Left, Rectangle.Top, Rectangle.Left, Rectangle.Top);
            g.DrawLine(p, Rectangle.Left, Rectangle.Top, Rectangle.Left, drawRectangle.Top);

            // Top-right corner: a segment from the right side of the area to the corner, then one
            // from the corner up to the top of the area.
            g.DrawLine(p, drawRectangle.Right, Rectangle.Top, Rectangle.Right, Rectangle.Top);
            g.DrawLine(p, Rectangle.Right, Rectangle.Top, Rectangle.Right, drawRectangle.Top);

            // For the two bottom corners, the vertical segments run down to the bottom of the
            // drawing area instead of up.
            g.DrawLine(p, drawRectangle.Left, Rectangle.Bottom, Rectangle.Left, Rectangle.Bottom);
            g.DrawLine(p, Rectangle.Left, Rectangle.Bottom, Rectangle.Left, drawRectangle.Bottom);

            g.DrawLine(p, drawRectangle.Right, Rectangle.Bottom, Rectangle.Right, Rectangle.Bottom);
            g.DrawLine(p, Rectangle.Right, Rectangle.Bottom, Rectangle.Right, drawRectangle.Bottom);

            p.Dispose();
        }
        #endregion

        #region 处理控制点相关的事情

        /// <summary>
        /// 获取指定控制点的位置点
        /// </summary>
        /// <param name="handleNumber">控制点索引</param>
        /// <returns>指定控制点的位置点</returns>
        public override Point GetHandle(int handleNumber)
        {
            // Example: for Rectangle (10, 20, 30, 40), xCenter is 25 and yCenter is 40. Handle 2
            // is then (25, 20), handle 4 is (40, 40) and handle 7 is (10, 60). Integer division
            // rounds the centre down for odd sizes.
            int x, y, xCenter, yCenter;
            try
            {
                xCenter = this.Rectangle.X + this.Rectangle.Width / 2;
                yCenter = this.Rectangle.Y + this.Rectangle.Height / 2;
                // x and y start at the top-left corner, so a handle number outside 1 to 8 returns
                // that point instead of failing.
                x = this.Rectangle.X;
                y = this.Rectangle.Y;
                switch (handleNumber)
                {
                    // Handle order: 1 top-left, 2 top-middle, 3 top-right, 4 right-middle, 5
                    // bottom-right, 6 bottom-middle, 7 bottom-left, 8 left-middle.
                    case 1:
                        x = this.Rectangle.X;
                        y = this.Rectangle.Y;
                        break;
                    case 2:
                        x = xCenter;
                        y = this.Rectangle.Y;
                        break;
                    case 3:
                        x = this.Rectangle.Right;
                        y = this.Rectangle.Y;
                        break;
                    case 4:
                        x = this.Rectangle.Right;
                        y = yCenter;
                        break;
                    case 5:
                        x = this.Rectangle.Right;
                        y = this.Rectangle.Bottom;
                        break;
                    case 6:
                        x = xCenter;
                        y = this.Rectangle.Bottom;
                        break;
                    case 7:
                        x = this.Rectangle.X;
                        y = this.Rectangle.Bottom;
                        break;
                    case 8:
                        x = this.Rectangle.X;
                        y = yCenter;
                        break;
                }
                return new Point(x, y);
            }
            catch (System.Exception ex)
            {
                // The error is logged with the exception message and thrown again as a
                // TMSException. The other handle methods below follow the same pattern.
                string msg = this.ClassName + ".GetHandle()在 获取指定控制点的位置 时出现错误！";
                ErrorLog.LogErrorInfo(BaseAppInfo.ErrorLogFile, msg + "\r\n错误信息：" + ex.Message);
                NordaTor.TMS.Common.AppException.TMSException newEx = new NordaTor.TMS.Common.AppException.TMSException(msg + "错误描述： " + ex.Message);
                throw newEx;
            }
        }


        /// <summary>
        /// 获取控制点的颜色
        /// </summary>
        /// <param name="handleNumber">控制点号</param>
        /// <returns></returns>
        protected override Color GetHandleColor(int handleNumber)
        {
            try
            {
                // A handle turns red when an alignment line is set on a side it touches. Edge
                // handles check their own side, and corner handles check either of their two
                // sides. For example, handle 3 is red if HAlignLineTop or VAlignLineRight is not
                // null.
                switch (handleNumber)
                {
                    case 1:
                        if (this.HAlignLineTop != null || this.VAlignLineLeft != null)
                        {
                            return Color.Red;
                        }
                        else
                        {
                            return Color.White;
                        }
                    case 2:
                        if (this.HAlignLineTop != null)
                        {
                            return Color.Red;
                        }
                        else
                        {
                            return Color.White;
                        }
                    case 3:
                        if (this.HAlignLineTop != null || this.VAlignLineRight != null)
                        {
                            return Color.Red;
                        }
                        else
                        {
                            return Color.White;
                        }
                    case 4:
                        if (this.VAlignLineRight != null)
                        {
                            return Color.Red;
                        }
                        else
                        {
                            return Color.White;
                        }
                    case 5:
                        if (this.HAlignLineBottom != null || this.VAlignLineRight != null)
                        {
                            return Color.Red;
                        }
                        else
                        {
                            return Color.White;
                        }
                    case 6:
                        if (this.HAlignLineBottom != null)
                        {
                            return Color.Red;
                        }
                        else
                        {
                            return Color.White;
                        }
                    case 7:
                        if (this.HAlignLineBottom != null || this.VAlignLineLeft != null)
                        {
                            return Color.Red;
                        }
                        else
                        {
                            return Color.White;
                        }
                    case 8:
                        if (this.VAlignLineLeft != null)
                        {
                            return Color.Red;
                        }
                        else
                        {
                            return Color.White;
                        }
                    // Numbers outside 1 to 8 are always white.
                    default:
                        return Color.White;
                }
            }
            catch (System.Exception ex)
            {
                string msg = this.ClassName + ".GetHandleColor()在 获取控制点的颜色 时出现错误！";
                ErrorLog.LogErrorInfo(BaseAppInfo.ErrorLogFile, msg + "\r\n错误信息：" + ex.Message);
                NordaTor.TMS.Common.AppException.TMSException newEx = new NordaTor.TMS.Common.AppException.TMSException(msg + "错误描述： " + ex.Message);
                throw newEx;
            }
        }


        /// <summary>
        ///  测试指定的点，是否在控件的控制点上
        /// </summary>
        /// <param name="point">点</param>
        /// <returns>
        /// 大于0，表示：在控件的指定的控制点上 
        /// 等于0，表示：在控件上，但是不在控件的控制点上 
        /// 小于0，表示：不在控件上
        /// </returns>
        protected override int DoTestPointPosition(Point point)
        {
            try
            {
                // Handles count only when the control is selected. An unselected control can
                // report only 0 or -1.
                if (this.Selected)
                {
                    // Handles are checked from 1 upward, and the first one whose rectangle
                    // contains the point wins, which decides the result where handle rectangles
                    // overlap.
                    for (int i = 1; i <= this.HandleCount; i++)
                    {
                        if (this.GetHandleRectangle(i).Contains(point))
                        {
                            return i;
                        }
                    }
                }
                // A point inside the rectangle but not on a handle gives 0. Any other point gives
                // -1.
                if (this.PointInObject(point))
                {
                    return 0;
                }
                return -1;
            }
            catch (System.Exception ex)
            {
                string msg = this.ClassName + ".DoTestPointPosition()在 测试指定的点，是否在控件的控制点上 时出现错误！";
                ErrorLog.LogErrorInfo(BaseAppInfo.ErrorLogFile, msg + "\r\n错误信息：" + ex.Message);
                NordaTor.TMS.Common.AppException.TMSException newEx = new NordaTor.TMS.Common.AppException.TMSException(msg + "错误描述： " + ex.Message);
                throw newEx;
            }
        }

        /// <summary>
        /// 测试那个点是否在控件上
        /// </summary>
        /// <param name="point">点的坐标信息</param>
        /// <returns></returns>
        protected override bool PointInObject(Point point)
        {
            // Rectangle.Contains includes the left and top edges but not the right and bottom
            // ones. A rectangle with a negative width or height contains no point.
            return this.Rectangle.Contains(point);
        }

        /// <summary>
        /// 获取制定控制点的光标样式
        /// </summary>
        /// <param name="handleNumber">控制点位置索引</param>
        /// <returns></returns>
        protected override Cursor GetSelfHandleCursor(int handleNumber)
        {
            // Opposite corners share a diagonal cursor, and opposite edge midpoints share a
            // straight one, matching the handle positions from GetHandle.
            switch (handleNumber)
            {
                case 1:
                    return Cursors.SizeNWSE;
                case 2:
                    return Cursors.SizeNS;
                case 3:
                    return Cursors.SizeNESW;
                case 4:
                    return Cursors.SizeWE;
                case 5:
                    return Cursors.SizeNWSE;
                case 6:
                    return Cursors.SizeNS;
                case 7:
                    return Cursors.SizeNESW;
                case 8:
                    return Cursors.SizeWE;
                default:
                    return Cursors.Default;
            }
        }

        /// <summary>
        /// 获取水平方向上，可以使用键盘缩放右侧的控制点
        /// </summary>
        /// <returns>控制点位置索引</returns>
        public override int GetKeyboardSizeHanderNumber_H()
        {
            // Handle 4 is the midpoint of the right edge, so horizontal keyboard resizing moves
            // only the right edge.
            return 4;
        }

        /// <summary>
        /// 获取垂直方向上，可以使用键盘缩放右侧的控制点
        /// </summary>
        /// <returns>控制点位置索引</returns>
        public override int GetKeyboardSizeHanderNumber_V()
        {
            // Handle 6 is the midpoint of the bottom edge, so vertical keyboard resizing moves
            // only the bottom edge.
            return 6;
        }



        /// <summary>
        /// 移动指定控制点到指定位置
        /// </summary>
        /// <param name="point">指定位置</param>
        /// <param name="handleNumber">控制点位置索引</param>
        protected override void DoMoveHandleTo(Point point, int handleNumber)
        {
            // Works on the four edges instead of on position and size, so moving one handle leaves
            // the opposite edges where they are. The rectangle is rebuilt from the four edges at
            // the end.
            int x, y, right, bottom;
            try
            {
                x = this.Rectangle.Left;
                y = this.Rectangle.Top;
                right = this.Rectangle.Right;
                bottom = this.Rectangle.Bottom;
                switch (handleNumber)
                {
                    // Corner handles set two edges and edge handles set one. An unknown number
                    // changes nothing.
                    case 1:
                        x = point.X;
                        y = point.Y;
                        break;
                    case 2:
                        y = point.Y;
                        break;
                    case 3:
                        right = point.X;
                        y = point.Y;
                        break;
                    case 4:
                        right = point.X;
                        break;
                    case 5:
                        right = point.X;
                        bottom = point.Y;
                        break;
                    case 6:
                        bottom = point.Y;
                        break;
                    case 7:
                        x = point.X;
                        bottom = point.Y;
                        break;
                    case 8:
                        x = point.X;
                        break;
                }
                // Dragging past the opposite edge gives a negative size. For (10, 10, 20, 20) with
                // handle 5 moved to (5, 40), right becomes 5 and bottom 40, so the result is (10,
                // 10, -5, 30). DoNormalize later turns this into (5, 10, 5, 30).
                this.Rectangle = new Rectangle(x, y, right - x, bottom - y);
            }
            catch (System.Exception ex)
            {
                string msg = this.ClassName + ".DoMoveHandleTo()在 移动指定控制点到指定位置 时出现错误！";
                ErrorLog.LogErrorInfo(BaseAppInfo.ErrorLogFile, msg + "\r\n错误信息：" + ex.Message);
                NordaTor.TMS.Common.AppException.TMSException newEx = new NordaTor.TMS.Common.AppException.TMSException(msg + "错误描述： " + ex.Message);
                throw newEx;
            }
        }


        /// <summary>
        /// 以相对位移来移动指定控制点到指定位置
        /// </summary>
        /// <param name="newX">指定位置向右偏移的具体</param>
        /// <param name="newY">指定位置向下偏移的具体</param>
        /// <param name="oldX">指定位置在横向的具体</param>
        /// <param name="oldY">指定位置在纵向的具体</param>
        /// <param name="handleNumber">控制点位置索引</param>
        protected override void DoMoveHandleTo1(int newX, int newY, int oldX, int oldY, int handleNumber)
        {
            // Applies the pointer movement (newX - oldX, newY - oldY) to the edges that the handle
            // controls, instead of setting those edges to the pointer position.
            int x, y, right, bottom;
            try
            {
                x = this.Rectangle.Left;
                y = this.Rectangle.Top;
                right = this.Rectangle.Right;
                bottom = this.Rectangle.Bottom;
                switch (handleNumber)
                {
                    case 1:
                        // x -= oldX - newX is the same as x += newX - oldX, so moving the pointer
                        // from 100 to 103 shifts the edge 3 pixels right.
                        x -= oldX - newX;
                        y -= oldY - newY;
                        break;
                    case 2:
                        y -= oldY - newY;
                        break;
                    case 3:
                        right -= oldX - newX;
                        y -= oldY - newY;
                        break;
                    case 4:
                        right -= oldX - newX;
                        break;
                    case 5:
                        right -= oldX - newX;
                        bottom -= oldY - newY;
                        break;
                    case 6:
                        bottom -= oldY - newY;
                        break;
                    case 7:
                        x -= oldX - newX;
                        bottom -= oldY - newY;
                        break;
                    case 8:
                        x -= oldX - newX;
                        break;
                }
                // As in DoMoveHandleTo, the size can go negative until the rectangle is
                // normalized.
                this.Rectangle = new Rectangle(x, y, right - x, bottom - y);
            }
            catch (System.Exception ex)
            {
                string msg = this.ClassName + ".DoMoveHandleTo1()在 以相对位移来移动指定控制点到指定位置 时出现错误！";
                ErrorLog.LogErrorInfo(BaseAppInfo.ErrorLogFile, msg + "\r\n错误信息：" + ex.Message);
                NordaTor.TMS.Common.AppException.TMSException newEx = new NordaTor.TMS.Common.AppException.TMSException(msg + "错误描述： " + ex.Message);
                throw newEx;
            }
        }
        #endregion

        #region 框选相关的事情
        /// <summary>
        ///  判断当前控件是否在指定的范围之内
        /// </summary>
        /// <param name="rectangle">指定的范围</param>
        protected override bool IntersectsWith(Rectangle rectangle)
        {
            // The control counts as inside a selection rectangle only when that rectangle contains
            // it completely. Partial overlap returns false.
            return rectangle.Contains(this.Rectangle);
        }
        #endregion

        #region 其他
        /// <summary>
        /// 对控件的大小和位置进行标准化操作
        /// </summary>
        protected override void DoNormalize()
        {
            // Replaces a rectangle that has a negative width or height with the same area given a
            // non-negative size.
            this.Rectangle = GetNormalizedRectangle(this.Rectangle);
        }

        /// <summary>
        ///  根据两个点的位置，确定其形成的矩形的左上角和右下角
        /// </summary>
        /// <param name="x1">第一个点的横坐标</param>
        /// <param name="y1">第一个点的纵坐标</param>
        /// <param name="x2">第二个点的横坐标</param>
        /// <param name="y2">第二个点的纵坐标</param>
        /// <returns>组成的矩形</returns>
        static public Rectangle GetNormalizedRectangle(int x1, int y1, int x2, int y2)
        {
            // The swaps make x1 and y1 the smaller coordinates, so the width and height come out
            // zero or positive. Example: the points (30, 10) and (10, 40) give Rectangle (10, 10,
            // 20, 30).
            if (x2 < x1)
            {
                int tmp = x2;
                x2 = x1;
                x1 = tmp;
            }

            if (y2 < y1)
            {
                int tmp = y2;
                y2 = y1;
                y1 = tmp;
            }

            return new Rectangle(x1, y1, x2 - x1, y2 - y1);
        }

        /// <summary>
        /// 根据两个点的位置，确定其形成的矩形的左上角和右下角
        /// </summary>
        /// <param name="p1">点1</param>
        /// <param name="p2">点2</param>
        /// <returns>组成的矩形</returns>
        static public Rectangle GetNormalizedRectangle(Point p1, Point p2)
        {
            return GetNormalizedRectangle(p1.X, p1.Y, p2.X, p2.Y);
        }

        /// <summary>
        ///  根据矩形的位置和大小，确定矩形的左上角和右下角
        /// </summary>
        /// <param name="r">矩形</param>
        /// <returns>新的矩形</returns>
        public static Rectangle GetNormalizedRectangle(Rectangle r)
        {
            // Position and size are first turned into two corner points. (10, 10, -5, 30) becomes
            // the corners (10, 10) and (5, 40), which gives (5, 10, 5, 30).
            return GetNormalizedRectangle(r.X, r.Y, r.X + r.Width, r.Y + r.Height);
        }
        #endregion
    }
}
