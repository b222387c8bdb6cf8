/*
 * Holds an editable, serializable snapshot of a CurrencyControl's settings and writes back only
 * the ones that were edited. GetPropertyFromControl fills this class's fields straight from the
 * control without touching the change flags. Each public setter stores its value and raises a
 * matching flag. SetPropertyToControl lets the LabelControlProperty base apply its settings first,
 * then copies just the flagged currency values onto the control. SetPropertyUnChanged clears the
 * base flags and then this class's eleven flags, so after a reset nothing local is pending, and
 * the amount itself is applied only when no formula is set.
 */
using System;
using System.Drawing;
using NordaTor.TMS.Common.Controls;


namespace NordaTor.TMS.DevLibrary.Property
{
    /// <summary>
    /// 金额控件的属性
    /// </summary>
    [System.Serializable()]
    public class CurrencyControlProperty : LabelControlProperty
    {
        /// <summary>
        /// 是否显示货币符号
        /// </summary>
        private bool mDisplayCurrencySymbol;
        /// <summary>
        /// Each ...Changed field pairs with the value declared just above it. It is raised by that
        /// value's public setter, set back to false only by LocalSetPropertyUnChanged, and read by
        /// SetPropertyToControl to decide whether the value is pushed to the control.
        /// </summary>
        private bool mDisplayCurrencySymbolChanged;

        /// <summary>
        /// 货币符号
        /// </summary>
        private string mCurrencySymbol;
        private bool mCurrencySymbolChanged;

        /// <summary>
        /// 是否显示货币名称
        /// </summary>
        private bool mDisplayCurrencyName;
        private bool mDisplayCurrencyNameChanged;

        /// <summary>
        /// 设置网格线颜色
        /// </summary>
        private System.Drawing.Color mGridColor;
        private bool mGridColorChanged;

        /// <summary>
        /// 大写货币的最大类型
        /// </summary>
        private string mMaxCurrency;
        private bool mMaxCurrencyChanged;

        /// <summary>
        /// 大写货币的最小类型
        /// </summary>
        private string mMinCurrency;
        private bool mMinCurrencyChanged;

        /// <summary>
        /// 既可以是大写，也可以是小写，一般都是这两种
        /// </summary>
        private string mCurrencyType;
        private bool mCurrencyTypeChanged;

        /// <summary>
        /// The amount held by the control. It defaults to 0 and is written to the control only when
        /// Formula is null or empty.
        /// </summary>
        private decimal mValue;
        private bool mValueChanged;

        /// <summary>
        /// 上下边框是否显示
        /// </summary>
        private bool mPreviewBorder;
        private bool mPreviewBorderChanged;

        /// <summary>
        /// 上下边框是否显示
        /// </summary>
        private bool mPrintBorder;
        private bool mPrintBorderChanged;

        /// <summary>
        /// 名称的高度
        /// </summary>
        private decimal mNameHeight;
        private bool mNameHeightChanged;


        /// <summary>
        /// Grid line colour, which the constructor sets to Color.Black.
        /// </summary>
        public System.Drawing.Color GridColor
        {
            get
            {
                return this.mGridColor;
            }
            set
            {
                this.mGridColor = value;
                this.mGridColorChanged = true;
            }
        }

        /// <summary>
        /// There is no setter, so this flag goes back to false only through SetPropertyUnChanged or
        /// the constructor.
        /// </summary>
        internal bool GridColorChanged
        {
            get
            {
                return this.mGridColorChanged;
            }
        }



