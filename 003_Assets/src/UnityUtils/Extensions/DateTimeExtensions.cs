/*
 * Offers DateTimeHelper's two conversions, DateTime to string and string to DateTime, as extension
 * methods. Each method only forwards its arguments, so the format and the use of
 * dateTimeDefaultValue are DateTimeHelper's.
 */
using System;

namespace UnityUtils.Extensions
{
    /// <summary>
    /// Extension forms of DateTimeHelper.
    /// </summary>
    public static class DateTimeExtensions
    {
        public static string DateTimeToString(this DateTime dateTime)
        {
            return DateTimeHelper.DateTimeToString(dateTime);
        }

        public static DateTime StringToDateTime(this string dateTimeInString, DateTime dateTimeDefaultValue)
        {
            return DateTimeHelper.StringToDateTime(dateTimeInString, dateTimeDefaultValue);
        }
    }
}
