/*
 * Defines the base data item, which has a name and an expression value type. ObjectDataItem and
 * DbDataItem derive from it and add no members of their own.
 */
namespace NordaTor.Common.Expression.DataSource
{
    public class DataItemBase
    {
        private string m_DataItemName;

        /// <summary>
        /// 数据项名称
        /// </summary>
        public string DataItemName
        {
            get { return m_DataItemName; }
            set { m_DataItemName = value; }
        }

        private NordaTor.Common.Expression.PhraseAnalyzer.ExpressionValueTypes m_DataItemType;

        /// <summary>
        /// 数据项类型
        /// </summary>
        public NordaTor.Common.Expression.PhraseAnalyzer.ExpressionValueTypes DataItemType
        {
            get { return m_DataItemType; }
            set { m_DataItemType = value; }
        }

        public DataItemBase()
        {
            // A new item starts with type Null, so its type has a defined value before one is
            // assigned; the name stays null until it is set.
            m_DataItemType = PhraseAnalyzer.ExpressionValueTypes.Null;
        }

    }

    /// <summary>
    /// 对象数据项
    /// </summary>
    public class ObjectDataItem : DataItemBase
    {
        
    }

    public class DbDataItem : DataItemBase
    {
        
    }
}
