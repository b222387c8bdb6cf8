/*
 * Mouse tool that draws a date control on the design panel. Pressing the button creates a 2 by 2
 * date control at the pointer, raises the before-add and position events, and executes the add at
 * once so the control is on the panel while the drag goes on. Releasing the button records the
 * command with CommandManager and raises the after-add event. If the tool is deactivated while an
 * add is still pending, OnDeactive records it and raises the event instead.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using NordaTor.TMS.Common.Controls;
using NordaTor.TMS.Design.DesignArea;
using NordaTor.TMS.Design.Commands;
using NordaTor.TMS.Design.Commands.DateCommands;

namespace NordaTor.TMS.Design.ControlTools
{
    /// <summary>
    /// 日期控件绘制工具
    /// </summary>
    public class ToolDate : ToolObject
    {
        /// <summary>
        /// Holds the add in progress from mouse down until mouse up. It is null when nothing is
        /// pending, which OnDeactive checks.
        /// </summary>
        private AddDateCommand mAddDateCommand;

        public ToolDate()
        {
            mCursor = Cursors.Cross;
            mAddDateCommand = null;
        }

        protected override void OnMouseDown(ControlPanel controlPanel, MouseEventArgs e)
        {
            base.OnMouseDown(controlPanel, e);
            controlPanel.RequestDrawPosition = true;
            mAddDateCommand = new AddDateCommand(controlPanel, e.X, e.Y, 2, 2);
            // mBaseControl is given the same instance the command adds, so the base tool works on
            // the control just created.
            mBaseControl = mAddDateCommand.AddedDate;

            //在一个控件被添加之前触发的事件
            controlPanel.RaiseControlBeforeAddEvent(mAddDateCommand.AddedDate.ControlTypeName);

            //修改控件的位置和大小
            List<BaseControl> blist = new List<BaseControl>();
            blist.Add(mAddDateCommand.AddedDate);
            RaiseChangeControlsPositionAndSizeEvent(blist);

            mMovePreX = e.X;
            mMovePreY = e.Y;
            // Executed at mouse down, before the command is recorded, so the control is already on
            // the panel when the button is released.
            mAddDateCommand.Execute();
        }

        protected override void OnMouseUp(ControlPanel controlPanel, MouseEventArgs e)
        {
            controlPanel.RequestDrawPosition = false;
            base.OnMouseUp(controlPanel, e);
            CommandManager.PushCommand(mAddDateCommand);

            //触发一个控件添加后的事件
            controlPanel.RaiseControlAfterAddEvent(new BaseControl[] { mAddDateCommand.AddedDate });
            // Clearing the field tells OnDeactive that this add has already been recorded.
            mAddDateCommand = null;
        }

        protected override void OnDeactive(ControlPanel controlPanel)
        {
            controlPanel.RequestDrawPosition = false;
            base.OnDeactive(controlPanel);
            if (mAddDateCommand != null)
            {
                CommandManager.PushCommand(mAddDateCommand);
                controlPanel.RaiseControlAfterAddEvent(new BaseControl[] { mAddDateCommand.AddedDate });
            }
        }
    }
}
