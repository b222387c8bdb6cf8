/*
 * Checks that the currency symbol on a currency control property is at most one character long. On
 * failure it returns false and appends a reason to msg. An unexpected exception, such as a wrong
 * property type or a null symbol, is logged and rethrown as a TMSException.
 */
using System;
using NordaTor.TMS.Common.AppException;
using NordaTor.Utility;

namespace NordaTor.TMS.Common.ControlPropertyManage.PropertyValidator
{
    public class CurrencySymbolValidator : IPropertyValidator
    {
        #region IPropertyValidator 成员

        public bool ValidateProperty(ControlPropertyManage.ControlPropertis.ControlProperty controlProperty, 
            DesignArea.BaseControlPanel baseControlPanel, out string msg)
        {
            try
            {
                bool ret = true;

                msg = "";

                // The cast fails with InvalidCastException for any other ControlProperty type,
                // which the catch block turns into a TMSException.
                ControlPropertyManage.ControlPropertis.CurrencyControlProperty testControlProperty =
                    (ControlPropertyManage.ControlPropertis.CurrencyControlProperty)controlProperty;

                // A null CurrencySymbol throws here rather than failing validation. An empty
                // string passes.
                if (testControlProperty.CurrencySymbol.Length > 1)
                {
                    ret = false;
                    // For example, "US" has length 2 and is rejected. The message starts with a
                    // line break, and ret stays false for the rest of the method.
                    msg += "\r\n货币符号的长度不能大于1！";
                }

                return ret;
            }
            catch (Exception ex)
            {
                string actionMsg = this.GetType().FullName + ".ValidateProperty()在 验证控件的边框宽度 时出现错误！";

                ErrorLog.LogErrorInfo(NordaTor.TMS.Common.BaseAppInfo.ErrorLogFile, actionMsg + "\r\n错误信息：" + ex.Message);
                TMSException tce = new TMSException(actionMsg + "错误描述： " + ex.Message);
                throw tce;
            }
        }

        #endregion
    }
}
