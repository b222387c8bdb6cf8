/*
 * Creates ticket service objects after validating a license. Each overload first validates the
 * license with LicenseManager against the library's public key, then passes the resulting
 * LicenseInfo, the owner form and the template file name to a new TicketService. The public
 * overload takes a license string and no TicketControl. The two internal overloads also pass a
 * TicketControl and differ only in whether the license is a string or a file.
 */
using System;
using System.IO;
using System.Windows.Forms;
using NordaTor.Lic.LicensesMana;

namespace NordaTor.TMS.DevLibrary
{
    /// <summary>
    /// 票据服务对象工厂。验证认证信息后创建票据服务对象。
    /// </summary>
    public static class TicketServiceFactory
    {
        /// <summary>
        /// 获取票据服务对象。
        /// </summary>
        /// <param name="owner">关联的窗体</param>
        /// <param name="templateFile">票据模板文件名</param>
        /// <param name="licString">认证字符串</param>
        public static ITicketService GetTicketService(Form owner, string templateFile, string licString)
        {
            LicenseInfo licInfo = new LicenseManager().ValidateLicenseString(licString, KeyMapping.TMSLibPublicKey);
            return new TicketService(owner, templateFile, licInfo);
        }

        internal static ITicketService GetTicketService(Form owner, string templateFile, TicketControl ticketControl, string licString)
        {
            LicenseInfo licInfo = new LicenseManager().ValidateLicenseString(licString, KeyMapping.TMSLibPublicKey);
            return new TicketService(owner, templateFile, ticketControl, licInfo);
        }

        internal static ITicketService GetTicketService(Form owner, string templateFile, TicketControl ticketControl, FileInfo licFile)
        {
            // FullName is read before validation, so a null licFile throws NullReferenceException
            // here.
            LicenseInfo licInfo = new LicenseManager().ValidateLicenseFile(licFile.FullName, KeyMapping.TMSLibPublicKey);
            return new TicketService(owner, templateFile, ticketControl, licInfo);
        }
    }
}
