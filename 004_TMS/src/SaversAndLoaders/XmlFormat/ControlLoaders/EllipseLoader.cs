using NordaTor.TMS.Common.DesignArea;
using NordaTor.TMS.Common.Controls;

using NordaTor.Utility;
using NordaTor.TMS.Common.AppException;

namespace NordaTor.TMS.Common.SaversAndLoaders.XmlFormat.ControlLoaders
{
    /// <summary>
    /// 椭圆控件载入。
    /// </summary>
    public class EllipseLoader : RectangleLoader, IControlLoader
    {
    }
}
