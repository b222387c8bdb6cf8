/*
 * Excel data item type that adds no members beyond DataItemBase.
 */
namespace NordaTor.Common.Expression.DataSource
{
    public class ExcelDataItem : DataItemBase
    {
        
    }
}
