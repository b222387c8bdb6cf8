/*
 * Right-aligns the selected controls to the right edge of the selected control marked
 * FormatStandard. SetControlsPositionInfo fills mSelectedControls with one PositionInfo per
 * movable control, pairing its target position with its current position.
 */
using System.Collections.Generic;
using NordaTor.TMS.Design.DesignArea;
using NordaTor.TMS.Common.Controls;
using NordaTor.TMS.Common.DesignArea;

namespace NordaTor.TMS.Design.Commands.CommonCommands.AlignCommand
{
    /// <summary>
    /// Class: AlignRightCommand
    /// Description: 右对齐
    /// 
    /// Inherit: AlignToGridCommand
    /// Implements: ICommand
    /// </summary>
    public class AlignRightCommand : AlignToGridCommand, ICommand
    {
        /// <summary>
        /// 右对齐命令构造函数
        /// </summary>
        /// <param name="controlPanel">设计工具Control容器控件</param>
        public AlignRightCommand(ControlPanel controlPanel)
            : base(controlPanel)
        {
        }

        /// <summary>
        /// 设置每个控件的位置，用于撤消命令
        /// </summary>
        /// <param name="controlPanel">设计工具Control容器控件</param>
        protected override void SetControlsPositionInfo(ControlPanel controlPanel)
        {
            mSelectedControls = new List<PositionInfo>();
            int mSelectedControlCount = mControlPanel.ControlsList.SelectionCount;
            BaseControl bControl = null;
            //先找到了标准字段的最右的X
            decimal referX =0;

            for (int i = 0; i < mSelectedControlCount; i++)
            {
                bControl = mControlPanel.ControlsList.GetSelectedObject(i);
                //选定标准字段为参照物
                if (bControl.FormatStandard == true)
                {
                    referX = bControl.X + bControl.Width;
                }
            }

            // The reference control, locked controls and controls attached to a vertical align
            // line are left out, so they keep their place.
            for (int i = 0; i < mSelectedControlCount; i++)
            {
                bControl = mControlPanel.ControlsList.GetSelectedObject(i);
                if (bControl.FormatStandard == false && bControl.Locked == false)
                {
                    //没有锁定防止水平调整 且 不是垂直对齐线条
                    if (bControl.VAlignLineLeft == null && bControl.VAlignLineRight == null)
                    {
                        // The new X puts the right edge on referX and keeps Y: with referX 150 and
                        // Width 30, X becomes 120. The current X and Y are passed along as well.
                        mSelectedControls.Add(new PositionInfo(bControl, referX-bControl.Width, bControl.Y, bControl.X, bControl.Y));
                    }
                }
            }
        }
    }
}
