/*
 * Event data reported after one page is printed. It holds a more-pages flag and a page number, and
 * both can be set freely.
 */
using System;

namespace NordaTor.TMS.DevLibrary
{
    /// <summary>
    ///  打印预览时的一页之后返回的参数
    /// </summary>
    public class AfterPrintOnePageArgs : EventArgs
    {
        // 是否有更多页
        private bool mHasMorePages;
        public bool HasMorePages
        {
            get
            {
                return this.mHasMorePages;
            }
            set
            {
                this.mHasMorePages = value;
            }
        }

        /// <summary>
        /// 当前正在打印的是第几页
        /// </summary>
        private int mPrintPageSNO;

        public int PrintPageSNO
        {
            get
            {
                return mPrintPageSNO;
            }
            set
            {
                mPrintPageSNO = value;
            }
        }

        /// <summary>
        /// Starts with no further pages and page number 0, and both stay that way until set.
        /// </summary>
        public AfterPrintOnePageArgs()
        {
            mHasMorePages = false;
            mPrintPageSNO = 0;
        }
    }
}
