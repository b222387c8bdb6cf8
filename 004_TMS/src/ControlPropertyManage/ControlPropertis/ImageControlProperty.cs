/*
 * Describes the editable settings of an image control for the property grid: whether to skip the
 * image when printing, the image file name, and the horizontal and vertical alignment. Each
 * setting is a triple of value, Defined flag and Changed flag. Assigning a value always marks it
 * Changed, SetPropertyUnchanged clears those marks, and the Defined flags are left to callers.
 * Cloning takes two steps: GetCloneControlProperty makes an empty instance and CustomClone copies
 * the base fields and then every triple. OnAfterPrintChanged keeps DoNotPrintImage false whenever
 * Print is false, and failures surface as TMSException with a context line.
 */
using System;
using System.Drawing;
using System.ComponentModel;

using NordaTor.TMS.Common.ControlPropertyManage.UIEditors;
using NordaTor.TMS.Common.Controls;
using NordaTor.TMS.Common.ControlPropertyManage.PropertyConvertType;

using NordaTor.Utility;
using NordaTor.TMS.Common.AppException;
using NordaTor.TMS.Common.ControlPropertyManage.PropertyAttributeHelper;


namespace NordaTor.TMS.Common.ControlPropertyManage.ControlPropertis
{
    /// <summary>
    /// 图片控件的属性。
    /// </summary>
    [Serializable]
    public class ImageControlProperty : RectangleControlProperty, System.ICloneable
    {
        #region 属性


        #region 行为
        /// <summary>
        /// 不打印图片。
        ///用于指定在进行打印操作时是否绘制图片。该属性不影响预览操作。
        /// </summary>
        [Description("不打印图片。\t\n用于指定在进行打印操作时是否绘制图片。该属性不影响预览操作。")]
        [ChinesePropertyName("不打印图片")]
        [Category("\t\t\t行为")]
        [PropertyOrder(51)]
        [DefaultValue(false)]
        [TypeConverter(typeof(AutoConvertToTrueFalseConvert))]
        public bool DoNotPrintImage
        {
            // This category text starts with three tabs while the appearance properties use four;
            // the extra tab sorts 外观 ahead of 行为 when the grid shows categories.
            get
            {
                return mDoNotPrintImage;
            }
            // Any assignment, even of the value already held, marks the setting Changed, so
            // Changed means assigned since the last reset rather than different from before.
            set
            {
                mDoNotPrintImage = value;
                mDoNotPrintImageChanged = true;
            }
        }


        /// <summary>
        /// Hidden from the grid, and the setter stores only this flag. Operater classes such as
        /// CurrencyPropertyOperater set their *Defined flags to true when reading from a control
        /// and to an equality test when checking for changes.
        /// </summary>
        [Browsable(false)]
        public bool DoNotPrintImageDefined
        {
            get { return mDoNotPrintImageDefined; }
            set { mDoNotPrintImageDefined = value; }
        }

        [Browsable(false)]
        public bool DoNotPrintImageChanged
        {
            get { return mDoNotPrintImageChanged; }
            set { mDoNotPrintImageChanged = value; }
        }

        #endregion

        #region 外观
        /// <summary>
        /// 图片文件名称。
        /// </summary>
        [Description("图片文件名称。")]
        [Category("\t\t\t\t外观")]
        [PropertyOrder(101)]
        [ChinesePropertyName("图片文件名称")]
        [DefaultValue("")]
        [Editor(typeof(ImagFileUIEditor), typeof(System.Drawing.Design.UITypeEditor))]
        public string ImageFileName
        {
            get
            {
                return mImageFileName;
            }
            set
            {
                mImageFileName = value;
                mImageFileNameChanged = true;
            }
        }


        [Browsable(false)]
        public bool ImageFileNameDefined
        {
            get { return mImageFileNameDefined; }
            set { mImageFileNameDefined = value; }
        }

        [Browsable(false)]
        public bool ImageFileNameChanged
        {
            get { return mImageFileNameChanged; }
            set { mImageFileNameChanged = value; }
        }



