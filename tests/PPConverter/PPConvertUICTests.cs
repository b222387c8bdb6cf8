using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Reflection;
using System.Security.Cryptography;
using System.Text;
using System.Windows.Forms;
using NordaTor.Lic.LicensesMana;
using NordaTor.PPConverter;
using NordaTor.Utility;
using Xunit;

namespace TMS.Tests.PPConverter
{
    public class PPConvertUICTests
    {
        [Fact]
        public void AddsTwoPicturesThroughTheOpenDialog()
        {
            var dir = NewDir();
            PPConvertBaseForm f = NewForm();
            AddPictures(f, dir, "a.png", "b.png");
            Assert.Equal(2, f.lvwPictureList.Items.Count);
            Assert.Equal("a.png", f.lvwPictureList.Items[0].Text);
            Assert.Equal(dir, f.lvwPictureList.Items[0].SubItems[1].Text);
        }

        // ---- helpers ----
        private static string NewDir()
        {
            string dir = Path.Combine(Path.GetTempPath(), "ppc" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            return dir;
        }

        // 与 Main 相同：创建窗体与 PPConvertUIC（不显示窗体，故不运行 Load 中的许可检查）
        private static PPConvertBaseForm NewForm()
        {
            string dat = Path.Combine(Application.StartupPath, "ScreenSize.dat");
            if (!File.Exists(dat))
            {
                Program.CreateDefaultScreenSizeFile(dat);
            }
            var f = new PPConvertBaseForm();
            new PPConvertUIC(f);
            BaseAppInfo.LicenseInfo = Licence("EntireVersion");
            return f;
        }

        // 许可检查之后的状态：用测试自己的密钥签发、经 LicenseManager 验证的许可
        private static readonly RSACryptoServiceProvider Key = new RSACryptoServiceProvider(1024);
        private static LicenseInfo Licence(string type)
        {
            string end = DateTime.Today.AddYears(1).ToString("yyyy-MM-dd");
            string sig = Convert.ToBase64String(Key.SignData(Encoding.UTF8.GetBytes(type + "|" + end), "SHA256"));
            return new LicenseManager().ValidateLicenseString("<License><LicenseType>" + type + "</LicenseType><EndDate>" + end
                + "</EndDate><Signature>" + sig + "</Signature></License>", Key.ToXmlString(false));
        }

        // 图片：左半红、右半蓝，200x100
        private static void MakePicture(string path)
        {
            using (var b = new Bitmap(200, 100))
            using (var g = Graphics.FromImage(b))
            {
                g.FillRectangle(Brushes.Red, 0, 0, 100, 100);
                g.FillRectangle(Brushes.Blue, 100, 0, 100, 100);
                b.Save(path, ImageFormat.Png);
            }
        }

        private static void AddPictures(PPConvertBaseForm f, string dir, params string[] names)
        {
            string text = "";
            foreach (string n in names)
            {
                MakePicture(Path.Combine(dir, n));
                text += "\"" + Path.Combine(dir, n) + "\" ";
            }
            OnModal(() =>
            {
                var ofd = f.ofdSelectSourceFile;
                var cbo = (ComboBox)typeof(FileDialog).GetField("fileNameComboBox", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(ofd);
                var btn = (Button)typeof(FileDialog).GetField("openSaveButton", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(ofd);
                if (!btn.Visible) return false;
                cbo.Text = text.Trim();
                btn.PerformClick();
                return true;
            });
            Click(f.btnAddSourceFile);
        }

        private static void Click(Control c)
        {
            typeof(Control).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(c, new object[] { EventArgs.Empty });
        }

        // 模态对话框出现后由 act 关闭（act 返回 true 表示已处理）
        private static void OnModal(Func<bool> act)
        {
            var t = new Timer { Interval = 100 };
            t.Tick += (s, e) => { if (act()) { t.Stop(); t.Dispose(); } };
            t.Start();
        }
    }
}
