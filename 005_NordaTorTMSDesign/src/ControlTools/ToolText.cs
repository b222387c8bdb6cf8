/*
 * A drawing tool that adds a text control with the mouse. Mouse down creates an AddTextCommand at
 * the pointer with size 2 by 2, raises the before-add and position/size events, and executes the
 * command. Mouse up records it in CommandManager and raises the after-add event. Deactivating the
 * tool while a command is pending records that command too.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using NordaTor.Utility;
using NordaTor.TMS.Common.Controls;
using NordaTor.TMS.Design.DesignArea;
using NordaTor.TMS.Design.Commands;
using NordaTor.TMS.Common;
using NordaTor.TMS.Design.Commands.TextCommands;
using NordaTor.TMS.Design.Properties;

namespace NordaTor.TMS.Design.ControlTools
{
    /// <summary>
    /// 标签绘制工具
    /// </summary>
    public class ToolText : ToolObject
    {
        private AddTextCommand mAddTextCommand;

        public ToolText()
        {
            // Errors while building the cursor are logged and not rethrown.
            try
            {
                mCursor = new Cursor(new MemoryStream(Resources.curText));
                mAddTextCommand = null;
            }
            catch (Exception exp)
            {
                ///记录错误日志
                ErrorLog.LogErrorInfo(BaseAppInfo.ErrorLogFile, "ToolText()  " + exp.Message);
            }
        }

        protected override void OnMouseDown(ControlPanel controlPanel, MouseEventArgs e)
        {
            base.OnMouseDown(controlPanel, e);
            controlPanel.RequestDrawPosition = true;
            mAddTextCommand = new AddTextCommand(controlPanel, e.X, e.Y, 2, 2);
            // The added text control goes to the base tool's mBaseControl field.
            mBaseControl = mAddTextCommand.AddedText;

            //在一个控件被添加之前触发的事件
            controlPanel.RaiseControlBeforeAddEvent(mAddTextCommand.AddedText.ControlTypeName);
            
            //修改控件的位置和大小
            System.Collections.Generic.List<BaseControl> blist = new System.Collections.Generic.List<BaseControl>();
            blist.Add(mAddTextCommand.AddedText);
            RaiseChangeControlsPositionAndSizeEvent(blist);

            // The text control is added now; CommandManager only stores the command later and does
            // not execute it.
            mAddTextCommand.Execute();
        }

        protected override void OnMouseUp(ControlPanel controlPanel, MouseEventArgs e)
        {
            controlPanel.RequestDrawPosition = false;
            base.OnMouseUp(controlPanel, e);
            CommandManager.PushCommand(mAddTextCommand);

            //触发一个控件添加后的事件
            controlPanel.RaiseControlAfterAddEvent(new BaseControl[] { mAddTextCommand.AddedText });
            // Clearing the field tells OnDeactive that nothing is pending.
            mAddTextCommand = null;
        }

        protected override void OnDeactive(ControlPanel controlPanel)
        {
            controlPanel.RequestDrawPosition = false;
            base.OnDeactive(controlPanel);
            // This is non-null only when the tool is deactivated between press and release, so the
            // text already on the panel still gets an undo entry.
            if (mAddTextCommand != null)
            {
                CommandManager.PushCommand(mAddTextCommand);
                controlPanel.RaiseControlAfterAddEvent(new BaseControl[] { mAddTextCommand.AddedText });
            }
        }
    }
}
