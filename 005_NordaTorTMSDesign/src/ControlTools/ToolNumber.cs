/*
 * Adds a number control by dragging on the design panel. A left-button press creates an
 * AddNumberCommand at the press point, executes it, and makes its control the one being drawn, so
 * the inherited OnMouseMove resizes it during the drag. On release, the base handling finishes the
 * drawing, the command goes onto the CommandManager stack and the after-add event fires. If the
 * tool is deactivated while a command is still pending, that command is recorded in the same way.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using NordaTor.TMS.Common.Controls;
using NordaTor.TMS.Design.DesignArea;
using NordaTor.TMS.Design.Commands;
using NordaTor.TMS.Design.Commands.NumberCommands;

namespace NordaTor.TMS.Design.ControlTools
{
    /// <summary>
    /// 数字控件绘制工具
    /// </summary>
    public class ToolNumber : ToolObject
    {
        /// <summary>
        /// Holds the add command from press until release. Release sets it back to null, which is
        /// how OnDeactive tells whether an add is still unfinished.
        /// </summary>
        private AddNumberCommand mAddNumberCommand;

        public ToolNumber()
        {
            mCursor = Cursors.Cross;
            mAddNumberCommand = null;
        }

        protected override void OnMouseDown(ControlPanel controlPanel, MouseEventArgs e)
        {
            base.OnMouseDown(controlPanel, e);
            controlPanel.RequestDrawPosition = true;
            mAddNumberCommand = new AddNumberCommand(controlPanel, e.X, e.Y, 2, 2);
            // Setting mBaseControl hands the new control to the inherited OnMouseMove, which moves
            // its handle as the mouse drags.
            mBaseControl = mAddNumberCommand.AddedNumber;

            //在一个控件被添加之前触发的事件
            controlPanel.RaiseControlBeforeAddEvent(mAddNumberCommand.AddedNumber.ControlTypeName);

            //修改控件的位置和大小
            List<BaseControl> blist = new List<BaseControl>();
            blist.Add(mAddNumberCommand.AddedNumber);
            RaiseChangeControlsPositionAndSizeEvent(blist);

            // Storing the press point lets OnMouseMove skip a resize when the mouse has not yet
            // moved away from where it was pressed.
            mMovePreX = e.X;
            mMovePreY = e.Y;
            mAddNumberCommand.Execute();
        }

        protected override void OnMouseUp(ControlPanel controlPanel, MouseEventArgs e)
        {
            controlPanel.RequestDrawPosition = false;
            // The base call comes before PushCommand, so the default state is restored and the
            // control normalized before the command is recorded and the after-add event fires.
            base.OnMouseUp(controlPanel, e);
            CommandManager.PushCommand(mAddNumberCommand);

            //触发一个控件添加后的事件
            controlPanel.RaiseControlAfterAddEvent(new BaseControl[] { mAddNumberCommand.AddedNumber });
            // After this reset, a later OnDeactive finds nothing pending and does not push the
            // command a second time.
            mAddNumberCommand = null;
        }

        protected override void OnDeactive(ControlPanel controlPanel)
        {
            controlPanel.RequestDrawPosition = false;
            base.OnDeactive(controlPanel);
            // This is non-null only when the tool is deactivated between press and release, so the
            // half-drawn control is still recorded and announced.
            if (mAddNumberCommand != null)
            {
                CommandManager.PushCommand(mAddNumberCommand);
                controlPanel.RaiseControlAfterAddEvent(new BaseControl[] { mAddNumberCommand.AddedNumber });
            }
        }
    }
}
