/*
 * Holds the settings shared by every kind of template control: name, alias, position and size in
 * millimetres, lock, border, background, transparency, tab order, the display, preview and print
 * switches, and read-only. Each setting is kept as a value field plus a Defined flag and a Changed
 * flag; every value setter stores the value and then sets its Changed flag to true without
 * comparing it to the old value, while Defined flags are written only by the constructor, their
 * own properties and CustomClone. SetPropertyUnchanged clears the Changed flags. Clone builds a
 * copy in two steps: a subclass supplies an instance through GetCloneControlProperty, then
 * CustomClone copies each value before its flags. The constructor calls the virtual
 * SetReleateControlType, which throws in this class, and the Display, Preview and Print setters
 * call virtual hooks that are empty here.
 */
using System;
using System.Xml.Serialization;
using System.Drawing;
using System.ComponentModel;
using System.ComponentModel.Design.Serialization;
using System.Collections.Generic;
using NordaTor.TMS.Common.AppException;
using NordaTor.TMS.Common.Controls;
using NordaTor.TMS.Common.ControlPropertyManage.PropertyAttributeHelper;
using NordaTor.TMS.Common.ControlPropertyManage.PropertyConvertType;
using System.Collections;


namespace NordaTor.TMS.Common.ControlPropertyManage.ControlPropertis
{
    /// <summary>
    /// 控件使用的通用属性类。
    /// </summary>
    /// <remarks>
    /// <para>该类提供控件使用的所有属性。</para>
    /// 
    /// <para>包括控件的位置、大小、边框颜色、背景颜色等。</para>
    /// 
    /// <para>每种类型的控件使用的属性类需继承该类。</para>
    /// </remarks>
    [Serializable]
    public class ControlProperty : BaseProperty, ICloneable
    {
        /// <summary>
        /// 缓存控件的名称。
        /// </summary>
        private string mName;

        #region Name

        /// <summary>
        /// 缓存属性<see cref="Name" />的值是否已经被指定。
        /// </summary>
        private bool mNameDefined;

        /// <summary>
        /// 缓存一个值，该值指示属性<see cref="Name" />的值是否改变过。
        /// </summary>
        private bool mNameChanged;

        /// <summary>
        /// 获取或设置<see cref="NameDefined" />。
        /// </summary>
        [Browsable(false)]
        public bool NameDefined
        {
            // Nothing in this class sets mNameDefined to true: the constructor clears it and
            // CustomClone copies it, so it becomes true only when a caller assigns this property.
            // The Name setter leaves it untouched.
            get { return mNameDefined; }
            set { mNameDefined = value; }
        }

        /// <summary>
        /// 获取或设置<see cref="NameChanged" />。
        /// </summary>
        [Browsable(false)]
        public bool NameChanged
        {
            // Raised by every assignment to Name and cleared by SetPropertyUnchanged; writing this
            // property directly changes only the flag, never the stored name.
            get { return mNameChanged; }
            set { mNameChanged = value; }
        }

        /// <summary>
        /// 获取或设置控件的名称。
        /// </summary>
        /// <remarks>
        /// <para>
        /// 名称忽略大小写。
        /// </para>
        /// 
        /// <para>
        /// 两个控件的名称不能相同。
        /// </para>
        /// </remarks>
        [Description("控件的名称。\r\n名称忽略大小写。两个控件的名称不能相同。")]
        [PropertyOrder(1)]
        [ChinesePropertyName("名称")]
        [Category("\t\t\t\t\t\t设计")]
        public string Name
        {
            // The category strings on these properties differ only in their count of leading tab
            // characters, six for this design group down to two for the data group. This changes
            // how they order under ordinal string comparison while the visible text stays the
            // same.
            get { return mName; }
            set
            {
                // Stored without any check, so an empty string, null or a name another control
                // already uses is accepted; the case and uniqueness rules in the description are
                // not enforced by this setter.
                mName = value;

                // Raised even when the new name equals the old one, so any assignment counts as a
                // change until SetPropertyUnchanged runs. This includes the assignment CustomClone
                // makes on a copy.
                mNameChanged = true;
            }
        }

        #endregion

        #region Alias

        /// <summary>
        /// 缓存控件的别名。
        /// </summary>
        private string mAlias;

        /// <summary>
        /// 缓存属性<see cref="Alias" />的值是否已经被指定。
        /// </summary>
        private bool mAliasDefined;

        /// <summary>
        /// 缓存一个值，该值指示属性<see cref="Alias" />的值是否改变过。
        /// </summary>
        private bool mAliasChanged;

        /// <summary>
        /// 获取或设置<see cref="AliasDefined" />。
        /// </summary>
        [Browsable(false)]
        public bool AliasDefined
        {
            // Follows the same pattern as NameDefined: only the constructor, a direct assignment
            // here or CustomClone writes mAliasDefined.
            get { return mAliasDefined; }
            set { mAliasDefined = value; }
        }

        /// <summary>
        /// 获取或设置<see cref="AliasChanged" />。
        /// </summary>
        [Browsable(false)]
        public bool AliasChanged
        {
            get { return mAliasChanged; }
            set { mAliasChanged = value; }
        }

        /// <summary>
        /// 获取或设置控件的别名。
        /// </summary>
        /// <remarks>
        /// 用于提示信息。
        /// </remarks>
        [Description("控件的别名。\r\n用于提示信息。")]
        [PropertyOrder(2)]
        [ChinesePropertyName("别名")]
        [Category("\t\t\t\t\t\t设计")]
        [DefaultValue("")]
        public string Alias
        {
            get { return mAlias; }
            set
            {
                // The constructor starts the alias as an empty string, matching its DefaultValue
                // attribute; a null assigned here is stored as is.
                mAlias = value;

                mAliasChanged = true;
            }
        }

        #endregion

        #region X

        /// <summary>
        /// 缓存控件左上角的横坐标。
        /// </summary>
        private decimal mX;


        /// <summary>
        /// 缓存属性<see cref="X" />的值是否已经被指定。
        /// </summary>
        private bool mXDefined;

        /// <summary>
        /// 缓存一个值，该值指示属性<see cref="X" />的值是否改变过。
        /// </summary>
        private bool mXChanged;

        /// <summary>
        /// 获取或设置<see cref="XDefined" />。
        /// </summary>
        [Browsable(false)]
        public bool XDefined
        {
            // Like the other Defined flags, this is plain storage; assigning X does not set it.
            get { return mXDefined; }
            set { mXDefined = value; }
        }

