/*
 * Holds one computed expression value as a tagged record: the Type field says which of the five
 * value fields is meaningful, and the others are ignored. The type codes are single bits in a
 * byte, 0x01 to 0x10 plus 0x80 for Null. ToString renders only the field selected by Type, and the
 * Is... helpers test Type alone, so whoever fills a value must set Type together with the matching
 * field.
 */
using System;
using NordaTor.Utility.Helper;
using NordaTor.Utility.DateTimeEx;

namespace NordaTor.Common.Expression.PhraseAnalyzer
{
    //表达式类型
    public enum ExpressionValueTypes : byte
    {
        Integer = 0x01,
        Decimal = 0x02,
        String = 0x04,
        Boolean = 0x08,
        Date = 0x10,
        Null = 0x80
    }
    internal struct ExpressionValue
    {
        public string StringValue;
        public int IntegerValue;
        public decimal DecimalValue;
        public DateTimeEx DateValue;
        public bool BooleanValue;
        public ExpressionValueTypes Type;

        public override string ToString()
        {
            // A Null value, or a default instance whose Type is 0 and matches no member, reaches
            // the default branch and throws; for example, new ExpressionValue().ToString() throws
            // ApplicationException.
            switch (Type)
            {
                case ExpressionValueTypes.Integer:
                    return IntegerValue.ToString();
                case ExpressionValueTypes.Decimal:
                    return DecimalValue.ToString();
                case ExpressionValueTypes.String:
                    return StringValue;
                case ExpressionValueTypes.Boolean:
                    return BooleanValue.ToString();
                case ExpressionValueTypes.Date:
                    return DateValue.ToString(DateTimeExFormats.DateMinute);
                default:
                    throw new ApplicationException("表达式类型错误！");
            }
        }

        /// <summary>
        /// 检查此表达式值的类型，是否为数值型
        /// </summary>
        /// <returns></returns>
        public bool IsNumber()
        {
            // Integer and Decimal both count as numbers, so a caller that accepts either can check
            // once and then branch on IsInteger.
            return Type == ExpressionValueTypes.Decimal || Type == ExpressionValueTypes.Integer;
        }
        /// <summary>
        /// 检查此表达式值的类型，是否为整数型
        /// </summary>
        /// <returns></returns>
        public bool IsInteger()
        {
            return Type == ExpressionValueTypes.Integer;
        }
        /// <summary>
        /// 检查此表达式值的类型，是否为小数型
        /// </summary>
        /// <returns></returns>
        public bool IsDecimal()
        {
            return Type == ExpressionValueTypes.Decimal;
        }
        /// <summary>
        /// 检查此表达式值的类型，是否为布尔型
        /// </summary>
        /// <returns></returns>
        public bool IsBoolean()
        {
            return Type == ExpressionValueTypes.Boolean;
        }
        /// <summary>
        /// 检查此表达式值的类型，是否为Null字符类型
        /// </summary>
        /// <returns></returns>
        public bool IsNull()
        {
            return Type == ExpressionValueTypes.Null;
        }
        /// <summary>
        /// 检查此表达式值的类型，是否为字符串型
        /// </summary>
        /// <returns></returns>
        public bool IsString()
        {
            return Type == ExpressionValueTypes.String;
        }
        /// <summary>
        /// 检查此表达式值的类型，是否为日期型
        /// </summary>
        /// <returns></returns>
        public bool IsDate()
        {
            return Type == ExpressionValueTypes.Date;
        }
    }

}
