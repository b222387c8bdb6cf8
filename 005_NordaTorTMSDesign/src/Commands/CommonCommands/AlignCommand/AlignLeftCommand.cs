/*
 * Builds left-alignment position entries: the selected control flagged FormatStandard supplies the
 * X, and each other eligible selected control is recorded with that X beside its current position.
 */
using NordaTor.TMS.Design.DesignArea;
using System.Collections.Generic;

namespace NordaTor.TMS.Design.Commands.CommonCommands.AlignCommand
{
    public class AlignLeftCommand : AlignToGridCommand
    {
        public AlignLeftCommand(ControlPanel controlPanel) : base(controlPanel) { }

        protected override void SetControlsPositionInfo(ControlPanel controlPanel)
        {
            mSelectedControls = new List<PositionInfo>();
            // Stays 0 if no selected control is FormatStandard; if several are, the last in
            // selection order wins.
            decimal baseControlX = 0;
            int count = mControlPanel.ControlsList.SelectionCount;
            TMS.Common.Controls.BaseControl control = null;

            for (int i = 0; i < count; i++)
            {
                control = mControlPanel.ControlsList.GetSelectedObject(i);
                if (control.FormatStandard)
                {
                    baseControlX = control.X;
                }
            }

            for (int i = 0; i < count; i++)
            {
                control = mControlPanel.ControlsList.GetSelectedObject(i);
                // Skips the reference control, locked controls and controls tied to a vertical
                // align line.
                if (control.FormatStandard) continue;
                if (control.Locked) continue;
                if ((object)control.VAlignLineLeft != null || (object)control.VAlignLineRight != null) continue;

                // Example: reference at X 40, control at (120, 15) gives 40, 15, 120, 15.
                mSelectedControls.Add(new PositionInfo(control, baseControlX,
                                                       control.Y, control.X, control.Y));
            }
        }
    }
}
