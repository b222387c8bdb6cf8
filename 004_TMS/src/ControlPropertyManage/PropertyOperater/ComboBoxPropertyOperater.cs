/*
 * Copies four combo-box settings (ReadOnly, WordDisperse, AutoFontSize and ListItems) between a
 * ComboBoxControl and a ComboboxControlProperty, on top of the label-level handling inherited from
 * LabelPropertyOperater. Each override calls its base version first and then handles only these
 * extra settings, so the label properties are always processed before the combo-box ones.
 * GetProperty takes a snapshot of the control, CheckPropertyChanged compares the snapshot with the
 * live control, and SetProperty writes values back to the control. The validator and can-change
 * overrides register the rules the base class uses when a property is edited. Each override logs
 * any failure to the error log and rethrows it as a TMSException.
 */
using System;
using System.Collections.Generic;
using NordaTor.TMS.Common.Controls;
using NordaTor.TMS.Common.ControlPropertyManage.ControlPropertis;
using NordaTor.TMS.Common.ControlPropertyManage.PropertyValidator;

namespace NordaTor.TMS.Common.ControlPropertyManage.PropertyOperater
{
    /// <summary>
    /// 组合框控件属性操作器。
    /// </summary>
    public class ComboBoxPropertyOperater : LabelPropertyOperater
    {
        /// <summary>
        /// 初始化 NordaTor.TMS.Common.ControlPropertyManage.PropertyOperater.ComboBoxOperater 类的实例。
        /// </summary>
        public ComboBoxPropertyOperater()
        {

        }

        #region 内部函数

        /// <summary>
        /// 获取控件的属性，应用到属性对象上。
        /// </summary>
        /// <param name="control">指定要获取属性的控件。</param>
        /// <param name="controlProperty">指定一个控件属性对象，用于接受属性，并应用到控件上。</param>
        protected override void GetProperty(BaseControl control, ControlProperty controlProperty)
        {
            try
            {
                // The base call fills in the label-level values before this method casts to the
                // combo-box types.
                base.GetProperty(control, controlProperty);

                // Both casts throw InvalidCastException if the caller passes a different control
                // or property type; the catch below turns that into a TMSException.
                ComboBoxControl cbo = (ComboBoxControl)control;
                ComboboxControlProperty cboProperty = (ComboboxControlProperty)controlProperty;
                cboProperty.ReadOnly = cbo.ReadOnly;
                // Setting Defined to true and Changed to false marks the snapshot as current, so a
                // following SetProperty call with flag false writes none of these four settings
                // back until some Changed flag is set.
                cboProperty.ReadOnlyDefined = true;
                cboProperty.ReadOnlyChanged = false;
                
                cboProperty.WordDisperse = cbo.WordDisperse;
                cboProperty.WordDisperseDefined = true;
                cboProperty.WordDisperseChanged = false;

                cboProperty.AutoFontSize = cbo.AutoFontSize;
                cboProperty.AutoFontSizeDefined = true;
                cboProperty.AutoFontSizeChanged = false;

                cboProperty.ListItems = cbo.ListItems;
                cboProperty.ListItemsDefined = true;
                cboProperty.ListItemsChanged = false;

                
            }
            catch (Exception ex)
            {
                // The same pattern appears in every catch here: the method name and task go into
                // msg, msg and ex.Message are written to BaseAppInfo.ErrorLogFile, and the thrown
                // TMSException carries the combined text.
                string msg = this.GetType().FullName + ".GetProperty()在 获取控件的属性，应用到属性对象上 时出现错误！";
                NordaTor.Utility.ErrorLog.LogErrorInfo(BaseAppInfo.ErrorLogFile, msg + "\r\n错误信息：" + ex.Message);
                Common.AppException.TMSException exp = new Common.AppException.TMSException(msg + "错误描述： " + ex.Message);
                throw exp;
            }
        }

