/*
 * Offers a fixed drop-down of nine Chinese unit names, from tens up to billions, for a string
 * property in a property grid. Because the list is exclusive, only these values can be picked, not
 * typed.
 */
using System.ComponentModel;

namespace NordaTor.TMS.Common.ControlPropertyManage.PropertyConvertType
{
    public class MaxCurrencyUnitConvert : StringConverter
    {
        public override bool GetStandardValuesSupported(ITypeDescriptorContext context)
        {
            return true;
        }

        // Design-time only: override GetStandardValues to return a standard value set
        public override TypeConverter.StandardValuesCollection GetStandardValues(
            ITypeDescriptorContext context)
        {
            string[] names = { "十", "百", "千", "万", "十万", "百万", "千万", "亿", "十亿" };

            return new StandardValuesCollection(names);
        }

        public override bool GetStandardValuesExclusive(ITypeDescriptorContext context)
        {
            return true;
        }
    }
}
