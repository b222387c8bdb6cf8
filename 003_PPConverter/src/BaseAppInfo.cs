/*
 * Holds application-wide values for the converter: the title, the error log path, the license file
 * name, and the current license info that other forms read. The static constructor fills the fixed
 * values on first access. The license info starts null and stays so until some code assigns it,
 * and AboutForm treats null as unregistered.
 */
using System.IO;
using System.Windows.Forms;

using NordaTor.Lic.LicensesMana;
using NordaTor.Utility;

namespace NordaTor.PPConverter
{
    /// <summary>
    ///  应用程序的基本信息。
    /// </summary>
    internal static class BaseAppInfo
    {
        static BaseAppInfo()
        {
            mApplicationTitle = "手机图片转换器";
            // Placed beside the executable, so logging needs write access to the startup folder.
            mErrorLogFile = Path.Combine(Application.StartupPath, "ErrorInfo.log");
            mLicenseFileName = "PPCLicense.lic";
        }

        /// <summary>
        /// 应用程序标题。
        /// </summary>
        public static string ApplicationTitle
        {
            get { return mApplicationTitle; }
        }

        /// <summary>
        /// 错误日志文件。
        /// </summary>
        public static string ErrorLogFile
        {
            get { return mErrorLogFile; }
        }

        /// <summary>
        /// 应用程序信息文件。
        /// </summary>
        public static string AppInfoFile
        {
            get { return AppSetting.AppSettingFile; }
        }

        /// <summary>
        /// 许可文件名称（位于启动目录）。
        /// </summary>
        public static string LicenseFileName
        {
            get { return mLicenseFileName; }
        }

        /// <summary>
        /// 许可信息。
        /// </summary>
        public static LicenseInfo LicenseInfo
        {
            get { return mLicenseInfo; }
            // Anyone in the assembly can set this, so readers must handle null.
            set { mLicenseInfo = value; }
        }

        private static string mApplicationTitle;
        private static string mErrorLogFile;
        private static string mLicenseFileName;
        private static LicenseInfo mLicenseInfo;
    }
}
