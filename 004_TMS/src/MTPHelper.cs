using System;

using NordaTor.TMS.Common.AppException;

namespace NordaTor.TMS.Common
{
    /// <summary>
    /// 毫米和像素单位之间的转换
    /// </summary>
    public class MTPHelper
    {
        /// <summary>
        /// 每英寸多少毫米
        /// </summary>
        public const float MPerI_A = 25.4f;
        
        /// <summary>
        /// 将像素（Pix)单位转换为Mm毫米单位的转换因子(此值是使在A5尺寸的纸上画的线在A4的纸上画出来还是这个尺寸）
        /// </summary>
        public const float P1TOM_A = 0.26458332f;
        /// <summary>
        /// 将像素（Pix)单位转换为Mm毫米单位的转换因子(此值是使在A4尺寸的纸上画的线在A4的纸上画出来还是这个尺寸）
        /// </summary>
        public const float P2TOM_A = 0.52916664f;//--Mm/Pix（A3为1.0583333 A4为0.52916664  A5为0.26458332）
        /// <summary>
        /// 将像素（Pix)单位转换为Mm毫米单位的转换因子(此值是使在B5尺寸的纸上画的线在A4的纸上画出来才是这个尺寸）
        /// </summary>
        public const float P3TOM_A = 0.79375f;
        /// <summary>
        /// 将像素（Pix)单位转换为Mm毫米单位的转换因子(此值是使在A3尺寸的纸上画的线在A4的纸上画出来才是这个尺寸）
        /// </summary>
        public const float P4TOM_A = 1.0583333f;
        /// <summary>
        /// 将像素（Pix)单位转换为Mm毫米单位的转换因子(此值是使在A2尺寸的纸上画的线在A4的纸上画出来才是这个尺寸）
        /// </summary>
        public const float P5TOM_A = 1.3229166f;
        /// <summary>
        /// 将Mm毫米单位转换为像素（Pix)单位的转换因子-(此值是使在A5尺寸的纸上画的线在A4的纸上画出来还是这个尺寸）
        /// </summary>
        public const float MTOP_A = 3.7795277f;
        /// <summary>
        /// 将Mm毫米单位转换为像素（Pix)单位的转换因子-(此值是使在A4尺寸的纸上画的线在A4的纸上画出来还是这个尺寸）
        /// </summary>
        public const float M2TOP_A = 7.5590553f;
        /// <summary>
        /// 将Mm毫米单位转换为像素（Pix)单位的转换因子-(此值是使在A3尺寸的纸上画的线在A4的纸上画出来才是这个尺寸）
        /// </summary>
        public const float M3TOP_A = 11.338583f;
        /// <summary>
        /// 将Mm毫米单位转换为像素（Pix)单位的转换因子-(此值是使在A3尺寸的纸上画的线在A4的纸上画出来才是这个尺寸）
        /// </summary>
        public const float M4TOP_A = 15.118111f;


        /// <summary>
        /// mPixToMM is the base pixels per millimetre at ratio 1. mPixCountPerMM is that base times
        /// the display ratio, and every conversion below uses it.
        /// </summary>
        private static decimal mPixToMM; //显示比例为1时，1毫米单位 等于 多少像素单位
        private static decimal mPixCountPerMM;//1毫米单位 等于 多少像素单位

        private static float mRelativeToAbsolute; //用于将相对位置转变为绝对位置（像素单位）

        #region 公共属性
        /// <summary>
        /// 显示比例
        /// </summary>
        public static decimal DisplayRatio
        {
            set
            {
                if (value == 0)
                {
                    throw new TMSException("显示比例不能设置为0！");
                }
                // The ratio scales from the base, not from the current value, so repeated sets do
                // not compound; ratio 2 gives 10 px/mm. Zero is rejected because PTOM and PToM
                // divide by the result.
                mPixCountPerMM = mPixToMM * value;
            }
        }
        /// <summary>
        /// 将毫米单位转换为像素单位
        /// </summary>
        public static int MTOP
        {
            get
            {
                // Convert.ToInt32 on a decimal rounds half to even, so ratio 2.5 gives 12.5 and
                // returns 12.
                return Convert.ToInt32( mPixCountPerMM);
            }
        }
        /// <summary>
        /// 将像素单位转换为毫米单位
        /// </summary>
        public static decimal PTOM
        {
            get
            {
                return 1 / mPixCountPerMM;
            }
        }
        /// <summary>
        /// 将相对位置转换为绝对位置的转换因子
        /// </summary>
        public static float RelativeToAbsolute
        {
            get
            {
                return mRelativeToAbsolute;
            }
        }
        #endregion
        
        #region 构造函数
        static MTPHelper()
        {
            // The default is 5 pixels per millimetre at display ratio 1.
            mPixToMM = 5; //显示比例为1时，1毫米单位 等于 多少像素单位
            mPixCountPerMM = 5;//1毫米单位 等于 多少像素单位

            mRelativeToAbsolute = MTPHelper.P5TOM_A;//将相对单位转换为绝对单位的转换因子
          
        }
         
        #endregion
        #region 公用方法

       
        /// <summary>
        ///  将像素单位转换为毫米单位
        /// </summary>
        /// <param name="pix"></param>
        /// <returns></returns>
        public static decimal PToM(int pix)
        {
            // For example, 25 px at 5 px/mm gives 5 mm.
            return ((decimal)pix) / mPixCountPerMM;
        }
        /// <summary>
        /// 将毫米单位转换为像素单位
        /// </summary>
        /// <param name="mm"></param>
        /// <returns></returns>
        public static int MToP(decimal mm)
        {
            // Halves round to even. For example, 0.5 mm at 5 px/mm gives 2.5 and returns 2.
            return Convert.ToInt32(mm * mPixCountPerMM);
        }
        public static int MToP(float mm)
        {
            // The float is converted to decimal first so the multiplication and rounding match the
            // decimal overload.
            return Convert.ToInt32(Convert.ToDecimal(mm) * mPixCountPerMM);
        }
        /// <summary>
        /// 将毫米单位转换为像素单位 传进去控件参数的值自动转成和纸上的毫米数相应的所需要的像素点数
        /// </summary>
        /// <param name="mm"></param>
        /// <returns></returns>
        public static int MToP_A(decimal mm)
        {
            // This uses a fixed factor that ignores the display ratio. For example, 10 mm gives
            // 37.795 and returns 38 px.
            return Convert.ToInt32(mm * 3.779527559m);
        }
        #endregion
    }
}
