/*
 * Wraps one drag of a control's resize handle as a command that can be done and undone. The
 * constructor stores the control, the handle number and the positions before and after the drag.
 * Execute moves the handle to the new position and UnExecute moves it back to the old one. Both
 * then raise the position-and-size and size-complete events, mark the panel dirty and repaint it.
 * The static Do and Do1 helpers move a handle and repaint only; they raise no events, set no dirty
 * flag and keep no state.
 */
using System.Drawing;

using NordaTor.TMS.Common.Controls;
using NordaTor.TMS.Design.DesignArea;

namespace NordaTor.TMS.Design.Commands.CommonCommands
{
    /// <summary>
    /// 移动控件调整点的命令
    /// </summary>
    public class MoveControlHandleCommand : BaseMovetCommand, ICommand
    {
        //相关的控件
        private BaseControl mControl = null;

        //原始坐标
        private Point mOldPosition;
        //移动后的新坐标
        private Point mNewPosition;

        //移动的Handle编号
        private int mMovedHanleNumber;

        /// <summary>
        /// 相关的控件
        /// </summary>
        public BaseControl Control
        {
            get { return mControl; }
            set { mControl = value; }
        }

        /// <summary>
        /// 原始坐标
        /// </summary>
        public Point OldPosition
        {
            get { return mOldPosition; }
            set { mOldPosition = value; }
        }

        /// <summary>
        /// 移动后的新坐标
        /// </summary>
        public Point NewPosition
        {
            get { return mNewPosition; }
            set { mNewPosition = value; }
        }

        /// <summary>
        /// 移动的Handle编号
        /// </summary>
        public int MovedHanleNumber
        {
            get { return mMovedHanleNumber; }
            set { mMovedHanleNumber = value; }
        }

        /// <summary>
        /// Both positions are stored so one instance can apply the move and revert it. The handle
        /// number tells MoveHandleTo which handle the point belongs to.
        /// </summary>
        public MoveControlHandleCommand(ControlPanel controlPanel, BaseControl releatedControl, Point oldPosition, Point newPosition, int movedHandleNumber)
            : base(controlPanel, releatedControl)
        {
            mControlPanel = controlPanel;
            mControl = releatedControl;
            mNewPosition = newPosition;
            mOldPosition = oldPosition;
            mMovedHanleNumber = movedHandleNumber;
        }

        #region ICommand 成员

        /// <summary>
        /// 执行
        /// </summary>
        public void Execute()
        {
            // A null control makes Execute do nothing: no events, no dirty flag and no repaint.
            if (mControl != null)
            {
                // 移动控件调整点
                mControl.MoveHandleTo(mNewPosition, mMovedHanleNumber);

                // Raised after the move so listeners read the control's updated bounds.
                mControlPanel.RaiseChangeControlsPositionAndSizeEvent();

                ControlPanel.RaiseSizeControlCompleteEvent();

                // 组件面板为脏数据 
                mControlPanel.SetDirty();

                // The repaint comes last, so the panel draws the final state.
                mControlPanel.Refresh();
            }
        }

        /// <summary>
        /// 撤消
        /// </summary>
        public void UnExecute()
        {
            // Mirrors Execute step for step, using the old position in place of the new one.
            if (mControl != null)
            {
                // 移动控件调整点
                mControl.MoveHandleTo(mOldPosition, mMovedHanleNumber);

                mControlPanel.RaiseChangeControlsPositionAndSizeEvent();

                ControlPanel.RaiseSizeControlCompleteEvent();

                mControlPanel.SetDirty();

                mControlPanel.Refresh();
            }
        }

        /// <summary>
        /// 执行命令
        /// </summary>
        /// <param name="controlPanel">元素操作界面</param>
        /// <param name="control">移动的控件</param>
        /// <param name="x">点击的x坐标</param>
        /// <param name="y">点击的y坐标</param>
        /// <param name="handle">移动的控制点</param>
        public static void Do(ControlPanel controlPanel, BaseControl control, int x, int y, int handle)
        {
            // No events are raised and the panel is not marked dirty here.
            control.MoveHandleTo(new Point(x, y), handle);
            
            controlPanel.Refresh();
        }

        /// <summary>
        /// 执行命令
        /// </summary>
        /// <param name="controlPanel">控件容器</param>
        /// <param name="control">要移动的控件</param>
        /// <param name="newX">新的坐标位置</param>
        /// <param name="newY">新的坐标位置</param>
        /// <param name="oldX">原始坐标位置</param>
        /// <param name="oldY">原始坐标位置</param>
        /// <param name="handle">控制点</param>
        public static void Do1(ControlPanel controlPanel, BaseControl control, int newX, int newY, int oldX, int oldY, int handle)
        {
            // Passes both the new and the old coordinates to MoveHandleTo1, then repaints. Like
            // Do, it raises no events and leaves the dirty flag alone.
            control.MoveHandleTo1(newX, newY, oldX, oldY, handle);

            controlPanel.Refresh();
        }

        #endregion
    }
}
