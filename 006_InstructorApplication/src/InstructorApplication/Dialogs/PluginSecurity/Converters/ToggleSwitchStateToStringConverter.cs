/*
 * Shows a boolean toggle state as localized On or Off text and maps that text back to a boolean.
 */
using System;
using System.Globalization;
using System.Windows.Data;

namespace InstructorApplication.Dialogs.PluginSecurity.Converters
{
    public class ToggleSwitchStateToStringConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return !(bool)value
                ? Properties.Resources.PluginConfigToggleSwitchOff
                : Properties.Resources.PluginConfigToggleSwitchOn;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // The comparison ignores case; a null value returns null, and any text other than the
            // On label returns false.
            return value?.ToString().Equals(Properties.Resources.PluginConfigToggleSwitchOn, StringComparison.OrdinalIgnoreCase);
        }
    }
}
