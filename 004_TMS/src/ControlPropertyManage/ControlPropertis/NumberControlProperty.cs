/*
 * Holds the editable settings of a numeric control: its decimal value and how it is displayed
 * (decimal places, zero padding, thousands grouping, capital money, date case, percent and
 * currency symbol). Each setting has a Defined flag and a Changed flag beside it. Every format
 * setter raises its Changed flag, and SetPropertyUnchanged lowers them all again. The
 * capital-money and date-case setters also rewrite DecimalPlaces, so the order in which they are
 * assigned decides the final decimal count. Cloning builds a blank instance in
 * GetCloneControlProperty and then copies each value and flag in CustomClone.
 */
using System.ComponentModel;
using NordaTor.TMS.Common.ControlPropertyManage.PropertyConvertType;
using NordaTor.TMS.Common.AppException;
using NordaTor.TMS.Common;
using NordaTor.TMS.Common.ControlPropertyManage;

namespace NordaTor.TMS.Common.ControlPropertyManage.ControlPropertis
{
    using ControlPropertyManage.PropertyAttributeHelper;

    /// <summary>
    /// 数值控件属性类
    /// </summary>
    [System.Serializable]
    public class NumberControlProperty : TextControlProperty, System.ICloneable
    {
        /// <summary>
        /// 属性对象标识
        /// </summary>
        private string id;

        /// <summary>
        /// 控件的数值
        /// </summary>
        private decimal mValue;

        /// <summary>
        /// 控件的数值
        /// </summary>
        [ChinesePropertyName("数值")]
        [Category("\t\t数据")]
        [PropertyOrder(201)]
        [DefaultValue(typeof(decimal), "0")]
        [Description("控件的数值。")]
        public decimal Value
        {
            get { return mValue; }
            // Unlike the format setters, this setter leaves ValueChanged untouched. Resetting the
            // value in OnFormulaChanged or copying it in CustomClone therefore marks nothing as
            // modified.
            set { mValue = value; }
        }

        /// <summary>
        /// mValue属性定义标识
        /// </summary>
        private bool mValueDefined;
        /// <summary>
        /// mValue属性定义标识
        /// </summary>
        [Browsable(false)]
        public bool ValueDefined
        {
            // In this class only the constructor, which sets it to false, and CustomClone, which
            // copies it, write this flag. No value setter touches it.
            get { return mValueDefined; }
            set { mValueDefined = value; }
        }

        /// <summary>
        /// mValue属性是否修改过
        /// </summary>
        private bool mValueChanged;
        /// <summary>
        /// mValue属性是否修改过
        /// </summary>
        [Browsable(false)]
        public bool ValueChanged
        {
            get { return mValueChanged; }
            set { mValueChanged = value; }
        }

        /// <summary>
        /// 小数位数
        /// </summary>
        private int mDecimalPlaces;
        /// <summary>
        /// 小数位数
        /// </summary>
        [ChinesePropertyName("小数位数")]
        [PropertyOrder(201)]
        [DefaultValue(2)]
        [Description("小数位数。\r\n将数值控件用于公式计算时，如果小数位数为0，则数值控件的类型为整数，否则为实数数值。")]
        [Category("\t格式")]
        public int DecimalPlaces
        {
            get { return mDecimalPlaces; }
            // Every assignment raises DecimalPlacesChanged, even when the new count equals the old
            // one. The capital-money and date-case setters bypass this setter and write
            // mDecimalPlaces and the flag directly.
            set { mDecimalPlaces = value; mDecimalPlacesChanged = true; }
        }

        /// <summary>
        /// mDecimalPlaces 属性定义标识
        /// </summary>
        private bool mDecimalPlacesDefined;
        /// <summary>
        /// mDecimalPlaces 属性定义标识
        /// </summary>
        [Browsable(false)]
        public bool DecimalPlacesDefined
        {
            get { return mDecimalPlacesDefined; }
            set { mDecimalPlacesDefined = value; }
        }

        /// <summary>
        /// mDecimalPlaces 属性是否修改过
        /// </summary>
        private bool mDecimalPlacesChanged;
        /// <summary>
        /// mDecimalPlaces 属性是否修改过
        /// </summary>
        [Browsable(false)]
        public bool DecimalPlacesChanged
        {
            // This flag is raised by the DecimalPlaces setter and also by the capital-money and
            // date-case setters when they force a decimal count. It is lowered by
            // SetPropertyUnchanged and copied by CustomClone.
            get { return mDecimalPlacesChanged; }
            set { mDecimalPlacesChanged = value; }
        }

