/*
 * Moves a line control's two end points between the control and its LineControlProperty object.
 * GetProperty copies StartPoint and EndPoint into the property object and marks each coordinate as
 * defined and unchanged. CheckPropertyChanged sets a coordinate's defined flag false when it
 * differs from a given control. SetPositionAndSize writes back only the coordinates whose changed
 * flag is set, or all of them when flag is true, and SetChangedToFalse resets those changed flags.
 * Every method casts its arguments to the line types, so any other control or property type throws
 * InvalidCastException, which the catch blocks log and rethrow as TMSException.
 */
using System;
using NordaTor.TMS.Common.Controls;
using System.Drawing;
using NordaTor.TMS.Common.AppException;
using NordaTor.Utility;
using NordaTor.TMS.Common.ControlPropertyManage.ControlPropertis;

namespace NordaTor.TMS.Common.ControlPropertyManage.PropertyOperater
{
    /// <summary>
    /// 直线控件属性操作类
    /// </summary>
    /// <remarks>文件名：App_Common/ControlPropertyManage/PropertyOperater/LinePropertyOperater.ext.cs</remarks>
    public class LinePropertyOperater : ControlPropertyOperater
    {
        #region 重写基类的方法

        /// <summary>
        /// 获取控件的属性，应用到属性对象上
        /// </summary>
        /// <param name="control">当前选中的控件</param>
        /// <param name="controlProperty">控件属性</param>
        protected override void GetProperty(BaseControl control, ControlProperty controlProperty)
        {
            try
            {
                // 先调用基类的方法
                base.GetProperty(control, controlProperty);

                LineControl line = (LineControl)control;

                // 强制转型
                LineControlProperty lineProperty = (LineControlProperty)controlProperty;

                // 获取起点坐标
                lineProperty.StartPosition = line.StartPoint;
                // Each coordinate carries two flags. Defined starts true because the value was
                // just read from the control, and Changed starts false because nothing has been
                // edited yet; SetPositionAndSize later uses Changed to decide what to write back.
                lineProperty.StartPositionXDefined = true;
                lineProperty.StartPositionXChanged = false;
                lineProperty.StartPositionYDefined = true;
                lineProperty.StartPositionYChanged = false;

                // 获取终点坐标
                lineProperty.EndPosition = line.EndPoint;
                lineProperty.EndPositionXDefined = true;
                lineProperty.EndPositionXChanged = false;
                lineProperty.EndPositionYDefined = true;
                lineProperty.EndPositionYChanged = false;
            }
            catch (Exception ex)
            {
                // Only the message text of the original exception goes into the log and into the
                // TMSException; its type and stack trace are not passed on.
                string proc = GetType().FullName + ".GetProperty()在 获取控件的属性，应用到属性对象上 时出现错误！";
                ErrorLog.LogErrorInfo(BaseAppInfo.ErrorLogFile, proc + "\r\n错误信息：" + ex.Message);

                TMSException myEx = new TMSException(proc + "错误描述： " + ex.Message);
                throw myEx;
            }
        }
        /// <summary>
        /// 审查控件与属性对象的对应属性是否相同，若不相同，设置属性对象相应的标志
        /// </summary>
        /// <param name="control">当前选中的控件</param>
        /// <param name="controlProperty">控件属性</param>
        protected override void CheckPropertyChanged(BaseControl control, ControlProperty controlProperty)
        {
            try
            {
                // 先调用基类的方法
                base.CheckPropertyChanged(control, controlProperty);

                // Each *Defined flag below ends true only when the property object's coordinate
                // equals this control's. For example, a property start of (10,20) against a
                // control start of (10,25) leaves StartPositionXDefined true and
                // StartPositionYDefined false.
                LineControl line = (LineControl)control;

                // 强制转型
                LineControlProperty lineProperty = (LineControlProperty)controlProperty;

                // 起点坐标
                lineProperty.StartPositionXDefined = (lineProperty.StartPosition.X == line.StartPoint.X);
                lineProperty.StartPositionYDefined = (lineProperty.StartPosition.Y == line.StartPoint.Y);

                // 终点坐标
                lineProperty.EndPositionXDefined = (lineProperty.EndPosition.X == line.EndPoint.X);
                lineProperty.EndPositionYDefined = (lineProperty.EndPosition.Y == line.EndPoint.Y);
            }
            catch (Exception ex)
            {
                string proc = GetType().FullName + ".CheckPropertyChanged()在 审查控件与属性对象的对应属性是否相同，若不相同，设置属性对象相应的标志 时出现错误！";
                ErrorLog.LogErrorInfo(BaseAppInfo.ErrorLogFile, proc + "\r\n错误信息：" + ex.Message);

                TMSException myEx = new TMSException(proc + "错误描述： " + ex.Message);
                throw myEx;
            }
        }
        /// <summary>
        /// 设置控件的位置和大小
        /// </summary>
        /// <param name="control">当前选中的控件</param>
        /// <param name="controlProperty">控件属性</param>
        /// <param name="flag">是否要设置所有属性</param>
        protected override void SetPositionAndSize(BaseControl control, ControlProperty controlProperty, bool flag)
        {
            try
            {
                // StartPoint and EndPoint return PointF values, which are structs, so a single
                // coordinate is changed by assigning a whole new point. That point is built from
                // the new value plus the control's current other coordinate.
                LineControl line = (LineControl)control;

                // 强制转型
                LineControlProperty lineProperty = (LineControlProperty)controlProperty;

                // 起点
                if (lineProperty.StartPositionXChanged || flag)
                {
                    line.StartPoint = new PointF(
                        lineProperty.StartPosition.X,
                        line.StartPoint.Y
                        );
                }
                // This reads line.StartPoint after the X update above, so when both flags are set
                // both coordinates are applied. With only the Y flag set, a control start of
                // (10,20) and a property start of (30,40) give (10,40).
                if (lineProperty.StartPositionYChanged || flag)
                {
                    line.StartPoint = new PointF(
                        line.StartPoint.X,
                        lineProperty.StartPosition.Y
                        );
                }

                // 终点
                if (lineProperty.EndPositionXChanged || flag)
                {
                    line.EndPoint = new PointF(
                        lineProperty.EndPosition.X,
                        line.EndPoint.Y
                        );
                }
                // The end point follows the same pattern as the start point, X first and then Y,
                // so each coordinate can be applied on its own.
                if (lineProperty.EndPositionYChanged || flag)
                {
                    line.EndPoint = new PointF(
                        line.EndPoint.X,
                        lineProperty.EndPosition.Y
                        );
                }
            }
            catch (Exception ex)
            {
                string proc = GetType().FullName + ".SetPositionAndSize()在 设置控件的位置和大小 时出现错误！";
                ErrorLog.LogErrorInfo(BaseAppInfo.ErrorLogFile, proc + "\r\n错误信息：" + ex.Message);

                TMSException myEx = new TMSException(proc + "错误描述： " + ex.Message);
                throw myEx;
            }
        }
        /// <summary>
        /// 将属性对象的 *Changed 属性设置为false
        /// </summary>
        /// <param name="property">属性对象</param>
        public override void SetChangedToFalse(BaseProperty property)
        {
            try
            {
                // 先调用基类的方法
                base.SetChangedToFalse(property);

                // Only the four end-point Changed flags are cleared here; the Defined flags keep
                // whatever GetProperty or CheckPropertyChanged last left in them.
                LineControlProperty lineProperty = (LineControlProperty)property;
                lineProperty.StartPositionXChanged = false;
                lineProperty.StartPositionYChanged = false;
                lineProperty.EndPositionXChanged = false;
                lineProperty.EndPositionYChanged = false;
            }
            catch (Exception ex)
            {
                string proc = GetType().FullName + ".SetChangedToFalse()在 将属性对象的 *Changed 属性设置为false 时出现错误！";
                ErrorLog.LogErrorInfo(BaseAppInfo.ErrorLogFile, proc + "\r\n错误信息：" + ex.Message);

                TMSException myEx = new TMSException(proc + "错误描述： " + ex.Message);
                throw myEx;
            }
        }
        #endregion
    }
}
