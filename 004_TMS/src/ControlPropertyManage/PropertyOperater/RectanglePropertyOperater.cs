/*
 * Extends the common control operator for RectangleControl and RectangleControlProperty. It
 * handles two extra values, DisplayBorder and PreviewPrintBorder. Each override calls the base
 * step first, then casts both arguments to the rectangle types and handles those two values.
 * Passing any other control or property type therefore fails after the common work is already
 * done. It also registers the conditions under which the two border properties may be changed.
 */
using System;
using System.Collections.Generic;

using NordaTor.TMS.Common.Controls;
using NordaTor.TMS.Common.DesignArea;
using NordaTor.TMS.Common.ControlPropertyManage.PropertyValidator;
using NordaTor.TMS.Common.ControlPropertyManage.ControlPropertis;

namespace NordaTor.TMS.Common.ControlPropertyManage.PropertyOperater
{
    /// <summary>
    /// 矩形 的属性操作器类。
    /// </summary>
    public class RectanglePropertyOperater : ControlPropertyOperater
    {
        /// <summary>
        /// 属性操作器的构造函数。
        /// </summary>
        public RectanglePropertyOperater()
        {
        }

        /// <summary>
        /// 从控件获取属性，应用到属性对象上。
        /// </summary>
        /// <param name="control">控件。</param>
        /// <param name="controlProperty">属性对象。</param>
        protected override void GetProperty(BaseControl control, ControlProperty controlProperty)
        {
            try
            {
                // The base copy runs first, so if the casts below fail, the common values have
                // already been written to the property object.
                base.GetProperty(control, controlProperty);
                RectangleControl rectangleControl = (RectangleControl)control;
                RectangleControlProperty rectangleControlProperty = (RectangleControlProperty)controlProperty;
                // The DisplayBorder setter already sets DisplayBorderDefined; the explicit
                // assignment after it states that intent, and the Changed flag is cleared because
                // the value now matches the control.
                rectangleControlProperty.DisplayBorder = rectangleControl.DisplayBorder;
                rectangleControlProperty.DisplayBorderDefined = true;
                rectangleControlProperty.DisplayBorderChanged = false;
                // Same sequence for PreviewPrintBorder: copy the value, mark it defined, and clear
                // its Changed flag.
                rectangleControlProperty.PreviewPrintBorder = rectangleControl.PreviewPrintBorder;
                rectangleControlProperty.PreviewPrintBorderDefined = true;
                rectangleControlProperty.PreviewPrintBorderChanged = false;
            }
            catch (Exception exp)
            {
                string msg = this.GetType().FullName + ".GetProperty()在 获取控件的属性，应用到属性对象上 时出现错误！";
                Utility.ErrorLog.LogErrorInfo(BaseAppInfo.ErrorLogFile, msg + "\r\n错误信息：" + exp.Message);
                AppException.TMSException ex = new AppException.TMSException(msg + "错误描述： " + exp.Message);
                throw ex;
            }
        }

        /// <summary>
        /// 审查控件与属性对象的对应属性是否相同，
        /// 若不相同，设置属性对象相应的标志（*Changed,
        /// 比如：TMS.Common.ControlPropertis.Property.NameChanged）。
        /// </summary>
        /// <param name="control">控件。</param>
        /// <param name="controlProperty">属性对象。</param>
        protected override void CheckPropertyChanged(BaseControl control, ControlProperty controlProperty)
        {
            try
            {
                base.CheckPropertyChanged(control, controlProperty);
                RectangleControl rectangleControl = (RectangleControl)control;
                RectangleControlProperty rectangleControlProperty = (RectangleControlProperty)controlProperty;
                // Each border flag becomes true only when the property object and the control hold
                // the same value, in line with the base comparisons.
                rectangleControlProperty.DisplayBorderDefined = rectangleControlProperty.DisplayBorder == rectangleControl.DisplayBorder;
                rectangleControlProperty.PreviewPrintBorderDefined = rectangleControlProperty.PreviewPrintBorder == rectangleControl.PreviewPrintBorder;
            }
            catch (Exception exp)
            {
                string msg = this.GetType().FullName + ".CheckPropertyChanged()在 审查控件与属性对象的对应属性是否相同，若不相同，设置属性对象相应的标志 时出现错误！";
                Utility.ErrorLog.LogErrorInfo(BaseAppInfo.ErrorLogFile, msg + "\r\n错误信息：" + exp.Message);
                AppException.TMSException ex = new AppException.TMSException(msg + "错误描述： " + exp.Message);
                throw ex;
            }
        }