        /// <summary>
        /// 末尾自动补零
        /// </summary>
        private bool mPadZero;
        /// <summary>
        /// 末尾自动补零
        /// </summary>
        [PropertyOrder(202)]
        [Category("\t格式")]
        [TypeConverter(typeof(AutoConvertToTrueFalseConvert))]
        [Description("末尾自动补零。\r\n如：数值 12.3 在【小数位数】为 2 时，将显示 12.30。")]
        [ChinesePropertyName("末尾自动补零")]
        [DefaultValue(false)]
        public bool PadZero
        {
            get { return mPadZero; }
            // Same rule as DecimalPlaces: any assignment, including one that repeats the current
            // value, raises PadZeroChanged.
            set { mPadZero = value; mPadZeroChanged = true; }
        }

        /// <summary>
        /// mPadZero 属性定义标识
        /// </summary>
        private bool mPadZeroDefined;
        /// <summary>
        /// mPadZero 属性定义标识
        /// </summary>
        [Browsable(false)]
        public bool PadZeroDefined
        {
            get { return mPadZeroDefined; }
            set { mPadZeroDefined = value; }
        }

        /// <summary>
        /// mPadZero 属性是否修改过
        /// </summary>
        private bool mPadZeroChanged;
        /// <summary>
        /// mPadZero 属性是否修改过
        /// </summary>
        [Browsable(false)]
        public bool PadZeroChanged
        {
            get { return mPadZeroChanged; }
            set { mPadZeroChanged = value; }
        }


        /// <summary>
        /// 是否使用千分位分割
        /// </summary>
        private bool mUseKilobitSeparate;
        /// <summary>
        /// 是否使用千分位分割
        /// </summary>
        [TypeConverter(typeof(AutoConvertToTrueFalseConvert))]
        [ChinesePropertyName("千分位分割")]
        [Description("是否使用千分位分割。\r\n如：数值123456，将显示为123,456。")]
        [Category("\t格式")]
        [PropertyOrder(203)]
        [DefaultValue(false)]
        public bool UseKilobitSeparate
        {
            get { return mUseKilobitSeparate; }
            // Raises UseKilobitSeparateChanged on every assignment and has no effect on the other
            // format settings.
            set { mUseKilobitSeparate = value; mUseKilobitSeparateChanged = true; }
        }

        /// <summary>
        /// mUseKilobitSeparate 属性定义标识
        /// </summary>
        private bool mUseKilobitSeparateDefined;
        /// <summary>
        /// mUseKilobitSeparate 属性定义标识
        /// </summary>
        [Browsable(false)]
        public bool UseKilobitSeparateDefined
        {
            get { return mUseKilobitSeparateDefined; }
            set { mUseKilobitSeparateDefined = value; }
        }

        /// <summary>
        /// mUseKilobitSeparate 属性是否修改过
        /// </summary>
        private bool mUseKilobitSeparateChanged;
        /// <summary>
        /// mUseKilobitSeparate 属性是否修改过
        /// </summary>
        [Browsable(false)]
        public bool UseKilobitSeparateChanged
        {
            get { return mUseKilobitSeparateChanged; }
            set { mUseKilobitSeparateChanged = value; }
        }


        /// <summary>
        /// 是否自动转换为金额大写
        /// </summary>
        private bool mAutoConvertToCapitalMoney;
        /// <summary>
        /// 是否自动转换为金额大写
        /// </summary>
        [Description("是否自动转换为金额大写。")]
        [TypeConverter(typeof(AutoConvertToTrueFalseConvert))]
        [Category("\t格式")]
        [PropertyOrder(204)]
        [ChinesePropertyName("转为金额大写")]
        [DefaultValue(false)]
        public bool AutoConvertToCapitalMoney
        {
            get { return mAutoConvertToCapitalMoney; }
            set
            {
                mAutoConvertToCapitalMoney = value;
                mAutoConvertToCapitalMoneyChanged = true;

                // 转为金额大写时，默认小数位数必须为 2
                if (value)
                {
                    // Turning capital money on forces two decimal places. For example,
                    // DecimalPlaces 0 becomes 2 and DecimalPlacesChanged is raised. Turning it off
                    // leaves DecimalPlaces as it was.
                    mDecimalPlaces = 2;
                    mDecimalPlacesChanged = true;
                }
            }
        }

