/*
 * Writes an align line's own settings as child elements of its control node, after the shared base
 * saving has filled in the common properties. The element names AlighType, Location, AlignLineID
 * and Length are the ones AlignLineLoader selects, so renaming one on either side loses that value
 * on load. Related controls are recorded by name only, one RelatedControl element each.
 */
using System;
using System.Xml;
using NordaTor.TMS.Common.AppException;
using NordaTor.Utility;
using NordaTor.TMS.Common.ControlPropertyManage.ControlPropertis;
using NordaTor.TMS.Common.Controls;

namespace NordaTor.TMS.Common.SaversAndLoaders.XmlFormat.ControlSavers
{
    /// <summary>
    /// 对齐线控件属性的保存类
    /// </summary>
    public class AlignLineSaver : BaseSaver, IControlSaver
    {
        /// <summary>
        /// 根据控件的属性设置，保存属性节点
        /// </summary>
        /// <param name="doc">xml文档</param>
        /// <param name="controlNode">一个控件的所有属性的父节点</param>
        /// <param name="control">被保存的控件</param>
        protected override void SaveProperyNode(XmlDocument doc, XmlNode controlNode, BaseControl control)
        {
            try
            {
                base.SaveProperyNode(doc, controlNode, control);

                AlignLineControl alignLineControl = (AlignLineControl)control;
                // The enum is written as its integer value, which the loader casts back to
                // AlignTypes.
                controlNode.AppendChild(GetNewNode(doc, "AlighType",
                    Convert.ToInt32(alignLineControl.AlighType).ToString()));
                controlNode.AppendChild(GetNewNode(doc, "Location",
                    alignLineControl.Location.ToString()));
                controlNode.AppendChild(GetNewNode(doc, "AlignLineID",
                    alignLineControl.AlignLineID));
                controlNode.AppendChild(GetNewNode(doc, "Length",
                    alignLineControl.Length.ToString()));
                // AppendChild returns the appended node, so relatedControlsNode is the new
                // RelatedControls element; it is written even when the dictionary is empty.
                XmlNode relatedControlsNode = controlNode.AppendChild(GetNewNode(doc, "RelatedControls", ""));
                foreach (BaseControl c in alignLineControl.RelatedControls.Values)
                {
                    relatedControlsNode.AppendChild(GetNewNode(doc, "RelatedControl", c.Name));
                }
            }
            catch (Exception err)
            {
                string msg = ClassName + ".SaveProperyNode()在 根据控件的属性设置，保存属性节点 时出现错误！";
                ErrorLog.LogErrorInfo(BaseAppInfo.ErrorLogFile, msg + "\r\n错误信息：" + err.Message);
                TMSException e = new TMSException(msg + "错误描述： " + err.Message);
                throw e;
            }
        }
    }
}
