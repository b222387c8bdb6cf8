using System;
using NordaTor.Common.Expression.DataSource;

namespace NordaTor.Common.Expression.DataSource
{
	/// <summary>
	/// 对象（变量或常量）数据源类。
	/// </summary>
	public class ObjectDataSource:DataSourceBase<ObjectDataItem>
	{
		/// <summary>
		/// 数据源类型。
		/// </summary>
		public override DataSourceType DataSourceType
		{
			get
			{
				// Constant for the class, so every instance reports Object whatever items it
				// holds.
				return DataSourceType.Object;
			}
		}

		/// <summary>
		/// 构造函数。
		/// </summary>
		public ObjectDataSource() : base()
		{

		}
	}
}
