/*
 * Loads a number control's own settings from its XML property node, after TextLoader has loaded
 * the settings it shares with text controls. The template version decides which element names are
 * read. Each element is applied only when it is present and non-empty, so a missing element leaves
 * the control's current value. A parse or cast failure is logged and rethrown as a TMSException.
 */
using System;
using NordaTor.TMS.Common.Controls;
using System.Xml;
using NordaTor.TMS.Common.AppException;
using NordaTor.TMS.Common.ControlPropertyManage.ControlPropertis;
using NordaTor.Utility;

namespace NordaTor.TMS.Common.SaversAndLoaders.XmlFormat.ControlLoaders
{
    public class NumberLoader : TextLoader, IControlLoader
    {
        protected override void Load(TemplateVersions tv, XmlNode propertyNode, BaseControl control)
        {
            try
            {
                // The base loader runs first, so any value it set can be overridden by the
                // number-specific elements below.
                base.Load(tv, propertyNode, control);

                // The cast assumes the loader is only given NumberControl instances. Any other
                // type throws into the catch block.
                NumberControl numberControl = (NumberControl)control;
                XmlNode rootNode = null;
                rootNode = null;
                // Decimal places are stored as "DecimalPlaces" in V20090309 and as "Digital" in
                // V20070309 and V20060807. For any other version rootNode stays null and
                // DecimalPlaces is left unchanged.
                if (tv == TemplateVersions.V20090309)
                {
                    rootNode = propertyNode.SelectSingleNode("DecimalPlaces");
                }
                else if (tv == TemplateVersions.V20070309 || tv == TemplateVersions.V20060807)
                {
                    rootNode = propertyNode.SelectSingleNode("Digital");
                }
                // Text that is not an integer, such as "two", makes Convert.ToInt32 throw
                // FormatException. The empty check only skips blank elements.
                if (rootNode != null && rootNode.InnerText.Length > 0)
                {
                    numberControl.DecimalPlaces = Convert.ToInt32(rootNode.InnerText);
                }
                rootNode = propertyNode.SelectSingleNode("PadZero");
                if (rootNode != null && rootNode.InnerText.Length > 0)
                {
                    // Convert.ToBoolean accepts "True" or "False" in any case, which matches what
                    // bool.ToString writes. Text such as "1" throws FormatException.
                    numberControl.PadZero = Convert.ToBoolean(rootNode.InnerText);
                }
                rootNode = propertyNode.SelectSingleNode("AutoConvertToCapitalMoney");
                if (rootNode != null && rootNode.InnerText.Length > 0)
                {
                    numberControl.AutoConvertToCapitalMoney = Convert.ToBoolean(rootNode.InnerText);
                }
                rootNode = propertyNode.SelectSingleNode("CurrencySymbol");
                if (rootNode != null && rootNode.InnerText.Length > 0)
                {
                    // The symbol is copied as it is, with no length check at this point.
                    numberControl.CurrencySymbol = rootNode.InnerText;
                }
                rootNode = propertyNode.SelectSingleNode("ReadOnly");
                if (rootNode != null && rootNode.InnerText.Length > 0)
                {
                    numberControl.ReadOnly = Convert.ToBoolean(rootNode.InnerText);
                }
                rootNode = propertyNode.SelectSingleNode("AutoConvertToPercent");
                if (rootNode != null && rootNode.InnerText.Length > 0)
                {
                    numberControl.AutoConvertToPercent = Convert.ToBoolean(rootNode.InnerText);
                }
                rootNode = propertyNode.SelectSingleNode("UseKilobitSeparate");
                if (rootNode != null && rootNode.InnerText.Length > 0)
                {
                    numberControl.UseKilobitSeparate = Convert.ToBoolean(rootNode.InnerText);
                }
                rootNode = propertyNode.SelectSingleNode("AutoConvertToDateCase");
                if (rootNode != null && rootNode.InnerText.Length > 0)
                {
                    // Unlike the other Auto flags, this one is read as an integer.
                    numberControl.AutoConvertToDateCase = Convert.ToInt32(rootNode.InnerText);
                }

                // rootNode is cleared so that a version matching neither branch does not reuse the
                // AutoConvertToDateCase node as the value.
                rootNode = null;
                if (tv == TemplateVersions.V20090309 || tv == TemplateVersions.V20070309)
                {
                    //读取“值”属性。
                    rootNode = propertyNode.SelectSingleNode("Value");
                }
                else if (tv == TemplateVersions.V20060807)
                {
                    //读取“Text”属性。
                    rootNode = propertyNode.SelectSingleNode("Text");
                    // In V20060807 an empty Text is rewritten to "0" in the loaded XML node
                    // itself. The value then loads as 0 instead of being left unchanged.
                    if (rootNode != null && string.IsNullOrEmpty(rootNode.InnerText))
                    {
                        rootNode.InnerText = "0";
                    }
                }
                if (rootNode != null && rootNode.InnerText.Length > 0)
                {
                    // For example, "12.50" becomes 12.50m. Text that is not a decimal throws into
                    // the catch block.
                    numberControl.Value = Convert.ToDecimal(rootNode.InnerText);
                }

                if (tv == TemplateVersions.V20060807)
                {
                    //读取不打印数据属性。
                    rootNode = propertyNode.SelectSingleNode("DoNotPrintData");
                    if (rootNode != null && rootNode.InnerText.Length > 0)
                    {
                        // Only V20060807 has this inverted flag. True turns PrintData off, while
                        // False leaves PrintData as it is and does not set it to true.
                        if (Convert.ToBoolean(rootNode.InnerText))
                        {
                            numberControl.PrintData = false;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                string actionMsg = this.ClassName + ".Load()在 根据稳步控件的属性设置，生成用于保存操作的XML节点：control节点 时出现错误！";

                ErrorLog.LogErrorInfo(NordaTor.TMS.Common.BaseAppInfo.ErrorLogFile, actionMsg + "\r\n错误信息：" + ex.Message);
                TMSException tce = new TMSException(actionMsg + "错误描述： " + ex.Message);
                throw tce;
            }
        }
    }
}
