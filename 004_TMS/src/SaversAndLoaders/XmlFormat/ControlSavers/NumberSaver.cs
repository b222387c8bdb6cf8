/*
 * Saves a number field control into template XML: the text saver writes the shared nodes first,
 * then one child element per number setting is appended under the control node. Values are written
 * as text, booleans through ToString giving "True" or "False". Any failure is logged and rethrown
 * as a TMSException.
 */
using System;
using System.Xml;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using NordaTor.Utility;
using NordaTor.TMS.Common.Controls;

namespace NordaTor.TMS.Common.SaversAndLoaders.XmlFormat.ControlSavers
{
    /// <summary>
    /// 数字字段控件的保存器。
    /// 
    /// 功能包括:
    ///     1、能够将 数字字段控件对象 按一定的规则保存到XML文件中。
    ///     2、相关特性的描述请参见 IControlSaver 接口。
    /// </summary>
    public class NumberSaver : TextSaver, IControlSaver
    {
        #region 属性保存:

        /// <summary>
        /// 保存 数字字段控件 相关的属性。
        /// 此方法不对其他属性节点进行Save。
        /// </summary>
        /// <param name="doc">要保存的 XmlDocument 对象。</param>
        /// <param name="controlNode">控件 节点。</param>
        /// <param name="control">要保存的 控件 对象。</param>
        protected override void SaveProperyNode(XmlDocument doc, XmlNode controlNode, BaseControl control)
        {
            try
            {
                // Because the base call runs first, these elements follow the text saver's
                // elements under the same control node.
                base.SaveProperyNode(doc, controlNode, control);
                //在这里，只要考虑NumberControl类中特殊 节点 的保存
                NumberControl c = (NumberControl)control;
                controlNode.AppendChild(GetNewNode(doc, "DecimalPlaces", c.DecimalPlaces.ToString()));
                controlNode.AppendChild(GetNewNode(doc, "PadZero", c.PadZero.ToString()));
                controlNode.AppendChild(GetNewNode(doc, "AutoConvertToCapitalMoney", c.AutoConvertToCapitalMoney.ToString()));
                // CurrencySymbol is already a string and is passed as it is, without ToString.
                controlNode.AppendChild(GetNewNode(doc, "CurrencySymbol", c.CurrencySymbol));
                controlNode.AppendChild(GetNewNode(doc, "AutoConvertToPercent", c.AutoConvertToPercent.ToString()));
                controlNode.AppendChild(GetNewNode(doc, "UseKilobitSeparate", c.UseKilobitSeparate.ToString()));
                controlNode.AppendChild(GetNewNode(doc, "AutoConvertToDateCase", c.AutoConvertToDateCase.ToString()));
                // The current value is saved last, after all the formatting options.
                controlNode.AppendChild(GetNewNode(doc, "Value", c.Value.ToString()));
            }
            catch (Exception e)
            {
                string msg = ClassName + ".SaveProperyNode()在 根据控件的属性设置，保存属性节点 时出现错误！";
                ErrorLog.LogErrorInfo(BaseAppInfo.ErrorLogFile, msg + "\r\n错误信息：" + e.Message);
                TMS.Common.AppException.TMSException tmsEx = new TMS.Common.AppException.TMSException(msg + "错误描述： " + e.Message);
                throw tmsEx;
            }
        }

        #endregion

    }
}
