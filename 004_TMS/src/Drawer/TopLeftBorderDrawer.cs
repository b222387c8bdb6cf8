/*
 * Draws a three-line border on a given Graphics, along the top and left edges or along the left
 * edge only. The border is a 2-pixel white line, a 4-pixel light gray line and a 1-pixel black
 * line, placed at offsets 1, 4 and 6 from the edge. The caller passes the extent in width and
 * height. Any drawing error is logged and rethrown as a TMSException.
 */
using System;
using System.Drawing;
using NordaTor.TMS.Common.Controls;
using NordaTor.TMS.Common.ControlPropertyManage.ControlPropertis;

using NordaTor.TMS.Common;

namespace NordaTor.TMS.Common.Drawer
{
    /// <summary>
    /// 顶边和左边的画法
    /// 用于绘制顶边和左边的公共类
    /// </summary>
    public class TopLeftBorderDrawer
    {
        /// <summary>
        /// This uses the runtime type, so a subclass puts its own name into the error messages.
        /// </summary>
        private string ClassName
        {
            get
            {
                return this.GetType().FullName;
            }
        }
        /// <summary>
        /// 绘制顶边
        /// </summary>
        /// <param name="g"></param>
        /// <param name="width"></param>
        /// <param name="height"></param>
        public void DrawTopBorder(Graphics g, int width, int height)
        {
            try
            {
                //绘制白线
                Pen tmpPen = new Pen(Color.White, 2);
                // A pen's width is centred on its line. The 2-pixel white line at y=1 covers rows
                // 0 to 2, the 4-pixel gray line at y=4 covers rows 2 to 6, and the black line at
                // y=6 runs along the inner edge of the gray band.
                g.DrawLine(tmpPen, 0, 1, width, 1);
                g.DrawLine(tmpPen, 1, 0, 1, height);
                // Each pen is disposed before tmpPen is pointed at the next one, because a Pen
                // holds a GDI+ resource.
                tmpPen.Dispose();

                //绘制灰线
                tmpPen = new Pen(Color.LightGray, 4);
                g.DrawLine(tmpPen, 2, 4, width, 4);
                g.DrawLine(tmpPen, 4, 2, 4, height);
                tmpPen.Dispose();

                //绘制黑线
                tmpPen = new Pen(Color.Black, 1);
                // Both black lines start at (6,6), so they meet at the corner without reaching
                // into the lighter bands.
                g.DrawLine(tmpPen, 6, 6, width, 6);
                g.DrawLine(tmpPen, 6, 6, 6, height);
                tmpPen.Dispose();
            }
            catch (System.Exception ex)
            {
                string baseComment = ClassName + ".DrawTopBorder()在 绘制顶边 时出现错误！";
                NordaTor.Utility.ErrorLog.LogErrorInfo(BaseAppInfo.ErrorLogFile, baseComment + "\r\n错误信息：" + ex.Message);
                AppException.TMSException appException = new AppException.TMSException(baseComment + "错误描述： " + ex.Message);
                throw appException;
            }
        }

        /// <summary>
        /// 绘制左边
        /// </summary>
        /// <param name="g"></param>
        /// <param name="width"></param>
        /// <param name="height"></param>
        public void DrawLeftBorder(Graphics g, int width, int height)
        {
            try
            {
                //绘制白线
                Pen tmpPen = new Pen(Color.White, 2);
                // This uses the same x offsets as the left strip in DrawTopBorder. Each line here
                // starts at y=0 because there is no top strip to meet.
                g.DrawLine(tmpPen, 1, 0, 1, height);
                tmpPen.Dispose();

                //绘制灰线
                tmpPen = new Pen(Color.LightGray, 4);
                g.DrawLine(tmpPen, 4, 0, 4, height);
                tmpPen.Dispose();

                //绘制黑线
                tmpPen = new Pen(Color.Black, 1);
                g.DrawLine(tmpPen, 6, 0, 6, height);
                tmpPen.Dispose();

            }
            catch (System.Exception ex)
            {
                string baseComment = ClassName + ".DrawLeftBorder()在 绘制左边 时出现错误！";
                NordaTor.Utility.ErrorLog.LogErrorInfo(BaseAppInfo.ErrorLogFile, baseComment + "\r\n错误信息：" + ex.Message);
                AppException.TMSException appException = new AppException.TMSException(baseComment + "错误描述： " + ex.Message);
                throw appException;
            }
        }
    }
}
