/*
 * Handler delegate, taking a sender and event arguments, that this namespace's
 * INotifyCollectionChanged uses for its CollectionChanged event.
 */
using System.Collections.Specialized;

namespace Newtonsoft.Json.ObservableSupport
{
    #pragma warning disable 1591
    public delegate void NotifyCollectionChangedEventHandler(object sender, NotifyCollectionChangedEventArgs e);
    #pragma warning restore 1591
}
