/*
 * Models one boolean-valued scenario event as an XML-bound object: plain string, uint and bool
 * attributes, several optional child objects, and the identifier Id. Every attribute except Id is
 * paired with an IsValid flag. Writing the value raises the flag. Reading while the flag is down
 * throws LtInvalidStateException. Lowering or raising the flag resets the stored value to its
 * default. Init sets the starting state for both constructors. Child setters give each child the
 * element name it takes inside this object. Clone rebuilds an equal object and clones each child,
 * so the copy shares no child objects with the source.
 */
using LiquidTechnologies.Runtime;
using Zalrevel.ScenarioFile;
using System;
using System.Xml.Serialization;
using System.Xml.Schema;

namespace Zalrevel.ScenarioFileLib
{
	/// <summary>Wraps the element 'BoolEventType' in the namespace 'http://www.zalrevel.com/Scenario'.</summary>
	[XmlObjectInfo(XmlObjectBase.XmlElementGroupType.Particle, XmlObjectBase.XmlElementType.Class, "BoolEventType", "http://www.zalrevel.com/Scenario", true, true, false)]
	public class BoolEventType : XmlCommonBase, IValueEventType
	{
			/// <summary>
			/// Id has no validity flag, so it starts as an empty string and can always be read,
			/// unlike the flagged attributes below.
			/// </summary>
			protected string m_Id;
			/// <summary>
			/// Each m_IsValid field says whether the value field after it holds a real value; the
			/// getter of that value checks the flag before returning.
			/// </summary>
			protected bool m_IsValidAlias;
			protected string m_Alias;
			protected bool m_IsValidLang;
			protected string m_Lang;
			protected bool m_IsValidDescription;
			protected string m_Description;
			protected bool m_IsValidKey;
			protected uint m_Key;
			protected bool m_IsValidMediaFileName;
			protected string m_MediaFileName;
			protected bool m_IsValidMediaHeight;
			protected uint m_MediaHeight;
			protected bool m_IsValidMediaWidth;
			protected uint m_MediaWidth;
			/// <summary>
			/// Child objects use null for "not present" instead of a validity flag, so their
			/// getters return null rather than throwing.
			/// </summary>
			protected KeywordsType m_Keywords;
			protected RolesType m_Roles;
			protected InstructorPropertiesType m_InstructorProperties;
			protected TranslatableStringType m_LogMessage;
			protected bool m_IsValidFilterTag;
			protected string m_FilterTag;
			protected bool m_IsValidAllowReportWithoutValue;
			protected bool m_AllowReportWithoutValue;
			protected bool m_IsValidShowAsSimple;
			protected bool m_ShowAsSimple;
			protected bool m_IsValidUnit;
			protected string m_Unit;
			protected UnsetEventType m_UnsetEvent;
			protected bool m_IsValidPreselectedValue;
			protected bool m_PreselectedValue;
			protected bool m_IsValidAutoSetTo;
			protected bool m_AutoSetTo;
			protected TranslatableStringType m_Explanation;
			
			
		/// <summary>
		/// Uses "BoolEventType" as the element name; Init must run after _elementName is set so
		/// every field starts in its default state.
		/// </summary>
		public BoolEventType() : base()
		{
			_elementName = @"BoolEventType";
			Init();
		}
			
		/// <summary>
		/// Lets a parent or Clone give the object a different element name, for example when it is
		/// used as a named child element.
		/// </summary>
		public BoolEventType(string elementName) : base()
		{
			_elementName = elementName;
			Init();
		}
		
