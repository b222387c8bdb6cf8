using NordaTor.TMS.Common.Controls;
using NordaTor.TMS.Common.ControlPropertyManage.ControlPropertis;

namespace NordaTor.TMS.Common.ControlPropertyManage.PropertyOperater
{
    /// <summary>
    /// 椭圆控件的属性操作方法
    /// </summary>
    public class EllipsePropertyOperater : RectanglePropertyOperater
    {
        /// <summary>
        /// 初始化椭圆控件的属性操作器
        /// </summary>
        public EllipsePropertyOperater()
        {

        }

    }
}
