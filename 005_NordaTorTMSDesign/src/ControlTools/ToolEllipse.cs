/*
 * A drawing tool that adds an ellipse with the mouse. On mouse down it builds an AddEllipseCommand
 * at the pointer with size 2 by 2, raises the before-add and position/size events, and executes
 * the command at once so the ellipse appears. On mouse up it pushes the command onto
 * CommandManager for undo and raises the after-add event. If the tool is deactivated while a
 * command is still pending, it pushes that command there.
 */
using System;
using System.IO;
using System.Windows.Forms;
using NordaTor.Utility;
using NordaTor.TMS.Common.Controls;
using NordaTor.TMS.Design.DesignArea;
using NordaTor.TMS.Design.Commands;
using NordaTor.TMS.Design.Commands.EllipseCommands;
using NordaTor.TMS.Common;
using NordaTor.TMS.Design.Properties;

namespace NordaTor.TMS.Design.ControlTools
{
    /// <summary>
    /// 椭圆绘制工具
    /// </summary>
    public class ToolEllipse : ToolObject
    {
        private AddEllipseCommand mAddEllipseCommand;

        public ToolEllipse()
        {
            // Failures while loading the cursor are only logged, so the tool can be built without
            // its cursor.
            try
            {
                mCursor = new Cursor(new MemoryStream(Resources.curEllipse));
                mAddEllipseCommand = null;
            }
            catch (Exception exp)
            {
                ///记录错误日志
                ErrorLog.LogErrorInfo(BaseAppInfo.ErrorLogFile, "ToolEllipse()  " + exp.Message);
            }
        }      

        protected override void OnMouseDown(ControlPanel controlPanel, MouseEventArgs e)
        {
            base.OnMouseDown(controlPanel, e);
            controlPanel.RequestDrawPosition = true;
            mAddEllipseCommand = new AddEllipseCommand(controlPanel, e.X, e.Y, 2, 2);
            // The new ellipse is handed to the base tool's mBaseControl field.
            mBaseControl = mAddEllipseCommand.AddedEllipse;

            //在一个控件被添加之前触发的事件
            controlPanel.RaiseControlBeforeAddEvent(mAddEllipseCommand.AddedEllipse.ControlTypeName);
            
            //修改控件的位置和大小
            System.Collections.Generic.List<BaseControl> blist = new System.Collections.Generic.List<BaseControl>();
            blist.Add(mAddEllipseCommand.AddedEllipse);
            RaiseChangeControlsPositionAndSizeEvent(blist);

            // The press point is stored as the previous move position in the base fields.
            mMovePreX = e.X;
            mMovePreY = e.Y;
            // The command runs here, and CommandManager.PushCommand does not run it again on mouse
            // up.
            mAddEllipseCommand.Execute();
        }

        protected override void OnMouseUp(ControlPanel controlPanel, MouseEventArgs e)
        {
            controlPanel.RequestDrawPosition = false;
            base.OnMouseUp(controlPanel, e);
            // Pushing the command also clears the redo stack.
            CommandManager.PushCommand(mAddEllipseCommand);

            //触发一个控件添加后的事件
            controlPanel.RaiseControlAfterAddEvent(new BaseControl[] { mAddEllipseCommand.AddedEllipse });
            // A null field marks that no command is pending, so OnDeactive does not push this one
            // again.
            mAddEllipseCommand = null;
        }

        protected override void OnDeactive(ControlPanel controlPanel)
        {
            controlPanel.RequestDrawPosition = false;
            base.OnDeactive(controlPanel);
            // A command is pending only when the tool is deactivated between press and release;
            // pushing it keeps the already added ellipse undoable.
            if (mAddEllipseCommand != null)
            {
                CommandManager.PushCommand(mAddEllipseCommand);
                controlPanel.RaiseControlAfterAddEvent(new BaseControl[] { mAddEllipseCommand.AddedEllipse });
            }
        }
    }
}
