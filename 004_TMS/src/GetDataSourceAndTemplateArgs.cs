/*
 * Event data with a DataSource and a list of TemplateVariable objects, both null after
 * construction and both settable. Nothing in this class fills them, so a reader must handle null
 * when no value was assigned.
 */
using System;
using System.Collections.Generic;
using NordaTor.TMS.Common.DataSourceDefine;

namespace NordaTor.TMS.Common
{
    public class GetDataSourceAndTemplateArgs : EventArgs
    {
        private DataSource mDataSource;
        private List<TemplateVariable> mTemplateVariables;

        /// <summary>
        /// 数据源
        /// </summary>
        public DataSource DataSource
        {
            get { return mDataSource; }
            set { mDataSource = value; }
        }

        /// <summary>
        /// 模板变量
        /// </summary>
        public List<TemplateVariable> TemplateVariables
        {
            get { return mTemplateVariables; }
            set { mTemplateVariables = value; }
        }

        public GetDataSourceAndTemplateArgs()
        {
            mDataSource = null;
            mTemplateVariables = null;
        }
    }
}
