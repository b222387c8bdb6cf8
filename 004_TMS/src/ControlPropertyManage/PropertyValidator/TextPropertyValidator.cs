/*
 * Checks that a text control property's Text has no more than 500 characters, reporting the result
 * through the return value and msg. Unexpected errors are logged and rethrown as TMSException.
 */
using System;
using NordaTor.TMS.Common.ControlPropertyManage.ControlPropertis;
using NordaTor.TMS.Common.Controls;
using NordaTor.TMS.Common.AppException;
using NordaTor.TMS.Common.DesignArea;
using NordaTor.Utility;


namespace NordaTor.TMS.Common.ControlPropertyManage.PropertyValidator
{
    /// <summary>
    /// 文本控件属性（类 TextControlProperty）值验证器，验证属性值的有效性以及能否更改
    /// </summary>
    public class TextPropertyValidator : IPropertyValidator
    {
        /// <summary>
        /// 验证属性对象的 Text 属性的有效性
        /// </summary>
        /// <param name="controlProperty">待验证的属性</param>
        /// <param name="baseControlPanel">属性对象所对应控件的父控件</param>
        /// <param name="msg">错误信息</param>
        /// <returns>true：属性值有效；false：属性值无效</returns>
        public bool ValidateProperty(ControlProperty controlProperty, BaseControlPanel baseControlPanel, out string msg)
        {
            try
            {
                bool ret = true;
                msg = "";

                // The property is cast to LabelControlProperty, and a null Text also throws here.
                // A length of 500 passes and 501 fails.
                if (((LabelControlProperty)controlProperty).Text.Length > 500)
                {
                    ret = false;
                    // The message starts with a line break and is appended, so further checks
                    // could add lines.
                    msg = msg + "\r\n文本的长度不能超过500！";
                }

                return ret;
            }
            catch (Exception ex)
            {
                string exMsg = GetType().FullName + ".ValidateProperty()在 验证控件的名称属性 时出现错误！";
                ErrorLog.LogErrorInfo(BaseAppInfo.ErrorLogFile, exMsg + "\r\n错误信息：" + ex.Message);

                // Callers get a TMSException rather than the raw exception.
                TMSException me = new TMSException(exMsg + "错误描述： " + ex.Message);
                throw me;
            }
        }
    }
}
