/*
 * Copies the combo-box settings from a control's XML property node onto a ComboBoxControl, after
 * LabelLoader.Load has applied the shared label settings. Each child node is optional, and a
 * missing or empty node leaves the control's current value. The template version matters only for
 * the DoNotPrintData node. Any failure is logged and rethrown as a TMSException that carries the
 * original message.
 */
using System;
using System.Xml;
using NordaTor.Utility;
using NordaTor.TMS.Common.Controls;
using NordaTor.TMS.Common.AppException;

namespace NordaTor.TMS.Common.SaversAndLoaders.XmlFormat.ControlLoaders
{
    /// <summary>
    /// 加载下拉列表框控件的属性数据
    /// </summary>
    public class ComboBoxLoader : LabelLoader , IControlLoader
    {
        /// <summary>
        /// 按照模板里定性加载的结果，设置控件的属性
        /// </summary>
        /// <param name="tv">转换到哪个版本的控件加载类上</param>
        /// <param name="propertyNode">XML的控件属性节点</param>
        /// <param name="control">控件</param>
        protected override void Load(TemplateVersions tv, XmlNode propertyNode, BaseControl control)
        {
            try
            {
                #region 2006-02-14 之前的版本
                //加载基本的属性
                base.Load(tv, propertyNode, control);
                // A control of any other type makes this cast throw InvalidCastException, which
                // ends up wrapped in a TMSException.
                ComboBoxControl localControl = (ComboBoxControl)control;

                XmlNode node = null;

                //1、加载只读属性 ------------------------------------------------------
                node = propertyNode.SelectSingleNode("ReadOnly");
                if (node != null && node.InnerText.Length > 0)
                {
                    // Convert.ToBoolean accepts only "True" or "False", ignoring case and
                    // surrounding whitespace; text such as "1" throws FormatException and stops
                    // the remaining nodes from loading.
                    localControl.ReadOnly = Convert.ToBoolean(node.InnerText);
                }
                //2、加载下拉列表词语分割属性 ------------------------------------------------------
                node = propertyNode.SelectSingleNode("WordDisperse");
                if (node != null && node.InnerText.Length > 0)
                {
                    localControl.WordDisperse = Convert.ToBoolean(node.InnerText);
                }

                //3、加载字体自动缩小标识属性 ------------------------------------------------------
                node = propertyNode.SelectSingleNode("AutoFontSize");
                if (node != null && node.InnerText.Length > 0)
                {
                    localControl.AutoFontSize = Convert.ToBoolean(node.InnerText);
                }

                //4、加载下拉列表项 ------------------------------------------------------
                node = propertyNode.SelectSingleNode("ListItems");
                if (node != null && node.InnerText.Length > 0)
                {
                    //以Base64字符串储存的序列化数据，反序列化为字符串
                    localControl.ListItems = (string)TemplateTypeBinder.Deserialize(Convert.FromBase64String(node.InnerText));
                }

                #endregion
                #region 2006-08-04 节点 "DoNotPrintData" 在 20060804 修改重名为"PrintData"， 20060811 取消此节点配置
                // Only V20060807 templates are checked: a value of "true" sets PrintData to false,
                // while "false" or a missing node leaves PrintData unchanged.
                if (tv == TemplateVersions.V20060807)
                {
                    node = propertyNode.SelectSingleNode("DoNotPrintData");
                    if (node != null && node.InnerText.Length > 0 && Convert.ToBoolean(node.InnerText))
                    {
                        localControl.PrintData = false;
                    }
                }
                #endregion
            }
            catch (Exception exp)
            {
                string Name = this.ClassName + ".Load()在 根据下拉列表控件的属性设置，生成用于保存操作的XML节点：control节点 时出现错误！";
                ErrorLog.LogErrorInfo(BaseAppInfo.ErrorLogFile, Name + "\r\n错误信息：" + exp.Message);
                // Only the message text is carried over; the caught exception is not passed as the
                // inner exception.
                TMSException vtmsexp = new TMSException(Name + "错误描述： " + exp.Message);
                throw vtmsexp;
            }
        }
    }
}
