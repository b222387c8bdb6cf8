/*
 * Holds the settings a property grid edits for a date control: the date value, the format and
 * style keys, the right-edge positions of the year, month and day text, and switches for drawing
 * date names on screen, in preview and in print. Each setting is a backing field with a Changed
 * flag, which most value setters raise, and a Defined flag that this class never sets true, only
 * stores, exposes and copies. Cloning is split in two: GetCloneControlProperty makes a blank
 * instance, and CustomClone copies every field of this class onto it after the base copy.
 * SetPropertyUnchanged lowers the Changed flags, and two base hooks keep Date and PrintDateName in
 * step with formula and Print changes.
 */
namespace NordaTor.TMS.Common.ControlPropertyManage.ControlPropertis
{
    using NordaTor.TMS.Common;
    using NordaTor.TMS.Common.AppException;
    using NordaTor.TMS.Common.Controls;
    using NordaTor.TMS.Common.ControlPropertyManage;
    using NordaTor.TMS.Common.ControlPropertyManage.PropertyAttributeHelper;
    using NordaTor.TMS.Common.ControlPropertyManage.PropertyConvertType;
    using NordaTor.TMS.Common.ControlPropertyManage.UIEditors.DateTimeExEditor;
    using NordaTor.Utility.DateTimeEx;
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Drawing.Design;
    using System.Windows.Forms;

    /// <summary>
    /// Marked serializable, so all backing fields below, flags included, go with the object when it
    /// is binary-serialized. A field added here must be of a serializable type or be marked
    /// NonSerialized.
    /// </summary>
    [Serializable]
    public class DateControlProperty : LabelControlProperty, ICloneable
    {
        /// <summary>
        /// Starts at the moment of construction and is replaced by the current moment whenever the
        /// formula changes.
        /// </summary>
        private DateTimeEx mDate;
        /// <summary>
        /// Raised by the Date setter and lowered by SetPropertyUnchanged. The Defined flag beside
        /// it is only assigned false in the constructor and copied in CustomClone.
        /// </summary>
        private bool mDateChanged;
        private bool mDateDefined;
        /// <summary>
        /// Right edge of the day text, in millimetres according to the property description. The
        /// setter accepts any decimal with no range check.
        /// </summary>
        private decimal mDayPosition;
        private bool mDayPositionChanged;
        private bool mDayPositionDefined;
        /// <summary>
        /// Affects only screen display and preview. mPrintDateName covers printing, and the two are
        /// set independently.
        /// </summary>
        private bool mDisplayPreviewDateName;
        private bool mDisplayPreviewDateNameChanged;
        private bool mDisplayPreviewDateNameDefined;
        private string mFormat;
        private bool mFormatChanged;
        private bool mFormatDefined;
        private decimal mMonthPosition;
        private bool mMonthPositionChanged;
        private bool mMonthPositionDefined;
        /// <summary>
        /// OnAfterPrintChanged also writes this field, forcing it false when Print is switched off.
        /// </summary>
        private bool mPrintDateName;
        private bool mPrintDateNameChanged;
        private bool mPrintDateNameDefined;
        private string mStyle;
        private bool mStyleChanged;
        private bool mStyleDefined;
        /// <summary>
        /// Not assigned in the constructor, so it starts at the field default, false, which matches
        /// its DefaultValue(false).
        /// </summary>
        private bool mSupportThirteenMonth;
        private bool mSupportThirteenMonthChanged;
        private bool mSupportThirteenMonthDefined;
        private decimal mYearPosition;
        private bool mYearPositionChanged;
        private bool mYearPositionDefined;

        /// <summary>
        /// Writes most settings straight into the backing fields rather than through the public
        /// setters, so every Changed flag stays false and a fresh instance reads as unmodified.
        /// </summary>
        public DateControlProperty()
        {
            this.ReadOnly = false;
            // ReadOnly is assigned through the overridden property into the base. The base flags
            // are cleared right after, so whatever that setter records, the new object starts with
            // ReadOnly neither defined nor changed.
            base.ReadOnlyDefined = false;
            base.ReadOnlyChanged = false;
            this.mPrintDateName = true;
            this.mPrintDateNameDefined = false;
            this.mPrintDateNameChanged = false;
            // Because this takes the time of construction, two unmodified instances made at
            // different moments hold different dates.
            this.mDate = DateTimeEx.Now;
            this.mDateDefined = false;
            this.mDateChanged = false;
            // Stored as strings that match the DefaultValue attributes on Format and Style. Their
            // meaning is supplied by DateFormatConvert and DateStyleConvert, not by this class.
            this.mFormat = "2";
            this.mFormatDefined = false;
            this.mFormatChanged = false;
            this.mStyle = "0";
            this.mStyleDefined = false;
            this.mStyleChanged = false;
            this.mDisplayPreviewDateName = true;
            this.DisplayPreviewDateNameDefined = false;
            this.DisplayPreviewDateNameChanged = false;
            // The year, month and day edges start at 0.3, 0.6 and 1 millimetre, so each later part
            // ends further along than the one before.
            this.mYearPosition = 0.3M;
            this.mYearPositionDefined = false;
            this.mYearPositionChanged = false;
            this.mMonthPosition = 0.6M;
            this.mMonthPositionDefined = false;
            this.mMonthPositionChanged = false;
            this.mDayPosition = 1M;
            this.mDayPositionDefined = false;
            this.mDayPositionChanged = false;
            // Base fields. The type tag is "Date", and mCanInputData is true here, whereas
            // LineControlProperty sets it false.
            this.mTypeIdentity = "Date";
            this.mCanInputData = true;
        }

