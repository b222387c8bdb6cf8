/*
 * Base for commands that redistribute selected controls and detach them from align lines. The
 * constructor creates the list of un-absorb commands before calling SetControlsPositionInfo, whose
 * overrides fill both mSelectedControls and that list. Execute moves every unlocked control by its
 * new-minus-old offset and then runs the recorded un-absorb commands again. UnExecute moves the
 * controls back and undoes those commands in reverse order. Both finish by raising the panel's
 * change and move-complete events, marking it dirty and repainting.
 */
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using NordaTor.TMS.Common;
using NordaTor.TMS.Design.DesignArea;
using NordaTor.TMS.Design.Commands.CommonCommands.AlignCommand;
using NordaTor.TMS.Common.Controls;



namespace NordaTor.TMS.Design.Commands.CommonCommands.IntervalCommand
{
    /// <summary>
    /// 对象之间按间距相等的命令的基类
    /// </summary>
    public class IntervalBaseCommand : BaseCommand, ICommand
    {
        #region Fields
        /// <summary>
        /// 与移动控件相关的控件位置信息
        /// </summary>
        protected ArrayList mSelectedControls;
        /// <summary>
        /// Un-absorb commands gathered while positions are computed; subclasses reach the list
        /// through AbsUnCmdList.
        /// </summary>
        private List<AlignLineAbsCommand> absUnCmdList;


        /// <summary>
        /// / 判断命令是否能够执行
        /// </summary>
        /// <returns>是否能执行</returns>
        protected override bool DoValidateCommand()
        {
            // Needs at least three selected controls, and at least one of them must be unlocked.
            if (this.ControlPanel.ControlsList.SelectionCount <= 2)
            {
                return false;
            }
            bool lockEnable=false;
            int Count = (int)mControlPanel.ControlsList.SelectionCount;
                for(int i = 0;i< Count;i++)
                {
                    if (mControlPanel.ControlsList.GetSelectedObject(i).Locked == false )
                {
                        lockEnable = true;
                }
            }
            if (!lockEnable)
            {
                return false;
            }
            return true;
        }

        protected List<AlignLineAbsCommand> AbsUnCmdList
        {
            get { return absUnCmdList; }
            set { absUnCmdList = value; }
        }

        #endregion

        /// <summary>
        /// 构造方法
        /// </summary>
        /// <param name="controlPanel">控件面板</param>
        public IntervalBaseCommand(ControlPanel controlPanel) : base(controlPanel)
        {
            // Must come before SetControlsPositionInfo, because the overrides add to this list
            // while the constructor is still running.
            absUnCmdList = new List<AlignLineAbsCommand>();
            SetControlsPositionInfo(controlPanel);
        }

        #region ICommand 成员

        /// <summary>
        /// 执行
        /// </summary>
        public void Execute()
        {
            // An empty list, as left when fewer than two controls were sorted, also makes Execute
            // a no-op; UnExecute checks only for null, and its loop then does nothing.
            if (mSelectedControls == null||mSelectedControls.Count==0)
            {
                return;
            }
            for (int i = 0; i < mSelectedControls.Count; i++)
            {
                PositionInfo pi = (PositionInfo)mSelectedControls[i];
                // Locked controls keep their entries but are not moved; the same check in
                // UnExecute keeps undo symmetric.
                if (pi.ReleatedControl.Locked != true)
                {
                    pi.ReleatedControl.Move(MTPHelper.MToP(pi.NewX - pi.OldX), MTPHelper.MToP(pi.NewY - pi.OldY));
                }
            }
            // The position change is raised after moving and before the un-absorb commands run
            // again.
            this.mControlPanel.RaiseChangeControlsPositionAndSizeEvent();

            if (AbsUnCmdList != null && AbsUnCmdList.Count > 0)
            {
                for (int i = 0; i < AbsUnCmdList.Count; i++)
                {
                    AbsUnCmdList[i].Execute();
                }
            }
            this.ControlPanel.RaiseMoveControlCompleteEvent();
            this.mControlPanel.Cursor = Cursors.SizeAll;
            this.mControlPanel.SetDirty();
            this.mControlPanel.Refresh();
        }

        /// <summary>
        /// 撤消命令
        /// </summary>
        public void UnExecute()
        {
            if (mSelectedControls == null)
            {
                return;
            }
            for (int i = 0; i < mSelectedControls.Count; i++)
            {
                PositionInfo pi = (PositionInfo)mSelectedControls[i];
                if (pi.ReleatedControl.Locked != true)
                {
                    pi.ReleatedControl.Move(MTPHelper.MToP(pi.OldX - pi.NewX), MTPHelper.MToP(pi.OldY - pi.NewY));
                }
            }
            this.mControlPanel.RaiseChangeControlsPositionAndSizeEvent();

            if (AbsUnCmdList != null && AbsUnCmdList.Count > 0)
            {
                // Walks backwards so the un-absorb commands are undone last-first, the reverse of
                // the order in which they were recorded.
                for (int i = AbsUnCmdList.Count - 1; i > -1; i--)
                {
                    AbsUnCmdList[i].UnExecute();
                }
            }

            this.ControlPanel.RaiseMoveControlCompleteEvent();
            this.mControlPanel.Cursor = Cursors.SizeAll;
            this.mControlPanel.SetDirty();
            this.mControlPanel.Refresh();

        }
        #endregion

        /// <summary>
        /// 设置控件的位置信息
        /// </summary>
        /// <param name="controlPanel">控件面板</param>
        protected virtual void SetControlsPositionInfo(ControlPanel controlPanel)
        {
            
        }

    }
}
