/*
 * Draws an ellipse-shaped control inside the bounding rectangle it inherits from RectangleControl.
 * It reuses that class's handles, hit testing, resizing and normalization. For the designer it
 * replaces the whole screen drawing. For preview and print it overrides only the two millimetre
 * drawing hooks, which the inherited DoDrawForPreview_ and DoDrawForPrint_ call, background first
 * and then border. Hit testing still uses the bounding rectangle, so a click in a corner outside
 * the curve still hits the control.
 */
using System;
using System.Drawing;
using System.Drawing.Design;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace NordaTor.TMS.Common.Controls
{
    /// <summary>
    /// 椭圆控件
    /// </summary>
    public class EllipseControl : RectangleControl
    {
        #region 私有字段
        /// <summary>
        /// 应该XML片段中，有关该控件矩形范围的节点名称
        /// </summary>
        private const string mEntryRectangle = "Rect";
        #endregion

        #region 公共属性
        /// <summary>
        /// 控件类型名称
        /// </summary>
        public override string ControlTypeName
        {
            get { return "椭圆"; }
        }
        #endregion

        #region 构造器
        /// <summary>
        /// The implicit base constructor runs first and sets the type identity to "Rectangle". This
        /// line then overwrites it with the ellipse identity.
        /// </summary>
        public EllipseControl()
        {
            this.mTypeIdentity = "Ellipse";
            this.mCanInputData = false;
        }

        /// <summary>
        /// The base constructor sets the rectangle and turns both borders on. Only the identity and
        /// the input flag are replaced here.
        /// </summary>
        public EllipseControl(int x, int y, int width, int height)
            : base(x, y, width, height)
        {
            this.mTypeIdentity = "Ellipse";
            this.mCanInputData = false;
        }
        #endregion

        #region 绘制控件，使得控件支持设计
        /// <summary>
        ///  在设计器中用点进行绘制
        /// </summary>
        /// <param name="drawRectangle">绘制范围</param>
        /// <param name="g">绘图面板</param>
        /// <param name="drawPositionLine">绘制位置线</param>
        protected override void DoDrawForScreen_(Rectangle drawRectangle, Graphics g, bool drawPositionLine)
        {
            try
            {
                //绘制背景
                SolidBrush brush;
                // The fill uses the control's rectangle as stored, while the border below is drawn
                // on the normalized one.
                if (!this.Transparence)
                {
                    brush = new SolidBrush(this.BackColor);
                    g.FillEllipse(brush, this.Rectangle);
                    brush.Dispose();
                }

                //绘制边框
                Pen borderPen = null;
                if (this.DisplayBorder)
                {
                    borderPen = new Pen(this.BorderColor, this.BorderWidthP);
                    // Normalizing gives a non-negative width and height even while a resize has
                    // dragged one edge past the other.
                    RectangleF tempRectangle = GetNormalizedRectangle(this.Rectangle);
                    g.DrawEllipse(borderPen,
                        tempRectangle.X,
                        tempRectangle.Y,
                        tempRectangle.Width,
                        tempRectangle.Height);
                    borderPen.Dispose();
                }

                //绘制延长线
                if (drawPositionLine && this.Selected)
                {
                    // Unlike the base class's corner segments, each of these four dotted lines
                    // crosses the whole drawing area along one edge of the control. The first, for
                    // example, is vertical at the control's left edge and runs from the top of the
                    // area to the bottom.
                    borderPen = new Pen(Color.Blue, 1.0f);
                    borderPen.DashStyle = DashStyle.Dot;
                    g.DrawLine(borderPen, Rectangle.Left, drawRectangle.Top, Rectangle.Left, drawRectangle.Bottom);
                    g.DrawLine(borderPen, drawRectangle.Left, Rectangle.Top, drawRectangle.Right, Rectangle.Top);
                    g.DrawLine(borderPen, Rectangle.Right, drawRectangle.Top, Rectangle.Right, drawRectangle.Bottom);
                    g.DrawLine(borderPen, drawRectangle.Left, Rectangle.Bottom, drawRectangle.Right, Rectangle.Bottom);
                    borderPen.Dispose();
                }
            }
            catch
            {
                // Any drawing failure is shown as a red rectangle with both diagonals across the
                // drawing area.
                g.DrawRectangle(Pens.Red, drawRectangle);
                g.DrawLine(Pens.Red, drawRectangle.Left, drawRectangle.Top, drawRectangle.Right, drawRectangle.Bottom);
                g.DrawLine(Pens.Red, drawRectangle.Right, drawRectangle.Top, drawRectangle.Left, drawRectangle.Bottom);
            }
        }
        #endregion


        #region 用毫米绘制控件，使得控件支持预览和打印

        /// <summary>
        /// 用毫米绘制背景
        /// </summary>
        /// <param name="g">Graphics</param>
        /// <param name="rectangleMM">矩形大小</param>
        protected override void DrawBackground_MM(Graphics g, RectangleF rectangleMM)
        {
            // There is no try here, so an exception passes up to the catch of the inherited
            // preview or print method, which draws its error marker.
            SolidBrush brush = new SolidBrush(this.BackColor);
            g.FillEllipse(brush, rectangleMM);
            brush.Dispose();
        }

        /// <summary>
        /// 用毫米绘制边框
        /// </summary>
        /// <param name="g">Graphics</param>
        /// <param name="rectangleMM">矩形大小</param>
        protected override void DrawBorder_MM(Graphics g, RectangleF rectangleMM)
        {
            try
            {
                // BorderWidth is converted from decimal to float for the pen, whereas the screen
                // drawing uses BorderWidthP.
                Pen borderPen = new Pen(this.BorderColor, Convert.ToSingle(this.BorderWidth));
                g.DrawEllipse(borderPen,
                    rectangleMM.X,
                    rectangleMM.Y,
                    rectangleMM.Width,
                    rectangleMM.Height);
                borderPen.Dispose();
            }
            catch
            {
                // The error marker covers rectangleMM, not the caller's drawing area, and drawing
                // goes on after it.
                g.DrawRectangle(Pens.Red, rectangleMM.X, rectangleMM.Y, rectangleMM.Width, rectangleMM.Height);
                g.DrawLine(Pens.Red, rectangleMM.Left, rectangleMM.Top, rectangleMM.Right, rectangleMM.Bottom);
                g.DrawLine(Pens.Red, rectangleMM.Right, rectangleMM.Top, rectangleMM.Left, rectangleMM.Bottom);
            }
        }
        #endregion
    }
}
