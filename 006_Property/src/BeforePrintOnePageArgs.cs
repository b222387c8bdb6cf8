/*
 * Event data created before one page is printed. It carries a fixed page number and a string-keyed
 * dictionary of values that can be filled or replaced.
 */
using System;
using System.Collections.Generic;

namespace NordaTor.TMS.DevLibrary
{
    /// <summary>
    /// 打印预览时的一页之前返回的参数
    /// </summary>
    public class BeforePrintOnePageArgs : EventArgs
    {
        private Dictionary<string, object> m_ControlValues;

        public Dictionary<string, object> ControlValues
        {
            get
            {
                return this.m_ControlValues;
            }
            set
            {
                this.m_ControlValues = value;
            }
        }

        /// <summary>
        /// 当前正在打印的是第几页
        /// </summary>
        private int mPrintPageSNO;

        /// <summary>
        /// There is no setter, so the page number can only be given through the constructor.
        /// </summary>
        public int PrintPageSNO
        {
            get
            {
                return mPrintPageSNO;
            }
        }

        public BeforePrintOnePageArgs(int printPageSNO)
        {
            // The dictionary starts empty rather than null, though the setter can replace it with
            // null later.
            m_ControlValues = new Dictionary<string, object>();
            mPrintPageSNO = printPageSNO;
        }
    }
}
