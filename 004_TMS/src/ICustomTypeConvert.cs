namespace NordaTor.TMS.Common
{
    /// <summary>
    /// 指示类型是一个自定义的类型转换类，用于在属性表格中管理的控件属性赋值时的转换
    /// </summary>
    public interface ICustomTypeConvert
    {
    }
}
