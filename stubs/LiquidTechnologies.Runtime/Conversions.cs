// Stand-in for the Liquid XML runtime (LiquidTechnologies.Runtime): text <-> value conversions and
// whitespace rules used by the generated classes of parts 005, 007 and 008.
using System;
using System.Globalization;
using System.Text.RegularExpressions;

namespace LiquidTechnologies.Runtime
{
    public static class WhitespaceUtils
    {
        /// <summary>XML Schema whitespace facet; the aliases are the names the generated files use.</summary>
        public enum WhitespaceRule
        {
            Preserve = 1, Replace = 2, Collapse = 3,
            PRESERVE = Preserve, preserve = Preserve, WSR_PRESERVE = Preserve, WSR_Preserve = Preserve,
            WHITESPACE_PRESERVE = Preserve, BrPreserve = Preserve, ignore = Preserve, AS_IS = Preserve,
            PreserveWhitespace = Preserve,
            letWhitespaceReplace = Replace,
            COLLAPSE = Collapse, collapse = Collapse, WSR_COLLAPSE = Collapse, WSR_Collapse = Collapse,
            WHITESPACE_COLLAPSE = Collapse, WHITESPACE_REMOVE = Collapse, BrCollapse = Collapse,
            CollapseToSingle = Collapse, letWhitespaceCollapse = Collapse,
        }

        public static string Preserve(string value)
        {
            return value;
        }

        internal static string Apply(string value, WhitespaceRule rule)
        {
            if (value == null || rule == WhitespaceRule.Preserve)
                return value;
            string replaced = value.Replace('\t', ' ').Replace('\n', ' ').Replace('\r', ' ');
            return rule == WhitespaceRule.Replace ? replaced : Regex.Replace(replaced, " {2,}", " ").Trim(' ');
        }
    }

    public static class Conversions
    {
        /// <summary>
        /// The XML Schema type of a value. Values are converted by the type of the property they fill,
        /// so the aliases below only name the schema type; the numbers are those the generated files cast.
        /// </summary>
        public enum ConversionType
        {
            type_int = 5, type_i8 = 6, type_integer = 7, type_ui4 = 9, type_ui8 = 10, type_double = 12,
            type_string = 23, type_boolean = 24, type_dateTime = 30,

            String = type_string, STRING = type_string, @string = type_string, astring = type_string,
            CNV_String = type_string, XmlString = type_string, StringType = type_string, StringUtf8 = type_string,
            PlainString = type_string, CtString = type_string, DtString = type_string, TEXT_STRING = type_string,
            CONV_STRING = type_string, CVT_STR = type_string, TYPE_CONVERSION_STR = type_string,
            XSSTRING = type_string, xsd_string = type_string, typePol_String = type_string,
            BuiltInPrimitiveString = type_string, CONVERSION_ASTRING_PRESERVE = type_string,
            letConvSingleString = type_string, tokenString = type_string, WsToken = type_string,
            type_NMTOKEN = type_string, XMLIDREF = type_string, XEIDREF = type_string, id = type_string,

            Bool = type_boolean, BOOL = type_boolean, @bool = type_boolean, Boolean = type_boolean,
            BOOLEAN = type_boolean, boolean = type_boolean, BooleanType = type_boolean, booleanType = type_boolean,
            CtBoolean = type_boolean, DtBoolean = type_boolean, TEXT_BOOLEAN = type_boolean, CONV_BOOL = type_boolean,
            CONVERSION_BOOLEAN = type_boolean, XSBOOLEAN = type_boolean, XmlBoolean = type_boolean,
            xsdBool = type_boolean, xsdBoolean = type_boolean, xsd_boolean = type_boolean,
            typePol_Boolean = type_boolean, letConvBoolean = type_boolean,

            I4 = type_int, i4 = type_int, INT = type_int, Int = type_int, xsd_int = type_int, XSINT = type_int,
            CVT_I4 = type_int, TEXT_I4 = type_int, CONV_INT = type_int, CONVERSION_I4 = type_int, letConvInt = type_int,

            UI4 = type_ui4, ui4 = type_ui4, UInt = type_ui4, UInt32 = type_ui4, UnsignedInt = type_ui4,
            UnsignedIntType = type_ui4, UNSIGNED_INT = type_ui4, XmlUnsignedInt = type_ui4, XSUNSIGNEDINT = type_ui4,
            xsdUnsignedInt = type_ui4, xsd_unsignedInt = type_ui4, type_unsignedInt = type_ui4,
            typePol_UInt32 = type_ui4, CtUi4 = type_ui4, DtUi4 = type_ui4, TEXT_U4 = type_ui4, CONV_UINT = type_ui4,
            CVT_UI4 = type_ui4, CONVERSION_UI4 = type_ui4, TYPE_CONVERSION_UI4 = type_ui4,
            IS_UNSIGNED_NUMBER = type_ui4, BuiltInPrimitiveUnsignedInt = type_ui4, Integer = type_ui4,
            CNV_NonNegativeInteger = type_ui4,

            Double = type_double, R8 = type_double, f8 = type_double, DoubleType = type_double,
            typePol_Double = type_double, letConvDouble = type_double, XmlDecimal = type_double, Float = type_double,

            i8 = type_i8, ULong = type_ui8, dateTime = type_dateTime,
        }

