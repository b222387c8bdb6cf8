using System;

namespace NordaTor.Common.Expression.PhraseAnalyzer
{
    /// <summary>
    /// NoError must stay the first member (value 0). default(ErrorInfoTypes), and with it a freshly
    /// built ErrorInfo, then means no error, and HaveErrorInfo returns false.
    /// </summary>
    public enum ErrorInfoTypes
    {
        /// <summary>
        /// 非错误
        /// </summary>
        NoError,

        /// <summary>
        /// 未知字符
        /// </summary>
        UnknownChar,

        /// <summary>
        /// 该处遇到额外字
        /// </summary>
        UnnormalChar,

        /// <summary>
        /// 表达式在该处不能结束
        /// </summary>
        ErrorEnd,

        /// <summary>
        /// 匹配失败
        /// </summary>
        MachingError,

        /// <summary>
        /// 字符不匹配
        /// </summary>
        ErrorChar,

        /// <summary>
        /// 缺少操作符
        /// </summary>
        NoOperationSymbol,

        /// <summary>
        /// 缺少操作数
        /// </summary>
        NoOperator,

        /// <summary>
        /// 缺少左括号
        /// </summary>
        NoLeftBracket,

        /// <summary>
        /// 缺少右括号
        /// </summary>
        NoRightBracket,

        /// <summary>
        /// 当前符号列表字母没有结束符
        /// </summary>
        NoSymbolEnd,

        /// <summary>
        /// 类型错误
        /// </summary>
        TypeError,

        /// <summary>
        /// 未知的变量、常数或函数
        /// </summary>
        UnknownIdentify,

        /// <summary>
        /// 格式错误
        /// </summary>
        ErrorFormat,

        /// <summary>
        /// 参数类型错误
        /// </summary>
        ParaTypeError,

        /// <summary>
        /// 遇到无关字符
        /// </summary>
        IrrelevantChar,

        /// <summary>
        /// 某个函数缺少逗号
        /// </summary>
        MissingComma,

        /// <summary>
        /// 函数缺少必要的参数
        /// </summary>
        MissingParameter,

        /// <summary>
        /// 非法的表达式结束字符
        /// </summary>
        ErrorEndChar,

        /// <summary>
        /// 发生除数为0错误
        /// </summary>
        DivideByZero,

        /// <summary>
        /// 发生系统异常
        /// </summary>
        AppException,
            
        /// <summary>
        /// 其他错误
        /// </summary>
        OtherError
    }

    /// <summary>
    /// Values are explicit and grouped in ranges rather than in declaration order: 10 to 14
    /// arithmetic, 30 to 39 logic and comparison, 50 to 52 brackets and comma, 100 End. A new
    /// member needs its own number, because a duplicate compiles and makes two names compare equal.
    /// </summary>
    public enum SympolTypes
    {
        /// <summary>
        /// Zero, and so the default. ErrorInfo uses a NoneType symbol with empty text to mean no
        /// symbol.
        /// </summary>
        NoneType = 0,
        Identifier = 1,        //标识符，例如：Abs(
        NumberConstant = 2,    //数字常数
        StringConstant = 3,    //字符串常数
        BooleanConstant = 4,   //布尔常数
        DateTimeConstant = 5,  //日期时间常数
        LBracket = 50,         //左括号
        RBracket = 51,         //右括号
        Comma = 52,            //逗号
        // + - * / % < > <= >= = <>
        Plus = 10,             //加号
        Minus = 11,            //减号
        Mutiple = 12,          //乘号
        Divide = 13,           //除号
        Mod = 14,              //求余
        Less = 34,             //小于
        More = 35,             //大于
        LessEqual = 36,        //小于等于
        MoreEqual = 37,        //大于等于
        Equal = 38,            //等于
        NotEqual = 39,         //不等于
        // NOT AND OR XOR 
        Not = 33,              //取反
        And = 32,              //逻辑与
        Or = 31,               //逻辑或
        Xor = 30,              //异或
        //其他
        End = 100,             //结尾符号
    }

    /// <summary>
    /// Decimal is 0, so an unset value of this type reads as Decimal, not Null.
    /// </summary>
    public enum ExpressionValueTypes
    {
        Decimal,
        Integer,
        String,
        Boolean,
        Date,
        /// <summary>
        /// Set apart from the other members; GetTypeName has no name for it.
        /// </summary>
        Null = 128
    }
}
