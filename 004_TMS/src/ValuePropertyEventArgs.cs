/*
 * Read-only pair of a control and its new value, passed to handlers when the control's value
 * property changes.
 */
using System;
using NordaTor.TMS.Common.Controls;

namespace NordaTor.TMS.Common
{
    /// <summary>
    /// 控件值属性改变事件的相关参数
    /// </summary>
    public class ValuePropertyChangedArgs : EventArgs
    {
        /// <summary>
        /// Typed as Object, so handlers must cast it to the type the control uses.
        /// </summary>
        private Object mValue;
        /// <summary>
        /// 属性改变后的值
        /// </summary>
        public Object Value
        {
            get { return mValue; }
        }

        private BaseControl mControl;
        /// <summary>
        /// 相关联的控件
        /// </summary>
        public BaseControl Control
        {
            get { return mControl; }
        }

        /// <summary>
        /// 默认构造方法
        /// </summary>
        /// <param name="value">属性改变后的值</param>
        /// <param name="control">相关联的控件</param>
        public ValuePropertyChangedArgs(Object value, BaseControl control)
        {
            // Both fields are set only here and have getter-only properties, so the args can't
            // change after construction.
            this.mValue = value;
            this.mControl = control;
        }
    }
}
