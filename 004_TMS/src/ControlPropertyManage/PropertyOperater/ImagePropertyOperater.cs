/*
 * Copies the four image settings (DoNotPrintImage, Alignment, LineAlignment, ImageFileName)
 * between an ImageControl and its ImageControlProperty, layered on RectanglePropertyOperater.
 * Every override calls the base method first and then handles its own four properties. GetProperty
 * fills the property object from the control and marks each value defined and unchanged.
 * CheckPropertyChanged recomputes the Defined flags by comparing the two sides, SetProperty writes
 * back every value or only the flagged ones, and SetChangedToFalse clears those flags. The last
 * two overrides register the change-condition entry for DoNotPrintImage and the ImageFileName
 * validator, and failures inside the try blocks are logged and rethrown as TMSException.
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
    /// 图像控件属性操作器，控件属性与属性对象的值的获取、设置、判断以及验证
    /// </summary>
    public class ImagePropertyOperater : RectanglePropertyOperater
    {
        /// <summary>
        /// 获取控件的属性，应用到属性对象上
        /// </summary>
        /// <param name="control">属性对象对应的控件</param>
        /// <param name="controlProperty">用于保存从控件获取的属性的属性对象</param>
        protected override void GetProperty(BaseControl control, ControlProperty controlProperty)
        {
            // Base properties are read first. The casts below throw InvalidCastException if the
            // control or property object is not the image type, and the catch turns that into a
            // TMSException.
            try
            {
                base.GetProperty(control, controlProperty);
                ImageControl textControl = (ImageControl)control;
                ImageControlProperty textControlProperty = (ImageControlProperty)controlProperty;

                textControlProperty.DoNotPrintImage = textControl.DoNotPrintImage;
                // Defined true with Changed false marks the freshly read value as matching the
                // control and not waiting to be written, so SetProperty with flag false skips it
                // until its Changed flag is set.
                textControlProperty.DoNotPrintImageDefined = true;
                textControlProperty.DoNotPrintImageChanged = false;


                textControlProperty.Alignment = textControl.Alignment;
                textControlProperty.AlignmentDefined = true;
                textControlProperty.AlignmentChanged = false;



                textControlProperty.LineAlignment = textControl.LineAlignment;
                textControlProperty.LineAlignmentDefined = true;
                textControlProperty.LineAlignmentChanged = false;


                textControlProperty.ImageFileName = textControl.ImageFileName;
                textControlProperty.ImageFileNameDefined = true;
                textControlProperty.ImageFileNameChanged = false;
            }
            catch (Exception ex)
            {
                // Logs the runtime type's full name and ex.Message to BaseAppInfo.ErrorLogFile,
                // then throws a new TMSException built from the same text. Only the message is
                // carried over, not the original exception object, so callers always see
                // TMSException whatever failed.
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
                // Here Defined, not Changed, receives each comparison result: true while the
                // property object still holds the control's value, false once they differ. Changed
                // flags are left untouched, so a pending write survives this check.
                base.CheckPropertyChanged(control, controlProperty);
                ImageControl textControl = (ImageControl)control;
                ImageControlProperty textControlProperty = (ImageControlProperty)controlProperty;

                textControlProperty.DoNotPrintImageDefined = (textControlProperty.DoNotPrintImage == textControl.DoNotPrintImage);


                textControlProperty.AlignmentDefined = (textControlProperty.Alignment == textControl.Alignment);


                textControlProperty.LineAlignmentDefined = (textControlProperty.LineAlignment == textControl.LineAlignment);


                textControlProperty.ImageFileNameDefined = (textControlProperty.ImageFileName == textControl.ImageFileName);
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
                // Rectangle-level values are applied by the base before any image-specific
                // property is written to the control.
                base.SetProperty(control, controlProperty, flag);

                ImageControl textControl = (ImageControl)control;
                ImageControlProperty textControlProperty = (ImageControlProperty)controlProperty;

                // Each property is copied when its Changed flag is set or flag is true. For
                // example, with flag false and only AlignmentChanged true, only Alignment reaches
                // the control.
                if (textControlProperty.DoNotPrintImageChanged || flag)
                {
                    textControl.DoNotPrintImage = textControlProperty.DoNotPrintImage;
                }

                if (textControlProperty.AlignmentChanged || flag)
                {
                    textControl.Alignment = textControlProperty.Alignment;
                }

                if (textControlProperty.LineAlignmentChanged || flag)
                {
                    textControl.LineAlignment = textControlProperty.LineAlignment;
                }

                if (textControlProperty.ImageFileNameChanged || flag)
                {
                    textControl.ImageFileName = textControlProperty.ImageFileName;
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
                // The base entries go in first. Dictionary.Add throws ArgumentException if the
                // DoNotPrintImage key already exists, and the catch reports that as TMSException.
                base.SetInvalidateInfoForPropertyCanChange_(invalidateInfoForPropertyCanChange);

                CanChangeValidateInfoCollection con;

                // DoNotPrintImage gets its own collection holding one entry, built from the
                // property name Print, the value true and a text argument.
                con = new CanChangeValidateInfoCollection();
                con.Add(new PropertyChangeValidateInfo("Print", true, "是"));
                invalidateInfoForPropertyCanChange.Add("DoNotPrintImage", con);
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
                // Clears the base-level flags first, then the four image flags. After this call,
                // SetProperty with flag false writes none of these four properties until one of
                // their Changed flags is set again.
                base.SetChangedToFalse(property);

                ImageControlProperty textControlProperty = (ImageControlProperty)property;

                textControlProperty.DoNotPrintImageChanged = false;
                textControlProperty.AlignmentChanged = false;
                textControlProperty.LineAlignmentChanged = false;
                textControlProperty.ImageFileNameChanged = false;
            }
            catch (Exception ex)
            {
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
            // There is no try/catch here, so an exception from the base or from
            // AddPropertyValidator reaches the caller unwrapped. ImageFileName values are checked
            // by ImageFileNameValidator, registered under that key after the base validators.
            base.SetValidatorList();
            AddPropertyValidator("ImageFileName", new PropertyValidator.ImageFileNameValidator());
        }
    }
}