        /// <summary>
        /// Returns a blank, default-constructed instance. CustomClone casts its argument to
        /// DateControlProperty, so a subclass overriding this must still return a
        /// DateControlProperty.
        /// </summary>
        protected override ControlProperty GetCloneControlProperty()
        {
            // The context text is used only on failure. A TMSException has it appended to
            // AddtionalInfo and is thrown on; any other exception is replaced by a new
            // TMSException carrying this text followed by the original message.
            string str = this.ClassName + ".GetCloneControlProperty()在 返回属性对象实例 时出现错误！";
            try
            {
                return new DateControlProperty();
            }
            catch (TMSException exception)
            {
                exception.AddtionalInfo.Add(str);
                throw exception;
            }
            catch (Exception exception2)
            {
                TMSException exception3 = new TMSException(str + "错误描述： " + exception2.Message);
                throw exception3;
            }
        }

        /// <summary>
        /// Runs the base copy first, then the date settings. The cast throws InvalidCastException
        /// for any other property type, and the second catch turns that into a TMSException.
        /// </summary>
        protected override void CustomClone(ControlProperty controlProperty)
        {
            string str = this.ClassName + ".CustomClone()在 自定义的对象自身克隆方法 时出现错误！";
            try
            {
                base.CustomClone(controlProperty);
                DateControlProperty property1 = (DateControlProperty)controlProperty;
                // Each value is assigned through its property before its Changed flag is. The
                // setter raises Changed, and the next line puts back the source's flag, so
                // swapping the lines would leave every copied setting marked as changed on the
                // clone.
                property1.PrintDateName = this.mPrintDateName;
                property1.PrintDateNameChanged = this.mPrintDateNameChanged;
                property1.PrintDateNameDefined = this.mPrintDateNameDefined;
                property1.Date = this.mDate;
                property1.DateChanged = this.mDateChanged;
                property1.DateDefined = this.mDateDefined;
                property1.Format = this.mFormat;
                property1.FormatChanged = this.mFormatChanged;
                property1.FormatDefined = this.mFormatDefined;
                property1.Style = this.mStyle;
                property1.StyleChanged = this.mStyleChanged;
                property1.StyleDefined = this.mStyleDefined;
                property1.DisplayPreviewDateName = this.mDisplayPreviewDateName;
                property1.DisplayPreviewDateNameChanged = this.mDisplayPreviewDateNameChanged;
                property1.DisplayPreviewDateNameDefined = this.mDisplayPreviewDateNameDefined;
                property1.YearPosition = this.mYearPosition;
                property1.YearPositionChanged = this.mYearPositionChanged;
                property1.YearPositionDefined = this.mYearPositionDefined;
                property1.MonthPosition = this.mMonthPosition;
                property1.MonthPositionChanged = this.mMonthPositionChanged;
                property1.MonthPositionDefined = this.mMonthPositionDefined;
                property1.DayPosition = this.mDayPosition;
                property1.DayPositionChanged = this.mDayPositionChanged;
                property1.DayPositionDefined = this.mDayPositionDefined;
                property1.SupportThirteenMonth = this.mSupportThirteenMonth;
                property1.SupportThirteenMonthChanged = this.mSupportThirteenMonthChanged;
                property1.SupportThirteenMonthDefined = this.mSupportThirteenMonthDefined;
            }
            catch (TMSException exception)
            {
                exception.AddtionalInfo.Add(str);
                throw exception;
            }
            catch (Exception exception2)
            {
                TMSException exception3 = new TMSException(str + "错误描述： " + exception2.Message);
                throw exception3;
            }
        }

