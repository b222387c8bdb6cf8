/*
 * A text control that holds a decimal value and turns it into display text under several
 * formatting modes. Value stores the number after passing it through MathHelper.RoundX with
 * DecimalPlaces, and then raises the binding-data change notification.
 * SetValueWithoutValueChangedEvent does the same storing without notifying, and the _CaculateError
 * variant replaces only the text. GetText picks one display mode in a fixed order: capital money,
 * then a date-part form, then percent, then a plain number with optional thousands separators and
 * zero padding. ConvertMoney and the date helpers build their output from fixed Chinese numeral
 * and unit tables.
 */
namespace NordaTor.TMS.Common.Controls
{
    using System;
    using Microsoft.VisualBasic;
    using NordaTor.Utility;
    using NordaTor.TMS.Common.BindingDataManage;

    /// <summary>
    /// 数值框控件类
    /// </summary>
    /// <remarks>文件名：App_Common/Controls/NumberControl.ext.cs</remarks>
    [Serializable]
    public class NumberControl : TextControl, IBindingDataObservable, IBindingDataObserver
    {
        #region 字段
        /// <summary>
        /// DecimalPlaces is used both for storing the value and for the N format and zero padding
        /// in GetText.
        /// </summary>
        private int mDecimalPlaces;
        private bool mPadZero;
        private bool mAutoConvertToCapitalMoney;
        private string mCurrencySymbol;
        private bool mAutoConvertToPercent;
        private bool mUseKilobitSeparate;
        /// <summary>
        /// 0 shows the number normally. 1, 2 and 3 select the digit-by-digit, month and day forms
        /// in GetDateCase. Any other nonzero value makes GetText show an empty string.
        /// </summary>
        private int mAutoConvertToDateCase;

        private decimal mValue;
        #endregion

        #region 公开属性
        /// <summary>
        /// 小数位数
        /// </summary>
        public int DecimalPlaces
        {
            get { return mDecimalPlaces; }
            set { mDecimalPlaces = value; }
        }
        /// <summary>
        /// 不足精度要求时是否补零
        /// </summary>
        public bool PadZero
        {
            get { return mPadZero; }
            set { mPadZero = value; }
        }
        /// <summary>
        /// 是否自动转换为大写金额
        /// </summary>
        public bool AutoConvertToCapitalMoney
        {
            get { return mAutoConvertToCapitalMoney; }
            set { mAutoConvertToCapitalMoney = value; }
        }
        /// <summary>
        /// 货币符号
        /// </summary>
        public string CurrencySymbol
        {
            get { return mCurrencySymbol; }
            set { mCurrencySymbol = value; }
        }
        /// <summary>
        /// 是否按百分比形式显示
        /// </summary>
        public bool AutoConvertToPercent
        {
            get { return mAutoConvertToPercent; }
            set { mAutoConvertToPercent = value; }
        }
        /// <summary>
        /// 是否使用千分位符
        /// </summary>
        public bool UseKilobitSeparate
        {
            get { return mUseKilobitSeparate; }
            set { mUseKilobitSeparate = value; }
        }
        /// <summary>
        /// [仅设置控件时使用]是否自动将值转换为日期格式来显示
        /// </summary>
        public int AutoConvertToDateCase
        {
            get { return mAutoConvertToDateCase; }
            set { mAutoConvertToDateCase = value; }
        }
        /// <summary>
        /// 内存中的值
        /// </summary>
        public decimal Value
        {
            get { return mValue; }
            set 
            {
                // 设置 mValue ，mText
                SetValueWithoutValueChangedEvent(value);
                // 调用数据项绑定管理器，更新绑定项的值
                RaiseValueChangedEvent(value, this);
            }
        }

        /// <summary>
        /// 控件的类型名称
        /// </summary>
        public override string ControlTypeName
        {
            get { return "数值框"; }
        }
        #endregion

        #region 构造函数

