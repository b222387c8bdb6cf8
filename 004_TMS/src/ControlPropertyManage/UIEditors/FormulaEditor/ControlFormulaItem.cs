/*
 * Wraps a form control as a formula-editor entry. The control's name is both the display text and
 * the text inserted into the formula. The detail text names the control's type and alias and the
 * value type that an expression would see for it.
 */
using System;
using NordaTor.Common.Expression.PhraseAnalyzer;
using NordaTor.TMS.Common.Controls;

namespace NordaTor.TMS.Common.ControlPropertyManage.UIEditors.FormulaEditor
{
    internal class ControlFormulaItem : FormulaItemBase, IFormulaItem
    {
        public ControlFormulaItem(BaseControl control)
        {
            this.DisplayName = control.Name;
            this.Content = control.Name;

            // Control types not matched below, such as check boxes, keep Boolean as their value
            // type.
            ExpressionValueTypes type = ExpressionValueTypes.Boolean;
            if (control.TypeIdentity == "Number")
            {
                NumberControl numberControl = (NumberControl)control;
                // A number control with 0 decimal places yields Integer, and any other count
                // yields Decimal; for example, 2 decimal places gives Decimal.
                if (numberControl.DecimalPlaces == 0)
                {
                    type = ExpressionValueTypes.Integer;
                }
                else
                {
                    type = ExpressionValueTypes.Decimal;
                }
            }
            else if (control.TypeIdentity == "Currency")
            {
                type = ExpressionValueTypes.Decimal;
            }
            else if (control.TypeIdentity == "Label")
            {
                type = ExpressionValueTypes.String;
            }
            else if (control.TypeIdentity == "Text")
            {
                type = ExpressionValueTypes.String;
            }
            else if (control.TypeIdentity == "ComboBox")
            {
                type = ExpressionValueTypes.String;
            }
            else if (control.TypeIdentity == "Date")
            {
                type = ExpressionValueTypes.Date;
            }

            // The detail block puts a blank line between fields and reads the type's display name
            // from ExpressionValue, so it follows the type chosen above.
            this.Detail = string.Format("控件名称：{0}\r\n\r\n控件类型：{1}\r\n\r\n控件别名：{2}\r\n\r\n控件值的数据类型：{3}\r\n\r\n",
                 control.Name, control.ControlTypeName, control.Alias, ExpressionValue.GetTypeName(type));
        }
    }
}
