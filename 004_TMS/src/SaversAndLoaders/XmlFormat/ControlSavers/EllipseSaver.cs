using NordaTor.TMS.Common.AppException;
using NordaTor.Utility;
using NordaTor.TMS.Common.ControlPropertyManage.ControlPropertis;
using NordaTor.TMS.Common.Controls;

namespace NordaTor.TMS.Common.SaversAndLoaders.XmlFormat.ControlSavers
{
    /// <summary>
    /// 椭圆形控件属性的保存类
    /// </summary>
    public class EllipseSaver : RectangleSaver,IControlSaver
    {
    }
}
