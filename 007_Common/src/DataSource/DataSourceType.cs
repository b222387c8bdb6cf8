/*
 * Numeric codes for the kinds of data source; ExcelDataSource reports Excel.
 */
using System;

namespace NordaTor.Common.Expression.DataSource
{
    public enum DataSourceType
    {
        Table = 0,
        Database = 1,
        Excel = 2,
        Object = 3
    }
}
