/*
 * Requires a label-type control property that has a formula to be read-only. Every other property
 * type passes without checks. A failure returns false with an explanatory message. An exception
 * raised during the check is logged and rethrown as TMSException.
 */
using System;
using System.Windows.Forms;
using NordaTor.TMS.Common.DesignArea;
using NordaTor.TMS.Common.Controls;
using NordaTor.TMS.Common.SaversAndLoaders;
using NordaTor.TMS.Common.ControlPropertyManage;
using System.ComponentModel;
using NordaTor.TMS.Common.AppException;
using NordaTor.Utility;

namespace NordaTor.TMS.Common.ControlPropertyManage.PropertyValidator
{
    /// <summary>
    /// 控件属性(公式 和 只读)设置正确性验证接口
    /// 1：LabelBox的Formula不为空时，则Readonly必须为true.
    /// 目前 此验证只使用于LabelBox控件
    /// </summary>
    public class ReadOnlyPropertyValidator : IPropertyValidator
    {
        public ReadOnlyPropertyValidator()
        {
        }

        #region IPropertyValidator 成员

        public bool ValidateProperty(NordaTor.TMS.Common.ControlPropertyManage.ControlPropertis.ControlProperty controlProperty, BaseControlPanel baseControlPanel, out string msg)
        {
            try
            {
                bool OK = true;
                msg = "";

                // The is-test also matches subclasses of LabelControlProperty, so they get the
                // same rule.
                if (controlProperty is ControlPropertis.LabelControlProperty)       //是LabelBox
                {
                    ControlPropertis.LabelControlProperty controlProp = (ControlPropertis.LabelControlProperty)controlProperty;
                    // Null and empty both count as no formula; a formula made only of spaces still
                    // counts as set and so requires ReadOnly.
                    if (string.IsNullOrEmpty(controlProp.Formula))          //公式为空
                    {
                        OK = true;
                    }
                    else                                                      //公式不为空
                    {
                        // With a formula present, the outcome depends on ReadOnly alone: formula
                        // "A+B" with ReadOnly false fails, and with ReadOnly true passes.
                        if (controlProp.ReadOnly)                           //只读是“是”
                        {
                            OK = true;
                        }
                        else
                        {
                            OK = false;
                            // The message is appended with a leading line break, matching the
                            // format used by the border-width validator.
                            msg += "\r\n控件在定义公式后，其【只读】属性必须为“是”。";
                        }
                    }
                }
                else
                {
                    // Non-label properties pass here, so msg stays empty for them.
                    OK = true;      //对于非LabelBox控件，只需要返回真即可！
                }

                return OK;
            }
            catch (Exception ex)
            {
                string error = GetType().FullName + ".ValidateProperty()在 验证控件的只读属性 时出现错误！";
                ErrorLog.LogErrorInfo(BaseAppInfo.ErrorLogFile, error + "\r\n错误信息：" + ex.Message);
                NordaTor.TMS.Common.AppException.TMSException newEx = new TMSException(error + "错误描述： " + ex.Message);
                throw newEx;
            }
        }

        #endregion 
    }
}
