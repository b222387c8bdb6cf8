namespace NordaTor.TMS.Design.Properties
{
    using System;
    using System.Drawing;
    using System.Globalization;
    using System.Resources;

    /// <summary>
    /// 强类型资源类，用于查找本地化的字符串等（图像与光标）。
    /// </summary>
    internal class Resources
    {
        private static ResourceManager resourceMan;

        private static CultureInfo resourceCulture;

        internal Resources()
        {
        }

        /// <summary>
        /// 返回此类使用的缓存的 ResourceManager 实例。
        /// </summary>
        internal static ResourceManager ResourceManager
        {
            get
            {
                if (object.ReferenceEquals(resourceMan, null))
                {
                    ResourceManager temp = new ResourceManager("NordaTor.TMS.Design.Properties.Resources", typeof(Resources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }

        /// <summary>
        /// 为使用此强类型资源类的所有资源查找重写当前线程的 CurrentUICulture 属性。
        /// </summary>
        internal static CultureInfo Culture
        {
            get { return resourceCulture; }
            set { resourceCulture = value; }
        }

        internal static Bitmap AlignBottom
        {
            get { return ((Bitmap)(ResourceManager.GetObject("AlignBottom", resourceCulture))); }
        }

        internal static Bitmap AlignHMid
        {
            get { return ((Bitmap)(ResourceManager.GetObject("AlignHMid", resourceCulture))); }
        }

        internal static Bitmap AlignLeft
        {
            get { return ((Bitmap)(ResourceManager.GetObject("AlignLeft", resourceCulture))); }
        }

        internal static Bitmap AlignRight
        {
            get { return ((Bitmap)(ResourceManager.GetObject("AlignRight", resourceCulture))); }
        }

        internal static Bitmap AlignToGrid
        {
            get { return ((Bitmap)(ResourceManager.GetObject("AlignToGrid", resourceCulture))); }
        }

        internal static Bitmap AlignTop
        {
            get { return ((Bitmap)(ResourceManager.GetObject("AlignTop", resourceCulture))); }
        }

        internal static Bitmap AlignVMid
        {
            get { return ((Bitmap)(ResourceManager.GetObject("AlignVMid", resourceCulture))); }
        }

        internal static Bitmap EditMoveToBack
        {
            get { return ((Bitmap)(ResourceManager.GetObject("EditMoveToBack", resourceCulture))); }
        }

        internal static Bitmap EditMoveToFront
        {
            get { return ((Bitmap)(ResourceManager.GetObject("EditMoveToFront", resourceCulture))); }
        }

        internal static Bitmap HAreaCenter
        {
            get { return ((Bitmap)(ResourceManager.GetObject("HAreaCenter", resourceCulture))); }
        }

        internal static Bitmap H_XT
        {
            get { return ((Bitmap)(ResourceManager.GetObject("H_XT", resourceCulture))); }
        }

        internal static Bitmap SameSizeBoth
        {
            get { return ((Bitmap)(ResourceManager.GetObject("SameSizeBoth", resourceCulture))); }
        }

        internal static Bitmap SameSizeGrid
        {
            get { return ((Bitmap)(ResourceManager.GetObject("SameSizeGrid", resourceCulture))); }
        }

        internal static Bitmap SameSizeHeight
        {
            get { return ((Bitmap)(ResourceManager.GetObject("SameSizeHeight", resourceCulture))); }
        }

        internal static Bitmap SameSizeWidth
        {
            get { return ((Bitmap)(ResourceManager.GetObject("SameSizeWidth", resourceCulture))); }
        }

        internal static Bitmap VAreaCenter
        {
            get { return ((Bitmap)(ResourceManager.GetObject("VAreaCenter", resourceCulture))); }
        }

        internal static Bitmap V_DJ
        {
            get { return ((Bitmap)(ResourceManager.GetObject("V_DJ", resourceCulture))); }
        }

        internal static Bitmap V_DZ
        {
            get { return ((Bitmap)(ResourceManager.GetObject("V_DZ", resourceCulture))); }
        }

        internal static Bitmap V_XT
        {
            get { return ((Bitmap)(ResourceManager.GetObject("V_XT", resourceCulture))); }
        }

        internal static Bitmap V_YC
        {
            get { return ((Bitmap)(ResourceManager.GetObject("V_YC", resourceCulture))); }
        }

        internal static Bitmap ZoomIn
        {
            get { return ((Bitmap)(ResourceManager.GetObject("ZoomIn", resourceCulture))); }
        }

        internal static Bitmap ZoomOut
        {
            get { return ((Bitmap)(ResourceManager.GetObject("ZoomOut", resourceCulture))); }
        }

        internal static Bitmap _new
        {
            get { return ((Bitmap)(ResourceManager.GetObject("_new", resourceCulture))); }
        }

        internal static Bitmap barcode
        {
            get { return ((Bitmap)(ResourceManager.GetObject("barcode", resourceCulture))); }
        }

        internal static Bitmap combobox
        {
            get { return ((Bitmap)(ResourceManager.GetObject("combobox", resourceCulture))); }
        }

        internal static Bitmap copy
        {
            get { return ((Bitmap)(ResourceManager.GetObject("copy", resourceCulture))); }
        }

        internal static Bitmap cut
        {
            get { return ((Bitmap)(ResourceManager.GetObject("cut", resourceCulture))); }
        }

        internal static Bitmap data
        {
            get { return ((Bitmap)(ResourceManager.GetObject("data", resourceCulture))); }
        }

        internal static Bitmap ellipse
        {
            get { return ((Bitmap)(ResourceManager.GetObject("ellipse", resourceCulture))); }
        }

        internal static Bitmap formatbrush
        {
            get { return ((Bitmap)(ResourceManager.GetObject("formatbrush", resourceCulture))); }
        }

        internal static Bitmap help
        {
            get { return ((Bitmap)(ResourceManager.GetObject("help", resourceCulture))); }
        }

        internal static Bitmap image
        {
            get { return ((Bitmap)(ResourceManager.GetObject("image", resourceCulture))); }
        }

        internal static Bitmap label
        {
            get { return ((Bitmap)(ResourceManager.GetObject("label", resourceCulture))); }
        }

        internal static Bitmap line
        {
            get { return ((Bitmap)(ResourceManager.GetObject("line", resourceCulture))); }
        }

        internal static Bitmap numberbox
        {
            get { return ((Bitmap)(ResourceManager.GetObject("numberbox", resourceCulture))); }
        }

        internal static Bitmap open
        {
            get { return ((Bitmap)(ResourceManager.GetObject("open", resourceCulture))); }
        }

        internal static Bitmap paste
        {
            get { return ((Bitmap)(ResourceManager.GetObject("paste", resourceCulture))); }
        }

        internal static Bitmap preview
        {
            get { return ((Bitmap)(ResourceManager.GetObject("preview", resourceCulture))); }
        }

        internal static Bitmap print
        {
            get { return ((Bitmap)(ResourceManager.GetObject("print", resourceCulture))); }
        }

        internal static Bitmap property
        {
            get { return ((Bitmap)(ResourceManager.GetObject("property", resourceCulture))); }
        }

        internal static Bitmap property1
        {
            get { return ((Bitmap)(ResourceManager.GetObject("property1", resourceCulture))); }
        }

        internal static Bitmap rectangle
        {
            get { return ((Bitmap)(ResourceManager.GetObject("rectangle", resourceCulture))); }
        }

        internal static Bitmap redo
        {
            get { return ((Bitmap)(ResourceManager.GetObject("redo", resourceCulture))); }
        }

        internal static Bitmap save
        {
            get { return ((Bitmap)(ResourceManager.GetObject("save", resourceCulture))); }
        }

        internal static Bitmap text
        {
            get { return ((Bitmap)(ResourceManager.GetObject("text", resourceCulture))); }
        }

        internal static Bitmap undo
        {
            get { return ((Bitmap)(ResourceManager.GetObject("undo", resourceCulture))); }
        }

        internal static Bitmap currency
        {
            get { return ((Bitmap)(ResourceManager.GetObject("currency", resourceCulture))); }
        }

        internal static byte[] curComboBox
        {
            get { return ((byte[])(ResourceManager.GetObject("curComboBox", resourceCulture))); }
        }

        internal static byte[] curCurrency
        {
            get { return ((byte[])(ResourceManager.GetObject("curCurrency", resourceCulture))); }
        }

        internal static byte[] curEllipse
        {
            get { return ((byte[])(ResourceManager.GetObject("curEllipse", resourceCulture))); }
        }

        internal static byte[] curFormatBursh
        {
            get { return ((byte[])(ResourceManager.GetObject("curFormatBursh", resourceCulture))); }
        }

        internal static byte[] curImage
        {
            get { return ((byte[])(ResourceManager.GetObject("curImage", resourceCulture))); }
        }

        internal static byte[] curLabel
        {
            get { return ((byte[])(ResourceManager.GetObject("curLabel", resourceCulture))); }
        }

        internal static byte[] curLine
        {
            get { return ((byte[])(ResourceManager.GetObject("curLine", resourceCulture))); }
        }

        internal static byte[] curRectangle
        {
            get { return ((byte[])(ResourceManager.GetObject("curRectangle", resourceCulture))); }
        }

        internal static byte[] curText
        {
            get { return ((byte[])(ResourceManager.GetObject("curText", resourceCulture))); }
        }
    }
}
