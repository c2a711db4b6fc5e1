using System;
using System.Globalization;

/// <summary>
/// Converts loosely typed values (JSON, data rows, plug-in strings) to a wanted type, falling back to
/// a default instead of throwing. Enums are read from their name or their number.
/// </summary>
public static class Parser
{
    public static T To<T>(this object value)
    {
        return To(value, default(T));
    }

    public static T To<T>(this object value, T defaultValue)
    {
        if (value == null || value is DBNull)
        {
            return defaultValue;
        }

        if (value is T)
        {
            return (T)value;
        }

        var type = Nullable.GetUnderlyingType(typeof(T)) ?? typeof(T);
        try
        {
            if (type.IsEnum)
            {
                var text = value as string;
                return (T)(text != null
                    ? Enum.Parse(type, text.Trim(), true)
                    : Enum.ToObject(type, Convert.ToInt64(value, CultureInfo.InvariantCulture)));
            }

            return (T)Convert.ChangeType(value, type, CultureInfo.InvariantCulture);
        }
        catch (FormatException)
        {
        }
        catch (InvalidCastException)
        {
        }
        catch (OverflowException)
        {
        }
        catch (ArgumentException)
        {
        }

        return defaultValue;
    }
}
