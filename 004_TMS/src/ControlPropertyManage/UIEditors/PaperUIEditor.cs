/*
 * Lets a property grid edit a paper name through a modal print-setting dialog instead of typed
 * text. GetEditStyle asks the grid for a dialog-style editor. EditValue opens PrintSettingForm
 * preset with the current printer and paper, and returns the chosen paper name on OK. The grid's
 * context instance must be a ControlPanelProperty, because the printer name is read from it and
 * written back to it directly.
 */
namespace NordaTor.TMS.Common.ControlPropertyManage.UIEditors
{
    using System;
    using System.Drawing.Design;
    using System.Windows.Forms;
    using System.Windows.Forms.Design;
    using NordaTor.Utility;
    using NordaTor.TMS.Common.Controls;
    using NordaTor.TMS.Common.Forms;

    /// <summary>
    /// 纸张ui编辑器（在属性表格控件中显示纸张属性窗口）
    /// </summary>
    /// <remarks>
    /// 文件名：App_Common/ControlPropertyManage/UIEditors/PaperUIEditor.ext.cs
    /// </remarks>
    public class PaperUIEditor : UITypeEditor
    {
        #region UITypeEditor 重写方法
        /// <summary>
        /// 获取编辑方式
        /// </summary>
        /// <param name="context">上下文</param>
        /// <returns>编辑方式</returns>
        public override UITypeEditorEditStyle GetEditStyle(System.ComponentModel.ITypeDescriptorContext context)
        {
            // Modal makes the property grid show a button that opens a dialog, rather than a
            // drop-down.
            return UITypeEditorEditStyle.Modal;
        }
        /// <summary>
        /// 获取值
        /// </summary>
        /// <param name="context">上下文</param>
        /// <param name="provider">程序服务提供程序</param>
        /// <param name="value">旧值</param>
        /// <returns>编辑后的值</returns>
        public override object EditValue(System.ComponentModel.ITypeDescriptorContext context, IServiceProvider provider, object value)
        {
            try
            {
                // 获取窗口编辑服务
                IWindowsFormsEditorService editService = (IWindowsFormsEditorService)provider.GetService(typeof(IWindowsFormsEditorService));

                // The dialog opens only when the grid supplies an editor service and the current
                // value is a string. Otherwise, or on any exception, the original value is
                // returned unchanged.
                if ((editService != null) && (value is string))
                {
                    // 创建窗体
                    PrintSettingForm psf = new PrintSettingForm(1);

                    // 设置界面参数
                    psf.PrinterName = ((ControlPanelProperty)context.Instance).PrinterName;

                    psf.PaperName = value.ToString();
                    if (psf.ShowDialog() == DialogResult.OK)
                    {
                        // 获取打印机属性
                        ((ControlPanelProperty)context.Instance).PrinterName = psf.PrinterName;

                        return psf.PaperName;
                    }
                    else
                    {
                        return value;
                    }
                }
            }
            catch (Exception ex)
            {
                string proc = this.GetType().FullName + ".()在 在属性表格控件中显示纸张属性窗口 时出现错误！";
                ErrorLog.LogErrorInfo(BaseAppInfo.ErrorLogFile, proc + "\r\n错误信息：" + ex.Message);
            }
            return value;
        }
        #endregion
    }

}
