/*
 * Contract for raising value-property changes and exposing the subscribed handlers.
 */
using System;

namespace NordaTor.TMS.Common.BindingDataManage
{
    public interface IBindingDataObservable
    {
        event ValuePropertyChangedEventHandle ValuePropertyChanged;
        Delegate[] GetValuePropertyChangedDelegate();
    }
}
