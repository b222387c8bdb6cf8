/*
 * Supplies the choices for a data-binding property in a property grid. When the edited object is a
 * ControlProperty, it lists an empty entry followed by the names of the other controls in that
 * object's AllControlList that can take input data. GetStandardValuesSupported and
 * GetStandardValuesExclusive both return true, so the grid shows a drop-down and treats the list
 * as the full set of allowed values. GetStandardValues builds the list again on each call.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using NordaTor.Utility;
using NordaTor.TMS.Common.ControlPropertyManage.ControlPropertis;
using NordaTor.TMS.Common.AppException;

namespace NordaTor.TMS.Common.ControlPropertyManage.PropertyConvertType
{
    /// <summary>
    /// DataBindingListConvert 转换器类。
    /// </summary>
    public class DataBindingListConvert : StringConverter
    {
        /// <summary>
        /// 返回当前类名。
        /// </summary>
        private string ClassName
        {
            // Prefix for the error messages built in this class. The surrounding spaces are part
            // of the text.
            get { return " NordaTor.TMS.Common.ControlPropertyManage.PropertyConvertType.DataBindingListConvert "; }
        }
        #region GetStandardValuesSupported

        /// <summary>
        /// 获取一个值，该值指示此对象是否支持可从提供的上下文中选择的一组标准值。
        /// </summary>
        /// <param name="context">包含可用于提取有关类型转换器的其他信息的信息的 ITypeDescriptorContext </param>
        /// <returns>
        /// 如果 GetStandardValues 应调用以查找数据类型的一组公用值，则为 true；否则为 false。
        /// </returns>
        public override bool GetStandardValuesSupported(ITypeDescriptorContext context)
        {
            // Returning true makes the property grid call GetStandardValues and show its result as
            // a drop-down.
            return true;
        }
        #endregion

        #region StandardValuesCollection

        /// <summary>
        /// 当与格式上下文一起提供时，返回此类型转换器设计用于的数据类型的标准值集合。
        /// </summary>
        /// <param name="context">一个 TypeConverterAttribute ，用来提取有关类型转换器的其它信息。</param>
        /// <returns>
        /// 当与 context 一起提供时，此类型转换器设计用于的数据类型的标准值集合；否则为 null 引用（Visual Basic 中为 Nothing）。
        /// </returns>
        public override StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
        {
            // Built before the try so that the catch can use it in both the log entry and the
            // thrown exception.
            string tErrInfo = ClassName + ".StandardValuesCollection()在 当与格式上下文一起提供时，返回此类型转换器设计用于的数据类型的标准值集合 时出现错误！";
            // Any failure in the body is logged to BaseAppInfo.ErrorLogFile. It is then rethrown
            // as a TMSException whose message joins tErrInfo and the original message.
            try
            {
                //若实例为null 或则 实例不为 ControlProperty
                if (context.Instance == null || !(context.Instance is ControlProperty))
                {
                    // With no ControlProperty to read, an empty collection is returned, so the
                    // drop-down has no entries at all, not even the blank one.
                    return new StandardValuesCollection(new string[] { });
                }
                ControlProperty tControlProperty = (ControlProperty)context.Instance;

                // The same empty result is returned when the property carries no control list to
                // choose from.
                if (tControlProperty.AllControlList == null)
                {
                    return new StandardValuesCollection(new string[] { });
                }
                List<string> tList = new List<string>();

                // The leading empty string lets the user pick no binding. It is always the first
                // entry whenever the list is built.
                tList.Add("");

                for (int i = 0; i < tControlProperty.AllControlList.Count; i++)
                {
                    // A control qualifies only if it can take input data and its name differs from
                    // the edited control's, so a control is never offered a binding to itself. For
                    // example, with controls A (input), B (no input) and the edited C (input), the
                    // list is "", A.
                    if (tControlProperty.AllControlList[i].CanInputData
                        && tControlProperty.AllControlList[i].Name != tControlProperty.Name)
                    {
                        tList.Add(tControlProperty.AllControlList[i].Name);
                    }
                }
                return new StandardValuesCollection(tList.ToArray());
            }
            catch (System.Exception ex)
            {
                //记录错误信息。
                ErrorLog.LogErrorInfo(BaseAppInfo.ErrorLogFile, tErrInfo + "\r\n错误信息：" + ex.Message);
                //把“错误描述”说明保存到异常类里面
                TMSException tErr = new TMSException(tErrInfo + "错误描述： " + ex.Message);
                //抛出异常
                throw tErr;
            }
        }
        #endregion

        #region GetStandardValuesExclusive

        /// <summary>
        /// 获取一个值，该值指示 StandardValuesCollection 是否为独占值集。
        /// </summary>
        /// <param name="context">包含可用于提取有关类型转换器的其他信息的信息的 ITypeDescriptorContext </param>
        /// <returns>
        /// 如果 StandardValuesCollection 为独占值集，则为 true；否则为 false。
        /// (默认为 false)。
        /// </returns>
        public override bool GetStandardValuesExclusive(ITypeDescriptorContext context)
        {
            // Exclusive means the grid accepts only values from the list. Together with the blank
            // first entry, the user can pick a listed control name or nothing.
            return true;
        }
        #endregion

    }
}
