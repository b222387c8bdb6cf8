/*
 * Moves the settings of a currency control between the control and its CurrencyControlProperty
 * object, building on the label operater it extends. GetProperty reads each currency setting from
 * the control and marks it Defined and not Changed. CheckPropertyChanged sets each Defined flag to
 * whether the two sides still agree, and SetProperty writes back only the Changed settings unless
 * its flag argument forces all of them. The class also registers property dependency rules, adds
 * validators and clears the Changed flags. Every override calls the base first, and any failure is
 * logged and rethrown as a new TMSException.
 */
using System;
using System.Collections.Generic;

using NordaTor.TMS.Common.Controls;
using NordaTor.TMS.Common.ControlPropertyManage.ControlPropertis;
using NordaTor.TMS.Common.ControlPropertyManage.PropertyValidator;

using NordaTor.Utility;
using NordaTor.TMS.Common.AppException;

namespace NordaTor.TMS.Common.ControlPropertyManage.PropertyOperater
{
    /// <summary>
    /// 金额控件与控件属性对象的属性交互操作的实现类。
    /// </summary>
    public class CurrencyPropertyOperater : LabelPropertyOperater
    {
        #region IPropertyOperater 成员

        /// <summary>
        /// 获取控件的属性，应用到属性对象上。
        /// </summary>
        /// <param name="control">控件</param>
        /// <param name="controlProperty">控件属性对象</param>
        protected override void GetProperty(NordaTor.TMS.Common.Controls.BaseControl control, ControlPropertyManage.ControlPropertis.ControlProperty controlProperty)
        {
            try
            {
                // Label-level properties are read by the base before the currency ones. The casts
                // below throw InvalidCastException for any other control or property type, and the
                // catch turns that into a TMSException.
                base.GetProperty(control, controlProperty);

                CurrencyControl ctl = (CurrencyControl)control;
                CurrencyControlProperty property = (CurrencyControlProperty)controlProperty;


                // Every setting follows the same three steps: copy the value, mark it Defined
                // because it came straight from the control, then set Changed to false last.
                // Setting Changed last ensures it reads false even if the value's setter marked it
                // changed.
                property.ReadOnly = ctl.ReadOnly;
                property.ReadOnlyDefined = true;
                property.ReadOnlyChanged = false;

                property.DisplayCurrencySymbol = ctl.DisplayCurrencySymbol;
                property.DisplayCurrencySymbolDefined = true;
                property.DisplayCurrencySymbolChanged = false;

                property.CurrencySymbol = ctl.CurrencySymbol;
                property.CurrencySymbolDefined = true;
                property.CurrencySymbolChanged = false;

                property.DisplayCurrencyName = ctl.DisplayCurrencyName;
                property.DisplayCurrencyNameDefined = true;
                property.DisplayCurrencyNameChanged = false;

                property.GridColor = ctl.GridColor;
                property.GridColorDefined = true;
                property.GridColorChanged = false;

                property.MaxCurrency = ctl.MaxCurrency;
                property.MaxCurrencyDefined = true;
                property.MaxCurrencyChanged = false;

                property.MinCurrency = ctl.MinCurrency;
                property.MinCurrencyDefined = true;
                property.MinCurrencyChanged = false;

                property.CurrencyType = ctl.CurrencyType;
                property.CurrencyTypeDefined = true;
                property.CurrencyTypeChanged = false;

                property.Value = ctl.Value;
                property.ValueDefined = true;
                property.ValueChanged = false;

                property.PreviewBorder = ctl.PreviewBorder;
                property.PreviewBorderDefined = true;
                property.PreviewBorderChanged = false;

                property.PrintBorder = ctl.PrintBorder;
                property.PrintBorderDefined = true;
                property.PrintBorderChanged = false;

                property.NameHeight = ctl.NameHeight;
                property.NameHeightDefined = true;
                property.NameHeightChanged = false;

               
            }
            catch (Exception e)
            {
                // A TMSException thrown by the base call is also caught here and wrapped again, so
                // a nested failure carries each level's context inside its message.
                string info = this.GetType().FullName + ".GetProperty()在 获取控件的属性，应用到属性对象上 时出现错误！";
                // The error is written to the log file before the rethrow, so it is recorded even
                // if a caller swallows the exception.
                ErrorLog.LogErrorInfo(BaseAppInfo.ErrorLogFile, info + "\r\n错误信息：" + e.Message);
                TMSException newException = new TMSException(info + "错误描述： " + e.Message);
                throw newException;
            }
        }


