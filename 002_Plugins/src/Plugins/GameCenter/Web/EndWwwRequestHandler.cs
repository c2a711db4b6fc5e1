namespace Plugins.GameCenter.Web
{
    /// <summary>
    /// Called once a web request ends, with the reply body or the error text.
    /// </summary>
    public delegate void EndWwwRequestHandler(WwwRequest sender, string result);
}
