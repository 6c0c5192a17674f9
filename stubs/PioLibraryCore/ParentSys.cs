// Stand-in for the maker's PioLibraryCore, which can't be had: the value conversions that
// vPOSCoreDataAccess uses to read SQLite columns (long, double, string or DBNull).
using System;
using System.Globalization;

namespace PioLibraryCore
{
    /// <summary>
    /// Converts a column value; null, DBNull, "" or a value that does not convert gives the default.
    /// </summary>
    public static class ParentSys
    {
        private static T Convert<T>(object value, T defaultValue, Func<object, T> convert)
        {
            if (value == null || value is DBNull || value as string == "")
            {
                return defaultValue;
            }
            try
            {
                return convert(value);
            }
            catch (Exception e) when (e is FormatException || e is InvalidCastException || e is OverflowException)
            {
                return defaultValue;
            }
        }

        public static string ToString(object value, string defaultValue = "")
        {
            return Convert(value, defaultValue, v => System.Convert.ToString(v, CultureInfo.InvariantCulture));
        }

        public static int ToInt32(object value, int defaultValue = 0)
        {
            return Convert(value, defaultValue, v => System.Convert.ToInt32(v, CultureInfo.InvariantCulture));
        }

        public static double ToDouble(object value, double defaultValue = 0)
        {
            return Convert(value, defaultValue, v => System.Convert.ToDouble(v, CultureInfo.InvariantCulture));
        }

        public static bool ToBoolean(object value, bool defaultValue = false)
        {
            return Convert(value, defaultValue, v => System.Convert.ToBoolean(v, CultureInfo.InvariantCulture));
        }

        public static DateTime ToDateTime(object value, DateTime defaultValue = default)
        {
            return Convert(value, defaultValue, v => System.Convert.ToDateTime(v, CultureInfo.InvariantCulture));
        }
    }
}
