/*
 * Sets the Windows Forms styles that make a Panel paint itself only in WM_PAINT, through an
 * off-screen buffer, which reduces flicker on redraw.
 */
using System.Windows.Forms;

namespace NordaTor.TMS.Common.DesignArea
{
    /// <summary>
    /// 双缓冲Panel
    /// </summary>
    public class DoubleBufferPanel : System.Windows.Forms.Panel
    {
        /// <summary>
        /// 构造函数
        /// </summary>
        public DoubleBufferPanel()
        {

            SetStyle(ControlStyles.UserPaint, true);
            SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            SetStyle(ControlStyles.DoubleBuffer, true);
        }
    }
}
