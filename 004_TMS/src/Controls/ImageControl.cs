/*
 * A rectangle-based control that paints a picture loaded from a file on screen, in print preview
 * and on the printer. Setting ImageFileName loads the file into Image. Each of the three DoDraw
 * overrides paints the background unless Transparence is set, then the picture stretched to the
 * control's area, then the border if DisplayBorder is set, so the border lies on top. Screen
 * drawing uses the pixel Rectangle, while preview and print use RectangleMM, and only printing
 * honours DoNotPrintImage. Any exception while drawing is replaced by a red box with a cross over
 * the drawing area.
 */
namespace NordaTor.TMS.Common.Controls
{
    using System;
    using System.Drawing;
    using NordaTor.Utility;
    using System.Drawing.Design;
    using System.IO;
    using NordaTor.TMS.Common.ControlPropertyManage.UIEditors;

    /// <summary>
    /// 图片控件类
    /// </summary>
    /// <remarks>文件名：App_Common/Controls/ImageControl.ext.cs</remarks>
    [Serializable]
    public class ImageControl : RectangleControl
    {
        #region 字段
        private StringAlignment mAlignment;
        private StringAlignment mLineAlignment;
        private string mImageFileName;
        private Image mImage;
        private bool mDoNotPrintImage;

        #endregion

        #region 公用属性
        
        /// <summary>
        /// 水平边距
        /// </summary>
        public StringAlignment Alignment
        {
            get { return mAlignment; }
            set { mAlignment = value; }
        }
        /// <summary>
        /// 垂直边距
        /// </summary>
        public StringAlignment LineAlignment
        {
            get { return mLineAlignment; }
            set { mLineAlignment = value; }
        }
        /// <summary>
        /// 图片文件名
        /// </summary>
        /// <remarks>设置控件的图片时若文件不存在则清除原有图片</remarks>
        public string ImageFileName
        {
            get { return mImageFileName; }
            set 
            {
                // The name is stored before the load is tried, so it keeps the new value even when
                // the file is missing or fails to load.
                mImageFileName = value;
                // File.Exists also returns false for a null or empty name, so those values clear
                // the picture too.
                if (File.Exists(mImageFileName))
                {
                    try
                    {
                        // Image.FromFile throws OutOfMemoryException when the file is not a valid
                        // image. That exception is only logged here, leaving the previous Image in
                        // place, while other exceptions reach the caller. The loaded Image keeps
                        // its file open for as long as it lives.
                        Image = Image.FromFile(mImageFileName);
                    }
                    catch (OutOfMemoryException)
                    {
                        ErrorLog.LogErrorInfo(BaseAppInfo.ErrorLogFile, "加载图片文件时出现内存不足异常！");
                    }
                }
                else
                {
                    Image = null;
                }
            }
        }
        /// <summary>
        /// 图片
        /// </summary>
        public Image Image
        {
            get { return mImage; }
            set { mImage = value; }
        }
        /// <summary>
        /// 是否不打印图片
        /// </summary>
        public bool DoNotPrintImage
        {
            get { return mDoNotPrintImage; }
            set { mDoNotPrintImage = value; }
        }

        /// <summary>
        /// 控件的类型名称
        /// </summary>
        public override string ControlTypeName
        {
            get { return "图片"; }
        }
        #endregion

        #region 构造函数

        /// <summary>
        /// ImageControl构造函数
        /// </summary>
        public ImageControl()
        {
            InitFields();
            Initialize();
        }
        /// <summary>
        /// ImageControl构造函数
        /// </summary>
        /// <param name="x">控件的中心位置坐标值（单位0.01mm）</param>
        /// <param name="y">控件的中心位置坐标值（单位0.01mm）</param>
        /// <param name="width">控件的宽度（单位0.01mm）</param>
        /// <param name="height">控件的高度（单位0.01mm）</param>
        public ImageControl(int x, int y, int width, int height)
            : base(x, y, width, height)
        {
            InitFields();
            Initialize();
        }
        #endregion

        #region 重写基类中的方法

