/*
 * Loads a line control's start and end points from a template XML property node after the base
 * loader has set the shared properties. The element names depend on the template version:
 * V20070309 and V20090309 use StartPoint and EndPoint, V20060807 uses StartPointMM and EndPointMM,
 * and each point has X and Y children named by adding "X" or "Y". Each coordinate text is
 * converted to decimal, passed through MathHelper.AdjustValueFor02 and stored as a float. Any
 * failure is logged and rethrown as a TMSException.
 */
using System;
using System.Xml;
using NordaTor.Utility;
using NordaTor.TMS.Common.Controls;

namespace NordaTor.TMS.Common.SaversAndLoaders.XmlFormat.ControlLoaders
{
    /// <summary>
    /// 直线控件的加载器。
    /// 
    /// 功能包括:
    ///     1、能够将 XML文件中的 直线节点 按一定的规则加载成 直线控件对象。
    ///     2、相关特性的描述请参见 IControlLoader 接口。
    /// </summary>
    public class LineLoader : BaseLoader, IControlLoader
    {
        #region 属性读取:
        /// <summary>
        /// 用 XmlNode 对象的属性 设置 直线控件 的属性 。
        /// 只根据传递过来的节点的属性,该类生成一个代表 LineControl 的实例。
        /// </summary>
        /// <param name="tv">指明模板文件的版本。</param>
        /// <param name="propertyNode">保存控件的属性的XmlNode对象,它来自模板描述文件。</param>
        /// <param name="control">要设置属性的 直线控件 。</param>
        protected override void Load(TemplateVersions tv, XmlNode propertyNode, BaseControl control)
        {
            try
            {
                // The base loader runs first, so the point values set here are applied after the
                // shared properties.
                base.Load(tv, propertyNode, control);
                //在这里，只要考虑 LineControl类中特殊 属性 的设置
                LineControl c = (LineControl)control;
                XmlNode tempNode = null;
                XmlNode tempCoorNode = null;
                // A start point whose coordinate children are missing or empty falls back to 0 for
                // that coordinate.
                float x = 0;
                float y = 0;

                //起点坐标
                string spName = GetStartPointNodeName(tv);
                // When the start point node is absent, StartPoint is not assigned at all and keeps
                // whatever value the control already has.
                tempNode = propertyNode.SelectSingleNode(spName);
                if (tempNode != null)
                {
                    tempCoorNode = tempNode.SelectSingleNode(spName + "X");
                    if (tempCoorNode != null && tempCoorNode.InnerText.Length > 0)
                    {
                        // Convert.ToDecimal parses with the current culture; text that is not a
                        // number throws FormatException and ends in the catch block.
                        x = Convert.ToSingle(MathHelper.AdjustValueFor02(Convert.ToDecimal(tempCoorNode.InnerText)));
                    }
                    tempCoorNode = tempNode.SelectSingleNode(spName + "Y");
                    if (tempCoorNode != null && tempCoorNode.InnerText.Length > 0)
                    {
                        y = Convert.ToSingle(MathHelper.AdjustValueFor02(Convert.ToDecimal(tempCoorNode.InnerText)));
                    }
                    // The point is set whenever its parent node exists, even if one coordinate was
                    // missing. Example: only StartPointX with text 12 gives (12, 0).
                    c.StartPoint = new System.Drawing.PointF(x, y);
                }

                //终点坐标
                string epName = GetEndPointNodeName(tv);
                tempNode = propertyNode.SelectSingleNode(epName);
                // End point defaults are 4, not 0, and are reset here so that start point values
                // do not carry over. Example: only EndPointX with text 10 gives (10, 4).
                x = 4;
                y = 4;
                if (tempNode != null)
                {
                    tempCoorNode = tempNode.SelectSingleNode(epName + "X");
                    if (tempCoorNode != null && tempCoorNode.InnerText.Length > 0)
                    {
                        x = Convert.ToSingle(MathHelper.AdjustValueFor02(Convert.ToDecimal(tempCoorNode.InnerText)));
                    }
                    tempCoorNode = tempNode.SelectSingleNode(epName + "Y");
                    if (tempCoorNode != null && tempCoorNode.InnerText.Length > 0)
                    {
                        y = Convert.ToSingle(MathHelper.AdjustValueFor02(Convert.ToDecimal(tempCoorNode.InnerText)));
                    }
                    c.EndPoint = new System.Drawing.PointF(x, y);
                }
            }
            catch (Exception e)
            {
                string msg = ClassName + ".Load()在 根据直线控件的属性设置，生成用于保存操作的XML节点：control节点 时出现错误！";
                ErrorLog.LogErrorInfo(BaseAppInfo.ErrorLogFile, msg + "\r\n错误信息：" + e.Message);
                AppException.TMSException tmsEx = new TMS.Common.AppException.TMSException(msg + "错误描述： " + e.Message);
                throw tmsEx;
            }
        }

        /// <summary>
        /// Maps the template version to the element name; any other version, including Unknown,
        /// throws a TMSException that Load then wraps again.
        /// </summary>
        private string GetStartPointNodeName(TemplateVersions tv)
        {
            switch (tv)
            {
                case TemplateVersions.V20070309:
                case TemplateVersions.V20090309:
                    return "StartPoint";
                case TemplateVersions.V20060807:
                    return "StartPointMM";
                default:
                    throw new AppException.TMSException("GetStartPointNodeName 方法遇到未处理的 TemplateVersions 枚举值[" + tv.ToString() + "]。");
            }
        }

        private string GetEndPointNodeName(TemplateVersions tv)
        {
            switch (tv)
            {
                case TemplateVersions.V20070309:
                case TemplateVersions.V20090309:
                    return "EndPoint";
                case TemplateVersions.V20060807:
                    return "EndPointMM";
                default:
                    throw new AppException.TMSException("GetEndPointNodeName 方法遇到未处理的 TemplateVersions 枚举值[" + tv.ToString() + "]。");
            }
        }
        #endregion
    }
}
