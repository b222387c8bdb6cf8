/*
 * Holds the border settings of a rectangle control on a template, on top of the common
 * ControlProperty settings. The two settings are whether the border is drawn on screen and whether
 * it is drawn in preview and print. Each is a value with a Defined and a Changed flag: setters
 * raise Changed, SetPropertyUnchanged clears it, and CustomClone copies values and then flags into
 * the target it is given. The display, print and preview hooks switch a border off when the
 * control itself stops being shown in that mode. LabelControlProperty builds on this class and
 * writes the protected preview/print field directly.
 */
using System;
using System.ComponentModel;
using NordaTor.TMS.Common.Controls;
using NordaTor.TMS.Common.ControlPropertyManage.PropertyAttributeHelper;
using NordaTor.TMS.Common.AppException;
using NordaTor.TMS.Common.ControlPropertyManage.PropertyConvertType;

namespace NordaTor.TMS.Common.ControlPropertyManage.ControlPropertis
{
    /// <summary>
    /// 矩形控件的属性对象。
    /// </summary>
    [Serializable()]
    public class RectangleControlProperty
        : ControlProperty, ICloneable
    {

        /// <summary>
        /// 是否显示边框的值。
        /// </summary>
        private bool mDisplayBorder = false;
        /// <summary>
        /// DisplayBorder属性值是否被定义。
        /// </summary>
        private bool mDisplayBorderDefined = false;
        /// <summary>
        /// DisplayBorder属性值是否被改变。
        /// </summary>
        private bool mDisplayBorderChanged = false;
        /// <summary>
        /// 是否在预览和打印时显示边框的值。
        /// </summary>
        protected bool m_PreviewPrintBorder = false;
        /// <summary>
        /// PreviewPrintBorder属性值是否被定义。
        /// </summary>
        private bool m_PreviewPrintBorderDefined = false;
        /// <summary>
        /// PreviewPrintBorder属性是否被改变。
        /// </summary>
        private bool m_PreviewPrintBorderChanged = false;

        #region 设计属性
        /// <summary>
        /// 得到或设置是否显示边框的值。
        /// </summary>
        [PropertyAttributeHelper.ChinesePropertyName("是否显示边框")]
        [TypeConverter(typeof(AutoConvertToTrueFalseConvert))]
        [Description("是否显示边框。\r\n用于指定在屏幕上显示模板时，是否绘制控件的边框。")]
        [Category("\t\t\t行为")]
        [PropertyOrder(11)]
        [DefaultValue(true)]
        public bool DisplayBorder
        {
            get
            {
                return mDisplayBorder;
            }
            // Every assignment raises DisplayBorderChanged, even when the value does not change.
            set
            {
                mDisplayBorder = value;
                mDisplayBorderChanged = true;
            }
        }

        /// <summary>
        /// 得到或设置DisplayBorder属性值是否被定义。
        /// </summary>
        [Browsable(false)]
        public bool DisplayBorderDefined
        {
            get { return mDisplayBorderDefined; }
            set { mDisplayBorderDefined = value; }
        }

        /// <summary>
        /// 得到或设置DisplayBorder属性值是否被改变。
        /// </summary>
        [Browsable(false)]
        public bool DisplayBorderChanged
        {
            get { return mDisplayBorderChanged; }
            set { mDisplayBorderChanged = value; }
        }
        /// <summary>
        /// 得到或设置在预览或打印模板时，是否显示矩形控件边框。
        /// </summary>
        [DefaultValue(true)]
        [PropertyOrder(12)]
        [Description("用于指定预览或打印模板时，是否绘制控件的边框。\r\n在预览或打印时，三维边框样式将绘制为单边框。")]
        [TypeConverter(typeof(AutoConvertToTrueFalseConvert))]
        [Category("\t\t\t行为")]
        [PropertyAttributeHelper.ChinesePropertyName("预览打印边框")]
        public bool PreviewPrintBorder
        {
            get
            {
                return m_PreviewPrintBorder;
            }
            set
            {
                m_PreviewPrintBorder = value;
                m_PreviewPrintBorderChanged = true;
            }
        }
        /// <summary>
        /// 得到或设置PreviewPrintBorder属性值是否被定义。
        /// </summary>
        [Browsable(false)]
        public bool PreviewPrintBorderDefined
        {
            get { return m_PreviewPrintBorderDefined; }
            set { m_PreviewPrintBorderDefined = value; }
        }

        /// <summary>
        /// 得到或设置PreviewPrintBorder属性是否被改变。
        /// </summary>
        [Browsable(false)]
        public bool PreviewPrintBorderChanged
        {
            get { return m_PreviewPrintBorderChanged; }
            set { m_PreviewPrintBorderChanged = value; }
        }
        #endregion

        /// <summary>
        /// 当前类的类名。
        /// </summary>
        private string ClassName
        {
            get
            {
                // Fixed full type name, used only as the prefix of ProcedureName in error
                // messages.
                return "NordaTor.TMS.Common.ControlPropertyManage.ControlPropertis.RectangleControlProperty";
            }
        }
        /// <summary>
        /// 矩形控件的属性对象。
        /// </summary>
        public RectangleControlProperty()
        {
            // Runs after the ControlProperty constructor, so a rectangle starts with this identity
            // and with input disabled.
            mTypeIdentity = "Rectangle";
            this.mCanInputData = false;
            // The field initialisers say false, but both borders start true here, matching their
            // DefaultValue(true) attributes. Their Changed and Defined flags start false.
            this.mDisplayBorder = true;
            this.mDisplayBorderDefined = false;
            this.mDisplayBorderChanged = false;
            this.m_PreviewPrintBorder = true;
            this.m_PreviewPrintBorderChanged = false;
            this.m_PreviewPrintBorderDefined = false;

        }
        /// <summary>
        /// 设置属性的Changed为未改变。
        /// </summary>
        public override void SetPropertyUnchanged()
        {
            string ProcedureName = ClassName + ".SetPropertyUnchanged()";
            string JobDescription = "在 设置属性对象的各个 *Changed 属性为false。 时出现错误！";
            try
            {
                // The base clears the common Changed flags first; only the two border Changed
                // flags are added here. Values and Defined flags stay as they are.
                base.SetPropertyUnchanged();
                this.DisplayBorderChanged = false;
                this.PreviewPrintBorderChanged = false;
            }
            catch (TMSException ee)
            {
                // The existing TMSException gets this step appended and is rethrown, while any
                // other exception is wrapped in a new TMSException carrying its message.
                ee.AddtionalInfo.Add(ProcedureName + JobDescription);
                throw ee;
            }
            catch (Exception ee)
            {
                TMSException e = new TMSException(ProcedureName + JobDescription + "错误描述： " + ee.Message);
                throw e;
            }
        }


        /// <summary>
        /// 返回类的一个实际实例。
        /// </summary>
        /// <returns></returns>
        protected override ControlProperty GetCloneControlProperty()
        {
            string ProcedureName = ClassName + ".GetCloneControlProperty()";
            string JobDescription = "在 返回属性对象实例 时出现错误！";
            try
            {
                // Returns a fresh instance with constructor defaults for CustomClone to fill.
                // LabelControlProperty overrides this to return its own type, which its
                // CustomClone cast requires.
                return new RectangleControlProperty();
            }
            catch (TMSException ee)
            {
                ee.AddtionalInfo.Add(ProcedureName + JobDescription);
                throw ee;
            }
            catch (Exception ee)
            {
                TMSException e = new TMSException(ProcedureName + JobDescription + "错误描述： " + ee.Message);
                throw e;
            }

        }

        /// <summary>
        /// 设置与本属性对象对应的控件的类型。
        /// </summary>
        protected override void SetReleateControlType()
        {
            string ProcedureName = ClassName + ".SetReleateControlType()";
            string JobDescription = "在 设置与本属性对象对应的控件的类型 时出现错误！";
            try
            {
                // Ties this property class to RectangleControl; LabelControlProperty replaces it
                // with LabelControl.
                mReleateControlType = typeof(RectangleControl);
            }
            catch (TMSException ee)
            {
                ee.AddtionalInfo.Add(ProcedureName + JobDescription);
                throw ee;
            }
            catch (Exception ee)
            {
                TMSException e = new TMSException(ProcedureName + JobDescription + "错误描述： " + ee.Message);
                throw e;
            }
        }

        /// <summary>
        ///自定义的对象自身克隆方法。
        /// </summary>
        /// <param name="controlProperty"></param>
        protected override void  CustomClone(ControlProperty controlProperty)
        {
            string ProcedureName = ClassName + ".CustomClone()";
            string JobDescription = "在 自定义的对象自身克隆方法 时出现错误！";
            try
            {
                base.CustomClone(controlProperty);
                RectangleControlProperty rcp = (RectangleControlProperty)controlProperty;
                // Values go through the setters, which raise Changed. Each flag is copied after
                // its value so the target ends with the source's flag states rather than true.
                rcp.DisplayBorder = this.mDisplayBorder;
                rcp.DisplayBorderDefined = this.mDisplayBorderDefined;
                rcp.DisplayBorderChanged = this.mDisplayBorderChanged;
                rcp.PreviewPrintBorder = this.m_PreviewPrintBorder;
                rcp.PreviewPrintBorderChanged = this.m_PreviewPrintBorderChanged;
                rcp.PreviewPrintBorderDefined = this.m_PreviewPrintBorderDefined;

            }
            catch (TMSException ee)
            {
                ee.AddtionalInfo.Add(ProcedureName + JobDescription);
                throw ee;
            }
            catch (Exception ee)
            {
                TMSException e = new TMSException(ProcedureName + JobDescription + "错误描述： " + ee.Message);
                throw e;
            }
        }

        /// <summary>
        /// 自动显示改变。
        /// </summary>
        protected override void OnAfterDisplayChanged()
        {
            // Only ever switches the border off. Hiding the control sets DisplayBorder false and
            // raises DisplayBorderChanged, but showing it again does not turn the border back on.
            base.OnAfterDisplayChanged();
            if (this.Display == false)
            {
                this.DisplayBorder = false;
            }
        }

        /// <summary>
        /// 自动某些改变。
        /// </summary>
        protected override void OnAfterPrintChanged()
        {
            // The base hook runs first. Then, when the control is neither printed nor previewed,
            // the preview/print border is cleared as well. LabelControlProperty overrides this
            // without calling it.
            base.OnAfterPrintChanged();
            if (this.Print == false && this.Preview == false)
            {
                this.PreviewPrintBorder = false;
            }
        }
        /// <summary>
        /// 自动改变。
        /// </summary>
        protected override void OnAfterPreviewChanged()
        {
            // Same rule for preview changes, so ending with Print and Preview both false clears
            // PreviewPrintBorder whichever switch changed last.
            base.OnAfterPreviewChanged();
            if (this.Print == false && this.Preview == false)
            {
                this.PreviewPrintBorder = false;
            }
        }
    }
}
