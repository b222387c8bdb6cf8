/*
 * Checks that a control's tab order value is at least -1, returning false with a message for
 * anything smaller.
 */
using System;

using NordaTor.TMS.Common.Controls;
using NordaTor.TMS.Common.Forms.BaseForms;
using NordaTor.TMS.Common.ControlPropertyManage.ControlPropertis;
using NordaTor.TMS.Common.DesignArea;
using NordaTor.Utility;
using NordaTor.TMS.Common.AppException;

namespace NordaTor.TMS.Common.ControlPropertyManage.PropertyValidator
{
    /// <summary>
    /// Tab键次序 的验证器类。
    /// </summary>
    public class TabIndexValidator : IPropertyValidator
    {
        public bool ValidateProperty(ControlPropertyManage.ControlPropertis.ControlProperty controlProperty, BaseControlPanel baseControlPanel, out string msg)
        {
            try
            {
                bool flag = true;
                msg = "";

                // -1 passes, since the message gives it as the value for a control that takes no
                // Tab key. For example, -2 fails, and msg then holds a line break followed by the
                // reason.
                if (controlProperty.TabIndex < -1)
                {
                    flag = false;
                    msg = msg + "\r\nTab键次序不能小于-1！(-1表示控件不接受Tab键)";
                }

                return flag;

            }
            catch (Exception e)
            {
                string info = this.GetType().FullName + ".ValidateProperty()在 验证控件的边框宽度 时出现错误！";
                ErrorLog.LogErrorInfo(BaseAppInfo.ErrorLogFile, info + "\r\n错误信息：" + e.Message);
                TMSException newException = new TMSException(info + "错误描述： " + e.Message);
                throw newException;
            }
        }
    }
}
