// Stand-in for the Liquid XML runtime (LiquidTechnologies.Runtime): the base of every generated class.
// It reads an XML element into the attributed properties of a generated class and writes them back,
// driven by reflection over the XmlObjectInfo / AttributeInfo* / ElementInfo* attributes.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Xml;

namespace LiquidTechnologies.Runtime
{
    public interface XmlObjectInterface
    {
        XmlObjectBase GetBase();
    }

    public abstract class XmlObjectBase : XmlObjectInterface, ICloneable, INotifyPropertyChanged
    {
        /// <summary>The model group of a class; the aliases are the names the generated files use.</summary>
        public enum XmlElementGroupType
        {
            Sequence = 0, Choice = 1, All = 2,
            Seq = Sequence, sSEQUENCE = Sequence, SequenceGroup = Sequence, SequenceClass = Sequence, seqCls = Sequence,
            XmlSequenceGroup = Sequence, XsSequence = Sequence, XmlModelGroupTypeSequence = Sequence,
            CLS = Sequence, Cls = Sequence, COMPLEX_TYPE = Sequence, COMPLEX_TYPE_DECL = Sequence, ELGT_none = Sequence,
            None = Sequence, none = Sequence, Normal = Sequence, NormalType = Sequence, NotInGroup = Sequence,
            NotSet = Sequence, Particle = Sequence, Root = Sequence, SINGLETON = Sequence, SingleElement = Sequence,
            WithoutGroup = Sequence, XMLOBJECTGROUP_ELEMENT = Sequence, XmlElement = Sequence,
        }

        /// <summary>How a class or member maps to an element; the aliases are the names the generated files use.</summary>
        public enum XmlElementType
        {
            Element = 0, PseudoElement = 1,
            ELEMENT = Element, element = Element, XetElement = Element, AllElementForms = Element, CLS = Element,
            Class = Element, Cls = Element, Complex = Element, ComplexTypeSimpleType = Element, DEF_PEER = Element,
            Default = Element, ELEMENT_NODE = Element, ELEMENT_SEQUENCE_CLASS = Element, ELEMENT_UNQUALIFIED = Element,
            Independent = Element, Local = Element, NON_GROUP_ELEMENT = Element, NamespaceBaseElement = Element,
            None = Element, Normal = Element, NotSet = Element, Regular = Element, Single = Element, XET_none = Element,
            XmlElementLiteral = Element, XmlElementQualified = Element, XsComplexType = Element, type = Element,
        }

        /// <summary>The generated code switches off the runtime's banner with this; this stand-in shows none.</summary>
        public static bool NoBanner;

        protected internal string _elementName;

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Called by each generated library's Registration with its licensee, schema and key. This stand-in
        /// implements no licensing of the vendor's runtime: it keeps nothing and checks nothing.
        /// </summary>
        public static void Register(string licensee, string schemaName, string licenseKey)
        {
        }

        /// <summary>Checks an xs:any element's namespace against the schema's namespace list.</summary>
        public static void TestNamespace(string ns, string allowed, string targetNamespace)
        {
            if (!IsNamespaceAllowed(ns ?? "", allowed, targetNamespace))
                throw new LtInvalidValueException("The namespace '" + ns + "' is not allowed here (" + allowed + ")");
        }

        static bool IsNamespaceAllowed(string ns, string allowed, string targetNamespace)
        {
            return allowed.Split(' ').Any(a => a == "##any" || a == ns
                || (a == "##other" && ns != targetNamespace && ns != "")
                || (a == "##local" && ns == "") || (a == "##targetNamespace" && ns == targetNamespace));
        }

        public static XmlDocument LoadXmlDocument(string xml, SerializationContext context)
        {
            var doc = new XmlDocument { PreserveWhitespace = true };
            doc.LoadXml(xml);
            return doc;
        }

        public static XmlDocument LoadXmlDocument(Stream stream, SerializationContext context)
        {
            var doc = new XmlDocument { PreserveWhitespace = true };
            doc.Load(stream);
            return doc;
        }

        protected virtual void Init()
        {
        }

