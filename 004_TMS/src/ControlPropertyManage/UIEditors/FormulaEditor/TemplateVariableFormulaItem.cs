/*
 * Wraps a template variable as an entry for the formula editor: its name is the text placed into a
 * formula, and the display name adds a tab and the type name.
 */
using NordaTor.TMS.Common.DataSourceDefine;
using NordaTor.Common.Expression.PhraseAnalyzer;

namespace NordaTor.TMS.Common.ControlPropertyManage.UIEditors.FormulaEditor
{
    class TemplateVariableFormulaItem:FormulaItemBase,IFormulaItem
    {
        public TemplateVariableFormulaItem(TemplateVariable templateVarialbe)
        { 
           this.Content = templateVarialbe.Name;
           this.DisplayName = templateVarialbe.Name
                              + "\t" + ExpressionValue.GetTypeName( templateVarialbe.DataType);
           // Detail holds the name, type, caption and default value on separate lines.
           this.Detail = string.Format("名称：{0}\r\n\r\n类型：{1}\r\n\r\n标题：{2}\r\n\r\n默认值：{3}",
                                       templateVarialbe.Name, ExpressionValue.GetTypeName(templateVarialbe.DataType),
                                       templateVarialbe.Caption, templateVarialbe.DefaultValue);
        }
    }
}
