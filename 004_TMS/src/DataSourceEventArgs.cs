/*
 * Names the control chosen for data input when the data input event is raised.
 */
using System;

namespace NordaTor.TMS.Common
{
    /// <summary>
    /// 选定的数据输入事件的相关参数
    /// </summary>
    public class InputDataArgs : EventArgs
    {
        private string mControlName;
        /// <summary>
        /// 选定数据输入的控件名称
        /// </summary>
        public string ControlName
        {
            get { return mControlName; }
            set { mControlName = value; }
        }

        /// <summary>
        /// 默认构造方法
        /// </summary>
        /// <param name="controlName">选定数据输入的控件名称</param>
        public InputDataArgs(string controlName)
        {
            // Stored as given; no check is made that the name exists or is non-empty.
            this.mControlName = controlName;
        }
    }
}
