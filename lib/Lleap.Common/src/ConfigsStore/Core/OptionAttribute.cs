using System;

namespace Lleap.Common.ConfigsStore.Core
{
    /// <summary>
    /// Marks a property of a settings interface: the setting's name in the application's settings
    /// and the value it has when the settings don't name it.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property)]
    public class OptionAttribute : Attribute
    {
        public string Alias { get; set; }

        public object DefaultValue { get; set; }
    }
}
