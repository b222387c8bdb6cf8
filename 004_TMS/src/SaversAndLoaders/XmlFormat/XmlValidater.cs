/*
 * Checks that template XML from the clipboard or from a file parses and has the expected structure
 * before it is loaded. Both paths create an XmlDocument with XmlResolver set to null, so external
 * resources referenced by the document are not resolved while it is parsed. The clipboard check
 * requires ticketdocument/controls. The file check first finds the template version through
 * GetTemplateVersion, then requires drawobjects for V20060807 or controls for the two later
 * versions. On failure the methods return null with errMsg set; on success they return the
 * document and an empty errMsg.
 */
using System;
using System.Windows.Forms;
using System.Xml;
using NordaTor.Utility;

namespace NordaTor.TMS.Common.SaversAndLoaders.XmlFormat
{
    /// <summary>
    /// XmlDocuement定义的校验类
    /// </summary>
    public class XmlValidater
    {
        #region 专用属性:
        private string ClassName
        {
            get { return this.GetType().FullName; }
        }
        #endregion
        /// <summary>
        /// 检查剪贴板内容的合法性。
        /// (1)剪贴板没有内容，则输出信息类错误。
        /// (2)剪贴板有内容，但是格式不是XMLDocument, 则输出格式类错误。
        /// (3)剪贴板有内容，并且格式是XMLDocument, 则检查XMLDocument的格式是否正确。
        ///    不正确 则输出格式类错误，正确 则不输出信息，并返回值为校验合法的XmlDocument。
        /// </summary>
        /// <param name="errMsg">输出校验失败的信息。</param>
        /// <returns>返回值为校验通过的 XmlDocument。</returns>
        public XmlDocument ValidateDefineFromClip(out string errMsg)
        {
            try
            {
                XmlDocument xmlDoc = new XmlDocument(); ;
                xmlDoc.XmlResolver = null;
                IDataObject ido = Clipboard.GetDataObject();
                // A null data object means the clipboard holds nothing; the method then returns
                // null through the single return below.
                if (ido == null)
                {
                    errMsg = "剪贴板为空。";
                    xmlDoc = null;
                }
                else
                {
                    if (ido.GetDataPresent(DataFormats.Text))
                    {
                        string ss = (string)ido.GetData(DataFormats.Text);
                        if (ss.Length > 0)
                        {
                            try
                            {
                                // Text that is not well-formed XML returns null at once, without
                                // logging.
                                xmlDoc.LoadXml(ss);
                            }
                            catch
                            {
                                errMsg = "剪贴板内容的格式不正确！\r\n不符合XML格式。";
                                return null;
                            }
                            // errMsg is filled by the structural check; on failure only the
                            // document is nulled here.
                            if (!ValidateXmlDocumentForClip(xmlDoc, out errMsg))
                            {
                                xmlDoc = null;
                            }
                        }
                        else
                        {
                            errMsg = "剪贴板为空。";
                            xmlDoc = null;
                        }
                    }
                    else
                    {
                        errMsg = "剪贴板的格式错误。";
                        xmlDoc = null;
                    }
                }
                return xmlDoc;
            }
            catch (Exception e)
            {
                // Unexpected errors, such as failed clipboard access, are logged and rethrown as a
                // TMSException.
                string msg = ClassName + ".ValidateDefineFromClip()在 验证剪贴板的内容是否符合要求 时出现错误！";
                ErrorLog.LogErrorInfo(BaseAppInfo.ErrorLogFile, msg + "\r\n错误信息：" + e.Message);
                TMS.Common.AppException.TMSException tmsEx = new TMS.Common.AppException.TMSException(msg + "错误描述： " + e.Message);
                throw tmsEx;
            }
        }


        /// <summary>
        /// 检查文件内容的合法性。
        /// (1)文件内容不是XMLDocument, 则输出格式类错误。
        /// (2)文件内容是是XMLDocument, 则检查XMLDocument的格式是否正确。
        ///    不正确 则输出格式类错误，正确 则不输出信息，并返回值为校验合法的XmlDocument。
        /// </summary>
        /// <param name="fileName">要检查的文件完整路径名。</param>
        /// <param name="errMsg">输出校验失败的信息。</param>
        /// <returns>返回值为校验通过的 XmlDocument。</returns>
        public XmlDocument ValidateDefineFromFile(string fileName, out string errMsg)
        {
            XmlDocument xmlDoc = new XmlDocument();
            xmlDoc.XmlResolver = null;
            try
            {
                // Any load failure, including a missing file, gets the same not-XML message; the
                // exception text goes only to the log.
                xmlDoc.Load(fileName);
            }
            catch (Exception e)
            {
                errMsg = "文件的格式不正确！\r\n不符合XML格式。";
                ErrorLog.LogErrorInfo(BaseAppInfo.ErrorLogFile, ("ValidateDefineFromFile()  " + e.Message));
                return null;
            }

            // This call is outside the try block, so a TMSException from GetTemplateVersion, when
            // no version node exists, reaches the caller instead of becoming null.
            if (!ValidateXmlDocumentForFile(xmlDoc, out errMsg))
            {
                xmlDoc = null;
            }

            return xmlDoc;
        }