        /// <summary>
        /// mAutoConvertToCapitalMoney 属性定义标识
        /// </summary>
        private bool mAutoConvertToCapitalMoneyDefined;
        /// <summary>
        /// mAutoConvertToCapitalMoney 属性定义标识
        /// </summary>
        [Browsable(false)]
        public bool AutoConvertToCapitalMoneyDefined
        {
            get { return mAutoConvertToCapitalMoneyDefined; }
            set { mAutoConvertToCapitalMoneyDefined = value; }
        }

        /// <summary>
        /// mAutoConvertToCapitalMoney 属性是否修改过
        /// </summary>
        private bool mAutoConvertToCapitalMoneyChanged;
        /// <summary>
        /// mAutoConvertToCapitalMoney 属性是否修改过
        /// </summary>
        [Browsable(false)]
        public bool AutoConvertToCapitalMoneyChanged
        {
            get { return mAutoConvertToCapitalMoneyChanged; }
            set { mAutoConvertToCapitalMoneyChanged = value; }
        }

        /// <summary>
        /// 金额前缀符号
        /// </summary>
        private string mCurrencySymbol;
        /// <summary>
        /// 金额前缀符号
        /// </summary>
        [DefaultValue("")]
        [PropertyOrder(205)]
        [Description("金额前缀符号。\r\n指定金额前的货币符号,如：￥。该属性需要设置【转金额大写】为“是”。")]
        [TypeConverter(typeof(TextCurrencySymbolConvert))]
        [Category("\t格式")]
        [ChinesePropertyName("金额前缀符号")]
        public string CurrencySymbol
        {
            get { return mCurrencySymbol; }
            // The symbol is stored as given and raises CurrencySymbolChanged. This setter does not
            // look at AutoConvertToCapitalMoney.
            set { mCurrencySymbol = value; mCurrencySymbolChanged = true; }
        }

        /// <summary>
        /// mCurrencySymbol 属性定义标识
        /// </summary>
        private bool mCurrencySymbolDefined;
        /// <summary>
        /// mCurrencySymbol 属性定义标识
        /// </summary>
        [Browsable(false)]
        public bool CurrencySymbolDefined
        {
            get { return mCurrencySymbolDefined; }
            set { mCurrencySymbolDefined = value; }
        }

        /// <summary>
        /// mCurrencySymbol 属性是否修改过
        /// </summary>
        private bool mCurrencySymbolChanged;
        /// <summary>
        /// mCurrencySymbol 属性是否修改过
        /// </summary>
        [Browsable(false)]
        public bool CurrencySymbolChanged
        {
            get { return mCurrencySymbolChanged; }
            set { mCurrencySymbolChanged = value; }
        }

        /// <summary>
        /// 年月日数
        /// </summary>
        private int mAutoConvertToDateCase;
        /// <summary>
        /// 年月日数
        /// </summary>
        [PropertyOrder(206)]
        [Description("自动转换为日期大写。\r\n空--不转换；年--按年份规则转换；月--按月份规则转换；日--按日规则转换。")]
        [DefaultValue(0)]
        [TypeConverter(typeof(AutoConvertToDateCaseConvert))]
        [Category("\t格式")]
        [ChinesePropertyName("转为日期大写")]
        public int AutoConvertToDateCase
        {
            get { return mAutoConvertToDateCase; }
            set
            {
                // Any int is accepted. Zero means no conversion, and it is the only value that
                // leaves DecimalPlaces untouched.
                mAutoConvertToDateCase = value;
                mAutoConvertToDateCaseChanged = true;

                // 转为日期大写时，默认小数位数必须为 0
                if (value != 0)
                {
                    // Any nonzero case forces zero decimal places. Because this setter and the
                    // capital-money setter both write mDecimalPlaces, the later call wins. Setting
                    // AutoConvertToCapitalMoney true and then AutoConvertToDateCase 1 leaves
                    // DecimalPlaces at 0, while the reverse order leaves it at 2.
                    mDecimalPlaces = 0;
                    mDecimalPlacesChanged = true;
                }
            }
        }

        /// <summary>
        /// mAutoConvertToDateCase 属性定义标识
        /// </summary>
        private bool mAutoConvertToDateCaseDefined;
        /// <summary>
        /// mAutoConvertToDateCase 属性定义标识
        /// </summary>
        [Browsable(false)]
        public bool AutoConvertToDateCaseDefined
        {
            get { return mAutoConvertToDateCaseDefined; }
            set { mAutoConvertToDateCaseDefined = value; }
        }