        /// <summary>
        /// 获取或设置<see cref="XChanged" />。
        /// </summary>
        [Browsable(false)]
        public bool XChanged
        {
            get { return mXChanged; }
            set { mXChanged = value; }
        }

        /// <summary>
        /// 获取或设置控件左上角的横坐标。以毫米为单位。
        /// </summary>
        [Description("控件左上角的横坐标。以毫米为单位。")]
        [PropertyOrder(1)]
        [ChinesePropertyName("横坐标")]
        [Category("\t\t\t\t\t布局")]
        [DefaultValue(typeof(decimal),"10")]
        public decimal X
        {
            // Kept in millimetres as a decimal, so a fractional position such as 12.5 is stored
            // exactly. The integer Rectangle property is a separate value that this setter does
            // not update.
            get { return mX; }
            set
            {
                mX = value;

                mXChanged = true;
            }
        }

        #endregion

        #region Y

        /// <summary>
        /// 缓存控件左上角的纵坐标。
        /// </summary>
        private decimal mY;

        /// <summary>
        /// 缓存属性<see cref="Y" />的值是否已经被指定。
        /// </summary>
        private bool mYDefined;

        /// <summary>
        /// 缓存一个值，该值指示属性<see cref="Y" />的值是否改变过。
        /// </summary>
        private bool mYChanged;


        /// <summary>
        /// 获取或设置<see cref="YDefined" />。
        /// </summary>
        [Browsable(false)]
        public bool YDefined
        {
            get { return mYDefined; }
            set { mYDefined = value; }
        }

        /// <summary>
        /// 获取或设置<see cref="YChanged" />。
        /// </summary>
        [Browsable(false)]
        public bool YChanged
        {
            get { return mYChanged; }
            set { mYChanged = value; }
        }

        /// <summary>
        /// 获取或设置控件左上角的纵坐标。以毫米为单位。
        /// </summary>
        [Description("控件左上角的纵坐标。以毫米为单位。")]
        [PropertyOrder(2)]
        [ChinesePropertyName("纵坐标")]
        [Category("\t\t\t\t\t布局")]
        [DefaultValue(typeof(decimal), "10")]
        public decimal Y
        {
            // Y follows the same rules as X: there is no range check, so zero or negative
            // coordinates are stored as given.
            get { return mY; }
            set
            {
                mY = value;

                mYChanged = true;
            }
        }

        #endregion

        #region Width

        /// <summary>
        /// 缓存控件的宽度。
        /// </summary>
        private decimal mWidth;


        /// <summary>
        /// 缓存属性<see cref="Width" />的值是否已经被指定。
        /// </summary>
        private bool mWidthDefined;

        /// <summary>
        /// 缓存一个值，该值指示属性<see cref="Width" />的值是否改变过。
        /// </summary>
        private bool mWidthChanged;

        /// <summary>
        /// 获取或设置<see cref="WidthDefined" />。
        /// </summary>
        [Browsable(false)]
        public bool WidthDefined
        {
            get { return mWidthDefined; }
            set { mWidthDefined = value; }
        }

        /// <summary>
        /// 获取或设置<see cref="WidthChanged" />。
        /// </summary>
        [Browsable(false)]
        public bool WidthChanged
        {
            get { return mWidthChanged; }
            set { mWidthChanged = value; }
        }


        /// <summary>
        /// 获取或设置控件的边框宽度。以毫米为单位。
        /// </summary>
        [Description("控件的边框宽度。以毫米为单位。")]
        [DefaultValue(typeof(decimal), "10")]
        [Category("\t\t\t\t\t布局")]
        [PropertyOrder(3)]
        [ChinesePropertyName("宽度")]
        public decimal Width
        {
            // No minimum is enforced, so zero or negative widths are stored as given. The
            // constructor starts this value from MTPHelper.PToM(2) and CustomClone copies it to a
            // clone's Width.
            get { return mWidth; }
            set
            {
                mWidth = value;

                mWidthChanged = true;
            }
        }

        #endregion

        #region Height

        /// <summary>
        /// 缓存控件的高度。
        /// </summary>
        private decimal mHeight;

        /// <summary>
        /// 缓存属性<see cref="Height" />的值是否已经被指定。
        /// </summary>
        private bool mHeightDefined;

        /// <summary>
        /// 缓存一个值，该值指示属性<see cref="Height" />的值是否改变过。
        /// </summary>
        private bool mHeightChanged;


        /// <summary>
        /// 获取或设置<see cref="HeightDefined" />。
        /// </summary>
        [Browsable(false)]
        public bool HeightDefined
        {
            get { return mHeightDefined; }
            set { mHeightDefined = value; }
        }

        /// <summary>
        /// 获取或设置<see cref="HeightChanged" />。
        /// </summary>
        [Browsable(false)]
        public bool HeightChanged
        {
            get { return mHeightChanged; }
            set { mHeightChanged = value; }
        }

        /// <summary>
        /// 获取或设置控件的边框高度。以毫米为单位。
        /// </summary>
        [Description("控件的边框高度。以毫米为单位。")]
        [DefaultValue(typeof(decimal), "10")]
        [Category("\t\t\t\t\t布局")]
        [PropertyOrder(4)]
        [ChinesePropertyName("高度")]
        public decimal Height
        {
            // Height follows the same rules as Width; CustomClone reads it through this getter,
            // which returns the same field.
            get { return mHeight; }
            set
            {
                mHeight = value;

                mHeightChanged = true;
            }
        }

        #endregion

        #region Locked

        /// <summary>
        /// 缓存控件是否锁定。
        /// </summary>
        private bool mLocked;

        /// <summary>
        /// 缓存属性<see cref="Locked" />的值是否已经被指定。
        /// </summary>
        private bool mLockedDefined;

        /// <summary>
        /// 缓存一个值，该值指示属性<see cref="Locked" />的值是否改变过。
        /// </summary>
        private bool mLockedChanged;

        /// <summary>
        /// 获取或设置<see cref="LockedDefined" />。
        /// </summary>
        [Browsable(false)]
        public bool LockedDefined
        {
            get { return mLockedDefined; }
            set { mLockedDefined = value; }
        }

