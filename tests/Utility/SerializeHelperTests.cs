/*
 * Round-trips a Color and a Font through SerializeHelper and checks that each is equal to the
 * original when read back, while deserializing a Version throws ApplicationException.
 */
using System;
using System.Drawing;
using NordaTor.Utility;
using Xunit;

namespace TMS.Tests.Utility
{
    public class SerializeHelperTests
    {
        [Fact]
        public void ReadsBackTemplateValuesAndRefusesOtherTypes()
        {
            //模板保存的颜色、字体可以读回
            Color color = Color.FromArgb(10, 20, 30);
            Assert.Equal(color, SerializeHelper.DeserializeObject(SerializeHelper.SerializeObject(color)));
            using (Font font = new Font(FontFamily.GenericSansSerif, 12f, FontStyle.Bold))
            {
                Assert.Equal(font, SerializeHelper.DeserializeObject(SerializeHelper.SerializeObject(font)));
            }
            //其它类型不反序列化
            Assert.Throws<ApplicationException>(() => SerializeHelper.DeserializeObject(SerializeHelper.SerializeObject(new Version(1, 2))));
        }
    }
}
