/*
 * Saves an image control to XML by adding child nodes to its control node after the rectangle
 * settings written by the base saver. It stores a print flag, both alignments, the image file name
 * and the image itself as Base64 text. Failures are logged to the error log file and rethrown as
 * TMSException.
 */
using System;
using System.Xml;
using System.Windows.Forms;

using NordaTor.TMS.Common.Controls;
using NordaTor.TMS.Common.ControlPropertyManage.ControlPropertis;
using NordaTor.Utility;
using NordaTor.TMS.Common.AppException;

namespace NordaTor.TMS.Common.SaversAndLoaders.XmlFormat.ControlSavers
{
    /// <summary>
    /// 图片控件的保存器
    /// </summary>
    public class ImageSaver : RectangleSaver, IControlSaver
    {
        /// <summary>
        /// 根据控件的属性设置，保存属性节点
        /// </summary>
        /// <param name="doc">要保存的xml文档对象</param>
        /// <param name="controlNode">控件节点</param>
        /// <param name="control">拥有属性的控件实例</param>
        protected override void SaveProperyNode(XmlDocument doc, XmlNode controlNode, BaseControl control)
        {
            try
            {
                //调用基类的方法
                base.SaveProperyNode(doc, controlNode, control);

                //获取控件实例
                ImageControl pictureBox = (ImageControl)control;

                //保存图片的相关属性
                controlNode.AppendChild(this.GetNewNode(doc, "DoNotPrintImage", pictureBox.DoNotPrintImage.ToString()));
                // Both alignments are stored as the numeric value of their enum rather than its
                // name.
                controlNode.AppendChild(this.GetNewNode(doc, "Alignment", ((int)pictureBox.Alignment).ToString()));
                controlNode.AppendChild(this.GetNewNode(doc, "LineAlignment", ((int)pictureBox.LineAlignment).ToString()));
                controlNode.AppendChild(this.GetNewNode(doc, "ImageFileName", pictureBox.ImageFileName));
                
                if (pictureBox.Image != null)
                {
                    // The image is turned into bytes by SerializeHelper and then into Base64 so it
                    // can sit in the XML text.
                    controlNode.AppendChild(this.GetNewNode(doc, "Image", Convert.ToBase64String(SerializeHelper.SerializeObject(pictureBox.Image))));
                }
                else
                {
                    // With no image, an empty Image node is still written, so the node is present
                    // in every saved image control.
                    controlNode.AppendChild(this.GetNewNode(doc, "Image", ""));
                }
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
