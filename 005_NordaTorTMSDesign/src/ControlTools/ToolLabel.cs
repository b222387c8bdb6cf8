/*
 * Lets the user drop a text label onto the design panel with the mouse. Pressing the button
 * creates an empty-text 2×2 label at the pointer via AddLabelCommand, fires the before-add and
 * position/size events, and executes the command immediately. Releasing pushes the command to
 * CommandManager, fires the after-add event and forgets it. RequestDrawPosition on the panel is
 * true only between press and release or deactivation. If the tool is deactivated while a command
 * is pending, that command is still pushed and announced.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using NordaTor.TMS.Design.Commands.LabelCommands;
using NordaTor.TMS.Design.DesignArea;
using NordaTor.TMS.Design.Commands;
using NordaTor.TMS.Design.Properties;
using System.IO;
using NordaTor.Utility;
using NordaTor.TMS.Common;
using NordaTor.TMS.Common.Controls;

namespace NordaTor.TMS.Design.ControlTools
{
    /// <summary>
    /// 文本框工具
    /// </summary>
    public class ToolLabel : ToolObject
    {
        #region MemberFields
        //添加标签的命令
        private AddLabelCommand mAddLabelCommand;
        #endregion

        #region Constructors

        public ToolLabel()
        {
            try
            {
                // Any failure building the cursor from the resource bytes is written to the error
                // log and swallowed, leaving the tool usable.
                mCursor = new Cursor(new MemoryStream(Resources.curLabel));
                mAddLabelCommand = null;
            }
            catch (Exception ex)
            {
                ErrorLog.LogErrorInfo(BaseAppInfo.ErrorLogFile, "ToolLabel()  " + ex.Message);
            }
        }
        #endregion
        #region Methods
        protected override void OnMouseDown(ControlPanel controlPanel, MouseEventArgs e)
        {
            //鼠标按下时添加文本标签

            base.OnMouseDown(controlPanel, e);
            controlPanel.RequestDrawPosition = true;

            // The label starts with empty text and a 2×2 size at the click point.
            mAddLabelCommand = new AddLabelCommand(controlPanel, "", e.X, e.Y, 2, 2);
            mBaseControl = mAddLabelCommand.AddedLabel;

            controlPanel.RaiseControlBeforeAddEvent(mAddLabelCommand.AddedLabel.ControlTypeName);

            List<BaseControl> changedControls = new List<BaseControl>();
            changedControls.Add(mAddLabelCommand.AddedLabel);
            // Only the new label is reported as changed.
            this.RaiseChangeControlsPositionAndSizeEvent(changedControls);
            
            mMovePreX = e.X;
            mMovePreY = e.Y;
            mAddLabelCommand.Execute();


        }

        protected override void OnMouseUp(ControlPanel controlPanel, MouseEventArgs e)
        {
            controlPanel.RequestDrawPosition = false;
            base.OnMouseUp(controlPanel, e);
            // Relies on OnMouseDown having created mAddLabelCommand.
            CommandManager.PushCommand(mAddLabelCommand);

            controlPanel.RaiseControlAfterAddEvent(new BaseControl[] { mAddLabelCommand.AddedLabel });
            // A null field is how OnDeactive learns no label is waiting to be pushed.
            mAddLabelCommand = null;
        }

        protected override void OnDeactive(ControlPanel controlPanel)
        {
            controlPanel.RequestDrawPosition = false;

            base.OnDeactive(controlPanel);
            if (mAddLabelCommand != null)
            {
                CommandManager.PushCommand(mAddLabelCommand);
                controlPanel.RaiseControlAfterAddEvent(new BaseControl[] { mAddLabelCommand.AddedLabel });
            }
        }
        #endregion
    }

}
