/*
 * Sets a zero gap for the horizontal spacing steps in HIntervalBaseCommand, so each sorted control
 * is placed directly after the right edge of the one before it.
 */
using NordaTor.TMS.Common.Controls;
using NordaTor.TMS.Common;
using System.Windows.Forms;
using NordaTor.TMS.Design.DesignArea;

namespace NordaTor.TMS.Design.Commands.CommonCommands.IntervalCommand
{
    /// <summary>
    ///移除水平间距
    /// </summary>
    public class H_YCCommand : HIntervalBaseCommand, ICommand
    {
        public H_YCCommand(ControlPanel controlPanel):base(controlPanel)
		{ }

        /// <summary>
        /// All inputs are ignored; the gap is always 0.
        /// </summary>
        protected override decimal GetInterval(decimal rightX, decimal leftX, decimal widthSum, int sortedDOCount)
        {
            return 0;
        }

        /// <summary>
        /// For example, a previous new left of 10 and a previous width of 20 give 30, with the gap
        /// adding 0.
        /// </summary>
        protected override decimal GetDONewLeft(decimal preDONewLeft, decimal preDOWidth, decimal curDOLeft, decimal interval, int sno, int controlsCount)
        {
            return preDONewLeft + preDOWidth + interval;
        }

        /// <summary>
        /// This is true only for index 0, the control that the packing starts from.
        /// </summary>
        protected override bool GetConditionOfLock(int i, int sortControlCount)
        {
            return i == 0;
        }
    }
}
