/*
 * Models a calendar date that allows a thirteenth month after December, with 31 days, so a year
 * runs from January through December, then month 13, then the next January. Year, Month and Day
 * live in three fields whose setters clamp values. The Day setter reads Month and Year, so AddDay,
 * AddYear and AddOneMonth assign Year, then Month, then Day. For months 1 to 12, arithmetic goes
 * through System.DateTime and the result is copied back; month 13 and the December and January
 * borders are stepped by hand. Static helpers turn objects or strings into instances, and the
 * operators order dates by year, then month, then day.
 */
using System;

using Microsoft.VisualBasic;

namespace NordaTor.Utility.DateTimeEx
{/*namespaceNordaTor.Utility.DateTimeEx开始。*/

    [Serializable]
    public class DateTimeEx
    {/*DateTimeEx类开始。*/

        /// <summary>
        /// 年份。
        /// </summary>
        private int m_Year;

        /// <summary>
        /// 年份。
        /// </summary>
        public int Year
        {
            get { return m_Year; }
            set
            {
                // Negative years are stored as 0 rather than rejected.
                if (value < 0)
                {
                    m_Year = 0;
                }
                else
                {
                    m_Year = value;
                }
            }
        }/*Year属性结束。*/

        /// <summary>
        /// 月份。
        /// </summary>
        private int m_Month;

        /// <summary>
        /// 月份。
        /// </summary>
        public int Month
        {
            get { return m_Month; }
            // Clamps rather than rolls over: 0 becomes 1 and 14 becomes 13; the current Day is not
            // rechecked against the new month, so a Day of 31 stays when Month is set to 2.
            set
            {
                ////月份小于1的话，设为1。
                if (value < 1)
                {
                    m_Month = 1;
                }
                else if (value > 13)
                {
                    m_Month = 13;
                }
                else
                {
                    m_Month = value;
                }
            }
        }/*Month属性结束。*/

        /// <summary>
        /// 日。
        /// </summary>
        private int m_Day;

        /// <summary>
        /// 日。
        /// </summary>
        public int Day
        {
            get { return m_Day; }
            set
            {
                ////修正最大天数。
                int maxDay = 31;
                // December and month 13 both cap at 31, which also keeps Month + 1 within 12 in
                // the DateTime call below.
                if (this.Month == 13 || this.Month == 12)
                {
                    maxDay = 31;
                }
                else
                {
                    // For months 1 to 11 the last day is the day before the first of the next
                    // month; for Year 2024 and Month 2 this is 1 March 2024 minus one day, so
                    // maxDay is 29.
                    maxDay = new DateTime(this.Year, this.Month + 1, 1).AddDays(-1).Day;
                }

                // Out-of-range days are clamped, not rejected: with Month 4, setting 31 stores 30
                // and setting 0 stores 1.
                if (value < 1)
                {
                    m_Day = 1;
                }
                else if (value > maxDay)
                {
                    m_Day = maxDay;
                }
                else
                {
                    m_Day = value;
                }
            }
        }/*Day属性结束。*/

        /// <summary>
        /// 13月。
        /// </summary>
        public bool IsThirteenMonth
        {
            get
            {
                return Month == 13;
            }
        }

        public static DateTimeEx Now
        {
            get
            {
                // Only the date part of the local time is kept, so the month here is never 13.
                return new DateTimeEx(DateTime.Now);
            }
        }/*Now属性结束。*/

        /// <summary>
        /// A DateTime is built only to validate the values for months other than 13, throwing
        /// ArgumentOutOfRangeException for a date such as 2023-02-30; month 13 skips this check,
        /// and the fields are written directly, so the property clamps do not apply here.
        /// </summary>
        public DateTimeEx(int year, int month, int day)
        {
            if (month != 13)
            {
                DateTime dt = new DateTime(year, month, day);
            }

            m_Year = year;
            m_Month = month;
            m_Day = day;
        }/*DateTimeEx构造函数结束。*/

