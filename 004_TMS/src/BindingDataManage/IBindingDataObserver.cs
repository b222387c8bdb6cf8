/*
 * Contract for a receiver that applies a pushed value-property change.
 */
namespace NordaTor.TMS.Common.BindingDataManage
{
    public interface IBindingDataObserver
    {
        void UpdateValueProperty(ValuePropertyChangedArgs e);
    }
}