        /// <summary>
        /// Checks ticketdocument/controlpanel/templateversion first, which may hold 2009-03-09 or
        /// 2007-03-09, and only if that node is absent checks ticketdocument/templateversion, which
        /// may hold 2006-08-07 or 2007-03-09. Example: 2007-03-09 under controlpanel gives
        /// V20070309. Any other text gives Unknown.
        /// </summary>
        internal TemplateVersions GetTemplateVersion(XmlDocument doc)
        {
            //是否是2.1版本的格式？
            XmlNode verNode = doc.SelectSingleNode("ticketdocument/controlpanel/templateversion");
            if (verNode == null)
            {
                //是否是2.0版本的格式
                verNode = doc.SelectSingleNode("ticketdocument/templateversion");
                // If neither version node exists, a TMSException is thrown rather than Unknown
                // being returned.
                if (verNode == null)
                    throw new TMS.Common.AppException.TMSException("未找到模板文件的版本定义节点。");
                // Comparisons are exact string matches, so text with surrounding whitespace is
                // reported as Unknown.
                if (verNode.InnerText == "2006-08-07")
                    return TemplateVersions.V20060807;
                    if (verNode.InnerText == "2007-03-09")
                        return TemplateVersions.V20070309;
                return TemplateVersions.Unknown;
            }
            else
            {
                if (verNode.InnerText == "2009-03-09")
                    return TemplateVersions.V20090309;
                if (verNode.InnerText == "2007-03-09")
                    return TemplateVersions.V20070309;
                    
            }
            return TemplateVersions.Unknown;
        }
        #region 辅助方法:

        private bool ValidateXmlDocumentForFile(XmlDocument doc, out string errMsg)
        {
            //检查XmlDocument的合法性: 
            if (doc == null)
            {
                errMsg = "没有模板内容（XmlDocument）定义。";
                return false;
            }

            // From the document node this finds a match only when the root element is named
            // ticketdocument.
            if (doc.SelectSingleNode("ticketdocument") == null)
            {
                errMsg = "模板的格式不正确！\r\n无[ticketdocument]节点。";
                return false;
            }

            XmlNode controlNodeList = null;
            TemplateVersions version = GetTemplateVersion(doc);

            #region 根据模板的版本分别验证:
            // The version chooses which container element must exist; Unknown is rejected with a
            // version error.
            switch (version)
            {
                case TemplateVersions.Unknown:
                    errMsg = "模板的格式不正确！\r\n模板版本错误。";
                    return false;
                case TemplateVersions.V20060807:
                    // Templates of the V20060807 version keep their controls under drawobjects.
                    controlNodeList = doc.SelectSingleNode("ticketdocument").SelectSingleNode("drawobjects");
                    if (controlNodeList == null)
                    {
                        errMsg = "模板的格式不正确！\r\n无[drawobjects]节点。";
                        return false;
                    }
                    break;
                case TemplateVersions.V20070309:
                case TemplateVersions.V20090309:
                    controlNodeList = doc.SelectSingleNode("ticketdocument").SelectSingleNode("controls");
                    if (controlNodeList == null)
                    {
                        errMsg = "模板的格式不正确！\r\n无[controls]节点。";
                        return false;
                    }
                    break;
            }
            #endregion

            errMsg = "";
            return true;
        }


        /// <summary>
        /// The clipboard check reads no version and accepts only the controls layout, so a document
        /// that has only drawobjects is rejected when pasted.
        /// </summary>
        private bool ValidateXmlDocumentForClip(XmlDocument doc, out string errMsg)
        {
            //检查XmlDocument的合法性: 
            if (doc == null)
            {
                errMsg = "没有模板内容（XmlDocument）定义。";
                return false;
            }

            if (doc.SelectSingleNode("ticketdocument") == null)
            {
                errMsg = "模板的格式不正确！\r\n无[ticketdocument]节点。";
                return false;
            }

            if (doc.SelectSingleNode("ticketdocument").SelectSingleNode("controls") == null)
            {
                errMsg = "模板的格式不正确！\r\n无[controls]节点。";
                return false;
            }
            errMsg = "";
            return true;
        }
        #endregion
    }
}
