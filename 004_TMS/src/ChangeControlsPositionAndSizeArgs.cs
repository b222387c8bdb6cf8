/*
 * Carries the new rectangles and the selected controls for a move or resize of several controls.
 * Every instance is built through the one constructor, which always marks it as holding data.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using NordaTor.TMS.Common.Controls;

namespace NordaTor.TMS.Common
{
    /// <summary>
    /// Each Rectangle gives both a position (X, Y) and a size (Width, Height).
    /// </summary>
    public class ChangeControlsPositionAndSizeArgs : EventArgs
    {
        /// <summary>
        /// Assigned only in the constructor, and always to true, so HaveData is true for every
        /// instance.
        /// </summary>
        private bool mHaveData;
        /// <summary>
        /// 返回是否有数据
        /// </summary>
        public bool HaveData
        {
            get { return mHaveData; }
        }

        private Rectangle[] mPositionAndSize;
        /// <summary>
        /// 坐标和大小列表
        /// </summary>
        public Rectangle[] PositionAndSize
        {
            get { return mPositionAndSize; }
            set { mPositionAndSize = value; }
        }

        /// <summary>
        /// Stored by reference, so a handler that changes this list changes the caller's list too.
        /// </summary>
        private List<BaseControl> mSelectedControls;
        /// <summary>
        /// 选中控件列表
        /// </summary>
        public List<BaseControl> SelectedControls
        {
            get { return mSelectedControls; }
            set { mSelectedControls = value; }
        }


        /// <summary>
        /// 默认构造方法
        /// </summary>
        /// <param name="positionAndSize">控件坐标、控件大小</param>
        /// <param name="selectedControls">选中控件列表</param>
        public ChangeControlsPositionAndSizeArgs(Rectangle[] positionAndSize, List<BaseControl> selectedControls)
        {
            // The constructor does not compare the length of the rectangle array with the number
            // of selected controls.
            mHaveData = true;
            this.mPositionAndSize = positionAndSize;
            this.mSelectedControls = selectedControls;
        }
    }
}