        /// <summary>
        /// mAutoConvertToDateCase 属性是否修改过
        /// </summary>
        private bool mAutoConvertToDateCaseChanged;
        /// <summary>
        /// mAutoConvertToDateCase 属性是否修改过
        /// </summary>
        [Browsable(false)]
        public bool AutoConvertToDateCaseChanged
        {
            get { return mAutoConvertToDateCaseChanged; }
            set { mAutoConvertToDateCaseChanged = value; }
        }

        /// <summary>
        /// 是否自动转换为百分数
        /// </summary>
        private bool mAutoConvertToPercent;
        /// <summary>
        /// 是否自动转换为百分数
        /// </summary>
        [ChinesePropertyName("转为百分数")]
        [Description("是否自动转换为百分数。\r\n如：数值 0.45 将显示为 45% 。")]
        [Category("\t格式")]
        [PropertyOrder(207)]
        [TypeConverter(typeof(AutoConvertToTrueFalseConvert))]
        [DefaultValue(false)]
        public bool AutoConvertToPercent
        {
            get { return mAutoConvertToPercent; }
            // Raises the Changed flag on every assignment. Unlike the capital-money and date-case
            // setters, it leaves DecimalPlaces alone.
            set { mAutoConvertToPercent = value; mAutoConvertToPercentChanged = true; }
        }

        /// <summary>
        /// mAutoConvertToPercent 属性定义标识
        /// </summary>
        private bool mAutoConvertToPercentDefined;
        /// <summary>
        /// mAutoConvertToPercent 属性定义标识
        /// </summary>
        [Browsable(false)]
        public bool AutoConvertToPercentDefined
        {
            get { return mAutoConvertToPercentDefined; }
            set { mAutoConvertToPercentDefined = value; }
        }

        /// <summary>
        /// mAutoConvertToPercent 属性是否修改过
        /// </summary>
        private bool mAutoConvertToPercentChanged;
        /// <summary>
        /// mAutoConvertToPercent 属性是否修改过
        /// </summary>
        [Browsable(false)]
        public bool AutoConvertToPercentChanged
        {
            get { return mAutoConvertToPercentChanged; }
            set { mAutoConvertToPercentChanged = value; }
        }


        /// <summary>
        /// 文本内容
        /// </summary>
        [Browsable(false)]
        public new string Text
        {
            // The redeclaration changes only the attributes, hiding Text from the property grid.
            // Reads and writes pass straight to the base property, so code holding the object as
            // its base type reaches the same storage.
            get { return base.Text; }
            set { base.Text = value; }
        }

        /// <summary>
        /// 是否打印数据
        /// </summary>
        [PropertyOrder(201)]
        [DefaultValue(true)]
        [TypeConverter(typeof(AutoConvertToTrueFalseConvert))]
        [Description("预览或打印时，是否显示控件的数值内容。")]
        [Category("\t\t\t行为")]
        [ChinesePropertyName("预览打印数值")]
        public new bool PrintData
        {
            // Forwards to the base property. The redeclaration gives this control its own display
            // name, category, order and default of true for the grid.
            get { return base.PrintData; }
            set { base.PrintData = value; }
        }

        /// <summary>
        /// 打印前是否必须输入数据
        /// </summary>
        [ChinesePropertyName("打印前不能为0")]
        [Description("打印前不能为0。\r\n该属性用于指定在打印前，是否必须输入数据。")]
        [Browsable(true)]
        [PropertyOrder(202)]
        [Category("\t\t\t行为")]
        public new bool MustInputDataBeforePrint
        {
            // Forwards to the base property. The redeclaration makes it browsable under this
            // control's own display name, category and order.
            get { return base.MustInputDataBeforePrint; }
            set { base.MustInputDataBeforePrint = value; }
        }

        /// <summary>
        /// 本类的类名。
        /// </summary>
        private string ClassName
        {
            // Used only as the prefix of the error messages built in the overrides below.
            get { return "NordaTor.TMS.Common.ControlPropertyManage.ControlPropertis."; }
        }


