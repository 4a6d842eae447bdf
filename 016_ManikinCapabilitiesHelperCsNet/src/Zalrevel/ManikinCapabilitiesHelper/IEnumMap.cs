using System.Collections.Generic;

namespace Zalrevel.ManikinCapabilitiesHelper;

/// <summary>
/// A map for the values found within the scenario XSD enumeration
/// </summary>
public interface IEnumMap
{
    /// <summary>
    /// If the map is empty
    /// </summary>
    bool IsEmpty { get; }

    /// <summary>
    /// Looks up the enum value within the XSD
    /// that corresponds to the given key
    /// </summary>
    /// <param name="key">The key</param>
    /// <returns>The enum value</returns>
    /// <example>
    /// <code>
    /// IEnumMap map;
    /// string resp = map.LookUp("Needs Inflation Manual");  // = "manual"
    /// </code>
    /// </example>
    string LookUp(string key);

    /// <summary>
    /// Looks up the key that corresponds to
    /// the given enum value within the XSD
    /// </summary>
    /// <param name="value">The enum value</param>
    /// <returns>The key</returns>
    /// <example>
    /// <code>
    /// IEnumMap map;
    /// string resp = map.ReverseLookUp("manual");  // = "Needs Inflation Manual"
    /// </code>
    /// </example>
    string ReverseLookUp(string value);

    /// <summary>
    /// Gets a list of the choices within the map
    /// </summary>
    /// <returns>List of choices</returns>
    List<ChoiceItem> GetChoices();

    /// <summary>
    /// Determines if the given string is
    /// a value within the enumeration
    /// </summary>
    /// <param name="value">The value</param>
    /// <returns>If the value exists in the map</returns>
    bool ValueExist(string value);
}
