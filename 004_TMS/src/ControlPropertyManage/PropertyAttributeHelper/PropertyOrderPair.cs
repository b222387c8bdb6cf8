/*
 * Pairs a property name with a sort order so that a list of pairs can be sorted by order and then
 * by name; only the name is exposed, and the order is read only inside CompareTo. The comparison
 * casts the other object to PropertyOrderPair, so sorting a collection that holds other types or
 * nulls fails, and that failure is logged and rethrown as TMSException.
 */
using System;

using NordaTor.TMS.Common.Controls;
using NordaTor.TMS.Common.AppException;
using NordaTor.Utility;

namespace NordaTor.TMS.Common.ControlPropertyManage.PropertyAttributeHelper
{
    public class PropertyOrderPair:System.IComparable
    {
        #region 私有属性

        private int _order;
        private string _name;

        #endregion

        #region 公共属性
        /// <summary>
        /// 属性的名称
        /// </summary>
        public string Name
        {
            get
            {
                return _name;
            }
        }
        #endregion

        #region 构造函数
        /// <summary>
        /// 属性次序和属性名称的配对的构造函数
        /// </summary>
        /// <param name="name">属性名称</param>
        /// <param name="order">属性次序</param>
        public PropertyOrderPair(string name, int order)
        {
            _order = order;
            _name = name;
        }
        #endregion

        #region 私有方法

        private string ClassName 
        {
            get 
            {
                return "NordaTor.TMS.Common.ControlPropertyManage.PropertyAttributeHelper.PropertyOrderPair";
            }
        }
        #endregion

        #region IComparable 成员

        /// <summary>
        /// Sorts ascending by order, then by name with string.Compare: ("B", 2) against ("A", 5)
        /// returns -1 because 5 &gt; 2, while ("Alpha", 3) against ("Beta", 3) falls through to the
        /// name comparison and returns a negative value.
        /// </summary>
        public int  CompareTo(object obj)
        {
            string errorMsg = ClassName + ".()在  时出现错误！";
            try
            {
                int order = ((PropertyOrderPair)obj)._order;
                if (order == this._order)
                    {
                        string name = ((PropertyOrderPair)obj)._name;
                        return string.Compare(this._name, name);
                    }
                  else
                    {
                        if (order > this._order)
                        {
                            return -1;
                        }
                        else
                        {
                            return 1;
                        }
                    }
            }
            catch (System.Exception e)
            {
                TMSException ex = new TMSException(errorMsg + "错误描述： " + e.Message);
                ErrorLog.LogErrorInfo(BaseAppInfo.ErrorLogFile, errorMsg + "错误信息：" + e.Message);
                throw ex;
            }
            
        }

        #endregion
    }
}
