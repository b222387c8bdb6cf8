/*
 * Computes new positions that center the selected controls horizontally on a reference control.
 * SetControlsPositionInfo reads the selection from mControlPanel. It takes the first control
 * marked FormatStandard as the reference. It then fills the inherited mSelectedControls list with
 * one PositionInfo for each control to move, keeping each Y.
 */
using System.Collections.Generic;

using NordaTor.TMS.Common.Controls;
using NordaTor.TMS.Design.DesignArea;

namespace NordaTor.TMS.Design.Commands.CommonCommands.AlignCommand
{
    /// <summary>
    /// 对齐到中间格线命令
    /// </summary>
    public class AlignCenterCommand : AlignToGridCommand, ICommand
    {
        /// <summary>
        /// 对齐到中间格线命令
        /// </summary>
        public AlignCenterCommand(ControlPanel controlPanel) 
            : base(controlPanel) 
        { }

        /// <summary>
        /// 设置选择控件的位置信息
        /// </summary>
        /// <param name="controlPanel">控件的容器</param>
        protected override void SetControlsPositionInfo(ControlPanel controlPanel)
        {
            mSelectedControls = new List<PositionInfo>();

            int count = mControlPanel.ControlsList.SelectionCount;
            BaseControl standardControl = null;
            BaseControl oneControl;
            decimal standardX = 0;

            // 求出标准控件的位置信息
            for (int i = 0; i < count; i++)
            {
                oneControl = mControlPanel.ControlsList.GetSelectedObject(i);
                if (oneControl.FormatStandard)
                {
                    standardControl = oneControl;
                    break;
                }
            }
            // The reference X is read here, so the selection must contain a control marked
            // FormatStandard.
            standardX = standardControl.X;

            // 设置相关控件的位置信息
            for (int i = 0; i < count; i++)
            {
                oneControl = mControlPanel.ControlsList.GetSelectedObject(i);
                // Skips the reference itself, locked controls, and controls that have either
                // vertical align line set.
                if (!oneControl.FormatStandard && !oneControl.Locked
                    && oneControl.VAlignLineLeft==null && oneControl.VAlignLineRight==null)
                {
                    // The new X puts both centers on one vertical line. With reference X 100 and
                    // width 40, a control of width 60 gets 100 - (60 - 40) / 2 = 90, and both
                    // centers sit at 120.
                    mSelectedControls.Add(new PositionInfo(oneControl,
                        standardX - (oneControl.Width - standardControl.Width) / 2,
                        oneControl.Y, oneControl.X, oneControl.Y));
                }
            }
        }
    }
}
