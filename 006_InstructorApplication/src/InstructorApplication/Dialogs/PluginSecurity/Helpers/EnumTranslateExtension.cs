/*
 * Supplies XAML with a list of localized labels for an enum's names or for an explicit ordered
 * list of values.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Markup;

namespace InstructorApplication.Dialogs.PluginSecurity.Helpers
{
    internal class EnumTranslateExtension : MarkupExtension
    {
        [ConstructorArgument("type")]
        public Type Type { get; set; }

        public string BaseStringKey { get; set; }

        public IEnumerable OrderedValues { get; set; } = null;

        public EnumTranslateExtension(Type type) => Type = type;

        public override object ProvideValue(IServiceProvider serviceProvider)
        {
            // OrderedValues, when set, replaces the enum names and fixes the order of the labels.
            var orderedValues = OrderedValues ?? Enum.GetNames(Type);

            var translations = new List<string>();
            foreach (var value in orderedValues)
            {
                // The resource key is BaseStringKey followed by the value, so "Prefix" and
                // "Enable" give "PrefixEnable"; missing or empty translations are skipped, so the
                // list can be shorter than its input.
                var translatedString = Properties.Resources.ResourceManager.GetString($"{BaseStringKey}{value}");
                if (!string.IsNullOrEmpty(translatedString))
                    translations.Add(translatedString);
            }

            return translations;
        }
    }
}
