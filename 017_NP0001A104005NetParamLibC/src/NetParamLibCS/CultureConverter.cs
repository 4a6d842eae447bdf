/*
 * Holds two pieces of process-wide static state shared by every caller: an optional Translator for
 * looking up display text by key, and the culture whose number format is used when doubles are
 * written as text. Without a translator, translate returns the key itself, or the given default.
 */
using System;
using System.Globalization;

namespace NetParamLibCS
{
    public static class CultureConverter
    {
        private static Translator translator = null;

        private static CultureInfo networkCulture =
            new CultureInfo("en-US");

        public static Translator ActiveTranslator
        {
            get { return CultureConverter.translator; }
            set { CultureConverter.translator = value; }
        }

        public static String translate(String key)
        {
            if (translator != null)
            {
                return translator.translate(key);
            }
            return key;
        }

        public static String translate(String key, String defaultValue)
        {
            if (translator != null)
            {
                return translator.translate(key, defaultValue);
            }
            return defaultValue;
        }

        public static NumberFormatInfo NumberFormat
        {
            get { return networkCulture.NumberFormat; }
        }

        public static String NetworkCulture
        {
            get { return networkCulture.Name; }
            // Replaces the culture object, so NumberFormat and both ToString overloads use the new
            // format from then on. An unknown name makes the CultureInfo constructor throw, and
            // the old culture stays in place.
            set { networkCulture = new CultureInfo(value); }
        }

        public static String ToString(Double val)
        {
            return val.ToString(NumberFormat);
        }

        public static String ToString(Object o)
        {
            // Only an exact boxed Double gets the network number format; other numeric types fall
            // through to their own ToString with the thread's culture.
            if (o.GetType().Equals(typeof (Double)))
            {
                return ((Double) o).ToString(NumberFormat);
            }
            return o.ToString();
        }
    }
}
