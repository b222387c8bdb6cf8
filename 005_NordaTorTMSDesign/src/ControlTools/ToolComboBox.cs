/*
 * Places a combo box on the design panel with the mouse. Mouse-down creates an add command at the
 * press point, announces the new control and its position, then executes the command. Mouse-up
 * pushes that already-executed command onto the command stack and raises the after-add event. The
 * pending command is held in mAddComboBoxCommand between the two handlers. If the tool is
 * deactivated while a command is still pending, the command is pushed there instead, so an
 * interrupted placement is still recorded.
 */
namespace NordaTor.TMS.Design.ControlTools
{
    using NordaTor.TMS.Common;
    using NordaTor.TMS.Common.Controls;
    using NordaTor.TMS.Design;
    using NordaTor.TMS.Design.Commands.ComboBoxCommands;
    using NordaTor.TMS.Design.DesignArea;
    using NordaTor.TMS.Design.Properties;
    using NordaTor.Utility;
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Windows.Forms;

    public class ToolComboBox : ToolObject
    {
        private AddComboBoxCommand mAddComboBoxCommand;

        public ToolComboBox()
        {
            try
            {
                // The cursor is built from embedded resource bytes; if that throws, the error is
                // only logged and the tool is created without this cursor.
                this.mCursor = new Cursor(new MemoryStream(Resources.curComboBox));
                // Null means no placement is in progress; OnDeactive relies on this.
                this.mAddComboBoxCommand = null;
            }
            catch (Exception exp)
            {
                ErrorLog.LogErrorInfo(BaseAppInfo.ErrorLogFile, "ToolComboBox()  " + exp.Message);
            }
        }

        protected override void OnMouseDown(ControlPanel controlPanel, MouseEventArgs e)
        {
            base.OnMouseDown(controlPanel, e);

            // Stays on for the whole press-and-release; both OnMouseUp and OnDeactive turn it off.
            controlPanel.RequestDrawPosition = true;

            this.mAddComboBoxCommand = new AddComboBoxCommand(controlPanel, e.X, e.Y, 2, 2);
            this.mBaseControl = this.mAddComboBoxCommand.AddedComboBox;

            // Listeners receive the before-add notice and the position event before Execute runs.
            controlPanel.RaiseControlBeforeAddEvent(this.mAddComboBoxCommand.AddedComboBox.ControlTypeName);

            List<BaseControl> selectedControls = new List<BaseControl>();
            selectedControls.Add(this.mAddComboBoxCommand.AddedComboBox);
            RaiseChangeControlsPositionAndSizeEvent(selectedControls);

            this.mMovePreX = e.X;
            this.mMovePreY = e.Y;

            this.mAddComboBoxCommand.Execute();
        }

        protected override void OnMouseUp(ControlPanel controlPanel, MouseEventArgs e)
        {
            controlPanel.RequestDrawPosition = false;

            base.OnMouseUp(controlPanel, e);

            // The command ran in OnMouseDown, so here it is only recorded, not executed again.
            NordaTor.TMS.Design.Commands.CommandManager.PushCommand(this.mAddComboBoxCommand);

            controlPanel.RaiseControlAfterAddEvent(new BaseControl[] { this.mAddComboBoxCommand.AddedComboBox });
            // Clearing the field stops a later OnDeactive from pushing and announcing the same
            // command a second time.
            this.mAddComboBoxCommand = null;
        }

        protected override void OnDeactive(ControlPanel controlPanel)
        {
            controlPanel.RequestDrawPosition = false;

            base.OnDeactive(controlPanel);

            if (this.mAddComboBoxCommand != null)
            {
                NordaTor.TMS.Design.Commands.CommandManager.PushCommand(this.mAddComboBoxCommand);

                controlPanel.RaiseControlAfterAddEvent(new BaseControl[] { this.mAddComboBoxCommand.AddedComboBox });
            }
        }
    }
}