        /// <summary>
        /// 审查控件与属性对象的对应属性是否相同，
        /// 若不相同，设置属性对象相应的标志。
        /// </summary>
        /// <param name="control">控件</param>
        /// <param name="controlProperty">控件属性对象，用于更新属性修改标志。</param>
        protected override void CheckPropertyChanged(NordaTor.TMS.Common.Controls.BaseControl control, ControlPropertyManage.ControlPropertis.ControlProperty controlProperty)
        {
            try
            {
                // Defined ends up true only where the property and the control hold equal values.
                // For example, MaxCurrency 100 in the property against 200 in the control gives
                // MaxCurrencyDefined false.
                base.CheckPropertyChanged(control, controlProperty);

                CurrencyControl ctl = (CurrencyControl)control;
                CurrencyControlProperty property = (CurrencyControlProperty)controlProperty;

                property.ReadOnlyDefined = property.ReadOnly == ctl.ReadOnly;
                property.DisplayCurrencySymbolDefined = property.DisplayCurrencySymbol == ctl.DisplayCurrencySymbol;
                property.CurrencySymbolDefined = property.CurrencySymbol == ctl.CurrencySymbol;
                property.DisplayCurrencyNameDefined = property.DisplayCurrencyName == ctl.DisplayCurrencyName;
                property.GridColorDefined = property.GridColor == ctl.GridColor;
                property.MaxCurrencyDefined = property.MaxCurrency == ctl.MaxCurrency;
                property.MinCurrencyDefined = property.MinCurrency == ctl.MinCurrency;
                property.CurrencyTypeDefined = property.CurrencyType == ctl.CurrencyType;
                property.ValueDefined = property.Value == ctl.Value;
                property.PreviewBorderDefined = property.PreviewBorder == ctl.PreviewBorder;
                property.PrintBorderDefined = property.PrintBorder == ctl.PrintBorder;
                property.NameHeightDefined = property.NameHeight == ctl.NameHeight;
            }
            catch (Exception e)
            {
                string info = this.GetType().FullName + ".CheckPropertyChanged()在 审查控件与属性对象的对应属性是否相同，若不相同，设置属性对象相应的标志 时出现错误！";
                ErrorLog.LogErrorInfo(BaseAppInfo.ErrorLogFile, info + "\r\n错误信息：" + e.Message);
                TMSException newException = new TMSException(info + "错误描述： " + e.Message);
                throw newException;
            }
        }


        /// <summary>
        /// 将属性对象设置到控件上。
        /// </summary>
        /// <param name="control">控件</param>
        /// <param name="controlProperty">控件属性对象</param>
        /// <param name="flag">是否不检查修改标志而直接设置属性到控件上。</param>
        protected override void SetProperty(NordaTor.TMS.Common.Controls.BaseControl control, ControlPropertyManage.ControlPropertis.ControlProperty controlProperty, bool flag)
        {
            try
            {
                // Base properties are applied first. With flag false, only settings whose Changed
                // flag is set reach the control; with flag true, every setting is written
                // regardless of its flags.
                base.SetProperty(control, controlProperty, flag);

                CurrencyControl ctl = (CurrencyControl)control;
                CurrencyControlProperty property = (CurrencyControlProperty)controlProperty;

                if (property.ReadOnlyChanged || flag)
                {
                    ctl.ReadOnly = property.ReadOnly;
                }

                if (property.DisplayCurrencySymbolChanged || flag)
                {
                    ctl.DisplayCurrencySymbol = property.DisplayCurrencySymbol;
                }

                if (property.CurrencySymbolChanged || flag)
                {
                    ctl.CurrencySymbol = property.CurrencySymbol;
                }

                if (property.DisplayCurrencyNameChanged || flag)
                {
                    ctl.DisplayCurrencyName = property.DisplayCurrencyName;
                }

                if (property.GridColorChanged || flag)
                {
                    ctl.GridColor = property.GridColor;
                }

                // MaxCurrency, MinCurrency and CurrencyType are written before Value, so the
                // control already holds those settings when it receives the value.
                if (property.MaxCurrencyChanged || flag)
                {
                    ctl.MaxCurrency = property.MaxCurrency;
                }

                if (property.MinCurrencyChanged || flag)
                {
                    ctl.MinCurrency = property.MinCurrency;
                }

                if (property.CurrencyTypeChanged || flag)
                {
                    ctl.CurrencyType = property.CurrencyType;
                    
                }

                if ( property.ValueChanged || flag)
                {
                    ctl.Value = property.Value;
                }

                if (property.PreviewBorderChanged || flag)
                {
                    ctl.PreviewBorder = property.PreviewBorder;
                }

                if (property.PrintBorderChanged || flag)
                {
                    ctl.PrintBorder = property.PrintBorder;
                }

                // The && binds tighter than ||, so this reads (values differ and ValueChanged) or
                // flag. If the control ended up with a value different from the one just assigned,
                // that value is copied back to the property, and with flag true it is always
                // copied back. For example, assigning 5 to a control that then reports 3 leaves
                // the property holding 3.
                if (ctl.Value != property.Value && property.ValueChanged || flag)
                {
                    property.Value = ctl.Value;
                }

                // NameHeight is applied after the value copy-back, following the same
                // changed-or-forced rule.
                if (property.NameHeightChanged || flag)
                {
                    ctl.NameHeight = property.NameHeight;
                }
                
            }
            catch (Exception e)
            {
                string info = this.GetType().FullName + ".SetProperty()在 将属性对象设置到控件上 时出现错误！";
                ErrorLog.LogErrorInfo(BaseAppInfo.ErrorLogFile, info + "\r\n错误信息：" + e.Message);
                TMSException newException = new TMSException(info + "错误描述： " + e.Message);
                throw newException;
            }
        }

