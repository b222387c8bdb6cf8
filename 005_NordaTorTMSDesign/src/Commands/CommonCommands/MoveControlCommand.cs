/*
 * Moves designer controls on a ControlPanel by the offset between an old and a new top-left point,
 * either as an undoable command or, through the static Do, as a direct move. The constructor
 * snapshots the controls to move from the panel's current selection. Execute and UnExecute then
 * shift that same list by the offset or its negation, run the associated commands in
 * AbsCommandList forward or in reverse, and notify and repaint the panel. Do works on the live
 * selection instead; when that selection is a single alignment line, it moves the line and shifts
 * each related control along one axis, releasing controls from lines through AlignLineAbsCommand.
 */
#region using

using System;
using System.Collections.Generic;
using System.Windows.Forms;
using NordaTor.TMS.Common;
using NordaTor.TMS.Common.Controls;

using NordaTor.TMS.Design.DesignArea;

#endregion

namespace NordaTor.TMS.Design.Commands.CommonCommands
{
    /// <summary>
    /// 移动控件的命令
    /// </summary>    
    public class MoveControlCommand : BaseMovetCommand, ICommand
    {
        #region 字段

        /// <summary>
        /// Start point of the move. Execute and UnExecute use only its difference from the new
        /// point, so absolute positions never reach Move.
        /// </summary>
        private int mOldPositionX;

        private int mOldPositionY;

        /// <summary>
        /// Target point. The setters allow it to change after construction, and Execute and
        /// UnExecute use whatever value is present when they are called.
        /// </summary>
        private int mNewPositionX;

        private int mNewPositionY;

        /// <summary>
        /// Controls captured at construction. Both Execute and UnExecute iterate this list, so
        /// later selection changes on the panel do not affect what a redo or undo moves.
        /// </summary>
        private List<BaseControl> mSelectedControls;

        /// <summary>
        /// True only when the constructor found exactly one selected control and that control was
        /// an AlignLineControl.
        /// </summary>
        private bool mMoveAlignLine;

        #endregion

        #region 属性

        public int OldPositionX
        {
            get 
            {
                return mOldPositionX;
            }
        }

        public int OldPositionY
        {
            get 
            {
                return mOldPositionY;
            }
        }

        public int NewPositionX
        {
            get 
            {
                return mNewPositionX;
            }
            set 
            {
                mNewPositionX = value;
            }
        }

        public int NewPositionY
        {
            get 
            {
                return mNewPositionY;
            }
            set 
            {
                mNewPositionY = value;
            }
        }

        /// <summary>
        /// Returns the live list, so controls a caller adds or removes here are moved by the next
        /// Execute or UnExecute.
        /// </summary>
        public List<BaseControl> SelectedControls
        {
            get 
            {
                return mSelectedControls;
            }
        }

        public bool MoveAlignLine
        {
            get 
            {
                return mMoveAlignLine;
            }
            set 
            {
                mMoveAlignLine = value;
            }
        }

        #endregion

        #region 构造函数

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="controlPanel">容器</param>
        /// <param name="moveControlControl">启动拖动的控件</param>
        /// <param name="oldPositionX">移动前左上角X坐标</param>
        /// <param name="oldPositionY">移动前左上角Y坐标</param>
        /// <param name="newPositionX">移动后左上角X坐标</param>
        /// <param name="newPositionY">移动后左上角Y坐标</param>
        public MoveControlCommand(ControlPanel controlPanel, BaseControl moveControlControl, int oldPositionX, int oldPositionY, int newPositionX, int newPositionY)
            : base(controlPanel, moveControlControl)
        {
            // Parameters arrive in old-then-new order, the reverse of Do, which takes the new
            // point first.
            this.mOldPositionX = oldPositionX;
            this.mOldPositionY = oldPositionY;
            this.mNewPositionX = newPositionX;
            this.mNewPositionY = newPositionY;

            this.mSelectedControls = new List<BaseControl>();
            Int32 selectionCount = this.mControlPanel.ControlsList.SelectionCount;

            // A lone selected alignment line is stored first, followed by every control in its
            // RelatedControls. Any other selection is copied index by index. With zero selected
            // controls the list stays empty, and Execute then only runs associated commands,
            // notifies and repaints.
            if (selectionCount == 1 && this.mControlPanel.ControlsList.GetSelectedObject(0) is AlignLineControl)
            {
                mMoveAlignLine = true;
                AlignLineControl alignLineControl = this.mControlPanel.ControlsList.GetSelectedObject(0) as AlignLineControl;
                mSelectedControls.Add(alignLineControl);
                foreach (BaseControl item in alignLineControl.RelatedControls.Values)
                {
                    this.mSelectedControls.Add(item);
                }
            }
            else
            {
                mMoveAlignLine = false;
                for (int i = 0; i < selectionCount; i++)
                {
                    this.mSelectedControls.Add(this.mControlPanel.ControlsList.GetSelectedObject(i));
                }
            }            
        }

        #endregion

        #region ICommand成员

