/*
 * Contract for validating a control property within a panel, yielding a bool and an out message.
 */
using NordaTor.TMS.Common.ControlPropertyManage.ControlPropertis;
using NordaTor.TMS.Common.DesignArea;

namespace NordaTor.TMS.Common.ControlPropertyManage.PropertyValidator
{
    public interface IPropertyValidator
    {
        bool ValidateProperty(ControlProperty controlProperty,BaseControlPanel baseControlPanel, out string msg);
    }
}
