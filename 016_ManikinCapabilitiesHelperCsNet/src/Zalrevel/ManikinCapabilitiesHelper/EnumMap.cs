/*
 * Maps option names to values of T and keeps a list of ChoiceItems in insertion order. With
 * numericMapping off, names pass through LookUp and ReverseLookUp unchanged and ValueExist checks
 * names; with it on, they translate between names and values, handling only double and bool.
 * Double reverse lookup picks the nearest value, and bool comparisons match string forms ignoring
 * case.
 */
using System;
using System.Collections.Generic;
using System.Globalization;

#pragma warning disable CS1591
namespace Zalrevel.ManikinCapabilitiesHelper
{
    public class EnumMap<T> : IEnumMap where T : IComparable
    {
        private bool numericMapping;
        public bool IsEmpty => choices.Count == 0;

        /// <summary>
        /// Double mode parses with invariant culture and needs an exact value match: with Low=1.5
        /// and High=3.0, "1.5" gives true and "2" gives false. Bool mode compares string forms
        /// ignoring case, so "true" matches True.
        /// </summary>
        public bool ValueExist(String value)
        {
            if (numericMapping)
            {
                if (typeof(T) == typeof(double))
                {
                    if (!double.TryParse(value, NumberStyles.Float, CultureInfo.InvariantCulture, out double dblValue))
                    {
                        return false;
                    }
                    T actualValue = (T)Convert.ChangeType(dblValue, typeof(T), CultureInfo.InvariantCulture);
                    return lookUp.ContainsValue(actualValue);
                }
                else if (typeof(T) == typeof(bool))
                {
                    foreach (var record in lookUp)
                    {
                        if (String.Compare(value.ToString(), record.Value.ToString(), StringComparison.OrdinalIgnoreCase) == 0)
                        {
                            return true;
                        }
                    }
                    return false;
                }
                else
                {
                    throw new NotImplementedException("Map only supports bool and double");
                }
            } else
            {
                return lookUp.ContainsKey(value);
            }
        }

        private Dictionary<String, T> lookUp = new Dictionary<string, T>();
        private List<ChoiceItem> choices = new List<ChoiceItem>();

        public EnumMap(bool numericMapping)
        {
            this.numericMapping = numericMapping;
        }

        /// <summary>
        /// A duplicate name makes Dictionary.Add throw before the choice is appended, so both
        /// collections stay in step.
        /// </summary>
        public void Add(String name, string displayName, T value)
        {
            lookUp.Add(name, value);
            choices.Add(new ChoiceItem(name, displayName));
        }

        /// <summary>
        /// Returns the internal list itself, so changes a caller makes to it show up in this map.
        /// </summary>
        public List<ChoiceItem> GetChoices()
        {
            return choices;
        }

        /// <summary>
        /// In numeric mode an unknown key gives null; otherwise the key is returned without
        /// checking that it was ever added.
        /// </summary>
        public String LookUp(String key)
        {
            if (numericMapping)
            {
                if (lookUp.ContainsKey(key))
                {
                    return ManikinCapabilitiesModel.ToUnifiedFormat<T>(lookUp[key]);
                }
                return null;
            }
            else
            {
                return key;
            }
        }

        public String ReverseLookUp(String value)
        {
            if (numericMapping)
            {
                if (typeof(T) == typeof(double))
                {
                    // NaN marks that nothing has been compared yet, so the first convertible
                    // record becomes the candidate; strict < keeps the earlier record on ties.
                    // With Low=1.0 and High=3.0, an input converting to 2.4 gives deltas 1.4 and
                    // 0.6, returning "High".
                    String closestKey = null;
                    double delta = double.NaN;
                    foreach (var record in lookUp)
                    {
                        // A FormatException from either conversion skips that record; if every
                        // record is skipped, or the map is empty, closestKey stays null.
                        try
                        {
                            double lookUpVal = (double)Convert.ChangeType(record.Value, typeof(double), CultureInfo.InvariantCulture);
                            double val = Math.Abs(ManikinCapabilitiesModel.FromUnifiedFormat(value) - lookUpVal);
                            if (double.IsNaN(delta) || val < delta)
                            {
                                delta = val;
                                closestKey = record.Key;
                            }
                        }
                        catch (FormatException) { }
                    }
                    return closestKey;
                }
                else if (typeof(T) == typeof(bool))
                {
                    foreach (var record in lookUp)
                    {
                        if (String.Compare(value.ToString(), record.Value.ToString(), StringComparison.OrdinalIgnoreCase) == 0)
                        {
                            return record.Key;
                        }
                    }
                    return null;
                }
                else
                {
                    return null;
                }
            }
            else
            {
                return value;
            }
        }
    }
}
#pragma warning restore CS1591
