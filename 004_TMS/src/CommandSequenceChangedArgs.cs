/*
 * Reports how many undo and redo commands remain after the command sequence changes. A handler can
 * use these counts, for example to enable or disable undo and redo buttons.
 */
using System;

namespace NordaTor.TMS.Common
{
    /// <summary>
    /// 命令序列改变事件的相关参数
    /// </summary>
    public class CommandSequenceChangedEventArgs : EventArgs
    {
        /// <summary>
        /// A plain int with a public setter; nothing here stops a negative count.
        /// </summary>
        private int mUndoCommandCount;
        /// <summary>
        /// 命令序列改变后撤消命令的个数
        /// </summary>
        public int UndoCommandCount
        {
            get { return mUndoCommandCount; }
            set { mUndoCommandCount = value; }
        }

        private int mRedoCommandCount;
        /// <summary>
        /// 命令序列改变后重做命令的个数
        /// </summary>
        public int RedoCommandCount
        {
            get { return mRedoCommandCount; }
            set { mRedoCommandCount = value; }
        }

        /// <summary>
        /// 默认构造方法
        /// </summary>
        /// <param name="undoCommandCount">撤消命令的个数</param>
        /// <param name="redoCommandCount">重做命令的个数</param>
        public CommandSequenceChangedEventArgs(int undoCommandCount, int redoCommandCount)
        {
            // Both counts are copied from the arguments as given. For example, after one undo from
            // a sequence of three commands, a caller would pass (2, 1).
            this.mUndoCommandCount = undoCommandCount;
            this.mRedoCommandCount = redoCommandCount;
        }
    }
}