        /// <summary>
        /// NumberControl构造函数
        /// </summary>
        public NumberControl()
        {
            InitFields();
        }
        /// <summary>
        /// NumberControl构造函数
        /// </summary>
        /// <param name="x">控件的中心位置坐标值（单位0.01mm）</param>
        /// <param name="y">控件的中心位置坐标值（单位0.01mm）</param>
        /// <param name="width">控件的宽度（单位0.01mm）</param>
        /// <param name="height">控件的高度（单位0.01mm）</param>
        public NumberControl(int x, int y, int width, int height)
            : base(x, y, width, height)
        {
            InitFields();
        }
        /// <summary>
        /// NumberControl构造函数
        /// </summary>
        /// <param name="x">控件的中心位置坐标值（单位0.01mm）</param>
        /// <param name="y">控件的中心位置坐标值（单位0.01mm）</param>
        /// <param name="width">控件的宽度（单位0.01mm）</param>
        /// <param name="height">控件的高度（单位0.01mm）</param>
        /// <param name="name">控件的名称</param>
        public NumberControl(int x, int y, int width, int height, string name)
            : base(x, y, width, height)
        {
            InitFields();
            Name = name;
        }

        #endregion

        #region 公开方法

        /// <summary>
        /// 设置mValue、mText，不触发 ValueChanged 事件
        /// </summary>
        /// <param name="newValue">要设置的值</param>
		internal void SetValueWithoutValueChangedEvent(decimal newValue)
        {
            // 设置 mValue
            mValue = MathHelper.RoundX(newValue, DecimalPlaces);
            // mText
            mText = newValue.ToString();
            // mCaculateError
            mCaculateErrorFlag = false;
        }
        /// <summary>
        /// [仅供释放ControlItem对象时使用]设置mValue、mText，不触发 ValueChanged 事件
        /// </summary>
        /// <param name="errText">显示文本</param>
        internal void SetValueWithoutValueChangedEvent_CaculateError(string errText)
        {
            // mText
            mText = errText;
        }
        #endregion

