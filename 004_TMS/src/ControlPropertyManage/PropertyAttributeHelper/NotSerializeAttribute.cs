/*
 * Marker attribute for properties that should not be saved; its fixed TypeId makes every instance
 * count as the same attribute kind.
 */
using System;

namespace NordaTor.TMS.Common.ControlPropertyManage.PropertyAttributeHelper
{
    /// <summary>
    /// 指示不需要保存（序列化）该属性的特性
    /// </summary>
    public class NotSerializeAttribute : Attribute
    {
        /// <summary>
        /// 特性的唯一标识。
        /// </summary>
        public override object TypeId
        {
            get
            {
                return "NotSerialize";
            }
        }
    }
}
