/*
 * Reads a control's shared settings from a property XML element into a BaseControl: flags,
 * colours, border width, bounding rectangle and tab index. The handling depends on the template
 * version. LoadFromXMLNode is the public entry point and hands the work to the virtual Load, so
 * subclasses can extend the reading while keeping the same error handling at the entry. Every
 * child element is optional, and a missing or empty element leaves the control's current value in
 * place.
 */
using System;
using System.Xml;
using NordaTor.TMS.Common.Controls;
using System.Windows.Forms;
using System.Drawing;
using NordaTor.Utility;

namespace NordaTor.TMS.Common.SaversAndLoaders.XmlFormat.ControlLoaders
{
    public class BaseLoader
    {
        /// <summary>
        /// 获取类的名称 
        /// </summary>
        protected string ClassName
        {
            // Uses the runtime type, so error messages name the actual loader subclass.
            get { return this.GetType().FullName; }
        }



        /// <summary>
        /// 根据绘xml片段，设置控件的属性(必须实现)
        /// </summary>
        /// <param name="tv">模版的版本</param>
        /// <param name="propertyNode">绘xml片段</param>
        /// <param name="control">控件</param>
        public void LoadFromXMLNode(TemplateVersions tv, XmlNode propertyNode, BaseControl control)
        {
            try
            {
                // Exceptions from Load arrive already logged and wrapped by Load's own catch. A
                // failure is therefore logged twice, and the outer message contains the inner one.
                this.Load(tv, propertyNode, control);
            }
            catch (System.Exception ex)
            {
                string msg = this.ClassName + ".LoadFromXMLNode()在 根据绘xml片段，设置控件的属性 时出现错误！";
                ErrorLog.LogErrorInfo(BaseAppInfo.ErrorLogFile, msg + "\r\n错误信息：" + ex.Message);
                NordaTor.TMS.Common.AppException.TMSException newEx = new NordaTor.TMS.Common.AppException.TMSException(msg + "错误描述： " + ex.Message);
                throw newEx;
            }
        }