        /// <summary>
        /// 获取或设置<see cref="LockedChanged" />。
        /// </summary>
        [Browsable(false)]
        public bool LockedChanged
        {
            get { return mLockedChanged; }
            set { mLockedChanged = value; }
        }


        /// <summary>
        /// 获取或设置控件是否锁定。
        /// </summary>
        /// <remarks>
        /// 
        /// <para>
        /// 如果锁定，则不能使用鼠标调整控件的大小和位置。
        /// </para>
        /// </remarks>
        [Description("是否锁定。\r\n如果锁定，则不能使用鼠标调整控件的大小和位置。")]
        [PropertyOrder(6)]
        [ChinesePropertyName("锁定")]
        [DefaultValue(false)]
        [Category("\t\t\t\t\t布局")]
        [TypeConverter(typeof(AutoConvertToTrueFalseConvert))]
        public bool Locked
        {
            // Nothing in this class reads Locked. It is stored and flagged like the other values.
            get { return mLocked; }
            set
            {
                mLocked = value;

                mLockedChanged = true;
            }
        }

        #endregion

        #region BorderColor

        /// <summary>
        /// 缓存控件的边框颜色。
        /// </summary>
        private Color mBorderColor;

        /// <summary>
        /// 缓存属性<see cref="BorderColor" />的值是否已经被指定。
        /// </summary>
        private bool mBorderColorDefined;

        /// <summary>
        /// 缓存一个值，该值指示属性<see cref="BorderColor" />的值是否改变过。
        /// </summary>
        private bool mBorderColorChanged;

        /// <summary>
        /// 获取或设置<see cref="BorderColorDefined" />。
        /// </summary>
        [Browsable(false)]
        public bool BorderColorDefined
        {
            get { return mBorderColorDefined; }
            set { mBorderColorDefined = value; }
        }

        /// <summary>
        /// 获取或设置<see cref="BorderColorChanged" />。
        /// </summary>
        [Browsable(false)]
        public bool BorderColorChanged
        {
            get { return mBorderColorChanged; }
            set { mBorderColorChanged = value; }
        }

        /// <summary>
        /// 获取或设置控件的边框颜色。
        /// </summary>
        [Description("控件的边框颜色。")]
        [DefaultValue(typeof(Color), "Black")]
        [Category("\t\t\t\t外观")]
        [PropertyOrder(2)]
        [ChinesePropertyName("边框颜色")]
        public Color BorderColor
        {
            // Color is a value type, so the assignment copies the colour; the constructor starts
            // it at Color.Black to match the DefaultValue attribute.
            get { return mBorderColor; }
            set
            {
                mBorderColor = value;

                mBorderColorChanged = true;
            }
        }

        #endregion

        #region BorderWidth

        /// <summary>
        /// 缓存控件的边框线宽。
        /// </summary>
        private decimal mBorderWidth;

        /// <summary>
        /// 缓存属性<see cref="BorderWidth" />的值是否已经被指定。
        /// </summary>
        private bool mBorderWidthDefined;

        /// <summary>
        /// 缓存一个值，该值指示属性<see cref="BorderWidth" />的值是否改变过。
        /// </summary>
        private bool mBorderWidthChanged;

        /// <summary>
        /// 获取或设置<see cref="BorderWidthDefined" />。
        /// </summary>
        [Browsable(false)]
        public bool BorderWidthDefined
        {
            get { return mBorderWidthDefined; }
            set { mBorderWidthDefined = value; }
        }

        /// <summary>
        /// 获取或设置<see cref="BorderWidthChanged" />。
        /// </summary>
        [Browsable(false)]
        public bool BorderWidthChanged
        {
            get { return mBorderWidthChanged; }
            set { mBorderWidthChanged = value; }
        }

        /// <summary>
        /// 获取或设置控件的边框宽度。以毫米为单位。
        /// </summary>
        [Description("控件的边框宽度。以毫米为单位。")]
        [DefaultValue(typeof(decimal), "0.2")]
        [Category("\t\t\t\t外观")]
        [PropertyOrder(3)]
        [ChinesePropertyName("边框线宽")]
        public decimal BorderWidth
        {
            // Stored in millimetres as a decimal. The constructor starts it at 0.2, and zero is
            // accepted.
            get { return mBorderWidth; }
            set
            {
                mBorderWidth = value;

                mBorderWidthChanged = true;
            }
        }

        #endregion

        #region BackColor

        /// <summary>
        /// 缓存控件的背景颜色。
        /// </summary>
        private Color mBackColor;

        /// <summary>
        /// 缓存属性<see cref="BackColor" />的值是否已经被指定。
        /// </summary>
        private bool mBackColorDefined;

        /// <summary>
        /// 缓存一个值，该值指示属性<see cref="BackColor" />的值是否改变过。
        /// </summary>
        private bool mBackColorChanged;

        /// <summary>
        /// 获取或设置<see cref="BackColorDefined" />。
        /// </summary>
        [Browsable(false)]
        public bool BackColorDefined
        {
            get { return mBackColorDefined; }
            set { mBackColorDefined = value; }
        }

        /// <summary>
        /// 获取或设置<see cref="BackColorChanged" />。
        /// </summary>
        [Browsable(false)]
        public bool BackColorChanged
        {
            get { return mBackColorChanged; }
            set { mBackColorChanged = value; }
        }

        /// <summary>
        /// 获取或设置控件的背景颜色。
        /// </summary>
        [Description("控件的背景颜色。")]
        [DefaultValue(typeof(Color), "White")]
        [Category("\t\t\t\t外观")]
        [PropertyOrder(4)]
        [ChinesePropertyName("背景色")]
        public Color BackColor
        {
            // Starts as Color.White. Transparence is a separate field, so this colour keeps its
            // value and its Changed flag when transparency is switched on or off.
            get { return mBackColor; }
            set
            {
                mBackColor = value;

                mBackColorChanged = true;
            }
        }

        #endregion

        #region Transparence

        /// <summary>
        /// 缓存控件的背景是否透明。
        /// </summary>
        private bool mTransparence;

        /// <summary>
        /// 缓存属性<see cref="Transparence" />的值是否已经被指定。
        /// </summary>
        private bool mTransparenceDefined;

        /// <summary>
        /// 缓存一个值，该值指示属性<see cref="Transparence" />的值是否改变过。
        /// </summary>
        private bool mTransparenceChanged;

