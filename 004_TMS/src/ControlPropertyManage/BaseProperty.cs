/*
 * Serves as the serializable base for property objects edited in a property grid. It implements
 * ICustomTypeDescriptor so that the grid's filtered property query runs through
 * GetProperties(Attribute[]). That method wraps each reflected descriptor in a
 * TMSPropertyDescriptor and drops Name and Formula unless a subclass turns their display flags on.
 * Most other descriptor members pass straight to TypeDescriptor with the no-custom-descriptor flag
 * set, so the lookup does not call back into this class. The control list is excluded from
 * serialization, so a deserialized object has it null until it is assigned again.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.ComponentModel;

using NordaTor.TMS.Common.DesignArea;
using NordaTor.TMS.Common.ControlPropertyManage.PropertyAttributeHelper;
using NordaTor.TMS.Common.AppException;

namespace NordaTor.TMS.Common.ControlPropertyManage
{
    [Serializable]
    [TypeConverter(typeof(PropertySorter))]
    public class BaseProperty : ICustomTypeDescriptor
    {
        /// <summary>
        /// BinaryFormatter skips this field, so it is null after loading.
        /// </summary>
        [NonSerialized]
        private BaseControlList mControlsList;
        /// <summary>
        /// 指是否在属性面板中显示Name属性，用来决定本控件的属性是否需要命名
        /// </summary>
        [Browsable(false)]
        public virtual bool DisplayNamePropertyInPropertyGrid
        {
            get
            {
                return false;
            }
            set
            {
            }
        }
        /// <summary>
        /// 指是否在属性面板中显示Formula属性，用来决定本控件的属性是否需要用公式计算
        /// </summary>
        [Browsable(false)]
        public virtual bool DisplayFormulaPropertyInPropertyGrid
        {
            get
            {
                return false;
            }
            set
            {
            }
        }

        /// <summary>
        /// Used only as the prefix of the error text built in GetProperties.
        /// </summary>
        [Browsable(false)]
        private string ClassName
        {
            get
            {
                return "NordaTor.TMS.Common.ControlPropertyManage.BaseProperty";
            }
        }

        /// <summary>
        /// 控件面板的控件集合，用于在设置属性值对控件更新时用到
        /// </summary>
        [Browsable(false)]
        public BaseControlList AllControlList
        {
            get { return mControlsList; }
            set { mControlsList = value; }
        }

        #region ICustomTypeDescriptor 接口实现

        public AttributeCollection GetAttributes()
        {
            return TypeDescriptor.GetAttributes(this, true);
        }

        public string GetClassName()
        {
            return TypeDescriptor.GetClassName(this, true);
        }

        public string GetComponentName()
        {
            return TypeDescriptor.GetComponentName(this, true);
        }

        public TypeConverter GetConverter()
        {
            return TypeDescriptor.GetConverter(this, true);
        }

        public EventDescriptor GetDefaultEvent()
        {
            return TypeDescriptor.GetDefaultEvent(this, true);
        }

        public PropertyDescriptor GetDefaultProperty()
        {
            return TypeDescriptor.GetDefaultProperty(this, true);
        }

        public object GetEditor(Type editorBaseType)
        {
            return TypeDescriptor.GetEditor(this, editorBaseType, true);
        }

        public EventDescriptorCollection GetEvents(Attribute[] attributes)
        {
            return TypeDescriptor.GetEvents(this, attributes, true);
        }

        public EventDescriptorCollection GetEvents()
        {
            return TypeDescriptor.GetEvents(this, true);
        }

        // 获得属性集合中的属性 
        public PropertyDescriptorCollection GetProperties(Attribute[] attributes)
        {
            string errorInfo = ClassName + ".GetProperties()在 获取属性标签定义集合 时出现错误！";
            try
            {
                // Passing true makes TypeDescriptor ignore this class's ICustomTypeDescriptor
                // members and read the properties by reflection; without it, this method would be
                // called again recursively.
                PropertyDescriptorCollection pdc = TypeDescriptor.GetProperties(this, attributes, true);
                List<TMSPropertyDescriptor> tmspdList = new List<TMSPropertyDescriptor>();
                TMSPropertyDescriptor tmspd = null;

                foreach (PropertyDescriptor pd in pdc)
                {
                    // The match is exact and case-sensitive, so a property named "name" is treated
                    // like any other property.
                    if (pd.Name == "Name")
                    {
                        if (this.DisplayNamePropertyInPropertyGrid)
                        {
                            tmspd = new TMSPropertyDescriptor(this, pd);
                            tmspdList.Add(tmspd);
                        }
                        continue;
                    }
                    if (pd.Name == "Formula")
                    {
                        if (this.DisplayFormulaPropertyInPropertyGrid)
                        {
                            tmspd = new TMSPropertyDescriptor(this, pd);
                            tmspdList.Add(tmspd);
                        }
                        continue;
                    }
                    // Every property other than Name and Formula is always kept and wrapped.
                    tmspd = new TMSPropertyDescriptor(this, pd);
                    tmspdList.Add(tmspd);
                }
                return new PropertyDescriptorCollection(tmspdList.ToArray());
            }
            catch (TMSException tmse)
            {
                tmse.AddtionalInfo.Add(errorInfo);
                throw tmse;
            }
            catch(Exception ex)
            {
                // Any other exception is turned into a TMSException whose message joins the
                // context text with the original message.
                TMSException ee = new TMSException(errorInfo+"错误描述： " + ex.Message);
                throw ee;
            }
        }

        /// <summary>
        /// Unlike the filtered overload, this returns the plain reflected set, with no wrapping and
        /// no hiding of Name or Formula.
        /// </summary>
        public PropertyDescriptorCollection GetProperties()
        {
            return TypeDescriptor.GetProperties(this, true);
        }

        // 获得属性的所有者，把默认为其本身
        public object GetPropertyOwner(PropertyDescriptor pd)
        {
            // Every descriptor therefore reads and writes its value on this object itself.
            return this;
        }

        #endregion ICustomTypeDescriptor 成员接口实现
    }
}
