/*
 * Holds the outcome of one license check, filled in by LicenseManager through the internal
 * setters, and turns it into the text shown in the about and register forms. ToString gives the
 * invalid reason when LicenseIsRight is false, otherwise the edition name and the end date.
 */
using System;

namespace NordaTor.Lic.LicensesMana
{
    /// <summary>
    /// 许可信息，由 LicenseManager 验证许可后给出。
    /// </summary>
    public class LicenseInfo
    {
        /// <summary>
        /// 许可是否合法（签名正确且未过期）。
        /// </summary>
        public bool LicenseIsRight { get; internal set; }

        /// <summary>
        /// 许可类型。
        /// </summary>
        public LicenseTypes LicenseType { get; internal set; }

        /// <summary>
        /// 许可的截止日期（含当天）。
        /// </summary>
        public DateTime EndDate { get; internal set; }

        /// <summary>
        /// 许可不合法的原因。
        /// </summary>
        public string LicenseInvalidateInfo { get; internal set; } = "";

        /// <summary>
        /// 验证许可时出现的异常信息。
        /// </summary>
        public string LicenseExcpetionInfo { get; internal set; } = "";

        /// <summary>
        /// 许可信息的文字说明（关于窗体显示）。
        /// </summary>
        public override string ToString()
        {
            // An expired license also takes this branch, so its type and date are never shown here
            // even though they are set.
            if (!LicenseIsRight)
            {
                return "许可信息不合法！" + LicenseInvalidateInfo;
            }
            // An enum value outside the five cases leaves the name empty rather than throwing.
            string typeName = "";
            switch (LicenseType)
            {
                case LicenseTypes.UnOfficialVersion:
                    typeName = "测试版";
                    break;
                case LicenseTypes.ExperienceVersion:
                    typeName = "试用版";
                    break;
                case LicenseTypes.PresentationVersion:
                    typeName = "演示版";
                    break;
                case LicenseTypes.NormalVersion:
                    typeName = "标准版";
                    break;
                case LicenseTypes.EntireVersion:
                    typeName = "完全版";
                    break;
            }
            // The date prints in the same yyyy-MM-dd form that LicenseManager parses.
            return "许可类型：" + typeName + "\r\n截止日期：" + EndDate.ToString("yyyy-MM-dd");
        }
    }
}
