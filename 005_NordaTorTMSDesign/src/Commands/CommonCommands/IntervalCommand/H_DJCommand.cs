using NordaTor.TMS.Design.DesignArea;
using NordaTor.Utility;

namespace NordaTor.TMS.Design.Commands.CommonCommands.IntervalCommand
{
    /// <summary>
    ///  Class: H_DJCommand <br/>
    ///  Description: 
    ///  水平间距递减调整
    ///  跳过最左边(去掉第一个)对象，其余对象依次向左靠近
    /// </summary>
    public class H_DJCommand : HIntervalBaseCommand, ICommand
    {
        #region 构造函数

        /// <summary>
        /// 水平间距递减构造函数
        /// </summary>
        /// <param name="controlPanel">设计区Panel</param>
        public H_DJCommand(ControlPanel controlPanel)
            : base(controlPanel)
        {
        }
        #endregion 构造函数

        #region   override Method

        /// <summary>
        /// 获取调整后每个选择对象的左边位置
        /// </summary>
        /// <param name="preDONewLeft">前一个DO调整后的Left值</param>
        /// <param name="preDOWidth">当前DO的前一个DO的Width</param>
        /// <param name="curDOLeft">当前DO的Left属性</param>
        /// <param name="interval">间隔</param>
        /// <returns>返回调整后的Left属性</returns>
        protected override decimal GetDONewLeft(decimal preDONewLeft, decimal preDOWidth, decimal curDOLeft, decimal interval, int sno, int controlsCount)
        {
            ///跳过最左边(去掉第一个)对象，不与前一个对象重叠
            return MathHelper.Max(preDONewLeft + preDOWidth, curDOLeft - sno);
        }

        /// <summary>
        /// 得到是否锁定的条件
        /// </summary>
        /// <param name="i">当前DO的下标</param>
        /// <param name="sortControlCount">控件数量</param>
        /// <returns>获取是否锁定</returns>
        protected override bool GetConditionOfLock(int i, int sortControlCount)
        {
            // Only the first control in sorted order is locked, so it keeps its Left and anchors
            // the row. Every later control gets its Left from GetDONewLeft, with its sorted index
            // sno as the amount it moves left. The result is kept at or right of the previous
            // control's new right edge.
            return i == 0;
        }

        #endregion  override Method
    }
}
