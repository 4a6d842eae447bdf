/*
 * Binds XML for a manikin capabilities schema to C# objects and loads such documents through the
 * LiquidTechnologies runtime. SensorType and SettingsType hold attributes and optional child
 * elements, and SettingsType_Choice keeps at most one of two range children. ClassFactory parses
 * text, a file or a stream, reads the root element's type name, picks a class from its name map,
 * and lets that object fill itself from the element. Each class's Init writes to
 * Registration.iRegistrationIndicator. That write runs Registration's static initializer, which
 * registers the schema and sets up the default serialization context before the first object is
 * set up.
 */
using LiquidTechnologies.Runtime;
using LtXmlRt = LiquidTechnologies.Runtime;
using System;
using System.IO;
using System.Xml;
using System.Collections.Generic;

namespace Zalrevel.ManikinCapabilitiesLib
{
	#region SensorType

	/// <summary>
	/// Maps the complex SensorType element: a string Id attribute and three optional child
	/// elements, each null when absent.
	/// </summary>
	[global::LiquidTechnologies.Runtime.XmlObjectInfo(global::LiquidTechnologies.Runtime.XmlObjectBase.XmlElementGroupType.NotInGroup,global::LiquidTechnologies.Runtime.XmlObjectBase.XmlElementType.Complex,"SensorType","http://www.zalrevel.com/ManikinCapabilities",true,false,false)]
	public class SensorType: Zalrevel.ManikinCapabilities.XmlCommonBase
	{
		#region Fields

		/// <summary>
		/// Init sets this to an empty string rather than null, so a new SensorType reports Id as ""
		/// until it is assigned or loaded.
		/// </summary>
		protected string m_Id;

		/// <summary>
		/// NotSupportedOn and SupportedOn share the ManikinsType class; only the element name that
		/// the setters give each child tells them apart in XML.
		/// </summary>
		protected Zalrevel.ManikinCapabilitiesLib.ManikinsType m_NotSupportedOn;

		protected Zalrevel.ManikinCapabilitiesLib.ManikinsType m_SupportedOn;

		protected Zalrevel.ManikinCapabilitiesLib.OptionalsType m_OptionalOn;

		#endregion

		// Simple Constructor
		public SensorType()
		{
			// Element name this object is written under, unless a parent's setter later renames it
			// through SetElementName.
			_elementName = "SensorType";
			this.Init();
		}

		// Constructor specifying an element name
		public SensorType(string elementName)
		{
			_elementName = elementName;
			this.Init();
		}
		
		/// <summary>
		/// Both constructors call this. Writing Registration.iRegistrationIndicator touches
		/// Registration's static field, so RegisterLicense runs once before the write, and the 0
		/// then replaces the 1 it returned.
		/// </summary>
		protected override void Init()
		{
			Zalrevel.ManikinCapabilities.Registration.iRegistrationIndicator = 0;
			
			m_Id = "";
			m_NotSupportedOn = null;
			m_SupportedOn = null;
			m_OptionalOn = null;
		}

		/// <summary>
		/// Deep copy that keeps this object's element name. The Id string is shared, which is
		/// harmless because strings are immutable. Each non-null child is copied through its own
		/// Clone, so editing the copy's children leaves the original untouched.
		/// </summary>
		public override object Clone()
		{
			Zalrevel.ManikinCapabilitiesLib.SensorType newObj = new Zalrevel.ManikinCapabilitiesLib.SensorType(this._elementName);
			
			newObj.m_Id = this.m_Id;
			
			newObj.m_NotSupportedOn = null;
			if (this.m_NotSupportedOn != null) 
			{
				newObj.m_NotSupportedOn = (Zalrevel.ManikinCapabilitiesLib.ManikinsType) this.m_NotSupportedOn.Clone();
			}
			
			newObj.m_SupportedOn = null;
			if (this.m_SupportedOn != null) 
			{
				newObj.m_SupportedOn = (Zalrevel.ManikinCapabilitiesLib.ManikinsType) this.m_SupportedOn.Clone();
			}
			
			newObj.m_OptionalOn = null;
			if (this.m_OptionalOn != null) 
			{
				newObj.m_OptionalOn = (Zalrevel.ManikinCapabilitiesLib.OptionalsType) this.m_OptionalOn.Clone();
			}
			
			return newObj;
		}

