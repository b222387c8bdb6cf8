/*
 * Property-grid editor for DateTimeEx values. GetEditStyle asks for a drop-down, and EditValue
 * places an EditDateTimeExControl in it through the grid's editor service, then returns the value
 * the control produces. The original value comes back unchanged if the service is missing, the
 * value is not a DateTimeEx, or anything inside the try throws.
 */
using System;
using System.Security.Permissions;
using System.Windows.Forms.Design;

using System.Drawing.Design;
using System.ComponentModel;
using System.Windows.Forms;
using NordaTor.Utility.DateTimeEx;


namespace NordaTor.TMS.Common.ControlPropertyManage.UIEditors.DateTimeExEditor
{
    /// <summary>
    /// 下拉显示 EditDateTimeExControl 对象的编辑器，使用户可以进行编辑
    /// </summary>
    [PermissionSet(SecurityAction.Demand, Name = "FullTrust")]
    public class DateTimeExUIEditor : UITypeEditor
    {
        /// <summary>
        /// 指示 EditValue 方法是否支持指定上下文的模式。
        /// </summary>
        /// <param name="context">与可枚举对象关联的上下文信息。</param>
        /// <returns>返回值： 表示此编辑器是否支持指定上下文的编辑模式的值。</returns>
        public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context)
        {
            return UITypeEditorEditStyle.DropDown;
        }

        /// <summary>
        /// 编辑指定对象的值，该对象使用该编辑器。
        /// </summary>
        /// <param name="context">与可枚举对象关联的上下文信息。</param>
        /// <param name="provider">如果编辑器应显示界面并由用户修改值，则可能需要使用该界面的服务提供程序。</param>
        /// <param name="value">要编辑的对象。</param>
        /// <returns>返回值：返回对象应保存的新值。如果未修改值，则将返回相同的对象。</returns>
        public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
        {
            // This lookup runs outside the try, so a null provider throws out of the method.
            IWindowsFormsEditorService edSvc = (IWindowsFormsEditorService)provider.GetService(typeof(IWindowsFormsEditorService));

            try
            {
                if (edSvc != null && value is DateTimeEx)
                {
                    EditDateTimeExControl editDateTimeExControl = new EditDateTimeExControl(((DateTimeEx)value), edSvc);
                    // DropDownControl blocks until the drop-down is closed, so the control's edits
                    // are complete when this call returns.
                    edSvc.DropDownControl(editDateTimeExControl);
                    edSvc.CloseDropDown();
                    // The control is handed edSvc so it can close the drop-down itself; the new
                    // value is read only after that.
                    return editDateTimeExControl.GetNewDatetimeEx();
                }
            }
            catch (Exception ex)
            {
                // The error goes to the console only, not to the error log file.
                Console.WriteLine("在属性表格中下拉显示日期控件时出现错误，错误信息：" + ex.Message);
                return value;
            }
            return value;
        }
    }
}
