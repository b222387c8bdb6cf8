/*
 * Starts the converter. It sets up visual styles and the message title, writes a default screen
 * size list on first run, then builds the main form, attaches its controller and runs the message
 * loop. The default list is one binary-serialized ScreenSizeColleciton.
 */
using System;
using System.IO;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using System.Windows.Forms;

using NordaTor.Utility;

namespace NordaTor.PPConverter
{
    static class Program
    {
        /// <summary>
        /// 应用程序的主入口点。
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            // This must run before any window is created, which is why it comes first.
            Application.SetCompatibleTextRenderingDefault(false);
            MsgHelper.SetMsgTitle(BaseAppInfo.ApplicationTitle);

            //首次启动时创建默认的屏幕尺寸文件
            string screenSizeFile = Path.Combine(Application.StartupPath, "ScreenSize.dat");
            // An existing file is never overwritten.
            if (!File.Exists(screenSizeFile))
            {
                CreateDefaultScreenSizeFile(screenSizeFile);
            }

            PPConvertBaseForm frmPPConvert = new PPConvertBaseForm();
            new PPConvertUIC(frmPPConvert);
            Application.Run(frmPPConvert);
        }

        /// <summary>
        /// 创建默认的屏幕尺寸文件（常见的手机屏幕尺寸，最后一项为可修改宽高的自定义尺寸）。
        /// </summary>
        /// <param name="fileName">屏幕尺寸文件</param>
        internal static void CreateDefaultScreenSizeFile(string fileName)
        {
            ScreenSizeColleciton ssc = new ScreenSizeColleciton();
            ssc.ScreenSizeList.Add(new ScreenSize("128x128", 128, 128, true));
            ssc.ScreenSizeList.Add(new ScreenSize("128x160", 128, 160, true));
            ssc.ScreenSizeList.Add(new ScreenSize("176x208", 176, 208, true));
            ssc.ScreenSizeList.Add(new ScreenSize("176x220", 176, 220, true));
            ssc.ScreenSizeList.Add(new ScreenSize("240x320", 240, 320, true));
            ssc.ScreenSizeList.Add(new ScreenSize("320x240", 320, 240, true));
            ssc.ScreenSizeList.Add(new ScreenSize("240x400", 240, 400, true));
            ssc.ScreenSizeList.Add(new ScreenSize("320x480", 320, 480, true));
            ssc.ScreenSizeList.Add(new ScreenSize("360x640", 360, 640, true));
            ssc.ScreenSizeList.Add(new ScreenSize("480x800", 480, 800, true));
            // This is the only non-fixed entry, so its 240 by 320 are just starting values that
            // can be changed.
            ssc.ScreenSizeList.Add(new ScreenSize("自定义", 240, 320, false));

            IFormatter formatter = new BinaryFormatter();
            // FileMode.Create truncates any existing file at this path.
            Stream writer = new FileStream(fileName, FileMode.Create, FileAccess.Write, FileShare.None);
            formatter.Serialize(writer, ssc);
            writer.Close();
        }
    }
}
