/*
 * Builds size changes that give the selected controls the height of a reference control.
 * SetControlsSizeInfo reads the selection from mControlPanel and finds the reference height. It
 * then adds one SizeInfo per control to resize to the inherited mSizeInfoOfSelectedControls list,
 * keeping each width.
 */
using System.Collections.Generic;

using NordaTor.TMS.Common.Controls;
using NordaTor.TMS.Design.DesignArea;

namespace NordaTor.TMS.Design.Commands.CommonCommands.SameSizeCommand
{
    /// <summary>
    /// 统一高度命令
    /// </summary>
    public class SameSizeHeightCommand : SameSizeBaseCommand,  ICommand
    {
        /// <summary>
        /// 统一高度命令
        /// </summary>
        public SameSizeHeightCommand(ControlPanel controlPanel)
            : base(controlPanel)
        { }

        /// <summary>
        /// 设置选择控件的大小信息
        /// </summary>
        /// <param name="controlPanel">控件的容器</param>
        protected override void SetControlsSizeInfo(ControlPanel controlPanel)
        {
            mSizeInfoOfSelectedControls = new List<SizeInfo>();

            int count = mControlPanel.ControlsList.SelectionCount;
            BaseControl standardControl = null;
            BaseControl oneControl;
            decimal standardHeight = 0;

            // 求出标准控件的大小信息 
            for (int i = 0; i < count; i++)
            {
                // The loop does not break, so when several controls are marked FormatStandard the
                // last one wins: heights 30 then 50 give 50.
                standardControl = mControlPanel.ControlsList.GetSelectedObject(i);
                if (standardControl.FormatStandard)
                {
                    standardHeight = standardControl.Height;
                }
            }

            // 设置相关控件的大小信息，
            for (int i = 0; i < count; i++)
            {
                oneControl = mControlPanel.ControlsList.GetSelectedObject(i);
                // Skips the reference, locked controls, and controls whose HAlignLineBottom is
                // set.
                if (!oneControl.FormatStandard && !oneControl.Locked
                    && oneControl.HAlignLineBottom==null)
                {
                    // Arguments are the new width and new height, then the current width and
                    // height.
                    mSizeInfoOfSelectedControls.Add(new SizeInfo(oneControl,
                        oneControl.Width, standardHeight, oneControl.Width, oneControl.Height));
                }
            }
        }
    }
}
