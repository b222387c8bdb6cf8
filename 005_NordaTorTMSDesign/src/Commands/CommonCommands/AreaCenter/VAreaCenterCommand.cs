/*
 * Vertically centres the block of selected, unlocked controls within the design panel, as an
 * undoable command. The constructor computes each movable control's old and new position once and
 * stores them in mSelectedControls. Execute and UnExecute replay that stored offset in opposite
 * directions, so the offset no longer depends on the current selection. DoValidateCommand only
 * requires that at least one selected control is unlocked. After moving, both directions raise the
 * panel's position-change and move-complete events, reset the cursor, mark the panel dirty and
 * repaint it.
 */
using System;
using System.Windows.Forms;
using System.Collections;

using NordaTor.TMS.Common;
using NordaTor.TMS.Common.Controls;
using NordaTor.TMS.Design.DesignArea;
using NordaTor.TMS.Design.Commands.CommonCommands.AlignCommand;
using NordaTor.Utility;

namespace NordaTor.TMS.Design.Commands.CommonCommands.AreaCenter
{
	/// <summary>
	/// VAreaCenterCommand:垂直居中[被选控件区域]命令
	/// </summary>
	public class VAreaCenterCommand : BaseCommand,ICommand
	{
		/// <summary>
		/// 控件对齐设置
		/// </summary>
        protected ArrayList mSelectedControls;

        /// <summary>
        /// 对命令进行验证
        /// </summary>
        /// <returns>是否通过了验证</returns>
        protected override bool DoValidateCommand()
        {
            // With nothing selected the command is rejected at once, before the lock scan.
            if (ControlPanel.ControlsList.SelectionCount == 0) { return false; }

            bool ret = false;
            int count = mControlPanel.ControlsList.SelectionCount;
            for (int i = 0; i < count; i++)
            {
                // The loop does not stop early: one unlocked control is enough to pass, so a
                // selection whose controls are all locked fails validation.
                if (!mControlPanel.ControlsList.GetSelectedObject(i).Locked) { ret = true; }
            }
            if (!ret) { return false; }

            return true;
        }

	    /// <summary>
	    /// 构造函数
	    /// </summary>
	    public VAreaCenterCommand(ControlPanel controlPanel) : base(controlPanel)
	    {
	        //初始状态
	        SetControlsPositionInfo(controlPanel);
	    }


		#region 实施接口

		/// <summary>
		/// 执行垂直居中[被选控件区域]命令
		/// </summary>
		public void Execute()
		{
            if (mSelectedControls == null) { return; }

            //按设置来垂直居中控件的位置
            int controlCount = mSelectedControls.Count;
            for (int i = 0; i < controlCount; i++)
            {
                PositionInfo posInfo = (PositionInfo)mSelectedControls[i];
                // Locked is checked again here, so a control locked after the command was built is
                // left in place.
                if(!posInfo.ReleatedControl.Locked)
                {
                    // Move receives differences, not coordinates: NewX equals OldX, so the X
                    // offset is zero and the Y offset is deltaMove converted through
                    // MTPHelper.MToP.
                    posInfo.ReleatedControl.Move(MTPHelper.MToP(posInfo.NewX - posInfo.OldX),
                                                 MTPHelper.MToP(posInfo.NewY - posInfo.OldY));
                }
            }

            //通知改变位置
            mControlPanel.RaiseChangeControlsPositionAndSizeEvent();
            ControlPanel.RaiseMoveControlCompleteEvent();
            //修改鼠标
            mControlPanel.Cursor = Cursors.SizeAll;
            mControlPanel.SetDirty();
            mControlPanel.Refresh();
		}

		/// <summary>
		/// 反命令
		/// </summary>
		public void UnExecute()
		{
            if (mSelectedControls == null) { return; }

            //按设置来恢复控件的位置
            int controlCount = mSelectedControls.Count;
            for (int i = 0; i < controlCount; i++)
            {
                PositionInfo posInfo = (PositionInfo)mSelectedControls[i];
                if (!posInfo.ReleatedControl.Locked)
                {
                    // Uses the same stored values with the sign reversed, so Execute followed by
                    // UnExecute returns each moved control to its recorded Y.
                    posInfo.ReleatedControl.Move(MTPHelper.MToP(posInfo.OldX - posInfo.NewX),
                                                 MTPHelper.MToP(posInfo.OldY - posInfo.NewY));
                }
            }

            //通知改变位置
            mControlPanel.RaiseChangeControlsPositionAndSizeEvent();
            ControlPanel.RaiseMoveControlCompleteEvent();

            //修改鼠标
            mControlPanel.Cursor = Cursors.SizeAll;
            mControlPanel.SetDirty();
            mControlPanel.Refresh();
		}
        #endregion


        #region 私有方法

	    /// <summary>
		/// 设置位置信息
		/// </summary>
        private void SetControlsPositionInfo(ControlPanel controlPanel)
        {
            //新增控件对齐设置
            mSelectedControls = new ArrayList();

            int count = mControlPanel.ControlsList.SelectionCount;
            // topMin starts at the panel height and bottomMax at zero, so the first unlocked
            // control replaces both; if all are locked they keep these starting values and no
            // entry is recorded below.
            decimal topMin = (decimal)controlPanel.Height;//最顶部
            decimal bottomMax = 0;//最底部
            //获取最顶部和最底部
            for (int i = 0; i < count; i++)
            {
                if (!mControlPanel.ControlsList.GetSelectedObject(i).Locked)
                {
                    topMin = Math.Min(topMin, mControlPanel.ControlsList.GetSelectedObject(i).Y);
                    bottomMax = Math.Max(bottomMax,
                            mControlPanel.ControlsList.GetSelectedObject(i).Y +
                            mControlPanel.ControlsList.GetSelectedObject(i).Height);
                }
            }

            // Shift that puts the block's span in the middle: for a height of 100 after PToM,
            // topMin 10 and bottomMax 40, (100 - 30) / 2 - 10 = 25, moving the block from 10..40
            // to 35..65.
            decimal deltaMove = (MTPHelper.PToM(ControlPanel.Height) - (bottomMax - topMin)) / 2 - topMin;

            BaseControl ctrl = null;
            for (int i = 0; i < count; i++)
            {
                ctrl = mControlPanel.ControlsList.GetSelectedObject(i);

                // Controls tied to a top or bottom horizontal alignment line still count toward
                // the bounds above but are not recorded, so they do not move.
                if(!ctrl.Locked && ctrl.HAlignLineBottom == null && ctrl.HAlignLineTop == null)
                {
                    mSelectedControls.Add(new PositionInfo(ctrl, ctrl.X, ctrl.Y+deltaMove, ctrl.X, ctrl.Y));
                }
            }
        }

		#endregion
	}
}
