// Stand-in for the Liquid XML runtime (LiquidTechnologies.Runtime): the attributes that describe how a
// generated class and each of its properties map to XML. XmlObjectBase reads them by reflection.
using System;
using System.Reflection;

namespace LiquidTechnologies.Runtime
{
    [AttributeUsage(AttributeTargets.Class, Inherited = true)]
    public class XmlObjectInfoAttribute : Attribute
    {
        public XmlObjectInfoAttribute(XmlObjectBase.XmlElementGroupType groupType, XmlObjectBase.XmlElementType elementType,
            string elementName)
        {
            ElementName = elementName;
            Namespace = "";
            IsElement = true;
        }

        /// <param name="isElement">false for a pseudo-element: a group whose children are written into its parent.</param>
        public XmlObjectInfoAttribute(XmlObjectBase.XmlElementGroupType groupType, XmlObjectBase.XmlElementType elementType,
            string elementName, string ns, bool isElement, bool m_IsReferenced, bool m_CanValidateRestrictions)
            : this(groupType, elementType, elementName)
        {
            Namespace = ns;
            IsElement = isElement;
        }

        public string Namespace { get; set; }
        public bool OptionalElementsExist { get; set; }
        public bool UnorderedContentExists { get; set; }
        public bool MixedContentExists { get; set; }

        internal string ElementName { get; }
        internal bool IsElement { get; }
    }

    /// <summary>Common part of the property attributes: what kind of XML item the property maps to.</summary>
    [AttributeUsage(AttributeTargets.Property)]
    public abstract class XmlMemberInfoAttribute : Attribute
    {
        internal enum MemberKind { Attribute, Value, Class, AbstractClass, Collection, Primitive, Any }

        internal MemberKind Kind;
        internal string Name, Namespace, IsValidName, AnyNamespaces, AnyTargetNamespace;
        internal WhitespaceUtils.WhitespaceRule Whitespace = WhitespaceUtils.WhitespaceRule.Preserve;
        internal Type ClassType;
        internal MethodInfo FromString, ToString_, Factory;

        internal XmlMemberInfoAttribute(MemberKind kind, string name, string ns, string isValidName)
        {
            Kind = kind;
            Name = name;
            Namespace = ns ?? "";
            IsValidName = isValidName;
        }

        internal void Primitive(WhitespaceUtils.WhitespaceRule rule)
        {
            Whitespace = rule;
        }

        internal void EnumMethods(Type enumClass, string fromString, string toString)
        {
            FromString = enumClass.GetMethod(fromString, new[] { typeof(string) });
            ToString_ = enumClass.GetMethod(toString);
        }

        /// <summary>Converts XML text to a value of the property.</summary>
        internal object FromText(string text, Type type)
        {
            if (FromString == null)
                return Conversions.FromText(text, type, Whitespace);
            try
            {
                return FromString.Invoke(null, new object[] { text });
            }
            catch (TargetInvocationException e)
            {
                throw e.InnerException;
            }
        }

        internal string ToText(object value)
        {
            return ToString_ != null ? (string)ToString_.Invoke(null, new[] { value }) : Conversions.ToText(value);
        }
    }

    public class AttributeInfoPrimitiveAttribute : XmlMemberInfoAttribute
    {
        public AttributeInfoPrimitiveAttribute(string name, string ns, string isValidName, Conversions.ConversionType type,
            string format, WhitespaceUtils.WhitespaceRule rule, string pattern, long totalDigits, long fractionDigits,
            string minInclusive, string maxInclusive, string minExclusive, string maxExclusive, long length,
            long minLength, long maxLength, string defaultValue)
            : base(MemberKind.Attribute, name, ns, isValidName) { Primitive(rule); }

        public AttributeInfoPrimitiveAttribute(string name, string ns, Conversions.ConversionType type, string format,
            WhitespaceUtils.WhitespaceRule rule, string pattern, long totalDigits, long fractionDigits,
            string minInclusive, string maxInclusive, string minExclusive, string maxExclusive, long length,
            long minLength, long maxLength, string defaultValue)
            : base(MemberKind.Attribute, name, ns, null) { Primitive(rule); }

        public AttributeInfoPrimitiveAttribute(string name, string ns, string isValidName, Conversions.ConversionType type,
            string format, WhitespaceUtils.WhitespaceRule rule, string defaultValue)
            : base(MemberKind.Attribute, name, ns, isValidName) { Primitive(rule); }

