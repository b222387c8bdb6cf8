namespace NordaTor.TMS.Common
{
    /// <summary>
    /// 模板文件格式
    /// </summary>
    public enum TemplateFileFormat
    {
        /// <summary>
        /// Xml is 0 and Binary 1 by position, so inserting a member above them would renumber
        /// values already stored.
        /// </summary>
        Xml,   //xml文本格式，最先支持的格式，因此放在首位
        Binary,   //二进制格式
        Unknown = 99,   //未知格式,int值为99是希望其显示在最后
    }

    /// <summary>
    /// 表达式方式 0：&&表达式；1：||表达式
    /// </summary>
    internal enum CanChangeValidateTypes
    {
        And = 0,
        Or = 1
    }

    /// <summary>
    /// 模板文件格式的版本
    /// 模板版本:20060807 , 用于TMS系统版本[1.1.6.0]
    /// 模板版本:20070309 , 用于TMS系统版本[1.2.0.1]
    /// </summary>
    public enum TemplateVersions
    {
        /// <summary>
        /// Unknown is 0, the default of any unset TemplateVersions field, so an unassigned version
        /// reads as Unknown.
        /// </summary>
        Unknown = 0,
        V20060807 = 1,
        V20070309 = 2,
        V20090309 = 3
    }

    public enum StartTypes
    {
        Normal,
        Embed
    }

    /// <summary>
    /// 应用程序的类型
    /// </summary>
    public enum ApplicationTypes
    {
        /// <summary>
        /// 设计模式
        /// </summary>
        Design = 0,

        /// <summary>
        /// 开发模式
        /// </summary>
        Develop = 2
    }
    /// <summary>
    /// 编辑模式
    /// </summary>
    public enum EditStates
    {
        View,
        Add,
        Edit
    }
    /// <summary>
    /// 格式刷状态
    /// </summary>
    public enum FormatBrushStates
    {
        None,
        Click,
        DoubleClick
    }

    public enum AlignTypes
    {
        Horizontal,
        Vertical
    }
    /// <summary>
    /// 靠边方向
    /// </summary>
    public enum ABSFXs
    {
        /// <summary>
        /// Starting at 1 makes Right 2, Top 3 and Bottom 4; the default value 0 names no direction.
        /// </summary>
        Left = 1,
        Right,
        Top,
        Bottom
    }
    public enum AbsorptTypes
    {
        Absorpt,
        UnAbsorpt
    }
    public enum SaveAsTypes
    {
        Display,
        Preview,
        Print
    }
    /// <summary>
    /// 水平对齐方式
    /// </summary>
    public enum HAligns
    {
        Left,
        Center,
        Right
    }
    /// <summary>
    /// 垂直对齐方式
    /// </summary>
    public enum VAligns
    {
        Top,
        Middle,
        Bottom
    }

    /// <summary>
    /// 打印或预览
    /// </summary>
    public enum PrintOrPreview
    {
        /// <summary>
        /// Preview is 0, so an unset PrintOrPreview value means preview, not print.
        /// </summary>
        Preview, //预览
        Print, //打印
    }
    /// <summary>
    /// 数据库类型
    /// </summary>
    public enum DBServerTypes
    {
        Firebird,
        MSDE,
        SQLServer
    }

    public enum TicketPrintType
    {
		TD,
		FTD
    }

}