        public virtual object Clone()
        {
            return MemberwiseClone();
        }

        public virtual string Namespace => "";

        protected virtual string TargetNamespace => Namespace;

        public virtual XmlObjectBase GetBase()
        {
            return this;
        }

        protected void NotifyPropertyChanged(string propertyName)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        protected void SetElementName(XmlObjectBase obj, string elementName)
        {
            obj._elementName = elementName;
        }

        protected void Throw_IfPropertyIsNull(object value, string propertyName)
        {
            if (value == null)
                throw new LtInvalidValueException("The property " + propertyName + " is mandatory and can't be set to null");
        }

        /// <summary>Fills this object from the XML element (its attributes, text and child elements).</summary>
        public void FromXmlElement(XmlElement element, SerializationContext context)
        {
            Init();
            _elementName = element.LocalName;
            ReadContent(this, element, new HashSet<XmlElement>(), context);
        }

        public void FromXml(string xml)
        {
            FromXmlElement(LoadXmlDocument(xml, SerializationContext.Default).DocumentElement, SerializationContext.Default);
        }

        public void FromXmlFile(string fileName)
        {
            using (var stream = new FileStream(fileName, FileMode.Open, FileAccess.Read, FileShare.Read))
                FromXmlElement(LoadXmlDocument(stream, SerializationContext.Default).DocumentElement, SerializationContext.Default);
        }

        /// <summary>Writes this object as the root element of a UTF-8 XML file.</summary>
        public void ToXmlFile(string fileName)
        {
            var writer = new DocumentWriter(SerializationContext.Default);
            var info = ClassInfo(GetType());
            writer.Doc.AppendChild(writer.WriteElement(this, _elementName, info?.Namespace ?? Namespace));
            writer.DeclareNamespaces();
            using (var xml = XmlWriter.Create(fileName, new XmlWriterSettings { Indent = true, Encoding = new UTF8Encoding(false) }))
                writer.Doc.Save(xml);
        }

        // ---- reflection over the generated classes --------------------------------------------------------

        sealed class Member
        {
            public PropertyInfo Property;
            public XmlMemberInfoAttribute Info;
            public PropertyInfo IsValid;
        }

        static readonly ConcurrentDictionary<Type, Member[]> Members = new ConcurrentDictionary<Type, Member[]>();

        /// <summary>The attributed properties of a class, base classes first, each in declaration order.</summary>
        static Member[] MembersOf(Type type)
        {
            return Members.GetOrAdd(type, t =>
            {
                var levels = new List<Type>();
                for (var level = t; level != null && level != typeof(XmlObjectBase); level = level.BaseType)
                    levels.Insert(0, level);
                return levels.SelectMany(level => level
                        .GetProperties(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.DeclaredOnly)
                        .OrderBy(p => p.MetadataToken))
                    .Select(p => new Member { Property = p, Info = p.GetCustomAttribute<XmlMemberInfoAttribute>() })
                    .Where(m => m.Info != null)
                    .Select(m =>
                    {
                        if (m.Info.IsValidName != null)
                            m.IsValid = t.GetProperty(m.Info.IsValidName, BindingFlags.Public | BindingFlags.Instance);
                        return m;
                    })
                    .ToArray();
            });
        }

        static XmlObjectInfoAttribute ClassInfo(Type type)
        {
            return type.GetCustomAttribute<XmlObjectInfoAttribute>(true);
        }

        static bool IsPseudoElement(Type type)
        {
            var info = ClassInfo(type);
            return info != null && !info.IsElement;
        }

        // ---- reading ---------------------------------------------------------------------------------------

