/*
 * Copies the date-specific settings between a DateControl and its DateControlProperty, extending
 * the label operator it derives from. Every override calls its base version first, so label
 * settings are handled before the date ones. GetProperty takes a snapshot of the control,
 * CheckPropertyChanged records which values still match the control, SetProperty writes values
 * back, and SetChangedToFalse clears the pending change flags. SetValidatorList and
 * SetInvalidateInfoForPropertyCanChange_ register validators and rules for each property. Each
 * method logs any error under the runtime type's name and rethrows it as TMSException.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using NordaTor.TMS.Common.ControlPropertyManage.PropertyValidator;
using NordaTor.TMS.Common.Controls;
using NordaTor.TMS.Common.ControlPropertyManage.ControlPropertis;
using NordaTor.Utility;
using NordaTor.TMS.Common.AppException;

namespace NordaTor.TMS.Common.ControlPropertyManage.PropertyOperater
{
    /// <summary>
    /// 日期控件属性操作类
    /// </summary>
    public class DatePropertyOperater : LabelPropertyOperater
    {
        #region 方法

        /// <summary>
        /// 将控件的属性，应用到属性对象上
        /// </summary>
        /// <param name="control"></param>
        /// <param name="controlProperty"></param>
        protected override void GetProperty(BaseControl control, ControlProperty controlProperty)
        {
            const string methodDisplay = "GetProperty()在 获取控件的属性，应用到属性对象上 时出现错误！";

            try
            {
                // The base call fills the inherited label settings; only the date-specific ones
                // are copied below.
                base.GetProperty(control, controlProperty);

                // Both casts throw when given another control or property type, and the catch
                // turns that into TMSException.
                DateControl dateControl = (DateControl)(control);
                DateControlProperty dateProperty = (DateControlProperty)(controlProperty);

                #region 特有属性
                {
                    // Each setting follows the same three steps: copy the control's value, mark it
                    // Defined, and mark it not Changed. Right after this call, these ten settings
                    // mirror the control with nothing pending for SetProperty.
                    dateProperty.ReadOnly = dateControl.ReadOnly;
                    dateProperty.ReadOnlyDefined = true;
                    dateProperty.ReadOnlyChanged = false;

                    dateProperty.PrintDateName = dateControl.PrintDateName;
                    dateProperty.PrintDateNameDefined = true;
                    dateProperty.PrintDateNameChanged = false;

                    dateProperty.Date = dateControl.Date;
                    dateProperty.DateDefined = true;
                    dateProperty.DateChanged = false;

                    dateProperty.Format = dateControl.Format;
                    dateProperty.FormatDefined = true;
                    dateProperty.FormatChanged = false;

                    dateProperty.Style = dateControl.Style;
                    dateProperty.StyleDefined = true;
                    dateProperty.StyleChanged = false;

                    dateProperty.DisplayPreviewDateName = dateControl.DisplayPreviewDateName;
                    dateProperty.DisplayPreviewDateNameDefined = true;
                    dateProperty.DisplayPreviewDateNameChanged = false;

                    dateProperty.YearPosition = dateControl.YearPosition;
                    dateProperty.YearPositionDefined = true;
                    dateProperty.YearPositionChanged = false;

                    dateProperty.MonthPosition = dateControl.MonthPosition;
                    dateProperty.MonthPositionDefined = true;
                    dateProperty.MonthPositionChanged = false;

                    dateProperty.DayPosition = dateControl.DayPosition;
                    dateProperty.DayPositionDefined = true;
                    dateProperty.DayPositionChanged = false;

                    // This is the last of the ten date settings. A new setting needs the same
                    // three lines here and matching lines in CheckPropertyChanged, SetProperty and
                    // SetChangedToFalse.
                    dateProperty.SupportThirteenMonth = dateControl.SupportThirteenMonth;
                    dateProperty.SupportThirteenMonthDefined = true;
                    dateProperty.SupportThirteenMonthChanged = false;
                }
                #endregion
            }
            catch (Exception ex)
            {
                // The runtime type's full name prefixes the message, so a subclass's errors are
                // logged under the subclass name.
                string methodDescribe = this.GetType().FullName + "." + methodDisplay;
                ErrorLog.LogErrorInfo(BaseAppInfo.ErrorLogFile, methodDescribe + "\r\n错误信息：" + ex.Message);
                TMSException appException = new TMSException(methodDescribe + "错误描述： " + ex.Message);
                throw appException;
            }
        }

        /// <summary>
        /// 审查控件与属性对象的对应属性是否相同，若不相同，设置属性对象相应的标志
        /// </summary>
        /// <param name="control"></param>
        /// <param name="controlProperty"></param>
        protected override void CheckPropertyChanged(BaseControl control, ControlProperty controlProperty)
        {
            const string methodDisplay = "CheckPropertyChanged()在 审查控件与属性对象的对应属性是否相同，若不相同，设置属性对象相应的标志 时出现错误！";

            try
            {
                base.CheckPropertyChanged(control, controlProperty);

                // Nothing is written to the control here; only the object's Defined flags are
                // updated.
                DateControl dateControl = (DateControl)(control);
                DateControlProperty dateProperty = (DateControlProperty)(controlProperty);


                #region 特有属性
                {
                    // Each Defined flag is reset to whether the object's value equals the
                    // control's. With the control's ReadOnly true and the object's false,
                    // ReadOnlyDefined becomes false. Changed flags are left alone.
                    dateProperty.ReadOnlyDefined = (dateProperty.ReadOnly == dateControl.ReadOnly);
                    dateProperty.PrintDateNameDefined = (dateProperty.PrintDateName == dateControl.PrintDateName);
                    dateProperty.DateDefined = (dateProperty.Date == dateControl.Date);
                    dateProperty.FormatDefined = (dateProperty.Format == dateControl.Format);
                    dateProperty.StyleDefined = (dateProperty.Style == dateControl.Style);
                    dateProperty.DisplayPreviewDateNameDefined = (dateProperty.DisplayPreviewDateName == dateControl.DisplayPreviewDateName);
                    dateProperty.YearPositionDefined = (dateProperty.YearPosition == dateControl.YearPosition);
                    dateProperty.MonthPositionDefined = (dateProperty.MonthPosition == dateControl.MonthPosition);
                    dateProperty.DayPositionDefined = (dateProperty.DayPosition == dateControl.DayPosition);
                    dateProperty.SupportThirteenMonthDefined = (dateProperty.SupportThirteenMonth == dateControl.SupportThirteenMonth);
                }
                #endregion
            }
            catch (Exception ex)
            {
                string methodDescribe = this.GetType().FullName + "." + methodDisplay;
                ErrorLog.LogErrorInfo(BaseAppInfo.ErrorLogFile, methodDescribe + "\r\n错误信息：" + ex.Message);
                TMSException appException = new TMSException(methodDescribe + "错误描述： " + ex.Message);
                throw appException;
            }
        }

        /// <summary>
        /// 将属性对象设置到控件上
        /// </summary>
        /// <param name="control"></param>
        /// <param name="controlProperty"></param>
        protected override void SetProperty(BaseControl control, ControlProperty controlProperty, bool flag)
        {
            const string methodDisplay = "SetProperty()在 将属性对象设置到控件上 时出现错误！";

            try
            {
                // The flag argument chooses between a full write and a partial one. It is passed
                // to the base so the label settings follow the same rule.
                base.SetProperty(control, controlProperty, flag);

                // As in GetProperty, a mismatched control or property type fails the cast and is
                // rethrown as TMSException.
                DateControl dateControl = (DateControl)(control);
                DateControlProperty dateProperty = (DateControlProperty)(controlProperty);


                #region 特有属性
                {
                    // A setting is written when its Changed flag is set or when flag is true. With
                    // flag false and only FormatChanged true, only Format reaches the control;
                    // with flag true, all ten are written.
                    if (dateProperty.ReadOnlyChanged || flag)
                    {
                        dateControl.ReadOnly = dateProperty.ReadOnly;
                    }

                    if (dateProperty.PrintDateNameChanged || flag)
                    {
                        dateControl.PrintDateName = dateProperty.PrintDateName;
                    }

                    if (dateProperty.DateChanged || flag)
                    {
                        dateControl.Date = dateProperty.Date;
                    }

                    if (dateProperty.FormatChanged || flag)
                    {
                        dateControl.Format = dateProperty.Format;
                    }

                    if (dateProperty.StyleChanged || flag)
                    {
                        dateControl.Style = dateProperty.Style;
                    }

                    if (dateProperty.DisplayPreviewDateNameChanged || flag)
                    {
                        dateControl.DisplayPreviewDateName = dateProperty.DisplayPreviewDateName;
                    }

                    if (dateProperty.YearPositionChanged || flag)
                    {
                        dateControl.YearPosition = dateProperty.YearPosition;
                    }

                    if (dateProperty.MonthPositionChanged || flag)
                    {
                        dateControl.MonthPosition = dateProperty.MonthPosition;
                    }

                    if (dateProperty.DayPositionChanged || flag)
                    {
                        dateControl.DayPosition = dateProperty.DayPosition;
                    }

                    // Changed flags are not cleared here; SetChangedToFalse does that.
                    if (dateProperty.SupportThirteenMonthChanged || flag)
                    {
                        dateControl.SupportThirteenMonth = dateProperty.SupportThirteenMonth;
                    }
                }
                #endregion
            }
            catch (Exception ex)
            {
                string methodDescribe = this.GetType().FullName + "." + methodDisplay;
                ErrorLog.LogErrorInfo(BaseAppInfo.ErrorLogFile, methodDescribe + "\r\n错误信息：" + ex.Message);
                TMSException appException = new TMSException(methodDescribe + "错误描述： " + ex.Message);
                throw appException;
            }
        }

        /// <summary>
        /// 设置验证器列表
        /// </summary>
        protected override void SetValidatorList()
        {
            const string methodDisplay = "SetValidatorList()在 设置验证器列表 时出现错误！";

            try
            {
                // Base validators are added first. After that, ReadOnly and the year, month and
                // day positions each get their own validator keyed by property name, while the
                // other six date settings get none here.
                base.SetValidatorList();

                //属性名称: ReadOnly
                AddPropertyValidator("ReadOnly", new ReadOnlyPropertyValidator());

                //属性名称: YearPosition
                AddPropertyValidator("YearPosition", new YearPositionValidator());

                //属性名称: MonthPosition
                AddPropertyValidator("MonthPosition", new MonthPositionValidator());

                //属性名称: DayPosition
                AddPropertyValidator("DayPosition", new DayPositionValidator());
            }
            catch (Exception ex)
            {
                string methodDescribe = this.GetType().FullName + "." + methodDisplay;
                ErrorLog.LogErrorInfo(BaseAppInfo.ErrorLogFile, methodDescribe + "\r\n错误信息：" + ex.Message);
                TMSException appException = new TMSException(methodDescribe + "错误描述： " + ex.Message);
                throw appException;
            }
        }

        /// <summary>
        /// 设置用于验证属性是否更改的定义信息
        /// </summary>
        /// <param name="invalidateInfoForPropertyCanChange"></param>
        protected override void SetInvalidateInfoForPropertyCanChange_(Dictionary<string, CanChangeValidateInfoCollection> invalidateInfoForPropertyCanChange)
        {
            const string methodDisplay = "SetInvalidateInfoForPropertyCanChange()在 设置用于验证属性是否更改的定义信息 时出现错误！";

            try
            {
                // Base entries are added first. Dictionary.Add throws ArgumentException if a key
                // such as Date or PrintDateName is already present, and the catch rethrows that as
                // TMSException, so each key can be registered only once per dictionary.
                base.SetInvalidateInfoForPropertyCanChange_(invalidateInfoForPropertyCanChange);

                // One variable is reused, but a fresh collection is made for each key so the keys
                // never share a list.
                CanChangeValidateInfoCollection collection = null;

                #region ""
                {
                    collection = new CanChangeValidateInfoCollection();

                    // The Date key gets one rule naming the Formula property, the empty-string
                    // value and a display text. How the rule is applied is left to whoever reads
                    // this dictionary.
                    collection.Add(new PropertyChangeValidateInfo("Formula", "", "空"));

                    invalidateInfoForPropertyCanChange.Add("Date", collection);
                }
                #endregion


                #region False
                {
                    collection = new CanChangeValidateInfoCollection();

                    // PrintDateName gets one rule naming the Print property with the value true
                    // and its display text.
                    collection.Add(new PropertyChangeValidateInfo("Print", true, "是"));

                    invalidateInfoForPropertyCanChange.Add("PrintDateName", collection);
                }
                #endregion
            }
            catch (Exception ex)
            {
                string methodDescribe = this.GetType().FullName + "." + methodDisplay;
                ErrorLog.LogErrorInfo(BaseAppInfo.ErrorLogFile, methodDescribe + "\r\n错误信息：" + ex.Message);
                TMSException appException = new TMSException(methodDescribe + "错误描述： " + ex.Message);
                throw appException;
            }
        }

        /// <summary>
        /// 将属性对象的 *Changed 属性设置为false
        /// </summary>
        /// <param name="property"></param>
        public override void SetChangedToFalse(BaseProperty property)
        {
            const string methodDisplay = "SetChangedToFalse()在 将属性对象的 *Changed 属性设置为false 时出现错误！";

            try
            {
                // Base clears the label flags. The ten date flags are cleared here, the same ten
                // that GetProperty sets to false.
                base.SetChangedToFalse(property);

                // The cast throws for any other property type, so this override expects the
                // property object that belongs to a DateControl.
                DateControlProperty dateControlProperty = (DateControlProperty)(property);

                dateControlProperty.ReadOnlyChanged = false;
                dateControlProperty.PrintDateNameChanged = false;
                dateControlProperty.DateChanged = false;
                dateControlProperty.FormatChanged = false;
                dateControlProperty.StyleChanged = false;
                dateControlProperty.DisplayPreviewDateNameChanged = false;
                dateControlProperty.YearPositionChanged = false;
                dateControlProperty.MonthPositionChanged = false;
                dateControlProperty.DayPositionChanged = false;
                dateControlProperty.SupportThirteenMonthChanged = false;
            }
            catch (Exception ex)
            {
                string methodDescribe = this.GetType().FullName + "." + methodDisplay;
                ErrorLog.LogErrorInfo(BaseAppInfo.ErrorLogFile, methodDescribe + "\r\n错误信息：" + ex.Message);
                TMSException appException = new TMSException(methodDescribe + "错误描述： " + ex.Message);
                throw appException;
            }
        }

        #endregion
    }
}
