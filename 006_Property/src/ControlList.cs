/*
 * Makes the base control list available in this library as an internal class that adds no members
 * of its own.
 */
using NordaTor.TMS.Common;
using System.Windows.Forms;
using NordaTor.TMS.Design;

namespace NordaTor.TMS.DevLibrary
{
    internal class ControlList : NordaTor.TMS.Common.DesignArea.BaseControlList
    {
        /// <summary>
        /// Only calls the base parameterless constructor and does no setup of its own.
        /// </summary>
        public ControlList():base() 
        {}
    }
}
