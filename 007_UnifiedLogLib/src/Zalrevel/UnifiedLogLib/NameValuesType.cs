/*
 * Holds a repeated NameValue child list of NameValueType objects. Init creates an empty
 * collection, and Clone fills the copy's collection with a clone of each entry, so the copy and
 * the source share no entries.
 */
using LiquidTechnologies.Runtime;
using LiquidTechnologies.Runtime.XPath;
using LiquidTechnologies.Runtime.Net10;

namespace Zalrevel.UnifiedLogLib
{
	[XmlObjectInfoAttribute(XmlObjectBase.XmlElementGroupType.Root, XmlObjectBase.XmlElementType.Regular, "NameValuesType")]
	public class NameValuesType : XmlCommonBase
	{

		#region Protected Members

		protected XmlObjectCollection<NameValueType> m_NameValueCol;
		

		#endregion

		#region Construction

		public NameValuesType() 
		{
			_elementName = "NameValuesType";
			Init();
		}

		public NameValuesType(string elementName)
		{
            _elementName = elementName;
            Init();
		}

		protected override void Init()
		{
            Registration.iRegistrationIndicator= 0;
      // The collection is created once per object here; NameValueCol has no setter, so callers add
      // or remove entries on this same instance.
      m_NameValueCol = new XmlObjectCollection<NameValueType>("NameValue", "", 0, -1, false);
		
		}

		public override object Clone()
		{
			NameValuesType oTypedElement = new NameValuesType(this._elementName);

      // Clones entries in index order, so the copy keeps the source order.
      for (int i = 0; i < this.m_NameValueCol.Count; i++) oTypedElement.m_NameValueCol.Add((NameValueType)this.m_NameValueCol[i].Clone());

      return oTypedElement;

		}

		#endregion

		#region Implementation

		protected override string TargetNamespace
		{
			get { return ""; }
		}

		#endregion

		#region Public Properties

		[ElementInfoSeqClsCol("NameValue", "", XmlObjectBase.XmlElementType.Regular)]
    public XmlObjectCollection<NameValueType> NameValueCol 
    { 
   get { return m_NameValueCol; }
    }
    
		public override string Namespace
		{
			get { return ""; }
		}

    public override XmlObjectBase GetBase()
    {
      return this;
    }
		#endregion
	}
}
