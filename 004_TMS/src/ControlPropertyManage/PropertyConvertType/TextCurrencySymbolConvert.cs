/*
 * Gives a string property a drop-down list of currency symbols and currency names in a property
 * grid, while still letting the user type any other text.
 */
using System;
using System.ComponentModel;

namespace NordaTor.TMS.Common.ControlPropertyManage.PropertyConvertType
{
    /// <summary>
    /// 文本货币符号选择转换器
    /// 用于将文本自动转换成对应的货币单位描述
    /// </summary>
    public class TextCurrencySymbolConvert : System.ComponentModel.StringConverter
    {
        /// <summary>
        /// 是否支持下拉列表
        /// </summary>
        /// <param name="context"></param>
        /// <returns></returns>
        public override bool GetStandardValuesSupported(ITypeDescriptorContext context)
        {
            // Returning true tells the grid to show a drop-down filled from GetStandardValues.
            return true;
        }
        /// <summary>
        /// 获得下拉列表的值
        /// </summary>
        /// <param name="context"></param>
        /// <returns></returns>
        public override TypeConverter.StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
        {
            //在显示的下拉列表中，添加货币符号选项
            String[] val1 = new String[] {"", "￥", "＄", "RMB", "人民币", "美元", "欧元", "日元", "港币", "英镑", "法郎"};
            // The entries appear in the drop-down in the same order as in the array.
            return new System.ComponentModel.TypeConverter.StandardValuesCollection(val1);
        }

        /// <summary>
        /// 支持非标准的显示值
        /// </summary>
        /// <param name="context"></param>
        /// <returns></returns>
        public override bool GetStandardValuesExclusive(ITypeDescriptorContext context)
        {
            // Returning false lets text that is not in the list be typed and kept, so the list
            // acts as suggestions rather than a limit.
            return false;

        }
    }
}
