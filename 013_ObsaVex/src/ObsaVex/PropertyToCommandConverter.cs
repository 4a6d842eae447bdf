using System;
using System.Globalization;
using System.Windows.Data;
using System.Windows.Input;

namespace ObsaVex
{
    /// <summary>Binds a property that holds a command to a Command: the command itself, none for anything else.</summary>
    public class PropertyToCommandConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return value as ICommand;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return Binding.DoNothing;
        }
    }
}