        /// <summary>
        /// Parsing is left to ConvertToDateTimeEx; when it returns null the current date is used,
        /// so unparseable text such as "abc" yields today instead of an exception.
        /// </summary>
        public DateTimeEx(string dateTime)
        {
            ////构造DateTimeEx。
            DateTimeEx newDate = DateTimeEx.ConvertToDateTimeEx(dateTime);
            if (newDate == null)
            {
                ////未获获取有效日期则使用默认日期：当前日期。
                newDate = DateTimeEx.Now;
            }

            ////构造DateTimeEx。
            m_Year = newDate.Year;
            m_Month = newDate.Month;
            m_Day = newDate.Day;
        }/*DateTimeEx构造函数结束。*/

        /// <summary>
        /// Copies the date part only; the time of day is dropped and the month is always 1 to 12.
        /// </summary>
        public DateTimeEx(DateTime dateTime)
        {
            m_Year = dateTime.Year;
            m_Month = dateTime.Month;
            m_Day = dateTime.Day;
        }

        /// <summary>
        /// Month 13 is mapped to December of the same year with the day kept, so 2023-13-15 gives
        /// 15 December 2023; a failure from DateTime is rethrown as ApplicationException with the
        /// original as inner exception.
        /// </summary>
        public DateTime GetNormalDateTime()
        {
            try
            {
                return new DateTime(this.Year, (this.Month == 13) ? 12 : this.Month, this.Day);
            }
            catch (Exception ex)
            {
                throw new ApplicationException("获取标准日期时出现错误！", ex);
            }
        }/*GetNormalDateTime方法结束。*/

        /// <summary>
        /// 增加天数。
        /// </summary>
        public void AddDay(int value)
        {
            try
            {
                DateTime date = new DateTime();

                // Moves one day per loop iteration, so the cost grows with the size of value.
                // Going forward, 2023-12-31 becomes 2023-13-01 and 2023-13-31 becomes 2024-01-01,
                // so month 13 sits between December and the next January.
                if (value > 0)
                {
                    for (int i = 0; i < value; i++)
                    {
                        if (this.Month == 13)
                        {/*13月*/
                            if (this.Day == 31)
                            {
                                this.Year = this.Year + 1;
                                this.Month = 1;
                                this.Day = 1;
                            }
                            else
                            {
                                this.Day = this.Day + 1;
                            }
                        }
                        else if (this.Month == 12 && this.Day == 31)
                        {
                            this.Month = 13;
                            this.Day = 1;
                        }
                        else
                        {
                            // Inside the normal calendar DateTime.AddDays handles month and year
                            // changes, e.g. 2023-02-28 plus one gives 2023-03-01; Year is assigned
                            // first so the Day setter checks against the new month and year.
                            date = new System.DateTime(this.Year, this.Month, this.Day);
                            date = date.AddDays(1);

                            this.Year = date.Year;
                            this.Month = date.Month;
                            this.Day = date.Day;
                        }
                    }
                }
                else if (value < 0)
                {
                    // Backward steps mirror the forward ones: 2024-01-01 becomes 2023-13-31 and
                    // 2023-13-01 becomes 2023-12-31.
                    value = -value;
                    for (int i = 0; i < value; i++)
                    {
                        // January is stepped by hand going backward because the day before its
                        // first day is in month 13 of the previous year, not December.
                        if (this.Month == 1)
                        {
                            if (this.Day == 1)
                            {
                                this.Year = this.Year - 1;
                                this.Month = 13;
                                this.Day = 31;
                            }
                            else
                            {
                                this.Day = this.Day - 1;
                            }
                        }
                        else if (this.Month == 13)
                        {
                            if (this.Day == 1)
                            {
                                this.Month = 12;
                                this.Day = 31;
                            }
                            else
                            {
                                this.Day = this.Day - 1;
                            }
                        }
                        else
                        {
                            date = new System.DateTime(this.Year, this.Month, this.Day);
                            date = date.AddDays(-1);

                            this.Year = date.Year;
                            this.Month = date.Month;
                            this.Day = date.Day;
                        }
                    }
                }
                ////增加0天的话，不作任何处理。
            }
            catch (Exception ex)
            {
                throw new ApplicationException("增加月份时出现错误！", ex);
            }
        }/*AddDay方法结束。*/

