using System;
using System.Globalization;
using System.Windows.Data;

namespace InstructorApplication
{
    /// <summary>
    /// Shows a number of seconds as minutes and seconds ("m:ss"); with the parameter "doubleMinute" the minutes take
    /// at least two digits ("mm:ss"), as the session timer's log comments show them.
    /// </summary>
    public class SecondsConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (value == null)
            {
                return "";
            }
            var time = TimeSpan.FromSeconds(System.Convert.ToDouble(value, culture));
            // TotalMinutes is truncated and never wrapped at 60. For example, 125 s gives "2:05",
            // or "02:05" with "doubleMinute", and 3725 s gives "62:05".
            string minutes = ((int)time.TotalMinutes).ToString(parameter as string == "doubleMinute" ? "00" : "0", culture);
            return minutes + ":" + time.Seconds.ToString("00", culture);
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Expects a string with a colon. A value with no colon or with non-numeric parts
            // throws.
            var parts = ((string)value).Split(':');
            return int.Parse(parts[0], culture) * 60 + int.Parse(parts[1], culture);
        }
    }
}
