/*
 * Moves values between a BaseControl and its ControlProperty object and validates property
 * objects. Reading a control copies each value into the property object and marks it defined.
 * Writing back sends either every value or only those whose *Changed flag is set. Checking
 * recomputes the *Defined flags by comparing the two sides. The public methods wrap protected
 * virtual steps, so subclasses extend a step by overriding it and calling base first. Validators
 * sit in one list keyed by property name and are built in the constructor.
 */
using System;
using System.Collections;
using System.Collections.Generic;

using NordaTor.TMS.Common.Controls;
using NordaTor.TMS.Common.DesignArea;
using NordaTor.TMS.Common.ControlPropertyManage.PropertyValidator;
using NordaTor.TMS.Common.ControlPropertyManage.ControlPropertis;

namespace NordaTor.TMS.Common.ControlPropertyManage.PropertyOperater
{
    /// <summary>
    /// 控件的属性、设计区域的属性等的操作器类。
    /// </summary>
    public class ControlPropertyOperater : BasePropertyOperater
    {
        /// <summary>
        /// 属性验证器列表。
        /// </summary>
        private SortedList mPropertyValidatorList;

        /// <summary>
        /// 属性操作器的构造函数。
        /// </summary>
        public ControlPropertyOperater()
        {
            // A virtual call from the constructor: a subclass override of SetValidatorList runs
            // before the subclass constructor's body, so it must not depend on state that body
            // sets.
            this.SetValidatorList();
        }

        /// <summary>
        /// 从控件获取属性，应用到属性对象上。
        /// </summary>
        /// <param name="control">控件。</param>
        /// <param name="controlProperty">属性对象。</param>
        public void GetPropertyFromControl(BaseControl control, ControlProperty controlProperty)
        {
            try
            {
                // Dispatches to the virtual GetProperty, so a rectangle operator copies its extra
                // border values as well.
                this.GetProperty(control, controlProperty);
            }
            catch (Exception exp)
            {
                string msg = this.GetType().FullName + ".GetPropertyFromControl()在 获取控件的属性，应用到属性对象上 时出现错误！";
                Utility.ErrorLog.LogErrorInfo(BaseAppInfo.ErrorLogFile, msg + "\r\n错误信息：" + exp.Message);
                AppException.TMSException ex = new AppException.TMSException(msg + "错误描述： " + exp.Message);
                throw ex;
            }
        }

        /// <summary>
        /// 从控件获取指定属性，应用到属性对象的对应属性上。
        /// </summary>
        /// <param name="control">控件。</param>
        /// <param name="controlProperty">属性对象。</param>
        /// <param name="propertyName">属性的名字。</param>
        public void GetPropertyFromControl(BaseControl control, ControlProperty controlProperty, string propertyName)
        {
            try
            {
                // Looks up a public instance property by exact name on the control's runtime type,
                // not on BaseControl. For example, "DisplayBorder" is found on a RectangleControl
                // even though BaseControl has no such property.
                System.Reflection.PropertyInfo controlPropertyInfo = control.GetType().GetProperty(propertyName);
                if (controlPropertyInfo == null)
                {
                    // A name missing on either side is reported as an ApplicationException naming
                    // the type, then wrapped in TMSException by the catch below.
                    throw new ApplicationException(control.GetType().FullName + "中不存在属性：" + propertyName);
                }
                object propertyValue = controlPropertyInfo.GetValue(control, null);

                System.Reflection.PropertyInfo controlPropertyPropertyInfo = controlProperty.GetType().GetProperty(propertyName);
                if (controlPropertyPropertyInfo == null)
                {
                    throw new ApplicationException(controlProperty.GetType().FullName + "中不存在属性：" + propertyName);
                }
                // The value is assigned as read, with no conversion, so both properties must have
                // compatible types or SetValue throws. Unlike GetProperty, no *Defined flag is set
                // here.
                controlPropertyPropertyInfo.SetValue(controlProperty, propertyValue, null);
            }
            catch (Exception exp)
            {
                string msg = this.GetType().FullName + ".GetPropertyFromControl()在 获取控件的指定属性，应用到属性对象的对应属性上 时出现错误！";
                Utility.ErrorLog.LogErrorInfo(BaseAppInfo.ErrorLogFile, msg + "\r\n错误信息：" + exp.Message);
                AppException.TMSException ex = new AppException.TMSException(msg + "错误描述： " + exp.Message);
                throw ex;
            }
        }

