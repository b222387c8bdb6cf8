/*
 * Updates the panel's selection from the rubber-band rectangle in NetRectangle and then repaints
 * the panel. The addToSelection flag picks which ControlsList method does the hit testing:
 * SelectInRectangle1 adjusts the current selection, and SelectInRectangle replaces it.
 */
using NordaTor.TMS.Design.DesignArea;

namespace NordaTor.TMS.Design.Commands.CommonCommands
{
    /// <summary>
    /// 框选控件的命令
    /// </summary>
    public class NetSelectControlCommand
    {
        /// <summary>
        /// 选择与框选区域相交的控件
        /// </summary>
        /// <param name="controlPanel">控件面板</param>
        /// <param name="addToSelection">是否在原有选择上追加（按住Ctrl键时，相交控件的选中状态取反）</param>
        public static void Do(ControlPanel controlPanel, bool addToSelection)
        {
            if (addToSelection)
            {
                controlPanel.ControlsList.SelectInRectangle1(controlPanel.NetRectangle);
            }
            else
            {
                controlPanel.ControlsList.SelectInRectangle(controlPanel.NetRectangle);
            }
            controlPanel.Refresh();
        }
    }
}
