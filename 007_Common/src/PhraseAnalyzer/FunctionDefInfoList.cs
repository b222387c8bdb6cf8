/*
 * Builds a catalogue of the expression language's built-in functions as a sorted list keyed by
 * function name, with FunctionDefInfo records as values, plus a second sorted list mapping each
 * FunctionTypes category to a display name. The constructor fills both. It first registers five
 * category names, then adds one FunctionDefInfo per name constant. Each constant serves as both
 * the key and the record's first argument, alongside its category, a call pattern built by
 * string.Format, a value type and help text. Every name constant declared here is registered, 45
 * in all, so a lookup by any of them finds an entry. GetAllFunctions and GetFunctionsByType then
 * copy entries out in key order, not in the order they were added.
 */
#region

using System.Collections.Generic;

#endregion

namespace NordaTor.Common.Expression.PhraseAnalyzer
{
    /// <summary>
    ///   功能描述：函数定义信息表的快速排序列表
    /// </summary>
    public class FunctionDefInfoList : SortedList<string, FunctionDefInfo>
    {
        #region 函数列表

        /// <summary>
        ///   函数类定义      函数名
        /// </summary>
        //*
        //*#1.数学函数
        //*
        public const string FABS = "Abs";

        /// <summary>
        /// Ceiling's call pattern is built by string.Format("{0}(exp1)", FCEILING), giving
        /// "Ceiling(exp1)". Each registration builds its pattern the same way, so renaming a
        /// constant's value changes both its key and its displayed pattern together.
        /// </summary>
        public const string FCEILING = "Ceiling";
        /// <summary>
        /// Sum is registered with two operands, giving the pattern "Sum(exp1, exp2)". Ave, Min,
        /// Log, Pow and Round use the same two-operand form.
        /// </summary>
        public const string FSUM = "Sum";
        /// <summary>
        /// Keys are compared with the SortedList default string comparer, which is case-sensitive,
        /// so a lookup for "Ave" finds this entry while "ave" or "AVE" does not.
        /// </summary>
        public const string FAVE = "Ave";
        /// <summary>
        /// Min is registered with ExpressionValueTypes.Decimal, as are Abs, Ave, Sum, Log, Pow and
        /// Round.
        /// </summary>
        public const string FMIN = "Min";
        /// <summary>
        /// Floor, Ceiling and Truncate are the only math entries registered with
        /// ExpressionValueTypes.Integer. Their help examples show Floor(-3.4) as -4 and
        /// Ceiling(-3.4) as -3, so the two round in opposite directions for negatives.
        /// </summary>
        public const string FFLOOR = "Floor";

        /// <summary>
        /// Log's help text reads exp1 as the number and exp2 as the base. The pattern "Log(exp1,
        /// exp2)" is therefore value-first, as in its example Log(8, 2) giving 3, since 2 cubed is
        /// 8.
        /// </summary>
        public const string FLog = "Log";
        public const string FPow = "Pow";
        /// <summary>
        /// Round's second operand is the number of decimal places, so its example Round(1.517, 2)
        /// keeps two places and yields 1.52.
        /// </summary>
        public const string FRound = "Round";
        /// <summary>
        /// Truncate is the last math constant. With the nine above it, ten entries are registered
        /// under FunctionTypes.Math.
        /// </summary>
        public const string FTruncate = "Truncate";

        //*
        //*#2.字符串函数
        //*
        public const string FLen = "Len";

        /// <summary>
        /// The key is the string value "UCase". Because lookups are case-sensitive, an expression
        /// that spells it "Ucase" or "UCASE" would not match this entry.
        /// </summary>
        public const string FUcase = "UCase";
        public const string FLCase = "LCase";

        /// <summary>
        /// EOF and SOF are registered with ExpressionValueTypes.Boolean, and their help text marks
        /// the match as case-sensitive. For example, EOF("Hello world!", "World!") is documented as
        /// False because of the capital W.
        /// </summary>
        public const string FEOF = "EOF";
        public const string FSOF = "SOF";
        /// <summary>
        /// Find returns Integer. Its help text fixes positions as zero-based with -1 when nothing
        /// matches, so Find("Hello world!", "world") gives 6: the five letters of Hello plus the
        /// space come first.
        /// </summary>
        public const string FFind = "Find";
        /// <summary>
        /// Comp takes three operands, the third a logical flag for ignoring case, and returns
        /// Integer. Comp("abc", "aBc", True) is documented as 0 and the same call with False as -1.
        /// </summary>
        public const string FComp = "Comp";
        /// <summary>
        /// Left and Right take a string and a non-negative length. A length longer than the string
        /// returns the whole string, as in Left("Hello world!", 50).
        /// </summary>
        public const string FLeft = "Left";
        public const string FRight = "Right";
        /// <summary>
        /// SubString takes a string, a zero-based start and a length. Its help text clamps an
        /// over-long length, so SubString("Hello world!", 4, 50) gives "ello world!" (8
        /// characters). A start of 20 lies outside the 12-character string and gives an empty
        /// string.
        /// </summary>
        public const string FSubString = "SubString";
        public const string FLTrim = "LTrim";
        public const string FRTrim = "RTrim";
        /// <summary>
        /// Trim combines LTrim and RTrim, so "   abcd  " loses both its three leading and its two
        /// trailing spaces.
        /// </summary>
        public const string FTrim = "Trim";
        /// <summary>
        /// Replace takes source, match and replacement in that order, for example turning the w of
        /// "Hello world!" into W.
        /// </summary>
        public const string FReplace = "Replace";
        /// <summary>
        /// PadLeft and PadRight take the total length first, then the string, then the fill text.
        /// In PadLeft(5, "abc", "*"), 5 minus the 3 characters of "abc" leaves 2 fill characters,
        /// giving "**abc". When the fill text is longer than one character, only its first
        /// character is used.
        /// </summary>
        public const string FPadLeft = "PadLeft";
        public const string FPadRight = "PadRight";
        /// <summary>
        /// Insert's help text clamps the position. Below 0 inserts at the start and beyond the
        /// length inserts at the end, so Insert("ab", 5, "*") gives "ab*" and Insert("ab", 1, "*")
        /// gives "a*b".
        /// </summary>
        public const string FInsert = "Insert";
        /// <summary>
        /// Repeat concatenates exp1 exp2 times, so Repeat("ab", 3) yields the six characters
        /// "ababab". A count of 0 or less yields an empty string.
        /// </summary>
        public const string FRepeat = "Repeat";

