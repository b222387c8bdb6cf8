/*
 * Represents a guide line for the designer, either horizontal or vertical, stored as one pixel
 * coordinate plus a length, with a string-keyed dictionary of related controls. Setting Location
 * rebuilds the control's Rectangle as a one-pixel-thick strip, so the base class sees the line
 * where it is drawn. Drawing, hit testing, cursor choice and moving all branch on AlighType. The
 * line is painted only in design mode and never in preview or print. Hit testing uses a widened
 * path that CreateAreaObjects builds on first use, and OnChangedDisplayRatio reads the location
 * back from Rectangle after a zoom change.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using NordaTor.TMS.Common.AppException;
using NordaTor.Utility;
using System.Collections.Generic;
using System.Windows.Forms;

namespace NordaTor.TMS.Common.Controls
{
    public class AlignLineControl : LineControl
    {
        #region 变量

        /// <summary>
        /// Chooses which axis Location refers to; values other than Horizontal and Vertical fall
        /// through every switch without drawing, moving or adding a hit-test line, and get the
        /// default cursor.
        /// </summary>
        private AlignTypes mAlighType;
        /// <summary>
        /// Pixel coordinate of the line: the Y for a horizontal line, the X for a vertical one.
        /// </summary>
        private int mLocation;
        /// <summary>
        /// Extent in pixels along the line's own axis, starting at 0; it sizes the Rectangle and
        /// the hit-test path, while screen drawing instead runs to the edge of the drawing
        /// rectangle.
        /// </summary>
        private int mLength;
        private string mAlignLineID;
        /// <summary>
        /// Starts empty in both constructors; keys and values are filled by callers through
        /// RelatedControls.
        /// </summary>
        private Dictionary<string, NordaTor.TMS.Common.Controls.BaseControl> mRelatedControls;

        #endregion

        #region 属性

        /// <summary>
        /// 对齐线的类型
        /// </summary>
        public AlignTypes AlighType
        {
            set { mAlighType = value; }
            get { return mAlighType; }
        }

        /// <summary>
        /// 对齐线的位置
        /// </summary>
        public int Location
        {
            set 
            { 
                // The field is stored before the comparisons below, so Location reads back the new
                // value even when the Rectangle is left as it was.
                mLocation = value;
                switch (mAlighType)
                {
                    case AlignTypes.Horizontal:
                        // The Rectangle is replaced only when its Y differs, so setting the same
                        // location twice keeps it; e.g. location 120 with length 600 gives the
                        // strip (0, 120, 600, 1).
                        if (mLocation != this.Rectangle.Y)
                        {
                            this.Rectangle = new Rectangle(0, mLocation, mLength, 1);
                        }
                        break;
                    case AlignTypes.Vertical:
                        if (mLocation != this.Rectangle.X)
                        {
                            // The vertical case mirrors the horizontal one: a strip 1 pixel wide
                            // and mLength high, starting at the top edge.
                            this.Rectangle = new Rectangle(mLocation, 0, 1, mLength);
                        }
                        break;
                    default:
                        break;
                }
                // A repaint is requested even when the Rectangle did not change.
                this.Invalidate();
            }
            get { return mLocation; }
        }

        /// <summary>
        /// 对齐线的位置（毫米）
        /// </summary>
        public decimal LocationMM
        {
            // Millimetres are converted to pixels and routed through Location, so the Rectangle
            // and the repaint follow as well.
            set { this.Location = MTPHelper.MToP(value); }
            // Reads the stored pixel location, converts it to millimetres and passes the result
            // through MathHelper.AdjustValueFor02.
            get { return MathHelper.AdjustValueFor02(MTPHelper.PToM(this.mLocation)); }
        }

        /// <summary>
        /// 线上某点的ID
        /// </summary>
        public string AlignLineID
        {
            set 
            { 
                mAlignLineID = value;
                // Each assignment also gives the control a fresh 32-digit hexadecimal Name that
                // has no link to the ID value; the constructors write mAlignLineID directly and so
                // leave Name alone.
                this.Name = Guid.NewGuid().ToString("N");
            }
            get { return mAlignLineID; }
        }

        internal int Length
        {
            set { mLength = value; }
            get { return mLength; }
        }

        /// <summary>
        /// 控件类型名（用于在菜单中显示控件类型）
        /// </summary>
        public override string ControlTypeName
        {
            get
            {
                return "对齐线";
            }
        }

        /// <summary>
        /// 存储每一个关联的控件（对齐类型，对齐后的位置属性值）
        /// </summary>
        public Dictionary<string, NordaTor.TMS.Common.Controls.BaseControl> RelatedControls
        {
            set { mRelatedControls = value; }
            get { return mRelatedControls; }
        }

        #endregion

        #region 常量、变量

        private string ClassName
        {
            get
            {
                return "NordaTor.TMS.Common.Controls.AlignLineControl";
            }
        }

        #endregion

        #region 构造方法

        public AlignLineControl() 
        {
            // The default line is horizontal at 0; mLength stays 0 until Length is set.
            mTypeIdentity = "AlignLine";
            mLocation = 0;//对齐线的位置
            mAlighType = AlignTypes.Horizontal;//对齐线的类型
            mAlignLineID = Guid.NewGuid().ToString("N");//线上某点的ID
            this.BorderColor = Color.Pink;//默认的对齐线颜色
            mRelatedControls = new Dictionary<string, BaseControl>();
        }

        public AlignLineControl(AlignTypes alignType, int location, int length, string alignLineID)
        {
            mTypeIdentity = "AlignLine";
            mAlighType = alignType;//对齐线的类型
            this.Location = location;//对齐线的位置
            mLength = length;
            mAlignLineID = alignLineID;//线上某点的ID
            this.BorderColor = Color.DeepPink;//默认的对齐线颜色
            mRelatedControls = new Dictionary<string, BaseControl>();
        }

        #endregion

        #region 私有方法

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
                if (this.ApplicationType == ApplicationTypes.Design)
                {
                    // The main line uses the border width and a dash pattern; the second pen is
                    // solid and one pixel wide and is only used for the selection mark.
                    Pen pen = new Pen(this.BorderColor, (float)this.BorderWidthP);
                    Pen selectedPen = new Pen(this.BorderColor, 1);
                    pen.DashStyle = DashStyle.Dash;
                    switch (AlighType)
                    {
                        case AlignTypes.Horizontal:
                            // The line spans from 0 to the right edge of the drawing rectangle,
                            // not to mLength.
                            g.DrawLine(pen, 0, this.Location, drawRectangle.Right, this.Location);
                            if (this.Selected == true)
                            {
                                // Selection is shown as a solid line one pixel below the dashed
                                // one; the vertical case puts it one pixel to the right.
                                g.DrawLine(selectedPen, 0, this.Location + 1, drawRectangle.Right, this.Location + 1);
                            }
                            break;
                        case AlignTypes.Vertical:
                            g.DrawLine(pen, this.Location, 0, this.Location, drawRectangle.Bottom);
                            if (this.Selected == true)
                            {
                                g.DrawLine(selectedPen, this.Location + 1, 0, this.Location + 1, drawRectangle.Bottom);
                            }
                            break;
                        default:
                            break;
                    }
                    pen.Dispose();
                    selectedPen.Dispose();
                }
            }
            catch
            {
                // Any drawing failure is caught and replaced by a red box with both diagonals
                // instead of passing the exception on.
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
            //不需要绘制控件
        }

        /// <summary>
        /// 执行在打印图面上面绘制控件
        /// </summary>
        /// <param name="drawRectangle">绘图矩形区域</param>
        /// <param name="g">绘图图面</param>
        protected override void DoDrawForPrint_(RectangleF drawRectangle, Graphics g)
        {
            //不需要绘制控件
        }

        /// <summary>
        /// 执行用以绘制尺寸柄的方法
        /// </summary>
        /// <param name="g">绘制绘制尺寸柄的绘图图面</param>
        protected override void DoDrawHandles(Graphics g)
        {
            //不绘制尺寸柄
        }

        /// <summary>
        /// 执行测试指定的点处于控件的什么位置的方法
        /// </summary>
        /// <param name="point">绘图图面坐标</param>
        /// <returns>返回 -1则不在当前控件里，返回 0则在控件的内部</returns>
        protected override int DoTestPointPosition(Point point)
        {
            //不处理尺寸柄
            if (this.PointInObject(point))
            {
                // Only 0 (inside) or -1 is returned, because the line has no size handles.
                return 0;
            }
            else
            {
                return -1;
            }
        }

        /// <summary>
        /// 执行测试指定的点测试控件的内部区域的方法
        /// </summary>
        /// <param name="point">视图坐标系中一点</param>
        /// <returns>返回 true点在控件内，返回 false点不在控件内</returns>
        protected override bool PointInObject(Point point)
        {
            try
            {
                // Builds the hit-test region on first use; later calls reuse it.
                this.CreateAreaObjects();
                return this.AreaRegion.IsVisible(point);
            }
            catch (Exception ex)
            {
                //处理异常
                string eventDescript = "" + this.ClassName + ".PointInObject()"
                     + "在 测试指定的点是否在控件内部 时出现错误！";
                // The failure is logged, then rethrown as a TMSException that carries only the
                // original message.
                ErrorLog.LogErrorInfo(BaseAppInfo.ErrorLogFile, eventDescript + "\r\n" + "错误信息：" + ex.Message);
                TMSException TMSExcep = new TMSException(eventDescript + "错误描述： " + ex.Message);
                throw TMSExcep;
            }
        }

        /// <summary>
        /// 执行测试指定的区域与控件交叉的方法
        /// </summary>
        /// <param name="rectangle">视图坐标系中一区域</param>
        /// <returns>始终返回 false</returns>
        protected override bool IntersectsWith(Rectangle rectangle)
        {
            //不判断区域是否交叉
            return false;
        }

        /// <summary>
        /// 执行返回参数值指定的尺寸柄指针类型的方法
        /// </summary>
        /// <param name="handleNumber">尺寸柄的编号，为小于8的正整数</param>
        /// <returns>尺寸柄指针类型的方法</returns>
        protected override Cursor GetSelfHandleCursor(int handleNumber)
        {
            // handleNumber is ignored; the cursor depends only on the line's axis.
            switch (this.AlighType)
            {
                case AlignTypes.Horizontal:
                    return Cursors.NoMoveHoriz;
                case AlignTypes.Vertical:
                    return Cursors.NoMoveVert;
                default:
                    return Cursors.Default;
            }
        }

        /// <summary>
        /// 执行以像素为单位移动控件的方法
        /// </summary>
        /// <param name="deltaX">水平变化值</param>
        /// <param name="deltaY">垂直变化值</param>
        protected override void DoMove(int deltaX, int deltaY)
        {
            try
            {
                bool invalidate = false;
                // Only the component across the line is applied: a horizontal line takes deltaY
                // and a vertical one takes deltaX. E.g. a drag of (7, -3) moves a horizontal line
                // up 3 pixels and drops the 7.
                if (this.AlighType == AlignTypes.Horizontal
                        && deltaY != 0)
                {
                    this.Location = this.Location + deltaY;
                    invalidate = true;
                }
                else if (this.AlighType == AlignTypes.Vertical
                        && deltaX != 0)
                {
                    this.Location = this.Location + deltaX;
                    invalidate = true;
                }
                if (invalidate)
                {
                    // The Location setter has already invalidated, so this repeats the request.
                    this.Invalidate();
                }
            }
            catch (Exception ex)
            {
                //处理异常
                string eventDescript = "" + this.ClassName + ".DoMove()"
                     + "在 以像素为单位移动控件 时出现错误！";
                ErrorLog.LogErrorInfo(BaseAppInfo.ErrorLogFile, eventDescript + "\r\n" + "错误信息：" + ex.Message);
                TMSException TMSExcep = new TMSException(eventDescript + "错误描述： " + ex.Message);
                throw TMSExcep;
            }
        }
        #endregion

        /// <summary>
        /// 执行用以为位置测试创建绘图路径、区域、矩阵类的私有方法
        /// </summary>
        protected override void CreateAreaObjects()
        {
            try
            {
                // Returns early while AreaPath is set, so the path and region are built once and
                // then reused.
                if (this.AreaPath != null)
                {
                    return;
                }
                //创建绘图路径对象
                this.AreaPath = new GraphicsPath();
                //创建控件的位置测试画笔
                this.AreaPen = new Pen(Color.Black, 10);
                if (AlighType == AlignTypes.Horizontal)
                {
                    // The hit path runs from 0 to mLength, which is the same span as the
                    // Rectangle.
                    this.AreaPath.AddLine(0, this.Location, mLength, this.Location);
                }
                else if (AlighType == AlignTypes.Vertical)
                {
                    this.AreaPath.AddLine(this.Location, 0, this.Location, mLength);
                }
                this.AreaPath.Widen(this.AreaPen);
                //创建绘图区域对象
                this.AreaRegion = new Region(AreaPath);
            }
            catch (Exception ex)
            {
                //处理异常
                string eventDescript = "" + this.ClassName + ".CreateAreaObjects()"
                      + "在 为位置测试创建绘图路径、区域对象 时出现错误！";
                ErrorLog.LogErrorInfo(BaseAppInfo.ErrorLogFile, eventDescript + "\r\n" + "错误信息：" + ex.Message);
                TMSException TMSExcep = new TMSException(eventDescript + "错误描述： " + ex.Message);
                throw TMSExcep;
            }
        }

        protected override void OnChangedDisplayRatio(decimal newRatio, decimal preRatio)
        {
            //按控件的矩形区域更新对齐线的位置
            switch (mAlighType)
            {
                case AlignTypes.Horizontal:
                    // Copies the position straight from Rectangle into the field; going through
                    // Location would rebuild the Rectangle from mLength and repaint a second time.
                    mLocation = this.Rectangle.Y;
                    break;
                case AlignTypes.Vertical:
                    mLocation = this.Rectangle.X;
                    break;
                default:
                    break;
            }
            this.Invalidate();
        }
        #endregion
    }
}
