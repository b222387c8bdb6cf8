/*
 * Limits a string property to a drop-down of two fixed texts, "小写" and "大写", and the value stays a
 * plain string as StringConverter keeps it. The three overrides work together: the first turns the
 * list on, the second supplies it, and the third forbids values outside it.
 */
using System.ComponentModel;

namespace NordaTor.TMS.Common.ControlPropertyManage.PropertyConvertType
{
    /// <summary>
    /// 金额类型（小写、大写）转化类
    /// </summary>
    public class CurrencyTypeConvert : StringConverter
    {
        /// <summary>
        /// 可从给定ITypeDescriptorContext获取标准转换集。
        /// </summary>
        public override bool GetStandardValuesSupported(ITypeDescriptorContext context)
        {
            return true;
        }

        /// <summary>
        /// 使属性获得可选值
        /// </summary>
        public override StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
        {
            string[] values = { "小写", "大写" };
            return new StandardValuesCollection(values);
        }

        /// <summary>
        /// 属性只能取标准的转换值
        /// </summary>
        public override bool GetStandardValuesExclusive(ITypeDescriptorContext context)
        {
            return true;
        }
    }
}
