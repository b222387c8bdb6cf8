/*
 * Turns vertical alignment values into display text and back by reusing the horizontal converter
 * inherited from AlignmentHConvert and swapping its texts. "左" becomes "上" and "右" becomes "下",
 * while any other result, such as "中", passes through unchanged. ConvertTo swaps after the base
 * call and ConvertFrom swaps before it, so the base only ever sees its own horizontal texts.
 */
using System;
using System.ComponentModel;
using System.Globalization;

namespace NordaTor.TMS.Common.ControlPropertyManage.PropertyConvertType
{
    /// <summary>
    /// 用于类型转换的 AlignmentV 类（用于定义垂直方向上的对齐方式（StringAlignment）的值与其显示文本的转换），2=="下"，1=="中"，0=="上"。
    /// 转换与 AlignmentHConvert 相同，只是显示文本不同（"上"、"下" 对应 "左"、"右"）。
    /// </summary>
    public class AlignmentVConvert : AlignmentHConvert
    {
        /// <summary>
        /// 使用指定的上下文和区域性信息将给定的值对象转换为指定的类型。
        /// </summary>
        public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
        {
            object result = base.ConvertTo(context, culture, value, destinationType);
            if ("左".Equals(result))
                return "上";
            if ("右".Equals(result))
                return "下";
            return result;
        }

        /// <summary>
        /// 使用指定的上下文将给定值对象转换为 StringAlignment 对象。
        /// </summary>
        public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
        {
            if ("上".Equals(value))
                value = "左";
            else if ("下".Equals(value))
                value = "右";
            return base.ConvertFrom(context, culture, value);
        }

        /// <summary>
        /// 返回一个包含旧版属性的标准值集合，该属性使用上下文作为格式化支持。
        /// </summary>
        public override TypeConverter.StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
        {
            // These three texts are the ones ConvertFrom maps back, so a new entry here also needs
            // a mapping there.
            object[] values = new object[] { "上", "中", "下" };
            return new StandardValuesCollection(values);
        }
    }
}
