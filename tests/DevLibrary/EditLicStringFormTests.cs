/*
 * Checks that the licence editing dialog gives back the edited text when OK is pressed. ShowDialog
 * blocks, but a WinForms timer still ticks inside the modal message loop. So the timer fills the
 * text box and clicks the OK button, and ShowDialog can then return.
 */
using System.Windows.Forms;
using NordaTor.TMS.DevLibrary.PropertyUIEditor;
using Xunit;

namespace TMS.Tests.DevLibrary
{
    public class EditLicStringFormTests
    {
        [Fact]
        public void EditedLicenceTextIsReturnedOnOk()
        {
            using (EditLicStringForm form = new EditLicStringForm())
            {
                form.SetLicString("旧的认证信息");
                Timer t = new Timer();
                t.Interval = 200;
                t.Tick += delegate
                {
                    // Ticks can arrive before the dialog is on screen, so nothing is done until
                    // the form is visible.
                    if (!form.Visible) return;
                    // The timer stops before editing so the edit and the click run just once.
                    t.Stop();
                    foreach (Control c in form.Controls)
                    {
                        if (c is TextBox) c.Text = "<License>新</License>";
                    }
                    foreach (Control c in form.Controls)
                    {
                        // The OK button is found by its caption, since the test has no reference
                        // to it.
                        if (c.Text == "确定(&O)") ((Button)c).PerformClick();
                    }
                };
                t.Start();
                Assert.Equal(DialogResult.OK, form.ShowDialog());
                t.Dispose();
                Assert.Equal("<License>新</License>", form.GetListItems());
            }
        }
    }
}