		/// <summary>
		/// Returns the same namespace URI as the public Namespace property below.
		/// </summary>
		protected override string TargetNamespace
		{
			get
			{
				return "http://www.zalrevel.com/ManikinCapabilities";
			}
		}

		// Attribute: Id
		[global::LiquidTechnologies.Runtime.AttributeInfoPrimitive("Id","",LiquidTechnologies.Runtime.Conversions.ConversionType.String,null,LiquidTechnologies.Runtime.WhitespaceUtils.WhitespaceRule.Preserve,"",-1,-1,"","","","",-1,-1,-1,null)]
		public string Id
		{
			get
			{
				return m_Id;
			}
			set
			{
				// The attribute declares WhitespaceRule.Preserve, so the value is stored with its
				// whitespace as given.
				value = LiquidTechnologies.Runtime.WhitespaceUtils.Preserve(value);
				m_Id = value;
			}
		}

		// Element: NotSupportedOn
		[global::LiquidTechnologies.Runtime.ElementInfoSeqClsOpt("NotSupportedOn","",LiquidTechnologies.Runtime.XmlObjectBase.XmlElementType.Complex,typeof(Zalrevel.ManikinCapabilitiesLib.ManikinsType))]
		public Zalrevel.ManikinCapabilitiesLib.ManikinsType NotSupportedOn
		{
			get
			{
				return m_NotSupportedOn;
			}
			set
			{
				// A null clears the child and returns before SetElementName, which needs an object
				// to rename.
				if (value == null)
				{
					m_NotSupportedOn = null;
					return;
				}
				// Renames the assigned object so it serializes as NotSupportedOn, even if it was
				// built with the ManikinsType default name.
				SetElementName(value, "NotSupportedOn");
				m_NotSupportedOn = value;
			}
		}

		// Element: SupportedOn
		[global::LiquidTechnologies.Runtime.ElementInfoSeqClsOpt("SupportedOn","",LiquidTechnologies.Runtime.XmlObjectBase.XmlElementType.Complex,typeof(Zalrevel.ManikinCapabilitiesLib.ManikinsType))]
		public Zalrevel.ManikinCapabilitiesLib.ManikinsType SupportedOn
		{
			get
			{
				return m_SupportedOn;
			}
			set
			{
				if (value == null)
				{
					m_SupportedOn = null;
					return;
				}
				// Same pattern as NotSupportedOn; the rename makes a ManikinsType serialize as
				// SupportedOn.
				SetElementName(value, "SupportedOn");
				m_SupportedOn = value;
			}
		}

		// Element: OptionalOn
		[global::LiquidTechnologies.Runtime.ElementInfoSeqClsOpt("OptionalOn","",LiquidTechnologies.Runtime.XmlObjectBase.XmlElementType.Complex,typeof(Zalrevel.ManikinCapabilitiesLib.OptionalsType))]
		public Zalrevel.ManikinCapabilitiesLib.OptionalsType OptionalOn
		{
			get
			{
				return m_OptionalOn;
			}
			set
			{
				if (value == null)
				{
					m_OptionalOn = null;
					return;
				}
				// Renames the OptionalsType object so it is written under the OptionalOn tag.
				SetElementName(value, "OptionalOn");
				m_OptionalOn = value;
			}
		}
		
		public override string Namespace
		{
			get {
				return "http://www.zalrevel.com/ManikinCapabilities";
			}
		}

		public override LiquidTechnologies.Runtime.XmlObjectBase GetBase()
		{
			return this;
		}
	}
	#endregion

	#region SettingsType

	/// <summary>
	/// Maps SettingsType: a string Default attribute plus an optional choice wrapper that carries
	/// either a numeric or an enum range.
	/// </summary>
	[global::LiquidTechnologies.Runtime.XmlObjectInfo(global::LiquidTechnologies.Runtime.XmlObjectBase.XmlElementGroupType.NotInGroup,global::LiquidTechnologies.Runtime.XmlObjectBase.XmlElementType.Complex,"SettingsType","http://www.zalrevel.com/ManikinCapabilities",true,false,false)]
	public class SettingsType: Zalrevel.ManikinCapabilities.XmlCommonBase
	{
		#region Fields

