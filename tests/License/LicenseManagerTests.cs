/*
 * Signs licences with a key pair made at run time and checks what LicenseManager does with them.
 * Sign builds the licence XML around an RSA signature of the type and end date joined by a bar.
 * PublicKey is the matching public half, so a licence validates only against that key. The tests
 * cover an accepted file, a changed byte, a different public key, an expired date and malformed
 * input. Each case is expected to return a LicenseInfo with a reason rather than throw an
 * exception.
 */
using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using NordaTor.Lic.LicensesMana;
using Xunit;

namespace TMS.Tests.License
{
    /// <summary>
    /// 测试自带密钥对签发的许可：LicenseManager 接受它，拒绝改动、别的公钥、过期和各种坏输入。
    /// </summary>
    public class LicenseManagerTests
    {
        /// <summary>
        /// A fresh 1024-bit key is generated when the class is loaded; RegisterTests signs and
        /// validates with it too.
        /// </summary>
        internal static readonly RSACryptoServiceProvider TestKey = new RSACryptoServiceProvider(1024);

        /// <summary>
        /// 按 LicenseManager 注释中的格式，用测试自己的私钥签发许可。
        /// </summary>
        internal static string Sign(string type, string endDate)
        {
            // The signature covers only the type and the end date joined by a bar, so changing
            // either one breaks it.
            byte[] sig = TestKey.SignData(Encoding.UTF8.GetBytes(type + "|" + endDate), "SHA256");
            return "<License>\r\n  <LicenseType>" + type + "</LicenseType>\r\n  <EndDate>" + endDate
                + "</EndDate>\r\n  <Signature>" + Convert.ToBase64String(sig) + "</Signature>\r\n</License>\r\n";
        }

        /// <summary>
        /// ToXmlString(false) exports only the public modulus and exponent.
        /// </summary>
        private static readonly string PublicKey = TestKey.ToXmlString(false);
        private static readonly string NextYear = DateTime.Today.AddYears(1).ToString("yyyy-MM-dd");

        [Fact]
        public void AcceptsLicenceFileSignedWithMatchingKey()
        {
            // The file is deleted before the asserts, so a failing assert does not leave it
            // behind.
            string file = Path.GetTempFileName();
            File.WriteAllText(file, Sign("NormalVersion", NextYear), Encoding.Default);
            LicenseInfo info = new LicenseManager().ValidateLicenseFile(file, PublicKey);
            File.Delete(file);

            Assert.True(info.LicenseIsRight, info.LicenseInvalidateInfo);
            Assert.Equal(LicenseTypes.NormalVersion, info.LicenseType);
            Assert.Equal(DateTime.Today.AddYears(1), Convert.ToDateTime(info.EndDate));
            Assert.Equal("许可类型：标准版\r\n截止日期：" + NextYear, info.ToString());
        }

        [Fact]
        public void RefusesLicenceWithOneChangedByte()
        {
            string lic = Sign("ExperienceVersion", NextYear);
            int i = lic.IndexOf("<EndDate>") + "<EndDate>".Length + 3;   // 年份的个位
            // The digit is raised by one, with 9 wrapping to 0, so the date stays well-formed and
            // only the signature check can refuse it.
            string changed = lic.Substring(0, i) + (char)(lic[i] == '9' ? '0' : lic[i] + 1) + lic.Substring(i + 1);

            LicenseInfo info = new LicenseManager().ValidateLicenseString(changed, PublicKey);

            Assert.False(info.LicenseIsRight);
            Assert.Equal("许可信息的签名不正确！", info.LicenseInvalidateInfo);
        }

        [Fact]
        public void RefusesTestLicenceUnderShippedKey()
        {
            // A licence signed with the test key must fail against the library's shipped key.
            LicenseInfo info = new LicenseManager().ValidateLicenseString(Sign("EntireVersion", NextYear), KeyMapping.TMSLibPublicKey);

            Assert.False(info.LicenseIsRight);
            Assert.Equal("许可信息的签名不正确！", info.LicenseInvalidateInfo);
        }

        [Fact]
        public void RefusesExpiredLicence()
        {
            string yesterday = DateTime.Today.AddDays(-1).ToString("yyyy-MM-dd");
            LicenseInfo info = new LicenseManager().ValidateLicenseString(Sign("UnOfficialVersion", yesterday), PublicKey);

            Assert.False(info.LicenseIsRight);
            Assert.Equal("许可已于 " + yesterday + " 过期！", info.LicenseInvalidateInfo);
        }

        [Theory]
        [InlineData("missing", "许可文件不存在！")]
        [InlineData("", "许可信息为空！")]
        [InlineData("garbage \x01\x02<<", "许可信息格式不正确！")]
        [InlineData("<License><LicenseType>Gold</LicenseType><EndDate>2099-01-01</EndDate><Signature>AA==</Signature></License>", "许可信息格式不正确！")]
        [InlineData("placeholderKey", "验证许可的公钥不正确！")]
        public void RefusesBadInputWithReasonAndNoException(string content, string reason)
        {
            string file = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".lic");
            string key = PublicKey;
            // This sentinel content selects a correctly signed licence paired with a public key
            // XML that holds no usable key values.
            if (content == "placeholderKey")
            {
                content = Sign("NormalVersion", NextYear);
                key = "<RSAKeyValue>LICENSE_KEY_PLACEHOLDER</RSAKeyValue>";
            }
            // In the missing case no file is written, so the validator sees a path that does not
            // exist.
            if (content != "missing")
            {
                File.WriteAllText(file, content, Encoding.Default);
            }
            LicenseInfo info = new LicenseManager().ValidateLicenseFile(file, key);
            File.Delete(file);

            Assert.NotNull(info);
            Assert.False(info.LicenseIsRight);
            // StartsWith lets the manager append detail after the expected reason.
            Assert.StartsWith(reason, info.LicenseInvalidateInfo);
        }
    }
}