        /// <summary>
        /// 执行
        /// </summary>
        public void Execute()
        {
            // Every control gets the same offset; for example, old (10,20) and new (35,15) give
            // Move(25,-5), including for an alignment line and its related controls.
            int selectCount = this.mSelectedControls.Count;
            for (int i = 0; i < selectCount; i++)
            {
                this.mSelectedControls[i].Move(this.mNewPositionX - this.mOldPositionX, this.mNewPositionY - this.mOldPositionY);
            }

            //执行关联命令
            if (this.AbsCommandList != null && this.AbsCommandList.Count > 0)
            {                
                // Associated commands run only after all captured controls have moved, in list
                // order.
                for (int i = 0; i < this.AbsCommandList.Count; i++)
                {
                    this.AbsCommandList[i].Execute();
                }
            }

            // Both events fire after the moves and the associated commands, so handlers see the
            // final layout.
            this.mControlPanel.RaiseChangeControlsPositionAndSizeEvent();

            ControlPanel.RaiseMoveControlCompleteEvent();

            // Shows the four-way move cursor, marks the panel as changed, then Refresh repaints
            // the panel and its children at once.
            this.mControlPanel.Cursor = Cursors.SizeAll;
            this.mControlPanel.SetDirty();
            this.mControlPanel.Refresh();
        }

        /// <summary>
        /// 撤添
        /// </summary>
        public void UnExecute()
        {
            int selectCount = this.mSelectedControls.Count;
            for (int i = 0; i < selectCount; i++)
            {
                // The negated offset restores the start point; with the example above, each
                // control gets Move(-25,5).
                this.mSelectedControls[i].Move(this.mOldPositionX - this.mNewPositionX, this.mOldPositionY - this.mNewPositionY);
            }

            //执行关联命令
            if (this.AbsCommandList != null && this.AbsCommandList.Count > 0)
            {
                // Associated commands are undone from last to first, reversing the order Execute
                // used.
                for (int i = this.AbsCommandList.Count - 1; i > -1; i--)
                {
                    this.AbsCommandList[i].UnExecute();
                }
            }

            // Same notification, cursor and repaint sequence as Execute, so undo looks to handlers
            // like any other completed move.
            this.mControlPanel.RaiseChangeControlsPositionAndSizeEvent();

            ControlPanel.RaiseMoveControlCompleteEvent();

            this.mControlPanel.Cursor = Cursors.SizeAll;
            this.mControlPanel.SetDirty();
            this.mControlPanel.Refresh();
        }
        #endregion

