/*
 * Converts dates to and from text using the invariant culture, so the text parses the same on any
 * locale; parsing then retries with the current culture and finally returns the caller's default.
 */
using System;
using System.Globalization;

public static class DateTimeHelper
{
	public static string DateTimeToString(DateTime dateTime)
	{
		return dateTime.ToString(CultureInfo.InvariantCulture);
	}

	public static string DateTimeToString(DateTime? dateTime)
	{
		// A missing date stays null instead of becoming text.
		return dateTime.HasValue ? DateTimeToString(dateTime.Value) : null;
	}

	public static DateTime? StringToDateTime(string dateTimeInString, DateTime? dateTimeDefaultValue)
	{
		if (string.IsNullOrEmpty(dateTimeInString))
		{
			return dateTimeDefaultValue;
		}

		DateTime dateTime;
		if (DateTime.TryParse(dateTimeInString, CultureInfo.InvariantCulture, DateTimeStyles.None, out dateTime))
		{
			return dateTime;
		}

		// Retry with the current culture for text written in a local format.
		if (DateTime.TryParse(dateTimeInString, out dateTime))
		{
			return dateTime;
		}

		return dateTimeDefaultValue;
	}

	public static DateTime StringToDateTime(string dateTimeInString, DateTime dateTimeDefaultValue)
	{
		if (string.IsNullOrEmpty(dateTimeInString))
		{
			return dateTimeDefaultValue;
		}

		DateTime dateTime;
		if (DateTime.TryParse(dateTimeInString, CultureInfo.InvariantCulture, DateTimeStyles.None, out dateTime))
		{
			return dateTime;
		}

		if (DateTime.TryParse(dateTimeInString, out dateTime))
		{
			return dateTime;
		}

		return dateTimeDefaultValue;
	}
}
