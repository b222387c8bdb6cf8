/*
 * Wraps an existing PropertyDescriptor so a property grid shows a different name and a trimmed
 * description. Value access, reset, type and read-only queries are passed on to the wrapped
 * descriptor. SetValue first runs the value through the converter when that converter implements
 * ICustomTypeConvert. Display-name and description errors are logged and turned into empty
 * strings, whereas failures in ResetValue, SetValue and ShouldSerializeValue are rethrown as
 * TMSException.
 */
using System;
using System.ComponentModel;

using NordaTor.TMS.Common.AppException;

namespace NordaTor.TMS.Common.ControlPropertyManage.PropertyAttributeHelper
{
    /// <summary>
    /// 属性描述类
    /// </summary>
    class TMSPropertyDescriptor : PropertyDescriptor
    {
        /// <summary>
        /// 定义属性描述，使用系统原始属性作为模板。
        /// </summary>
        PropertyDescriptor mProp; 
        /// <summary>
        /// 属性所属的对象。
        /// </summary>
        object mComponent;      

        /// <summary>
        /// 类的名字。
        /// </summary>
        private string ClassName
        {
            get
            {
                // Unlike the ClassName in the property classes, this returns the full type name,
                // class included.
                return this.GetType().FullName;
            }
        }

        /// <summary>
        /// 属性描述类构造函数。
        /// </summary>
        /// <param name="pComponent">属性对象。</param>
        /// <param name="pPD">属性元数据。</param>
        public TMSPropertyDescriptor(object pComponent, PropertyDescriptor pPD)
            : base(pPD)
        {
            // The base(pPD) call copies the wrapped descriptor's name and attributes; mProp is
            // kept so that every override can pass its call on to the original.
            this.mProp = pPD;
            this.mComponent = pComponent;
        }

        /// <summary>
        /// 属性的描述，去掉开头重复的显示名称。
        /// </summary>
        public override string Description
        {
            get
            {
                string msg = ClassName + "的 Description 属性的 Get方法 出现错误！";
                try
                {
                    // Uses this.DisplayName, so in Chinese-name mode the prefix checked is the
                    // Chinese name. For example, DisplayName "Name" and description
                    // "Name。\r\n控件名字" give "控件名字".
                    if (mProp.Description.StartsWith(this.DisplayName + "。\r\n"))
                    {
                        // Replace removes every occurrence of the prefix, not just the leading
                        // one.
                        return mProp.Description.Replace(this.DisplayName + "。\r\n", "");
                    }
                    else
                    {
                        // When there is no repeated prefix, the base description, taken from the
                        // attributes copied at construction, is shown unchanged.
                        return base.Description;
                    }
                }
                catch (Exception exp)
                {
                    // The exception is logged and an empty description is returned, so the grid
                    // still draws the row.
                    Utility.ErrorLog.LogErrorInfo(BaseAppInfo.ErrorLogFile, msg + "错误信息：" + exp.Message);
                    return "";
                }
            }
        }

        /// <summary>
        /// 显示属性的名字，用于PropertyGrid。
        /// </summary>
        public override string DisplayName
        {
            get
            {
                string msg = ClassName + "的 DisplayName 属性的 Get方法 出现错误！";
                try
                {
                    string name = mProp.Name;
                    // The programmatic Name is shown unless Chinese names are switched on
                    // globally; even then it stays when the property has no
                    // ChinesePropertyNameAttribute.
                    if (BaseAppInfo.ShowPropertyChineseName)
                    {
                        foreach (System.Attribute attribute in mProp.Attributes)
                        {
                            if (attribute is ChinesePropertyNameAttribute)
                            {
                                // Only the first ChinesePropertyNameAttribute found is used, and
                                // the text shown is whatever that attribute's ToString returns.
                                name = attribute.ToString();
                                break;
                            }
                        }
                    }
                    return name;
                }
                catch (Exception exp)
                {
                    Utility.ErrorLog.LogErrorInfo(BaseAppInfo.ErrorLogFile, msg + "错误信息：" + exp.Message);
                    return "";
                }
            }            
        }

        /// <summary>
        /// 重写CanResetValue操作，指定是否可以将属性重置为默认值
        /// </summary>
        /// <param name="component"></param>
        /// <returns></returns>
        public override bool CanResetValue(object component)
        {
            return mProp.CanResetValue(component);
        }

        /// <summary>
        /// 重写ComponentType操作，返回属性拥有者的类型
        /// </summary>
        public override Type ComponentType
        {
            get
            {
                return mProp.ComponentType;
            }
        }

        /// <summary>
        /// 重写GetValue操作，返回属性当前值
        /// </summary>
        /// <param name="component"></param>
        /// <returns></returns>
        public override object GetValue(object component)
        {
            return mProp.GetValue(component);
        }

        /// <summary>
        /// 重写IsReadOnly操作，指定属性是否为只读
        /// </summary>
        public override bool IsReadOnly
        {
            get
            {
                return mProp.IsReadOnly;
            }
        }

        /// <summary>
        /// 重写PropertyType操作，返回属性的类型
        /// </summary>
        public override Type PropertyType
        {
            get
            {
                return mProp.PropertyType;                
            }
        }

        /// <summary>
        /// 重写ResetValue操作，将Component的值设置为默认值
        /// </summary>
        /// <param name="component"></param>
        public override void ResetValue(object component)
        {
            string msg = ClassName + ".ResetValue()在  时出现错误！";
            try
            {
                mProp.ResetValue(component);
            }
            catch (Exception exp)
            {
                TMSException ex = new TMSException(msg + "错误描述： " + exp.Message);
                throw ex;
            }
        }

        /// <summary>
        /// 重写SetValue操作，存储相关组件的属性
        /// </summary>
        /// <param name="component">目标属性所属的组件</param>
        /// <param name="value">需要设定的属性值</param>
        public override void SetValue(object component, object value)
        {
            string msg = ClassName + ".SetValue()在  时出现错误！";
            try
            {
                // With a converter that implements ICustomTypeConvert, the incoming value is
                // converted with ConvertFrom before it is stored; otherwise it is stored as given.
                if (this.Converter is TMS.Common.ICustomTypeConvert)
                {
                    mProp.SetValue(component, this.Converter.ConvertFrom(value));
                }
                else
                {
                    mProp.SetValue(component, value);
                }
            }
            catch (Exception exp)
            {
                // Failures are logged and then rethrown as TMSException, so the caller, typically
                // the grid, still sees the set fail.
                Utility.ErrorLog.LogErrorInfo(BaseAppInfo.ErrorLogFile, msg + "错误信息：" + exp.Message);
                TMSException ex = new TMSException(msg + "错误描述： " + exp.Message);
                throw ex;
            }
        }

        /// <summary>
        /// 重写ShouldSerializeValue操作，指定是否应该持久化属性值
        /// </summary>
        public override bool ShouldSerializeValue(object component)
        {
            string msg = ClassName + ".ShouldSerializeValue()在  时出现错误！";
            try
            {
                // Whether the value is persisted is decided entirely by the wrapped descriptor;
                // errors are logged and rethrown as TMSException.
                return mProp.ShouldSerializeValue(component);
            }
            catch (Exception exp)
            {
                Utility.ErrorLog.LogErrorInfo(BaseAppInfo.ErrorLogFile, msg + "错误信息：" + exp.Message);
                TMSException ex = new TMSException(msg + "错误描述： " + exp.Message);
                throw ex;
            }
        }
    }
}
