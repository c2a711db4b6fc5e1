/*
 * Handler delegate that this namespace's INotifyPropertyChanging uses for its PropertyChanging
 * event.
 */
using System.ComponentModel;

namespace Newtonsoft.Json.ObservableSupport
{
    #pragma warning disable 1591
    public delegate void PropertyChangingEventHandler(object sender, PropertyChangingEventArgs e);
    #pragma warning restore 1591
}