		/// <summary>
		/// Called by both constructors; it sets every field, so an object built by either
		/// constructor starts in the same state apart from its element name.
		/// </summary>
		protected override void Init()
		{
			
			Registration.iRegistrationIndicator = 0;
			
				m_Id = @"";
				m_Alias = @"";
				m_IsValidAlias = false;
				m_Lang = @"";
				m_IsValidLang = false;
				m_Description = @"";
				m_IsValidDescription = false;
				m_Key = 0;
				m_IsValidKey = false;
				m_MediaFileName = @"";
				m_IsValidMediaFileName = false;
				m_MediaHeight = 0;
				m_IsValidMediaHeight = false;
				m_MediaWidth = 0;
				m_IsValidMediaWidth = false;
				m_Keywords = null;
				m_Roles = null;
				m_InstructorProperties = null;
				m_LogMessage = null;
				m_FilterTag = @"";
				m_IsValidFilterTag = false;
				// Parses the schema default text "false" and marks the flag valid, so
				// AllowReportWithoutValue and ShowAsSimple can be read at once and return false
				// without being set.
				m_AllowReportWithoutValue = Conversions.booleanFromString(@"false", WhitespaceUtils.WhitespaceRule.Collapse);
				m_IsValidAllowReportWithoutValue = true;
				m_ShowAsSimple = Conversions.booleanFromString(@"false", WhitespaceUtils.WhitespaceRule.Collapse);
				m_IsValidShowAsSimple = true;
				m_Unit = @"";
				m_IsValidUnit = false;
				m_UnsetEvent = null;
				// PreselectedValue and AutoSetTo have no default, so they start invalid and their
				// getters throw until a value is assigned.
				m_PreselectedValue = false;
				m_IsValidPreselectedValue = false;
				m_AutoSetTo = false;
				m_IsValidAutoSetTo = false;
				m_Explanation = null;
		}

		/// <summary>
		/// Builds the copy field by field: strings and value types are assigned directly, since
		/// strings are immutable, while each non-null child is cloned so later edits to either
		/// object do not reach the other.
		/// </summary>
		public override Object Clone()
		{
			// Passes the current _elementName, so a copy of an object renamed by a parent setter
			// keeps that name.
			BoolEventType objRes = new BoolEventType(_elementName);
			
				objRes.m_Id = m_Id;
				objRes.m_Alias = m_Alias;
				objRes.m_IsValidAlias = m_IsValidAlias;
				objRes.m_Lang = m_Lang;
				objRes.m_IsValidLang = m_IsValidLang;
				objRes.m_Description = m_Description;
				objRes.m_IsValidDescription = m_IsValidDescription;
				objRes.m_Key = m_Key;
				objRes.m_IsValidKey = m_IsValidKey;
				objRes.m_MediaFileName = m_MediaFileName;
				objRes.m_IsValidMediaFileName = m_IsValidMediaFileName;
				objRes.m_MediaHeight = m_MediaHeight;
				objRes.m_IsValidMediaHeight = m_IsValidMediaHeight;
				objRes.m_MediaWidth = m_MediaWidth;
				objRes.m_IsValidMediaWidth = m_IsValidMediaWidth;
				// The field is cleared first and then replaced only when the source has a child,
				// so an absent child stays null in the copy.
				objRes.m_Keywords = null;
				if (null != m_Keywords) objRes.m_Keywords = (KeywordsType)m_Keywords.Clone();
				objRes.m_Roles = null;
				if (null != m_Roles) objRes.m_Roles = (RolesType)m_Roles.Clone();
				objRes.m_InstructorProperties = null;
				if (null != m_InstructorProperties) objRes.m_InstructorProperties = (InstructorPropertiesType)m_InstructorProperties.Clone();
				objRes.m_LogMessage = null;
				if (null != m_LogMessage) objRes.m_LogMessage = (TranslatableStringType)m_LogMessage.Clone();
				objRes.m_FilterTag = m_FilterTag;
				objRes.m_IsValidFilterTag = m_IsValidFilterTag;
				objRes.m_AllowReportWithoutValue = m_AllowReportWithoutValue;
				objRes.m_IsValidAllowReportWithoutValue = m_IsValidAllowReportWithoutValue;
				objRes.m_ShowAsSimple = m_ShowAsSimple;
				objRes.m_IsValidShowAsSimple = m_IsValidShowAsSimple;
				objRes.m_Unit = m_Unit;
				objRes.m_IsValidUnit = m_IsValidUnit;
				objRes.m_UnsetEvent = null;
				if (null != m_UnsetEvent) objRes.m_UnsetEvent = (UnsetEventType)m_UnsetEvent.Clone();
				objRes.m_PreselectedValue = m_PreselectedValue;
				objRes.m_IsValidPreselectedValue = m_IsValidPreselectedValue;
				objRes.m_AutoSetTo = m_AutoSetTo;
				objRes.m_IsValidAutoSetTo = m_IsValidAutoSetTo;
				objRes.m_Explanation = null;
				if (null != m_Explanation) objRes.m_Explanation = (TranslatableStringType)m_Explanation.Clone();
			return objRes;
		}
		

		
		/// <summary>
		/// Returns the same namespace URI as the public Namespace property.
		/// </summary>
		protected override string TargetNamespace
		{
			get
			{
				return "http://www.zalrevel.com/Scenario";
			}
		}

