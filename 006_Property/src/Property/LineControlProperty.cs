/*
 * Holds the editable settings of a LineControl, whose geometry is two PointF end points rather
 * than a box. GetPropertyFromControl copies the control's StartPoint and EndPoint into the fields
 * without raising flags. The StartPosition and EndPosition setters each raise their own flag.
 * SetPropertyToControl applies the ControlPropertyBase part first, then writes back only the
 * flagged points. SetPropertyUnChanged clears the base flags and then both local ones.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using NordaTor.TMS.Common.Controls;

namespace NordaTor.TMS.DevLibrary.Property
{
    /// <summary>
    /// 线控件的属性
    /// </summary>
    [System.Serializable()]
    public class LineControlProperty : ControlPropertyBase
    {
        /// <summary>
        /// 起始位置
        /// </summary>
        private PointF mStartPosition;
        /// <summary>
        /// Raised by the StartPosition setter and read by SetPropertyToControl. It is false after
        /// construction and after SetPropertyUnChanged.
        /// </summary>
        private bool mStartPositionChanged;

        /// <summary>
        /// 结束位置
        /// </summary>
        private PointF mEndPosition;
        private bool mEndPositionChanged;

        #region "复合属性"
        public PointF StartPosition
        {
            get
            {
                return mStartPosition;
            }
            set
            {
                mStartPosition = value;
                mStartPositionChanged = true;
            }

        }

        internal bool StartPositionChanged
        {
            get
            {
                return this.mStartPositionChanged;
            }
        }

        public PointF EndPosition
        {
            get
            {
                return mEndPosition;
            }
            set
            {
                mEndPosition = value;
                mEndPositionChanged = true;
            }
        }

        internal bool EndPositionChanged
        {
            get
            {
                return this.mEndPositionChanged;
            }
        }
        #endregion


        #region 屏蔽公共属性
        /// <summary>
        /// These private getters redeclare box-style members with fixed results: zero for X, Y,
        /// Width, Height and TabIndex, Color.Empty, false for Transparence, true for ReadOnly, and
        /// Rectangle.Empty. They store nothing and have no setters.
        /// </summary>
        private decimal X
        {
            get
            {
                return 0;
            }
        }

        private decimal Y
        {
            get
            {
                return 0;
            }
        }

        private decimal Width
        {
            get
            {
                return 0;
            }
        }
        private decimal Height
        {
            get
            {
                return 0;
            }
        }

        private Color BackColor
        {
            get
            {
                return Color.Empty;
            }
        }
        private bool Transparence
        {
            get
            {
                return false;
            }
        }
        private int TabIndex
        {
            get
            {
                return 0;
            }
        }

        private bool ReadOnly
        {
            get
            {
                return true;
            }
        }
        private Rectangle Rectangle
        {
            get
            {
                return Rectangle.Empty;
            }
        }
        #endregion

        /// <summary>
        /// Both points start at (0,0), the value of a default PointF. The two flags are then
        /// cleared so these defaults are not written to a control.
        /// </summary>
        public LineControlProperty(string name)
            : base(name)
        {
            mStartPosition = new PointF();
            mEndPosition = new PointF();
            
            LocalSetPropertyUnChanged();
        }

        internal override void SetPropertyUnChanged()
        {
            base.SetPropertyUnChanged();
            LocalSetPropertyUnChanged();
        }

        private void LocalSetPropertyUnChanged()
        {
            mStartPositionChanged = false;
            mEndPositionChanged = false;
        }

        /// <summary>
        /// Throws InvalidCastException at the cast for any control that is not a LineControl. Note
        /// the name mapping: the control's StartPoint and EndPoint become StartPosition and
        /// EndPosition here.
        /// </summary>
        internal override void GetPropertyFromControl(BaseControl control)
        {
            base.GetPropertyFromControl(control);
            LineControl lControl = (LineControl)control;

            this.mStartPosition = lControl.StartPoint;
            this.mEndPosition = lControl.EndPoint;
        }

        internal override void SetPropertyToControl(BaseControl control)
        {
            base.SetPropertyToControl(control);
            LineControl lControl = (LineControl)control;

            // Each point is written independently. Setting only EndPosition to (10,20) moves the
            // end and leaves the control's StartPoint as it was.
            if (this.StartPositionChanged)
            {
                lControl.StartPoint = this.StartPosition;
            }

            if (this.EndPositionChanged)
            {
                lControl.EndPoint = this.EndPosition;
            }
        }
    }
}
