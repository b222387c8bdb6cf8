using NordaTor.TMS.Design.DesignArea;
using NordaTor.TMS.Common.Controls;
using NordaTor.TMS.Common.DesignArea;
using NordaTor.Utility;

namespace NordaTor.TMS.Design.Commands.CommonCommands.IntervalCommand
{
    /// <summary>
    ///  Class: V_DJCommand <br/>
    ///  Description: 
    ///  按行距垂直等间隔调整
    ///  跳过顶格(去掉第一个)对象的高度和行距(右击->行距->垂直等间隔
    /// </summary>
    public class V_DJCommand : VIntervalBaseCommand, ICommand
    {
        #region 构造函数

        /// <summary>
        /// 按行距调整构造函数
        /// </summary>
        /// <param name="controlPanel">设计区Panel</param>
        public V_DJCommand(ControlPanel controlPanel)
            : base(controlPanel)
        {
        }
        #endregion 构造函数

        #region   override Method

        /// <summary>
        /// 获取调整后每个选择对象的顶部位置
        /// </summary>
        /// <param name="preDONewTop">DO最小的Top+Height+Interval值</param>
        /// <param name="preDOHeight">当前DO的前一个DO的Height</param>
        /// <param name="curDOTop">当前DO的Top属性</param>
        /// <param name="interval">间隔</param>
        /// <returns>返回调整后的Top属性</returns>
        protected override decimal GetDONewTop(decimal preDONewTop, decimal preDOHeight, decimal curDOTop, decimal interval, int sno, int controlsCount)
        {
            ///跳过顶格(去掉第一个)对象的高度和行距
            return MathHelper.Max(preDONewTop + preDOHeight, curDOTop - sno);
        }

        /// <summary>
        /// 得到是否锁定的条件
        /// </summary>
        /// <param name="i">当前DO的下标</param>
        /// <param name="sortControlCount">控件数量</param>
        /// <returns>获取是否锁定</returns>
        protected override bool GetConditionOfLock(int i, int sortControlCount)
        {
            // Only the first control in the sorted order is locked, so it stays as the anchor.
            // Later tops are max(previous new top + previous height, own top − sno), e.g. 10 + 20
            // against 50 − 2 gives 48.
            return i == 0;
        }

        #endregion  override Method
    }
}
