/*
 * Carries the ticket identifier when the ticket management type changes.
 */
using System;

namespace NordaTor.TMS.Common
{
    /// <summary>
    /// 票据管理类型改变事件的相关信息
    /// </summary>
    public class TicketManageChangedArgs : EventArgs
    {
        /// <summary>
        /// Has a public setter, so a handler can replace the identifier; no null or empty check is
        /// made.
        /// </summary>
        private string mTicketID;
        /// <summary>
        /// 票据标识
        /// </summary>
        public string TicketID
        {
            get { return mTicketID; }
            set { mTicketID = value; }
        }

        /// <summary>
        /// 默认构造方法
        /// </summary>
        /// <param name="ticketID">票据标识</param>
        public TicketManageChangedArgs(string ticketID)
        {
            mTicketID = ticketID;
        }
    }
}