        /// <summary>
        /// Clears the base flags first, then the Changed flags of print name, date, format, style,
        /// preview name and the three positions. Values and Defined flags keep their state.
        /// </summary>
        public override void SetPropertyUnchanged()
        {
            string str = this.ClassName + ".SetPropertyUnchanged()在 设置属性对象的各个 *Changed 属性为false。 时出现错误！";
            try
            {
                base.SetPropertyUnchanged();
                this.PrintDateNameChanged = false;
                this.DateChanged = false;
                this.FormatChanged = false;
                this.StyleChanged = false;
                this.DisplayPreviewDateNameChanged = false;
                this.YearPositionChanged = false;
                this.MonthPositionChanged = false;
                this.DayPositionChanged = false;
            }
            catch (TMSException exception)
            {
                exception.AddtionalInfo.Add(str);
                throw exception;
            }
            catch (Exception exception2)
            {
                TMSException exception3 = new TMSException(str + "错误描述： " + exception2.Message);
                throw exception3;
            }
        }

        /// <summary>
        /// Binds this property object to the DateControl type through the base field
        /// mReleateControlType.
        /// </summary>
        protected override void SetReleateControlType()
        {
            string str = this.ClassName + ".SetReleateControlType()在 设置与本属性对象对应的控件的类型 时出现错误！";
            try
            {
                this.mReleateControlType = typeof(NordaTor.TMS.Common.Controls.DateControl);
            }
            catch (TMSException exception)
            {
                exception.AddtionalInfo.Add(str);
                throw exception;
            }
            catch (Exception exception2)
            {
                TMSException exception3 = new TMSException(str + "错误描述： " + exception2.Message);
                throw exception3;
            }
        }

        /// <summary>
        /// Runs the base handling first. When Print is then false, PrintDateName is switched off,
        /// which also raises PrintDateNameChanged. Turning Print back on does not restore it, so it
        /// stays false until it is set again.
        /// </summary>
        protected override void OnAfterPrintChanged()
        {
            base.OnAfterPrintChanged();
            if (!this.Print)
            {
                this.PrintDateName = false;
            }
        }

        /// <summary>
        /// After the base handling, Date is replaced with the current moment. Assigning it through
        /// the setter raises DateChanged.
        /// </summary>
        protected override void OnFormulaChanged()
        {
            string str = this.ClassName + ".OnFormulaChanged()在 公式改变的处理 时出现错误！";
            try
            {
                base.OnFormulaChanged();
                this.Date = DateTimeEx.Now;
            }
            catch (TMSException exception)
            {
                exception.AddtionalInfo.Add(str);
                throw exception;
            }
            catch (Exception exception2)
            {
                TMSException exception3 = new TMSException(str + "错误描述： " + exception2.Message);
                throw exception3;
            }
        }

        /// <summary>
        /// DateTimeExConvert turns text typed into the grid into a DateTimeEx, and
        /// DateTimeExUIEditor supplies the editor. The leading tab characters in Category names are
        /// part of the names and change where a grid that sorts categories alphabetically places
        /// them, so the tab count matters.
        /// </summary>
        [ChinesePropertyName("日期"), DefaultValue(typeof(DateTimeEx), "2007-03-09"), TypeConverter(typeof(DateTimeExConvert)), Category("\t\t数据"), Description("日期。\r\n输入格式为 yyyy-MM-dd，如：2007-03-09。"), PropertyOrder(0x97), Editor(typeof(DateTimeExUIEditor), typeof(UITypeEditor))]
        public DateTimeEx Date
        {
            get
            {
                return this.mDate;
            }
            set
            {
                this.mDate = value;
                this.mDateChanged = true;
            }
        }

        /// <summary>
        /// Hidden from the grid. This plain flag accessor lets CustomClone and SetPropertyUnchanged
        /// copy or clear the flag without touching the value.
        /// </summary>
        [Browsable(false)]
        public bool DateChanged
        {
            get
            {
                return this.mDateChanged;
            }
            set
            {
                this.mDateChanged = value;
            }
        }

        [Browsable(false)]
        public bool DateDefined
        {
            get
            {
                return this.mDateDefined;
            }
            set
            {
                this.mDateDefined = value;
            }
        }

        /// <summary>
        /// Like YearPosition and MonthPosition, this is edited as a plain decimal with no
        /// converter, so any decimal the grid parses, negatives included, is stored and raises the
        /// Changed flag.
        /// </summary>
        [Category("\t格式"), PropertyOrder(0x9c), DefaultValue(typeof(decimal), "0.8"), Description("日份位置。\r\n位置指字的右边缘。以毫米为单位"), ChinesePropertyName("日份位置")]
        public decimal DayPosition
        {
            get
            {
                return this.mDayPosition;
            }
            set
            {
                this.mDayPosition = value;
                this.mDayPositionChanged = true;
            }
        }

