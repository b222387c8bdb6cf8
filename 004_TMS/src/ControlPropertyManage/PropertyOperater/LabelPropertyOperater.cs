/*
 * Transfers the label-specific settings between a LabelControl and its LabelControlProperty, on
 * top of the rectangle handling inherited from RectanglePropertyOperater. Each override calls the
 * base first and then casts to the label types, so any other type ends as a logged TMSException.
 * GetProperty fills the property object and its flags. CheckPropertyChanged recomputes the Defined
 * flags against a control. SetProperty writes back what the Changed flags or the flag argument
 * select, and SetChangedToFalse clears those flags. The setup overrides register a formula
 * validator and the conditions that govern editing of Text and PrintData.
 */
using System;
using System.Collections.Generic;
using NordaTor.Utility;
using NordaTor.TMS.Common.AppException;
using NordaTor.TMS.Common.ControlPropertyManage;
using NordaTor.TMS.Common.ControlPropertyManage.ControlPropertis;
using NordaTor.TMS.Common.ControlPropertyManage.PropertyConvertType;
using NordaTor.TMS.Common.ControlPropertyManage.PropertyValidator;
using NordaTor.TMS.Common.Controls;

namespace NordaTor.TMS.Common.ControlPropertyManage.PropertyOperater
{
    /// <summary>
    /// 文本控件 的属性操纵者。适用于 文本控件 类型。
    /// </summary>
    public class LabelPropertyOperater : RectanglePropertyOperater
    {
        #region GetProperty

        /// <summary>
        /// 获取控件的属性，应用到属性对象上。
        /// </summary>
        /// <param name="control">控制点的对象。</param>
        /// <param name="controlProperty">控制点的属性对象。</param>
        protected override void GetProperty(BaseControl control, ControlProperty controlProperty)
        {
            // Every method here uses the same catch pattern. It logs a description of the method
            // plus ex.Message to BaseAppInfo.ErrorLogFile, then throws a new TMSException with
            // that text, so callers only ever see TMSException.
            try
            {
                // The base copies the rectangle properties before the label fields are handled.
                base.GetProperty(control, controlProperty);

                // These are direct casts. Passing any other control or property type raises
                // InvalidCastException, which the catch turns into a TMSException.
                LabelControl tLabelControl = (LabelControl)control;
                LabelControlProperty tLabelProperty = (LabelControlProperty)controlProperty;
                // 公式
                tLabelProperty.Formula = tLabelControl.Formula;
                // The same triple repeats for all twelve label settings: copy the value, set
                // Defined to true and set Changed to false. A freshly read property object
                // therefore has nothing pending for SetProperty to write back.
                tLabelProperty.FormulaDefined = true;
                tLabelProperty.FormulaChanged = false;
                // 文本
                tLabelProperty.Text = tLabelControl.Text;
                tLabelProperty.TextDefined = true;
                tLabelProperty.TextChanged = false;
                // 字体
                tLabelProperty.Font = tLabelControl.Font;
                tLabelProperty.FontDefined = true;
                tLabelProperty.FontChanged = false;
                // 水平对齐
                tLabelProperty.Alignment = tLabelControl.Alignment;
                tLabelProperty.AlignmentDefined = true;
                tLabelProperty.AlignmentChanged = false;
                // 垂直对齐
                tLabelProperty.LineAlignment = tLabelControl.LineAlignment;
                tLabelProperty.LineAlignmentDefined = true;
                tLabelProperty.LineAlignmentChanged = false;
                // 阅读顺序
                tLabelProperty.RightToLeft = tLabelControl.RightToLeft;
                tLabelProperty.RightToLeftDefined = true;
                tLabelProperty.RightToLeftChanged = false;
                // 垂直
                tLabelProperty.Vertical = tLabelControl.Vertical;
                tLabelProperty.VerticalDefined = true;
                tLabelProperty.VerticalChanged = false;
                // 自动换行
                tLabelProperty.AutoWrap = tLabelControl.AutoWrap;
                tLabelProperty.AutoWrapDefined = true;
                tLabelProperty.AutoWrapChanged = false;
                // 前景色
                tLabelProperty.ForeColor = tLabelControl.ForeColor;
                tLabelProperty.ForeColorDefined = true;
                tLabelProperty.ForeColorChanged = false;
                // 需输入数据
                tLabelProperty.MustInputDataBeforePrint = tLabelControl.MustInputDataBeforePrint;
                tLabelProperty.MustInputDataBeforePrintDefined = true;
                tLabelProperty.MustInputDataBeforePrintChanged = false;
                // 边框风格
                tLabelProperty.BorderStyle = tLabelControl.BorderStyle;
                tLabelProperty.BorderStyleDefined = true;
                tLabelProperty.BorderStyleChanged = false;
                // 打印
                tLabelProperty.PrintData = tLabelControl.PrintData;
                tLabelProperty.PrintDataDefined = true;
                tLabelProperty.PrintDataChanged = false;
            }
            catch (System.Exception ex)
            {
                // The type name comes from GetType().FullName at run time, so a subclass's own
                // name appears in the log.
                string tErrInfo = GetType().FullName + ".GetProperty()在 获取控件的属性，应用到属性对象上 时出现错误！";
                //记录错误信息。
                ErrorLog.LogErrorInfo(BaseAppInfo.ErrorLogFile, tErrInfo + "\r\n错误信息：" + ex.Message);
                //把“错误描述”说明保存到异常类里面
                TMSException tErr = new TMSException(tErrInfo + "错误描述： " + ex.Message);
                //抛出异常
                throw tErr;
            }
        }
        #endregion

