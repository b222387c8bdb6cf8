/*
 * Writes a text control into its XML node. The label saver it derives from writes the shared nodes
 * first. Then ReadOnly, WordDisperse, AutoFontSize and Indent are appended as child nodes holding
 * their ToString text. Errors are logged and rethrown as TMSException.
 */
using System;
using NordaTor.TMS.Common.Controls;
using NordaTor.Utility;
using System.Xml;

namespace NordaTor.TMS.Common.SaversAndLoaders.XmlFormat.ControlSavers
{/// <summary>
    /// 文本控件的保存类
    /// </summary>
    public class TextSaver : LabelSaver, IControlSaver
    {
        /// <summary>
        /// 保存属性到节点
        /// </summary>
        /// <param name="doc"></param>
        /// <param name="controlNode"></param>
        /// <param name="control"></param>
        protected override void SaveProperyNode(XmlDocument doc, XmlNode controlNode, BaseControl control)
        {
            const string methodDisplay = "SaveProperyNode()在 根据控件的属性设置，保存属性节点 时出现错误！";

            try
            {
                // Calling base first puts the label nodes ahead of the four text nodes in the
                // child order.
                base.SaveProperyNode(doc, controlNode, control);

                TextControl textControl = (TextControl)(control);

                // A bool's ToString gives True or False, and that is the text stored in the node.
                controlNode.AppendChild(GetNewNode(doc, "ReadOnly", textControl.ReadOnly.ToString()));

                controlNode.AppendChild(GetNewNode(doc, "WordDisperse", textControl.WordDisperse.ToString()));

                controlNode.AppendChild(GetNewNode(doc, "AutoFontSize", textControl.AutoFontSize.ToString()));

                //缩进 2008.12.02新增
                controlNode.AppendChild(GetNewNode(doc, "Indent", textControl.Indent.ToString()));
            }
            catch (Exception ex)
            {
                // The message is prefixed with ClassName from the base saver.
                string methodDescribe = ClassName + "." + methodDisplay;
                ErrorLog.LogErrorInfo(BaseAppInfo.ErrorLogFile, methodDescribe + "\r\n错误信息：" + ex.Message);
                AppException.TMSException appException = new AppException.TMSException(methodDescribe + "错误描述： " + ex.Message);
                throw appException;
            }
        }
    }
}