        /// <summary>
        /// 获取或设置<see cref="TransparenceDefined" />。
        /// </summary>
        [Browsable(false)]
        public bool TransparenceDefined
        {
            get { return mTransparenceDefined; }
            set { mTransparenceDefined = value; }
        }

        /// <summary>
        /// 获取或设置<see cref="TransparenceChanged" />。
        /// </summary>
        [Browsable(false)]
        public bool TransparenceChanged
        {
            get { return mTransparenceChanged; }
            set { mTransparenceChanged = value; }
        }

        /// <summary>
        /// 获取或设置控件的背景是否透明。
        /// </summary>
        [Description("是否背景透明。")]
        [DefaultValue(false)]
        [Category("\t\t\t\t外观")]
        [PropertyOrder(5)]
        [ChinesePropertyName("背景透明")]
        [TypeConverter(typeof(AutoConvertToTrueFalseConvert))]
        public bool Transparence
        {
            get { return mTransparence; }
            set
            {
                mTransparence = value;

                mTransparenceChanged = true;
            }
        }

        #endregion

        #region TabIndex

        /// <summary>
        /// 缓存控件的Tab键次序。
        /// </summary>
        private int mTabIndex;


        /// <summary>
        /// 缓存属性<see cref="TabIndex" />的值是否已经被指定。
        /// </summary>
        private bool mTabIndexDefined;

        /// <summary>
        /// 缓存一个值，该值指示属性<see cref="TabIndex" />的值是否改变过。
        /// </summary>
        private bool mTabIndexChanged;

        /// <summary>
        /// 获取或设置<see cref="TabIndexDefined" />。
        /// </summary>
        [Browsable(false)]
        public bool TabIndexDefined
        {
            get { return mTabIndexDefined; }
            set { mTabIndexDefined = value; }
        }

        /// <summary>
        /// 获取或设置<see cref="TabIndexChanged" />。
        /// </summary>
        [Browsable(false)]
        public bool TabIndexChanged
        {
            get { return mTabIndexChanged; }
            set { mTabIndexChanged = value; }
        }

        /// <summary>
        /// 获取或设置控件的Tab键次序。
        /// </summary>
        /// <remarks>
        /// <para>
        /// 用于指定通过Tab键切换控件时的顺序。
        /// </para>
        /// 
        /// <para>在设计器中可以通过Ctrl+Tab键切换控件，-1表示不接受Tab键。</para>
        /// 
        /// </remarks>
        [Description("Tab键次序。用于指定通过Tab键切换控件时的顺序。\r\n在设计器中可以通过Ctrl+Tab键切换控件，-1表示不接受Tab键。")]
        [PropertyOrder(1)]
        [ChinesePropertyName("Tab键次序")]
        [DefaultValue(typeof(int), "0")]
        [Category("\t\t\t行为")]
        public int TabIndex
        {
            // Any int is stored. The description gives -1 a meaning, but this class attaches no
            // meaning to the number itself.
            get { return mTabIndex; }
            set
            {
                mTabIndex = value;

                mTabIndexChanged = true;
            }
        }

        #endregion

        #region Display

        /// <summary>
        /// 缓存控件是否显示。
        /// </summary>
        private bool mDisplay;


        /// <summary>
        /// 缓存属性<see cref="Display" />的值是否已经被指定。
        /// </summary>
        private bool mDisplayDefined;

        /// <summary>
        /// 缓存一个值，该值指示属性<see cref="Display" />的值是否改变过。
        /// </summary>
        private bool mDisplayChanged;

        /// <summary>
        /// 获取或设置<see cref="DisplayDefined" />。
        /// </summary>
        [Browsable(false)]
        public bool DisplayDefined
        {
            get { return mDisplayDefined; }
            set { mDisplayDefined = value; }
        }

        /// <summary>
        /// 获取或设置<see cref="DisplayChanged" />。
        /// </summary>
        [Browsable(false)]
        public bool DisplayChanged
        {
            get { return mDisplayChanged; }
            set { mDisplayChanged = value; }
        }

        /// <summary>
        /// 获取或设置显示。
        /// </summary>
        /// <remarks>
        /// <para>
        /// 用于指定在屏幕上显示模板时，是否绘制该控件。
        /// </para>
        /// </remarks>
        [Description("是否显示控件。\r\n用于指定在屏幕上显示模板时，是否绘制该控件。")]
        [PropertyOrder(2)]
        [ChinesePropertyName("是否显示")]
        [DefaultValue(true)]
        [Category("\t\t\t行为")]
        [TypeConverter(typeof(AutoConvertToTrueFalseConvert))]
        public bool Display
        {
            get { return mDisplay; }
            set
            {
                // The field and its Changed flag are both updated before OnAfterDisplayChanged
                // runs, so an override sees the new value with DisplayChanged already true.
                mDisplay = value;

                mDisplayChanged = true;

                // The hook runs on every assignment, even when the value is unchanged, and also on
                // a copy when CustomClone assigns Display. The constructor writes mDisplay
                // directly, so the hook does not run while the object is being built.
                OnAfterDisplayChanged();
            }
        }

        #endregion

        #region Preview

        /// <summary>
        /// 缓存控件是否预览。
        /// </summary>
        private bool mPreview;


        /// <summary>
        /// 缓存属性<see cref="Preview" />的值是否已经被指定。
        /// </summary>
        private bool mPreviewDefined;

        /// <summary>
        /// 缓存一个值，该值指示属性<see cref="Preview" />的值是否改变过。
        /// </summary>
        private bool mPreviewChanged;

        /// <summary>
        /// 获取或设置<see cref="PreviewDefined" />。
        /// </summary>
        [Browsable(false)]
        public bool PreviewDefined
        {
            get { return mPreviewDefined; }
            set { mPreviewDefined = value; }
        }

        /// <summary>
        /// 获取或设置<see cref="PreviewChanged" />。
        /// </summary>
        [Browsable(false)]
        public bool PreviewChanged
        {
            get { return mPreviewChanged; }
            set { mPreviewChanged = value; }
        }