		/// <summary>
		/// Exposed through the property default_ because default is a reserved C# word; the XML
		/// attribute itself is still named Default.
		/// </summary>
		protected string m_Default;

		/// <summary>
		/// Null when no range is present; when set, it holds either NumericRange or EnumRange.
		/// </summary>
		protected Zalrevel.ManikinCapabilitiesLib.SettingsType_Choice m_SettingsType_Choice;

		#endregion

		// Simple Constructor
		public SettingsType()
		{
			_elementName = "SettingsType";
			this.Init();
		}

		// Constructor specifying an element name
		public SettingsType(string elementName)
		{
			_elementName = elementName;
			this.Init();
		}
		
		protected override void Init()
		{
			Zalrevel.ManikinCapabilities.Registration.iRegistrationIndicator = 0;
			
			m_Default = "";
			m_SettingsType_Choice = null;
		}

		/// <summary>
		/// Copies the Default string and deep-copies the choice wrapper, including which member it
		/// has selected.
		/// </summary>
		public override object Clone()
		{
			Zalrevel.ManikinCapabilitiesLib.SettingsType newObj = new Zalrevel.ManikinCapabilitiesLib.SettingsType(this._elementName);
			
			newObj.m_Default = this.m_Default;
			
			newObj.m_SettingsType_Choice = null;
			if (this.m_SettingsType_Choice != null) 
			{
				newObj.m_SettingsType_Choice = (Zalrevel.ManikinCapabilitiesLib.SettingsType_Choice) this.m_SettingsType_Choice.Clone();
			}
			
			return newObj;
		}

		protected override string TargetNamespace
		{
			get
			{
				return "http://www.zalrevel.com/ManikinCapabilities";
			}
		}

		// Attribute: Default
		[global::LiquidTechnologies.Runtime.AttributeInfoPrimitive("Default","",LiquidTechnologies.Runtime.Conversions.ConversionType.String,null,LiquidTechnologies.Runtime.WhitespaceUtils.WhitespaceRule.Preserve,"",-1,-1,"","","","",-1,-1,-1,null)]
		public string default_
		{
			get
			{
				return m_Default;
			}
			set
			{
				value = LiquidTechnologies.Runtime.WhitespaceUtils.Preserve(value);
				m_Default = value;
			}
		}

		// Element: SettingsType_Choice
		[global::LiquidTechnologies.Runtime.ElementInfoSeqClsOpt("SettingsType_Choice","",LiquidTechnologies.Runtime.XmlObjectBase.XmlElementType.Normal,typeof(Zalrevel.ManikinCapabilitiesLib.SettingsType_Choice))]
		public Zalrevel.ManikinCapabilitiesLib.SettingsType_Choice SettingsType_Choice
		{
			get
			{
				return m_SettingsType_Choice;
			}
			// Unlike the element setters in SensorType, this one does not call SetElementName, so
			// the assigned wrapper keeps whatever element name it was built with.
			set
			{
				if (value == null)
				{
					m_SettingsType_Choice = null;
					return;
				}
				m_SettingsType_Choice = value;
			}
		}
		
		public override string Namespace
		{
			get {
				return "http://www.zalrevel.com/ManikinCapabilities";
			}
		}

		public override LiquidTechnologies.Runtime.XmlObjectBase GetBase()
		{
			return this;
		}
	}
	#endregion

	#region SettingsType_Choice

	/// <summary>
	/// The group type Choice marks this class as an XSD choice: at most one of NumericRange or
	/// EnumRange is held. _validElement records which one.
	/// </summary>
	[global::LiquidTechnologies.Runtime.XmlObjectInfo(global::LiquidTechnologies.Runtime.XmlObjectBase.XmlElementGroupType.Choice,global::LiquidTechnologies.Runtime.XmlObjectBase.XmlElementType.Normal,
            "SettingsType_Choice","http://www.zalrevel.com/ManikinCapabilities",false,false,false)]
	public class SettingsType_Choice: Zalrevel.ManikinCapabilities.XmlCommonBase
	{
		#region Fields

