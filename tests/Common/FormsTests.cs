/*
 * Shows two shared forms without user input. The base dialog must carry an icon, and the print
 * settings form, built with 1 and given an empty printer name, must hide its offset group.
 */
using System.Windows.Forms;
using NordaTor.TMS.Common.Forms;
using NordaTor.TMS.Common.Forms.BaseForms;
using Xunit;

namespace TMS.Tests.Common
{
    public class FormsTests
    {
        [Fact]
        public void BaseDialogFormShowsWithItsIcon()
        {
            using (BaseDialogForm form = new BaseDialogForm())
            {
                form.Show();
                // DoEvents lets the form process its pending show and load messages before the
                // assertions read its state.
                Application.DoEvents();
                Assert.NotNull(form.Icon);
                form.Close();
            }
        }

        [Fact]
        public void PrintSettingFormForPaperOnlyHidesTheOffsets()
        {
            using (PrintSettingForm form = new PrintSettingForm(1))
            {
                form.PrinterName = "";
                form.Show();
                Application.DoEvents();
                Assert.False(form.Controls.Find("grpOffset", true)[0].Visible);
                form.Close();
            }
        }
    }
}
