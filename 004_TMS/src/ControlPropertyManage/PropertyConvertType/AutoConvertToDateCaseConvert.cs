/*
 * Property-grid type converter that maps an int property to one of four fixed display strings and
 * back. The same dateFormat array drives both conversion directions and the drop-down list, so an
 * array index and its string always match. For example, int 2 shows as "月", and choosing "月"
 * stores 2. Because the first entry is an empty string, any text that matches no entry also
 * converts to 0.
 */
using System;
using System.ComponentModel;
using System.Globalization;

using NordaTor.TMS.Common.AppException;

namespace NordaTor.TMS.Common.ControlPropertyManage.PropertyConvertType
{
    /// <summary>
    /// 日期控件默认转换方式属性类型转换
    /// </summary>
    public class AutoConvertToDateCaseConvert : TypeConverter, ICustomTypeConvert
    {
        /// <summary>
        /// Uses the runtime type, so a subclass reports its own full name in the log.
        /// </summary>
        private string ClassName
        {
            get
            {
                return this.GetType().FullName;
            }
        }

        /// <summary>
        /// The index of each entry is the int value stored in the property; entry 0 is the empty
        /// string.
        /// </summary>
        private string[] dateFormat;

        public AutoConvertToDateCaseConvert()
        {
            // Four entries give a valid index range of 0 to 3.
            dateFormat = new string[4] { "", "年", "月", "日", };
        }

        /// <summary>
        /// 此方法实现标准类型转换器适用的目标类型。
        /// </summary>
        /// <param name="context">用于获取关于环境的其他信息的 ITypeDescriptorContext。</param>
        /// <param name="destinationType">您要将此对象转换成的 Type。</param>
        /// <returns>如果转换可行，则为 true；否则为 false。</returns>
        public override bool CanConvertTo(ITypeDescriptorContext context, Type destinationType)
        {
            // Reports string as a target type so the grid shows the text form of the int.
            if (destinationType == typeof(System.String))
            {
                return true;
            }

            return base.CanConvertTo(context, destinationType);
        }

        /// <summary>
        /// 此方法实现标准类型转换器允许的转换。 
        /// </summary>
        /// <param name="context">用于获取关于环境的其他信息的 ITypeDescriptorContext。</param>
        /// <param name="culture">CultureInfo。如果为空，则使用当前区域性。</param>
        /// <param name="value">要转换的值。</param>
        /// <param name="destinationType">您要将此对象转换成的 Type。</param>
        /// <returns>对象表示的转换后的源值。</returns>
        public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
        {
            // Only an int is looked up by index; any other value goes straight to the base
            // conversion.
            if (destinationType == typeof(System.String) && value is int)
            {
                try
                {
                    // An index outside 0 to 3 throws IndexOutOfRangeException. The catch logs it
                    // and does not rethrow, so control falls through to the base ConvertTo, which
                    // returns the number's own text.
                    int year = Convert.ToInt32(value);
                    return dateFormat[year];
                }
                catch (Exception ee)
                {
                    Utility.ErrorLog.LogErrorInfo(BaseAppInfo.ErrorLogFile, ClassName + ".ConvertTo() 使用指定的上下文和区域性信息将给定的值对象转换为指定的类型 时出现错误！\r\n错误信息：" + ee.Message);
                }
            }

            // Reached for non-int values and after a failed lookup.
            return base.ConvertTo(context, culture, value, destinationType);
        }

        /// <summary>
        /// 此方法实现标准类型转换器支持的到此类型的转换。
        /// </summary>
        /// <param name="context">用于获取关于环境的其他信息的 ITypeDescriptorContext。</param>
        /// <param name="sourceType">要转换的对象的 Type。</param>
        /// <returns>如果转换可行，则为 true；否则为 false。</returns>
        public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType)
        {
            // Accepting string as a source lets the grid turn the chosen entry back into the int
            // value.
            if (sourceType == typeof(string))
            {
                return true;
            }

            return base.CanConvertFrom(context, sourceType);
        }

        /// <summary>
        /// 此方法实现标准类型转换器支持的从此类型的转换。
        /// </summary>
        /// <param name="context">用于获取关于环境的其他信息的 ITypeDescriptorContext。</param>
        /// <param name="culture">CultureInfo。如果为空引用 (Visual Basic 中为 Nothing)，则使用当前区域性。</param>
        /// <param name="value">要转换的值。</param>
        /// <returns>对象表示的转换后的源值。</returns>
        public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
        {
            // This message prefix is built before the try, so the catch can use it.
            string ctr = ClassName + ".ConvertFrom()在 将指定的值对象转换为 int 对象 时出现错误！";
            try
            {
                // Compares whole strings with ==, so matching is exact and case-sensitive. For
                // example, "日" returns 3.
                if (value is string)
                {
                    for (int i = 0; i < dateFormat.Length; i++)
                        if (value.ToString() == dateFormat[i])
                            return i;
                    // Text that matches no entry returns 0, the same result as choosing the empty
                    // entry.
                    return 0;
                }
                else if (value is int)
                {
                    return value;
                }

                // Any other source type goes to the base converter, whose failure is logged and
                // rethrown below as a TMSException.
                return base.ConvertFrom(context, culture, value);
            }
            catch (Exception ee)
            {
                Utility.ErrorLog.LogErrorInfo(BaseAppInfo.ErrorLogFile, ctr + "\r\n错误信息：" + ee.Message);
                throw new TMSException(ctr + "错误描述： " + ee.Message);
            }
        }

        /// <summary>
        /// 此方法指示对象是否支持可以从给定上下文中选择的标准值的列表。
        /// </summary>
        /// <param name="context">用于获取关于环境的其他信息的 ITypeDescriptorContext。</param>
        /// <returns>如果 GetStandardValues 应被调用来查找标准值的一个公共集合，则为 true；否则为 false。</returns>
        public override bool GetStandardValuesSupported(ITypeDescriptorContext context)
        {
            // Makes the grid show a drop-down list of the dateFormat entries.
            return true;
        }

        /// <summary>
        /// 此方法返回从给定的上下文中选择的标准值的集合。
        /// </summary>
        /// <param name="context">获取关于环境的其他信息。它主要用于获取此对象上下文中的其他属性。</param>
        /// <returns>从上下文中选择的标准值的集合。如果已通过 GetStandardValuesSupported 指出此对象支持标准值的一个公共集合，但集合为空，则该属性的编辑器将只显示对象的文本表示形式，而不显示标准值。</returns>
        public override TypeConverter.StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
        {
            // The list follows the array order, so position in the drop-down equals the stored
            // int.
            return new StandardValuesCollection(dateFormat);
        }

        /// <summary>
        /// 此方法指示返回的标准值集合是否为独占的，该集合返回 GetStandardValues。 
        /// </summary>
        /// <param name="context">用于获取关于环境的其他信息的 ITypeDescriptorContext。</param>
        /// <returns>如果 StandardValuesCollection 排除了其他值（应该是集合中的值）返回 true，否则将返回 false。</returns>
        public override bool GetStandardValuesExclusive(ITypeDescriptorContext context)
        {
            // Exclusive, so the grid offers only these entries and not free text.
            return true;
        }
    }
}
