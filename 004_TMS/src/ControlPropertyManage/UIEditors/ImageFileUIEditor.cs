/*
 * Lets a property grid edit a string property as an image file path by opening a modal file picker
 * for JPEG or bitmap files. GetEditStyle reports a modal style, and EditValue then shows the
 * dialog and returns the chosen path, or otherwise the value it received.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing.Design;
using System.Windows.Forms.Design;
using System.Windows.Forms;
using NordaTor.Utility;

namespace NordaTor.TMS.Common.ControlPropertyManage.UIEditors
{
    /// <summary>
    /// 图像文件编辑器
    /// </summary>
    public class ImagFileUIEditor : UITypeEditor
    {
        #region UITypeEditor override methods

        /// <summary>
        /// 获得编辑器类型方式
        /// </summary>
        public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context)
        {
            // Modal makes the property grid show an ellipsis button whose click calls EditValue.
            return UITypeEditorEditStyle.Modal;
        }

        /// <summary>
        /// 编辑值
        /// </summary>
        public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
        {
            try
            {
                IWindowsFormsEditorService edSvc = (IWindowsFormsEditorService)provider.GetService(typeof(IWindowsFormsEditorService));
                // With no editor service, or a value that is not a string (null included), the
                // dialog is skipped and the value falls through unchanged.
                if (edSvc != null && value is string)
                {
                    OpenFileDialog ofd = new OpenFileDialog();
                    //判断用户输入的文件名扩展名是否有效，自动为用户加上正确的扩展名
                    ofd.AddExtension = true;
                    //文件不存在则提示用户
                    ofd.CheckFileExists = true;
                    //路径不存在则提示用户
                    ofd.CheckPathExists = true;
                    //设置默认的扩展名为jpg
                    ofd.DefaultExt = "jpg";
                    //设置筛选文件的形式，支持jpeg文件和位图文件
                    ofd.Filter = "JPEG (*.JPG;*.JPEG)|*.JPG;*.JPEG|位图文件 (*.bmp)|*.bmp";
                    ofd.ShowReadOnly = false;
                    // With false, choosing a file may leave the process's current directory on
                    // that file's folder.
                    ofd.RestoreDirectory = false;
                    //不允许选择多个文件
                    ofd.Multiselect = false;
                    ofd.Title = "选择图片文件";
                    //检验文件名是否有效，包括该文件所在的路径
                    ofd.ValidateNames = true;
                    //调用OpenFileDialog.ShowDialog()来弹出窗口，选择文件。如果选择文件后点击了确定则返回DialogResult.OK,如果没有则返回DialogResult.Cancel。
                    if (ofd.ShowDialog() == DialogResult.Cancel) //用户取消了选择
                    {
                        // Cancelling keeps the property as it was.
                        return value;
                    }
                    return ofd.FileName;//返回选中文件的绝对路径
                }
            }
            catch (Exception ex)
            {
                // Any exception is logged and swallowed here, so the grid receives the original
                // value below.
                string errorMsg = this.GetType().FullName + ".EditValue()在 在属性表格控件中显示图片文件属性窗口 时出现错误！";
                ErrorLog.LogErrorInfo(BaseAppInfo.ErrorLogFile, errorMsg + "\r\n错误信息：" + ex.Message);
            }
            return value;
            
        }


        #endregion
    }

}
