/*
 * Supplies the vertical equal-spacing rules used by VIntervalBaseCommand: the gap left once the
 * controls' heights are removed, each new top placed one gap below the previous control, and which
 * positions stay locked.
 */
using NordaTor.TMS.Design.DesignArea;
using NordaTor.TMS.Common.Controls;
using NordaTor.TMS.Common.DesignArea;
namespace NordaTor.TMS.Design.Commands.CommonCommands.IntervalCommand
{
    /// <summary>
    /// 垂直递增命令
    /// </summary>
    public class V_XTCommand : VIntervalBaseCommand, ICommand
    {
        public V_XTCommand(ControlPanel controlPanel)
            : base(controlPanel)
        {

        }

        //获得当前间距
        protected override decimal GetInterval(decimal bottomY, decimal topY, decimal heightSum, int sortedDOCount)
        {
            // Example: bottomY 100, topY 0, heightSum 40 and 3 controls give (100 - 0 - 40) / 2 =
            // 30. With a count of 1 the divisor is zero, and decimal division then throws
            // DivideByZeroException.
            return (bottomY - topY - heightSum) / (decimal)(sortedDOCount - 1);
        }

        //获得控件的定位坐标
        protected override decimal GetDONewTop(decimal preDONewTop, decimal preDOHeight, decimal curDOTop, decimal interval, int sno, int controlsCount)
        {
            //计算当前控件的新Y坐标
            return preDONewTop + preDOHeight + interval;
        }


        protected override bool GetConditionOfLock(int i, int sortControlCount)
        {
            return i == 0 || i == sortControlCount - 1;
        }
    }
}