        //*
        //*#3.日期时间函数
        //*
        public const string FYear = "Year";

        /// <summary>
        /// Year, Month and Day each take one date and return Integer. For #2007-08-23# they give
        /// 2007, 8 and 23.
        /// </summary>
        public const string FMonth = "Month";
        public const string FDay = "Day";

        /// <summary>
        /// Now is the only registered function with no operands. Its pattern is "Now()", and its
        /// parameter and remarks texts are passed as empty strings.
        /// </summary>
        public const string FNow = "Now";
        /// <summary>
        /// AddDays returns ExpressionValueTypes.Date, and its second operand may be negative to
        /// move backwards. For example, 2008-01-07 plus 8 days is 2008-01-15.
        /// </summary>
        public const string FAddDays = "AddDays";
        /// <summary>
        /// AddMonths clamps to the last valid day of the target month. #2008-10-31# plus one month
        /// would be November 31, which does not exist, so it becomes #2008-11-30#.
        /// </summary>
        public const string FAddMonths = "AddMonths";
        /// <summary>
        /// AddYears applies the same clamping. 2008-02-29 plus one year lands in non-leap 2009 and
        /// becomes 2009-02-28.
        /// </summary>
        public const string FAddYears = "AddYears";
        /// <summary>
        /// DaysInMonth takes a whole date rather than separate year and month operands. It returns
        /// Integer, for example 29 for a February 2008 date.
        /// </summary>
        public const string FDaysInMonth = "DaysInMonth";
        /// <summary>
        /// IsLeapYear is registered with ExpressionValueTypes.Boolean and looks only at the year of
        /// its date operand.
        /// </summary>
        public const string FIsLeapYear = "IsLeapYear";
        /// <summary>
        /// DayOfWeek returns Integer. Its example maps #2009-01-07#, a Wednesday, to 3.
        /// </summary>
        public const string FDayOfWeek = "DayOfWeek";
        /// <summary>
        /// DayOfYear counts from 1. For #2009-04-30#, January 31 plus February 28 plus March 31
        /// plus April 30 gives 120.
        /// </summary>
        public const string FDayOfYear = "DayOfYear";

        //*
        //*#3.条件函数
        //*
        public const string FIf = "If";

        //*
        //*#4.类型转换函数
        //*
        public const string FToDecimal = "ToDecimal";

        /// <summary>
        /// ToInteger keeps only the integer part, whether the operand is a real number or a numeric
        /// string. ToInteger("12.98") gives 12, not 13, and a string that cannot be converted gives
        /// 0.
        /// </summary>
        public const string FToInteger = "ToInteger";
        /// <summary>
        /// ToString is the only conversion whose help text places no limit on the operand type.
        /// Booleans and dates are rendered too, as in ToString(1 &lt; 2) giving "True".
        /// </summary>
        public const string FToString = "ToString";
        /// <summary>
        /// ToDate accepts only a string in yyyy-mm-dd form, returning ExpressionValueTypes.Date.
        /// </summary>
        public const string FToDate = "ToDate";
        /// <summary>
        /// ToBool maps numbers by comparing with zero, so 3.79 gives True and 0 gives False.
        /// Strings "True"/"T" and "False"/"F" are matched ignoring case, so "t" gives True.
        /// </summary>
        public const string FToBool = "ToBool";

        #endregion

        #region 属性

        //*
        //*#1.整体设置
        //*
        private SortedList<FunctionTypes, string> _FormulaTypeList;

        /// <summary>
        ///   加载本单元的所有函数名称列表
        /// </summary>
        public SortedList<FunctionTypes, string> FormulaTypeList
        {
            // Returns the instance built in the constructor, not a copy, so entries a caller adds
            // or removes through it are seen by every other user of this catalogue.
            get
            {
                return _FormulaTypeList;
            }
        }

        #endregion

        #region 构造方法

