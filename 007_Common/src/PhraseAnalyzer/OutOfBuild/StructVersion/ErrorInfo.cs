/*
 * Error reporting for expression analysis: ErrorInfoTypes gives each failure kind a fixed numeric
 * code, and ErrorInfo pairs one kind with an int character value. ErrorInfo is a class, so a
 * method that receives it, such as Analyzer.WordAnalyze in TopoAnalize or a FunctionHandler, can
 * fill it in, and the caller sees the result afterwards.
 */
namespace NordaTor.Common.Expression.PhraseAnalyzer
{
    public enum ErrorInfoTypes
    {
        NoError=0,//无错误
        UnknownIdentify = 1,//未知变量
        TypeError = 2,//数据类型错误
        MachingError=3,//不匹配类型
        NoLeftBracket=4,//左括号丢失
        MissingParameter=5,//参数少于所需的个数
        MissingComma=6,//逗号丢失
        ErrorChar=7,//错误的字符
        ErrorFormat=8, //表达式格式错误
        ErrorEndChar=9,//功能语法错误
        ErrorEnd=10,
        NoRightBracket=11,//右括号丢失
        ParaTypeError=12,//参数数据类型错误
        OtherError=255,//其它错误
        AppException=254,//抛异常
        UnknownChar = 256,//未知字符
        /// <summary>
        /// The codes are not contiguous, and UnknownChar at 256 lies outside a byte, so this enum
        /// keeps the default int base.
        /// </summary>
        DivideByZero=51//底数不能为零
    }
    public class ErrorInfo
    {
        public int ErrorChar;
        public ErrorInfoTypes ErrorType;

        public ErrorInfo()
        {
            // A new instance reads as NoError with ErrorChar 0 until a callee sets it.
            ErrorChar = 0;
            ErrorType = ErrorInfoTypes.NoError;
        }

        public override string ToString()
        {
            return "当前处理字符 " + ErrorChar + ",错误： " + ErrorType.ToString();
        }
       
    }
}
