/*
 * Property-grid editor that lets the user pick a .lic file and stores the file's path, not its
 * contents, as the property value.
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
    /// LicFileUIEditor UI编辑器。
	/// </summary>
    public class LicFileUIEditor : UITypeEditor
    {
        /// <summary>
        /// Modal makes the property grid show an ellipsis button that calls EditValue.
        /// </summary>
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
                // Only string values are edited, and only when the grid supplies an editor
                // service. The file dialog itself is shown directly rather than through that
                // service.
                if (edSvc != null && value is string)
                {
                    OpenFileDialog dlg = new OpenFileDialog();
                    dlg.AddExtension = true;
                    dlg.CheckFileExists = true;
                    dlg.CheckPathExists = true;
                    dlg.DefaultExt = "lic";
                    dlg.Filter = "lic 文件 (*.lic)|*.lic";
                    dlg.ShowReadOnly = false;
                    dlg.RestoreDirectory = false;
                    dlg.Multiselect = false;
                    dlg.Title = "选择认证文件";
                    dlg.ValidateNames = true;

                    // Cancel keeps the old value; otherwise the chosen full path becomes the new
                    // value.
                    if (dlg.ShowDialog() == DialogResult.Cancel)
                    {
                        return value;
                    }
                    return dlg.FileName;
                }
            }
            catch (Exception ex)
            {
                // Any failure, such as a null provider, is passed to ErrorLog.LogErrorInfo with
                // BaseAppInfo.ErrorLogFile, and the original value is returned unchanged.
                string strLoginfo = this.GetType().FullName + ".EditValue()在 选择认证文件 时出现错误！";
                ErrorLog.LogErrorInfo(BaseAppInfo.ErrorLogFile, strLoginfo + "\r\n错误信息：" + ex.Message);
            }
            return value;
        }
    }
}