        #region CheckPropertyChanged

        /// <summary>
        /// 审查控件与属性对象的对应属性是否相同，若不相同，设置属性对象相应的标志。
        /// </summary>
        /// <param name="control">控制点的对象。</param>
        /// <param name="controlProperty">控制点的属性对象。</param>
        protected override void CheckPropertyChanged(BaseControl control, ControlProperty controlProperty)
        {
            try
            {
                // The base updates the rectangle flags first.
                base.CheckPropertyChanged(control, controlProperty);

                LabelControl tLabelControl = (LabelControl)control;
                // Each Defined flag is overwritten with the result of comparing the property value
                // with this control's value. Afterwards the flags reflect only this control; for
                // example, Text "A" against a control whose Text is "B" gives TextDefined false.
                // Font is compared with Equals because it is an object, and a null Font in the
                // property fails there and reaches the catch. The Changed flags are not touched.
                LabelControlProperty tLabelProperty = (LabelControlProperty)controlProperty;
                // 文本
                tLabelProperty.TextDefined = tLabelProperty.Text == tLabelControl.Text;
                // 字体
                tLabelProperty.FontDefined = tLabelProperty.Font.Equals(tLabelControl.Font);
                // 水平对齐
                tLabelProperty.AlignmentDefined = tLabelProperty.Alignment == tLabelControl.Alignment;
                // 垂直对齐
                tLabelProperty.LineAlignmentDefined = tLabelProperty.LineAlignment == tLabelControl.LineAlignment;
                // 阅读顺序
                tLabelProperty.RightToLeftDefined = tLabelProperty.RightToLeft == tLabelControl.RightToLeft;
                // 垂直
                tLabelProperty.VerticalDefined = tLabelProperty.Vertical == tLabelControl.Vertical;
                // 自动换行
                tLabelProperty.AutoWrapDefined = tLabelProperty.AutoWrap == tLabelControl.AutoWrap;
                // 前景色
                tLabelProperty.ForeColorDefined = tLabelProperty.ForeColor == tLabelControl.ForeColor;
                // 需输入数据
                tLabelProperty.MustInputDataBeforePrintDefined = tLabelProperty.MustInputDataBeforePrint == tLabelControl.MustInputDataBeforePrint;
                // 边框风格
                tLabelProperty.BorderStyleDefined = tLabelProperty.BorderStyle == tLabelControl.BorderStyle;
                // 公式
                tLabelProperty.FormulaDefined = tLabelProperty.Formula == tLabelControl.Formula;
                // 打印
                tLabelProperty.PrintDataDefined = tLabelProperty.PrintData == tLabelControl.PrintData;
            }
            catch (System.Exception ex)
            {
                string tErrInfo = GetType().FullName + ".CheckPropertyChanged()在 审查控件与属性对象的对应属性是否相同，若不相同，设置属性对象相应的标志 时出现错误！";
                //记录错误信息。
                ErrorLog.LogErrorInfo(BaseAppInfo.ErrorLogFile, tErrInfo + "\r\n错误信息：" + ex.Message);
                //把“错误描述”说明保存到异常类里面
                TMSException tErr = new TMSException(tErrInfo + "错误描述： " + ex.Message);
                //抛出异常
                throw tErr;
            }
        }
        #endregion

        #region SetProperty

