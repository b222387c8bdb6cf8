using System;

namespace NordaTor.Common.Expression.PhraseAnalyzer
{
    /// <summary>
    /// Numbering starts at 1, so a default-initialised value (0) matches no member.
    /// </summary>
    public enum FunctionTypes
    {
        Math=1,//数学函数
        DateTime=2,//时间日期函数
        Logic=3, //逻辑函数
        String=4, //文本处理函数 
        Convert=5 //类型转换函数
    }
}
