/*
 * Collects size records that make the selected controls match both the width and the height of the
 * standard control in the current selection.
 */
using System.Collections.Generic;
using NordaTor.Utility;
using NordaTor.TMS.Common.Controls;
using NordaTor.TMS.Design.DesignArea;

namespace NordaTor.TMS.Design.Commands.CommonCommands.SameSizeCommand
{
    public class SameSizeBothCommand : SameSizeBaseCommand, ICommand
    {
        public SameSizeBothCommand(ControlPanel controlPanel)
            : base(controlPanel)
        {
        }

        #region 重载的需要被抽象类(Template Design)使用的方法
        //得到选中控件原来的属性
        protected override void SetControlsSizeInfo(ControlPanel controlPanel)
        {
            // The list is rebuilt on each call. The first loop takes the size of the selected
            // control marked FormatStandard. If several are marked, the last one wins; if none is,
            // the target stays 0 by 0.
            mSizeInfoOfSelectedControls = new List<SizeInfo>();
            int controlCount = mControlPanel.ControlsList.SelectionCount;
            BaseControl control = null;

            decimal standardWidth=0, standardHeight=0;
            for (int idx = 0; idx < controlCount; idx++)
            {
                control = mControlPanel.ControlsList.GetSelectedObject(idx);
                if (control.FormatStandard)
                {
                    standardWidth = control.Width;
                    standardHeight = control.Height;
                }
            }
            for (int idx = 0; idx < controlCount; idx++)
            {
                control = mControlPanel.ControlsList.GetSelectedObject(idx);
                // Skips the standard control itself, locked controls, and controls that have a
                // bottom or right alignment line. Each kept control is recorded with the standard
                // size followed by its current size.
                if (!control.FormatStandard && !control.Locked && control.HAlignLineBottom==null && control.VAlignLineRight==null )
                {
                    mSizeInfoOfSelectedControls.Add(new SizeInfo(control, standardWidth,standardHeight,control.Width, control.Height));
                }       
            }
        }
        #endregion
    }
}
