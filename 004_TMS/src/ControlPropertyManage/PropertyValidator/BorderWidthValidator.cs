/*
 * Checks that a control property's border width is at least 0.2 and returns the result, with an
 * error message in the out parameter. The wording speaks of line width for LineControlProperty and
 * of border width otherwise. Any exception is written to the error log file and thrown again
 * inside a TMSException.
 */
using System;
using NordaTor.TMS.Common.ControlPropertyManage.ControlPropertis;
using NordaTor.TMS.Common.DesignArea;
using NordaTor.Utility;

namespace NordaTor.TMS.Common.ControlPropertyManage.PropertyValidator
{
    /// <summary>
    /// 边框宽度验证
    /// </summary>
    public class BorderWidthValidator : IPropertyValidator
    {
        /// <summary>
        /// 验证属性设置的正确性
        /// </summary>
        /// <param name="controlProperty">属性</param>
        /// <param name="baseControlPanel">控件面版</param>
        /// <param name="msg">错误信息</param>
        /// <returns>true：验证通过；false：验证失败</returns>
        public bool ValidateProperty(ControlProperty controlProperty, BaseControlPanel baseControlPanel, out string msg)
        {
            try
            {
                bool ok = true;
                // msg is set before any check so that every normal return assigns it. It stays
                // empty when the width passes.
                msg = "";

                // The comparison is strict, so 0.2 passes and 0.19 fails. Each message starts with
                // a line break.
                if (controlProperty.BorderWidth < 0.2m)
                {
                    ok = false;
                    if (controlProperty is LineControlProperty)
                    {
                        msg += "\r\n线宽不能小于0.2！";
                    }
                    else if (controlProperty is ControlProperty)
                    {
                        msg += "\r\n边框宽度不能小于0.2！";
                    }
                }
                return ok;
            }
            catch (Exception ex)
            {
                // A null property also lands here, because reading BorderWidth throws. The text
                // names the method for the log.
                string msg2 = this.GetType().FullName + ".ValidateProperty()在 验证控件的边框宽度 时出现错误！";
                ErrorLog.LogErrorInfo(BaseAppInfo.ErrorLogFile, msg2 + "\r\n错误信息：" + ex.Message);
                Common.AppException.TMSException newEx = new Common.AppException.TMSException(msg2 + "错误描述： " + ex.Message);
                throw newEx;
            }
        }
    }
}