        /// <summary>
        /// 将属性对象设置到控件上。
        /// </summary>
        /// <param name="control">控件。</param>
        /// <param name="controlProperty">属性对象。</param>
        /// <param name="flag">是否更改与控件属性值相同的属性对象的属性。
        /// 若为true，则不管属性对象的属性是否与控件上的属性值相，都将属性对象的属性值设置到控件的相应属性上；
        /// 若为false，则判断属性对象的属性集合是否有变化，只有发生了变化的属性才设置到控件的相应属性上。</param>
        protected override void SetProperty(BaseControl control, ControlProperty controlProperty, bool flag)
        {
            try
            {
                // Common properties and position are written before the border values; a cast
                // failure below leaves those earlier writes in place.
                base.SetProperty(control, controlProperty, flag);
                RectangleControl rectangleControl = (RectangleControl)control;
                RectangleControlProperty rectangleControlProperty = (RectangleControlProperty)controlProperty;
                // The border value is written when its Changed flag is set or when flag forces
                // every property through.
                if (rectangleControlProperty.DisplayBorderChanged || flag)
                {
                    rectangleControl.DisplayBorder = rectangleControlProperty.DisplayBorder;
                }
                if (rectangleControlProperty.PreviewPrintBorderChanged || flag)
                {
                    rectangleControl.PreviewPrintBorder = rectangleControlProperty.PreviewPrintBorder;
                }
            }
            catch (Exception exp)
            {
                string msg = this.GetType().FullName + ".SetProperty()在 将属性对象设置到控件上 时出现错误！";
                Utility.ErrorLog.LogErrorInfo(BaseAppInfo.ErrorLogFile, msg + "\r\n错误信息：" + exp.Message);
                AppException.TMSException ex = new AppException.TMSException(msg + "错误描述： " + exp.Message);
                throw ex;
            }
        }

        /// <summary>
        /// 设置用于验证属性是否更改的定义信息。
        /// </summary>
        /// <param name="invalidateInfoForPropertyCanChange">验证属性是否更改的定义信息。</param>
        protected override void SetInvalidateInfoForPropertyCanChange_(Dictionary<string, CanChangeValidateInfoCollection> invalidateInfoForPropertyCanChange)
        {
            try
            {
                // Base rules are added first; Dictionary.Add throws if the base or a later
                // override adds the same key, so each property name may appear only once.
                base.SetInvalidateInfoForPropertyCanChange_(invalidateInfoForPropertyCanChange);

                // The Or collection makes PreviewPrintBorder changeable when either Preview or
                // Print equals true.
                CanChangeValidateInfoCollection canChangeUnconditionallyValidateInfoCollection = new CanChangeValidateInfoCollection(CanChangeValidateTypes.Or);
                canChangeUnconditionallyValidateInfoCollection.Add(new PropertyChangeValidateInfo("Preview", true, "是"));
                canChangeUnconditionallyValidateInfoCollection.Add(new PropertyChangeValidateInfo("Print", true, "是"));
                invalidateInfoForPropertyCanChange.Add("PreviewPrintBorder", canChangeUnconditionallyValidateInfoCollection);

                // DisplayBorder depends only on Display being true; this collection uses the
                // default constructor, so its combination type is whatever that constructor sets.
                canChangeUnconditionallyValidateInfoCollection = new CanChangeValidateInfoCollection();
                canChangeUnconditionallyValidateInfoCollection.Add(new PropertyChangeValidateInfo("Display", true, "是"));
                invalidateInfoForPropertyCanChange.Add("DisplayBorder", canChangeUnconditionallyValidateInfoCollection);
            }
            catch (Exception exp)
            {
                string msg = this.GetType().FullName + ".SetInvalidateInfoForPropertyCanChange()在 设置用于验证属性是否更改的定义信息 时出现错误！";
                Utility.ErrorLog.LogErrorInfo(BaseAppInfo.ErrorLogFile, msg + "\r\n错误信息：" + exp.Message);
                AppException.TMSException ex = new AppException.TMSException(msg + "错误描述： " + exp.Message);
                throw ex;
            }
        }

        /// <summary>
        /// 将属性对象的 *Changed 属性设置为false。
        /// </summary>
        /// <param name="property">属性对象。</param>
        public override void SetChangedToFalse(BaseProperty property)
        {
            try
            {
                // Common flags are cleared first, then the two border flags; a property object
                // that is not a RectangleControlProperty fails at the cast after the common flags
                // are already cleared.
                base.SetChangedToFalse(property);
                RectangleControlProperty rectangleControlProperty = (RectangleControlProperty)property;
                rectangleControlProperty.DisplayBorderChanged = false;
                rectangleControlProperty.PreviewPrintBorderChanged = false;
            }
            catch (Exception exp)
            {
                string msg = this.GetType().FullName + ".SetChangedToFalse()在 将属性对象的 *Changed 属性设置为false 时出现错误！";
                Utility.ErrorLog.LogErrorInfo(BaseAppInfo.ErrorLogFile, msg + "\r\n错误信息：" + exp.Message);
                AppException.TMSException ex = new AppException.TMSException(msg + "错误描述： " + exp.Message);
                throw ex;
            }
        }
    }
}
