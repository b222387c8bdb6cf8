/*
 * Checks that TicketPanel refuses bad input by throwing DevLibException with a known message. The
 * cases are a licence string that is not a licence, a licence file path that does not exist, and a
 * template file set while no licence has been given. Only the first test puts the panel on a shown
 * form.
 */
using System;
using System.Windows.Forms;
using NordaTor.TMS.DevLibrary;
using Xunit;

namespace TMS.Tests.DevLibrary
{
    public class TicketPanelTests
    {
        [Fact]
        public void InvalidLicenceStringIsRefused()
        {
            using (Form form = new Form())
            {
                TicketPanel panel = new TicketPanel();
                // The panel is put on a shown form so the licence is set on a panel with a live
                // window.
                form.Controls.Add(panel);
                form.Show();
                DevLibException ex = Assert.Throws<DevLibException>(() => panel.LicString = "not a licence");
                Assert.StartsWith("非法的认证信息！", ex.Message);
            }
        }

        [Fact]
        public void MissingLicenceFileIsRefused()
        {
            using (TicketPanel panel = new TicketPanel())
            {
                DevLibException ex = Assert.Throws<DevLibException>(() => panel.LicFileName = "/nonexistent/TMSLibLicense.lic");
                Assert.StartsWith("非法的认证文件！", ex.Message);
            }
        }

        [Fact]
        public void TemplateWithoutLicenceIsRefused()
        {
            using (TicketPanel panel = new TicketPanel())
            {
                DevLibException ex = Assert.Throws<DevLibException>(() => panel.TemplateFileName = "t.tic");
                Assert.Contains("未设置认证信息。", ex.Message);
                // After the template is refused, PrinterName still holds the empty string.
                Assert.Equal("", panel.PrinterName);
            }
        }
    }
}