        public AttributeInfoPrimitiveAttribute(string name, string ns, string isValidName, Conversions.ConversionType type,
            string format, WhitespaceUtils.WhitespaceRule rule)
            : base(MemberKind.Attribute, name, ns, isValidName) { Primitive(rule); }

        public AttributeInfoPrimitiveAttribute(string name, string ns, Conversions.ConversionType type, string format,
            WhitespaceUtils.WhitespaceRule rule)
            : base(MemberKind.Attribute, name, ns, null) { Primitive(rule); }
    }

    public class AttributeInfoEnumAttribute : XmlMemberInfoAttribute
    {
        public AttributeInfoEnumAttribute(string name, string ns, string isValidName, Type enumClass, string fromString,
            string toString, string defaultValue)
            : base(MemberKind.Attribute, name, ns, isValidName) { EnumMethods(enumClass, fromString, toString); }

        public AttributeInfoEnumAttribute(string name, string ns, string isValidName, Type enumClass, string fromString,
            string toString)
            : base(MemberKind.Attribute, name, ns, isValidName) { EnumMethods(enumClass, fromString, toString); }

        public AttributeInfoEnumAttribute(string name, string ns, Type enumClass, string fromString, string toString,
            string defaultValue)
            : base(MemberKind.Attribute, name, ns, null) { EnumMethods(enumClass, fromString, toString); }

        public AttributeInfoEnumAttribute(string name, string ns, Type enumClass, string fromString, string toString)
            : base(MemberKind.Attribute, name, ns, null) { EnumMethods(enumClass, fromString, toString); }
    }

    /// <summary>The text content of an element with simple content.</summary>
    public class PrimitiveValueInfoAttribute : XmlMemberInfoAttribute
    {
        public PrimitiveValueInfoAttribute(Conversions.ConversionType type, string format, WhitespaceUtils.WhitespaceRule rule,
            string pattern, long totalDigits, long fractionDigits, string minInclusive, string maxInclusive,
            string minExclusive, string maxExclusive, long length, long minLength, long maxLength)
            : base(MemberKind.Value, "", "", null) { Primitive(rule); }

        public PrimitiveValueInfoAttribute(Conversions.ConversionType type, string format, WhitespaceUtils.WhitespaceRule rule)
            : base(MemberKind.Value, "", "", null) { Primitive(rule); }
    }

    /// <summary>A child element of a generated class type, read and written by that class.</summary>
    public abstract class ElementInfoClsAttribute : XmlMemberInfoAttribute
    {
        internal ElementInfoClsAttribute(string name, string ns, Type type)
            : base(MemberKind.Class, name, ns, null) { ClassType = type; }
    }

    public class ElementInfoSeqClsOptAttribute : ElementInfoClsAttribute
    {
        public ElementInfoSeqClsOptAttribute(string name, string ns, XmlObjectBase.XmlElementType elementType, Type type)
            : base(name, ns, type) { }
    }

    public class ElementInfoSeqClsMndAttribute : ElementInfoClsAttribute
    {
        public ElementInfoSeqClsMndAttribute(string name, string ns, XmlObjectBase.XmlElementType elementType, Type type,
            bool isEmptyAllowed)
            : base(name, ns, type) { }
    }

    public class ElementInfoChoiceClsOptAttribute : ElementInfoClsAttribute
    {
        public ElementInfoChoiceClsOptAttribute(string name, string ns, XmlObjectBase.XmlElementType elementType, Type type)
            : base(name, ns, type) { }
    }

    public class ElementInfoAllClsMndAttribute : ElementInfoClsAttribute
    {
        public ElementInfoAllClsMndAttribute(string name, string ns, XmlObjectBase.XmlElementType elementType, Type type,
            bool isEmptyAllowed)
            : base(name, ns, type) { }
    }

    public class ElementInfoAllClsOptAttribute : ElementInfoClsAttribute
    {
        public ElementInfoAllClsOptAttribute(string name, string ns, XmlObjectBase.XmlElementType elementType, Type type)
            : base(name, ns, type) { }
    }

    /// <summary>A child element typed by an interface; the named factory method creates its class.</summary>
    public abstract class ElementInfoAbsClsAttribute : XmlMemberInfoAttribute
    {
        internal ElementInfoAbsClsAttribute(string name, string ns, Type factoryType, string factoryMethod)
            : base(MemberKind.AbstractClass, name, ns, null)
        {
            Factory = factoryType.GetMethod(factoryMethod);
        }
    }