        /// <summary>
        /// Reads the attributes and children of <paramref name="element"/> into <paramref name="obj"/>.
        /// <paramref name="used"/> holds the child elements already taken, so that a pseudo-element's
        /// members and its parent's members share the children of one element.
        /// </summary>
        static void ReadContent(XmlObjectBase obj, XmlElement element, HashSet<XmlElement> used, SerializationContext context)
        {
            foreach (var m in MembersOf(obj.GetType()))
            {
                var info = m.Info;
                var type = m.Property.PropertyType;
                XmlElement child;
                switch (info.Kind)
                {
                    case XmlMemberInfoAttribute.MemberKind.Attribute:
                        var attribute = element.GetAttributeNode(info.Name, info.Namespace);
                        if (attribute != null)
                            m.Property.SetValue(obj, info.FromText(attribute.Value, type));
                        break;
                    case XmlMemberInfoAttribute.MemberKind.Value:
                        m.Property.SetValue(obj, info.FromText(element.InnerText, type));
                        break;
                    case XmlMemberInfoAttribute.MemberKind.Primitive:
                        if ((child = TakeChild(element, info, used)) != null)
                            m.Property.SetValue(obj, info.FromText(child.InnerText, type));
                        break;
                    case XmlMemberInfoAttribute.MemberKind.Class:
                        if (IsPseudoElement(info.ClassType))
                        {
                            var group = (XmlObjectBase)Activator.CreateInstance(info.ClassType);
                            int before = used.Count;
                            ReadContent(group, element, used, context);
                            if (used.Count > before)
                                m.Property.SetValue(obj, group);
                        }
                        else if ((child = TakeChild(element, info, used)) != null)
                        {
                            var value = (XmlObjectBase)Activator.CreateInstance(info.ClassType);
                            value.FromXmlElement(child, context);
                            m.Property.SetValue(obj, value);
                        }
                        break;
                    case XmlMemberInfoAttribute.MemberKind.AbstractClass:
                        if ((child = TakeChild(element, info, used)) != null)
                        {
                            var value = CreateByFactory(info, child, context);
                            if (value == null)
                                throw new LtException("No class exists to load the element " + child.Name + " into");
                            ((XmlObjectInterface)value).GetBase().FromXmlElement(child, context);
                            m.Property.SetValue(obj, value);
                        }
                        break;
                    case XmlMemberInfoAttribute.MemberKind.Collection:
                        var items = (IXmlItemCollection)m.Property.GetValue(obj);
                        while ((child = TakeChild(element, info, used)) != null)
                            items.ReadItem(child, context);
                        break;
                    case XmlMemberInfoAttribute.MemberKind.Any:
                        child = element.ChildNodes.OfType<XmlElement>().FirstOrDefault(e => !used.Contains(e)
                            && IsNamespaceAllowed(e.NamespaceURI, info.AnyNamespaces, info.AnyTargetNamespace));
                        if (child != null)
                        {
                            used.Add(child);
                            m.Property.SetValue(obj, new Element(child));
                        }
                        break;
                }
            }
        }

        /// <summary>The first child element not yet taken that has the member's name and namespace.</summary>
        static XmlElement TakeChild(XmlElement parent, XmlMemberInfoAttribute info, HashSet<XmlElement> used)
        {
            foreach (XmlNode node in parent.ChildNodes)
            {
                if (node is XmlElement e && e.LocalName == info.Name && e.NamespaceURI == info.Namespace && used.Add(e))
                    return e;
            }
            return null;
        }

        static object CreateByFactory(XmlMemberInfoAttribute info, XmlElement element, SerializationContext context)
        {
            try
            {
                return info.Factory.Invoke(null, new object[] { element, context });
            }
            catch (TargetInvocationException e)
            {
                throw e.InnerException;
            }
        }

        // ---- writing ---------------------------------------------------------------------------------------

        sealed class DocumentWriter
        {
            public readonly XmlDocument Doc = new XmlDocument();
            readonly SerializationContext _context;
            readonly Dictionary<string, string> _prefixes = new Dictionary<string, string>();

            public DocumentWriter(SerializationContext context)
            {
                _context = context;
            }

            /// <summary>The prefix for a namespace: its alias in the context, else ns0, ns1, ...</summary>
            string PrefixOf(string ns)
            {
                if (!_prefixes.TryGetValue(ns, out var prefix))
                {
                    prefix = _context.NamespaceAliases.FirstOrDefault(a => a.Value == ns && !_prefixes.ContainsValue(a.Key)).Key
                        ?? "ns" + _prefixes.Count;
                    _prefixes.Add(ns, prefix);
                }
                return prefix;
            }

