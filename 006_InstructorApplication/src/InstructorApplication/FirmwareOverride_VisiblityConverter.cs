using System;
using System.Globalization;
using System.Windows;
using System.Windows.Data;

namespace InstructorApplication
{
    /// <summary>
    /// Shows the firmware override controls of MainWindow.xaml while the bound flag
    /// (DisplayFirmwareOverride, or the override check box) is true.
    /// </summary>
    public class FirmwareOverride_VisiblityConverter : IValueConverter
    {
        /// <summary>
        /// A null or non-bool value collapses the controls, so they stay hidden until the flag is
        /// explicitly true.
        /// </summary>
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return value is bool show && show ? Visibility.Visible : Visibility.Collapsed;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Only Visible maps back to true; Hidden and Collapsed both give false.
            return value is Visibility visibility && visibility == Visibility.Visible;
        }
    }
}
