/*
 * Converts plugin action choices to and from localized labels for WPF bindings.
 */
using ElteNo.PluginSecurity;
using System;
using System.Globalization;
using System.Windows.Data;

namespace InstructorApplication.Dialogs.PluginSecurity.Converters
{
    public class PluginActionTypeToStringConverter : IValueConverter
    {
        /// <summary>
        /// Enable, Disable and None map to resource strings, and any other value, such as
        /// NoActionSelected, falls back to its enum name. value must be a PluginActionTypeEnum or
        /// the cast throws.
        /// </summary>
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            var pluginActionTypeEnum = (PluginActionTypeEnum)value;
            switch (pluginActionTypeEnum)
            {
                case PluginActionTypeEnum.Enable:
                    return Properties.Resources.PluginActionTypeEnumActivate;
                case PluginActionTypeEnum.Disable:
                    return Properties.Resources.PluginActionTypeEnumDontActivate;
                case PluginActionTypeEnum.None:
                    return Properties.Resources.PluginActionTypeEnumAskMeLater;
            }
            return pluginActionTypeEnum.ToString();
        }

        /// <summary>
        /// Finds the enum value whose Convert output equals the string, trying names in declaration
        /// order, so if two values share a label the first one wins; when nothing matches it throws
        /// ArgumentException.
        /// </summary>
        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            var strValue = (string)value;
            foreach (var type in Enum.GetNames(typeof(PluginActionTypeEnum)))
            {
                if (strValue == (string)Convert(Enum.Parse(typeof(PluginActionTypeEnum), type), targetType, parameter, culture))
                    return Enum.Parse(typeof(PluginActionTypeEnum), type);
            }

            throw new ArgumentException("Unable to find enum value corresponding to the selected action type string: " + strValue);
        }
    }
}
