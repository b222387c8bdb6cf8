/*
 * Holds a list of data source items and makes a copy by cloning each item in turn into a new
 * DataSource's list.
 */
using System;
using System.Collections.Generic;

namespace NordaTor.TMS.Common.DataSourceDefine
{
    [Serializable ]
    public class DataSource : System.ICloneable
    {
        private List<DataSourceItem> _DataSourceItems = null;

        public List<DataSourceItem> DataSourceItems
        {
            get { return _DataSourceItems; }
            set { _DataSourceItems = value; }
        }

        public DataSource()
        {
            // The list is created up front, so a new DataSource has an empty list rather than
            // null.
            _DataSourceItems = new List<DataSourceItem>();
        }

        public object Clone()
        {
            DataSource datasource =new DataSource ();
            // Items are added in their current order, and each one is whatever its own Clone
            // returns. The copy therefore has a separate list with the same item order.
            for (int i = 0; i < this.DataSourceItems.Count; i++)
            {
                datasource.DataSourceItems.Add((DataSourceItem)this.DataSourceItems [i].Clone());
            }
            return datasource;
        }
    }
}
