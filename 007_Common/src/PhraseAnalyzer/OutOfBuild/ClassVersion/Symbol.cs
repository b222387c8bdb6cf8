/*
 * One token produced by WordAnalyze: its kind and the source text it came from, both fixed at
 * construction, plus settable slots the lexer fills afterwards. Literals get an Is... flag with
 * the matching value field, and identifiers get IsVariable. The grammar reads SymbolType to choose
 * its path, and SymbolString to work out error positions.
 */
using NordaTor.Utility.DateTimeEx;

namespace NordaTor.Common.Expression.PhraseAnalyzer
{
    public class Symbol
    {
        /// <summary>
        /// 符号的构造函数
        /// </summary>
        public Symbol(SympolTypes symType, string symbolString)
        {
            this.mSymbolType = symType;
            this.mSymbolString = symbolString;
        }

        #region 属性
        #region SympolTypes SymbolType
        private SympolTypes mSymbolType;
        /// <summary>
        /// 一元符号的类型
        /// </summary>
        public SympolTypes SymbolType
        {
            // Read-only: a symbol's kind cannot change after the lexer creates it.
            get { return this.mSymbolType; }
        }
        #endregion

        #region string SymbolString
        private string mSymbolString;
        /// <summary>
        /// 一元符号的原始字符串
        /// </summary>
        public string SymbolString
        {
            // Source text of the token; for string literals it is the unescaped content and for
            // dates the text between the # marks. GetCurrentSymbolPosition adds up these lengths
            // to compute positions.
            get { return this.mSymbolString; }
        }
        #endregion

        #region bool IsDecimal
        /// <summary>
        /// Set together with DecimalValue for number literals that contain a decimal point.
        /// </summary>
        private bool mIsDecimal;
        /// <summary>
        /// 是否为实数型
        /// </summary>
        public bool IsDecimal
        {
            get { return this.mIsDecimal; }
            set { this.mIsDecimal = value; }
        }
        #endregion


        #region bool IsInteger
        /// <summary>
        /// Set by the lexer on integer number literals together with IntegerValue; F_E_K tests
        /// IsInteger before IsDecimal.
        /// </summary>
        private bool mIsInteger;
        /// <summary>
        /// 是否为整数型
        /// </summary>
        public bool IsInteger
        {
            get { return this.mIsInteger; }
            set { this.mIsInteger = value; }
        }
        #endregion


        #region bool IsString
        private bool mIsString;
        /// <summary>
        /// 是否为字符串型
        /// </summary>
        public bool IsString
        {
            get { return this.mIsString; }
            set { this.mIsString = value; }
        }
        #endregion

        #region bool IsBoolean
        private bool mIsBoolean;
        /// <summary>
        /// 是否为布尔型
        /// </summary>
        public bool IsBoolean
        {
            get { return this.mIsBoolean; }
            set { this.mIsBoolean = value; }
        }
        #endregion

        #region bool IsDateTime
        private bool mIsDateTime;
        /// <summary>
        /// 是否为日期型
        /// </summary>
        public bool IsDateTime
        {
            get { return this.mIsDateTime; }
            set { this.mIsDateTime = value; }
        }
        #endregion

        #region decimal DecimalValue
        private decimal mDecimalValue;
        /// <summary>
        /// 实数值
        /// </summary>
        public decimal DecimalValue
        {
            get { return this.mDecimalValue; }
            set { this.mDecimalValue = value; }
        }
        #endregion

        #region int IntegerValue
        private int mIntegerValue;
        /// <summary>
        /// 整数值
        /// </summary>
        public int IntegerValue
        {
            get { return this.mIntegerValue; }
            set { this.mIntegerValue = value; }
        }
        #endregion

        #region string StringValue
        private string mStringValue;
        /// <summary>
        /// 字符串值
        /// </summary>
        public string StringValue
        {
            get { return this.mStringValue; }
            set { this.mStringValue = value; }
        }
        #endregion

        #region bool BooleanValue
        private bool mBooleanValue;
        /// <summary>
        /// 布尔值
        /// </summary>
        public bool BooleanValue
        {
            get { return this.mBooleanValue; }
            set { this.mBooleanValue = value; }
        }
        #endregion

        #region DateTimeEx DateTimeValue
        private DateTimeEx mDateTimeValue;
        /// <summary>
        /// 日期值
        /// </summary>
        public DateTimeEx DateTimeValue
        {
            get { return this.mDateTimeValue; }
            set { this.mDateTimeValue = value; }
        }
        #endregion

        #region bool IsVariable
        /// <summary>
        /// Meaningful only for Identifier symbols: true when the word was found in the variable
        /// dictionary, false when it named a function.
        /// </summary>
        private bool mIsVariable;
        /// <summary>
        /// 是否是变量，否则为函数名
        /// </summary>
        public bool IsVariable
        {
            get { return this.mIsVariable; }
            set { this.mIsVariable = value; }
        }
        #endregion

        #region string IdentifierName
        /// <summary>
        /// The name that F_E_K and F_F upper-case to look up a variable or a function.
        /// </summary>
        private string mIdentifierName;
        /// <summary>
        /// 变量或函数的名称
        /// </summary>
        public string IdentifierName
        {
            get { return this.mIdentifierName; }
            set { this.mIdentifierName = value; }
        }
        #endregion

        #endregion
    }
}