        /// <summary>
        /// 设置属性对象到控件上。
        /// </summary>
        /// <param name="control">控件。</param>
        /// <param name="controlProperty">属性对象。</param>
        /// <param name="flag">是否更改与控件属性值相同的属性对象的属性。
        /// 若为true，则不管属性对象的属性是否与控件上的属性值相，都将属性对象的属性值设置到控件的相应属性上；
        /// 若为false，则判断属性对象的属性集合是否有变化，只有发生了变化的属性才设置到控件的相应属性上。</param>
        public void SetPropertyToControl(BaseControl control, ControlProperty controlProperty, bool flag)
        {
            try
            {
                // flag true forces every value onto the control; flag false writes only properties
                // whose *Changed flag is set, and for X, Y, Width and Height only when the value
                // also differs.
                this.SetProperty(control, controlProperty, flag);
            }
            catch (Exception exp)
            {
                string msg = this.GetType().FullName + ".SetPropertyToControl()在 将属性对象设置到控件上 时出现错误！";
                Utility.ErrorLog.LogErrorInfo(BaseAppInfo.ErrorLogFile, msg + "\r\n错误信息：" + exp.Message);
                AppException.TMSException ex = new AppException.TMSException(msg + "错误描述： " + exp.Message);
                throw ex;
            }
        }

        /// <summary>
        /// 验证属性对象的属性值是否合乎要求。
        /// </summary>
        /// <param name="controlProperty">属性对象。</param>
        /// <param name="baseControlPanel">包含该控件的设计区域。</param>
        /// <param name="msg">返回的错误信息。</param>
        /// <returns>是否符合验证要求。</returns>
        public bool ValidateControlProperty(ControlProperty controlProperty, BaseControlPanel baseControlPanel, out string msg)
        {
            try
            {
                System.Text.StringBuilder msgBuilder = new System.Text.StringBuilder();
                // Every validator runs even after one fails, so the message gathers all failures
                // instead of stopping at the first.
                for (int i = 0; i < this.mPropertyValidatorList.Count; i++)
                {
                    // msg is reused as the out argument for each validator and overwritten below,
                    // so only the combined text reaches the caller.
                    if (!((IPropertyValidator)this.mPropertyValidatorList.GetByIndex(i)).ValidateProperty(controlProperty, baseControlPanel, out msg))
                    {
                        // Each failure adds its text and a line break; for failures "A" and "B"
                        // the result is "A\r\nB\r\n". A failing validator with an empty message
                        // still adds "\r\n", so it still makes the overall result false.
                        msgBuilder.Append(msg).Append("\r\n");
                    }
                }
                // An empty builder means no validator failed, and only then is success returned
                // with an empty message.
                if (msgBuilder.Length == 0)
                {
                    msg = "";
                    return true;
                }
                else
                {
                    msg = msgBuilder.ToString();
                    return false;
                }
            }
            catch (Exception exp)
            {
                string msg_ = this.GetType().FullName + ".ValidateControlProperty()在 验证属性是否合乎要求 时出现错误！";
                Utility.ErrorLog.LogErrorInfo(BaseAppInfo.ErrorLogFile, msg_ + "\r\n错误信息：" + exp.Message);
                AppException.TMSException ex = new AppException.TMSException(msg_ + "错误描述： " + exp.Message);
                throw ex;
            }
        }

