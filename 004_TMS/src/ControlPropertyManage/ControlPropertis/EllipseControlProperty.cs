/*
 * Property object for the ellipse control. It reuses every rectangle property, including the
 * DisplayBorder and PreviewPrintBorder handling, by deriving from RectangleControlProperty. It
 * changes only three things: the blank instance handed back for cloning, the control type it is
 * tied to, and its type identity.
 */
using System;

using NordaTor.TMS.Common.Controls;

namespace NordaTor.TMS.Common.ControlPropertyManage.ControlPropertis
{
    /// <summary>
    /// 椭圆的属性类。
    /// </summary>
    [Serializable]
    public class EllipseControlProperty: RectangleControlProperty, System.ICloneable
    {
        #region 附加属性定义

        /// <summary>
        /// 类的名字。
        /// </summary>
        private string ClassName
        {
            // Yields the namespace prefix with a trailing dot, not the bare class name. For
            // example, a FullName of
            // "NordaTor.TMS.Common.ControlPropertyManage.ControlPropertis.EllipseControlProperty"
            // gives "NordaTor.TMS.Common.ControlPropertyManage.ControlPropertis.", which the error
            // messages below then extend with a method name.
            get
            {
                string className = this.GetType().FullName;
                className = className.Substring(0, className.LastIndexOf('.') + 1);
                return className;
            }
        }

        #endregion

        #region 与属性相关方法定义

        /// <summary>
        /// 返回属性对象实例。
        /// </summary>
        /// <returns>属性对象实例。</returns>
        protected override ControlProperty GetCloneControlProperty()
        {
            string msg = ClassName + ".GetCloneControlProperty()在 返回属性对象实例 时出现错误！";
            try
            {
                // Returns a new default-constructed EllipseControlProperty; no values are copied
                // here, so the instance carries only what the constructor sets.
                return new EllipseControlProperty();
            }
            catch (AppException.TMSException exp)
            {
                // A TMSException already raised is rethrown with this method's context appended;
                // any other exception is replaced by a new TMSException whose text includes the
                // original message.
                exp.AddtionalInfo.Add(msg);   //添加其他信息
                throw exp;
            }
            catch (Exception exp)
            {
                AppException.TMSException ex = new AppException.TMSException(msg + "错误描述： " + exp.Message);
                throw ex;
            }
        }
        /// <summary>
        /// 设置与本属性对象对应的控件的类型。
        /// </summary>
        protected override void SetReleateControlType()
        {
            string msg = ClassName + ".SetReleateControlType()在 设置与本属性对象对应的控件的类型 时出现错误！";
            try
            {
                // Ties this property object to EllipseControl, so it no longer points at
                // RectangleControl, which the base class sets in its own override.
                this.mReleateControlType = typeof(EllipseControl);
            }
            catch (AppException.TMSException exp)
            {
                exp.AddtionalInfo.Add(msg);   //添加其他信息
                throw exp;
            }
            catch (Exception exp)
            {
                AppException.TMSException ex = new AppException.TMSException(msg + "错误描述： " + exp.Message);
                throw ex;
            }
        }
        #endregion

        #region 构造函数定义

        /// <summary>
        /// 属性类的构造函数
        /// </summary>
        public EllipseControlProperty()
        {
            // The base RectangleControlProperty constructor runs first and sets "Rectangle"; these
            // assignments overwrite it, so an ellipse ends up identified as "Ellipse" and still
            // cannot take input data.
            this.mTypeIdentity = "Ellipse";
            this.mCanInputData = false;
        }

        #endregion
    }
}
