/*
 * Byte codes for symbol kinds, grouped in ranges: operands 0x01–0x05, arithmetic 0x0A–0x0E, logic
 * 0x1E–0x21, relations 0x22–0x27, brackets and comma 0x32–0x34, and End at 0x64. The two-argument
 * constructor of Symbol parses a value only for Identifier, StringConstant, BooleanConstant and
 * DateTimeConstant.
 */
namespace NordaTor.Common.Expression.PhraseAnalyzer
{
    //表达式符号类型
    public enum SympolTypes : byte
    {
        //未知
        Unknown = 0x00,
        //标识符
        Identifier = 0x01,
        //数字常数
        NumberConstant = 0x02,
        //字符串常数
        StringConstant = 0x03,
        //逻辑常数
        BooleanConstant = 0x04,
        //datetime常数{}
        DateTimeConstant = 0x05,
        Plus = 0x0A,
        Minus = 0x0B, //+-/*%
        //乘法
        Mutiple = 0x0C,
        //除法
        Divide = 0x0D,
        //余数
        Mod = 0x0E,

        //与或非逻辑运算
        Xor = 0x1E,//异或
        Or = 0x1F,
        And = 0x20,
        Not = 0x21,
        //关系符
        Less = 0x22,
        More = 0x23,
        LessEqual = 0x24,
        MoreEqual = 0x25,
        Equal = 0x26,
        NotEqual = 0x27,

        //左括号
        LBracket = 0x32,
        //右括号
        RBracket = 0x33,
        //逗号
        Comma = 0x34,
        End = 0x64,

    }
}
