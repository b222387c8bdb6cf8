/*
 * Writes a combo box control's settings as child elements of its XML node. The settings it shares
 * with labels are written by LabelSaver first, then ReadOnly, WordDisperse and AutoFontSize as
 * bool strings. The list items are serialized by SerializeHelper and stored as Base64 text, so the
 * binary data fits inside an XML element. A failure is logged and rethrown as a TMSException.
 */
using System;
using NordaTor.TMS.Common.Controls;
using System.Xml;
using NordaTor.Utility;
using NordaTor.TMS.Common.AppException;

namespace NordaTor.TMS.Common.SaversAndLoaders.XmlFormat.ControlSavers
{
    public class ComboBoxSaver : LabelSaver, IControlSaver
    {
        protected override void SaveProperyNode(XmlDocument doc, XmlNode controlNode, BaseControl control)
        {
            try
            {
                //继承字段
                base.SaveProperyNode(doc, controlNode, control);
                //自身字段
                ComboBoxControl cbControl = (ComboBoxControl)control;
                // bool.ToString writes "True" or "False", which Convert.ToBoolean reads back on
                // load. The order of the appended children follows the order of these calls.
                controlNode.AppendChild(this.GetNewNode(doc, "ReadOnly", cbControl.ReadOnly.ToString()));
                controlNode.AppendChild(this.GetNewNode(doc, "WordDisperse", cbControl.WordDisperse.ToString()));
                controlNode.AppendChild(this.GetNewNode(doc, "AutoFontSize", cbControl.AutoFontSize.ToString()));
                //ListItems节点保存列表项
                controlNode.AppendChild(this.GetNewNode(doc, "ListItems", Convert.ToBase64String(SerializeHelper.SerializeObject(cbControl.ListItems))));
            }
            catch (Exception ex)
            {
                // The catch covers the base saver as well as the cast and the serialization, so a
                // failure anywhere in saving this node is reported under SaveProperyNode.
                string actionMsg = this.ClassName + ".SaveProperyNode()在 根据控件的属性设置，保存属性节点 时出现错误！";

                ErrorLog.LogErrorInfo(NordaTor.TMS.Common.BaseAppInfo.ErrorLogFile, actionMsg + "\r\n错误信息：" + ex.Message);
                TMSException tce = new TMSException(actionMsg + "错误描述： " + ex.Message);
                throw tce;
            }
        }
    }
}
