/*
 * Lines up selected controls so their vertical middles match the standard control's middle. It
 * keeps each control's X and computes only a new Y, storing new and current positions as
 * PositionInfo entries in mSelectedControls.
 */
using System.Collections.Generic;

using NordaTor.TMS.Common.Controls;
using NordaTor.TMS.Design.DesignArea;

namespace NordaTor.TMS.Design.Commands.CommonCommands.AlignCommand
{
    /// <summary>
    /// 中间对齐（垂直方向）命令
    /// </summary>
    public class AlignMiddleCommand : AlignToGridCommand, ICommand
    {
        /// <summary>
        /// 中间对齐（垂直方向）命令
        /// </summary>
        public AlignMiddleCommand(ControlPanel controlPanel)
            : base(controlPanel)
        { }

        /// <summary>
        /// 设置选择控件的位置信息
        /// </summary>
        /// <param name="controlPanel">控件的容器</param>
        protected override void SetControlsPositionInfo(ControlPanel controlPanel)
        {
            // The list is rebuilt on every call, so earlier results don't build up.
            mSelectedControls = new List<PositionInfo>();

            int count = mControlPanel.ControlsList.SelectionCount;
            BaseControl standardControl = null;
            BaseControl oneControl;
            decimal standardY = 0;

            // 求出标准控件的位置信息
            for (int i = 0; i < count; i++)
            {
                oneControl = mControlPanel.ControlsList.GetSelectedObject(i);
                // The first selected control marked FormatStandard becomes the reference; the
                // selection is expected to contain one, since standardControl is read right after
                // this loop.
                if (oneControl.FormatStandard)
                {
                    standardControl = oneControl;
                    break;
                }
            }
            standardY = standardControl.Y;

            // 设置相关控件的位置信息
            for (int i = 0; i < count; i++)
            {
                oneControl = mControlPanel.ControlsList.GetSelectedObject(i);
                // The standard control itself, locked controls and controls tied to a top or
                // bottom horizontal align line keep their place.
                if (!oneControl.FormatStandard && !oneControl.Locked
                    && oneControl.HAlignLineTop == null && oneControl.HAlignLineBottom == null)
                {
                    // New Y = standardY - (height - standardHeight) / 2; e.g. standard at Y 100
                    // with height 20 and a control of height 40 gives 100 - 10 = 90, so both
                    // middles sit at 110.
                    mSelectedControls.Add(new PositionInfo(oneControl,
                        oneControl.X,
                        standardY - (oneControl.Height - standardControl.Height) / 2,
                        oneControl.X, oneControl.Y));
                }
            }
        }
    }
}
