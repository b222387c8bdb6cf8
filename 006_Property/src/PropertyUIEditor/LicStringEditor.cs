/*
 * Property-grid editor that opens EditLicStringForm to edit a string property's text, pre-filled
 * with the current value.
 */
using System;
using System.ComponentModel;
using System.Drawing.Design;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using NordaTor.TMS.Common;
using NordaTor.Utility;

namespace NordaTor.TMS.DevLibrary.PropertyUIEditor
{
	/// <summary>
	/// LicStringUIEditor UI编辑器。
	/// </summary>
	public class LicStringUIEditor : UITypeEditor
	{
        public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context)
        {
            return UITypeEditorEditStyle.Modal;
        }

        /// <summary>
        /// UITypeEditor所要覆盖的方法，启动可视化编辑窗体 
        /// </summary>
        /// <param name="context">提供上下文信息</param> 
        /// <param name="provider">IServiceProvider的一个实例</param> 
        /// <param name="value">对象被编辑的当前值</param> 
        /// <returns>被改变后的对象值</returns>
        public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
        {
            try
            {
                IWindowsFormsEditorService edSvc =
                    (IWindowsFormsEditorService)provider.GetService(typeof(IWindowsFormsEditorService));
                if (edSvc != null && value is string)
                {
                    EditLicStringForm form = new EditLicStringForm();
                    // Only a property named Text gets this title; any other property keeps the
                    // form's default title.
                    if ("Text" == context.PropertyDescriptor.Name)
                    {
                        form.Text = "编辑认证字符串";
                    }
                    form.SetLicString(value.ToString());
                    // Shown through the grid's editor service; OK returns the edited text, and any
                    // other result falls through to return the old value.
                    if (edSvc.ShowDialog(form) == DialogResult.OK)
                    {
                        return form.GetListItems();
                    }
                }
            }
            catch (Exception ex)
            {
                // Errors, such as a null context or provider, are logged to the error log file,
                // and the original value is kept.
                string strLoginfo = this.GetType().FullName + ".()在 编辑认证字符串 时出现错误！";
                ErrorLog.LogErrorInfo(BaseAppInfo.ErrorLogFile, strLoginfo + "\r\n错误信息：" + ex.Message);
            }
            return value;
        }
    }
}
