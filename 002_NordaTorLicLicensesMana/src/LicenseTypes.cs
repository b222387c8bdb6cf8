namespace NordaTor.Lic.LicensesMana
{
    /// <summary>
    /// 许可类型。
    /// </summary>
    public enum LicenseTypes
    {
        /// <summary>
        /// 测试版
        /// </summary>
        UnOfficialVersion,
        /// <summary>
        /// 试用版
        /// </summary>
        ExperienceVersion,
        /// <summary>
        /// 演示版
        /// </summary>
        PresentationVersion,
        /// <summary>
        /// 标准版
        /// </summary>
        NormalVersion,
        /// <summary>
        /// 完全版
        /// </summary>
        EntireVersion
    }
}
