/*
 * Event arguments for a change of selection. The list handed to handlers is never null after
 * construction.
 */
using System;
using System.Collections.Generic;
using NordaTor.TMS.Common.Controls;

namespace NordaTor.TMS.Common
{
    /// <summary>
    /// 控件选中事件的相关参数
    /// </summary>
    public class ControlSelectedArgs : EventArgs
    {
        /// <summary>
        /// Has a public setter, so a handler can replace the list; the non-null rule covers only
        /// construction.
        /// </summary>
        private List<BaseControl> mSelectedControls;
        /// <summary>
        /// 选中控件列表，如果没有控件选中，则Count为0，不存在null
        /// </summary>
        public List<BaseControl> SelectedControls
        {
            get { return mSelectedControls; }
            set { mSelectedControls = value; }
        }

        /// <summary>
        /// 默认构造方法
        /// </summary>
        /// <param name="selectedControls">选中控件列表</param>
        public ControlSelectedArgs(List<BaseControl> selectedControls)
        {
            // Null becomes an empty list, so no selection shows as Count 0.
            if (selectedControls == null)
                this.mSelectedControls = new List<BaseControl>();
            else
                this.mSelectedControls = selectedControls;
        }
    }
}
