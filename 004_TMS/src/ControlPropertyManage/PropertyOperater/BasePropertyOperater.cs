/*
 * Decides whether a control property may be changed by checking other properties on the same
 * property object against rules that subclasses register per property name. The constructor
 * creates an empty rule dictionary and passes it to the overridable
 * SetInvalidateInfoForPropertyCanChange_, which fills it. Each ValidatePropertyCanChange overload
 * then looks up the rules for the requested property, reads each related property by reflection
 * and compares it with the value that permits a change. It returns an empty string when the change
 * is allowed, otherwise a readable explanation. Any failure is logged and rethrown as
 * TMSException.
 */
using System;
using System.Reflection;
using System.Collections.Generic;
using System.Text;

using NordaTor.TMS.Common.AppException;
using NordaTor.TMS.Common.ControlPropertyManage.PropertyAttributeHelper;
using NordaTor.TMS.Common.ControlPropertyManage.ControlPropertis;
using NordaTor.TMS.Common.ControlPropertyManage.PropertyValidator;

using NordaTor.Utility;

namespace NordaTor.TMS.Common.ControlPropertyManage.PropertyOperater {
    /// <summary>
    /// 属性操作类
    /// </summary>
    public class BasePropertyOperater {

        // 属性能否改变的信息集合
        private Dictionary<string, CanChangeValidateInfoCollection> mInvalidateInfoForPropertyCanChange;// 属性能否改变的验证信息集合

        /// <summary>
        /// 属性操作类的构造函数
        /// </summary>
        public BasePropertyOperater() {
            // The hook is called from the base constructor, so a subclass override runs before the
            // subclass constructor body and cannot rely on fields that body sets.
            try {
                // 初始化属性能否改变的验证信息集合
                mInvalidateInfoForPropertyCanChange = new Dictionary<string, CanChangeValidateInfoCollection>();

                // 设置属性能否改变的验证信息集合
                this.SetInvalidateInfoForPropertyCanChange_(mInvalidateInfoForPropertyCanChange);
            } catch (Exception ex) {
                // Failures while building the rules are written to the error log and surface as
                // TMSException, so constructing the operator fails outright.
                string errorInfo = "NordaTor.TMS.Common.ControlPropertyManage.PropertyOperater类的构造函数 出现错误！";
                ErrorLog.LogErrorInfo(BaseAppInfo.ErrorLogFile, errorInfo + "\r\n错误信息：" + ex.Message);

                Exception e2 = new TMSException(errorInfo + "错误描述： " + ex.Message);
                throw e2;
            }
        }

        /// <summary>
        /// 设置相应属性能否改变的验证信息集合
        /// </summary>
        /// <param name="invalidateInfoForPropertyCanChange">用于向其中添加信息的属性能否改变的验证信息</param>
        protected virtual void SetInvalidateInfoForPropertyCanChange_(Dictionary<string, CanChangeValidateInfoCollection> invalidateInfoForPropertyCanChange) {
        }

