/*
 * Rejects a text control's Indent when it is below zero and puts the reason in msg. Errors such as
 * a failed cast are logged and rethrown as TMSException.
 */
using System;
using NordaTor.TMS.Common.ControlPropertyManage.ControlPropertis;
using NordaTor.TMS.Common.DesignArea;
using NordaTor.Utility;
using NordaTor.TMS.Common.AppException;

namespace NordaTor.TMS.Common.ControlPropertyManage.PropertyValidator
{
    /// <summary>
    /// 缩进空格数验证器(2008.12.02新增)
    /// </summary>
    public class IndentValidator : IPropertyValidator
    {
        /// <summary>
        /// 验证缩进空格数
        /// </summary>
        /// <param name="controlProperty"></param>
        /// <param name="baseControlPanel"></param>
        /// <param name="msg"></param>
        /// <returns></returns>
        public bool ValidateProperty(ControlProperty controlProperty, BaseControlPanel baseControlPanel, out string msg)
        {
            const string methodDisplay = "ValidateProperty()在 验证控件的边框宽度 时出现错误！";

            try
            {
                bool blValid = true;
                // msg is an out parameter, so it must be assigned before returning; it stays empty
                // on success.
                msg = "";

                // The cast throws if the property is not a TextControlProperty, and the catch
                // rethrows that as TMSException.
                TextControlProperty textControlProperty = (TextControlProperty)controlProperty;

                // Zero is allowed: an Indent of 0 returns true with an empty msg, while -1 returns
                // false with the message.
                if (textControlProperty.Indent < 0)
                {
                    blValid = false;
                    msg += "\r\n缩进空格数不能小于0！";
                }

                return blValid;
            }
            catch (Exception ex)
            {
                string methodDescribe = this.GetType().FullName + "." + methodDisplay;
                ErrorLog.LogErrorInfo(BaseAppInfo.ErrorLogFile, methodDescribe + "\r\n错误信息：" + ex.Message);
                TMSException appException = new TMSException(methodDescribe + "错误描述： " + ex.Message);
                throw appException;
            }
        }
    }
}