		/// <summary>
		/// Id's attribute info carries the scenario namespace, while every other attribute here
		/// passes an empty namespace.
		/// </summary>
		[AttributeInfoPrimitive("Id", "http://www.zalrevel.com/Scenario", Conversions.ConversionType.String, null, WhitespaceUtils.WhitespaceRule.Preserve, "", -1, -1, "", "", "", "", -1, -1, -1, null)]
		public string Id
		{
			get
			{
				return m_Id;
			}
			set
			{
				// Strings go through WhitespaceUtils.Preserve before they are stored, matching the
				// Preserve rule named in the attribute info.
				value = WhitespaceUtils.Preserve(value);

				m_Id = value;
				NotifyPropertyChanged("Id");
			}
		}

		/// <summary>
		/// The third attribute argument names IsValidAlias, which ties the XML attribute to its
		/// validity flag.
		/// </summary>
		[AttributeInfoPrimitive("Alias", "", "IsValidAlias", Conversions.ConversionType.String, null, WhitespaceUtils.WhitespaceRule.Preserve, "", -1, -1, "", "", "", "", -1, -1, -1, null)]
		public string Alias
		{
			get
			{
				// Reading before any value is set throws; check IsValidAlias first when the
				// attribute may be absent.
				if (!m_IsValidAlias) throw new LtInvalidStateException("The Property Alias is not valid. Set AliasValid = true");
				return m_Alias;
			}
			set
			{
				value = WhitespaceUtils.Preserve(value);
				// Any assignment marks the attribute present, including an empty string.
				m_IsValidAlias = true;
				m_Alias = value;
				NotifyPropertyChanged("Alias");
			}
		}
		
		/// <summary>
		/// Setting the flag to false drops the value. Setting it to true without a value makes
		/// Alias read back as "". Neither case raises a change notification.
		/// </summary>
		public bool IsValidAlias
		{
			get
			{
				return m_IsValidAlias;
			}
			set
			{
				// Acts only on a real change, so writing true twice keeps a value stored by the
				// Alias setter instead of wiping it to "".
				if (value != m_IsValidAlias)
				{
					m_Alias = "";
					m_IsValidAlias = value;
				}
			}
		}		

		[AttributeInfoPrimitive("Lang", "", "IsValidLang", Conversions.ConversionType.String, null, WhitespaceUtils.WhitespaceRule.Preserve, "", -1, -1, "", "", "", "", -1, -1, -1, null)]
		public string Lang
		{
			get
			{
				if (!m_IsValidLang) throw new LtInvalidStateException("The Property Lang is not valid. Set LangValid = true");
				return m_Lang;
			}
			set
			{
				value = WhitespaceUtils.Preserve(value);
				m_IsValidLang = true;
				m_Lang = value;
				NotifyPropertyChanged("Lang");
			}
		}
		
