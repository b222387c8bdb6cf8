/*
 * Implements the drawing tool that creates a line control when the user drags the mouse.
 * OnMouseDown creates an AddLineCommand with a tiny starting segment and executes it. OnMouseMove
 * drags the line's end handle while the left button is held, and OnMouseUp sets the final end
 * point and pushes the command to CommandManager. mAddLineCommand carries the command between
 * these handlers and is cleared on mouse up. If the tool is deactivated mid-drag, OnDeactive
 * pushes the pending command instead.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using NordaTor.Utility;
using NordaTor.TMS.Common;
using NordaTor.TMS.Common.Controls;
using NordaTor.TMS.Design.DesignArea;
using NordaTor.TMS.Design.Commands;
using NordaTor.TMS.Design.Commands.LineCommands;
using NordaTor.TMS.Design.Commands.CommonCommands;

namespace NordaTor.TMS.Design.ControlTools
{
    public class ToolLine : ToolObject
    {
        private AddLineCommand mAddLineCommand;

        #region 构造函数
        public ToolLine()
        {
            try
            {
                // The cursor is read from resource bytes. Any failure is logged rather than
                // rethrown, which leaves mCursor unassigned by this constructor.
                mCursor = new System.Windows.Forms.Cursor(new System.IO.MemoryStream(global::NordaTor.TMS.Design.Properties.Resources.curLine));
                mAddLineCommand = null;
            }
            catch (Exception ex)
            {
                NordaTor.Utility.ErrorLog.LogErrorInfo(BaseAppInfo.ErrorLogFile, "ToolLine()  " + ex.Message);
            }
        }
        #endregion

        #region 重载ToolObject的方法

        protected override void OnMouseDown(ControlPanel controlPanel, System.Windows.Forms.MouseEventArgs e)
        {
            base.OnMouseDown(controlPanel, e);

            controlPanel.RequestDrawPosition = true;

            // The end point starts 2 pixels right of and below the press point, so a press at (50,
            // 30) gives a segment ending at (52, 32).
            mAddLineCommand = new AddLineCommand(controlPanel, e.X, e.Y, e.X+2, e.Y+2);
            mBaseControl = mAddLineCommand.AddedLineControl;

            controlPanel.RaiseControlBeforeAddEvent(mAddLineCommand.AddedLineControl.ControlTypeName);

            List<BaseControl> changedControls = new List<BaseControl>();
            changedControls.Add(mAddLineCommand.AddedLineControl);
            RaiseChangeControlsPositionAndSizeEvent(changedControls);

            mMovePreX = e.X;
            mMovePreY = e.Y;
            mAddLineCommand.Execute();
        }
        protected override void OnMouseMove(ControlPanel controlPanel, System.Windows.Forms.MouseEventArgs e)
        {
            controlPanel.Cursor = this.Cursor;
            if (e.Button == MouseButtons.Left)
            {
                int x = e.X;
                int y = e.Y;
                controlPanel.RequestDrawPosition = true;

                // Ignores move events that report the same position as the last one processed, so
                // no redundant handle moves or events occur.
                if (x != mMovePreX || y != mMovePreY)
                {
                    // Uses handle 2, the same handle as the call in OnMouseUp.
                    MoveControlHandleCommand.Do(controlPanel, mAddLineCommand.AddedLineControl, e.X, e.Y, 2);

                    List<BaseControl> changedControls = new List<BaseControl>();
                    changedControls.Add(mAddLineCommand.AddedLineControl);
                    RaiseChangeControlsPositionAndSizeEvent(changedControls);

                    mMovePreX = e.X;
                    mMovePreY = e.Y;
                }
            }
        }
        protected override void OnMouseUp(ControlPanel controlPanel, System.Windows.Forms.MouseEventArgs e)
        {
            controlPanel.RequestDrawPosition = false;

            SetDefaultStateCommand command = new SetDefaultStateCommand(controlPanel);
            command.Execute();

            MoveControlHandleCommand.Do(controlPanel, mAddLineCommand.AddedLineControl, e.X, e.Y, 2);
            // Pixel coordinates are converted by MTPHelper.PToM before they are stored as the end
            // point.
            mAddLineCommand.AddedLineControl.EndPoint = new System.Drawing.PointF(Convert.ToSingle(MTPHelper.PToM(e.X)), Convert.ToSingle(MTPHelper.PToM(e.Y)));

            CommandManager.PushCommand(mAddLineCommand);
            controlPanel.RaiseControlAfterAddEvent(new BaseControl[] { mAddLineCommand.AddedLineControl });

            List<BaseControl> changedControls = new List<BaseControl>();
            changedControls.Add(mAddLineCommand.AddedLineControl);
            RaiseChangeControlsPositionAndSizeEvent(changedControls);
            RaiseSizeControlCompleteEvent();

            RaiseMoveControlCompleteEvent();
            // Clearing the field marks the drag as finished, so OnDeactive does not push the same
            // command a second time.
            mAddLineCommand = null;
        }
        protected override void OnDeactive(ControlPanel controlPanel)
        {
            controlPanel.RequestDrawPosition = false;
            base.OnDeactive(controlPanel);
            // A non-null command means a mouse-down was not followed by a mouse-up. The line is
            // kept and committed as added.
            if (mAddLineCommand != null)
            {
                CommandManager.PushCommand(mAddLineCommand);
                controlPanel.RaiseControlAfterAddEvent(new BaseControl[] { mAddLineCommand.AddedLineControl });
            }
        }

        #endregion
    }
}
