/*
 * Shows the edit password in a property grid as a row of asterisks of the same length, instead of
 * the text itself. ConvertTo ignores its value argument and reads the password from the
 * ControlPanelProperty being edited, which it gets through context.Instance. Text typed back into
 * the grid passes through ConvertFrom as a plain string. A failure while masking is written to the
 * error log file and rethrown as a TMSException.
 */
using System;
using System.ComponentModel;
using System.Globalization;
using NordaTor.Utility;
using NordaTor.TMS.Common.AppException;

namespace NordaTor.TMS.Common.ControlPropertyManage.PropertyConvertType
{
    /// <summary>
    /// 拦截修改密码属性，重画属性值。
    /// </summary>
    public class EditPwdConvert : TypeConverter, ICustomTypeConvert
    {
        /// <summary>
        /// 类名。
        /// </summary>
        private string ClassName
        {
            get
            {
                return "NordaTor.TMS.Common.ControlPropertyManage.PropertyConvertType.EditPwdConvert";
            }
        }

        /// <summary>
        /// 返回可将此对象转换为目标类型的对象。重写此方法时需同时重写 ConvertTo(ITypeDescriptorContext,CultureInfo,Object,Type)。
        /// </summary>
        /// <param name="context"></param>
        /// <param name="destinationType"></param>
        /// <returns></returns>
        public override bool CanConvertTo(ITypeDescriptorContext context, Type destinationType)
        {
            // Only string is accepted here as a target, because the masked text is the only
            // display form; any other type goes to the base converter.
            if (destinationType == typeof(string))
            {
                return true;
            }

            return base.CanConvertTo(context, destinationType);
        }
        /// <summary>
        /// 使用指定的上下文和区域性信息将给定的值对象转换为指定的类型。
        /// </summary>
        /// <param name="context"></param>
        /// <param name="culture"></param>
        /// <param name="value"></param>
        /// <param name="destinationType"></param>
        /// <returns></returns>
        public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
        {
            string actionMsg = this.ClassName + ".ConvertTo()在 使用指定的上下文和区域性信息将给定的值对象转换为指定的类型 时出现错误！";
            try
            {
                // The cast assumes the grid is editing a ControlPanelProperty. A null context or
                // any other instance type throws here and ends up in the catch block.
                ControlPanelProperty cpp = (ControlPanelProperty)context.Instance;

                if (cpp.EditPwd != null)
                {
                    // Only the length of the password survives. For example, a password of length
                    // 6 gives "******", so the grid shows how long it is but not what it is.
                    return "".PadRight(cpp.EditPwd.Length, '*');
                }
                else
                {
                    // A null password is shown as an empty cell.
                    return "";
                }
            }
            catch (Exception ex)
            {
                // The error is logged first and then wrapped. Only the message text of the
                // original exception is carried into the TMSException.
                ErrorLog.LogErrorInfo(NordaTor.TMS.Common.BaseAppInfo.ErrorLogFile, actionMsg + "\r\n错误信息：" + ex.Message);
                TMSException tce = new TMSException(actionMsg + "错误描述： " + ex.Message);
                throw tce;
            }
        }

        /// <summary>
        /// 返回此转换器是否可以使用指定的上下文将给定类型的对象转换到此转换器的类型中。
        /// </summary>
        /// <param name="context"></param>
        /// <param name="sourceType"></param>
        /// <returns></returns>
        public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType)
        {
            if (sourceType == typeof(string))
            {
                return true;
            }

            return base.CanConvertFrom(context, sourceType);
        }
        /// <summary>
        /// 使用指定的上下文和区域性信息将指定值对象转换到此转换器的类型。
        /// </summary>
        /// <param name="context"></param>
        /// <param name="culture"></param>
        /// <param name="value"></param>
        /// <returns></returns>
        public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
        {
            // There is no try block here, so a null value throws NullReferenceException straight
            // to the caller.
            return value.ToString();
        }

        /// <summary>
        /// 使用指定上下文返回一个值，该值指示为该对象提供的可能值的标准集合是否为详尽的集合。
        /// </summary>
        /// <param name="context"></param>
        /// <returns></returns>
        public override bool GetStandardValuesExclusive(ITypeDescriptorContext context)
        {
            return true;
        }
    }
}
