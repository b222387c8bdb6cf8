/*
 * Checks a date control's day position against its month position and its width through
 * IPropertyValidator. The ControlProperty passed in must be a DateControlProperty; otherwise the
 * cast fails, and the error is logged and rethrown as TMSException.
 */
using System;

using NordaTor.TMS.Common.DesignArea;
using NordaTor.TMS.Common.Controls;
using NordaTor.TMS.Common.ControlPropertyManage.ControlPropertis;
using NordaTor.TMS.Common.AppException;
using NordaTor.Utility;

namespace NordaTor.TMS.Common.ControlPropertyManage.PropertyValidator
{
    public class DayPositionValidator : IPropertyValidator
    {
      
        public bool ValidateProperty(ControlProperty controlProperty, BaseControlPanel baseControlPanel, out string msg)
        {
            try
            {
                bool rValue = true;
                msg = "";
                DateControlProperty dateControlProperty = (DateControlProperty)controlProperty;
                // The checks are chained with else, so only the first failure is reported:
                // MonthPosition 20 with DayPosition 15 gives false with the month message, and
                // DayPosition 120 on a width of 100 fails the second check.
                if (dateControlProperty.DayPosition < dateControlProperty.MonthPosition)
                {
                    rValue = false;
                    msg = msg + "\r\n日份位置不能小于月份位置！";
                }
                else if (dateControlProperty.DayPosition > dateControlProperty.Width)
                {
                    rValue = false;
                    msg = msg + "\r\n日份位置不能大于控件宽度！";
                }

                return rValue;
            }
            catch (System.Exception e)
            {
                string errMethodInfo = this.GetType().FullName + ".ValidateProperty()在 验证控件的日份位置属性 时出现错误！";
                ErrorLog.LogErrorInfo(BaseAppInfo.ErrorLogFile, errMethodInfo + "\r\n错误信息：" + e.Message);

                TMSException ex = new TMSException(errMethodInfo + "错误描述： " + e.Message);
                throw ex;
            }
        }
    }
}
