/*
 * Serves as the base for drawing tools. It holds the tool cursor, the control being drawn, the
 * last handled mouse position, and delegate slots that the panel's host assigns through the
 * properties. Each Raise method calls its slot only when the slot is set, so an unassigned slot
 * simply drops the event. The default drag handling works like this: while the left button is held
 * on a control being drawn, each new mouse position moves that control's handle and reports the
 * new rectangle. Release restores the default state, normalizes the control and reports
 * completion. Subclasses set mCursor and mBaseControl on press.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using NordaTor.Utility;
using NordaTor.TMS.Common;
using NordaTor.TMS.Common.Controls;
using NordaTor.TMS.Design.DesignArea;
using NordaTor.TMS.Design.Commands.CommonCommands;

namespace NordaTor.TMS.Design.ControlTools
{
    /// <summary>
    /// 控件工具类的基类：光标、控件面板事件的引用及触发，以及绘制工具默认的拖动处理
    /// </summary>
    public class ToolObject : BaseTool
    {
        #region 成员变量

        /// <summary>
        /// 工具的光标
        /// </summary>
        protected Cursor mCursor;

        /// <summary>
        /// 工具正在绘制的控件
        /// </summary>
        protected BaseControl mBaseControl;

        /// <summary>
        /// 上一次鼠标位置的X坐标
        /// </summary>
        protected int mMovePreX;

        /// <summary>
        /// 上一次鼠标位置的Y坐标
        /// </summary>
        protected int mMovePreY;

        /// <summary>
        /// These delegates are assigned from outside through the matching properties. Each one may
        /// be null, and the Raise methods check for that before calling.
        /// </summary>
        private ChangeControlsPositionAndSizeEventHandler mChangeControlsPositionAndSizeEventRefrence;
        private MoveControlCompleteHandler mMoveControlCompleteEventRefrence;
        private SizeControlCompleteHandler mSizeControlCompleteEventRefrence;
        private ControlPanelMouseLeaveEventHandler mControlPanelMouseLeaveEventRefrence;
        private ControlSelectedEventHandler mControlSelectedEventRefrence;
        private BeforeControlDeletedEventHandler mBeforeControlDeletedEventRefrence;
        private AfterControlDeletedEventHandler mAfterControlDeletedEventRefrence;
        private ControlPanelMouseMoveEventHandler mControlPanelMouseMoveEventRefrence;
        private ControlNameChangedEventHandler mControlNameChanged;

        #endregion

        #region 属性

        /// <summary>
        /// 工具的光标
        /// </summary>
        public Cursor Cursor
        {
            // Read-only. Subclasses set mCursor, and OnMouseMove applies it to the panel on every
            // move.
            get { return mCursor; }
        }

        /// <summary>
        /// 控件位置和大小改变事件的引用
        /// </summary>
        public ChangeControlsPositionAndSizeEventHandler ChangeControlsPositionAndSizeEventRefrence
        {
            get { return mChangeControlsPositionAndSizeEventRefrence; }
            set { mChangeControlsPositionAndSizeEventRefrence = value; }
        }

        /// <summary>
        /// 控件移动完成事件的引用
        /// </summary>
        public MoveControlCompleteHandler MoveControlCompleteEventRefrence
        {
            get { return mMoveControlCompleteEventRefrence; }
            set { mMoveControlCompleteEventRefrence = value; }
        }

        /// <summary>
        /// 控件大小调整完成事件的引用
        /// </summary>
        public SizeControlCompleteHandler SizeControlCompleteEventRefrence
        {
            get { return mSizeControlCompleteEventRefrence; }
            set { mSizeControlCompleteEventRefrence = value; }
        }

        /// <summary>
        /// 鼠标离开控件面板事件的引用
        /// </summary>
        public ControlPanelMouseLeaveEventHandler ControlPanelMouseLeaveEventRefrence
        {
            get { return mControlPanelMouseLeaveEventRefrence; }
            set { mControlPanelMouseLeaveEventRefrence = value; }
        }

        /// <summary>
        /// 控件被选择事件的引用
        /// </summary>
        public ControlSelectedEventHandler ControlSelectedEventRefrence
        {
            get { return mControlSelectedEventRefrence; }
            set { mControlSelectedEventRefrence = value; }
        }

        /// <summary>
        /// 控件删除前事件的引用
        /// </summary>
        public BeforeControlDeletedEventHandler BeforeControlDeletedEventRefrence
        {
            get { return mBeforeControlDeletedEventRefrence; }
            set { mBeforeControlDeletedEventRefrence = value; }
        }

        /// <summary>
        /// 控件删除后事件的引用
        /// </summary>
        public AfterControlDeletedEventHandler AfterControlDeletedEventRefrence
        {
            get { return mAfterControlDeletedEventRefrence; }
            set { mAfterControlDeletedEventRefrence = value; }
        }

        /// <summary>
        /// 控件面板鼠标移动事件的引用
        /// </summary>
        public ControlPanelMouseMoveEventHandler ControlPanelMouseMoveEventRefrence
        {
            get { return mControlPanelMouseMoveEventRefrence; }
            set { mControlPanelMouseMoveEventRefrence = value; }
        }

        /// <summary>
        /// 控件名称改变事件的引用
        /// </summary>
        public ControlNameChangedEventHandler ControlNameChanged
        {
            get { return mControlNameChanged; }
            set { mControlNameChanged = value; }
        }

        #endregion

        #region 事件的触发

        /// <summary>
        /// 触发控件位置和大小改变事件
        /// </summary>
        /// <param name="changedControls">位置或大小改变的控件</param>
        public void RaiseChangeControlsPositionAndSizeEvent(List<BaseControl> changedControls)
        {
            if (mChangeControlsPositionAndSizeEventRefrence != null)
            {
                // The rectangles are copied in the same order as the controls, so index i in the
                // array matches changedControls[i]. An empty list still raises the event, with an
                // empty array.
                Rectangle[] positionAndSize = new Rectangle[changedControls.Count];
                for (int i = 0; i < changedControls.Count; i++)
                {
                    positionAndSize[i] = changedControls[i].Rectangle;
                }
                mChangeControlsPositionAndSizeEventRefrence(new ChangeControlsPositionAndSizeArgs(positionAndSize, changedControls));
            }
        }

        /// <summary>
        /// 触发控件移动完成事件
        /// </summary>
        public void RaiseMoveControlCompleteEvent()
        {
            if (mMoveControlCompleteEventRefrence != null)
            {
                mMoveControlCompleteEventRefrence();
            }
        }

        /// <summary>
        /// 触发控件大小调整完成事件
        /// </summary>
        public void RaiseSizeControlCompleteEvent()
        {
            if (mSizeControlCompleteEventRefrence != null)
            {
                mSizeControlCompleteEventRefrence();
            }
        }

        /// <summary>
        /// 触发控件删除前事件
        /// </summary>
        /// <param name="e">删除前的事件参数</param>
        public void RaiseBeforeControlDeleteEvent(BeforeControlDeletedArgs e)
        {
            if (mBeforeControlDeletedEventRefrence != null)
            {
                mBeforeControlDeletedEventRefrence(e);
            }
        }

        /// <summary>
        /// 触发控件删除后事件
        /// </summary>
        /// <param name="deletedControls">被删除的控件</param>
        public void RaiseAfterControlDeletedEvent(BaseControl[] deletedControls)
        {
            if (mAfterControlDeletedEventRefrence != null)
            {
                mAfterControlDeletedEventRefrence(new AfterControlDeletedArgs(deletedControls));
            }
        }

        /// <summary>
        /// 触发控件被选择事件
        /// </summary>
        /// <param name="selectedControls">被选择的控件</param>
        public void RaiseControlSelectedEvent(List<BaseControl> selectedControls)
        {
            if (mControlSelectedEventRefrence != null)
            {
                mControlSelectedEventRefrence(new ControlSelectedArgs(selectedControls));
            }
        }

        /// <summary>
        /// 触发控件面板鼠标移动事件，坐标换算为毫米
        /// </summary>
        /// <param name="dr">显示比例</param>
        /// <param name="x">鼠标的X坐标（像素）</param>
        /// <param name="y">鼠标的Y坐标（像素）</param>
        public void RaiseControlPanelMouseMoveEvent(decimal dr, int x, int y)
        {
            if (mControlPanelMouseMoveEventRefrence != null)
            {
                // The pixel coordinates pass through MTPHelper.PToM first and then through
                // MathHelper.AdjustValueFor02. The two axes are converted independently.
                mControlPanelMouseMoveEventRefrence(new ControlPanelMouseMoveEventArgs(
                    MathHelper.AdjustValueFor02(MTPHelper.PToM(x)), MathHelper.AdjustValueFor02(MTPHelper.PToM(y))));
            }
        }

        /// <summary>
        /// 触发鼠标离开控件面板事件
        /// </summary>
        public void RaiseControlPanelMouseLeaveEvent()
        {
            if (mControlPanelMouseLeaveEventRefrence != null)
            {
                mControlPanelMouseLeaveEventRefrence();
            }
        }

        #endregion

        #region 绘制工具默认的鼠标处理

        /// <summary>
        /// 拖动鼠标时调整正在绘制的控件的右下角
        /// </summary>
        protected override void OnMouseMove(ControlPanel controlPanel, MouseEventArgs e)
        {
            // The cursor is reassigned on every move, so the panel shows this tool's cursor even
            // if something else changed it in between.
            controlPanel.Cursor = this.Cursor;
            // Only a left-button drag over a control being drawn resizes anything. Hovering or
            // dragging with other buttons just reports the position.
            if (e.Button == MouseButtons.Left && mBaseControl != null)
            {
                controlPanel.RequestDrawPosition = true;
                // An unchanged position, such as the press point stored by the subclass, skips
                // both the handle move and the change event.
                if (e.X != mMovePreX || e.Y != mMovePreY)
                {
                    // The handle is moved to the current mouse position, and the control's new
                    // rectangle is then reported to listeners.
                    MoveControlHandleCommand.Do(controlPanel, mBaseControl, e.X, e.Y, 5);

                    List<BaseControl> changedControls = new List<BaseControl>();
                    changedControls.Add(mBaseControl);
                    RaiseChangeControlsPositionAndSizeEvent(changedControls);

                    // The stored position is updated only after a handled move, so the next
                    // comparison is against the last position actually applied.
                    mMovePreX = e.X;
                    mMovePreY = e.Y;
                }
            }
            // This runs for every mouse move, whether or not a drag is in progress, so the status
            // display keeps tracking the mouse.
            RaiseControlPanelMouseMoveEvent(controlPanel.DR, e.X, e.Y);
        }

        /// <summary>
        /// 放开鼠标时结束绘制，回到指针工具
        /// </summary>
        protected override void OnMouseUp(ControlPanel controlPanel, MouseEventArgs e)
        {
            SetDefaultStateCommand command = new SetDefaultStateCommand(controlPanel);
            // This runs even when nothing was drawn, so any release ends the drawing tool's
            // session.
            command.Execute();

            if (mBaseControl != null)
            {
                // Normalizing first means the position event and the completion events all see the
                // normalized rectangle.
                mBaseControl.Normalize();

                List<BaseControl> changedControls = new List<BaseControl>();
                changedControls.Add(mBaseControl);
                RaiseChangeControlsPositionAndSizeEvent(changedControls);
                // The size-complete event fires before the move-complete event, and both fire
                // after the position event.
                RaiseSizeControlCompleteEvent();
                RaiseMoveControlCompleteEvent();
            }
        }

        /// <summary>
        /// 鼠标离开控件面板
        /// </summary>
        protected override void OnMouseLeave(ControlPanel controlPanel)
        {
            // Leaving the panel only forwards the notification. Any drag state is kept unchanged.
            RaiseControlPanelMouseLeaveEvent();
        }

        #endregion
    }
}
