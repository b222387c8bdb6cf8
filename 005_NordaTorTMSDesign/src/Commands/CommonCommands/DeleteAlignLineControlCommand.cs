/*
 * Removes an alignment line from the design panel as an undoable command, and puts it back on
 * undo. Execute records, for each control attached to the line, an AlignLineAbsCommand of type
 * UnAbsorpt tagged with the attached side, deletes the line, then executes those records to detach
 * the controls. UnExecute re-adds the line, undoes each record and snaps each control's attached
 * edge back onto the line. The records in mAbsCommandList are shared by both methods, so UnExecute
 * depends on Execute having run first. DoDeleteAlignLineControl builds, runs and pushes the
 * command for the current selection.
 */
using System.Collections.Generic;
using NordaTor.Utility;
using NordaTor.TMS.Common.Controls;
using NordaTor.TMS.Design.DesignArea;
using NordaTor.TMS.Common;
using NordaTor.TMS.Design.Commands.CommonCommands.SameSizeCommand;

namespace NordaTor.TMS.Design.Commands.CommonCommands
{
    public class DeleteAlignLineControlCommand : BaseCommand,ICommand
    {

        #region 属性及权限
        /// <summary>
        /// The line being deleted; it is set once by the constructor and re-added to the panel by
        /// UnExecute.
        /// </summary>
        private AlignLineControl mDeleteDrawAlignLine;
        public AlignLineControl DrawAlignLine
        {
            get { return mDeleteDrawAlignLine; }
            set { mDeleteDrawAlignLine = value; }
        }

        /// <summary>
        /// Detach records that Execute builds, one per related control, and that UnExecute undoes
        /// in the same order.
        /// </summary>
        private List<AlignLineAbsCommand> mAbsCommandList;
        #endregion

        #region 构造器
        /// <summary>
        /// Only stores the line and creates an empty record list; nothing on the panel changes
        /// until Execute runs.
        /// </summary>
        public DeleteAlignLineControlCommand(ControlPanel controlPanel,AlignLineControl deleteAlignLine)
        : base(controlPanel)
        {
            mDeleteDrawAlignLine = deleteAlignLine;
            mAbsCommandList = new List<AlignLineAbsCommand>();
        }
        #endregion

