using System;

namespace Newtonsoft.Json.Converters
{
    /// <summary>
    /// Specifies how dates are formatted when writing JSON text.
    /// </summary>
    public enum JsonDateTimeSerializationMode
    {
        /// <summary>
        /// Dates are written in the local time zone.
        /// </summary>
        Local = 0,

        /// <summary>
        /// Dates are written in the UTC time zone.
        /// If the <see cref="DateTime"/> object represents a local time, it is converted to UTC.
        /// </summary>
        Utc = 1,

        /// <summary>
        /// Dates are written in the original time zone.
        /// </summary>
        Unspecified = 2,

        /// <summary>
        /// Dates are written in their original time zone or UTC if serializing a value where DateTime.Kind = DateTimeKind.Local.
        /// </summary>
        RoundtripKind = 3
    }
}
