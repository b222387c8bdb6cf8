/*
 * Holds the design-time settings of a currency control: the amount, its digit-position range and
 * display type, the currency symbol, grid colour, name row height and the border flags for preview
 * and print. Most settings are stored as three fields: a value, a Defined flag and a Changed flag.
 * Each public value setter raises its Changed flag, and SetPropertyUnchanged lowers them all
 * again. Defined flags are only cleared by the constructor and are otherwise set from outside or
 * copied during cloning. Cloning runs in two steps: GetCloneControlProperty makes a fresh instance
 * with constructor defaults, then CustomClone copies every setting into it. Hook overrides keep
 * settings consistent by resetting Value when the formula changes and by clearing the border flags
 * when printing or previewing is switched off.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Collections;
using NordaTor.TMS.Common.ControlPropertyManage.PropertyConvertType;
using NordaTor.TMS.Common;
using NordaTor.TMS.Common.ControlPropertyManage.PropertyAttributeHelper;
using NordaTor.TMS.Common.AppException;
using NordaTor.TMS.Common.Controls;

namespace NordaTor.TMS.Common.ControlPropertyManage.ControlPropertis
{
    /// <summary>
    /// 金额组件属性对象类
    /// </summary>
    [Serializable]
    public class CurrencyControlProperty : LabelControlProperty, ICloneable
    {
        # region 本类私有字段
        /// <summary>
        /// Each setting below uses three fields: the value, a Defined flag that this class only
        /// initialises and copies, and a Changed flag that the matching value setter sets to true.
        /// </summary>
        private bool mDisplayCurrencySymbol;
        private bool mDisplayCurrencySymbolDefined;
        private bool mDisplayCurrencySymbolChanged;

        private string mCurrencySymbol;
        private bool mCurrencySymbolDefined;
        private bool mCurrencySymbolChanged;

        private bool mDisplayCurrencyName;
        private bool mDisplayCurrencyNameDefined;
        private bool mDisplayCurrencyNameChanged;

        private Color mGridColor;
        private bool mGridColorDefined;
        private bool mGridColorChanged;

        /// <summary>
        /// MaxCurrency and MinCurrency hold digit-position names as plain strings; the constructor
        /// defaults 千万 and 分 are both entries of mCurrencyNamesList.
        /// </summary>
        private string mMaxCurrency;
        private bool mMaxCurrencyDefined;
        private bool mMaxCurrencyChanged;

        private string mMinCurrency;
        private bool mMinCurrencyDefined;
        private bool mMinCurrencyChanged;

        private string mCurrencyType;
        private bool mCurrencyTypeDefined;
        private bool mCurrencyTypeChanged;

        /// <summary>
        /// Kept as decimal, a base-10 type, so an amount such as 1234.56 keeps its fractional part
        /// exactly rather than being rounded as a binary floating value would be.
        /// </summary>
        private decimal mValue;
        private bool mValueDefined;
        private bool mValueChanged;

        private bool mPreviewBorder;
        private bool mPreviewBorderDefined;
        private bool mPreviewBorderChanged;

        private bool mPrintBorder;
        private bool mPrintBorderDefined;
        private bool mPrintBorderChanged;

        /// <summary>
        /// Starts at 4 in the constructor, matching the DefaultValue attribute on NameHeight.
        /// </summary>
        private decimal mNameHeight;
        private bool mNameHeightDefined;
        private bool mNameHeightChanged;

        /// <summary>
        /// Names of the digit positions in ascending order, 分 at index 0 up to 十亿 at index 11. Only
        /// the constructor fills it, and CustomClone does not copy it, so each instance builds its
        /// own list.
        /// </summary>
        private ArrayList mCurrencyNamesList;
        #endregion

        #region 类属性
        /// <summary>
        /// 获取或设置表格颜色
        /// </summary>
        [ChinesePropertyName("表格颜色"), Description("表格颜色。")]
        [Category("\t\t\t\t外观"), PropertyOrder(151)]
        [DefaultValue(typeof(System.Drawing.Color), "Black")]
        public Color GridColor
        {
            get
            {
                return this.mGridColor;
            }
            set
            {
                // Every assignment marks the setting as changed, even when the new colour equals
                // the old one. The flag is cleared only by SetPropertyUnchanged or by a direct
                // write to GridColorChanged.
                this.mGridColor = value;
                this.mGridColorChanged = true;
            }
        }
        /// <summary>
        /// Hidden from the property grid. The GridColor setter never touches this flag, so callers
        /// must manage it themselves.
        /// </summary>
        [Browsable(false)]
        public bool GridColorDefined
        {
            set
            {
                this.mGridColorDefined = value;
            }
            get
            {
                return this.mGridColorDefined;
            }
        }
        /// <summary>
        /// The setter exists so that CustomClone can restore the source's flag after assigning the
        /// value has forced it to true.
        /// </summary>
        [Browsable(false)]
        public bool GridColorChanged
        {
            set
            {
                this.mGridColorChanged = value;
            }
            get
            {
                return this.mGridColorChanged;
            }
        }
        /// <summary>
        /// The leading tab characters in Category names decide category order in the alphabetically
        /// sorted property grid. A tab sorts before any printable character, so 外观 (four tabs)
        /// comes first, then 行为 (three), 数据 (two) and 格式 (one).
        /// </summary>
        [Description("预览边框。\r\n用于指定在进行预览操作时是否绘制边框和金额名称。")]
        [DefaultValue(true)]
        [TypeConverter(typeof(AutoConvertToTrueFalseConvert))]
        [Category("\t\t\t行为"), PropertyOrder(151)]
        [ChinesePropertyName("预览边框")]
        public bool PreviewBorder
        {
            get
            {
                return this.mPreviewBorder;
            }
            set
            {
                // When Preview is switched off, OnAfterPreviewChanged writes false through this
                // setter, so PreviewBorderChanged also becomes true.
                this.mPreviewBorder = value;
                this.mPreviewBorderChanged = true;
            }
        }
        [Browsable(false)]
        public bool PreviewBorderDefined
        {
            set
            {
                this.mPreviewBorderDefined = value;
            }
            get
            {
                return this.mPreviewBorderDefined;
            }
        }
        [Browsable(false)]
        public bool PreviewBorderChanged
        {
            set
            {
                this.mPreviewBorderChanged = value;
            }
            get
            {
                return this.mPreviewBorderChanged;
            }
        }
        /// <summary>
        /// Declared with new rather than override, so a caller holding a base-class reference does
        /// not reach mPrintBorder. Only access through a CurrencyControlProperty reference uses
        /// this field and its flags.
        /// </summary>
        [Description("打印边框。\r\n用于指定在进行打印操作时是否绘制边框和金额名称。")]
        [Category("\t\t\t行为"), PropertyOrder(152)]
        [TypeConverter(typeof(AutoConvertToTrueFalseConvert))]
        [ChinesePropertyName("打印边框")]
        [DefaultValue(true)]
        public new bool PrintBorder
        {
            get
            {
                return this.mPrintBorder;
            }
            set
            {
                this.mPrintBorder = value;
                this.mPrintBorderChanged = true;
            }
        }
        /// <summary>
        /// The same hiding applies to this flag and to PrintBorderChanged. SetPropertyUnchanged and
        /// CustomClone in this class work on these versions.
        /// </summary>
        [Browsable(false)]
        public new bool PrintBorderDefined
        {
            set
            {
                this.mPrintBorderDefined = value;
            }
            get
            {
                return this.mPrintBorderDefined;
            }
        }
        [Browsable(false)]
        public new bool PrintBorderChanged
        {
            set
            {
                this.mPrintBorderChanged = value;
            }
            get
            {
                return this.mPrintBorderChanged;
            }
        }
        /// <summary>
        /// Re-declared only to attach new attributes. Get and set pass straight through to the
        /// base, so no extra storage or Changed flag is added here.
        /// </summary>
        [Description("预览或打印时，是否显示控件的金额值。")]
        [ChinesePropertyName("预览打印金额")]
        [Category("\t\t\t行为"), PropertyOrder(153)]
        [DefaultValue(true)]
        [TypeConverter(typeof(AutoConvertToTrueFalseConvert))]
        public new bool PrintData
        {
            get
            {
                return base.PrintData;
            }
            set
            {
                base.PrintData = value;
            }
        }
        /// <summary>
        /// A pass-through like PrintData. Browsable(true) keeps it visible in the grid under the 行为
        /// category.
        /// </summary>
        [Browsable(true)]
        [Description("打印前不能为0。\r\n该属性用于指定在打印前，是否必须输入数据。")]
        [Category("\t\t\t行为"), PropertyOrder(154)]
        [ChinesePropertyName("打印前不能为0")]
        public new bool MustInputDataBeforePrint
        {
            get
            {
                return base.MustInputDataBeforePrint;
            }
            set
            {
                base.MustInputDataBeforePrint = value;
            }
        }
        [DefaultValue(typeof(decimal), "0")]
        [ChinesePropertyName("金额")]
        [Description("金额。")]
        [Category("\t\t数据"), PropertyOrder(151)]
        public decimal Value
        {
            get
            {
                return this.mValue;
            }
            set
            {
                // No range check is made: negative amounts, or amounts outside MinCurrency and
                // MaxCurrency, are stored as given.
                this.mValue = value;
                this.mValueChanged = true;
            }
        }
        [Browsable(false)]
        public bool ValueDefined
        {
            set
            {
                this.mValueDefined = value;
            }
            get
            {
                return this.mValueDefined;
            }
        }
        [Browsable(false)]
        public bool ValueChanged
        {
            set
            {
                this.mValueChanged = value;
            }
            get
            {
                return this.mValueChanged;
            }
        }

        /// <summary>
        /// Separate from CurrencySymbol, with its own Changed flag. The constructor starts with
        /// this flag false and the symbol empty, so no symbol is drawn until both are set.
        /// </summary>
        [Category("\t格式")]
        [TypeConverter(typeof(AutoConvertToTrueFalseConvert))]
        [Description("是否绘制货币符号。")]
        [ChinesePropertyName("绘制货币符号")]
        [DefaultValue(false)]
        [PropertyOrder(151)]
        public bool DisplayCurrencySymbol
        {
            get
            {
                return this.mDisplayCurrencySymbol;
            }
            set
            {
                this.mDisplayCurrencySymbol = value;
                this.mDisplayCurrencySymbolChanged = true;
            }
        }
        [Browsable(false)]
        public bool DisplayCurrencySymbolDefined
        {
            set
            {
                this.mDisplayCurrencySymbolDefined = value;
            }
            get
            {
                return this.mDisplayCurrencySymbolDefined;
            }
        }
        [Browsable(false)]
        public bool DisplayCurrencySymbolChanged
        {
            set
            {
                this.mDisplayCurrencySymbolChanged = value;
            }
            get
            {
                return this.mDisplayCurrencySymbolChanged;
            }
        }
        [DefaultValue("")]
        [Description("货币符号。")]
        [Category("\t格式"), PropertyOrder(152)]
        [ChinesePropertyName("货币符号")]
        [TypeConverter(typeof(CurrencySymbolConvert))]
        public string CurrencySymbol
        {
            get
            {
                return this.mCurrencySymbol;
            }
            set
            {
                // The setter itself does no validation and stores any string, including null. The
                // TypeConverter attribute only affects how the value is converted for editing in
                // the property grid.
                this.mCurrencySymbol = value;
                this.mCurrencySymbolChanged = true;
            }
        }
        [Browsable(false)]
        public bool CurrencySymbolDefined
        {
            set
            {
                this.mCurrencySymbolDefined = value;
            }
            get
            {
                return this.mCurrencySymbolDefined;
            }
        }
        [Browsable(false)]
        public bool CurrencySymbolChanged
        {
            set
            {
                this.mCurrencySymbolChanged = value;
            }
            get
            {
                return this.mCurrencySymbolChanged;
            }
        }
        [TypeConverter(typeof(AutoConvertToTrueFalseConvert))]
        [Description("是否绘制金额名称。")]
        [DefaultValue(true)]
        [Category("\t格式")]
        [PropertyOrder(153)]
        [ChinesePropertyName("绘制金额名称")]
        public bool DisplayCurrencyName
        {
            get
            {
                return this.mDisplayCurrencyName;
            }
            set
            {
                // The constructor starts this as true, matching its DefaultValue attribute.
                this.mDisplayCurrencyName = value;
                this.mDisplayCurrencyNameChanged = true;
            }
        }
        [Browsable(false)]
        public bool DisplayCurrencyNameDefined
        {
            set
            {
                this.mDisplayCurrencyNameDefined = value;
            }
            get
            {
                return this.mDisplayCurrencyNameDefined;
            }
        }
        [Browsable(false)]
        public bool DisplayCurrencyNameChanged
        {
            set
            {
                this.mDisplayCurrencyNameChanged = value;
            }
            get
            {
                return this.mDisplayCurrencyNameChanged;
            }
        }
        /// <summary>
        /// The DefaultValue attribute's string "4" is converted to decimal, matching the
        /// constructor's starting value of 4 for mNameHeight.
        /// </summary>
        [DefaultValue(typeof( decimal),"4")]
        [ChinesePropertyName("名称行高度")]
        [Description("金额名称行的高度。")]
        [Category("\t格式")]
        [PropertyOrder(154)]
        public decimal NameHeight
        {
            get
            {
                return this.mNameHeight;
            }
            set
            {
                this.mNameHeight = value;
                this.mNameHeightChanged = true;
            }
        }
        [Browsable(false)]
        public bool NameHeightDefined
        {
            set
            {
                this.mNameHeightDefined = value;
            }
            get
            {
                return this.mNameHeightDefined;
            }
        }
        [Browsable(false)]
        public bool NameHeightChanged
        {
            set
            {
                this.mNameHeightChanged = value;
            }
            get
            {
                return this.mNameHeightChanged;
            }
        }
        [Description("金额最高位。")]
        [Category("\t格式")]
        [TypeConverter(typeof(MaxCurrencyUnitConvert))]
        [ChinesePropertyName("金额最高位")]
        [PropertyOrder(155)]
        [DefaultValue("千万")]
        public string MaxCurrency
        {
            get
            {
                return this.mMaxCurrency;
            }
            set
            {
                // Stored as plain text, with no check that it names an entry of mCurrencyNamesList
                // or that it sits above MinCurrency.
                this.mMaxCurrency = value;
                this.mMaxCurrencyChanged = true;
            }
        }
        [Browsable(false)]
        public bool MaxCurrencyDefined
        {
            set
            {
                this.mMaxCurrencyDefined = value;
            }
            get
            {
                return this.mMaxCurrencyDefined;
            }
        }
        [Browsable(false)]
        public bool MaxCurrencyChanged
        {
            set
            {
                this.mMaxCurrencyChanged = value;
            }
            get
            {
                return this.mMaxCurrencyChanged;
            }
        }
        [Category("\t格式")]
        [TypeConverter(typeof(MinCurrencyUnitConvert))]
        [ChinesePropertyName("金额最低位")]
        [Description("金额最低位。")]
        [PropertyOrder(156)]
        [DefaultValue("分")]
        public string MinCurrency
        {
            get
            {
                return this.mMinCurrency;
            }
            set
            {
                // Stored as plain text; the constructor default 分 is index 0 of
                // mCurrencyNamesList.
                this.mMinCurrency = value;
                this.mMinCurrencyChanged = true;
            }
        }
        [Browsable(false)]
        public bool MinCurrencyDefined
        {
            set
            {
                this.mMinCurrencyDefined = value;
            }
            get
            {
                return this.mMinCurrencyDefined;
            }
        }
        [Browsable(false)]
        public bool MinCurrencyChanged
        {
            set
            {
                this.mMinCurrencyChanged = value;
            }
            get
            {
                return this.mMinCurrencyChanged;
            }
        }
        [TypeConverter(typeof(CurrencyTypeConvert))]
        [Category("\t格式")]
        [Description("金额显示类型。")]
        [PropertyOrder(157)]
        [DefaultValue("小写")]
        [ChinesePropertyName("金额显示类型")]
        public string CurrencyType
        {
            get
            {
                return this.mCurrencyType;
            }
            set
            {
                // Any string is stored unchanged; the default 小写 comes from the constructor and
                // matches DefaultValue.
                this.mCurrencyType = value;
                this.mCurrencyTypeChanged = true;
            }
        }
        [Browsable(false)]
        public bool CurrencyTypeDefined
        {
            set
            {
                this.mCurrencyTypeDefined = value;
            }
            get
            {
                return this.mCurrencyTypeDefined;
            }
        }
        [Browsable(false)]
        public bool CurrencyTypeChanged
        {
            set
            {
                this.mCurrencyTypeChanged = value;
            }
            get
            {
                return this.mCurrencyTypeChanged;
            }
        }
        #region 隐藏属性
        /// <summary>
        /// Members in this region re-expose base properties only to change their attributes.
        /// Browsable(false) hides them from the property grid, while get and set still pass to the
        /// base.
        /// </summary>
        [Browsable(false)]
        public new bool PreviewPrintBorder
        {
            get
            {
                return base.PreviewPrintBorder;
            }
            set
            {
                base.PreviewPrintBorder = value;
            }
        }
        /// <summary>
        /// Overridden rather than hidden, so calls made through a base-class reference also run
        /// this accessor. Browsable(true) shows it in the grid.
        /// </summary>
        [Browsable(true)]
        public override bool ReadOnly
        {
            get
            {
                return base.ReadOnly;
            }
            set
            {
                base.ReadOnly = value;
            }
        }
        /// <summary>
        /// The constructor here never sets Alignment, so the starting value comes from the base
        /// class. DefaultValue only tells the grid that Center counts as the default.
        /// </summary>
        [DefaultValue(StringAlignment.Center)]
        public new StringAlignment Alignment
        {
            get
            {
                return base.Alignment;
            }
            set
            {
                base.Alignment = value;
            }
        }
        [Browsable(false)]
        public new string Text
        {
            get
            {
                return base.Text;
            }
            set
            {
                base.Text = value;
            }
        }
        [Browsable(false)]
        public new bool RightToLeft
        {
            get
            {
                return base.RightToLeft;
            }
            set
            {
                base.RightToLeft = value;
            }
        }
        [Browsable(false)]
        public new bool Vertical
        {
            get
            {
                return base.Vertical;
            }
            set
            {
                base.Vertical = value;
            }
        }
        [Browsable(false)]
        public new bool AutoWrap
        {
            get
            {
                return base.AutoWrap;
            }
            set
            {
                base.AutoWrap = value;
            }
        }
        #endregion

        /// <summary>
        /// Used as the prefix of every error message built in this class.
        /// </summary>
        private string ClassName
        {
            get
            {
                return "NordaTor.TMS.Common.ControlPropertyManage.ControlPropertis.";
            }
        }
        #endregion

        #region 类构造函数
        /// <summary>
        /// 类的构造函数
        /// </summary>
        public CurrencyControlProperty()
            : base()
        {
            // ReadOnly is assigned through the property. Its Defined and Changed flags are cleared
            // afterwards, so whatever the setter does to them, a new instance starts with both
            // false.
            this.ReadOnly = false;
            this.ReadOnlyDefined = false;
            this.ReadOnlyChanged = false;

            // All remaining settings are initialised through their fields rather than their
            // properties, so construction raises no Changed flag.
            this.mDisplayCurrencySymbol = false;
            this.mDisplayCurrencySymbolDefined = false;
            this.mDisplayCurrencySymbolChanged = false;

            this.mCurrencySymbol = "";
            this.mCurrencySymbolDefined = false;
            this.mCurrencySymbolChanged = false;

            this.mDisplayCurrencyName = true;
            this.mDisplayCurrencyNameDefined = false;
            this.mDisplayCurrencyNameChanged = false;

            this.mGridColor = Color.Black;
            this.mGridColorDefined = false;
            this.mGridColorChanged = false;

            this.mMaxCurrency = "千万";
            this.mMaxCurrencyDefined = false;
            this.mMaxCurrencyChanged = false;

            this.mMinCurrency = "分";
            this.mMinCurrencyDefined = false;
            this.mMinCurrencyChanged = false;

            this.mCurrencyType = "小写";
            this.mCurrencyTypeDefined = false;
            this.mCurrencyTypeChanged = false;

            this.mValue = 0;
            this.mValueDefined = false;
            this.mValueChanged = false;

            this.mPreviewBorder = true;
            this.mPreviewBorderChanged = false;
            this.mPreviewBorderDefined = false;

            this.mPrintBorder = false;
            this.mPrintBorderChanged = false;
            this.mPrintBorderDefined = false;

            this.mNameHeight = 4;
            this.mNameHeightChanged = false;
            this.mNameHeightDefined = false;

            // The twelve names are added in ascending order of magnitude; list indexes follow this
            // order.
            this.mCurrencyNamesList = new ArrayList();
            this.mCurrencyNamesList.Add("分");
            this.mCurrencyNamesList.Add("角");
            this.mCurrencyNamesList.Add("元");
            this.mCurrencyNamesList.Add("十");
            this.mCurrencyNamesList.Add("百");
            this.mCurrencyNamesList.Add("千");
            this.mCurrencyNamesList.Add("万");
            this.mCurrencyNamesList.Add("十万");
            this.mCurrencyNamesList.Add("百万");
            this.mCurrencyNamesList.Add("千万");
            this.mCurrencyNamesList.Add("亿");
            this.mCurrencyNamesList.Add("十亿");
            // Both assignments run after the base constructor, so they replace whatever the base
            // stored in these fields.
            this.mTypeIdentity = "Currency";
            mCanInputData = true;
        }
        #endregion

        #region 类私有/保护方法
        /// <summary>
        /// 克隆一个属性对象
        /// </summary>
        /// <returns>克隆后的属性对象实例</returns>
        protected override ControlProperty GetCloneControlProperty()
        {
            // Most methods here share this error pattern. A TMSException gets this context text
            // appended to AddtionalInfo and is rethrown. Any other exception becomes a new
            // TMSException whose message joins this text with the original message.
            string strErrMsg = this.ClassName + ".GetCloneControlProperty()在 返回属性对象实例 时出现错误！";

            try
            {
                // Only a blank instance with constructor defaults is made here; CustomClone fills
                // it afterwards. A new setting must be added to both the constructor and
                // CustomClone, or clones will carry its default.
                return new CurrencyControlProperty();
            }
            catch (TMSException tmsexc)
            {
                tmsexc.AddtionalInfo.Add(strErrMsg);
                throw tmsexc;
            }
            catch (Exception exclocal)
            {
                TMSException tmsexc = new TMSException(strErrMsg + "错误描述： " + exclocal.Message);
                throw tmsexc;
            }
        }
        /// <summary>
        /// 自定义的对象自身克隆方法
        /// </summary>
        /// <param name="controlProperty">克隆的目标属性对象的引用</param>
        protected override void CustomClone(ControlProperty controlProperty)
        {
            string strErrMsg = this.ClassName + ".CustomClone()在 自定义的对象自身克隆方法 时出现错误！";

            try
            {
                // Base settings are copied first. The cast then throws InvalidCastException for a
                // target that is not a CurrencyControlProperty, and the second catch turns that
                // into a TMSException.
                base.CustomClone(controlProperty);
                CurrencyControlProperty noteProperty = (CurrencyControlProperty)controlProperty;

                ///DisplayCurrencySymbol		
                noteProperty.DisplayCurrencySymbol = mDisplayCurrencySymbol;
                // Each value is assigned before its Changed flag, because assigning the value
                // forces Changed to true. Copying the flag second restores the source's state: a
                // source with ValueChanged false yields a clone with ValueChanged false, not true.
                noteProperty.DisplayCurrencySymbolChanged = mDisplayCurrencySymbolChanged;
                noteProperty.DisplayCurrencySymbolDefined = mDisplayCurrencySymbolDefined;
                /////CurrencySymbol		
                noteProperty.CurrencySymbol = mCurrencySymbol;
                noteProperty.CurrencySymbolChanged = mCurrencySymbolChanged;
                noteProperty.CurrencySymbolDefined = mCurrencySymbolDefined;
                /////DisplayCurrencyName		
                noteProperty.DisplayCurrencyName = mDisplayCurrencyName;
                noteProperty.DisplayCurrencyNameChanged = mDisplayCurrencyNameChanged;
                noteProperty.DisplayCurrencyNameDefined = mDisplayCurrencyNameDefined;
                /////GridColor		
                noteProperty.GridColor = mGridColor;
                noteProperty.GridColorChanged = mGridColorChanged;
                noteProperty.GridColorDefined = mGridColorDefined;
                /////MaxCurrency		
                noteProperty.MaxCurrency = mMaxCurrency;
                noteProperty.MaxCurrencyChanged = mMaxCurrencyChanged;
                noteProperty.MaxCurrencyDefined = mMaxCurrencyDefined;
                /////MinCurrency		
                noteProperty.MinCurrency = mMinCurrency;
                noteProperty.MinCurrencyChanged = mMinCurrencyChanged;
                noteProperty.MinCurrencyDefined = mMinCurrencyDefined;
                /////CurrencyType		
                noteProperty.CurrencyType = mCurrencyType;
                noteProperty.CurrencyTypeChanged = mCurrencyTypeChanged;
                noteProperty.CurrencyTypeDefined = mCurrencyTypeDefined;
                /////Value		
                noteProperty.Value = mValue;
                noteProperty.ValueChanged = mValueChanged;
                noteProperty.ValueDefined = mValueDefined;
                /////PreviewBorder		
                noteProperty.PreviewBorder = mPreviewBorder;
                noteProperty.PreviewBorderChanged = mPreviewBorderChanged;
                // Writes the private field directly. This has the same effect as the
                // PreviewBorderDefined setter, which only stores the value.
                noteProperty.mPreviewBorderDefined = mPreviewBorderDefined;
                /////PrintBorder		
                noteProperty.PrintBorder = mPrintBorder;
                noteProperty.PrintBorderChanged = mPrintBorderChanged;
                // The hidden PrintBorder members of this class are used here, because noteProperty
                // is typed as CurrencyControlProperty.
                noteProperty.mPrintBorderDefined = mPrintBorderDefined;
                /////NameHeight		
                noteProperty.NameHeight = mNameHeight;
                noteProperty.NameHeightChanged = mNameHeightChanged;
                noteProperty.NameHeightDefined = mNameHeightDefined;
            }
            catch (TMSException tmsexc)
            {
                tmsexc.AddtionalInfo.Add(strErrMsg);
                throw tmsexc;
            }
            catch (Exception exclocal)
            {
                TMSException tmsexc = new TMSException(strErrMsg + "错误描述： " + exclocal.Message);
                throw tmsexc;
            }
        }

        public override void SetPropertyUnchanged()
        {
            string strErrMsg = this.ClassName + ".SetPropertyUnchanged()在 设置属性对象的各个 *Changed 属性为false。 时出现错误！";

            try
            {
                // Base Changed flags are cleared first, then the eleven Changed flags of this
                // class. Values and Defined flags are left as they are.
                base.SetPropertyUnchanged();

                this.DisplayCurrencySymbolChanged = false;
                this.CurrencySymbolChanged = false;
                this.DisplayCurrencyNameChanged = false;
                this.GridColorChanged = false;
                this.MaxCurrencyChanged = false;
                this.MinCurrencyChanged = false;
                this.CurrencyTypeChanged = false;
                this.ValueChanged = false;
                this.PreviewBorderChanged = false;
                this.PrintBorderChanged = false;
                this.NameHeightChanged = false;
            }
            catch (TMSException tmsexc)
            {
                tmsexc.AddtionalInfo.Add(strErrMsg);
                throw tmsexc;
            }
            catch (Exception exclocal)
            {
                TMSException tmsexc = new TMSException(strErrMsg + "错误描述： " + exclocal.Message);
                throw tmsexc;
            }
        }
        /// <summary>
        /// 设置与本属性对象对应的控件类型
        /// </summary>
        protected override void SetReleateControlType()
        {
            string strErrMsg = this.ClassName + ".SetReleateControlType()在 设置与本属性对象对应的控件的类型 时出现错误！";

            try
            {
                // Links this property object to CurrencyControl, the control class it describes.
                this.mReleateControlType = typeof(CurrencyControl);

            }
            catch (TMSException tmsexc)
            {
                tmsexc.AddtionalInfo.Add(strErrMsg);
                throw tmsexc;
            }
            catch (Exception exclocal)
            {
                TMSException tmsexc = new TMSException(strErrMsg + "错误描述： " + exclocal.Message);
                throw tmsexc;
            }
        }



        protected override void OnFormulaChanged()
        {
            string strErrMsg = this.ClassName + ".OnFormulaChanged()在 公式改变的处理 时出现错误！";

            try
            {
                base.OnFormulaChanged();

                // Runs after the base handling. Resetting through the setter marks ValueChanged
                // true, so a formula change always counts as a change of Value.
                this.Value = 0;
            }
            catch (TMSException tmsexc)
            {
                tmsexc.AddtionalInfo.Add(strErrMsg);
                throw tmsexc;
            }
            catch (Exception exclocal)
            {
                TMSException tmsexc = new TMSException(strErrMsg + "错误描述： " + exclocal.Message);
                throw tmsexc;
            }
        }

        protected override void OnAfterPrintChanged()
        {
            base.OnAfterPrintChanged();
            // Runs after the base reaction to a Print change. When Print is now false, PrintBorder
            // is cleared and its Changed flag is set. Turning Print back on does not restore
            // PrintBorder.
            if (!this.Print)
            {
                this.PrintBorder = false;
            }
        }
        protected override void OnAfterPreviewChanged()
        {
            base.OnAfterPreviewChanged();
            // Same rule for preview: switching Preview off clears PreviewBorder and marks it
            // changed, and switching Preview back on leaves PreviewBorder false.
            if (!this.Preview)
            {
                this.PreviewBorder = false;
            }
        }

        #endregion





    }

}
