/*
 * Lets the user place a currency control on the design panel with the mouse. The constructor loads
 * the tool cursor from an embedded resource. A left press builds and executes an
 * AddCurrencyCommand at the pointer. A release, or the tool being deactivated, hands that command
 * to CommandManager and raises the after-add event. The pending command in mAddCurrencyCommand is
 * the state shared between the press and whichever call finishes it.
 */
using System;
using System.Collections.Generic;
using System.IO;
using NordaTor.TMS.Common.Controls;
using NordaTor.TMS.Design.DesignArea;
using NordaTor.TMS.Design.Commands;
using NordaTor.TMS.Design.Commands.CurrencyCommands;
using NordaTor.TMS.Design.Properties;
using NordaTor.TMS.Common;
using NordaTor.Utility;
using System.Windows.Forms;

namespace NordaTor.TMS.Design.ControlTools
{
    /// <summary>
    /// 币种控件工具。
    /// </summary>
    public class ToolCurrency : ToolObject
    {
        #region 成员变量

        /// <summary>
        /// Holds the add command from a mouse press until OnMouseUp or OnDeactive finishes it, and
        /// is null when no add is pending.
        /// </summary>
        private AddCurrencyCommand mAddCurrencyCommand;

        #endregion

        #region 初始化
        /// <summary>
        /// 构造函数。
        /// </summary>
        public ToolCurrency()
            : base()
        {
            // A failure to build the cursor is only written to the error log, so the tool is still
            // created, just without its custom cursor.
            try
            {
                MemoryStream tStream = new MemoryStream(Resources.curCurrency);
                mCursor = new Cursor(tStream);

                //初始化
                mAddCurrencyCommand = null;
            }
            catch (Exception ex)
            {
                ErrorLog.LogErrorInfo(BaseAppInfo.ErrorLogFile, "ToolCurrency()  " + ex.Message);
            }
        }
        #endregion

        #region 实现基类方法
        /// <summary>
        /// 当鼠标左键被按下的时候。
        /// </summary>
        /// <param name="controlPanel">发生事件的控件面板。</param>
        /// <param name="e">事件参数。</param>
        protected override void OnMouseDown(ControlPanel controlPanel, MouseEventArgs e)
        {
            base.OnMouseDown(controlPanel, e);
            // Asks the panel to draw position feedback while the button is held, and OnMouseUp and
            // OnDeactive switch it off again.
            controlPanel.RequestDrawPosition = true;
            mAddCurrencyCommand = new AddCurrencyCommand(controlPanel, e.X, e.Y, 2, 2);
            // Points the base tool's mBaseControl at the new currency control, so mouse handling
            // in the base class acts on it.
            mBaseControl = mAddCurrencyCommand.AddedCurrency;
            controlPanel.RaiseControlBeforeAddEvent(mAddCurrencyCommand.AddedCurrency.ControlTypeName);
            List<BaseControl> tListOfControls = new List<BaseControl>();
            tListOfControls.Add(mAddCurrencyCommand.AddedCurrency);
            RaiseChangeControlsPositionAndSizeEvent(tListOfControls);
            
            // Records the press point as the start of later mouse moves.
            mMovePreX = e.X;
            mMovePreY = e.Y;

            // Executes the command only after the before-add and position/size events have been
            // raised for the new control.
            mAddCurrencyCommand.Execute();
        }

        /// <summary>
        /// 当鼠标左键被释放的时候。
        /// </summary>
        /// <param name="controlPanel">发生事件的控件面板。</param>
        /// <param name="e">事件参数。</param>
        protected override void OnMouseUp(ControlPanel controlPanel, MouseEventArgs e)
        {
            controlPanel.RequestDrawPosition = false;
            base.OnMouseUp(controlPanel, e);
            // The command is pushed only after it already ran in OnMouseDown.
            CommandManager.PushCommand(mAddCurrencyCommand);
            controlPanel.RaiseControlAfterAddEvent(new BaseControl[] { mAddCurrencyCommand.AddedCurrency });
            // Clearing the field lets OnDeactive tell that no add is pending, so a finished add is
            // not pushed a second time.
            mAddCurrencyCommand = null;
        }

        /// <summary>
        /// 当工具不激活的时候。
        /// </summary>
        /// <param name="controlPanel">发生事件的控件面板。</param>
        protected override void OnDeactive(ControlPanel controlPanel)
        {
            controlPanel.RequestDrawPosition = false;
            base.OnDeactive(controlPanel);
            // Finishes an add that is still pending when the tool loses focus before the button is
            // released.
            if (mAddCurrencyCommand != null)
            {
                CommandManager.PushCommand(mAddCurrencyCommand);
                controlPanel.RaiseControlAfterAddEvent(new BaseControl[] { mAddCurrencyCommand.AddedCurrency });
            }
        }

        #endregion
    }
}
