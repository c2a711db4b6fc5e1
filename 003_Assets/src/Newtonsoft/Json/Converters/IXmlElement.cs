/*
 * XML element node that can attach an attribute node and look up the prefix bound to a namespace
 * URI.
 */
namespace Newtonsoft.Json.Converters
{
    #pragma warning disable 1591        // no xml comments
    internal interface IXmlElement : IXmlNode
    {
        void SetAttributeNode(IXmlNode attribute);
        string GetPrefixOfNamespace(string namespaceURI);
    }
}
