/*
 * Checks that the password editor keeps the old password until the correct current one is typed. A
 * wrong old password shows a message box through MsgHelper while the click is being handled. A
 * timer polling every 200 ms records that the box was visible and closes it, so the click returns
 * and the test can go on.
 */
using System.Windows.Forms;
using NordaTor.TMS.Common.ControlPropertyManage.UIEditors.EditPwdEditor;
using NordaTor.Utility;
using Xunit;

namespace TMS.Tests.Common
{
    public class EditPwdFormTests
    {
        /// <summary>
        /// Finds the control by its designer name, searching nested containers, and replaces its
        /// text.
        /// </summary>
        private static void Type(Form form, string name, string text)
        {
            form.Controls.Find(name, true)[0].Text = text;
        }

        [Fact]
        public void NewPasswordIsTakenOnlyAfterTheOldOneIsGiven()
        {
            using (EditPwdForm form = new EditPwdForm("old"))
            {
                form.Show();
                Type(form, "txtNewPwd", "new");
                Type(form, "txtConfirmPwd", "new");
                Button ok = (Button)form.Controls.Find("btnOK", true)[0];

                // 原密码不对：提示后窗口不关闭（提示框由计时器关闭）
                bool warned = false;
                Timer timer = new Timer { Interval = 200 };
                timer.Tick += delegate
                {
                    if (!MsgHelper.MsgForm.Visible) return;
                    warned = true;
                    MsgHelper.MsgForm.Close();
                };
                timer.Start();
                Type(form, "txtOldPwd", "wrong");
                ok.PerformClick();
                timer.Dispose();
                Assert.True(warned);
                // DialogResult stays None, so the form would not close, and NewEditPwd still
                // returns the original password.
                Assert.Equal(DialogResult.None, form.DialogResult);
                Assert.Equal("old", form.NewEditPwd);

                Type(form, "txtOldPwd", "old");
                ok.PerformClick();
                Assert.Equal(DialogResult.OK, form.DialogResult);
                Assert.Equal("new", form.NewEditPwd);
            }
        }
    }
}
