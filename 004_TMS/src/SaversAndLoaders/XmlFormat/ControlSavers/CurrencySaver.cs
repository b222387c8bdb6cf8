/*
 * Writes a currency control's settings as child elements of its XML node. The base LabelSaver
 * writes its elements first, and the currency-specific elements follow in a fixed order. Any
 * exception is logged and rethrown as TMSException.
 */
using NordaTor.TMS.Common.AppException;
using NordaTor.TMS.Common.Controls;
using NordaTor.Utility;
using System;
using System.Xml;

namespace NordaTor.TMS.Common.SaversAndLoaders.XmlFormat.ControlSavers
{
    /// <summary>
    /// 保存CurrencyControl控件的格式为XML文件的XML节点。
    /// </summary>
    public class CurrencySaver : LabelSaver, IControlSaver
    {
        /// <summary>
        /// 根据控件的属性设置，保存属性节点
        /// </summary>
        /// <param name="doc">XmlDocument</param>
        /// <param name="controlNode">XmlNode</param>
        /// <param name="control">控件</param>
        protected override void SaveProperyNode(XmlDocument doc, XmlNode controlNode, BaseControl control)
        {
            try
            {
                // Calling the base first places the label elements before the currency elements in
                // the node's child order.
                base.SaveProperyNode(doc, controlNode, control);

                // A control that is not a CurrencyControl makes this cast throw, which the catch
                // below logs and rethrows.
                CurrencyControl currencyControl = (CurrencyControl)control;
                // Booleans and other values go through ToString, so the reading side has to parse
                // the same text forms.
                controlNode.AppendChild(GetNewNode(doc, "ReadOnly", currencyControl.ReadOnly.ToString()));
                controlNode.AppendChild(GetNewNode(doc, "DisplayCurrencySymbol", currencyControl.DisplayCurrencySymbol.ToString()));
                controlNode.AppendChild(GetNewNode(doc, "CurrencySymbol",currencyControl.CurrencySymbol));
                controlNode.AppendChild(GetNewNode(doc, "DisplayCurrencyName",currencyControl.DisplayCurrencyName.ToString()));
                // GridColor is serialized to bytes and Base64-encoded so it fits as element text;
                // reading it back requires decoding and deserializing in the same way.
                controlNode.AppendChild(GetNewNode(doc, "GridColor", Convert.ToBase64String(Utility.SerializeHelper.SerializeObject(currencyControl.GridColor))));
                controlNode.AppendChild(GetNewNode(doc, "MaxCurrency", currencyControl.MaxCurrency));
                controlNode.AppendChild(GetNewNode(doc, "MinCurrency", currencyControl.MinCurrency));
                controlNode.AppendChild(GetNewNode(doc, "CurrencyType", currencyControl.CurrencyType));
                controlNode.AppendChild(GetNewNode(doc,"Value",currencyControl.Value.ToString()));
                controlNode.AppendChild(GetNewNode(doc, "PreviewBorder", currencyControl.PreviewBorder.ToString()));
                controlNode.AppendChild(GetNewNode(doc, "PrintBorder", currencyControl.PrintBorder.ToString()));
                controlNode.AppendChild(GetNewNode(doc, "NameHeight", currencyControl.NameHeight.ToString()));
            }
            catch (Exception ex)
            {
                string error = ClassName + ".SaveProperyNode()在 根据控件的属性设置，保存属性节点 时出现错误！";
                ErrorLog.LogErrorInfo(BaseAppInfo.ErrorLogFile, error + "\r\n错误信息：" + ex.Message);
                NordaTor.TMS.Common.AppException.TMSException newEx = new TMSException(error + "错误描述： " + ex.Message);
                throw newEx;
            }
        }
    }
}