        /// <summary>
        /// Applies a move immediately to the panel's current selection without creating a
        /// MoveControlCommand. The AlignLineAbsCommand objects it executes are not kept either, so
        /// nothing here is recorded for UnExecute.
        /// </summary>
        public static void Do(ControlPanel controlPanel, int newPositionX, int newPositionY, int oldPositionX, int oldPositionY)
        {
            // The offset is new minus old; for example, new (40,30) and old (10,10) give (30,20).
            int mOffsetX = newPositionX - oldPositionX;
            int mOffsetY = newPositionY - oldPositionY;

            List<BaseControl> mSelectedControls = controlPanel.ControlsList.GetSelectedObjects();
            Int32 selectCount = mSelectedControls.Count;
            if (selectCount == 1 && mSelectedControls[0] is AlignLineControl)
            {
                AlignLineControl alignLine = (AlignLineControl)mSelectedControls[0];
                // The line itself takes the full two-axis offset. Its related controls below move
                // only along the axis chosen by the line's AlighType.
                alignLine.Move(mOffsetX, mOffsetY);
                // Locked controls are collected here instead of being moved. Each list is created
                // on first use, so null means no locked control of that kind.
                List<BaseControl> mCannotMovedTopControl = null;
                List<BaseControl> mCannotMovedBottomControl = null;
                List<BaseControl> mCannotMovedLeftControl = null;
                List<BaseControl> mCannotMovedRightControl = null;
                AlignLineAbsCommand aabCommand = null;
                // For a horizontal line only mOffsetY is applied to related controls; with the
                // example above they move by (0,20).
                if (alignLine.AlighType == AlignTypes.Horizontal)
                {
                    foreach (BaseControl controlItem in alignLine.RelatedControls.Values)
                    {
                        // This control's top line is the dragged line, matched by AlignLineID. If
                        // it also has a bottom line, it is released from that bottom line before
                        // any move.
                        if ((controlItem.HAlignLineTop != null) && (controlItem.HAlignLineTop.AlignLineID == alignLine.AlignLineID))
                        {
                            if (controlItem.HAlignLineBottom != null)
                            {
                                aabCommand = new AlignLineAbsCommand(controlPanel, AbsorptTypes.UnAbsorpt, controlItem.HAlignLineBottom, controlItem, ABSFXs.Bottom);
                                aabCommand.Execute();
                            }
                            if (controlItem.Locked)
                            {
                                if (mCannotMovedTopControl == null)
                                {
                                    mCannotMovedTopControl = new List<BaseControl>();
                                }
                                mCannotMovedTopControl.Add(controlItem);
                            }
                            else
                            {
                                controlItem.Move(0, mOffsetY);
                            }
                        }
                        else
                        {
                            // Every other related control lands here, including one whose top line
                            // is a different line. It is released from whatever top line it has.
                            if (controlItem.HAlignLineTop != null)
                            {
                                aabCommand = new AlignLineAbsCommand(controlPanel, AbsorptTypes.UnAbsorpt, controlItem.HAlignLineTop, controlItem, ABSFXs.Top);
                                aabCommand.Execute();
                            }
                            if (controlItem.Locked)
                            {
                                if (mCannotMovedBottomControl == null)
                                {
                                    mCannotMovedBottomControl = new List<BaseControl>();
                                }
                                mCannotMovedBottomControl.Add(controlItem);                                
                            }
                            else 
                            {
                                controlItem.Move(0, mOffsetY);
                            }
                        }
                    }
                    // Locked controls were not moved, so after the loop each one is also released
                    // from the line stored on its top edge (first list) or its bottom edge (second
                    // list).
                    if (mCannotMovedTopControl != null)
                    {
                        for (int i = 0; i < mCannotMovedTopControl.Count; i++)
                        {
                            aabCommand = new AlignLineAbsCommand(controlPanel, AbsorptTypes.UnAbsorpt, mCannotMovedTopControl[i].HAlignLineTop, mCannotMovedTopControl[i], ABSFXs.Top);
                            aabCommand.Execute();
                        }
                    }
                    if (mCannotMovedBottomControl != null)
                    {
                        for (int i = 0; i < mCannotMovedBottomControl.Count; i++)
                        {
                            aabCommand = new AlignLineAbsCommand(controlPanel, AbsorptTypes.UnAbsorpt, mCannotMovedBottomControl[i].HAlignLineBottom, mCannotMovedBottomControl[i], ABSFXs.Bottom);
                            aabCommand.Execute();
                        }
                    }
                }
                else
                {
                    // The vertical case mirrors the horizontal one, using left and right lines and
                    // only mOffsetX.
                    foreach (BaseControl controItem in alignLine.RelatedControls.Values)
                    {
                        if ((controItem.VAlignLineLeft != null) && (controItem.VAlignLineLeft.AlignLineID == alignLine.AlignLineID))
                        {
                            if (controItem.VAlignLineRight != null)
                            {
                                aabCommand = new AlignLineAbsCommand(controlPanel, AbsorptTypes.UnAbsorpt, controItem.VAlignLineRight, controItem, ABSFXs.Right);
                                aabCommand.Execute();
                            }
                            if (controItem.Locked)
                            {
                                if (mCannotMovedLeftControl == null)
                                {
                                    mCannotMovedLeftControl = new List<BaseControl>();
                                }
                                mCannotMovedLeftControl.Add(controItem);
                            }
                            else
                            {
                                controItem.Move(mOffsetX, 0);
                            }
                        }
                        else
                        {
                            if (controItem.VAlignLineLeft != null)
                            {
                                aabCommand = new AlignLineAbsCommand(controlPanel, AbsorptTypes.UnAbsorpt, controItem.VAlignLineLeft, controItem, ABSFXs.Left);
                                aabCommand.Execute();
                            }
                            if (controItem.Locked)
                            {
                                if (mCannotMovedRightControl == null)
                                {
                                    mCannotMovedRightControl = new List<BaseControl>();
                                }
                                mCannotMovedRightControl.Add(controItem);
                            }
                            else 
                            {
                                controItem.Move(mOffsetX, 0);
                            }
                        }
                    }
                    // The extra Count check matches the horizontal branch in effect, because a
                    // list exists only after a control has been added to it.
                    if (mCannotMovedLeftControl != null && mCannotMovedLeftControl.Count > 0)
                    {
                        for (int i = 0; i < mCannotMovedLeftControl.Count; i++)
                        {
                            aabCommand = new AlignLineAbsCommand(controlPanel, AbsorptTypes.UnAbsorpt, mCannotMovedLeftControl[i].VAlignLineLeft, mCannotMovedLeftControl[i], ABSFXs.Left);
                            aabCommand.Execute();
                        }
                    }
                    if (mCannotMovedRightControl != null && mCannotMovedRightControl.Count > 0)
                    {
                        for (int i = 0; i < mCannotMovedRightControl.Count; i++)
                        {
                            aabCommand = new AlignLineAbsCommand(controlPanel, AbsorptTypes.UnAbsorpt, mCannotMovedRightControl[i].VAlignLineRight, mCannotMovedRightControl[i], ABSFXs.Right);
                            aabCommand.Execute();
                        }
                    }
                }
            }
            else
            {
                // Any other selection, whether several controls, one ordinary control or none,
                // moves each control by the full two-axis offset.
                for (int i = 0; i < selectCount; i++)
                {
                    mSelectedControls[i].Move(mOffsetX, mOffsetY);
                }
            }
            // Invalidate(false) marks the panel itself, not its child controls, for repainting,
            // and Update paints it at once instead of waiting for the message queue.
            controlPanel.SetDirty();
            controlPanel.Invalidate(false);
            controlPanel.Update();

        }
    }
}
