/*
 * Holds the property sets that a property browser shows for design-surface controls, and moves
 * values between those sets and the controls. GetPropertyFromControl copies a control's state
 * straight into the fields, bypassing the setters, so no Changed flag is raised by it. Each public
 * setter stores its value and raises a matching Changed flag. SetPropertyToControl writes back
 * only the flagged values, and SetPropertyUnChanged starts the next round of tracking.
 * RectangleControlProperty and ImageControlProperty extend each step by first calling the base
 * version, then handling their own fields on a cast control.
 */
using System;
using System.Reflection;
using System.Drawing;
using System.Drawing.Design;
using NordaTor.TMS.Common.ControlPropertyManage;
using System.Drawing.Drawing2D;
using NordaTor.TMS.Common.Controls;
using NordaTor.TMS.Common;
using NordaTor.TMS.DevLibrary.PropertyUIEditor;
using System.ComponentModel;

namespace NordaTor.TMS.DevLibrary.Property
{
    #region **************************开发库元素属性定义部分

    //////////////////////////////////////////////////////////////////////////////////////
    //说明：
    //                                  开发库元素属性体系
    //////////////////////////////////////////////////////////////////////////////////////
    //
    //
    //                              开发库元素属性体系说明
    //
    //  说明：开发库元素属性体系是为了开发友好的最终用户开发界面而来，对开发库上的元素的属性进行
    //        分类划分，以提供直观清晰的属性设计，便于最终用户的设计。开发库元素属性体系有如下
    //        设计原则。
    //
    //一、开发库设计界面在其浏览和设计过程中可能会将当前的元素对象的属性信息传递到属性浏览窗体
    //    以进行属性值的浏览。属性浏览窗体通过“反射”实现对对象属性的浏览和动态更改功能。
    //        1、属性浏览窗体主要通过属性名称来检索和通过属性进行动态操作。因此属性名应该是对象
    //           属性的唯一标识。
    //        2、属性浏览窗体主要通过对象的属性来进行反射操作。因此对象的属性的访问修饰符应				定义为Public.
    //
    //二、开发库设计界面在其浏览和设计过程中可能会将元素的最新属性信息保存到相应的文件中，并其从
    //    相应的文件重新设置元素的属性。
    //        1、属性分类和属性管理类辅助类为支持文件化操作提供序列化管理操作，因此属性类应该支持序
    //           列化操作。
    //        2、属性类应该遵循不同场合的元素属性的细化分类设计的原则。以类名来区分类型。
    //
    //
    //                            开发库元素属性体系的构成
    //
    //  说明：
    //        属性基类    ControlPropertyBase
    //        属性派生类  RectangleControlProperty
    //                    ImageControlProperty
    //      
    //        从目前的设计来看，属性体系分3类。分类过细则会造成元素属性的检索自迷路，增加设计难度和
    //        降低属性的重用性，类数量太多。分类过粗则会造成有些属性在具体场合闲置和无法精细调整，类数量太少。目前是先出初步的分类。
    //
    //
    //
    #endregion


	/// <summary>
	/// PropertyBase 属性基类。
	/// </summary>
    [Serializable]
    public class PropertyBase
    {
        //属性基类的设计几乎没有内容，仅为了属性的存取和分类设计之用。

