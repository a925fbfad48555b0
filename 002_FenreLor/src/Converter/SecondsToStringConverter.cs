using System;
using System.Globalization;
using System.Text;
using Microsoft.Maui.Controls;

namespace FenreLor.Converter
{
    /// <summary>
    ///     Converts a position or duration, given as seconds (double) or as a TimeSpan,
    ///     into text in the format "mm:ss", with an "hh:" prefix when the time has hours.
    ///     Any other value is returned unchanged.
    /// </summary>
    internal sealed class SecondsToStringConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Strings, ints, null and other types pass through untouched, so the binding shows
            // them as they are.
            if (value is not double and not TimeSpan)
            {
                return value;
            }

            StringBuilder timespanFormat = new();

            if (value is double seconds)
            {
                TimeSpan time = TimeSpan.FromSeconds(seconds);

                // Hours is the 0–23 component, so a day or more drops its days: 90000 seconds
                // gives "01:00:00".
                if (time.Hours > 0)
                {
                    // The colon is escaped because custom TimeSpan formats treat it as a literal
                    // only when escaped.
                    timespanFormat.Append(@"hh\:");
                }
                timespanFormat.Append(@"mm\:ss");

                // Example: 3725.0 seconds gives "01:02:05"; 65.0 gives "01:05".
                return time.ToString(timespanFormat.ToString());
            }

            if (value is TimeSpan time1)
            {
                if (time1.Hours > 0)
                {
                    timespanFormat.Append(@"hh\:");
                }
                timespanFormat.Append(@"mm\:ss");

                return time1.ToString(timespanFormat.ToString());
            }

            return value;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }

}
