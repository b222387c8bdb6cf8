/*
 * Holds the grid-editable settings of a line control: a start point and an end point, plus a line
 * colour and width taken from the base border settings. Each point is kept as a PointF with a
 * Changed and a Defined flag per coordinate. The grid edits coordinates through decimal X and Y
 * properties that rebuild the whole point, and each point setter raises both Changed flags of that
 * point. Cloning is split between GetCloneControlProperty, which makes a blank instance, and
 * CustomClone, which copies the points and flags after the base copy.
 */
namespace NordaTor.TMS.Common.ControlPropertyManage.ControlPropertis
{
    using NordaTor.TMS.Common;
    using NordaTor.TMS.Common.AppException;
    using NordaTor.TMS.Common.Controls;
    using NordaTor.TMS.Common.ControlPropertyManage;
    using NordaTor.TMS.Common.ControlPropertyManage.PropertyAttributeHelper;
    using NordaTor.TMS.Common.ControlPropertyManage.PropertyConvertType;
    using NordaTor.Utility.DateTimeEx;
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Drawing.Design;
    using System.Windows.Forms;

    [Serializable]
    public class LineControlProperty : ControlProperty, ICloneable
    {
        /// <summary>
        /// End point in the coordinate units the grid descriptions give as millimetres. It is
        /// stored as float, so decimals typed in the grid are narrowed to single precision.
        /// </summary>
        private PointF mEndPosition;
        private bool mEndPositionXChanged;
        private bool mEndPositionXDefined;
        private bool mEndPositionYChanged;
        private bool mEndPositionYDefined;
        private PointF mStartPosition;
        private bool mStartPositionXChanged;
        private bool mStartPositionXDefined;
        private bool mStartPositionYChanged;
        private bool mStartPositionYDefined;

        /// <summary>
        /// Writes the fields directly, so both points start with their Changed flags false. The
        /// start point is (0, 0).
        /// </summary>
        public LineControlProperty()
        {
            mStartPosition = new PointF(0f, 0f);
            mStartPositionXDefined = false;
            mStartPositionYDefined = false;
            mStartPositionXChanged = false;
            mStartPositionYChanged = false;
            // The Point(2, 2) converts implicitly to the PointF (2, 2).
            mEndPosition = new Point(2, 2);
            mEndPositionYDefined = false;
            mEndPositionYDefined = false;
            mEndPositionXChanged = false;
            mEndPositionYChanged = false;
            mTypeIdentity = "Line";
            // Unlike DateControlProperty, which sets this base field true, the line sets it false.
            mCanInputData = false;
        }

