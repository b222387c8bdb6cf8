/*
 * Extends the text-control settings with the numeric value and formatting options of a
 * NumberControl. It follows the same flow as its TextControlProperty base: GetPropertyFromControl
 * reads all eight local values from the control without raising flags, and each public setter
 * stores a value and raises its own flag. SetPropertyToControl first lets the base apply the text
 * settings, then copies only the flagged numeric ones, with Value last and only when no formula is
 * set. Because the base methods cast the same control to TextControl, the control passed in must
 * work as both a TextControl and a NumberControl.
 */
using System;
using NordaTor.TMS.Common.Controls;

namespace NordaTor.TMS.DevLibrary.Property
{
    /// <summary>
    ///  数字控件的属性
    /// </summary>
    [System.Serializable()]
    public class NumberControlProperty : TextControlProperty
    {
        /// <summary>
        /// The number held by the control. It defaults to 0 and is pushed only when Formula is null
        /// or empty.
        /// </summary>
        private decimal mValue;
        private bool mValueChanged;
        /// <summary>
        /// 设置数字型控件数据的精度
        /// </summary>
        private int mDecimalPlaces;
        /// <summary>
        /// Like every ...Changed field here, this is raised by the matching setter, cleared by
        /// LocalSetPropertyUnChanged, and checked by SetPropertyToControl before copying the value.
        /// </summary>
        private bool mDecimalPlacesChanged;

        /// <summary>
        /// 对数据自动补'0'
        /// </summary>
        private bool mPadZero;
        private bool mPadZeroChanged;

        /// <summary>
        /// 数字控件是否自动转化为大写货币
        /// </summary>
        private bool mAutoConvertToCapitalMoney;
        private bool mAutoConvertToCapitalMoneyChanged;

        /// <summary>
        /// 货币符号
        /// </summary>
        private string mCurrencySymbol;
        private bool mCurrencySymbolChanged;

        
        private bool mAutoConvertToPercent;
        private bool mAutoConvertToPercentChanged;


        private bool mUseKilobitSeparate;
        private bool mUseKilobitSeparateChanged;


        /// <summary>
        /// An int code with default 0, passed to NumberControl.AutoConvertToDateCase as is; this
        /// class gives no meaning to the number.
        /// </summary>
        private int mAutoConvertToDateCase;
        private bool mAutoConvertToDateCaseChanged;

        public decimal Value
        {
            get
            {
                return this.mValue;
            }
            set
            {
                this.mValue = value;
                this.mValueChanged = true;
            }
        }

        internal bool ValueChanged
        {
            get
            {
                return mValueChanged;
            }
        }


        /// <summary>
        /// No range check is made here. A negative or very large DecimalPlaces is stored and, once
        /// flagged, handed to the control unchanged.
        /// </summary>
        public int DecimalPlaces
        {
            get
            {
                return this.mDecimalPlaces;
            }
            set
            {
                this.mDecimalPlaces = value;
                this.mDecimalPlacesChanged = true;
            }
        }

        internal bool DecimalPlacesChanged
        {
            get
            {
                return this.mDecimalPlacesChanged;
            }
        }

        public bool PadZero
        {
            get
            {
                return this.mPadZero;
            }
            set
            {
                this.mPadZero = value;
                this.mPadZeroChanged = true;
            }
        }

        internal bool PadZeroChanged
        {
            get
            {
                return this.mPadZeroChanged;
            }
        }

        /// <summary>
        /// 是否使用千位分隔
        /// </summary>
        public bool UseKilobitSeparate
        {
            get
            {
                return this.mUseKilobitSeparate;
            }
            set
            {
                this.mUseKilobitSeparate = value;
                this.mUseKilobitSeparateChanged = true;
            }
        }

        internal bool UseKilobitSeparateChanged
        {
            get
            {
                return this.mUseKilobitSeparateChanged;
            }
        }


        /// <summary>
        /// 设置及时否自动使用人民币大小写货币
        /// </summary>
        public bool AutoConvertToCapitalMoney
        {
            get
            {
                return this.mAutoConvertToCapitalMoney;
            }
            set
            {
                this.mAutoConvertToCapitalMoney = value;
                this.mAutoConvertToCapitalMoneyChanged = true;
            }
        }

        internal bool AutoConvertToCapitalMoneyChanged
        {
            get
            {
                return this.mAutoConvertToCapitalMoneyChanged;
            }
        }


        public string CurrencySymbol
        {
            get
            {
                return this.mCurrencySymbol;
            }
            set
            {
                this.mCurrencySymbol = value;
                this.mCurrencySymbolChanged = true;
            }
        }

        internal bool CurrencySymbolChanged
        {
            get
            {
                return this.mCurrencySymbolChanged;
            }
        }



        /// <summary>
        /// 转换成日期格式
        /// </summary>
        public int AutoConvertToDateCase
        {
            get
            {
                return this.mAutoConvertToDateCase;
            }
            set
            {
                this.mAutoConvertToDateCase = value;
                this.mAutoConvertToDateCaseChanged = true;
            }
        }

