/*
 * Property object for the rectangle control, built on ControlProperty. It overrides DisplayBorder
 * and PreviewPrintBorder so that every assignment through them also records that the value has
 * been defined. The non-browsable DisplayBorderDefined and PreviewPrintBorderDefined properties
 * expose those records, so operator code can read them and set them directly. Operator code sets
 * them directly when it copies values from a control or compares a control with this object. It
 * also supplies the clone factory and the related control type that ControlProperty asks its
 * subclasses for.
 */
using System;
using System.ComponentModel;

using NordaTor.TMS.Common.Controls;

namespace NordaTor.TMS.Common.ControlPropertyManage.ControlPropertis
{
    /// <summary>
    /// 矩形的属性类。
    /// </summary>
    [Serializable]
    public class RectangleControlProperty : ControlProperty, System.ICloneable
    {
        #region 与属性相关的属性定义

        /// <summary>
        /// 该属性是否设置。
        /// </summary>
        private bool mDisplayBorderDefined;

        /// <summary>
        /// 该属性是否设置。
        /// </summary>
        private bool mPreviewPrintBorderDefined;

        #endregion

        #region 重新定义的与属性相关的属性定义相关属性

        /// <summary>
        /// 是否显示边框。
        /// 重新定义了基类中的相应属性。
        /// </summary>
        [System.ComponentModel.DescriptionAttribute("是否在设计器中显示边框，只在设计器中起作用，对“预览打印”无效！")]
        public override bool DisplayBorder
        {
            // Reads the base field mDisplayBorder directly; only the setter adds behaviour.
            get
            {
                return this.mDisplayBorder;
            }
            set
            {
                // Any assignment, even of the value already held, marks the property as defined.
                this.mDisplayBorder = value;
                this.mDisplayBorderDefined = true;
            }
        }
        /// <summary>
        /// 预览打印时是否显示边框。
        /// 重新定义了基类中的相应属性。
        /// </summary>
        [System.ComponentModel.DescriptionAttribute("预览打印时是否保留有标线，只在“预览打印”中起作用，对设计器无效！")]
        public override bool PreviewPrintBorder
        {
            get
            {
                return this.mPreviewPrintBorder;
            }
            set
            {
                // As with DisplayBorder, any assignment marks PreviewPrintBorder as defined
                // regardless of whether the value changed.
                this.mPreviewPrintBorder = value;
                this.mPreviewPrintBorderDefined = true;
            }
        }
        #endregion

        #region 底层Base类用于读写 与属性相关的属性定义 的 属性
        /// <summary>
        /// 是否显示边框。
        /// Base类用于读写。
        /// </summary>
        [System.ComponentModel.BrowsableAttribute(false)]
        public bool DisplayBorderDefined
        {
            get
            {
                return this.mDisplayBorderDefined;
            }
            // Writes the flag without touching the border value, so operator code can mark the
            // value as not defined after a comparison.
            set
            {
                this.mDisplayBorderDefined = value;
            }
        }
        /// <summary>
        /// 预览打印时是否显示边框。
        /// Base类用于读写。
        /// </summary>
        [System.ComponentModel.BrowsableAttribute(false)]
        public bool PreviewPrintBorderDefined
        {
            get
            {
                return this.mPreviewPrintBorderDefined;
            }
            set
            {
                this.mPreviewPrintBorderDefined = value;
            }
        }
        #endregion

        #region 附加属性定义

        /// <summary>
        /// 类的名字。
        /// </summary>
        private string ClassName
        {
            get
            {
                // Keeps everything up to and including the last '.', so messages start with the
                // namespace and a dot rather than the class name.
                string className = this.GetType().FullName;
                className = className.Substring(0, className.LastIndexOf('.') + 1);
                return className;
            }
        }

        #endregion

        #region 与属性相关方法定义

        /// <summary>
        /// 返回属性对象实例。
        /// </summary>
        /// <returns>属性对象实例。</returns>
        protected override ControlProperty GetCloneControlProperty()
        {
            string msg = ClassName + ".GetCloneControlProperty()在 返回属性对象实例 时出现错误！";
            try
            {
                // Gives a fresh default RectangleControlProperty; derived classes such as the
                // ellipse property override this to return their own type.
                return new RectangleControlProperty();
            }
            catch (AppException.TMSException exp)
            {
                exp.AddtionalInfo.Add(msg);   //添加其他信息
                throw exp;
            }
            catch (Exception exp)
            {
                AppException.TMSException ex = new AppException.TMSException(msg + "错误描述： " + exp.Message);
                throw ex;
            }
        }
        /// <summary>
        /// 设置与本属性对象对应的控件的类型。
        /// </summary>
        protected override void SetReleateControlType()
        {
            string msg = ClassName + ".SetReleateControlType()在 设置与本属性对象对应的控件的类型 时出现错误！";
            try
            {
                // Binds this property object to RectangleControl; subclasses replace the type in
                // their own override.
                this.mReleateControlType = typeof(RectangleControl);
            }
            catch (AppException.TMSException exp)
            {
                exp.AddtionalInfo.Add(msg);   //添加其他信息
                throw exp;
            }
            catch (Exception exp)
            {
                AppException.TMSException ex = new AppException.TMSException(msg + "错误描述： " + exp.Message);
                throw ex;
            }
        }
        #endregion

        #region 构造函数定义

        /// <summary>
        /// 属性类的构造函数
        /// </summary>
        public RectangleControlProperty()
        {
            // The identity and the no-input setting are written in the constructor, so subclasses
            // that set their own values in their constructors overwrite these.
            this.mTypeIdentity = "Rectangle";
            this.mCanInputData = false;
        }

        #endregion
    }
}
