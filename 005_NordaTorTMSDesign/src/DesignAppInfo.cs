/*
 * Keeps the ticket designer's settings as static state on top of BaseAppInfo. Built-in defaults
 * come from the field initializers and the static constructor. InitlizeAppInfo overwrites them
 * with values stored through AppSetting, and SaveAppInfoToFile writes them back. Each setting has
 * its own key, and a missing key leaves the current value alone. The two default colors are stored
 * as Base64 text of a four-byte ARGB integer through the private SerializeObject and
 * DeserializeObject pair. Errors in either direction come out as TMSException with a context
 * message.
 */
using System;
using System.Text;
using NordaTor.TMS.Common.AppException;
using NordaTor.TMS.Common;
using NordaTor.Utility;
using System.Windows.Forms;
using System.Drawing;
using NordaTor.Lic.LicensesMana;

namespace NordaTor.TMS.Design
{
    /// <summary>
    /// 描述了票据设计器特定的属性
    /// 包括配置文件的初始化方法； 保存配置信息到文件的方法
    /// </summary>
    public class DesignAppInfo : BaseAppInfo
    {
        #region MemberFields
        /// <summary>
        /// 最近打开的文件记录
        /// </summary>
        private static string mRecentFiles = "";
        /// <summary>
        /// Only a holder: neither InitlizeAppInfo nor SaveAppInfoToFile reads or writes it.
        /// </summary>
        private static LicenseInfo mLicenseInfo;

        /// <summary>
        /// 默认文件名
        /// </summary>
        private static string m_DefaultFileName = "";

        /// <summary>
        /// 启动类型
        /// </summary>
        private static StartTypes m_StartTypes = StartTypes.Normal;

        /// <summary>
        /// Starts at 1 and is loaded and saved under the "AutoSaveInterval" key.
        /// </summary>
        private static int m_AutoSaveInterval = 1;//自动保存时间间隔

        /// <summary>
        /// Persisted as its integer value under the key "TemplateFormater".
        /// </summary>
        private static TemplateFileFormat mTemplateFileFormat = TemplateFileFormat.Binary;//模板文件格式，默认为二进制（向下兼容）

        #region 设计器默认参数

        private static string mDefaultPath = Application.StartupPath;//程序所在路径，打开文件对话框时所默认的路径
        /// <summary>
        /// Static initializers run in textual order, so this copies the startup path already
        /// assigned to mDefaultPath; if this line came first it would copy null.
        /// </summary>
        private static string mCurrentPath = mDefaultPath;//当前文件路径

        #region 新建文件时默认的参数
        private static bool mDefaultDrawGrid = true;//绘制网格
        private static Color mDefaultGridColor = Color.LightGray;//网格颜色
        private static decimal mDefaultGridSize = 5;//网格大小
        private static Color mDefaultBackColor = SystemColors.Window;//背景颜色
        private static bool mDefaultDrawPositionLine = false;//绘制控件位置的提示性虚线
        #endregion
        #endregion



        #endregion

        #region Constructors

        /// <summary>
        /// Runs once, after the field initializers and before DesignAppInfo is first used. It sets
        /// the inherited window defaults (position 100,100, size 800×600), which InitlizeAppInfo
        /// may then replace.
        /// </summary>
        static DesignAppInfo()
        {
            ApplicationTitle = "票据行--票据设计器";
            MainFormIsMaxClosing = false;
            MainFormPositionX = 100;
            MainFormPositionY = 100;
            MainFormSizeW = 800;
            MainFormSizeH = 600;
        }

        #endregion

        #region Properties
        public static string RecentFiles
        {
            get { return DesignAppInfo.mRecentFiles; }
            set { DesignAppInfo.mRecentFiles = value; }
        }

        /// <summary>
        /// 授权信息
        /// </summary>
        /// <value>The license info.</value>
        public static LicenseInfo LicenseInfo
        {
            get { return DesignAppInfo.mLicenseInfo; }
            set { DesignAppInfo.mLicenseInfo = value; }
        }