        /// <summary>
        /// 审查控件与属性对象的对应属性是否相同，若不相同，设置属性对象相应的标志。
        /// </summary>
        /// <param name="control">指定要审查的控件。</param>
        /// <param name="controlProperty">指定一个控件属性对象。</param>
        protected override void CheckPropertyChanged(BaseControl control, ControlProperty controlProperty)
        {
            try
            {
                // The base comparison runs first, so label-level flags are updated even if the
                // combo-box casts below fail.
                base.CheckPropertyChanged(control, controlProperty);
                ComboBoxControl cbo = (ComboBoxControl)control;
                ComboboxControlProperty cboProperty = (ComboboxControlProperty)controlProperty;
                
                #region ReadOnly属性

                // Each Defined flag becomes true when the stored value equals the control's
                // current value and false when they differ; for example, a stored ReadOnly of true
                // against a control ReadOnly of false gives ReadOnlyDefined = false.
                cboProperty.ReadOnlyDefined = cboProperty.ReadOnly == cbo.ReadOnly;

                #endregion

                #region WordDisperse属性
               
                cboProperty.WordDisperseDefined = cboProperty.WordDisperse == cbo.WordDisperse;
                
                #endregion

                #region AutoFontSize属性

                cboProperty.AutoFontSizeDefined = cboProperty.AutoFontSize == cbo.AutoFontSize;

                #endregion

                #region ListItems属性

                // ListItems uses the same == comparison as the other three settings, applied to
                // whatever type ListItems has.
                cboProperty.ListItemsDefined = cboProperty.ListItems == cbo.ListItems;

                #endregion
            }
            catch (Exception ex)
            {
                string msg = this.GetType().FullName + ".CheckPropertyChanged()在 审查控件与属性对象的对应属性是否相同，若不相同，设置属性对象相应的标志 时出现错误！";
                NordaTor.Utility.ErrorLog.LogErrorInfo(BaseAppInfo.ErrorLogFile, msg + "\r\n错误信息：" + ex.Message);
                Common.AppException.TMSException exp = new Common.AppException.TMSException(msg + "错误描述： " + ex.Message);
                throw exp;
            }
        }

        /// <summary>
        /// 将属性对象应用到控件上。
        /// </summary>
        /// <param name="control">指定要获取属性的控件。</param>
        /// <param name="controlProperty">指定一个控件属性对象，用于应用到控件上。</param>
        /// <param name="flag">若指定为false，则只有属性对象的属性发生了更改才应用于控件，若指定为true，则不管更改与否都应用。</param>
        protected override void SetProperty(BaseControl control, ControlProperty controlProperty, bool flag)
        {
            try
            {
                // The base class applies the label-level properties under the same flag before the
                // combo-box settings are written.
                base.SetProperty(control, controlProperty, flag);
                ComboBoxControl cbo = (ComboBoxControl)control;
                ComboboxControlProperty cboProperty = (ComboboxControlProperty)controlProperty;
                
                #region ReadOnly属性

                // A setting is written when its Changed flag is set or when flag is true; with
                // ReadOnlyChanged false and flag false, the control keeps its current ReadOnly
                // value.
                if (cboProperty.ReadOnlyChanged || flag)
                {
                    cbo.ReadOnly = cboProperty.ReadOnly;
                }

                #endregion

                #region WordDisperse属性
                if (cboProperty.WordDisperseChanged || flag)
                {
                    cbo.WordDisperse = cboProperty.WordDisperse;
                }
                #endregion

                #region AutoFontSize属性                
                if (cboProperty.AutoFontSizeChanged || flag)
                {
                    cbo.AutoFontSize = cboProperty.AutoFontSize;
                }
                #endregion

                #region ListItems属性
                // When this runs, the control receives the same ListItems value that the property
                // object holds.
                if (cboProperty.ListItemsChanged || flag)
                {
                    cbo.ListItems = cboProperty.ListItems;
                }
                #endregion

            }
            catch (Exception ex)
            {
                string msg = this.GetType().FullName + ".SetProperty()在 将属性对象设置到控件上 时出现错误！";
                NordaTor.Utility.ErrorLog.LogErrorInfo(BaseAppInfo.ErrorLogFile, msg + "\r\n错误信息：" + ex.Message);
                Common.AppException.TMSException exp = new Common.AppException.TMSException(msg + "错误描述： " + ex.Message);
                throw exp;
            }
        }

        #region 属性验证
        /// <summary>
        /// 设置属性验证器列表。
        /// </summary>
        protected override void SetValidatorList()
        {
            try
            {
                // Validators from the base class are registered first, and the two below are added
                // to that list under the property names "Text" and "ReadOnly".
                base.SetValidatorList();

                this.AddPropertyValidator("Text", new TextPropertyValidator());
                this.AddPropertyValidator("ReadOnly", new ReadOnlyPropertyValidator());
            }
            catch (Exception ex)
            {
                string msg = this.GetType().FullName + ".SetValidatorList()在 设置验证器列表 时出现错误！";
                NordaTor.Utility.ErrorLog.LogErrorInfo(BaseAppInfo.ErrorLogFile, msg + "\r\n错误信息：" + ex.Message);
                Common.AppException.TMSException exp = new Common.AppException.TMSException(msg + "错误描述： " + ex.Message);
                throw exp;
            }
        }

