using NordaTor.TMS.Common;
using NordaTor.TMS.Design.DesignArea;
using NordaTor.TMS.Design.Commands.CommonCommands.AlignCommand;
using NordaTor.TMS.Common.Controls;


namespace NordaTor.TMS.Design.Commands.CommonCommands.IntervalCommand
{
	/// <summary>
	/// 横向间距相等的命令
	/// </summary>
	public class H_XTCommand : HIntervalBaseCommand, ICommand
	{
		/// <summary>
		/// 构造方法
		/// </summary>
		/// <param name="controlPanel">控件面板</param>
		public H_XTCommand(ControlPanel controlPanel) : base(controlPanel) { }

		/// <summary>
		/// 实际计算固定间距，为左右两端的间距
		/// </summary>
		/// <param name="rightX">右端X坐标</param>
		/// <param name="leftX">左端X坐标</param>
		/// <param name="widthSum">选中控件的总宽度</param>
		/// <param name="sortedDOCount">选中控件的数量</param>
		/// <returns>间距</returns>
		protected override decimal GetInterval(decimal rightX, decimal leftX, decimal widthSum, int sortedDOCount)
		{
			// The span between the two fixed end controls, minus all widths, is shared across
			// count - 1 gaps. For example, left 0, right 100, widths totalling 70 and 4 controls
			// give 30 / 3 = 10. A count of 1 would throw on decimal division by zero.
			return (rightX - leftX - widthSum) / (sortedDOCount - 1);
		}

		/// <summary>
		/// 计算dataObject的新起始点X坐标
		/// </summary>
		/// <param name="preDONewLeft">上一个dataObject的起始点X坐标</param>
		/// <param name="preDOWidth">上一个dataObject的宽度</param>
		/// <param name="curDOLeft">当前dataObject起始点X坐标</param>
		/// <param name="interval">计算的固定间距</param>
		/// <param name="sno">dataObject的排序后序列号</param>
		/// <param name="controlsCount">选中的DO数量</param>
		/// <returns>计算的结果坐标</returns>
		protected override decimal GetDONewLeft(decimal preDONewLeft, decimal preDOWidth, decimal curDOLeft, decimal interval, int sno, int controlsCount)
		{
			// Each control starts right after the new position of the one before it, e.g. 0 + 20 +
			// 10 = 30.
			return preDONewLeft + preDOWidth + interval;
		}

		/// <summary>
		/// true:最终效果为左端和右端不移动
		/// </summary>
		/// <param name="i"></param>
		/// <param name="sortControlCount"></param>
		/// <returns></returns>
		protected override bool GetConditionOfLock(int i, int sortControlCount)
		{
			// The first and last controls in sorted order stay put, which keeps the span used by
			// GetInterval unchanged.
			return i == 0 || i == sortControlCount - 1;
		}
	}
}
