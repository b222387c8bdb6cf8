/*
 * Converts the date value of a DateControlProperty between a DateTimeEx object and text for the
 * property grid. ConvertTo shows a convertible value through DateTimeEx.ToString. Otherwise it
 * shows the date already stored on the object being edited, which it reaches through
 * context.Instance. ConvertFrom parses text with DateTimeEx.ConvertToDateTimeEx, and when that
 * gives null it keeps the stored date, or uses DateTimeEx.Now when there is no context. Errors
 * other than those caught inside ConvertTo's inner block are logged and rethrown as TMSException.
 */
using System;
using System.Drawing.Design;
using System.ComponentModel;

using NordaTor.Utility.DateTimeEx;
using NordaTor.TMS.Common.ControlPropertyManage.ControlPropertis;
using NordaTor.TMS.Common.AppException;
using NordaTor.Utility;

namespace NordaTor.TMS.Common.ControlPropertyManage.PropertyConvertType
{
    /// <summary>
    /// 日期控件的日期属性，用于在属性设置界面中，对象与文字之间进行转换。
    /// </summary>
    public class DateTimeExConvert : TypeConverter, ICustomTypeConvert
    {
        /// <summary>
        /// 当前类的全称
        /// </summary>
        private string ClassName
        {
            get { return "NordaTor.TMS.Common.ControlPropertyManage.PropertyConvertType.DateTimeExConvert"; }
        }

        /// <summary>
        /// 返回是否可以转换成指定的类型
        /// </summary>
        /// <param name="context">其中提供类型的格式上下文的 System.ComponentModel.ITypeDescriptorContext。</param>
        /// <param name="destinationType">要转换成的的类型。</param>
        /// <returns>如果转换是成功的，则为 true；否则为 false。</returns>
        public override bool CanConvertTo(ITypeDescriptorContext context, Type destinationType)
        {
            // Only string output is added here; other destination types are answered by the base
            // converter.
            if (destinationType == typeof(string))
            {
                return true;
            }

            return base.CanConvertTo(context, destinationType);
        }

        /// <summary>
        /// 使用指定的上下文和区域性信息将给定的值对象转换为指定的类型。
        /// </summary>
        /// <param name="context">其中提供类型的格式上下文的 System.ComponentModel.ITypeDescriptorContext。</param>
        /// <param name="culture"> System.Globalization.CultureInfo。如果传递 null，则当前区域性假定为区域性不变量。 </param>
        /// <param name="value">要转换的 System.Object。</param>
        /// <param name="destinationType">要转换 value 参数的 System.Type。</param>
        /// <returns>表示转换成指定类型的值的 System.Object。</returns>
        public override object ConvertTo(ITypeDescriptorContext context, System.Globalization.CultureInfo culture, object value, Type destinationType)
        {
            //当前方法的名称
            string refCurMethodName = ClassName + ".ConvertTo()在 " + "使用指定的上下文和区域性信息将给定的值对象转换为指定的类型" + " 时出现错误！";

            try
            {
                if (destinationType == typeof(string))
                {
                    try
                    {
                        // DateTimeEx.CanConvertToDateTimeEx decides whether the value can be cast
                        // here; if it says yes and the cast still fails, the inner catch handles
                        // it.
                        if (DateTimeEx.CanConvertToDateTimeEx(value))
                        {
                            return ((DateTimeEx)value).ToString();
                        }
                        else
                        {
                            // When the value is not convertible, the date stored on the edited
                            // object is shown instead. This needs a context whose Instance is a
                            // DateControlProperty; without one the cast or the access throws and
                            // the inner catch takes over.
                            return ((DateControlProperty)context.Instance).Date.ToString();
                        }
                    }
                    catch (Exception exc)
                    {
                        // Errors in the string conversion are only written to the console, and the
                        // base converter then produces the text.
                        Console.Out.WriteLine(exc.Message);
                    }
                }
                // Also used for non-string destinations.
                return base.ConvertTo(context, culture, value, destinationType);
            }
            catch (Exception exc)
            {
                ErrorLog.LogErrorInfo(BaseAppInfo.ErrorLogFile, refCurMethodName + "\r\n错误信息：" + exc.Message);
                //将异常包装成TMSException异常并重新抛出
                TMSException tmsExc = new TMSException(refCurMethodName + "错误描述： " + exc.Message);
                throw tmsExc;
            }
        }