        internal bool AutoConvertToDateCaseChanged
        {
            get
            {
                return this.mAutoConvertToDateCaseChanged;
            }
        }

        /// <summary>
        /// 是否自动使用百分比
        /// </summary>
        public bool AutoConvertToPercent
        {
            get
            {
                return this.mAutoConvertToPercent;
            }
            set
            {
                this.mAutoConvertToPercent = value;
                this.mAutoConvertToPercentChanged = true;
            }
        }

        internal bool AutoConvertToPercentChanged
        {
            get
            {
                return this.mAutoConvertToPercentChanged;
            }
        }


        /// <summary>
        /// 屏蔽公共属性Text，在这个文本中，不需要使用Text属性。 
        /// </summary>
        private string Text
        {
            // A private redeclaration that reads and writes base.Text unchanged.
            get
            {
                return base.Text;
            }
            set
            {
                base.Text = value;
            }
        }

        /// <summary>
        /// The base constructor runs first, then these defaults apply: 2 decimal places, every
        /// conversion off, an empty currency symbol and date case 0. It also sets mReadOnly to
        /// false and mCanInputData to true on the base. Finally the eight local flags are cleared
        /// so none of these defaults is pushed as an edit.
        /// </summary>
        public NumberControlProperty(string name)
            : base(name)
        {
            mValue = 0;
            mDecimalPlaces = 2;
            mPadZero = false;
            mAutoConvertToCapitalMoney = false;
            mCurrencySymbol = "";
            mReadOnly = false;
            mAutoConvertToPercent = false;
            mUseKilobitSeparate = false;
            mAutoConvertToDateCase = 0;
            mCanInputData = true;

            LocalSetPropertyUnChanged();
        }

        /// <summary>
        /// Clears the TextControlProperty flags as that class defines them, then the eight local
        /// ones.
        /// </summary>
        internal override void SetPropertyUnChanged()
        {
            base.SetPropertyUnChanged();
            LocalSetPropertyUnChanged();
        }

        private void LocalSetPropertyUnChanged()
        {
            mValueChanged = false;
            this.mDecimalPlacesChanged = false;
            this.mPadZeroChanged = false;
            this.mAutoConvertToDateCaseChanged = false;
            this.mCurrencySymbolChanged = false;
            this.mAutoConvertToPercentChanged = false;
            this.mUseKilobitSeparateChanged = false;
            this.mAutoConvertToCapitalMoneyChanged = false;
        }

        /// <summary>
        /// The base call reads the text settings and casts to TextControl. The cast here then
        /// requires a NumberControl and throws InvalidCastException otherwise. Fields are assigned
        /// directly, so the flags stay as they were.
        /// </summary>
        internal override void GetPropertyFromControl(BaseControl control)
        {
            base.GetPropertyFromControl(control);

            NumberControl nControl = (NumberControl)control;
            this.mValue = nControl.Value;
            this.mDecimalPlaces = nControl.DecimalPlaces;
            this.mPadZero = nControl.PadZero;
            this.mAutoConvertToCapitalMoney = nControl.AutoConvertToCapitalMoney;
            this.mCurrencySymbol = nControl.CurrencySymbol;

            this.mAutoConvertToPercent = nControl.AutoConvertToPercent;
            this.mUseKilobitSeparate = nControl.UseKilobitSeparate;
            this.mAutoConvertToDateCase = nControl.AutoConvertToDateCase;
        }

        /// <summary>
        /// Only flagged numeric settings are written, in the order shown. For example, after
        /// DecimalPlaces = 4 and PadZero = true, only those two numeric properties of the control
        /// change.
        /// </summary>
        internal override void SetPropertyToControl(BaseControl control)
        {
            base.SetPropertyToControl(control);

            NumberControl nControl = (NumberControl)control;
            
            if (this.DecimalPlacesChanged)
            {
                nControl.DecimalPlaces = this.DecimalPlaces;
            }
            if (this.PadZeroChanged)
            {
                nControl.PadZero = this.PadZero;
            }
            if (this.UseKilobitSeparateChanged)
            {
                nControl.UseKilobitSeparate = this.UseKilobitSeparate;
            }
            if (this.AutoConvertToCapitalMoneyChanged)
            {
                nControl.AutoConvertToCapitalMoney = this.AutoConvertToCapitalMoney;
            }

            if (this.CurrencySymbolChanged)
            {
                nControl.CurrencySymbol = this.CurrencySymbol;
            }
            if (this.AutoConvertToDateCaseChanged)
            {
                nControl.AutoConvertToDateCase = this.AutoConvertToDateCase;
            }
            if (this.AutoConvertToPercentChanged)
            {
                nControl.AutoConvertToPercent = this.AutoConvertToPercent;
            }


            // For Value = 100 with no formula, nControl.Value becomes 100 and ReCaculate is set to
            // true. When a formula is present, the control's Value is not touched here.
            if (this.ValueChanged && string.IsNullOrEmpty(this.Formula))//公式将会覆盖属性中的值
            {
                nControl.Value = this.Value;
                this.ReCaculate = true;
            }
        }
    }
}
