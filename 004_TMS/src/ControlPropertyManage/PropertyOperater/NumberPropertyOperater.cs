/*
 * Copies a NumberControl's numeric settings to and from a NumberControlProperty, extending
 * TextPropertyOperater. These are Value, DecimalPlaces, PadZero, CurrencySymbol,
 * UseKilobitSeparate and the three auto-convert modes. Each override runs the base version first,
 * so text-level values are processed before these eight number properties. GetProperty snapshots
 * the control and marks each value defined and unchanged, and CheckPropertyChanged sets each
 * Defined flag to whether the two sides still agree. SetProperty pushes all values or only the
 * flagged ones, and SetChangedToFalse clears the flags. SetInvalidateInfoForPropertyCanChange_
 * records which other property values each property is tied to, and SetValidatorList adds the
 * DecimalPlaces validator.
 */
using System;
using System.Collections.Generic;
using NordaTor.TMS.Common.ControlPropertyManage.ControlPropertis;
using NordaTor.TMS.Common.Controls;
using NordaTor.TMS.Common.AppException;
using NordaTor.Utility;
using NordaTor.TMS.Common.ControlPropertyManage.PropertyValidator;

namespace NordaTor.TMS.Common.ControlPropertyManage.PropertyOperater
{
    /// <summary>
    /// 数值控件属性操作器，控件属性与属性对象的值的获取、设置、判断以及验证
    /// </summary>
    public class NumberPropertyOperater : TextPropertyOperater
    {
        /// <summary>
        /// 初始化类 NumberPropertyOperater 的新实例
        /// </summary>
        public NumberPropertyOperater()
        {
        }

        /// <summary>
        /// 获取控件的属性，应用到属性对象上
        /// </summary>
        /// <param name="control">属性对象对应的控件</param>
        /// <param name="controlProperty">用于保存从控件获取的属性的属性对象</param>
        protected override void GetProperty(BaseControl control, ControlProperty controlProperty)
        {
            // Casting to NumberControl and NumberControlProperty throws InvalidCastException for
            // any other type. The catch logs it and wraps it in TMSException.
            try
            {
                base.GetProperty(control, controlProperty);
                NumberControl textControl = (NumberControl)control;
                NumberControlProperty textControlProperty = (NumberControlProperty)controlProperty;

                // Each of the eight properties gets the same three steps: copy the control's
                // value, set Defined to true, and set Changed to false. The snapshot then reads as
                // in sync, and SetProperty with flag false will not write it back.
                textControlProperty.Value = textControl.Value;
                textControlProperty.ValueDefined = true;
                textControlProperty.ValueChanged = false;


                textControlProperty.DecimalPlaces = textControl.DecimalPlaces;
                textControlProperty.DecimalPlacesDefined = true;
                textControlProperty.DecimalPlacesChanged = false;

                textControlProperty.PadZero = textControl.PadZero;
                textControlProperty.PadZeroDefined = true;
                textControlProperty.PadZeroChanged = false;

                textControlProperty.AutoConvertToCapitalMoney = textControl.AutoConvertToCapitalMoney;
                textControlProperty.AutoConvertToCapitalMoneyDefined = true;
                textControlProperty.AutoConvertToCapitalMoneyChanged = false;


                textControlProperty.CurrencySymbol = textControl.CurrencySymbol;
                textControlProperty.CurrencySymbolDefined = true;
                textControlProperty.CurrencySymbolChanged = false;



                textControlProperty.AutoConvertToPercent = textControl.AutoConvertToPercent;
                textControlProperty.AutoConvertToPercentDefined = true;
                textControlProperty.AutoConvertToPercentChanged = false;



                textControlProperty.UseKilobitSeparate = textControl.UseKilobitSeparate;
                textControlProperty.UseKilobitSeparateDefined = true;
                textControlProperty.UseKilobitSeparateChanged = false;



                textControlProperty.AutoConvertToDateCase = textControl.AutoConvertToDateCase;
                textControlProperty.AutoConvertToDateCaseDefined = true;
                textControlProperty.AutoConvertToDateCaseChanged = false;
            }
            catch (Exception ex)
            {
                string exMsg = GetType().FullName + ".GetProperty()在 获取控件的属性，应用到属性对象上 时出现错误！";
                ErrorLog.LogErrorInfo(BaseAppInfo.ErrorLogFile, exMsg + "\r\n错误信息：" + ex.Message);

                TMSException me = new TMSException(exMsg + "错误描述： " + ex.Message);
                throw me;
            }
        }