        /// <summary>
        /// 验证控件的指定属性是否合乎要求。
        /// </summary>
        /// <param name="propertyName">属性的名字。</param>
        /// <param name="controlProperty">属性对象。</param>
        /// <param name="baseControlPanel">包含该控件的设计区域。</param>
        /// <param name="msg">返回的错误信息。</param>
        /// <returns>是否符合验证要求。</returns>
        public bool ValidateControlProperty(string propertyName, ControlProperty controlProperty, BaseControlPanel baseControlPanel, out string msg)
        {
            try
            {
                // Only the validator registered under this exact key runs; names with no
                // validator, such as "Alias", always pass with an empty message.
                if (this.mPropertyValidatorList.ContainsKey(propertyName))
                {
                    return ((IPropertyValidator)this.mPropertyValidatorList[propertyName]).ValidateProperty(controlProperty, baseControlPanel, out msg);
                }
                else
                {
                    msg = "";
                    return true;
                }
            }
            catch (Exception exp)
            {
                string msg_ = this.GetType().FullName + ".ValidateControlProperty()在 验证控件的指定属性是否合乎要求 时出现错误！";
                Utility.ErrorLog.LogErrorInfo(BaseAppInfo.ErrorLogFile, msg_ + "\r\n错误信息：" + exp.Message);
                AppException.TMSException ex = new AppException.TMSException(msg_ + "错误描述： " + exp.Message);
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
        public void CheckPanelPropertyChanged(BaseControl control, ControlProperty controlProperty)
        {
            try
            {
                // Dispatches to the virtual CheckPropertyChanged, so subclasses add their own
                // comparisons after the common ones.
                this.CheckPropertyChanged(control, controlProperty);
            }
            catch (Exception exp)
            {
                string msg = this.GetType().FullName + ".CheckPanelPropertyChanged()在 审查控件与属性对象的对应属性是否相同，若不相同，设置属性对象相应的标志 时出现错误！";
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
                // The base class clears its own flags first; the cast below throws for anything
                // that is not a ControlProperty, and that error is wrapped like any other.
                base.SetChangedToFalse(property);

                ControlProperty controlProperty = (ControlProperty)property;
                controlProperty.NameChanged = false;
                controlProperty.AliasChanged = false;
                controlProperty.BorderColorChanged = false;
                controlProperty.BorderWidthChanged = false;
                controlProperty.BackColorChanged = false;
                controlProperty.TransparenceChanged = false;
                controlProperty.LockedChanged = false;
                controlProperty.DisplayChanged = false;
                controlProperty.PreviewChanged = false;
                controlProperty.PrintChanged = false;
                controlProperty.TabIndexChanged = false;
                controlProperty.XChanged = false;
                controlProperty.YChanged = false;
                controlProperty.WidthChanged = false;
                controlProperty.HeightChanged = false;
            }
            catch (Exception exp)
            {
                string msg = this.GetType().FullName + ".SetChangedToFalse()在 将属性对象的 *Changed 属性设置为false 时出现错误！";
                Utility.ErrorLog.LogErrorInfo(BaseAppInfo.ErrorLogFile, msg + "\r\n错误信息：" + exp.Message);
                AppException.TMSException ex = new AppException.TMSException(msg + "错误描述： " + exp.Message);
                throw ex;
            }
        }

        /// <summary>
        /// 从控件获取属性，应用到属性对象上。
        /// </summary>
        /// <param name="control">控件。</param>
        /// <param name="controlProperty">属性对象。</param>
        protected virtual void GetProperty(BaseControl control, ControlProperty controlProperty)
        {
            try
            {
                // The control is registered with the property object before any value is copied.
                controlProperty.AddReleatedControls(control);
                // Each value is copied and its *Defined flag set to true; the *Changed flags are
                // left as they are, so callers that need a clean state call SetChangedToFalse
                // separately.
                controlProperty.Name = control.Name;
                controlProperty.NameDefined = true;
                controlProperty.Alias = control.Alias;
                controlProperty.AliasDefined = true;
                controlProperty.BorderColor = control.BorderColor;
                controlProperty.BorderColorDefined = true;
                controlProperty.BorderWidth = control.BorderWidth;
                controlProperty.BorderWidthDefined = true;
                controlProperty.BackColor = control.BackColor;
                controlProperty.BackColorDefined = true;
                controlProperty.Transparence = control.Transparence;
                controlProperty.TransparenceDefined = true;
                controlProperty.Locked = control.Locked;
                controlProperty.LockedDefined = true;
                controlProperty.Display = control.Display;
                controlProperty.DisplayDefined = true;
                controlProperty.Preview = control.Preview;
                controlProperty.PreviewDefined = true;
                controlProperty.Print = control.Print;
                controlProperty.PrintDefined = true;
                controlProperty.X = control.X;
                controlProperty.XDefined = true;
                controlProperty.Y = control.Y;
                controlProperty.YDefined = true;
                controlProperty.Width = control.Width;
                controlProperty.WidthDefined = true;
                controlProperty.Height = control.Height;
                controlProperty.HeightDefined = true;
                controlProperty.TabIndex = control.TabIndex;
                controlProperty.TabIndexDefined = true;
                // A missing alignment line is stored as an empty name rather than null, so later
                // code can compare names without a null check.
                controlProperty.VAlignLineLeftControlName = control.VAlignLineLeft == null ? "" : control.VAlignLineLeft.Name;
                controlProperty.VAlignLineRightControlName = control.VAlignLineRight == null ? "" : control.VAlignLineRight.Name;
                controlProperty.HAlignLineBottomControlName = control.HAlignLineBottom == null ? "" : control.HAlignLineBottom.Name;
                controlProperty.HAlignLineTopControlName = control.HAlignLineTop == null ? "" : control.HAlignLineTop.Name;
                // Copies the control's rectangle field by field into a new Rectangle instead of
                // assigning the control's value directly.
                controlProperty.Rectangle = new System.Drawing.Rectangle(control.Rectangle.X, control.Rectangle.Y, control.Rectangle.Width, control.Rectangle.Height);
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
        protected virtual void CheckPropertyChanged(BaseControl control, ControlProperty controlProperty)
        {
            try
            {
                // As in GetProperty, the control is registered with the property object before
                // comparing.
                controlProperty.AddReleatedControls(control);
                // Each *Defined flag becomes whether the property object's value equals the
                // control's value. For example, Name "Box1" on the property and "Box2" on the
                // control gives NameDefined = false. Alignment names and Rectangle are not
                // compared.
                controlProperty.NameDefined = controlProperty.Name == control.Name;
                controlProperty.AliasDefined = controlProperty.Alias == control.Alias;
                controlProperty.BorderColorDefined = controlProperty.BorderColor == control.BorderColor;
                controlProperty.BorderWidthDefined = controlProperty.BorderWidth == control.BorderWidth;
                controlProperty.BackColorDefined = controlProperty.BackColor == control.BackColor;
                controlProperty.TransparenceDefined = controlProperty.Transparence == control.Transparence;
                controlProperty.LockedDefined = controlProperty.Locked == control.Locked;
                controlProperty.DisplayDefined = controlProperty.Display == control.Display;
                controlProperty.PreviewDefined = controlProperty.Preview == control.Preview;
                controlProperty.PrintDefined = controlProperty.Print == control.Print;
                controlProperty.XDefined = controlProperty.X == control.X;
                controlProperty.YDefined = controlProperty.Y == control.Y;
                controlProperty.WidthDefined = controlProperty.Width == control.Width;
                controlProperty.HeightDefined = controlProperty.Height == control.Height;
                controlProperty.TabIndexDefined = controlProperty.TabIndex == control.TabIndex;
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
        /// 设置验证器列表。
        /// </summary>
        protected virtual void SetValidatorList()
        {
            try
            {
                // The list is rebuilt from scratch, so a subclass override that calls base gets a
                // fresh list with the three default validators and then adds its own.
                this.mPropertyValidatorList = new SortedList();
                this.AddPropertyValidator("Name", new TMS.Common.ControlPropertyManage.PropertyValidator.NamePropertyValidator());
                this.AddPropertyValidator("BorderWidth", new TMS.Common.ControlPropertyManage.PropertyValidator.BorderWidthValidator());
                this.AddPropertyValidator("TabIndex", new TMS.Common.ControlPropertyManage.PropertyValidator.TabIndexValidator());
            }
            catch (Exception exp)
            {
                string msg = this.GetType().FullName + ".SetValidatorList()在 设置验证器列表 时出现错误！";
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
        protected virtual void SetProperty(BaseControl control, ControlProperty controlProperty, bool flag)
        {
            try
            {
                // The property is written when its Changed flag is set or when flag forces it; the
                // same pattern repeats for each property below.
                if(controlProperty.NameChanged || flag)
                {
                    control.Name = controlProperty.Name;
                }
                if(controlProperty.AliasChanged || flag)
                {
                    control.Alias = controlProperty.Alias;
                }
                if(controlProperty.BorderColorChanged || flag)
                {
                    control.BorderColor = controlProperty.BorderColor;
                }
                if(controlProperty.BorderWidthChanged || flag)
                {
                    control.BorderWidth = controlProperty.BorderWidth;
                }
                if(controlProperty.BackColorChanged || flag)
                {
                    control.BackColor = controlProperty.BackColor;
                }
                if(controlProperty.TransparenceChanged || flag)
                {
                    control.Transparence = controlProperty.Transparence;
                }
                if(controlProperty.LockedChanged || flag)
                {
                    control.Locked = controlProperty.Locked;
                }
                if(controlProperty.DisplayChanged || flag)
                {
                    control.Display = controlProperty.Display;
                }
                if(controlProperty.PreviewChanged || flag)
                {
                    control.Preview = controlProperty.Preview;
                }
                if(controlProperty.PrintChanged || flag)
                {
                    control.Print = controlProperty.Print;
                }
                if(controlProperty.TabIndexChanged || flag)
                {
                    control.TabIndex = controlProperty.TabIndex;
                }
                // Position and size are written last, through a separate virtual step, so
                // subclasses can change how geometry is applied without touching the other
                // properties.
                this.SetPositionAndSize(control, controlProperty, flag);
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
        /// 设置控件的位置和大小。
        /// </summary>
        /// <param name="control">控件。</param>
        /// <param name="controlProperty">属性对象。</param>
        /// <param name="flag">是否更改与控件属性值相同的属性对象的属性。
        /// 若为true，则不管属性对象的属性是否与控件上的属性值相，都将属性对象的属性值设置到控件的相应属性上；
        /// 若为false，则判断属性对象的属性集合是否有变化，只有发生了变化的属性才设置到控件的相应属性上。</param>
        protected virtual void SetPositionAndSize(BaseControl control, ControlProperty controlProperty, bool flag)
        {
            try
            {
                // && binds tighter than ||, so this reads (XChanged && values differ) || flag.
                // With flag false, XChanged true and both X at 10, nothing is written; with flag
                // true the value is written even if it already matches.
                if (controlProperty.XChanged && control.X != controlProperty.X || flag)
                {
                    control.X = controlProperty.X;
                }
                if (controlProperty.YChanged && control.Y != controlProperty.Y || flag)
                {
                    control.Y = controlProperty.Y;
                }
                if (controlProperty.WidthChanged && control.Width != controlProperty.Width || flag)
                {
                    control.Width = controlProperty.Width;
                }
                if (controlProperty.HeightChanged && control.Height != controlProperty.Height || flag)
                {
                    control.Height = controlProperty.Height;
                }
            }
            catch (Exception exp)
            {
                string msg = this.GetType().FullName + ".SetPositionAndSize()在 设置控件的位置和大小 时出现错误！";
                Utility.ErrorLog.LogErrorInfo(BaseAppInfo.ErrorLogFile, msg + "\r\n错误信息：" + exp.Message);
                AppException.TMSException ex = new AppException.TMSException(msg + "错误描述： " + exp.Message);
                throw ex;
            }
        }

        /// <summary>
        /// 添加属性验证器。
        /// </summary>
        /// <param name="propertyName">属性的名字。</param>
        /// <param name="propertyValidator">属性验证器。</param>
        protected void AddPropertyValidator(string propertyName, IPropertyValidator propertyValidator)
        {
            try
            {
                // SortedList.Add throws on a duplicate or null name, so registering the same
                // property twice fails and is rethrown as TMSException; replacing a validator
                // needs a different approach.
                this.mPropertyValidatorList.Add(propertyName, propertyValidator);
            }
            catch (Exception exp)
            {
                string msg = this.GetType().FullName + ".AddPropertyValidator()在 添加属性验证器 时出现错误！";
                Utility.ErrorLog.LogErrorInfo(BaseAppInfo.ErrorLogFile, msg + "\r\n错误信息：" + exp.Message);
                AppException.TMSException ex = new AppException.TMSException(msg + "错误描述： " + exp.Message);
                throw ex;
            }
        }
    }
}
