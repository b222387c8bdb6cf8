/*
 * Carries the horizontal and vertical offsets applied when printing. Handlers can read them and
 * also overwrite them through the setters.
 */
using System;

namespace NordaTor.TMS.Common
{
    /// <summary>
    /// 调整打印坐标偏移值事件的相关信息
    /// </summary>
    public class ChangePrintOffsetArgs : EventArgs
    {
        /// <summary>
        /// Uses decimal rather than a floating type, so values such as 0.1 are stored exactly.
        /// </summary>
        private decimal mOffsetX;
        /// <summary>
        /// 打印时的水平偏移值
        /// </summary>
        public decimal OffsetX
        {
            get { return mOffsetX; }
            set { mOffsetX = value; }
        }

        private decimal mOffsetY;
        /// <summary>
        /// 打印时的垂直偏移值
        /// </summary>
        public decimal OffsetY
        {
            get { return mOffsetY; }
            set { mOffsetY = value; }
        }

        /// <summary>
        /// 默认构造方法
        /// </summary>
        /// <param name="offsetX">水平偏移值</param>
        /// <param name="offsetY">垂直偏移值</param>
        public ChangePrintOffsetArgs(decimal offsetX, decimal offsetY)
        {
            // Stored as given; negative and zero offsets are accepted.
            this.mOffsetX = offsetX;
            this.mOffsetY = offsetY;
        }
    }
}
