/*
 * Loads the border flags shared by rectangle-shaped controls from an XML property node, after the
 * base loader's common properties, and logs any failure and rethrows it as TMSException.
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
    /// 根据XML节点，加载矩形控件的属性设置。
    /// </summary>
    public class RectangleLoader : BaseLoader, IControlLoader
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
                // A control that is not a RectangleControl throws InvalidCastException here, which
                // the catch reports.
                RectangleControl rectangle = (RectangleControl)control;

                //显示边框
                XmlNode node = propertyNode.SelectSingleNode("DisplayBorder");
                if (node != null && node.InnerText.Length > 0)
                {
                    rectangle.DisplayBorder = Convert.ToBoolean(node.InnerText);

                    //老版本中只有Border的属性，现在生成的控件中没有该属性了，由DisplayBorder和PreviewPrintBorder替代
                    //显示边框在老版本中的Border属性是对应DisplayBorder和PreviewPrintBorder的，而PreviewPrintBorder老版本中没有，所以需要对应加载PreviewPrintBorder
                    if (tv == TemplateVersions.V20060807)
                    {
                        // For V20060807 the single old border flag also sets PreviewPrintBorder; a
                        // non-empty PreviewPrintBorder element read next overrides it.
                        rectangle.PreviewPrintBorder = Convert.ToBoolean(node.InnerText);
                    }
                }

                //预览时打印边框
                node = propertyNode.SelectSingleNode("PreviewPrintBorder");
                if (node != null && node.InnerText.Length > 0)
                {
                    rectangle.PreviewPrintBorder = Convert.ToBoolean(node.InnerText);
                }
                #endregion
            }
            catch (Exception ex)
            {
                string exMessage = this.ClassName + ".Load()在 " + "根据金额控件的属性设置，生成用于保存操作的XML节点：control节点" + " 时出现错误！";

                //记录错误到错误日志文件
                ErrorLog.LogErrorInfo(BaseAppInfo.ErrorLogFile, exMessage + "\r\n错误信息：" + ex.Message);
                //抛出异常
                TMSException tmsException = new TMSException(exMessage + "错误描述： " + ex.Message);
                throw tmsException;
            }
        }

    }
}
