/*
 * Keeps one undo/redo history for the whole designer in two static stacks: the left stack holds
 * commands that are in effect and the right stack holds commands that were undone. PushCommand
 * only records a command, so callers run Execute themselves before pushing it, as the drawing
 * tools do. UndoCommand and RedoCommand each move one command from one stack to the other, calling
 * UnExecute or Execute on it. Every change raises CommandQueueChanged with both stack counts, so
 * listeners can tell whether undo or redo is possible.
 */
using System;
using System.Collections;
using NordaTor.TMS.Common;
using NordaTor.Utility;

namespace NordaTor.TMS.Design.Commands
{
    /// <summary>
    /// 操作命令管理类
    /// </summary>
    public class CommandManager
    {
        /// <summary>
        /// 命令序列改变引发的命令队列状态改变事件
        /// </summary>
        public static event CommandSequenceChangedHandler CommandQueueChanged;

        /// <summary>
        /// 左队列命令
        /// </summary>
        private static Stack mLeftCommand;

        /// <summary>
        /// 右队列命令
        /// </summary>
        private static Stack mRightCommand;

        /// <summary>
        /// The static constructor creates both stacks before any member runs, so no member has to
        /// check them for null.
        /// </summary>
        static CommandManager()
        {
            mLeftCommand = new Stack();
            mRightCommand = new Stack();
        }

        /// <summary>
        /// 推送队列
        /// </summary>
        /// <param name="command"></param>
        public static void PushCommand(BaseCommand command)
        {
            // The command is pushed before the event is raised, so a failing event handler is only
            // logged and the command stays in the history.
            try
            {
                mLeftCommand.Push(command);
                // A new action makes the undone branch invalid, because redoing those commands
                // would replay them on a state they were not built for.
                mRightCommand.Clear();
                if (null != CommandQueueChanged)
                {
                    CommandQueueChanged(new CommandSequenceChangedEventArgs(mLeftCommand.Count, mRightCommand.Count));
                }
            }
            catch (Exception exp)
            {
                ///记录错误日志
                ErrorLog.LogErrorInfo(BaseAppInfo.ErrorLogFile, "PushCommand()  " + exp.Message);
            }
        }

        /// <summary>
        /// 撤销命令
        /// </summary>
        public static void UndoCommand()
        {
            // The left stack must not be empty here, because Stack.Pop throws
            // InvalidOperationException on an empty stack and this method does not catch it.
            ICommand command = (ICommand)mLeftCommand.Pop();
            command.UnExecute();
            mRightCommand.Push(command);
            if (null != CommandQueueChanged)
            {
                CommandQueueChanged(new CommandSequenceChangedEventArgs(mLeftCommand.Count, mRightCommand.Count)); 
            }
        }

        /// <summary>
        /// 恢复命令
        /// </summary>
        public static void RedoCommand()
        {
            // The right stack must not be empty, for the same reason; the command's Execute runs
            // again on the current state.
            ICommand command = (ICommand)mRightCommand.Pop();
            command.Execute();
            mLeftCommand.Push(command);
            if (null != CommandQueueChanged)
            {
                CommandQueueChanged(new CommandSequenceChangedEventArgs(mLeftCommand.Count, mRightCommand.Count));
            }
        }

        /// <summary>
        /// 清空所有命令
        /// </summary>
        public static void ClearAllCommand()
        {
            // After clearing, the event reports counts of 0 and 0.
            mLeftCommand.Clear();
            mRightCommand.Clear();
            if (null != CommandQueueChanged)
            {
                CommandQueueChanged(new CommandSequenceChangedEventArgs(mLeftCommand.Count, mRightCommand.Count));
            }
        }
    }
}