        /// <summary>
        /// 构造函数
        /// </summary>
        public NumberControlProperty()
        {
            // Fields are written directly rather than through the setters, so no Changed flag is
            // raised and a new object starts with no pending modifications.
            id = System.Guid.Empty.ToString();
            mValue = 0;
            mValueChanged = false;
            mValueDefined = false;
            // DecimalPlaces starts at 2, which matches the DefaultValue(2) on the property, so the
            // property grid shows it as not modified.
            mDecimalPlaces = 2;
            mDecimalPlacesDefined = false;
            mDecimalPlacesChanged = false;
            mPadZero = false;
            mPadZeroDefined = false;
            mPadZeroChanged = false;
            mAutoConvertToCapitalMoney = false;
            mAutoConvertToCapitalMoneyDefined = false;
            mAutoConvertToCapitalMoneyChanged = false;
            mCurrencySymbol = "";
            mCurrencySymbolDefined = false;
            mCurrencySymbolChanged = false;

            // 时间数值不允许使用公式计算，只读属性直接设置为false
            ReadOnly = false;
            // ReadOnly is assigned through its property, and its Defined and Changed flags are
            // cleared afterwards so the fresh object starts unmodified.
            ReadOnlyDefined = false;
            ReadOnlyChanged = false;

            mAutoConvertToPercent = false;
            mAutoConvertToPercentDefined = false;
            mAutoConvertToPercentChanged = false;
            mUseKilobitSeparate = false;
            mUseKilobitSeparateDefined = false;
            mUseKilobitSeparateChanged = false;

            mAutoConvertToDateCase = 0;
            mAutoConvertToDateCaseChanged = false;
            mAutoConvertToDateCaseDefined = false;

            // These are base-class fields: this property type identifies itself as "Number" and
            // allows data input.
            mTypeIdentity = "Number";

            mCanInputData = true;
        }

        #region 覆盖或实现属性基类的方法

        /// <summary>
        /// 返回属性对象实例
        /// </summary>
        /// <returns>返回属性对象实例</returns>
        protected override ControlProperty GetCloneControlProperty()
        {
            // Each override in this region follows one pattern. A TMSException raised inside gets
            // this method's context added to its AddtionalInfo and is rethrown. Any other
            // exception is wrapped in a new TMSException whose message joins this context with the
            // original message.
            string strErrorInfo = ClassName + ".GetCloneControlProperty()在 返回属性对象实例 时出现错误！";
            
            try
            {
                // Returns a default-constructed instance with no values copied from this one. The
                // field values are filled in by CustomClone.
                return new NumberControlProperty();
            }
            catch (TMSException ex)
            {
                ex.AddtionalInfo.Add(strErrorInfo);
                throw ex;
            }
            catch (System.Exception ex)
            {
                TMSException ex2 = new TMSException(strErrorInfo + "错误描述： " + ex.Message);
                throw ex2;
            }
        }

