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
        }
    }
}