        /// <summary>
        /// 检查控件与属性对象的对应属性是否相同，若不相同，设置属性对象相应的标志
        /// </summary>
        /// <param name="control">要检查的控件</param>
        /// <param name="controlProperty">要检查的属性对象</param>
        protected override void CheckPropertyChanged(BaseControl control, ControlProperty controlProperty)
        {
            try
            {
                // Only Defined flags are recomputed here. Any Changed flag already set stays set,
                // so a pending write is not lost.
                base.CheckPropertyChanged(control, controlProperty);
                NumberControl textControl = (NumberControl)control;
                NumberControlProperty textControlProperty = (NumberControlProperty)controlProperty;

                textControlProperty.ValueDefined = (textControlProperty.Value == textControl.Value);


                // Example: if the control's DecimalPlaces is 2 and the property object holds 3,
                // DecimalPlacesDefined becomes false. Flags of the properties whose values match
                // become true.
                textControlProperty.DecimalPlacesDefined = (textControlProperty.DecimalPlaces == textControl.DecimalPlaces);


                textControlProperty.PadZeroDefined = (textControlProperty.PadZero == textControl.PadZero);


                textControlProperty.AutoConvertToCapitalMoneyDefined = (textControlProperty.AutoConvertToCapitalMoney == textControl.AutoConvertToCapitalMoney);


                textControlProperty.CurrencySymbolDefined = (textControlProperty.CurrencySymbol == textControl.CurrencySymbol);



                textControlProperty.AutoConvertToPercentDefined = (textControlProperty.AutoConvertToPercent == textControl.AutoConvertToPercent);


                textControlProperty.UseKilobitSeparateDefined = (textControlProperty.UseKilobitSeparate == textControl.UseKilobitSeparate);


                textControlProperty.AutoConvertToDateCaseDefined = (textControlProperty.AutoConvertToDateCase == textControl.AutoConvertToDateCase);
            }
            catch (Exception ex)
            {
                string exMsg = GetType().FullName + ".CheckPropertyChanged()在 审查控件与属性对象的对应属性是否相同，若不相同，设置属性对象相应的标志 时出现错误！";
                ErrorLog.LogErrorInfo(BaseAppInfo.ErrorLogFile, exMsg + "\r\n错误信息：" + ex.Message);

                TMSException me = new TMSException(exMsg + "错误描述： " + ex.Message);
                throw me;
            }
        }