        /// <summary>
        /// 增加月份。
        /// </summary>
        public void AddMonth(int value)
        {
            try
            {
                ////在当前数值上增加一个月后的数值。

                if (value > 0)
                {
                    // Steps one month at a time through AddOneMonth or MinusOneMonth, so month 13
                    // counts as a month: from 2023-11-10, adding 3 gives 2023-12-10, then
                    // 2023-13-10, then 2024-01-10.
                    for (int i = 1; i <= value; i++)
                    {
                        AddOneMonth();
                    }
                }
                else
                {
                    // A value of 0 lands in this branch, but the loop test 0 > 0 fails at once, so
                    // nothing changes; -2 runs MinusOneMonth twice.
                    for (int i = 0; i > value; i--)
                    {
                        MinusOneMonth();
                    }
                }
            }
            catch (Exception ex)
            {
                throw new ApplicationException("增加月份时出现错误！", ex);
            }
        }/*AddMonth方法结束。*/

        /// <summary>
        /// 增加年份。
        /// </summary>
        public void AddYear(int value)
        {
            try
            {
                // In month 13 only the year moves, since no DateTime can hold that month.
                // Otherwise DateTime.AddYears is used, which turns 29 February into 28 February in
                // a non-leap target year, e.g. 2024-02-29 plus 1 gives 2025-02-28.
                if (this.Month == 13)
                {
                    this.Year = this.Year + value;
                }
                else
                {
                    DateTime date = new System.DateTime(this.Year, this.Month, this.Day);
                    date = date.AddYears(value);

                    this.Year = date.Year;
                    this.Month = date.Month;
                    this.Day = date.Day;
                }
            }
            catch (Exception ex)
            {
                throw new ApplicationException("增加年份时出现错误！", ex);
            }
        }/*AddYear方法结束。*/

        /// <summary>
        /// 拷贝一个相同的对象。
        /// </summary>
        public DateTimeEx Clone()
        {
            // The copy goes through the three-int constructor, so for months 1 to 12 it is
            // validated again.
            return new DateTimeEx(this.Year, this.Month, this.Day);
        }

        /// <summary>
        /// 将当前对象转化为字符串。
        /// </summary>
        public override string ToString()
        {
            // Year is written without padding while month and day are padded to two digits, giving
            // for example 2023-13-05; with a four-digit year this is the layout FromLongDataString
            // reads back.
            return string.Format("{0}-{1}-{2}",
                this.Year, this.Month.ToString().PadLeft(2, '0'), this.Day.ToString().PadLeft(2, '0'));
        }/*ToString()方法结束。*/

        /// <summary>
        /// 将当前对象转化为指定格式的字符串。
        /// </summary>
        public string ToString(DateTimeExFormats dateTimeType)
        {
            // Values not listed fall back to the same yyyy-MM-dd layout as the parameterless
            // ToString; the MM option returns only the padded month, such as 13.
            switch (dateTimeType)
            {
                case DateTimeExFormats.yyyy_MM_dd:
                    return string.Format("{0}-{1}-{2}",
                        this.Year, this.Month.ToString().PadLeft(2, '0'), this.Day.ToString().PadLeft(2, '0'));

                case DateTimeExFormats.yyyyWMMWddW:
                    return string.Format("{0}年{1}月{2}日",
                            this.Year, this.Month.ToString().PadLeft(2, '0'), this.Day.ToString().PadLeft(2, '0'));

                case DateTimeExFormats.MM:
                    return this.Month.ToString().PadLeft(2, '0');

                default:
                    return string.Format("{0}-{1}-{2}",
                                        this.Year, this.Month.ToString().PadLeft(2, '0'), this.Day.ToString().PadLeft(2, '0'));
            }
        }/*ToString方法结束。*/

        /// <summary>
        /// 判断当前对象是否与指定对象相等。
        /// </summary>
        public override bool Equals(object obj)
        {
            // Equals and GetHashCode keep object's reference identity, so two separate instances
            // holding the same date are not Equal, while the == operator below returns true for
            // them.
            return base.Equals(obj);
        }/*Equals方法结束。*/

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }/*GetHashCode方法结束。*/