        /// <summary>
        /// 将属性类设置到控件上。
        /// </summary>
        /// <param name="control">控件对象。</param>
        /// <param name="controlProperty">属性对象。</param>
        /// <param name="flag">表示是否是第一次在该控件类型的最初设置最高优先级的默认值。
        /// 为 true 表示是，为 false 表示不是。</param>
        protected override void SetProperty(BaseControl control, ControlProperty controlProperty, bool flag)
        {
            try
            {
                // The base writes the rectangle properties before the label properties.
                base.SetProperty(control, controlProperty, flag);

                LabelControl tLabelControl = (LabelControl)control;
                // Formula is written only when FormulaChanged is set, and a true flag does not
                // force it. A first-time default application therefore leaves the control's
                // formula as it was. Each of the other eleven settings is written when either its
                // Changed flag or flag is true.
                LabelControlProperty tLabelProperty = (LabelControlProperty)controlProperty;
                // 公式
                if (tLabelProperty.FormulaChanged)
                {
                    tLabelControl.Formula = tLabelProperty.Formula;
                }
                // 文本
                if (tLabelProperty.TextChanged || flag)
                {
                    // With flag true, the text is written even though TextChanged is false. Every
                    // setting below follows the same rule.
                    tLabelControl.Text = tLabelProperty.Text;
                }
                // 字体
                if (tLabelProperty.FontChanged || flag)
                {
                    tLabelControl.Font = tLabelProperty.Font;
                }
                // 水平对齐
                if (tLabelProperty.AlignmentChanged || flag)
                {
                    tLabelControl.Alignment = tLabelProperty.Alignment;
                }
                // 垂直对齐
                if (tLabelProperty.LineAlignmentChanged || flag)
                {
                    tLabelControl.LineAlignment = tLabelProperty.LineAlignment;
                }
                // 阅读顺序
                if (tLabelProperty.RightToLeftChanged || flag)
                {
                    tLabelControl.RightToLeft = tLabelProperty.RightToLeft;
                }
                // 垂直
                if (tLabelProperty.VerticalChanged || flag)
                {
                    tLabelControl.Vertical = tLabelProperty.Vertical;
                }
                // 自动换行
                if (tLabelProperty.AutoWrapChanged || flag)
                {
                    tLabelControl.AutoWrap = tLabelProperty.AutoWrap;
                }
                // 前景色
                if (tLabelProperty.ForeColorChanged || flag)
                {
                    tLabelControl.ForeColor = tLabelProperty.ForeColor;
                }
                // 需输入数据
                if (tLabelProperty.MustInputDataBeforePrintChanged || flag)
                {
                    tLabelControl.MustInputDataBeforePrint = tLabelProperty.MustInputDataBeforePrint;
                }
                // 边框风格
                if (tLabelProperty.BorderStyleChanged || flag)
                {
                    tLabelControl.BorderStyle = tLabelProperty.BorderStyle;
                }
                // 打印
                if (tLabelProperty.PrintDataChanged || flag)
                {
                    tLabelControl.PrintData = tLabelProperty.PrintData;
                }
            }
            catch (System.Exception ex)
            {
                string tErrInfo = GetType().FullName + ".SetProperty()在 将属性对象设置到控件上 时出现错误！";
                //记录错误信息。
                ErrorLog.LogErrorInfo(BaseAppInfo.ErrorLogFile, tErrInfo + "\r\n错误信息：" + ex.Message);
                //把“错误描述”说明保存到异常类里面
                TMSException tErr = new TMSException(tErrInfo + "错误描述： " + ex.Message);
                //抛出异常
                throw tErr;
            }
        }
        #endregion

        #region SetValidatorList

        /// <summary>
        /// 设置验证器列表。
        /// </summary>
        protected override void SetValidatorList()
        {
            try
            {
                // Base validators are registered first. The formula validator is then added under
                // the key "Formula", the name of the property it checks.
                base.SetValidatorList();
                //公式
                this.AddPropertyValidator("Formula", new FormulaPropertyValidator());
            }
            catch (System.Exception ex)
            {
                string tErrInfo = GetType().FullName + ".SetValidatorList()在 设置验证器列表 时出现错误！";
                //记录错误信息。
                ErrorLog.LogErrorInfo(BaseAppInfo.ErrorLogFile, tErrInfo + "\r\n错误信息：" + ex.Message);
                //把“错误描述”说明保存到异常类里面
                TMSException tErr = new TMSException(tErrInfo + "错误描述： " + ex.Message);
                //抛出异常
                throw tErr;
            }
        }
        #endregion

        #region SetInvalidateInfoForPropertyCanChange