        /// <summary>
        /// 底层属性设置。
        /// </summary>
        /// <param name="cProperty">元素属性实例</param>
        private void SetProperty(BaseProperty cProperty)
        {
            // Copies by reflection each public property of this object whose name also exists as a
            // property on cProperty. Properties that have a setter are written through it, so
            // their Changed flags are raised. Read-only targets are reached through an m-prefixed
            // field instead, which raises no flag. Any failure is rethrown wrapped in
            // DevLibException, and properties copied before it keep their new values.
            try
            {
                System.Type controltype = cProperty.GetType();    //获取实例类型。
                Type type = this.GetType();                       //获取属性对象类型。

                // GetProperties returns public properties only, so ReCaculate and the internal
                // Changed flags are never part of this copy.
                PropertyInfo[] Fis = type.GetProperties();        //获取属性对象的属性名称。

                PropertyInfo StyleType = null;
                FieldInfo myInfo = null;

                for (int i = 0; i < Fis.Length; i++)
                {
                    // The match is by name alone; when the source has no property of that name,
                    // this one is skipped and keeps its current value.
                    StyleType=controltype.GetProperty(Fis[i].Name);
                    if (null != StyleType)
                    {
                        object strValue = StyleType.GetValue(cProperty, null);
                        System.Console.WriteLine("为属性" + Fis[i].Name + "赋值:" + strValue.ToString());
                        // The name is upper-cased before comparing, so any letter case of
                        // Rectangle takes this branch. The source value must be a Rectangle, which
                        // is rebuilt from its Location and Size and passed to this property's
                        // setter.
                        if (Fis[i].Name.ToUpper() == "RECTANGLE")
                        {
                            Fis[i].SetValue(this,
                                            new System.Drawing.Rectangle(((Rectangle)strValue).Location,((Rectangle)strValue).Size),
                                            null);
                        }
                        else if (Fis[i].CanWrite)
                            Fis[i].SetValue(this, strValue, null);
                        else
                        {
                            // For a property without a setter, the backing field is looked up by
                            // name with an m prefix, ignoring case; for example, TypeIdentity maps
                            // to mTypeIdentity. If no such field is found, the exception below
                            // stops the whole copy at this property.
                            myInfo = type.GetField("m" + Fis[i].Name,
                                                   BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.IgnoreCase);
                            if (null==myInfo)
                            {
                                throw (new Exception("属性"+ Fis[i].Name +"对应的成员变量命名不符合标志（m前缀）。"));
                            }
                            myInfo.SetValue(this, strValue);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                throw (new DevLibException("开发库在设置属性值时出现异常！", ex));
            }
        }
    }

    /// <summary>
    /// ControlPropertyBase 控件属性基类。
    /// </summary>
    [Serializable]
    public class ControlPropertyBase : PropertyBase
    {
        #region 属性数据成员

        //类型相关属性
        protected string mTypeIdentity;
        protected bool mCanInputData;

        private string mName;

        //定位属性
        private decimal mX;
        /// <summary>
        /// Each ...Changed field pairs with the value field above it. It is true only if the public
        /// setter has run since the last reset, and it decides whether SetPropertyToControl writes
        /// that value to the control.
        /// </summary>
        private bool mXChanged;
        private decimal mY;
        private bool mYChanged;
        private decimal mWidth;
        private bool mWidthChanged;
        private decimal mHeight;
        private bool mHeightChanged;
        /// <summary>
        /// Rectangle and Locked have no setter and no flag; they are filled only from the control
        /// and are never written back.
        /// </summary>
        private System.Drawing.Rectangle mRectangle;
        private bool mLocked;

        //边框和颜色属性
        private Color mBorderColor;
        private bool mBorderColorChanged;
        private decimal mBorderWidth;
        private bool mBorderWidthChanged;
        private Color mBackColor;
        private bool mBackColorChanged;
        private bool mTransparence;
        private bool mTransparenceChanged;

        //数据属性
        private string mAlias;
        private bool mAliasChanged;

        //常规属性
        private int mTabIndex;
        private bool mTabIndexChanged;
        private bool mVisible;
        private bool mVisibleChanged;

        //页面显示属性
        private bool mDisplay;
        private bool mDisplayChanged;
        private bool mPreview;
        private bool mPreviewChanged;
        private bool mPrint;
        private bool mPrintChanged;
        protected bool mReadOnly;
        private bool mReadOnlyChanged;
        protected Type mReleateControlType;
        /// <summary>
        /// Internal flag outside the change tracking: SetPropertyUnChanged never clears it, and it
        /// is not copied to or from the control.
        /// </summary>
        private bool mReCaculate;
        #endregion

        #region 属性访问

        internal bool ReCaculate
        {
            get{ return mReCaculate; }
            set{mReCaculate = value;}
        }

        /// <summary>
        /// Read-only from outside; it is set by the constructor and replaced by the control's name
        /// in GetPropertyFromControl.
        /// </summary>
        public string Name
        {
            get { return mName; }
        }

        public string Alias
        {
            get { return mAlias; }
            set { mAlias = value;mAliasChanged = true; }
        }

        internal bool AliasChanged
        {
            get { return mAliasChanged; }
        }

        /// <summary>
        /// Like every public setter here, assigning even the unchanged value marks X as changed, so
        /// it is written to the control on the next SetPropertyToControl.
        /// </summary>
        public decimal X
        {
            get { return mX; }
            set { mX = value; mXChanged = true; }
        }
        internal bool XChanged
        {
            get { return mXChanged; }
        }

        public decimal Y
        {
            get { return mY; }
            set { mY = value; mYChanged = true; }
        }

        internal bool YChanged
        {
            get { return mYChanged; }
        }

        public decimal Width
        {
            get { return mWidth; }
            set { mWidth = value; mWidthChanged = true; }
        }

        internal bool WidthChanged
        {
            get { return mWidthChanged; }
        }

        public decimal Height
        {
            get { return mHeight; }
            set { mHeight = value; mHeightChanged = true; }
        }

        internal bool HeightChanged
        {
            get { return mHeightChanged; }
        }

        public bool Locked
        {
            get { return mLocked; }
        }

        public Color BorderColor
        {
            get { return mBorderColor; }
            set { mBorderColor = value; mBorderColorChanged = true; }
        }

        internal bool BorderColorChanged
        {
            get { return mBorderColorChanged; }
        }

        public decimal BorderWidth
        {
            get { return mBorderWidth; }
            set { mBorderWidth = value; mBorderWidthChanged = true; }
        }

        internal bool BorderWidthChanged
        {
            get { return mBorderWidthChanged; }
        }

        public Color BackColor
        {
            get { return mBackColor; }
            set { mBackColor = value; mBackColorChanged = true; }
        }

        internal bool BackColorChanged
        {
            get { return mBackColorChanged; }
        }

        public bool Transparence
        {
            get { return mTransparence; }
            set { mTransparence = value; mTransparenceChanged = true; }
        }

        internal bool TransparenceChanged
        {
            get { return mTransparenceChanged; }
        }

        public int TabIndex
        {
            get { return mTabIndex; }
            set { mTabIndex = value; mTabIndexChanged = true; }
        }

        internal bool TabIndexChanged
        {
            get { return mTabIndexChanged; }
        }

        public bool Display
        {
            get { return mDisplay; }
            set { mDisplay = value; mDisplayChanged = true; }
        }

        internal bool DisplayChanged
        {
            get { return mDisplayChanged; }
        }

        public bool Preview
        {
            get { return mPreview; }
            set { mPreview=value;mPreviewChanged = true; }
        }

        internal bool PreviewChanged
        {
            get { return mPreviewChanged; }
        }

        public bool Print
        {
            get { return mPrint; }
            set { mPrint = value; mPrintChanged = true; }
        }

        internal bool PrintChanged
        {
            get { return mPrintChanged; }
        }

        public bool ReadOnly
        {
            get { return mReadOnly; }
            set { mReadOnly = value; mReadOnlyChanged = true; }
        }

        internal bool ReadOnlyChanged
        {
            get { return mReadOnlyChanged; }
        }

        /// <summary>
        /// Stays null until GetPropertyFromControl runs, because the constructor does not assign
        /// it.
        /// </summary>
        public string TypeIdentity
        {
            get { return mTypeIdentity; }
        }

        public bool CanInputData
        {
            get { return mCanInputData; }
        }

        public System.Drawing.Rectangle Rectangle
        {
            get { return mRectangle; }
        }

        public bool Visible
        {
            get { return mVisible; }
            set
            {
                mVisible = value;
                mVisibleChanged = true;
            }
        }

        internal bool VisibleChanged
        {
            get { return mVisibleChanged; }
        }
        #endregion

        #region 构造函数

        /// <summary>
        /// Defaults are display, preview and print on; a black border 0.2 wide (2 × 0.1); a white,
        /// non-transparent background; position 0,0; read-only; visible. Width and height both come
        /// from MTPHelper.PToM(2).
        /// </summary>
        public ControlPropertyBase(string name)
        {
            mName = name;

            //常规属性
            mAlias = "";
            mDisplay = true;
            mPreview = true;
            mPrint = true;

            //边框和颜色属性
            mBorderColor = Color.Black;
            mBorderWidth = 2*0.1m;
            mBackColor = Color.White;
            mTransparence = false;

            //定位属性
            mX = 0;
            mY = 0;
            mWidth = MTPHelper.PToM(2);
            mHeight = MTPHelper.PToM(2);
            mLocked=false;

            //常规属性
            mTabIndex = 0;
            mReadOnly = true;

            //内部属性
            mCanInputData = false;
            mRectangle = System.Drawing.Rectangle.Empty;
            mVisible = true;
            mReCaculate = false;

            // The assignments above go straight to fields, so no flag was raised; this reset makes
            // a new instance start with no pending changes.
            LocalSetPropertyUnChanged();
        }
        #endregion

        #region 每次交互结束调用

        /// <summary>
        /// Run at the end of each exchange with the control to start a new round of change
        /// tracking. Each override calls the base first and then its own private reset, so one call
        /// on the most derived type runs the reset of every level.
        /// </summary>
        internal virtual void SetPropertyUnChanged()
        {
            LocalSetPropertyUnChanged();
        }

        /// <summary>
        /// Private and non-virtual, so the constructor can call it without reaching derived-class
        /// code. Each derived class keeps its own private reset for its own fields.
        /// </summary>
        private void LocalSetPropertyUnChanged()
        {
            mAliasChanged = false;
            mDisplayChanged = false;
            mPreviewChanged = false;
            mPrintChanged = false;

            //边框和颜色
            mBorderColorChanged = false;
            mBorderWidthChanged = false;
            mBackColorChanged = false;
            mTransparenceChanged = false;

            //定位属性
            mXChanged = false;
            mYChanged = false;
            mWidthChanged = false;
            mHeightChanged = false;

            //常规属性
            mTabIndexChanged = false;
            mReadOnlyChanged = false;
            mVisibleChanged = false;
        }
        #endregion

        #region 属性系统和控件相互转换交换

        /// <summary>
        /// Fields are assigned directly rather than through the setters, so reading from a control
        /// raises no Changed flag and leaves existing flags as they were.
        /// </summary>
        internal virtual void GetPropertyFromControl(BaseControl control)
        {
            mName = control.Name; 
            mAlias = control.Alias;
            mX = control.X;
            mY = control.Y;
            mWidth = control.Width;
            mHeight = control.Height;
            mLocked = control.Locked;
            mBorderColor = control.BorderColor;
            mBorderWidth = control.BorderWidth;
            mBackColor = control.BackColor;
            mTransparence = control.Transparence;
            mTabIndex = control.TabIndex;
            mDisplay = control.Display;
            mPreview = control.Preview;
            mPrint = control.Print;
            mReadOnly = control.ReadOnly;
            // TypeIdentity, CanInputData, Locked and Rectangle are only read here;
            // SetPropertyToControl has no counterpart that writes them.
            mTypeIdentity = control.TypeIdentity;
            mCanInputData = control.CanInputData;
            mRectangle = control.Rectangle;
            mVisible = control.Visible;
        }

        /// <summary>
        /// Writes back only properties whose flag is set. For example, if only X = 10 was assigned,
        /// control.X becomes 10 and every other control property is left untouched. Flags are not
        /// cleared here, so a second call writes the same values again until SetPropertyUnChanged
        /// runs.
        /// </summary>
        internal virtual void SetPropertyToControl(BaseControl control)
        {
            if (this.AliasChanged)
            {
                control.Alias = this.Alias;
            }
            if (this.XChanged)
            {
                control.X = this.X;
            }
            if (this.YChanged)
            {
                control.Y = this.Y;
            }
            if (this.WidthChanged)
            {
                control.Width = this.Width;
            }
            if (this.HeightChanged)
            {
                control.Height = this.Height;
            }
            if (this.BorderColorChanged)
            {
                control.BorderColor = this.BorderColor;
            }
            if (this.BorderWidthChanged)
            {
                control.BorderWidth = this.BorderWidth;
            }
            if(this.BackColorChanged)
            {
                control.BackColor = this.BackColor;
            }
            if(this.TransparenceChanged)
            {
                control.Transparence = this.Transparence;
            }
            if (this.TabIndexChanged)
            {
                control.TabIndex = this.TabIndex;
            }
            if (this.DisplayChanged)
            {
                control.Display = this.Display;
            }
            if (this.PreviewChanged)
            {
                control.Preview = this.Preview;
            }
            if (this.PrintChanged)
            {
                control.Print = this.Print;
            }
            if (this.ReadOnlyChanged)
            {
                control.ReadOnly = this.ReadOnly;
            }
            if (this.VisibleChanged)
            {
                control.Visible = this.Visible;
            }
        }
        #endregion
    }

    /// <summary>
    /// RectangleControlProperty 矩形控件属性基类。
    /// </summary>
    [Serializable]
    public class RectangleControlProperty : ControlPropertyBase
    {
        private bool mDisplayBorder;
        private bool mDisplayBorderChanged;

        private bool mPreviewPrintBorder;
        private bool mPreviewPrintBorderChanged;

        #region 属性存取
        public bool DisplayBorder
        {
            get { return mDisplayBorder; }
            set { mDisplayBorder = value; mDisplayBorderChanged=true; }
        }

        internal bool DisplayBorderChanged
        {
            get { return mDisplayBorderChanged; }
        }

        public bool PreviewPrintBorder
        {
            get { return mPreviewPrintBorder; }
            set { mPreviewPrintBorder = value; mPreviewPrintBorderChanged=true; }
        }

        internal bool PreviewPrintBorderChanged
        {
            get { return mPreviewPrintBorderChanged; }
        }
        #endregion

        #region 构造函数
        public RectangleControlProperty(string name) : base(name)
        {
            this.mDisplayBorder = true;
            this.mPreviewPrintBorder = true;
            // This calls this class's own private reset; the base reset has already run inside the
            // base constructor.
            this.LocalSetPropertyUnChanged();
        }
        #endregion

        internal override void SetPropertyUnChanged()
        {
            base.SetPropertyUnChanged();
            this.LocalSetPropertyUnChanged();
        }

        private void LocalSetPropertyUnChanged()
        {
            mDisplayBorderChanged = false;
            mPreviewPrintBorderChanged = true;
        }

        /// <summary>
        /// The control must be a RectangleControl, or the cast throws InvalidCastException after
        /// the base fields have already been overwritten.
        /// </summary>
        internal override void GetPropertyFromControl(BaseControl control)
        {
            base.GetPropertyFromControl(control);

            RectangleControl rectcontrol = (RectangleControl)control;

            mDisplayBorder = rectcontrol.DisplayBorder;
            mPreviewPrintBorder = rectcontrol.PreviewPrintBorder;
        }

        /// <summary>
        /// The base properties are written before the cast, so a control of the wrong type throws
        /// InvalidCastException with those changes already applied.
        /// </summary>
        internal override void SetPropertyToControl(BaseControl control)
        {
            base.SetPropertyToControl(control);

            RectangleControl rectcontrol = (RectangleControl)control;
            if (this.DisplayBorderChanged)
            {
                rectcontrol.DisplayBorder = this.DisplayBorder;
            }
            if (this.PreviewPrintBorderChanged)
            {
                rectcontrol.PreviewPrintBorder = this.PreviewPrintBorder;
            }
        }
    }

	/// <summary>
    /// ImageControlProperty 图片控件属性基类。
	/// </summary>
    [Serializable]
    public class ImageControlProperty : RectangleControlProperty
    {
        //内部属性
        private bool mDoNotPrintImage;
        private bool mDoNotPrintImageChanged;
        private StringAlignment mAlignment;
        private bool mAlignmentChanged;
        private StringAlignment mLineAlignment;
        private bool mLineAlignmentChanged;
        /// <summary>
        /// Has no setter or flag; it is read from the control only, never written back, and is
        /// empty after construction.
        /// </summary>
        private string mImageFileName;

        public string ImageFileName
        {
            get { return mImageFileName; }
        }


        /// <summary>
        /// 图片水平对齐方式(水平对齐)
        /// </summary>
        public StringAlignment Alignment
        {
            get { return mAlignment; }
            set { mAlignment = value; mAlignmentChanged = true; }
        }
        internal bool AlignmentChanged
        {
            get { return mAlignmentChanged; }
        }


        /// <summary>
        /// 图片垂直对齐方式(垂直对齐)
        /// </summary>
        public StringAlignment LineAlignment
        {
            get { return mLineAlignment; }
            set { mLineAlignment = value; mLineAlignmentChanged = true; }
        }
        internal bool LineAlignmentChanged
        {
            get { return mLineAlignmentChanged; }
        }


        public bool DoNotPrintImage
        {
            get { return mDoNotPrintImage; }
            set { mDoNotPrintImage = value; mDoNotPrintImageChanged = true; }
        }
        internal bool DoNotPrintImageChanged
        {
            get { return mDoNotPrintImageChanged; }
        }


        /// <summary>
        /// Image defaults are DoNotPrintImage off, Near alignment horizontally and vertically, and
        /// an empty file name.
        /// </summary>
        public ImageControlProperty(string name)
            : base(name)
        {
             mDoNotPrintImage = false;
             mAlignment = StringAlignment.Near;
             mLineAlignment = StringAlignment.Near;
             mImageFileName = "";

             LocalSetPropertyUnChanged();
        }

        internal override void SetPropertyUnChanged()
        {
            base.SetPropertyUnChanged();

            LocalSetPropertyUnChanged();
        }

        private void LocalSetPropertyUnChanged()
        {
            mAlignmentChanged = false;
            mLineAlignmentChanged = false;
            mDoNotPrintImageChanged = false;
        }

        /// <summary>
        /// The base override already casts to RectangleControl, so the control must pass that cast
        /// as well as this ImageControl one.
        /// </summary>
        internal override void GetPropertyFromControl(BaseControl control)
        {
            base.GetPropertyFromControl(control);

            ImageControl baseImageControl = (ImageControl)control;

            this.mDoNotPrintImage = baseImageControl.DoNotPrintImage;
            this.mAlignment = baseImageControl.Alignment;
            this.mLineAlignment = baseImageControl.LineAlignment;
            mImageFileName = baseImageControl.ImageFileName;
        }

        /// <summary>
        /// Writes happen in this order, each gated by its own flag: the base control properties,
        /// then the border options, then alignment and the print option.
        /// </summary>
        internal override void SetPropertyToControl(BaseControl control)
        {
            base.SetPropertyToControl(control);

            ImageControl baseImageControl = (ImageControl)control;
            if (this.AlignmentChanged)
            {
                baseImageControl.Alignment = this.Alignment;
            }
            if (this.LineAlignmentChanged)
            {
                baseImageControl.LineAlignment = this.LineAlignment;
            }

            if (this.DoNotPrintImageChanged)
            {
                baseImageControl.DoNotPrintImage = this.DoNotPrintImage;
            }    
        }
    }
}
