/*
 * Converts a decimal amount into its Chinese uppercase money form. It walks the amount's digit
 * string left to right and pairs each digit with a positional unit from arr1. A chain of string
 * replacements then collapses runs of zeros and redundant units. Amounts are rounded to two places
 * first. Amounts above 999999999999.99 give an empty string, zero gives "零元整", and "整" is appended
 * only when no fractional digit remains.
 */
using System;

namespace NordaTor.Utility
{
    /// <summary>
    /// AOMHelper 的摘要说明
    /// </summary>
    public class AOMHelper
    {
        /// <summary>
        /// Units are right-aligned so that the last integer digit lands on "元". Index 12 ("点")
        /// matches the decimal point, which the loop skips, and the last two entries take the
        /// fractional digits.
        /// </summary>
        private string[] arr1 = new string[] { "仟", "佰", "拾", "亿", "仟", "佰", "拾", "万", "仟", "佰", "拾", "元", "点", "角", "分" };

        public AOMHelper()
        {

        }

        /// <summary>
        /// Indexed by digit value, so NumberDX[7] is "柒".
        /// </summary>
        private static string[] m_NumberDX = new string[] { "零", "壹", "贰", "叁", "肆", "伍", "陆", "柒", "捌", "玖" };

        public static string[] NumberDX
        {
            get { return m_NumberDX; }
        }

        /// <summary>
        /// 将小写的金额转换大为金额大写
        /// </summary>
        /// <param name="amount">要转换的小写金额</param>
        /// <returns>转换后的大写金额</returns>
        public string Convert(decimal amount)
        {
            try
            {
                string s;

                amount = Math.Round(amount, 2, MidpointRounding.AwayFromZero);
                //不允许超过万亿
                if (amount > 999999999999.99M)
                {
                    return "";
                }
                // Leading zeros are stripped, so 0.50 becomes ".50" and then ".5" after the
                // trailing zeros go. 0.00 ends up empty and returns "零元整".
                s = amount.ToString().Trim().TrimStart('0');

                //去掉小数点之后末尾是0的字符
                if (s.IndexOf(".") != -1)
                {
                    s = s.TrimEnd('0');
                    if (s.EndsWith("."))
                    {
                        s = s.Replace(".", "");
                    }
                }
                if (s.Length == 0)
                {
                    return "零元整";
                }
                //处理小数点
                int i = s.IndexOf('.');
                string isCheck = i < 0 ? "整" : "";
                // With no point, i is the digit count. An integer part of at most 12 digits keeps
                // arr1_start (15 - i - 3) from going negative.
                if (i < 0) i = s.Length;
                //依次以十，百，千，万，十，百，千，亿，十，百，千权充字母
                int arr1_start = arr1.Length - i - 3;
                //存储最后的转换结果
                string result = "";
                // For 1005.20, s is "1005.2", i is 4 and arr1_start is 8. The digits map to 仟, 佰,
                // 拾 and 元, the point is skipped, and 2 maps to 角, giving 壹仟零零伍元贰角. The
                // replacements shrink this to 壹仟零伍元贰角.
                bool zfound = true;
                //从左到右检查小写金额为0的个体，将对应的大写汉字加入result（中文原因，采用String数组）
                for (int j = 0; j < s.Length; j++)
                {
                    if (j == i) continue;
                    string Current_bit = arr1[j + arr1_start];

                    if (s[j] != '0')
                    {
                        result += NumberDX[Int32.Parse(s[j].ToString())] + Current_bit;
                        zfound = true;
                    }
                    else
                    {
                        // A zero at 亿, 万, 元 or 分 writes only the unit, and only if the last thing
                        // written was not itself such a unit. Any "零" runs left before it are
                        // removed by the replacement chain.
                        if (Current_bit == "亿" || Current_bit == "万" || Current_bit == "元" || Current_bit == "分")
                        {
                            if (zfound)
                            {
                                result += Current_bit;
                                zfound = false;
                            }
                        }
                        else
                        {
                            result += "零";
                            zfound = true;
                        }
                    }
                }

                //没有小数部分时加"整"
                return result.Replace("零零亿", "亿").Replace("零亿", "亿").Replace("零零零万", "万").Replace("零零万", "万").Replace("零万", "万").Replace("零零零元", "元").Replace("零零元", "元").Replace("零元", "元").Replace("亿万", "亿").Replace("零零零", "零").Replace("零零", "零") + isCheck;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }  //End Function
    }
}
