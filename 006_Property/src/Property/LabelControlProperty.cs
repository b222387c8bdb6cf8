/*
 * Keeps a copy of a label control's settings, each paired with a flag recording whether it was
 * changed through its public setter. GetPropertyFromControl fills the fields straight from a
 * control and leaves the flags as they are. SetPropertyToControl writes back only the flagged
 * settings, after the base class has applied its own. The usual order is to read from a control,
 * edit through the setters, apply to a control, and then call SetPropertyUnChanged so the same
 * edits are not sent again.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Xml.Serialization;

namespace NordaTor.TMS.DevLibrary.Property
{
    [Serializable]
    public class LabelControlProperty : RectangleControlProperty
    {
        /// <summary>
        /// Each setting has a value field and a Changed flag; only the matching property setter
        /// sets the flag to true.
        /// </summary>
        private string mText;
        private bool mTextChanged;
        private Font mFont;
        private bool mFontChanged;
        private StringAlignment mAlignment;
        private bool mAlignmentChanged;
        private StringAlignment mLineAlignment;
        private bool mLineAlignmentChanged;
        private bool mRightToLeft;
        private bool mRightToLeftChanged;
        private bool mVertical;
        private bool mVerticalChanged;
        private bool mAutoWrap;
        private bool mAutoWrapChanged;
        private Color mForeColor;
        private bool mForeColorChanged;
        private bool mMustInputDataBeforePrint;
        private bool mMustInputDataBeforePrintChanged;
        protected BorderStyle mBorderStyle;
        private bool mBorderStyleChanged;
        /// <summary>
        /// Formula has no setter, so it gets its value only in the constructor and in
        /// GetPropertyFromControl; a non-empty formula stops Text from being applied.
        /// </summary>
        private string mFormula;
        private bool mPrintData;
        private bool mPrintDataChanged;
        private bool mDisplayData;
        private bool mDisplayDataChanged;

        public BorderStyle BorderStyle
        {
            get { return mBorderStyle; }
            set { mBorderStyle = value; mBorderStyleChanged = true; }
        }
        internal bool BorderStyleChanged { get { return mBorderStyleChanged; } }

        public Font Font
        {
            get { return mFont; }
            set { mFont = value; mFontChanged = true; }
        }
        internal bool FontChanged { get { return mFontChanged; } }

        public Color ForeColor
        {
            get { return mForeColor; }
            set { mForeColor = value; mForeColorChanged = true; }
        }
        internal bool ForeColorChanged { get { return mForeColorChanged; } }

        /// <summary>
        /// This setter is protected, so only derived classes can mark the setting changed, yet
        /// SetPropertyToControl still reads its flag.
        /// </summary>
        protected bool MustInputDataBeforePrint
        {
            get { return mMustInputDataBeforePrint; }
            set { mMustInputDataBeforePrint = value; mMustInputDataBeforePrintChanged = true; }
        }
        internal bool MustInputDataBeforePrintChanged { get { return mMustInputDataBeforePrintChanged; } }

        public string Text
        {
            get { return mText; }
            set { mText = value; mTextChanged = true; }
        }
        internal bool TextChanged { get { return mTextChanged; } }

        public string Formula
        {
            get { return mFormula; }
        }

        public StringAlignment Alignment
        {
            get { return mAlignment; }
            set { mAlignment = value; mAlignmentChanged = true; }
        }
        internal bool AlignmentChanged { get { return mAlignmentChanged; } }

        public StringAlignment LineAlignment
        {
            get { return mLineAlignment; }
            set { mLineAlignment = value; mLineAlignmentChanged = true; }
        }
        internal bool LineAlignmentChanged { get { return mLineAlignmentChanged; } }

        public bool RightToLeft
        {
            get { return mRightToLeft; }
            set { mRightToLeft = value; mRightToLeftChanged = true; }
        }
        internal bool RightToLeftChanged { get { return mRightToLeftChanged; } }

        public bool Vertical
        {
            get { return mVertical; }
            set { mVertical = value; mVerticalChanged = true; }
        }
        internal bool VerticalChanged { get { return mVerticalChanged; } }

        public bool AutoWrap
        {
            get { return mAutoWrap; }
            set { mAutoWrap = value; mAutoWrapChanged = true; }
        }
        internal bool AutoWrapChanged { get { return mAutoWrapChanged; } }

        public bool PrintData
        {
            get { return mPrintData; }
            set { mPrintData = value; mPrintDataChanged = true; }
        }
        internal bool PrintDataChanged { get { return mPrintDataChanged; } }

        public bool DisplayData
        {
            get { return mDisplayData; }
            set { mDisplayData = value; mDisplayDataChanged = true; }
        }
        internal bool DisplayDataChanged { get { return mDisplayDataChanged; } }

        /// <summary>
        /// Defaults are written to the fields directly, not through the setters, and the flags are
        /// cleared afterwards, so no default is pushed onto a control unless a setter is later
        /// called.
        /// </summary>
        public LabelControlProperty(string name)
            : base(name)
        {
            mBorderStyle = BorderStyle.FixedSingle;
            mFont = new Font("宋体", 10.0F);
            mForeColor = Color.Black;
            mMustInputDataBeforePrint = false;
            mText = "";

            mFormula = "";
            mAlignment = StringAlignment.Near;
            mLineAlignment = StringAlignment.Center;
            mRightToLeft = false;
            mVertical = false;
            mAutoWrap = true;
            mPrintData = true;
            mDisplayData = true;

            LocalSetPropertyUnChanged();
        }

        /// <summary>
        /// Clears the base class's flags and then this class's own flags; after this,
        /// SetPropertyToControl sends only edits made later.
        /// </summary>
        internal override void SetPropertyUnChanged()
        {
            base.SetPropertyUnChanged();
            LocalSetPropertyUnChanged();
        }

        /// <summary>
        /// Shared by the constructor and SetPropertyUnChanged; a newly added setting with a Changed
        /// flag must also be reset here, or it would stay marked once set.
        /// </summary>
        private void LocalSetPropertyUnChanged()
        {
            mTextChanged = false;
            mFontChanged = false;
            mAlignmentChanged = false;
            mLineAlignmentChanged = false;
            mRightToLeftChanged = false;
            mVerticalChanged = false;
            mAutoWrapChanged = false;
            mForeColorChanged = false;
            mMustInputDataBeforePrintChanged = false;
            mBorderStyleChanged = false;
            mPrintDataChanged = false;
            mDisplayDataChanged = false;
        }

        /// <summary>
        /// Values go straight into the fields and skip the setters, so loading from a control never
        /// marks anything changed. The cast throws if the control is not a LabelControl.
        /// </summary>
        internal override void GetPropertyFromControl(NordaTor.TMS.Common.Controls.BaseControl control)
        {
            base.GetPropertyFromControl(control);

            NordaTor.TMS.Common.Controls.LabelControl p = (NordaTor.TMS.Common.Controls.LabelControl)control;
            mText = p.Text;
            mFont = p.Font;
            mAlignment = p.Alignment;
            mLineAlignment = p.LineAlignment;
            mRightToLeft = p.RightToLeft;
            mVertical = p.Vertical;
            mAutoWrap = p.AutoWrap;
            mForeColor = p.ForeColor;
            mMustInputDataBeforePrint = p.MustInputDataBeforePrint;
            mBorderStyle = p.BorderStyle;
            // Formula is read from the control only, and this is the only place it can become
            // non-empty.
            mFormula = p.Formula;
            mPrintData = p.PrintData;
            mDisplayData = p.DisplayData;
        }

        /// <summary>
        /// Settings that are not flagged keep whatever value the control already has. This method
        /// does not clear the flags, so the caller resets them with SetPropertyUnChanged.
        /// </summary>
        internal override void SetPropertyToControl(NordaTor.TMS.Common.Controls.BaseControl control)
        {
            base.SetPropertyToControl(control);

            NordaTor.TMS.Common.Controls.LabelControl p = (NordaTor.TMS.Common.Controls.LabelControl)control;
            if (BorderStyleChanged)
            {
                p.BorderStyle = this.BorderStyle;
            }
            if (FontChanged)
            {
                p.Font = this.Font;
            }
            if (ForeColorChanged)
            {
                p.ForeColor = this.ForeColor;
            }
            if (MustInputDataBeforePrintChanged)
            {
                p.MustInputDataBeforePrint = this.MustInputDataBeforePrint;
            }
            if (AlignmentChanged)
            {
                p.Alignment = this.Alignment;
            }
            if (LineAlignmentChanged)
            {
                p.LineAlignment = this.LineAlignment;
            }
            if (RightToLeftChanged)
            {
                p.RightToLeft = this.RightToLeft;
            }
            if (VerticalChanged)
            {
                p.Vertical = this.Vertical;
            }
            if (AutoWrapChanged)
            {
                p.AutoWrap = this.AutoWrap;
            }
            if (PrintDataChanged)
            {
                p.PrintData = this.PrintData;
            }
            if (DisplayDataChanged)
            {
                p.DisplayData = this.DisplayData;
            }
            // Text is written only when Formula is null or empty. For example, with Formula "A1"
            // and Text changed, the control keeps its text and ReCaculate is left as it was.
            if (TextChanged && string.IsNullOrEmpty(this.Formula))
            {
                p.Text = this.Text;
                // Sets the inherited ReCaculate member only when the text was actually written to
                // the control.
                ReCaculate = true;
            }
        }
    }
}
