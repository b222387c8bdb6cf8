/*
 * Checks a date control's month position against its year and day positions and reports the result
 * as a bool plus a message; the check passes when YearPosition <= MonthPosition <= DayPosition, so
 * equal positions pass.
 */
using System;
using NordaTor.Utility;
using NordaTor.TMS.Common.AppException;
using NordaTor.TMS.Common.ControlPropertyManage.ControlPropertis;
using NordaTor.TMS.Common.DesignArea;

namespace NordaTor.TMS.Common.ControlPropertyManage.PropertyValidator
{
    /// <summary>
    ///  验证控件的月份位置属性
    /// </summary>
    public class MonthPositionValidator : IPropertyValidator
    {
        /// <summary>
        /// 验证日期控件的月份位置属性，月份位置应该在年份位置与天份位置之间
        /// </summary>
        /// <param name="controlProperty"></param>
        /// <param name="baseControlPanel"></param>
        /// <param name="msg"></param>
        /// <returns></returns>
        public bool ValidateProperty(ControlProperty controlProperty,
            BaseControlPanel baseControlPanel, out string msg)
        {
            try
            {
                bool isValidate = true;
                // msg stays empty on success, and a failure message starts with \r\n.
                msg = "";
                // The property must be a DateControlProperty; any other type throws
                // InvalidCastException, which the catch turns into a logged TMSException.
                DateControlProperty dateCP = (DateControlProperty)controlProperty;

                // 月份位置应该在年份位置与日份位置之间
                if (dateCP.MonthPosition < dateCP.YearPosition)
                {
                    // Because of the else, at most one message is reported: with year 3, month 1
                    // and day 0 only the year message appears, although month is also past day.
                    isValidate = false;
                    msg = msg + "\r\n月份份位置不能小于年份位置！";
                }
                else if (dateCP.MonthPosition > dateCP.DayPosition)
                {
                    isValidate = false;
                    msg = msg + "\r\n月份份位置不能大于日份位置！";
                }

                return isValidate;
            }
            catch (Exception err)
            {
                string msg2 = this.GetType().FullName + ".ValidateProperty()在 验证控件的月份位置属性 时出现错误！";
                ErrorLog.LogErrorInfo(BaseAppInfo.ErrorLogFile, msg2 + "\r\n错误信息：" + err.Message);
                TMSException e = new TMSException(msg2 + "错误描述： " + err.Message);
                throw e;
            }
        }
    }
}
