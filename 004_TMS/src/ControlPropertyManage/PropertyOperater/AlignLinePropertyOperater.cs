/*
 * Extends the line property operator with the alignment line's own data, its location in
 * millimetres and the ids of its related controls. Each override runs the base step first and then
 * handles those extra members, so the ordinary line properties are always processed before the
 * special ones. GetProperty copies control state into the property object, CheckPropertyChanged
 * compares the two, SetProperty writes values back to the control, and SetChangedToFalse clears
 * the change flag. Every method logs any failure to the error log and rethrows it as a
 * TMSException that carries the class name and the original message.
 */
using System;
using System.Reflection;
using System.Windows.Forms;
using NordaTor.TMS.Common.Controls;
using NordaTor.TMS.Common.ControlPropertyManage.ControlPropertis;
using NordaTor.Utility;

namespace NordaTor.TMS.Common.ControlPropertyManage.PropertyOperater
{
    /// <summary>
    /// 对齐参考线 的控件属性操作类。
    /// 
    /// 功能包括：
    ///     1、能够对 对齐参考线 的属性进行一些操作。
    /// </summary>
    public class AlignLinePropertyOperater : LinePropertyOperater
    {
        #region 属性获取、设置、比较操作:

        /// <summary>
        /// 获取 对齐参考线 控件属性
        /// </summary>
        /// <param name="control">要获取属性的控件。</param>
        /// <param name="controlProperty">目标 控件属性 对象。</param>
        protected override void GetProperty(BaseControl control, ControlProperty controlProperty)
        {
            try
            {
                // The base call fills the inherited line properties; the casts below then throw
                // InvalidCastException if the control or property object is of another type, which
                // the catch block wraps.
                base.GetProperty(control, controlProperty);
                //在这里，只要考虑 AlignLineControl与 AlignLineControlProperty 类中特殊 属性的生成。
                AlignLineControl c = (AlignLineControl)control;
                AlignLineControlProperty pro = (AlignLineControlProperty)controlProperty;
                pro.Location = c.LocationMM;
                // Location is flagged as both changed and defined right after it is read, so a
                // later SetProperty with flag false still writes it back to the control.
                pro.LocationChanged = true;
                pro.LocationDefined = true;
                //修改 controlProperty 对象的 ReleatedAlignControls 属性
                foreach (string Id in c.RelatedControls.Keys)
                {
                    // Ids are appended to whatever the list already holds; the list is not cleared
                    // here, so ids added before this call stay in it.
                    pro.ReleatedAlignControls.Add(Id);
                }
            }
            catch (Exception e)
            {
                // GetType().FullName names the runtime type, so a subclass that inherits this
                // method reports its own name in the message.
                string msg = GetType().FullName + ".GetProperty()在 获取控件的属性，应用到属性对象上 时出现错误！";
                ErrorLog.LogErrorInfo(BaseAppInfo.ErrorLogFile, msg + "\r\n错误信息：" + e.Message);
                TMS.Common.AppException.TMSException tmsEx = new TMS.Common.AppException.TMSException(msg + "错误描述： " + e.Message);
                throw tmsEx;
            }
        }


        /// <summary>
        /// 对比 对齐参考线 属性控件属性，若不相同，设置属性对象相应的标志
        /// </summary>
        /// <param name="control">用以对比的控件。</param>
        /// <param name="controlProperty">用以对比的 控件属性 对象。</param>
        protected override void CheckPropertyChanged(BaseControl control, ControlProperty controlProperty)
        {
            try
            {
                // The base comparison runs first; only the location comparison is added here, and
                // the related control ids are not compared.
                base.CheckPropertyChanged(control, controlProperty);
                //在这里，只要考虑 AlignLineControl与 AlignLineControlProperty 类中特殊 属性的比较
                AlignLineControl c = (AlignLineControl)control;
                AlignLineControlProperty pro = (AlignLineControlProperty)controlProperty;
                // LocationDefined becomes true only when the stored location equals the control's
                // current LocationMM; LocationChanged is left as it is.
                pro.LocationDefined = pro.Location == c.LocationMM;
            }
            catch (Exception e)
            {
                string msg = GetType().FullName + ".CheckPropertyChanged()在 审查控件与属性对象的对应属性是否相同，若不相同，设置属性对象相应的标志 时出现错误！";
                ErrorLog.LogErrorInfo(BaseAppInfo.ErrorLogFile, msg + "\r\n错误信息：" + e.Message);
                TMS.Common.AppException.TMSException tmsEx = new TMS.Common.AppException.TMSException(msg + "错误描述： " + e.Message);
                throw tmsEx;
            }
        }


        /// <summary>
        /// 将 对齐参考线 控件属性设置到 储存有 控件属性 的Hashtable(作为 ControlProperty 的成员)中。
        /// </summary>
        /// <param name="control">要设置属性的控件。</param>
        /// <param name="controlProperty">用以存储属性的 控件属性 对象。</param>
        /// <param name="flag">两个选择：
        ///     true：将 对象属性 无条件 设置为 控件属性。即：设置所有属性；
        ///     false：将 对象属性 有条件 设置为 控件属性。即：只设置有变化的属性。
        /// </param>
        protected override void SetProperty(BaseControl control, ControlProperty controlProperty, bool flag)
        {
            try
            {
                base.SetProperty(control, controlProperty, flag);
                //在这里，只要考虑 AlignLineControl与 AlignLineControlProperty 类中特殊 属性 的设置
                AlignLineControl c = (AlignLineControl)control;
                AlignLineControlProperty pro = (AlignLineControlProperty)controlProperty;
                // Location is written when flag is true, which forces every property, or when
                // LocationChanged is set; with flag false and LocationChanged false the control
                // keeps its location.
                if ((pro.LocationChanged) || flag)
                    c.LocationMM = pro.Location;
            }
            catch (Exception e)
            {
                string msg = GetType().FullName + ".SetProperty()在 将属性对象设置到控件上 时出现错误！";
                ErrorLog.LogErrorInfo(BaseAppInfo.ErrorLogFile, msg + "\r\n错误信息：" + e.Message);
                TMS.Common.AppException.TMSException tmsEx = new TMS.Common.AppException.TMSException(msg + "错误描述： " + e.Message);
                throw tmsEx;
            }
        }


        /// <summary>
        /// 将属性对象的 *Changed 属性设置为false
        /// </summary>
        /// <param name="property">要设置的属性对象。</param>
        public override void SetChangedToFalse(BaseProperty property)
        {
            try
            {
                // The base call clears the inherited change flags; only the location flag is added
                // here.
                base.SetChangedToFalse(property);
                AlignLineControlProperty pro = (AlignLineControlProperty)property;
                pro.LocationChanged = false;
            }
            catch (Exception e)
            {
                string msg = GetType().FullName + ".SetChangedToFalse()在 将属性对象的 *Changed 属性设置为false 时出现错误！";
                ErrorLog.LogErrorInfo(BaseAppInfo.ErrorLogFile, msg + "\r\n错误信息：" + e.Message);
                TMS.Common.AppException.TMSException tmsEx = new TMS.Common.AppException.TMSException(msg + "错误描述： " + e.Message);
                throw tmsEx;
            }
        }
        #endregion
    }
}
