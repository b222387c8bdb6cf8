/*
 * Static decimal helpers: snapping a value to a multiple of 0.2 after cutting it to tenths,
 * rounding half away from zero to one, two or any number of decimal places, and picking the
 * smaller or larger of two values. Each rounding method scales the value up, adds or subtracts
 * 0.5, truncates through an integer cast, and scales back down.
 */
using System;

namespace NordaTor.Utility
{
    /// <summary>
    /// 数据计算的辅助类
    /// </summary>
    public class MathHelper
    {
        /// <summary>
        /// 修整数据到0.2的倍数
        /// </summary>
        /// <param name="initValue"></param>
        /// <returns></returns>
        public static decimal AdjustValueFor02(decimal initValue)
        {
            // Floor keeps whole tenths, and an odd tenth is raised to the next even one. Example:
            // 1.37 gives 13, which is odd, so the result is 14 / 10 = 1.4. For 1.25, 12 is even,
            // giving 1.2. For -1.37, Floor gives -14, so the result is -1.4.
            decimal mResult = Math.Floor(initValue * 10);
            if (mResult % 2 == 0)
            {
                return mResult / 10;
            }
            else
            {
                return (mResult + 1) / 10;
            }
        }

        /// <summary>
        /// 修整浮点型数据到0.2的倍数
        /// </summary>
        /// <param name="initValue"></param>
        /// <returns></returns>
        public static decimal AdjustValueFor02(float initValue)
        {
            // The multiplication happens in float precision before Floor, so values close to a
            // tenth boundary can land on a different tenth than the decimal overload would give.
            decimal mResult = Convert.ToDecimal(Math.Floor(initValue * 10));
            if (mResult % 2 == 0)
            {
                return mResult / 10;
            }
            else
            {
                return (mResult + 1) / 10;
            }
        }

        public static decimal Round1(decimal value)
        {
            // Positive values add 0.5 and zero or negative values subtract it. The cast then
            // truncates toward zero, giving half away from zero. Example: 2.35 gives 23.5 + 0.5 =
            // 24, so 2.4; -2.35 gives -24, so -2.4; 0 gives -0.5, which truncates to 0.
            if (value > 0)
            {
                value = (value * 10) + new decimal(0.5);
                // A scaled value outside the int range goes through long instead. Beyond the long
                // range, the decimal-to-long cast throws OverflowException.
                if (value <= int.MaxValue)
                {
                    return (((decimal)((int)value)) / 10);
                }
                else
                {
                    return (((decimal)((long)value)) / 10);
                }
            }
            else
            {
                value = (value * 10) - new decimal(0.5);
                if (value >= int.MinValue)
                {
                    return (((decimal)((int)value)) / 10);
                }
                else
                {
                    return (((decimal)((long)value)) / 10);
                }
            }
        }

        public static decimal Round2(decimal value)
        {
            if (value > 0)
            {
                // This works the same way with a factor of 100. Example: 1.005 gives 100.5 + 0.5 =
                // 101, so 1.01.
                value = (value * 100) + new decimal(0.5);
                if (value <= int.MaxValue)
                {
                    return (((decimal)((int)value)) / 100);
                }
                else
                {
                    return (((decimal)((long)value)) / 100);

                }

            }
            else
            {
                value = (value * 100) - new decimal(0.5);
                if (value >= int.MinValue)
                {
                    return (((decimal)((int)value)) / 100);
                }
                else
                {
                    return (((decimal)((long)value)) / 100);

                }
            }
        }

        public static decimal RoundX(decimal value, int digital)
        {
            if (value > 0)
            {
                // The factor is computed by Math.Pow in double and then converted to decimal;
                // digital above 28 makes that conversion overflow. Example: RoundX(3.14159, 3)
                // gives 3141.59 + 0.5 = 3142.09, which truncates to 3142, so 3.142.
                value = (value * (decimal)Math.Pow(10, digital)) + new decimal(0.5);
                if (value <= int.MaxValue)
                {
                    return (((decimal)((int)value)) / (decimal)Math.Pow(10, digital));
                }
                else
                {
                    return (((decimal)((long)value)) / (decimal)Math.Pow(10, digital));

                }

            }
            else
            {
                value = (value * (decimal)Math.Pow(10, digital)) - new decimal(0.5);
                if (value >= int.MinValue)
                {
                    return (((decimal)((int)value)) / (decimal)Math.Pow(10, digital));
                }
                else
                {
                    return (((decimal)((long)value)) / (decimal)Math.Pow(10, digital));

                }
            }
        }

        /// <summary>
        /// 返回两个数中的最小数。
        /// </summary>
        /// <param name="a"></param>
        /// <param name="b"></param>
        /// <returns></returns>
        public static decimal Min(decimal a, decimal b)
        {
            // When a equals b, b is returned; for decimals the two values compare equal either
            // way.
            return a < b ? a : b;
        }
        /// <summary>
        /// 返回两个数中的最大数
        /// </summary>
        public static decimal Max(decimal a, decimal b)
        {
            return a > b ? a : b;
        }
    }
}
