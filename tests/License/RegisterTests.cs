/*
 * Drives the registration form with test licence files and checks the LicenseInfo it keeps, the
 * file it stores and the result text it shows. RegistWith hooks Shown to fill in the file path and
 * click register once the form is up. It then reads the result text and closes the form if it is
 * still open, which lets the blocking Regist call return.
 */
using System;
using System.IO;
using System.Text;
using System.Windows.Forms;
using NordaTor.Lic.LicensesMana;
using Xunit;

namespace TMS.Tests.License
{
    /// <summary>
    /// 注册窗体：测试在窗体显示后填入许可文件并点“注册”，再由测试关闭模式窗体。
    /// </summary>
    public class RegisterTests
    {
        /// <summary>
        /// 显示注册窗体，填入 chosenFile 并点“注册”；窗体仍开着时记下结果提示后关闭它。
        /// </summary>
        private static string RegistWith(string chosenFile, string licFile, out LicenseInfo result)
        {
            // The form validates against the public half of the test key, so licences from
            // LicenseManagerTests.Sign pass and altered ones fail. An accepted licence is written
            // to licFile.
            Register reg = new Register(null, Path.Combine(Path.GetTempPath(), "ErrorInfo.log"), "TMS",
                LicenseManagerTests.TestKey.ToXmlString(false), licFile, "", null);
            string message = null;
            // BeginInvoke defers these steps until Shown has finished, so they run inside the
            // form's own message loop.
            reg.Shown += (s, e) => reg.BeginInvoke((Action)(() =>
            {
                ((TextBox)reg.Controls.Find("txtLicFile", true)[0]).Text = chosenFile;
                ((Button)reg.Controls.Find("btnRegist", true)[0]).PerformClick();
                message = reg.Controls.Find("lblResult", true)[0].Text;
                // Close is skipped when the click has already hidden the form.
                if (reg.Visible)
                {
                    reg.Close();
                }
            }));
            reg.Regist(null);
            result = reg.LicInfo;
            return message;
        }

        [Fact]
        public void RegistStoresRightLicenceFile()
        {
            string chosen = Path.GetTempFileName();
            string licFile = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".lic");
            // An end date of today must still be accepted.
            string lic = LicenseManagerTests.Sign("PresentationVersion", DateTime.Today.ToString("yyyy-MM-dd"));
            File.WriteAllText(chosen, lic, Encoding.Default);

            LicenseInfo result;
            RegistWith(chosen, licFile, out result);
            string stored = File.Exists(licFile) ? File.ReadAllText(licFile, Encoding.Default) : null;
            File.Delete(chosen);
            File.Delete(licFile);

            Assert.True(result.LicenseIsRight);
            Assert.Equal(LicenseTypes.PresentationVersion, result.LicenseType);
            Assert.Equal(lic, stored);
        }

        [Fact]
        public void RegistRefusesForgedLicenceFile()
        {
            string chosen = Path.GetTempFileName();
            string licFile = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".lic");
            // The licence type is changed after signing, so the signature no longer matches the
            // text.
            File.WriteAllText(chosen, LicenseManagerTests.Sign("NormalVersion", "2099-01-01").Replace("NormalVersion", "EntireVersion"), Encoding.Default);

            LicenseInfo result;
            string message = RegistWith(chosen, licFile, out result);
            File.Delete(chosen);

            // A refused licence leaves LicInfo null and writes no licence file.
            Assert.Null(result);
            Assert.False(File.Exists(licFile));
            Assert.Equal("许可文件不合法！许可信息的签名不正确！", message);
        }
    }
}
