/*
 * Holds the editable settings of one automatic alignment line on the editor's alignment-line
 * design area. These are a decimal position, two flags recording whether that position has been
 * assigned and whether it has changed, and a list of related control names. The class derives from
 * LineControlProperty but redeclares many inherited line settings with new and Browsable(false),
 * so they stay out of the property grid while Location appears under the layout category. The
 * overridden hooks supply a fresh instance for cloning, copy this class's values into it, clear
 * the changed flag and bind the property object to AlignLineControl. Each hook turns a failure
 * into a TMSException carrying a context string.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;

using NordaTor.TMS.Common.Controls;
using NordaTor.TMS.Common.ControlPropertyManage.PropertyAttributeHelper;
using NordaTor.TMS.Common.AppException;

namespace NordaTor.TMS.Common.ControlPropertyManage.ControlPropertis
{
    /// <summary>
    /// 编辑界面自动对齐线设计区上自动对齐线控件的属性。
    /// </summary>
    [Serializable()]
    public class AlignLineControlProperty : LineControlProperty, ICloneable
    {
        /// <summary>
        /// 对齐线的位置
        /// </summary>
        private decimal mLocation;
        /// <summary>
        /// 控件的Location属性是否被已定义（即已经被赋值，能够从属性对象中获取）
        /// </summary>
        private bool mLocationDefined;
        /// <summary>
        /// 控件的Location属性是否被改变过
        /// </summary>
        private bool mLocationChanged;
        
        /// <summary>
        /// 相关的控件
        /// </summary>
        private List<string> mRelatedAlignControls;

        /// <summary>
        /// 对齐线的位置
        /// </summary>
        [ChinesePropertyName("位置")]
        [Category("\t\t\t\t\t布局")]
        [Description("对齐线的位置。")]
        [DefaultValue(typeof(decimal), "10")]
        [PropertyOrder(101)]
        public decimal Location
        {
            // A plain field access: assigning Location does not set mLocationChanged, so code that
            // edits the position must set LocationChanged itself. SetPropertyUnchanged clears it
            // again.
            get { return mLocation; }
            set { mLocation = value; }
        }

        /// <summary>
        /// 控件的Location属性是否被已定义（即已经被赋值，能够从属性对象中获取）
        /// </summary>
        [Browsable(false)]
        public bool LocationDefined
        {
            // Only stored here. Nothing in this class sets it to true; the constructor starts it
            // at false and CustomClone copies it.
            get { return mLocationDefined; }
            set { mLocationDefined = value; }
        }

        /// <summary>
        /// 控件的Location属性是否被改变过
        /// </summary>
        [Browsable(false)]
        public bool LocationChanged
        {
            get { return mLocationChanged; }
            set { mLocationChanged = value; }
        }

        /// <summary>
        /// 相关的控件
        /// </summary>
        [Browsable(false)]
        public List<string> ReleatedAlignControls
        {
            // Returns the live list, so adding names through the getter changes this object. The
            // constructor starts it as an empty list, so it is null only if a caller assigns null.
            get { return mRelatedAlignControls; }
            set { mRelatedAlignControls = value; }
        }

        #region 隐藏实体类中属性

        /// <summary>
        /// 控件的名称。
        /// </summary>
        [Browsable(false)]
        public new string Name
        {
            // This and the following redeclarations only forward to the base property and add
            // Browsable(false). The value still lives in the base class, so a reference typed as
            // the base class reads and writes the same data.
            get { return base.Name; }
            set { base.Name = value; }
        }

        /// <summary>
        /// 控件是否被锁定，如果是锁定状态则控件不受鼠标操作的影响
        /// </summary>
        [Browsable(false)]
        public new bool Locked
        {
            get { return base.Locked; }
            set { base.Locked = value; }
        }

        /// <summary>
        /// 控件的描述
        /// </summary>
        [Browsable(false)]
        public new string Alias
        {
            get { return base.Alias; }
            set { base.Alias = value; }
        }

        /// <summary>
        /// 在属性窗口中是否要显示Name属性
        /// </summary>
        public new bool DisplayNamePropertyInPropertyGrid
        {
            // The getter always reports false and the setter discards what it is given, so the
            // Name row is never requested for this object.
            get { return false; }
            set {  }
        }

        /// <summary>
        /// 背景色
        /// </summary>
        [Browsable(false)]
        public new System.Drawing.Color BackColor
        {
            get { return base.BackColor; }
            set { base.BackColor = value; }
        }

        /// <summary>
        /// 在打印时，是否要打印此控件
        /// </summary>
        [Browsable(false)]
        public new bool Print
        {
            get { return base.Print; }
            set { base.Print = value; }
        }

        /// <summary>
        /// 起始点的横坐标
        /// </summary>
        [Browsable(false)]
        public new decimal StartPositionX
        {
            get { return base.StartPositionX; }
            set { base.StartPositionX = value; }
        }

        /// <summary>
        /// 起始点的纵坐标
        /// </summary>
        [Browsable(false)]
        public new decimal StartPositionY
        {
            get { return base.StartPositionY; }
            set { base.StartPositionY = value; }
        }

        /// <summary>
        /// 结束点的横坐标
        /// </summary>
        [Browsable(false)]
        public new decimal EndPositionX
        {
            get { return base.EndPositionX; }
            set { base.EndPositionX = value; }
        }

        /// <summary>
        /// 结束点的纵坐标
        /// </summary>
        [Browsable(false)]
        public new decimal EndPositionY
        {
            get { return base.EndPositionY; }
            set { base.EndPositionY = value; }
        }

        /// <summary>
        /// 制表符的顺序
        /// </summary>
        [Browsable(false)]
        public new int TabIndex
        {
            get { return base.TabIndex; }
            set { base.TabIndex = value; }
        }

        #endregion

        /// <summary>
        /// 当前类的全称
        /// </summary>
        private string ClassName
        {
            get
            {
                // Used only as the prefix of the context strings that the catch blocks below add
                // to errors.
                return "NordaTor.TMS.Common.ControlPropertyManage.ControlPropertis.";
            }
        }

        #region 属性构造函数

        /// <summary>
        /// 初始化属性类
        /// </summary>
        public AlignLineControlProperty()
        {
            // The position starts at 0 with both flags false, meaning no position has been
            // assigned yet.
            mLocation = 0;
            mLocationChanged = false;
            mLocationDefined = false;
            // Starts as an empty list rather than null, so callers can add related control names
            // without checking.
            mRelatedAlignControls = new List<string>();
            // Sets the inherited type tag to "AlignLine".
            mTypeIdentity = "AlignLine";

        }

        #endregion

        #region 克隆当前的属性对象

        /// <summary>
        /// 返回属性对象实例，便于自定义属性对象自身克隆方法中创建新属性实例。
        /// </summary>
        /// <returns>属性对象实例</returns>
        protected override ControlProperty GetCloneControlProperty()
        {
            //当前方法的名称
            string refCurMethodName = ClassName + ".GetCloneControlProperty()在 " + "返回属性对象实例" + " 时出现错误！";

            //创建新属性实例并初始化
            try
            {
                // Returns a default instance; the values of this object are copied into it by
                // CustomClone.
                return new AlignLineControlProperty();
            }
            catch (TMSException tmsExc)
            {
                // An existing TMSException is not wrapped again; this method's context is appended
                // to its AddtionalInfo list, so the list grows by one entry per method the error
                // passes through.
                tmsExc.AddtionalInfo.Add(refCurMethodName);
                throw tmsExc;
            }
            catch (Exception exc)
            {
                // Any other exception becomes a new TMSException, and only its message text is
                // carried into the new text.
                TMSException tmsExc = new TMSException(refCurMethodName + "错误描述： " + exc.Message);
                throw tmsExc;
            }
        }

        /// <summary>
        /// 自定义的对象自身克隆方法：克隆自身属性到新属性对象中
        /// </summary>
        /// <param name="controlProperty">新属性对象，用于接收克隆的属性</param>
        protected override void CustomClone(ControlProperty controlProperty)
        {
            //当前方法的名称
            string refCurMethodName = ClassName + ".CustomClone()在 " + "自定义的对象自身克隆方法" + " 时出现错误！";

            try
            {
                // The base copy runs first so that inherited line settings are in place before
                // this class's own values are added.
                base.CustomClone(controlProperty);

                // The target must be an AlignLineControlProperty; any other type makes this cast
                // throw, and the second catch below reports that as a TMSException.
                AlignLineControlProperty alertControlProperty = (AlignLineControlProperty)controlProperty;
                // The position and both flags are copied as they are, so a clone of a changed line
                // also counts as changed until SetPropertyUnchanged is called on it.
                alertControlProperty.Location = mLocation;
                alertControlProperty.mLocationChanged = mLocationChanged;
                alertControlProperty.mLocationDefined = mLocationDefined;
            }
            catch (TMSException tmsExc)
            {
                tmsExc.AddtionalInfo.Add(refCurMethodName);
                throw tmsExc;
            }
            catch (Exception exc)
            {
                TMSException tmsExc = new TMSException(refCurMethodName + "错误描述： " + exc.Message);
                throw tmsExc;
            }
        }
        #endregion

        #region 设置变化的属性
        /// <summary>
        /// 设置属性对象的各个 *Changed 属性为false。
        /// </summary>
        public override void SetPropertyUnchanged()
        {
            //当前方法的名称
            string refCurMethodName = ClassName + ".SetPropertyUnchanged()在 " + "设置属性对象的各个 *Changed 属性为false。" + " 时出现错误！";

            try
            {
                // The base call clears the inherited changed flags; this class adds only the flag
                // for its own Location.
                base.SetPropertyUnchanged();

                this.LocationChanged = false;
            }
            catch (TMSException tmsExc)
            {
                tmsExc.AddtionalInfo.Add(refCurMethodName);
                throw tmsExc;
            }
            catch (Exception exc)
            {
                TMSException tmsExc = new TMSException(refCurMethodName + "错误描述： " + exc.Message);
                throw tmsExc;
            }
        }
        #endregion

        #region 设置控件类型
        /// <summary>
        /// 设置与本属性对象对应的控件的类型
        /// </summary>
        protected override void SetReleateControlType()
        {
            //当前方法的名称
            string refCurMethodName = ClassName + ".SetReleateControlType()在 " + "设置与本属性对象对应的控件的类型" + " 时出现错误！";

            try
            {
                // Records AlignLineControl as the control type that this property object
                // describes.
                mReleateControlType = typeof(AlignLineControl);
            }
            catch (TMSException tmsExc)
            {
                tmsExc.AddtionalInfo.Add(refCurMethodName);
                throw tmsExc;
            }
            catch (Exception exc)
            {
                TMSException tmsExc = new TMSException(refCurMethodName + "错误描述： " + exc.Message);
                throw tmsExc;
            }
        }
        #endregion
    }
}
