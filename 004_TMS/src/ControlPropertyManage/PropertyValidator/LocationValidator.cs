/*
 * Checks that a control's border width is at least 0.2. A smaller value makes ValidateProperty
 * return false with a message appended. Any exception is logged and rethrown as TMSException.
 */
using System;
using System.Windows.Forms;
using NordaTor.TMS.Common.DesignArea;
using NordaTor.TMS.Common.Controls;
using NordaTor.TMS.Common.SaversAndLoaders;
using NordaTor.TMS.Common.ControlPropertyManage;
using NordaTor.TMS.Common.AppException;
using NordaTor.Utility;

namespace NordaTor.TMS.Common.ControlPropertyManage.PropertyValidator
{
    /// <summary>
    /// 控件边框宽度设置正确性验证接口
    /// 边框线宽不能小于0.2。
    /// </summary>
    public class LocationValidator : IPropertyValidator
    {
        #region IPropertyValidator 成员

        public bool ValidateProperty(NordaTor.TMS.Common.ControlPropertyManage.ControlPropertis.ControlProperty controlProperty, BaseControlPanel baseControlPanel, out string msg)
        {
            try
            {
                bool OK = true;
                // msg is set before the check, so a passing property yields an empty string rather
                // than null.
                msg = "";

                // Decimal comparison: 0.1 fails, while exactly 0.2 passes.
                if (controlProperty.BorderWidth < 0.2M)      
                {
                    OK = false;
                    msg += "\r\n线宽不能小于0.2！";
                }
                return OK;
            }
            catch (Exception ex)
            {
                string error = GetType().FullName + ".ValidateProperty()在 验证控件的边框宽度 时出现错误！";
                ErrorLog.LogErrorInfo(BaseAppInfo.ErrorLogFile, error + "\r\n错误信息：" + ex.Message);
                NordaTor.TMS.Common.AppException.TMSException newEx = new TMSException(error + "错误描述： " + ex.Message);
                throw newEx;
            }
        }

        #endregion
    }
}
