/*
 * Converts between the BorderStyle enum and three Chinese display labels for the property grid.
 * ConvertTo turns FixedSingle, Fixed3D and None into labels, ConvertFrom turns the same labels
 * back into enum values, and GetStandardValues supplies the labels as the dropdown list. Because
 * GetStandardValuesExclusive returns true, the user picks from that list rather than typing.
 * Unmatched input goes to the base TypeConverter, and failures are logged to the error log file
 * and rethrown as TMSException. The three labels appear in all three methods and must be kept
 * identical.
 */
using System;
using System.Drawing.Design;
using System.ComponentModel;
using System.Windows.Forms;

using NordaTor.TMS.Common.AppException;
using NordaTor.Utility;

namespace NordaTor.TMS.Common.ControlPropertyManage.PropertyConvertType
{
    /// <summary>
    /// 控件的边框样式属性，用于在属性设置界面中，对象与文字之间进行转换。
    /// </summary>
    public class BorderStyleConvert : TypeConverter, ICustomTypeConvert
    {
        /// <summary>
        /// 当前类的完全名称
        /// </summary>
        private string ClassName
        {
            get { return " NordaTor.TMS.Common.ControlPropertyManage.PropertyConvertType.BorderStyleConvert "; }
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
        /// <para>使用指定的上下文和区域性信息将给定的值对象转换为指定的类型。</para>
        /// <para>如果输入值是FixedSingle，则转换为"单行边框"；为Fixed3D，则转换为"三维边框"；</para>
        /// <para>为None，则转换为"无边框"。</para>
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
                // Only a string request for a BorderStyle value is handled here; any other
                // combination skips to the base converter below.
                if (destinationType == typeof(string) && value is BorderStyle)
                {
                    try
                    {
                        BorderStyle borderStyle = (BorderStyle)value;

                        switch (borderStyle)
                        {
                            case BorderStyle.FixedSingle:
                                return "单行边框";
                            case BorderStyle.Fixed3D:
                                return "三维边框";
                            case BorderStyle.None:
                                return "无边框";
                            default:
                                // A BorderStyle value outside the three named members, such as
                                // (BorderStyle)5, is shown as an empty label.
                                return "";
                        }
                    }
                    catch (Exception exc)
                    {
                        // An error inside the label lookup is only written to the console, and the
                        // call then falls back to the base converter instead of failing.
                        Console.Out.WriteLine(exc.Message);
                    }
                }
                return base.ConvertTo(context, culture, value, destinationType);
            }
            catch (Exception exc)
            {
                // Errors from the base converter end up here, are logged to the error log file and
                // are rethrown as TMSException.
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
            // Allows the grid to send text back to ConvertFrom; other source types are answered by
            // the base converter.
            if (sourceType == typeof(string))
            {
                return true;
            }

            return base.CanConvertFrom(context, sourceType);
        }

        /// <summary>
        /// <para>使用指定的上下文和区域性信息将指定的值对象转换为边框样式。</para>
        /// <para>如果输入值是"单行边框"，则转换为FixedSingle；为"三维边框"，则转换为Fixed3D；</para>
        /// <para>为"无边框"，则转换为None。</para>
        /// </summary>
        /// <param name="context">其中提供类型的格式上下文的 System.ComponentModel.ITypeDescriptorContext。</param>
        /// <param name="culture"> System.Globalization.CultureInfo。如果传递 null，则当前区域性假定为区域性不变量。</param>
        /// <param name="value">要转换的 System.Object。 </param>
        /// <returns>表示转换成指定的类型的值的 System.Object。</returns>
        public override object ConvertFrom(ITypeDescriptorContext context, System.Globalization.CultureInfo culture, object value)
        {
            //当前方法的名称
            string refCurMethodName = ClassName + ".ConvertFrom()在 " + "将指定的值对象转换为 int 对象" + " 时出现错误！";

            try
            {
                if (value is string)
                {
                    // The comparison is exact, so a label with extra spaces or any other text does
                    // not match and goes on to the base converter.
                    if (((string)value).ToString() == "单行边框")
                    {
                        return BorderStyle.FixedSingle;
                    }
                    else if (((string)value).ToString() == "三维边框")
                    {
                        return BorderStyle.Fixed3D;
                    }
                    else if (((string)value).ToString() == "无边框")
                    {
                        return BorderStyle.None;
                    }
                }
                else if (value is BorderStyle)
                {
                    // A value that is already a BorderStyle is returned unchanged.
                    return value;
                }
                // Reached by unmatched strings and by any other type. The base TypeConverter
                // cannot convert these and throws, which the catch below logs and rethrows as
                // TMSException.
                return base.ConvertFrom(context, culture, value);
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
        /// 返回此对象是否支持可从列表中挑选但不受其限制的值集。
        /// </summary>
        /// <param name="context">其中提供类型的格式上下文的 System.ComponentModel.ITypeDescriptorContext。</param>
        /// <returns>如果 GetStandardValues 方法应调用以查找此对象的一组常见值，则为 true；否则为 false。 </returns>
        public override bool GetStandardValuesSupported(ITypeDescriptorContext context)
        {
            // Tells the grid to build a dropdown from GetStandardValues.
            return true;
        }

        /// <summary>
        /// 返回标准值的集合，这些值可以从在此对象中提供的列表中挑选出来。
        /// </summary>
        /// <param name="context">其中提供类型的格式上下文的 System.ComponentModel.ITypeDescriptorContext。</param>
        /// <returns>一个 System.ComponentModel.TypeConverter.StandardValuesCollection，其中包含
        /// 标准值的标准数组，如果接收器选择不支持数据类型的标准值集合，则为 null。 </returns>
        public override TypeConverter.StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
        {
            // The list holds the display labels, not enum values; a label chosen here is turned
            // back into a BorderStyle by ConvertFrom.
            return new TypeConverter.StandardValuesCollection(new string[] { "单行边框", "三维边框", "无边框" });
        }

        /// <summary>
        /// 返回此对象是否受此类型的转换器所支持的值集的限制。
        /// </summary>
        /// <param name="context">其中提供类型的格式上下文的 System.ComponentModel.ITypeDescriptorContext。</param>
        /// <returns>如果 GetStandardValuesSupported 方法返回 true，则为 true；否则为 false。</returns>
        public override bool GetStandardValuesExclusive(ITypeDescriptorContext context)
        {
            // Exclusive, so the grid shows a fixed dropdown and does not accept typed text.
            return true;
        }
    }
}
