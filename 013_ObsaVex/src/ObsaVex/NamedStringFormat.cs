/*
 * Expands named placeholders such as {Xyz} in a format string, taking values from an object's
 * properties, from a generic dictionary, or from a caller-supplied function. Every route ends in
 * the Func overload, which gets the string's fragments from a shared parse cache and joins them,
 * with literal text passed through and each format item's name replaced by the handler's result.
 * Parsing walks the string one fragment at a time, and doubled brackets count as escapes rather
 * than delimiters.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;

namespace ObsaVex
{
    public static class NamedStringFormat
    {
        /// <summary>
        /// Formats the string using keys from the public properties of an object.
        /// </summary>
        /// <param name="formatString">Format string with keys e.g. {Xyz}</param>
        /// <param name="arg">Object with properties e.g. Xyz. For IDictionary use Format(string, IDictionary)</param>
        /// <param name="format">IFormatProvider for formatting the argument. <seealso cref="String.Format(string, object)" /></param>
        /// <returns>Formatted string.</returns>
        public static string Format(this string formatString, object arg, IFormatProvider format = null)
        {
            // A null argument leaves the placeholders in place rather than failing.
            if (arg == null)
            {
                return formatString;
            }

            // Primitives and any type whose TypeCode is not Object (string, DateTime, decimal and
            // the like) have no useful named properties, so they fall back to positional
            // string.Format, where the string must use {0}-style items.
            Type typ = arg.GetType();

            // short-circuit to string.Format for primitive object type. At this level, that's really all we can
            // count on to format correctly, rest of the stuff is basic properties
            if (typ.IsPrimitive || Type.GetTypeCode(typ) != TypeCode.Object)
            {
                return string.Format(format, formatString, arg);
            }

            // TypeDescriptor is used rather than plain reflection, so a type's custom descriptors,
            // if it has any, decide which properties are visible.
            PropertyDescriptorCollection props = TypeDescriptor.GetProperties(arg);

            // Each placeholder name must match a property name. The value is converted with the
            // given provider, and a null value becomes an empty string.
            return formatString.Format(key => Convert.ToString(props[key].GetValue(arg), format));
        }

        /// <summary>
        /// Format the string with a generic dictionary.
        /// </summary>
        /// <param name="formatString">Format string with keys e.g. {Xyz}</param>
        /// <param name="dict">IDictionary instance</param>
        /// <param name="format">IFormatProvider for formatting the argument. <seealso cref="String.Format(string, object)" /></param>
        /// <returns></returns>
        public static string Format<T>(this string formatString, Dictionary<string, T> dict, IFormatProvider format = null)
        {
            if (dict == null)
            {
                return formatString;
            }

            // Lookups go through the dictionary's own comparer, and a missing key raises the
            // dictionary's KeyNotFoundException.
            return formatString.Format(key => Convert.ToString(dict[key], format));
        }

        /// <summary>
        /// Formats the string using the name dictionary the result of formatFragmentHandler
        /// </summary>
        /// <param name="formatString">The format string.</param>
        /// <param name="formatFragmentHandler">The function to provided formatted replacement fragments.</param>
        /// <returns></returns>
        public static string Format(this string formatString, Func<string, string> formatFragmentHandler)
        {

            // Null and empty strings are returned as they are, so the parser never sees a
            // zero-length string.
            if (string.IsNullOrEmpty(formatString))
            {
                return formatString;
            }

            var fragments = GetFormatFragments(formatString);

            if (fragments == null || fragments.Length == 0)
            {
                return formatString;
            }

            // apply the fragement format, then append them all together
            return string.Join(string.Empty,
                fragments.Select(x => x.Type == FragmentType.Literal ? x.Value : formatFragmentHandler(x.Value)).ToArray());
        }

        private static FormatFragment[] GetFormatFragments(string value)
        {
            FormatFragment[] result;

            // This is a lock-free fast path. The lock below only makes sure a string is parsed and
            // added by one thread at a time.
            if (cache.TryGetValue(value, out result))
            {
                return result;
            }

            lock (locker)
            {
                // The second check inside the lock stops a thread that waited from parsing the
                // same string again. If parsing throws, nothing is cached.
                if (!cache.TryGetValue(value, out result))
                {
                    result = ParseFormatString(value);
                    // The cache is keyed ordinally on the whole format string and is never
                    // trimmed, and the cached arrays are shared by all callers.
                    cache.TryAdd(value, result);
                }
            }

            return result;
        }

        #region code from Python PEP3101
        /// <summary>
        /// For "a{b}c" the result is Literal "a", FormatItem "b" and Literal "c". Each call to
        /// GetNextFragment reports the index of that fragment's last character.
        /// </summary>
        private static FormatFragment[] ParseFormatString(string str)
        {
            int strLen = str.Length - 1;
            int end;
            var fragment = GetNextFragment(str, 0, out end);

            // A string that is one whole fragment skips building the list.
            if (end == strLen)
            {
                return new[] { fragment };
            }

            var list = new List<FormatFragment>();

            do
            {
                list.Add(fragment);

                if (end == strLen)
                {
                    break;
                }

                // Scanning resumes just past the previous fragment's last character.
                fragment = GetNextFragment(str, end + 1, out end);

            } while (true);

            return list.ToArray();
        }

        /// <summary>
        /// A fragment that starts at an opening bracket is a format item and runs to the next
        /// single closing bracket. Any other fragment is literal text and runs up to the next
        /// single opening bracket or to the end of the string.
        /// </summary>
        private static FormatFragment GetNextFragment(string str, int fragStart, out int fragEnd)
        {
            bool hasDoubles = false;
            var fragType = FragmentType.Literal;
            int strLen = str.Length;

            for (int i = fragStart; i < strLen; ++i)
            {
                char ch = str[i];

                bool isFormatSplitter = (ch == SOpenBracket);
                bool isClosedBracket = !isFormatSplitter && (ch == SClosedBracket);

                if (isFormatSplitter || isClosedBracket)
                {
                    // A doubled bracket is skipped as one unit and marked for unescaping, so it
                    // never acts as a delimiter.
                    if (i < strLen - 1 && str[i + 1] == ch)
                    {
                        ++i;
                        hasDoubles = true;
                    }
                    else if (isFormatSplitter)
                    {
                        if (i == fragStart)
                        {
                            fragType = FragmentType.FormatItem;
                        }
                        else
                        {
                            // A second opening bracket inside a format item is rejected.
                            if (fragType == FragmentType.FormatItem)
                            {
                                throw new FormatException(fa.fk.CX());
                            }

                            string subStr = str.Substring(fragStart, i - fragStart);

                            if (hasDoubles)
                            {
                                subStr = UnEscape(subStr);
                            }

                            // The literal ends just before the bracket, so the next fragment
                            // starts on it as a format item.
                            fragEnd = i - 1;

                            return new FormatFragment(FragmentType.Literal, subStr);
                        }
                    }
                    else
                    {
                        // A lone closing bracket in literal text is an error. The check on i ==
                        // fragStart covers a closing bracket at the start of a fragment.
                        if (i == fragStart || fragType == FragmentType.Literal)
                        {
                            throw new FormatException(fa.fk.Cx());
                        }


                        // The name excludes both brackets, so "{b}" yields "b" and "{}" yields an
                        // empty name.
                        string subStr = str.Substring((fragStart + 1), i - fragStart - 1);
                        if (hasDoubles)
                        {
                            subStr = UnEscape(subStr);
                        }

                        fragEnd = i;

                        return new FormatFragment(FragmentType.FormatItem, subStr);
                    }
                }
            }

            // Reaching the end while inside a format item means the closing bracket is missing.
            if (fragType == FragmentType.FormatItem)
            {
                throw new FormatException(fa.fk.CY());
            }
            fragEnd = strLen - 1;

            string finalStr = str.Substring(fragStart);

            if (hasDoubles)
            {
                finalStr = UnEscape(finalStr);
            }

            return new FormatFragment(FragmentType.Literal, finalStr);
        }

        /// <summary>
        /// Unescaping only runs for fragments where a doubled bracket was seen, and it applies two
        /// replacements in a fixed order.
        /// </summary>
        private static string UnEscape(string value)
        {
            return value.Replace(fa.fk.Cy(), fa.fk.CZ()).Replace(fa.fk.Cz(), fa.fk.cA());
        }
        #endregion


        #region Static fields

        private static object locker = new object();
        private static ConcurrentDictionary<string, FormatFragment[]> cache = new ConcurrentDictionary<string, FormatFragment[]>(StringComparer.Ordinal);

        private const char SOpenBracket = '{';
        private const char SClosedBracket = '}';

        #endregion

        #region inner classes and enums
        /// <summary>
        /// Fragments are immutable after construction because the setters are private. This matters
        /// because the cached arrays are shared between threads.
        /// </summary>
        private class FormatFragment
        {
            private FragmentType type;
            private string value;

            public FormatFragment(FragmentType type, string value)
            {
                this.type = type;
                this.value = value;
            }

            public FragmentType Type
            {
                get { return type; }
                private set { type = value; }
            }

            public string Value
            {
                get { return value; }
                private set { this.value = value; }
            }
        }

        private enum FragmentType
        {
            Literal,
            FormatItem
        }

        #endregion

    }
}