		protected Zalrevel.ManikinCapabilitiesLib.NumericRangeType m_NumericRange;

		protected Zalrevel.ManikinCapabilitiesLib.EnumRangeType m_EnumRange;

		#endregion
		/// <summary>
		/// Holds "NumericRange" or "EnumRange" after that member is set to a non-null value, and ""
		/// after Init or after a null assignment. It is read through ChoiceSelectedElement.
		/// </summary>
		protected string _validElement;

		// simple constructor
		public SettingsType_Choice()
		{
			_elementName = "SettingsType_Choice";
			this.Init();
		}

		// Constructor specifying an element name
		public SettingsType_Choice(string elementName)
		{
			_elementName = elementName;
			this.Init();
		}
		
		protected override void Init()
		{
			Zalrevel.ManikinCapabilities.Registration.iRegistrationIndicator = 0;
			
			m_NumericRange = null;
			m_EnumRange = null;
			
			this._validElement = "";
		}

		/// <summary>
		/// Every setter runs this first, so assigning one member drops the other. For example,
		/// setting NumericRange and then EnumRange leaves NumericRange null and the selector at
		/// "EnumRange".
		/// </summary>
		protected void ClearChoice(string selectedElement)
		{
			m_NumericRange = null;
			m_EnumRange = null;
			this._validElement = selectedElement;
		}

		public override object Clone()
		{
			Zalrevel.ManikinCapabilitiesLib.SettingsType_Choice newObj = new Zalrevel.ManikinCapabilitiesLib.SettingsType_Choice(this._elementName);
			
			newObj.m_NumericRange = null;
			if (this.m_NumericRange != null) 
			{
				newObj.m_NumericRange = (Zalrevel.ManikinCapabilitiesLib.NumericRangeType) this.m_NumericRange.Clone();
			}
			
			newObj.m_EnumRange = null;
			if (this.m_EnumRange != null) 
			{
				newObj.m_EnumRange = (Zalrevel.ManikinCapabilitiesLib.EnumRangeType) this.m_EnumRange.Clone();
			}
			

			// Copying the selector keeps the clone's ChoiceSelectedElement consistent with the
			// member that was cloned.
			newObj._validElement= this._validElement;

			return newObj;
		}

		protected override string TargetNamespace
		{
			get
			{
				return "http://www.zalrevel.com/ManikinCapabilities";
			}
		}

		// Element: NumericRange
		[global::LiquidTechnologies.Runtime.ElementInfoChoiceClsOpt("NumericRange","",LiquidTechnologies.Runtime.XmlObjectBase.XmlElementType.Complex,typeof(Zalrevel.ManikinCapabilitiesLib.NumericRangeType))]
		public Zalrevel.ManikinCapabilitiesLib.NumericRangeType NumericRange
		{
			get
			{
				return m_NumericRange;
			}
			set
			{
				// A null value clears both members and empties the selector. So setting
				// NumericRange = null also removes an EnumRange that was set.
				ClearChoice( ((value==null)?"":"NumericRange") );
				if (value == null)
				{
					m_NumericRange = null;
					return;
				}
				SetElementName(value, "NumericRange");
				m_NumericRange = value;
			}
		}

		// Element: EnumRange
		[global::LiquidTechnologies.Runtime.ElementInfoChoiceClsOpt("EnumRange","",LiquidTechnologies.Runtime.XmlObjectBase.XmlElementType.Complex,typeof(Zalrevel.ManikinCapabilitiesLib.EnumRangeType))]
		public Zalrevel.ManikinCapabilitiesLib.EnumRangeType EnumRange
		{
			get
			{
				return m_EnumRange;
			}
			set
			{
				// Mirrors the NumericRange setter: a non-null value records "EnumRange" and
				// discards any NumericRange.
				ClearChoice( ((value==null)?"":"EnumRange") );
				if (value == null)
				{
					m_EnumRange = null;
					return;
				}
				SetElementName(value, "EnumRange");
				m_EnumRange = value;
			}
		}

