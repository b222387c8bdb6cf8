/*
 * Opens a modal print-settings dialog from the property grid for a string printer-name property.
 * The dialog is filled with the current printer and with the paper name of the
 * ControlPanelProperty being edited. On OK, the chosen paper name is written directly onto that
 * object and the chosen printer name becomes the new property value. Cancel or any error leaves
 * the value unchanged.
 */
using System;
using System.Drawing.Design;
using System.Windows.Forms.Design;
using NordaTor.Utility;

namespace NordaTor.TMS.Common.ControlPropertyManage.UIEditors
{
    public class PrinterUIEditor : UITypeEditor
    {
        public override UITypeEditorEditStyle GetEditStyle(System.ComponentModel.ITypeDescriptorContext context)
        {
            // Modal makes the grid show an ellipsis button, which calls EditValue.
            return UITypeEditorEditStyle.Modal;
        }

        public override object EditValue(System.ComponentModel.ITypeDescriptorContext context, IServiceProvider provider, object value)
        {
            try
            {
                IWindowsFormsEditorService editorService = (IWindowsFormsEditorService)provider.GetService(typeof(IWindowsFormsEditorService));
                // Without the editor service, or with a value that is not a string, the dialog is
                // skipped and the value comes back as it was.
                if (editorService != null && value is string)
                {
                    Forms.PrintSettingForm printSetting = new Forms.PrintSettingForm(1);
                    printSetting.PrinterName = value.ToString();
                    // The cast needs the edited instance to be a ControlPanelProperty. Any other
                    // type throws and ends in the catch below, as does a null context.
                    printSetting.PaperName = ((ControlPanelProperty)context.Instance).PaperName;
                    if (printSetting.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                    {
                        ((ControlPanelProperty)context.Instance).PaperName = printSetting.PaperName;
                        return printSetting.PrinterName;
                    }
                    return value;
                }
            }
            catch (Exception ex)
            {
                // Unlike the validator and loader, this method logs errors but does not rethrow
                // them, so the grid keeps the old value.
                string msg = this.GetType().FullName + ".EditValue()在 在属性表格控件中显示打印机属性窗口 时出现错误！";
                ErrorLog.LogErrorInfo(BaseAppInfo.ErrorLogFile, msg + "\r\n错误信息：" + ex.Message);
            }
            return value;
        }
    }
}
