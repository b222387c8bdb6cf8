/*
 * Keeps a named list of data items of one item type. The base DataSourceType getter throws, so
 * only subclasses can report a kind: TableDataSource reports Table and DbDataSource reports
 * Database. The constructor gives a new source a name and an item list that are not null, so items
 * can be added straight away.
 */
using System;
using System.Collections.Generic;

namespace NordaTor.Common.Expression.DataSource
{
    /// <summary>
    /// 数据源
    /// </summary>
    public class DataSourceBase<T> where T : DataItemBase
    {
        private string m_DataSourceName;

        /// <summary>
        /// 数据源名称
        /// </summary>
        public string DataSourceName
        {
            get { return m_DataSourceName; }
            set { m_DataSourceName = value; }
        }

        /// <summary>
        /// Reading this on a plain DataSourceBase&lt;T&gt; instance throws NotImplementedException,
        /// so each concrete data source must override it.
        /// </summary>
        public virtual DataSourceType DataSourceType
        {
            get
            {
                throw new NotImplementedException("子类必须重写该属性。");
            }
        }

        /// <summary>
        /// The setter replaces the whole list and keeps the caller's reference, not a copy, so
        /// later edits to that list show through DataSourceItems.
        /// </summary>
        private List<T> m_DataSourceItems;

        /// <summary>
        /// 数据源项，保存列或者数据库中表的某个字段列表集合
        /// </summary>
        public List<T> DataSourceItems
        {
            get { return m_DataSourceItems; }
            set { m_DataSourceItems = value; }
        }

        /// <summary>
        /// 构造方法
        /// </summary>
        public DataSourceBase()
        {
            this.DataSourceName = "";
            this.DataSourceItems = new List<T>();
        }
    }

    /// <summary>
    /// 表数据源
    /// </summary>
    public class TableDataSource : DataSourceBase<TableDataItem>
    {
        /// <summary>
        /// Fixed kind for sources whose items are TableDataItem.
        /// </summary>
        public override DataSourceType DataSourceType
        {
            get
            {
                return NordaTor.Common.Expression.DataSource.DataSourceType.Table;
            }
        }
    }

    public class DbDataSource : DataSourceBase<DbDataItem>
    {
        /// <summary>
        /// Fixed kind for sources whose items are DbDataItem.
        /// </summary>
        public override DataSourceType DataSourceType
        {
            get
            {
                return NordaTor.Common.Expression.DataSource.DataSourceType.Database;
            }
        }
    }
}