        /// <summary>
        /// 获取或设置预览。
        /// </summary>
        /// <remarks>
        /// <para>
        /// 用于指定在预览模板时，是否绘制该控件。
        /// </para>
        /// </remarks>
        [Description("是否预览控件。\r\n用于指定在预览模板时，是否绘制该控件。")]
        [PropertyOrder(3)]
        [ChinesePropertyName("是否预览")]
        [DefaultValue(true)]
        [Category("\t\t\t行为")]
        [TypeConverter(typeof(AutoConvertToTrueFalseConvert))]
        public bool Preview
        {
            get { return mPreview; }
            set
            {
                // This follows the same order as Display: the value, then the flag, then
                // OnAfterPreviewChanged. The hook is empty in this class and does something only
                // when a subclass overrides it.
                mPreview = value;

                mPreviewChanged = true;


                OnAfterPreviewChanged();
            }
        }

        #endregion

        #region Print

        /// <summary>
        /// 缓存控件是否打印。
        /// </summary>
        private bool mPrint;


        /// <summary>
        /// 缓存属性<see cref="Print" />的值是否已经被指定。
        /// </summary>
        private bool mPrintDefined;

        /// <summary>
        /// 缓存一个值，该值指示属性<see cref="Print" />的值是否改变过。
        /// </summary>
        private bool mPrintChanged;

        /// <summary>
        /// 获取或设置<see cref="PrintDefined" />。
        /// </summary>
        [Browsable(false)]
        public bool PrintDefined
        {
            get { return mPrintDefined; }
            set { mPrintDefined = value; }
        }

        /// <summary>
        /// 获取或设置<see cref="PrintChanged" />。
        /// </summary>
        [Browsable(false)]
        public bool PrintChanged
        {
            get { return mPrintChanged; }
            set { mPrintChanged = value; }
        }

        /// <summary>
        /// 获取或设置打印。
        /// </summary>
        /// <remarks>
        /// <para>
        /// 用于指定在打印模板时，是否绘制该控件。
        /// </para>
        /// </remarks>
        [Description("是否打印控件。\r\n用于指定在打印模板时，是否绘制该控件。")]
        [PropertyOrder(4)]
        [ChinesePropertyName("是否打印")]
        [DefaultValue(true)]
        [Category("\t\t\t行为")]
        [TypeConverter(typeof(AutoConvertToTrueFalseConvert))]
        public bool Print
        {
            get { return mPrint; }
            set
            {
                mPrint = value;

                mPrintChanged = true;

                // OnAfterPrintChanged fires after the flag is raised. Because CustomClone assigns
                // Print before it copies PrintChanged, the hook on a copy also sees PrintChanged
                // as true at that moment.
                OnAfterPrintChanged();
            }
        }

        #endregion

        /// <summary>
        /// 缓存控件是否只读。
        /// </summary>
        private bool mReadOnly;


        /// <summary>
        /// 缓存属性<see cref="ReadOnly" />的值是否已经被指定。
        /// </summary>
        private bool mReadOnlyDefined;

        /// <summary>
        /// 缓存一个值，该值指示属性<see cref="ReadOnly" />的值是否改变过。
        /// </summary>
        private bool mReadOnlyChanged;

        /// <summary>
        /// 获取或设置<see cref="ReadOnlyDefined" />。
        /// </summary>
        [Browsable(false)]
        public bool ReadOnlyDefined
        {
            get { return mReadOnlyDefined; }
            set { mReadOnlyDefined = value; }
        }

        /// <summary>
        /// 获取或设置<see cref="ReadOnlyChanged" />。
        /// </summary>
        [Browsable(false)]
        public bool ReadOnlyChanged
        {
            get { return mReadOnlyChanged; }
            set { mReadOnlyChanged = value; }
        }

        /// <summary>
        /// 获取或设置控件是否只读。
        /// </summary>
        /// <remarks>
        /// <para>
        /// 如果只读，则不能在控件中输入数据。
        /// </para>
        /// 
        /// </remarks>
        [Browsable(false)]
        [Description("是否只读。\r\n如果只读，则不能在控件中输入数据。")]
        [PropertyOrder(1)]
        [ChinesePropertyName("是否只读")]
        [DefaultValue(false)]
        [Category("\t\t数据")]
        [TypeConverter(typeof(AutoConvertToTrueFalseConvert))]
        public virtual bool ReadOnly
        {
            // ReadOnly is virtual and hidden from the property grid by Browsable(false).
            // CustomClone assigns it through the property, so a subclass override also runs on the
            // copy.
            get { return mReadOnly; }
            set
            {
                mReadOnly = value;

                mReadOnlyChanged = true;
            }
        }

        /// <summary>
        /// 缓存关联的控件。
        /// 不需要反序列化。
        /// </summary>
        [NonSerialized]
        private SortedList<string, BaseControl> mRelatedControls;

        /// <summary>
        /// 获取控件关联的控件的属性。
        /// </summary>
        /// <remarks>
        /// <para>
        /// 关联的控件包括表达式中用到的一些控件。
        /// </para>
        /// 
        /// <para>
        /// 数据控件的左边标签和要同步的控件也在关联的控件内。
        /// </para>
        /// </remarks>
        [Browsable(false)]
        public SortedList<string, BaseControl> RelatedControls
        {
            // Returns the live list, not a copy, so callers that add or remove entries change this
            // object's related controls. The field is NonSerialized and binary deserialization
            // does not run the constructor, so an instance restored that way returns null here.
            get { return mRelatedControls; }
        }

        /// <summary>
        /// 控件的属性是否应该在属性窗格中显示Name属性。
        /// </summary>
        private bool mDisplayNamePropertyInPropertyGrid;
        

        /// <summary>
        /// 获取或设置控件的属性是否应该在属性窗格中显示Name属性。
        /// </summary>
        [Browsable(false)]
        public override bool DisplayNamePropertyInPropertyGrid
        {
            // mDisplayNamePropertyInPropertyGrid is not assigned in the constructor, so it starts
            // at the bool default of false; CustomClone does not copy it.
            get { return mDisplayNamePropertyInPropertyGrid; }
            set { mDisplayNamePropertyInPropertyGrid = value; }
        }

        /// <summary>
        /// 控件的属性是否应该在属性窗格中显示Formula属性。
        /// </summary>
        private bool mDisplayFormulaPropertyInPropertyGrid;

        /// <summary>
        /// 获取或设置控件的属性是否应该在属性窗格中显示Formula属性。
        /// </summary>
        [Browsable(false)]
        public override bool DisplayFormulaPropertyInPropertyGrid
        {
            // This also starts false and is not copied by CustomClone, so a clone keeps whatever
            // its own construction left.
            get { return mDisplayFormulaPropertyInPropertyGrid; }
            set { mDisplayFormulaPropertyInPropertyGrid = value; }
        }
                
