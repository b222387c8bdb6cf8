/*
 * Horizontally centres the unlocked part of the current selection within the design panel as one
 * undoable move. The constructor measures, once, the left and right edges spanned by the unlocked
 * selected controls. For each movable control it records the old X and the shifted X in a
 * PositionInfo list. Execute and UnExecute then move each recorded control by the converted
 * differences in opposite directions. Both raise the panel's position/size and move-complete
 * events, set the move cursor, mark the panel dirty and repaint. DoValidateCommand rejects a
 * selection that is empty or entirely locked.
 */
using System;
using System.Collections;
using NordaTor.TMS.Design.DesignArea;
using NordaTor.TMS.Common.Controls;
using NordaTor.TMS.Design.Commands.CommonCommands.AlignCommand;
using NordaTor.TMS.Common;

namespace NordaTor.TMS.Design.Commands.CommonCommands.AreaCenter
{
    public class HAreaCenterCommand : BaseCommand, ICommand
    {
        /// <summary>
        /// Holds PositionInfo entries rather than controls, with one entry for each selected
        /// control that was movable at construction.
        /// </summary>
        protected ArrayList mSelectedControls; //被选中的控件集合
        #region 有效性验证
        /// <summary>
        /// 对命令进行有效性验证。
        /// </summary>
        /// <returns></returns>
        protected override bool DoValidateCommand()
        {
            if (ControlPanel.ControlsList.SelectionCount == 0)
                return false;
            bool flag = false;
            // A single unlocked control is enough to make the command valid.
            for (int i = mControlPanel.ControlsList.SelectionCount, j = 0; j < i; j++)
            {
                if (!(mControlPanel.ControlsList.GetSelectedObject(j).Locked))
                {
                    flag = true;
                }
            }
            if (!flag)
            {
                return false;
            }
            return true;
        }
        #endregion
        #region 构造函数
        /// <summary>
        /// Offsets are fixed here from the selection at construction time. Selection changes made
        /// before Execute do not alter them.
        /// </summary>
        public HAreaCenterCommand(ControlPanel controlPanel)
            : base(controlPanel)
        {
            //将控件坐标修改信息添加到集合中
            SetControlsPositionInfo(controlPanel);
        }
        #endregion
        #region 执行/取消方法
        /// <summary>
        /// 执行       
        /// </summary>
        public void Execute()
        {
            if (mSelectedControls == null)
                return;
            PositionInfo posInfo;//坐标修改信息
            int count = mSelectedControls.Count;
            for (int i = 0; i < count; i++)
            {
                posInfo = (PositionInfo)mSelectedControls[i];
                // Locked is checked again, so a control locked after construction stays put even
                // though it has an entry. The Y difference is always zero because entries keep the
                // control's Y.
                if (!posInfo.ReleatedControl.Locked)
                    posInfo.ReleatedControl.Move((int)MTPHelper.MToP(posInfo.NewX - posInfo.OldX), (int)MTPHelper.MToP(posInfo.NewY - posInfo.OldY));
            }
            mControlPanel.RaiseChangeControlsPositionAndSizeEvent();

            ControlPanel.RaiseMoveControlCompleteEvent();

            mControlPanel.Cursor = System.Windows.Forms.Cursors.SizeAll;

            mControlPanel.SetDirty();
            mControlPanel.Refresh();

        }
        /// <summary>
        /// 取消。
        /// </summary>
        public void UnExecute()
        {
            if (mSelectedControls == null)
                return;
            PositionInfo posInfo;//坐标修改信息
            int count = mSelectedControls.Count;
            for (int i = 0; i < count; i++)
            {
                posInfo = (PositionInfo)mSelectedControls[i];
                // Moves by the negated differences, reversing Execute's shift for controls that
                // are still unlocked.
                if (!posInfo.ReleatedControl.Locked)
                    posInfo.ReleatedControl.Move((int)MTPHelper.MToP(posInfo.OldX - posInfo.NewX), (int)MTPHelper.MToP(posInfo.OldY - posInfo.NewY));
            }
            mControlPanel.RaiseChangeControlsPositionAndSizeEvent();

            ControlPanel.RaiseMoveControlCompleteEvent();

            mControlPanel.Cursor = System.Windows.Forms.Cursors.SizeAll;

            mControlPanel.SetDirty();
            mControlPanel.Refresh();
        }
        #endregion
        #region 私有方法
        //设置控件坐标修改信息：需求是横向布局使，使选中的控件居中
        private void SetControlsPositionInfo(ControlPanel controlPanel)
        {
            mSelectedControls = new ArrayList();
            int count = mControlPanel.ControlsList.SelectionCount;
            // minX begins at the panel width and maxX at zero, so the first unlocked control sets
            // both. If every control is locked, the second loop adds no entry either.
            decimal minX = controlPanel.Width;
            decimal maxX = 0;
            for (int i = 0; i < count; i++)
            {
                if (!mControlPanel.ControlsList.GetSelectedObject(i).Locked)
                {
                    minX = Math.Min(minX, mControlPanel.ControlsList.GetSelectedObject(i).X);
                    maxX = Math.Max(maxX, mControlPanel.ControlsList.GetSelectedObject(i).X + mControlPanel.ControlsList.GetSelectedObject(i).Width);
                }
            }
            // The shift places the span's left edge at half the free width. For example, a width
            // converted to 200 with minX 30 and maxX 90 gives (200 - 60) / 2 - 30 = 40, moving the
            // span to 70..130.
            decimal deltaX = (MTPHelper.PToM(ControlPanel.Width) - (maxX - minX)) / 2 - minX;
            BaseControl control = null;
            for (int i = 0; i < count; i++)
            {
                control = mControlPanel.ControlsList.GetSelectedObject(i);
                // Controls bound to a vertical align line on either side keep their position, but
                // their edges still count toward the span measured above.
                if (control.Locked || control.VAlignLineLeft != null || control.VAlignLineRight != null)
                {
                    continue;
                }
                // Only X is shifted, and Y is passed unchanged as both the new and the old value.
                mSelectedControls.Add(new PositionInfo(control, control.X + deltaX, control.Y,
                                                                    control.X, control.Y));
            }
        }
        #endregion
    }
}
