/*
 * Gives a string property a drop-down in the property grid holding an empty entry, the full-width
 * yuan sign and the full-width dollar sign, while still allowing the user to type any other
 * symbol.
 */
using System.ComponentModel;


namespace NordaTor.TMS.Common.ControlPropertyManage.PropertyConvertType
{
    /// <summary>
    /// 【属性转换类】货币符号转换器的类。
    /// </summary>
    public class CurrencySymbolConvert : StringConverter
    {
        /// <summary>
        /// 是否支持列表
        /// </summary>
        public override bool GetStandardValuesSupported(ITypeDescriptorContext context)
        {
            return true;
        }

        /// <summary>
        /// 属性值列表
        /// </summary>
        public override StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
        {
            return new StandardValuesCollection(new string[] { "", "￥", "＄" });
        }

        /// <summary>
        /// 是否允许编辑值
        /// </summary>
        public override bool GetStandardValuesExclusive(ITypeDescriptorContext context)
        {
            // Returning false keeps the list non-exclusive, so a typed value not in the list is
            // still accepted.
            return false;
        }
    }
}
