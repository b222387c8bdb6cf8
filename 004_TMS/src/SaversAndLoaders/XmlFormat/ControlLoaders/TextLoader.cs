/*
 * Loads text-control settings on top of everything the label loader reads, so a text control
 * receives rectangle, label and then text properties in that order. Missing or empty elements keep
 * the control's defaults, and failures are logged and rethrown as TMSException.
 */
namespace NordaTor.TMS.Common.SaversAndLoaders.XmlFormat.ControlLoaders
{
    using NordaTor.TMS.Common;
    using NordaTor.TMS.Common.AppException;
    using NordaTor.TMS.Common.Controls;
    using NordaTor.Utility;
    using System;
    using System.Xml;

    /// <summary>
    /// 根据XML节点，加载内容控件的属性设置。
    /// </summary>
    public class TextLoader : LabelLoader, IControlLoader
    {
        /// <summary>
        /// 加载。
        /// </summary>
        /// <param name="tv"></param>
        /// <param name="propertyNode"></param>
        /// <param name="control"></param>
        protected override void Load(TemplateVersions tv, XmlNode propertyNode, BaseControl control)
        {
            try
            {
                #region 加载公共属性
                base.Load(tv, propertyNode, control);
                #endregion

                #region 加载各自的属性
                // Needs a TextControl; any other label type fails this cast and ends in the catch.
                TextControl text = (TextControl)control;

                //编辑权限
                XmlNode node = null;
                node = propertyNode.SelectSingleNode("ReadOnly");
                if (node != null && node.InnerText.Length > 0)
                {
                    text.ReadOnly = Convert.ToBoolean(node.InnerText);
                }

                //分散表示
                node = propertyNode.SelectSingleNode("WordDisperse");
                if (node != null && node.InnerText.Length > 0)
                {
                    text.WordDisperse = Convert.ToBoolean(node.InnerText);
                }

                //按区域大小自动调整文字大小
                node = propertyNode.SelectSingleNode("AutoFontSize");
                if (node != null && node.InnerText.Length > 0)
                {
                    text.AutoFontSize = Convert.ToBoolean(node.InnerText);
                }

                //首行缩进
                node = propertyNode.SelectSingleNode("Indent");
                if (node != null && node.InnerText.Length > 0)
                {
                    // Parsed as an integer; non-numeric text throws FormatException.
                    text.Indent = Convert.ToInt32(node.InnerText);
                }

                //不打印数值
                //老版本中有DoNotPrintData属性来控制数值的打印，而当前版本中没有该属性了，由具体控件的PrintData属性来控制
                //以下用老版本的DoNotPrintData的值来设置该PrintData属性
                if (tv == TemplateVersions.V20060807)
                {
                    node = propertyNode.SelectSingleNode("DoNotPrintData");
                    // Only a true DoNotPrintData turns PrintData off; false or an absent element
                    // keeps the PrintData value already on the control.
                    if (node != null && node.InnerText.Length > 0 && Convert.ToBoolean(node.InnerText) == true)
                    {
                        text.PrintData = false;
                    }
                }
                #endregion
            }
            catch (Exception ex)
            {
                string exMessage = this.ClassName + ".Load()在 " + "根据稳步控件的属性设置，生成用于保存操作的XML节点：control节点" + " 时出现错误！";

                //记录错误到错误日志文件
                ErrorLog.LogErrorInfo(BaseAppInfo.ErrorLogFile, exMessage + "\r\n错误信息：" + ex.Message);
                //抛出异常
                TMSException tmsException = new TMSException(exMessage + "错误描述： " + ex.Message);
                throw tmsException;
            }
        }

    }
}
