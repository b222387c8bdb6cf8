/*
 * Prepares a bottom alignment for the selected controls. It finds the bottom edge of the control
 * marked FormatStandard, then records a target position and a current position in
 * mSelectedControls for each control that may move, and AlignToGridCommand applies them. A line's
 * bottom is the larger Y of its two endpoints.
 */
using System;
using NordaTor.TMS.Common.Controls;
using NordaTor.TMS.Design.DesignArea;
using System.Linq;
using NordaTor.TMS.Common;
using System.Collections.Generic;
using System.Windows.Forms;

namespace NordaTor.TMS.Design.Commands.CommonCommands.AlignCommand
{
    /// <summary>
    /// 底端对齐
    /// </summary>
    public class AlignBottomCommand : AlignToGridCommand, ICommand
    {
        public AlignBottomCommand(ControlPanel controlPanel)
            : base(controlPanel)
        { }

        protected override void SetControlsPositionInfo(ControlPanel controlPanel)
        {
            // The list is rebuilt on every call, so positions from an earlier run are not reused.
            mSelectedControls = new List<PositionInfo>();
            int selectionCount = mControlPanel.ControlsList.SelectionCount;
            BaseControl control = null;
            decimal standardBottom = 0;

            //取得基准控件的底端位置
            for (int i = 0; i < selectionCount; i++)
            {
                control = mControlPanel.ControlsList.GetSelectedObject(i);
                if (control.FormatStandard)
                {
                    if (control.TypeIdentity == "Line")
                    {
                        LineControl standardLine = (LineControl)control;
                        // If several selected controls are marked as standard, the last one in
                        // selection order sets the edge; if none is marked, standardBottom stays
                        // 0.
                        standardBottom = Convert.ToDecimal(Math.Max(standardLine.StartPoint.Y, standardLine.EndPoint.Y));
                    }
                    else
                    {
                        standardBottom = control.Y + control.Height;
                    }
                }
            }

            //记录需要对齐的控件的新旧位置
            for (int j = 0; j < selectionCount; j++)
            {
                control = mControlPanel.ControlsList.GetSelectedObject(j);
                // This skips the standard control itself, locked controls, and controls tied to a
                // horizontal align line at the top or bottom.
                if (!control.FormatStandard && !control.Locked && control.HAlignLineBottom == null && control.HAlignLineTop == null)
                {
                    if (control.TypeIdentity == "Line")
                    {
                        LineControl line = (LineControl)control;
                        // For a line both Y values are the lower endpoint, so they differ by the
                        // distance the line must move.
                        mSelectedControls.Add(new PositionInfo(control, control.X, standardBottom, control.X, Convert.ToDecimal(Math.Max(line.StartPoint.Y, line.EndPoint.Y))));
                    }
                    else
                    {
                        // The new Y keeps the control's height. For example, with a standard Y of
                        // 10 and height 30 the bottom is 40, so a control 15 high gets Y 25.
                        mSelectedControls.Add(new PositionInfo(control, control.X, standardBottom - control.Height, control.X, control.Y));
                    }
                }
            }
        }
    }
}
