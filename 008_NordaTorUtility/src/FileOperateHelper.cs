/*
 * Instance helpers for file tasks on Windows: deleting a file even when it is read-only, and
 * opening Explorer either on a folder or with one file highlighted. The delete wraps any failure
 * in an ApplicationException that keeps the original as its inner exception. The two Explorer
 * methods discard every error.
 */
using System;
using System.IO;
using System.Diagnostics;

namespace NordaTor.Utility
{
    /// <summary>
    /// 文件操作帮助类
    /// </summary>
    public class FileOperateHelper
    {
        /// <summary>
        /// 删除定义的xml文件
        /// </summary>
        /// <param name="fileName">xml文件名</param>
        public void DeleteXMLDefineFile(string fileName)
        {
            try
            {
                // An empty name or a missing file is skipped without error. A null name throws
                // when Length is read, and that error is wrapped below.
                if (fileName.Length > 0 && File.Exists(fileName))
                {
                    // Resetting the attributes to Normal clears ReadOnly, which would otherwise
                    // make File.Delete fail.
                    File.SetAttributes(fileName, FileAttributes.Normal);
                    File.Delete(fileName);
                }
            }
            catch (Exception ex)
            {
                ApplicationException mException
                    = new ApplicationException("删除xml定义文件出现错误！错误描述：" + ex.Message, ex);
                throw mException;
            }
        }

        /// <summary>
        /// 在windows资源管理器上选择指定目标文件
        /// </summary>
        /// <param name="fileName">选择对象</param>
        public void SelectOneFielInExplorer(string fileName)
        {
            try
            {
                ProcessStartInfo mInfo = new ProcessStartInfo();
                // The "/select," switch makes Explorer open the file's folder with that file
                // highlighted.
                mInfo.Arguments = string.Format("/select, {0}", fileName);
                mInfo.FileName = "explorer.exe";
                mInfo.WindowStyle = ProcessWindowStyle.Normal;
                // Process.Start returns once Explorer is launched, without waiting for it.
                Process.Start(mInfo);
            }
            catch
            { }
        }

        /// <summary>
        /// 在windows资源管理器上打开指定目标文件夹
        /// </summary>
        /// <param name="folder">选择对象</param>
        public void OpenFolderInExplorer(string folder)
        {
            try
            {
                ProcessStartInfo mInfo = new ProcessStartInfo();
                mInfo.Arguments = folder;
                mInfo.FileName = "explorer.exe";
                mInfo.WindowStyle = ProcessWindowStyle.Normal;
                Process.Start(mInfo);
            }
            catch
            { }
        }
    }
}
