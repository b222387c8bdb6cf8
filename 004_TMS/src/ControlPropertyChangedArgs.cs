/*
 * Event data holding a related-control count that is fixed at construction, with no setter and no
 * range check, so any int, negatives included, passes through.
 */
using System;

namespace NordaTor.TMS.Common
{
    public class ControlPropertyChangedArgs : EventArgs
    {
        private int m_ReleateControlCount;

        /// <summary>
        /// 与事件相关的控件个数
        /// </summary>
        public int ReleateControlCount
        {
            get { return m_ReleateControlCount; }
        }

        public ControlPropertyChangedArgs(int releateControlCount)
        {
            this.m_ReleateControlCount = releateControlCount;
        }
    }
}
