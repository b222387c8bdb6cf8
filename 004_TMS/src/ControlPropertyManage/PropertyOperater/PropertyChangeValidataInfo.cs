/*
 * Carries three fixed facts for checking a property change: the name of a related property, a
 * value, and a Chinese description of that value. All three are set once by the constructor and
 * exposed through getter-only properties, so an instance cannot change after it is created.
 */
using System.Drawing.Design;

namespace NordaTor.TMS.Common.ControlPropertyManage.PropertyOperater
{
    /// <summary>
    /// 属性改变的验证信息
    /// </summary>
    public class PropertyChangeValidateInfo
    {
        /// <summary>
        /// 相关的属性名
        /// </summary>
        private string relatedPropertyName;
        /// <summary>
        /// No null check is made, so whatever name the constructor received is returned as is.
        /// </summary>
        public string RelatedPropertyName
        {
            get { return relatedPropertyName; }
        }
        /// <summary>
        /// 能改变值
        /// </summary>
        private object valueCanChange;
        /// <summary>
        /// The value is typed as object so that a value of any property type fits; value types
        /// arrive boxed.
        /// </summary>
        public object ValueCanChange
        {
            get { return valueCanChange; }
        }

        /// <summary>
        /// 能改变值的汉语描述
        /// </summary>
        private string mValueCanchangeChineseDescription;
        public string ValueCanchangeChineseDescription
        {
            get { return mValueCanchangeChineseDescription; }
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="relatedPropertyName">相关的属性名</param>
        /// <param name="valueCanChange">能改变的值</param>
        /// <param name="valueCanchangeChineseDescription">能改变的值的汉语描述</param>
        public PropertyChangeValidateInfo(string relatedPropertyName, object valueCanChange, string valueCanchangeChineseDescription)
        {
            // Each argument is stored without checking, so null is kept as null.
            this.relatedPropertyName = relatedPropertyName;
            this. valueCanChange = valueCanChange;

            this.mValueCanchangeChineseDescription = valueCanchangeChineseDescription;
        }
    }
}