        /// <summary>
        /// 返回此转换器是否可以从指定的类型转换。
        /// </summary>
        /// <param name="context">其中提供类型的格式上下文的 System.ComponentModel.ITypeDescriptorContext。</param>
        /// <param name="sourceType">指定要转换而来的类型。</param>
        /// <returns>如果转换是成功的，则为 true；否则为 false。</returns>
        public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType)
        {
            // Allows text typed in the grid to reach ConvertFrom.
            if (sourceType == typeof(string))
            {
                return true;
            }

            return base.CanConvertFrom(context, sourceType);
        }

        /// <summary>
        /// 使用指定的上下文和区域性信息将指定的值对象转换为日期对象。
        /// </summary>
        /// <param name="context">其中提供类型的格式上下文的 System.ComponentModel.ITypeDescriptorContext。</param>
        /// <param name="culture"> System.Globalization.CultureInfo。如果传递 null，则当前区域性假定为区域性不变量。</param>
        /// <param name="value">要转换的 System.Object。 </param>
        /// <returns>表示转换成指定的类型的值的 System.Object。</returns>
        public override object ConvertFrom(ITypeDescriptorContext context, System.Globalization.CultureInfo culture, object value)
        {
            //当前方法的名称
            string refCurMethodName = ClassName + ".ConvertFrom()在 " + "将指定的值对象转换为 String 对象" + " 时出现错误！";

            try
            {
                // A value that is already a DateTimeEx is returned unchanged.
                if (value is DateTimeEx)
                {
                    return value;
                }
                else if (value is string)
                {
                    // A null result is treated as text that cannot be read as a date.
                    DateTimeEx possibleDTE = DateTimeEx.ConvertToDateTimeEx(value);
                    if (possibleDTE == null)
                    {
                        // With no context or no edited object there is no stored date to fall back
                        // on, so the current date and time is used.
                        if (context == null || context.Instance == null)
                        {
                            return DateTimeEx.Now;
                        }
                        // Unreadable text keeps the edited object's current Date, so a bad entry
                        // is dropped without an error. If the edited object is not a
                        // DateControlProperty, the cast throws and the catch below reports it.
                        return ((DateControlProperty)context.Instance).Date;
                    }
                    else
                    {
                        return possibleDTE;
                    }
                }
                else
                {
                    // Any other input, including null, gets the same fallback as unreadable text.
                    if (context == null || context.Instance == null)
                    {
                        return DateTimeEx.Now;
                    }
                    return ((DateControlProperty)context.Instance).Date;
                }
            }
            catch (Exception exc)
            {
                // Logged to the error log file and rethrown as TMSException.
                ErrorLog.LogErrorInfo(BaseAppInfo.ErrorLogFile, refCurMethodName + "\r\n错误信息：" + exc.Message);
                //将异常包装成TMSException异常并重新抛出
                TMSException tmsExc = new TMSException(refCurMethodName + "错误描述： " + exc.Message);
                throw tmsExc;
            }
        }

        /// <summary>
        /// 返回此对象是否支持可从列表中挑选但不受其限制的值集。
        /// </summary>
        /// <param name="context">其中提供类型的格式上下文的 System.ComponentModel.ITypeDescriptorContext。</param>
        /// <returns>始终为 false。</returns>
        public override bool GetStandardValuesExclusive(ITypeDescriptorContext context)
        {
            // Returns false, so values outside any list are allowed. GetStandardValuesSupported is
            // left to the base converter, so no dropdown list is offered.
            return false;
        }
    }
}
