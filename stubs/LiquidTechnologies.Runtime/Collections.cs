// Stand-in for the Liquid XML runtime (LiquidTechnologies.Runtime): the collections behind repeated
// elements. Each generated library derives its own XmlObjectCollection/XmlSimpleTypeCollection/
// XmlEnumTypeCollection from these bases in its own namespace.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using System.Xml;

namespace LiquidTechnologies.Runtime
{
    /// <summary>What XmlObjectBase needs to read and write the items of any collection.</summary>
    internal interface IXmlItemCollection : IEnumerable
    {
        void ReadItem(XmlElement element, SerializationContext context);
        string ItemToText(object item);
    }

    public abstract class XmlCollectionBase<T> : IEnumerable<T>
    {
        readonly List<T> _items = new List<T>();

        protected XmlCollectionBase(string elementName, string ns, int minOccurs, int maxOccurs)
        {
            ElementName = elementName;
        }

        internal string ElementName { get; }

        public int Count => _items.Count;

        public T this[int index] => _items[index];

        public virtual void Add(T item)
        {
            _items.Add(item);
        }

        public virtual void Insert(int index, T item)
        {
            _items.Insert(index, item);
        }

        public virtual void RemoveAt(int index)
        {
            _items.RemoveAt(index);
        }

        public int IndexOf(T item) => _items.IndexOf(item);

        public bool Contains(T item) => _items.Contains(item);

        public IEnumerator<T> GetEnumerator() => _items.GetEnumerator();

        IEnumerator IEnumerable.GetEnumerator() => _items.GetEnumerator();
    }

    /// <summary>Items that are generated classes, each written as an element named after the collection.</summary>
    public class XmlCollection<T> : XmlCollectionBase<T>, IXmlItemCollection where T : XmlObjectBase, new()
    {
        public XmlCollection(string elementName, string ns, int minOccurs, int maxOccurs, bool isPseudoElement)
            : base(elementName, ns, minOccurs, maxOccurs)
        {
        }

        public override void Add(T item)
        {
            item._elementName = ElementName;
            base.Add(item);
        }

        public override void Insert(int index, T item)
        {
            item._elementName = ElementName;
            base.Insert(index, item);
        }

        void IXmlItemCollection.ReadItem(XmlElement element, SerializationContext context)
        {
            var item = new T();
            item.FromXmlElement(element, context);
            Add(item);
        }

        string IXmlItemCollection.ItemToText(object item) => null;
    }

    /// <summary>Items of a simple type (string, numbers, bool), each written as an element holding its text.</summary>
    public class XmlSimpleTypeCollectionBase<T> : XmlCollectionBase<T>, IXmlItemCollection
    {
        readonly WhitespaceUtils.WhitespaceRule _whitespace;

        public XmlSimpleTypeCollectionBase(string elementName, string ns, Conversions.ConversionType type, int minOccurs,
            int maxOccurs, string format, WhitespaceUtils.WhitespaceRule whitespace, PrimitiveRestrictions restrictions)
            : base(elementName, ns, minOccurs, maxOccurs)
        {
            _whitespace = whitespace;
        }

        void IXmlItemCollection.ReadItem(XmlElement element, SerializationContext context)
        {
            Add((T)Conversions.FromText(element.InnerText, typeof(T), _whitespace));
        }

        string IXmlItemCollection.ItemToText(object item) => Conversions.ToText(item);
    }

    /// <summary>Items of a generated enumeration, converted by its static FromString/ToString methods.</summary>
    public class XmlEnumTypeCollectionBase<T> : XmlCollectionBase<T>, IXmlItemCollection
    {
        readonly MethodInfo _fromString, _toString;

        public XmlEnumTypeCollectionBase(string elementName, string ns, int minOccurs, int maxOccurs, Type enumClass,
            string fromStringMethod, string toStringMethod)
            : base(elementName, ns, minOccurs, maxOccurs)
        {
            _fromString = enumClass.GetMethod(fromStringMethod, new[] { typeof(string) });
            _toString = enumClass.GetMethod(toStringMethod);
        }

        void IXmlItemCollection.ReadItem(XmlElement element, SerializationContext context)
        {
            try
            {
                Add((T)_fromString.Invoke(null, new object[] { element.InnerText }));
            }
            catch (TargetInvocationException e)
            {
                throw e.InnerException;
            }
        }

        string IXmlItemCollection.ItemToText(object item) => (string)_toString.Invoke(null, new[] { item });
    }
}
