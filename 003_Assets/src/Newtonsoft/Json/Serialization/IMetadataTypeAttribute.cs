/*
 * Internal interface exposing a metadata class Type through one read-only property.
 */
using System;

namespace Newtonsoft.Json.Serialization
{
    #pragma warning disable 1591

    internal interface IMetadataTypeAttribute
    {
        Type MetadataClassType { get; }
    }

    #pragma warning restore 1591
}
