/*
 * Extension that returns the given time moved forward by one day, seven days or one calendar
 * month.
 */
using System;

internal static class DurationExtensions {
    public static DateTime From(this Duration duration, DateTime dateTime) {
        switch (duration) {
            case Duration.Day:
                return dateTime.AddDays(1);
            case Duration.Week:
                return dateTime.AddDays(7);
            case Duration.Month:
                // AddMonths clamps to the target month's last day, so January 31 becomes the last
                // day of February.
                return dateTime.AddMonths(1);
            default:
                throw new ArgumentOutOfRangeException("duration");
        }
    }
}
