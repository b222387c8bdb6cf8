/*
 * Wraps the list of screen sizes as one serializable object, so the whole list is written with a
 * single BinaryFormatter call.
 */
using System;
using System.Collections.Generic;

namespace NordaTor.PPConverter
{
    /// <summary>
    /// 屏幕尺寸集合，序列化保存在启动目录的 ScreenSize.dat 中。
    /// </summary>
    [Serializable]
    public class ScreenSizeColleciton
    {
        private List<ScreenSize> m_ScreenSizeList = new List<ScreenSize>();

        /// <summary>
        /// 屏幕尺寸列表。
        /// </summary>
        public List<ScreenSize> ScreenSizeList
        {
            get { return m_ScreenSizeList; }
        }
    }
}
