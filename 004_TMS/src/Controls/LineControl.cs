/*
 * Represents a straight line on the report surface, stored as two pixel endpoints with millimetre
 * views of them through MTPHelper. Each write to StartPointPix or EndPointPix separates coinciding
 * endpoints, sets the base Rectangle to their bounding box and calls Invalidate, which discards
 * the cached hit-test path, pen and region. CreateAreaObjects rebuilds those objects lazily on the
 * next PointInObject. The X, Y, Width and Height overrides, the handle moves, DoMove and
 * display-ratio changes all go through the endpoint setters. Screen drawing uses the pixel values,
 * while preview and print use the millimetre values.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using NordaTor.Utility;
using NordaTor.TMS.Common.ControlPropertyManage;
using NordaTor.TMS.Common.ControlPropertyManage.ControlPropertis;
using NordaTor.TMS.Common.AppException;

namespace NordaTor.TMS.Common.Controls
{
    /// <summary>
    /// 直线控件。
    /// </summary>
    public class LineControl : BaseControl
    {
        #region 变量与属性

        /// <summary>
        /// 直线开始位置（像素）。
        /// </summary>
        private System.Drawing.Point mStartPointPix;

        /// <summary>
        /// 直线结束位置（像素）。
        /// </summary>
        private System.Drawing.Point mEndPointPix;

        /// <summary>
        /// 测试点位置功能的区域路径。
        /// </summary>
        private System.Drawing.Drawing2D.GraphicsPath mAreaPath;

        /// <summary>
        /// 测试点位置功能的画笔。
        /// </summary>
        private System.Drawing.Pen mAreaPen;

        /// <summary>
        /// 测试点位置功能的区域。
        /// </summary>
        private System.Drawing.Region mAreaRegion;

        /// <summary>
        /// 每个控件具有的开始箭头或结束箭头，或者结束点或开始点，等可移动的手柄的数量。
        /// 对于直线，具有开始点和结束点两个移动手柄。
        /// </summary>
        protected override int HandleCount
        {
            // A line has two handles, numbered 1 (start) and 2 (end). DoTestPointPosition loops
            // from 1 to this count.
            get
            {
                return 2;
            }
        }

        /// <summary>
        /// 获取/设置 测试点位置功能的区域路径。
        /// </summary>
        protected System.Drawing.Drawing2D.GraphicsPath AreaPath
        {
            // A null path is the signal CreateAreaObjects uses to rebuild all three cached
            // objects.
            get { return mAreaPath; }
            set { mAreaPath = value; }
        }

        /// <summary>
        /// 获取/设置 测试点位置功能的画笔。
        /// </summary>
        protected System.Drawing.Pen AreaPen
        {
            get { return mAreaPen; }
            set { mAreaPen = value; }
        }

        /// <summary>
        /// 获取/设置 测试点位置功能的区域。
        /// </summary>
        protected System.Drawing.Region AreaRegion
        {
            get { return mAreaRegion; }
            set { mAreaRegion = value; }
        }

        /// <summary>
        /// 当前直线开始位置（毫米为单位）。
        /// </summary>
        public PointF StartPoint
        {
            get
            {
                // Each read converts the stored pixel coordinates to millimetres. No millimetre
                // value is stored, so a value set through StartPoint reads back after a round trip
                // through MToP and PToM.
                return new PointF(System.Convert.ToSingle(MTPHelper.PToM(this.StartPointPix.X)),
                                    System.Convert.ToSingle(MTPHelper.PToM(this.StartPointPix.Y)));
            }
            // Each millimetre coordinate passes through MToP and then the StartPointPix setter.
            // The equal-point rule, the bounding-box update and Invalidate therefore all apply.
            set { this.StartPointPix = new Point(MTPHelper.MToP(value.X), MTPHelper.MToP(value.Y)); }
        }

        /// <summary>
        /// 当前直线结束位置（毫米为单位）。
        /// </summary>
        public PointF EndPoint
        {
            get
            {
                return new PointF(System.Convert.ToSingle(MTPHelper.PToM(this.EndPointPix.X)),
                                    System.Convert.ToSingle(MTPHelper.PToM(this.EndPointPix.Y)));
            }
            // This mirrors the StartPoint setter and feeds the EndPointPix setter with the same
            // consequences.
            set { this.EndPointPix = new Point(MTPHelper.MToP(value.X), MTPHelper.MToP(value.Y)); }
        }

        /// <summary>
        /// 当前直线开始位置（像素为单位的逻辑值，不分显示比例的情况）。
        /// </summary>
        public Point StartPointPix
        {
            get { return this.mStartPointPix; }
            set
            {
                string tErrInfo;
                try
                {
                    this.mStartPointPix = value;
                    // If the new start coincides with the end, the start is moved up and left by
                    // MTPHelper.MTOP pixels on both axes, so the line never has zero length.
                    // EndPointPix moves the end down and right instead.
                    if (this.mStartPointPix.X == this.mEndPointPix.X && this.mStartPointPix.Y == this.mEndPointPix.Y)
                    {
                        this.mStartPointPix = new Point(this.mEndPointPix.X - MTPHelper.MTOP,
                                                this.mEndPointPix.Y - MTPHelper.MTOP);
                    }
                    // The bounding box takes its left edge from the endpoint with the smaller X
                    // and its top from the smaller Y, with the absolute differences as its size.
                    // For start (10,40) and end (50,20) it becomes (10,20,40,20). When both X
                    // values are equal, the else branch runs with width 0.
                    if (this.mStartPointPix.X < this.mEndPointPix.X)
                    {
                        this.Rectangle = new Rectangle(this.StartPointPix.X, Math.Min(this.StartPointPix.Y, this.EndPointPix.Y),
                                                this.EndPointPix.X - this.StartPointPix.X,
                                                Math.Abs(this.StartPointPix.Y - this.EndPointPix.Y));
                    }
                    else
                    {
                        this.Rectangle = new Rectangle(this.EndPointPix.X, Math.Min(this.StartPointPix.Y, this.EndPointPix.Y),
                                                    this.mStartPointPix.X - this.mEndPointPix.X,
                                                Math.Abs(this.StartPointPix.Y - this.EndPointPix.Y));
                    }
                    // The cached hit-test objects are dropped so that the next PointInObject uses
                    // the new endpoints.
                    this.Invalidate();
                }
                catch (System.Exception ex)
                {
                    // Failures are only logged, not rethrown. The caller carries on even if the
                    // field already holds the new value but Rectangle was not updated.
                    tErrInfo = this.ClassName + ".StartPointPix属性的Set方法出现错误！";
                    //记录错误信息。
                    ErrorLog.LogErrorInfo(BaseAppInfo.ErrorLogFile, tErrInfo + "\r\n错误信息：" + ex.Message);
                }
            }
        }

        /// <summary>
        /// 当前直线结束位置（像素为单位的逻辑值，不分显示比例的情况）。
        /// </summary>
        public Point EndPointPix
        {
            get { return this.mEndPointPix; }
            set
            {
                string tErrInfo;
                try
                {
                    this.mEndPointPix = value;
                    if (this.mStartPointPix.X == this.mEndPointPix.X && this.mStartPointPix.Y == this.mEndPointPix.Y)
                    {
                        // When the end lands on the start, it is pushed down and right by
                        // MTPHelper.MTOP on both axes, mirroring the start setter.
                        this.mEndPointPix = new Point(this.mStartPointPix.X + MTPHelper.MTOP,
                                                this.mStartPointPix.Y + MTPHelper.MTOP);
                    }
                    if (this.mStartPointPix.X < this.mEndPointPix.X)
                    {
                        // This uses the same bounding-box rule as StartPointPix. For start (50,20)
                        // and end (10,40), the else branch gives (10,20,40,20).
                        this.Rectangle = new Rectangle(this.StartPointPix.X, Math.Min(this.StartPointPix.Y, this.EndPointPix.Y),
                                                this.mEndPointPix.X - this.StartPointPix.X,
                                                Math.Abs(this.StartPointPix.Y - this.EndPointPix.Y));
                    }
                    else
                    {
                        this.Rectangle = new Rectangle(this.mEndPointPix.X, Math.Min(this.mStartPointPix.Y, this.mEndPointPix.Y),
                                                this.mStartPointPix.X - this.mEndPointPix.X,
                                                Math.Abs(this.StartPointPix.Y - this.EndPointPix.Y));
                    }
                    this.Invalidate();
                }
                catch (System.Exception ex)
                {
                    // As in the start setter, errors are logged and not rethrown.
                    tErrInfo = this.ClassName + ".EndPoint属性的Set方法出现错误！";
                    //记录错误信息。
                    ErrorLog.LogErrorInfo(BaseAppInfo.ErrorLogFile, tErrInfo + "\r\n错误信息：" + ex.Message);
                }
            }
        }

        /// <summary>
        /// 获取/设置 直线矩形左上角的横坐标。
        /// </summary>
        public override decimal X
        {
            get
            {
                return base.X;
            }
            set
            {
                // Only the endpoint on the left edge moves (the start when the X values tie), and
                // the other keeps its X. The horizontal extent of the line changes instead of the
                // whole line shifting. For example, start (2,0) and end (8,0) mm with X set to 4
                // give start (4,0) and an unchanged end.
                if (this.StartPoint.X <= this.EndPoint.X)
                {
                    this.StartPoint = new PointF(System.Convert.ToSingle(value), this.StartPoint.Y);
                }
                else
                {
                    this.EndPoint = new PointF(System.Convert.ToSingle(value), this.EndPoint.Y);
                }
            }
        }

        /// <summary>
        /// 获取/设置 直线矩形左上角的纵坐标。
        /// </summary>
        public override decimal Y
        {
            get
            {
                return base.Y;
            }
            set
            {
                // The same rule applies vertically. The upper endpoint (the start on a tie) takes
                // the new Y, and the other endpoint stays where it is.
                if (this.StartPoint.Y <= this.EndPoint.Y)
                {
                    this.StartPoint = new PointF(this.StartPoint.X, System.Convert.ToSingle(value));
                }
                else
                {
                    this.EndPoint = new PointF(this.EndPoint.X, System.Convert.ToSingle(value));
                }
            }
        }

        /// <summary>
        /// 获取/设置 直线矩形的宽度。
        /// </summary>
        public override decimal Width
        {
            get
            {
                return base.Width;
            }
            set
            {
                // An unchanged width returns early, which skips rewriting the end point through
                // another millimetre-to-pixel conversion.
                if (this.Width == value)
                {
                    return;
                }
                // The start stays fixed, and the end is placed Width away from it on the side
                // where it already lies. For example, start X 5, end X 2 and Width 10 give end X
                // -5, before conversion to pixels.
                if (this.StartPoint.X <= this.EndPoint.X)
                {
                    this.EndPoint = new PointF(this.StartPoint.X + System.Convert.ToSingle(value), this.EndPoint.Y);
                }
                else
                {
                    this.EndPoint = new PointF(this.StartPoint.X - System.Convert.ToSingle(value), this.EndPoint.Y);
                }
            }
        }

        /// <summary>
        /// 获取/设置 直线矩形的高度。
        /// </summary>
        public override decimal Height
        {
            get
            {
                return base.Height;
            }
            set
            {
                if (this.Height == value)
                {
                    return;
                }
                // This is the same as Width but vertical, anchored at the start. For example,
                // start Y 3, end Y 1 and Height 4 give end Y -1.
                if (this.StartPoint.Y <= this.EndPoint.Y)
                {
                    this.EndPoint = new PointF(this.EndPoint.X, this.StartPoint.Y + System.Convert.ToSingle(value));
                }
                else
                {
                    this.EndPoint = new PointF(this.EndPoint.X, this.StartPoint.Y - System.Convert.ToSingle(value));
                }
            }
        }

        /// <summary>
        /// 获取 控件类型名称。
        /// </summary>
        public override string ControlTypeName
        {
            get { return "直线"; }
        }

        /// <summary>
        /// 获取 当前类名。
        /// </summary>
        private string ClassName
        {
            // Prefix for the error messages logged by this class.
            get { return "NordaTor.TMS.Common.Controls.LineControl"; }
        }

        #endregion

        #region 构造函数

        /// <summary>
        /// 创建一个直线实例。
        /// </summary>
        public LineControl()
        {
            // StartPoint is assigned while mEndPointPix still holds its default (0,0). Whenever
            // the converted start equals (0,0), the StartPointPix rule shifts it by
            // MTPHelper.MTOP. EndPoint is then set from (1,1) mm.
            this.StartPoint = new PointF(0, 0);
            this.EndPoint = new PointF(1, 1);
            // These fields are cleared after the setters, whose Invalidate calls found them still
            // null.
            this.mAreaPath = null;
            this.mAreaPen = null;
            this.mAreaRegion = null;
            // Sets the base type identity to "Line" and the input-data flag to false.
            this.mTypeIdentity = "Line";
            this.mCanInputData = false;
        }

        /// <summary>
        /// 创建一个直线实例，指定开始点横纵坐标，结束点横纵坐标，单位为像素。
        /// </summary>
        /// <param name="x1">开始点横坐标，单位为像素</param>
        /// <param name="y1">开始点纵坐标，单位为像素</param>
        /// <param name="x2">结束点横坐标，单位为像素</param>
        /// <param name="y2">结束点纵坐标，单位为像素</param>
        public LineControl(int x1, int y1, int x2, int y2)
        {
            // The pixel arguments are converted to millimetres here and back to pixels by the
            // StartPoint and EndPoint setters, so the stored points depend on how PToM and MToP
            // round. The start is set first and is checked against the default end (0,0).
            this.StartPoint = new PointF(System.Convert.ToSingle(MTPHelper.PToM(x1)), System.Convert.ToSingle(MTPHelper.PToM(y1)));
            this.EndPoint = new PointF(System.Convert.ToSingle(MTPHelper.PToM(x2)), System.Convert.ToSingle(MTPHelper.PToM(y2)));
            this.mAreaPath = null;
            this.mAreaPen = null;
            this.mAreaRegion = null;
            this.mTypeIdentity = "Line";
            this.mCanInputData = false;
        }

        #endregion

        #region 用于重载的方法

        #region DoDrawForScreen_

        /// <summary>
        /// 执行绘图，以在屏幕上显示。
        /// 各个具体控件绘制自己的图像，画矩形的背景只需要填充矩形背景就可以了。
        /// 注意：应与画可移动的手柄的方法分开。
        /// </summary>
        /// <param name="drawRectangle">在绘制一个或几个被修饰过的形状后，剩余的可绘制的剪贴矩形。
        /// 在显示上下文环境中，笔的宽度已被考虑到这个矩形中。
        /// 对于线条控件，若线条经过这个区域，则显示出来。</param>
        /// <param name="g">执行绘图的图形对象。</param>
        /// <param name="drawPositionLine">是否绘制位置辅助线。</param>
        protected override void DoDrawForScreen_(Rectangle drawRectangle, Graphics g, bool drawPositionLine)
        {
            try
            {
                // The line is drawn first, so the guide lines are painted over it.
                this.DrawLine_Pix(g);
                // 如果被选中，并且要求小要位置辅助线。
                if (drawPositionLine && this.Selected)
                {
                    // Guide lines are drawn only for a selected line when the caller asks for
                    // them. Each endpoint gets one vertical and one horizontal dotted blue line
                    // spanning drawRectangle, four lines in all.
                    Point tPoint = this.StartPointPix;
                    Point tEndPoint = this.EndPointPix; 
                    // A one-pixel dotted pen is created for each paint and disposed after the four
                    // lines.
                    Pen tPen = new Pen(Color.Blue, 1);
                    tPen.DashStyle = System.Drawing.Drawing2D.DashStyle.Dot;
                    // 1-小要垂直于网格横轴线的垂直线。
                    g.DrawLine(tPen, tPoint.X, drawRectangle.Top, tPoint.X, drawRectangle.Bottom);
                    // 2-小要垂直于网格纵轴线的水平线。
                    g.DrawLine(tPen, drawRectangle.Left, tPoint.Y, drawRectangle.Right, tPoint.Y);

                    // 尾点。
                    // 1-小要垂直于网格横轴线的垂直线。
                    g.DrawLine(tPen, tEndPoint.X, drawRectangle.Top, tEndPoint.X, drawRectangle.Bottom);
                    // 2-小要垂直于网格纵轴线的水平线。
                    g.DrawLine(tPen, drawRectangle.Left, tEndPoint.Y, drawRectangle.Right, tEndPoint.Y);
                    tPen.Dispose();
                }
            }
            catch (System.Exception ex)
            {
                // Drawing errors are logged and not rethrown, so the exception does not leave this
                // method.
                string tErrInfo = this.ClassName + ".DoDrawForScreenDisplay方法出现错误！";
                //记录错误信息。
                ErrorLog.LogErrorInfo(BaseAppInfo.ErrorLogFile, tErrInfo + "\r\n错误信息：" + ex.Message);
            }
        }

        #endregion

        #region DoDrawForPreview_

        /// <summary>
        /// 执行绘图，以在打印预览上显示。
        /// 各个具体控件绘制自己的图像，画矩形的背景只需要填充矩形背景就可以了。
        /// </summary>
        /// <param name="drawRectangle">在绘制一个或几个被修饰过的形状后，剩余的可绘制的剪贴矩形。
        /// 在显示上下文环境中，笔的宽度已被考虑到这个矩形中。
        /// 对于线条控件，若线条经过这个区域，则显示出来。</param>
        /// <param name="g">执行绘图的图形对象。</param>
        protected override void DoDrawForPreview_(RectangleF drawRectangle, Graphics g)
        {
            // Preview draws with the millimetre endpoints through DrawLine_MM, the same path used
            // for printing.
            this.DrawLine_MM(g);
        }

        #endregion

        #region DoDrawForPrint_

        /// <summary>
        /// 执行绘图，以在打印机上打印。
        /// 各个具体控件绘制自己的图像，画矩形的背景只需要填充矩形背景就可以了。
        /// </summary>
        /// <param name="drawRectangle">在绘制一个或几个被修饰过的形状后，剩余的可绘制的剪贴矩形。
        /// 在显示上下文环境中，笔的宽度已被考虑到这个矩形中。
        /// 对于线条控件，若线条经过这个区域，则显示出来。</param>
        /// <param name="g">执行绘图的图形对象。</param>
        protected override void DoDrawForPrint_(RectangleF drawRectangle, Graphics g)
        {
            this.DrawLine_MM(g);
        }

        #endregion

        #region DrawLine_Pix、DrawLine_MM

        /// <summary>
        /// 绘制直线，以“像素”为计量单位。
        /// </summary>
        /// <param name="g">执行绘图的图形对象。</param>
        private void DrawLine_Pix(Graphics g)
        {
            // BorderWidthP is paired with the pixel endpoints here, while DrawLine_MM pairs
            // BorderWidth with the millimetre endpoints.
            Pen tPen = new Pen(this.BorderColor, System.Convert.ToSingle(this.BorderWidthP));
            g.DrawLine(tPen, this.StartPointPix.X, this.StartPointPix.Y, this.EndPointPix.X, this.EndPointPix.Y);
            // The pen is disposed right after the single DrawLine.
            tPen.Dispose();
        }

        /// <summary>
        /// 绘制直线，以“毫米”为计量单位。
        /// </summary>
        /// <param name="g">执行绘图的图形对象。</param>
        private void DrawLine_MM(Graphics g)
        {
            // Every number passed here is in millimetres, so the line is placed correctly only on
            // a Graphics that measures in millimetres.
            Pen tPen = new Pen(this.BorderColor, System.Convert.ToSingle(this.BorderWidth));
            g.DrawLine(tPen, this.StartPoint.X, this.StartPoint.Y, this.EndPoint.X, this.EndPoint.Y);
            tPen.Dispose();
        }

        #endregion

        #region GetHandle

        /// <summary>
        /// 获取指定的能够手柄的逻辑位置，以“像素”为计量单位。
        /// 直线返回开始点或终点。
        /// </summary>
        /// <param name="handleNumber">控制点的号码（1为开始点，若是其它值，则返回结束点）。</param>
        /// <returns>返回控制点的逻辑位置，以“像素”为计量单位。</returns>
        public override System.Drawing.Point GetHandle(int handleNumber)
        {
            // Handle 1 is the start. Any other number, including out-of-range values, yields the
            // end.
            switch (handleNumber)
            {
                case 1:
                    return this.StartPointPix;
                default:
                    return this.EndPointPix;
            }
        }

        #endregion

        #region GetHandleColor

        /// <summary>
        /// 获取指定控制点的颜色 。
        /// </summary>
        /// <param name="handleNumber">控制点的号码</param>
        /// <returns>指定控制点的颜色</returns>
        protected override Color GetHandleColor(int handleNumber)
        {
            // These overrides log and then rethrow as TMSException, unlike the point setters and
            // DoDrawForScreen_, which only log.
            string tErrInfo;
            TMSException tErr;
            try
            {
                switch (handleNumber)
                {
                    case 1:
                        // A handle turns red when alignment lines are attached on its side. The
                        // start checks HAlignLineTop and VAlignLineLeft, and any other number
                        // checks HAlignLineBottom and VAlignLineRight. Otherwise the handle is
                        // white.
                        if (this.HAlignLineTop != null || this.VAlignLineLeft != null)
                        {
                            return Color.Red;
                        }
                        else
                        {
                            return Color.White;
                        }
                    default:
                        if (this.HAlignLineBottom != null || this.VAlignLineRight != null)
                        {
                            return Color.Red;
                        }
                        else
                        {
                            return Color.White;
                        }
                }
            }
            catch (System.Exception ex)
            {
                tErrInfo = this.ClassName + ".GetHandleColor()在 获取控制点的颜色 时出现错误！";
                //记录错误信息。
                ErrorLog.LogErrorInfo(BaseAppInfo.ErrorLogFile, tErrInfo + "\r\n错误信息：" + ex.Message);
                tErr = new TMSException(tErrInfo + "错误描述： " + ex.Message);
                throw tErr;
            }
        }

        #endregion

        #region DoTestPointPosition

        /// <summary>
        /// 检测鼠标是否在控件的某一部分上。对于线条类，一般只检测是否位于线条的附近。
        /// </summary>
        /// <param name="point">要测试的点的坐标。</param>
        /// <returns>1到8表示在某个控制点，0表示在控件的内部，-1表示不在控件内。</returns>
        protected override int DoTestPointPosition(Point point)
        {
            string tErrInfo;
            TMSException tErr;
            try
            {
                // Handles are tested before the body. A point on a handle rectangle of a selected
                // line returns that handle's number, 1 or 2, even though the point is also near
                // the line.
                if (this.Selected) //如果控件是被选中的，则检测鼠标是否在控制点上。
                {
                    for (int i = 1; i <= this.HandleCount; i++)
                    {
                        Rectangle rect = this.GetHandleRectangle(i);
                        if (rect.Contains(point))
                        {
                            return i;
                        }
                    }
                }
                // Returns 0 for a point inside the widened hit region and -1 elsewhere. A line
                // never returns a value above 2.
                if (this.PointInObject(point))
                {
                    return 0;
                }
                return -1;
            }
            catch (System.Exception ex)
            {
                tErrInfo = this.ClassName + ".DoTestPointPosition()在 测试指定的点，在控件的什么部分 时出现错误！";
                //记录错误信息。
                ErrorLog.LogErrorInfo(BaseAppInfo.ErrorLogFile, tErrInfo + "\r\n错误信息：" + ex.Message);
                tErr = new TMSException(tErrInfo + "错误描述： " + ex.Message);
                throw tErr;
            }
        }

        #endregion

        #region PointInObject、IntersectsWith

        /// <summary>
        /// 检测指定的点是否在控件内（使用像素坐标）。
        /// </summary>
        /// <param name="point">点的位置。</param>
        /// <returns>如果在控件内返回true,否则返回false。</returns>
        protected override bool PointInObject(Point point)
        {
            string tErrInfo;
            TMSException tErr;
            try
            {
                // The cached region is built on first use after any Invalidate, so the test
                // reflects the current pixel endpoints.
                this.CreateAreaObjects();
                // The region is the line widened by a 10-pixel pen, so points within about 5
                // pixels on either side of the line count as inside.
                return this.mAreaRegion.IsVisible(point);
            }
            catch (System.Exception ex)
            {
                tErrInfo = this.ClassName + ".PointInObject()在 测试指定的点是否在控件内部 时出现错误！";
                //记录错误信息。
                ErrorLog.LogErrorInfo(BaseAppInfo.ErrorLogFile, tErrInfo + "\r\n错误信息：" + ex.Message);
                tErr = new TMSException(tErrInfo + "错误描述： " + ex.Message);
                throw tErr;
            }
        }

        /// <summary>
        /// 检测控件是否与指定的矩形重叠。
        /// </summary>
        /// <param name="rectangle">一个矩形。</param>
        /// <returns>如果重叠返回true，否则false。</returns>
        protected override bool IntersectsWith(Rectangle rectangle)
        {
            string tErrInfo;
            TMSException tErr;
            try
            {
                // Returns true only when both endpoints lie inside the rectangle, not when the
                // line merely crosses it. Rectangle.Contains excludes the right and bottom edges,
                // so for (0,0,100,100) the endpoints (10,10) and (100,50) give false.
                return rectangle.Contains(this.StartPointPix) && rectangle.Contains(this.EndPointPix);
            }
            catch (System.Exception ex)
            {
                tErrInfo = this.ClassName + ".IntersectsWith()在 测试控件是否与一个矩形重叠 时出现错误！";
                //记录错误信息。
                ErrorLog.LogErrorInfo(BaseAppInfo.ErrorLogFile, tErrInfo + "\r\n错误信息：" + ex.Message);
                tErr = new TMSException(tErrInfo + "错误描述： " + ex.Message);
                throw tErr;
            }
        }

        #endregion

        #region GetSelfHandleCursor

        /// <summary>
        /// 获取指定控制点的鼠标样式。
        /// </summary>
        /// <param name="handleNumber">控制点的号码（1或2为开始点、结束点，若是其它值，则返回Cursors.Default）。</param>
        /// <returns>返回控制点的鼠标样式。</returns>
        protected override Cursor GetSelfHandleCursor(int handleNumber)
        {
            // Both handles use the SizeAll cursor, and any other number gets the default cursor.
            switch (handleNumber)
            {
                case 1:
                case 2:
                    return Cursors.SizeAll;
                default:
                    return Cursors.Default;
            }
        }

        #endregion

        #region GetKeyboardSizeHanderNumber_H、GetKeyboardSizeHanderNumber_V

        /// <summary>
        /// 获取通过键盘改变大小时的控制点的索引（横向）。
        /// 即移动水平轴线时参照的控制点。
        /// </summary>
        /// <returns>索引。</returns>
        public override int GetKeyboardSizeHanderNumber_H()
        {
            // Keyboard resizing in either direction moves handle 2, the end point, and leaves the
            // start in place.
            return 2;
        }

        /// <summary>
        /// 获取通过键盘改变大小时的控制点的索引（纵向）。
        /// 即移动垂直轴线时参照的控制点。
        /// </summary>
        /// <returns>索引。</returns>
        public override int GetKeyboardSizeHanderNumber_V()
        {
            return 2;
        }

        #endregion

        #region DoMoveHandleTo、DoMove

        /// <summary>
        /// 移动指定控制点到指定位置。
        /// </summary>
        /// <param name="point">新位置的坐标。</param>
        /// <param name="handleNumber">控制点的号码（1为开始点，其它值为结束点）。</param>
        protected override void DoMoveHandleTo(Point point, int handleNumber)
        {
            try
            {
                // The pixel point is converted to millimetres and set through StartPoint or
                // EndPoint. Those setters convert back to pixels and apply the equal-point rule,
                // so a start that ends up on the end is left MTPHelper.MTOP pixels up and left of
                // it.
                if (handleNumber == 1)
                {
                    this.StartPoint = new PointF(System.Convert.ToSingle(MTPHelper.PToM(point.X)), System.Convert.ToSingle(MTPHelper.PToM(point.Y)));
                }
                else
                {
                    this.EndPoint = new PointF(System.Convert.ToSingle(MTPHelper.PToM(point.X)), System.Convert.ToSingle(MTPHelper.PToM(point.Y)));
                }
                this.Invalidate();
            }
            catch (System.Exception ex)
            {
                string tErrInfo = this.ClassName + ".DoMoveHandleTo()在 移动指定控制点到指定位置 时出现错误！";
                //记录错误信息。
                ErrorLog.LogErrorInfo(BaseAppInfo.ErrorLogFile, tErrInfo + "\r\n错误信息：" + ex.Message);
                TMSException tErr = new TMSException(tErrInfo + "错误描述： " + ex.Message);
                throw tErr;
            }
        }

        /// <summary>
        /// 以相对位移来移动指定控制点到指定位置。
        /// </summary>
        /// <param name="newX">新的横坐标。</param>
        /// <param name="newY">新的纵坐标。</param>
        /// <param name="oldX">用偏移量计算的旧横坐标。</param>
        /// <param name="oldY">用偏移量计算的旧纵坐标。</param>
        /// <param name="handleNumber">控制点的号码，若为1则为开始点，否则为结束点。</param>
        protected override void DoMoveHandleTo1(int newX, int newY, int oldX, int oldY, int handleNumber)
        {
            string tErrInfo;
            TMSException tErr;
            try
            {
                // Handle 1 (start) or any other number (end) is set to the absolute position newX,
                // newY after conversion to millimetres.
                switch (handleNumber)
                {
                    case 1:
                        this.StartPoint = new PointF(System.Convert.ToSingle(MTPHelper.PToM(newX)), System.Convert.ToSingle(MTPHelper.PToM(newY)));
                        break;
                    default:
                        this.EndPoint = new PointF(System.Convert.ToSingle(MTPHelper.PToM(newX)), System.Convert.ToSingle(MTPHelper.PToM(newY)));
                        break;
                }
                this.Invalidate();
            }
            catch (System.Exception ex)
            {
                tErrInfo = this.ClassName + ".DoMoveHandleTo1()在 以相对位移来移动指定控制点到指定位置 时出现错误！";
                //记录错误信息。
                ErrorLog.LogErrorInfo(BaseAppInfo.ErrorLogFile, tErrInfo + "\r\n错误信息：" + ex.Message);
                tErr = new TMSException(tErrInfo + "错误描述： " + ex.Message);
                throw tErr;
            }
        }

        /// <summary>
        /// 以像素为单位移动控件。
        /// </summary>
        /// <param name="deltaX">横向偏移量（像素）。负数为向左移动，正数为向右移动。</param>
        /// <param name="deltaY">纵向偏移量（像素）。负数为向上移动，正数为向下移动。</param>
        protected override void DoMove(int deltaX, int deltaY)
        {
            bool tFlag;
            string tErrInfo;
            TMSException tErr;
            try
            {
                tFlag = false;
                // Each axis is shifted only when its delta is non-zero, and both endpoints move by
                // the same millimetre amount.
                if (deltaX != 0)
                {
                    // The start moves before the end, so the start is checked against the old end
                    // position. If the two coincide at that moment, the start is nudged by
                    // MTPHelper.MTOP before the end moves away.
                    this.StartPoint = new PointF(this.StartPoint.X + System.Convert.ToSingle(MTPHelper.PToM(deltaX)), this.StartPoint.Y);
                    this.EndPoint = new PointF(this.EndPoint.X + System.Convert.ToSingle(MTPHelper.PToM(deltaX)), this.EndPoint.Y);
                    tFlag = true;
                }
                if (deltaY != 0)
                {
                    this.StartPoint = new PointF(this.StartPoint.X, this.StartPoint.Y + System.Convert.ToSingle(MTPHelper.PToM(deltaY)));
                    this.EndPoint = new PointF(this.EndPoint.X, this.EndPoint.Y + System.Convert.ToSingle(MTPHelper.PToM(deltaY)));
                    tFlag = true;
                }
                // Invalidate runs only if something moved. A (0,0) move leaves the cached hit
                // region as it is.
                if (tFlag)
                {
                    this.Invalidate();
                }
            }
            catch (System.Exception ex)
            {
                tErrInfo = this.ClassName + ".DoMove()在 以像素为单位移动控件 时出现错误！";
                //记录错误信息。
                ErrorLog.LogErrorInfo(BaseAppInfo.ErrorLogFile, tErrInfo + "\r\n错误信息：" + ex.Message);
                tErr = new TMSException(tErrInfo + "错误描述： " + ex.Message);
                throw tErr;
            }
        }

        #endregion

        /// <summary>
        /// 销毁当前位置测试功能的区域路径、区域。
        /// 当修改控件的大小时，该方法被调用。
        /// </summary>
        public void Invalidate()
        {
            // Disposes and nulls the cached path, pen and region so that CreateAreaObjects
            // rebuilds them. Every endpoint setter calls this method, so any geometry change
            // passes through it. Each field is checked for null, so repeated calls do nothing
            // further.
            if (this.mAreaPath != null)
            {
                this.mAreaPath.Dispose();
                this.mAreaPath = null;
            }
            if (this.mAreaPen != null)
            {
                this.mAreaPen.Dispose();
                this.mAreaPen = null;
            }
            if (this.mAreaRegion != null)
            {
                this.mAreaRegion.Dispose();
                this.mAreaRegion = null;
            }
        }

        /// <summary>
        /// 创建位置测试功能的路径、画笔、区域。
        /// </summary>
        protected virtual void CreateAreaObjects()
        {
            string tErrInfo;
            TMSException tErr;
            try
            {
                //确保只创建一次。
                if (this.AreaPath != null)
                {
                    return;
                }
                this.mAreaPath = new System.Drawing.Drawing2D.GraphicsPath();
                // The 10-pixel black pen is used only to widen the path and never to draw.
                this.mAreaPen = new Pen(Color.Black, 10);
                this.mAreaPath.AddLine(this.StartPointPix, this.EndPointPix);
                // Widen turns the zero-area line into the outline of the band the pen would paint,
                // which Region can then test points against.
                this.mAreaPath.Widen(this.mAreaPen);
                this.mAreaRegion = new System.Drawing.Region(this.mAreaPath);
            }
            catch (System.Exception ex)
            {
                tErrInfo = this.ClassName + ".CreateAreaObjects()在 为位置测试创建绘图路径、区域对象 时出现错误！";
                //记录错误信息。
                ErrorLog.LogErrorInfo(BaseAppInfo.ErrorLogFile, tErrInfo + "\r\n错误信息：" + ex.Message);
                tErr = new TMSException(tErrInfo + "错误描述： " + ex.Message);
                throw tErr;
            }
        }

        #region OnChangedDisplayRatio

        /// <summary>
        /// 当更改了 报表元素族 的显示比例时，本方法被调用。
        /// </summary>
        /// <param name="newRatio">新显示比例。</param>
        /// <param name="preRatio">原显示比例。</param>
        protected override void OnChangedDisplayRatio(decimal newRatio, decimal preRatio)
        {
            // This is the scale factor from the old ratio to the new one; going from 1.0 to 1.5
            // gives 1.5. preRatio must not be zero, because decimal division by zero throws and
            // the exception leaves this method.
            decimal tMultiple = newRatio / preRatio;

            // Each coordinate is multiplied and then rounded by Convert.ToInt32, which rounds
            // halves to even. X 41 becomes 61.5 and then 62, while X 43 becomes 64.5 and then 64.
            // The start is set first, so the equal-point rule compares it with the unscaled end.
            this.StartPointPix = new System.Drawing.Point(
                System.Convert.ToInt32(this.StartPointPix.X * tMultiple),
                System.Convert.ToInt32(this.StartPointPix.Y * tMultiple));
            this.EndPointPix = new System.Drawing.Point(
                System.Convert.ToInt32(this.EndPointPix.X * tMultiple),
                System.Convert.ToInt32(this.EndPointPix.Y * tMultiple));
            this.Invalidate();
        }

        #endregion

        #endregion
    }
}
