/*
 * Converts between a stored index, kept as a string, and one of eight fixed sample date texts
 * shown in the property grid. ConvertFrom turns a chosen sample into its index text, and ConvertTo
 * turns index text back into the sample. GetStandardValues offers the same array as a fixed
 * drop-down list. Any exception escaping either conversion is logged and rethrown as TMSException.
 */
using System;
using System.ComponentModel;
using System.Drawing.Design;
using System.Globalization;
using NordaTor.Utility;
using NordaTor.TMS.Common.AppException;

namespace NordaTor.TMS.Common.ControlPropertyManage.PropertyConvertType
{
    public class DateFormatConvert : TypeConverter, ICustomTypeConvert
    {
        //增加转化 成员 字符串数组DateFormat
        private string[] dateFormat = 
            { "贰零零伍年零伍月零叁日"
            ,"贰零零伍年伍月叁日"
            ,"2005年05月03日"
            ,"2005年5月3日"       
            ,"二〇〇五年〇五月〇三日"    
            ,"二〇〇五年五月三日"    
            ,"05年05月03日"     
            ,"05年5月3日"};

        private string ClassName
        {
            get
            {
                return "NordaTor.TMS.Common.ControlPropertyManage.PropertyConvertType.DateFormatConvert";
            }
        }

        public DateFormatConvert()
        {
        }

        public override bool CanConvertTo(ITypeDescriptorContext context, Type destinationType)
        {
            if (destinationType == typeof(string))
                return true;

            return base.CanConvertTo(context, destinationType);

        }

        public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
        {
            string error = ClassName + ".ConvertTo()在 使用指定的上下文和区域性信息将给定的值对象转换为指定的类型 时出现错误！";
            try
            {

                // Only string input is looked up: "2" parses to 2 and returns dateFormat[2]. A
                // non-numeric or out-of-range string throws inside the inner try, which writes the
                // message to the console and falls through to the base conversion.
                if ((destinationType == typeof(string)) && (value is string))
                {
                    try
                    {
                        int IntValue = Convert.ToInt32(value);
                        return dateFormat[IntValue];
                    }
                    catch (Exception ex)
                    {
                        Console.Out.WriteLine(ex.Message);
                    }
                }

                return base.ConvertTo(context, culture, value, destinationType);
            }
            catch (Exception ex)
            {
                ErrorLog.LogErrorInfo(BaseAppInfo.ErrorLogFile, error + "\r\n错误信息：" + ex.Message);
                NordaTor.TMS.Common.AppException.TMSException newEx = new TMSException(error + "错误描述： " + ex.Message);
                throw newEx;
            }
        }

        public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType)
        {
            if (sourceType == typeof(string))
                return true; ;

            return base.CanConvertFrom(context, sourceType);
        }

        public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
        {
            string error = ClassName + ".ConvertFrom()在 将指定的值对象转换为 String 对象 时出现错误！";
            try
            {
                if (value is string)
                {
                    // A one-character string is taken as an index already and returned unchanged,
                    // so "3" stays "3" without a lookup.
                    if (value.ToString().Length == 1)
                    {
                        return value.ToString();
                    }
                    // Exact, case-sensitive match against each sample in turn; the first match's
                    // position becomes the result.
                    for (int i = 0; i < dateFormat.Length; i++)
                    {
                        if (value.ToString() == dateFormat[i])
                        {
                            return i.ToString();
                        }
                    }
                    // Any other string falls back to index 2.
                    return "2";       //默认使用 "2005年05月03日"
                }
                return base.ConvertFrom(context, culture, value);
            }
            catch (Exception ex)
            {
                ErrorLog.LogErrorInfo(BaseAppInfo.ErrorLogFile, error + "\r\n错误信息：" + ex.Message);
                NordaTor.TMS.Common.AppException.TMSException newEx = new TMSException(error + "错误描述： " + ex.Message);
                throw newEx;
            }
        }     

        public override bool GetStandardValuesSupported(ITypeDescriptorContext context)
        {
            return true;
        }

        public override StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
        {
            return new StandardValuesCollection(dateFormat);
        }

        public override bool GetStandardValuesExclusive(ITypeDescriptorContext context)
        {
            // Exclusive standard values make the property grid offer only the list entries, not
            // free text.
            return true;
        }
    }
}