        /// <summary>
        /// 设置用于验证属性是否更改的定义信息。
        /// </summary>
        /// <param name="invalidateInfoForPropertyCanChange">返回定义信息集合，指定每个属性更改时需要验证的属性。且，每个属性的值必须为指定属性值才能更改。</param>
        protected override void SetInvalidateInfoForPropertyCanChange_(Dictionary<string, CanChangeValidateInfoCollection> invalidateInfoForPropertyCanChange)
        {
            try
            {
                // The base rules go into the same dictionary first. If the base has already added
                // any of the keys used below, Dictionary.Add throws ArgumentException, which the
                // catch turns into a TMSException.
                base.SetInvalidateInfoForPropertyCanChange_(invalidateInfoForPropertyCanChange);

                // The three rule sets are mutual. Changing AutoWrap requires WordDisperse and
                // AutoFontSize to be false. Changing WordDisperse requires AutoWrap and
                // AutoFontSize to be false. Changing AutoFontSize requires AutoWrap and
                // WordDisperse to be false. For example, while WordDisperse is true, neither
                // AutoWrap nor AutoFontSize passes its check. Each required value is paired with
                // the text "否".
                CanChangeValidateInfoCollection infos = new CanChangeValidateInfoCollection();

                infos.Add(new PropertyChangeValidateInfo("WordDisperse", false, "否"));
                infos.Add(new PropertyChangeValidateInfo("AutoFontSize", false, "否"));
                invalidateInfoForPropertyCanChange.Add("AutoWrap", infos);

                // A new collection is created for each key, so each key keeps its own rule list
                // and no list is shared between keys.
                infos = new CanChangeValidateInfoCollection();
                infos.Add(new PropertyChangeValidateInfo("AutoWrap", false, "否"));
                infos.Add(new PropertyChangeValidateInfo("AutoFontSize", false, "否"));
                invalidateInfoForPropertyCanChange.Add("WordDisperse", infos);

                infos = new CanChangeValidateInfoCollection();
                infos.Add(new PropertyChangeValidateInfo("AutoWrap", false, "否"));
                infos.Add(new PropertyChangeValidateInfo("WordDisperse", false, "否"));
                invalidateInfoForPropertyCanChange.Add("AutoFontSize", infos);

            }
            catch (Exception ex)
            {
                string msg = this.GetType().FullName + ".SetInvalidateInfoForPropertyCanChange()在 设置用于验证属性是否更改的定义信息 时出现错误！";
                NordaTor.Utility.ErrorLog.LogErrorInfo(BaseAppInfo.ErrorLogFile, msg + "\r\n错误信息：" + ex.Message);
                Common.AppException.TMSException exp = new Common.AppException.TMSException(msg + "错误描述： " + ex.Message);
                throw exp;
            }
        }
        #endregion

        /// <summary>
        /// 将属性对象的 *Changed 属性设置为false。
        /// </summary>
        /// <param name="property">指定关注的属性对象。</param>
        public override void SetChangedToFalse(BaseProperty property)
        {
            try
            {
                // The base call clears the label-level Changed flags before the combo-box flags
                // below are cleared.
                base.SetChangedToFalse(property);

                ComboboxControlProperty controlProperty = (ComboboxControlProperty)property;

                // After these assignments, SetProperty with flag false skips WordDisperse,
                // AutoFontSize and ListItems until their Changed flags are set again.
                controlProperty.WordDisperseChanged = false;
                controlProperty.AutoFontSizeChanged = false;
                controlProperty.ListItemsChanged = false;
            }
            catch (Exception ex)
            {
                string msg = this.GetType().FullName + ".SetChangedToFalse()在 将属性对象的 *Changed 属性设置为false 时出现错误！";
                NordaTor.Utility.ErrorLog.LogErrorInfo(BaseAppInfo.ErrorLogFile, msg + "\r\n错误信息：" + ex.Message);
                Common.AppException.TMSException exp = new Common.AppException.TMSException(msg + "错误描述： " + ex.Message);
                throw exp;
            }
        }

        #endregion
        
    }
}