        /// <summary>
        /// 判断传入的字符串能够被转化为DateTimeEx类型的值。
        /// </summary>
        public static bool CanConvertToDateTimeEx(object value)
        {
            ////如果为null则不能转化。
            if (value == null)
            {
                return false;
            }

            ////防止出现重复转化的情况。
            if (value is DateTimeEx)
            {
                return true;
            }

            string dateValue = value.ToString();

            ////如果能够直接由DateTime解析，则不必使用DateTimeEx格式来解析。
            DateTime dateTimeValue;
            // A string that DateTime.TryParse accepts under the current culture counts as
            // convertible; only when that fails is the month-13 text form tried.
            if (DateTime.TryParse(dateValue, out dateTimeValue))
            {
                return true;
            }

            ////只取前10个字符。
            if (dateValue.Length > 10)
            {
                dateValue = dateValue.Substring(0, 10);
            }

            ////解析。
            string[] splits = null;
            // A dash is tried before a slash, so a value containing both is split on dashes only;
            // exactly three parts are required.
            if (dateValue.Contains("-"))
            {
                splits = dateValue.Split('-');
            }
            else if (dateValue.Contains("/"))
            {
                splits = dateValue.Split('/');
            }

            if (splits == null || splits.Length != 3)
            {
                return false;
            }

            if (Information.IsNumeric(splits[0])
                && Information.IsNumeric(splits[1])
                && Information.IsNumeric(splits[2]))
            {
                int year = Convert.ToInt32(splits[0]);
                int month = Convert.ToInt32(splits[1]);
                int day = Convert.ToInt32(splits[2]);

                // From here only month 13 with a day from 1 to 31 returns true, and any other
                // month returns false; for "2023-13-05" the parts 2023, 13 and 5 give true.
                if (month == 13)
                {
                    if (day > 0 && day <= 31)
                    {
                        return true;
                    }
                    return false;
                }
                return false;
            }
            else
            {
                return false;
            }
        }/*CanConvertToDateTimeEx方法结束。*/

        /// <summary>
        /// 将value转化为DateTimeEx对象。
        /// </summary>
        public static DateTimeEx ConvertToDateTimeEx(object value)
        {
            ////如果为null直接返回null。
            if (value == null)
            {
                return null;
            }

            ////防止出现重复转化的情况。
            if (value is DateTimeEx)
            {
                // An existing DateTimeEx is returned as the same instance, not a copy, so changes
                // made through the result also change the argument.
                return (DateTimeEx)value;
            }

            if (value is DateTime)
            {
                return new DateTimeEx((DateTime)value);
            }

            // Any other object is handled through its ToString text.
            string dateValue = value.ToString();

            ////如果能够直接由DateTime解析，则不必使用DateTimeEx格式来解析。
            DateTime dateTimeValue;
            if (DateTime.TryParse(dateValue, out dateTimeValue))
            {
                return new DateTimeEx(dateTimeValue);
            }

            ////只取前10个字符。
            if (dateValue.Length > 10)
            {
                dateValue = dateValue.Substring(0, 10);
            }

            ////解析。
            string[] splits = null;
            if (dateValue.Contains("-"))
            {
                splits = dateValue.Split('-');
            }
            else if (dateValue.Contains("/"))
            {
                splits = dateValue.Split('/');
            }

            if (splits == null || splits.Length != 3)
            {
                return null;
            }

            if (Information.IsNumeric(splits[0])
                && Information.IsNumeric(splits[1])
                && Information.IsNumeric(splits[2]))
            {
                int year = Convert.ToInt32(splits[0]);
                int month = Convert.ToInt32(splits[1]);
                int day = Convert.ToInt32(splits[2]);

                // Month 13 bypasses DateTime and accepts a day from 1 to 31 with any year, e.g.
                // "2023-13-31"; other days give null.
                if (month == 13)
                {
                    if (day > 0 && day <= 31)
                    {
                        return new DateTimeEx(year, month, day);
                    }
                    return null;
                }
                else
                {
                    ////解析。
                    DateTimeEx dateTimeEx;
                    // For other months the DateTime constructor validates the parts and any
                    // exception is swallowed, so text such as "2023-02-30" yields null instead of
                    // throwing.
                    try
                    {
                        DateTime normalDate = new System.DateTime(year, month, day);
                        dateTimeEx = new DateTimeEx(normalDate);
                    }
                    catch
                    {
                        dateTimeEx = null;
                    }
                    return dateTimeEx;
                }
            }
            else
            {
                return null;
            }
        }/*ConvertToDateTimeEx方法结束。*/

