/*
 * Represents one expression token: its SympolTypes kind, its source text in SymbolString, and a
 * typed value held in paired flag and value fields, such as IsString with StringValue. The
 * two-argument constructor fills the value for identifiers and for string, boolean and date
 * constants from the text; numeric values and IsVariable are left to be set through the setters.
 * GetOriginalString turns a symbol back into expression text, and TopoAnalysisObjectList reads
 * IsVariable and SymbolString to find the variables a formula uses.
 */
using System;
using NordaTor.Utility.DateTimeEx;

namespace NordaTor.Common.Expression.PhraseAnalyzer
{
    public struct Symbol
    {
        /// <summary>
        /// 符号类型
        /// </summary>
        private SympolTypes mSymbolType;
        /// <summary>
        /// Read-only: the kind is fixed by the constructor, while every other property has a
        /// setter.
        /// </summary>
        public SympolTypes SymbolType
        {
            get { return mSymbolType; }
        }

        /// <summary>
        /// 判断改符号对象是否是一个变量
        /// </summary>
        private bool mIsVariable;
        /// <summary>
        /// Neither constructor sets this to true, so it is true only after the setter is called;
        /// TopoAnalize treats only symbols with this flag as variable references.
        /// </summary>
        public bool IsVariable
        {
            get { return mIsVariable; }
            set { mIsVariable = value; }
        }

        /// <summary>
        /// 如果该符号对象是一个变量，则 此属性代表该变量的名
        /// </summary>
        private string mIdentifierName;
        /// <summary>
        /// The two-argument constructor fills this in upper case for Identifier symbols; for
        /// example, text "Total" gives "TOTAL", while SymbolString keeps "Total".
        /// </summary>
        public string IdentifierName
        {
            get { return mIdentifierName; }
            set { mIdentifierName = value; }
        }

        /// <summary>
        /// 判断该符号是否为整型
        /// </summary>
        private bool mIsInteger;
        public bool IsInteger
        {
            get { return mIsInteger; }
            set { mIsInteger = value; }
        }

        /// <summary>
        /// 如果该符号是整型的，则此属性为整型的变量值
        /// </summary>
        private int mIntegerValue;
        public int IntegerValue
        {
            get { return mIntegerValue; }
            set { mIntegerValue = value; }
        }

        /// <summary>
        /// 判断该符号是否为小数型
        /// </summary>
        private bool mIsDecimal;
        public bool IsDecimal
        {
            get { return mIsDecimal; }
            set { mIsDecimal = value; }
        }

        /// <summary>
        /// 如果该符号是小数型的，则此属性为小数型的变量值
        /// </summary>
        private decimal mDecimalValue;
        public decimal DecimalValue
        {
            get { return mDecimalValue; }
            set { mDecimalValue = value; }
        }

        /// <summary>
        /// 判断该符号是否为布尔型
        /// </summary>
        private bool mIsBoolean;
        public bool IsBoolean
        {
            get { return mIsBoolean; }
            set { mIsBoolean = value; }
        }

        /// <summary>
        /// 如果该符号是布尔型的，则此属性为布尔型的变量值
        /// </summary>
        private bool mBooleanValue;
        public bool BooleanValue
        {
            get { return mBooleanValue; }
            set { mBooleanValue = value; }
        }

        /// <summary>
        /// 判断该符号是否为文本型
        /// </summary>
        private bool mIsString;
        public bool IsString
        {
            get { return mIsString; }
            set { mIsString = value; }
        }

        /// <summary>
        /// 如果该符号是文本型的，则此属性为文本型的变量值
        /// </summary>
        private string mStringValue;
        public string StringValue
        {
            get { return mStringValue; }
            set { mStringValue = value; }
        }

        /// <summary>
        /// 判断该符号是否为日期型
        /// </summary>
        private bool mIsDateTime;
        public bool IsDateTime
        {
            get { return mIsDateTime; }
            set { mIsDateTime = value; }
        }

        /// <summary>
        /// 如果该符号是日期型的，则此属性为日期型的变量值
        /// </summary>
        private DateTimeEx mDateTimeValue;
        public DateTimeEx DateTimeValue
        {
            get { return mDateTimeValue; }
            set { mDateTimeValue = value; }
        }

