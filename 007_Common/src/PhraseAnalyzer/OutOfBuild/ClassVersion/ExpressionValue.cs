/*
 * Tagged value passed between the grammar levels and the function handlers. ExpressionValueType
 * names which of the typed fields holds the value; each constructor sets that type together with
 * its field, and the other fields keep their defaults. Every member is settable, and the grammar
 * levels write their results into the value object they received from the level below.
 */
using System;
using NordaTor.Utility.DateTimeEx;

namespace NordaTor.Common.Expression.PhraseAnalyzer
{
    public class ExpressionValue
    {
        #region 构造器
        /// <summary>
        /// 构造器
        /// </summary>
        public ExpressionValue(ExpressionValueTypes expressionValueType)
        {
            this.ExpressionValueType = expressionValueType;
            this.IsErrorValue = false;
        }
        public ExpressionValue(int intValue)
        {
            this.ExpressionValueType = ExpressionValueTypes.Integer;
            this.IntegerValue = intValue;
            this.IsErrorValue = false;
        }
        public ExpressionValue(decimal decimalValue)
        {
            this.ExpressionValueType = ExpressionValueTypes.Decimal;
            this.DecimalValue = decimalValue;
            this.IsErrorValue = false;
        }
        public ExpressionValue(bool boolValue)
        {
            this.ExpressionValueType = ExpressionValueTypes.Boolean;
            this.BooleanValue = boolValue;
            this.IsErrorValue = false;
        }
        /// <summary>
        /// Stores the DateTimeEx reference it is given.
        /// </summary>
        public ExpressionValue(DateTimeEx dateTimeValue)
        {
            this.ExpressionValueType = ExpressionValueTypes.Date;
            this.DateValue = dateTimeValue;
            this.IsErrorValue = false;
        }
        /// <summary>
        /// A null string still makes a String-typed value.
        /// </summary>
        public ExpressionValue(string stringValue)
        {
            this.ExpressionValueType = ExpressionValueTypes.String;
            this.StringValue = stringValue;
            this.IsErrorValue = false;
        }
        #endregion
        #region 属性
        #region ExpressionValueTypes ExpressionValueType
        /// <summary>
        /// Decides which field is meaningful. Code reading a value switches on this before it
        /// touches DecimalValue, IntegerValue or the other fields.
        /// </summary>
        private ExpressionValueTypes mExpressionValueType;
        /// <summary>
        /// 表达式的数据类型
        /// </summary>
        public ExpressionValueTypes ExpressionValueType
        {
            get { return this.mExpressionValueType; }
            set { this.mExpressionValueType = value; }
        }
        #endregion

        #region DateTimeEx DateValue
        private DateTimeEx mDateValue;
        public DateTimeEx DateValue
        {
            get { return this.mDateValue; }
            set { this.mDateValue = value; }
        }
        #endregion

        #region bool BooleanValue
        private bool mBooleanValue;
        public bool BooleanValue
        {
            get { return this.mBooleanValue; }
            set { this.mBooleanValue = value; }
        }
        #endregion

        #region int IntegerValue
        private int mIntegerValue;
        public int IntegerValue
        {
            get { return this.mIntegerValue; }
            set { this.mIntegerValue = value; }
        }
        #endregion

        #region decimal DecimalValue
        private decimal mDecimalValue;
        public decimal DecimalValue
        {
            get { return this.mDecimalValue; }
            set { this.mDecimalValue = value; }
        }
        #endregion

        #region string StringValue
        private string mStringValue;
        public string StringValue
        {
            get { return this.mStringValue; }
            set { this.mStringValue = value; }
        }
        #endregion

        #region bool IsErrorValue
        /// <summary>
        /// Marks the results of failed calls; it is separate from ExpressionValueType and false
        /// after every constructor.
        /// </summary>
        private bool mIsErrorValue;
        /// <summary>
        /// 是否为出错值
        /// </summary>
        public bool IsErrorValue
        {
            get { return this.mIsErrorValue; }
            set { this.mIsErrorValue = value; }
        }
        #endregion
        #endregion

        #region 方法
        #region GetTypeName
        /// <summary>
        /// Display name used in the type error messages. Null and any unnamed type give an empty
        /// string, so such messages show [].
        /// </summary>
        public static string GetTypeName(ExpressionValueTypes valueType)
        {
            switch (valueType)
            {
                case ExpressionValueTypes.Decimal:
                    return "Decimal";
                case ExpressionValueTypes.Integer:
                    return "Integer";
                case ExpressionValueTypes.String:
                    return "String";
                case ExpressionValueTypes.Boolean:
                    return "Boolean";
                case ExpressionValueTypes.Date:
                    return "Date";
                default:
                    return "";
            }
        }
        #endregion
        #endregion
    }
}