		// choice helper properties
		public string ChoiceSelectedElement
		{
			// Read-only; only the two member setters, through ClearChoice, change this value.
			get
			{
				return this._validElement;
			}
		}
		
		public override string Namespace
		{
			get {
				return "http://www.zalrevel.com/ManikinCapabilities";
			}
		}

		public override LiquidTechnologies.Runtime.XmlObjectBase GetBase()
		{
			return this;
		}
	}
	#endregion

}


namespace Zalrevel.ManikinCapabilities
{
	using System.Xml;

	#region ClassFactory
	/// <summary>
	/// Loads any document of this schema without the caller knowing the root type. The overloads
	/// all funnel into FromXmlElement, using SerializationContext.Default when no context is given.
	/// </summary>
	public static class ClassFactory
	{
		/// <summary>
		/// Outer key is a namespace URI, inner key a schema type name; the runtime looks up the
		/// class to create here.
		/// </summary>
		private static System.Collections.Generic.Dictionary<string, System.Collections.Generic.Dictionary<string, System.Type>> _nsMap;

		/// <summary>
		/// Runs once before first use and fills a single namespace entry with 28 type names.
		/// Dictionary.Add throws on a duplicate key, so each name may appear only once.
		/// </summary>
		static ClassFactory()
		{
			_nsMap = new System.Collections.Generic.Dictionary<string, System.Collections.Generic.Dictionary<string, System.Type>>();
			
			System.Collections.Generic.Dictionary<string, System.Type> newMap =null;

			newMap = new System.Collections.Generic.Dictionary<string, System.Type>();
			newMap.Add("DependentSettingsGroupType", typeof(Zalrevel.ManikinCapabilitiesLib.DependentSettingsGroupType));
			newMap.Add("DependentSettingsType", typeof(Zalrevel.ManikinCapabilitiesLib.DependentSettingsType));
			newMap.Add("EnumRangeType", typeof(Zalrevel.ManikinCapabilitiesLib.EnumRangeType));
			newMap.Add("EventsType", typeof(Zalrevel.ManikinCapabilitiesLib.EventsType));
			newMap.Add("EventType", typeof(Zalrevel.ManikinCapabilitiesLib.EventType));
			newMap.Add("ManikinCapabilities", typeof(Zalrevel.ManikinCapabilitiesLib.ManikinCapabilities));
			newMap.Add("ManikinGroupType", typeof(Zalrevel.ManikinCapabilitiesLib.ManikinGroupType));
			newMap.Add("ManikinOptionalSettingsType", typeof(Zalrevel.ManikinCapabilitiesLib.ManikinOptionalSettingsType));
			newMap.Add("ManikinSpecificSettingsType", typeof(Zalrevel.ManikinCapabilitiesLib.ManikinSpecificSettingsType));
			newMap.Add("ManikinsType", typeof(Zalrevel.ManikinCapabilitiesLib.ManikinsType));
			newMap.Add("ManikinType", typeof(Zalrevel.ManikinCapabilitiesLib.ManikinType));
			newMap.Add("ManikinWeightsType", typeof(Zalrevel.ManikinCapabilitiesLib.ManikinWeightsType));
			newMap.Add("ManikinWeightType", typeof(Zalrevel.ManikinCapabilitiesLib.ManikinWeightType));
			newMap.Add("MapEnumToNumericsType", typeof(Zalrevel.ManikinCapabilitiesLib.MapEnumToNumericsType));
			newMap.Add("MapEnumToNumericType", typeof(Zalrevel.ManikinCapabilitiesLib.MapEnumToNumericType));
			newMap.Add("NumericRangeType", typeof(Zalrevel.ManikinCapabilitiesLib.NumericRangeType));
			newMap.Add("OptionalsType", typeof(Zalrevel.ManikinCapabilitiesLib.OptionalsType));
			newMap.Add("OptionalType", typeof(Zalrevel.ManikinCapabilitiesLib.OptionalType));
			newMap.Add("PlatformsType", typeof(Zalrevel.ManikinCapabilitiesLib.PlatformsType));
			newMap.Add("PlatformType", typeof(Zalrevel.ManikinCapabilitiesLib.PlatformType));
			newMap.Add("ResponsesType", typeof(Zalrevel.ManikinCapabilitiesLib.ResponsesType));
			newMap.Add("ResponseType", typeof(Zalrevel.ManikinCapabilitiesLib.ResponseType));
			newMap.Add("ResponseType_Choice", typeof(Zalrevel.ManikinCapabilitiesLib.ResponseType_Choice));
			newMap.Add("ResponseType_Choice_Seq", typeof(Zalrevel.ManikinCapabilitiesLib.ResponseType_Choice_Seq));
			newMap.Add("SensorsType", typeof(Zalrevel.ManikinCapabilitiesLib.SensorsType));
			newMap.Add("SensorType", typeof(Zalrevel.ManikinCapabilitiesLib.SensorType));
			newMap.Add("SettingsType", typeof(Zalrevel.ManikinCapabilitiesLib.SettingsType));
			newMap.Add("SettingsType_Choice", typeof(Zalrevel.ManikinCapabilitiesLib.SettingsType_Choice));

			_nsMap.Add("http://www.zalrevel.com/ManikinCapabilities", newMap);
		}
		
