/*
 * Acts as the type converter that lets a property grid expand an object and list its properties in
 * a set order. GetProperties reads each property's PropertyOrderAttribute and pairs the property
 * name with its Order, using 0 when the attribute is absent. It sorts the pairs by
 * PropertyOrderPair's own comparison, then reorders the descriptor collection by the resulting
 * list of names. Any failure is logged and rethrown as TMSException.
 */
using System;
using System.Collections;
using System.ComponentModel;
using NordaTor.Utility;
using NordaTor.TMS.Common.AppException;

namespace NordaTor.TMS.Common.ControlPropertyManage.PropertyAttributeHelper
{
    /// <summary>
    /// 属性排序类
    /// </summary>
    public class PropertySorter : ExpandableObjectConverter
    {
        /// <summary>
        /// 类名
        /// </summary>
        private string ClassName
        {
            get
            {
                return "NordaTor.TMS.Common.ControlPropertyManage.PropertyAttributeHelper.PropertySorter";
            }
        }

        /// <summary>
        /// 重载
        /// </summary>
        /// <param name="context`"></param>
        /// <returns></returns>
        public override bool GetPropertiesSupported(ITypeDescriptorContext context)
        {
            // Returning true tells the designer the object can be expanded, so GetProperties below
            // is asked for the child list.
            return true;
        }

        /// <summary>
        /// 设置属性排序规则
        /// </summary>
        /// <param name="context"></param>
        /// <param name="value"></param>
        /// <param name="attributes"></param>
        /// <returns></returns>
        public override PropertyDescriptorCollection GetProperties(ITypeDescriptorContext context, Object value, Attribute[] attributes)
        {
            string methodDisplay = ClassName + ".GetProperties()在 返回排过序的属性名称列表 时出现错误！";

            try
            {
                PropertyDescriptorCollection collection = TypeDescriptor.GetProperties(value, attributes);

                ArrayList orderPairs = new ArrayList();

                foreach (PropertyDescriptor descriptor in collection)
                {
                    // Indexing Attributes by type yields null when the property carries no
                    // PropertyOrderAttribute.
                    Attribute attr = descriptor.Attributes[typeof(PropertyOrderAttribute)];

                    if (attr != null)
                    {
                        orderPairs.Add(new PropertyOrderPair(descriptor.Name, ((PropertyOrderAttribute)attr).Order));
                    }
                    else
                    {
                        // Unmarked properties get order 0. With A at Order 2, B unmarked and C at
                        // Order 1, B is compared as 0.
                        orderPairs.Add(new PropertyOrderPair(descriptor.Name, 0));
                    }

                }

                orderPairs.Sort();


                ArrayList names = new ArrayList();
                foreach (PropertyOrderPair pair in orderPairs)
                {
                    names.Add(pair.Name);
                }

                // Every name in the collection is in the array, so the sorted pair order alone
                // fixes the returned order.
                return collection.Sort((string[])names.ToArray(typeof(string)));
            }
            catch (Exception ex)
            {
                ErrorLog.LogErrorInfo(BaseAppInfo.ErrorLogFile, methodDisplay + "错误信息：" + ex.Message);
                TMSException appException = new TMSException(methodDisplay + "错误描述： " + ex.Message);
                throw appException;
            }
        }
    }
}