            XmlElement CreateElement(string name, string ns)
            {
                return ns == "" ? Doc.CreateElement(name) : Doc.CreateElement(PrefixOf(ns), name, ns);
            }

            /// <summary>Declares every prefix on the root, so that xsi:type values can use them.</summary>
            public void DeclareNamespaces()
            {
                foreach (var p in _prefixes)
                    Doc.DocumentElement.SetAttribute("xmlns:" + p.Value, p.Key);
            }

            public XmlElement WriteElement(XmlObjectBase obj, string name, string ns)
            {
                var element = CreateElement(name, ns);
                WriteContent(obj, element);
                return element;
            }

            XmlElement WriteText(string name, string ns, string text)
            {
                var element = CreateElement(name, ns);
                element.InnerText = text;
                return element;
            }

            void WriteContent(XmlObjectBase obj, XmlElement element)
            {
                foreach (var m in MembersOf(obj.GetType()))
                {
                    var info = m.Info;
                    if (m.IsValid != null && !(bool)m.IsValid.GetValue(obj))
                        continue;
                    object value = m.Property.GetValue(obj);
                    if (value == null)
                        continue;
                    switch (info.Kind)
                    {
                        case XmlMemberInfoAttribute.MemberKind.Attribute:
                            var attribute = info.Namespace == "" ? Doc.CreateAttribute(info.Name)
                                : Doc.CreateAttribute(PrefixOf(info.Namespace), info.Name, info.Namespace);
                            attribute.Value = info.ToText(value);
                            element.Attributes.Append(attribute);
                            break;
                        case XmlMemberInfoAttribute.MemberKind.Value:
                            string text = info.ToText(value);
                            if (!string.IsNullOrEmpty(text))
                                element.AppendChild(Doc.CreateTextNode(text));
                            break;
                        case XmlMemberInfoAttribute.MemberKind.Primitive:
                            element.AppendChild(WriteText(info.Name, info.Namespace, info.ToText(value)));
                            break;
                        case XmlMemberInfoAttribute.MemberKind.Class:
                            if (IsPseudoElement(value.GetType()))
                                WriteContent((XmlObjectBase)value, element);
                            else
                                element.AppendChild(WriteElement((XmlObjectBase)value, info.Name, info.Namespace));
                            break;
                        case XmlMemberInfoAttribute.MemberKind.AbstractClass:
                            var baseObj = ((XmlObjectInterface)value).GetBase();
                            var child = WriteElement(baseObj, info.Name, info.Namespace);
                            if (CreateByFactory(info, child, _context)?.GetType() != baseObj.GetType())
                                WriteXsiType(child, baseObj.GetType());
                            element.AppendChild(child);
                            break;
                        case XmlMemberInfoAttribute.MemberKind.Collection:
                            var items = (IXmlItemCollection)value;
                            foreach (object item in items)
                            {
                                element.AppendChild(item is XmlObjectBase itemObj
                                    ? WriteElement(itemObj, info.Name, info.Namespace)
                                    : WriteText(info.Name, info.Namespace, items.ItemToText(item)));
                            }
                            break;
                        case XmlMemberInfoAttribute.MemberKind.Any:
                            element.AppendChild(Doc.ImportNode(((Element)value).Xml, true));
                            break;
                    }
                }
            }

            /// <summary>Names the class of an element whose declared type is an interface (xsi:type="p:TypeName").</summary>
            void WriteXsiType(XmlElement element, Type type)
            {
                var info = ClassInfo(type);
                string ns = info?.Namespace ?? "";
                var attribute = Doc.CreateAttribute(PrefixOf(ClassFactoryHelper.XsiNamespace), "type", ClassFactoryHelper.XsiNamespace);
                attribute.Value = (ns == "" ? "" : PrefixOf(ns) + ":") + (info?.ElementName ?? type.Name);
                element.Attributes.Append(attribute);
            }
        }
    }

    public abstract class XmlGeneratedClass : XmlObjectBase
    {
    }
}