        /// <summary>
        /// 自定义的对象自身克隆方法
        /// </summary>
        /// <param name="controlProperty">待处理的属性对象</param>
        protected override void CustomClone(ControlProperty controlProperty)
        {
            string strErrorInfo = ClassName + ".CustomClone()在 自定义的对象自身克隆方法 时出现错误！";

            try
            {
                // Base fields are copied first, then the number-specific ones.
                base.CustomClone(controlProperty);

                // The cast throws InvalidCastException for any other ControlProperty type, and the
                // general catch below wraps it in a TMSException.
                NumberControlProperty cp = (NumberControlProperty)controlProperty;
                cp.Value = mValue;
                cp.ValueChanged = mValueChanged;
                cp.ValueDefined = mValueDefined;
                // Each setter that raises its Changed flag is followed by an assignment of that
                // flag. The copy therefore ends with the source's flag instead of true; swapping
                // the two lines of a pair would leave the flag set.
                cp.DecimalPlaces = mDecimalPlaces;
                cp.DecimalPlacesChanged = mDecimalPlacesChanged;
                cp.DecimalPlacesDefined = mDecimalPlacesDefined;
                cp.PadZero = mPadZero;
                cp.PadZeroChanged = mPadZeroChanged;
                cp.PadZeroDefined = mPadZeroDefined;
                // The field is written directly, not through the property. When the value is true,
                // the setter would force DecimalPlaces back to 2 and raise DecimalPlacesChanged
                // after both were copied above. For example, a source with capital money on and
                // DecimalPlaces 0 (date case assigned afterwards) would otherwise clone with 2.
                cp.mAutoConvertToCapitalMoney = mAutoConvertToCapitalMoney;
                cp.AutoConvertToCapitalMoneyChanged = mAutoConvertToCapitalMoneyChanged;
                cp.AutoConvertToCapitalMoneyDefined = mAutoConvertToCapitalMoneyDefined;
                cp.CurrencySymbol = mCurrencySymbol;
                cp.CurrencySymbolChanged = mCurrencySymbolChanged;
                cp.CurrencySymbolDefined = mCurrencySymbolDefined;
                cp.AutoConvertToPercent = mAutoConvertToPercent;
                cp.AutoConvertToPercentChanged = mAutoConvertToPercentChanged;
                cp.AutoConvertToPercentDefined = mAutoConvertToPercentDefined;
                cp.UseKilobitSeparate = mUseKilobitSeparate;
                cp.UseKilobitSeparateChanged = mUseKilobitSeparateChanged;
                cp.UseKilobitSeparateDefined = mUseKilobitSeparateDefined;

                // The date case is also written directly, because its setter would reset a copied
                // DecimalPlaces to 0 whenever the case is nonzero.
                cp.mAutoConvertToDateCase = mAutoConvertToDateCase;
                cp.AutoConvertToDateCaseChanged = mAutoConvertToDateCaseChanged;
                cp.AutoConvertToDateCaseDefined = mAutoConvertToDateCaseDefined;

            }
            catch (TMSException ex)
            {
                ex.AddtionalInfo.Add(strErrorInfo);
                throw ex;
            }
            catch (System.Exception ex)
            {
                TMSException ex2 = new TMSException(strErrorInfo + "错误描述： " + ex.Message);
                throw ex2;
            }
        }

        /// <summary>
        /// 设置属性对象的各个 *Changed 属性为false
        /// </summary>
        public override void SetPropertyUnchanged()
        {
            string strErrorInfo = ClassName + ".SetPropertyUnchanged()在 设置属性对象的各个 *Changed 属性为false 时出现错误！";

            try
            {
                // Base flags are cleared first. Only the Changed flags are reset; Value, the
                // format settings and every Defined flag keep their values.
                base.SetPropertyUnchanged();

                ValueChanged = false;
                DecimalPlacesChanged = false;
                PadZeroChanged = false;
                AutoConvertToCapitalMoneyChanged = false;
                CurrencySymbolChanged = false;
                AutoConvertToPercentChanged = false;
                UseKilobitSeparateChanged = false;
                // The date-case flag is cleared as well, so all eight Changed flags of this class
                // end up false.
                AutoConvertToDateCaseChanged = false;
                
            }
            catch (TMSException ex)
            {
                ex.AddtionalInfo.Add(strErrorInfo);
                throw ex;
            }
            catch (System.Exception ex)
            {
                TMSException ex2 = new TMSException(strErrorInfo + "错误描述： " + ex.Message);
                throw ex2;
            }
        }

        /// <summary>
        /// 设置属性对象关联的控件类型
        /// </summary>
        protected override void SetReleateControlType()
        {
            string strErrorInfo = ClassName + ".SetReleateControlType()在  时出现错误！";

            try
            {
                // Stores NumberControl as the control type these properties belong to, in the
                // base-class field mReleateControlType.
                mReleateControlType = typeof(NordaTor.TMS.Common.Controls.NumberControl);
            }
            catch (TMSException ex)
            {
                ex.AddtionalInfo.Add(strErrorInfo);
                throw ex;
            }
            catch (System.Exception ex)
            {
                TMSException ex2 = new TMSException(strErrorInfo + "错误描述： " + ex.Message);
                throw ex2;
            }
        }

        /// <summary>
        /// 公式改变的处理。
        /// </summary>
        protected override void OnFormulaChanged()
        {
            string strErrorInfo = ClassName + ".OnFormulaChanged()在 公式改变的处理。 时出现错误！";

            try
            {
                // The base handling runs first. The value is then reset through the Value setter,
                // which leaves ValueChanged as it was.
                base.OnFormulaChanged();

                // 公式改变后清空数值。
                Value = 0;
            }
            catch (TMSException ex)
            {
                ex.AddtionalInfo.Add(strErrorInfo);
                throw ex;
            }
            catch (System.Exception ex)
            {
                TMSException ex2 = new TMSException(strErrorInfo + "错误描述： " + ex.Message);
                throw ex2;
            }
        }

        #endregion

    }
}