        /// <summary>
        /// 缓存与该属性相关的控件的类型。
        /// </summary>
        protected Type mReleateControlType;


        /// <summary>
        /// 获取与该属性相关的控件的类型。
        /// </summary>
        internal Type ReleateControlType
        {
            // This class never assigns mReleateControlType, so it stays null unless a subclass
            // sets it.
            get { return mReleateControlType; }
        }


        /// <summary>
        /// 缓存与该属性相关的控件的类型的标志。
        /// </summary>
        protected string mTypeIdentity;


        /// <summary>
        /// 获取与该属性相关的控件的类型的标志。
        /// </summary>
        [Browsable(false)]
        public string TypeIdentity 
        {
            // The constructor sets mTypeIdentity to an empty string after SetReleateControlType
            // has run, so any value that override writes is replaced. Only a value assigned after
            // the base constructor finishes survives.
            get { return mTypeIdentity; }
        }        
        
        /// <summary>
        /// 缓存与该属性相关的控件的名称。
        /// </summary>
        string mHAlignLineTopControlName;

        /// <summary>
        /// 缓存与该属性相关的控件的名称。
        /// </summary>
        string mHAlignLineBottomControlName;

        /// <summary>
        /// 缓存与该属性相关的控件的名称。
        /// </summary>
        string mVAlignLineLeftControlName;

        /// <summary>
        /// 缓存与该属性相关的控件的名称。
        /// </summary>
        string mVAlignLineRightControlName;

        /// <summary>
        /// 获取或设置与该属性相关的控件的名称。
        /// </summary>
        [Browsable(false)]
        public string HAlignLineTopControlName
        {
            // The four alignment-line names are plain strings with no validation. The constructor
            // sets all four to empty strings, and CustomClone does not copy them.
            get { return mHAlignLineTopControlName; }
            set { mHAlignLineTopControlName = value; }
        }

        /// <summary>
        /// 获取或设置与该属性相关的控件的名称。
        /// </summary>
        [Browsable(false)]
        public string HAlignLineBottomControlName
        {
            get { return mHAlignLineBottomControlName; }
            set { mHAlignLineBottomControlName = value; }
        }

        /// <summary>
        /// 获取或设置与该属性相关的控件的名称。
        /// </summary>
        [Browsable(false)]
        public string VAlignLineLeftControlName
        {
            get { return mVAlignLineLeftControlName; }
            set { mVAlignLineLeftControlName = value; }
        }

        /// <summary>
        /// 获取或设置与该属性相关的控件的名称。
        /// </summary>
        [Browsable(false)]
        public string VAlignLineRightControlName
        {
            get { return mVAlignLineRightControlName; }
            set { mVAlignLineRightControlName = value; }
        }
        

        /// <summary>
        /// 类的名称。
        /// </summary>
        [Browsable(false)]
        string ClassName
        {
            // Returns only the namespace followed by a dot, so error prefixes read as the
            // namespace plus the method name. For example, a Clone failure starts with
            // NordaTor.TMS.Common.ControlPropertyManage.ControlPropertis.Clone() followed by the
            // Chinese description.
            get { return "NordaTor.TMS.Common.ControlPropertyManage.ControlPropertis."; }
        }
        
        /// <summary>
        /// 缓存控件是否可以输入数据。
        /// </summary>
        [Browsable(false)]
        protected bool mCanInputData;

        /// <summary>
        /// 获取控件是否可以输入数据。
        /// </summary>
        [Browsable(false)]
        public bool CanInputData
        {
            // mCanInputData is protected and only read here. The constructor sets it to false
            // after SetReleateControlType has run, so a true value persists only if it is assigned
            // after the base constructor returns.
            get { return mCanInputData; }
        }



        /// <summary>
        /// 缓存控件所占据的空间。
        /// 该矩形是在布局（考虑了大小和位置调整等）之后的矩形。
        /// </summary>
        Rectangle mRectangle;

        /// <summary>
        /// 获取或设置控件所占据的矩形大小和位置。
        /// </summary>
        [Browsable(false)]
        public Rectangle Rectangle
        {
            // Rectangle uses integers and is separate from the decimal X, Y, Width and Height.
            // Nothing in this class keeps them in step; it starts as Rectangle.Empty and
            // CustomClone does not copy it.
            get { return mRectangle; }
            set { mRectangle = value; }
        }

        /// <summary>
        /// 初始化<see cref="ControlProperty" />类的实例。
        /// </summary>
        public ControlProperty()
        {
            //---------------------------- 设计 ----------------------------

            mName = "";
            // Fields are written directly rather than through the setters. As a result every
            // Changed flag stays false and the Display, Preview and Print hooks do not fire during
            // construction.
            mNameDefined = false;
            mNameChanged = false;

            mAlias = "";
            mAliasDefined = false;
            mAliasChanged = false;


            //---------------------------- 行为 ----------------------------

            mDisplay = true;
            // Display, Preview and Print all start true, matching their DefaultValue attributes.
            mDisplayDefined = false;
            mDisplayChanged = false;

            mPreview = true;
            mPreviewDefined = false;
            mPreviewChanged = false;

            mPrint = true;
            mPrintDefined = false;
            mPrintChanged = false;


            //---------------------------- 外观 ----------------------------

            mBorderColor = Color.Black;
            mBorderColorDefined = false;
            mBorderColorChanged = false;

            mBorderWidth = 0.2M;
            mBorderWidthDefined = false;
            mBorderWidthChanged = false;

            mBackColor = Color.White;
            mBackColorDefined = false;
            mBackColorChanged = false;

            mTransparence = false;
            mTransparenceDefined = false;
            mTransparenceChanged = false;


            //---------------------------- 布局 ----------------------------

            mX = 0;
            // X and Y start at 0, so a new control sits at the origin until a caller sets its
            // position.
            mXDefined = false;
            mXChanged = false;

            mY = 0;
            mYDefined = false;
            mYChanged = false;

            // Width and Height both start at the value MTPHelper.PToM returns for 2. For Height
            // the Changed flag is cleared before the Defined flag, and that order has no effect.
            mWidth = MTPHelper.PToM(2);
            mWidthDefined = false;
            mWidthChanged = false;

            mHeight = MTPHelper.PToM(2);
            mHeightChanged = false;
            mHeightDefined = false;

            mLocked = false;
            mLockedDefined = false;
            mLockedChanged = false;


            //---------------------------- 行为 ----------------------------
            mTabIndex = 0;
            // TabIndexChanged is not assigned here; as a bool field it already starts false.
            mTabIndexDefined = false;

            //---------------------------- 数据 ----------------------------
            mReadOnly = true;
            mReadOnlyDefined = false;
            mReadOnlyChanged = false;


            //---------------------------- 运行 ----------------------------

            mRelatedControls = new SortedList<string, BaseControl>();



            // The related-controls list is created just before this call, so an override may
            // already use it. The override runs before the subclass constructor body. The base
            // version throws ApplicationException outside any try, so constructing this class
            // directly, or a subclass without an override, fails with that exception.
            SetReleateControlType();

            // These assignments and the ones below run after SetReleateControlType. They replace
            // anything that override wrote to the alignment names, mTypeIdentity, mCanInputData or
            // Rectangle.
            mVAlignLineLeftControlName = "";
            mVAlignLineRightControlName = "";
            mHAlignLineBottomControlName = "";
            mHAlignLineTopControlName = "";

            //---------------------------- 其他属性初始化 ----------------------------
            mTypeIdentity = "";

            mCanInputData = false;

            mRectangle = Rectangle.Empty;
        }

