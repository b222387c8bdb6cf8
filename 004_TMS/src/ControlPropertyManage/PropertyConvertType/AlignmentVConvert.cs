using System;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;

using NordaTor.TMS.Common.AppException;
using NordaTor.Utility;
using NordaTor.TMS.Common.ControlPropertyManage.PropertyAttributeHelper;

namespace NordaTor.TMS.Common.ControlPropertyManage.PropertyConvertType
{
    /// <summary>
    /// 用于类型转换的 AlignmentV 类（用于定义垂直方向上的对齐方式（StringAlignment）的值与其显示文本的转换），2=="下"，1=="中"，0=="上"
    /// </summary>
    public class AlignmentVConvert : TypeConverter, ICustomTypeConvert
    {
        #region 属性

        private string ClassName { get { return this.GetType().FullName; } }

        #endregion

        #region TypeConvert重载方法
        /// <summary>
        /// 返回此转换器是否可以将对象从给定的源类型转换为此转换器的类型。
        /// </summary>
        /// <param name="context">用来格式化传递的上下文</param>
        /// <param name="destinationType">要转换为此转换器类型的源的类型</param>
        /// <returns>true：此转换器可以将对象从指定的类型转换为转换器的类型</returns>
        public override bool CanConvertTo(ITypeDescriptorContext context, Type destinationType)
        {
            if (destinationType == typeof(string))
            {
                return true;
            }

            return base.CanConvertTo(context, destinationType);
        }



        /// <summary>
        /// 使用指定的上下文和区域性信息将给定的值对象转换为指定的类型。
        /// </summary>
        /// <param name="context">用来格式化当前上下文的 ITypeDescriptorContext</param>
        /// <param name="culture">要用作当前区域性的 CultureInfo</param>
        /// <param name="value">要转换的 Object</param>
        /// <param name="destinationType">要将值转换到的 Type</param>
        /// <returns>指定的类型的转换值</returns>
        public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
        {
            if (destinationType == typeof(string) && value is StringAlignment)
            {
                try
                {
                    StringAlignment strAlignment = (StringAlignment)value;

                    switch (strAlignment)
                    {
                        case StringAlignment.Near:
                            return "上";

                        case StringAlignment.Center:
                            return "中";

                        case StringAlignment.Far:
                            return "下";

                        default:
                            return "";
                    }
                }
                catch (Exception ex)
                {
                    ErrorLog.LogErrorInfo(BaseAppInfo.ErrorLogFile, ClassName + ".ConvertTo() 使用指定的上下文和区域性信息将给定的值对象转换为指定的类型 时出现错误！\r\n错误信息：" + ex.Message);
                }
            }
            return base.ConvertTo(context, culture, value, destinationType);
        }



        /// <summary>
        /// 返回此转换器是否可以将给定类型的对象转换为此转换器的类型；提供上下文。
        /// </summary>
        /// <param name="context">用来格式化当前上下文的 ITypeDescriptorContext</param>
        /// <param name="sourceType">表示源类型的 Type</param>
        /// <returns>true：此转换器可以执行转换；否则为 false。</returns>
        public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType)
        {
            if (sourceType == typeof(string))
            {
                return true;
            }

            return base.CanConvertFrom(context, sourceType);
        }

        /// <summary>
        /// 使用指定的上下文将给定值对象转换为 StringAlignment 对象。
        /// </summary>
        /// <param name="context">用来格式化值的 ITypeDescriptorContext</param>
        /// <param name="culture">要用作当前区域性的 CultureInfo</param>
        /// <param name="value">要转换的 Object</param>
        /// <returns>表示转换值的 StringAlignment 对象。</returns>
        public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
        {
            string errMsg = ClassName + ".ConvertFrom()在 将指定的值对象转换为 StringAlignment 对象 时出现错误！";

            try
            {
                if (value is string)
                {
                    if (value.ToString() == "上")
                        return StringAlignment.Near;
                    if (value.ToString() == "中")
                        return StringAlignment.Center;
                    if (value.ToString() == "下")
                        return StringAlignment.Far;
                }
                else if (value is System.Drawing.StringAlignment)
                {
                    return value;
                }

                return base.ConvertFrom(context, culture, value);
            }
            catch (Exception ex)
            {
                ErrorLog.LogErrorInfo(BaseAppInfo.ErrorLogFile, errMsg + "\r\n错误信息：" + ex.Message);

                TMSException me = new TMSException(errMsg + "错误描述： " + ex.Message);
                throw me;
            }
        }




        /// <summary>
        /// 返回一个值，该值指示是否可以从指定的上下文中选择一组标准值。
        /// </summary>
        /// <param name="context">用来格式化当前上下文的 ITypeDescriptorContext</param>
        /// <returns>如果应在列表中显示 GetStandardValues 的可能值，则为 true；否则为 false。默认的实现将返回 false。</returns>
        public override bool GetStandardValuesSupported(ITypeDescriptorContext context)
        {
            return true;
        }

        /// <summary>
        /// 返回一个包含旧版属性的标准值集合，该属性使用上下文作为格式化支持。
        /// </summary>
        /// <param name="context">用来格式化当前上下文的 ITypeDescriptorContext。此对象可用于获得其他信息。</param>
        /// <returns>一个 TypeConverter.StandardValuesCollection，其中包含一个从指定上下文中针对该属性的特定对象中检索到的标准值列表；如果不支持标准查找，则为 null。默认的实现将返回 null。</returns>
        public override TypeConverter.StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
        {
            object[] values = new object[] { "上", "中", "下" };
            return new StandardValuesCollection(values);
        }

        /// <summary>
        /// 返回是否可以选择属性的 GetStandardValues 返回的其他值以外的值，该属性使用上下文作为格式化支持。
        /// </summary>
        /// <param name="context">用来格式化当前上下文的 ITypeDescriptorContext。此对象可用于获得其他信息。</param>
        /// <returns>如果属性应仅接受从 GetStandardValues 返回的值，则为 true；如果可以选择其他值，则为 false；如果属性不支持 GetStandardValues 返回的一组值，则为 null。默认的实现将返回 false。</returns>
        public override bool GetStandardValuesExclusive(ITypeDescriptorContext context)
        {
            return true;
        }
        #endregion
    }
}