        /// <summary>
        /// 将属性对象设置到控件上
        /// </summary>
        /// <param name="control">要设置的控件</param>
        /// <param name="controlProperty">设置控件所使用的属性对象</param>
        /// <param name="flag">true：要将属性对象的所有属性设置到控件上；false：要对属性对象中更改过的属性进行设置（通过检查*Changed属性是否为true）</param>
        protected override void SetProperty(BaseControl control, ControlProperty controlProperty, bool flag)
        {
            try
            {
                // Text-level values are applied by the base before any number-specific property is
                // written.
                base.SetProperty(control, controlProperty, flag);

                NumberControl textControl = (NumberControl)control;
                NumberControlProperty textControlProperty = (NumberControlProperty)controlProperty;

                // With flag true every property is written; with flag false only those whose
                // Changed is true. For example, with flag false and only PadZeroChanged and
                // CurrencySymbolChanged true, just PadZero and then CurrencySymbol are copied to
                // the control.
                if (textControlProperty.ValueChanged || flag)
                {
                    textControl.Value = textControlProperty.Value;
                }

                if (textControlProperty.DecimalPlacesChanged || flag)
                {
                    textControl.DecimalPlaces = textControlProperty.DecimalPlaces;
                }

                if (textControlProperty.PadZeroChanged || flag)
                {
                    textControl.PadZero = textControlProperty.PadZero;
                }

                if (textControlProperty.AutoConvertToCapitalMoneyChanged || flag)
                {
                    textControl.AutoConvertToCapitalMoney = textControlProperty.AutoConvertToCapitalMoney;
                }

                if (textControlProperty.CurrencySymbolChanged || flag)
                {
                    textControl.CurrencySymbol = textControlProperty.CurrencySymbol;
                }

                if (textControlProperty.AutoConvertToPercentChanged || flag)
                {
                    textControl.AutoConvertToPercent = textControlProperty.AutoConvertToPercent;
                }

                if (textControlProperty.UseKilobitSeparateChanged || flag)
                {
                    textControl.UseKilobitSeparate = textControlProperty.UseKilobitSeparate;
                }

                if (textControlProperty.AutoConvertToDateCaseChanged || flag)
                {
                    textControl.AutoConvertToDateCase = textControlProperty.AutoConvertToDateCase;
                }
            }
            catch (Exception ex)
            {
                string exMsg = GetType().FullName + ".SetProperty()在 将属性对象设置到控件上 时出现错误！";
                ErrorLog.LogErrorInfo(BaseAppInfo.ErrorLogFile, exMsg + "\r\n错误信息：" + ex.Message);

                TMSException me = new TMSException(exMsg + "错误描述： " + ex.Message);
                throw me;
            }
        }

        /// <summary>
        /// 设置用于验证属性是否更改的定义信息
        /// </summary>
        /// <param name="invalidateInfoForPropertyCanChange">验证属性是否更改的定义信息</param>
        protected override void SetInvalidateInfoForPropertyCanChange_(Dictionary<string, CanChangeValidateInfoCollection> invalidateInfoForPropertyCanChange)
        {
            try
            {
                // Base entries are added first. Dictionary.Add raises ArgumentException if any key
                // added below already exists, and the catch reports that as TMSException.
                base.SetInvalidateInfoForPropertyCanChange_(invalidateInfoForPropertyCanChange);

                // A fresh collection is created for each key; reusing one instance would make
                // several keys share and pile up the same entries. Each entry is built from a
                // property name, a value and a text argument.
                CanChangeValidateInfoCollection con = new CanChangeValidateInfoCollection();

                // CurrencySymbol is tied to a single entry: AutoConvertToCapitalMoney with the
                // value true.
                con.Add(new PropertyChangeValidateInfo("AutoConvertToCapitalMoney", true, "是"));
                invalidateInfoForPropertyCanChange.Add("CurrencySymbol", con);



                con = new CanChangeValidateInfoCollection();

                // The three conversion modes (AutoConvertToCapitalMoney, AutoConvertToPercent and
                // AutoConvertToDateCase) each list the other two. The bool modes appear with false
                // and AutoConvertToDateCase with the integer 0.
                con.Add(new PropertyChangeValidateInfo("AutoConvertToDateCase", 0, "不转换"));
                con.Add(new PropertyChangeValidateInfo("AutoConvertToPercent", false, "否"));
                invalidateInfoForPropertyCanChange.Add("AutoConvertToCapitalMoney", con);


                con = new CanChangeValidateInfoCollection();

                con.Add(new PropertyChangeValidateInfo("AutoConvertToCapitalMoney", false, "否"));
                con.Add(new PropertyChangeValidateInfo("AutoConvertToDateCase", 0, "不转换"));
                invalidateInfoForPropertyCanChange.Add("AutoConvertToPercent", con);


                con = new CanChangeValidateInfoCollection();

                con.Add(new PropertyChangeValidateInfo("AutoConvertToCapitalMoney", false, "否"));
                con.Add(new PropertyChangeValidateInfo("AutoConvertToPercent", false, "否"));
                invalidateInfoForPropertyCanChange.Add("AutoConvertToDateCase", con);


                // DecimalPlaces and UseKilobitSeparate carry the same two entries,
                // AutoConvertToCapitalMoney false and AutoConvertToDateCase 0. PadZero has those
                // two plus AutoConvertToPercent false.
                con = new CanChangeValidateInfoCollection();

                con.Add(new PropertyChangeValidateInfo("AutoConvertToCapitalMoney", false, "否"));
                con.Add(new PropertyChangeValidateInfo("AutoConvertToDateCase", 0, "不转换"));
                invalidateInfoForPropertyCanChange.Add("DecimalPlaces", con);


                con = new CanChangeValidateInfoCollection();

                con.Add(new PropertyChangeValidateInfo("AutoConvertToCapitalMoney", false, "否"));
                con.Add(new PropertyChangeValidateInfo("AutoConvertToDateCase", 0, "不转换"));
                con.Add(new PropertyChangeValidateInfo("AutoConvertToPercent", false, "否"));
                invalidateInfoForPropertyCanChange.Add("PadZero", con);


                con = new CanChangeValidateInfoCollection();

                con.Add(new PropertyChangeValidateInfo("AutoConvertToCapitalMoney", false, "否"));
                con.Add(new PropertyChangeValidateInfo("AutoConvertToDateCase", 0, "不转换"));
                invalidateInfoForPropertyCanChange.Add("UseKilobitSeparate", con);


                con = new CanChangeValidateInfoCollection();

                // Value is the only key here tied to a property this class does not copy, Formula.
                con.Add(new PropertyChangeValidateInfo("Formula", "", "空"));
                invalidateInfoForPropertyCanChange.Add("Value", con);
            }
            catch (Exception ex)
            {
                string exMsg = GetType().FullName + ".SetInvalidateInfoForPropertyCanChange()在 设置用于验证属性是否更改的定义信息 时出现错误！";
                ErrorLog.LogErrorInfo(BaseAppInfo.ErrorLogFile, exMsg + "\r\n错误信息：" + ex.Message);

                TMSException me = new TMSException(exMsg + "错误描述： " + ex.Message);
                throw me;
            }
        }

