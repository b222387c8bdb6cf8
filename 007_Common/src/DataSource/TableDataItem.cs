/*
 * Table-column item with no members of its own; TableDataSource holds these.
 */
namespace NordaTor.Common.Expression.DataSource
{
    public class TableDataItem : DataItemBase
    {
    }
}
