/*
 * Deletes controls from the design panel as one undoable command. On the first Execute it captures
 * either every control except alignment lines or the current selection. For each captured control
 * it records an unabsorb command for every side attached to an alignment line, removes the
 * controls through the selection, then runs those unabsorb commands and raises change and deletion
 * events. UnExecute adds the same control objects back, renaming any whose name is now taken,
 * reverses the unabsorb commands and raises an add event. DoDeleteControl builds, validates and
 * runs the command and pushes it onto CommandManager.
 */
using System.Collections.Generic;
using NordaTor.TMS.Design.DesignArea;
using NordaTor.TMS.Common;
using NordaTor.TMS.Common.Controls;
using NordaTor.Utility;

namespace NordaTor.TMS.Design.Commands.CommonCommands
{
    public class DeleteControlsCommand : BaseCommand,ICommand
    {
        /// <summary>
        /// Control objects removed by this command, kept so that undo can add these same instances
        /// back; if this is set before Execute, the capture step is skipped and this list is
        /// deleted instead.
        /// </summary>
        List<BaseControl> mDeletedControls;
        public List<BaseControl> DeletedControls
        {
            set { mDeletedControls = value; }
            get { return mDeletedControls; }
        }

        /// <summary>
        /// One entry per deleted control, in the same order as mDeletedControls, holding that
        /// control's unabsorb commands.
        /// </summary>
        List<AlignLinesAbsorptCommand> mAbsorptAlignLines;

        /// <summary>
        /// Up to four unabsorb commands for one control, one per side; a side left null had no
        /// alignment line attached when the record was built.
        /// </summary>
        class AlignLinesAbsorptCommand
        {
            private AlignLineAbsCommand mLeftAbsCommand;
            public AlignLineAbsCommand LeftAbsCommand
            {
                set { mLeftAbsCommand = value; }
                get { return mLeftAbsCommand; }
            }

            private AlignLineAbsCommand mTopAbsCommand;
            public AlignLineAbsCommand TopAbsCommand
            {
                set { mTopAbsCommand = value; }
                get { return mTopAbsCommand; }
            }

            private AlignLineAbsCommand mRightAbsCommand;
            public AlignLineAbsCommand RightAbsCommand
            {
                set { mRightAbsCommand = value; }
                get { return mRightAbsCommand; }
            }

            private AlignLineAbsCommand mBottomAbsCommand;
            public AlignLineAbsCommand BottomAbsCommand
            {
                set { mBottomAbsCommand = value; }
                get { return mBottomAbsCommand; }
            }
        }

        /// <summary>
        /// Chosen at construction: true deletes every control on the panel, false deletes only the
        /// current selection.
        /// </summary>
        bool mDeleteAllControls = false;

        public DeleteControlsCommand(ControlPanel controlPanel,bool deleteAllControls)
            : base(controlPanel)
        {
            mDeleteAllControls = deleteAllControls;
        }

        #region ICommand 成员
        
