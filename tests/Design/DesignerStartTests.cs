using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using NordaTor.TMS.Common;
using NordaTor.TMS.Design;
using NordaTor.TMS.Design.Forms;
using NordaTor.TMS.Design.UIController;
using Xunit;

namespace TMS.Tests.Design
{
    /// <summary>
    /// 设计器的启动：MainForm + MainFormController，同 009 Program.Main 的组装方式，没有许可文件。
    /// 模式对话框由测试的定时器关闭。
    /// </summary>
    public class DesignerStartTests
    {
        /// <summary>
        /// Includes non-public members so the dialog's private label field can be read.
        /// </summary>
        private const BindingFlags Any = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;

        /// <summary>
        /// 关闭设计器弹出的模式窗体（消息框、注册窗体），记下它们的类型和消息。
        /// </summary>
        private sealed class DialogCloser : IDisposable
        {
            /// <summary>
            /// A Windows Forms timer ticks on the UI thread, including inside the message loop of a
            /// modal dialog, so it can close that dialog.
            /// </summary>
            private readonly Timer mTimer = new Timer();
            private readonly Form mMainForm;
            public readonly List<string> Seen = new List<string>();

            public DialogCloser(Form mainForm)
            {
                mMainForm = mainForm;
                mTimer.Interval = 100;
                mTimer.Tick += (s, e) =>
                {
                    // Copies OpenForms first, because closing a form changes the collection while
                    // it is being enumerated.
                    List<Form> open = new List<Form>();
                    foreach (Form f in Application.OpenForms)
                    {
                        open.Add(f);
                    }
                    foreach (Form f in open)
                    {
                        // Only visible modal forms other than the main form are recorded and
                        // closed.
                        if (f == mMainForm || !f.Visible || !f.Modal)
                        {
                            continue;
                        }
                        FieldInfo msg = f.GetType().GetField("lblMsg", Any);
                        Seen.Add(f.GetType().Name + (msg == null ? "" : ":" + ((Control)msg.GetValue(f)).Text));
                        f.Close();
                    }
                };
                mTimer.Start();
            }

            public void Dispose()
            {
                mTimer.Dispose();
            }
        }

        [Fact]
        public void StartWithoutLicenceRefusesOpensRegisterAndCloses()
        {
            DesignAppInfo.StartType = StartTypes.Normal;
            DesignAppInfo.DefaultFileName = "";
            // Precondition: no licence file is present, so startup takes the refusal path.
            Assert.False(File.Exists(Path.Combine(BaseAppInfo.StartPath, "TMSLibLicense.lic")));
            MainForm mainForm = new MainForm();
            new MainFormController(mainForm);

            using (DialogCloser closer = new DialogCloser(mainForm))
            {
                mainForm.Show();
                // Pumps messages for at most about 50 rounds of 20 ms while the main form closes
                // itself after the dialogs.
                for (int i = 0; i < 50 && !mainForm.IsDisposed; i++)
                {
                    Application.DoEvents();
                    System.Threading.Thread.Sleep(20);
                }
                Assert.True(mainForm.IsDisposed);
                // Exactly two dialogs are expected, in order: the invalid-licence message and then
                // the Register form.
                Assert.Equal(2, closer.Seen.Count);
                Assert.StartsWith("MsgHelperForm:许可信息不合法，请使用合法许可文件重新注册软件！", closer.Seen[0]);
                Assert.Equal("Register", closer.Seen[1]);
            }
            Assert.False(DesignAppInfo.LicenseInfo.LicenseIsRight);
        }
    }
}
