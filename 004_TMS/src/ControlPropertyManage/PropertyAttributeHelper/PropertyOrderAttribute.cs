/*
 * Marks a property with one integer order, fixed by the constructor and read back through Order,
 * so that properties found by reflection can be sorted; a property can carry at most one.
 */
using System;

namespace NordaTor.TMS.Common.ControlPropertyManage.PropertyAttributeHelper
{
    /// <summary>
    /// 属性排序标记
    ///     辅助在通过反射获得属性列表后，  按指定的顺序 获得属性！
    /// </summary>
    [AttributeUsage(AttributeTargets.Property, AllowMultiple = false)]
    public class PropertyOrderAttribute : Attribute
    {
        private int _order;

        public PropertyOrderAttribute(int order)
        {
            _order = order;
        }

        public int Order
        {
            get { return _order; }
        }
    }
}