        /// <summary>
        /// 图片的水平对齐方式。
        /// </summary>
        [ChinesePropertyName("水平对齐方式")]
        [Description("图片的水平对齐方式。")]
        [Category("\t\t\t\t外观")]
        [PropertyOrder(103)]
        [DefaultValue(StringAlignment.Near)]
        [Browsable(false)]
        public StringAlignment Alignment
        {
            // Browsable(false) hides this from the grid despite its category and order attributes,
            // so it changes only through code or cloning. Near is the starting value for both
            // alignments.
            get { return mAlignment; }
            set { mAlignment = value; mAlignmentChanged = true; }
        }

        [Browsable(false)]
        public bool AlignmentDefined
        {
            get { return mAlignmentDefined; }
            set { mAlignmentDefined = value; }
        }

        [Browsable(false)]
        public bool AlignmentChanged
        {
            get { return mAlignmentChanged; }
            set { mAlignmentChanged = value; }
        }


        /// <summary>
        /// 图片的垂直对齐方式。
        /// </summary>
        [ChinesePropertyName("垂直对齐方式")]
        [Description("图片的垂直对齐方式。")]
        [Category("\t\t\t\t外观")]
        [PropertyOrder(104)]
        [DefaultValue(StringAlignment.Near)]
        [Browsable(false)]
        public StringAlignment LineAlignment
        {
            get { return mLineAlignment; }
            set { mLineAlignment = value; mLineAlignmentChanged = true; }
        }

        [Browsable(false)]
        public bool LineAlignmentDefined
        {
            get { return mLineAlignmentDefined; }
            set { mLineAlignmentDefined = value; }
        }

        [Browsable(false)]
        public bool LineAlignmentChanged
        {
            get { return mLineAlignmentChanged; }
            set { mLineAlignmentChanged = value; }
        }

        #endregion

        #endregion

        #region 私有变量

        private bool mDoNotPrintImage;//不打印图片。
        private bool mDoNotPrintImageDefined;//不打印图片。
        private bool mDoNotPrintImageChanged;//不打印图片。



        private StringAlignment mAlignment;
        private bool mAlignmentDefined;
        private bool mAlignmentChanged;

        private StringAlignment mLineAlignment;
        private bool mLineAlignmentDefined;
        private bool mLineAlignmentChanged;



        private string mImageFileName;//图片文件名称。
        private bool mImageFileNameDefined;//图片文件名称。
        private bool mImageFileNameChanged;//图片文件名称。
        #endregion


        /// <summary>
        /// 构造函数。
        /// </summary>
        public ImageControlProperty()
        {
            mDoNotPrintImage = false;
            mDoNotPrintImageDefined = false;

            mImageFileNameChanged = false;

            mAlignment = StringAlignment.Near;
            mAlignmentDefined = false;
            mAlignmentChanged = false;

            mLineAlignment = StringAlignment.Near;
            mLineAlignmentDefined = false;
            mLineAlignmentChanged = false;


            // Starts as an empty string rather than null, matching the DefaultValue("") attribute
            // so a new object shows the default in the grid.
            mImageFileName = "";
            mImageFileNameDefined = false;
            mImageFileNameChanged = false;

            // Sets fields inherited from the base class: the type identity string Image, and
            // mCanInputData cleared to false.
            this.mTypeIdentity = "Image";
            this.mCanInputData = false;


        }

        /// <summary>
        /// Prefix placed in front of every error message built in this class.
        /// </summary>
        private string ClassName
        {
            get
            {
                return "NordaTor.TMS.Common.ControlPropertyManage.ControlPropertis.";
            }
        }


        #region 重写方法

        /// <summary>
        /// 返回属性对象实例。
        /// </summary>
        /// <returns>属性对象实例</returns>
        protected override ControlProperty GetCloneControlProperty()
        {
            string info = this.ClassName + ".GetCloneControlProperty()在 返回属性对象实例 时出现错误！";
            try
            {

                // Returns a new object with constructor defaults; nothing from this instance is
                // copied here.
                return new ImageControlProperty();
            }
            catch (TMSException e)
            {
                // A TMSException keeps its type and gains this context line in AddtionalInfo
                // before it is rethrown, so callers see which methods it passed through.
                e.AddtionalInfo.Add(info);
                throw e;
            }
            catch (System.Exception e)
            {
                // Any other exception becomes a new TMSException that holds only the context and
                // the original message; the original exception object is not passed to it.
                TMSException newException = new TMSException(info + "错误描述： " + e.Message);
                throw newException;

            }
        }


