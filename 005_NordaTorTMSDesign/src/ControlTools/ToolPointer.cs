/*
 * Turns mouse and keyboard input on a ControlPanel into selecting, moving and resizing controls
 * and align lines. A mouse press picks a SelectionMode: resize by a handle of a selected control,
 * move by a control's body, or rubber-band selection on empty space. Mouse moves act on that mode,
 * and release pushes the pending move or handle command to CommandManager and returns to None.
 * While one control is dragged, AdjustMovePosition snaps it to a near align line or grid position
 * and stores the jump in four direction caches, which AdjustMoveByCache pays back from later mouse
 * motion.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using NordaTor.TMS.Common.Controls;
using NordaTor.TMS.Design.DesignArea;
using NordaTor.TMS.Design.Commands;
using NordaTor.TMS.Design.Commands.CommonCommands;
using NordaTor.TMS.Common;
using NordaTor.Utility;

namespace NordaTor.TMS.Design.ControlTools
{
    /// <summary>
    /// Pointer tool whose drag state lives in instance fields between OnMouseDown, OnMouseMove and
    /// OnMouseUp. Those handlers must run in that order for one gesture, and OnDeactive resets the
    /// same state when the tool is switched away mid-gesture.
    /// </summary>
    public class ToolPointer : ToolObject
    {
        /// <summary>
        /// Gesture state chosen on mouse down. Move and mouse up branch on it. None is also kept
        /// after a press on a locked control, so the later events then only update the cursor and
        /// release capture.
        /// </summary>
        private enum SelectionMode
        {
            None = 0,     //标准状态
            NetSelection, //框选控件
            Move,         //移动控件
            Size        //改变控件的尺寸
        }

        /// <summary>
        /// Set to None at the start of every press and again at the end of OnMouseUp and
        /// OnDeactive, so a mode never outlives one gesture.
        /// </summary>
        private SelectionMode mSelectMode;

        /// <summary>
        /// Built on mouse down when a handle is hit, moved live on each mouse move through the
        /// static Do1, and pushed to CommandManager on mouse up, then cleared to null.
        /// </summary>
        private MoveControlHandleCommand mMoveHandleCommand;
        /// <summary>
        /// Built on mouse down when a control body is hit, with old and new positions both set to
        /// the control's current X and Y. Mouse up fills in the final position and pushes it only
        /// if the control actually moved.
        /// </summary>
        private MoveControlCommand mMoveCommand;

        /// <summary>
        /// Press point kept only for rubber-band selection. Mouse up compares it with the release
        /// point to decide whether a selection rectangle was really dragged.
        /// </summary>
        private Point mNetSelectOldPosition;     //框选区域的%开始点

        /// <summary>
        /// Fixed corner of the rubber-band rectangle, set on every press. mLastPoint is the moving
        /// corner, and both go through GetNormalizedRectangle so dragging up or left still gives a
        /// valid rectangle.
        /// </summary>
        private Point mMoveStartPoint = new Point(0, 0);//实际使用滴，开始点
        /// <summary>
        /// Moving corner of the rubber-band rectangle, updated on each mouse move in NetSelection
        /// mode.
        /// </summary>
        private Point mLastPoint = new Point(0, 0);          //实际使用滴，保存最后点

        /// <summary>
        /// Pixels a snap has already pushed the control ahead in one direction, beyond what the
        /// mouse moved. Later mouse motion the same way is swallowed until the cache is used up.
        /// All four caches are cleared on each press that starts a move or resize.
        /// </summary>
        private int mMoveLeftCache; //指针左移动的缓存
        private int mMoveRightCache; //指针右移动的缓存
        private int mMoveUpCache;     //指针上移动的缓存
        private int mMoveDownCache; //指针下移动的缓存

        public ToolPointer()
        {
            this.mCursor = Cursors.Default;
        }

        /// <summary>
        /// Hit-tests in a fixed order: handles of selected controls, then control bodies, then
        /// empty space. The first match sets mSelectMode, and the later steps run only while the
        /// mode is still None. Every path that does not return early captures the mouse and resets
        /// the rubber-band rectangle to a zero-size one at the press point.
        /// </summary>
        protected override void OnMouseDown(ControlPanel controlPanel, MouseEventArgs e)
        {

            mSelectMode = SelectionMode.None;

            #region 步骤一：进行控件手柄大小改变相关的代码
            // Only controls already selected offer resize handles, so a handle can be grabbed only
            // after the control was selected by an earlier click.
            for (int i = 0; i < controlPanel.ControlsList.SelectionCount; i++)
            {
                BaseControl testControl = controlPanel.ControlsList.GetSelectedObject(i);
                // TestPointPosition returns a handle number above zero when the point is on a
                // handle and zero when it is on the body. Only positive values count here.
                int holderNumber = testControl.TestPointPosition(e.Location);

                if (holderNumber > 0)
                {
                    // A locked control swallows the press. The mode stays None and the method
                    // returns before capture and the rubber band are set up, so the drag does
                    // nothing.
                    if (testControl.Locked)    //控件被锁定
                    {
                        mSelectMode = SelectionMode.None;
                        controlPanel.Capture = true;
                        controlPanel.Refresh();//refresh为了让主窗体现实的属性与实际吻合。20090118
                        return;
                    }

                    // Resizing works on exactly one control, so the whole selection is replaced by
                    // the control whose handle was hit.
                    mSelectMode = SelectionMode.Size;

                    controlPanel.ControlsList.UnselectAll();
                    testControl.Selected = true;


                    // Old and new position both start at the press point. The command is driven
                    // during the drag and gets its real NewPosition only on mouse up.
                    mMoveHandleCommand = new MoveControlHandleCommand(controlPanel, testControl,
                        e.Location, e.Location, holderNumber);

                    // mMovePreX and mMovePreY hold the previous raw mouse position. Each mouse
                    // move measures its step from them.
                    mMovePreX = e.X; //得到实际代码中x的值
                    mMovePreY = e.Y; //得到实际代码中y的值

                    // Caches left over from an earlier drag would otherwise shift the first steps
                    // of this one.
                    mMoveLeftCache = 0;
                    mMoveRightCache = 0;
                    mMoveUpCache = 0;
                    mMoveDownCache = 0;


                    // Turns on the position readout while resizing. Rubber-band selection and
                    // mouse up turn it off again.
                    controlPanel.RequestDrawPosition = true;

                    break;
                }

            }
            #endregion

            //如果不是进行了控件大小改变，则设置鼠标指针样式为移动控件滴样式
            #region 步骤二：进行控件移动控件相关的代码
            if (mSelectMode == SelectionMode.None)
            {
                // No handle was grabbed, so the press is tested against every control's body,
                // whether selected or not.
                int i;
                int listCount = controlPanel.ControlsList.Count;
                Point testPoint = e.Location;
                BaseControl outtestControl = null;

                // The first control in list order whose body contains the point wins, and the rest
                // are not tested.
                for (i = 0; i < listCount; i++)//从前向后查询，找到最前面的对象
                    if (controlPanel.ControlsList[i].TestPointPosition(testPoint) == 0)
                    {
                        outtestControl = controlPanel.ControlsList[i];
                        break;
                    }

                if (outtestControl != null)
                {
                    //如果控件，没有选中
                    if ((Control.ModifierKeys & Keys.Control) == 0)
                    {
                        // Without Ctrl, clicking an unselected control makes it the only
                        // selection. Clicking one that is already selected keeps the whole
                        // selection, so a group can be dragged, and only changes the format
                        // standard object.
                        if (!outtestControl.Selected)
                        {
                            controlPanel.ControlsList.UnselectAll();
                            outtestControl.Selected = true;
                            controlPanel.ControlsList.SetFormatStandardObject(outtestControl);

                            List<BaseControl> selectedControls = new List<BaseControl>();
                            selectedControls.Add(outtestControl);
                            this.RaiseControlSelectedEvent(selectedControls);
                        }
                        else
                        {
                            controlPanel.ControlsList.SetFormatStandardObject(outtestControl);
                        }
                    }
                    else
                    {
                        // An align line is always selected on its own, even with Ctrl held, so it
                        // never joins a multi-selection.
                        if (outtestControl.TypeIdentity == "AlignLine")
                        {
                            //当对齐线不处于选中状态时，单独设置其为选中状态
                            if (!outtestControl.Selected)
                            {
                                controlPanel.ControlsList.UnselectAll();
                                outtestControl.Selected = true;
                                controlPanel.ControlsList.SetFormatStandardObject(outtestControl);

                                List<BaseControl> selectedControls = new List<BaseControl>();
                                selectedControls.Add(outtestControl);
                                this.RaiseControlSelectedEvent(selectedControls);
                            }
                            else
                            {
                                controlPanel.ControlsList.SetFormatStandardObject(outtestControl);
                            }
                        }
                        else
                        {
                            // With Ctrl on an ordinary control, every align line is first
                            // deselected so the toggled selection holds only ordinary controls.
                            for (int n = 0; n < controlPanel.ControlsList.Count; n++)
                            {
                                if (controlPanel.ControlsList[n].TypeIdentity == "AlignLine")
                                {
                                    controlPanel.ControlsList[n].Selected = false;
                                }
                            }

                            // Ctrl-click toggles the clicked control. The event below always
                            // carries the full resulting selection, which may be empty.
                            List<BaseControl> selectedControls = null;

                            //当待选控件处于选中状态时，单独设置其为非选中状态；否则，增加其为选中状态。
                            if (outtestControl.Selected)
                            {
                                // When the clicked control is deselected, the first remaining
                                // selected control becomes the format standard, if there is one.
                                // With none left, the standard is not changed here.
                                outtestControl.Selected = false;
                                selectedControls = controlPanel.ControlsList.GetSelectedObjects();
                                //不要在此处作无条件判断，因为后面还要用的。20090111
                                if (selectedControls.Count > 0)
                                    controlPanel.ControlsList.SetFormatStandardObject(selectedControls[0]);
                            }
                            else
                            {
                                // A newly added control becomes the format standard, so keyboard
                                // grid moves later align to it.
                                outtestControl.Selected = true;
                                selectedControls = controlPanel.ControlsList.GetSelectedObjects();
                                controlPanel.ControlsList.SetFormatStandardObject(outtestControl);
                            }

                            // Raised after the selection change so listeners see the final
                            // selection.
                            this.RaiseControlSelectedEvent(selectedControls);

                        }
                    }

                    // The lock test comes after the selection update, so a locked control can
                    // still be selected, only not dragged.
                    if (outtestControl.Locked)    //控件被锁定
                    {
                        mSelectMode = SelectionMode.None;
                        controlPanel.Capture = true;
                        controlPanel.Refresh();//refresh为了让主窗体现实的属性与实际吻合。20090118
                        return;
                    }

                    // Move mode is entered even when Ctrl-click just deselected the control.
                    mSelectMode         = SelectionMode.Move;
                    // Old and new coordinates both start at the control's rectangle origin.
                    // OnMouseUp later replaces the new ones and compares the two to decide whether
                    // to push the command.
                    mMoveCommand        = new MoveControlCommand(controlPanel, outtestControl,
                       outtestControl.Rectangle.X, outtestControl.Rectangle.Y, outtestControl.Rectangle.X, outtestControl.Rectangle.Y);
                    mMovePreX = e.X; //得到实际代码中x的值
                    mMovePreY = e.Y; //得到实际代码中y的值

                    mMoveLeftCache = 0;
                    mMoveRightCache = 0;
                    mMoveUpCache = 0;
                    mMoveDownCache = 0;


                    // A grabbed align line is made the sole selection again, and its cursor shows
                    // the only axis it can move on: up and down for a horizontal line, left and
                    // right for a vertical one.
                    if (outtestControl is AlignLineControl)
                    {
                        controlPanel.ControlsList.UnselectAll();
                        outtestControl.Selected = true;
                        if (((AlignLineControl)outtestControl).AlighType == AlignTypes.Horizontal)
                        {
                            SetControlPanelCursor(controlPanel, Cursors.SizeNS);
                        }
                        else
                        {
                            SetControlPanelCursor(controlPanel, Cursors.SizeWE);
                        }
                    }
                    else
                    {
                        // Any other control gets the four-way move cursor.
                        SetControlPanelCursor(controlPanel, Cursors.SizeAll);
                    }

                }

            }
            #endregion

            //框选控件相关的代码
            #region 步骤三：判断是否为框选控件滴代码
            if (mSelectMode == SelectionMode.None)
            {
                // A press on empty space without Ctrl clears the selection and reports an empty
                // list. With Ctrl the current selection is kept, so the rubber band can add to it.
                if ((Control.ModifierKeys & Keys.Control) == 0)
                {
                    controlPanel.ControlsList.UnselectAll();
                    RaiseControlSelectedEvent(new List<BaseControl>());
                }

                // Rubber-band selection starts here. The rectangle is drawn while DrawNetRectangle
                // is true, and mouse up applies it.
                mSelectMode = SelectionMode.NetSelection;

                // Turns on drawing of the selection rectangle. OnMouseUp and OnDeactive switch it
                // off again.
                controlPanel.DrawNetRectangle = true;
                mNetSelectOldPosition = e.Location;
                controlPanel.RequestDrawPosition = false;
            }
            #endregion

            //代码编辑框使用
            mLastPoint.X = e.X;
            // Both corners start at the press point, so the first rectangle drawn has zero size.
            // This also runs for move and resize presses.
            mLastPoint.Y = e.Y;

            // Fixed corner of the rubber band, set for every press that does not return early.
            mMoveStartPoint.X = e.X;
            mMoveStartPoint.Y = e.Y;

            // Capturing the mouse keeps move and up events coming to the panel even when the
            // pointer leaves it during a drag.
            controlPanel.Capture = true;

            //代码编辑框使用
            controlPanel.NetRectangle = RectangleControl.GetNormalizedRectangle(
                    new Point(mMoveStartPoint.X, mMoveStartPoint.Y),
                    new Point(mLastPoint.X, mLastPoint.Y));

            // Repaints so the new selection state and the reset rectangle show at once.
            controlPanel.Refresh();//不能删除，否则不能打印当前的矩形 
        }

        /// <summary>
        /// With no button held it only updates the cursor. With the left button it carries on the
        /// gesture chosen on mouse down. Every call ends by raising the mouse-move event with the
        /// coordinates, which, for move and resize, may have been changed by the cache and snap
        /// logic.
        /// </summary>
        protected override void OnMouseMove(ControlPanel controlPanel, MouseEventArgs e)
        {
            int newMouseX = e.X;
            int newMouseY = e.Y;

            //无按键状态，设置鼠标样式
            if (e.Button == MouseButtons.None)
            {
                // Cursor feedback when no button is down. The same hit test as a press decides
                // whether a move, handle or default cursor is shown.
                SetCursorNonMouseButton(controlPanel, e.Location);
            }
            else if (e.Button == MouseButtons.Left)
            {
                // Only the left button drives gestures. Other buttons fall through to the final
                // event without changing anything.
                switch (mSelectMode)
                {

                    // Resize: each step first pays back any snap cache, then snaps the handle,
                    // then moves it.
                    case SelectionMode.Size:

                        controlPanel.RequestDrawPosition = true;


                        //如果鼠标移动的框选区域大于一个像素，则执行移动操作
                        if (newMouseX != mMovePreX || newMouseY != mMovePreY)
                        {
                            // Swallows motion already covered by an earlier snap. Example: left
                            // cache 4, mouse from 100 to 97 gives adjusted X 100 and leaves cache
                            // 1.
                            this.AdjustMoveByCache(newMouseX, mMovePreX, out newMouseX, newMouseY, mMovePreY, out newMouseY);

                            // When the cache took the whole step, nothing moves this time.
                            // mMovePreX is then not updated either, so the next step is still
                            // measured from the old point.
                            if (newMouseX == mMovePreX && newMouseY == mMovePreY)
                                break;

                            // Snaps the grabbed handle to a near align line or grid position and
                            // may raise a cache. The handle number picks which edge of the control
                            // is tested.
                            this.AdjustMovePosition(controlPanel, newMouseX, mMovePreX, out newMouseX, newMouseY, mMovePreY,
                                out newMouseY, this.mMoveHandleCommand, this.mMoveHandleCommand.MovedHanleNumber);



                            // Moves the handle from the previous raw mouse position to the
                            // adjusted one, so any cache or snap correction is applied to the
                            // control here.
                            MoveControlHandleCommand.Do1(controlPanel, 
                                this.mMoveHandleCommand.Control, newMouseX, newMouseY, 
                                this.mMovePreX, this.mMovePreY, this.mMoveHandleCommand.MovedHanleNumber);

                            // The raw mouse position is stored, not the adjusted one. The gap
                            // between them is what the caches record and later pay back.
                            this.mMovePreX = e.X; //得到实际代码中x的值
                            this.mMovePreY = e.Y; //得到实际代码中y的值

                            // Only the control being resized is reported.
                            List<BaseControl> selectedControls = new List<BaseControl>();
                            selectedControls.Add(this.mMoveHandleCommand.Control);

                            this.RaiseChangeControlsPositionAndSizeEvent(selectedControls);
                        }

                        break;

                    // Move: same cache, snap and move order as Size, with handle number -1 meaning
                    // the whole control.
                    case SelectionMode.Move:

                        #region 实际中代码
                        controlPanel.RequestDrawPosition = true;

                        {
                            // No separate moved check is needed here. With an unchanged position
                            // the adjusted values equal the previous ones and the break below
                            // leaves the case.
                            this.AdjustMoveByCache(newMouseX, mMovePreX, out newMouseX, newMouseY, mMovePreY, out newMouseY);

                            // The step was fully absorbed by a cache, or the mouse did not move.
                            // mMovePreX and mMovePreY are left unchanged.
                            if (newMouseX == mMovePreX && newMouseY == mMovePreY)
                                break;

                            this.AdjustMovePosition(controlPanel, newMouseX, mMovePreX, out newMouseX, newMouseY, mMovePreY, 
                                out newMouseY, this.mMoveCommand, -1);

                            MoveControlCommand.Do(controlPanel, newMouseX, newMouseY, mMovePreX, mMovePreY);

                            // Stored raw so later steps are measured from where the mouse really
                            // is.
                            mMovePreX = e.X; //得到实际代码中x的值
                            mMovePreY = e.Y; //得到实际代码中y的值

                            // All selected controls are reported, since a move can carry the whole
                            // selection.
                            this.RaiseChangeControlsPositionAndSizeEvent(controlPanel.ControlsList.GetSelectedObjects());
                        }


                        #endregion


                        break;

                    // Rubber band: only the moving corner changes. The rectangle is rebuilt and
                    // repainted on every step.
                    case SelectionMode.NetSelection:

                        controlPanel.RequestDrawPosition = false;



                        #region 实际中代码
                        // Raw mouse coordinates are used. No snapping applies to the selection
                        // rectangle.
                        mLastPoint.X = newMouseX;
                        mLastPoint.Y = newMouseY;

                        controlPanel.NetRectangle = RectangleControl.GetNormalizedRectangle(
                            mMoveStartPoint, mLastPoint);
                        controlPanel.Refresh();//不能删除，否则不能打印当前的矩形
                        #endregion


                        break;
                    // Left button held with mode None, for example after pressing on a locked
                    // control. The cursor is just kept up to date.
                    default:
                        SetCursorNonMouseButton(controlPanel, e.Location); 

                        break;
                }
            }


            // Runs for every move, with or without a button, so listeners can track the pointer.
            this.RaiseControlPanelMouseMoveEvent(controlPanel.DR, newMouseX, newMouseY);
        }

        /// <summary>
        /// Ends the gesture. Resize and move commands are finished and pushed to CommandManager, a
        /// dragged rubber band is applied, and the mode, position readout and mouse capture are
        /// reset.
        /// </summary>
        protected override void OnMouseUp(ControlPanel controlPanel, MouseEventArgs e)
        {
            int mouseX = e.X;
            int mouseY = e.Y;

            switch (mSelectMode)
            {
                // The command's NewPosition is set from the release point, and the control is
                // normalized before the command is pushed.
                case SelectionMode.Size:

                    //为和实际代码保持一致
                    this.mMoveHandleCommand.NewPosition = e.Location;
                    // Called before the push, so the pushed command refers to the control in its
                    // normalized state.
                    this.mMoveHandleCommand.Control.Normalize();
                    // Pushed without Execute, because the resize was already applied step by step
                    // during the drag.
                    CommandManager.PushCommand(this.mMoveHandleCommand);

                    mMoveHandleCommand = null;

                    this.RaiseChangeControlsPositionAndSizeEvent(controlPanel.ControlsList.GetSelectedObjects());
                    this.RaiseSizeControlCompleteEvent();
                    break;

                // Finishes a move. Dropping an align line past the top or left edge deletes it
                // instead.
                case SelectionMode.Move:
                    #region 实际中代码
                    // Null when the press did not start a move, for example after a locked-control
                    // return.
                    if (mMoveCommand != null)
                    {
                        // For an align-line move, a release at a negative coordinate on the line's
                        // axis, above or left of the panel, deletes the line.
                        if (mMoveCommand.MoveAlignLine) //对齐线
                        {
                            // For an align-line move the moved line is the first entry of the
                            // command's selected controls.
                            AlignLineControl alignLine = (AlignLineControl)mMoveCommand.SelectedControls[0];
                            switch (alignLine.AlighType)
                            {
                                case AlignTypes.Horizontal:

                                    //由原来的逻辑e.Y > controlPanel.Height改为e.Y < 0，防止对齐线移动到标尺区域。20090216
                                    if (e.Y < 0)
                                    {
                                        // The delete is executed and pushed as its own command.
                                        // The move command is dropped.
                                        DeleteAlignLineControlCommand del = new DeleteAlignLineControlCommand(controlPanel, alignLine);
                                        del.Execute();
                                        CommandManager.PushCommand(del);
                                        // After the delete, the deleted line's location is put
                                        // back to where the drag started.
                                        del.DrawAlignLine.Location = mMoveCommand.OldPositionY;
                                        return;
                                    }
                                    break;
                                // Vertical lines use the X coordinate in the same way: a release
                                // left of the panel deletes the line and restores its old X.
                                case AlignTypes.Vertical:
                                    //由原来的逻辑e.X > controlPanel.Width改为e.X < 0，防止对齐线移动到标尺区域。20090216
                                    if (e.X < 0)
                                    {
                                        DeleteAlignLineControlCommand del = new DeleteAlignLineControlCommand(controlPanel, alignLine);
                                        del.Execute();
                                        CommandManager.PushCommand(del);
                                        del.DrawAlignLine.Location = mMoveCommand.OldPositionX;
                                        return;
                                    }
                                    break;
                            }
                        }
                        // The final position is read from the control itself, so it includes every
                        // snap applied during the drag.
                        mMoveCommand.NewPositionX = mMoveCommand.MoveControlControl.Rectangle.X;
                        mMoveCommand.NewPositionY = mMoveCommand.MoveControlControl.Rectangle.Y;
                        // A click without a real move pushes nothing, so no empty entry reaches
                        // CommandManager.
                        if (mMoveCommand.NewPositionX != mMoveCommand.OldPositionX || mMoveCommand.NewPositionY != mMoveCommand.OldPositionY)
                        {
                            CommandManager.PushCommand(mMoveCommand);
                        }

                        // Cleared so a later mouse up cannot push the same command twice.
                        mMoveCommand = null;
                    }

                    #endregion
                    break;
                // Applies the rubber band only if the release point differs from the press point
                // in both X and Y. A plain click, or a drag along one axis only, ends without
                // selecting anything.
                case SelectionMode.NetSelection:

                    // Both coordinates must differ. Example: press at (10,10), release at (40,10)
                    // selects nothing.
                    if (mNetSelectOldPosition.X != mouseX && mNetSelectOldPosition.Y != mouseY)
                    {
                        // Ctrl held at release makes the rubber band add to the current selection
                        // rather than replace it.
                        NetSelectControlCommand.Do(controlPanel,((Control.ModifierKeys & Keys.Control) != 0));
                        this.RaiseControlSelectedEvent( controlPanel.ControlsList.GetSelectedObjects()); 
                    }

                    // The rectangle is hidden whether or not a selection was made.
                    controlPanel.DrawNetRectangle = false;

                    break;
                case SelectionMode.None://标准状态

                    break;

            }


            // Mode, readout and capture are reset for every mode, so the next press starts clean.
            this.mSelectMode = SelectionMode.None;

            controlPanel.RequestDrawPosition = false;

            // Releases the capture taken on mouse down, then repaints.
            controlPanel.Capture = false;
            controlPanel.Refresh();
        }


        /// <summary>
        /// Runs when the tool is switched away. For an active gesture it raises the matching
        /// completion or selection event and resets the same state as OnMouseUp. Unlike OnMouseUp,
        /// it pushes no command and does not apply a rubber-band selection.
        /// </summary>
        protected override void OnDeactive(NordaTor.TMS.Design.DesignArea.ControlPanel controlPanel)
        {
            switch (this.mSelectMode)
            {
                case SelectionMode.Size:
                    this.RaiseSizeControlCompleteEvent();
                    break;
                case SelectionMode.Move:
                    this.RaiseMoveControlCompleteEvent();
                    break;
                // The rubber band is abandoned. Listeners get the selection as it stands and the
                // rectangle is hidden.
                case SelectionMode.NetSelection:
                    this.RaiseControlSelectedEvent(controlPanel.ControlsList.GetSelectedObjects());
                    controlPanel.DrawNetRectangle = false;
                    break;
                case SelectionMode.None:
                    break;

            }

            // Same reset as the end of OnMouseUp, so a gesture cut short cannot leak into the next
            // tool.
            this.mSelectMode = SelectionMode.None;

            controlPanel.RequestDrawPosition = false;

            controlPanel.Capture = false;
            controlPanel.Refresh();
        }

        /// <summary>
        /// Only forwards the leave as an event. Drag state is kept, since mouse capture still
        /// delivers the rest of the gesture.
        /// </summary>
        protected override void OnMouseLeave(ControlPanel controlPanel)
        {
            this.RaiseControlPanelMouseLeaveEvent();
        }

        //键盘按下，进行键盘控制移动、改变控件的尺寸功能。
        protected override void OnKeyPress(NordaTor.TMS.Design.DesignArea.ControlPanel controlPanel, Keys e)
        {
            // The Keys value carries modifiers as flag bits. These flags are read before the
            // exact-match switch below.
            bool ctrlPressed = (e & Keys.Control) == Keys.Control;
            bool shiftPressed = (e & Keys.Shift) == Keys.Shift;
            bool altPressed = (e & Keys.Alt) == Keys.Alt;

            // Any Alt combination is ignored completely.
            if (altPressed)  //如果Alt键按下，则不进行处理
                return;

            // Cases match the whole key value exactly, so each arrow has one case per Shift and
            // Ctrl combination. Ctrl+Shift combinations reach the handlers, which then return at
            // once.
            switch (e)
            {
                case Keys.Up:
                    KeyboardPressUp(controlPanel, false, false);
                    break;
                case Keys.Up | Keys.Control:
                    KeyboardPressUp(controlPanel, false, true);
                    break;
                case Keys.Up | Keys.Shift:
                    KeyboardPressUp(controlPanel, true, false);
                    break;
                case Keys.Up | Keys.Shift | Keys.Control:
                    KeyboardPressUp(controlPanel, true, true);
                    break;
                case Keys.Down:
                    KeyboardPressDown(controlPanel, false, false);
                    break;
                case Keys.Down | Keys.Control:
                    KeyboardPressDown(controlPanel, false, true);
                    break;
                case Keys.Down | Keys.Shift:
                    KeyboardPressDown(controlPanel, true, false);
                    break;
                case Keys.Down | Keys.Shift | Keys.Control:
                    KeyboardPressDown(controlPanel, true, true);
                    break;
                case Keys.Left:
                    KeyboardPressLeft(controlPanel, false, false);
                    break;
                case Keys.Left | Keys.Control:
                    KeyboardPressLeft(controlPanel, false, true);
                    break;
                case Keys.Left | Keys.Shift:
                    KeyboardPressLeft(controlPanel, true, false);
                    break;
                case Keys.Left | Keys.Shift | Keys.Control:
                    KeyboardPressLeft(controlPanel, true, true);
                    break;
                case Keys.Right:
                    KeyboardPressRight(controlPanel, false, false);
                    break;
                case Keys.Right | Keys.Control:
                    KeyboardPressRight(controlPanel, false, true);
                    break;
                case Keys.Right | Keys.Shift:
                    KeyboardPressRight(controlPanel, true, false);
                    break;
                case Keys.Right | Keys.Shift | Keys.Control:
                    KeyboardPressRight(controlPanel, true, true);
                    break;
                // This case matches only F12 with no modifier, so both flags passed along are
                // false here.
                case Keys.F12:
                    KeyboardPressF12(controlPanel, shiftPressed, ctrlPressed);
                    break;
                // This case matches only unmodified Enter, so the flag test always passes and the
                // property form opens for the current selection.
                case Keys.Enter:
                    if (!ctrlPressed && !shiftPressed)
                    {
                        controlPanel.DisplayPropertyForm();
                    }
                    break;
            }
        }

        /// <summary>
        /// Scans controls in list order, skipping locked ones. The first control whose body or
        /// handle is under the pointer decides the cursor; with no hit it is Default. Unlike the
        /// mouse-down handle test, handles of unselected controls count here.
        /// </summary>
        private void SetCursorNonMouseButton(ControlPanel controlPanel, Point mousePos)
        {
            Cursor destCursor = Cursors.Default;
            int listCount = controlPanel.ControlsList.Count;
            // Stops at the first unlocked hit, matching the first-hit order OnMouseDown uses for
            // bodies.
            for (int i = 0; i < listCount; i++)
            {
                // Locked controls never change the cursor, since they cannot be dragged.
                if (!controlPanel.ControlsList[i].Locked)
                {
                    int num = controlPanel.ControlsList[i].TestPointPosition(mousePos);

                    // Body hit: align lines show a one-axis cursor by their orientation, other
                    // controls the four-way cursor.
                    if (num == 0)
                    {
                        if (controlPanel.ControlsList[i] is AlignLineControl)
                        {
                            if (((AlignLineControl)controlPanel.ControlsList[i]).AlighType == AlignTypes.Horizontal)
                            {
                                destCursor = Cursors.SizeNS;
                            }
                            else
                            {
                                destCursor = Cursors.SizeWE;
                            }
                        }
                        else
                        {
                            destCursor = Cursors.SizeAll;
                        }

                        break;
                    }

                    // Handle hit: each control supplies its own cursor for a handle number.
                    if (num > 0)
                    {
                        destCursor = controlPanel.ControlsList[i].GetHandleCursor(num);
                        break;
                    }
                }
            }

            // Set once after the scan, so the cursor changes only when the hit result changes.
            SetControlPanelCursor(controlPanel, destCursor);
        }

        /// <summary>
        /// Single point where this tool changes the panel cursor.
        /// </summary>
        private void SetControlPanelCursor(ControlPanel controlPanel, Cursor cursor)
        {
            controlPanel.Cursor = cursor;
                      
        }

        /// <summary>
        /// With one selected align line, a validated DeleteAlignLineControlCommand is executed and
        /// pushed. If validation fails, it is only logged. Any other selection of one or more
        /// controls goes to DeleteControlsCommand.DoDeleteControl. With no selection nothing
        /// happens.
        /// </summary>
        private void KeyboardDeleteControls(ControlPanel controlPanel)
        {
            int selectionCount = controlPanel.ControlsList.SelectionCount;
            // The single-selection branch checks for an align line, since lines are deleted by
            // their own command.
            if (selectionCount == 1)
            {
                BaseControl control = controlPanel.ControlsList.GetSelectedObjects()[0];

                if (control is AlignLineControl)
                {
                    AlignLineControl alignLine = (AlignLineControl)controlPanel.ControlsList.GetSelectedObjects()[0];
                    DeleteAlignLineControlCommand del = new DeleteAlignLineControlCommand(controlPanel, alignLine);
                    // The command runs and is pushed only after it validates. Otherwise a run-info
                    // log entry is written and nothing is deleted.
                    if (del.ValidateCommand())
                    {
                        del.Execute();
                        CommandManager.PushCommand(del);
                    }
                    else
                    {
                        ErrorLog.LogRunInfo(BaseAppInfo.RunInfoFile, "没有通过删除命令的验证，命令不能执行。");
                    }
                }
                else
                {

                    // A single ordinary control uses the same path as a multi-selection.
                    DeleteControlsCommand.DoDeleteControl(controlPanel, false);
                }

            }
            else if (selectionCount > 1)
            {
                // Several selected controls go to DoDeleteControl together.
                DeleteControlsCommand.DoDeleteControl(controlPanel, false);
            }
        }


        /// <summary>
        /// Builds a MoveControlCommand with no given control, start (startX,startY) and end
        /// (endX,endY), then executes and pushes it. Callers pass 0,0 as start, so the end values
        /// are the offset.
        /// </summary>
        private void KeyboardMoveControls(ControlPanel controlPanel, int startX, int startY, int endX, int endY, List<AlignLineAbsCommand> absUnCmdList)
        {

            // Callers pass 0,0 as the start, so endX and endY act as the offset.
            MoveControlCommand move = new MoveControlCommand(controlPanel, null, startX, startY, endX, endY);
            // The detach commands the caller already executed are added to the move, so they go
            // with it when it is pushed to CommandManager.
            for (int i = 0; i < absUnCmdList.Count; i++)
            {
                move.AbsCommandList.Add(absUnCmdList[i]);
            }
            // Executed here, unlike mouse moves, because the keyboard path has no live drag that
            // already moved the controls.
            move.Execute();
            CommandManager.PushCommand(move);
        }

        /// <summary>
        /// Resizes each control by moving one handle by the offset, collects the commands in a
        /// BatCommand, and executes and pushes the batch once.
        /// </summary>
        private void KeyboardSizeControls(ControlPanel controlPanel, List<BaseControl> releatedControls, int xOffset, int yOffset, List<AlignLineAbsCommand> absUnCmdList)
        {

            BatCommand batCommand = new BatCommand(controlPanel);
            MoveControlHandleCommand command = null;

            // Handle, old and new point are reused for each control in the loop.
            int handleNumber = -1;
            Point oldPoint = Point.Empty;
            Point newPoint = Point.Empty;
            for (int i = 0; i < releatedControls.Count; i++)
            {
                // A zero X offset means a vertical resize, so the control's vertical keyboard
                // handle is used. Otherwise its horizontal one is.
                if (xOffset == 0)
                {
                    handleNumber = releatedControls[i].GetKeyboardSizeHanderNumber_V();
                }
                else
                {
                    handleNumber = releatedControls[i].GetKeyboardSizeHanderNumber_H();
                }

                oldPoint = releatedControls[i].GetHandle(handleNumber);
                newPoint = new Point(oldPoint.X + xOffset, oldPoint.Y + yOffset);

                // The moved handle must stay strictly below the top and right of the left edge.
                // Example: top 100, handle Y 110, offset -10 gives 100, not above 100, so that
                // control is skipped.
                if (newPoint.Y > releatedControls[i].Rectangle.Top && newPoint.X > releatedControls[i].Rectangle.Left)
                {
                    command = new MoveControlHandleCommand(controlPanel, releatedControls[i],
                        oldPoint, newPoint, handleNumber);

                    // Every command receives the whole detach list, not just the entries for its
                    // own control.
                    for (int t = 0; t < absUnCmdList.Count; t++)
                    {
                        command.AbsCommandList.Add(absUnCmdList[t]);
                    }

                    batCommand.AddBatCommand(command);
                }
            }

            // One Execute and one push for the batch, so the resize of the whole selection is a
            // single CommandManager entry.
            batCommand.Execute();

            CommandManager.PushCommand(batCommand);
        }

        /// <summary>
        /// Snapping for a drag of exactly one non-align-line control. It first detaches the align
        /// lines on the edges being moved, then pulls the control or handle onto a vertical and a
        /// horizontal align line within 6 pixels, or near a grid position when no such line exists.
        /// Any overshoot of the mouse is stored in the caches, and detach and attach commands are
        /// added to the given command.
        /// </summary>
        private void AdjustMovePosition(ControlPanel controlPanel, int newMouseX, int oldMouseX, out int adjustedX,
        int newMouseY, int oldMouseY, out int adjustedY, BaseMovetCommand moveCommand, int moveHandleNumber)
        {
            adjustedX = newMouseX;
            adjustedY = newMouseY;

            // The current selection is read here, so the snap applies to the selected control
            // rather than the command's own control.
            List<BaseControl> selectedControls = controlPanel.ControlsList.GetSelectedObjects();

            //在选择控件的数目不是1的情况下，不进行绝对定位的逻辑处理 20090409
            if (selectedControls.Count != 1 || selectedControls[0] is AlignLineControl)
                return ;



            // Reference point that is snapped: the control's top-left for a move, the grabbed
            // handle's position for a resize.
            int leftX = -1;
            int topY = -1;


            // -1 means a move of the whole control. Any other value is a handle number.
            if (moveHandleNumber == -1)
            {
                leftX = selectedControls[0].Rectangle.X;
                topY = selectedControls[0].Rectangle.Y;
            }
            else
            {
                // For a resize the handle position is snapped, so the edge being dragged, not the
                // origin, meets the line.
                Point handlePoint = selectedControls[0].GetHandle(moveHandleNumber);
                leftX = handlePoint.X;
                topY = handlePoint.Y;
            }



            // Start at 0 and are set only on the branches that use them.
            int nearestVaLineX = 0;
            int nearestHaLineY = 0;

            int distanceX = 0;
            int mouseDistanceX = 0;

            int distanceY = 0;
            int mouseDistanceY = 0;

            #region 横向调整
            // The X axis is snapped only when the mouse moved in X, so a purely vertical step
            // leaves horizontal attachments alone.
            if (newMouseX != oldMouseX)
            {
                // The nearest vertical align line to the reference X. It is attached below only if
                // it lies within 6 pixels.
                AlignLineControl testAlignLine = controlPanel.GetNearestAlignLine(AlignTypes.Vertical, leftX);


                // A move shifts both side edges, so both left and right attachments are released
                // before any new snap.
                if (moveHandleNumber == -1)
                {
                    if (selectedControls[0].VAlignLineLeft != null)
                    {
                        AlignLineAbsCommand absLeft = new AlignLineAbsCommand(controlPanel,
                            AbsorptTypes.UnAbsorpt, selectedControls[0].VAlignLineLeft,
                            selectedControls[0], ABSFXs.Left);
                        absLeft.Execute();
                        moveCommand.AbsCommandList.Add(absLeft);
                    }

                    if (selectedControls[0].VAlignLineRight != null)
                    {
                        AlignLineAbsCommand absRight = new AlignLineAbsCommand(controlPanel,
                            AbsorptTypes.UnAbsorpt, selectedControls[0].VAlignLineRight,
                            selectedControls[0], ABSFXs.Right);
                        absRight.Execute();
                        moveCommand.AbsCommandList.Add(absRight);
                    }
                }
                else
                {

                    // For a resize only the dragged side is released. Rectangle handles 1, 8 and 7
                    // and line handle 1 count as the left side. Rectangle handles 3, 4 and 5 and
                    // line handle 2 count as the right side.
                    if (selectedControls[0] is RectangleControl
                        && (moveHandleNumber == 1 || moveHandleNumber == 8 || moveHandleNumber == 7)
                        || (selectedControls[0] is LineControl) && moveHandleNumber == 1)
                    {
                        if (selectedControls[0].VAlignLineLeft != null)
                        {
                            AlignLineAbsCommand absLeft = new AlignLineAbsCommand(controlPanel,
                                AbsorptTypes.UnAbsorpt, selectedControls[0].VAlignLineLeft,
                                selectedControls[0], ABSFXs.Left);
                            absLeft.Execute();
                            moveCommand.AbsCommandList.Add(absLeft);
                        }
                    }
                    else if ((selectedControls[0] is RectangleControl
                        && (moveHandleNumber == 3 || moveHandleNumber == 4 || moveHandleNumber == 5)
                        || (selectedControls[0] is LineControl) && moveHandleNumber == 2))
                    {

                        if (selectedControls[0].VAlignLineRight != null)
                        {
                            AlignLineAbsCommand absRight = new AlignLineAbsCommand(controlPanel,
                                AbsorptTypes.UnAbsorpt, selectedControls[0].VAlignLineRight,
                                selectedControls[0], ABSFXs.Right);
                            absRight.Execute();
                            moveCommand.AbsCommandList.Add(absRight);
                        }
                    }
                }


                // With an align line nearby, the line takes precedence and the grid is not
                // consulted.
                if (testAlignLine != null)
                {
                    // Already on the line, or more than 6 pixels away, means no snap. Example: X
                    // 105 with a line at 100 gives distance 5, which snaps.
                    if (leftX != testAlignLine.Location && Math.Abs(leftX - testAlignLine.Location) <= 6)
                    {
                        nearestVaLineX = testAlignLine.Location;

                        #region 移动命令的相关代码
                        // Move case: the control snaps only toward a line it is approaching. Mouse
                        // going left needs the line on the left, and the other way round.
                        if (moveHandleNumber == -1)
                        {
                            // Mouse going left. Only a line left of the reference point can pull
                            // the control.
                            if (newMouseX < oldMouseX)
                            {
                                if (leftX > nearestVaLineX)
                                {
                                    distanceX = leftX - nearestVaLineX;
                                    mouseDistanceX = oldMouseX - newMouseX;


                                    // A snap is needed only when the gap is larger than this step.
                                    // Otherwise the mouse itself reaches or passes the line.
                                    if (distanceX > mouseDistanceX)
                                    {
                                        // Example: gap 5, step 2 gives cache 3 and adjusted X
                                        // moved 3 further left, so the control lands on the line.
                                        // AdjustMoveByCache then takes those 3 pixels back from
                                        // the next left motion.
                                        mMoveLeftCache = distanceX - mouseDistanceX;
                                        adjustedX = newMouseX - mMoveLeftCache;



                                        // The control's left edge is attached to the line. The
                                        // executed command is added to the move so it is pushed
                                        // with the move on mouse up.
                                        AlignLineAbsCommand absLeft = new AlignLineAbsCommand(controlPanel,
                                            AbsorptTypes.Absorpt, testAlignLine, selectedControls[0], ABSFXs.Left);
                                        absLeft.Execute();
                                        moveCommand.AbsCommandList.Add(absLeft);

                                    }
                                }
                            }
                            else
                            {
                                // Mouse going right. Only a line right of the reference point can
                                // pull the control.
                                if (leftX < nearestVaLineX)
                                {
                                    distanceX = nearestVaLineX - leftX;
                                    mouseDistanceX = newMouseX - oldMouseX;


                                    if (distanceX > mouseDistanceX)
                                    {
                                        mMoveRightCache = distanceX - mouseDistanceX;
                                        adjustedX = newMouseX + mMoveRightCache;



                                        // Approaching from the left also attaches through the Left
                                        // direction, since the snapped point is the control's left
                                        // X.
                                        AlignLineAbsCommand absRight = new AlignLineAbsCommand(controlPanel,
                                            AbsorptTypes.Absorpt, testAlignLine, selectedControls[0], ABSFXs.Left);
                                        absRight.Execute();
                                        moveCommand.AbsCommandList.Add(absRight);

                                    }
                                }
                            }
                        }
                        else
                        {


                            // Resize case: the cache adjustment is made whatever side the line is
                            // on. A negative gap never exceeds the positive step, so then nothing
                            // changes.
                            if (newMouseX < oldMouseX)
                            {
                                // The gap is measured from the handle, so the dragged edge lands
                                // on the line.
                                distanceX = leftX - nearestVaLineX;
                                mouseDistanceX = oldMouseX - newMouseX;

                                if (distanceX > mouseDistanceX)
                                {
                                    mMoveLeftCache = distanceX - mouseDistanceX;
                                    adjustedX = newMouseX - mMoveLeftCache;
                                }

                                // Attaches only when the handle approaches from the right, and the
                                // side follows the handle: left-side handles attach Left,
                                // right-side handles attach Right.
                                if (leftX > nearestVaLineX)
                                {
                                    if (selectedControls[0] is RectangleControl
                                        && (moveHandleNumber == 1 || moveHandleNumber == 8 || moveHandleNumber == 7)
                                        || (selectedControls[0] is LineControl) && moveHandleNumber == 1)
                                    {
                                        AlignLineAbsCommand absLeft = new AlignLineAbsCommand(controlPanel,
                                            AbsorptTypes.Absorpt, testAlignLine, selectedControls[0], ABSFXs.Left);
                                        absLeft.Execute();
                                        moveCommand.AbsCommandList.Add(absLeft);
                                    }
                                    else if (selectedControls[0] is RectangleControl
                                        && (moveHandleNumber == 3 || moveHandleNumber == 4 || moveHandleNumber == 5)
                                        || (selectedControls[0] is LineControl) && moveHandleNumber == 2)
                                    {
                                        AlignLineAbsCommand absRight = new AlignLineAbsCommand(controlPanel,
                                            AbsorptTypes.Absorpt, testAlignLine, selectedControls[0], ABSFXs.Right);
                                        absRight.Execute();
                                        moveCommand.AbsCommandList.Add(absRight);
                                    }


                                }
                            }
                            else
                            {
                                // Mouse going right during a resize: the gap to the line ahead of
                                // the handle.
                                distanceX = nearestVaLineX - leftX ;
                                mouseDistanceX = newMouseX - oldMouseX;

                                if (distanceX > mouseDistanceX)
                                {
                                    mMoveRightCache = distanceX - mouseDistanceX;
                                    adjustedX = newMouseX + mMoveRightCache;
                                }

                                // Same side rule as above for a handle approaching the line from
                                // the left.
                                if (leftX < nearestVaLineX)
                                {
                                    if (selectedControls[0] is RectangleControl
                                        && (moveHandleNumber == 1 || moveHandleNumber == 8 || moveHandleNumber == 7)
                                        || (selectedControls[0] is LineControl) && moveHandleNumber == 1)
                                    {
                                        AlignLineAbsCommand absLeft = new AlignLineAbsCommand(controlPanel,
                                            AbsorptTypes.Absorpt, testAlignLine, selectedControls[0], ABSFXs.Left);
                                        absLeft.Execute();
                                        moveCommand.AbsCommandList.Add(absLeft);
                                    }
                                    else if (selectedControls[0] is RectangleControl
                                       && (moveHandleNumber == 3 || moveHandleNumber == 4 || moveHandleNumber == 5)
                                       || (selectedControls[0] is LineControl) && moveHandleNumber == 2)
                                    {
                                        AlignLineAbsCommand absRight = new AlignLineAbsCommand(controlPanel,
                                            AbsorptTypes.Absorpt, testAlignLine, selectedControls[0], ABSFXs.Right);
                                        absRight.Execute();
                                        moveCommand.AbsCommandList.Add(absRight);
                                    }
                                }
                            }
                        
                        
                        }
                        #endregion
                    }
                }
                else
                {
                    // No align line nearby, so the grid is used. GetNearGridPositonX gives the
                    // grid position this value is compared with.
                    nearestVaLineX = controlPanel.GetNearGridPositonX(leftX);

                    if (leftX != nearestVaLineX)
                    {

                        // Going left, the snap target is the grid position itself, only if within
                        // 6 pixels and farther than this step.
                        if (newMouseX < oldMouseX)
                        {
                            distanceX = leftX - nearestVaLineX;

                            if (Math.Abs(distanceX) <= 6)
                            {
                                mouseDistanceX = oldMouseX - newMouseX;

                                if (distanceX > mouseDistanceX)
                                {
                                    mMoveLeftCache = distanceX - mouseDistanceX;
                                    adjustedX = newMouseX - mMoveLeftCache;
                                }

                            }
                        }
                        else
                        {
                            // Going right, the target is one grid step past the grid position.
                            // Example: grid 10, position 20 for X 25 gives distance 5, so the
                            // control can snap to 30.
                            distanceX = nearestVaLineX + controlPanel.GridSizePix - leftX;

                            // Zero distance means the point is already on the next grid position,
                            // so no snap is needed.
                            if (distanceX != 0 && Math.Abs(distanceX) <= 6)
                            {
                                mouseDistanceX = newMouseX - oldMouseX;

                                if (distanceX > mouseDistanceX)
                                {
                                    mMoveRightCache = distanceX - mouseDistanceX;
                                    adjustedX = newMouseX + mMoveRightCache;
                                }
                            }
                        }
                    }
                }

            }
            #endregion

            #region 纵向调整
            // The Y axis repeats the X logic with top and bottom. A snap here happens after any X
            // snap of the same step.
            if (newMouseY != oldMouseY)
            {
                // The nearest horizontal align line to the reference Y.
                AlignLineControl testAlignLine = controlPanel.GetNearestAlignLine(AlignTypes.Horizontal, topY);


                if (moveHandleNumber == -1)
                {
                    if (selectedControls[0].HAlignLineTop != null)
                    {
                        AlignLineAbsCommand absLeft = new AlignLineAbsCommand(controlPanel,
                            AbsorptTypes.UnAbsorpt, selectedControls[0].HAlignLineTop,
                            selectedControls[0], ABSFXs.Top);
                        absLeft.Execute();
                        moveCommand.AbsCommandList.Add(absLeft);
                    }

                    if (selectedControls[0].HAlignLineBottom != null)
                    {
                        AlignLineAbsCommand absRight = new AlignLineAbsCommand(controlPanel,
                            AbsorptTypes.UnAbsorpt, selectedControls[0].HAlignLineBottom,
                            selectedControls[0], ABSFXs.Bottom);
                        absRight.Execute();
                        moveCommand.AbsCommandList.Add(absRight);
                    }
                }
                else
                {

                    if (selectedControls[0] is RectangleControl
                        && (moveHandleNumber == 1 || moveHandleNumber == 2 || moveHandleNumber == 3)
                        || (selectedControls[0] is LineControl) && moveHandleNumber == 1)
                    {
                        if (selectedControls[0].HAlignLineTop != null)
                        {
                            AlignLineAbsCommand absLeft = new AlignLineAbsCommand(controlPanel,
                                AbsorptTypes.UnAbsorpt, selectedControls[0].HAlignLineTop,
                                selectedControls[0], ABSFXs.Top);
                            absLeft.Execute();
                            moveCommand.AbsCommandList.Add(absLeft);
                        }
                    }
                    else if (selectedControls[0] is RectangleControl
                        && (moveHandleNumber == 5 || moveHandleNumber == 6 || moveHandleNumber == 7)
                        || (selectedControls[0] is LineControl) && moveHandleNumber == 2)
                    {

                        if (selectedControls[0].HAlignLineBottom != null)
                        {
                            AlignLineAbsCommand absRight = new AlignLineAbsCommand(controlPanel,
                                                        AbsorptTypes.UnAbsorpt, selectedControls[0].HAlignLineBottom,
                                                        selectedControls[0], ABSFXs.Bottom);
                            absRight.Execute();
                            moveCommand.AbsCommandList.Add(absRight);
                        }
                    }
                }


                if (testAlignLine != null)
                {
                    // Same 6-pixel window as in X, measured on the reference Y.
                    if (topY != testAlignLine.Location && Math.Abs(topY - testAlignLine.Location) <= 6)
                    {
                       
                        nearestHaLineY = testAlignLine.Location;

                        #region 移动命令的相关代码
                        // Move case: the control snaps only toward a line it is approaching, and
                        // the top edge is attached in both directions.
                        if (moveHandleNumber == -1)
                        {
                            if (newMouseY < oldMouseY)
                            {
                                if (topY > nearestHaLineY)
                                {
                                    distanceY = topY - nearestHaLineY;
                                    mouseDistanceY = oldMouseY - newMouseY;


                                    if (distanceY > mouseDistanceY)
                                    {
                                        mMoveUpCache = distanceY - mouseDistanceY;
                                        adjustedY = newMouseY - mMoveUpCache;



                                        AlignLineAbsCommand absLeft = new AlignLineAbsCommand(controlPanel,
                                            AbsorptTypes.Absorpt, testAlignLine, selectedControls[0], ABSFXs.Top);
                                        absLeft.Execute();
                                        moveCommand.AbsCommandList.Add(absLeft);

                                        // Returns after attaching. Since Y is handled last, the
                                        // remaining work is only the exit.
                                        return;

                                    }
                                }
                            }
                            else
                            {
                                if (topY < nearestHaLineY)
                                {
                                    distanceY = nearestHaLineY - topY;
                                    mouseDistanceY = newMouseY - oldMouseY;


                                    if (distanceY > mouseDistanceY)
                                    {
                                        mMoveDownCache = distanceY - mouseDistanceY;
                                        adjustedY = newMouseY + mMoveDownCache;



                                        AlignLineAbsCommand absRight = new AlignLineAbsCommand(controlPanel,
                                            AbsorptTypes.Absorpt, testAlignLine, selectedControls[0], ABSFXs.Top);
                                        absRight.Execute();
                                        moveCommand.AbsCommandList.Add(absRight);

                                        return;

                                    }
                                }
                            }
                        }
                        else
                        {


                            // Resize case: the cache adjustment is made first, then the attach
                            // side follows the handle as in the X branch.
                            if (newMouseY < oldMouseY)
                            {
                                distanceY = topY - nearestHaLineY;
                                mouseDistanceY = oldMouseY - newMouseY;

                                if (distanceY > mouseDistanceY)
                                {
                                    mMoveUpCache = distanceY - mouseDistanceY;
                                    adjustedY = newMouseY - mMoveUpCache;
                                }


                                if (topY > nearestHaLineY)
                                {
                                    if (selectedControls[0] is RectangleControl
                                        && (moveHandleNumber == 1 || moveHandleNumber == 2 || moveHandleNumber == 3)
                                        || (selectedControls[0] is LineControl) && moveHandleNumber == 1)
                                    {
                                        AlignLineAbsCommand absLeft = new AlignLineAbsCommand(controlPanel,
                                            AbsorptTypes.Absorpt, testAlignLine, selectedControls[0], ABSFXs.Top);
                                        absLeft.Execute();
                                        moveCommand.AbsCommandList.Add(absLeft);
                                        return;
                                    }
                                    else if (selectedControls[0] is RectangleControl
                                        && (moveHandleNumber == 5 || moveHandleNumber == 6 || moveHandleNumber == 7)
                                        || (selectedControls[0] is LineControl) && moveHandleNumber == 2)
                                    {
                                        AlignLineAbsCommand absRight = new AlignLineAbsCommand(controlPanel,
                                            AbsorptTypes.Absorpt, testAlignLine, selectedControls[0], ABSFXs.Bottom);
                                        absRight.Execute();
                                        moveCommand.AbsCommandList.Add(absRight);
                                        return;
                                    }


                                }
                            }
                            else
                            {
                                // Mouse going down during a resize: the gap to the line below the
                                // handle.
                                distanceY = nearestHaLineY - topY;
                                mouseDistanceY = newMouseY - oldMouseY;

                                if (distanceY > mouseDistanceY)
                                {
                                    mMoveDownCache = distanceY - mouseDistanceY;
                                    adjustedY = newMouseY + mMoveDownCache;
                                }

                                if (topY < nearestHaLineY)
                                {
                                    if (selectedControls[0] is RectangleControl
                                        && (moveHandleNumber == 1 || moveHandleNumber == 2 || moveHandleNumber == 3)
                                        || (selectedControls[0] is LineControl) && moveHandleNumber == 1)
                                    {
                                        AlignLineAbsCommand absLeft = new AlignLineAbsCommand(controlPanel,
                                            AbsorptTypes.Absorpt, testAlignLine, selectedControls[0], ABSFXs.Top);
                                        absLeft.Execute();
                                        moveCommand.AbsCommandList.Add(absLeft);
                                        return;
                                    }
                                    else if (selectedControls[0] is RectangleControl
                                       && (moveHandleNumber == 5 || moveHandleNumber == 6 || moveHandleNumber == 7)
                                       || (selectedControls[0] is LineControl) && moveHandleNumber == 2)
                                    {
                                        AlignLineAbsCommand absRight = new AlignLineAbsCommand(controlPanel,
                                            AbsorptTypes.Absorpt, testAlignLine, selectedControls[0], ABSFXs.Bottom);
                                        absRight.Execute();
                                        moveCommand.AbsCommandList.Add(absRight);
                                        return;
                                    }
                                }
                            }


                        }
                        #endregion
                    }
                }
                else
                {
                    // No horizontal line nearby, so Y snaps to the grid the same way X does.
                    nearestHaLineY = controlPanel.GetNearGridPositonY(topY);

                    if (topY != nearestHaLineY)
                    {

                        if (newMouseY < oldMouseY)
                        {
                            distanceY = topY - nearestHaLineY;

                            if (Math.Abs(distanceY) <= 6)
                            {
                                mouseDistanceY = oldMouseY - newMouseY;

                                if (distanceY > mouseDistanceY)
                                {
                                    mMoveUpCache = distanceY - mouseDistanceY;
                                    adjustedY = newMouseY - mMoveUpCache;
                                }

                            }
                        }
                        else
                        {
                            // Going down, the target is one grid step past the grid position.
                            distanceY = nearestHaLineY + controlPanel.GridSizePix - topY;

                            if (distanceY != 0 && Math.Abs(distanceY) <= 6)
                            {
                                mouseDistanceY = newMouseY - oldMouseY;

                                if (distanceY > mouseDistanceY)
                                {
                                    mMoveDownCache = distanceY - mouseDistanceY;
                                    adjustedY = newMouseY + mMoveDownCache;
                                }
                            }
                        }
                    }
                }


            }
            #endregion

        }

        /// <summary>
        /// Pays back snap caches from the mouse step before any new snap. While a cache in the
        /// step's direction is larger than the step, the adjusted position stays at the previous
        /// one and the cache shrinks. Otherwise the remaining cache is taken from the step and
        /// cleared. A step in the opposite direction leaves the caches alone.
        /// </summary>
        private void AdjustMoveByCache(int newMouseX, int oldMouseX, out int adjustedX,
            int newMouseY, int oldMouseY, out int adjustedY)
        {
            adjustedX = newMouseX;
            adjustedY = newMouseY;

            int mouseDistanceX = 0;
            int mouseDistanceY = 0;

            #region 横向上

            // Left step. Only the left cache applies.
            if (newMouseX < oldMouseX)
            {
                // A left cache being used clears the right cache, so an old snap the other way is
                // not paid back later.
                if (mMoveLeftCache > 0)
                {
                    mMoveRightCache = 0;
                    mouseDistanceX = oldMouseX - newMouseX;

                    // The cache covers the whole step, so the control stays put and the cache
                    // shrinks by the step.
                    if (mMoveLeftCache > mouseDistanceX)
                    {
                        // Returning the old position tells the caller that nothing moved.
                        adjustedX = oldMouseX;
                        mMoveLeftCache -= mouseDistanceX;

                        if (mMoveLeftCache < 0)
                        {
                            mMoveLeftCache = 0;
                        }

                    }
                    else
                    {
                        // The step is larger than the cache. Example: cache 1, mouse from 97 to 95
                        // gives adjusted X 96, a one-pixel move.
                        adjustedX = newMouseX + mMoveLeftCache;
                        mMoveLeftCache = 0;
                    }
                }

            }
            else if (newMouseX > oldMouseX)
            {
                // Right step, handled the same way with the right cache.
                if (mMoveRightCache > 0)
                {
                    mMoveLeftCache = 0;
                    mouseDistanceX = newMouseX - oldMouseX;

                    if (mMoveRightCache > mouseDistanceX)
                    {
                        adjustedX = oldMouseX;
                        mMoveRightCache -= mouseDistanceX;

                        if (mMoveRightCache < 0)
                        {
                            mMoveRightCache = 0;
                        }
                    }
                    else
                    {
                        adjustedX = newMouseX - mMoveRightCache;
                        mMoveRightCache = 0;
                    }
                }


            }
            #endregion

            #region 纵向上

            // Y steps are handled the same way with the up and down caches.
            if (newMouseY < oldMouseY)
            {
                if (mMoveUpCache > 0)
                {
                    mMoveDownCache = 0;
                    mouseDistanceY = oldMouseY - newMouseY;

                    if (mMoveUpCache > mouseDistanceY)
                    {
                        adjustedY = oldMouseY;
                        mMoveUpCache -= mouseDistanceY;

                        if (mMoveUpCache < 0)
                        {
                            mMoveUpCache = 0;
                        }
                    }
                    else
                    {
                        adjustedY = newMouseY + mMoveUpCache;
                        mMoveUpCache = 0;
                    }
                }

            }
            else if (newMouseY > oldMouseY)
            {
                if (mMoveDownCache > 0)
                {
                    mMoveUpCache = 0;
                    mouseDistanceY = newMouseY - oldMouseY;

                    if (mMoveDownCache > mouseDistanceY)
                    {
                        adjustedY = oldMouseY;
                        mMoveDownCache -= mouseDistanceY;

                        if (mMoveDownCache < 0)
                        {
                            mMoveDownCache = 0;
                        }
                    }
                    else
                    {
                        adjustedY = newMouseY - mMoveDownCache;
                        mMoveDownCache = 0;
                    }
                }
            }

            #endregion

        }


        //键盘代码
        #region

        #region 键盘按下

        private void KeyboardPressUp(ControlPanel controlPanel, bool shift, bool ctrl)
        {
            //没有选择控件或者(ctrl&&shift) 控件的调整键盘事件都不执行
            if (controlPanel.ControlsList.SelectionCount == 0 || (ctrl && shift == true))
                return;

            // The list is read before any move, so it is the controls the detach loops act on.
            List<BaseControl> selectedControls = controlPanel.ControlsList.GetSelectedObjects();
            // Collects the executed detach commands so they go along with the move or resize
            // command pushed afterwards.
            List<AlignLineAbsCommand> absUnCmdList = new List<AlignLineAbsCommand>();

            // Ctrl+Up steps the selection to the grid, using the format standard object as the
            // reference.
            if (ctrl)
            {
                foreach (BaseControl item in selectedControls)
                {
                    this.UnAbsorptTop(controlPanel, item, absUnCmdList);
                    this.UnAbsorptBottom(controlPanel, item, absUnCmdList);
                }

                // Grid stepping uses only the format standard control's position. The rest of the
                // selection moves by the same offset.
                BaseControl controlTemp = controlPanel.ControlsList.GetFormatStandardObject();

                if (controlTemp != null)
                {
                    // Example: grid 10, Y 23 with a grid position of 20 gives -3, so the controls
                    // move up to 20.
                    int distance = controlPanel.GetNearGridPositonY(controlTemp.Rectangle.Y) - controlTemp.Rectangle.Y;

                    // A negative distance means the reference is below the grid position, so it
                    // moves just onto it.
                    if (distance < 0)
                    {
                        KeyboardMoveControls(controlPanel, 0, 0, 0, distance, absUnCmdList);
                    }
                    else
                    {
                        // Already on the grid, or above it: the controls move a full grid step up.
                        KeyboardMoveControls(controlPanel, 0, 0, 0, -controlPanel.GridSizePix, absUnCmdList);
                    }
                }
                else
                {
                    // Without a format standard, the move is logged and done by the fixed
                    // MTPHelper.MTOP step.
                    ErrorLog.LogErrorInfo(BaseAppInfo.ErrorLogFile, "没有得到格式标准对象，因此按照一厘米的距离移动控件。");
                    KeyboardMoveControls(controlPanel, 0, 0, 0, -MTPHelper.MTOP, absUnCmdList);
                }

                this.RaiseChangeControlsPositionAndSizeEvent(controlPanel.ControlsList.GetSelectedObjects());
                this.RaiseMoveControlCompleteEvent();

            }
            else if (shift)
            {
                // Shift+Up shrinks from the bottom, so only bottom attachments are released.
                foreach (BaseControl item in selectedControls)
                {
                    this.UnAbsorptBottom(controlPanel, item, absUnCmdList);
                }

                // Moves the vertical keyboard handle up by MTPHelper.MTOP. Only shows a
                // change-position event, no move-complete event.
                KeyboardSizeControls(controlPanel, selectedControls, 0, -MTPHelper.MTOP, absUnCmdList);
                this.RaiseChangeControlsPositionAndSizeEvent(controlPanel.ControlsList.GetSelectedObjects());
            }
            else
            {
                // Plain Up moves by MTPHelper.MTOP after releasing top and bottom attachments.
                foreach (BaseControl item in selectedControls)
                {
                    this.UnAbsorptTop(controlPanel, item, absUnCmdList);
                    this.UnAbsorptBottom(controlPanel, item, absUnCmdList);
                }

                // One command for the whole selection, then both the change and completion events.
                KeyboardMoveControls(controlPanel, 0, 0, 0, -MTPHelper.MTOP, absUnCmdList);
                this.RaiseChangeControlsPositionAndSizeEvent(controlPanel.ControlsList.GetSelectedObjects());
                this.RaiseMoveControlCompleteEvent();
            }
        }

        /// <summary>
        /// Same structure as KeyboardPressUp, moving or growing downward.
        /// </summary>
        private void KeyboardPressDown(ControlPanel controlPanel, bool shift, bool ctrl)
        {
            //没有选择控件或者(ctrl&&shift) 控件的调整键盘事件都不执行
            if (controlPanel.ControlsList.SelectionCount == 0 || (ctrl && shift == true))
                return;

            List<BaseControl> selectedControls = controlPanel.ControlsList.GetSelectedObjects();
            List<AlignLineAbsCommand> absUnCmdList = new List<AlignLineAbsCommand>();

            if (ctrl)
            {
                foreach (BaseControl item in selectedControls)
                {
                    this.UnAbsorptTop(controlPanel, item, absUnCmdList);
                    this.UnAbsorptBottom(controlPanel, item, absUnCmdList);
                }

                BaseControl controlTemp = controlPanel.ControlsList.GetFormatStandardObject();

                if (controlTemp != null)
                {
                    int gridSize = controlPanel.GridSizePix;
                    // Distance to the next grid position below. Example: grid 10, Y 23 with grid
                    // position 20 gives 7, so the controls move to 30. Y 20 gives a full step of
                    // 10.
                    int testDistance = gridSize - (controlTemp.Rectangle.Y - controlPanel.GetNearGridPositonY(controlTemp.Rectangle.Y));


                    // With a distance of zero or less nothing moves, but the events below still
                    // fire.
                    if (testDistance > 0)
                    {
                        KeyboardMoveControls(controlPanel, 0, 0, 0, testDistance, absUnCmdList);
                    }
                }
                else
                {
                    ErrorLog.LogErrorInfo(BaseAppInfo.ErrorLogFile, "没有得到格式标准对象，因此按照一厘米的距离移动控件。");
                    KeyboardMoveControls(controlPanel, 0, 0, 0, MTPHelper.MTOP, absUnCmdList);
                }

                this.RaiseChangeControlsPositionAndSizeEvent(controlPanel.ControlsList.GetSelectedObjects());
                this.RaiseMoveControlCompleteEvent();

            }
            else if (shift)
            {
                // Shift+Down grows at the bottom, so bottom attachments are released.
                foreach (BaseControl item in selectedControls)
                {
                    this.UnAbsorptBottom(controlPanel, item, absUnCmdList);
                }

                // The vertical keyboard handle moves down by MTPHelper.MTOP.
                KeyboardSizeControls(controlPanel, selectedControls, 0, MTPHelper.MTOP, absUnCmdList);
                this.RaiseChangeControlsPositionAndSizeEvent(controlPanel.ControlsList.GetSelectedObjects());
            }
            else
            {
                foreach (BaseControl item in selectedControls)
                {
                    this.UnAbsorptTop(controlPanel, item, absUnCmdList);
                    this.UnAbsorptBottom(controlPanel, item, absUnCmdList);
                }

                KeyboardMoveControls(controlPanel, 0, 0, 0, MTPHelper.MTOP, absUnCmdList);
                this.RaiseChangeControlsPositionAndSizeEvent(controlPanel.ControlsList.GetSelectedObjects());
                this.RaiseMoveControlCompleteEvent();
            }
        }


        /// <summary>
        /// Horizontal counterpart of KeyboardPressUp: left attachments and X positions instead of
        /// top and Y.
        /// </summary>
        private void KeyboardPressLeft(ControlPanel controlPanel, bool shift, bool ctrl)
        {
            //没有选择控件或者(ctrl&&shift) 控件的调整键盘事件都不执行
            if (controlPanel.ControlsList.SelectionCount == 0 || (ctrl && shift == true))
                return;

            List<BaseControl> selectedControls = controlPanel.ControlsList.GetSelectedObjects();
            List<AlignLineAbsCommand> absUnCmdList = new List<AlignLineAbsCommand>();

            if (ctrl)
            {
                foreach (BaseControl item in selectedControls)
                {
                    this.UnAbsorptLeft(controlPanel, item, absUnCmdList);
                    this.UnAbsorptRight(controlPanel, item, absUnCmdList);
                }

                BaseControl controlTemp = controlPanel.ControlsList.GetFormatStandardObject();

                if (controlTemp != null)
                {
                    // Example: grid 10, X 23 with grid position 20 gives -3, moving to 20. A zero
                    // or positive value moves a full step left.
                    int distance = controlPanel.GetNearGridPositonX(controlTemp.Rectangle.X) - controlTemp.Rectangle.X;

                    if (distance < 0)
                    {
                        KeyboardMoveControls(controlPanel, 0, 0, distance, 0, absUnCmdList);
                    }
                    else
                    {
                        KeyboardMoveControls(controlPanel, 0, 0, -controlPanel.GridSizePix, 0, absUnCmdList);
                    }
                }
                else
                {
                    ErrorLog.LogErrorInfo(BaseAppInfo.ErrorLogFile, "没有得到格式标准对象，因此按照一厘米的距离移动控件。");
                    KeyboardMoveControls(controlPanel, 0, 0, -MTPHelper.MTOP, 0, absUnCmdList);
                }

                this.RaiseChangeControlsPositionAndSizeEvent(controlPanel.ControlsList.GetSelectedObjects());
                this.RaiseMoveControlCompleteEvent();
            }
            else if (shift)
            {
                // Shift+Left shrinks from the right, so only right attachments are released.
                foreach (BaseControl item in selectedControls)
                {
                    this.UnAbsorptRight(controlPanel, item, absUnCmdList);
                }

                // The horizontal keyboard handle moves left by MTPHelper.MTOP.
                KeyboardSizeControls(controlPanel, selectedControls, -MTPHelper.MTOP, 0, absUnCmdList);
                this.RaiseChangeControlsPositionAndSizeEvent(controlPanel.ControlsList.GetSelectedObjects());

            }
            else
            {
                foreach (BaseControl item in selectedControls)
                {
                    this.UnAbsorptLeft(controlPanel, item, absUnCmdList);
                    this.UnAbsorptRight(controlPanel, item, absUnCmdList);
                }

                KeyboardMoveControls(controlPanel, 0, 0, -MTPHelper.MTOP, 0, absUnCmdList);
                this.RaiseChangeControlsPositionAndSizeEvent(controlPanel.ControlsList.GetSelectedObjects());
                this.RaiseMoveControlCompleteEvent();
            }
        }

        /// <summary>
        /// Horizontal counterpart of KeyboardPressDown, moving or growing to the right.
        /// </summary>
        private void KeyboardPressRight(ControlPanel controlPanel, bool shift, bool ctrl)
        {
            //没有选择控件或者(ctrl&&shift) 控件的调整键盘事件都不执行
            if (controlPanel.ControlsList.SelectionCount == 0 || (ctrl && shift == true))
                return;

            List<BaseControl> selectedControls = controlPanel.ControlsList.GetSelectedObjects();
            List<AlignLineAbsCommand> absUnCmdList = new List<AlignLineAbsCommand>();

            if (ctrl)
            {
                foreach (BaseControl item in selectedControls)
                {
                    this.UnAbsorptLeft(controlPanel, item, absUnCmdList);
                    this.UnAbsorptRight(controlPanel, item, absUnCmdList);
                }

                BaseControl controlTemp = controlPanel.ControlsList.GetFormatStandardObject();

                if (controlTemp != null)
                {
                    int gridSize = controlPanel.GridSizePix;
                    // Distance to the next grid position on the right, as in KeyboardPressDown but
                    // on X.
                    int testDistance = gridSize - (controlTemp.Rectangle.X - controlPanel.GetNearGridPositonX(controlTemp.Rectangle.X));


                    if (testDistance > 0)
                    {
                        KeyboardMoveControls(controlPanel, 0, 0, testDistance, 0, absUnCmdList);
                    }
                }
                else
                {
                    ErrorLog.LogErrorInfo(BaseAppInfo.ErrorLogFile, "没有得到格式标准对象，因此按照一厘米的距离移动控件。");
                    KeyboardMoveControls(controlPanel, 0, 0, MTPHelper.MTOP, 0, absUnCmdList);
                }

                this.RaiseChangeControlsPositionAndSizeEvent(controlPanel.ControlsList.GetSelectedObjects());
                this.RaiseMoveControlCompleteEvent();
            }
            else if (shift)
            {
                foreach (BaseControl item in selectedControls)
                {
                    // Shift+Right grows at the right edge, so right attachments are released
                    // first.
                    this.UnAbsorptRight(controlPanel, item, absUnCmdList);
                }

                KeyboardSizeControls(controlPanel, selectedControls, MTPHelper.MTOP, 0, absUnCmdList);
                this.RaiseChangeControlsPositionAndSizeEvent(controlPanel.ControlsList.GetSelectedObjects());
            }
            else
            {
                foreach (BaseControl item in selectedControls)
                {
                    this.UnAbsorptLeft(controlPanel, item, absUnCmdList);
                    this.UnAbsorptRight(controlPanel, item, absUnCmdList);
                }

                KeyboardMoveControls(controlPanel, 0, 0, MTPHelper.MTOP, 0, absUnCmdList);
                this.RaiseChangeControlsPositionAndSizeEvent(controlPanel.ControlsList.GetSelectedObjects());
                this.RaiseMoveControlCompleteEvent();
            }
        }

        /// <summary>
        /// Moves the selection to the next control after the highest TabIndex in the current
        /// selection, as found by GetNextCanInputDataControlByTabIndex, and makes it the sole,
        /// format-standard selection.
        /// </summary>
        private void KeyboardPressF12(ControlPanel controlPanel, bool shift, bool ctrl)
        {
            // An empty selection returns here, so the search below always starts from a selected
            // control.
            if (controlPanel.ControlsList.SelectionCount == 0 || (ctrl && shift == true))
                return;

            BaseControl selectedMaxTabIndexControl = null;


            if (controlPanel.ControlsList.SelectionCount > 0)
            {
                //找出选择中，tabIndex最大的控件，作为起始控件
                List<BaseControl> selectedControls = controlPanel.ControlsList.GetSelectedObjects();



                // On equal TabIndex values the first such control in selection order is kept.
                foreach (BaseControl control in selectedControls)
                {
                    if (selectedMaxTabIndexControl == null)
                    {
                        selectedMaxTabIndexControl = control;
                        continue;
                    }

                    if (control.TabIndex > selectedMaxTabIndexControl.TabIndex)
                    {
                        selectedMaxTabIndexControl = control;
                    }
                }
            }
            else
            {
                selectedMaxTabIndexControl = controlPanel.ControlsList[0];
            }

            // Both flags are passed as true. A null result leaves the selection as it was.
            BaseControl nextCanInputDataControl = controlPanel.ControlsList.GetNextCanInputDataControlByTabIndex(
                selectedMaxTabIndexControl, true, true);

            // Only a found control changes the selection, raises the event and repaints.
            if (nextCanInputDataControl != null)
            {
                controlPanel.ControlsList.UnselectAll();
                nextCanInputDataControl.Selected = true;
                controlPanel.ControlsList.SetFormatStandardObject(nextCanInputDataControl);

                List<BaseControl> selectedControls = new List<BaseControl>();
                selectedControls.Add(nextCanInputDataControl);
                this.RaiseControlSelectedEvent(selectedControls);

                controlPanel.Refresh();
            }
        }


        /// <summary>
        /// Delete ignores Shift and needs a selection. Ctrl first selects every control, so
        /// everything is deleted through KeyboardDeleteControls.
        /// </summary>
        private void KeyboardPressDelete(ControlPanel controlPanel, bool shift, bool ctrl)
        {
            if (controlPanel.ControlsList.SelectionCount == 0 || shift == true)
                return;

            // Ctrl widens the selection to all controls before the delete.
            if (ctrl)
            {
                controlPanel.ControlsList.SelectAll();
            }

            // The delete path is chosen by the selection count at this point.
            KeyboardDeleteControls(controlPanel);
        }

        #endregion


        #region 键盘支持功能


        #region 解除对齐关系
        //解除顶部的对齐关系

        private void UnAbsorptTop(ControlPanel controlPanel, BaseControl control,
                                                    List<AlignLineAbsCommand> absUnCmdList)
        {

            // Only an existing top attachment is released. The executed command is added to the
            // caller's list so it goes with the following move or resize.
            if (control.HAlignLineTop != null)
            {
                AlignLineAbsCommand absTop = new AlignLineAbsCommand(controlPanel,
                    AbsorptTypes.UnAbsorpt, control.HAlignLineTop, control, ABSFXs.Top);
                absTop.Execute();
                absUnCmdList.Add(absTop);
            }
        }

        //解除底部的对齐关系
        private void UnAbsorptBottom(ControlPanel controlPanel, BaseControl control,
                                                      List<AlignLineAbsCommand> absUnCmdList)
        {

            // Releases an existing bottom attachment and records the executed command in the same
            // way.
            if (control.HAlignLineBottom != null)
            {
                AlignLineAbsCommand absBottom = new AlignLineAbsCommand(controlPanel,
                    AbsorptTypes.UnAbsorpt, control.HAlignLineBottom, control, ABSFXs.Bottom);
                absBottom.Execute();
                absUnCmdList.Add(absBottom);
            }
        }

        //解除左部的对齐关系
        private void UnAbsorptLeft(ControlPanel controlPanel, BaseControl control,
                                                    List<AlignLineAbsCommand> absUnCmdList)
        {

            // Releases an existing left attachment and records the executed command.
            if (control.VAlignLineLeft != null)
            {
                AlignLineAbsCommand absLeft = new AlignLineAbsCommand(controlPanel,
                    AbsorptTypes.UnAbsorpt, control.VAlignLineLeft, control, ABSFXs.Left);
                absLeft.Execute();
                absUnCmdList.Add(absLeft);
            }
        }

        //解除右部的对齐关系
        private void UnAbsorptRight(ControlPanel controlPanel, BaseControl control,
                                                    List<AlignLineAbsCommand> absUnCmdList)
        {

            // Releases an existing right attachment and records the executed command.
            if (control.VAlignLineRight != null)
            {
                AlignLineAbsCommand absRight = new AlignLineAbsCommand(controlPanel,
                    AbsorptTypes.UnAbsorpt, control.VAlignLineRight, control, ABSFXs.Right);
                absRight.Execute();
                absUnCmdList.Add(absRight);
            }
        }

        #endregion

        #endregion

        #endregion
    }
}
