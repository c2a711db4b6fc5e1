/*
 * Three internal wrapper interfaces, each extending IList or IDictionary with a read-only property
 * that returns the wrapped underlying object, typed as plain object, so callers can reach the
 * original instance behind the wrapper.
 */
using System.Collections;
using System.Collections.Generic;

namespace Newtonsoft.Json.Utilities
{
    #pragma warning disable 1591

    internal interface IWrappedList : IList
    {
        object UnderlyingList { get; }
    }

    internal interface IWrappedCollection : IList
    {
        object UnderlyingCollection { get; }
    }

    internal interface IWrappedDictionary : IDictionary
    {
        object UnderlyingDictionary { get; }
    }

    #pragma warning restore 1591
}
