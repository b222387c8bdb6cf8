/*
 * Checks a date control's year position. It must be non-negative and no greater than the month
 * position, and at most one message is produced because the second test runs only when the first
 * passes.
 */
using System;

using NordaTor.TMS.Common;
using NordaTor.TMS.Common.Controls;
using NordaTor.TMS.Common.Forms.BaseForms;
using NordaTor.TMS.Common.ControlPropertyManage.ControlPropertis;
using NordaTor.TMS.Common.DesignArea;
using NordaTor.Utility;
using NordaTor.TMS.Common.AppException;

namespace NordaTor.TMS.Common.ControlPropertyManage.PropertyValidator
{
    /// <summary>
    /// 年份位置 的验证器类。
    /// </summary>
    public class YearPositionValidator : IPropertyValidator
    {
        public bool ValidateProperty(ControlPropertyManage.ControlPropertis.ControlProperty controlProperty, BaseControlPanel baseControlPanel, out string msg)
        {
            try
            {
                bool flag = true;
                msg = "";
                // The cast throws for any property that is not a DateControlProperty; the catch
                // logs that and rethrows a TMSException.
                DateControlProperty dateProperty = (DateControlProperty)controlProperty;

                if (dateProperty.YearPosition < 0)
                {
                    flag = false;
                    msg = msg + "\r\n年份位置不能小于0！";
                }
                else
                {
                    // Reached only when YearPosition is at least 0. Equal positions pass, while
                    // YearPosition 2 with MonthPosition 1 fails.
                    if (dateProperty.YearPosition > dateProperty.MonthPosition)
                    {
                        flag = false;
                        msg = msg + "\r\n年份位置不能大于月份位置！";
                    }
                }


                return flag;

            }
            catch (Exception e)
            {
                string info = this.GetType().FullName + ".ValidateProperty()在 验证控件的年份位置属性 时出现错误！";
                ErrorLog.LogErrorInfo(BaseAppInfo.ErrorLogFile, info + "\r\n错误信息：" + e.Message);
                TMSException newException = new TMSException(info + "错误描述： " + e.Message);
                throw newException;
            }
        }
    }
}