		public bool IsValidLang
		{
			get
			{
				return m_IsValidLang;
			}
			set
			{
				if (value != m_IsValidLang)
				{
					m_Lang = "";
					m_IsValidLang = value;
				}
			}
		}		

		[AttributeInfoPrimitive("Description", "", "IsValidDescription", Conversions.ConversionType.String, null, WhitespaceUtils.WhitespaceRule.Preserve, "", -1, -1, "", "", "", "", -1, -1, -1, null)]
		public string Description
		{
			get
			{
				if (!m_IsValidDescription) throw new LtInvalidStateException("The Property Description is not valid. Set DescriptionValid = true");
				return m_Description;
			}
			set
			{
				value = WhitespaceUtils.Preserve(value);
				m_IsValidDescription = true;
				m_Description = value;
				NotifyPropertyChanged("Description");
			}
		}
		
		public bool IsValidDescription
		{
			get
			{
				return m_IsValidDescription;
			}
			set
			{
				if (value != m_IsValidDescription)
				{
					m_Description = "";
					m_IsValidDescription = value;
				}
			}
		}		

		/// <summary>
		/// Numeric and boolean setters skip the whitespace step, because the value arrives already
		/// typed and not as text.
		/// </summary>
		[AttributeInfoPrimitive("Key", "", "IsValidKey", Conversions.ConversionType.xsdUnsignedInt, null, WhitespaceUtils.WhitespaceRule.Collapse, "", -1, -1, "", "", "", "", -1, -1, -1, null)]
		public uint Key
		{
			get
			{
				if (!m_IsValidKey) throw new LtInvalidStateException("The Property Key is not valid. Set KeyValid = true");
				return m_Key;
			}
			set
			{
				m_IsValidKey = true;
				m_Key = value;
				NotifyPropertyChanged("Key");
			}
		}
		
		public bool IsValidKey
		{
			get
			{
				return m_IsValidKey;
			}
			set
			{
				if (value != m_IsValidKey)
				{
					// Turning the flag on or off clears the value to 0. For example, after Key =
					// 7, setting IsValidKey to false and then back to true makes Key read 0.
					m_Key = 0;
					m_IsValidKey = value;
				}
			}
		}		

		[AttributeInfoPrimitive("MediaFileName", "", "IsValidMediaFileName", Conversions.ConversionType.String, null, WhitespaceUtils.WhitespaceRule.Preserve, "", -1, -1, "", "", "", "", -1, -1, -1, null)]
		public string MediaFileName
		{
			get
			{
				if (!m_IsValidMediaFileName) throw new LtInvalidStateException("The Property MediaFileName is not valid. Set MediaFileNameValid = true");
				return m_MediaFileName;
			}
			set
			{
				value = WhitespaceUtils.Preserve(value);
				m_IsValidMediaFileName = true;
				m_MediaFileName = value;
				NotifyPropertyChanged("MediaFileName");
			}
		}
		
		public bool IsValidMediaFileName
		{
			get
			{
				return m_IsValidMediaFileName;
			}
			set
			{
				if (value != m_IsValidMediaFileName)
				{
					m_MediaFileName = "";
					m_IsValidMediaFileName = value;
				}
			}
		}		

		[AttributeInfoPrimitive("MediaHeight", "", "IsValidMediaHeight", Conversions.ConversionType.xsdUnsignedInt, null, WhitespaceUtils.WhitespaceRule.Collapse, "", -1, -1, "", "", "", "", -1, -1, -1, null)]
		public uint MediaHeight
		{
			get
			{
				if (!m_IsValidMediaHeight) throw new LtInvalidStateException("The Property MediaHeight is not valid. Set MediaHeightValid = true");
				return m_MediaHeight;
			}
			set
			{
				m_IsValidMediaHeight = true;
				m_MediaHeight = value;
				NotifyPropertyChanged("MediaHeight");
			}
		}
		
