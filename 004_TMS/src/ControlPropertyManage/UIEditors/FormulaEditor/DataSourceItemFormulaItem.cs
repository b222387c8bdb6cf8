/*
 * Turns one data-source item into a formula-editor entry. The item's name becomes the content. The
 * label pairs the name with its expression type name, separated by a tab. The detail text lists
 * the name, type and caption on separate lines.
 */
using NordaTor.TMS.Common.Controls;
using NordaTor.Common.Expression.PhraseAnalyzer;
using NordaTor.TMS.Common.DataSourceDefine;

namespace NordaTor.TMS.Common.ControlPropertyManage.UIEditors.FormulaEditor
{
    /// <summary>
    /// 数据源项公式项。
    /// </summary>
    class DataSourceItemFormulaItem : FormulaItemBase, IFormulaItem
    {
        /// <summary>
        /// 初始化 NordaTor.TMS.Common.ControlPropertyManage.UIEditors.FormulaEditor.DataSourceItemFormulaItem 类的实例。
        /// </summary>
        /// <param name="dataSourceItem">指定数据源项。</param>
        public DataSourceItemFormulaItem(DataSourceItem dataSourceItem)
        {
            Content = dataSourceItem.Name;
            DisplayName = dataSourceItem.Name + "\t" + NordaTor.Common.Expression.PhraseAnalyzer.ExpressionValue.GetTypeName(dataSourceItem.DataType);
            Detail = string.Format("名称：{0}\r\n\r\n类型：{1}\r\n\r\n标题：{2}", dataSourceItem.Name, NordaTor.Common.Expression.PhraseAnalyzer.ExpressionValue.GetTypeName(dataSourceItem.DataType), dataSourceItem.Caption);
        }
    }
}