        /// <summary>
        /// 设置用于验证属性是否更改的定义信息。存储在指定的哈希表中。
        /// </summary>
        /// <param name="invalidateInfoForPropertyCanChange">存储验证属性是否更改的定义信息的哈希表。</param>
        protected override void SetInvalidateInfoForPropertyCanChange_(Dictionary<string, CanChangeValidateInfoCollection> invalidateInfoForPropertyCanChange)
        {
            try
            {
                // The base entries go into the same dictionary first. Dictionary.Add throws on a
                // key that is already present, so a base entry for "Text" or "PrintData" would end
                // in the catch.
                base.SetInvalidateInfoForPropertyCanChange_(invalidateInfoForPropertyCanChange);
                CanChangeValidateInfoCollection tCanChangeValidateInfoCollection;

                // A new collection is created for each target property, because each dictionary
                // value holds the conditions for one property name.
                tCanChangeValidateInfoCollection = new CanChangeValidateInfoCollection();
                //字段“公式”的值为“”时，属性名“文本”值Normal不能编辑，即文本框背景灰色
                tCanChangeValidateInfoCollection.Add(new PropertyChangeValidateInfo("Formula", "", "空"));
                // The key is the property whose editability is decided. Text depends on a single
                // Formula condition, so the collection's combine mode makes no difference here.
                invalidateInfoForPropertyCanChange.Add("Text", tCanChangeValidateInfoCollection);

                //字段“预览”的值为“true”或字段“打印”的值为“true”时，属性名“打印数据”值TabPage不能编辑，即文本框背景灰色
                //注意：TabPage属性所指的属性名要与上面相同
                tCanChangeValidateInfoCollection = new CanChangeValidateInfoCollection(CanChangeValidateTypes.Or);
                // In Or mode either condition is enough. PrintData is affected when Preview is
                // true or Print is true, and only both being false leaves it unaffected.
                tCanChangeValidateInfoCollection.Add(new PropertyChangeValidateInfo("Preview", true, "是"));
                tCanChangeValidateInfoCollection.Add(new PropertyChangeValidateInfo("Print", true, "是"));
                invalidateInfoForPropertyCanChange.Add("PrintData", tCanChangeValidateInfoCollection);
            }
            catch (System.Exception ex)
            {
                string tErrInfo = GetType().FullName + ".SetInvalidateInfoForPropertyCanChange()在 设置用于验证属性是否更改的定义信息 时出现错误！";
                //记录错误信息。
                ErrorLog.LogErrorInfo(BaseAppInfo.ErrorLogFile, tErrInfo + "\r\n错误信息：" + ex.Message);
                //把“错误描述”说明保存到异常类里面
                TMSException tErr = new TMSException(tErrInfo + "错误描述： " + ex.Message);
                //抛出异常
                throw tErr;
            }
        }
        #endregion

        #region SetChangedToFalse

        /// <summary>
        /// 将属性对象的 *Changed 属性设置为false。
        /// </summary>
        /// <param name="property">属性接口对象。</param>
        public override void SetChangedToFalse(BaseProperty property)
        {
            try
            {
                // The base flags are cleared first, then the same twelve label flags that
                // GetProperty sets.
                base.SetChangedToFalse(property);
                // Only a LabelControlProperty is accepted. Any other BaseProperty fails the cast
                // and surfaces as a TMSException.
                LabelControlProperty tLabelProperty = (LabelControlProperty)property;
                // 公式
                tLabelProperty.FormulaChanged = false;
                // 文本
                tLabelProperty.TextChanged = false;
                // 字体
                tLabelProperty.FontChanged = false;
                // 水平对齐
                tLabelProperty.AlignmentChanged = false;
                // 垂直对齐
                tLabelProperty.LineAlignmentChanged = false;
                // 阅读顺序
                tLabelProperty.RightToLeftChanged = false;
                // 垂直
                tLabelProperty.VerticalChanged = false;
                // 自动换行
                tLabelProperty.AutoWrapChanged = false;
                // 前景色
                tLabelProperty.ForeColorChanged = false;
                // 需输入数据
                tLabelProperty.MustInputDataBeforePrintChanged = false;
                // 边框风格
                tLabelProperty.BorderStyleChanged = false;
                // 打印
                tLabelProperty.PrintDataChanged = false;
            }
            catch (System.Exception ex)
            {
                string tErrInfo = GetType().FullName + ".SetChangedToFalse()在 将属性对象的 *Changed 属性设置为false 时出现错误！";
                //记录错误信息。
                ErrorLog.LogErrorInfo(BaseAppInfo.ErrorLogFile, tErrInfo + "\r\n错误信息：" + ex.Message);
                //把“错误描述”说明保存到异常类里面
                TMSException tErr = new TMSException(tErrInfo + "错误描述： " + ex.Message);
                //抛出异常
                throw tErr;
            }
        }
        #endregion
    }
}
