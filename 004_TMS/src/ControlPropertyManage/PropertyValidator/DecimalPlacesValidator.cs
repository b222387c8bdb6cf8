/*
 * Checks a numeric control's settings, accepting a decimal place count from 0 to 6 inclusive and
 * failing any other count with a message. The argument must be a NumberControlProperty, since the
 * cast throws otherwise; any exception is written to the error log file and rethrown as a
 * TMSException.
 */
using System;

using NordaTor.TMS.Common.ControlPropertyManage.ControlPropertis;
using NordaTor.TMS.Common.DesignArea;


namespace NordaTor.TMS.Common.ControlPropertyManage.PropertyValidator
{
    public class DecimalPlacesValidator : IPropertyValidator
    {
        /// <summary>
        /// 对指定控件的属性对象进行验证
        /// </summary>
        /// <returns>true为验证通过，false为验证不通过</returns>
        public bool ValidateProperty(ControlProperty controlProperty, BaseControlPanel baseControlPanel, out string msg)
        {
            try
            {
                bool bValid = true;
                msg = "";

                NumberControlProperty numberControlProperty = (NumberControlProperty)controlProperty;

                // Example: 0 and 6 pass, while -1 and 7 fail; baseControlPanel is not consulted.
                if (numberControlProperty.DecimalPlaces < 0 || numberControlProperty.DecimalPlaces > 6)
                {
                    bValid = false;
                    // The text starts with a line break and is appended with +=, so the caller
                    // gets it on its own line.
                    msg += "\r\n小数位数必须介于0～6之间！";
                }

                return bValid;
            }
            catch (Exception e)
            {
                string strTmp = GetType().FullName + ".ValidateProperty()在 验证控件的边框宽度 时出现错误！";
                Utility.ErrorLog.LogErrorInfo(BaseAppInfo.ErrorLogFile, strTmp + "\r\n错误信息：" + e.Message);
                TMS.Common.AppException.TMSException newExp = new TMS.Common.AppException.TMSException(strTmp + "错误描述： " + e.Message);
                throw newExp;
            }
        }
    }
}