        [Browsable(false)]
        public bool DayPositionChanged
        {
            get
            {
                return this.mDayPositionChanged;
            }
            set
            {
                this.mDayPositionChanged = value;
            }
        }

        [Browsable(false)]
        public bool DayPositionDefined
        {
            get
            {
                return this.mDayPositionDefined;
            }
            set
            {
                this.mDayPositionDefined = value;
            }
        }

        /// <summary>
        /// Counterpart of PrintDateName for screen and preview. OnAfterPrintChanged never alters
        /// this one.
        /// </summary>
        [Description("是否显示及预览年、月、日的名称。\r\n用于指定在显示和预览时是否绘制日期的名称（年、月、日）。该属性不影响打印操作。"), Category("\t\t\t行为"), PropertyOrder(0x99), ChinesePropertyName("显示预览名称"), DefaultValue(true), TypeConverter(typeof(AutoConvertToTrueFalseConvert))]
        public bool DisplayPreviewDateName
        {
            get
            {
                return this.mDisplayPreviewDateName;
            }
            set
            {
                this.mDisplayPreviewDateName = value;
                this.mDisplayPreviewDateNameChanged = true;
            }
        }

        [Browsable(false)]
        public bool DisplayPreviewDateNameChanged
        {
            get
            {
                return this.mDisplayPreviewDateNameChanged;
            }
            set
            {
                this.mDisplayPreviewDateNameChanged = value;
            }
        }

        [Browsable(false)]
        public bool DisplayPreviewDateNameDefined
        {
            get
            {
                return this.mDisplayPreviewDateNameDefined;
            }
            set
            {
                this.mDisplayPreviewDateNameDefined = value;
            }
        }

        /// <summary>
        /// Constant prefix for the error context messages built in each method.
        /// </summary>
        private string ClassName
        {
            get
            {
                return "NordaTor.TMS.Common.ControlPropertyManage.ControlPropertis.";
            }
        }

        /// <summary>
        /// A string key that DateFormatConvert presents in the grid. The setter stores whatever
        /// string arrives, without checking it.
        /// </summary>
        [Category("\t格式"), ChinesePropertyName("格式"), PropertyOrder(0x97), TypeConverter(typeof(DateFormatConvert)), DefaultValue("2"), Description("日期格式。")]
        public string Format
        {
            get
            {
                return this.mFormat;
            }
            set
            {
                this.mFormat = value;
                this.mFormatChanged = true;
            }
        }

        [Browsable(false)]
        public bool FormatChanged
        {
            get
            {
                return this.mFormatChanged;
            }
            set
            {
                this.mFormatChanged = value;
            }
        }

        [Browsable(false)]
        public bool FormatDefined
        {
            get
            {
                return this.mFormatDefined;
            }
            set
            {
                this.mFormatDefined = value;
            }
        }

        [Description("月份位置。\r\n位置指字的右边缘。以毫米为单位"), DefaultValue(typeof(decimal), "0.6"), Category("\t格式"), ChinesePropertyName("月份位置"), PropertyOrder(0x9b)]
        public decimal MonthPosition
        {
            get
            {
                return this.mMonthPosition;
            }
            set
            {
                this.mMonthPosition = value;
                this.mMonthPositionChanged = true;
            }
        }

        [Browsable(false)]
        public bool MonthPositionChanged
        {
            get
            {
                return this.mMonthPositionChanged;
            }
            set
            {
                this.mMonthPositionChanged = value;
            }
        }

        [Browsable(false)]
        public bool MonthPositionDefined
        {
            get
            {
                return this.mMonthPositionDefined;
            }
            set
            {
                this.mMonthPositionDefined = value;
            }
        }

        /// <summary>
        /// Re-declares the base PrintData only to give it this control's grid label, category and
        /// description. Reads and writes go straight to the base.
        /// </summary>
        [Category("\t\t\t行为"), PropertyOrder(0x97), TypeConverter(typeof(AutoConvertToTrueFalseConvert)), ChinesePropertyName("预览打印日期"), Description("预览或打印时，是否显示控件的日期值。"), DefaultValue(true)]
        public bool PrintData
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
        /// Print-only switch. Besides the grid, OnAfterPrintChanged can set it false, which counts
        /// as a change.
        /// </summary>
        [Description("是否打印年、月、日名称。\r\n用于指定在打印时是否绘制日期的名称（年、月、日）。该属性不影响显示和预览操作。"), Category("\t\t\t行为"), PropertyOrder(0x98), TypeConverter(typeof(AutoConvertToTrueFalseConvert)), ChinesePropertyName("打印名称"), DefaultValue(true)]
        public bool PrintDateName
        {
            get
            {
                return this.mPrintDateName;
            }
            set
            {
                this.mPrintDateName = value;
                this.mPrintDateNameChanged = true;
            }
        }

