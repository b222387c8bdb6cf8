/*
 * Turns an expression string into a list of Symbol tokens, then checks or evaluates that list by
 * recursive descent. WordAnalyze scans the characters into symbols and closes every successful
 * list with an End symbol. GrammarAnalyze and Caculate store the list and the variable dictionary
 * in fields and walk the list with a shared cursor, CurSymbolPos with CurSymbol, through the chain
 * F_E down to F_E_K, one method per precedence level. Names registered in FunctionHandlerMapping
 * are dispatched to handlers that parse their own arguments from the same cursor. Errors travel in
 * the caller's ErrorInfo, and the grammar methods unwind with DefaultNullValue once it holds one.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using Microsoft.VisualBasic;
using NordaTor.Utility;
using NordaTor.Utility.DateTimeEx;

namespace NordaTor.Common.Expression.PhraseAnalyzer
{
    public partial class Analyzer
    {
        /// <summary>
        /// Prepares the state that every call shares: a reusable StringBuilder, one Null value
        /// returned on error paths, and the table of built-in functions. The symbol list, variable
        /// dictionary and cursor are not set here. GrammarAnalyze or Caculate assigns them before
        /// any grammar method runs, so calling F_E or a handler on a fresh instance has no list to
        /// read.
        /// </summary>
        public Analyzer()
        {
            mStringBuilderHelper = new StringBuilder();
            // This single instance is what nearly every failing grammar step and handler returns,
            // so many error results are the same object.
            mDefaultNullValue = new ExpressionValue(ExpressionValueTypes.Null);
            #region 添加函数处理指针
            // Keys are stored upper-cased, and both the lexer and F_F upper-case the identifier
            // before looking it up, so abs, ABS and Abs all reach the Abs handler. Hashtable.Add
            // throws ArgumentException on a duplicate key, so registering the same name twice
            // makes the constructor fail.
            mFunctionHandlerMapping = new Hashtable();
            //数学函数
            mFunctionHandlerMapping.Add("Abs".ToUpper(), new FunctionHandler(Abs));
            mFunctionHandlerMapping.Add("Ceiling".ToUpper(), new FunctionHandler(Ceiling));
            mFunctionHandlerMapping.Add("Sum".ToUpper(), new FunctionHandler(Sum));
            mFunctionHandlerMapping.Add("Ave".ToUpper(), new FunctionHandler(Ave));
            mFunctionHandlerMapping.Add("Min".ToUpper(), new FunctionHandler(Min));
            mFunctionHandlerMapping.Add("Floor".ToUpper(), new FunctionHandler(Floor));
            mFunctionHandlerMapping.Add("Log".ToUpper(), new FunctionHandler(Log));
            mFunctionHandlerMapping.Add("Pow".ToUpper(), new FunctionHandler(Pow));
            mFunctionHandlerMapping.Add("Round".ToUpper(), new FunctionHandler(Round));
            mFunctionHandlerMapping.Add("Truncate".ToUpper(), new FunctionHandler(Truncate));
            //字符串函数
            mFunctionHandlerMapping.Add("Len".ToUpper(), new FunctionHandler(Len));
            mFunctionHandlerMapping.Add("UCase".ToUpper(), new FunctionHandler(UCase));
            mFunctionHandlerMapping.Add("LCase".ToUpper(), new FunctionHandler(LCase));
            mFunctionHandlerMapping.Add("EOF".ToUpper(), new FunctionHandler(EOF));
            mFunctionHandlerMapping.Add("SOF".ToUpper(), new FunctionHandler(SOF));
            mFunctionHandlerMapping.Add("Find".ToUpper(), new FunctionHandler(Find));
            mFunctionHandlerMapping.Add("Comp".ToUpper(), new FunctionHandler(Comp));
            mFunctionHandlerMapping.Add("Left".ToUpper(), new FunctionHandler(Left));
            mFunctionHandlerMapping.Add("Right".ToUpper(), new FunctionHandler(Right));
            // The key becomes SUBSTRING, so the expression may spell the name Substring, SUBSTRING
            // or SubString.
            mFunctionHandlerMapping.Add("SubString".ToUpper(), new FunctionHandler(SubString));
            mFunctionHandlerMapping.Add("LTrim".ToUpper(), new FunctionHandler(LTrim));
            mFunctionHandlerMapping.Add("RTrim".ToUpper(), new FunctionHandler(RTrim));
            mFunctionHandlerMapping.Add("Trim".ToUpper(), new FunctionHandler(Trim));
            mFunctionHandlerMapping.Add("Replace".ToUpper(), new FunctionHandler(Replace));
            mFunctionHandlerMapping.Add("PadLeft".ToUpper(), new FunctionHandler(PadLeft));
            mFunctionHandlerMapping.Add("PadRight".ToUpper(), new FunctionHandler(PadRight));
            mFunctionHandlerMapping.Add("Insert".ToUpper(), new FunctionHandler(Insert));
            mFunctionHandlerMapping.Add("Repeat".ToUpper(), new FunctionHandler(Repeat));
            //日期函数
            mFunctionHandlerMapping.Add("Year".ToUpper(), new FunctionHandler(Year));
            mFunctionHandlerMapping.Add("Month".ToUpper(), new FunctionHandler(Month));
            mFunctionHandlerMapping.Add("Day".ToUpper(), new FunctionHandler(Day));
            mFunctionHandlerMapping.Add("Now".ToUpper(), new FunctionHandler(Now));
            mFunctionHandlerMapping.Add("AddDays".ToUpper(), new FunctionHandler(AddDays));
            mFunctionHandlerMapping.Add("AddMonths".ToUpper(), new FunctionHandler(AddMonths));
            mFunctionHandlerMapping.Add("AddYears".ToUpper(), new FunctionHandler(AddYears));
            mFunctionHandlerMapping.Add("DaysInMonth".ToUpper(), new FunctionHandler(DaysInMonth));
            mFunctionHandlerMapping.Add("IsLeapYear".ToUpper(), new FunctionHandler(IsLeapYear));
            // DayOfWeek here is the private handler of this class; the delegate signature (bool,
            // ErrorInfo) selects it over System.DayOfWeek.
            mFunctionHandlerMapping.Add("DayOfWeek".ToUpper(), new FunctionHandler(DayOfWeek));
            mFunctionHandlerMapping.Add("DayOfYear".ToUpper(), new FunctionHandler(DayOfYear));
            //其他函数
            mFunctionHandlerMapping.Add("If".ToUpper(), new FunctionHandler(If));
            //类型转换函数
            mFunctionHandlerMapping.Add("ToDecimal".ToUpper(), new FunctionHandler(ToDecimal));
            mFunctionHandlerMapping.Add("ToInteger".ToUpper(), new FunctionHandler(ToInteger));
            // The method group ToString holds both object.ToString() and the private
            // ToString(bool, ErrorInfo). The FunctionHandler signature makes overload resolution
            // bind the two-argument handler, so the expression function ToString(x) reaches the
            // converter and not object.ToString.
            mFunctionHandlerMapping.Add("ToString".ToUpper(), new FunctionHandler(ToString));
            mFunctionHandlerMapping.Add("ToDate".ToUpper(), new FunctionHandler(ToDate));
            mFunctionHandlerMapping.Add("ToBool".ToUpper(), new FunctionHandler(ToBool));
            #endregion
        }

        #region 属性
        #region ArrayList SymbolList
        /// <summary>
        /// The symbol list under analysis. GrammarAnalyze and Caculate assign the caller's list
        /// here by reference, and every grammar method indexes it through CurSymbolPos.
        /// </summary>
        private ArrayList mSymbolList;
        private ArrayList SymbolList
        {
            get { return this.mSymbolList; }
        }
        #endregion

        #region Symbol CurSymbol
        /// <summary>
        /// The symbol at CurSymbolPos. Every step that advances the cursor updates both fields
        /// together, so the grammar methods can test CurSymbol instead of indexing the list again.
        /// </summary>
        private Symbol mCurSymbol;
        private Symbol CurSymbol
        {
            get { return this.mCurSymbol; }
            set { this.mCurSymbol = value; }
        }
        #endregion

        #region int CurSymbolPos
        /// <summary>
        /// Index of the symbol being examined. It starts at 0 for each GrammarAnalyze or Caculate
        /// call and only moves forward, one symbol per consumed token.
        /// </summary>
        private int mCurSymbolPos;
        private int CurSymbolPos
        {
            get { return this.mCurSymbolPos; }
            set { this.mCurSymbolPos = value; }
        }
        #endregion

        #region Dictionary<string, ExpressionValue> VariableMapping
        /// <summary>
        /// Variables visible to the grammar. F_E_K looks entries up with the identifier
        /// upper-cased, so only keys stored in upper case can be found.
        /// </summary>
        private Dictionary<string, ExpressionValue> mVariableMapping;
        private Dictionary<string, ExpressionValue> VariableMapping
        {
            get { return this.mVariableMapping; }
        }
        #endregion

        #region Hashtable FunctionHandlerMapping
        /// <summary>
        /// Maps upper-cased function names to FunctionHandler delegates. The lexer also consults it
        /// to classify a word as a function name before it checks variables and keywords.
        /// </summary>
        private Hashtable mFunctionHandlerMapping;
        private Hashtable FunctionHandlerMapping
        {
            get { return this.mFunctionHandlerMapping; }
        }
        #endregion

        #region StringBuilder StringBuilderHelper
        /// <summary>
        /// Scratch buffer used by Repeat. It is reset to length 0 before each use, so no text
        /// carries over from one call to the next.
        /// </summary>
        private StringBuilder mStringBuilderHelper;
        private StringBuilder StringBuilderHelper
        {
            get { return this.mStringBuilderHelper; }
        }
        #endregion

        #region ExpressionValue DefaultNullValue
        /// <summary>
        /// Shared Null-typed value for error paths. Once ErrorInfo holds an error its contents
        /// carry no meaning; callers decide by errorInfo, not by this value.
        /// </summary>
        private ExpressionValue mDefaultNullValue;
        private ExpressionValue DefaultNullValue
        {
            get { return this.mDefaultNullValue; }
        }
        #endregion

        #endregion
        #region 词法分析方法
        /// <summary>
        /// 词法分析，表达式的符号列表分割结果返回到符号列表中
        /// 
        /// 日期常量的格式为yyyy-mm-dd，分隔符必须为[-]字符
        /// </summary>
        /// <param name="expression">表达式</param>
        /// <param name="symbolList">符号列表</param>
        /// <param name="variableMapping">表达式的变量字典</param>
        /// <param name="errorInfo">出错信息</param>
        /// <returns>执行操作是否成功</returns>
        public bool WordAnalyze(string expression, 
            ArrayList symbolList, 
            Dictionary<string, ExpressionValue> variableMapping, 
            ErrorInfo errorInfo)
        {
            // The whole scan runs inside a try. Any exception thrown while scanning, such as
            // Convert.ToInt32 overflowing on a long literal or Substring reading past the end,
            // ends as an AppException entry in errorInfo and a false result instead of reaching
            // the caller.
            try
            {
                //初始化出错信息
                errorInfo.SetNoErrorInfo();                

                //如果表达式为空串，则产生词法错误
                if (expression.Length==0)
                {
                    //清空这个可能存在的符号表
                    symbolList.Clear();
                    // Position 0 is reported because there is no character to point at. Apart from
                    // this case the method only appends to symbolList and never clears it, so
                    // symbols from an earlier call stay in front of the new ones.
                    errorInfo.SetErrorInfo(ErrorInfoTypes.OtherError, "表达式长度为0。", 0);
                    return false;
                }

                // Only leading U+0020 spaces are removed. From here on, every position stored in
                // errorInfo counts from the first non-space character, not from the start of the
                // caller's string.
                expression = expression.TrimStart(' ');
               
                //设置表达式长度，表达式下标
                int expressionLength = expression.Length;
                // pos is the index of the next unread character. Each token branch leaves it on
                // the first character after the token, which the next pass of the loop then reads.
                int pos = 0;
                                              
                //设置当前读入字符及字符所对应的整数值
                char curChat=' ';
                // The branches below compare this UTF-16 code value against numeric character
                // codes: 48 to 57 for digits, 34 for the double quote, 35 for #, and so on.
                int curCharIntValue=0;

                //设置中间变量
                StringBuilder tempString = new StringBuilder();
                // A separate buffer for number literals, cleared at the start of each number, so
                // it never mixes with word or string text in tempString.
                StringBuilder tempNumberString = new StringBuilder();
                Symbol symbol;
                Symbol tempSymbol;
                int needLBracketCount = 0;

                //主循环
                do
                {                    
                    //获取当前字符
                    GetCurrentCharAndCharValue(expression, pos, ref curChat, ref curCharIntValue);

                    //跳过空格(在这里使用While语句而不使用If语句的原因是，本次字符为空格后，下一个字符可能还是空格)
                    while (curCharIntValue == (int)(char)32)
                    {
                        // Spaces at the end of the text still finish the scan successfully: the
                        // End symbol is appended and true returned. For example, "1 + 2  " yields
                        // 1, +, 2 and End.
                        pos += 1;

                        //若没有更多字符，则退出
                        if (pos < expressionLength)
                        {
                            GetCurrentCharAndCharValue(expression, pos, ref curChat, ref curCharIntValue);
                        }
                        else
                        {
                            symbolList.Add(new Symbol(SympolTypes.End, ""));
                            return true;
                        }
                    }
                    //[a-zA-Z0-9_,一-龥]
                    if ((curCharIntValue >= 97 && curCharIntValue <= 122)
                        || (curCharIntValue >= 65 && curCharIntValue <= 90) 
                        || (curCharIntValue == 95) 
                        || (curCharIntValue >= 0x4e00 && curCharIntValue <= 0x9fff))
                    {
                        // Word branch. A word starts with an ASCII letter, an underscore or a CJK
                        // ideograph and may continue with those characters or digits. The finished
                        // text is classified by ValidateAndSetSymbolForV_F_C_LO as a function, a
                        // variable, a Boolean constant or a logical operator keyword.
                        tempString.Length = 0;
                        while (true)
                        {
                            tempString.Append(curChat);

                            pos += 1;
                            if (pos == expressionLength)
                            {
                                // The word runs to the end of the expression, so it is classified,
                                // End is appended and the scan stops here. pos equals the
                                // expression length at this point.
                                symbol = ValidateAndSetSymbolForV_F_C_LO(tempString.ToString(), variableMapping, errorInfo, pos);
                                if (errorInfo.HaveErrorInfo())
                                {
                                    return false;
                                }
                                else
                                {
                                    symbolList.Add(symbol);
                                    symbolList.Add(new Symbol(SympolTypes.End, ""));
                                    return true;
                                }
                            }
                            GetCurrentCharAndCharValue(expression, pos, ref curChat, ref curCharIntValue);

                            // Digits are allowed only after the first character. So x1 is a single
                            // word, while 1x becomes the number 1 followed by a word x, which then
                            // has to be a known name.
                            if ((curCharIntValue >= 97 && curCharIntValue <= 122)
                                || (curCharIntValue >= 65 && curCharIntValue <= 90) 
                                || (curCharIntValue == 95) 
                                || (curCharIntValue >= 0x4e00 && curCharIntValue <= 0x9fa5)
                                || (curCharIntValue >= 48 && curCharIntValue <= 57))
                            {
                                continue;
                            }
                            else
                            {
                                // The character that ended the word stays unread at pos, so the
                                // next pass of the loop starts on it.
                                break;
                            }
                        }

                        // An unrecognised word stops the scan here.
                        // ValidateAndSetSymbolForV_F_C_LO has already recorded UnknownIdentify in
                        // errorInfo, and the symbol is not added to the list.
                        symbol = ValidateAndSetSymbolForV_F_C_LO(tempString.ToString(), variableMapping, errorInfo, pos);
                        if (errorInfo.HaveErrorInfo())
                        {
                            return false;
                        }
                        else
                        {
                            symbolList.Add(symbol);

                            //补充右括号符号
                            while (needLBracketCount > 0)
                            {
                                symbolList.Add(new Symbol(SympolTypes.RBracket, ")"));
                                needLBracketCount -= 1;
                            }

                            // In a do-while loop, continue goes to the pos < expressionLength
                            // test. pos is still inside the text, because the end-of-text case
                            // returned above.
                            continue;
                        }
                    }
                    else if (curCharIntValue >= 48 && curCharIntValue <= 57)
                    {
                        // Number branch. The integer digits are read first; a '.' directly after
                        // them switches to a decimal literal, which needs at least one digit after
                        // the point.
                        tempNumberString.Length = 0;

                        do
                        {
                            tempNumberString.Append(curChat);

                            pos += 1;
                            if (pos == expressionLength)
                            {
                                symbol = new Symbol(SympolTypes.NumberConstant, tempNumberString.ToString());
                                symbol.IsInteger = true;
                                // Convert.ToInt32 throws OverflowException for values beyond the
                                // int range, for example 3000000000; the outer catch reports that
                                // as AppException.
                                symbol.IntegerValue = Convert.ToInt32(tempNumberString.ToString());
                                symbolList.Add(symbol);

                                //补充右括号符号
                                while (needLBracketCount > 0)
                                {
                                    symbolList.Add(new Symbol(SympolTypes.RBracket, ")"));
                                    needLBracketCount -= 1;
                                }

                                symbolList.Add(new Symbol(SympolTypes.End, ""));
                                return true;
                            }
                            GetCurrentCharAndCharValue(expression, pos, ref curChat, ref curCharIntValue);
                        } while (curCharIntValue >= 48 && curCharIntValue <= 57);

                        // Only a '.' placed directly after the digits starts a fraction. "12 .5"
                        // yields the integer 12 and then fails on the '.' as an unknown character.
                        if (curCharIntValue == (int)(char)46)//小数点
                        {
                            tempNumberString.Append(curChat);
                            pos += 1;
                            if (pos == expressionLength)
                            {
                                // A trailing point, as in "12.", is rejected with ErrorEndChar at
                                // a position just past the point.
                                errorInfo.SetErrorInfo(ErrorInfoTypes.ErrorEndChar, 
                                    String.Format("表达式不能以小数点结束。", (char)curCharIntValue), 
                                    pos);
                                return false;
                            }
                            GetCurrentCharAndCharValue(expression, pos, ref curChat, ref curCharIntValue);                            
                            if (curCharIntValue >= 48 && curCharIntValue <= 57)
                            {
                                do
                                {
                                    tempNumberString.Append(curChat);

                                    pos += 1;
                                    if (pos == expressionLength)
                                    {
                                        symbol = new Symbol(SympolTypes.NumberConstant, tempNumberString.ToString());
                                        symbol.IsDecimal = true;
                                        // Convert.ToDecimal(string) reads the text with the
                                        // current culture's number format.
                                        symbol.DecimalValue = Convert.ToDecimal(tempNumberString.ToString());
                                        symbolList.Add(symbol);

                                        //补充右括号符号
                                        while (needLBracketCount > 0)
                                        {
                                            symbolList.Add(new Symbol(SympolTypes.RBracket, ")"));
                                            needLBracketCount -= 1;
                                        }

                                        symbolList.Add(new Symbol(SympolTypes.End, ""));
                                        return true;
                                    }
                                    GetCurrentCharAndCharValue(expression, pos, ref curChat, ref curCharIntValue);
                                } while (curCharIntValue >= 48 && curCharIntValue <= 57);
                            }
                            else
                            {
                                // A point followed by something other than a digit, as in "3.x",
                                // is an ErrorChar at that character.
                                errorInfo.SetErrorInfo(ErrorInfoTypes.ErrorChar,
                                    String.Format("实数常量的小数点后必须为数字字符。", (char)curCharIntValue),
                                    pos);
                                return false;                                
                            }
                            // A decimal literal followed by more text. For "2.50+1" the symbol
                            // holds the decimal 2.50 and pos is left on '+'.
                            symbol = new Symbol(SympolTypes.NumberConstant, tempNumberString.ToString());
                            symbol.IsDecimal = true;
                            symbol.DecimalValue = Convert.ToDecimal(tempNumberString.ToString());
                            symbolList.Add(symbol);

                            //补充右括号符号
                            while (needLBracketCount > 0)
                            {
                                symbolList.Add(new Symbol(SympolTypes.RBracket, ")"));
                                needLBracketCount -= 1;
                            }
                        }
                        else
                        {
                            // A plain integer followed by more text; pos already points at the
                            // non-digit character that ended it.
                            symbol = new Symbol(SympolTypes.NumberConstant, tempNumberString.ToString());
                            symbol.IsInteger = true;
                            symbol.IntegerValue = Convert.ToInt32(tempNumberString.ToString());
                            symbolList.Add(symbol);

                            //补充右括号符号
                            while (needLBracketCount > 0)
                            {
                                symbolList.Add(new Symbol(SympolTypes.RBracket, ")"));
                                needLBracketCount -= 1;
                            }
                        }
                    }
                    else if (curCharIntValue == 34)//字符串常量 
                    {
                        //开始处理一个字符串常量
                        pos += 1;
                        // String branch. A literal opens and closes with a double quote, so a
                        // quote as the final character has nothing after it and is reported as an
                        // unterminated string.
                        if (pos == expressionLength)
                        {
                            errorInfo.SetErrorInfo(ErrorInfoTypes.MachingError, String.Format("字符串常量以 \" 字符开始但没有以 \" 字符结束。", (char)curCharIntValue), pos);
                            return false;
                        }
                        tempString.Length = 0;

                        GetCurrentCharAndCharValue(expression, pos, ref curChat, ref curCharIntValue);
                        // The loop stops at the first unescaped double quote. tempString collects
                        // the content without either quote and with escapes already resolved. An
                        // empty literal "" leaves the loop at once and yields an empty string
                        // constant.
                        while (curCharIntValue != 34)
                        {
                            if (pos == expressionLength)
                            {
                                errorInfo.SetErrorInfo(ErrorInfoTypes.MachingError, String.Format("字符串常量以 \" 字符开始但没有以 \" 字符结束。", (char)curCharIntValue), pos);
                                return false;
                            }

                            // Backslash escapes: only \" and \\ are accepted, each adding a single
                            // character, so the literal "a\"b" yields the text a"b. Any other
                            // character after a backslash is an ErrorFormat.
                            if (curCharIntValue == 92)//是转义字符
                            {
                                pos += 1;

                                if (pos == expressionLength)
                                {
                                    errorInfo.SetErrorInfo(ErrorInfoTypes.MachingError, String.Format("字符串常量以 \" 字符开始但没有以 \" 字符结束。", (char)curCharIntValue), pos - 1);
                                    return false;
                                }
                                GetCurrentCharAndCharValue(expression, pos, ref curChat, ref curCharIntValue);

                                if (curCharIntValue == 34)
                                {
                                    tempString.Append("\"");
                                }
                                else if (curCharIntValue == 92)
                                {
                                    tempString.Append("\\");
                                }
                                else
                                {
                                    errorInfo.SetErrorInfo(ErrorInfoTypes.ErrorFormat, String.Format("字符串常量中的转移符[\\]只能用于对字符：\\ 或 \" 进行转义。"), pos);
                                    return false;
                                }

                                // Steps past the escaped character. Running out of text at this
                                // point means the closing quote is missing.
                                pos += 1;

                                if (pos == expressionLength)
                                {
                                    errorInfo.SetErrorInfo(ErrorInfoTypes.MachingError, String.Format("字符串常量以 \" 字符开始但没有以 \" 字符结束。", (char)curCharIntValue), pos);
                                    return false;
                                }
                                GetCurrentCharAndCharValue(expression, pos, ref curChat, ref curCharIntValue);
                            }
                            else
                            {
                                // Ordinary characters, including spaces, operators and #, are
                                // copied unchanged into the literal.
                                tempString.Append(curChat);

                                pos += 1;

                                if (pos == expressionLength)
                                {
                                    errorInfo.SetErrorInfo(ErrorInfoTypes.MachingError, String.Format("字符串常量以 \" 字符开始但没有以 \" 字符结束。", (char)curCharIntValue), pos - 1);
                                    return false;
                                }
                                GetCurrentCharAndCharValue(expression, pos, ref curChat, ref curCharIntValue);
                            }
                        }

                        // The symbol text is the unescaped content without quotes, so its length
                        // can differ from the span it took in the source. GetCurrentSymbolPosition
                        // adds up these lengths.
                        symbol = new Symbol(SympolTypes.StringConstant, tempString.ToString());
                        symbolList.Add(symbol);
                        
                        // After the loop, pos sits on the closing quote, so this single step puts
                        // it on the next unread character.
                        pos += 1; //跳过右引号
                    }
                    else if (curCharIntValue == 35)//日期常量        
                    {
                        //开始处理一个日期常量
                        tempString.Length = 0;

                        // Date branch. The text between two # marks may contain only digits and
                        // '-' and must have the form year-month-day, which is checked after the
                        // loop.
                        pos += 1;
                        if (pos == expressionLength)
                        {
                            errorInfo.SetErrorInfo(ErrorInfoTypes.MachingError, String.Format("日期常量以 # 字符开始但没有以 # 字符结束。", (char)curCharIntValue), pos - 1);
                            return false;
                        }
                        bool isDateEnd = false;
                        // At most 11 characters are read after the opening #: up to 10 content
                        // characters, which is the length of yyyy-mm-dd, plus the closing #.
                        // Content of 11 or more characters ends the loop with isDateEnd still
                        // false and is rejected below.
                        for (int i = 0; i < 11; i++)
                        {
                            GetCurrentCharAndCharValue(expression, pos, ref curChat, ref curCharIntValue);

                            if (curCharIntValue == 35)
                            {
                                isDateEnd = true;
                                break;
                            }
                            // Any other character inside a date, including a space, is an
                            // ErrorChar at its position.
                            if ((curCharIntValue >= 48 && curCharIntValue <= 57) 
                                || curCharIntValue == 45)
                            {
                                tempString.Append(curChat);
                            }
                            else
                            {
                                errorInfo.SetErrorInfo(ErrorInfoTypes.ErrorChar, String.Format("日期常量中出现非法字符[{0}]。", curChat), pos);
                                return false;
                            }

                            pos += 1;
                            if (pos == expressionLength)
                            {
                                errorInfo.SetErrorInfo(ErrorInfoTypes.MachingError, String.Format("日期常量以 # 字符开始但没有以 # 字符结束。", (char)curCharIntValue), pos);
                                return false;
                            }
                        }
                        if (isDateEnd)
                        {
                            // "##" with nothing between the marks is a format error.
                            if (tempString.Length == 0)
                            {
                                errorInfo.SetErrorInfo(ErrorInfoTypes.ErrorFormat, String.Format("日期常量格式错误。正确的格式：yyyy-mm-dd。"), pos - 1);
                                return false;
                            }
                            //解析日期
                            string[] dateElements = tempString.ToString().Split('-');
                            if (dateElements.Length == 3)
                            {
                                if (dateElements[0].Length == 0)
                                {
                                    errorInfo.SetErrorInfo(ErrorInfoTypes.ErrorFormat, "日期常量格式错误：没有指定年份。正确的格式：yyyy-mm-dd。", pos);
                                    return false;
                                }
                                if (dateElements[1].Length == 0)
                                {
                                    errorInfo.SetErrorInfo(ErrorInfoTypes.ErrorFormat, "日期常量格式错误：没有指定月份。正确的格式：yyyy-mm-dd。", pos);
                                    return false;
                                }
                                if (dateElements[2].Length == 0)
                                {
                                    errorInfo.SetErrorInfo(ErrorInfoTypes.ErrorFormat, "日期常量格式错误：没有指定天数。正确的格式：yyyy-mm-dd。", pos);
                                    return false;
                                }
                                // Each part holds only digits and the content is at most 10
                                // characters, so a part has at most 8 digits and Convert.ToInt32
                                // cannot overflow here. The length checks above keep empty parts
                                // away from Convert.
                                int year = Convert.ToInt32(dateElements[0]);
                                if (year > 9999)
                                {
                                    errorInfo.SetErrorInfo(ErrorInfoTypes.ErrorFormat, "日期常量格式错误：年份最大值为9999。", pos);
                                    return false;
                                }
                                int month = Convert.ToInt32(dateElements[1]);
                                if (month < 1 || month > 13)
                                {
                                    errorInfo.SetErrorInfo(ErrorInfoTypes.ErrorFormat, "日期常量格式错误：月份最大值为13。", pos);
                                    return false;
                                }
                                int day = Convert.ToInt32(dateElements[2]);
                                // The day is held to 1 through 31 whatever the month; whether that
                                // day exists in that month is left to the DateTimeEx constructor
                                // below.
                                if (day < 1 || day > 31)
                                {
                                    errorInfo.SetErrorInfo(ErrorInfoTypes.ErrorFormat, "日期常量格式错误：天数最大值为31。", pos);
                                    return false;
                                }
                                // The DateTimeEx is built only to see whether its constructor
                                // throws. The object is not kept; the symbol stores the literal
                                // text.
                                try
                                {
                                    DateTimeEx d = new DateTimeEx(year,month,day);
                                }
                                catch
                                {
                                    errorInfo.SetErrorInfo(ErrorInfoTypes.ErrorFormat, "日期常量格式错误。", pos);
                                    return false;
                                }
                            }
                            else
                            {
                                errorInfo.SetErrorInfo(ErrorInfoTypes.ErrorFormat, String.Format("日期常量格式错误。正确的格式：yyyy-mm-dd。"), pos);
                                return false;
                            }

                            // The symbol text is the date content without its # marks.
                            symbol = new Symbol(SympolTypes.DateTimeConstant, tempString.ToString());
                            symbolList.Add(symbol);
                            pos += 1; //跳过结束的#字符
                        }
                        else
                        {
                            errorInfo.SetErrorInfo(ErrorInfoTypes.ErrorFormat, String.Format("日期常量以 # 字符开始但没有以 # 字符结束。"), pos - 1);
                            return false;
                        }
                    }
                    else if (curCharIntValue == 43)//+
                    {
                        // The same Plus symbol serves addition, string joining and a leading sign.
                        // The grammar decides which one from where the symbol stands and from the
                        // operand types.
                        symbol = new Symbol(SympolTypes.Plus, "+");
                        symbolList.Add(symbol);
                        pos += 1;
                    }
                    else if (curCharIntValue == 45)//-
                    {
                        // tempSymbol is the previous symbol, if there is one, used for the test
                        // below.
                        tempSymbol = symbolList.Count > 0 ? (Symbol)symbolList[symbolList.Count - 1] : new Symbol();
                        // Either way the same Minus symbol is produced. F_E_J treats a Minus found
                        // where an operand is expected as a sign, and F_E_G treats one after a
                        // numeric operand as subtraction.
                        if (symbolList.Count > 0
                            && (tempSymbol.SymbolType == SympolTypes.Identifier                            
                            || tempSymbol.SymbolType == SympolTypes.NumberConstant
                            || tempSymbol.SymbolType == SympolTypes.StringConstant
                            || tempSymbol.SymbolType == SympolTypes.BooleanConstant
                            || tempSymbol.SymbolType == SympolTypes.DateTimeConstant
                            || tempSymbol.SymbolType == SympolTypes.RBracket))
                        {
                            symbol = new Symbol(SympolTypes.Minus, "-");
                            symbolList.Add(symbol);
                            pos += 1;
                        }
                        else
                        {
                            //负号（由文法分析的正负运算处理）
                            symbol = new Symbol(SympolTypes.Minus, "-");
                            symbolList.Add(symbol);
                            pos += 1;
                        }
                    }
                    else if (curCharIntValue == 42)//*
                    {
                        symbol = new Symbol(SympolTypes.Mutiple, "*");
                        symbolList.Add(symbol);
                        pos += 1;
                    }
                    else if (curCharIntValue == 47)// /
                    {
                        symbol = new Symbol(SympolTypes.Divide, "/");
                        symbolList.Add(symbol);
                        pos += 1;
                    }
                    else if (curCharIntValue == 37)//%
                    {
                        symbol = new Symbol(SympolTypes.Mod, "%");
                        symbolList.Add(symbol);
                        pos += 1;
                    }
                    else if (curCharIntValue == 40)//(
                    {
                        symbol = new Symbol(SympolTypes.LBracket, "(");
                        symbolList.Add(symbol);
                        pos += 1;
                    }
                    else if (curCharIntValue == 41)//)
                    {
                        symbol = new Symbol(SympolTypes.RBracket, ")");
                        symbolList.Add(symbol);
                        pos += 1;
                    }
                    else if (curCharIntValue == 44)//,
                    {
                        symbol = new Symbol(SympolTypes.Comma, ",");
                        symbolList.Add(symbol);
                        pos += 1;
                    }
                    else if (curCharIntValue == 61)//=
                    {
                        symbol = new Symbol(SympolTypes.Equal, "=");
                        symbolList.Add(symbol);
                        pos += 1;
                    }
                    else if (curCharIntValue == 60)//<,<>,<=
                    {
                        // Two-character operators. The next character chooses between <=, <> and
                        // <. For a plain <, pos is not advanced again, so the character after < is
                        // read by the next pass of the loop.
                        pos += 1;
                        GetCurrentCharAndCharValue(expression, pos, ref curChat, ref curCharIntValue);
                        if (curCharIntValue == 61)//=
                        {
                            symbol = new Symbol(SympolTypes.LessEqual, "<=");
                            symbolList.Add(symbol);
                            pos += 1;
                        }
                        else if (curCharIntValue == 62)//>
                        {
                            symbol = new Symbol(SympolTypes.NotEqual, "<>");
                            symbolList.Add(symbol);
                            pos += 1;
                        }
                        else
                        {
                            symbol = new Symbol(SympolTypes.Less, "<");
                            symbolList.Add(symbol);
                        }
                    }
                    else if (curCharIntValue == 62)//>,>=
                    {
                        // > followed by = gives >=. Otherwise > stands alone and the following
                        // character is scanned again in the next pass.
                        pos += 1;
                        GetCurrentCharAndCharValue(expression, pos, ref curChat, ref curCharIntValue);
                        if (curCharIntValue == 61)//=
                        {
                            symbol = new Symbol(SympolTypes.MoreEqual, ">=");
                            symbolList.Add(symbol);
                            pos += 1;
                        }
                        else
                        {
                            symbol = new Symbol(SympolTypes.More, ">");
                            symbolList.Add(symbol);
                        }
                    }
                    else
                    {
                        // Any character outside the recognised set, such as ! or &, stops the scan
                        // with UnknownChar.
                        errorInfo.SetErrorInfo(ErrorInfoTypes.UnknownChar, String.Format("不可识别的字符：{0}", (char)curCharIntValue), pos-1);
                        return false;
                    }
                } while (pos < expressionLength);

                // Reached when the last token ended exactly at the end of the text, for example
                // after a closing quote, a bracket or an operator.
                symbolList.Add(new Symbol(SympolTypes.End, ""));
                return true;
            }
            catch (Exception e)
            {
                // Only the type and the message are set. ErrorCharPosition keeps the -1 that
                // SetNoErrorInfo wrote at the start.
                errorInfo.ErrorInfoType = ErrorInfoTypes.AppException;
                errorInfo.ErrorMsg = e.Message;
                return false;
            }
        }
        #endregion

        #region 文法分析方法
        /// <summary>
        /// 文法分析
        /// </summary>
        /// <param name="symbolList">符号列表</param>
        /// <param name="variableMapping">表达式的变量标记</param>
        /// <param name="errorInfo">出错信息</param>
        /// <returns>执行操作是否成功</returns>
        public bool GrammarAnalyze(ArrayList symbolList, 
            Dictionary<string, ExpressionValue> variableMapping,
            ErrorInfo errorInfo)
        {
            // Runs the grammar in checking mode (caculate false) and reports whether the whole
            // list forms one expression. Any exception, such as reading past the end of a list
            // that has no End symbol, is caught and reported as AppException.
            try
            {
                //初始化出错信息
                errorInfo.SetNoErrorInfo();

                // An empty list has no symbol for the cursor to start on. Lists built by
                // WordAnalyze are never empty, because they always end with End.
                if (symbolList.Count == 0)
                {
                    errorInfo.SetErrorInfo(ErrorInfoTypes.OtherError, "符号列表的元素为空。", 0);
                    return false;
                }

                //设置公共变量
                this.mSymbolList = symbolList;
                // These fields are the state all grammar methods share. Each GrammarAnalyze or
                // Caculate call overwrites them, so an Analyzer instance can carry only one
                // analysis at a time.
                this.mVariableMapping = variableMapping;
                this.CurSymbolPos = 0;
                // CurSymbol has to match SymbolList[CurSymbolPos] before F_E runs, because every
                // grammar step tests CurSymbol rather than the list. The End symbol at the end of
                // a WordAnalyze list is never consumed by any step, which keeps the cursor inside
                // the list.
                this.CurSymbol = (Symbol)symbolList[CurSymbolPos];

                //开始文法分析
                F_E(false, errorInfo);

                // F_E stops at the first symbol it cannot use. If that symbol is not End, text is
                // left over after a complete expression: "1 2" parses 1, stops on the second
                // number and gives ErrorEnd.
                if (!errorInfo.HaveErrorInfo())
                {
                    //检查表达式是否在正确的地方终止
                    if (CurSymbol.SymbolType != SympolTypes.End)
                    {
                        errorInfo.SetErrorInfo(ErrorInfoTypes.ErrorEnd,
                            String.Format("表达式应当在[{0}]位置结束。", CurSymbol.SymbolString),
                            this.GetCurrentSymbolPosition(),
                            CurSymbol);
                    }
                }

                // True only when neither the grammar nor the end check recorded an error.
                return errorInfo.ErrorInfoType == ErrorInfoTypes.NoError;
            }
            catch (Exception e)
            {
                errorInfo.ErrorInfoType = ErrorInfoTypes.AppException;
                errorInfo.ErrorMsg = e.Message;
                return false;
            }
        }

        /// <summary>
        /// 文法分析计算
        /// </summary>
        /// <param name="symbolList">符号列表</param>
        /// <param name="variableMapping">表达式的变量标记</param>
        /// <param name="errorInfo">出错信息</param>
        /// <returns>表达式的植</returns>
        public ExpressionValue Caculate(ArrayList symbolList, 
            Dictionary<string, ExpressionValue> variableMapping, 
            ErrorInfo errorInfo)
        {
            // Same setup as GrammarAnalyze, but with caculate true, and it returns the value F_E
            // computes. It does not check that the cursor stopped on End, so trailing symbols
            // after a complete expression are rejected only by running GrammarAnalyze on the list.
            try
            {
                //初始化出错信息
                errorInfo.SetNoErrorInfo();

                if (symbolList.Count == 0)
                {
                    errorInfo.SetErrorInfo(ErrorInfoTypes.OtherError, "符号列表的元素为空。", 0);
                    // This failure returns a new Null value marked IsErrorValue. Errors inside F_E
                    // instead return DefaultNullValue, whose IsErrorValue is false, so callers
                    // test errorInfo rather than the flag.
                    return new ExpressionValue(ExpressionValueTypes.Null) { IsErrorValue = true };
                }

                //设置公共变量
                this.mSymbolList = symbolList;
                this.mVariableMapping = variableMapping;
                this.CurSymbolPos = 0;
                this.CurSymbol = (Symbol)symbolList[CurSymbolPos];

                //开始文法分析，并返回表达式的植
                return F_E(true, errorInfo);
            }
            catch (Exception e)
            {
                errorInfo.ErrorInfoType = ErrorInfoTypes.AppException;
                errorInfo.ErrorMsg = e.Message;
                return new ExpressionValue(ExpressionValueTypes.Null) { IsErrorValue = true };
            }
        }
        #endregion

        #region F表达式处理
        /// <summary>
        /// 表达式处理
        /// </summary>
        /// <param name="errorInfo">出错信息</param>
        private ExpressionValue F_E(bool caculate, ErrorInfo errorInfo)
        {
            // Lowest precedence level: XOR. The chain below binds, from loosest to tightest: XOR,
            // OR, AND, NOT, then < > <= >=, then = and <>, then string +, numeric + and -, %, *
            // and /, a unary sign, and finally operands and brackets.
            ExpressionValue returnValue = F_E_A(caculate, errorInfo);
            if (errorInfo.HaveErrorInfo())
            {
                return DefaultNullValue;
            }

            // The XOR loop runs only when the left operand is Boolean. Otherwise the XOR symbol
            // stays unread, and GrammarAnalyze reports it as ErrorEnd, as for "1 XOR TRUE".
            if (returnValue.ExpressionValueType == ExpressionValueTypes.Boolean)
            {
                // Left-associative: "a XOR b XOR c" folds each new right operand into returnValue
                // in turn.
                while (this.CurSymbol.SymbolType == SympolTypes.Xor)
                {
                    CurSymbolPos += 1;
                    CurSymbol = (Symbol)SymbolList[CurSymbolPos];
                    ExpressionValue para2 = F_E_A(caculate, errorInfo);
                    if (errorInfo.HaveErrorInfo())
                    {
                        return DefaultNullValue;
                    }

                    if (para2.ExpressionValueType == ExpressionValueTypes.Boolean)
                    {
                        if (caculate)
                        {
                            returnValue.BooleanValue = returnValue.BooleanValue ^ para2.BooleanValue;
                        }
                        else
                        {
                            // Checking mode stores a fixed false; only the Boolean type matters
                            // while the grammar is being checked.
                            returnValue.BooleanValue = false;
                        }
                    }
                    else
                    {
                        errorInfo.SetErrorInfo(ErrorInfoTypes.TypeError,
                            String.Format("逻辑或运算要求右表达式的数据类型为[{0}]，但实际类型为[{1}]",
                                ExpressionValue.GetTypeName(ExpressionValueTypes.Boolean),
                                ExpressionValue.GetTypeName(para2.ExpressionValueType)),
                            this.GetCurrentSymbolPosition(),
                            CurSymbol);
                        return DefaultNullValue;
                    }
                }
            }

            return returnValue;

        }

        /// <summary>
        /// 表达式处理
        /// </summary>
        /// <param name="caculate">是否计算表达式的值</param>
        /// <remarks>
        /// Or操作版本
        /// </remarks>
        private ExpressionValue F_E_A(bool caculate, ErrorInfo errorInfo)
        {
            // OR level. Both sides are parsed by the AND level, so "a OR b AND c" groups as a OR
            // (b AND c).
            ExpressionValue returnValue = F_E_B(caculate, errorInfo);
            if (errorInfo.HaveErrorInfo())
            {
                return DefaultNullValue;
            }

            if (returnValue.ExpressionValueType == ExpressionValueTypes.Boolean)
            {
                while (this.CurSymbol.SymbolType == SympolTypes.Or)
                {
                    CurSymbolPos += 1;
                    CurSymbol = (Symbol)SymbolList[CurSymbolPos];
                    ExpressionValue para2 = F_E_B(caculate, errorInfo);
                    if (errorInfo.HaveErrorInfo())
                    {
                        return DefaultNullValue;
                    }

                    if (para2.ExpressionValueType == ExpressionValueTypes.Boolean)
                    {
                        if (caculate)
                        {
                            // The C# || operator skips only this in-memory combination. The right
                            // operand has already been parsed and evaluated by F_E_B, including
                            // any function calls inside it.
                            returnValue.BooleanValue = returnValue.BooleanValue || para2.BooleanValue;
                        }
                        else
                        {
                            returnValue.BooleanValue = false;
                        }
                    }
                    else
                    {
                        errorInfo.SetErrorInfo(ErrorInfoTypes.TypeError,
                            String.Format("逻辑或运算要求右表达式的数据类型为[{0}]，但实际类型为[{1}]",
                                ExpressionValue.GetTypeName(ExpressionValueTypes.Boolean),
                                ExpressionValue.GetTypeName(para2.ExpressionValueType)),
                            this.GetCurrentSymbolPosition(),
                            CurSymbol);
                        return DefaultNullValue;
                    }
                }
            }

            return returnValue;

        }

        /// <summary>
        /// 表达式处理
        /// </summary>
        /// <param name="caculate">是否计算表达式的值</param>
        /// <remarks>
        /// And操作版本
        /// </remarks>
        private ExpressionValue F_E_B(bool caculate, ErrorInfo errorInfo)
        {
            // AND level. Its operands come from F_E_C, so NOT applies before AND: "NOT a AND b"
            // means (NOT a) AND b.
            ExpressionValue returnValue = F_E_C(caculate, errorInfo);
            if (errorInfo.HaveErrorInfo())
            {
                return DefaultNullValue;
            }

            if (returnValue.ExpressionValueType == ExpressionValueTypes.Boolean)
            {
                while (this.CurSymbol.SymbolType == SympolTypes.And)
                {
                    CurSymbolPos += 1;
                    CurSymbol = (Symbol)SymbolList[CurSymbolPos];
                    ExpressionValue para2 = F_E_C(caculate, errorInfo);
                    if (errorInfo.HaveErrorInfo())
                    {
                        return DefaultNullValue;
                    }

                    if (para2.ExpressionValueType == ExpressionValueTypes.Boolean)
                    {
                        if (caculate)
                        {
                            // As with OR, both operands are evaluated before && combines them.
                            returnValue.BooleanValue = returnValue.BooleanValue && para2.BooleanValue;
                        }
                        else
                        {
                            returnValue.BooleanValue = false;
                        }
                    }
                    else
                    {
                        errorInfo.SetErrorInfo(ErrorInfoTypes.TypeError,
                            String.Format("逻辑或运算要求右表达式的数据类型为[{0}]，但实际类型为[{1}]",
                                ExpressionValue.GetTypeName(ExpressionValueTypes.Boolean),
                                ExpressionValue.GetTypeName(para2.ExpressionValueType)),
                            this.GetCurrentSymbolPosition(),
                            CurSymbol);
                        return DefaultNullValue;
                    }
                }
            }

            return returnValue;

        }

        /// <summary>
        /// 表达式处理
        /// </summary>
        /// <param name="caculate">是否计算表达式的值</param>
        /// <remarks>
        /// 逻辑操作处理
        /// </remarks>
        private ExpressionValue F_E_C(bool caculate, ErrorInfo errorInfo)
        {
            ExpressionValue returnValue;
            // NOT is accepted once in front of an operand. The operand is parsed by F_E_D, which
            // does not look for NOT, so "NOT NOT TRUE" reaches F_E_K with a NOT symbol, gets a
            // Null value, and fails the Boolean check below.
            if (this.CurSymbol.SymbolType == SympolTypes.Not)
            {
                CurSymbolPos += 1;
                CurSymbol = (Symbol)SymbolList[CurSymbolPos];
                returnValue = F_E_D(caculate, errorInfo);
                if (errorInfo.HaveErrorInfo())
                {
                    return DefaultNullValue;
                }

                if (returnValue.ExpressionValueType == ExpressionValueTypes.Boolean)
                {
                    if (caculate)
                    {
                        returnValue.BooleanValue = !returnValue.BooleanValue;
                    }
                    else
                    {
                        returnValue.BooleanValue = false;
                    }
                }
                else
                {
                    errorInfo.SetErrorInfo(ErrorInfoTypes.TypeError,
                        String.Format("逻辑或运算要求右表达式的数据类型为[{0}]，但实际类型为[{1}]",
                            ExpressionValue.GetTypeName(ExpressionValueTypes.Boolean),
                            ExpressionValue.GetTypeName(returnValue.ExpressionValueType)),
                        this.GetCurrentSymbolPosition(),
                        CurSymbol);
                    return DefaultNullValue;
                }
            }
            else
            {
                // Without NOT, the value comes straight from the comparison levels.
                returnValue = F_E_D(caculate, errorInfo);
            }

            return returnValue;
        }


        /// <summary>
        /// 表达式处理
        /// </summary>
        /// <param name="caculate">是否计算表达式的值</param>
        /// <remarks>
        /// 比较操作处理
        /// </remarks>
        private ExpressionValue F_E_D(bool caculate, ErrorInfo errorInfo)
        {
            // Level for <, >, <= and >=. It takes at most one such operator, so "1 < 2 < 3" stops
            // on the second < and GrammarAnalyze then reports ErrorEnd there.
            ExpressionValue returnValue = F_E_E(caculate, errorInfo);
            if (errorInfo.HaveErrorInfo())
            {
                return DefaultNullValue;
            }

            // The operator is taken only when the left operand is Integer, Decimal or Date. A
            // String or Boolean left side leaves the operator unread.
            if (returnValue.ExpressionValueType == ExpressionValueTypes.Integer
                || returnValue.ExpressionValueType == ExpressionValueTypes.Decimal
                || returnValue.ExpressionValueType == ExpressionValueTypes.Date)
            {
                if (CurSymbol.SymbolType == SympolTypes.Less
                    || CurSymbol.SymbolType == SympolTypes.More
                    || CurSymbol.SymbolType == SympolTypes.LessEqual
                    || CurSymbol.SymbolType == SympolTypes.MoreEqual)
                {
                    // The operator is saved before the cursor moves, because CurSymbol then points
                    // at the right operand.
                    SympolTypes operationSymbolType = CurSymbol.SymbolType;

                    CurSymbolPos += 1;
                    CurSymbol = (Symbol)SymbolList[CurSymbolPos];
                    ExpressionValue para2 = F_E_E(caculate, errorInfo);
                    if (errorInfo.HaveErrorInfo())
                    {
                        return DefaultNullValue;
                    }

                    if (para2.ExpressionValueType == ExpressionValueTypes.Integer
                        || para2.ExpressionValueType == ExpressionValueTypes.Decimal
                        || para2.ExpressionValueType == ExpressionValueTypes.Date)
                    {
                        // Integer against Integer compares as int. Integer against Decimal widens
                        // the integer first, so 2 < 2.5 compares 2.0 with 2.5.
                        if (returnValue.ExpressionValueType == ExpressionValueTypes.Integer)
                        {
                            if (para2.ExpressionValueType == ExpressionValueTypes.Integer)
                            {
                                if (caculate)
                                {
                                    switch (operationSymbolType)
                                    {
                                        case SympolTypes.Less:
                                            returnValue.BooleanValue = returnValue.IntegerValue < para2.IntegerValue;
                                            break;
                                        case SympolTypes.More:
                                            returnValue.BooleanValue = returnValue.IntegerValue > para2.IntegerValue;
                                            break;
                                        case SympolTypes.LessEqual:
                                            returnValue.BooleanValue = returnValue.IntegerValue <= para2.IntegerValue;
                                            break;
                                        case SympolTypes.MoreEqual:
                                            returnValue.BooleanValue = returnValue.IntegerValue >= para2.IntegerValue;
                                            break;
                                        default:
                                            break;
                                    }
                                }
                                else
                                {
                                    returnValue.BooleanValue = false;
                                }
                            }
                            else if (para2.ExpressionValueType == ExpressionValueTypes.Decimal)
                            {
                                if (caculate)
                                {
                                    switch (operationSymbolType)
                                    {
                                        case SympolTypes.Less:
                                            returnValue.BooleanValue = (decimal)returnValue.IntegerValue < para2.DecimalValue;
                                            break;
                                        case SympolTypes.More:
                                            returnValue.BooleanValue = (decimal)returnValue.IntegerValue > para2.DecimalValue;
                                            break;
                                        case SympolTypes.LessEqual:
                                            returnValue.BooleanValue = (decimal)returnValue.IntegerValue <= para2.DecimalValue;
                                            break;
                                        case SympolTypes.MoreEqual:
                                            returnValue.BooleanValue = (decimal)returnValue.IntegerValue >= para2.DecimalValue;
                                            break;
                                        default:
                                            break;
                                    }
                                }
                                else
                                {
                                    returnValue.BooleanValue = false;
                                }
                            }
                            else
                            {
                                errorInfo.SetErrorInfo(ErrorInfoTypes.TypeError,
                                    String.Format("关系运算要求左、右表达式的数据类型一致，但左表达式的实际类型为[{0}]，右表达式的实际类型为[{1}]",
                                        ExpressionValue.GetTypeName(returnValue.ExpressionValueType),
                                        ExpressionValue.GetTypeName(para2.ExpressionValueType)),
                                    this.GetCurrentSymbolPosition(),
                                    CurSymbol);
                                return DefaultNullValue;
                            }
                        }
                        else if (returnValue.ExpressionValueType == ExpressionValueTypes.Decimal)
                        {
                            if (para2.ExpressionValueType == ExpressionValueTypes.Integer)
                            {
                                if (caculate)
                                {
                                    switch (operationSymbolType)
                                    {
                                        case SympolTypes.Less:
                                            returnValue.BooleanValue = returnValue.DecimalValue < (decimal)para2.IntegerValue;
                                            break;
                                        case SympolTypes.More:
                                            returnValue.BooleanValue = returnValue.DecimalValue > (decimal)para2.IntegerValue;
                                            break;
                                        case SympolTypes.LessEqual:
                                            returnValue.BooleanValue = returnValue.DecimalValue <= (decimal)para2.IntegerValue;
                                            break;
                                        case SympolTypes.MoreEqual:
                                            returnValue.BooleanValue = returnValue.DecimalValue >= (decimal)para2.IntegerValue;
                                            break;
                                        default:
                                            break;
                                    }
                                }
                                else
                                {
                                    returnValue.BooleanValue = false;
                                }
                            }
                            else if (para2.ExpressionValueType == ExpressionValueTypes.Decimal)
                            {
                                if (caculate)
                                {
                                    switch (operationSymbolType)
                                    {
                                        case SympolTypes.Less:
                                            returnValue.BooleanValue = returnValue.DecimalValue < para2.DecimalValue;
                                            break;
                                        case SympolTypes.More:
                                            returnValue.BooleanValue = returnValue.DecimalValue > para2.DecimalValue;
                                            break;
                                        case SympolTypes.LessEqual:
                                            returnValue.BooleanValue = returnValue.DecimalValue <= para2.DecimalValue;
                                            break;
                                        case SympolTypes.MoreEqual:
                                            returnValue.BooleanValue = returnValue.DecimalValue >= para2.DecimalValue;
                                            break;
                                        default:
                                            break;
                                    }
                                }
                                else
                                {
                                    returnValue.BooleanValue = false;
                                }
                            }
                            else
                            {
                                errorInfo.SetErrorInfo(ErrorInfoTypes.TypeError,
                                    String.Format("关系运算要求左、右表达式的数据类型一致，但左表达式的实际类型为[{0}]，右表达式的实际类型为[{1}]",
                                        ExpressionValue.GetTypeName(returnValue.ExpressionValueType),
                                        ExpressionValue.GetTypeName(para2.ExpressionValueType)),
                                    this.GetCurrentSymbolPosition(),
                                    CurSymbol);
                                return DefaultNullValue;
                            }
                        }
                        else if (para2.ExpressionValueType == ExpressionValueTypes.Date)
                        {
                            if (caculate)
                            {
                                // The ordering comes from the comparison operators of DateTimeEx.
                                switch (operationSymbolType)
                                {
                                    case SympolTypes.Less:
                                        returnValue.BooleanValue = returnValue.DateValue < para2.DateValue;
                                        break;
                                    case SympolTypes.More:
                                        returnValue.BooleanValue = returnValue.DateValue > para2.DateValue;
                                        break;
                                    case SympolTypes.LessEqual:
                                        returnValue.BooleanValue = returnValue.DateValue <= para2.DateValue;
                                        break;
                                    case SympolTypes.MoreEqual:
                                        returnValue.BooleanValue = returnValue.DateValue >= para2.DateValue;
                                        break;
                                    default:
                                        break;
                                }
                            }
                            else
                            {
                                returnValue.BooleanValue = false;
                            }
                        }
                        else
                        {
                            errorInfo.SetErrorInfo(ErrorInfoTypes.TypeError,
                                String.Format("关系运算要求左、右表达式的数据类型一致，但左表达式的实际类型为[{0}]，右表达式的实际类型为[{1}]",
                                    ExpressionValue.GetTypeName(returnValue.ExpressionValueType),
                                    ExpressionValue.GetTypeName(para2.ExpressionValueType)),
                                this.GetCurrentSymbolPosition(),
                                CurSymbol);
                            return DefaultNullValue;
                        }
                    }
                    else
                    {
                        // A right operand outside Integer, Decimal and Date, such as a string, is
                        // a TypeError located at the current symbol.
                        errorInfo.SetErrorInfo(ErrorInfoTypes.TypeError,
                            String.Format("关系运算要求右表达式的数据类型为[{0}]、[{1}]或[{2}]，但实际类型为[{3}]",                                   
                                ExpressionValue.GetTypeName(ExpressionValueTypes.Integer),
                                ExpressionValue.GetTypeName(ExpressionValueTypes.Decimal),
                                ExpressionValue.GetTypeName(ExpressionValueTypes.Date),
                                ExpressionValue.GetTypeName(para2.ExpressionValueType)),
                            this.GetCurrentSymbolPosition(),
                            CurSymbol);
                        return DefaultNullValue;
                    }
                }
            }

            return returnValue;
        }


        /// <summary>
        /// 表达式处理
        /// </summary>
        /// <param name="caculate">是否计算表达式的值</param>
        /// <remarks>
        /// 等于、不等于比较操作处理
        /// </remarks>
        private ExpressionValue F_E_E(bool caculate, ErrorInfo errorInfo)
        {
            // Equality level for = and <>, repeated left to right in a loop. Integer and Decimal
            // may be mixed; String, Boolean and Date must each meet their own type; a Null left
            // side is always a TypeError.
            ExpressionValue returnValue = F_E_F(caculate, errorInfo);
            if (errorInfo.HaveErrorInfo())
            {
                return DefaultNullValue;
            }

            while (CurSymbol.SymbolType==SympolTypes.Equal
                || CurSymbol.SymbolType==SympolTypes.NotEqual)
            {
                SympolTypes operationSymbolType = CurSymbol.SymbolType;

                CurSymbolPos += 1;
                CurSymbol = (Symbol)SymbolList[CurSymbolPos];
                ExpressionValue para2 = F_E_F(caculate, errorInfo);
                if (errorInfo.HaveErrorInfo())
                {
                    return DefaultNullValue;
                }

                switch (returnValue.ExpressionValueType)
                {
                    case ExpressionValueTypes.Integer:
                        if (para2.ExpressionValueType == ExpressionValueTypes.Integer)
                        {
                            if (operationSymbolType == SympolTypes.Equal)
                            {
                                // These comparisons run whether caculate is set or not, so in
                                // checking mode the Boolean field holds the real result for
                                // constant operands.
                                returnValue.BooleanValue = returnValue.IntegerValue == para2.IntegerValue;
                            }
                            else
                            {
                                returnValue.BooleanValue = !(returnValue.IntegerValue == para2.IntegerValue);
                            }
                        }
                        else if (para2.ExpressionValueType == ExpressionValueTypes.Decimal)
                        {
                            if (operationSymbolType == SympolTypes.Equal)
                            {
                                // Widening to decimal makes 1 = 1.0 compare equal.
                                returnValue.BooleanValue = (decimal)returnValue.IntegerValue == para2.DecimalValue;
                            }
                            else
                            {
                                returnValue.BooleanValue = (decimal)returnValue.IntegerValue != para2.DecimalValue;
                            }
                        }
                        else
                        {
                            errorInfo.SetErrorInfo(ErrorInfoTypes.TypeError,
                                String.Format("当比较运算的左表达式为[{0}]类型时，右表达式的类型必须为[{0}]或[{1}]，但右表达式的实际类型为[{2}]",
                                ExpressionValue.GetTypeName(ExpressionValueTypes.Integer),
                                ExpressionValue.GetTypeName(ExpressionValueTypes.Decimal),
                                ExpressionValue.GetTypeName(para2.ExpressionValueType)),
                            this.GetCurrentSymbolPosition(),
                            CurSymbol);
                            return DefaultNullValue;
                        }
                        break;
                    case ExpressionValueTypes.Decimal:
                        if (para2.ExpressionValueType == ExpressionValueTypes.Integer)
                        {
                            if (operationSymbolType == SympolTypes.Equal)
                            {
                                returnValue.BooleanValue = returnValue.DecimalValue == (decimal)para2.IntegerValue;
                            }
                            else
                            {
                                returnValue.BooleanValue = returnValue.DecimalValue != (decimal)para2.IntegerValue;
                            }
                        }
                        else if (para2.ExpressionValueType == ExpressionValueTypes.Decimal)
                        {
                            if (operationSymbolType == SympolTypes.Equal)
                            {
                                returnValue.BooleanValue = returnValue.DecimalValue == para2.DecimalValue;
                            }
                            else
                            {
                                returnValue.BooleanValue = returnValue.DecimalValue != para2.DecimalValue;
                            }
                        }
                        else
                        {
                            errorInfo.SetErrorInfo(ErrorInfoTypes.TypeError,
                                String.Format("当比较运算的左表达式为[{0}]类型时，右表达式的类型必须为[{1}]或[{0}]，但右表达式的实际类型为[{2}]",
                                ExpressionValue.GetTypeName(ExpressionValueTypes.Decimal),
                                ExpressionValue.GetTypeName(ExpressionValueTypes.Integer),
                                ExpressionValue.GetTypeName(para2.ExpressionValueType)),
                            this.GetCurrentSymbolPosition(),
                            CurSymbol);
                            return DefaultNullValue;
                        }
                        break;
                    case ExpressionValueTypes.String:
                        if (para2.ExpressionValueType == ExpressionValueTypes.String)
                        {
                            if (operationSymbolType == SympolTypes.Equal)
                            {
                                // C# string == compares ordinally and is case-sensitive, so "a" =
                                // "A" is false.
                                returnValue.BooleanValue = returnValue.StringValue == para2.StringValue;
                            }
                            else
                            {
                                returnValue.BooleanValue = returnValue.StringValue != para2.StringValue;
                            }
                        }
                        else
                        {
                            errorInfo.SetErrorInfo(ErrorInfoTypes.TypeError,
                                String.Format("当比较运算的左表达式为[{0}]类型时，右表达式的类型必须为[{0}]，但右表达式的实际类型为[{1}]",
                                ExpressionValue.GetTypeName(ExpressionValueTypes.String),
                                ExpressionValue.GetTypeName(para2.ExpressionValueType)),
                            this.GetCurrentSymbolPosition(),
                            CurSymbol);
                            return DefaultNullValue;
                        }
                        break;
                    case ExpressionValueTypes.Boolean:
                        if (para2.ExpressionValueType == ExpressionValueTypes.Boolean)
                        {
                            if (operationSymbolType == SympolTypes.Equal)
                            {
                                returnValue.BooleanValue = returnValue.BooleanValue == para2.BooleanValue;
                            }
                            else
                            {
                                returnValue.BooleanValue = returnValue.BooleanValue != para2.BooleanValue;
                            }
                        }
                        else
                        {
                            errorInfo.SetErrorInfo(ErrorInfoTypes.TypeError,
                                String.Format("当比较运算的左表达式为[{0}]类型时，右表达式的类型必须为[{0}]，但右表达式的实际类型为[{1}]",
                                ExpressionValue.GetTypeName(ExpressionValueTypes.Boolean),
                                ExpressionValue.GetTypeName(para2.ExpressionValueType)),
                            this.GetCurrentSymbolPosition(),
                            CurSymbol);
                            return DefaultNullValue;
                        }
                        break;

                    case ExpressionValueTypes.Date:
                        if (para2.ExpressionValueType == ExpressionValueTypes.Date)
                        {
                            if (operationSymbolType == SympolTypes.Equal)
                            {
                                returnValue.BooleanValue = returnValue.DateValue == para2.DateValue;
                            }
                            else
                            {
                                returnValue.BooleanValue = returnValue.DateValue != para2.DateValue;
                            }
                        }
                        else
                        {
                            errorInfo.SetErrorInfo(ErrorInfoTypes.TypeError,
                                String.Format("当比较运算的左表达式为[{0}]类型时，右表达式的类型必须为[{0}]，但右表达式的实际类型为[{1}]",
                                ExpressionValue.GetTypeName(ExpressionValueTypes.Date),
                                ExpressionValue.GetTypeName(para2.ExpressionValueType)),
                            this.GetCurrentSymbolPosition(),
                            CurSymbol);
                            return DefaultNullValue;
                        }
                        break;
                    // A Null left side comes from F_E_K meeting a symbol it has no case for, such
                    // as = at the very start of the expression or a closing bracket.
                    case ExpressionValueTypes.Null:
                        errorInfo.SetErrorInfo(ErrorInfoTypes.TypeError,
                                String.Format("比较运算的左表达式的类型为空类型。"),
                                this.GetCurrentSymbolPosition(),
                                CurSymbol);
                        return DefaultNullValue;
                    // Reached only for an ExpressionValueTypes value outside the five named data
                    // types and Null.
                    default:
                        errorInfo.SetErrorInfo(ErrorInfoTypes.TypeError,
                                String.Format("比较运算的左表达式为类型未知。"),
                                this.GetCurrentSymbolPosition(),
                                CurSymbol);
                        return DefaultNullValue;
                }
            }

            return returnValue;
        }

        /// <summary>
        /// 表达式处理
        /// </summary>
        /// <param name="caculate">是否计算表达式的值</param>
        /// <remarks>
        /// 字符串连接操作处理
        /// </remarks>
        private ExpressionValue F_E_F(bool caculate, ErrorInfo errorInfo)
        {
            // String join level. F_E_G below consumes + only after a number, so for a string left
            // side the + is still unread here and means joining: "a" + "b" + "c" gives "abc".
            ExpressionValue returnValue = F_E_G(caculate, errorInfo);
            if (errorInfo.HaveErrorInfo())
            {
                return DefaultNullValue;
            }

            // Only a String left side enters the loop, and the right side must be a String too, so
            // "a" + 1 is a TypeError rather than a conversion.
            if (returnValue.ExpressionValueType == ExpressionValueTypes.String)
            {
                while (this.CurSymbol.SymbolType == SympolTypes.Plus)
                {
                    CurSymbolPos += 1;
                    CurSymbol = (Symbol)SymbolList[CurSymbolPos];
                    ExpressionValue para2 = F_E_G(caculate, errorInfo);
                    if (errorInfo.HaveErrorInfo())
                    {
                        return DefaultNullValue;
                    }

                    if (para2.ExpressionValueType == ExpressionValueTypes.String)
                    {
                        if (caculate)
                        {
                            returnValue.StringValue = returnValue.StringValue + para2.StringValue;
                        }
                        else
                        {
                            // Checking mode keeps the String type but drops the text.
                            returnValue.StringValue = "";
                        }
                    }
                    else
                    {
                        errorInfo.SetErrorInfo(ErrorInfoTypes.TypeError,
                            String.Format("字符串连接运算要求右表达式的数据类型为[{0}]，但实际类型为[{1}]",
                                ExpressionValue.GetTypeName(ExpressionValueTypes.String),
                                ExpressionValue.GetTypeName(para2.ExpressionValueType)),
                            this.GetCurrentSymbolPosition(),
                            CurSymbol);
                        return DefaultNullValue;
                    }
                }
            }
            return returnValue;
        }

        /// <summary>
        /// 表达式处理
        /// </summary>
        /// <param name="caculate">是否计算表达式的值</param>
        /// <remarks>
        /// 加、减操作处理
        /// </remarks>
        private ExpressionValue F_E_G(bool caculate, ErrorInfo errorInfo)                              
        {
            // Numeric + and - level, applied left to right: "10 - 3 - 2" is (10 - 3) - 2 = 5. It
            // runs only for an Integer or Decimal left side.
            ExpressionValue returnValue = F_E_H(caculate, errorInfo);
            if (errorInfo.HaveErrorInfo())
            {
                return DefaultNullValue;
            }

            if (returnValue.ExpressionValueType == ExpressionValueTypes.Integer
                || returnValue.ExpressionValueType == ExpressionValueTypes.Decimal)
            {
                while (this.CurSymbol.SymbolType == SympolTypes.Plus
                    || this.CurSymbol.SymbolType == SympolTypes.Minus)
                {
                    SympolTypes operationSymbolType = CurSymbol.SymbolType;

                    CurSymbolPos += 1;
                    CurSymbol = (Symbol)SymbolList[CurSymbolPos];
                    ExpressionValue para2 = F_E_H(caculate, errorInfo);
                    if (errorInfo.HaveErrorInfo())
                    {
                        return DefaultNullValue;
                    }

                    switch (returnValue.ExpressionValueType)
                    {
                        case ExpressionValueTypes.Integer:
                            if (para2.ExpressionValueType == ExpressionValueTypes.Integer)
                            {
                                // Integer with Integer stays in int arithmetic. Unlike the
                                // comparison levels, these sums are computed in checking mode too.
                                if (operationSymbolType == SympolTypes.Plus)
                                {
                                    returnValue.IntegerValue = returnValue.IntegerValue + para2.IntegerValue;
                                }
                                else
                                {
                                    returnValue.IntegerValue = returnValue.IntegerValue - para2.IntegerValue;
                                }
                            }
                            else if (para2.ExpressionValueType == ExpressionValueTypes.Decimal)
                            {
                                if (operationSymbolType == SympolTypes.Plus)
                                {
                                    returnValue.DecimalValue = (decimal)returnValue.IntegerValue + para2.DecimalValue;
                                }
                                else
                                {
                                    returnValue.DecimalValue = (decimal)returnValue.IntegerValue - para2.DecimalValue;
                                }
                            }
                            else
                            {
                                errorInfo.SetErrorInfo(ErrorInfoTypes.TypeError,
                                    String.Format("加减运算要求右表达式的数据类型为[{0}]或[{1}]，但实际类型为[{2}]",
                                    ExpressionValue.GetTypeName(ExpressionValueTypes.Integer),
                                    ExpressionValue.GetTypeName(ExpressionValueTypes.Decimal),
                                    ExpressionValue.GetTypeName(para2.ExpressionValueType)),
                                this.GetCurrentSymbolPosition(),
                                CurSymbol);
                            }
                            break;
                        // Decimal left side: an Integer right side is widened to decimal before
                        // the operation.
                        case ExpressionValueTypes.Decimal:
                            if (para2.ExpressionValueType == ExpressionValueTypes.Integer)
                            {
                                if (operationSymbolType == SympolTypes.Plus)
                                {
                                    returnValue.DecimalValue = returnValue.DecimalValue + (decimal)para2.IntegerValue;
                                }
                                else
                                {
                                    returnValue.DecimalValue = returnValue.DecimalValue - (decimal)para2.IntegerValue;
                                }
                            }
                            else if (para2.ExpressionValueType == ExpressionValueTypes.Decimal)
                            {
                                if (operationSymbolType == SympolTypes.Plus)
                                {
                                    returnValue.DecimalValue = returnValue.DecimalValue + para2.DecimalValue;
                                }
                                else
                                {
                                    returnValue.DecimalValue = returnValue.DecimalValue - para2.DecimalValue;
                                }
                            }
                            else
                            {
                                errorInfo.SetErrorInfo(ErrorInfoTypes.TypeError,
                                    String.Format("加减运算要求右表达式的数据类型为[{0}]或[{1}]，但实际类型为[{2}]",
                                    ExpressionValue.GetTypeName(ExpressionValueTypes.Integer),
                                    ExpressionValue.GetTypeName(ExpressionValueTypes.Decimal),
                                    ExpressionValue.GetTypeName(para2.ExpressionValueType)),
                                this.GetCurrentSymbolPosition(),
                                CurSymbol);
                            }
                            break;
                    }
                }
            }

            return returnValue;
        }

        /// <summary>
        /// 表达式处理
        /// </summary>
        /// <param name="caculate">是否计算表达式的值</param>
        /// <remarks>
        /// 取模运算处理
        /// </remarks>
        private ExpressionValue F_E_H(bool caculate, ErrorInfo errorInfo)                              
        {
            // Modulo level. It sits above the multiplication level, so % binds more loosely than *
            // and /: "7 % 4 * 2" is 7 % (4 * 2) = 7.
            ExpressionValue returnValue = F_E_I(caculate, errorInfo);
            if (errorInfo.HaveErrorInfo())
            {
                return DefaultNullValue;
            }

            if (returnValue.ExpressionValueType == ExpressionValueTypes.Integer
                || returnValue.ExpressionValueType == ExpressionValueTypes.Decimal)
            {
                while (this.CurSymbol.SymbolType == SympolTypes.Mod)
                {
                    CurSymbolPos += 1;
                    CurSymbol = (Symbol)SymbolList[CurSymbolPos];
                    ExpressionValue para2 = F_E_I(caculate, errorInfo);
                    if (errorInfo.HaveErrorInfo())
                    {
                        return DefaultNullValue;
                    }

                    switch (returnValue.ExpressionValueType)
                    {
                        case ExpressionValueTypes.Integer:
                            if (para2.ExpressionValueType == ExpressionValueTypes.Integer)
                            {
                                // C# % keeps the sign of the left operand, so -7 % 3 gives -1. A
                                // zero right side throws DivideByZeroException, which the catch in
                                // GrammarAnalyze or Caculate reports as AppException.
                                returnValue.IntegerValue = returnValue.IntegerValue % para2.IntegerValue;
                            }
                            else if (para2.ExpressionValueType == ExpressionValueTypes.Decimal)
                            {
                                returnValue.DecimalValue = (decimal)returnValue.IntegerValue % para2.DecimalValue;
                            }
                            else
                            {
                                errorInfo.SetErrorInfo(ErrorInfoTypes.TypeError,
                                    String.Format("取模运算要求右表达式的数据类型为[{0}]或[{1}]，但实际类型为[{2}]",
                                    ExpressionValue.GetTypeName(ExpressionValueTypes.Integer),
                                    ExpressionValue.GetTypeName(ExpressionValueTypes.Decimal),
                                    ExpressionValue.GetTypeName(para2.ExpressionValueType)),
                                this.GetCurrentSymbolPosition(),
                                CurSymbol);
                            }
                            break;
                        case ExpressionValueTypes.Decimal:
                            if (para2.ExpressionValueType == ExpressionValueTypes.Integer)
                            {
                                returnValue.DecimalValue = returnValue.DecimalValue % (decimal)para2.IntegerValue;
                            }
                            else if (para2.ExpressionValueType == ExpressionValueTypes.Decimal)
                            {
                                // Decimal % 0 also throws DivideByZeroException, with the same
                                // outcome as the integer case.
                                returnValue.DecimalValue = returnValue.DecimalValue % para2.DecimalValue;
                            }
                            else
                            {
                                errorInfo.SetErrorInfo(ErrorInfoTypes.TypeError,
                                    String.Format("取模运算要求右表达式的数据类型为[{0}]或[{1}]，但实际类型为[{2}]",
                                    ExpressionValue.GetTypeName(ExpressionValueTypes.Integer),
                                    ExpressionValue.GetTypeName(ExpressionValueTypes.Decimal),
                                    ExpressionValue.GetTypeName(para2.ExpressionValueType)),
                                this.GetCurrentSymbolPosition(),
                                CurSymbol);
                            }
                            break;
                    }
                }
            }

            return returnValue;
        }

        /// <summary>
        /// 表达式处理
        /// </summary>
        /// <param name="caculate">是否计算表达式的值</param>
        /// <remarks>
        /// 乘除操作处理
        /// </remarks>
        private ExpressionValue F_E_I(bool caculate, ErrorInfo errorInfo)                                
        {
            // Multiplication and division level, applied left to right: "8 / 2 * 3" is (8 / 2) * 3
            // = 12.
            ExpressionValue returnValue = F_E_J(caculate, errorInfo);
            if (errorInfo.HaveErrorInfo())
            {
                return DefaultNullValue;
            }

            if (returnValue.ExpressionValueType == ExpressionValueTypes.Integer
                || returnValue.ExpressionValueType == ExpressionValueTypes.Decimal)
            {
                while (this.CurSymbol.SymbolType == SympolTypes.Mutiple
                    || this.CurSymbol.SymbolType == SympolTypes.Divide)
                {
                    SympolTypes operationSymbolType = CurSymbol.SymbolType;

                    CurSymbolPos += 1;
                    CurSymbol = (Symbol)SymbolList[CurSymbolPos];
                    ExpressionValue para2 = F_E_J(caculate, errorInfo);
                    if (errorInfo.HaveErrorInfo())
                    {
                        return DefaultNullValue;
                    }

                    switch (returnValue.ExpressionValueType)
                    {
                        case ExpressionValueTypes.Integer:
                            if (para2.ExpressionValueType == ExpressionValueTypes.Integer)
                            {
                                if (operationSymbolType == SympolTypes.Mutiple)
                                {
                                    returnValue.IntegerValue = returnValue.IntegerValue * para2.IntegerValue;
                                }
                                else
                                {
                                    // A zero divisor is recorded as DivideByZero instead of
                                    // letting C# throw.
                                    if (para2.IntegerValue == 0)
                                    {
                                        errorInfo.SetErrorInfo(ErrorInfoTypes.DivideByZero,
                                            String.Format("除法运算的除数为0"),
                                            this.GetCurrentSymbolPosition(),
                                            CurSymbol);
                                    }
                                    else
                                    {
                                        // int division truncates toward zero, so 7 / 2 gives 3 and
                                        // -7 / 2 gives -3.
                                        returnValue.IntegerValue = returnValue.IntegerValue / para2.IntegerValue;
                                    }
                                }
                            }
                            else if (para2.ExpressionValueType == ExpressionValueTypes.Decimal)
                            {
                                if (operationSymbolType == SympolTypes.Mutiple)
                                {
                                    returnValue.DecimalValue = (decimal)returnValue.IntegerValue * para2.DecimalValue;
                                }
                                else
                                {
                                    if (para2.DecimalValue == 0)
                                    {
                                        errorInfo.SetErrorInfo(ErrorInfoTypes.DivideByZero,
                                            String.Format("除法运算的除数为0"),
                                            this.GetCurrentSymbolPosition(),
                                            CurSymbol);
                                    }
                                    else
                                    {
                                        returnValue.DecimalValue = (decimal)returnValue.IntegerValue / para2.DecimalValue;
                                    }
                                }
                            }
                            else
                            {
                                errorInfo.SetErrorInfo(ErrorInfoTypes.TypeError,
                                    String.Format("乘除运算要求右表达式的数据类型为[{0}]或[{1}]，但实际类型为[{2}]",
                                    ExpressionValue.GetTypeName(ExpressionValueTypes.Integer),
                                    ExpressionValue.GetTypeName(ExpressionValueTypes.Decimal),
                                    ExpressionValue.GetTypeName(para2.ExpressionValueType)),
                                this.GetCurrentSymbolPosition(),
                                CurSymbol);
                            }
                            break;
                        case ExpressionValueTypes.Decimal:
                            if (para2.ExpressionValueType == ExpressionValueTypes.Integer)
                            {
                                if (operationSymbolType == SympolTypes.Mutiple)
                                {
                                    returnValue.DecimalValue = returnValue.DecimalValue * (decimal)para2.IntegerValue;
                                }
                                else
                                {
                                    if (para2.IntegerValue == 0)
                                    {
                                        errorInfo.SetErrorInfo(ErrorInfoTypes.DivideByZero,
                                            String.Format("除法运算的除数为0"),
                                            this.GetCurrentSymbolPosition(),
                                            CurSymbol);
                                    }
                                    else
                                    {
                                        returnValue.DecimalValue = returnValue.DecimalValue / (decimal)para2.IntegerValue;
                                    }
                                }
                            }
                            else if (para2.ExpressionValueType == ExpressionValueTypes.Decimal)
                            {
                                if (operationSymbolType == SympolTypes.Mutiple)
                                {
                                    returnValue.DecimalValue = returnValue.DecimalValue * para2.DecimalValue;
                                }
                                else
                                {
                                    if (para2.DecimalValue == 0)
                                    {
                                        errorInfo.SetErrorInfo(ErrorInfoTypes.DivideByZero,
                                            String.Format("除法运算的除数为0"),
                                            this.GetCurrentSymbolPosition(),
                                            CurSymbol);
                                    }
                                    else
                                    {
                                        // Decimal division keeps the fraction, so 7.0 / 2 gives
                                        // 3.5.
                                        returnValue.DecimalValue = returnValue.DecimalValue / para2.DecimalValue;
                                    }
                                }
                            }
                            else
                            {
                                errorInfo.SetErrorInfo(ErrorInfoTypes.TypeError,
                                    String.Format("乘除运算要求右表达式的数据类型为[{0}]或[{1}]，但实际类型为[{2}]",
                                    ExpressionValue.GetTypeName(ExpressionValueTypes.Integer),
                                    ExpressionValue.GetTypeName(ExpressionValueTypes.Decimal),
                                    ExpressionValue.GetTypeName(para2.ExpressionValueType)),
                                this.GetCurrentSymbolPosition(),
                                CurSymbol);
                            }
                            break;
                    }
                }
            }

            return returnValue;
        }

        /// <summary>
        /// 表达式处理
        /// </summary>
        /// <param name="caculate">是否计算表达式的值</param>
        /// <remarks>
        /// 正负运算处理
        /// </remarks>
        private ExpressionValue F_E_J(bool caculate, ErrorInfo errorInfo)                        
        {
            // Unary sign level: one leading + or - in front of an operand. It sits below * and /,
            // so "-2 * 3" is (-2) * 3. A second sign, as in "--1", reaches F_E_K as a Minus
            // symbol, yields Null and fails the type check below.
            ExpressionValue returnValue;
            if (this.CurSymbol.SymbolType==SympolTypes.Plus
                ||this.CurSymbol.SymbolType==SympolTypes.Minus)
            {
                SympolTypes operationSymbolType = CurSymbol.SymbolType;

                CurSymbolPos += 1;
                CurSymbol = (Symbol)SymbolList[CurSymbolPos];
                returnValue = F_E_K(caculate, errorInfo);
                if (errorInfo.HaveErrorInfo())
                {
                    return DefaultNullValue;
                }

                // A + sign is accepted on a number and leaves the value as it is.
                if (returnValue.ExpressionValueType == ExpressionValueTypes.Integer)
                {
                    if (operationSymbolType == SympolTypes.Minus)
                    {
                        returnValue.IntegerValue = -returnValue.IntegerValue;
                    }
                }
                else if (returnValue.ExpressionValueType == ExpressionValueTypes.Decimal)
                {
                    if (operationSymbolType == SympolTypes.Minus)
                    {
                        returnValue.DecimalValue = 0 - returnValue.DecimalValue;
                    }
                }
                else
                {
                    errorInfo.SetErrorInfo(ErrorInfoTypes.TypeError,
                        String.Format("正负运算要求右表达式的数据类型为[{0}]或[{1}]，但实际类型为[{2}]",
                            ExpressionValue.GetTypeName(ExpressionValueTypes.Integer),
                            ExpressionValue.GetTypeName(ExpressionValueTypes.Decimal),
                            ExpressionValue.GetTypeName(returnValue.ExpressionValueType)),
                        this.GetCurrentSymbolPosition(),
                        CurSymbol);
                    return DefaultNullValue;
                }
            }
            else
            {
                returnValue = F_E_K(caculate, errorInfo);
            }

            return returnValue;
        }

        /// <param name="caculate">是否计算表达式的值</param>
        /// <remarks>
        /// 取值操作处理
        /// </remarks>
        private ExpressionValue F_E_K(bool caculate, ErrorInfo errorInfo)
        {
            // Operand level. Each accepted case builds or fetches a value and moves the cursor one
            // symbol on. Symbol types without a case, such as End, operators, commas or a closing
            // bracket, return this Null value with no error and the cursor unmoved, and the
            // caller's type check reports the problem.
            ExpressionValue returnValue = new ExpressionValue(ExpressionValueTypes.Null);
            switch (this.CurSymbol.SymbolType)
            {
                case SympolTypes.Identifier:
                    // IsVariable was set by the lexer: true for names found in the variable
                    // dictionary, false for names found in the function table.
                    if (this.CurSymbol.IsVariable)
                    {
                        if (VariableMapping.ContainsKey(CurSymbol.IdentifierName.ToUpper()))
                        {
                            returnValue = VariableMapping[CurSymbol.IdentifierName.ToUpper()];
                            CurSymbolPos += 1;
                            CurSymbol = (Symbol)SymbolList[CurSymbolPos];
                        }
                        else
                        {
                            // The cursor does not move on an unknown variable; the recorded error
                            // alone makes the callers stop.
                            errorInfo.SetErrorInfo(ErrorInfoTypes.UnknownIdentify,
                                String.Format("不可识别的变量名[{0}]", CurSymbol.IdentifierName),
                                this.GetCurrentSymbolPosition(),
                                CurSymbol);
                        }
                    }
                    else
                    {
                        // Function call. F_F dispatches to the handler, which consumes the name,
                        // the brackets and the arguments itself.
                        returnValue = F_F(caculate, errorInfo);
                    }
                    break;
                case SympolTypes.NumberConstant:
                    // The flags are tested in this order, and the first one set decides the value
                    // type. The lexer sets IsInteger or IsDecimal on number literals.
                    if (CurSymbol.IsInteger)
                    {
                        returnValue = new ExpressionValue(CurSymbol.IntegerValue);
                        CurSymbolPos += 1;
                        CurSymbol = (Symbol)SymbolList[CurSymbolPos];
                    }
                    else if (CurSymbol.IsDecimal)
                    {
                        returnValue = new ExpressionValue(CurSymbol.DecimalValue);
                        CurSymbolPos += 1;
                        CurSymbol = (Symbol)SymbolList[CurSymbolPos];
                    }
                    else if (CurSymbol.IsString)
                    {
                        returnValue = new ExpressionValue(CurSymbol.StringValue);
                        CurSymbolPos += 1;
                        CurSymbol = (Symbol)SymbolList[CurSymbolPos];
                    }
                    else if (CurSymbol.IsDateTime)
                    {
                        returnValue = new ExpressionValue(CurSymbol.DateTimeValue);
                        CurSymbolPos += 1;
                        CurSymbol = (Symbol)SymbolList[CurSymbolPos];
                    }
                    else if (CurSymbol.IsBoolean)
                    {
                        returnValue = new ExpressionValue(CurSymbol.BooleanValue);
                        CurSymbolPos += 1;
                        CurSymbol = (Symbol)SymbolList[CurSymbolPos];
                    }
                    else
                    {
                        errorInfo.SetErrorInfo(ErrorInfoTypes.TypeError,
                                String.Format("未知的常数类型。"),
                                this.GetCurrentSymbolPosition(),
                                CurSymbol);
                    }
                    break;
                case SympolTypes.BooleanConstant:
                    returnValue = new ExpressionValue(CurSymbol.BooleanValue);
                    CurSymbolPos += 1;
                    CurSymbol = (Symbol)SymbolList[CurSymbolPos];
                    break;
                case SympolTypes.StringConstant:
                    returnValue = new ExpressionValue(CurSymbol.StringValue);
                    CurSymbolPos += 1;
                    CurSymbol = (Symbol)SymbolList[CurSymbolPos];
                    break;
                case SympolTypes.DateTimeConstant:
                    returnValue = new ExpressionValue(CurSymbol.DateTimeValue);
                    CurSymbolPos += 1;
                    CurSymbol = (Symbol)SymbolList[CurSymbolPos];
                    break;
                // Bracketed sub-expression. Parsing restarts at the lowest level and the matching
                // ) must follow, where it is consumed; "(1 + 2) * 3" gives 9.
                case SympolTypes.LBracket:
                    CurSymbolPos += 1;
                    CurSymbol = (Symbol)SymbolList[CurSymbolPos];

                    returnValue = F_E(caculate, errorInfo);
                    if (errorInfo.HaveErrorInfo())
                    {
                        returnValue = DefaultNullValue;
                    }

                    if (CurSymbol.SymbolType != SympolTypes.RBracket)
                    {
                        errorInfo.SetErrorInfo(ErrorInfoTypes.MachingError,
                            "存在没有对应右括号的左括号",
                            this.GetCurrentSymbolPosition(),
                            CurSymbol);
                    }
                    else
                    {
                        CurSymbolPos += 1;
                        CurSymbol = (Symbol)SymbolList[CurSymbolPos];
                    }

                    break;
            }

            return returnValue;
        }
        #endregion

        #region 其他处理方法
        #region F_V变量处理
        /// <summary>
        /// 变量处理
        /// </summary>
        private ExpressionValue F_V(bool caculate, ErrorInfo errorInfo)
        {
            return DefaultNullValue;
        }
        #endregion
        #region F_L文本处理
        /// <summary>
        /// 文本处理
        /// </summary>
        private ExpressionValue F_L(bool caculate, ErrorInfo errorInfo)
        {
            return DefaultNullValue;
        }
        #endregion
        #region F_D日期类型处理
        /// <summary>
        /// 日期类型处理
        /// </summary>
        private ExpressionValue F_D(bool caculate, ErrorInfo errorInfo)
        {
            return DefaultNullValue;
        }
        #endregion
        #region F_C常数处理
        private ExpressionValue F_C(bool caculate, ErrorInfo errorInfo)
        {
            return DefaultNullValue;
        }

        #region F_C_N数字类型处理
        /// <summary>
        /// 数字类型处理
        /// </summary>
        private ExpressionValue F_C_N(bool caculate, ErrorInfo errorInfo)
        {
            return DefaultNullValue;
        }
        #endregion
        #region F_C_S字符串处理
        /// <summary>
        /// 字符串处理
        /// </summary>
        private ExpressionValue F_C_S(bool caculate, ErrorInfo errorInfo)
        {
            return DefaultNullValue;
        }
        #endregion
        #region F_C_L逻辑处理
        /// <summary>
        /// 逻辑处理
        /// </summary>
        private ExpressionValue F_C_L(bool caculate, ErrorInfo errorInfo)
        {
            return DefaultNullValue;
        }
        #endregion
        #region F_C_D日期处理
        /// <summary>
        /// 日期处理
        /// </summary>
        private ExpressionValue F_C_D(bool caculate, ErrorInfo errorInfo)
        {
            return DefaultNullValue;
        }
        #endregion
        #endregion
        #region F_F函数调用处理
        /// <summary>
        /// 函数调用处理
        /// </summary>
        private ExpressionValue F_F(bool caculate, ErrorInfo errorInfo)
        {
            //获得函数处理，并判断是否出错，进行错误处理
            if (errorInfo.HaveErrorInfo())
            {
                return DefaultNullValue;
            }
            // The cursor is still on the function name here. The handler starts by stepping over
            // it inside CheckAndCaculateParaCount.
            FunctionHandler functionHandler = (FunctionHandler)(FunctionHandlerMapping[CurSymbol.IdentifierName.ToUpper()]);

            //进行函数处理参数结构校验
            ExpressionValue returnValue = functionHandler(caculate, errorInfo);
            if (errorInfo.HaveErrorInfo())
            {
                return DefaultNullValue;
            }

            return returnValue;

        }

        #region F_F_A数学函数
        /// <summary>
        /// 数学函数
        /// </summary>
        private ExpressionValue F_F_A(bool caculate, ErrorInfo errorInfo)
        {
            return DefaultNullValue;
        }
        #endregion
        #region F_F_B字符串函数
        /// <summary>
        /// 字符串函数
        /// </summary>
        private ExpressionValue F_F_B(bool caculate, ErrorInfo errorInfo)
        {
            return DefaultNullValue;
        }
        #endregion
        #region F_F_C日期函数
        /// <summary>
        /// 日期函数
        /// </summary>
        private ExpressionValue F_F_C(bool caculate, ErrorInfo errorInfo)
        {
            return DefaultNullValue;
        }
        #endregion
        #endregion
        #region F_O运算符
        #region F_O_MD乘除运算符处理
        private ExpressionValue F_O_MD(bool caculate, ErrorInfo errorInfo)
        {
            return DefaultNullValue;
        }
        #endregion
        #region F_O_M取模运算符处理
        /// <summary>
        /// 取模运算符处理
        /// </summary>
        private ExpressionValue F_O_M(bool caculate, ErrorInfo errorInfo)
        {
            return DefaultNullValue;
        }
        #endregion
        #region F_O_PS加减运算符处理
        /// <summary>
        /// 加减运算符处理
        /// </summary>
        private ExpressionValue F_O_PS(bool caculate, ErrorInfo errorInfo)
        {
            return DefaultNullValue;
        }
        #endregion
        #region F_O_L加减文本运算符处理
        /// <summary>
        /// 加减文本运算符处理
        /// </summary>
        private ExpressionValue F_O_L(bool caculate, ErrorInfo errorInfo)
        {
            return DefaultNullValue;
        }
        #endregion
        #region F_O_C比较运算符处理
        /// <summary>
        /// 比较运算符处理
        /// </summary>
        private ExpressionValue F_O_C(bool caculate, ErrorInfo errorInfo)
        {
            return DefaultNullValue;
        }

        #region F_O_N数字运算符处理
        /// <summary>
        /// 数字运算符处理
        /// </summary>
        private ExpressionValue F_O_N(bool caculate, ErrorInfo errorInfo)
        {
            return DefaultNullValue;
        }

        #endregion
        #region F_O_A与操作处理
        /// <summary>
        /// 与操作处理
        /// </summary>
        private ExpressionValue F_O_A(bool caculate, ErrorInfo errorInfo)
        {
            return DefaultNullValue;
        }
        #endregion
        #region F_O_O或操作处理
        /// <summary>
        /// 或操作处理
        /// </summary>
        private ExpressionValue F_O_O(bool caculate, ErrorInfo errorInfo)
        {
            return DefaultNullValue;
        }
        #endregion
        #region F_O_X异或操作处理
        /// <summary>
        /// 异或操作处理
        /// </summary>
        private ExpressionValue F_O_X(bool caculate, ErrorInfo errorInfo)
        {
            return DefaultNullValue;
        }
        #endregion
        #endregion
        #endregion
        #region 内部变量赋值及上升下降处理
        /// <summary>
        /// 获取当前字符，和当前字符的整数值
        /// </summary>
        /// <param name="expression">表达式</param>
        /// <param name="curPosition">当前下标</param>
        /// <param name="curChar">当前字符</param>
        /// <param name="curCharIntValue">当前字符的整数值</param>
        private void GetCurrentCharAndCharValue(string expression, int curPosition, ref char curChar, ref int curCharIntValue)
        {
            // Reads one UTF-16 code unit. Substring throws ArgumentOutOfRangeException for a
            // position at or past the end, and WordAnalyze's catch turns that into AppException.
            curChar = Convert.ToChar(expression.Substring(curPosition, 1));
            curCharIntValue = (int)curChar;
        }

        /// <summary>
        /// 校验类型并赋予相应的符号
        /// </summary>
        /// <param name="wordString">校验的字符</param>
        /// <param name="variableMapping">表达式的变量字典</param>
        private Symbol ValidateAndSetSymbolForV_F_C_LO(string wordString, Dictionary<string, ExpressionValue> variableMapping, ErrorInfo errorInfo, int curPosition)
        {
            // Classifies a scanned word in a fixed order: function name, variable name, TRUE or
            // FALSE, then NOT, AND, OR and XOR, each compared upper-cased. Earlier checks win, so
            // a variable named Len is read as the Len function, while a variable named True hides
            // the Boolean constant.
            Symbol returnSymbol;
            //如果是一个有效的函数名称，声明其为函数
            if (FunctionHandlerMapping.Contains(wordString.ToUpper()))
            {
                returnSymbol = new Symbol(SympolTypes.Identifier, wordString);
                returnSymbol.IsVariable = false;
            }
            //是一个有效的变量名称
            else if (variableMapping.ContainsKey(wordString.ToUpper()))
            {
                returnSymbol = new Symbol(SympolTypes.Identifier, wordString);
                // Only the word is upper-cased for this lookup, so variable keys have to be stored
                // upper-cased to be found.
                returnSymbol.IsVariable = true;
            }
            //是逻辑变量名称
            else if (wordString.ToUpper() == "TRUE" || wordString.ToUpper() == "FALSE")
            {
                returnSymbol = new Symbol(SympolTypes.BooleanConstant, wordString);
            }            
            //是操作类型
            #region 操作类型
            else if (wordString.ToUpper() == "NOT")
            {
                returnSymbol = new Symbol(SympolTypes.Not, wordString);
            }
            else if (wordString.ToUpper() == "AND")
            {
                returnSymbol = new Symbol(SympolTypes.And, wordString);
            }
            else if (wordString.ToUpper() == "OR")
            {
                returnSymbol = new Symbol(SympolTypes.Or, wordString);
            }
            else if (wordString.ToUpper() == "XOR")
            {
                returnSymbol = new Symbol(SympolTypes.Xor, wordString);
            }
            #endregion
            //是无法识别的名称，并标记起符号类型
            else
            {
                // An unrecognised word still produces a symbol, typed NoneType, which is attached
                // to the error. WordAnalyze stops on the error without adding it to the list.
                returnSymbol = new Symbol(SympolTypes.NoneType, wordString);
                errorInfo.SetErrorInfo(ErrorInfoTypes.UnknownIdentify,
                    String.Format("不可识别的名称[{0}]", wordString),
                    curPosition - returnSymbol.SymbolString.Length + 1,
                    returnSymbol);
            }

            return returnSymbol;
        }
        /// <summary>
        /// 获得当前符号在表达是中的位置
        /// </summary>
        private int GetCurrentSymbolPosition()
        {
            // Computes the character position of CurSymbol by adding the SymbolString lengths of
            // all earlier symbols. Spaces, quote and # delimiters and backslash escapes are part
            // of no SymbolString, so for "a + b" the result for b is 2 (lengths 1 + 1).
            int position = 0;
            for (int i = 0; i < CurSymbolPos; i++)
            {
                position += ((Symbol)SymbolList[i]).SymbolString.Length;
            }

            return position;
        }
        #endregion

        #region 检查和标准化处理函数的参数
        /// <summary>
        /// 检查和标准化处理函数的参数
        /// </summary>
        /// <param name="fName">函数名</param>
        /// <param name="paraCount">处理函数的参数个数(0,1,2,3)</param>
        /// <param name="para1">处理函数的第一个参数</param>
        /// <param name="para2">处理函数的第二个参数</param>
        /// <param name="para3">处理函数的第三个参数</param>
        /// <param name="errorInfo">处理函数返回的可能的错误信息</param>
        private void CheckAndCaculateParaCount(bool caculate, ErrorInfo errorInfo, string fName, int paraCount, out ExpressionValue para1, out ExpressionValue para2, out ExpressionValue para3)
        {
            // Shared argument parser for the function handlers. On entry CurSymbol is the function
            // name. It requires (, then paraCount comma-separated arguments, each parsed from the
            // lowest level by F_E, then ), and it leaves the cursor on the symbol after ).
            // Parameters not required stay fresh Null values. On an error the handlers return as
            // soon as they see errorInfo set.
            para1 = new ExpressionValue(ExpressionValueTypes.Null);
            para2 = new ExpressionValue(ExpressionValueTypes.Null);
            para3 = new ExpressionValue(ExpressionValueTypes.Null);
            
            // Steps over the function name, which the caller left in CurSymbol.
            CurSymbolPos += 1;
            CurSymbol = (Symbol)SymbolList[CurSymbolPos];

            // A name with no bracket after it, as in "Now + 1", is NoLeftBracket.
            if (CurSymbol.SymbolType != SympolTypes.LBracket)
            {
                errorInfo.SetErrorInfo(ErrorInfoTypes.NoLeftBracket,
                    fName + "函数没有对应的左括号",
                    this.GetCurrentSymbolPosition(),
                    CurSymbol);
                return;
            }

            CurSymbolPos += 1;
            CurSymbol = (Symbol)SymbolList[CurSymbolPos];
            
            // Zero-parameter functions accept only a bracket that closes at once: Now() is valid,
            // while Now(1) is NoRightBracket.
            if (paraCount == 0)
            {
                if (CurSymbol.SymbolType == SympolTypes.RBracket)
                {
                    CurSymbolPos += 1;
                    CurSymbol = (Symbol)SymbolList[CurSymbolPos];
                    return;
                }
                else
                {
                    errorInfo.SetErrorInfo(ErrorInfoTypes.NoRightBracket,
                        fName + "函数是无参数的函数，但是左括号后不是右括号",
                        this.GetCurrentSymbolPosition(),
                        CurSymbol);
                    return;
                }
            }

            // Each argument is a full expression, so operators and nested calls work inside it, as
            // in Abs(-2 * 3).
            para1 = F_E(caculate, errorInfo);
            if (errorInfo.HaveErrorInfo())
            {
                return;
            }

            // One-parameter functions reject a comma after the argument: Abs(1, 2) stops on the
            // comma with MachingError.
            if (paraCount == 1)
            {
                if (CurSymbol.SymbolType == SympolTypes.RBracket)
                {
                    CurSymbolPos += 1;
                    CurSymbol = (Symbol)SymbolList[CurSymbolPos];
                    return;
                }
                else
                {
                    errorInfo.SetErrorInfo(ErrorInfoTypes.MachingError,
                        fName + "函数没有对应的右括号",
                        this.GetCurrentSymbolPosition(),
                        CurSymbol);
                    return;
                }
            }
            else if (CurSymbol.SymbolType == SympolTypes.RBracket)
            {
                // A closing bracket after the first of two or three required arguments, as in
                // Sum(1), is MissingParameter.
                if (paraCount == 2)
                {
                    errorInfo.SetErrorInfo(ErrorInfoTypes.MissingParameter,
                        fName + "函数必须有两个参数",
                        this.GetCurrentSymbolPosition(),
                        CurSymbol);
                    return;
                }
                else
                {
                    errorInfo.SetErrorInfo(ErrorInfoTypes.MissingParameter,
                        fName + "函数必须有三个参数",
                        this.GetCurrentSymbolPosition(),
                        CurSymbol);
                    return;
                }
            }
            else if (CurSymbol.SymbolType != SympolTypes.Comma)
            {
                // Anything else after an argument, such as the 2 in Sum(1 2), is MissingComma.
                errorInfo.SetErrorInfo(ErrorInfoTypes.MissingComma,
                    fName + "函数的参数之间必须使用逗号分割",
                    this.GetCurrentSymbolPosition(),
                    CurSymbol);
                return;
            }

            CurSymbolPos += 1;
            CurSymbol = (Symbol)SymbolList[CurSymbolPos];

            para2 = F_E(caculate, errorInfo);
            if (errorInfo.HaveErrorInfo())
            {
                return;
            }

            // Two-parameter functions end here. A third argument leaves a comma in CurSymbol and
            // gives MachingError.
            if (paraCount == 2)
            {
                if (CurSymbol.SymbolType == SympolTypes.RBracket)
                {
                    CurSymbolPos += 1;
                    CurSymbol = (Symbol)SymbolList[CurSymbolPos];
                    return;
                }
                else
                {
                    errorInfo.SetErrorInfo(ErrorInfoTypes.MachingError,
                        fName + "函数没有对应的右括号",
                        this.GetCurrentSymbolPosition(),
                        CurSymbol);
                    return;
                }
            }
            else if (CurSymbol.SymbolType == SympolTypes.RBracket)
            {
                errorInfo.SetErrorInfo(ErrorInfoTypes.MissingParameter,
                    fName + "函数必须有三个参数",
                    this.GetCurrentSymbolPosition(),
                    CurSymbol);
                return;
            }
            else if (CurSymbol.SymbolType != SympolTypes.Comma)
            {
                errorInfo.SetErrorInfo(ErrorInfoTypes.MissingComma,
                    fName + "函数的参数之间必须使用逗号分割",
                    this.GetCurrentSymbolPosition(),
                    CurSymbol);
                return;
            }

            CurSymbolPos += 1;
            CurSymbol = (Symbol)SymbolList[CurSymbolPos];

            // Third argument, reached only when paraCount is 3.
            para3 = F_E(caculate, errorInfo);
            if (errorInfo.HaveErrorInfo())
            {
                return;
            }

            // After the third argument only ) is accepted, so a fourth argument gives
            // MachingError.
            if (CurSymbol.SymbolType != SympolTypes.RBracket)
            {
                errorInfo.SetErrorInfo(ErrorInfoTypes.MachingError,
                    fName + "函数没有对应的右括号",
                    this.GetCurrentSymbolPosition(),
                    CurSymbol);
                return;
            }

            // Consuming ) leaves the cursor on whatever follows the call, so the caller's operator
            // loops can go on, as in Len("ab") + 1.
            CurSymbolPos += 1;
            CurSymbol = (Symbol)SymbolList[CurSymbolPos];
        }
        #endregion
        #endregion
    }
}
