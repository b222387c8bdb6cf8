/*
 * Reads template content stored in .NET binary serialization format, from the clipboard as Base64
 * text or from a file, and accepts it only when it deserializes to a List<BaseProperty>. Both
 * methods deserialize with BinaryFormatter and set a TemplateTypeBinder as its Binder, which maps
 * the type names in the stream to types. On rejection they return null and put a user message in
 * errMsg; on success errMsg is "". The clipboard method logs unexpected failures and rethrows them
 * as a TMSException, while the file method logs them and returns null.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;
using System.Windows.Forms;
using NordaTor.TMS.Common.ControlPropertyManage;
using NordaTor.Utility;

namespace NordaTor.TMS.Common.SaversAndLoaders.BinaryFormat
{
    /// <summary>
    /// 二进制数据校验器。
    /// </summary>
    public class BinaryValidater
    {
        #region 专用属性:

        /// <summary>
        /// Built from the runtime type on each call and used as the prefix of error messages.
        /// </summary>
        private string ClassName
        {
            get { return this.GetType().FullName; }
        }

        #endregion

        /// <summary>
        /// 检查剪贴板内容是否符合定义
        /// </summary>
        /// <param name="errMsg">用以输出错误信息的变量。
        /// 当剪切板内容符合定义时，该参数返回值为""。</param>
        /// <returns>List[BaseProperty] 对象。</returns>
        public List<BaseProperty> ValidateDefineFromClip(out string errMsg)
        {
            try
            {
                // Clipboard access in WinForms needs a single-threaded apartment thread; otherwise
                // the exception falls through to the outer catch.
                IDataObject ido = Clipboard.GetDataObject();
                if (ido == null)
                {
                    errMsg = "剪贴板为空。";
                    return null;
                }
                // Only clipboard data available as text is considered; any other format gets the
                // format error message.
                if (ido.GetDataPresent(DataFormats.Text))
                {
                    string ss = (string)ido.GetData(DataFormats.Text);
                    // Empty clipboard text is reported the same way as an empty clipboard.
                    if (ss.Length > 0)
                    {
                        byte[] bb = null;
                        try
                        {
                            // Text that is not valid Base64 is reported as a format error and is
                            // not logged.
                            bb = Convert.FromBase64String(ss);
                        }
                        catch
                        {
                            errMsg = "剪贴板内容的格式不正确！\r\n不符合二进制格式的要求。";
                            return null;
                        }
                        object obj = null;
                        try
                        {
                            using (MemoryStream ms = new MemoryStream(bb))
                            {
                                BinaryFormatter bf = new BinaryFormatter();
                                // The binder is set before Deserialize so that every type named in
                                // the stream is resolved through it.
                                bf.Binder = new TemplateTypeBinder();
                                obj = bf.Deserialize(ms);
                            }
                        }
                        catch
                        {
                            errMsg = "剪贴板内容的格式不正确！\r\n不符合二进制格式的要求。";
                            return null;
                        }
                        // The type test needs exactly List<BaseProperty>; any other deserialized
                        // object, including a list with a different element type, is rejected.
                        if (obj is List<BaseProperty>)
                        {
                            errMsg = "";
                            return (List<BaseProperty>)obj;
                        }
                        else
                        {
                            errMsg = "剪贴板内容的格式不正确！\r\n不符合二进制格式的要求。";
                            return null;
                        }
                    }
                    else
                    {
                        errMsg = "剪贴板为空。";
                        return null;
                    }
                }
                else
                {
                    errMsg = "剪贴板的格式错误。";
                    return null;
                }
            }
            catch (Exception e)
            {
                string msg = ClassName + ".ValidateDefineFromClip()在 验证剪贴板的内容是否符合要求 时出现错误！";
                ErrorLog.LogErrorInfo(BaseAppInfo.ErrorLogFile, msg + "\r\n错误信息：" + e.Message);
                AppException.TMSException tmsEx = new TMS.Common.AppException.TMSException(msg + "错误描述： " + e.Message);
                throw tmsEx;
            }
        }


        /// <summary>
        /// 检查文件内容是否符合定义格式。
        /// </summary>
        /// <param name="fileName">要加载的文件名。</param>
        /// <param name="errMsg">用以输出错误信息的变量。
        /// 当剪切板内容符合定义时，该参数返回值为""。</param>
        /// <returns>List[BaseProperty] 对象。</returns>
        public List<BaseProperty> ValidateDefineFromFile(string fileName, out string errMsg)
        {
            try
            {
                // Failures in File.Open, such as a missing file or denied access, are not caught
                // by the inner handlers; the outer catch logs them and returns null.
                using (Stream stream = File.Open(fileName, FileMode.Open, FileAccess.Read))
                {
                    BinaryFormatter bf = new BinaryFormatter();
                    bf.Binder = new TemplateTypeBinder();
                    try
                    {
                        object obj = bf.Deserialize(stream);

                        // A null result and a result of the wrong type are both logged, each with
                        // its own message.
                        if (obj == null)
                        {
                            errMsg = "文件解析错误。";
                            ErrorLog.LogErrorInfo(BaseAppInfo.ErrorLogFile, "模板文件解析错误：不符合二进制格式的要求。");
                            return null;
                        }
                        else if (obj is List<BaseProperty>)
                        {
                            errMsg = "";
                            return (List<BaseProperty>)obj;
                        }
                        else
                        {
                            errMsg = "文件格式错误。";
                            ErrorLog.LogErrorInfo(BaseAppInfo.ErrorLogFile, "模板格式解析错误：不符合二进制格式的要求 。");
                            return null;
                        }
                    }
                    catch (ArgumentNullException)
                    {
                        // ArgumentNullException during deserialization is reported as a read
                        // error.
                        errMsg = "文件读取错误。";
                        return null;
                    }
                    catch (System.Runtime.Serialization.SerializationException)
                    {
                        // Deserialize throws SerializationException for an empty stream as well as
                        // for one it cannot read; both get this message.
                        errMsg = "文件长度为0。";
                        return null;
                    }
                    catch (System.Security.SecurityException)
                    {
                        errMsg = "没有读取文件的权限。";
                        return null;
                    }
                }
            }
            catch (Exception e)
            {
                // Unlike the clipboard method, unexpected errors here are not rethrown; the caller
                // only sees null and the general message.
                string msg = ClassName + ".ValidateDefineFromFile()在 验证文件是否符合定义格式 时出现错误！";
                ErrorLog.LogErrorInfo(BaseAppInfo.ErrorLogFile, msg + "\r\n错误信息：" + e.Message);
                errMsg = "验证文件是否符合定义格式 时出现错误";
                return null;
            }
        }
    }
}
