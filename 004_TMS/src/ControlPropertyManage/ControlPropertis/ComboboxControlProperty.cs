/*
 * Holds the design-time settings of a drop-down list control: its list items, automatic font
 * sizing and distributed text alignment, on top of what LabelControlProperty already carries. Each
 * of these three settings is a value plus a Defined flag and a Changed flag. The public setters
 * raise the Changed flag, SetPropertyUnchanged clears it, and the Defined flag is moved only by
 * its own setter, the constructor or cloning. Cloning runs in two steps: GetCloneControlProperty
 * supplies a blank instance, then CustomClone copies base and local state into it. Every override
 * turns its failures into a TMSException carrying a context message.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using NordaTor.TMS.Common.Controls;
using NordaTor.TMS.Common.ControlPropertyManage.UIEditors;
using NordaTor.TMS.Common.ControlPropertyManage.PropertyConvertType;
using NordaTor.TMS.Common.ControlPropertyManage.PropertyAttributeHelper;


namespace NordaTor.TMS.Common.ControlPropertyManage.ControlPropertis
{
    /// <summary>
    /// 下拉列表的配置属性
    /// </summary>
    [Serializable]
    public class ComboboxControlProperty : LabelControlProperty, ICloneable
    {
        #region 属性
        /// <summary>
        /// Each setting keeps three fields: the value, a Defined flag and a Changed flag; the
        /// constructor starts all of them at false or an empty string.
        /// </summary>
        private bool mWordDisperse ;
        private bool mWordDisperseDefined  ;
        private bool mWordDisperseChanged  ;
        private bool mAutoFontSize  ;
        private bool mAutoFontSizeDefined  ;
        private bool mAutoFontSizeChanged  ;
        private string mListItems  ;
        private bool mListItemsDefined  ;
        private bool mListItemsChanged  ;
        /// <summary>
        /// TypeConverter and Editor decide how the property grid shows and edits the raw string;
        /// the string itself is stored as given, with no parsing in this class.
        /// </summary>
        [TypeConverter(typeof(ComboboxItemConvert))]
        [Editor(typeof(ListItemUIEditor), typeof(System.Drawing.Design.UITypeEditor))]
        [ChinesePropertyName("列表项")]
        [DefaultValue("")]
        [Description("下拉列表的列表项。")]
        [Category("\t\t数据")]
        [PropertyOrder(151)]
        public string ListItems
        {
            get { return this.mListItems; }
            // Any assignment marks the item list as changed, even one that stores the same string
            // again; ListItemsDefined is not touched.
            set 
            { 
                this.mListItems = value;
                this.mListItemsChanged = true;
            }
        }
        /// <summary>
        /// Hidden from the property grid; the ListItems setter never changes it, so callers or
        /// cloning must set it.
        /// </summary>
        [Browsable(false)]
        public bool ListItemsDefined
        {
            get { return this.mListItemsDefined; }
            set { this.mListItemsDefined = value; }
        }
        [Browsable(false)]
        public bool ListItemsChanged
        {
            get { return this.mListItemsChanged; }
            set { this.mListItemsChanged = value; }
        }

        //
        // 格式
        //
        [TypeConverter(typeof(AutoConvertToTrueFalseConvert))]
        [Description("自动调整字体大小。")]
        [PropertyOrder(151)]
        [ChinesePropertyName("自动调整字体")]
        [DefaultValue(false)]
        [Category("\t格式")]
        public bool AutoFontSize
        {
            get { return this.mAutoFontSize; }
            // As with ListItems, writing the value raises the Changed flag whether or not the
            // value differs.
            set { 
                this.mAutoFontSize = value;
                this.mAutoFontSizeChanged = true;
            }
        }
        [Browsable(false)]
        public bool AutoFontSizeDefined
        {
            get { return this.mAutoFontSizeDefined; }
            set { this.mAutoFontSizeDefined = value; }
        }
        [Browsable(false)]
        public bool AutoFontSizeChanged
        {
            get { return this.mAutoFontSizeChanged; }
            set { this.mAutoFontSizeChanged = value; }
        }
        [DefaultValue(false)]
        [TypeConverter(typeof(AutoConvertToTrueFalseConvert))]
        [PropertyOrder(152)]
        [Category("\t格式")]
        [ChinesePropertyName("文字分散对齐")]
        [Description("文字分散对齐。")]
        public bool WordDisperse
        {
            get { return this.mWordDisperse; }
            set { 
                this.mWordDisperse = value;
                this.mWordDisperseChanged = true;
            }
        }
        [Browsable(false)]
        public bool WordDisperseDefined
        {
            get { return this.mWordDisperseDefined; }
            set { this.mWordDisperseDefined = value; }
        }
        [Browsable(false)]
        public bool WordDisperseChanged
        {
            get { return this.mWordDisperseChanged; }
            set { this.mWordDisperseChanged = value; }
        }

        //
        // 行为
        //
        [Browsable(true)]
        public override bool ReadOnly
        {
            // Only forwards to the base value; the Browsable(true) attribute on this override is
            // what puts ReadOnly in the property grid for drop-down lists.
            get { return base.ReadOnly; }
            set { base.ReadOnly = value; }
        }

        /// <summary>
        /// The new modifier hides the base property instead of overriding it, and both accessors
        /// still go to the base value; DefaultValue only steers the property grid's reset and bold
        /// display and does not set the border.
        /// </summary>
        [DefaultValue(BorderStyle.Fixed3D)]
        public new BorderStyle BorderStyle
        {
            get { return base.BorderStyle; }
            set { base.BorderStyle = value; }
        }

        /// <summary>
        /// Re-exposed with new and Browsable(true) so the grid lists it; reads and writes still go
        /// to the base value.
        /// </summary>
        [Browsable(true)]
        public new bool MustInputDataBeforePrint
        {
            get { return base.MustInputDataBeforePrint; }
            set { base.MustInputDataBeforePrint = value; }
        }
        #endregion

        #region 构造函数和初始化
        /// <summary>
        /// Prefix for the context messages that the overrides attach to errors.
        /// </summary>
        private string ClassName
        {
            get { return "NordaTor.TMS.Common.ControlPropertyManage.ControlPropertis.";}
        }
        #endregion

        /// <summary>
        /// 构造函数
        /// </summary>
        public ComboboxControlProperty()
        {
            //
            //行为
            //
            base.ReadOnly = false;
            // ReadOnly is written through base, then its Defined and Changed flags are cleared, so
            // a new instance starts as neither defined nor changed.
            base.ReadOnlyDefined = false;
            base.ReadOnlyChanged = false;

            this.mWordDisperse = false;
            this.mWordDisperseDefined = false;
            this.mWordDisperseChanged = false;

            this.mAutoFontSize = false;
            this.mAutoFontSizeDefined = false;
            this.mAutoFontSizeChanged = false;
            this.mListItems = "";
            this.mListItemsDefined = false;
            this.mListItemsChanged = false;

            //
            //基类属性
            //
            this.mTypeIdentity = "ComboBox";
            // Together with the ComboBox type identity set just above, marks this control in the
            // base fields as one that takes input data.
            this.mCanInputData = true;
        }

        #region 重载父类方法
        /// <summary>
        /// Supplies the empty target for cloning; CustomClone casts its argument to
        /// ComboboxControlProperty, so a target of any other type would fail there with a cast
        /// error wrapped as TMSException.
        /// </summary>
        protected override ControlProperty GetCloneControlProperty()
        {
            string strTmp = ClassName + ".GetCloneControlProperty()在 返回属性对象实例 时出现错误！";
            try
            {
                return new ComboboxControlProperty();
            }
            catch (TMS.Common.AppException.TMSException e1)
            {
                // A TMSException raised deeper keeps its own message and only gains this method's
                // context line.
                e1.AddtionalInfo.Add(strTmp);
                throw e1;
            }
            catch (Exception e)
            {
                // Any other exception is replaced by a new TMSException whose text is the context
                // plus the original message.
                TMS.Common.AppException.TMSException e1 = new TMS.Common.AppException.TMSException(strTmp + "错误描述： " +e.Message );
                throw e1;
            }
        }
        protected override void CustomClone(ControlProperty controlProperty)
        {
            string strTmp = ClassName + ".CustomClone()在 自定义的对象自身克隆方法 时出现错误！";
            try
            {
                // Inherited state is copied first, so the settings below land on a target whose
                // base part already matches this instance.
                base.CustomClone(controlProperty);

                ComboboxControlProperty controlProperty1 = (ComboboxControlProperty)controlProperty;
                // Order matters: the WordDisperse setter raises the target's Changed flag, and the
                // next line then overwrites that flag with this instance's value. For a source
                // with value false and Changed false, the target's Changed is true after this line
                // and false after the next; swapping the two lines would leave every clone marked
                // changed.
                controlProperty1.WordDisperse = this.mWordDisperse;
                controlProperty1.WordDisperseChanged = this.mWordDisperseChanged;
                controlProperty1.WordDisperseDefined = this.mWordDisperseDefined;

                controlProperty1.AutoFontSize = this.mAutoFontSize;
                controlProperty1.AutoFontSizeChanged = this.mAutoFontSizeChanged;
                controlProperty1.AutoFontSizeDefined = this.mAutoFontSizeDefined;
                // Same pattern as above: the value goes first, then both flags are copied over the
                // true that the setter just wrote.
                controlProperty1.ListItems = this.mListItems;
                controlProperty1.ListItemsDefined = this.mListItemsDefined;
                controlProperty1.ListItemsChanged = this.mListItemsChanged;
            }
            catch (TMS.Common.AppException.TMSException e1)
            {
                e1.AddtionalInfo.Add(strTmp);
                throw e1;
            }
            catch (Exception e)
            {
                TMS.Common.AppException.TMSException e1 = new TMS.Common.AppException.TMSException(strTmp + "错误描述： " + e.Message);
                throw e1;
            }
        }

        public override void SetPropertyUnchanged()
        {
            string strTmp = ClassName + ".SetPropertyUnchanged()在 设置属性对象的各个 *Changed 属性为false。 时出现错误！";
            try
            {
                // Base flags are cleared first; values and Defined flags are left as they are.
                base.SetPropertyUnchanged();
                this.WordDisperseChanged = false;

                this.AutoFontSizeChanged = false;
                this.ListItemsChanged = false;
            }
            catch (TMS.Common.AppException.TMSException e1)
            {
                e1.AddtionalInfo.Add(strTmp);
                throw e1;
            }
            catch (Exception e)
            {
                TMS.Common.AppException.TMSException e1 = new TMS.Common.AppException.TMSException(strTmp + "错误描述： " + e.Message);
                throw e1;
            }
        }

        protected override void SetReleateControlType()
        {
            string strTmp = ClassName + ".SetReleateControlType()在 设置与本属性对象对应的控件的类型 时出现错误！";
            try
            {
                // Links this settings type to the ComboBoxControl class through the base field.
                this.mReleateControlType = typeof(ComboBoxControl);
            }
            catch (TMS.Common.AppException.TMSException e1)
            {
                e1.AddtionalInfo.Add(strTmp);
                throw e1;
            }
            catch (Exception e)
            {
                TMS.Common.AppException.TMSException e1 = new TMS.Common.AppException.TMSException(strTmp + "错误描述： " + e.Message);
                throw e1;
            }
        }

        #endregion
    }
}