        /// <summary>
        /// 根据绘xml片段，设置控件的属性(子类可以重载)
        /// </summary>
        /// <param name="tv">模版的版本</param>
        /// <param name="propertyNode">绘xml片段</param>
        /// <param name="control">控件</param>
        protected virtual void Load(TemplateVersions tv, XmlNode propertyNode, BaseControl control)
        {
            try
            {
                XmlNode node = null;
                // Each lookup selects a direct child by name. Empty text is skipped so that an
                // empty element does not overwrite the current value.
                node = propertyNode.SelectSingleNode("Display");
                if (node != null && node.InnerText.Length > 0)
                {
                    // Convert.ToBoolean accepts only True or False, in any letter case and with
                    // surrounding white space. Any other text throws a FormatException, which the
                    // catch below wraps in a TMSException.
                    control.Display = Convert.ToBoolean(node.InnerText);
                }
                node = propertyNode.SelectSingleNode("Preview");
                if (node != null && node.InnerText.Length > 0)
                {
                    control.Preview = Convert.ToBoolean(node.InnerText);
                }
                node = propertyNode.SelectSingleNode("Print");
                if (node != null && node.InnerText.Length > 0)
                {
                    control.Print = Convert.ToBoolean(node.InnerText);
                }
                node = propertyNode.SelectSingleNode("Selected");
                if (node != null && node.InnerText.Length > 0)
                {
                    control.Selected = Convert.ToBoolean(node.InnerText);
                }
                node = propertyNode.SelectSingleNode("FormatStandard");
                if (node != null && node.InnerText.Length > 0)
                {
                    control.FormatStandard = Convert.ToBoolean(node.InnerText);
                }
                node = propertyNode.SelectSingleNode("BorderColor");
                if (node != null && node.InnerText.Length > 0)
                {
                    // For these two versions, the colour is stored as Base64 text. The decoded
                    // bytes go to TemplateTypeBinder.Deserialize and the result is cast to Color,
                    // so a result of another type fails the cast.
                    if (tv == TemplateVersions.V20090309 || tv == TemplateVersions.V20070309)
                    {
                        control.BorderColor = (Color)TemplateTypeBinder.Deserialize(Convert.FromBase64String(node.InnerText));
                    }
                    else if (tv == TemplateVersions.V20060807)
                    {
                        // V20060807 stores the colour as a signed 32-bit ARGB integer; for
                        // example, -16777216 gives opaque black. Versions not listed leave the
                        // colour unchanged.
                        control.BorderColor = Color.FromArgb(Convert.ToInt32(node.InnerText));
                    }
                }
                node = propertyNode.SelectSingleNode("BorderWidth");
                if (node != null && node.InnerText.Length > 0)
                {
                    // Convert.ToDecimal parses with the current culture's number format. The
                    // parsed value then passes through MathHelper.AdjustValueFor02 before it is
                    // assigned.
                    control.BorderWidth = MathHelper.AdjustValueFor02(Convert.ToDecimal(node.InnerText));
                }
                node = propertyNode.SelectSingleNode("BackColor");
                if (node != null && node.InnerText.Length > 0)
                {
                    if (tv == TemplateVersions.V20090309 || tv == TemplateVersions.V20070309)
                    {
                        control.BackColor = (Color)TemplateTypeBinder.Deserialize(Convert.FromBase64String(node.InnerText));
                    }
                    else if (tv == TemplateVersions.V20060807)
                    {
                        control.BackColor = Color.FromArgb(Convert.ToInt32(node.InnerText));
                    }
                }
                node = propertyNode.SelectSingleNode("Transparence");
                if (node != null && node.InnerText.Length > 0)
                {
                    control.Transparence = Convert.ToBoolean(node.InnerText);
                }
                node = propertyNode.SelectSingleNode("Locked");
                if (node != null && node.InnerText.Length > 0)
                {
                    control.Locked = Convert.ToBoolean(node.InnerText);
                }

                // Only the element name depends on the version. Its children x, y, Width and
                // Height are read the same way for every version.
                node = propertyNode.SelectSingleNode(this.GetRectangleNodeName(tv));
                if (node != null)
                {
                    XmlNode tmpNode = null;
                    // Missing or empty coordinates stay 0, so a rectangle element with only Width
                    // and Height places the control at the origin.
                    decimal x = 0.0m, y = 0.0m, width = 0.0m, height = 0.0m;
                    tmpNode = node.SelectSingleNode("x");
                    if (tmpNode != null && tmpNode.InnerText.Length > 0)
                    {
                        x = MathHelper.AdjustValueFor02(Convert.ToDecimal(tmpNode.InnerText));
                    }
                    tmpNode = node.SelectSingleNode("y");
                    if (tmpNode != null && tmpNode.InnerText.Length > 0)
                    {
                        y = MathHelper.AdjustValueFor02(Convert.ToDecimal(tmpNode.InnerText));
                    }
                    tmpNode = node.SelectSingleNode("Width");
                    if (tmpNode != null && tmpNode.InnerText.Length > 0)
                    {
                        width = MathHelper.AdjustValueFor02(Convert.ToDecimal(tmpNode.InnerText));
                    }
                    tmpNode = node.SelectSingleNode("Height");
                    if (tmpNode != null && tmpNode.InnerText.Length > 0)
                    {
                        height = MathHelper.AdjustValueFor02(Convert.ToDecimal(tmpNode.InnerText));
                    }

                    // The four decimal values pass through MTPHelper.MToP to get the int values
                    // the pixel Rectangle needs. The control's rectangle is replaced only when the
                    // rectangle element exists.
                    control.Rectangle = new Rectangle(
                        MTPHelper.MToP(x),
                        MTPHelper.MToP(y),
                        MTPHelper.MToP(width),
                        MTPHelper.MToP(height));
                }
                node = propertyNode.SelectSingleNode("TabIndex");
                if (node != null && node.InnerText.Length > 0)
                {
                    // TabIndex has to be an integer. Text such as 1.5 throws and ends in the
                    // catch.
                    control.TabIndex = Convert.ToInt32(node.InnerText);
                }
            }
            catch (System.Exception ex)
            {
                // A parse or cast failure stops loading at that element, and any settings read
                // before it stay on the control.
                string msg = this.ClassName + ".Load()在 根据绘xml片段，设置控件的属性 时出现错误！";
                ErrorLog.LogErrorInfo(BaseAppInfo.ErrorLogFile, msg + "\r\n错误信息：" + ex.Message);
                NordaTor.TMS.Common.AppException.TMSException newEx = new NordaTor.TMS.Common.AppException.TMSException(msg + "错误描述： " + ex.Message);
                throw newEx;
            }
        }



        /// <summary>
        /// 获取应该XML片段中，有关该控件矩形范围的节点名称
        /// </summary>
        /// <returns></returns>
        private string GetRectangleNodeName(TemplateVersions tv)
        {
            // V20070309 and V20090309 share the name Rectangle, while V20060807 uses RectangleMM.
            switch (tv)
            {
                case TemplateVersions.V20070309:
                case TemplateVersions.V20090309:
                    return "Rectangle";
                case TemplateVersions.V20060807:
                    return "RectangleMM";
                default:
                    return "";
            }
        }
    }
}
