/*
 * Horizontal interval step whose overrides shift each control's left edge by its sequence number
 * and report the lock condition only for index 0.
 */
using NordaTor.TMS.Common.Controls;
using NordaTor.TMS.Design.DesignArea;

namespace NordaTor.TMS.Design.Commands.CommonCommands.IntervalCommand
{
    /// <summary>
    /// 定间距
    /// </summary>
    public class H_DZCommand : HIntervalBaseCommand, ICommand
    {
        /// <summary>
        /// 定间距
        /// </summary>
        public H_DZCommand(ControlPanel controlPanel)
            : base(controlPanel)
        { }


        protected override decimal GetDONewLeft(decimal preDONewLeft,decimal preDOWidth,
            decimal curDOLeft,decimal interval,int sno,int controlsCount)
        {
            // Uses only the current left edge and sno: left 50 with sno 3 gives 53.
            return curDOLeft + sno;
        }

        protected override bool GetConditionOfLock(int i, int sortControlCount)
        {
            return (i == 0);
        }
    }
}
