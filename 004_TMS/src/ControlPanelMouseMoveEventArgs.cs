using System;

namespace NordaTor.TMS.Common
{
    /// <summary>
    /// 控件面板鼠标移动事件的相关参量
    /// </summary>
    public class ControlPanelMouseMoveEventArgs : EventArgs
    {
        /// <summary>
        /// Decimal coordinates measured from the panel origin. No range check is applied, so values
        /// may be negative.
        /// </summary>
        private decimal mX;
        /// <summary>
        /// 鼠标相对于控件面板原点的水平距离
        /// </summary>
        public decimal X
        {
            get { return mX; }
            set { mX = value; }
        }

        private decimal mY;
        /// <summary>
        /// 鼠标相对于控件面板原点的垂直距离
        /// </summary>
        public decimal Y
        {
            get { return mY; }
            set { mY = value; }
        }

        /// <summary>
        /// 默认构造方法
        /// </summary>
        /// <param name="x">水平距离</param>
        /// <param name="y">垂直距离</param>
        public ControlPanelMouseMoveEventArgs(decimal x, decimal y)
        {
            this.mX = x;
            this.mY = y;
        }
    }
}