        #region 实现ICommand接口
        public void Execute()
        {
            // With no related controls the list stays empty, and only the line itself is deleted.
            if (mDeleteDrawAlignLine.RelatedControls.Count > 0)
            {
                AlignLineAbsCommand mAlignLineCommand = null;

                // Sides are checked in the order Left, Right, Top, Bottom, so a control attached
                // to this line on two sides gets a record only for the first matching side.
                foreach (BaseControl control in mDeleteDrawAlignLine.RelatedControls.Values)
                {
                    if (control.VAlignLineLeft != null && control.VAlignLineLeft.AlignLineID == mDeleteDrawAlignLine.AlignLineID)
                    {
                        mAlignLineCommand = new AlignLineAbsCommand(mControlPanel
                                                                        , AbsorptTypes.UnAbsorpt
                                                                        , mDeleteDrawAlignLine
                                                                        , control
                                                                        , ABSFXs.Left);
                    }
                    else if (control.VAlignLineRight != null && control.VAlignLineRight.AlignLineID == mDeleteDrawAlignLine.AlignLineID)
                    {
                        mAlignLineCommand = new AlignLineAbsCommand(mControlPanel
                                                                        , AbsorptTypes.UnAbsorpt
                                                                        , mDeleteDrawAlignLine
                                                                        , control
                                                                        , ABSFXs.Right);       
                    }
                    else if (control.HAlignLineTop != null && control.HAlignLineTop.AlignLineID == mDeleteDrawAlignLine.AlignLineID)
                    {
                        mAlignLineCommand = new AlignLineAbsCommand(mControlPanel
                                                                        , AbsorptTypes.UnAbsorpt
                                                                        , mDeleteDrawAlignLine
                                                                        , control
                                                                        , ABSFXs.Top);
                    }
                    else if (control.HAlignLineBottom != null && control.HAlignLineBottom.AlignLineID == mDeleteDrawAlignLine.AlignLineID)
                    {
                        mAlignLineCommand = new AlignLineAbsCommand(mControlPanel
                                                                        , AbsorptTypes.UnAbsorpt
                                                                        , mDeleteDrawAlignLine
                                                                        , control
                                                                        , ABSFXs.Bottom);
                    }

                    mAbsCommandList.Add(mAlignLineCommand);
                }
            }

            mControlPanel.DeleteAlignLine(mDeleteDrawAlignLine);

            for (int i = 0; i < mAbsCommandList.Count; i++)
            {
                mAbsCommandList[i].Execute();
            }

            // The deleted line is reported in a one-element array, and SetDirty and Refresh come
            // last so they see the state after all controls are detached.
            mControlPanel.RaiseControlDeletedEvent(new BaseControl[] { mDeleteDrawAlignLine });
            mControlPanel.SetDirty();
            mControlPanel.Refresh();
        }
        public void UnExecute()
        {
            // Clears the selection so that the restored line is the only selected control.
            mControlPanel.ControlsList.UnselectAll();
            mDeleteDrawAlignLine.Selected = true;
            mControlPanel.AddNewAlignLine(mDeleteDrawAlignLine);
            for (int i = 0; i < mAbsCommandList.Count; i++)
            {
                // The record is undone first, and the control is then moved so that its recorded
                // edge lies on the line's Location.
                mAbsCommandList[i].UnExecute();
                switch (mAbsCommandList[i].AbsFX)
                { 
                    case ABSFXs.Left:
                        // The offset is Location minus the edge. With Location 100 and Left 80 the
                        // call is Move(20, 0), which brings Left to 100. Right, Top and Bottom use
                        // the same difference on their own axis.
                        mAbsCommandList[i].RelateControl.Move(mAbsCommandList[i].DrawAlignLine.Location - mAbsCommandList[i].RelateControl.Rectangle.Left,0);
                        break;
                    case ABSFXs.Right:
                        mAbsCommandList[i].RelateControl.Move(mAbsCommandList[i].DrawAlignLine.Location-mAbsCommandList[i].RelateControl.Rectangle.Right,0);
                        break;
                    case ABSFXs.Top:
                        mAbsCommandList[i].RelateControl.Move(0, mAbsCommandList[i].DrawAlignLine.Location-mAbsCommandList[i].RelateControl.Rectangle.Top);
                        break;
                    case ABSFXs.Bottom:
                        mAbsCommandList[i].RelateControl.Move(0, mAbsCommandList[i].DrawAlignLine.Location-mAbsCommandList[i].RelateControl.Rectangle.Bottom );
                        break;
                    default:
                        break;
                }
            }
            // Reports the line as added, mirroring the deleted event that Execute raises.
            mControlPanel.RaiseControlAddEvent(new BaseControl[] { mDeleteDrawAlignLine });
            mControlPanel.SetDirty();
            mControlPanel.Refresh();
        }
        #endregion

        #region 本类的一般方法及静态方法
        #region DoDeleteAlignLineControl() 删除对齐线命令
        /// <summary>
        /// 删除选中的对齐线
        /// </summary>
        /// <param name="controlPanel"></param>
        public static void DoDeleteAlignLineControl(ControlPanel controlPanel)
        {
            // Does nothing unless exactly one control is selected. That control is cast to
            // AlignLineControl, so if any other type is selected the cast throws.
            if (controlPanel.ControlsList.SelectionCount == 1)
            {
                AlignLineControl controlSelected = (AlignLineControl)controlPanel.ControlsList.GetSelectedObject(0);
                DeleteAlignLineControlCommand deleteAlignLineCommand = new DeleteAlignLineControlCommand(controlPanel, controlSelected);
                // Runs before the push, so CommandManager only receives a command that has already
                // been applied.
                deleteAlignLineCommand.Execute();
                CommandManager.PushCommand(deleteAlignLineCommand);
            }
        }
        #endregion
        #endregion 本类的一般方法及静态方法
    }
}
