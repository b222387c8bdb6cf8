/*
 * One phone screen size option: a display name, a width and height in pixels, and whether the size
 * is fixed. It is serializable so lists of it can be stored in ScreenSize.dat, and ToString
 * returns the name so a combo box shows it directly.
 */
using System;

namespace NordaTor.PPConverter
{
    /// <summary>
    /// 手机屏幕尺寸。
    /// </summary>
    [Serializable]
    public class ScreenSize
    {
        private string m_SizeName;
        private int m_Width;
        private int m_Height;
        private bool m_IsFixed;

        public ScreenSize(string sizeName, int width, int height, bool isFixed)
        {
            m_SizeName = sizeName;
            m_Width = width;
            m_Height = height;
            m_IsFixed = isFixed;
        }

        /// <summary>
        /// 尺寸名称，显示在屏幕尺寸下拉框中。
        /// </summary>
        public string SizeName
        {
            get { return m_SizeName; }
        }

        /// <summary>
        /// 屏幕宽度（像素）。
        /// </summary>
        public int Width
        {
            get { return m_Width; }
            // Settable even on fixed sizes; the fixed rule is kept by callers, not here.
            set { m_Width = value; }
        }

        /// <summary>
        /// 屏幕高度（像素）。
        /// </summary>
        public int Height
        {
            get { return m_Height; }
            set { m_Height = value; }
        }

        /// <summary>
        /// 是否固定尺寸，固定尺寸的宽高不能修改。
        /// </summary>
        public bool IsFixed
        {
            get { return m_IsFixed; }
        }

        public override string ToString()
        {
            return m_SizeName;
        }
    }
}
