/*
 * Holds the settings of a date control and copies them between the control and itself. These cover
 * the date, format, style, whether date names are printed and shown in preview, the year, month
 * and day name positions, and thirteen-month support. Each setter raises a matching Changed flag.
 * GetPropertyFromControl reads every value without raising flags, and SetPropertyToControl writes
 * back only flagged values. Date is the exception: it is written only when Formula is null or
 * empty, and writing it sets ReCaculate. The constructor and SetPropertyUnChanged clear the flags.
 */
using System;
using NordaTor.TMS.Common.Controls;
using NordaTor.Utility.DateTimeEx;

namespace NordaTor.TMS.DevLibrary.Property
{
    /// <summary>
    /// 日期控件的属性
    /// </summary>
    [System.Serializable()]
    public class DateControlProperty : LabelControlProperty
    {
        /// <summary>
        /// 日期值
        /// </summary>
        private DateTimeEx mDate;
        /// <summary>
        /// Every setting below has a value field and a Changed flag; the flag is set by the public
        /// setter and cleared by LocalSetPropertyUnChanged.
        /// </summary>
        private bool mDateChanged;

        /// <summary>
        /// 格式
        /// </summary>
        private string mFormat;
        private bool mFormatChanged;

        /// <summary>
        /// 样式
        /// </summary>
        private string mStyle;
        private bool mStyleChanged;

        /// <summary>
        /// 打印日期名称（年月日）？
        /// </summary>
        private bool mPrintDateName;
        private bool mPrintDateNameChanged;

        /// <summary>
        /// 预览时显示日期名称（年月日）？
        /// </summary>
        private bool mDisplayPreviewDateName;
        private bool mDisplayPreviewDateNameChanged;

        /// <summary>
        /// 年、月、日日期名称的位置
        /// </summary>
        private decimal mYearPosition;
        /// <summary>
        /// The three positions are stored as decimal and each has its own flag, so one can be
        /// written back without the others.
        /// </summary>
        private bool mYearPositionChanged;
        private decimal mMonthPosition;
        private bool mMonthPositionChanged;
        private decimal mDayPosition;
        private bool mDayPositionChanged;

        /// <summary>
        /// 支持“十三月”？
        /// </summary>
        private bool mSupportThirteenMonth;
        private bool mSupportThirteenMonthChanged;

        /// <summary>
        /// Setting Date raises DateChanged, but SetPropertyToControl applies it only when there is
        /// no Formula; otherwise the flag stays raised until cleared and the control's date is left
        /// as it is.
        /// </summary>
        public DateTimeEx Date
        {
            get { return this.mDate; }
            set { this.mDate = value; this.mDateChanged = true; }
        }
        internal bool DateChanged { get { return this.mDateChanged; } }

        public string Format
        {
            get { return this.mFormat; }
            set { this.mFormat = value; this.mFormatChanged = true; }
        }
        internal bool FormatChanged { get { return this.mFormatChanged; } }

        public string Style
        {
            get { return this.mStyle; }
            set { this.mStyle = value; this.mStyleChanged = true; }
        }
        internal bool StyleChanged { get { return this.mStyleChanged; } }

        public bool PrintDateName
        {
            get { return this.mPrintDateName; }
            set { this.mPrintDateName = value; this.mPrintDateNameChanged = true; }
        }
        internal bool PrintDateNameChanged { get { return this.mPrintDateNameChanged; } }

        public bool DisplayPreviewDateName
        {
            get { return this.mDisplayPreviewDateName; }
            set { this.mDisplayPreviewDateName = value; this.mDisplayPreviewDateNameChanged = true; }
        }
        internal bool DisplayPreviewDateNameChanged { get { return this.mDisplayPreviewDateNameChanged; } }

        public decimal YearPosition
        {
            get { return this.mYearPosition; }
            set { this.mYearPosition = value; this.mYearPositionChanged = true; }
        }
        internal bool YearPositionChanged { get { return this.mYearPositionChanged; } }

        public decimal MonthPosition
        {
            get { return this.mMonthPosition; }
            set { this.mMonthPosition = value; this.mMonthPositionChanged = true; }
        }
        internal bool MonthPositionChanged { get { return this.mMonthPositionChanged; } }

        public decimal DayPosition
        {
            get { return this.mDayPosition; }
            set { this.mDayPosition = value; this.mDayPositionChanged = true; }
        }
        internal bool DayPositionChanged { get { return this.mDayPositionChanged; } }

