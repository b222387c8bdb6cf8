/*
 * Drives the picture converter's form through its already-wired event handlers without ever
 * showing it, starting from the state a passed licence check leaves behind. Each test builds a
 * fresh form and controller with NewForm, makes 200x100 pictures (red left half, blue right half)
 * in a per-instance temp folder, and calls the controls' non-public On* methods by reflection
 * through Raise. Modal dialogs are answered by WinForms timers from OnModal that poll until their
 * callback returns true, so each timer is armed before the call that opens its dialog. The
 * constructor swaps in a default ScreenSize.dat and a temp settings file, and Dispose puts both
 * back and clears the static licence.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Reflection;
using System.Runtime.Serialization.Formatters.Binary;
using System.Security.Cryptography;
using System.Text;
using System.Windows.Forms;
using NordaTor.Lic.LicensesMana;
using NordaTor.PPConverter;
using NordaTor.Utility;
using Xunit;

namespace TMS.Tests.PPConverter
{
    /// <summary>
    /// 从许可检查之后开始：像 Main 一样创建窗体和 PPConvertUIC（不显示窗体，Load 的许可检查不运行），
    /// 通过已挂接的事件处理程序完成添加、信息、旋转、屏幕尺寸、转换、删除和关闭。
    /// </summary>
    public class PPConvertUICTests : IDisposable
    {
        /// <summary>
        /// Per-instance temp folder holding the source pictures, the conversion output and the
        /// settings file; Dispose deletes it recursively.
        /// </summary>
        private readonly string m_Dir;
        private readonly string m_Dat = Path.Combine(Application.StartupPath, "ScreenSize.dat");
        /// <summary>
        /// Null means ScreenSize.dat did not exist before the test, and Dispose then deletes the
        /// file rather than rewriting it.
        /// </summary>
        private readonly byte[] m_OldDat;
        /// <summary>
        /// Captured at construction so Dispose can point AppSetting back at the settings file that
        /// was in use before.
        /// </summary>
        private readonly string m_OldAppSettingFile = AppSetting.AppSettingFile;

        public PPConvertUICTests()
        {
            // The "N" format gives 32 hex digits with no hyphens, so every instance gets its own
            // folder name.
            m_Dir = Path.Combine(Path.GetTempPath(), "ppc" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(m_Dir);
            // ScreenSize.dat 在启动目录（测试宿主的目录）：测试结束后恢复原样
            m_OldDat = File.Exists(m_Dat) ? File.ReadAllBytes(m_Dat) : null;
            // Overwrites the file through Program.CreateDefaultScreenSizeFile, so each test starts
            // from that list rather than from sizes saved by an earlier run.
            Program.CreateDefaultScreenSizeFile(m_Dat);
            // Values the form saves, such as PreScreenSize, then land in the temp folder instead
            // of the real settings file.
            AppSetting.SetAppSettingFile(Path.Combine(m_Dir, "AppInfo.xml"));
            // 打开文件对话框从上次的目录开始（否则 Mono 用它记住的、可能已删除的目录）
            AppSetting.SaveAppSetting("InitialDirectory", m_Dir);
        }

        public void Dispose()
        {
            if (m_OldDat == null) File.Delete(m_Dat); else File.WriteAllBytes(m_Dat, m_OldDat);
            AppSetting.SetAppSettingFile(m_OldAppSettingFile);
            // The licence is static, so clearing it keeps a trial licence set by one test from
            // carrying into the next.
            BaseAppInfo.LicenseInfo = null;
            Directory.Delete(m_Dir, true);
        }

        [Fact]
        public void AddsPicturesThroughTheOpenDialogAndSkipsDuplicates()
        {
            PPConvertBaseForm f = NewForm();
            AddPictures(f, "a.png", "b.png");
            // b.png goes through the dialog a second time, and the expected count of 2 shows that
            // the repeat is dropped.
            AddPictures(f, "b.png");

            Assert.Equal(2, f.lvwPictureList.Items.Count);
            Assert.Equal("a.png", f.lvwPictureList.Items[0].Text);
            // The second column holds the folder the picture came from, which here is the temp
            // folder.
            Assert.Equal(m_Dir, f.lvwPictureList.Items[0].SubItems[1].Text);
        }

        [Fact]
        public void ClickingARowShowsThePictureInfo()
        {
            PPConvertBaseForm f = NewForm();
            AddPictures(f, "a.png", "b.png");
            // The convert test relies on a.png being selected after adding, so it is deselected
            // first to leave only b.png selected when the click handler runs.
            f.lvwPictureList.Items[0].Selected = false;
            f.lvwPictureList.Items[1].Selected = true;
            Raise(f.lvwPictureList, "OnClick", EventArgs.Empty);

            Assert.Equal("宽度", f.lvwPictureInfo.Items[0].Text);
            // Both sample pictures are 200x100, hence 200 for width and 100 for height.
            Assert.Equal("200 像素", f.lvwPictureInfo.Items[0].SubItems[1].Text);
            Assert.Equal("100 像素", f.lvwPictureInfo.Items[1].SubItems[1].Text);
        }

        [Fact]
        public void FixedScreenSizeLocksWidthAndHeightAndFreeSizeKeepsEditsOnClose()
        {
            PPConvertBaseForm f = NewForm();
            SelectScreenSize(f, "240x320");
            Assert.Equal(240, f.numScreenWidth.Value);
            Assert.Equal(320, f.numScreenHeight.Value);
            // A fixed size disables the width box; switching back to the free size re-enables it
            // below.
            Assert.False(f.numScreenWidth.Enabled);

            SelectScreenSize(f, "自定义");
            Assert.True(f.numScreenWidth.Enabled);
            f.numScreenWidth.Value = 300;
            // Closing the form is what saves both the chosen size name to the settings and the
            // edited sizes to ScreenSize.dat, which are read back below.
            Raise(f, "OnFormClosed", new FormClosedEventArgs(CloseReason.UserClosing));

            Assert.Equal("自定义", AppSetting.GetAppSetingByName("PreScreenSize"));
            ScreenSizeColleciton saved;
            using (Stream s = File.OpenRead(m_Dat))
            {
                saved = (ScreenSizeColleciton)new BinaryFormatter().Deserialize(s);
            }
            ScreenSize free = saved.ScreenSizeList.Find(x => x.SizeName == "自定义");
            Assert.Equal(300, free.Width);
        }

        [Fact]
        public void PreviewDrawsTheScreenAndThePictureRotated90()
        {
            PPConvertBaseForm f = NewForm();
            AddPictures(f, "a.png");
            SelectScreenSize(f, "240x320");
            // Rotation index 1 means 90°, as the next assertion checks on the selected row's
            // PictureInfo.
            f.cboCricumgyrate.SelectedIndex = 1;
            Assert.Equal(90, ((PictureInfo)f.lvwPictureList.Items[0].Tag).CiruDegree);

            // The panel is painted into an offscreen bitmap of its client size by calling OnPaint
            // with that bitmap's Graphics, after clearing to black so unpainted pixels stand out.
            Rectangle r = f.pnlPreview.ClientRectangle;
            using (var b = new Bitmap(r.Width, r.Height))
            {
                using (Graphics g = Graphics.FromImage(b))
                {
                    g.Clear(Color.Black);
                    Raise(f.pnlPreview, "OnPaint", new PaintEventArgs(g, r));
                }
                // The test expects the red left half above the centre and the blue right half
                // below it; a quarter of the height either side of the centre lands inside each
                // half. The point one tenth across at mid-height is expected to be light pink, and
                // the rectangle is used as the failure message.
                int cx = r.Width / 2, cy = r.Height / 2;
                Assert.True(IsRed(b.GetPixel(cx, cy - r.Height / 4)), "源图左半（红）转到上方");
                Assert.True(IsBlue(b.GetPixel(cx, cy + r.Height / 4)), "源图右半（蓝）转到下方");
                Assert.True(Color.LightPink.ToArgb() == b.GetPixel(r.Width / 10, cy).ToArgb(), r.ToString());
            }
        }

        [Fact]
        public void ConvertWritesJpegsOfTheScreenSizeRotatedAsChosen()
        {
            PPConvertBaseForm f = NewForm();
            AddPictures(f, "a.png", "b.png");
            // Rotation goes to the selected row only, so b.png stays at 0°.
            f.cboCricumgyrate.SelectedIndex = 1;          // a.png 已选中：旋转 90°
            SelectScreenSize(f, "240x320");
            f.chkSelectAll.Checked = true;
            f.txtOutputFolder.Text = Path.Combine(m_Dir, "out");
            // The folder is created first so the "folder does not exist" question never appears
            // and only the "open the output folder?" prompt has to be answered.
            Directory.CreateDirectory(f.txtOutputFolder.Text);

            // Armed before the click because the click blocks inside the modal prompt until it is
            // answered.
            Answer(DialogResult.No);                      // 转换完成！是否打开输出路径？
            Raise(f.btnConvert, "OnClick", EventArgs.Empty);

            // Output keeps the source file names and their .png extension, but the content is
            // checked to be JPEG through RawFormat.
            using (var a = new Bitmap(Path.Combine(m_Dir, "out", "a.png")))
            using (var b = new Bitmap(Path.Combine(m_Dir, "out", "b.png")))
            {
                Assert.Equal(ImageFormat.Jpeg.Guid, a.RawFormat.Guid);
                // Expected sizes worked out: a.png turned 90° is 100x200, and scale min(240/100,
                // 320/200) = 1.6 gives 160x320 with 40-pixel white margins left and right; b.png
                // at 200x100 scales by min(1.2, 3.2) = 1.2 to 240x120 with 100-pixel margins above
                // and below.
                Assert.Equal(new Size(240, 320), a.Size);
                Assert.Equal(new Size(240, 320), b.Size);
                // a：90° 后为 160x320 居中，红在上、蓝在下，左右留白
                Assert.True(IsRed(a.GetPixel(120, 80)) && IsBlue(a.GetPixel(120, 240)) && IsWhite(a.GetPixel(10, 160)));
                // b：0°，240x120 居中，红在左、蓝在右，上下留白
                Assert.True(IsRed(b.GetPixel(60, 160)) && IsBlue(b.GetPixel(180, 160)) && IsWhite(b.GetPixel(120, 20)));
            }
            // The progress bar is expected to be back at zero once conversion finishes.
            Assert.Equal(0, f.prgConvert.Value);
        }

        [Fact]
        public void MissingOutputFolderIsAskedForAndCreated()
        {
            PPConvertBaseForm f = NewForm();
            AddPictures(f, "a.png");
            SelectScreenSize(f, "128x160");
            f.chkSelectAll.Checked = true;
            // Neither "new" nor "new/out" exists, so creating the folder must also create its
            // parent.
            f.txtOutputFolder.Text = Path.Combine(m_Dir, "new", "out");

            // Prompts are answered in the order they appear: Yes to creating the folder, then No
            // to opening it.
            Answer(DialogResult.Yes, DialogResult.No);    // 文件夹不存在，创建吗？ / 是否打开输出路径？
            Raise(f.btnConvert, "OnClick", EventArgs.Empty);

            using (var a = new Bitmap(Path.Combine(m_Dir, "new", "out", "a.png")))
            {
                Assert.Equal(new Size(128, 160), a.Size);
            }
        }

        [Fact]
        public void DeleteRemovesTheCheckedRows()
        {
            PPConvertBaseForm f = NewForm();
            AddPictures(f, "a.png", "b.png");
            // Delete acts on checked rows, not on selected ones.
            f.lvwPictureList.Items[0].Checked = true;
            Raise(f.btnDeletePicture, "OnClick", EventArgs.Empty);

            Assert.Single(f.lvwPictureList.Items);
            Assert.Equal("b.png", f.lvwPictureList.Items[0].Text);
        }

        [Fact]
        public void TrialLicenceAddsAtMostTwoPictures()
        {
            PPConvertBaseForm f = NewForm();
            // Set after NewForm, which installs the full licence, so that adding sees the trial
            // type.
            BaseAppInfo.LicenseInfo = Licence("ExperienceVersion");
            Answer(DialogResult.OK);                      // 软件在试用期间，最多只能添加两个图片。
            AddPictures(f, "a.png", "b.png", "c.png");

            Assert.Equal(2, f.lvwPictureList.Items.Count);
        }

        [Fact]
        public void WKeyCyclesTheRotationOfTheSelectedPicture()
        {
            PPConvertBaseForm f = NewForm();
            AddPictures(f, "a.png");
            PictureInfo pi = (PictureInfo)f.lvwPictureList.Items[0].Tag;
            // Lowercase 'w' counts as well; three presses reach 270, so each press adds 90°, and a
            // fourth wraps back to 0.
            Raise(f, "OnKeyPress", new KeyPressEventArgs('w'));
            Raise(f, "OnKeyPress", new KeyPressEventArgs('W'));
            Raise(f, "OnKeyPress", new KeyPressEventArgs('W'));
            Assert.Equal(270, pi.CiruDegree);
            Raise(f, "OnKeyPress", new KeyPressEventArgs('W'));
            Assert.Equal(0, pi.CiruDegree);
        }

        [Fact]
        public void AboutShowsTheLicenceInfo()
        {
            PPConvertBaseForm f = NewForm();
            string text = null;
            // Finds the open AboutForm, joins the text of its direct child controls with '|', then
            // closes it so the click below returns.
            OnModal(() =>
            {
                foreach (Form o in Application.OpenForms)
                {
                    if (o is AboutForm)
                    {
                        foreach (Control c in o.Controls) text += c.Text + "|";
                        o.Close();
                        return true;
                    }
                }
                return false;
            });
            Raise(f.btnAbout, "OnClick", EventArgs.Empty);

            Assert.Contains("许可类型：完全版", text);
        }

        // ---- 测试的准备 ----

        // 与 Main 相同：创建窗体与 PPConvertUIC；许可为测试签发的完全版
        private PPConvertUIC m_Uic;
        /// <summary>
        /// The controller is kept in m_Uic because SelectScreenSize reads its private screen size
        /// collection.
        /// </summary>
        private PPConvertBaseForm NewForm()
        {
            var f = new PPConvertBaseForm();
            m_Uic = new PPConvertUIC(f);
            // Reading Handle forces the list view's native handle to be created.
            IntPtr h = f.lvwPictureList.Handle;           // Mono 的 ListView 有句柄后才能选中行（窗体显示时即有）
            BaseAppInfo.LicenseInfo = Licence("EntireVersion");
            return f;
        }

        // 许可检查之后的状态：用测试自己的密钥签发、经 LicenseManager 验证的许可
        private static readonly RSACryptoServiceProvider Key = new RSACryptoServiceProvider(1024);
        /// <summary>
        /// Builds licence XML whose signature is an RSA SHA256 signature over "type|end date" made
        /// with the test's own 1024-bit key, and has LicenseManager validate it against that key's
        /// public half.
        /// </summary>
        private static LicenseInfo Licence(string type)
        {
            // One year from today in yyyy-MM-dd form; the same string is both signed and placed in
            // EndDate.
            string end = DateTime.Today.AddYears(1).ToString("yyyy-MM-dd");
            string sig = Convert.ToBase64String(Key.SignData(Encoding.UTF8.GetBytes(type + "|" + end), "SHA256"));
            return new LicenseManager().ValidateLicenseString("<License><LicenseType>" + type + "</LicenseType><EndDate>" + end
                + "</EndDate><Signature>" + sig + "</Signature></License>", Key.ToXmlString(false));
        }

        // Load 在许可检查之后把 ScreenSize.dat 的尺寸放进下拉框；这里放同一批对象后选择
        private void SelectScreenSize(PPConvertBaseForm f, string name)
        {
            // The combo is refilled only when it is empty or does not hold ScreenSize objects, so
            // repeated calls on one form reuse the same objects the controller owns.
            if (!(f.cboScreenSize.Items.Count > 0 && f.cboScreenSize.Items[0] is ScreenSize))
            {
                f.cboScreenSize.Items.Clear();
                var sizes = (ScreenSizeColleciton)Field(typeof(PPConvertUIC), "m_ScreenSizeColleciton", m_Uic);
                foreach (ScreenSize s in sizes.ScreenSizeList)
                {
                    f.cboScreenSize.Items.Add(s);
                }
            }
            // The loop does not stop at the first match, so with repeated names the last one wins,
            // and an unknown name leaves the selection unchanged.
            for (int i = 0; i < f.cboScreenSize.Items.Count; i++)
            {
                if (((ScreenSize)f.cboScreenSize.Items[i]).SizeName == name)
                {
                    f.cboScreenSize.SelectedIndex = i;
                }
            }
        }

        // 图片：200x100，左半红、右半蓝；经“添加”的打开文件对话框加入（对话框由计时器填写文件名并确定）
        private void AddPictures(PPConvertBaseForm f, params string[] names)
        {
            // Each path is quoted and followed by a space, the multi-file form typed into the
            // dialog's file name box.
            string text = "";
            foreach (string n in names)
            {
                string path = Path.Combine(m_Dir, n);
                // Existing files are reused, so adding b.png a second time opens the same picture.
                if (!File.Exists(path))
                {
                    using (var b = new Bitmap(200, 100))
                    using (Graphics g = Graphics.FromImage(b))
                    {
                        g.FillRectangle(Brushes.Red, 0, 0, 100, 100);
                        g.FillRectangle(Brushes.Blue, 100, 0, 100, 100);
                        b.Save(path, ImageFormat.Png);
                    }
                }
                text += "\"" + path + "\" ";
            }
            // Reads the dialog's private file name box and open button by reflection, waits until
            // the button is visible, types the file names on one tick, and clicks open on a later
            // tick once the text matches.
            OnModal(() =>
            {
                var cbo = (ComboBox)Field(typeof(FileDialog), "fileNameComboBox", f.ofdSelectSourceFile);
                var btn = (Button)Field(typeof(FileDialog), "openSaveButton", f.ofdSelectSourceFile);
                if (!btn.Visible) return false;
                if (cbo.Text != text.Trim())
                {
                    cbo.Text = text.Trim();
                    return false;
                }
                btn.PerformClick();
                return true;
            });
            // Clicked last because it opens the modal dialog the timer above fills in.
            Raise(f.btnAddSourceFile, "OnClick", EventArgs.Empty);
        }

        // 依次回答 MsgHelper 的提示框
        private static void Answer(params DialogResult[] results)
        {
            // Counts answered prompts; the timer closure advances it, so the answers are given
            // strictly in the order passed.
            int i = 0;
            OnModal(() =>
            {
                if (MsgHelper.MsgForm.Visible)
                {
                    foreach (Control c in MsgHelper.MsgForm.Controls)
                    {
                        // Clicks only a visible button whose DialogResult equals the next expected
                        // answer; if none matches, the next tick tries again.
                        if (c is Button && c.Visible && ((Button)c).DialogResult == results[i])
                        {
                            ((Button)c).PerformClick();
                            i++;
                            break;
                        }
                    }
                }
                // The timer stops only after every expected answer has been given.
                return i == results.Length;
            });
        }

        /// <summary>
        /// WinForms timer ticks run on the UI message loop that a modal dialog keeps pumping, so
        /// the callback runs while the call that opened the dialog is still blocked; it polls every
        /// 100 ms until the callback returns true, then stops and disposes itself.
        /// </summary>
        private static void OnModal(Func<bool> act)
        {
            var t = new Timer { Interval = 100 };
            t.Tick += (s, e) => { if (act()) { t.Stop(); t.Dispose(); } };
            t.Start();
        }

        /// <summary>
        /// Reads a non-public instance field declared on type t, such as the dialog's controls or
        /// the controller's screen size collection.
        /// </summary>
        private static object Field(Type t, string name, object o)
        {
            return t.GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(o);
        }

        /// <summary>
        /// Looks up the non-public instance method with exactly the argument's EventArgs type on
        /// the control's runtime type and invokes it, so the same handlers run as for a real event.
        /// </summary>
        private static void Raise(Control c, string method, EventArgs e)
        {
            c.GetType().GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance, null, new[] { e.GetType() }, null).Invoke(c, new object[] { e });
        }

        /// <summary>
        /// Loose thresholds leave room for JPEG artefacts and smoothing at colour edges.
        /// </summary>
        private static bool IsRed(Color c) { return c.R > 200 && c.G < 80 && c.B < 80; }
        private static bool IsBlue(Color c) { return c.B > 200 && c.R < 80 && c.G < 80; }
        private static bool IsWhite(Color c) { return c.R > 230 && c.G > 230 && c.B > 230; }
    }
}