        /// <summary>
        /// 验证指定属性对象的指定属性能否改变为指定值（供控件类成员变量调用，以得知属性能否修改）
        /// </summary>
        /// <param name="controlProperty">属性对象</param>
        /// <param name="propertyName">属性对象的成员属性名称</param>
        /// <param name="propertyChineseName">属性对象的成员属性中文名称</param>
        /// <param name="newValue">属性对象的成员属性将被改变的值</param>
        /// <returns>可修改时返回空字符串，不可修改时则返回具体的错误描述字符串</returns>
        public string ValidatePropertyCanChange(ControlProperty controlProperty, string propertyName, string propertyChineseName, object newValue) {
            try {
                // A property with no registered rules is always allowed to change, as the else
                // branch returns an empty string.
                if (mInvalidateInfoForPropertyCanChange.ContainsKey(propertyName)) {
                    CanChangeValidateInfoCollection validateInfos = mInvalidateInfoForPropertyCanChange[propertyName];
                    PropertyChangeValidateInfo validateInfo = null;
                    Dictionary<string, bool> canChangeOrNot = new Dictionary<string, bool>();
                    StringBuilder sbValidateFailedReason = new StringBuilder();
                    // The loop evaluates every rule, even after the outcome is already decided,
                    // because the explanation text lists all conditions.
                    for (int i = 0; i < validateInfos.Count; i++) {
                        validateInfo = validateInfos[i];
                        // GetProperty returns null when no public property has that name, and the
                        // next dereference then throws into the catch below.
                        PropertyInfo relatedPropertyInfo = controlProperty.GetType().GetProperty(validateInfo.RelatedPropertyName);
                        string relatedPropertyChineseName = "";
                        // The display name is taken from the attribute's ToString(); it stays
                        // empty when the related property carries no such attribute.
                        object[] chinesePropertyNames = relatedPropertyInfo.GetCustomAttributes(typeof(ChinesePropertyNameAttribute), true);
                        if (chinesePropertyNames.Length > 0) {
                            relatedPropertyChineseName = chinesePropertyNames[0].ToString();
                        }
                        // A null current value makes Equals throw, which ends in TMSException.
                        // Boxed values compare by value, so the registered value must be of the
                        // same type as the property.
                        if (relatedPropertyInfo.GetValue(controlProperty, null).Equals(validateInfo.ValueCanChange)) {
                            // Results are keyed by related property name, so two rules naming the
                            // same related property make Add throw an ArgumentException.
                            canChangeOrNot.Add(validateInfo.RelatedPropertyName, true);
                        } else {
                            canChangeOrNot.Add(validateInfo.RelatedPropertyName, false);
                        }
                        // Each rule adds one numbered line, for example "
                        // 1.【name】为“description”", whether or not that rule was met.
                        sbValidateFailedReason.Append("  ").Append(i + 1).Append(".【").Append(relatedPropertyChineseName).Append("】为“").Append(validateInfo.ValueCanchangeChineseDescription).Append("”\r\n");
                    }
                    // And mode: the change is allowed only when every rule matched. If rule 1
                    // matches and rule 2 does not, the header plus both numbered lines is
                    // returned. With zero rules the loop finds no false result, so the change is
                    // allowed.
                    if (validateInfos.CanChangeValidateTypes == CanChangeValidateTypes.And) {
                        sbValidateFailedReason.Insert(0, "【" + propertyChineseName + "】只有在同时满足下列条件时才可修改：\r\n\r\n");
                        bool bResult = true;
                        foreach (bool result in canChangeOrNot.Values) {
                            if (!result) {
                                bResult = false;
                                break;
                            }
                        }
                        if (bResult) {
                            return "";
                        }
                        return sbValidateFailedReason.ToString();
                    }
                    // Any mode other than And is treated as Or: one match allows the change. With
                    // zero rules nothing matches, so the header alone is returned as a refusal.
                    sbValidateFailedReason.Insert(0, "【" + propertyChineseName + "】只有在满足下列条件之一时才可修改：\r\n\r\n");
                    bool bIfHavePropertyValueMatched = false;
                    foreach (bool result in canChangeOrNot.Values) {
                        if (result) {
                            bIfHavePropertyValueMatched = true;
                            break;
                        }
                    }
                    if (bIfHavePropertyValueMatched) {
                        return "";
                    }
                    return sbValidateFailedReason.ToString();
                } else {
                    return "";
                }
            } catch (Exception ex) {
                // The message uses the runtime type name, so a log entry names the concrete
                // subclass that failed.
                string errorInfo = this.GetType().FullName + ".ValidatePropertyCanChange()在 验证指定属性对象的指定属性能否改变为指定值 时出现错误！";
                ErrorLog.LogErrorInfo(BaseAppInfo.ErrorLogFile, errorInfo + "\r\n错误信息：" + ex.Message);

                Exception e2 = new TMSException(errorInfo + "错误描述： " + ex.Message);
                throw e2;
            }
        }
        
