/*
 * XML declaration node built on IXmlNode. Version can only be read, while Encoding and Standalone
 * can also be set.
 */
namespace Newtonsoft.Json.Converters
{
    #pragma warning disable 1591        // no xml comments
    internal interface IXmlDeclaration : IXmlNode
    {
        string Version { get; }
        string Encoding { get; set; }
        string Standalone { get; set; }
    }
}
