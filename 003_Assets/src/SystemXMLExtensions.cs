/*
 * Adds an extension method that tells whether an XML element has any attributes.
 */
using System.Xml;

public static class SystemXMLExtensions
{
    public static bool HasAttributes(this XmlElement element)
    {
        return element.Attributes.Count > 0;
    }
}