        /// <summary>
        /// 默认文件名
        /// </summary>
        /// <value>The default file name.</value>
        public static string DefaultFileName
        {
            get { return DesignAppInfo.m_DefaultFileName; }
            set { DesignAppInfo.m_DefaultFileName = value; }
        }

        /// <summary>
        /// 启动类型
        /// </summary>
        /// <value>The type of the start.</value>
        public static StartTypes StartType
        {
            get { return DesignAppInfo.m_StartTypes; }
            set { DesignAppInfo.m_StartTypes = value; }
        }
        /// <summary>
        /// 自动保存时间间隔
        /// </summary>
        public static int AutoSaveInterval
        {
            get { return DesignAppInfo.m_AutoSaveInterval; }
            set { DesignAppInfo.m_AutoSaveInterval = value; }
        }

        /// <summary>
        /// 模板文件格式
        /// </summary>
        /// <value>The template file formater.</value>
        public static TemplateFileFormat TemplateFileFormat
        {
            get { return DesignAppInfo.mTemplateFileFormat; }
            set { DesignAppInfo.mTemplateFileFormat = value; }
        }

        #region 设计器默认参数

        /// <summary>
        /// 默认路径
        /// </summary>
        public static string DefaultPath
        {
            get { return DesignAppInfo.mDefaultPath; }
            set { DesignAppInfo.mDefaultPath = value; }
        }

        /// <summary>
        /// 当前路径
        /// </summary>
        public static string CurrentPath
        {
            get
            {
                // An empty or null current path falls back to the default path and is stored, so
                // later reads return that path directly.
                if (string.IsNullOrEmpty(mCurrentPath))
                {
                    mCurrentPath = mDefaultPath;
                }
                return DesignAppInfo.mCurrentPath;
            }
            set { DesignAppInfo.mCurrentPath = value; }
        }

        #region 新建文件时默认的参数
        /// <summary>
        /// 默认网格设置
        /// </summary>
        public static bool DefaultDrawGrid
        {
            get { return DesignAppInfo.mDefaultDrawGrid; }
            set { DesignAppInfo.mDefaultDrawGrid = value; }
        }

        /// <summary>
        /// 默认网格颜色
        /// </summary>
        public static Color DefaultGridColor
        {
            get { return DesignAppInfo.mDefaultGridColor; }
            set { DesignAppInfo.mDefaultGridColor = value; }
        }

        /// <summary>
        /// 默认网格尺寸
        /// </summary>
        public static decimal DefaultGridSize
        {
            get { return DesignAppInfo.mDefaultGridSize; }
            set { DesignAppInfo.mDefaultGridSize = value; }
        }

        /// <summary>
        /// 默认背景色
        /// </summary>
        public static Color DefaultBackColor
        {
            get { return DesignAppInfo.mDefaultBackColor; }
            set { DesignAppInfo.mDefaultBackColor = value; }
        }

        /// <summary>
        /// 默认绘制控件位置的提示性虚线
        /// </summary>
        public static bool DefaultDrawPositionLine
        {
            get { return DesignAppInfo.mDefaultDrawPositionLine; }
            set { DesignAppInfo.mDefaultDrawPositionLine = value; }
        }
        #endregion
        #endregion

        #endregion

