/*
 * Extends the label operator with four text-box settings: ReadOnly, WordDisperse, AutoFontSize and
 * Indent. Every override first calls the LabelPropertyOperater version and then handles only what
 * this class adds. GetProperty reads the four values from a control into the property object, and
 * CheckPropertyChanged marks which of them differ from a given control. SetProperty writes back
 * the ones flagged as changed, or all four when flag is true, and SetChangedToFalse clears those
 * flags. It also registers validators for Text, ReadOnly and Indent and declares AutoWrap,
 * WordDisperse and AutoFontSize mutually exclusive.
 */
using System;

using System.Collections.Generic;
using NordaTor.TMS.Common.Controls;
using NordaTor.TMS.Common.ControlPropertyManage.PropertyValidator;
using NordaTor.Utility;
using NordaTor.TMS.Common.AppException;
using NordaTor.TMS.Common.ControlPropertyManage.ControlPropertis;

namespace NordaTor.TMS.Common.ControlPropertyManage.PropertyOperater
{
    /// <summary>
    /// 文本框控件属性操作类
    /// </summary>
    /// <remarks>文件名：App_Common/ControlPropertyManage/PropertyOperater/TextPropertyOperater.ext.cs</remarks>
    public class TextPropertyOperater : LabelPropertyOperater
    {
        #region 重写基类的方法
        /// <summary>
        /// 获取控件的属性，应用到属性对象上
        /// </summary>
        /// <param name="control">当前选中的控件</param>
        /// <param name="controlProperty">控件属性</param>
        protected override void GetProperty(BaseControl control, ControlProperty controlProperty)
        {
            try
            {
                // 先调用基类的方法
                base.GetProperty(control, controlProperty);

                TextControl text = (TextControl)control;

                // 强制转型
                TextControlProperty textProperty = (TextControlProperty)controlProperty;

                // 获取 ReadOnly
                textProperty.ReadOnly = text.ReadOnly;
                // Defined is true because the value was just read from the control, and Changed is
                // false because it has not been edited yet. SetProperty relies on Changed to
                // choose what to write back.
                textProperty.ReadOnlyDefined = true;
                textProperty.ReadOnlyChanged = false;

                // 获取 WordDisperse
                textProperty.WordDisperse = text.WordDisperse;
                textProperty.WordDisperseDefined = true;
                textProperty.WordDisperseChanged = false;

                // 获取 AutoFontSize
                textProperty.AutoFontSize = text.AutoFontSize;
                textProperty.AutoFontSizeDefined = true;
                textProperty.AutoFontSizeChanged = false;

                // 获取 Indent
                textProperty.Indent = text.Indent;
                textProperty.IndentDefined = true;
                textProperty.IndentChanged = false;

            }
            catch (Exception ex)
            {
                // Unlike the other overrides here, this handler only logs and does not rethrow.
                // After a failed cast or read, the caller goes on with whatever fields were set
                // before the failure.
                ErrorLog.LogErrorInfo(BaseAppInfo.ErrorLogFile, "TextPropertyOperater.GetProperty()  " + ex.Message);
            }
        }
        /// <summary>
        /// 审查控件与属性对象的对应属性是否相同，若不相同，设置属性对象相应的标志
        /// </summary>
        /// <param name="control">当前选中的控件</param>
        /// <param name="controlProperty">控件属性</param>
        protected override void CheckPropertyChanged(BaseControl control, ControlProperty controlProperty)
        {
            try
            {
                // 先调用基类的方法
                base.CheckPropertyChanged(control, controlProperty);

                // Each *Defined flag below ends true only when the property object's value equals
                // this control's value, and false when they differ.
                TextControl text = (TextControl)control;

                // 强制转型
                TextControlProperty textProperty = (TextControlProperty)controlProperty;

                // ReadOnly
                textProperty.ReadOnlyDefined = (textProperty.ReadOnly == text.ReadOnly);

                // WordDisperse
                textProperty.WordDisperseDefined = (textProperty.WordDisperse == text.WordDisperse);

                // AutoFontSize
                textProperty.AutoFontSizeDefined = (textProperty.AutoFontSize == text.AutoFontSize);

                // Indent
                textProperty.IndentDefined = (textProperty.Indent == text.Indent);
            }
            catch (Exception ex)
            {
                string proc = GetType().FullName + ".()在  时出现错误！";
                ErrorLog.LogErrorInfo(BaseAppInfo.ErrorLogFile, proc + "\r\n错误信息：" + ex.Message);

                TMSException myEx = new TMSException(proc + "错误描述： " + ex.Message);
                throw myEx;
            }
        }
        /// <summary>
        /// 将属性对象设置到控件上
        /// </summary>
        /// <param name="control">当前选中的控件</param>
        /// <param name="controlProperty">控件属性</param>
        /// <param name="flag">是否要设置所有属性</param>
        protected override void SetProperty(BaseControl control, ControlProperty controlProperty, bool flag)
        {
            try
            {
                // 先调用基类的方法
                base.SetProperty(control, controlProperty, flag);

                // When flag is false, only properties whose *Changed flag is set are written, so
                // untouched settings on the control keep their own values. When flag is true, all
                // four are written regardless of their flags.
                TextControl text = (TextControl)control;

                // 强制转型
                TextControlProperty textProperty = (TextControlProperty)controlProperty;

                // 设置 ReadOnly
                if (textProperty.ReadOnlyChanged || flag)
                {
                    text.ReadOnly = textProperty.ReadOnly;
                }

                // 设置 WordDisperse 
                if (textProperty.WordDisperseChanged || flag)
                {
                    text.WordDisperse = textProperty.WordDisperse;
                }

                // 设置 AutoFontSize
                if (textProperty.AutoFontSizeChanged || flag)
                {
                    text.AutoFontSize = textProperty.AutoFontSize;
                }

                // 设置 Indent
                if (textProperty.IndentChanged || flag)
                {
                    text.Indent = textProperty.Indent;
                }

            }
            catch (Exception ex)
            {
                string proc = GetType().FullName + ".SetProperty()在 将属性对象设置到控件上 时出现错误！";
                ErrorLog.LogErrorInfo(BaseAppInfo.ErrorLogFile, proc + "\r\n错误信息：" + ex.Message);

                // As in the other handlers, only the message text of the caught exception travels
                // into the TMSException.
                TMSException myEx = new TMSException(proc + "错误描述： " + ex.Message);
                throw myEx;
            }
        }
        /// <summary>
        /// 设置验证器列表
        /// </summary>
        protected override void SetValidatorList()
        {
            // The label's list is built first by the base call, then one validator each is added
            // under the names Text, ReadOnly and Indent.
            try
            {
                // 先调用基类的方法
                base.SetValidatorList();

                // 添加 Text 验证器
                AddPropertyValidator("Text", new TextPropertyValidator());

                // 添加 ReadOnly 验证器
                AddPropertyValidator("ReadOnly", new ReadOnlyPropertyValidator());

                // 添加 Indent 验证器
                AddPropertyValidator("Indent", new IndentValidator());

            }
            catch (Exception ex)
            {
                string proc = GetType().FullName + ".SetValidatorList()在 设置验证器列表 时出现错误！";
                ErrorLog.LogErrorInfo(BaseAppInfo.ErrorLogFile, proc + "\r\n错误信息：" + ex.Message);

                TMSException myEx = new TMSException(proc + "错误描述： " + ex.Message);
                throw myEx;
            }
        }
        /// <summary>
        /// 设置用于验证属性是否更改的定义信息
        /// </summary>
        /// <param name="invalidateInfoForPropertyCanChange">键为属性名，值为该属性定义为true，则其他属性需要定义为false的哈希表</param>
        protected override void SetInvalidateInfoForPropertyCanChange_(Dictionary<string, CanChangeValidateInfoCollection> invalidateInfoForPropertyCanChange)
        {
            // Each key names a property that, when set true, requires the two properties in its
            // collection to be false, so the three entries tie AutoWrap, WordDisperse and
            // AutoFontSize pairwise. Dictionary.Add throws on a duplicate key, so the base call
            // must not already add any of these three names. Any such failure is wrapped in a
            // TMSException.
            try
            {
                // 先调用基类的方法
                base.SetInvalidateInfoForPropertyCanChange_(invalidateInfoForPropertyCanChange);

                // 第一个
                CanChangeValidateInfoCollection ccv = new CanChangeValidateInfoCollection();
                // Each entry names another property and the value false it must take, together
                // with the text 否.
                ccv.Add(new PropertyChangeValidateInfo("WordDisperse", false, "否"));
                ccv.Add(new PropertyChangeValidateInfo("AutoFontSize", false, "否"));
                // A fresh collection is created for each key below, so no two keys share one list.
                invalidateInfoForPropertyCanChange.Add("AutoWrap", ccv);
                // 第二个
                ccv = new CanChangeValidateInfoCollection();
                ccv.Add(new PropertyChangeValidateInfo("AutoWrap", false, "否"));
                ccv.Add(new PropertyChangeValidateInfo("AutoFontSize", false, "否"));
                invalidateInfoForPropertyCanChange.Add("WordDisperse", ccv);
                // 第三个
                ccv = new CanChangeValidateInfoCollection();
                ccv.Add(new PropertyChangeValidateInfo("AutoWrap", false, "否"));
                ccv.Add(new PropertyChangeValidateInfo("WordDisperse", false, "否"));
                invalidateInfoForPropertyCanChange.Add("AutoFontSize", ccv);

            }
            catch (Exception ex)
            {
                string proc = GetType().FullName + ".SetInvalidateInfoForPropertyCanChange()在 设置用于验证属性是否更改的定义信息 时出现错误！";
                ErrorLog.LogErrorInfo(BaseAppInfo.ErrorLogFile, proc + "\r\n错误信息：" + ex.Message);

                TMSException myEx = new TMSException(proc + "错误描述： " + ex.Message);
                throw myEx;
            }
        }
        /// <summary>
        /// 将属性对象的 *Changed 属性设置为false
        /// </summary>
        /// <param name="property"></param>
        public override void SetChangedToFalse(BaseProperty property)
        {
            try
            {
                // 先调用基类的方法
                base.SetChangedToFalse(property);

                // Only the four text-box flags are cleared here; flags inherited from the label
                // level are left to the base call above.
                TextControlProperty textProperty = (TextControlProperty)property;

                textProperty.ReadOnlyChanged = false;

                textProperty.WordDisperseChanged = false;

                textProperty.AutoFontSizeChanged = false;

                textProperty.IndentChanged = false;
            }
            catch (Exception ex)
            {
                string proc = GetType().FullName + ".SetChangedToFalse()在 将属性对象的 *Changed 属性设置为false 时出现错误！";
                ErrorLog.LogErrorInfo(BaseAppInfo.ErrorLogFile, proc + "\r\n错误信息：" + ex.Message);

                TMSException myEx = new TMSException(proc + "错误描述： " + ex.Message);
                throw myEx;
            }
        }
        #endregion
    }
}