        /// <summary>
        /// 将属性对象的 *Changed 属性设置为false
        /// </summary>
        /// <param name="property">设置的属性对象</param>
        public override void SetChangedToFalse(BaseProperty property)
        {
            try
            {
                // Base flags are cleared first, then all eight number flags, matching the eight
                // properties SetProperty handles. A newly added property needs a line here too;
                // otherwise its Changed flag would stay set and SetProperty with flag false would
                // keep rewriting it.
                base.SetChangedToFalse(property);

                NumberControlProperty textControlProperty = (NumberControlProperty)property;

                textControlProperty.ValueChanged = false;
                textControlProperty.DecimalPlacesChanged = false;
                textControlProperty.PadZeroChanged = false;
                textControlProperty.AutoConvertToCapitalMoneyChanged = false;
                textControlProperty.CurrencySymbolChanged = false;
                textControlProperty.AutoConvertToPercentChanged = false;
                textControlProperty.UseKilobitSeparateChanged = false;
                textControlProperty.AutoConvertToDateCaseChanged = false;
            }
            catch (Exception ex)
            {
                // GetType().FullName gives the runtime type, so a subclass's log entry and
                // TMSException name that subclass rather than NumberPropertyOperater.
                string exMsg = GetType().FullName + ".SetChangedToFalse()在 将属性对象的 *Changed 属性设置为false 时出现错误！";
                ErrorLog.LogErrorInfo(BaseAppInfo.ErrorLogFile, exMsg + "\r\n错误信息：" + ex.Message);

                TMSException me = new TMSException(exMsg + "错误描述： " + ex.Message);
                throw me;
            }
        }

        /// <summary>
        /// 设置属性验证器字典(PropertyValidatorDictionary)
        /// </summary>
        protected override void SetValidatorList()
        {
            // DecimalPlaces values are checked by DecimalPlacesValidator, registered after the
            // base validators. This method has no try/catch, so failures propagate unwrapped.
            base.SetValidatorList();
            AddPropertyValidator("DecimalPlaces", new PropertyValidator.DecimalPlacesValidator());
        }
    }
}
