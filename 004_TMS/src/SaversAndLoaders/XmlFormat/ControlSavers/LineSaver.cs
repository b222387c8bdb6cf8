/*
 * Saves a line control to XML by adding its two end points under the control node, after the
 * shared settings written by BaseSaver. Each point becomes a parent node holding separate X and Y
 * child nodes. Failures are logged to the error log file and rethrown as TMSException.
 */
using System;
using System.Xml;
using System.Windows.Forms;

using NordaTor.TMS.Common.Controls;
using NordaTor.Utility;
using NordaTor.TMS.Common.AppException;

namespace NordaTor.TMS.Common.SaversAndLoaders.XmlFormat.ControlSavers
{
    /// <summary>
    /// 线条控件的存取器
    /// </summary>
    public class LineSaver : BaseSaver, IControlSaver
    {
        /// <summary>
        /// 根据控件的属性设置，保存物件的属性
        /// </summary>
        /// <param name="doc">文档对象</param>
        /// <param name="controlNode">控件节点</param>
        /// <param name="control">控件实例</param>
        protected override void SaveProperyNode(XmlDocument doc, XmlNode controlNode, BaseControl control)
        {
            try
            {
                //调用基类的方法
                base.SaveProperyNode(doc, controlNode, control);

                //获取线条控件的实例
                LineControl line = (LineControl)control;

                //保存控件的开始点
                XmlNode startPointNode = controlNode.AppendChild(this.GetNewNode(doc, "StartPoint", ""));
                // AppendChild returns the node that was appended, so the X and Y children go
                // inside the StartPoint node that is already in the document.
                startPointNode.AppendChild(this.GetNewNode(doc, "StartPointX", line.StartPoint.X.ToString()));
                startPointNode.AppendChild(this.GetNewNode(doc, "StartPointY", line.StartPoint.Y.ToString()));

                //保存控件的结束点
                XmlNode endPointNode = controlNode.AppendChild(this.GetNewNode(doc, "EndPoint", ""));
                // The end point uses the same nesting, with EndPointX and EndPointY under
                // EndPoint.
                endPointNode.AppendChild(this.GetNewNode(doc, "EndPointX", line.EndPoint.X.ToString()));
                endPointNode.AppendChild(this.GetNewNode(doc, "EndPointY", line.EndPoint.Y.ToString()));

            }
            catch (Exception exc)
            {
                string refCurMethodName = ClassName + ".SaveProperyNode()在 " + "根据控件的属性设置，保存属性节点" + " 时出现错误！";

                ErrorLog.LogErrorInfo(BaseAppInfo.ErrorLogFile, refCurMethodName+"\r\n错误信息："+exc.Message);
                //将异常包装成TMSException异常并重新抛出
                TMSException tmsExc = new TMSException(refCurMethodName + "错误描述： " + exc.Message);
                throw tmsExc;
            }
        }
    }
}
