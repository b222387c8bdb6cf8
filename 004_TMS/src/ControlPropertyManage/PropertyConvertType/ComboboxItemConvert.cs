using System.ComponentModel;

namespace NordaTor.TMS.Common.ControlPropertyManage.PropertyConvertType
{
    /// <summary>
    /// 下拉列表的列表项（多行文本，每行一项）转化类
    /// </summary>
    public class ComboboxItemConvert : StringConverter
    {
    }
}
