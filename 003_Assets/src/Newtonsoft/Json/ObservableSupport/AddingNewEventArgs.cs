namespace Newtonsoft.Json.ObservableSupport
{
    #pragma warning disable 1591
    /// <summary>
    /// Represents a method that handles the AddingNew event of objects.
    /// </summary>
    public delegate void AddingNewEventHandler(object sender, AddingNewEventArgs e);
    #pragma warning restore 1591
}
