using NordaTor.TMS.Common;
using NordaTor.TMS.Design.DesignArea;
using NordaTor.TMS.Design.Commands.CommonCommands.AlignCommand;
using NordaTor.TMS.Common.Controls;

namespace NordaTor.TMS.Design.Commands.CommonCommands.IntervalCommand
{
	/// <summary>
	/// 选中对象垂直间距相等命令，即紧靠靠上
	/// </summary>
	public class V_DZCommand : VIntervalBaseCommand, ICommand
	{
		/// <summary>
		/// 构造方法
		/// </summary>
		/// <param name="controlPanel">控件面板</param>
		public V_DZCommand(ControlPanel controlPanel) : base(controlPanel) { }

		/// <summary>
		/// 计算dataObject的新起始点Y坐标 (对象按排序后有替换位置的操作所以需要排序后的序号)
		/// </summary>
		/// <param name="preDONewTop">上一个dataObject的新起始点Y坐标</param>
		/// <param name="preDOHeight">上一个dataObject的高度</param>
		/// <param name="curDOTop">当前dataObject起始点Y坐标</param>
		/// <param name="interval">计算的固定间距</param>
		/// <param name="sno">dataObject的排序后序列号</param>
		/// <param name="controlsCount">选中的DO数量</param>
		/// <returns>结果坐标</returns>
        protected override decimal GetDONewTop(decimal preDONewTop, decimal preDOHeight, decimal curDOTop, decimal interval, int sno, int controlsCount)
		{
			return curDOTop + sno;
		}

        /// <summary>
        /// 判断是否第一个控件，是的话不移动
        /// </summary>
        /// <returns></returns>
        protected override bool GetConditionOfLock(int i, int sortControlCount)
        {
            // Only the first control in sorted order keeps its place; every other control gets a
            // new top.
            return i == 0;
        }
	}
}