        /// <summary>
        /// 将所有属性的 *Changed 属性设置为false。
        /// </summary>
        public virtual void SetPropertyUnchanged()
        {

            // The prefix combines ClassName, the method name and the step being performed. It is
            // attached to any error raised in the try below.
            string errorMessagePrefix = ClassName + ".SetPropertyUnchanged()在 设置属性对象的各个 *Changed 属性为false。 时出现错误！";
            // Clears every Changed flag this class declares through the flag properties, not the
            // value setters. Values, Defined flags and the Display, Preview and Print hooks are
            // left alone. A subclass override that does not call this version leaves these flags
            // set.
            try
            {
                //---------------------------- 设计 ----------------------------
                this.NameChanged = false;
                this.AliasChanged = false;

                //---------------------------- 外观 ----------------------------
                this.BorderColorChanged = false;
                this.BorderWidthChanged = false;
                this.BackColorChanged = false;
                this.TransparenceChanged = false;

                //---------------------------- 布局 ----------------------------
                this.XChanged = false;
                this.YChanged = false;
                this.WidthChanged = false;
                this.HeightChanged = false;
                this.LockedChanged = false;

                //---------------------------- 行为 ----------------------------
                this.DisplayChanged = false;
                this.PreviewChanged = false;
                this.PrintChanged = false;
                this.TabIndexChanged = false;

                //---------------------------- 数据 ----------------------------
                this.ReadOnlyChanged = false;
            }
            catch (TMSException ex)
            {
                // A TMSException thrown deeper already carries its own prefix. This level appends
                // its prefix to AddtionalInfo and rethrows the same object, so each method the
                // failure passes through adds one entry.
                ex.AddtionalInfo.Add(errorMessagePrefix);

                throw ex;
            }
            catch (Exception ex)
            {
                // Any other exception is replaced by a new TMSException whose message is this
                // prefix, the label 错误描述 and the original message. Only the original message text
                // is carried over.
                TMSException tmsException = new TMSException(errorMessagePrefix + "错误描述： " + ex.Message);

                throw tmsException;
            }
        }

        /// <summary>
        /// 添加关联控件。
        /// </summary>
        /// <remarks>
        /// <para>
        /// 包括表达式中使用的控件，数据控件关联的对应的左边标签等。
        /// </para>
        /// </remarks>
        /// <param name="baseControl">相关联的控件。</param>        
        public void AddReleatedControls(BaseControl baseControl)
        {
            string errorMessagePrefix = ClassName + ".AddReleatedControls()在 添加关联控件 时出现错误！";
            try
            {
                // Controls are keyed by their Name at the moment they are added. A later control
                // whose name is already present is ignored, so the first one added stays. The
                // SortedList uses the default string comparer, which keeps names that differ only
                // in case as separate keys.
                if (!mRelatedControls.ContainsKey(baseControl.Name))
                {
                    // Once added, the entry stays under the old key even if the control is renamed
                    // later, because the list is not re-keyed here.
                    mRelatedControls.Add(baseControl.Name, baseControl);
                }
            }
            catch (TMSException ex)
            {
                ex.AddtionalInfo.Add(errorMessagePrefix);

                throw ex;
            }
            catch (Exception ex)
            {
                // For example, a null baseControl raises NullReferenceException when its Name is
                // read and ends here. So does a control whose Name is null, which makes
                // ContainsKey throw. Either way it is rethrown as a TMSException whose message
                // starts with the AddReleatedControls prefix.
                TMSException tmsException = new TMSException(errorMessagePrefix + "错误描述： " + ex.Message);

                throw tmsException;
            }
        }

        #region 重写方法

        /// <summary>
        /// 克隆方法。
        /// </summary>
        /// <returns>克隆后的对象。</returns>
        public Object Clone()
        {
            string errorMessagePrefix = ClassName + ".Clone()在 克隆方法 时出现错误！";
            try
            {
                // Virtual dispatch calls the subclass override. The base version throws
                // NotImplementedException, which the general catch below wraps.
                ControlProperty controlProperty = GetCloneControlProperty();

                // CustomClone is virtual too, so the most-derived version runs. The base version
                // copies only the values and flags declared in this class onto the instance just
                // obtained.
                CustomClone(controlProperty);

                // Returned as Object to satisfy ICloneable, so callers cast it back to
                // ControlProperty or to the subclass.
                return controlProperty;
            }
            catch (TMSException ex)
            {
                // A TMSException from either step already holds the prefix of the method that
                // failed, and gains Clone's prefix on top of it.
                ex.AddtionalInfo.Add(errorMessagePrefix);

                throw ex;
            }
            catch (Exception ex)
            {
                // Without an override of GetCloneControlProperty, cloning always ends here with a
                // TMSException whose message begins with the Clone prefix.
                TMSException tmsException = new TMSException(errorMessagePrefix + "错误描述： " + ex.Message);

                throw tmsException;
            }
        }