    public class ElementInfoSeqAbsClsOptAttribute : ElementInfoAbsClsAttribute
    {
        public ElementInfoSeqAbsClsOptAttribute(string name, string ns, XmlObjectBase.XmlElementType elementType,
            Type factoryType, string factoryMethod)
            : base(name, ns, factoryType, factoryMethod) { }
    }

    public class ElementInfoChoiceAbsClsOptAttribute : ElementInfoAbsClsAttribute
    {
        public ElementInfoChoiceAbsClsOptAttribute(string name, string ns, XmlObjectBase.XmlElementType elementType,
            Type factoryType, string factoryMethod)
            : base(name, ns, factoryType, factoryMethod) { }
    }

    /// <summary>A repeated child element; the property holds a collection of the runtime's collection classes.</summary>
    public class ElementInfoSeqClsColAttribute : XmlMemberInfoAttribute
    {
        public ElementInfoSeqClsColAttribute(string name, string ns, XmlObjectBase.XmlElementType elementType)
            : base(MemberKind.Collection, name, ns, null) { }
    }

    public class ElementInfoSeqPrimColAttribute : XmlMemberInfoAttribute
    {
        public ElementInfoSeqPrimColAttribute(string name, string ns)
            : base(MemberKind.Collection, name, ns, null) { }
    }

    public class ElementInfoSeqEnumColAttribute : XmlMemberInfoAttribute
    {
        public ElementInfoSeqEnumColAttribute(string name, string ns)
            : base(MemberKind.Collection, name, ns, null) { }
    }

    /// <summary>A child element with simple content.</summary>
    public class ElementInfoSeqPrimOptAttribute : XmlMemberInfoAttribute
    {
        public ElementInfoSeqPrimOptAttribute(string name, string ns, string isValidName, string typeName,
            Conversions.ConversionType type, string format, WhitespaceUtils.WhitespaceRule rule, string pattern,
            long totalDigits, long fractionDigits, string minInclusive, string maxInclusive, string minExclusive,
            string maxExclusive, long length, long minLength, long maxLength, string defaultValue)
            : base(MemberKind.Primitive, name, ns, isValidName) { Primitive(rule); }

        public ElementInfoSeqPrimOptAttribute(string name, string ns, string isValidName, string typeName,
            Conversions.ConversionType type, string format, WhitespaceUtils.WhitespaceRule rule)
            : base(MemberKind.Primitive, name, ns, isValidName) { Primitive(rule); }
    }

    public class ElementInfoSeqPrimMndAttribute : XmlMemberInfoAttribute
    {
        public ElementInfoSeqPrimMndAttribute(string name, string ns, string typeName, Conversions.ConversionType type,
            string format, WhitespaceUtils.WhitespaceRule rule, string pattern, long totalDigits, long fractionDigits,
            string minInclusive, string maxInclusive, string minExclusive, string maxExclusive, long length,
            long minLength, long maxLength, string defaultValue)
            : base(MemberKind.Primitive, name, ns, null) { Primitive(rule); }

        public ElementInfoSeqPrimMndAttribute(string name, string ns, string typeName, Conversions.ConversionType type,
            string format, WhitespaceUtils.WhitespaceRule rule)
            : base(MemberKind.Primitive, name, ns, null) { Primitive(rule); }
    }

    public class ElementInfoSeqEnumMndAttribute : XmlMemberInfoAttribute
    {
        public ElementInfoSeqEnumMndAttribute(string name, string ns, string typeName, Type enumClass, string fromString,
            string toString, string defaultValue)
            : base(MemberKind.Primitive, name, ns, null) { EnumMethods(enumClass, fromString, toString); }
    }

    /// <summary>An element of any type (xs:any) whose namespace is one of <paramref name="namespaces"/>.</summary>
    public class ElementInfoSeqUntpdOptAttribute : XmlMemberInfoAttribute
    {
        public ElementInfoSeqUntpdOptAttribute(string name, string ns, string namespaces, string targetNamespace)
            : base(MemberKind.Any, name, ns, null)
        {
            AnyNamespaces = namespaces;
            AnyTargetNamespace = targetNamespace;
        }
    }
}