        /// <summary>
        /// 验证指定属性对象的指定属性能否改变为指定值（供设计工具类调用，以得知属性能否修改）
        /// </summary>
        /// <param name="conrolPanelProperty">属性对象</param>
        /// <param name="propertyName">属性对象的成员属性名称</param>
        /// <param name="propertyChineseName">属性对象的成员属性中文名称</param>
        /// <param name="newValue">属性对象的成员属性将被改变的值</param>
        /// <returns>可修改时返回空字符串，不可修改时则返回具体的错误描述字符串</returns>
        public string ValidatePropertyCanChange(ControlPanelProperty conrolPanelProperty, string propertyName, string propertyChineseName, object newValue) {
            // Same rule evaluation as the ControlProperty overload, applied to a
            // ControlPanelProperty. The two overloads must be kept in step when either changes.
            try {
                if (mInvalidateInfoForPropertyCanChange.ContainsKey(propertyName)) {
                    CanChangeValidateInfoCollection validateInfos = mInvalidateInfoForPropertyCanChange[propertyName];
                    PropertyChangeValidateInfo validateInfo = null;
                    Dictionary<string, bool> canChangeOrNot = new Dictionary<string, bool>();
                    StringBuilder sbValidateFailedReason = new StringBuilder();
                    for (int i = 0; i < validateInfos.Count; i++) {
                        validateInfo = validateInfos[i];
                        PropertyInfo relatedPropertyInfo = conrolPanelProperty.GetType().GetProperty(validateInfo.RelatedPropertyName);
                        string relatedPropertyChineseName = "";
                        object[] chinesePropertyNames = relatedPropertyInfo.GetCustomAttributes(typeof(ChinesePropertyNameAttribute), true);
                        if (chinesePropertyNames.Length > 0) {
                            relatedPropertyChineseName = chinesePropertyNames[0].ToString();
                        }
                        if (relatedPropertyInfo.GetValue(conrolPanelProperty, null).Equals(validateInfo.ValueCanChange)) {
                            canChangeOrNot.Add(validateInfo.RelatedPropertyName, true);
                        } else {
                            canChangeOrNot.Add(validateInfo.RelatedPropertyName, false);
                        }
                        sbValidateFailedReason.Append("  ").Append(i + 1).Append(".【").Append(relatedPropertyChineseName).Append("】为“").Append(validateInfo.ValueCanchangeChineseDescription).Append("”\r\n");
                    }
                    if (validateInfos.CanChangeValidateTypes == CanChangeValidateTypes.And) {
                        sbValidateFailedReason.Insert(0, "【" + propertyChineseName + "】只有在同时满足下列条件时才可修改：\r\n\r\n");
                        bool bResult = true;
                        foreach (bool result in canChangeOrNot.Values) {
                            if (!result) {
                                bResult = false;
                                break;
                            }
                        }
                        if (bResult) {
                            return "";
                        }
                        return sbValidateFailedReason.ToString();
                    }
                    sbValidateFailedReason.Insert(0, "【" + propertyChineseName + "】只有在满足下列条件之一时才可修改：\r\n\r\n");
                    bool bIfHavePropertyValueMatched = false;
                    foreach (bool result in canChangeOrNot.Values) {
                        if (result) {
                            bIfHavePropertyValueMatched = true;
                            break;
                        }
                    }
                    if (bIfHavePropertyValueMatched) {
                        return "";
                    }
                    return sbValidateFailedReason.ToString();
                } else {
                    return "";
                }
            } catch (Exception ex) {
                string errorInfo = this.GetType().FullName + ".ValidatePropertyCanChange()在 验证指定属性对象的指定属性能否改变为指定值 时出现错误！";
                ErrorLog.LogErrorInfo(BaseAppInfo.ErrorLogFile, errorInfo + "\r\n错误信息：" + ex.Message);

                Exception e2 = new TMSException(errorInfo + "错误描述： " + ex.Message);
                throw e2;
            }
        }

        /// <summary>
        /// 重置相应属性的已更改标记为False
        /// </summary>
        /// <param name="property">需要重置属性已更改标记的相应属性对象</param>
        public virtual void SetChangedToFalse(BaseProperty property) {
        }
    }
}
