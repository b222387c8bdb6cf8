/*
 * Returns the design panel to the pointer tool, releases mouse capture and repaints it; undo does
 * nothing.
 */
using NordaTor.TMS.Common.Controls;
using NordaTor.TMS.Design.DesignArea;

namespace NordaTor.TMS.Design.Commands.CommonCommands
{
    /// <summary>
    /// 设置默认状态
    /// </summary>
    public class SetDefaultStateCommand : BaseCommand, ICommand
    {
        public SetDefaultStateCommand(ControlPanel controlPanel)
            : base(controlPanel)
        { }

        /// <summary>
        /// 执行设置默认状态
        /// </summary>
        public new void Execute()
        {
            mControlPanel.ActiveTool = ControlPanel.DrawToolType.Pointer;
            mControlPanel.Capture = false;
            mControlPanel.Refresh();
        }

        public new void UnExecute()
        {
        }     
    }
}
