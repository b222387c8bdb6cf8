/*
 * Holds process-wide application settings in static fields. The static constructor derives the
 * error and run log paths from the startup folder and sets the main window defaults, and the
 * static properties read or replace them. Every instance and caller shares the same values, so a
 * change made through any property is seen everywhere in the process, and no locking guards these
 * fields.
 */
using System.Windows.Forms;

using NordaTor.TMS.Common.DesignArea;
using NordaTor.TMS.Common.UIController;
using NordaTor.TMS.Common.ControlPropertyManage;
using NordaTor.TMS.Common.Controls;

using NordaTor.TMS.Common.Forms.BaseForms;
using NordaTor.TMS.Common.Forms;
using NordaTor.Utility;
using System.IO;


namespace NordaTor.TMS.Common
{
    /// <summary>
    ///  应用程序的基本信息。
    /// </summary>
    public class BaseAppInfo
    {
        /// <summary>
        /// Instances carry no state of their own, because every field and property of this class is
        /// static.
        /// </summary>
        public BaseAppInfo()
        {
        }

        /// <summary>
        /// Runs once, before the first use of any static member, so StartPath, ErrorLogFile and
        /// RunInfoFile are ready without a setup call. For example, a startup folder D gives
        /// D\ErrorInfo.log and D\RunInfo.log, joined by Path.Combine.
        /// </summary>
        static BaseAppInfo()
        {
            mStartPath = Application.StartupPath;
            mErrorLogFile = System.IO.Path.Combine(mStartPath, "ErrorInfo.log");
            mRunInfoFile = System.IO.Path.Combine(mStartPath, "RunInfo.log");

            mShowStateBar = true;
            m_ShowPropertyChineseName = true;
            mMainFormIsMaxClosing = false;
            // The main window starts at (100, 100) with a size of 800 by 600 until these values
            // are assigned.
            mMainFormPositionX = 100;
            mMainFormPositionY = 100;
            mMainFormSizeW = 800;
            mMainFormSizeH = 600;
        }

        #region 属性
        /// <summary>
        /// 系统启动路径。
        /// </summary>
        public static string StartPath
        {
            get { return mStartPath; }
        }

        /// <summary>
        /// 应用程序标题。
        /// </summary>
        public static string ApplicationTitle
        {
            // The static constructor does not set this field, so it stays null until something
            // assigns a title.
            get { return mApplicationTitle; }
            set { mApplicationTitle = value; }
        }

        /// <summary>
        /// 错误日志文件。
        /// </summary>
        public static string ErrorLogFile
        {
            // Read-only, so the path fixed by the static constructor cannot be redirected, unlike
            // RunInfoFile, which has a setter.
            get { return mErrorLogFile; }
        }

        /// <summary>
        /// 应用程序信息文件。
        /// </summary>
        public static string AppInfoFile
        {
            // Keeps no field of its own; each read returns whatever AppSetting.AppSettingFile
            // holds at that moment.
            get { return NordaTor.Utility.AppSetting.AppSettingFile; }
        }

        /// <summary>
        /// 是否显示状态栏。
        /// </summary>
        public static bool ShowStateBar
        {
            get { return mShowStateBar; }
            set { mShowStateBar = value; }
        }

        /// <summary>
        /// 程序运行历史信息，主要包括当前登录用户，登录时间，访问文件等。
        /// </summary>
        public static string RunInfoFile
        {
            get { return mRunInfoFile; }
            set { mRunInfoFile = value; }
        }

        /// <summary>
        /// 是否显示属性中文名称。
        /// </summary>
        public static bool ShowPropertyChineseName
        {
            get { return m_ShowPropertyChineseName; }
            set { m_ShowPropertyChineseName = value; }
        }

        /// <summary>
        /// 主窗口启动位置X。
        /// </summary>
        public static int MainFormPositionX
        {
            get { return mMainFormPositionX; }
            set { mMainFormPositionX = value; }
        }

        /// <summary>
        /// 主窗口启动位置Y。
        /// </summary>
        public static int MainFormPositionY
        {
            get { return mMainFormPositionY; }
            set { mMainFormPositionY = value; }
        }

        /// <summary>
        /// 主窗口启动大小W。
        /// </summary>
        public static int MainFormSizeW
        {
            get { return mMainFormSizeW; }
            set { mMainFormSizeW = value; }
        }

        /// <summary>
        /// 主窗口启动大小H。
        /// </summary>
        public static int MainFormSizeH
        {
            get { return mMainFormSizeH; }
            set { mMainFormSizeH = value; }
        }

        /// <summary>
        /// Starts as false from the static constructor; the getter and setter pass the value
        /// through unchanged.
        /// </summary>
        public static bool MainFormIsMaxClosing
        {
            get { return mMainFormIsMaxClosing; }
            set { mMainFormIsMaxClosing = value; }
        }
        #endregion

        #region 私有变量

        private static string mStartPath;//系统启动路径。
        private static string mApplicationTitle;//应用程序标题。
        private static string mErrorLogFile;//错误日志文件。
        private static bool mShowStateBar;//是否显示状态栏。
        private static string mRunInfoFile; //程序运行历史信息，主要包括当前登录用户，登录时间，访问文件等。
        private static bool mMainFormIsMaxClosing; //主窗口是否是从最大化关闭。
        private static int mMainFormPositionX; //主窗口启动位置X。
        private static int mMainFormPositionY; //主窗口启动位置Y。
        private static int mMainFormSizeW; //主窗口启动大小W。
        private static int mMainFormSizeH; //主窗口启动大小H。
        private static bool m_ShowPropertyChineseName;//是否显示属性中文名称。
        #endregion
    }
}
