// Stand-in for the Liquid XML runtime (LiquidTechnologies.Runtime): serialization context, class factory
// helper, exceptions and the small types the generated classes of parts 005, 007 and 008 name.
using System;
using System.Collections.Generic;
using System.Xml;

namespace LiquidTechnologies.Runtime
{
    public class LtException : Exception
    {
        public LtException(string message) : base(message) { }
    }

    public class LtInvalidStateException : LtException
    {
        public LtInvalidStateException(string message) : base(message) { }
    }

    public class LtInvalidValueException : LtException
    {
        public LtInvalidValueException(string message) : base(message) { }
    }

    public enum SchemaType { NET, XSD, DotNet }

    public enum RegistrationSetting { NONE }

    /// <summary>Settings for reading and writing documents.</summary>
    public class SerializationContext
    {
        public static SerializationContext Default { get; } = new SerializationContext();

        public SchemaType SchemaType { get; set; }

        /// <summary>Prefix -> namespace URI, used as the prefixes of written documents.</summary>
        public Dictionary<string, string> NamespaceAliases { get; } = new Dictionary<string, string>();
    }

    /// <summary>Picks the class for an element from its xsi:type or its name.</summary>
    public static class ClassFactoryHelper
    {
        internal const string XsiNamespace = "http://www.w3.org/2001/XMLSchema-instance";

        /// <summary>The local name of the element's xsi:type, or "" if it has none.</summary>
        public static string GetElementType(XmlElement element)
        {
            string type = element.GetAttribute("type", XsiNamespace);
            return type.Substring(type.IndexOf(':') + 1);
        }

        public static string GetElementTypeNamespaceUri(XmlElement element)
        {
            string type = element.GetAttribute("type", XsiNamespace);
            int colon = type.IndexOf(':');
            return element.GetNamespaceOfPrefix(colon < 0 ? "" : type.Substring(0, colon));
        }

        public static XmlObjectBase CreateObject(Dictionary<string, Dictionary<string, Type>> nsMap, string tag,
            string namespaceUri, SerializationContext context)
        {
            if (nsMap.TryGetValue(namespaceUri ?? "", out var tags) && tags.TryGetValue(tag, out var type))
                return (XmlObjectBase)Activator.CreateInstance(type);
            return null;
        }
    }

    /// <summary>An element of any type (xs:any), kept as XML.</summary>
    public class Element : ICloneable
    {
        readonly XmlElement _xml;

        public Element(XmlElement xml)
        {
            _xml = (XmlElement)new XmlDocument().ImportNode(xml, true);
        }

        public string Namespace => _xml.NamespaceURI;

        internal XmlElement Xml => _xml;

        public object Clone()
        {
            return new Element(_xml);
        }
    }

    /// <summary>An item of a generated enumeration as the user interface shows it (named by MainWindow.xaml).</summary>
    public class DynamicMetaMember
    {
        public object Value { get; set; }
    }
}

// Namespaces of the runtime that generated files import without using a type from them.
namespace LiquidTechnologies.Runtime.Serialization { internal static class NamespaceMarker { } }
namespace LiquidTechnologies.Runtime.XmlSerializer { internal static class NamespaceMarker { } }
namespace LiquidTechnologies.Runtime.XmlBinary { internal static class NamespaceMarker { } }
namespace LiquidTechnologies.Runtime.DotNet { internal static class NamespaceMarker { } }
namespace LiquidTechnologies.Runtime.XPath { internal static class NamespaceMarker { } }
namespace LiquidTechnologies.Runtime.Net10 { internal static class NamespaceMarker { } }