        [Browsable(false)]
        public bool PrintDateNameChanged
        {
            get
            {
                return this.mPrintDateNameChanged;
            }
            set
            {
                this.mPrintDateNameChanged = value;
            }
        }

        [Browsable(false)]
        public bool PrintDateNameDefined
        {
            get
            {
                return this.mPrintDateNameDefined;
            }
            set
            {
                this.mPrintDateNameDefined = value;
            }
        }

        /// <summary>
        /// Alignment and BorderStyle are re-declared only to declare Center and Fixed3D as their
        /// grid defaults. Storage stays in the base.
        /// </summary>
        [DefaultValue(StringAlignment.Center)]
        public StringAlignment Alignment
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

        [DefaultValue(BorderStyle.Fixed3D)]
        public BorderStyle BorderStyle
        {
            get
            {
                return base.BorderStyle;
            }
            set
            {
                base.BorderStyle = value;
            }
        }

        /// <summary>
        /// AutoWrap, RightToLeft, Text and Vertical are re-declared with Browsable(false) so the
        /// grid hides them for a date control. ReadOnly is overridden with Browsable(true) so it
        /// stays visible.
        /// </summary>
        [Browsable(false)]
        public bool AutoWrap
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

        [Browsable(false)]
        public bool RightToLeft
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

        /// <summary>
        /// A string key presented through DateStyleConvert. Like Format, it is stored unchecked and
        /// raises its Changed flag.
        /// </summary>
        [TypeConverter(typeof(DateStyleConvert)), ChinesePropertyName("样式"), PropertyOrder(0x98), DefaultValue("0"), Description("日期样式。"), Category("\t格式")]
        public string Style
        {
            get
            {
                return this.mStyle;
            }
            set
            {
                this.mStyle = value;
                this.mStyleChanged = true;
            }
        }

        [Browsable(false)]
        public bool StyleChanged
        {
            get
            {
                return this.mStyleChanged;
            }
            set
            {
                this.mStyleChanged = value;
            }
        }

        [Browsable(false)]
        public bool StyleDefined
        {
            get
            {
                return this.mStyleDefined;
            }
            set
            {
                this.mStyleDefined = value;
            }
        }

        /// <summary>
        /// The setter stores the value only. Code that wants this change tracked must also set
        /// SupportThirteenMonthChanged itself.
        /// </summary>
        [Description("是否支持十三月。"), ChinesePropertyName("支持十三月"), Category("\t格式"), PropertyOrder(0x99), TypeConverter(typeof(AutoConvertToTrueFalseConvert)), DefaultValue(false)]
        public bool SupportThirteenMonth
        {
            get
            {
                return this.mSupportThirteenMonth;
            }
            set
            {
                this.mSupportThirteenMonth = value;
            }
        }

        [Browsable(false)]
        public bool SupportThirteenMonthChanged
        {
            get
            {
                return this.mSupportThirteenMonthChanged;
            }
            set
            {
                this.mSupportThirteenMonthChanged = value;
            }
        }

        [Browsable(false)]
        public bool SupportThirteenMonthDefined
        {
            get
            {
                return this.mSupportThirteenMonthDefined;
            }
            set
            {
                this.mSupportThirteenMonthDefined = value;
            }
        }

        [Browsable(false)]
        public string Text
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
        public bool Vertical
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

        /// <summary>
        /// Right edge of the year text in millimetres. With the constructor values it ends at 0.3,
        /// before the month at 0.6 and the day at 1.
        /// </summary>
        [Description("年份位置。\r\n位置指字的右边缘。以毫米为单位"), Category("\t格式"), ChinesePropertyName("年份位置"), DefaultValue(typeof(decimal), "0.4"), PropertyOrder(0x9a)]
        public decimal YearPosition
        {
            get
            {
                return this.mYearPosition;
            }
            set
            {
                this.mYearPosition = value;
                this.mYearPositionChanged = true;
            }
        }

        [Browsable(false)]
        public bool YearPositionChanged
        {
            get
            {
                return this.mYearPositionChanged;
            }
            set
            {
                this.mYearPositionChanged = value;
            }
        }

        [Browsable(false)]
        public bool YearPositionDefined
        {
            get
            {
                return this.mYearPositionDefined;
            }
            set
            {
                this.mYearPositionDefined = value;
            }
        }
    }
}