		public bool IsValidMediaHeight
		{
			get
			{
				return m_IsValidMediaHeight;
			}
			set
			{
				if (value != m_IsValidMediaHeight)
				{
					m_MediaHeight = 0;
					m_IsValidMediaHeight = value;
				}
			}
		}		

		[AttributeInfoPrimitive("MediaWidth", "", "IsValidMediaWidth", Conversions.ConversionType.xsdUnsignedInt, null, WhitespaceUtils.WhitespaceRule.Collapse, "", -1, -1, "", "", "", "", -1, -1, -1, null)]
		public uint MediaWidth
		{
			get
			{
				if (!m_IsValidMediaWidth) throw new LtInvalidStateException("The Property MediaWidth is not valid. Set MediaWidthValid = true");
				return m_MediaWidth;
			}
			set
			{
				m_IsValidMediaWidth = true;
				m_MediaWidth = value;
				NotifyPropertyChanged("MediaWidth");
			}
		}
		
		public bool IsValidMediaWidth
		{
			get
			{
				return m_IsValidMediaWidth;
			}
			set
			{
				if (value != m_IsValidMediaWidth)
				{
					m_MediaWidth = 0;
					m_IsValidMediaWidth = value;
				}
			}
		}		

		/// <summary>
		/// Optional child element. Assigning an object renames it to "Keywords" and keeps a
		/// reference to that same instance, so later changes the caller makes to it show up here.
		/// </summary>
		[ElementInfoSeqClsOpt("Keywords", "", XmlObjectBase.XmlElementType.Class, typeof(KeywordsType))]
		public KeywordsType Keywords
		{
			get
			{
				return m_Keywords;
			}
			set
			{
				// Assigning null removes the child. The change notification below is raised in
				// both branches.
				if (null == value) m_Keywords = null;
				else
				{
					// SetElementName changes the passed object itself, not a copy.
					SetElementName(value, @"Keywords");
					m_Keywords = value;
				}
				NotifyPropertyChanged("Keywords");
			}
		}

		[ElementInfoSeqClsOpt("Roles", "", XmlObjectBase.XmlElementType.Class, typeof(RolesType))]
		public RolesType Roles
		{
			get
			{
				return m_Roles;
			}
			set
			{
				if (null == value) m_Roles = null;
				else
				{
					SetElementName(value, @"Roles");
					m_Roles = value;
				}
				NotifyPropertyChanged("Roles");
			}
		}

		[ElementInfoSeqClsOpt("InstructorProperties", "", XmlObjectBase.XmlElementType.Class, typeof(InstructorPropertiesType))]
		public InstructorPropertiesType InstructorProperties
		{
			get
			{
				return m_InstructorProperties;
			}
			set
			{
				if (null == value) m_InstructorProperties = null;
				else
				{
					SetElementName(value, @"InstructorProperties");
					m_InstructorProperties = value;
				}
				NotifyPropertyChanged("InstructorProperties");
			}
		}

		/// <summary>
		/// LogMessage and Explanation share the type TranslatableStringType. The name given by each
		/// setter, "LogMessage" or "Explanation", is what tells the two apart.
		/// </summary>
		[ElementInfoSeqClsOpt("LogMessage", "", XmlObjectBase.XmlElementType.Class, typeof(TranslatableStringType))]
		public TranslatableStringType LogMessage
		{
			get
			{
				return m_LogMessage;
			}
			set
			{
				if (null == value) m_LogMessage = null;
				else
				{
					SetElementName(value, @"LogMessage");
					m_LogMessage = value;
				}
				NotifyPropertyChanged("LogMessage");
			}
		}

		[AttributeInfoPrimitive("FilterTag", "", "IsValidFilterTag", Conversions.ConversionType.String, null, WhitespaceUtils.WhitespaceRule.Preserve, "", -1, -1, "", "", "", "", -1, -1, -1, null)]
		public string FilterTag
		{
			get
			{
				if (!m_IsValidFilterTag) throw new LtInvalidStateException("The Property FilterTag is not valid. Set FilterTagValid = true");
				return m_FilterTag;
			}
			set
			{
				value = WhitespaceUtils.Preserve(value);
				m_IsValidFilterTag = true;
				m_FilterTag = value;
				NotifyPropertyChanged("FilterTag");
			}
		}
		
