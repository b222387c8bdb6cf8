/*
 * Holds the design settings of a label control on a template, on top of the rectangle border
 * settings it inherits. The label settings are text, formula, font, colour, alignment, direction,
 * wrapping, border style and the print-data switch. Each setting is a value plus a Defined flag
 * and a Changed flag. Setters raise Changed and SetPropertyUnchanged clears it, while Defined is
 * only written by the constructor, CustomClone and the public Defined setters. CustomClone copies
 * every value and both of its flags into the target it is given, and the Formula setter and the
 * print/preview hooks keep dependent settings in step. Failures in the overridden methods surface
 * as TMSException tagged with the class and step name.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Design;
using System.ComponentModel;
using NordaTor.TMS.Common.AppException;
using NordaTor.TMS.Common.ControlPropertyManage.UIEditors;
using NordaTor.TMS.Common.Controls;
using NordaTor.TMS.Common.ControlPropertyManage.PropertyAttributeHelper;
using NordaTor.TMS.Common.ControlPropertyManage.PropertyConvertType;
using NordaTor.TMS.Common.ControlPropertyManage.UIEditors.FormulaEditor;
namespace NordaTor.TMS.Common.ControlPropertyManage.ControlPropertis
{
    /// <summary>
    /// 标签控件的属性对象。
    /// </summary>
    [Serializable()]
    public class LabelControlProperty
        : RectangleControlProperty, ICloneable
    {
        /// <summary>
        /// 控件的文本的值。
        /// </summary>
        private string mText = "";
        /// <summary>
        /// Text属性值是否被定义。
        /// </summary>
        private bool mTextDefined = false;
        /// <summary>
        /// text属性值是否被改变。
        /// </summary>
        private bool mTextChanged = false;
        /// <summary>
        /// 控件中文本显示的字体。
        /// </summary>
        private Font mFont;
        /// <summary>
        /// Font属性值是否被定义。
        /// </summary>
        private bool mFontDefined = false;
        /// <summary>
        /// Font属性值是否被改变。
        /// </summary>
        private bool mFontChanged = false;
        /// <summary>
        /// 控件中文本的对齐方式。
        /// </summary>
        private StringAlignment mAlignment = StringAlignment.Near;
        /// <summary>
        /// Alignment属性值是否被定义。
        /// </summary>
        private bool mAlignmentDefined = false;
        /// <summary>
        /// Alignment属性值是否被改变。
        /// </summary>
        private bool mAlignmentChanged = false;
        /// <summary>
        /// 控件中文本的垂直对齐方式。
        /// </summary>
        private StringAlignment mLineAlignment = StringAlignment.Center;
        /// <summary>
        /// LineAlignment属性值是否被定义。
        /// </summary>
        private bool mLineAlignmentDefined = false;
        /// <summary>
        /// LineAlignment属性值是否被改变。
        /// </summary>
        private bool mLineAlignmentChanged = false;
        /// <summary>
        /// 控件中文本是否从右到左绘制。
        /// </summary>
        private bool mRightToLeft = false;

        /// <summary>
        /// Defined flag for RightToLeft. It is false after construction and only changes through
        /// RightToLeftDefined or cloning.
        /// </summary>
        bool mRightToLeftDefined = false;

        /// <summary>
        /// Changed flag for RightToLeft. The RightToLeft setter raises it and SetPropertyUnchanged
        /// clears it.
        /// </summary>
        bool mRightToLeftChanged = false;
        /// <summary>
        /// 文本是否垂直显示。
        /// </summary>
        private bool mVertical = false;
        /// <summary>
        /// Vertical属性值是否被定义。
        /// </summary>
        private bool mVerticalDefined = false;
        /// <summary>
        /// Vertical属性值是否被改变。
        /// </summary>
        private bool mVerticalChanged = false;
        /// <summary>
        /// 是否自动换行。
        /// </summary>
        private bool mAutoWrap = true;
        /// <summary>
        /// AutoWrap属性值为定义。
        /// </summary>
        private bool mAutoWrapDefined = false;
        /// <summary>
        /// AutoWrap属性值为改变。
        /// </summary>
        private bool mAutoWrapChanged = false;
        /// <summary>
        /// 文本的颜色。
        /// </summary>
        private Color mForeColor = Color.Black;
        /// <summary>
        /// ForeColor属性值是否被定义。
        /// </summary>
        private bool mForeColorDefined = false;
        /// <summary>
        /// ForeColor属性值是否被改变。
        /// </summary>
        private bool mForeColorChanged = false;
        /// <summary>
        /// 实际打印前是否必须输入。
        /// </summary>
        private bool mMustInputDataBeforePrint = false;
        /// <summary>
        /// MustInputDataBeforePrint属性值是否被定义。
        /// </summary>
        private bool mMustInputDataBeforePrintDefined = false;
        /// <summary>
        /// MustInputDataBeforePrint属性值是否被改变。
        /// </summary>
        private bool mMustInputDataBeforePrintChanged = false;
        /// <summary>
        /// 控件边框显示属性。
        /// </summary>
        private System.Windows.Forms.BorderStyle mBorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
        /// <summary>
        /// BorderStyle属性值是否被定义。
        /// </summary>
        private bool mBorderStyleDefined = false;
        /// <summary>
        /// BorderStyle属性值是否被改变。
        /// </summary>
        private bool mBorderStyleChanged = false;
        /// <summary>
        /// 数据公式的值。
        /// </summary>
        private string mFormula = "";
        /// <summary>
        /// Formula属性值是否被定义。
        /// </summary>
        private bool mFormulaDefined = false;
        /// <summary>
        /// Formula属性值是否被改变。
        /// </summary>
        private bool mFormulaChanged = false;
        #region attributes
        /// <summary>
        /// 得到或设置控件的边框类型。
        /// </summary>
        [DefaultValue(BorderStyle.FixedSingle)]
        [PropertyAttributeHelper.ChinesePropertyName("边框样式")]
        [Description("边框样式。在打印和预览时，对于三维边框，系统将显示为单边框。")]
        [Category("\t\t\t\t外观")]
        [TypeConverter(typeof(BorderStyleConvert))]
        [PropertyOrder(101)]
        public BorderStyle BorderStyle
        {
            // Each category name starts with tab characters, and the property grid sorts
            // categories as strings, so the tab count sets the order: 外观 (four tabs) comes first,
            // then 行为 (three), 数据 (two) and 格式 (one).
            get
            {
                return mBorderStyle;
            }
            // Every assignment raises the Changed flag, even when the new value equals the current
            // one. Changed therefore means "written since the last SetPropertyUnchanged", not
            // "different from before". The same holds for all the plain setters in this class.
            set
            {
                mBorderStyle = value;
                mBorderStyleChanged = true;

            }
        }

        /// <summary>
        /// BorderStyle属性值是否被定义。
        /// </summary>
        [Browsable(false)]
        public bool BorderStyleDefined
        {
            get { return mBorderStyleDefined; }
            set { mBorderStyleDefined = value; }
        }

        /// <summary>
        /// BorderStyle属性值是否被改变。
        /// </summary>
        [Browsable(false)]
        public bool BorderStyleChanged
        {
            get { return mBorderStyleChanged; }
            set { mBorderStyleChanged = value; }
        }

        /// <summary>
        /// 得到或设置控件文本的字体。
        /// </summary>
        [DefaultValue(typeof(Font), "宋体, 10")]
        [Description("文本字体。")]
        [PropertyOrder(102)]
        [Category("\t\t\t\t外观")]
        [PropertyAttributeHelper.ChinesePropertyName("字体")]
        public Font Font
        {
            get
            {
                return mFont;
            }
            // The Font reference is stored as given and null is not rejected. The constructor's 宋体
            // 10 font matches the DefaultValue attribute, so the property grid treats an untouched
            // label font as the default.
            set
            {
                mFont = value;
                mFontChanged = true;
            }
        }

        /// <summary>
        /// Font属性值是否被定义。
        /// </summary>
        [Browsable(false)]
        public bool FontDefined
        {
            get { return mFontDefined; }
            set { mFontDefined = value; }
        }

        /// <summary>
        /// Font属性值是否被改变。
        /// </summary>
        [Browsable(false)]
        public bool FontChanged
        {
            get { return mFontChanged; }
            set { mFontChanged = value; }
        }

        /// <summary>
        /// 得到或设置控件的文本颜色。
        /// </summary>
        [Category("\t\t\t\t外观")]
        [PropertyOrder(103)]
        [Description("文本颜色。")]
        [PropertyAttributeHelper.ChinesePropertyName("颜色")]
        [DefaultValue(typeof(Color), "Black")]
        public Color ForeColor
        {
            get
            {
                return mForeColor;
            }
            // ForeColor starts as Black in the constructor, matching its DefaultValue attribute.
            set
            {
                mForeColor = value;
                mForeColorChanged = true;
            }
        }

        /// <summary>
        /// ForeColor属性值是否被定义。
        /// </summary>
        [Browsable(false)]
        public bool ForeColorDefined
        {
            get { return mForeColorDefined; }
            set { mForeColorDefined = value; }
        }

        /// <summary>
        /// ForeColor属性值是否被改变。
        /// </summary>
        [Browsable(false)]
        public bool ForeColorChanged
        {
            get { return mForeColorChanged; }
            set { mForeColorChanged = value; }
        }

        /// <summary>
        /// 得到或设置是否在打印前，必须输入数据。
        /// </summary>
        [DefaultValue(false)]
        [Browsable(false)]
        [PropertyAttributeHelper.ChinesePropertyName("打印前不能为空")]
        [Description("打印前不能为空。\r\n该属性用于指定在打印前，是否必须输入数据。")]
        [Category("\t\t\t行为")]
        [TypeConverter(typeof(AutoConvertToTrueFalseConvert))]
        [PropertyOrder(102)]
        public bool MustInputDataBeforePrint
        {
            get { return mMustInputDataBeforePrint; }
            // Browsable(false) hides this property from the property grid despite its category and
            // description, so it is only changed from code. The setter still raises
            // MustInputDataBeforePrintChanged.
            set
            {
                mMustInputDataBeforePrint = value;
                mMustInputDataBeforePrintChanged = true;
            }
        }

        /// <summary>
        /// MustInputDataBeforePrint属性值是否被定义。
        /// </summary>
        [Browsable(false)]
        public bool MustInputDataBeforePrintDefined
        {
            get { return mMustInputDataBeforePrintDefined; }
            set { mMustInputDataBeforePrintDefined = value; }
        }

        /// <summary>
        /// MustInputDataBeforePrint属性值是否被改变。
        /// </summary>
        [Browsable(false)]
        public bool MustInputDataBeforePrintChanged
        {
            get { return mMustInputDataBeforePrintChanged; }
            set { mMustInputDataBeforePrintChanged = value; }
        }
        #endregion
        /// <summary>
        ///当前类的类名。
        /// </summary>
        private string ClassName
        {
            // Fixed full type name that only serves as the prefix of the ProcedureName strings in
            // error messages. It is a literal, so it does not follow a rename of the class.
            get { return "NordaTor.TMS.Common.ControlPropertyManage.ControlPropertis.LabelControlProperty"; }
        }
        /// <summary>
        /// 标签控件的属性对象。
        /// </summary>
        public LabelControlProperty()
        {
            // Most of these assignments repeat the field initialisers. They run after the base
            // constructors, so every label value and flag starts from a known state.
            mText = "";
            mTextDefined = false;
            mTextChanged = false;
            // A new Font is created for each instance, matching the DefaultValue attribute on
            // Font.
            mFont = new Font("宋体", 10);
            mFontDefined = false;
            mFontChanged = false;
            mAlignment = StringAlignment.Near;
            mAlignmentDefined = false;
            mAlignmentChanged = false;
            mLineAlignment = StringAlignment.Center;
            mLineAlignmentDefined = false;
            mLineAlignmentChanged = false;
            mRightToLeft = false;
            mRightToLeftDefined = false;
            mRightToLeftChanged = false;
            mVertical = false;
            mVerticalDefined = false;
            mVerticalChanged = false;
            mAutoWrap = true;
            mAutoWrapDefined = false;
            mAutoWrapChanged = false;
            mForeColor = Color.Black;
            mForeColorDefined = false;
            mForeColorChanged = false;
            mMustInputDataBeforePrint = false;
            mMustInputDataBeforePrintChanged = false;
            mMustInputDataBeforePrintDefined = false;
            mBorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            mBorderStyleDefined = false;
            mBorderStyleChanged = false;
            mFormula = "";
            mFormulaDefined = false;
            mFormulaChanged = false;
            // Unlike the other settings, PrintData starts with its Changed and Defined flags both
            // true.
            this.m_PrintData = true;
            this.m_PrintDataChanged = true;
            this.m_PrintDataDefined = true;
            // Written straight to the protected field after the rectangle constructor set it to
            // true. This gives labels no border in preview and print without raising
            // PreviewPrintBorderChanged, and matches the DefaultValue(false) on the
            // PreviewPrintBorder property that this class redeclares.
            m_PreviewPrintBorder = false;
            // Replaces the "Rectangle" identity that the base constructor, which runs first,
            // wrote.
            mTypeIdentity = "Label";
            // Labels start as controls that do not take input data.
            this.mCanInputData = false;

        }

        /// <summary>
        /// 重写返回控件属性对象类的一个实际实例。
        /// </summary>
        /// <returns></returns>
        protected override ControlProperty GetCloneControlProperty()
        {
            // ProcedureName and JobDescription only feed the error texts built in the catch
            // blocks.
            string ProcedureName = ClassName + ".GetCloneControlProperty()";
            string JobDescription = "在 返回属性对象实例 时出现错误！";
            try
            {
                // Returns a fresh instance holding constructor defaults, not a copy. CustomClone
                // casts the ControlProperty it receives to LabelControlProperty, so any other type
                // there fails the cast and reaches the general catch.
                return new LabelControlProperty();
            }
            catch (TMSException ee)
            {
                // An existing TMSException gets this method's name and step appended to
                // AddtionalInfo and is rethrown, so one exception records each method it passed
                // through.
                ee.AddtionalInfo.Add(ProcedureName + JobDescription);
                throw ee;
            }
            catch (Exception ee)
            {
                // Any other exception becomes a new TMSException. Its message carries the
                // procedure name, the step and the original message; the original exception object
                // is not attached.
                TMSException e = new TMSException(ProcedureName + JobDescription + "错误描述： " + ee.Message);
                throw e;
            }


        }
        /// <summary>
        /// 自定义的对象自身克隆方法。
        /// </summary>
        /// <param name="controlProperty"></param>
        protected override void CustomClone(ControlProperty controlProperty)
        {
            string ProcedureName = ClassName + ".CustomClone()";
            string JobDescription = "在 自定义的对象自身克隆方法 时出现错误！";
            try
            {
                // The base copy runs first, so the rectangle and common settings are in place
                // before the label ones. The cast below throws for a target that is not a
                // LabelControlProperty.
                base.CustomClone(controlProperty);
                LabelControlProperty copyTo = (LabelControlProperty)controlProperty;
                // Formula is copied before Text because its setter has side effects. On a fresh
                // target whose formula is "", a non-empty source formula sets ReadOnly to true,
                // raises FormulaChanged, and through OnFormulaChanged empties Text and raises
                // TextChanged. The next lines then restore the flags and the text. Example: source
                // Formula "A+B", Text "x", TextChanged false ends on the target as Formula "A+B",
                // Text "x", TextChanged false, with ReadOnly true.
                copyTo.Formula = this.mFormula;
                // Each value goes through its public setter, which raises that Changed flag. The
                // source's Changed and Defined flags are copied after the value to overwrite it,
                // so this order must be kept for every property.
                copyTo.FormulaChanged = this.mFormulaChanged;
                copyTo.FormulaDefined = this.mFormulaDefined;
                copyTo.Text = this.mText;
                copyTo.TextDefined = this.mTextDefined;
                copyTo.TextChanged = this.mTextChanged;
                // Only the Font reference is assigned, so the source and the clone share one Font
                // object.
                copyTo.Font = this.mFont;
                copyTo.FontDefined = this.mFontDefined;
                copyTo.FontChanged = this.mFontChanged;
                copyTo.Alignment = this.mAlignment;
                copyTo.AlignmentChanged = this.mAlignmentChanged;
                copyTo.AlignmentDefined = this.mAlignmentDefined;
                copyTo.LineAlignment = this.mLineAlignment;
                copyTo.LineAlignmentChanged = this.mLineAlignmentChanged;
                copyTo.LineAlignmentDefined = this.mLineAlignmentDefined;
                copyTo.RightToLeft = this.mRightToLeft;
                copyTo.RightToLeftChanged = this.mRightToLeftChanged;
                copyTo.RightToLeftDefined = this.mRightToLeftDefined;
                copyTo.Vertical = this.mVertical;
                copyTo.VerticalChanged = this.mVerticalChanged;
                copyTo.VerticalDefined = this.mVerticalDefined;
                copyTo.AutoWrap = this.mAutoWrap;
                copyTo.AutoWrapChanged = this.mAutoWrapChanged;
                copyTo.AutoWrapDefined = this.mAutoWrapDefined;
                copyTo.ForeColor = this.mForeColor;
                copyTo.ForeColorChanged = this.mForeColorChanged;
                copyTo.ForeColorDefined = this.mForeColorDefined;
                copyTo.MustInputDataBeforePrint = this.mMustInputDataBeforePrint;
                copyTo.MustInputDataBeforePrintChanged = this.mMustInputDataBeforePrintChanged;
                copyTo.MustInputDataBeforePrintDefined = this.mMustInputDataBeforePrintDefined;
                copyTo.BorderStyle = this.mBorderStyle;
                copyTo.BorderStyleChanged = this.mBorderStyleChanged;
                copyTo.BorderStyleDefined = this.mBorderStyleDefined;
                // PrintData goes through its setter, and its two flags are then written straight
                // into the target's private fields. This is allowed because the target has the
                // same class.
                copyTo.PrintData = this.m_PrintData;
                copyTo.m_PrintDataChanged = this.m_PrintDataChanged;
                copyTo.m_PrintDataDefined = this.m_PrintDataDefined;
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
        /// 设置属性的XXXChanged属性。
        /// </summary>
        public override void SetPropertyUnchanged()
        {
            string ProcedureName = ClassName + ".SetPropertyUnchanged()";
            string JobDescription = "在 设置属性对象的各个 *Changed 属性为false。 时出现错误！";
            try
            {
                // The base clears the rectangle and common Changed flags first, then this method
                // clears the label ones. Values and Defined flags are left untouched.
                base.SetPropertyUnchanged();
                this.TextChanged = false;
                this.FontChanged = false;
                this.AlignmentChanged = false;
                this.LineAlignmentChanged = false;
                this.RightToLeftChanged = false;
                this.VerticalChanged = false;
                this.AutoWrapChanged = false;
                this.ForeColorChanged = false;
                this.MustInputDataBeforePrintChanged = false;
                this.BorderStyleChanged = false;
                this.FormulaChanged = false;
                // PrintDataChanged is cleared here too, even though the constructor started it as
                // true.
                this.PrintDataChanged = false;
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
        /// 设置与属性关联的控件的类型。
        /// </summary>
        protected override void SetReleateControlType()
        {
            string ProcedureName = ClassName + ".SetReleateControlType()";
            string JobDescription = "在 设置与本属性对象对应的控件的类型 时出现错误！";
            try
            {
                // Links this property object to LabelControl, replacing the RectangleControl type
                // that the rectangle override uses.
                mReleateControlType = typeof(LabelControl);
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
        /// 当 Formula 属性值改变时的处理。
        /// </summary>
        protected virtual void OnFormulaChanged()
        {
            string ProcedureName = ClassName + ".OnFormulaChanged()";
            string JobDescription = "在 公式改变的处理 时出现错误！";
            try
            {
                // Any formula change empties the literal text. It is set through the Text
                // property, so TextChanged is raised as well. The method is virtual, so subclasses
                // can replace this reaction.
                this.Text = "";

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
        /// 若既不打印也不预览，则不打印数据。
        /// </summary>
        protected override void OnAfterPrintChanged()
        {
            // Does not call the base override, so the rectangle rule that switches off
            // PreviewPrintBorder is not applied to labels. Only PrintData is turned off when the
            // control is neither printed nor previewed. Turning Print back on later leaves
            // PrintData false.
            if (this.Print == false && this.Preview == false)
            {
                this.PrintData = false;
            }
        }
        /// <summary>
        /// 若既不打印也不预览，则不打印数据。
        /// </summary>
        protected override void OnAfterPreviewChanged()
        {
            // Applies the same test as OnAfterPrintChanged. Both hooks check the Print and Preview
            // pair, so ending with both false clears PrintData whichever switch changed last.
            if (this.Print == false && this.Preview == false)
            {
                this.PrintData = false;
            }
        }
        #region 文本设计属性
        /// <summary>
        /// 得到或设置文本的水平对齐方式。
        /// </summary>
        [TypeConverter(typeof(AlignmentHConvert))]
        [DefaultValue(StringAlignment.Near)]
        [PropertyAttributeHelper.ChinesePropertyName("水平对齐方式")]
        [Description("文本的水平对齐方式。")]
        [Category("\t格式")]
        [PropertyOrder(101)]
        public StringAlignment Alignment
        {
            get
            {
                return mAlignment;
            }
            // Alignment and LineAlignment are StringAlignment values (Near, Center, Far). The
            // constructor starts them at Near horizontally and Center vertically, matching their
            // DefaultValue attributes.
            set
            {
                mAlignment = value;
                mAlignmentChanged = true;

            }
        }

        /// <summary>
        /// Alignment属性值是否被定义。
        /// </summary>
        [Browsable(false)]
        public bool AlignmentDefined
        {
            get { return mAlignmentDefined; }
            set { mAlignmentDefined = value; }
        }

        /// <summary>
        /// Alignment属性值是否被改变。
        /// </summary>
        [Browsable(false)]
        public bool AlignmentChanged
        {
            get { return mAlignmentChanged; }
            set { mAlignmentChanged = value; }
        }

        /// <summary>
        /// 得到或设置文本的垂直对齐方式。
        /// </summary>
        [Description("文本的垂直对齐方式。")]
        [Category("\t格式")]
        [PropertyAttributeHelper.ChinesePropertyName("垂直对齐方式")]
        [TypeConverter(typeof(AlignmentVConvert))]
        [PropertyOrder(102)]
        [DefaultValue(StringAlignment.Center)]
        public StringAlignment LineAlignment
        {
            get
            {
                return mLineAlignment;
            }
            set
            {
                mLineAlignment = value;
                mLineAlignmentChanged = true;

            }
        }

        /// <summary>
        /// LineAlignment属性值是否被定义。
        /// </summary>
        [Browsable(false)]
        public bool LineAlignmentDefined
        {
            get { return mLineAlignmentDefined; }
            set { mLineAlignmentDefined = value; }
        }

        /// <summary>
        /// LineAlignment属性值是否被改变。
        /// </summary>
        [Browsable(false)]
        public bool LineAlignmentChanged
        {
            get { return mLineAlignmentChanged; }
            set { mLineAlignmentChanged = value; }
        }

        /// <summary>
        /// 得到或设置文本是否从右到左绘制。
        /// </summary>
        [TypeConverter(typeof(AutoConvertToTrueFalseConvert))]
        [Category("\t格式")]
        [DefaultValue(false)]
        [PropertyOrder(103)]
        [PropertyAttributeHelper.ChinesePropertyName("从右到左显示")]
        [Description("文本是否从右到左显示。")]
        public bool RightToLeft
        {
            get
            {
                return mRightToLeft;
            }
            set
            {
                mRightToLeft = value;
                mRightToLeftChanged = true;
            }
        }

        /// <summary>
        /// RightToLeft属性值是否被定义。
        /// </summary>
        [Browsable(false)]
        public bool RightToLeftDefined
        {
            get { return mRightToLeftDefined; }
            set { mRightToLeftDefined = value; }
        }

        /// <summary>
        /// RightToLeft属性值是否被改变。
        /// </summary>
        [Browsable(false)]
        public bool RightToLeftChanged
        {
            get { return mRightToLeftChanged; }
            set { mRightToLeftChanged = value; }
        }
        /// <summary>
        /// 文本是否垂直显示。
        /// </summary>
        [Category("\t格式")]
        [PropertyAttributeHelper.ChinesePropertyName("垂直显示")]
        [Description("文本是否垂直显示。")]
        [PropertyOrder(104)]
        [DefaultValue(false)]
        [TypeConverter(typeof(AutoConvertToTrueFalseConvert))]
        public bool Vertical
        {
            get
            {
                return mVertical;
            }
            set
            {
                mVertical = value;
                mVerticalChanged = true;
            }
        }
        /// <summary>
        /// Vertical属性值是否被定义。
        /// </summary>
        [Browsable(false)]
        public bool VerticalDefined
        {
            get { return mVerticalDefined; }
            set { mVerticalDefined = value; }
        }
        /// <summary>
        /// Vertical属性值是否被改变。
        /// </summary>
        [Browsable(false)]
        public bool VerticalChanged
        {
            get { return mVerticalChanged; }
            set { mVerticalChanged = value; }
        }
        /// <summary>
        /// 得到或设置是否自动换行。
        /// </summary>
        [Category("\t格式")]
        [DefaultValue(true)]
        [TypeConverter(typeof(AutoConvertToTrueFalseConvert))]
        [PropertyOrder(105)]
        [PropertyAttributeHelper.ChinesePropertyName("自动换行")]
        [Description("文本是否自动换行。")]
        public bool AutoWrap
        {
            get
            {
                return mAutoWrap;
            }
            // AutoWrap is the only text-format flag that starts true, both in the constructor and
            // in its DefaultValue.
            set
            {
                mAutoWrap = value;
                mAutoWrapChanged = true;
            }
        }
        /// <summary>
        /// AutoWrap属性值是否被定义。
        /// </summary>
        [Browsable(false)]
        public bool AutoWrapDefined
        {
            get { return mAutoWrapDefined; }
            set { mAutoWrapDefined = value; }
        }
        /// <summary>
        /// AutoWrap属性值是否被改变。
        /// </summary>
        [Browsable(false)]
        public bool AutoWrapChanged
        {
            get { return mAutoWrapChanged; }
            set { mAutoWrapChanged = value; }
        }
        /// <summary>
        /// 得到或设置控件的文本的值。
        /// </summary>
        [Category("\t\t数据")]
        [PropertyAttributeHelper.ChinesePropertyName("文本")]
        [Description("文本内容。")]
        [PropertyOrder(101)]
        [DefaultValue("")]
        [Editor(typeof(ListItemUIEditor), typeof(UITypeEditor))]
        public string Text
        {
            get
            {
                return mText;
            }
            // Any string is stored, including null. Text is also emptied by OnFormulaChanged
            // whenever Formula changes, and in the grid it is edited through ListItemUIEditor.
            set
            {
                mText = value;
                mTextChanged = true;
            }
        }
        /// <summary>
        /// Text属性值是否被定义。
        /// </summary>
        [Browsable(false)]
        public bool TextDefined
        {
            get { return mTextDefined; }
            set { mTextDefined = value; }
        }
        /// <summary>
        /// text属性值是否被改变。
        /// </summary>
        [Browsable(false)]
        public bool TextChanged
        {
            get { return mTextChanged; }
            set { mTextChanged = value; }
        }
        /// <summary>
        /// 得到或设置控件的数据。
        /// </summary>
        [Category("\t\t数据")]
        [PropertyOrder(102)]
        [Description("公式定义。")]
        [TypeConverter(typeof(FormulaConvert))]
        [Editor(typeof(FormulaUIEditor), typeof(UITypeEditor))]
        [DefaultValue("")]
        [PropertyAttributeHelper.ChinesePropertyName("公式")]
        public string Formula
        {
            get
            {
                return mFormula;
            }
            set
            {
                // Unlike the other setters, this one compares first. Assigning the current string
                // again changes nothing, and neither ReadOnly nor FormulaChanged is touched.
                if (mFormula != value)
                {
                    // ReadOnly follows whether a formula exists: "A+B" gives true, while "" or
                    // null gives false.
                    this.ReadOnly = !string.IsNullOrEmpty(value);
                    mFormula = value;
                    mFormulaChanged = true;
                    // Called after the new formula and its flag are stored, so an override of
                    // OnFormulaChanged sees the new value.
                    this.OnFormulaChanged();
                }

            }
        }
        /// <summary>
        /// Formula属性值是否被定义。
        /// </summary>
        [Browsable(false)]
        public bool FormulaDefined
        {
            get { return mFormulaDefined; }
            set { mFormulaDefined = value; }
        }
        /// <summary>
        /// Formula属性值是否被改变。
        /// </summary>
        [Browsable(false)]
        public bool FormulaChanged
        {
            get { return mFormulaChanged; }
            set { mFormulaChanged = value; }
        }

        /// <summary>
        /// 得到或设置预览或打印时是否绘制文本内容。
        /// </summary>
        [TypeConverter(typeof(AutoConvertToTrueFalseConvert))]
        [PropertyAttributeHelper.ChinesePropertyName("预览打印文本")]
        [Description("用于指定预览或打印模板时，是否绘制控件的文本内容。")]
        [Category("\t\t\t行为")]
        [PropertyOrder(101)]
        [DefaultValue(true)]
        public bool PrintData
        {
            get
            {
                return this.m_PrintData;
            }
            // PrintData is the flag that the print and preview hooks turn off. Every assignment
            // here raises PrintDataChanged.
            set
            {
                this.m_PrintData = value;
                this.m_PrintDataChanged = true;
            }
        }
        /// <summary>
        /// 得到或设置PrintData属性值是否被定义。
        /// </summary>
        [Browsable(false)]
        public bool PrintDataDefined
        {
            get { return this.m_PrintDataDefined; }
            set { this.m_PrintDataDefined = value; }
        }
        /// <summary>
        /// 得到或设置PrintData属性是否被改变。
        /// </summary>
        [Browsable(false)]
        public bool PrintDataChanged
        {
            get { return this.m_PrintDataChanged; }
            set { this.m_PrintDataChanged = value; }
        }
        /// <summary>
        /// 是否在预览和打印时均显示文本内容的值。
        /// </summary>
        private bool m_PrintData = true;
        /// <summary>
        /// PrintData属性值是否被定义。
        /// </summary>
        private bool m_PrintDataDefined = false;
        /// <summary>
        /// PrintData属性是否被改变。
        /// </summary>
        private bool m_PrintDataChanged = false;
        /// <summary>
        /// 得到或设置在预览或打印模板时，是否显示控件边框。
        /// </summary>
        [DefaultValue(false)]
        public new bool PreviewPrintBorder
        {
            // Redeclares the base PreviewPrintBorder with a false default for labels. Get and set
            // pass straight to the base property, so the base field and its
            // PreviewPrintBorderChanged flag are the ones in use.
            get
            {
                return base.PreviewPrintBorder;
            }
            set
            {
                // Going through the base setter raises PreviewPrintBorderChanged, just as it does
                // for rectangles.
                base.PreviewPrintBorder = value;
            }
        }
        #endregion

    }
}