        /// <summary>
        ///   构造方法
        /// </summary>
        public FunctionDefInfoList()
        {
            //*
            //*#1.设置函数类型对应名称
            //*
            _FormulaTypeList = new SortedList<FunctionTypes, string>();
            // The property is used here rather than the field. This works only because
            // _FormulaTypeList was assigned on the previous line; the getter just returns the
            // field, so reordering these two steps would make this call fail on a null list.
            FormulaTypeList.Add(FunctionTypes.Math, "数学函数");
            // Each category is added exactly once. SortedList.Add throws ArgumentException on a
            // duplicate key, so adding a category twice would abort construction of the whole
            // catalogue.
            FormulaTypeList.Add(FunctionTypes.String, "字符函数");
            // DateTime is the category of the eleven date functions, from Year through DayOfYear.
            FormulaTypeList.Add(FunctionTypes.DateTime, "日期函数");
            // Logic is used only by If. That entry is registered with ExpressionValueTypes.Null
            // because, per its example text, the result takes the type of whichever branch is
            // chosen: an Integer for a true condition and a date for a false one in its two
            // samples.
            FormulaTypeList.Add(FunctionTypes.Logic, "逻辑函数");
            // Convert covers the five To* functions. After this line the constructor adds the
            // function definitions with the same Add, so any two name constants sharing a value
            // would make construction throw.
            FormulaTypeList.Add(FunctionTypes.Convert, "类型转换函数");

            //*
            //*#2.逐一加载函数定义信息
            //*
            //*
            //*#[数学函数]

            //*[绝对值函数]
            Add(FABS, new FunctionDefInfo(
                          FABS, "返回参数的绝对值。"
                          , FunctionTypes.Math, string.Format("{0}(exp1)", FABS)
                          , "exp1：要计算绝对值的数值或表达式。"
                          , ExpressionValueTypes.Decimal
                          , "参数可以是数值(实数或整数)，或者是数值型的表达式。"
                          , "  Abs(-3.4)  返回 3.4\r\n  Abs(2-6)   返回 4"));

            //*[向上取整函数]
            Add(FCEILING, new FunctionDefInfo(
                           FCEILING
                           , "返回大于或等于指定数字的最小整数。"
                           , FunctionTypes.Math, string.Format("{0}(exp1)", FCEILING)
                           , "exp1：指定数字。"
                           , ExpressionValueTypes.Integer
                           , "参数可以是数值(实数或整数)，或者是数值型的表达式。"
                           , "  Ceiling(3.4)        返回 4\r\n  Ceiling(2.1 + 6.2)  返回 9\r\n  Ceiling(-3.4)       返回 -3"));

            //*[平均值函数]
            Add(FAVE, new FunctionDefInfo(
                          FAVE
                          , "返回参数的平均值（算术平均值）。"
                          , FunctionTypes.Math, string.Format("{0}(exp1, exp2)", FAVE)
                          , "exp1，exp2：需要计算平均值的表达式或数值。"
                          , ExpressionValueTypes.Decimal
                          , "参数可以是数值(实数或整数)，或者是数值型的表达式。"
                          , "  Ave(7,9)      返回 8\r\n  Ave(3.6, 4)   返回 3.8\r\n  Ave(3+6, 2*5) 返回 9.5"));

            //*[求和函数]
            Add(FSUM, new FunctionDefInfo(
                          FSUM
                          , "返回参数的和。"
                          , FunctionTypes.Math, string.Format("{0}(exp1, exp2)", FSUM)
                          , "exp1，exp2：需要求和的表达式或数值。"
                          , ExpressionValueTypes.Decimal
                          , "参数可以是数值(实数或整数)，或者是数值型的表达式。"
                          , "  \r\n  Sum(2, 4)     返回 6\r\n  Sum(1.8, 5)   返回 6.8\r\n  Sum(3*4, 4-1) 返回 15"));

            //*[最小值函数]
            Add(FMIN, new FunctionDefInfo(
                          FMIN
                          , "返回两个数字中较小的一个。"
                          , FunctionTypes.Math, string.Format("{0}(exp1, exp2)", FMIN)
                          , "exp1，exp2：需要比较的两个数字。"
                          , ExpressionValueTypes.Decimal
                          , "参数可以是数值(实数或整数)，或者是数值型的表达式。"
                          , "  \r\n  Min(5,2)      返回 2\r\n  Min(6.1, 5.8) 返回 5.8\r\n  Min(2*7, 6-2) 返回 4"));

            //*[向下取整函数]
            Add(FFLOOR, new FunctionDefInfo(
                           FFLOOR
                           , "返回小于或等于指定数字的最大整数。"
                           , FunctionTypes.Math, string.Format("{0}(exp1)", FFLOOR)
                           , "exp1：指定数字。"
                           , ExpressionValueTypes.Integer
                           , "参数可以是数值(实数或整数)，或者是数值型的表达式。"
                           , "  \r\n  Floor(3.4)        返回 3\r\n  Floor(2.1 + 6.2)  返回 8\r\n  Floor(-3.4)       返回 -4"));

            //*[对数运算函数]
            Add(FLog, new FunctionDefInfo(
                          FLog
                          , "返回指定数字在使用指定底时的对数。"
                          , FunctionTypes.Math, string.Format("{0}(exp1, exp2)", FLog)
                          , "exp1：要查找其对数的数字。\r\n  exp2：对数的底。"
                          , ExpressionValueTypes.Decimal
                          , "参数可以是数值(实数或整数)，或者是数值型的表达式。\r\n  计算以 2 为底 8 的对数。"
                          , "  Log(8, 2)  返回 3"));

            //*[幂运算函数]
            Add(FPow, new FunctionDefInfo(
                          FPow
                          , "返回指定数字的指定次幂。"
                          , FunctionTypes.Math, string.Format("{0}(exp1, exp2)", FPow)
                          , "exp1：要乘幂的实数。\r\n  exp2：指定幂的实数。"
                          , ExpressionValueTypes.Decimal
                          , "计算 exp1 的 exp2 次幂。"
                          , "  Pow(2, 4) 返回 16"));

            //*[四舍五入函数]
            Add(FRound, new FunctionDefInfo(
                           FRound
                           , "返回参数四舍五入后的值。"
                           , FunctionTypes.Math, string.Format("{0}(exp1, exp2)", FRound)
                           , "exp1：要四舍五入的数值或表达式。\r\n  exp2：舍入的位数。"
                           , ExpressionValueTypes.Decimal
                           , "exp1参数可以是数值(实数或整数)，或者是数值型的表达式。\r\n  exp2参数是整数类型(必须大于0)。"
                           , "  Round(-3.4, 0)   返回 -3\r\n  Round(1.517, 2)  返回 1.52"));

            //*[截取函数]
            Add(FTruncate, new FunctionDefInfo(
                            FTruncate, "返回指定数字的整数部分。"
                            , FunctionTypes.Math, string.Format("{0}(exp1)", FTruncate)
                            , "exp1：要截断的数字。"
                            , ExpressionValueTypes.Integer
                            , "参数可以是数值(实数或整数)，或者是数值型的表达式。"
                            , "  Truncate(1.2)  返回 1"));



            //*
            //*#[字符处理函数]

            //*[返回字符串长度函数]
            Add(FLen, new FunctionDefInfo(
                          FLen, "返回字符串的长度。"
                          , FunctionTypes.String, string.Format("{0}(exp1)", FLen)
                          , "exp1：需要计算长度的字符串。"
                          , ExpressionValueTypes.Integer
                          , "参数可以是字符串，或者是字符型的表达式。"
                          , "  Len(\"你好\")        返回 2\r\n  Len(\"ab\" + \"cd\")   返回 4"));

            //*[转换为大写函数]
            Add(FUcase, new FunctionDefInfo(
                            FUcase, "返回大写的字符串。"
                            , FunctionTypes.String, string.Format("{0}(exp1)", FUcase)
                            , "exp1：需要转换大写的字符串。"
                            , ExpressionValueTypes.String
                            , "参数可以是字符串，或者是字符型的表达式。"
                            , "  UCase(\"abcd\")        返回 \"ABCD\"\r\n  UCase(\"ab\" + \"cd\")   返回 \"ABCD\""));

            //*[转换为小写函数]
            Add(FLCase, new FunctionDefInfo(
                            FLCase, "返回小写的字符串。"
                            , FunctionTypes.String, string.Format("{0}(exp1)", FLCase)
                            , "exp1：需要转换小写的字符串。"
                            , ExpressionValueTypes.String
                            , "参数可以是字符串，或者是字符型的表达式。"
                            , "  \r\n  LCase(\"aBCD\")      返回 \"abcd\"\r\n  LCase(\"AB\" + \"CD\") 返回 \"abcd\""));

            //*[字符串尾部匹配函数]
            Add(FEOF, new FunctionDefInfo(
                          FEOF, "确定字符串的末尾是否与指定的字符串匹配。"
                          , FunctionTypes.String, string.Format("{0}(exp1, exp2)", FEOF)
                          , "exp1：待匹配字符串。\r\n  exp2：匹配字符串。"
                          , ExpressionValueTypes.Boolean
                          , "参数可以是字符串，或者是字符型的表达式。\r\n  注意：本函数对字符串的大小写敏感。"
                          ,
                          "  EOF(\"Hello world!\", \"world!\")  返回 True\r\n  EOF(\"Hello world!\", \"World!\")  返回 False\r\n  EOF(\"Hello world!\", \"world\")   返回 False"));

            //*[字符串开头匹配函数]
            Add(FSOF, new FunctionDefInfo(
                          FSOF, "确定字符串的开头是否与指定的字符串匹配。"
                          , FunctionTypes.String, string.Format("{0}(exp1, exp2)", FSOF)
                          , "exp1：待匹配字符串。\r\n  exp2：匹配字符串。"
                          , ExpressionValueTypes.Boolean
                          , "参数可以是字符串，或者是字符型的表达式。\r\n  注意：本函数对字符串的大小写敏感。"
                          , "  SOF(\"Hello world!\", \"Hello\")  返回 True\r\n  SOF(\"Hello world!\", \"hello\")  返回 False"));

            //*[字符串查找函数]
            Add(FFind, new FunctionDefInfo(
                           FFind, "查找指定字符串在目标字符串中第一次出现的位置。"
                           , FunctionTypes.String, string.Format("{0}(exp1, exp2)", FFind)
                           , "exp1：目标字符串。\r\n  exp2：匹配字符串。"
                           , ExpressionValueTypes.Integer
                           , "参数可以是字符串，或者是字符型的表达式。\r\n  注意：本函数对字符串的大小写敏感。\r\n  位置从0开始，如果查询不到，则返回-1。"
                           , "  Find(\"Hello world!\", \"world\")  返回 6\r\n  Find(\"Hello world!\", \"a\")      返回 -1"));

            //*[字符串比较函数]
            Add(FComp, new FunctionDefInfo(
                           FComp, "比较两个字符串。"
                           , FunctionTypes.String, string.Format("{0}(exp1, exp2, exp3)", FComp)
                           , "exp1、exp2：待比较的字符串。\r\n  exp3：比较时是否忽略大小写"
                           , ExpressionValueTypes.Integer
                           , "参数exp1、exp2可以是字符串，或者是字符型的表达式。\r\n  参数exp3必须是逻辑值或逻辑表达式。\r\n  如果 exp1 小于 exp2，函数返回 -1\r\n  如果 exp1 等于 exp3，函数返回 0\r\n  如果 exp1 大于 exp2，函数返回 1"
                           , "  Comp(\"abc\", \"aBc\", True)  返回 0\r\n  Comp(\"abc\", \"aBc\", False) 返回 -1"));

            //*[左侧子串函数]
            Add(FLeft, new FunctionDefInfo(
                           FLeft, "返回目标字符串的左边子串。"
                           , FunctionTypes.String, string.Format("{0}(exp1, exp2)", FLeft)
                           , "exp1：目标字符串。\r\n  exp2：左边子串的长度。"
                           , ExpressionValueTypes.String
                           , "参数exp1可以是字符串，或者是字符型的表达式。\r\n  参数exp2必须是整数值且大于等于0。\r\n  如果参数exp2的实际值大于exp1的长度，则函数返回exp1。"
                           , "  Left(\"Hello world!\", 5)   返回 Hello\r\n  Left(\"Hello world!\", 50)  返回 Hello world!"));

            //*[右侧子串函数]
            Add(FRight, new FunctionDefInfo(
                            FRight, "返回目标字符串的右边子串。"
                            , FunctionTypes.String, string.Format("{0}(exp1, exp2)", FRight)
                            , "exp1：目标字符串。\r\n  exp2：右边子串的长度。"
                            , ExpressionValueTypes.String
                            , "参数exp1可以是字符串，或者是字符型的表达式。\r\n  参数exp2必须是整数值且大于等于0。\r\n  如果参数exp2的实际值大于exp1的长度，则函数返回exp1。"
                            , "  Right(\"Hello world!\", 6)   返回 world!\r\n  Right(\"Hello world!\", 20)  返回 Hello world!"));

            //*[子串函数]
            Add(FSubString, new FunctionDefInfo(
                                FSubString, "返回目标字符串的子字符串。"
                                , FunctionTypes.String, string.Format("{0}(exp1, exp2, exp3)", FSubString)
                                , "exp1：目标字符串。\r\n  exp2：子字符串的起始位置（从0开始）。\r\n  exp3：子字符串的长度。"
                                , ExpressionValueTypes.String
                                , "参数exp1可以是字符串，或者是字符型的表达式。\r\n  参数exp2必须是整数值，且必须大于等于0。\r\n  参数exp3必须是整数值，且必须大于等于0。\r\n  如果参数exp2所指定的起始位置不在exp1内，则函数返回空字符串。"
                                , "  SubString(\"Hello world!\", 0, 5)  返回 Hello\r\n  SubString(\"Hello world!\",20, 5)  返回空字符串\r\n  SubString(\"Hello world!\", 4,50)  返回 ello world!\r\n  SubString(\"Hello world!\", 4, 0)  返回空字符串"));

            //*[去除左边空格函数]
            Add(FLTrim, new FunctionDefInfo(
                            FLTrim, "去除目标字符串的左边空格。"
                            , FunctionTypes.String, string.Format("{0}(exp1)", FLTrim)
                            , "exp1：目标字符串。"
                            , ExpressionValueTypes.String
                            , "参数可以是字符串，或者是字符型的表达式。"
                            , "  LTrim(\"  abcd\")  返回 \"abcd\""));

            //*[去除右边空格函数]
            Add(FRTrim, new FunctionDefInfo(
                            FRTrim, "去除目标字符串的右边空格。"
                            , FunctionTypes.String, string.Format("{0}(exp1)", FRTrim)
                            , "exp1：目标字符串。"
                            , ExpressionValueTypes.String
                            , "参数可以是字符串，或者是字符型的表达式。"
                            , "  RTrim(\"abcd  \")  返回 \"abcd\""));

            //*[去除前后空格函数]
            Add(FTrim, new FunctionDefInfo(
                           FTrim, "去除目标字符串的前后空格。"
                           , FunctionTypes.String, string.Format("{0}(exp1)", FTrim)
                           , "exp1：目标字符串。"
                           , ExpressionValueTypes.String
                           , "参数可以是字符串，或者是字符型的表达式。"
                           , "  Trim(\"   abcd  \")  返回 \"abcd\""));

            //*[替换函数]
            Add(FReplace, new FunctionDefInfo(
                              FReplace
                              , "使用指定字符串，替换源字符串中的匹配字符串，并返回替换后的字符串。"
                              , FunctionTypes.String, string.Format("{0}(exp1, exp2, exp3)", FReplace)
                              , "exp1：源字符串。\r\n  exp2：匹配字符串。\r\n  exp3：指定的替换字符串。"
                              , ExpressionValueTypes.String
                              , "参数exp1、exp2、exp3可以是字符串，或者是字符型的表达式。"
                              , "  Replace(\"Hello world!\", \"w\", \"W\")  返回 \"Hello World!\""));

            //*[左侧补齐函数]
            Add(FPadLeft, new FunctionDefInfo(
                              FPadLeft
                              , "右对齐指定的字符串，在左边用空格或指定的字符填充以达到指定的总长度。"
                              , FunctionTypes.String, string.Format("{0}(exp1, exp2, exp3)", FPadLeft)
                              , "exp1:结果字符串的总长度。\r\n  exp2:待对齐的字符串\r\n  exp3:填充字符。"
                              , ExpressionValueTypes.String
                              , "参数exp1可以是整数，或者是整数型的表达式。\r\n  参数exp2可以是字符，或者是字符型的表达式。\r\n  参数exp3可以是字符，或者是字符型的表达式。\r\n  如果exp1小于0，将导致函数计算错误，\r\n  如果exp3长度大于1，则取exp3的第一个字符作为填充字符。"
                              , "  PadLeft(5, \"abc\", \"*\")  返回 \"**abc\"\r\n  PadLeft(5, \"abc\", \"中国\")  返回 \"中中abc\""));

            //*[右侧补齐函数]
            Add(FPadRight, new FunctionDefInfo(
                               FPadRight
                               , "左对齐指定的字符串，在右边用空格或指定的字符填充以达到指定的总长度。"
                               , FunctionTypes.String, string.Format("{0}(exp1, exp2, exp3)", FPadRight)
                               , "exp1:结果字符串的总长度。\r\n  exp2:待对齐的字符串\r\n  exp3:填充字符。"
                               , ExpressionValueTypes.String
                               , "参数exp1可以是整数，或者是整数型的表达式。\r\n  参数exp2可以是字符，或者是字符型的表达式。\r\n  参数exp3可以是字符，或者是字符型的表达式。\r\n  如果exp1小于0，将导致函数计算错误，\r\n  如果exp3长度大于1，则取exp3的第一个字符作为填充字符。"
                               , "  PadRight(5, \"abc\", \"*\")  返回 \"abc**\"\r\n  PadRight(5, \"abc\", \"中国\")  返回 \"abc中中\""));

            //*[插入函数]
            Add(FInsert, new FunctionDefInfo(
                             FInsert, "在源字符串中的指定位置，插入指定字符串。"
                             , FunctionTypes.String, string.Format("{0}(exp1, exp2, exp3)", FInsert)
                             , "exp1:源字符串。\r\n  exp2:源字符串的指定位置\r\n  exp3:待插入字符串。"
                             , ExpressionValueTypes.String
                             , "参数exp1可以是字符串，或者是字符型的表达式。\r\n  参数exp2可以是整数，或者是整数型的表达式。\r\n  参数exp3可以是字符串，或者是字符型的表达式。\r\n  如果exp2的值小于0，则在exp1的开头插入，\r\n  如果exp2的值大于exp1的总长度，则在exp1的末尾插入"
                             , "  Insert(\"ab\", 1, \"*\")  返回 \"a*b\"\r\n  Insert(\"ab\", -1, \"*\")  返回 \"*ab\"\r\n  Insert(\"ab\", 5, \"*\")  返回 \"ab*\""));

            //*[重复字符串函数]
            Add(FRepeat, new FunctionDefInfo(
                             FRepeat
                             , "按指定次数，复制指定字符串。"
                             , FunctionTypes.String, string.Format("{0}(exp1, exp2)", FRepeat)
                             , "exp1:待复制字符串。\r\n  exp2:复制的次数。"
                             , ExpressionValueTypes.String
                             , "参数exp1可以是字符串，或者是字符型的表达式。\r\n  参数exp2可以是整数，或者是整数型的表达式。\r\n  如果exp2的值小于等于0，则返回空字符串。"
                             , "  Repeat(\"ab\", 1)  返回 \"ab\"\r\n  Repeat(\"ab\", 3)  返回 \"ababab\"\r\n  Repeat(\"ab\", 0)  返回 \"\""));



            //*
            //*#[日期时间函数]

            //*[返回年份函数]
            Add(FYear, new FunctionDefInfo(
                           FYear, "返回日期的年份。"
                           , FunctionTypes.DateTime, string.Format("{0}(exp1)", FYear)
                           , "exp1：需要计算年份的日期值。"
                           , ExpressionValueTypes.Integer
                           , "参数可以是日期值，或者是日期型的表达式。"
                           , "  Year(#2007-08-23#)  返回 2007"));

            //*[返回月份函数]
            Add(FMonth, new FunctionDefInfo(
                            FMonth, "返回日期的月份。"
                            , FunctionTypes.DateTime, string.Format("{0}(exp1)", FMonth)
                            , "exp1：需要计算月份的日期值。"
                            , ExpressionValueTypes.Integer
                            , "参数可以是日期值，或者是日期型的表达式。"
                            , "  Month(#2007-08-23#)  返回 8"));

            //*[返回天数函数]
            Add(FDay, new FunctionDefInfo(
                          FDay, "返回参数所表示日期为对应月份中的第几天。"
                          , FunctionTypes.DateTime, string.Format("{0}(exp1)", FDay)
                          , "exp1：需要计算该月第几天的日期值。"
                          , ExpressionValueTypes.Integer
                          , "参数可以是日期值，或者是日期型的表达式。"
                          , "  Day(#2007-08-23#)  返回 23"));

            //*[返回计算机当前时间函数]
            Add(FNow, new FunctionDefInfo(
                          FNow, "返回计算机上的当前日期。"
                          , FunctionTypes.DateTime, string.Format("{0}()", FNow)
                          , ""
                          , ExpressionValueTypes.Date
                          , ""
                          , "  Now()  返回执行此函数时，计算机的当前日期。"));

            //*[日期增加天数函数]
            Add(FAddDays, new FunctionDefInfo(
                              FAddDays
                              , "在日期值上增加指定的天数，并返回增加后的日期值。"
                              , FunctionTypes.DateTime, string.Format("{0}(exp1, exp2)", FAddDays)
                              , "exp1：需要增加天数的日期值。\r\n  exp2：增加的天数。"
                              , ExpressionValueTypes.Date
                              , "参数exp1可以是日期值，或者是日期型的表达式。参数exp2必须是整数值（可以为负数）。"
                              , "  AddDays(#2008-01-07#, 8)   返回 #2008-01-15#\r\n  AddDays(#2008-01-07#, -8)  返回 #2007-13-30#"));

            //*[日期增加月数函数]
            Add(FAddMonths, new FunctionDefInfo(
                                FAddMonths
                                , "在日期值上增加指定的月份数，并返回增加后的日期值。"
                                , FunctionTypes.DateTime, string.Format("{0}(exp1, exp2)", FAddMonths)
                                , "exp1：需要增加月份数的日期值。\r\n  exp2：增加的月份数。"
                                , ExpressionValueTypes.Date
                                , "参数exp1可以是日期值，或者是日期型的表达式。\r\n  参数exp2必须是整数值（可以为负数）。\r\n  如果增加后的日期不是有效日期，那么将使用新日期所在月的最后一个有效日。例如，3月31日 + 1个月 = 4月30日。"
                                , "  AddMonths(#2008-01-07#, 2) 返回 #2008-03-07#\r\n  AddMonths(#2008-01-07#,-2) 返回 #2007-12-07#\r\n  AddMonths(#2008-10-31#, 1) 返回 #2008-11-30#"));

            //*[日期增加年数函数]
            Add(FAddYears, new FunctionDefInfo(
                               FAddYears
                               , "在日期值上增加指定的年份数，并返回增加后的日期值。"
                               , FunctionTypes.DateTime, string.Format("{0}(exp1, exp2)", FAddYears)
                               , "exp1：需要增加月份数的日期值。\r\n  exp2：增加的年份数。"
                               , ExpressionValueTypes.Date
                               , "参数exp1可以是日期值，或者是日期型的表达式。\r\n  参数exp2必须是整数值（可以为负数）。\r\n  如果增加后的日期不是有效日期，那么将使用新日期所在月的最后一个有效日。例如，2008年2月29日 + 1年 = 2009年2月28日。"
                               , "  AddYears(#2008-04-30#, 1) 返回 #2009-04-30#\r\n  AddYears(#2008-02-29#, 1) 返回 #2009-02-28#"));

            //*[计算月份天数函数]
            Add(FDaysInMonth, new FunctionDefInfo(
                                  FDaysInMonth
                                  , "返回指定年和月中的天数。"
                                  , FunctionTypes.DateTime, string.Format("{0}(exp1)", FDaysInMonth)
                                  , "exp1：需要计算月份所包含天数的日期值。"
                                  , ExpressionValueTypes.Integer
                                  , "参数可以是日期值，或者是日期型的表达式。"
                                  , "  DaysInMonth(#2008-13-23#)  返回 31\r\n  DaysInMonth(#2008-02-12#)  返回 29"));

            //*[计算是否是闰年函数]
            Add(FIsLeapYear, new FunctionDefInfo(
                                 FIsLeapYear
                                 , "判断指定的日期年份是否闰年。"
                                 , FunctionTypes.DateTime, string.Format("{0}(exp1)", FIsLeapYear)
                                 , "exp1：需要判断是否闰年的日期值。"
                                 , ExpressionValueTypes.Boolean
                                 , "参数可以是日期值，或者是日期型的表达式。"
                                 , "  IsLeapYear(#2008-04-30#)  返回 True\r\n  IsLeapYear(#2009-04-30#)  返回 False"));

            //*[计算星期函数]
            Add(FDayOfWeek, new FunctionDefInfo(
                                FDayOfWeek
                                , "返回指定日期是星期几。"
                                , FunctionTypes.DateTime, string.Format("{0}(exp1)", FDayOfWeek)
                                , "exp1：需要计算星期的日期值。"
                                , ExpressionValueTypes.Integer
                                , "参数可以是日期值，或者是日期型的表达式。\r\n  如果日期值是13月份，则本函数返回-1。"
                                , "  DayOfWeek(#2009-01-07#)  返回 3\r\n  DayOfWeek(#2009-13-24#)  返回 -1"));

            //*[计算当前天数函数]
            Add(FDayOfYear, new FunctionDefInfo(
                                FDayOfYear
                                , "返回指定日期在一年中是第几天。"
                                , FunctionTypes.DateTime, string.Format("{0}(exp1)", FDayOfYear)
                                , "exp1：需要计算天数的日期值。"
                                , ExpressionValueTypes.Integer
                                , "参数可以是日期值，或者是日期型的表达式。\r\n  如果日期值是13月份，则本函数返回-1。"
                                , "  DayOfYear(#2009-04-30#)  返回 120\r\n  DayOfYear(#2009-13-24#)  返回 -1"));



            //*
            //*#[逻辑函数]

            //*[IF函数]
            Add(FIf, new FunctionDefInfo(
                         FIf, "根据逻辑条件取对应值。"
                         , FunctionTypes.Logic, string.Format("{0}(exp1, exp2, exp3)", FIf)
                         , "exp1：逻辑条件。\r\n  exp2：当exp1为True时的返回值。\r\n  exp3：当exp1为False时的返回值。"
                         , ExpressionValueTypes.Null
                         , "参数exp1必须是逻辑值或逻辑表达式，参数exp2、exp3可以是任意类型或表达式。"
                         , "  If(2>1, 1, #2009-04-30#) 返回 1(类型为整数)\r\n  If(2=1, 1, #2009-04-30#) 返回 #2009-04-30#(类型为日期)"));


            //*
            //*#[转换为小数函数]
            Add(FToDecimal, new FunctionDefInfo(
                                FToDecimal, "将传入参数转换为实数数值。"
                                , FunctionTypes.Convert, string.Format("{0}(exp1)", FToDecimal)
                                , "exp1：要转换的值或表达式。"
                                , ExpressionValueTypes.Decimal
                                , "参数类型可以是实数、整数、字符串。\r\n  参数如果是字符串，必须保证字符串能够转换为数值，否则函数返回0。"
                                , "  ToDecimal(3)        返回 3 (实数类型)\r\n  ToDecimal(\"12.34\")  返回 12.34"));

            //*[转换为整数函数]
            Add(FToInteger, new FunctionDefInfo(
                                FToInteger
                                , "将传入参数转换为整数数值。"
                                , FunctionTypes.Convert, string.Format("{0}(exp1)", FToInteger)
                                , "exp1：要转换的值或表达式。"
                                , ExpressionValueTypes.Integer
                                , "参数类型可以是实数、整数、字符串。\r\n  参数如果是实数值，则函数只返回实数值的整数部分。\r\n  参数如果是字符串，则函数只返回对应数值的整数部分，并且必须保证字符串能够转换为数值，否则函数返回0。"
                                , "  ToInteger(3.79)    返回 3  (整数类型)\r\n  ToInteger(\"12\")    返回 12 (整数类型)\r\n  ToInteger(\"12.98\") 返回 12 (整数类型)"));

            //*[转换为字符串函数]
            Add(FToString, new FunctionDefInfo(
                               FToString
                               , "将传入参数转换为字符串。"
                               , FunctionTypes.Convert, string.Format("{0}(exp1)", FToString)
                               , "exp1：要转换的值或表达式。"
                               , ExpressionValueTypes.String
                               , "参数类型没有限制。"
                               , "  ToString(3.79)         返回 \"3.79\"\r\n  ToString(12)           返回 \"12\"\r\n  ToString(#2007-03-09#) 返回 \"2007-03-09\"\r\n  ToString(1 < 2)        返回 \"True\""));

            //*[转换为日期函数]
            Add(FToDate, new FunctionDefInfo(
                             FToDate
                             , "将传入参数转换为日期。"
                             , FunctionTypes.Convert, string.Format("{0}(exp1)", FToDate)
                             , "exp1：要转换的字符串或字符串表达式。"
                             , ExpressionValueTypes.Date
                             , "参数类型必须是字符串，并且格式为\"yyyy-mm-dd\""
                             , "  ToDate(\"2007-03-09\") 返回 #2007-03-09#"));

            //*[转换为逻辑值函数]
            Add(FToBool, new FunctionDefInfo(
                             FToBool
                             , "将传入参数转换为逻辑值。"
                             , FunctionTypes.Convert, string.Format("{0}(exp1)", FToBool)
                             , "exp1：要转换的值或表达式。"
                             , ExpressionValueTypes.Boolean
                             , "参数类型可以是实数、整数、字符串。\r\n  参数如果是实数或整数，则参数值不等于0时，返回逻辑值True，参数值等于0时，返回逻辑值False。\r\n  参数如果是字符串，则参数值为\"True\"或\"T\"（忽略大小写）时，返回逻辑值True，参数值为\"False\"或\"F\"（忽略大小写）时，返回逻辑值False"
                             , "  ToBool(3.79)    返回 True\r\n  ToBool(0)       返回 False\r\n  ToBool(\"True\")  返回 True\r\n  ToBool(\"t\")     返回 True\r\n  ToBool(\"false\") 返回 False\r\n  ToBool(\"F\")     返回 False"));
        }