        /// <summary>
        /// Setting Value raises ValueChanged even when the new number equals the old one; no setter
        /// in this class compares old and new values.
        /// </summary>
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
                return this.mValueChanged;
            }
        }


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

        internal bool DisplayCurrencySymbolChanged
        {
            get
            {
                return this.mDisplayCurrencySymbolChanged;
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

        public bool DisplayCurrencyName
        {
            get
            {
                return this.mDisplayCurrencyName;
            }
            set
            {
                this.mDisplayCurrencyName = value;
                this.mDisplayCurrencyNameChanged = true;
            }
        }

        internal bool DisplayCurrencyNameChanged
        {
            get
            {
                return this.mDisplayCurrencyNameChanged;
            }
        }

        /// <summary>
        /// NameHeight defaults to 4 in the constructor and is copied to CurrencyControl.NameHeight
        /// unchanged.
        /// </summary>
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


        internal bool NameHeightChanged
        {
            get
            {
                return this.mNameHeightChanged;
            }
        }


        /// <summary>
        /// Stored as a plain string with no check that it names a known unit or that MaxCurrency is
        /// above MinCurrency. The control receives it as given, and the constructor's default is
        /// "千万".
        /// </summary>
        public string MaxCurrency
        {
            get
            {
                return this.mMaxCurrency;
            }
            set
            {
                this.mMaxCurrency = value;
                this.mMaxCurrencyChanged = true;
            }
        }

        internal bool MaxCurrencyChanged
        {
            get
            {
                return this.mMaxCurrencyChanged;
            }
        }



        public string MinCurrency
        {
            get
            {
                return this.mMinCurrency;
            }
            set
            {
                this.mMinCurrency = value;
                this.mMinCurrencyChanged = true;
            }
        }

        internal bool MinCurrencyChanged
        {
            get
            {
                return this.mMinCurrencyChanged;
            }
        }

        /// <summary>
        /// CurrencyType is a free string with no validation here; the constructor's default is
        /// "小写".
        /// </summary>
        public string CurrencyType
        {
            get
            {
                return this.mCurrencyType;
            }
            set
            {
                this.mCurrencyType = value;
                this.mCurrencyTypeChanged = true;
            }
        }

        internal bool CurrencyTypeChanged
        {
            get
            {
                return this.mCurrencyTypeChanged;
            }
        }

        /// <summary>
        /// PreviewBorder and PrintBorder are separate settings with separate flags, and both
        /// default to true.
        /// </summary>
        public bool PreviewBorder
        {
            get
            {
                return this.mPreviewBorder;
            }
            set
            {
                this.mPreviewBorder = value;
                this.mPreviewBorderChanged = true;
            }
        }

        internal bool PreviewBorderChanged
        {
            get
            {
                return this.mPreviewBorderChanged;
            }
        }

        public bool PrintBorder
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

        internal bool PrintBorderChanged
        {
            get
            {
                return this.mPrintBorderChanged;
            }
        }

        /// <summary>
        /// 设置打印之前是否必须输入数据，默认为false，不必须输入数据。只有文本控件才有。
        /// </summary>
        public bool MustInputDataBeforePrint
        {
            // A pure pass-through to the base property with no flag in this class, so any change
            // tracking for it lives in the base.
            get {return base.MustInputDataBeforePrint; }
            set { base.MustInputDataBeforePrint = value; }
        }


        # region 屏蔽公共属性
        /// <summary>
        /// 屏蔽公共属性Text，在文本框中，不需要使用Text属性。 
        /// </summary>
        private string Text
        {
            // Reads and writes base.Text unchanged. This redeclaration is private, as are
            // RightToLeft, Vertical and AutoWrap below, which likewise forward to their base
            // members.
            get
            {
                return base.Text;
            }
            set
            {
                base.Text = value;
            }
        }


        private bool RightToLeft
        {
            get { return base.RightToLeft; }
            set { base.RightToLeft = value; }
        }

        private bool Vertical
        {
            get { return base.Vertical; }
            set { base.Vertical = value; }
        }

        private bool AutoWrap
        {
            get { return base.AutoWrap; }
            set { base.AutoWrap = value; }
        }

        # endregion

        /// <summary>
        /// Sets the currency defaults and also overrides the base fields mReadOnly (false) and
        /// mCanInputData (true). It then clears this class's flags so the defaults do not count as
        /// edits and SetPropertyToControl does not push them.
        /// </summary>
        public CurrencyControlProperty(string name)
            : base(name)
        {
            mReadOnly = false;
            mDisplayCurrencySymbol = false;
            mCurrencySymbol = "";
            mDisplayCurrencyName = true;
            mGridColor = System.Drawing.Color.Black;
            mMaxCurrency = "千万";
            mMinCurrency = "分";
            mCurrencyType = "小写";
            mValue = 0;
            mPreviewBorder = true;
            mPrintBorder = true;
            mNameHeight = 4;
            mCanInputData = true;

            LocalSetPropertyUnChanged();
        }

        /// <summary>
        /// Base first, then local. After this call this class writes nothing in
        /// SetPropertyToControl until a setter runs again.
        /// </summary>
        internal override void SetPropertyUnChanged()
        {
            base.SetPropertyUnChanged();
            LocalSetPropertyUnChanged();
        }

        private void LocalSetPropertyUnChanged()
        {
            mDisplayCurrencySymbolChanged = false;
            mCurrencySymbolChanged = false;
            mDisplayCurrencyNameChanged = false;
            mGridColorChanged = false;
            mMaxCurrencyChanged = false;
            mMinCurrencyChanged = false;
            mCurrencyTypeChanged = false;
            mValueChanged = false;
            mPreviewBorderChanged = false;
            mPrintBorderChanged = false;
            mNameHeightChanged = false;
        }

        /// <summary>
        /// Casts to CurrencyControl, so any other control type throws InvalidCastException at the
        /// cast. Values are assigned to the fields directly rather than through the setters, so
        /// reading from a control never raises a change flag.
        /// </summary>
        internal override void GetPropertyFromControl(BaseControl control)
        {
            base.GetPropertyFromControl(control);

            CurrencyControl cControl = (CurrencyControl)control;

            this.mDisplayCurrencySymbol = cControl.DisplayCurrencySymbol;
            this.mCurrencySymbol = cControl.CurrencySymbol;
            this.mDisplayCurrencyName = cControl.DisplayCurrencyName;
            this.mGridColor = cControl.GridColor;
            this.mMaxCurrency = cControl.MaxCurrency;
            this.mMinCurrency = cControl.MinCurrency;
            this.mCurrencyType = cControl.CurrencyType;
            this.mValue = cControl.Value;
            this.mPreviewBorder = cControl.PreviewBorder;
            this.mPrintBorder = cControl.PrintBorder;
            this.mNameHeight = cControl.NameHeight;
        }

        /// <summary>
        /// Unflagged settings keep the control's current value. For example, after only
        /// CurrencySymbol = "¥" is set, cControl.CurrencySymbol is the only currency property
        /// written here.
        /// </summary>
        internal override void SetPropertyToControl(BaseControl control)
        {
            base.SetPropertyToControl(control);

            CurrencyControl cControl = (CurrencyControl)control;

            if (this.GridColorChanged)
            {
                cControl.GridColor = this.GridColor;
            }
            if (this.DisplayCurrencySymbolChanged)
            {
                cControl.DisplayCurrencySymbol = this.DisplayCurrencySymbol;
            }


            if (this.CurrencySymbolChanged)
            {
                cControl.CurrencySymbol = this.CurrencySymbol;
            }
            if (this.DisplayCurrencyNameChanged)
            {
                cControl.DisplayCurrencyName = this.DisplayCurrencyName;
            }
            if (this.NameHeightChanged)
            {
                cControl.NameHeight = this.NameHeight;
            }


            if (this.MaxCurrencyChanged)
            {
                cControl.MaxCurrency = this.MaxCurrency;
            }
            if (this.MinCurrencyChanged)
            {
                cControl.MinCurrency = this.MinCurrency;
            }
            if (this.CurrencyTypeChanged)
            {
                cControl.CurrencyType = this.CurrencyType;
            }

            if (this.PreviewBorderChanged)
            {
                cControl.PreviewBorder = this.PreviewBorder;
            }

            if (this.PrintBorderChanged)
            {
                cControl.PrintBorder = this.PrintBorder;
            }

            // Example: with Formula "" and Value set to 12.5, the control gets 12.5 and ReCaculate
            // is set to true. With any formula text, the edited Value is skipped and ReCaculate is
            // left as it was.
            if (this.ValueChanged && string.IsNullOrEmpty(this.Formula))//公式将会覆盖属性中的值
            {
                cControl.Value = this.Value;
                this.ReCaculate = true;
            }
        }

    }
}