        /// <summary>
        /// 获取要被克隆的克隆对象。
        /// </summary>
        /// <remarks>
        /// 子类必须重写该方法，并返回正确的原型对象的副本。
        /// </remarks>
        /// <returns>要克隆的克隆对象。</returns>
        protected virtual ControlProperty GetCloneControlProperty()
        {
            // Reached only when a subclass has not overridden this method; Clone turns the
            // exception into a TMSException.
            throw new NotImplementedException("子类必须重写GetCloneControlProperty()方法。");
        }

        /// <summary>
        /// 自定义的对象自身克隆方法。
        /// </summary>
        /// <remarks>
        /// 子类必须重写该方法，并让子类的属性和父类属性值一致。
        /// </remarks>
        /// <param name="controlProperty">克隆对象。</param>
        protected virtual void CustomClone(ControlProperty controlProperty)
        {
            string errorMessagePrefix = ClassName + ".CustomClone()在 自定义的对象自身克隆方法 时出现错误！";
            // Fields not handled below keep whatever the target instance already holds. These are
            // the related controls, Rectangle, the alignment-line names, TypeIdentity,
            // CanInputData and the two property-grid display flags.
            try
            {
                //---------------------------- 设计 ----------------------------
                controlProperty.Name = this.mName;

                // Each value is assigned through its setter first, which raises the target's
                // Changed flag; copying Defined and Changed afterwards restores the source's
                // flags. If the value came after its Changed flag, every copied Changed flag would
                // end up true.
                controlProperty.NameDefined = this.mNameDefined;

                controlProperty.NameChanged = this.mNameChanged;

                controlProperty.Alias = this.mAlias;

                controlProperty.AliasDefined = this.mAliasDefined;

                controlProperty.AliasChanged = this.mAliasChanged;


                //---------------------------- 行为 ----------------------------
                controlProperty.Display = this.mDisplay;

                // Assigning Display above has already called OnAfterDisplayChanged on the target.
                // At that moment DisplayChanged was true and DisplayDefined still held the
                // target's own value.
                controlProperty.DisplayDefined = this.mDisplayDefined;

                controlProperty.DisplayChanged = this.mDisplayChanged;

                controlProperty.Preview = this.mPreview;

                controlProperty.PreviewDefined = this.mPreviewDefined;

                controlProperty.PreviewChanged = this.mPreviewChanged;

                controlProperty.Print = this.mPrint;

                controlProperty.PrintDefined = this.mPrintDefined;

                controlProperty.PrintChanged = this.mPrintChanged;


                //---------------------------- 外观 ----------------------------

                controlProperty.BorderColor = this.mBorderColor;

                controlProperty.BorderColorDefined = this.mBorderColorDefined;

                controlProperty.BorderColorChanged = this.mBorderColorChanged;

                controlProperty.BorderWidth = this.mBorderWidth;

                controlProperty.BorderWidthDefined = this.mBorderWidthDefined;

                controlProperty.BorderWidthChanged = this.mBorderWidthChanged;

                controlProperty.BackColor = this.mBackColor;

                controlProperty.BackColorDefined = this.mBackColorDefined;

                controlProperty.BackColorChanged = this.mBackColorChanged;

                controlProperty.Transparence = this.mTransparence;

                // Writes the target's field directly instead of going through the
                // TransparenceDefined property. Both reach the same private field, because the
                // target is also a ControlProperty.
                controlProperty.mTransparenceDefined = this.mTransparenceDefined;

                controlProperty.TransparenceChanged = this.mTransparenceChanged;


                //---------------------------- 布局 ----------------------------
                controlProperty.X = this.mX;

                // XDefined and XChanged are read through their properties here, and those
                // properties return the same fields the other lines read directly.
                controlProperty.XDefined = this.XDefined;

                controlProperty.XChanged = this.XChanged;


                controlProperty.Y = this.mY;

                controlProperty.YDefined = this.YDefined;

                controlProperty.YChanged = this.YChanged;


                controlProperty.Width = this.mWidth;

                controlProperty.WidthDefined = this.mWidthDefined;

                controlProperty.WidthChanged = this.mWidthChanged;


                // Reads through the Height getter rather than mHeight; the getter returns that
                // field, so the result is the same.
                controlProperty.Height = this.Height;

                controlProperty.HeightDefined = this.mHeightDefined;

                controlProperty.HeightChanged = this.mHeightChanged;


                controlProperty.Locked = this.mLocked;

                controlProperty.LockedDefined = this.mLockedDefined;

                controlProperty.LockedChanged = this.mLockedChanged;

                //---------------------------- 行为 ----------------------------

                controlProperty.TabIndex = this.mTabIndex;

                // For TabIndex and ReadOnly the Changed flag is copied before Defined. Only
                // placing both flags after the value affects the outcome.
                controlProperty.TabIndexChanged = this.mTabIndexChanged;

                controlProperty.TabIndexDefined = this.mTabIndexDefined;

                //---------------------------- 数据 ----------------------------

                controlProperty.ReadOnly = this.mReadOnly;

                // ReadOnly is virtual, so the assignment above runs any subclass override on the
                // target, and that override decides what is stored there.
                controlProperty.ReadOnlyChanged = this.mReadOnlyChanged;

                controlProperty.ReadOnlyDefined = this.mReadOnlyDefined;

            }
            catch (TMSException ex)
            {
                // An exception thrown by a ReadOnly override or by an OnAfter hook override on the
                // target passes through these catches. It gains this prefix if it is a
                // TMSException, and is wrapped into one otherwise.
                ex.AddtionalInfo.Add(errorMessagePrefix);

                throw ex;
            }
            catch (Exception ex)
            {
                TMSException tmsException = new TMSException(errorMessagePrefix + "错误描述： " + ex.Message);

                throw tmsException;
            }
        }

        /// <summary>
        /// 设置与属性类关联的类型。
        /// </summary>
        protected virtual void SetReleateControlType()
        {
            //采用抽象方法效果不佳，需要创建无用的类作继承。
            throw new ApplicationException("子类必须重写该方法。");
        }


        #endregion

        /// <summary>
        /// 当在运行环境下设置是否显示属性时。
        /// </summary>
        protected virtual void OnAfterDisplayChanged()
        {
        }

        /// <summary>
        /// 当在设计环境下设置是否显示属性时。
        /// </summary>
        protected virtual void OnAfterPreviewChanged()
        {
        }

        /// <summary>
        /// 当在设计环境下设置是否打印属性时。
        /// </summary>
        protected virtual void OnAfterPrintChanged()
        {
        }
    }
}
