/*
 * Wraps one function definition as a formula-editor item: its name is shown, its grammar text is
 * what gets inserted, and its detail text is assembled from the definition's parts.
 */
using NordaTor.Common.Expression.PhraseAnalyzer;

namespace NordaTor.TMS.Common.ControlPropertyManage.UIEditors.FormulaEditor
{
    class FunctionFormulaItem : FormulaItemBase, IFormulaItem
    {
        public FunctionFormulaItem(FunctionDefInfo fd)
        {
            this.DisplayName = fd.Name;
            this.Content = fd.Grammer;

            // The six placeholders, in order, hold the description, the grammar, the parameter
            // notes, the return type name from ExpressionValue.GetTypeName, the detail text and
            // the example.
            string s = string.Format(
                "\r\n函数功能：\r\n  {0}\r\n\r\n函数语法：\r\n  {1}\r\n\r\n参数说明：\r\n  {2}\r\n\r\n返回类型：\r\n  {3}\r\n\r\n函数说明：\r\n  {4}\r\n\r\n示例：\r\n{5}",
            fd.Description,
            fd.Grammer,
            fd.ParasDesctiption,
            ExpressionValue.GetTypeName(fd.ReturnType),
            fd.Detail,
            fd.Demo);

            this.Detail = s;
        }
    }
}
