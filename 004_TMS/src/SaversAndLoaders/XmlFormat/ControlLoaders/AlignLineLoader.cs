/*
 * Reads an align line's own settings back from the XML written for it, after the shared base
 * loading has run, and applies them to an AlignLineControl. Each of the four child elements is
 * optional: a missing or empty element leaves that property as it was. Any failure, including a
 * control that is not an AlignLineControl or text that does not parse as a number, is logged and
 * rethrown as a TMSException that carries only the message text.
 */
using System;
using System.Xml;
using NordaTor.Utility;
using NordaTor.TMS.Common.AppException;
using NordaTor.TMS.Common.ControlPropertyManage.ControlPropertis;
using NordaTor.TMS.Common.Controls;

namespace NordaTor.TMS.Common.SaversAndLoaders.XmlFormat.ControlLoaders
{
    /// <summary>
    /// 对齐线控件属性的加载
    /// </summary>
    public class AlignLineLoader : BaseLoader, IControlLoader
    {
        /// <summary>
        /// 根据绘xml片段，设置对齐线的属性
        /// </summary>
        /// <param name="propertyNode">保存着控件属性的xml节点</param>
        /// <param name="control">被设置属性的控件</param>
        protected override void Load(TemplateVersions tv, XmlNode propertyNode, BaseControl control)
        {
            try
            {
                base.Load(tv, propertyNode, control);

                AlignLineControl alignLineControl = (AlignLineControl)control;

                // 对齐类型
                XmlNode node = null;
                node = propertyNode.SelectSingleNode("AlighType");
                if (node != null && node.InnerText.Length > 0)
                {
                    // The stored text is the enum's integer value, as AlignLineSaver writes it;
                    // for example "1" becomes (AlignTypes)1.
                    alignLineControl.AlighType =
                        (AlignTypes)System.Convert.ToInt32(node.InnerText);
                }

                // 对齐线位置
                node = propertyNode.SelectSingleNode("Location");
                if (node != null && node.InnerText.Length > 0)
                {
                    // The text is parsed as a decimal in the current culture, passed through
                    // MathHelper.AdjustValueFor02, then turned into an int by Convert.ToInt32,
                    // which rounds halves to the even neighbour.
                    alignLineControl.Location =
                        Convert.ToInt32(MathHelper.AdjustValueFor02(Convert.ToDecimal(node.InnerText)));
                }

                // 对齐线ID
                node = propertyNode.SelectSingleNode("AlignLineID");
                if (node != null && node.InnerText.Length > 0)
                {
                    string name = alignLineControl.Name;    // 因为AlignLineID变化时，Name属性会被修改，所以先获取，然后再赋值
                    alignLineControl.AlignLineID = node.InnerText;
                    alignLineControl.Name = name;
                }

                // 对齐线长度
                node = propertyNode.SelectSingleNode("Length");
                if (node != null && node.InnerText.Length > 0)
                {
                    // Length skips the adjustment step: "12.5" becomes 12 and "13.5" becomes 14
                    // under Convert.ToInt32's round-half-to-even rule.
                    alignLineControl.Length =
                        Convert.ToInt32(Convert.ToDecimal(node.InnerText));
                }
            }
            catch (Exception err)
            {
                string msg = ClassName + ".Load()在 根据绘xml片段，设置对齐线的属性 时出现错误！";
                ErrorLog.LogErrorInfo(BaseAppInfo.ErrorLogFile, msg + "\r\n错误信息：" + err.Message);
                TMSException e = new TMSException(msg + "错误描述： " + err.Message);
                throw e;
            }
        }
    }
}