        /// <summary>
        /// Blank LineControlProperty for CustomClone to fill. Errors follow the same pattern as the
        /// other methods: a TMSException gets context appended, and anything else is wrapped.
        /// </summary>
        protected override ControlProperty GetCloneControlProperty()
        {
            string str = this.ClassName + ".GetCloneControlProperty()在 返回属性对象实例 时出现错误！";
            try
            {
                return new LineControlProperty();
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

        protected override void CustomClone(ControlProperty controlProperty)
        {
            string str = this.ClassName + ".CustomClone()在  时出现错误！";
            try
            {
                base.CustomClone(controlProperty);
                LineControlProperty property1 = (LineControlProperty)controlProperty;
                // Each point assignment goes through its setter, which raises both Changed flags
                // of that point. The four flag lines after it restore the source's values, so they
                // must stay after the point assignment.
                property1.StartPosition = this.mStartPosition;
                property1.StartPositionXDefined = this.mStartPositionXDefined;
                property1.StartPositionXChanged = this.mStartPositionXChanged;
                property1.StartPositionYDefined = this.mStartPositionYDefined;
                property1.StartPositionYChanged = this.mStartPositionYChanged;
                property1.EndPosition = this.mEndPosition;
                property1.EndPositionXDefined = this.mEndPositionXDefined;
                property1.EndPositionXChanged = this.mEndPositionXChanged;
                property1.EndPositionYDefined = this.mEndPositionYDefined;
                property1.EndPositionYChanged = this.mEndPositionYChanged;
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
        /// Clears the base flags, then all four coordinate Changed flags. The points and the
        /// Defined flags keep their values.
        /// </summary>
        public override void SetPropertyUnchanged()
        {
            string str = this.ClassName + ".SetPropertyUnchanged()在 设置属性对象的各个 *Changed 属性为false。 时出现错误！";
            try
            {
                base.SetPropertyUnchanged();
                this.StartPositionXChanged = false;
                this.StartPositionYChanged = false;
                this.EndPositionXChanged = false;
                this.EndPositionYChanged = false;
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
        /// Binds this property object to the LineControl type through mReleateControlType.
        /// </summary>
        protected override void SetReleateControlType()
        {
            string str = this.ClassName + ".SetReleateControlType()在 设置与本属性对象对应的控件的类型。 时出现错误！";
            try
            {
                this.mReleateControlType = typeof(NordaTor.TMS.Common.Controls.LineControl);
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
        /// Hidden whole-point accessor. Any assignment, even one that moves only one coordinate,
        /// raises both EndPositionXChanged and EndPositionYChanged.
        /// </summary>
        [Browsable(false)]
        public PointF EndPosition
        {
            get
            {
                return this.mEndPosition;
            }
            set
            {
                this.mEndPosition = value;
                this.mEndPositionXChanged = true;
                this.mEndPositionYChanged = true;
            }
        }

        /// <summary>
        /// Builds a new PointF from the new X and the current Y and assigns it through EndPosition.
        /// From (2, 2), setting 10 gives (10, 2) and marks both end flags changed. The getter
        /// widens float to decimal with Convert.ToDecimal, which keeps at most seven significant
        /// digits.
        /// </summary>
        [Category("\t\t\t\t\t布局"), Description("终点横坐标。以毫米为单位。"), ChinesePropertyName("终点横坐标"), PropertyOrder(3), DefaultValue(typeof(decimal), "10")]
        public decimal EndPositionX
        {
            get
            {
                return Convert.ToDecimal(this.EndPosition.X);
            }
            set
            {
                this.EndPosition = new PointF(Convert.ToSingle(value), this.EndPosition.Y);
            }
        }

        [Browsable(false)]
        public bool EndPositionXDefined
        {
            get
            {
                return this.mEndPositionXDefined;
            }
            set
            {
                this.mEndPositionXDefined = value;
            }
        }

        [Browsable(false)]
        public bool EndPositionXChanged
        {
            get
            {
                return this.mEndPositionXChanged;
            }
            set
            {
                this.mEndPositionXChanged = value;
            }
        }

        /// <summary>
        /// Mirror of EndPositionX. From (2, 2), setting 5 gives (2, 5), again raising both end
        /// Changed flags through EndPosition.
        /// </summary>
        [DefaultValue(typeof(decimal), "10"), ChinesePropertyName("终点纵坐标"), Category("\t\t\t\t\t布局"), PropertyOrder(0x4), Description("终点纵坐标。以毫米为单位。")]
        public decimal EndPositionY
        {
            get
            {
                return Convert.ToDecimal(this.EndPosition.Y);
            }
            set
            {
                this.EndPosition = new PointF(this.EndPosition.X, Convert.ToSingle(value));
            }
        }

        [Browsable(false)]
        public bool EndPositionYDefined
        {
            get
            {
                return this.mEndPositionYDefined;
            }
            set
            {
                this.mEndPositionYDefined = value;
            }
        }

        [Browsable(false)]
        public bool EndPositionYChanged
        {
            get
            {
                return this.mEndPositionYChanged;
            }
            set
            {
                this.mEndPositionYChanged = value;
            }
        }

        /// <summary>
        /// Hidden whole-point accessor for the start. Like EndPosition, every assignment raises
        /// both start Changed flags.
        /// </summary>
        [Browsable(false)]
        public PointF StartPosition
        {
            get
            {
                return this.mStartPosition;
            }
            set
            {
                this.mStartPosition = value;
                this.mStartPositionXChanged = true;
                this.mStartPositionYChanged = true;
            }
        }

        /// <summary>
        /// Start-point counterpart of EndPositionX. From (0, 0), setting 5 gives (5, 0) through
        /// StartPosition.
        /// </summary>
        [PropertyOrder(1), Category("\t\t\t\t\t布局"), DefaultValue(typeof(decimal), "1"), Description("起点横坐标。以毫米为单位。"), ChinesePropertyName("起点横坐标")]
        public decimal StartPositionX
        {
            get
            {
                return Convert.ToDecimal(this.StartPosition.X);
            }
            set
            {
                this.StartPosition = new PointF(Convert.ToSingle(value), this.StartPosition.Y);
            }
        }

        [Browsable(false)]
        public bool StartPositionXDefined
        {
            get
            {
                return this.mStartPositionXDefined;
            }
            set
            {
                this.mStartPositionXDefined = value;
            }
        }

        [Browsable(false)]
        public bool StartPositionXChanged
        {
            get
            {
                return this.mStartPositionXChanged;
            }
            set
            {
                this.mStartPositionXChanged = value;
            }
        }

        /// <summary>
        /// Keeps the current X and replaces Y. From (5, 0), setting 3 gives (5, 3).
        /// </summary>
        [DefaultValue(typeof(decimal), "1"), Description("起点纵坐标。以毫米为单位。"), PropertyOrder(2), ChinesePropertyName("起点纵坐标"), Category("\t\t\t\t\t布局")]
        public decimal StartPositionY
        {
            get
            {
                return Convert.ToDecimal(this.StartPosition.Y);
            }
            set
            {
                this.StartPosition = new PointF(this.StartPosition.X, Convert.ToSingle(value));
            }
        }

        [Browsable(false)]
        public bool StartPositionYDefined
        {
            get
            {
                return this.mStartPositionYDefined;
            }
            set
            {
                this.mStartPositionYDefined = value;
            }
        }

        [Browsable(false)]
        public bool StartPositionYChanged
        {
            get
            {
                return this.mStartPositionYChanged;
            }
            set
            {
                this.mStartPositionYChanged = value;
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
        /// Hidden from the grid, along with Height, Width, X, Y and Transparence below. In the
        /// grid, the line's placement is edited only through its two end points.
        /// </summary>
        [Browsable(false)]
        public System.Drawing.Color BackColor
        {
            get
            {
                return base.BackColor;
            }
            set
            {
                base.BackColor = value;
            }
        }

        /// <summary>
        /// Shows the base border colour as the line colour in the appearance category, with black
        /// as the grid default. Storage stays in the base.
        /// </summary>
        [DefaultValue(typeof(Color), "Black"), ChinesePropertyName("颜色"), PropertyOrder(0x33), Description("线的颜色。"), Category("\t\t\t\t外观")]
        public Color BorderColor
        {
            get
            {
                return base.BorderColor;
            }
            set
            {
                base.BorderColor = value;
            }
        }

        /// <summary>
        /// Shows the base border width as the line width in millimetres, with 0.2 as the grid
        /// default. Storage stays in the base.
        /// </summary>
        [DefaultValue(typeof(decimal), "0.2"), ChinesePropertyName("线宽"), Category("\t\t\t\t外观"), PropertyOrder(0x34), Description("线的宽度。以毫米为单位。")]
        public decimal BorderWidth
        {
            get
            {
                return base.BorderWidth;
            }
            set
            {
                base.BorderWidth = value;
            }
        }

        [Browsable(false)]
        public decimal Height
        {
            get
            {
                return base.Height;
            }
            set
            {
                base.Height = value;
            }
        }

        [Browsable(false)]
        public decimal Width
        {
            get
            {
                return base.Width;
            }
            set
            {
                base.Width = value;
            }
        }

        [Browsable(false)]
        public decimal X
        {
            get
            {
                return base.X;
            }
            set
            {
                base.X = value;
            }
        }

        [Browsable(false)]
        public decimal Y
        {
            get
            {
                return base.Y;
            }
            set
            {
                base.Y = value;
            }
        }

        [Browsable(false)]
        public bool Transparence
        {
            get
            {
                return base.Transparence;
            }
            set
            {
                base.Transparence = value;
            }
        }
    }
}