        // 存储命令的相关对象
        public void Execute()
        {
            // Capture happens only while the list is null, so a later redo deletes the same
            // objects that were captured the first time.
            if (mDeletedControls == null)
            {
                mDeletedControls = new List<BaseControl>();

                if (mDeleteAllControls)
                {
                    if (mControlPanel.ControlsList.Count > 0)
                    {
                        // Controls whose TypeIdentity is "AlignLine" are not captured, so they
                        // stay on the panel when everything else is deleted.
                        for (int i = 0; i < mControlPanel.ControlsList.Count; i++)
                        {
                            // 移除对齐线只是用来做选择界面对齐参考线，报表中并不存在
                            // 只是发现被选中时这时左右上下坐标位置对齐功能增加的对齐线，不能保存进报表对象
                            if (mControlPanel.ControlsList[i].TypeIdentity != "AlignLine")
                                mDeletedControls.Add(mControlPanel.ControlsList[i]);
                        }
                    }
                }
                else if (mControlPanel.ControlsList.SelectionCount > 0)
                {
                    // The selection is taken as it stands; if neither branch adds anything, the
                    // list stays empty and Execute returns below.
                    DeletedControls = ControlPanel.ControlsList.GetSelectedObjects();
                }
            }
            // Returning here happens before the alignment records are created, so on a first run
            // mAbsorptAlignLines stays null and a later UnExecute does nothing.
            if (mDeletedControls.Count == 0)
            {
                return;
            }
            // The selection is cleared and then rebuilt from exactly the captured controls,
            // because DeleteSelection removes whatever is selected; in delete-all mode this is
            // what pulls unselected controls into the deletion.
            mControlPanel.ControlsList.UnselectAll();

            // 保存相关对齐线吸附信息
            if (mAbsorptAlignLines == null)
            {
                mAbsorptAlignLines = new List<AlignLinesAbsorptCommand>();
            }

            AlignLinesAbsorptCommand alignLinesAbsorptCommand = null;
            for (int i = 0; i < mDeletedControls.Count; i++)
            {
                mDeletedControls[i].Selected = true;

                // A record is added for every control even when none of its four sides is
                // attached, which keeps record i matched to mDeletedControls[i].
                alignLinesAbsorptCommand = new AlignLinesAbsorptCommand();
                // 断开控件与左对齐线的联系
                if (mDeletedControls[i].VAlignLineLeft != null)
                {
                    alignLinesAbsorptCommand.LeftAbsCommand =
                        new AlignLineAbsCommand(ControlPanel, AbsorptTypes.UnAbsorpt,
                        mDeletedControls[i].VAlignLineLeft,
                        mDeletedControls[i], ABSFXs.Left);
                }
                // 断开控件与右对齐线的联系
                if (mDeletedControls[i].VAlignLineRight != null)
                {
                    alignLinesAbsorptCommand.RightAbsCommand =
                        new AlignLineAbsCommand(ControlPanel, AbsorptTypes.UnAbsorpt,
                        mDeletedControls[i].VAlignLineRight,
                        mDeletedControls[i], ABSFXs.Right);
                }
                // 断开控件与上对齐线的联系
                if (mDeletedControls[i].HAlignLineTop != null)
                {
                    alignLinesAbsorptCommand.TopAbsCommand =
                        new AlignLineAbsCommand(ControlPanel, AbsorptTypes.UnAbsorpt,
                        mDeletedControls[i].HAlignLineTop,
                        mDeletedControls[i], ABSFXs.Top);
                }
                // 断开控件与下对齐线的联系
                if (mDeletedControls[i].HAlignLineBottom != null)
                {
                    alignLinesAbsorptCommand.BottomAbsCommand =
                        new AlignLineAbsCommand(ControlPanel, AbsorptTypes.UnAbsorpt,
                        mDeletedControls[i].HAlignLineBottom,
                        mDeletedControls[i], ABSFXs.Bottom);
                }
                mAbsorptAlignLines.Add(alignLinesAbsorptCommand);
            }
            // The unabsorb commands, the events, the dirty flag and the refresh run only if
            // DeleteSelection returns true.
            if (mControlPanel.ControlsList.DeleteSelection())
            {
                // The unabsorb commands were built while each control still referenced its lines,
                // and they are run only after the controls have left the panel.
                for (int i = 0; i < mAbsorptAlignLines.Count; i++)
                {
                    if (mAbsorptAlignLines[i].LeftAbsCommand != null)
                    {
                        mAbsorptAlignLines[i].LeftAbsCommand.Execute();
                    }
                    if (mAbsorptAlignLines[i].RightAbsCommand != null)
                    {
                        mAbsorptAlignLines[i].RightAbsCommand.Execute();
                    }
                    if (mAbsorptAlignLines[i].TopAbsCommand != null)
                    {
                        mAbsorptAlignLines[i].TopAbsCommand.Execute();
                    }
                    if (mAbsorptAlignLines[i].BottomAbsCommand != null)
                    {
                        mAbsorptAlignLines[i].BottomAbsCommand.Execute();
                    }
                }
                mControlPanel.RaiseChangeControlsPositionAndSizeEvent();

                // 发出删除事件
                BaseControl[] deletedControls = new BaseControl[mDeletedControls.Count];
                for (int i = 0; i < mDeletedControls.Count; i++)
                {
                    deletedControls[i] = mDeletedControls[i];
                }
                mControlPanel.RaiseControlDeletedEvent(deletedControls);

                mControlPanel.SetDirty();
                mControlPanel.Refresh();
            }
        }