        #region 重写基类中的方法
        /// <summary>
        /// 返回处理后的待显示文本
        /// </summary>
        /// <returns>处理后的待显示文本</returns>
        protected override string GetText()
        {
            // Branches are tried in order and only the first that applies is used, so capital
            // money wins over the date form, which wins over percent. If any branch throws, the
            // error is logged and the last value of temp, starting from "0", is returned.
            string temp = "0";
            try
            {
                // 是否自动转换为大写金额
                if (mAutoConvertToCapitalMoney)
                {
                    // CurrencySymbol goes in front of the capital text. ConvertMoney returns an
                    // empty string on its own failure, so the result can be just the symbol.
                    temp = mCurrencySymbol + ConvertMoney(mValue);
                }
                // 是否按日期格式显示
                else if (mAutoConvertToDateCase !=0 )
                {
                    temp = GetDateCase(mAutoConvertToDateCase,mValue);
                }
                else if (mAutoConvertToPercent)
                {
                    // 是否按百分比格式显示
                    if (mUseKilobitSeparate)
                    {
                        // The N format adds group separators and rounds to DecimalPlaces digits,
                        // while the plain ToString keeps the decimal's own scale.
                        temp = (mValue * 100).ToString("N" + mDecimalPlaces);
                    }
                    else
                    {
                        temp = (mValue * 100).ToString();
                    }
                    // Trailing zeros and a bare point are trimmed even when PadZero is set. For
                    // example, a Value of 0.125 times 100 gives 12.500, which shows as 12.5%.
                    if (temp.IndexOf(".") != -1)
                    {
                        temp = temp.TrimEnd('0').TrimEnd('.');
                    }
                    temp += "%";
                }
                else
                {
                    if (mUseKilobitSeparate)
                    {
                        // 使用千分位符
                        temp = mValue.ToString("N" + mDecimalPlaces);
                    }
                    else
                    {
                        temp = mValue.ToString();
                    }

                    // 是否补充到精度末尾
                    int index = temp.IndexOf(".");
                    // PadZero extends the fraction to DecimalPlaces digits: with DecimalPlaces 2,
                    // "3.5" becomes "3.50" and "3" becomes "3.00".
                    if (PadZero)
                    {
                        // 补足零
                        if (index != -1)
                        {
                            // padLength counts the missing fraction digits. For "3.5" the point is
                            // at index 1, so 2 - (3 - 1 - 1) = 1 zero is added, and a fraction
                            // already longer than DecimalPlaces is left as is.
                            int padLength = mDecimalPlaces - (temp.Length - index - 1);
                            if (padLength > 0)
                            {
                                temp = temp.PadRight(temp.Length + padLength, '0');
                            }
                        }
                        else
                        {
                            // With no point in the text, zeros are added only when DecimalPlaces
                            // is above zero, so DecimalPlaces 0 leaves "3" unchanged.
                            if (mDecimalPlaces > 0)
                            {
                                temp = string.Format("{0}.{1}", temp, "".PadRight(mDecimalPlaces, '0'));
                            }
                        }
                    }
                    else
                    {
                        // 去掉结尾处的零
                        if (index != -1)
                        {
                            // Without PadZero, trailing zeros and a then-bare point are removed,
                            // so "3.50" shows as "3.5" and "3.00" as "3". The check for a point
                            // keeps integers such as "100" from losing their zeros.
                            temp = temp.TrimEnd('0').TrimEnd('.');
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                string proc = "NordaTor.TMS.Common.Controls.GetText()在 返回处理后的待显示文本 时出现错误！";
                ErrorLog.LogErrorInfo(BaseAppInfo.ErrorLogFile, proc + "\r\n错误信息：" + ex.Message);
            }
            return temp;
        }
        #endregion

        #region 私有方法
        /// <summary>
        /// 初始化成员变量
        /// </summary>
        private void InitFields()
        {
            // 内部属性   
            mValue = 0;
            // ControlTypeIdentity 标识
            mTypeIdentity = "Number";
            // 共有属性
            mDecimalPlaces = 2;
            // Every formatting option starts off and DecimalPlaces starts at 2, so a new control
            // shows the plain number with trailing zeros trimmed.
            mPadZero = false;
            mAutoConvertToCapitalMoney = false;
            mCurrencySymbol = "";
            mAutoConvertToPercent = false;
            mUseKilobitSeparate = false;
            // 特有属性
            mCanInputData = true;   // 因为具有输入属性，所以这里设置为true
            mAutoConvertToDateCase = 0;
        }
        /// <summary>
        /// 按日期格式转换日期
        /// </summary>
        /// <param name="type">0 原值，1 逐位大写（如壹零壹壹），2 月份（如零壹），3 日（如零壹）</param>
        /// <param name="dateValue">待格式数据</param>
        /// <returns>操作结果</returns>
        private string GetDateCase(int type,decimal dateValue)
        {
            string numberMethod,returnMethod;
			int i;

            // Convert.ToInt32 rounds the decimal to the nearest integer, halves to even, and
            // throws OverflowException outside the int range. This runs before the switch, so even
            // type 0, which shows the original decimal, can fail on a huge value.
            int number=Convert.ToInt32(dateValue);

            numberMethod = number.ToString();
            returnMethod = "";

            switch(type)
            {
                case 0:
                    returnMethod = dateValue.ToString();
                    break;
                case 1:
                    // Type 1 spells each digit separately with no units, so 2024 becomes 贰零贰肆.
                    for (i=0;i<numberMethod.Length;i++)
                    {
                        returnMethod = returnMethod + GetCaseOfNumber(numberMethod.Substring(i,1));
                    }
                    break;
                case 2:
                    // Months and days use a two-character style with a leading 零 for 1 to 9, so 3
                    // gives 零叁 and 10 gives 壹拾. Numbers outside 1–12 for months or 1–31 for days
                    // give an empty string.
                    returnMethod = GetMonthCase(numberMethod);
                    break;
                case 3:
                    returnMethod = GetDayCase(numberMethod);
                    break;
                default:
                    return "";
            }

            return returnMethod;
        }
        /// <summary>
        /// 按日期格式替换数值
        /// </summary>
        /// <param name="number">数值</param>
        /// <returns>操作结果</returns>
        private string GetCaseOfNumber(string number)
        {
            // Input that IsNumeric rejects, or that is not a single digit from 0 to 9, maps to an
            // empty string.
            if (!Information.IsNumeric(number))
            {
                return "";
            }

            switch (number)
            {
                case "0":
                    return "零";
                case "1":
                    return "壹";
                case "2":
                    return "贰";
                case "3":
                    return "叁";
                case "4":
                    return "肆";
                case "5":
                    return "伍";
                case "6":
                    return "陆";
                case "7":
                    return "柒";
                case "8":
                    return "捌";
                case "9":
                    return "玖";
                default:
                    return "";
            }
        }
        /// <summary>
        /// 按日期格式替换月份
        /// </summary>
        /// <param name="month">月份</param>
        /// <returns>操作结果</returns>
        private string GetMonthCase(string month)
        {
            if (!Information.IsNumeric(month))
            {
                return "";
            }

            // The text is parsed as a decimal and then converted to an int, so the switch compares
            // whole numbers.
            switch (Convert.ToInt32(Convert.ToDecimal(month)))
            {
                case 1:
                    return "零壹";
                case 2:
                    return "零贰";
                case 3:
                    return "零叁";
                case 4:
                    return "零肆";
                case 5:
                    return "零伍";
                case 6:
                    return "零陆";
                case 7:
                    return "零柒";
                case 8:
                    return "零捌";
                case 9:
                    return "零玖";
                case 10:
                    return "壹拾";
                case 11:
                    return "壹拾壹";
                case 12:
                    return "壹拾贰";
                default:
                    return "";
            }
        }
        /// <summary>
        /// 按日期格式替换天
        /// </summary>
        /// <param name="day">天</param>
        /// <returns>操作结果</returns>
        private string GetDayCase(string day)
        {
            if (!Information.IsNumeric(day))
            {
                return "";
            }

            switch (Convert.ToInt32(Convert.ToDecimal(day)))
            {
                case 1:
                    return "零壹";
                case 2:
                    return "零贰";
                case 3:
                    return "零叁";
                case 4:
                    return "零肆";
                case 5:
                    return "零伍";
                case 6:
                    return "零陆";
                case 7:
                    return "零柒";
                case 8:
                    return "零捌";
                case 9:
                    return "零玖";
                case 10:
                    return "壹拾";
                case 11:
                    return "壹拾壹";
                case 12:
                    return "壹拾贰";
                case 13:
                    return "壹拾叁";
                case 14:
                    return "壹拾肆";
                case 15:
                    return "壹拾伍";
                case 16:
                    return "壹拾陆";
                case 17:
                    return "壹拾柒";
                case 18:
                    return "壹拾捌";
                case 19:
                    return "壹拾玖";
                case 20:
                    return "贰拾";
                case 21:
                    return "贰拾壹";
                case 22:
                    return "贰拾贰";
                case 23:
                    return "贰拾叁";
                case 24:
                    return "贰拾肆";
                case 25:
                    return "贰拾伍";
                case 26:
                    return "贰拾陆";
                case 27:
                    return "贰拾柒";
                case 28:
                    return "贰拾捌";
                case 29:
                    return "贰拾玖";
                case 30:
                    return "叁拾";
                case 31:
                    return "叁拾壹";
                default:
                    return "";
            }

        }
		/// <summary>
		/// 转换为大写金额
		/// </summary>
		/// <param name="amount">数值</param>
		/// <returns>操作结果</returns>
		private string ConvertMoney(decimal amount)
		{
			// Builds the capital form by walking the digit string left to right and pairing each
			// digit with a unit from strDanWei. The units are aligned so the last integer digit
			// meets 元 and the fraction digits meet 角 and 分, and runs of 零 are collapsed
			// afterwards. For example, 1005.5 is walked as 壹仟, 零, 零, 伍元, 伍角, collapsed to 壹仟零伍元伍角,
			// and ends in 整 because it has one fraction digit.
			string number;
			string[] strDanWei;
			string[] strNumber;
			int iPoint, DanWeibegin;
			string strPoint;
			string strRe = "";
			bool isFirstComma;
			int counter;
			string strMax;
            try
            {
                // 值大于 999 999 999 999.99 时返回最大值
                if (amount > 999999999999.99m)
                {
                    // The unit table covers twelve integer places, up to 仟亿, so larger values
                    // cannot be spelled and get this placeholder instead.
                    return "#########";
                }
                // Leading zeros are stripped, so 0.5 becomes ".5" and 0 becomes an empty string,
                // which yields just 整.
                number = amount.ToString().Trim().TrimStart('0');

                if (number.IndexOf(".") != -1)
                {
                    // Trailing fraction zeros are dropped and a lone point is removed, so 100.00
                    // becomes 100 and is treated as an integer.
                    number = number.TrimEnd('0');
                    if (number.EndsWith("."))
                    {
                        number = number.Replace(".", "");
                    }
                }

                // 数量单位、数量字符常量
                strDanWei = new string[] { "仟", "佰", "拾", "亿", "仟", "佰", "拾", "万", "仟", "佰", "拾", "元", "点", "角", "分" };
                strNumber = new string[] { "零", "壹", "贰", "叁", "肆", "伍", "陆", "柒", "捌", "玖" };

                // 查找小数点位置
                iPoint = number.IndexOf('.');

                // 是否小数无"分",小数只有1位
                strPoint = (iPoint < 0) || (iPoint == (number.Length - 2)) ? "整" : "";

                // 如果无小数，设置小数点到末尾
                if (iPoint < 0)
                {
                    // With no fraction, the point index is set to the length so the last integer
                    // digit still lines up with 元. 整 was already chosen above, both for this case
                    // and for a single fraction digit.
                    iPoint = number.Length;
                }

                // 数量单位从iPoint开始自减
                DanWeibegin = strDanWei.Length - iPoint - 3;
                // 返回值
                strRe = "";

                // DanWeibegin offsets the digit index into the unit table. With the point at index
                // 4, 15 - 4 - 3 = 8, so digit 0 gets 仟, digit 3 gets 元 and the fraction digit at
                // index 5 gets 角. isFirstComma is cleared after a zero adds its section unit and
                // set again by any other digit, so a section unit is never added twice in a row.
                isFirstComma = true;

                // 从数据中截取
                for (counter = 0; counter < number.Length; counter++)
                {
                    // 不遍历小数点
                    if (counter != iPoint)
                    {
                        string strDanWei2 = strDanWei[counter + DanWeibegin];

                        if (number[counter] != '0')
                        {
                            // A 零 is inserted between a trailing 万 or 亿 and a non-zero digit when
                            // the previous digit was 0, marking the skipped place.
                            if (strRe.EndsWith("万") || strRe.EndsWith("亿"))
                            {
                                if (counter > 0)
                                {
                                    if (number[counter - 1] == '0')
                                        strRe += "零";
                                }
                            }

                            // int.Parse reads the single character, so the minus sign of a
                            // negative amount throws here and the catch returns an empty string.
                            strRe = strRe + strNumber[int.Parse(number[counter].ToString())] + strDanWei2;
                            isFirstComma = true;
                        }
                        else
                        {
                            // A zero at 亿, 万, 元 or 分 contributes only that unit and not 零. Any
                            // other zero contributes 零, which the replacements below trim.
                            if (strDanWei2 == "亿" || strDanWei2 == "万" || strDanWei2 == "元" || strDanWei2 == "分")
                            {
                                // 第一次碰到
                                if (isFirstComma)
                                {
                                    strRe = strRe + strDanWei2;
                                    isFirstComma = false;
                                }
                            }
                            else
                            {
                                // 不是第一次碰到
                                strRe = strRe + "零";
                                isFirstComma = true;
                            }
                        }
                    }
                }

                // The replacements are applied in this order. For 100000000 the walk gives
                // 壹亿零零零万零零零元, which becomes 壹亿万元 and then 壹亿元 before 整 is appended.
                strMax = strRe.Replace("零零亿", "亿").Replace("零亿", "亿").
                    Replace("零零零万", "万").Replace("零零万", "万").Replace(
                        "零万", "万").Replace("零零零元", "元").Replace("零零元",
                            "元").Replace("零元", "元").Replace("亿万", "亿").Replace(
                                "零零零", "零").Replace("零零", "零") + strPoint;
            }
            catch (Exception ex)
            {
                // On failure the error is logged and an empty string is returned, which GetText
                // then prefixes with CurrencySymbol.
                ErrorLog.LogErrorInfo(BaseAppInfo.ErrorLogFile, "ConvertMoney()  " + ex.Message);
                strMax = "";
            }

			// 返回结果
			return strMax;
		}
        #endregion
    }
}