		public static LiquidTechnologies.Runtime.XmlObjectBase FromXml(string xmlIn)
		{
			// Create a default Serialization context
			return FromXml(xmlIn, LiquidTechnologies.Runtime.SerializationContext.Default);
		}

		/// <summary>
		/// Only the document element is passed on; the class chosen for it is expected to read its
		/// own children.
		/// </summary>
		public static LiquidTechnologies.Runtime.XmlObjectBase FromXml(string xmlIn, LiquidTechnologies.Runtime.SerializationContext context)
		{
			// create XmlDocument Object from the xml text
			XmlElement xmlParent = LiquidTechnologies.Runtime.XmlObjectBase.LoadXmlDocument(xmlIn, context).DocumentElement;
			return FromXmlElement(xmlParent, context);
		}

		public static LiquidTechnologies.Runtime.XmlObjectBase FromXmlFile(string FileName)
		{
			// Create a default Serialization context
			return FromXmlFile(FileName, LiquidTechnologies.Runtime.SerializationContext.Default);
		}


		public static LiquidTechnologies.Runtime.XmlObjectBase FromXmlFile(string FileName, LiquidTechnologies.Runtime.SerializationContext context)
		{
			// Opens the file read-only and lets other readers open it at the same time. The using
			// block closes the stream after parsing, including when loading throws.
			using (System.IO.Stream newStream = new System.IO.FileStream(FileName, System.IO.FileMode.Open, System.IO.FileAccess.Read, System.IO.FileShare.Read))
			{
				return FromXmlStream(newStream, context);
			}
		}

		public static LiquidTechnologies.Runtime.XmlObjectBase FromXmlStream(System.IO.Stream stream)
		{
			// Create a default Serialization context
			return FromXmlStream(stream, LiquidTechnologies.Runtime.SerializationContext.Default);
		}


		/// <summary>
		/// The stream is read but not closed here; the caller keeps ownership of it.
		/// </summary>
		public static LiquidTechnologies.Runtime.XmlObjectBase FromXmlStream(System.IO.Stream stream, LiquidTechnologies.Runtime.SerializationContext context)
		{
			// create XmlDocument Object from stream
			XmlElement xmlParent = LiquidTechnologies.Runtime.XmlObjectBase.LoadXmlDocument(stream, context).DocumentElement;
			return FromXmlElement(xmlParent,context);
		}

		public static LiquidTechnologies.Runtime.XmlObjectBase FromXmlElement(System.Xml.XmlElement xmlParent)
		{
			// Create a default Serialization context
			return FromXmlElement(xmlParent, LiquidTechnologies.Runtime.SerializationContext.Default);
		}

