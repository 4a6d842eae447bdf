/*
 * Holds fixed name-to-bool tables for a few response ids and turns one into a fresh numeric-mode
 * EnumMap<bool> on each GetMap call, so callers never share or alter the tables. HasMap lets
 * callers check first, since GetMap returns null for unknown ids.
 */
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;

namespace Zalrevel.ManikinCapabilitiesHelper
{
    public static class StaticEnumMaps
    {
        private static Dictionary<string, Dictionary<string, bool>> staticMapsBool = new Dictionary<string, Dictionary<string, bool>>()
        {
            { "ZalrevelResponseBleedingUpperPortIsVenous", new Dictionary<string, bool>() { { "Venous", true }, { "Arterial", false } } },
            { "ZalrevelResponseBleedingLowerPortIsVenous", new Dictionary<string, bool>() { { "Venous", true }, { "Arterial", false } } },
            { "ZalrevelResponseFontanelleIsFull", new Dictionary<string, bool>() { { "Full", true }, { "Normal", false } } }
        };

        public static IEnumMap GetMap(String responseId)
        {
            if (staticMapsBool.ContainsKey(responseId))
            {
                EnumMap<bool> result = new EnumMap<bool>(true);
                foreach (KeyValuePair<string, bool> entry in staticMapsBool[responseId])
                {
                    // Names made only of digits, minus signs, commas and dots keep themselves as
                    // display name; any other name, as with every entry here, gets a null display
                    // name.
                    if (Regex.Match(entry.Key, @"^[-,\.0-9]*$").Success)
                    {
                        result.Add(entry.Key, entry.Key, entry.Value); // Current style
                    }
                    else
                    {
                        result.Add(entry.Key, null, entry.Value); // Future style 
                    }
                }
                return result;
            }
            return null;
        }

        public static bool HasMap(String responseId)
        {
            return staticMapsBool.ContainsKey(responseId);
        }
    }
}