		public bool IsValidFilterTag
		{
			get
			{
				return m_IsValidFilterTag;
			}
			set
			{
				if (value != m_IsValidFilterTag)
				{
					m_FilterTag = "";
					m_IsValidFilterTag = value;
				}
			}
		}		

		/// <summary>
		/// The last attribute argument "false" is the same default text that Init parses, so the
		/// declared default and the starting value agree.
		/// </summary>
		[AttributeInfoPrimitive("AllowReportWithoutValue", "", "IsValidAllowReportWithoutValue", Conversions.ConversionType.xsdBool, null, WhitespaceUtils.WhitespaceRule.Collapse, "", -1, -1, "", "", "", "", -1, -1, -1, "false")]
		public bool AllowReportWithoutValue
		{
			get
			{
				if (!m_IsValidAllowReportWithoutValue) throw new LtInvalidStateException("The Property AllowReportWithoutValue is not valid. Set AllowReportWithoutValueValid = true");
				return m_AllowReportWithoutValue;
			}
			set
			{
				m_IsValidAllowReportWithoutValue = true;
				m_AllowReportWithoutValue = value;
				NotifyPropertyChanged("AllowReportWithoutValue");
			}
		}
		
		public bool IsValidAllowReportWithoutValue
		{
			get
			{
				return m_IsValidAllowReportWithoutValue;
			}
			set
			{
				if (value != m_IsValidAllowReportWithoutValue)
				{
					// Resets to the parsed default false, not to an unset state. If the flag is
					// raised again, the property reads false instead of throwing.
					m_AllowReportWithoutValue = Conversions.booleanFromString(@"false", WhitespaceUtils.WhitespaceRule.Collapse);
					m_IsValidAllowReportWithoutValue = value;
				}
			}
		}		

		[AttributeInfoPrimitive("ShowAsSimple", "", "IsValidShowAsSimple", Conversions.ConversionType.xsdBool, null, WhitespaceUtils.WhitespaceRule.Collapse, "", -1, -1, "", "", "", "", -1, -1, -1, "false")]
		public bool ShowAsSimple
		{
			get
			{
				if (!m_IsValidShowAsSimple) throw new LtInvalidStateException("The Property ShowAsSimple is not valid. Set ShowAsSimpleValid = true");
				return m_ShowAsSimple;
			}
			set
			{
				m_IsValidShowAsSimple = true;
				m_ShowAsSimple = value;
				NotifyPropertyChanged("ShowAsSimple");
			}
		}
		
		public bool IsValidShowAsSimple
		{
			get
			{
				return m_IsValidShowAsSimple;
			}
			set
			{
				if (value != m_IsValidShowAsSimple)
				{
					m_ShowAsSimple = Conversions.booleanFromString(@"false", WhitespaceUtils.WhitespaceRule.Collapse);
					m_IsValidShowAsSimple = value;
				}
			}
		}		

		[AttributeInfoPrimitive("Unit", "", "IsValidUnit", Conversions.ConversionType.String, null, WhitespaceUtils.WhitespaceRule.Preserve, "", -1, -1, "", "", "", "", -1, -1, -1, null)]
		public string Unit
		{
			get
			{
				if (!m_IsValidUnit) throw new LtInvalidStateException("The Property Unit is not valid. Set UnitValid = true");
				return m_Unit;
			}
			set
			{
				value = WhitespaceUtils.Preserve(value);
				m_IsValidUnit = true;
				m_Unit = value;
				NotifyPropertyChanged("Unit");
			}
		}
		