        /// <summary>
        /// 将DateTimeEx转化成完整的字符串格式。
        /// </summary>
        public static string ToLongDataString(DateTimeEx dateTime)
        {
            // Gives the same text as ToString; a null argument throws NullReferenceException.
            return dateTime.ToString();
        }/*ToLongDataString方法结束。*/

        /// <summary>
        /// 将字符串转化为标准的DateTimeEx格式。
        /// </summary>
        public static DateTimeEx FromLongDataString(string dateTimeString)
        {
            // Only a string of exactly 10 characters is read: year from positions 0 to 3, month
            // from 5 and 6, day from 8 and 9. The separator characters are not checked, so
            // "2023/13/05" is read as well, and the result goes through the validating three-int
            // constructor.
            if (dateTimeString.Length == 10)
            {
                if (Information.IsNumeric(dateTimeString.Substring(0, 4))
                && Information.IsNumeric(dateTimeString.Substring(5, 2))
                && Information.IsNumeric(dateTimeString.Substring(8, 2)))
                {
                    return new DateTimeEx(
                    Convert.ToInt32(dateTimeString.Substring(0, 4)),
                    Convert.ToInt32(dateTimeString.Substring(5, 2)),
                    Convert.ToInt32(dateTimeString.Substring(8, 2)));
                }
                throw new ApplicationException("dateTimeString 参数的格式错误！正确的格式为yyyy-MM-dd。");
            }
            throw new ApplicationException("dateTimeString 参数的格式错误！正确的格式为yyyy-MM-dd。");
        }/*FromLongDataString方法结束。*/

        /// <summary>
        /// 获取指定月份的天数。
        /// </summary>
        public static int DaysInMonth(int year, int month)
        {
            // Month 13 always has 31 days; other months go to DateTime.DaysInMonth, which throws
            // for month values outside 1 to 12.
            if (month == 13)
            {
                return 31;
            }
            return DateTime.DaysInMonth(year, month);
        }/*DaysInMonth方法结束。*/

        public static bool IsLeapYear(int year)
        {
            return DateTime.IsLeapYear(year);
        }/*IsLeapYear方法结束。*/

        public static int DayOfWeek(DateTimeEx date)
        {
            // Month 13 has no weekday, so -1 is returned; otherwise the result counts from 0 for
            // Sunday to 6 for Saturday.
            if (date.Month == 13)
            {
                return -1;
            }

            DateTime Date1 = new System.DateTime(date.Year, date.Month, date.Day);
            switch (Date1.DayOfWeek)
            {
                case System.DayOfWeek.Friday:
                    return 5;

                case System.DayOfWeek.Monday:
                    return 1;

                case System.DayOfWeek.Saturday:
                    return 6;

                case System.DayOfWeek.Sunday:
                    return 0;

                case System.DayOfWeek.Thursday:
                    return 4;

                case System.DayOfWeek.Tuesday:
                    return 2;

                case System.DayOfWeek.Wednesday:
                    return 3;

                default:
                    throw new ArgumentOutOfRangeException("date");
            }
        }/*DayOfWeek方法结束。*/

        public static int DayOfYear(DateTimeEx date)
        {
            // -1 again marks month 13; otherwise DateTime's 1-based day of year is returned, e.g.
            // 2024-03-01 gives 61.
            if (date.Month == 13)
            {
                return -1;
            }
            DateTime Date1 = new System.DateTime(date.Year, date.Month, date.Day);
            return Date1.DayOfYear;
        }/*DayOfYear方法结束。*/

