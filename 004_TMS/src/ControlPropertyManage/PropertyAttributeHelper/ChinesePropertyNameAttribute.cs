/*
 * Marks a property with a display name; the name is stored as given and read back only through
 * ToString.
 */
using System;

namespace NordaTor.TMS.Common.ControlPropertyManage.PropertyAttributeHelper
{
    [AttributeUsage(AttributeTargets.Property)]
    internal class ChinesePropertyNameAttribute : Attribute
    {
        private string chineseName;

        internal ChinesePropertyNameAttribute(string chineseName)
        {
            this.chineseName = chineseName;
        }

        public override String ToString()
        {
            return this.chineseName;
        }

    }
}
