/*
 * Event data for an error during printing. It holds a message and the exception as two separate
 * settable values, and both are null until set.
 */
using System;

namespace NordaTor.TMS.DevLibrary
{
    /// <summary>
    /// 打印过程中出错返回参数
    /// </summary>
    public class PrintErrorArgs : EventArgs
    {
        private string mMessage;
       /// <summary>
       /// 打印过程中抛出的错误的消息
       /// </summary>
        public string Message
        {
            get
            {
                return this.mMessage;
            }
            set
            {
                this.mMessage = value;
            }
        }

        private Exception ex;
        /// <summary>
        /// 打印过程中抛出的错误
        /// </summary>
        public Exception Exeption
        {
            get
            {
                return this.ex;
            }
            set
            {
                ex = value;
            }
        }


        public PrintErrorArgs()
        {
        }
    }
}
