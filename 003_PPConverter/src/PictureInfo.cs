/*
 * Pairs a picture's path with its loaded Bitmap and the rotation chosen for it.
 */
using System.Drawing;

namespace NordaTor.PPConverter
{
    /// <summary>
    /// 待转换的图片及其旋转角度。
    /// </summary>
    internal class PictureInfo
    {
        private string m_FileName;
        private Bitmap m_Bitmap;
        private int m_CiruDegree = 0;

        internal PictureInfo(string fileName)
        {
            m_FileName = fileName;
            // The image is decoded at construction, so a missing or unreadable file throws here,
            // and the Bitmap keeps the file open while it lives.
            m_Bitmap = new Bitmap(fileName);
        }

        /// <summary>
        /// 图片文件的完整路径。
        /// </summary>
        public string FileName
        {
            get { return m_FileName; }
        }

        /// <summary>
        /// 图片。
        /// </summary>
        public Bitmap Bitmap
        {
            get { return m_Bitmap; }
        }

        /// <summary>
        /// 旋转角度：0、90、180、270。
        /// </summary>
        public int CiruDegree
        {
            get { return m_CiruDegree; }
            set { m_CiruDegree = value; }
        }
    }
}
