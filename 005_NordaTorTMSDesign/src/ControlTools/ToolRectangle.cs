/*
 * Tool that places a new rectangle control on the design panel with a press-and-release gesture. A
 * mouse press creates and immediately executes an AddRectangleCommand for a 2 by 2 rectangle at
 * the pointer. The mouse release pushes that already executed command onto CommandManager and
 * reports the added control. If the tool is deactivated between press and release, the pending
 * command is pushed and reported there instead. The panel's RequestDrawPosition flag is set on
 * press and cleared on release or deactivation.
 */
using System;
using System.IO;
using System.Windows.Forms;
using NordaTor.TMS.Common;
using NordaTor.TMS.Design.Commands;
using NordaTor.TMS.Design.Commands.RectangleCommands;
using NordaTor.TMS.Design.DesignArea;
using NordaTor.TMS.Design.Properties;
using NordaTor.Utility;
using NordaTor.TMS.Common.Controls;
using System.Collections.Generic;


namespace NordaTor.TMS.Design.ControlTools
{
    public class ToolRectangle : ToolObject
    {
        private AddRectangleCommand mAddRectangleCommand;
        public ToolRectangle()
        {
            try
            {
                // The cursor is built from embedded resource bytes. A failure here is caught and
                // written to the error log instead of escaping the constructor.
                mCursor = new Cursor(new MemoryStream(Resources.curRectangle));
                mAddRectangleCommand = null;
            }
            catch (Exception ex)
            {
                NordaTor.Utility.ErrorLog.LogErrorInfo(NordaTor.TMS.Common.BaseAppInfo.ErrorLogFile, "ToolRectangle()  " + ex.Message);
            }
        }

        protected override void OnMouseDown(ControlPanel controlPanel, MouseEventArgs e)
        {
            base.OnMouseDown(controlPanel, e);

            controlPanel.RequestDrawPosition = true;

            mAddRectangleCommand = new AddRectangleCommand(controlPanel, e.X, e.Y, 2, 2);

            // The base tool's control reference is set to the new rectangle before it is executed
            // and added to the panel.
            mBaseControl = mAddRectangleCommand.AddedRectangle;

            controlPanel.RaiseControlBeforeAddEvent(mAddRectangleCommand.AddedRectangle.ControlTypeName);

            List<BaseControl> ctrList = new List<BaseControl>();
            ctrList.Add(mAddRectangleCommand.AddedRectangle);
            RaiseChangeControlsPositionAndSizeEvent(ctrList);

            mMovePreX = e.X;
            mMovePreY = e.Y;
            // The previous move coordinates are set both before and after Execute, so they equal
            // the pressed point whatever Execute does in between.
            mAddRectangleCommand.Execute();
            mMovePreX = e.X;
            mMovePreY = e.Y;
        }

        protected override void OnMouseUp(ControlPanel controlPanel, MouseEventArgs e)
        {
            controlPanel.RequestDrawPosition = false;

            base.OnMouseUp(controlPanel, e);

            // Execute already ran on the press, so the undo history receives a command whose
            // control is already on the panel.
            CommandManager.PushCommand(mAddRectangleCommand);

            controlPanel.RaiseControlAfterAddEvent(new BaseControl[] { mAddRectangleCommand.AddedRectangle });
            // Cleared so that OnDeactive does not push and report the same command a second time.
            mAddRectangleCommand = null;
        }

        protected override void OnDeactive(ControlPanel controlPanel)
        {
            controlPanel.RequestDrawPosition = false;

            base.OnDeactive(controlPanel);

            // Acts only when a press started a rectangle that no mouse release has pushed yet.
            if (mAddRectangleCommand != null)
            {
                CommandManager.PushCommand(mAddRectangleCommand);

                controlPanel.RaiseControlAfterAddEvent(new BaseControl[] { mAddRectangleCommand.AddedRectangle });
            }
        }
    }
}
