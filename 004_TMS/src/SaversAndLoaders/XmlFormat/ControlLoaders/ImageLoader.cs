/*
 * Fills an image control from its saved XML property node. The base loader sets the rectangle
 * settings first, and then the image-specific child elements are read one by one. Any failure is
 * logged to the error log file and rethrown as a TMSException.
 */
using System;
using NordaTor.TMS.Common.Controls;
using NordaTor.TMS.Common;
using NordaTor.TMS.Common.AppException;
using System.Xml;
using System.Drawing;
using NordaTor.Utility;
using NordaTor.TMS.Common.ControlPropertyManage;

namespace NordaTor.TMS.Common.SaversAndLoaders.XmlFormat.ControlLoaders
{
    /// <summary>
    /// 图形控件加载器（用于根据分析 template.ini文件得到的图形控件属性XML节点，初始化图形控件的属性）。
    /// </summary>
    public class ImageLoader : RectangleLoader, IControlLoader
    {
        /// <summary>
        /// 根据图形控件节点，初始化图形控件的属性
        /// </summary>
        /// <param name="tv">模板版本</param>
        /// <param name="propertyNode">图形控件属性节点</param>
        /// <param name="control">图形控件对象</param>
        protected override void Load(TemplateVersions tv, XmlNode propertyNode, BaseControl control)
        {
            try
            {
                // Rectangle settings are applied before the cast below. A control that is not an
                // ImageControl makes the cast throw, and the catch logs and wraps that error.
                base.Load(tv, propertyNode, control);

                // 强制类型转换为图像控件
                ImageControl imageCtrl = (ImageControl)control;

                #region 加载图像控件属性值

                // Each element is optional: a missing or empty element leaves the control's
                // current value in place.
                XmlNode node = propertyNode.SelectSingleNode("DoNotPrintImage");
                if (node != null && node.InnerText.Length > 0)
                {
                    imageCtrl.DoNotPrintImage = Convert.ToBoolean(node.InnerText);
                }

                node = propertyNode.SelectSingleNode("Alignment");
                if (node != null && node.InnerText.Length > 0)
                {
                    // The stored integer is cast to StringAlignment, where 0 is Near, 1 is Center
                    // and 2 is Far.
                    imageCtrl.Alignment = (System.Drawing.StringAlignment)Convert.ToInt32(node.InnerText);
                }

                node = propertyNode.SelectSingleNode("LineAlignment");
                if (node != null && node.InnerText.Length > 0)
                {
                    imageCtrl.LineAlignment = (System.Drawing.StringAlignment)Convert.ToInt32(node.InnerText);
                }

                node = propertyNode.SelectSingleNode("ImageFileName");
                if (node != null && node.InnerText.Length > 0)
                {
                    imageCtrl.ImageFileName = node.InnerText;
                }

                node = propertyNode.SelectSingleNode("Image");
                if (node != null && node.InnerText.Length > 0)
                {
                    // The text is base64-decoded and the bytes are passed to
                    // TemplateTypeBinder.Deserialize. The result must be an Image, or the cast
                    // throws.
                    imageCtrl.Image = (Image)TemplateTypeBinder.Deserialize(Convert.FromBase64String(node.InnerText));
                }
                else
                {
                    // Unlike the other elements, a missing or empty Image element clears any
                    // picture the control already had.
                    imageCtrl.Image = null;
                }

                #endregion
            }
            catch (Exception ex)
            {
                string strErrorInfo = ClassName + ".Load()在 根据图形控件的属性设置，生成用于保存操作的XML节点：control节点 时出现错误！";
                ErrorLog.LogErrorInfo(BaseAppInfo.ErrorLogFile, strErrorInfo + "\r\n错误信息：" + ex.Message);
                TMSException ex2 = new TMSException(strErrorInfo + "错误描述： " + ex.Message);
                throw ex2;
            }
        }
    }
}
