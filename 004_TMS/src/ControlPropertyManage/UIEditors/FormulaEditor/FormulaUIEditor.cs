/*
 * Modal property-grid editor for a formula string. It finds the owning ControPropertyGrid by
 * reading the OwnerGrid property of the service provider through reflection. Then it opens
 * EditFormulaForm with the property's control list, the grid's data source and the template
 * variables. It returns the edited formula only when the form closes with OK, and the unchanged
 * value in every other case. This includes multi-selection, where it shows a message instead.
 */
using System;
using System.Windows.Forms;
using System.Reflection;
using System.Windows.Forms.Design;
using System.ComponentModel;
using System.Drawing.Design;

using NordaTor.Utility;
using NordaTor.TMS.Common.ControlPropertyManage.ControlPropertis;
using NordaTor.TMS.Common.Controls;

namespace NordaTor.TMS.Common.ControlPropertyManage.UIEditors.FormulaEditor
{
    /// <summary>
    /// 公式编辑器，通过配置PropertyGrid的属性编辑器为此编辑器，从而在需要用户输入公式内容的属性旁边显示按钮，并启用公式编辑窗口。
    /// </summary>
    public class FormulaUIEditor : UITypeEditor
    {
        /// <summary>
        /// 重写获取属性编辑器样式方法，指示本编辑器样式为模式
        /// </summary>
        /// <param name="context"></param>
        /// <returns></returns>
        public override UITypeEditorEditStyle GetEditStyle(System.ComponentModel.ITypeDescriptorContext context)
        {
            // Modal makes the grid draw the "..." button that calls EditValue.
            return UITypeEditorEditStyle.Modal;
        }

        /// <summary>
        /// 属性编辑器编辑值方法
        /// </summary>
        /// <param name="context">PropertyGrid上下文</param>
        /// <param name="provider">属性服务提供者</param>
        /// <param name="value">公式</param>
        /// <returns></returns>
        public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
        {
            // Taken outside the try; when the service is missing, the block below is skipped and
            // the value comes back unchanged.
            IWindowsFormsEditorService levelSvc = (IWindowsFormsEditorService)provider.GetService(typeof(IWindowsFormsEditorService));

            try
            {
                // Non-string values are returned as they are, with no dialog.
                if (levelSvc != null && value is string)
                {
                    // Reads a property named OwnerGrid from the provider object's runtime type. If
                    // that property is missing, info is null, and the call below throws, which the
                    // catch reports.
                    Type contextType = provider.GetType();
                    PropertyInfo info = contextType.GetProperty("OwnerGrid");
                    object ogValue = info.GetValue(provider, null);
                    ControPropertyGrid ownerGrid = (ControPropertyGrid)ogValue;

                    ControlProperty controlProperty = null;
                    // One selected object gives a ControlProperty. Several selected objects give
                    // an Array, which this editor does not handle.
                    if (context.Instance is ControlProperty)
                        controlProperty = (ControlProperty)context.Instance;
                    else if (context.Instance is Array)
                    {
                        // The message and the unchanged value are returned, so a multi-selection
                        // never has its formula changed.
                        MsgHelper.MsgForm.SetMessgeInfo(MsgHelper.Title, "只能针对一个控件修改公式定义。", "", MessageBoxButtons.OK, MessageBoxDefaultButton.Button1, MessageBoxIcon.Asterisk);
                        levelSvc.ShowDialog(MsgHelper.MsgForm);
                        return value;
                    }

                    // If the instance is neither type, controlProperty is still null here. The
                    // resulting exception is reported by the catch.
                    EditFormulaForm efForm = new EditFormulaForm(controlProperty.AllControlList, controlProperty, ownerGrid.DataSource, ownerGrid.TemplateVariables, value.ToString());
                    // Cancel or any result other than OK keeps the old formula.
                    if (levelSvc.ShowDialog(efForm) == DialogResult.OK)
                        return efForm.GetFormula();
                    return value;
                }
            }
            catch (Exception ee)
            {
                // levelSvc is always non-null here, because the try body runs only after that
                // check passes.
                System.Console.WriteLine("PropertyGridRichText Error : " + ee.Message);
                MsgHelper.MsgForm.SetMessgeInfo(MsgHelper.Title, "显示公式编辑窗口时出现错误。", ee.Message, MessageBoxButtons.OK, MessageBoxDefaultButton.Button1, MessageBoxIcon.Error);
                levelSvc.ShowDialog(MsgHelper.MsgForm);
                return value;
            }

            // Reached when the service is missing or the value isn't a string.
            return value;
        }
    }
}