        public bool SupportThirteenMonth
        {
            get { return this.mSupportThirteenMonth; }
            set { this.mSupportThirteenMonth = value; this.mSupportThirteenMonthChanged = true; }
        }
        internal bool SupportThirteenMonthChanged { get { return this.mSupportThirteenMonthChanged; } }

        /// <summary>
        /// 设置打印之前是否必须输入数据，默认为false，不必须输入数据。
        /// </summary>
        public bool MustInputDataBeforePrint
        {
            get { return base.MustInputDataBeforePrint; }
            set { base.MustInputDataBeforePrint = value; }
        }

        public DateControlProperty(string name)
            : base(name)
        {
            // Defaults go straight to the fields, so none of them counts as a change; the control
            // accepts input and is not read-only.
            mReadOnly = false;
            // The default date comes from DateTimeEx.Now at the moment the object is built.
            mDate = DateTimeEx.Now;
            mFormat = "2";
            mStyle = "0";
            mPrintDateName = true;
            mDisplayPreviewDateName = true;
            // Default positions rise from year to month to day: 0.3, 0.6 and 1.
            mYearPosition = 0.3M;
            mMonthPosition = 0.6M;
            mDayPosition = 1M;
            mSupportThirteenMonth = false;
            mCanInputData = true;

            // Calls the private method, so only this class's flags are cleared here.
            LocalSetPropertyUnChanged();
        }

        internal override void SetPropertyUnChanged()
        {
            base.SetPropertyUnChanged();
            // Base first, then local, so one call clears the flags of the whole chain, including
            // all nine of this class.
            LocalSetPropertyUnChanged();
        }

        private void LocalSetPropertyUnChanged()
        {
            mDateChanged = false;
            mFormatChanged = false;
            mStyleChanged = false;
            mPrintDateNameChanged = false;
            mDisplayPreviewDateNameChanged = false;
            mYearPositionChanged = false;
            mMonthPositionChanged = false;
            mDayPositionChanged = false;
            mSupportThirteenMonthChanged = false;
        }

        internal override void GetPropertyFromControl(BaseControl control)
        {
            base.GetPropertyFromControl(control);

            // Throws InvalidCastException if the control is not a DateControl.
            DateControl dControl = (DateControl)control;

            // Date is read back unconditionally, unlike SetPropertyToControl, which writes it only
            // when there is no Formula.
            this.mDate = dControl.Date;
            this.mFormat = dControl.Format;
            this.mStyle = dControl.Style;
            this.mPrintDateName = dControl.PrintDateName;
            this.mDisplayPreviewDateName = dControl.DisplayPreviewDateName;
            this.mYearPosition = dControl.YearPosition;
            this.mMonthPosition = dControl.MonthPosition;
            this.mDayPosition = dControl.DayPosition;
            this.mSupportThirteenMonth = dControl.SupportThirteenMonth;
        }

        internal override void SetPropertyToControl(BaseControl control)
        {
            base.SetPropertyToControl(control);

            DateControl dControl = (DateControl)control;

            // Only flagged settings are written; settings not set since the flags were last
            // cleared keep the control's values.
            if (this.FormatChanged)
            {
                dControl.Format = this.Format;
            }
            if (this.StyleChanged)
            {
                dControl.Style = this.Style;
            }
            if (this.PrintDateNameChanged)
            {
                dControl.PrintDateName = this.PrintDateName;
            }
            if (this.DisplayPreviewDateNameChanged)
            {
                dControl.DisplayPreviewDateName = this.DisplayPreviewDateName;
            }
            if (this.YearPositionChanged)
            {
                dControl.YearPosition = this.YearPosition;
            }
            if (this.MonthPositionChanged)
            {
                dControl.MonthPosition = this.MonthPosition;
            }
            if (this.DayPositionChanged)
            {
                dControl.DayPosition = this.DayPosition;
            }
            if (this.SupportThirteenMonthChanged)
            {
                dControl.SupportThirteenMonth = this.SupportThirteenMonth;
            }

            // Date goes last and needs both DateChanged and an empty Formula. Example: Date set
            // and Formula "" gives the control the new date and sets ReCaculate to true; Date set
            // and Formula non-empty changes neither, since the formula overrides the value.
            if (this.DateChanged && string.IsNullOrEmpty(this.Formula))//公式将会覆盖属性中的值
            {
                dControl.Date = this.Date;
                this.ReCaculate = true;
            }
        }
    }
}
