/*
 * Gives the property grid a drop-down of choices for a string property: an empty entry followed by
 * the names of the panel's controls whose TypeIdentity is "ComboBox". The grid calls
 * GetStandardValuesSupported to turn the list on, GetStandardValues to fill it from the
 * ControlPanelProperty being edited, and GetStandardValuesExclusive to limit input to that list.
 */
using System;
using System.Collections.Generic;

using System.ComponentModel;
 
using NordaTor.TMS.Common.ControlPropertyManage.ControlPropertis;
using NordaTor.TMS.Common.DesignArea;
using NordaTor.TMS.Common.Controls;
using NordaTor.TMS.Common.AppException;
using NordaTor.Utility;


namespace NordaTor.TMS.Common.ControlPropertyManage.PropertyConvertType
{
    public class TicketNOControlConvert: StringConverter
    {
        #region 私有成员

        private string ClassName
        {
            get
            {
                return " NordaTor.TMS.Common.ControlPropertyManage.PropertyConvertType.TicketNOControlConvert";
            }
        }
        #endregion

        #region 公共方法
        /// <summary>
        /// 获取一个值的指示指是否应包括一个标准的值列表
        /// </summary>
        /// <param name="context"></param>
        /// <returns></returns>
        public override bool GetStandardValuesSupported(ITypeDescriptorContext context)
        {
            return true;
        }
        /// <summary>
        /// 标准值列表
        /// </summary>
        /// <param name="context"></param>
        /// <returns></returns>
        public override StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
        {
            string errorMsg = this.ClassName + ".StandardValuesCollection()在 当与格式上下文一起提供时，返回此类型转换器设计用于的数据类型的标准值集合 时出现错误！";
            try
            {
                // A missing or foreign edited object, or a panel with no controls, yields an empty
                // list, so in those cases not even the empty entry is offered. A null context
                // throws here and reaches the catch below, which logs it and rethrows it as
                // TMSException.
                if (context.Instance == null || !(context.Instance is ControlPanelProperty))
                {
                    return new StandardValuesCollection(new string[] { });
                }

                ControlPanelProperty panelProperty = (ControlPanelProperty)context.Instance;

                if (panelProperty.AllControlList == null || panelProperty.AllControlList.Count == 0)
                {
                    return new StandardValuesCollection(new string[] { });
                }

                List<string> comNames = new List<string>();
                // The leading empty string lets the user clear the choice; for controls TextBox
                // "t1", ComboBox "c1" and ComboBox "c2" the list is "", "c1", "c2".
                comNames.Add("");
                for (int i = 0; i < panelProperty.AllControlList.Count; i++)
                {
                    if (panelProperty.AllControlList[i].TypeIdentity == "ComboBox")
                    {
                        comNames.Add(panelProperty.AllControlList[i].Name);
                    }
                }
                return new StandardValuesCollection(comNames.ToArray());
            }
            catch (System.Exception e)
            {
                ErrorLog.LogErrorInfo(BaseAppInfo.ErrorLogFile, errorMsg + "\r\n错误信息：" + e.Message);
                TMSException ex = new TMSException(errorMsg + "错误描述： " + e.Message);
                throw ex;
            }
        }
        /// <summary>
        /// 获取一个值指示是否StandardValuesCollection是一个无例外
        /// 的值是StandardValuesCollection的一部
        /// 在此类型转换器支持的标准值。
        /// </summary>
        /// <param name="context"></param>
        /// <returns></returns>
        public override bool GetStandardValuesExclusive(ITypeDescriptorContext context)
        {
            // True makes the list exclusive, so the grid accepts only names taken from it.
            return true;
        }
        #endregion
    }
}
