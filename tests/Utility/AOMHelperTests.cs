/*
 * Checks that AOMHelper.Convert writes decimal amounts as capital-numeral money text, including
 * zero and rounding a third decimal place to cents.
 */
using NordaTor.Utility;
using Xunit;

namespace TMS.Tests.Utility
{
    public class AOMHelperTests
    {
        [Fact]
        public void ConvertsAmountToCapitalNumerals()
        {
            Assert.Equal("壹佰贰拾叁元肆角伍分", new AOMHelper().Convert(123.45m));
            Assert.Equal("零元整", new AOMHelper().Convert(0m));
            //单价乘数量得出的三位小数按分四舍五入
            Assert.Equal("壹元零壹分", new AOMHelper().Convert(1.005m));
        }
    }
}
