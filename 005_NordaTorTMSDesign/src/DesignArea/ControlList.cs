/*
 * Design-area control list that adds no behaviour to BaseControlList.
 */
using NordaTor.TMS.Common.DesignArea;

namespace NordaTor.TMS.Design.DesignArea
{
    /// <summary>
    /// 设计器控件面板的控件列表
    /// </summary>
    public class ControlList : BaseControlList
    {
        public ControlList()
            : base()
        {
        }
    }
}
