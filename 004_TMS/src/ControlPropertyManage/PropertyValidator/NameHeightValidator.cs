/*
 * Checks that a currency control's name-row height is not negative. When it is, the method returns
 * false with a warning in msg. Any exception, such as a failed cast, is written to the error log
 * file and rethrown as a TMSException.
 */
using System;
using NordaTor.TMS.Common.ControlPropertyManage.ControlPropertis;
using NordaTor.TMS.Common.DesignArea;
using NordaTor.TMS.Common.ControlPropertyManage.PropertyConvertType;
using System.Windows.Forms;

using NordaTor.TMS.Common;

namespace NordaTor.TMS.Common.ControlPropertyManage.PropertyValidator
{
    /// <summary>
    /// 名称行高度 验证器
    /// </summary>
    public class NameHeightValidator : IPropertyValidator
    {
        /// <summary>
        /// 验证 名称行高度
        /// </summary>
        /// <param name="controlProperty"></param>
        /// <returns></returns>
        public bool ValidateProperty(ControlProperty controlProperty, BaseControlPanel baseControlPanel, out string msg)
        {
            try
            {
                bool flag = true;
                msg = "";
                // The direct cast throws when controlProperty is some other ControlProperty type,
                // and the catch below turns that into a TMSException.
                CurrencyControlProperty control = (CurrencyControlProperty)controlProperty;

                // Zero passes, and only values below zero fail. For example, -1 yields false and
                // msg becomes a line break followed by the warning.
                if (control.NameHeight < 0)
                {
                    flag = false;
                    msg += "\r\n名称行高度不能小于0！";
                }

                return flag;
            }
            catch (System.Exception ex)
            {
                string baseComment = this.GetType().FullName + ".ValidateProperty()在 验证控件的边框宽度 时出现错误！";
                // The error is logged before the new exception is thrown, so the log has the entry
                // even if the caller catches the exception.
                NordaTor.Utility.ErrorLog.LogErrorInfo(BaseAppInfo.ErrorLogFile, baseComment + "\r\n错误信息：" + ex.Message);
                AppException.TMSException appException = new AppException.TMSException(baseComment + "错误描述： " + ex.Message);
                throw appException;
            }
        }
    }
}
