/*
 * Property-grid editor for string values. It opens a modal file dialog limited to .tic files and
 * returns the chosen path, or returns the old value if there is no change.
 */
using System;
using System.Windows.Forms.Design;
using System.Windows.Forms;

namespace NordaTor.TMS.DevLibrary.PropertyUIEditor
{
    public class TemplateFileUIEditor : System.Drawing.Design.UITypeEditor
    {
        /// <summary>
        /// Modal makes the property grid show a button that calls EditValue, instead of a
        /// drop-down.
        /// </summary>
        public override System.Drawing.Design.UITypeEditorEditStyle GetEditStyle(System.ComponentModel.ITypeDescriptorContext context)
        {
            return System.Drawing.Design.UITypeEditorEditStyle.Modal;
        }

        /// <summary>
        /// Returns the old value when the editor service is missing, when value is not a string
        /// (null included), when the dialog is cancelled, or when an exception occurs.
        /// </summary>
        public override object EditValue(System.ComponentModel.ITypeDescriptorContext context, IServiceProvider provider, object value)
        {
            try
            {
                IWindowsFormsEditorService service = (IWindowsFormsEditorService)provider.GetService(typeof(IWindowsFormsEditorService));
                if ((service != null) && (value is string))
                {
                    OpenFileDialog objPrompt = new OpenFileDialog();
                    objPrompt.AddExtension = true;
                    objPrompt.CheckFileExists = true;
                    objPrompt.CheckPathExists = true;
                    objPrompt.DefaultExt = "tic";
                    objPrompt.Filter = "tic 文件 (*.tic)|*.tic";
                    objPrompt.ShowReadOnly = false;
                    objPrompt.RestoreDirectory = false;
                    objPrompt.Multiselect = false;
                    objPrompt.Title = "选择模板文件";
                    objPrompt.ValidateNames = true;
                    // Returning the incoming value on cancel leaves the property unchanged.
                    if (objPrompt.ShowDialog() == DialogResult.Cancel)
                        return value;
                    return objPrompt.FileName;
                }
            }
            catch (Exception ex)
            {
                // Errors are logged with this type's full name and the exception message, not
                // rethrown, so control falls through to return the old value.
                string strError = this.GetType().FullName + ".EditValue()在 选择模板文件 时出现错误！";
                NordaTor.Utility.ErrorLog.LogErrorInfo(NordaTor.TMS.Common.BaseAppInfo.ErrorLogFile, strError + "\r\n错误信息：" + ex.Message);
            }
            return value;
        }
    }
}
