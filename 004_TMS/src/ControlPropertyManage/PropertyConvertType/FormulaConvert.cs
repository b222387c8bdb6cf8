/*
 * Controls how a formula property is shown and edited in a property grid. ConvertTo ignores the
 * value it is given and shows the Formula of the LabelControlProperty being edited. It shows a
 * prompt text instead when there is no formula or when the edited object is another type.
 * ConvertFrom passes text back unchanged. Errors in ConvertTo are logged and rethrown as
 * TMSException.
 */
using System;
using NordaTor.TMS.Common.ControlPropertyManage.ControlPropertis;
using NordaTor.TMS.Common.AppException;
using NordaTor.Utility;

namespace NordaTor.TMS.Common.ControlPropertyManage.PropertyConvertType
{
    /// <summary>
    /// 公式的转换器
    /// </summary>
    public class FormulaConvert : System.ComponentModel.TypeConverter, ICustomTypeConvert
    {
        /// <summary>
        /// 类名
        /// </summary>
        private string ClassName
        {
            get
            {
                return "NordaTor.TMS.Common.ControlPropertyManage.PropertyConvertType.FormulaConvert";
            }
        }

        /// <summary>
        /// Only string is added as a target; other targets fall back to the base converter's rules.
        /// </summary>
        public override bool CanConvertTo(System.ComponentModel.ITypeDescriptorContext context, Type destinationType)
        {
            if (destinationType == typeof(System.String))
            {
                return true;
            }

            return base.CanConvertTo(context, destinationType);
        }

        public override object ConvertTo(System.ComponentModel.ITypeDescriptorContext context, System.Globalization.CultureInfo culture, object value, Type destinationType)
        {
            string methodDisplay = ClassName + ".ConvertTo()在 使用指定的上下文和区域性信息将给定的值对象转换为指定的类型 时出现错误！";

            try
            {
                // The text comes from context.Instance, not from value. A null context throws
                // inside the try and surfaces as TMSException.
                if (context.Instance is LabelControlProperty)
                {
                    LabelControlProperty labelControlProperty = (LabelControlProperty)context.Instance;

                    // Both a null and an empty Formula show the prompt, so the grid never displays
                    // a blank cell.
                    if (string.IsNullOrEmpty(labelControlProperty.Formula))
                    {
                        return "<单击按钮设置公式>";
                    }
                    else
                    {
                        return labelControlProperty.Formula;
                    }
                }

                // Any edited object that is not a LabelControlProperty gets the same prompt.
                return "<单击按钮设置公式>";
            }
            catch (Exception ex)
            {
                ErrorLog.LogErrorInfo(BaseAppInfo.ErrorLogFile, methodDisplay + "\r\n错误信息：" + ex.Message);
                TMSException appException = new TMSException(methodDisplay + "错误描述： " + ex.Message);
                throw appException;
            }
        }

        public override bool CanConvertFrom(System.ComponentModel.ITypeDescriptorContext context, Type sourceType)
        {
            if (sourceType == typeof(System.String))
            {
                return true;
            }

            return base.CanConvertFrom(context, sourceType);
        }

        public override object ConvertFrom(System.ComponentModel.ITypeDescriptorContext context, System.Globalization.CultureInfo culture, object value)
        {
            // The input text is returned as is, with no parsing or checking.
            return value.ToString();
        }

        public override bool GetStandardValuesExclusive(System.ComponentModel.ITypeDescriptorContext context)
        {
            return true;
        }
    }
}
