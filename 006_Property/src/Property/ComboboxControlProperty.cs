/*
 * Holds the editable settings of a drop-down list control and copies them between the control and
 * itself. Each public setter also raises a matching Changed flag. GetPropertyFromControl copies
 * the control's values into the fields without raising flags, and SetPropertyToControl writes back
 * only flagged values, so settings that were never set leave the control alone. The constructor
 * and SetPropertyUnChanged clear the flags, the latter across the base class too.
 */
using System;
using NordaTor.TMS.Common.Controls;

namespace NordaTor.TMS.DevLibrary.Property
{
    /// <summary>
    /// 下拉列表控件的属性
    /// </summary>
    [System.Serializable()]
    public class ComboboxControlProperty : LabelControlProperty
    {
        /// <summary>
        /// 设置文本是否左右各自对齐
        /// </summary>
        private bool mWordDisperse;
        /// <summary>
        /// Each Changed flag is raised by its setter, read by SetPropertyToControl and cleared by
        /// LocalSetPropertyUnChanged.
        /// </summary>
        private bool mWordDisperseChanged;

        /// <summary>
        /// 设置文本是否可以自动缩放字体来适应文本框
        /// </summary>
        private bool mAutoFontSize;
        private bool mAutoFontSizeChanged;

        /// <summary>
        /// 下拉列表的列表项
        /// </summary>
        private string mListItems;
        private bool mListItemsChanged;

        /// <summary>
        /// The flag is raised even when the new value equals the old one, so assigning the same
        /// value still counts as a change.
        /// </summary>
        public bool WordDisperse
        {
            get
            {
                return this.mWordDisperse;
            }
            set
            {
                this.mWordDisperse = value;
                this.mWordDisperseChanged = true;
            }
        }

        internal bool WordDisperseChanged
        {
            get
            {
                return this.mWordDisperseChanged;
            }
        }

        public bool AutoFontSize
        {
            get
            {
                return this.mAutoFontSize;
            }
            set
            {
                this.mAutoFontSize = value;
                this.mAutoFontSizeChanged = true;
            }
        }

        internal bool AutoFontSizeChanged
        {
            get
            {
                return this.mAutoFontSizeChanged;
            }
        }

        public string ListItems
        {
            get
            {
                return this.mListItems;
            }
            set
            {
                this.mListItems = value;
                this.mListItemsChanged = true;
            }
        }

        internal bool ListItemsChanged
        {
            get
            {
                return this.mListItemsChanged;
            }
        }

        /// <summary>
        /// 设置打印之前是否必须输入数据，默认为false，不必须输入数据。
        /// </summary>
        public bool MustInputDataBeforePrint
        {
            get { return base.MustInputDataBeforePrint; }
            set { base.MustInputDataBeforePrint = value; }
        }

        public ComboboxControlProperty(string name)
            : base(name)
        {
            // Fields are assigned directly, so these defaults raise no flags; the list starts as
            // an empty string, not null, and the control accepts input.
            mReadOnly = false;
            mWordDisperse = false;
            mAutoFontSize = false;
            mListItems = "";
            mCanInputData = true;

            // Only this class's flags are cleared here, through the private method rather than the
            // virtual one.
            LocalSetPropertyUnChanged();
        }

        internal override void SetPropertyUnChanged()
        {
            // Base first, then local, so one call resets the flags of the whole chain.
            base.SetPropertyUnChanged();
            LocalSetPropertyUnChanged();
        }

        private void LocalSetPropertyUnChanged()
        {
            mWordDisperseChanged = false;
            mAutoFontSizeChanged = false;
            mListItemsChanged = false;
        }

        internal override void GetPropertyFromControl(BaseControl control)
        {
            base.GetPropertyFromControl(control);

            // Throws InvalidCastException if the control is not a ComboBoxControl.
            ComboBoxControl cControl = (ComboBoxControl)control;

            this.mWordDisperse = cControl.WordDisperse;
            this.mAutoFontSize = cControl.AutoFontSize;
            this.mListItems = cControl.ListItems;
        }

        internal override void SetPropertyToControl(BaseControl control)
        {
            base.SetPropertyToControl(control);

            ComboBoxControl cControl = (ComboBoxControl)control;

            // Example: if only ListItems was set, the control's WordDisperse and AutoFontSize keep
            // their current values.
            if (this.WordDisperseChanged)
            {
                cControl.WordDisperse = this.WordDisperse;
            }
            if (this.AutoFontSizeChanged)
            {
                cControl.AutoFontSize = this.AutoFontSize;
            }
            if (this.ListItemsChanged)
            {
                cControl.ListItems = this.ListItems;
            }
        }
    }
}
