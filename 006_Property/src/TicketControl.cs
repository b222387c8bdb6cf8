/*
 * Ticket display control that keeps its template's controls in the base class's BaseControlsList,
 * exposed here as ControlList. InitControlList creates the list only when none exists and
 * otherwise calls ReInitialize on the existing instance, so the same list object is kept.
 */
using System.ComponentModel;
using NordaTor.TMS.Common.DesignArea;

namespace NordaTor.TMS.DevLibrary
{
    /// <summary>
    /// 显示票据的控件。
    /// </summary>
    internal class TicketControl : BaseControlPanel
    {
        /// <summary>
        /// 当前模板中的控件列表。
        /// </summary>
        [Browsable(false)]
        public ControlList ControlList
        {
            // The 'as' cast returns null rather than throwing if the base list is of another type.
            get { return base.BaseControlsList as ControlList; }
            set { base.BaseControlsList = value; }
        }

        /// <summary>
        /// 初始化控件列表
        /// </summary>
        protected override void InitControlList()
        {
            if (base.BaseControlsList == null)
            {
                base.BaseControlsList = new ControlList();
            }
            else
            {
                base.BaseControlsList.ReInitialize();
            }
        }
    }
}