        #endregion

        /// <summary>
        ///   功能描述：获取函数列表中的所有函数定义
        /// </summary>
        public List<FunctionDefInfo> GetAllFunctions()
        {
            // A fresh list is built on each call, so adding to or removing from the result never
            // changes which entries this catalogue holds.
            List<FunctionDefInfo> functionList = new List<FunctionDefInfo>();
            // Values enumerates in key order, so the result is sorted by function name, not by
            // registration order. With the 45 constructor entries, it begins Abs, AddDays,
            // AddMonths, AddYears, Ave.
            functionList.AddRange(Values);

            // The list is never null; it is empty only if every entry has been removed from the
            // catalogue.
            return functionList;
        }


        /// <summary>
        /// 按函数类型查询函数列表
        /// </summary>
        /// <param name="type">函数类型</param>
        /// <returns>函数列表</returns>
        public List<FunctionDefInfo> GetFunctionsByType(FunctionTypes type)
        {
            // A new list per call, so a category with no matching entries yields an empty list,
            // never null.
            List<FunctionDefInfo> functionList = new List<FunctionDefInfo>();

            // This is a linear scan over every entry; the sorted key is the name, not the
            // category, so it cannot narrow the search. With the 45 built-in entries, each call
            // makes 45 comparisons.
            foreach (var function in Values)
            {
                // Each entry's FunctionType is compared with the requested category. Entries whose
                // category matches none passed by the caller are simply skipped.
                if (function.FunctionType == type)
                {
                    // Matches are appended in key order. For FunctionTypes.Math, the constructor
                    // entries come out as Abs, Ave, Ceiling, Floor, Log, Min, Pow, Round, Sum,
                    // Truncate: ten in all.
                    functionList.Add(function);
                }
            }

            // For FunctionTypes.Logic this holds only the If entry, and for Convert the five To*
            // entries.
            return functionList;
        }
    }
}
