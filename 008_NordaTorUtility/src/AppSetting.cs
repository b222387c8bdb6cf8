/*
 * Keeps named string settings as NAME/VALUE rows of an "AppSettings" table in an XML file, by
 * default AppInfo.xml in the application's startup folder unless SetAppSettingFile points
 * elsewhere. Each method re-reads the whole file through a DataSet on every call, so nothing is
 * cached between calls and edits made by other code are seen at once. ExistAppSetting and
 * GetAppSetingByName treat a missing path, a missing file or a missing table as "not set".
 * SaveAppSetting creates the table when needed, then inserts or updates the row and rewrites the
 * whole file.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Data;

namespace NordaTor.Utility
{
    public static class AppSetting
    {
        /// <summary>
        /// Path of the settings file; null or empty makes the readers report nothing and
        /// SaveAppSetting do nothing.
        /// </summary>
        private static string mAppSettingFile;
        public static string AppSettingFile
        {
            get { return AppSetting.mAppSettingFile; }
        }

        static AppSetting()
        {
            mAppSettingFile = Path.Combine(Application.StartupPath, "AppInfo.xml");
        }

        public static void SetAppSettingFile(string appsettingFileName)
        {
            AppSetting.mAppSettingFile = appsettingFileName;
        }

        public static bool ExistAppSetting(string name)
        {
            if (string.IsNullOrEmpty(AppSetting.AppSettingFile) || !File.Exists(AppSetting.AppSettingFile))
            {
                return false;
            }

            DataSet ds = new DataSet();
            ds.ReadXml(AppSetting.AppSettingFile);
            if (!ds.Tables.Contains("AppSettings"))
            {
                return false;
            }
            // The name is quoted inside a DataTable.Select filter expression, so it goes through
            // EscapeFilterValue first.
            DataRow[] drs = ds.Tables["AppSettings"].Select("NAME='" + EscapeFilterValue(name) + "'");
            if (drs.Length == 0)
            {
                return false;
            }
            return true;
        }

        public static string GetAppSetingByName(string name)
        {
            if (string.IsNullOrEmpty(AppSetting.AppSettingFile) || !File.Exists(AppSetting.AppSettingFile))
            {
                return "";
            }

            DataSet ds = new DataSet();
            ds.ReadXml(AppSetting.AppSettingFile);
            if (!ds.Tables.Contains("AppSettings"))
            {
                return "";
            }
            DataRow[] drs = ds.Tables["AppSettings"].Select("NAME='" + EscapeFilterValue(name) + "'");
            if (drs.Length == 0)
            {
                return "";
            }
            // When several rows share a name, only the first match's VALUE is returned.
            return drs[0]["VALUE"].ToString();
        }

        public static void SaveAppSetting(string name, string paraValue)
        {
            if (string.IsNullOrEmpty(AppSetting.AppSettingFile))
            {
                return;
            }
            // The "AppInfo" name becomes the root element when the file is written for the first
            // time.
            DataSet ds = new DataSet("AppInfo");
            if (File.Exists(AppSetting.AppSettingFile))
            {
                // Clearing attributes such as read-only lets the WriteXml below overwrite the
                // existing file.
                File.SetAttributes(AppSetting.AppSettingFile, FileAttributes.Normal);
                ds.ReadXml(AppSetting.AppSettingFile);
            }
            if (!ds.Tables.Contains("AppSettings"))
            {
                DataTable dt = new DataTable("AppSettings");
                dt.Columns.Add("NAME", Type.GetType("System.String"));
                dt.Columns.Add("VALUE", Type.GetType("System.String"));
                ds.Tables.Add(dt);
            }
            DataRow dr = null;
            // An existing row with this name is updated in place, so saving twice under one name
            // keeps a single row.
            DataRow[] drs = ds.Tables["AppSettings"].Select("NAME='" + EscapeFilterValue(name) + "'");
            if (drs.Length == 0)
            {
                dr = ds.Tables["AppSettings"].NewRow();
                ds.Tables["AppSettings"].Rows.Add(dr);
            }
            else
            {
                dr = drs[0];
            }

            dr["NAME"] = name;
            dr["VALUE"] = paraValue;
            // The whole DataSet is written back, so every other setting read from the file is
            // kept.
            ds.WriteXml(AppSetting.AppSettingFile);
        }

        /// <summary>
        /// Doubles each single quote so the value stays one literal in the filter, e.g. O'Neil
        /// becomes O''Neil and the filter reads NAME='O''Neil'.
        /// </summary>
        private static string EscapeFilterValue(string value)
        {
            if (value == null)
            {
                return null;
            }
            return value.Replace("'", "''");
        }
    }
}