        #region Methods
        /// <summary>
        /// 初始化设计器的信息
        /// </summary>
        /// 
        public static void InitlizeAppInfo()
        {
            // Context text attached to any error raised while loading.
            string strError = "NordaTor.TMS.Design.DesignAppInfo.InitlizeAppInfo() 在 根据设置文件，初始化设置AppInfo对象 时出现错误！";
            try
            {
                // Each setting is applied only if its key exists; otherwise the default from the
                // field initializer or static constructor stays in force.
                if (AppSetting.ExistAppSetting("MainFormIsMaxClosing"))
                {
                    MainFormIsMaxClosing = Convert.ToBoolean(AppSetting.GetAppSetingByName("MainFormIsMaxClosing"));
                }
                if (AppSetting.ExistAppSetting("MainFormPositionX"))
                {
                    MainFormPositionX = Convert.ToInt32(AppSetting.GetAppSetingByName("MainFormPositionX"));
                }
                if (AppSetting.ExistAppSetting("MainFormPositionY"))
                {
                    MainFormPositionY = Convert.ToInt32(AppSetting.GetAppSetingByName("MainFormPositionY"));
                }
                if (AppSetting.ExistAppSetting("MainFormSizeW"))
                {
                    MainFormSizeW = Convert.ToInt32(AppSetting.GetAppSetingByName("MainFormSizeW"));
                }
                if (AppSetting.ExistAppSetting("MainFormSizeH"))
                {
                    MainFormSizeH = Convert.ToInt32(AppSetting.GetAppSetingByName("MainFormSizeH"));
                }
                if (AppSetting.ExistAppSetting("RecentFiles"))
                {
                    mRecentFiles = AppSetting.GetAppSetingByName("RecentFiles");
                }
                if (AppSetting.ExistAppSetting("AutoSaveInterval"))
                {
                    m_AutoSaveInterval = Convert.ToInt32(AppSetting.GetAppSetingByName("AutoSaveInterval"));
                }

                if (AppSetting.ExistAppSetting("TemplateFormater"))
                {
                    // The cast accepts any integer, including one with no named TemplateFileFormat
                    // member.
                    TemplateFileFormat = (TemplateFileFormat)Convert.ToInt32(AppSetting.GetAppSetingByName("TemplateFormater"));
                }

                if (AppSetting.ExistAppSetting("ShowStateBar"))
                {
                    BaseAppInfo.ShowStateBar = Convert.ToBoolean(AppSetting.GetAppSetingByName("ShowStateBar"));
                }

                #region 设计器默认参数

                if (AppSetting.ExistAppSetting("DefaultPath"))
                {
                    mDefaultPath = AppSetting.GetAppSetingByName("DefaultPath");
                }

                #region 新建文件时默认的参数

                if (AppSetting.ExistAppSetting("NewTemplateDrawGrid"))
                {
                    mDefaultDrawGrid = Convert.ToBoolean(AppSetting.GetAppSetingByName("NewTemplateDrawGrid"));
                }
                if (AppSetting.ExistAppSetting("NewTemplateGridSize"))
                {
                    // Convert.ToDecimal parses with the current culture, the same culture
                    // SaveAppInfoToFile uses through ToString, so "5.5" and "5,5" round-trip only
                    // under a matching culture.
                    mDefaultGridSize = Convert.ToDecimal(AppSetting.GetAppSetingByName("NewTemplateGridSize"));
                }
                if (AppSetting.ExistAppSetting("NewTemplateGridColor"))
                {
                    // Invalid Base64 text throws and is wrapped below. A decoded array that is not
                    // four bytes long gives null, and the built-in color is kept.
                    object gridColor = DeserializeObject(
                        Convert.FromBase64String(AppSetting.GetAppSetingByName("NewTemplateGridColor")));
                    if (gridColor != null)
                    {
                        mDefaultGridColor = (Color)gridColor;
                    }
                }
                if (AppSetting.ExistAppSetting("NewTemplateBackColor"))
                {
                    object backColor = DeserializeObject(
                        Convert.FromBase64String(AppSetting.GetAppSetingByName("NewTemplateBackColor")));
                    if (backColor != null)
                    {
                        mDefaultBackColor = (Color)backColor;
                    }
                }

                if (AppSetting.ExistAppSetting("NewTemplateDrawPositionLine"))
                {
                    mDefaultDrawPositionLine = Convert.ToBoolean(AppSetting.GetAppSetingByName("NewTemplateDrawPositionLine"));
                }

                #endregion

                // Runs last so each load resets the current path to the possibly just-loaded
                // default, replacing anything set before.
                mCurrentPath = mDefaultPath;//打开时默认路径为默认路径

                #endregion
            }
            catch (TMSException ex)
            {
                // A TMSException keeps its type and gets this method's context added, so the
                // caller sees the full chain of messages.
                ex.AddtionalInfo.Add(strError);
                throw ex;
            }
            catch (Exception ex)
            {
                // Any other error, such as a malformed number or boolean, becomes a TMSException
                // with the message appended. Settings applied before the failure stay applied.
                TMSException tmsex = new TMSException(strError + "错误描述： " + ex.Message);
                throw tmsex;
            }
        }


