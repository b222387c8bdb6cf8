/*
 * Prepares a top alignment for the selected controls. It takes the top edge of the control marked
 * FormatStandard and records a new and an old position for every movable control in
 * mSelectedControls for AlignToGridCommand to apply. A line's top is the smaller Y of its
 * endpoints.
 */
using System.Linq;
using System.Collections.Generic;
using NordaTor.TMS.Common.Controls;
using NordaTor.TMS.Common;
using System.Windows.Forms;
using System;
using NordaTor.TMS.Design.DesignArea;

namespace NordaTor.TMS.Design.Commands.CommonCommands.AlignCommand
{
    /// <summary>
    /// 顶端对齐
    /// </summary>
    public class AlignTopCommand : AlignToGridCommand, ICommand
    {
        public AlignTopCommand(ControlPanel controlPanel)
            : base(controlPanel)
        { }

        protected override void SetControlsPositionInfo(ControlPanel controlPanel)
        {
            // The list is rebuilt on every call.
            mSelectedControls = new List<PositionInfo>();
            int selectionCount = mControlPanel.ControlsList.SelectionCount;
            BaseControl control = null;
            decimal standardTop = 0;

            //取得基准控件的顶端位置
            for (int i = 0; i < selectionCount; i++)
            {
                control = mControlPanel.ControlsList.GetSelectedObject(i);
                if (control.FormatStandard)
                {
                    if (control.TypeIdentity == "Line")
                    {
                        LineControl standardLine = (LineControl)control;
                        // If more than one control is marked as standard, the last one in
                        // selection order wins; if none is marked, standardTop stays 0.
                        standardTop = Convert.ToDecimal(Math.Min(standardLine.StartPoint.Y, standardLine.EndPoint.Y));
                    }
                    else
                    {
                        standardTop = control.Y;
                    }
                }
            }

            //记录需要对齐的控件的新旧位置
            for (int j = 0; j < selectionCount; j++)
            {
                control = mControlPanel.ControlsList.GetSelectedObject(j);
                // This skips the standard control, locked controls, and controls bound to a
                // horizontal align line.
                if (!control.FormatStandard && !control.Locked && control.HAlignLineBottom == null && control.HAlignLineTop == null)
                {
                    if (control.TypeIdentity == "Line")
                    {
                        LineControl line = (LineControl)control;
                        // For example, with a standard top of 12 and line endpoints at Y 30 and
                        // 50, the line records new 12 and old 30, so it moves up by 18.
                        mSelectedControls.Add(new PositionInfo(control, control.X, standardTop, control.X, Convert.ToDecimal(Math.Min(line.StartPoint.Y, line.EndPoint.Y))));
                    }
                    else
                    {
                        // For other controls the top edge is simply Y, so no height adjustment is
                        // needed, unlike bottom alignment.
                        mSelectedControls.Add(new PositionInfo(control, control.X, standardTop, control.X, control.Y));
                    }
                }
            }
        }
    }
}
