/*
 * A list of PropertyChangeValidateInfo results that also carries a CanChangeValidateTypes setting,
 * which is And when the parameterless constructor is used. Both constructors are internal, so only
 * code in this assembly creates these collections, and the setting can still change after creation
 * through the internal property.
 */
using System.Collections.Generic;
using NordaTor.TMS.Common.ControlPropertyManage.PropertyOperater;

namespace NordaTor.TMS.Common.ControlPropertyManage.PropertyValidator
{
    /// <summary>
    /// 验证属性是否可被修改结果信息集合
    /// </summary>
    public class CanChangeValidateInfoCollection : List<PropertyChangeValidateInfo>
    {
        /// <summary>
        /// 如何解决验证不通过的属性集
        /// </summary>
        private CanChangeValidateTypes mCanChangeValidateTypes;

        internal CanChangeValidateTypes CanChangeValidateTypes
        {
            get { return mCanChangeValidateTypes; }
            set { mCanChangeValidateTypes = value; }
        }

        internal CanChangeValidateInfoCollection():base()
        {
            this.mCanChangeValidateTypes = CanChangeValidateTypes.And;
        }

        internal CanChangeValidateInfoCollection(CanChangeValidateTypes canChangeValidateTypes)
            : base()
        {
            this.mCanChangeValidateTypes = canChangeValidateTypes;
        }
    }
}