		/// <summary>
		/// Chooses the class for the element, builds it with CreateObject, then has it read its own
		/// content. With no match it throws rather than returning null.
		/// </summary>
		public static LiquidTechnologies.Runtime.XmlObjectBase FromXmlElement(System.Xml.XmlElement xmlParent, LiquidTechnologies.Runtime.SerializationContext context)
		{	
			string elementName;
			string elementNS;

			// When ClassFactoryHelper finds no type name on the element, the class is chosen by
			// the element's local name and namespace. Otherwise the type name and its namespace
			// win, so an element renamed by a parent setter can still map back to its class.
			if (LiquidTechnologies.Runtime.ClassFactoryHelper.GetElementType(xmlParent) == "")
			{
				elementName = xmlParent.LocalName;
				elementNS = xmlParent.NamespaceURI;
			}
			else
			{
				elementName = LiquidTechnologies.Runtime.ClassFactoryHelper.GetElementType(xmlParent);
				elementNS = LiquidTechnologies.Runtime.ClassFactoryHelper.GetElementTypeNamespaceUri(xmlParent);
			}

			// Returns null when the name and namespace pair has no entry in _nsMap, which the
			// check below turns into an exception.
			LiquidTechnologies.Runtime.XmlObjectBase xObj = LiquidTechnologies.Runtime.ClassFactoryHelper.CreateObject(_nsMap, elementName, elementNS, context);

			if (xObj == null)
			{
				// The message carries both the name and the namespace that failed, since either
				// one can be the mismatch.
				throw new LtException(string.Format("Failed load the element {0}:{1}. No appropriate class exists to load the data into. Ensure that the XML document complies with the schema.", elementName, elementNS));
			}

			// call the from xml method
			xObj.FromXmlElement(xmlParent,context);

			// The returned object is typed as the runtime base class; callers cast it to the
			// concrete class they expect, such as SettingsType.
			return xObj;
		}
	}
	#endregion

}
namespace Zalrevel.ManikinCapabilities
{
	/// <summary>
	/// Has no members beyond a public parameterless constructor.
	/// </summary>
	public class Enumerations
	{
        public Enumerations()
		{
		}
	}
}
namespace Zalrevel.ManikinCapabilities
{

	/// <summary>
	/// The static field initializer below calls RegisterLicense once per application domain. It
	/// runs on the first access to iRegistrationIndicator, which every Init above performs.
	/// </summary>
	internal class Registration
	{
		/// <summary>
		/// Registers the schema with the runtime, then sets the schema type and namespace aliases
		/// on SerializationContext.Default. That context is the one every overload without a
		/// context argument uses.
		/// </summary>
		static private int RegisterLicense()
		{
			// Register your license key
			LiquidTechnologies.Runtime.XmlObjectBase.Register("Zalrevel Medical AS ", "ManikinCapabilities.xsd", "YOUR-LICENSE-KEY");
			
			// Now register files under Serialization Context
			LiquidTechnologies.Runtime.SerializationContext.Default.SchemaType = (LiquidTechnologies.Runtime.SchemaType.DotNet);
            
// The ContainsKey guards keep Add from throwing when the shared default context already has an
// alias under this prefix.
if (!LiquidTechnologies.Runtime.SerializationContext.Default.NamespaceAliases.ContainsKey("xs"))
{
    LiquidTechnologies.Runtime.SerializationContext.Default.NamespaceAliases.Add("xs", "http://www.w3.org/2001/XMLSchema-instance");
}
if (!LiquidTechnologies.Runtime.SerializationContext.Default.NamespaceAliases.ContainsKey("ManikinCapabilitiesLib"))
{
    // The prefix ManikinCapabilitiesLib maps to the same namespace URI that the classes report
    // from Namespace.
    LiquidTechnologies.Runtime.SerializationContext.Default.NamespaceAliases.Add("ManikinCapabilitiesLib", "http://www.zalrevel.com/ManikinCapabilities");
}
			// The returned 1 only initializes iRegistrationIndicator; each Init then writes 0 over
			// it.
			return 1;
		}
		static public int iRegistrationIndicator = RegisterLicense();
	}
}

namespace Zalrevel.ManikinCapabilities
{

	/// <summary>
	/// Common abstract base for the data classes above. It adds nothing to XmlGeneratedClass, but
	/// gives them one shared parent type.
	/// </summary>
	public abstract class XmlCommonBase : LiquidTechnologies.Runtime.XmlGeneratedClass
	{
		
	}
}