        // 实现命令撤销接口
        public void UnExecute()
        {
            // Null here means Execute never reached the deletion step, so there is nothing to
            // restore.
            if (mAbsorptAlignLines == null)
            {
                return;
            }
            mControlPanel.ControlsList.UnselectAll();

            BaseControl control = null;
            // Controls are added back in reverse capture order, and each is marked selected, so
            // the restored controls become the new selection.
            for (int i = mDeletedControls.Count - 1; i >= 0; i--)
            {
                control = mDeletedControls[i];
                control.Selected = true;
                // If another control now uses this name, the restored control takes the name from
                // GetDefaultNameOfControl so that it does not share a name with a control already
                // on the panel.
                if (mControlPanel.ControlsList.NameExist(control.Name))
                {
                    control.Name = mControlPanel.ControlsList.GetDefaultNameOfControl(control);
                }
                mControlPanel.ControlsList.Add(control, mControlPanel.DR);
            }

            // These undo steps run after every control is back on the panel, so each one finds its
            // control present.
            for (int i = 0; i < mAbsorptAlignLines.Count; i++)
            {
                if (mAbsorptAlignLines[i].LeftAbsCommand != null)
                {
                    mAbsorptAlignLines[i].LeftAbsCommand.UnExecute();
                }
                if (mAbsorptAlignLines[i].RightAbsCommand != null)
                {
                    mAbsorptAlignLines[i].RightAbsCommand.UnExecute();
                }
                if (mAbsorptAlignLines[i].TopAbsCommand != null)
                {
                    mAbsorptAlignLines[i].TopAbsCommand.UnExecute();
                }
                if (mAbsorptAlignLines[i].BottomAbsCommand != null)
                {
                    mAbsorptAlignLines[i].BottomAbsCommand.UnExecute();
                }
            }

            mControlPanel.RaiseChangeControlsPositionAndSizeEvent();

            BaseControl[] deletedControls = new BaseControl[mDeletedControls.Count];
            for (int i = 0; i < mDeletedControls.Count; i++)
            {
                deletedControls[i] = mDeletedControls[i];
            }
            // The restored controls are announced through the add event, matching the deletion
            // event that Execute raised for the same array contents.
            mControlPanel.RaiseControlAddEvent(deletedControls);

            mControlPanel.SetDirty();
            mControlPanel.Refresh();

        }

        #endregion

        // 验证该命令是否可以执行
        protected override bool DoValidateCommand()
        {
            // Only a command that will capture the selection itself is checked: an empty selection
            // fails, and otherwise handlers of the before-delete event can stop the deletion by
            // setting CancelDelete.
            if (DeletedControls == null)
            {
                List<BaseControl> deletedControls = ControlPanel.ControlsList.GetSelectedObjects();
                if (deletedControls.Count == 0)
                {
                    return false;
                }
                // 创建删除前发出的事件参数
                BeforeControlDeletedArgs args =
                    new BeforeControlDeletedArgs(deletedControls.ToArray(), false);
                // 发出控件删除前的通知
                mControlPanel.RaiseBeforeControlDeletedEvent(args);
                return !args.CancelDelete;
            }
            // When DeletedControls was set in advance, no check or notification is made.
            return true;
        }

        /// <summary>
        /// Delete-all skips ValidateCommand, so no before-delete event is raised for it; in both
        /// modes a command that runs is pushed onto CommandManager for undo.
        /// </summary>
        public static void DoDeleteControl(ControlPanel controlPanel, bool deleteAllControls)
        {
            DeleteControlsCommand deleteCommand = new DeleteControlsCommand(controlPanel, deleteAllControls);
            if (deleteAllControls)
            {
                deleteCommand.Execute();
                CommandManager.PushCommand(deleteCommand);
            }
            else
            {
                if (deleteCommand.ValidateCommand())
                {
                    deleteCommand.Execute();
                    CommandManager.PushCommand(deleteCommand);
                }
                else
                {
                    // A failed validation only writes a line to the run-info log; nothing is
                    // deleted or pushed.
                    ErrorLog.LogRunInfo(BaseAppInfo.RunInfoFile, "没有通过删除命令的验证，命令不能执行。");
                }
            }
        }
    }
}
