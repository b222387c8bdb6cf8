/*
 * Supplies a property-grid drop-down of seven fixed currency unit names for a string property. The
 * two overrides that return true make the grid show the list and accept only those values.
 */
using System.ComponentModel;

namespace NordaTor.TMS.Common.ControlPropertyManage.PropertyConvertType
{
    /// <summary>
    /// 最小使用单位转化类
    /// </summary>
    public class MinCurrencyUnitConvert : StringConverter
    {
        /// <summary>
        /// 可从给定ITypeDescriptorContext获取标准转换集。
        /// </summary>
        /// <param name="context"></param>
        /// <returns></returns>
        public override bool GetStandardValuesSupported(ITypeDescriptorContext context)
        {
            return true;
        }

        /// <summary>
        /// 使属性获得可选值
        /// </summary>
        /// <param name="context"></param>
        /// <returns></returns>
        public override StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
        {
            // The array is rebuilt on every call, and its order is the order the drop-down shows.
            string[] values = { "分", "角", "元", "十", "百", "千", "万" };
            return new StandardValuesCollection(values);
        }

        /// <summary>
        /// 如果属性只能取标准的转换值(而不是标准的转换值列表加上其它可输入的任意值)，则返回true
        /// </summary>
        /// <param name="context"></param>
        /// <returns></returns>
        public override bool GetStandardValuesExclusive(ITypeDescriptorContext context)
        {
            // With true here, text typed by the user that is not one of the listed units is not
            // accepted.
            return true;
        }
    }
}
