// Stand-in for Microsoft.VisualBasic.dll (not in this Mono, not served for net48).
// It holds only Information.IsNumeric, the one member the suite calls.
using System;
using System.Globalization;

namespace Microsoft.VisualBasic
{
    public static class Information
    {
        /// <summary>
        /// 表达式能否作为数值：数值类型，或可解析为数值的字符串/字符
        /// </summary>
        public static bool IsNumeric(object expression)
        {
            if (expression == null || expression is DateTime)
                return false;
            if (expression is bool)
                return true;
            string text = expression as string;
            if (text == null && expression is char)
                text = expression.ToString();
            if (text == null && expression is char[])
                text = new string((char[])expression);
            if (text == null)
                return expression is IConvertible && Type.GetTypeCode(expression.GetType()) >= TypeCode.SByte
                    && Type.GetTypeCode(expression.GetType()) <= TypeCode.Decimal;
            decimal result;
            text = text.Trim();
            if (decimal.TryParse(text, NumberStyles.Any, CultureInfo.CurrentCulture, out result))
                return true;
            // Octal strings with the "&O" prefix are not checked here and give false, unlike the
            // Visual Basic runtime, which accepts them.
            if (text.StartsWith("&H", StringComparison.OrdinalIgnoreCase))
            {
                long hex;
                return long.TryParse(text.Substring(2), NumberStyles.AllowHexSpecifier, CultureInfo.InvariantCulture, out hex);
            }
            double d;
            return double.TryParse(text, NumberStyles.Any, CultureInfo.CurrentCulture, out d);
        }
    }
}
