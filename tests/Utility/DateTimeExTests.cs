/*
 * Exercises DateTimeEx, a date type with a thirteenth month, together with its picker control.
 * Parsing, formatting, day and month arithmetic through month 13, and comparison are checked
 * directly, while the picker tests read its private month box and date grid by reflection.
 */
using System;
using System.Reflection;
using System.Windows.Forms;
using NordaTor.Utility.DateTimeEx;
using Xunit;

namespace TMS.Tests.Utility
{
    public class DateTimeExTests
    {
        [Fact]
        public void ParsesThirteenthMonthAndRejectsOthers()
        {
            DateTimeEx d = DateTimeEx.ConvertToDateTimeEx("2007-13-31");
            Assert.True(d.IsThirteenMonth);
            Assert.Equal("2007年13月31日", d.ToString(DateTimeExFormats.yyyyWMMWddW));
            Assert.Null(DateTimeEx.ConvertToDateTimeEx("2007-13-32"));
            Assert.Null(DateTimeEx.ConvertToDateTimeEx("2007-02-30"));
            Assert.False(DateTimeEx.CanConvertToDateTimeEx("2007-14-01"));
            Assert.True(DateTimeEx.FromLongDataString("2007-13-05").IsThirteenMonth);
            //数据源项、模板变量的日期默认值由 DateTime.ToString() 得来
            Assert.Equal("2010-01-11", new DateTimeEx(new DateTime(2010, 1, 11, 8, 30, 0).ToString()).ToString());
        }

        [Fact]
        public void ArithmeticPassesThroughThirteenthMonth()
        {
            DateTimeEx d = new DateTimeEx(2008, 12, 31);
            // One day after 2008-12-31 is month 13 of 2008, and 30 more days plus one reach
            // 2009-01-01, so month 13 has 31 days, as DaysInMonth confirms below.
            d.AddDay(1);
            Assert.Equal("2008-13-01", d.ToString());
            d.AddDay(30);
            d.AddDay(1);
            Assert.Equal("2009-01-01", d.ToString());
            d.AddDay(-1);
            Assert.Equal("2008-13-31", d.ToString());
            d.AddMonth(-1);
            Assert.Equal("2008-12-31", d.ToString());
            // Two months on from December 2008 counts month 13 as one step and lands on January
            // 2009.
            d.AddMonth(2);
            Assert.Equal("2009-01-31", d.ToString());
            // One month on from 2009-01-31 is February, where day 31 is clamped to the 28th.
            d.AddMonth(1);
            Assert.Equal("2009-02-28", d.ToString());
            Assert.True(new DateTimeEx(2008, 13, 1) > new DateTimeEx(2008, 12, 31));
            Assert.Equal(31, DateTimeEx.DaysInMonth(2008, 13));
        }

        [Fact]
        public void PickerWithoutThirteenthMonthKeepsTheMonthWhenThirteenIsTyped()
        {
            using (DateTimePickerEx picker = new DateTimePickerEx())
            {
                picker.SupportThirteenMonth = false;
                picker.Value = new DateTimeEx(2008, 12, 5);
                Control month = (Control)typeof(DateTimePickerEx)
                    .GetField("txtMonthValue", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(picker);
                // With the thirteenth month turned off, typing 13 is refused: both the value and
                // the box stay at 12.
                month.Text = "13";
                Assert.Equal("2008-12-05", picker.Value.ToString());
                Assert.Equal("12", month.Text);
            }
        }

        [Fact]
        public void PickerDropDownShowsTodaysDate()
        {
            using (DateTimePickerEx picker = new DateTimePickerEx())
            {
                Control grid = (Control)typeof(DateTimePickerEx)
                    .GetField("dateGrid", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(picker);
                // The expected label text is built from DateTime.Now, because the drop-down shows
                // the current date.
                Assert.Equal("今天：" + DateTime.Now.ToString("yyyy-MM-dd"), grid.Controls["lblToday"].Text);
            }
        }
    }
}