        public static bool operator ==(DateTimeEx a, DateTimeEx b)
        {
            // The reference check comes first, so two nulls or the same instance compare equal;
            // the casts to object keep the null test from calling this operator again.
            if (object.ReferenceEquals(a, b))
            {
                return true;
            }

            if (((object)a == null) || ((object)b == null))
            {
                return false;
            }

            return a.Year == b.Year
            && a.Month == b.Month
            && a.Day == b.Day;
        }/*==运算符结束。*/

        public static bool operator !=(DateTimeEx a, DateTimeEx b)
        {
            return !(a == b);
        }/*!=运算符结束。*/

        /// <summary>
        /// Compares year, then month, then day, so month 13 sorts after December of the same year
        /// and before January of the next; equal dates give false, and both arguments are
        /// dereferenced without a null check.
        /// </summary>
        public static bool operator <(DateTimeEx a, DateTimeEx b)
        {
            if (a.Year < b.Year)
            {
                return true;
            }
            else if (a.Year > b.Year)
            {
                return false;
            }
            else
            {
                if (a.Month < b.Month)
                {
                    return true;
                }
                else if (a.Month > b.Month)
                {
                    return false;
                }
                else
                {
                    if (a.Day < b.Day)
                    {
                        return true;
                    }
                    else if (a.Day > b.Day)
                    {
                        return false;
                    }
                    else
                    {
                        return false;
                    }
                }
            }
        }/*小于运算符结束。*/

        /// <summary>
        /// Mirror of the &lt; operator, also false for equal dates.
        /// </summary>
        public static bool operator >(DateTimeEx a, DateTimeEx b)
        {
            if (a.Year > b.Year)
            {
                return true;
            }
            else if (a.Year < b.Year)
            {
                return false;
            }
            else
            {
                if (a.Month > b.Month)
                {
                    return true;
                }
                else if (a.Month < b.Month)
                {
                    return false;
                }
                else
                {
                    if (a.Day > b.Day)
                    {
                        return true;
                    }
                    else if (a.Day < b.Day)
                    {
                        return false;
                    }
                    else
                    {
                        return false;
                    }
                }
            }
        }/*大于运算符结束。*/

        /// <summary>
        /// a &lt; b is evaluated first, so a null argument throws there before == is reached.
        /// </summary>
        public static bool operator <=(DateTimeEx a, DateTimeEx b)
        {
            return ((a < b) || (a == b));
        }/*小于等于运算符结束。*/

        public static bool operator >=(DateTimeEx a, DateTimeEx b)
        {
            return ((a > b) || (a == b));
        }/*大于等于运算符结束。*/

        /// <summary>
        /// Month 13 rolls to January of the next year and December to month 13, both keeping the
        /// day, which fits since all three have 31 days. Other months use DateTime.AddMonths, which
        /// clamps the day, so 2023-01-31 gives 2023-02-28.
        /// </summary>
        private void AddOneMonth()
        {
            if (this.Month == 13)
            {
                this.Year = this.Year + 1;
                this.Month = 1;
            }
            else if (this.Month == 12)
            {
                this.Month = 13;
            }
            else
            {
                DateTime date = new System.DateTime(this.Year, this.Month, this.Day);
                date = date.AddMonths(1);

                this.Year = date.Year;
                this.Month = date.Month;
                this.Day = date.Day;
            }
        }/*AddOneMonth方法结束。*/

        /// <summary>
        /// Mirror of AddOneMonth: January goes back to month 13 of the previous year and month 13
        /// goes to December, both keeping the day; other months use AddMonths(-1), so 2023-03-31
        /// gives 2023-02-28.
        /// </summary>
        private void MinusOneMonth()
        {
            if (this.Month == 1)
            {
                this.Year = this.Year - 1;
                this.Month = 13;
            }
            else if (this.Month == 13)
            {
                this.Month = 12;
            }
            else
            {
                DateTime date = new System.DateTime(this.Year, this.Month, this.Day);
                date = date.AddMonths(-1);

                this.Year = date.Year;
                this.Month = date.Month;
                this.Day = date.Day;
            }
        }/*MinusOneMonth方法结束。*/

    }/*DateTimeEx类结束。*/

}/*namespace结束。*/
