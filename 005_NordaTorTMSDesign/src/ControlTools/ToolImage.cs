/*
 * Lets the user place an image on the design panel with the mouse. A press creates a 2×2 image at
 * the pointer through an AddImageCommand, announces it with the before-add and position/size
 * events, and executes the command at once. The release pushes that command to CommandManager,
 * raises the after-add event and drops the reference. The panel's RequestDrawPosition flag is on
 * while the button is down. Deactivating the tool mid-drag still pushes and announces the pending
 * command.
 */
using System;
using System.Collections.Generic;
using NordaTor.TMS.Design.DesignArea;
using System.Windows.Forms;
using NordaTor.TMS.Design.Commands.ImageCommands;
using System.IO;
using NordaTor.Utility;
using NordaTor.TMS.Common;
using NordaTor.TMS.Common.Controls;
using NordaTor.TMS.Design.Properties;
using NordaTor.TMS.Design.Commands;
using NordaTor.TMS.Design.Commands.LabelCommands;

namespace NordaTor.TMS.Design.ControlTools
{
    /// <summary>
    /// 图像工具
    /// </summary>
    public class ToolImage : ToolObject
    {
        #region MemberFields
        //添加图像的命令
        private AddImageCommand mAddImageCommand;
        #endregion

        #region Constuctors

        public ToolImage()
        {
            //图像工具构造方法
            try
            {
                // An error loading the cursor resource is logged and not rethrown, so the tool is
                // still constructed.
                mCursor = new Cursor(new MemoryStream(Resources.curImage));
                mAddImageCommand = null;
            }
            catch (Exception ex)
            {
                ErrorLog.LogErrorInfo(BaseAppInfo.ErrorLogFile, "ToolImage()  "+ex.Message);
            }
        }

        #endregion

        #region Methods


        protected override void OnMouseDown(ControlPanel controlPanel, MouseEventArgs e)
        {
            //鼠标按下时添加图像

            base.OnMouseDown(controlPanel, e);
            controlPanel.RequestDrawPosition = true;

            
            mAddImageCommand = new AddImageCommand(controlPanel, e.X, e.Y, 2, 2);
            // The new image goes into the inherited mBaseControl field, which the ToolObject
            // handlers share.
            mBaseControl = mAddImageCommand.AddedImage;

            controlPanel.RaiseControlBeforeAddEvent(mAddImageCommand.AddedImage.ControlTypeName);

            List<BaseControl> changedControls = new List<BaseControl>();
            changedControls.Add(mAddImageCommand.AddedImage);
            // A one-element list, because only the new image has changed.
            this.RaiseChangeControlsPositionAndSizeEvent(changedControls);
            
            mMovePreX = e.X;
            mMovePreY = e.Y;
            mAddImageCommand.Execute();


        }

        protected override void OnMouseUp(ControlPanel controlPanel, MouseEventArgs e)
        {
            controlPanel.RequestDrawPosition = false;
            base.OnMouseUp(controlPanel, e);
            // Expects a prior OnMouseDown to have set mAddImageCommand.
            CommandManager.PushCommand(mAddImageCommand);

            controlPanel.RaiseControlAfterAddEvent(new BaseControl[] { mAddImageCommand.AddedImage });
            // Clearing the field tells OnDeactive that no command is pending.
            mAddImageCommand = null;
        }

        protected override void OnDeactive(ControlPanel controlPanel)
        {
            controlPanel.RequestDrawPosition = false;

            base.OnDeactive(controlPanel);
            if (mAddImageCommand != null)
            {
                CommandManager.PushCommand(mAddImageCommand);
                controlPanel.RaiseControlAfterAddEvent(new BaseControl[] { mAddImageCommand.AddedImage });
            }
        }
        #endregion
    }
}