        /// <summary>
        /// 设置用于验证属性是否更改的定义信息。
        /// </summary>
        /// <param name="invalidateInfoForPropertyCanChange">invalidateInfoForPropertyCanChange集合</param>
        protected override void SetInvalidateInfoForPropertyCanChange_(Dictionary<string, CanChangeValidateInfoCollection> invalidateInfoForPropertyCanChange)
        {
            // Registers two rules. Under the key CurrencySymbol it names DisplayCurrencySymbol
            // with the value true and display text 是; under the key Value it names Formula with
            // the empty string and display text 空. Each key gets its own new collection.
            // Dictionary.Add throws on a key already present, so if the base had registered either
            // key, the call ends in the catch below.
            try
            {
                //先调用父类的设置逻辑;
                base.SetInvalidateInfoForPropertyCanChange_(invalidateInfoForPropertyCanChange);


                //创建CurrencySymbol属性的定义信息集合;
                ControlPropertyManage.PropertyValidator.CanChangeValidateInfoCollection aInfoForPropertyChangeDepend = new CanChangeValidateInfoCollection();

                //设置属性定义信息;
                aInfoForPropertyChangeDepend.Add(new PropertyChangeValidateInfo("DisplayCurrencySymbol", true, "是"));


                //将该属性的 属性定义信息对象集合 设置到 invalidateInfoForPropertyCanChange 集合中。
                invalidateInfoForPropertyCanChange.Add("CurrencySymbol", aInfoForPropertyChangeDepend);



                //创建Value属性的定义信息集合;
                aInfoForPropertyChangeDepend = new CanChangeValidateInfoCollection();

                //设置属性定义信息;
                aInfoForPropertyChangeDepend.Add(new PropertyChangeValidateInfo("Formula", "", "空"));


                //将该属性的 属性定义信息对象集合 设置到 invalidateInfoForPropertyCanChange 集合中。
                invalidateInfoForPropertyCanChange.Add("Value", aInfoForPropertyChangeDepend);


            }
            catch (Exception e)
            {
                string info = this.GetType().FullName + ".SetInvalidateInfoForPropertyCanChange()在 设置用于验证属性是否更改的定义信息 时出现错误！";
                ErrorLog.LogErrorInfo(BaseAppInfo.ErrorLogFile, info + "\r\n错误信息：" + e.Message);
                TMSException newException = new TMSException(info + "错误描述： " + e.Message);
                throw newException;
            }
        }





        /// <summary>
        /// 设置验证器列表。
        /// </summary>
        protected override void SetValidatorList()
        {
            // Base validators are added first; then ReadOnly, CurrencySymbol and NameHeight each
            // get one validator instance from this class.
            try
            {
                //先调用父类的设置逻辑;
                base.SetValidatorList();


                //设置只读属性验证器;
                base.AddPropertyValidator("ReadOnly", new ReadOnlyPropertyValidator());

                //货币符号属性验证器;
                base.AddPropertyValidator("CurrencySymbol", new CurrencySymbolValidator());

                //设置数值显示框的名称占用高度的验证器;
                base.AddPropertyValidator("NameHeight", new NameHeightValidator());


            }
            catch (Exception e)
            {
                string info = this.GetType().FullName + ".SetValidatorList()在 设置验证器列表 时出现错误！";
                ErrorLog.LogErrorInfo(BaseAppInfo.ErrorLogFile, info + "\r\n错误信息：" + e.Message);
                TMSException newException = new TMSException(info + "错误描述： " + e.Message);
                throw newException;
            }
        }




        /// <summary>
        /// 将属性对象的 *Changed 属性设置为false
        /// </summary>
        /// <param name="property">属性对象</param>
        public override void SetChangedToFalse(BaseProperty property)
        {
            try
            {
                // Base flags are cleared first. Only the Changed flags are reset, and the values
                // and Defined flags are left as they are.
                base.SetChangedToFalse(property);

                CurrencyControlProperty aProperty = (CurrencyControlProperty)property;

                aProperty.ReadOnlyChanged = false;
                aProperty.DisplayCurrencySymbolChanged = false;
                aProperty.CurrencySymbolChanged = false;
                aProperty.DisplayCurrencyNameChanged = false;
                aProperty.GridColorChanged = false;
                aProperty.MaxCurrencyChanged = false;
                aProperty.MinCurrencyChanged = false;
                aProperty.CurrencyTypeChanged = false;
                aProperty.ValueChanged = false;
                aProperty.PreviewBorderChanged = false;
                aProperty.PrintBorderChanged = false;
                aProperty.ValueChanged = false;
                aProperty.NameHeightChanged = false;
            }
            catch (Exception e)
            {
                string info = this.GetType().FullName + ".SetChangedToFalse()在 将属性对象的 *Changed 属性设置为false 时出现错误！";
                ErrorLog.LogErrorInfo(BaseAppInfo.ErrorLogFile, info + "\r\n错误信息：" + e.Message);
                TMSException newException = new TMSException(info + "错误描述： " + e.Message);
                throw newException;
            }
        }

        #endregion
    }
}