        /// <summary>
        /// 自定义的对象自身克隆方法。
        /// </summary>
        protected override void CustomClone(ControlProperty controlProperty)
        {
            string info = this.ClassName + ".CustomClone()在 自定义的对象自身克隆方法 时出现错误！";
            try
            {
                // Base fields are copied first. The cast throws if the target is another type, and
                // that failure becomes a TMSException below.
                base.CustomClone(controlProperty);
                ImageControlProperty res = (ImageControlProperty)controlProperty;

                // Each value goes through its setter, which sets Changed to true, so the Changed
                // flag copied on the next line must overwrite that mark. Swapping the two lines
                // would leave every clone marked changed.
                res.DoNotPrintImage = this.mDoNotPrintImage;
                res.DoNotPrintImageChanged = this.mDoNotPrintImageChanged;
                res.DoNotPrintImageDefined = this.mDoNotPrintImageDefined;

                res.Alignment = this.mAlignment;
                res.AlignmentChanged = this.mAlignmentChanged;
                res.AlignmentDefined = this.mAlignmentDefined;

                res.LineAlignment = this.mLineAlignment;
                res.LineAlignmentChanged = this.mLineAlignmentChanged;
                res.LineAlignmentDefined = this.mLineAlignmentDefined;


                res.ImageFileName = this.mImageFileName;
                res.ImageFileNameChanged = this.mImageFileNameChanged;
                res.ImageFileNameDefined = this.mImageFileNameDefined;

            }
            catch (TMSException e)
            {
                e.AddtionalInfo.Add(info);
                throw e;
            }
            catch (System.Exception e)
            {
                TMSException newException = new TMSException(info + "错误描述： " + e.Message);
                throw newException;

            }


        }


        /// <summary>
        /// 设置属性对象的各个 *Changed 属性为false。
        /// </summary>
        public override void SetPropertyUnchanged()
        {
            string info = this.ClassName + ".SetPropertyUnchanged()在 设置属性对象的各个 *Changed 属性为false。 时出现错误！";
            try
            {
                // Clears the base flags first; only the Changed flags are reset here, and the
                // Defined flags and the values stay as they are.
                base.SetPropertyUnchanged();



                this.DoNotPrintImageChanged = false;

                this.AlignmentChanged = false;
                this.LineAlignmentChanged = false;


                this.ImageFileNameChanged = false;
            }
            catch (TMSException e)
            {
                e.AddtionalInfo.Add(info);
                throw e;
            }
            catch (System.Exception e)
            {
                TMSException newException = new TMSException(info + "错误描述： " + e.Message);
                throw newException;

            }
        }


        /// <summary>
        /// 设置与本属性对象对应的控件的类型。
        /// </summary>
        protected override void SetReleateControlType()
        {
            string info = this.ClassName + ".SetReleateControlType()在 设置与本属性对象对应的控件的类型 时出现错误！";
            try
            {
                // Links this property class to ImageControl as the control type it describes.
                mReleateControlType = typeof(ImageControl);


            }
            catch (TMSException e)
            {
                e.AddtionalInfo.Add(info);
                throw e;
            }
            catch (System.Exception e)
            {
                TMSException newException = new TMSException(info + "错误描述： " + e.Message);
                throw newException;

            }
        }

        protected override void OnAfterPrintChanged()
        {
            // Base handling of the Print change runs before the rule below.
            base.OnAfterPrintChanged();

            //打印属性为false，那么不打印图片属性也为false。
            //就是指此时不打印图片也没有意义。
            if (Print == false && DoNotPrintImage == true)
            {
                // The combination of Print false with DoNotPrintImage true is reset. For example,
                // switching Print off on a control that had DoNotPrintImage on turns it false, and
                // both the setter and the next line mark it Changed like any other edit.
                DoNotPrintImage = false;
                DoNotPrintImageChanged = true;
            }
        }

        #endregion
    }
}
