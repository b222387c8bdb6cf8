/*
 * Reads a date control's settings from an XML property node. The label-level settings are applied
 * first by the base loader, then the date-specific child elements: read-only, print-name, date,
 * format, style, name display, the year/month/day positions and thirteen-month support. An element
 * is applied only when it exists and has text, so a missing or empty element leaves the control's
 * current value unchanged. The template version decides how the Date text is parsed and which
 * element name holds the name-display flag. Any failure, such as text that is not a valid boolean
 * or number, is logged and rethrown as a TMSException.
 */
using System;
using System.Xml;
using System.Windows.Forms;
using NordaTor.TMS.Common;
using NordaTor.Utility.DateTimeEx;
using NordaTor.Utility;
using NordaTor.TMS.Common.Controls;

namespace NordaTor.TMS.Common.SaversAndLoaders.XmlFormat.ControlLoaders
{
    /// <summary>
    /// 用根据节点信息，对日期控件进行属性赋值的操作类
    /// </summary>
    public class DateLoader : LabelLoader, IControlLoader
    {
        /// <summary>
        /// LabelLoader's Load runs before the date-specific elements are read. If both write the
        /// same property, the value read here is the one that remains.
        /// </summary>
        protected override void Load(TemplateVersions tv, System.Xml.XmlNode propertyNode, BaseControl control)
        {
            try
            {
                //根据节点信息设置基本属性
                base.Load(tv, propertyNode, control);

                // The cast throws if the control is not a DateControl, and the catch then turns
                // that into a TMSException.
                DateControl dateControl = (DateControl)control;

                XmlNode tmpNode = null;

                #region 本地属性
                tmpNode = propertyNode.SelectSingleNode("ReadOnly");
                // Convert.ToBoolean accepts "True" or "False" in any letter case. Any other text
                // throws a FormatException, which ends in the catch below.
                if (tmpNode != null && tmpNode.InnerText.Length>0)
                {
                    dateControl.ReadOnly = Convert.ToBoolean(tmpNode.InnerText);
                }

                tmpNode = propertyNode.SelectSingleNode("PrintDateName");
                if (tmpNode != null && tmpNode.InnerText.Length>0)
                {
                    dateControl.PrintDateName = Convert.ToBoolean(tmpNode.InnerText);
                }
               
                tmpNode = propertyNode.SelectSingleNode("Date");
                if (tmpNode != null && tmpNode.InnerText.Length>0)
                {
                    // V20090309 and V20070309 store the date in the text form that
                    // DateTimeEx.FromLongDataString reads. V20060807 stores text that
                    // Convert.ToDateTime parses. For any other version, the Date element is not
                    // read.
                    if (tv == TemplateVersions.V20090309 || tv == TemplateVersions.V20070309)
                    {
                        dateControl.Date = DateTimeEx.FromLongDataString(tmpNode.InnerText);
                    }
                    else if (tv == TemplateVersions.V20060807)
                    {
                        // Convert.ToDateTime parses with the current culture, so how this text is
                        // read depends on the machine's date settings.
                        DateTime dt = Convert.ToDateTime(tmpNode.InnerText);
                        dateControl.Date = DateTimeEx.ConvertToDateTimeEx(dt);
                    }
                }

                tmpNode = propertyNode.SelectSingleNode("Format");
                if (tmpNode != null && tmpNode.InnerText.Length>0)
                {
                    dateControl.Format = tmpNode.InnerText;
                }

                tmpNode = propertyNode.SelectSingleNode("Style");
                if (tmpNode != null && tmpNode.InnerText.Length>0)
                {
                    dateControl.Style = tmpNode.InnerText;
                }

                // V20090309 uses the element name DisplayPreviewDateName, while V20060807 and
                // V20070309 use DisplayDateName. Both feed the same DisplayPreviewDateName
                // property.
                if (tv == TemplateVersions.V20090309)
                {
                    tmpNode = propertyNode.SelectSingleNode("DisplayPreviewDateName");
                }
                else if (tv == TemplateVersions.V20060807 || tv == TemplateVersions.V20070309)
                {
                    tmpNode = propertyNode.SelectSingleNode("DisplayDateName");
                }

                if (tmpNode != null && tmpNode.InnerText.Length>0)
                {
                    dateControl.DisplayPreviewDateName = Convert.ToBoolean(tmpNode.InnerText);
                }
                #region 打印偏移量属性
                tmpNode = propertyNode.SelectSingleNode("YearPosition");
                if (tmpNode != null && tmpNode.InnerText.Length > 0)
                {
                    // Each position is parsed with Convert.ToDecimal, which uses the current
                    // culture's decimal separator. It is then passed through
                    // MathHelper.AdjustValueFor02 before it is stored.
                    dateControl.YearPosition = MathHelper.AdjustValueFor02(Convert.ToDecimal(tmpNode.InnerText));
                }

                tmpNode = propertyNode.SelectSingleNode("MonthPosition");
                if (tmpNode != null && tmpNode.InnerText.Length > 0)
                {
                    dateControl.MonthPosition = MathHelper.AdjustValueFor02(Convert.ToDecimal(tmpNode.InnerText));
                }

                tmpNode = propertyNode.SelectSingleNode("DayPosition");
                if (tmpNode != null && tmpNode.InnerText.Length > 0)
                {
                    dateControl.DayPosition = MathHelper.AdjustValueFor02(Convert.ToDecimal(tmpNode.InnerText));
                }
                #endregion

                #region 支持13月
                // When the element is absent, the control keeps whatever thirteen-month setting it
                // already had.
                tmpNode = propertyNode.SelectSingleNode("SupportThirteenMonth");
                if (tmpNode != null && tmpNode.InnerText.Length > 0)
                {
                    dateControl.SupportThirteenMonth = Convert.ToBoolean(tmpNode.InnerText);
                }
                #endregion
                #endregion
            }
            catch (Exception ex)
            {
                string baseComment = ClassName + ".Load()在 根据日期控件的属性设置，生成用于保存操作的XML节点：control节点 时出现错误！";
                ErrorLog.LogErrorInfo(BaseAppInfo.ErrorLogFile, baseComment + "\r\n错误信息：" + ex.Message);
                AppException.TMSException appException = new AppException.TMSException(baseComment + "错误描述： " + ex.Message);
                throw appException;
            }
        }
    }
}