        /// <summary>
        /// 将设计器信息保存到配置文件
        /// </summary>
        /// 
        public static void SaveAppInfoToFile()
        {
            // Context text attached to any error raised while saving.
            string strError = "NordaTor.TMS.Design.DesignAppInfo..SaveAppInfoToFile() 在 将设置信息保存到设置文件 时出现错误！";
            
            try
            {
                // Booleans and numbers are saved as ToString text, the form the matching Convert
                // calls in InitlizeAppInfo read back.
                AppSetting.SaveAppSetting("MainFormIsMaxClosing", MainFormIsMaxClosing.ToString());
                AppSetting.SaveAppSetting("MainFormSizeW", MainFormSizeW.ToString());
                AppSetting.SaveAppSetting("MainFormSizeH", MainFormSizeH.ToString());
                AppSetting.SaveAppSetting("RecentFiles", mRecentFiles);
                AppSetting.SaveAppSetting("AutoSaveInterval", m_AutoSaveInterval.ToString());
                AppSetting.SaveAppSetting("TemplateFormater", ((int)mTemplateFileFormat).ToString());
                AppSetting.SaveAppSetting("ShowStateBar", ShowStateBar.ToString());

                #region 设计器默认参数

                AppSetting.SaveAppSetting("DefaultPath", mDefaultPath);
                #region 新建文件时默认的参数

                AppSetting.SaveAppSetting("NewTemplateDrawGrid", mDefaultDrawGrid.ToString());
                AppSetting.SaveAppSetting("NewTemplateGridSize", mDefaultGridSize.ToString());
                // For example Color.LightGray has ARGB 0xFFD3D3D3; its four bytes become an
                // eight-character Base64 string ending in "==".
                AppSetting.SaveAppSetting("NewTemplateGridColor", 
                    Convert.ToBase64String(SerializeObject(mDefaultGridColor)));
                AppSetting.SaveAppSetting("NewTemplateBackColor",
                    Convert.ToBase64String(SerializeObject(mDefaultBackColor)));
                AppSetting.SaveAppSetting("NewTemplateDrawPositionLine", mDefaultDrawPositionLine.ToString());
                #endregion

                #endregion



            }
            catch (TMSException ex)
            {
                // The context is appended and the same TMSException is rethrown.
                ex.AddtionalInfo.Add(strError);
                throw ex;
            }
            catch (Exception ex)
            {
                TMSException tmsex = new TMSException(strError + "错误描述： " + ex.Message);
                throw tmsex;
            }
        }

        #region 新建文件默认属性参数操作方法

        /// <summary>
        /// 把字节流（ARGB值）转换为颜色对象
        /// </summary>
        /// <param name="pBytes"></param>
        /// <returns></returns>
        private static object DeserializeObject(Byte[] pBytes)
        {
            Object newObj = null;
            // Anything other than exactly four bytes cannot be one ARGB integer, so null is
            // returned and the caller keeps its current color.
            if (pBytes == null || pBytes.Length != 4)
            {
                return newObj;
            }
            // BitConverter uses the machine's byte order, the same order SerializeObject writes
            // with, so values written and read on one machine round-trip.
            newObj = Color.FromArgb(BitConverter.ToInt32(pBytes, 0));
            return newObj;
        }

        /// <summary>
        /// 把颜色对象转换为字节数组（ARGB值）
        /// </summary>
        /// <param name="pObj">对象</param>
        /// <returns>字节数组</returns>
        private static byte[] SerializeObject(object pObj)
        {
            // Non-Color input yields null; both callers pass Color fields, so
            // Convert.ToBase64String always receives four bytes.
            if (!(pObj is Color))
                return null;
            return BitConverter.GetBytes(((Color)pObj).ToArgb());
        }

        #endregion 

        #endregion
    }
}