		public bool IsValidUnit
		{
			get
			{
				return m_IsValidUnit;
			}
			set
			{
				if (value != m_IsValidUnit)
				{
					m_Unit = "";
					m_IsValidUnit = value;
				}
			}
		}		

		[ElementInfoSeqClsOpt("UnsetEvent", "", XmlObjectBase.XmlElementType.Class, typeof(UnsetEventType))]
		public UnsetEventType UnsetEvent
		{
			get
			{
				return m_UnsetEvent;
			}
			set
			{
				if (null == value) m_UnsetEvent = null;
				else
				{
					SetElementName(value, @"UnsetEvent");
					m_UnsetEvent = value;
				}
				NotifyPropertyChanged("UnsetEvent");
			}
		}

		/// <summary>
		/// Passes null as the final argument where AllowReportWithoutValue passes "false", in line
		/// with Init leaving this value invalid.
		/// </summary>
		[AttributeInfoPrimitive("PreselectedValue", "", "IsValidPreselectedValue", Conversions.ConversionType.xsdBool, null, WhitespaceUtils.WhitespaceRule.Collapse, "", -1, -1, "", "", "", "", -1, -1, -1, null)]
		public bool PreselectedValue
		{
			get
			{
				if (!m_IsValidPreselectedValue) throw new LtInvalidStateException("The Property PreselectedValue is not valid. Set PreselectedValueValid = true");
				return m_PreselectedValue;
			}
			set
			{
				m_IsValidPreselectedValue = true;
				m_PreselectedValue = value;
				NotifyPropertyChanged("PreselectedValue");
			}
		}
		
		public bool IsValidPreselectedValue
		{
			get
			{
				return m_IsValidPreselectedValue;
			}
			set
			{
				if (value != m_IsValidPreselectedValue)
				{
					// Clears to false whichever way the flag changes, so a value set earlier does
					// not survive toggling the flag.
					m_PreselectedValue = false;
					m_IsValidPreselectedValue = value;
				}
			}
		}		

		[AttributeInfoPrimitive("AutoSetTo", "", "IsValidAutoSetTo", Conversions.ConversionType.xsdBool, null, WhitespaceUtils.WhitespaceRule.Collapse, "", -1, -1, "", "", "", "", -1, -1, -1, null)]
		public bool AutoSetTo
		{
			get
			{
				if (!m_IsValidAutoSetTo) throw new LtInvalidStateException("The Property AutoSetTo is not valid. Set AutoSetToValid = true");
				return m_AutoSetTo;
			}
			set
			{
				m_IsValidAutoSetTo = true;
				m_AutoSetTo = value;
				NotifyPropertyChanged("AutoSetTo");
			}
		}
		
		public bool IsValidAutoSetTo
		{
			get
			{
				return m_IsValidAutoSetTo;
			}
			set
			{
				if (value != m_IsValidAutoSetTo)
				{
					m_AutoSetTo = false;
					m_IsValidAutoSetTo = value;
				}
			}
		}		

		/// <summary>
		/// Last optional child. Like the other children, Clone deep-copies it and the setter
		/// renames the assigned instance.
		/// </summary>
		[ElementInfoSeqClsOpt("Explanation", "", XmlObjectBase.XmlElementType.Class, typeof(TranslatableStringType))]
		public TranslatableStringType Explanation
		{
			get
			{
				return m_Explanation;
			}
			set
			{
				if (null == value) m_Explanation = null;
				else
				{
					SetElementName(value, @"Explanation");
					m_Explanation = value;
				}
				NotifyPropertyChanged("Explanation");
			}
		}





		
		/// <summary>
		/// Returns the same namespace URI as TargetNamespace.
		/// </summary>
		public override string Namespace
		{
			get
			{
				return @"http://www.zalrevel.com/Scenario";
			}
		}
		
		/// <summary>
		/// Returns the object itself, since it is already the XmlObjectBase.
		/// </summary>
		public override XmlObjectBase GetBase()
		{
			return this;
		}
		
	}
}