        /// <summary>
        /// 按屏幕显示绘制本控件
        /// </summary>
        /// <param name="drawRectangle">在指定绘图设备上的绘制区域</param>
        /// <param name="g">绘图对象</param>
        /// <param name="drawPositionLine">是否绘制位置线</param>
        protected override void DoDrawForScreen_(Rectangle drawRectangle, Graphics g, bool drawPositionLine)
        {
            try
            {
                // Background first, picture next, border last: this order decides what covers
                // what.
                if (!Transparence) DrawBackground_Pix(g);      // 绘制背景色和底图
                DrawPicture_Pix(g);                      // 绘制图片
                if (DisplayBorder) this.DrawBorder_Pix(g);           // 绘制边框

                // The stretch lines are drawn only on screen, and only when the caller asks for
                // them and the control is selected, so preview and print never show them.
                if (drawPositionLine && Selected)
                {
                    DrawDelayLine(g, drawRectangle);      // 绘制位置拉伸线
                }
            }
            catch
            {
                // A red rectangle with both diagonals marks a control that failed to draw; the
                // exception is swallowed, so the caller continues with the rest of the drawing.
                g.DrawRectangle(Pens.Red, drawRectangle);
                g.DrawLine(Pens.Red, drawRectangle.Left, drawRectangle.Top, drawRectangle.Right, drawRectangle.Bottom);
                g.DrawLine(Pens.Red, drawRectangle.Right, drawRectangle.Top, drawRectangle.Left, drawRectangle.Bottom);
            }
        }
        /// <summary>
        /// 按打印预览绘制本控件
        /// </summary>
        /// <param name="drawRectangle">在指定绘图设备上的绘制区域</param>
        /// <param name="g">绘图对象</param>
        protected override void DoDrawForPreview_(RectangleF drawRectangle, Graphics g)
        {
            try
            {
                // Preview and print draw in paper units from RectangleMM, not in the drawRectangle
                // passed in; drawRectangle is used only by the red failure marker.
                RectangleF mmRect = RectangleMM;    // 打印纸上的区域

                if (!Transparence) DrawBackground_MM(g, mmRect);    // 绘制背景色和底图
                DrawPicture_MM(g, mmRect);                     // 绘制图片
                if (DisplayBorder) this.DrawBorder_MM(g, mmRect);         // 绘制边框
            }
            catch
            {
                g.DrawRectangle(Pens.Red, drawRectangle.X, drawRectangle.Y, drawRectangle.Width, drawRectangle.Height);
                g.DrawLine(Pens.Red, drawRectangle.Left, drawRectangle.Top, drawRectangle.Right, drawRectangle.Bottom);
                g.DrawLine(Pens.Red, drawRectangle.Right, drawRectangle.Top, drawRectangle.Left, drawRectangle.Bottom);
            }
        }
        /// <summary>
        /// 按打印机打印绘制本控件
        /// </summary>
        /// <param name="drawRectangle">在指定绘图设备上的绘制区域</param>
        /// <param name="g">绘图对象</param>
        protected override void DoDrawForPrint_(RectangleF drawRectangle, Graphics g)
        {
            try
            {
                RectangleF mmRect = RectangleMM;    // 打印纸上的区域

                if (!Transparence) DrawBackground_MM(g, mmRect);    // 绘制背景色和底图
                // Unlike preview, printing skips the picture when DoNotPrintImage is set, so the
                // picture shows on screen and in preview but not on paper. Background and border
                // are still printed.
                if (!DoNotPrintImage) DrawPicture_MM(g, mmRect);                     // 绘制图片
                if (DisplayBorder) this.DrawBorder_MM(g, mmRect);         // 绘制边框
            }
            catch
            {
                g.DrawRectangle(Pens.Red, drawRectangle.X, drawRectangle.Y, drawRectangle.Width, drawRectangle.Height);
                g.DrawLine(Pens.Red, drawRectangle.Left, drawRectangle.Top, drawRectangle.Right, drawRectangle.Bottom);
                g.DrawLine(Pens.Red, drawRectangle.Right, drawRectangle.Top, drawRectangle.Left, drawRectangle.Bottom);
            }
        }
        #endregion

        #region 绘制函数

        /// <summary>
        /// 按像素长度绘制图片
        /// </summary>
        /// <param name="g">绘图对象</param>
        private void DrawPicture_Pix(Graphics g)
        {
            // With no image loaded nothing is drawn here, which leaves just the background and the
            // border.
            if (Image == null) return;
            // 画图片,注意,图片绘制到控件的区域(而不是绘制到位置拉伸区域)
            g.DrawImage(Image, Rectangle);
        }
        /// <summary>
        /// 按毫米长度绘制图片
        /// </summary>
        /// <param name="g">绘图对象</param>
        /// <param name="rectangleMM">指定打印区域</param>
        private void DrawPicture_MM(Graphics g, RectangleF rectangleMM)
        {
            if (Image == null) return;
            // 画图片,注意,图片绘制到控件的区域(而不是绘制到位置拉伸区域)
            g.DrawImage(Image, rectangleMM);
        }
        #endregion

        #region 私有方法

        /// <summary>
        /// 初始化成员变量
        /// </summary>
        private void InitFields()
        {
            // 内部属性
            mAlignment = StringAlignment.Center;
            mLineAlignment = StringAlignment.Center;
            // ControlTypeIdentity 标识
            mTypeIdentity = "Image";
            // 共有属性
            mImageFileName = "";
            // Image is set through its property, while mImageFileName is set on the field
            // directly, so the file-loading setter does not run during construction.
            Image = null;
            DoNotPrintImage = false;
            // 特有属性
            mCanInputData = false;  // 因为不具有输入属性，所以这里设置为false
        }
        #endregion

        #region 内部枚举类型

        /// <summary>
        /// 图片显示类型
        /// </summary>
        public enum ImageDisplayStyle
        {
            /// <summary>
            /// 指定比例
            /// </summary>
            Special = 0,
            /// <summary>
            /// 标准比例
            /// </summary>
            Standard = 1,
            /// <summary>
            /// 拉伸比例
            /// </summary>
            Stretch = 2,
        }
        #endregion
    }
}
