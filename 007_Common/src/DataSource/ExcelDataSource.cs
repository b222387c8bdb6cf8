/*
 * Data source for Excel items that identifies itself as DataSourceType.Excel.
 */
namespace NordaTor.Common.Expression.DataSource
{
    public class ExcelDataSource : DataSourceBase<ExcelDataItem>
    {
        public override DataSourceType DataSourceType { get { return DataSourceType.Excel; } }
    }
}