        public static bool booleanFromString(string value, WhitespaceUtils.WhitespaceRule rule)
        {
            switch (WhitespaceUtils.Apply(value, rule))
            {
                case "true": case "1": return true;
                case "false": case "0": return false;
                default: throw Invalid(value, "boolean");
            }
        }

        public static uint ui4FromString(string value, WhitespaceUtils.WhitespaceRule rule)
        {
            return (uint)FromText(value, typeof(uint), rule);
        }

        public static int i4FromString(string value, WhitespaceUtils.WhitespaceRule rule)
        {
            return (int)FromText(value, typeof(int), rule);
        }

        public static double r8FromString(string value, WhitespaceUtils.WhitespaceRule rule)
        {
            return (double)FromText(value, typeof(double), rule);
        }

        public static string stringFromString(string value, WhitespaceUtils.WhitespaceRule rule)
        {
            return WhitespaceUtils.Apply(value, rule);
        }

        public static string r8ToString(double value)
        {
            if (double.IsPositiveInfinity(value)) return "INF";
            if (double.IsNegativeInfinity(value)) return "-INF";
            return value.ToString("R", CultureInfo.InvariantCulture);
        }

        public static string booleanToString(bool value)
        {
            return value ? "true" : "false";
        }

        /// <summary>Converts XML text to a value of the given property type.</summary>
        internal static object FromText(string text, Type type, WhitespaceUtils.WhitespaceRule rule)
        {
            if (type == typeof(string))
                return WhitespaceUtils.Apply(text, rule);
            string s = WhitespaceUtils.Apply(text, WhitespaceUtils.WhitespaceRule.Collapse);
            try
            {
                if (type == typeof(bool)) return booleanFromString(s, rule);
                if (type == typeof(double) || type == typeof(float))
                {
                    double d = s == "INF" ? double.PositiveInfinity : s == "-INF" ? double.NegativeInfinity
                        : double.Parse(s, NumberStyles.Float, CultureInfo.InvariantCulture);
                    return type == typeof(float) ? (object)(float)d : d;
                }
                if (type == typeof(decimal)) return decimal.Parse(s, NumberStyles.Float, CultureInfo.InvariantCulture);
                if (type == typeof(BigInteger)) return BigInteger.Parse(s);
                if (type == typeof(XmlDateTime)) return XmlDateTime.Parse(s);
                if (type.IsPrimitive) return Convert.ChangeType(s, type, CultureInfo.InvariantCulture);
            }
            catch (FormatException) { }
            catch (OverflowException) { }
            throw Invalid(text, type.Name);
        }

        /// <summary>Converts a property value to its XML text.</summary>
        internal static string ToText(object value)
        {
            if (value is bool b) return booleanToString(b);
            if (value is double d) return r8ToString(d);
            if (value is float f) return r8ToString(f);
            if (value is IFormattable formattable) return formattable.ToString(null, CultureInfo.InvariantCulture);
            return value?.ToString();
        }

        static LtInvalidValueException Invalid(string value, string typeName)
        {
            return new LtInvalidValueException("The value '" + value + "' is not a valid " + typeName);
        }
    }

    /// <summary>Facets of a simple type (pattern, digits, bounds, lengths); this stand-in does not validate them.</summary>
    public class PrimitiveRestrictions
    {
        public PrimitiveRestrictions(string pattern, long totalDigits, long fractionDigits, string minInclusive,
            string maxInclusive, string minExclusive, string maxExclusive, long length, long minLength, long maxLength)
        {
        }
    }

    /// <summary>xs:integer: an integer of any size.</summary>
    public struct BigInteger : IFormattable
    {
        readonly System.Numerics.BigInteger _value;

        BigInteger(System.Numerics.BigInteger value)
        {
            _value = value;
        }

        public static implicit operator BigInteger(long value)
        {
            return new BigInteger(value);
        }

        public static explicit operator long(BigInteger value)
        {
            return (long)value._value;
        }

        public static BigInteger Parse(string text)
        {
            return new BigInteger(System.Numerics.BigInteger.Parse(text, NumberStyles.Integer, CultureInfo.InvariantCulture));
        }

        public override string ToString()
        {
            return _value.ToString(CultureInfo.InvariantCulture);
        }

        public string ToString(string format, IFormatProvider provider)
        {
            return _value.ToString(format, provider);
        }
    }

    /// <summary>xs:dateTime / xs:date value.</summary>
    public class XmlDateTime : ICloneable
    {
        public enum DateType { DateTime, dateTime = DateTime }

        DateTime _value;
        bool _utc;

        public XmlDateTime(DateType type)
        {
            Type = type;
        }

        public DateType Type { get; private set; }

        public void SetDateTime(XmlDateTime value, DateType type)
        {
            _value = value._value;
            _utc = value._utc;
            Type = type;
        }

        public object Clone()
        {
            var copy = new XmlDateTime(Type);
            copy.SetDateTime(this, Type);
            return copy;
        }

        internal static XmlDateTime Parse(string text)
        {
            var result = new XmlDateTime(DateType.DateTime);
            result._utc = Regex.IsMatch(text, @"(Z|[+-]\d\d:\d\d)$");
            result._value = DateTime.Parse(text, CultureInfo.InvariantCulture,
                DateTimeStyles.AdjustToUniversal | DateTimeStyles.AssumeUniversal);
            return result;
        }

        public override string ToString()
        {
            return _value.ToString("yyyy-MM-ddTHH:mm:ss.FFFFFFF", CultureInfo.InvariantCulture) + (_utc ? "Z" : "");
        }
    }
}