        /// <summary>
        /// 表达式符合的字符串表示
        /// </summary>
        private string mSymbolString;
        /// <summary>
        /// GetOriginalString wraps this in quotes or # marks for string and date constants, so for
        /// those kinds it should hold only the inner text.
        /// </summary>
        public string SymbolString
        {
            get { return mSymbolString; }
            set { mSymbolString = value; }
        }

        /// <summary>
        /// Every flag starts false, strings empty and numbers zero; SymbolString stays empty unless
        /// it is set later.
        /// </summary>
        public Symbol(SympolTypes sympolTypes)
        {
            mSymbolType = sympolTypes;

            mIsVariable = false;

            mIdentifierName = "";

            mIsInteger = false;
            mIntegerValue = 0;

            mIsDecimal = false;
            mDecimalValue = (decimal)0.0;

            mIsBoolean = false;
            mBooleanValue = false;

            mIsString = false;
            mStringValue = "";

            mSymbolString = "";

            mIsDateTime = false;
            // A struct constructor must assign every field, so the date starts at the current
            // time; it carries meaning only when IsDateTime is true.
            mDateTimeValue = DateTimeEx.Now;
        }

        /// <summary>
        /// Every field is assigned before the switch, because a struct constructor must initialise
        /// all fields before it may call the property setters used there.
        /// </summary>
        public Symbol(SympolTypes sympolTypes, string symbolString)
        {
            mSymbolType = sympolTypes;
            mSymbolString = symbolString;

            mIsVariable = false;
            mIdentifierName = "";

            mIsInteger = false;
            mIntegerValue = 0;

            mIsDecimal = false;
            mDecimalValue = (decimal)0.0;

            mIsBoolean = false;
            mBooleanValue = false;

            mIsString = false;
            mStringValue = "";
            mIsDateTime = false;
            mDateTimeValue = DateTimeEx.Now;

            // Only four kinds get a parsed value. A NumberConstant keeps both numeric flags false
            // and both values 0 here, and operators keep only their text.
            switch (SymbolType)
            {
                case SympolTypes.Identifier:
                    mIdentifierName = symbolString.ToUpper();
                    break;
                case SympolTypes.StringConstant:
                    StringValue = symbolString;
                    IsString = true;
                    break;
                case SympolTypes.BooleanConstant:
                    // Convert.ToBoolean accepts "true" or "false" in any casing and throws
                    // FormatException for other text, so a malformed boolean constant fails here.
                    BooleanValue = Convert.ToBoolean(symbolString);
                    IsBoolean = true;
                    break;
                case SympolTypes.DateTimeConstant:
                    // The text is passed to DateTimeEx unchanged; that type decides how it is
                    // parsed and what happens on bad text.
                    DateTimeValue = new DateTimeEx(symbolString);
                    IsDateTime = true;
                    break;
            }
        }

        public override string ToString()
        {
            // Placeholder {11} (SymbolString) is printed first, and {12} and {13} follow
            // StringValue, so the argument order differs from the order in the text.
            string symbol = string.Format("符号字符串：{11}  " +
                    "SymbolType-[{0}]；" +
                    "IsVariable-[{1}]；" +
                    "IdentifierName-[{2}]；" +
                    "IsInteger-[{3}]；" +
                    "IntegerValue-[{4}]；" +
                    "IsDecimal-[{5}]；" +
                    "DecimalValue-[{6}]；" +
                    "IsBoolean-[{7}]；" +
                    "BooleanValue-[{8}]；" +
                    "IsString-[{9}]；" +
                    "StringValue-[{10}]；" +
                    "IsDateTime-[{12}]；" +
                    "DateTimeValue-[{13}]",
                SymbolType, IsVariable, IdentifierName,
                IsInteger, IntegerValue, IsDecimal, DecimalValue,
                IsBoolean, BooleanValue, IsString, StringValue,
                SymbolString, IsDateTime, DateTimeValue.ToString(DateTimeExFormats.yyyyWMMWddW));
            return symbol;
        }

        /// <summary>
        /// Rebuilds source text: a StringConstant with SymbolString abc returns abc inside double
        /// quotes, a DateTimeConstant with text x returns #x#, and any other kind returns
        /// SymbolString unchanged.
        /// </summary>
        public string GetOriginalString()
        {
            if (mSymbolType == SympolTypes.StringConstant)
            {
                return "\"" + mSymbolString + "\"";
            }
            else if (mSymbolType == SympolTypes.DateTimeConstant)
            {
                return "#" + mSymbolString + "#";
            }
            else
            {
                return mSymbolString;
            }
        }

    }
}
