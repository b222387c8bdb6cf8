/*
 * Base class for commands that move controls or their adjust points. It holds the control that
 * started the move and the list of align-line snap commands produced during the move.
 */
using System.Collections.Generic;
using NordaTor.TMS.Common.Controls;
using NordaTor.TMS.Design.DesignArea;

namespace NordaTor.TMS.Design.Commands.CommonCommands
{
    /// <summary>
    /// 移动控件及移动控件调整点命令的基类
    /// </summary>
    public class BaseMovetCommand : BaseCommand
    {
        /// <summary>
        /// 移动过程中产生的对齐线吸附命令
        /// </summary>
        private List<AlignLineAbsCommand> mAbsCommandList;

        /// <summary>
        /// 启动移动的控件
        /// </summary>
        private BaseControl mMoveControlControl;

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="controlPanel">控件面板</param>
        /// <param name="moveControl">启动移动的控件</param>
        public BaseMovetCommand(ControlPanel controlPanel, BaseControl moveControl)
            : base(controlPanel)
        {
            mMoveControlControl = moveControl;
            // The list starts empty and is handed out by reference through AbsCommandList, so
            // items added by callers stay with this command.
            mAbsCommandList = new List<AlignLineAbsCommand>();
        }

        /// <summary>
        /// 移动过程中产生的对齐线吸附命令
        /// </summary>
        public List<AlignLineAbsCommand> AbsCommandList
        {
            get { return mAbsCommandList; }
        }

        /// <summary>
        /// 启动移动的控件
        /// </summary>
        public BaseControl MoveControlControl
        {
            get { return mMoveControlControl; }
        }
    }
}
