/*
 * Vertical interval step that stacks the sorted controls with no gap. The interval is always 0,
 * and each new top follows the previous control's new bottom.
 */
using NordaTor.TMS.Common.Controls;
using NordaTor.TMS.Design.DesignArea;

namespace NordaTor.TMS.Design.Commands.CommonCommands.IntervalCommand
{
    /// <summary>
    /// 类：V_YCCommand， 垂直移除引擎
    /// 
    /// 功能：2009-07-24 垂直方向上，相邻控件的间距为0。
    /// </summary>
    public class V_YCCommand : VIntervalBaseCommand, ICommand
    {
        /// <summary>
        /// 垂直移除引擎
        /// </summary>
        public V_YCCommand(ControlPanel controlPanel)
            : base(controlPanel)
        { }


        /// <summary>
        /// 返回垂直间距。
        /// </summary>
        /// <param name="bottomY"></param>
        /// <param name="topY"></param>
        /// <param name="heightSum"></param>
        /// <returns>间距值</returns>
        protected override decimal GetInterval(decimal bottomY, decimal topY, decimal heightSum, int sortedDOCount)
        {
            // 在移除引擎中，间距值为固定值
            return 0;
        }

        /// <summary>
        /// 返回移除引擎计算后控件的左上角y座标
        /// </summary>
        
        protected override decimal GetDONewTop(decimal preDONewTop,decimal preDOHeight,
            decimal curDOTop,decimal interval,int sno,int controlsCount)
        {
            // A previous new top of 10 and height of 20 with interval 0 gives 30, so the two
            // controls touch.
            return preDONewTop + preDOHeight + interval;
        }

        protected override bool GetConditionOfLock(int i, int sortControlCount)
        {
            // Only the control at index 0 meets the lock condition; every other index returns
            // false.
            return (i == 0);
        }
    }
}
