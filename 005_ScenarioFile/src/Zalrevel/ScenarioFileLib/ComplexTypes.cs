/*
 * Defines object models for parts of a scenario XML document, all in one namespace: lists of
 * learning objectives, lists of media responses, single media responses, a medical event library
 * header and lists of monitor parameters. Each class's constructor records the element name and
 * then calls Init to set defaults. Setters raise NotifyPropertyChanged. Clone builds a new
 * instance with the same element name and deep-copies child objects. Optional numeric, boolean and
 * enum attributes pair a value field with an IsValid flag: the getter throws while the flag is
 * false, assigning a value sets the flag, and changing the flag resets the value to its default.
 * Container classes expose get-only collections that callers fill in place.
 */
using System;
using System.Xml;
using System.Xml.Schema;
using System.Xml.Serialization;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Windows;
using LiquidTechnologies.Runtime;
using Zalrevel.ScenarioFile;
namespace Zalrevel.ScenarioFileLib
{
#pragma warning disable 168
/// <summary>
/// Holds a list of LearningObjective children, each a TranslatableStringType, and has no attributes
/// of its own.
/// </summary>
[XmlObjectInfo(XmlObjectBase.XmlElementGroupType.XmlElement, XmlObjectBase.XmlElementType.DEF_PEER, "LearningObjectivesType", "http://www.zalrevel.com/Scenario", true, false, false)]
public class LearningObjectivesType : XmlCommonBase
{
	/// <summary>
	/// Created in Init and never replaced; the get-only LearningObjectiveCol property returns this
	/// same instance, so callers add or remove items on it directly.
	/// </summary>
	protected XmlObjectCollection<TranslatableStringType> m_LearningObjectiveCol;


	/// <summary>
	/// Uses the type name as the element name; Init must run afterwards so the collection exists
	/// before any property is read.
	/// </summary>
	public LearningObjectivesType()
	{
		_elementName	= "LearningObjectivesType";
		Init();
	}

	/// <summary>
	/// Lets a parent, or Clone, choose the element name under which this object is written.
	/// </summary>
	public LearningObjectivesType(string elementName)
	{
		_elementName	= elementName;
		Init();
	}

	protected override void Init()
	{
		Registration.iRegistrationIndicator = 0;

		// Unlike the other collections in this file, these items are registered with the scenario
		// namespace rather than an empty one.
		m_LearningObjectiveCol	= new XmlObjectCollection<TranslatableStringType>("LearningObjective", "http://www.zalrevel.com/Scenario", 0, -1, false);
	}

	public override object Clone()
	{
		// Passing _elementName keeps the copy under the same element name as the source.
		LearningObjectivesType	newObj	= new LearningObjectivesType(_elementName);

		// Deep-copies every objective through its own Clone, so edits to the copy leave the source
		// list untouched; an empty list gives an empty copy.
		foreach (TranslatableStringType _v in m_LearningObjectiveCol)
			newObj.m_LearningObjectiveCol.Add((TranslatableStringType) _v.Clone());

		return newObj;
	}
	protected override string TargetNamespace 
	{
		get {return "http://www.zalrevel.com/Scenario";}
	}

	[ElementInfoSeqClsCol("LearningObjective", "http://www.zalrevel.com/Scenario", XmlObjectBase.XmlElementType.DEF_PEER)]
	public XmlObjectCollection<TranslatableStringType> LearningObjectiveCol 
	{
		get {return m_LearningObjectiveCol;}
	}
	public override string Namespace
	{
		get {return "http://www.zalrevel.com/Scenario";}
	}
	public override XmlObjectBase GetBase() { return this; }
}


/// <summary>
/// Container for MediaResponse children; it follows the same construction, Init and Clone pattern
/// as LearningObjectivesType.
/// </summary>
[XmlObjectInfo(XmlObjectBase.XmlElementGroupType.XmlElement, XmlObjectBase.XmlElementType.DEF_PEER, "MediaResponsesType", "http://www.zalrevel.com/Scenario", true, false, false)]
public class MediaResponsesType : XmlCommonBase
{
	protected XmlObjectCollection<MediaResponseType> m_MediaResponseCol;


	public MediaResponsesType()
	{
		_elementName	= "MediaResponsesType";
		Init();
	}

	public MediaResponsesType(string elementName)
	{
		_elementName	= elementName;
		Init();
	}

	protected override void Init()
	{
		Registration.iRegistrationIndicator = 0;

		// Its numeric arguments read 1 where the LearningObjective and MonitorParameter
		// collections pass 0, and the MediaResponse element name has an empty namespace.
		m_MediaResponseCol	= new XmlObjectCollection<MediaResponseType>("MediaResponse", "", 1, -1, false);
	}

	public override object Clone()
	{
		MediaResponsesType	newObj	= new MediaResponsesType(_elementName);

		// The constructor's Init has already produced an empty collection, so the loop only
		// appends clones of each existing response.
		foreach (MediaResponseType _v in m_MediaResponseCol)
			newObj.m_MediaResponseCol.Add((MediaResponseType) _v.Clone());

		return newObj;
	}
	protected override string TargetNamespace 
	{
		get {return "http://www.zalrevel.com/Scenario";}
	}

	[ElementInfoSeqClsCol("MediaResponse", "", XmlObjectBase.XmlElementType.DEF_PEER)]
	public XmlObjectCollection<MediaResponseType> MediaResponseCol 
	{
		get {return m_MediaResponseCol;}
	}
	public override string Namespace
	{
		get {return "http://www.zalrevel.com/Scenario";}
	}
	public override XmlObjectBase GetBase() { return this; }
}


/// <summary>
/// One media response: attributes for timing, file, type, size and display behaviour, a mandatory
/// DisplayName element and an optional ReporterRoleIds element.
/// </summary>
[XmlObjectInfo(XmlObjectBase.XmlElementGroupType.XmlElement, XmlObjectBase.XmlElementType.DEF_PEER, "MediaResponseType", "http://www.zalrevel.com/Scenario", true, true, false)]
public class MediaResponseType : XmlCommonBase, IResponseType
{
	/// <summary>
	/// Each m_IsValid flag records whether the paired optional attribute currently holds a value;
	/// the paired property's getter throws while the flag is false.
	/// </summary>
	protected bool m_IsValidDelay_Seconds;
	protected uint m_Delay_Seconds;
	protected string m_FileName;
	protected Enumerations.MediaTypeEnum m_MediaType;
	protected bool m_ForceDisplay;
	protected bool m_IsValidWaitForOngoing;
	protected bool m_WaitForOngoing;
	protected Enumerations.MediaSizeEnum m_MediaSize;
	protected bool m_IsValidMediaSize;
	protected bool m_IsValidAutoCloseAfter_Seconds;
	protected int m_AutoCloseAfter_Seconds;
	protected bool m_IsValidManualCloseAfter_Seconds;
	protected int m_ManualCloseAfter_Seconds;
	protected TranslatableStringType m_DisplayName;
	protected ReporterRoleIdsType m_ReporterRoleIds;


	public MediaResponseType()
	{
		_elementName	= "MediaResponseType";
		Init();
	}

	public MediaResponseType(string elementName)
	{
		_elementName	= elementName;
		Init();
	}

	/// <summary>
	/// Sets every field to its default: delays and close times 0, WaitForOngoing false, MediaSize
	/// NORMAL, MediaType LAB, an empty file name, a new DisplayName and no reporter role ids. These
	/// values must stay equal to the last argument of each attribute and to the values the IsValid
	/// setters restore.
	/// </summary>
	protected override void Init()
	{
		Registration.iRegistrationIndicator = 0;

		m_Delay_Seconds = Conversions.ui4FromString("0", WhitespaceUtils.WhitespaceRule.WHITESPACE_COLLAPSE);
		m_IsValidDelay_Seconds = true;
		m_FileName = "";
		m_MediaType = Enumerations.MediaTypeEnum.LAB;
		m_ForceDisplay = false;
		m_WaitForOngoing = Conversions.booleanFromString("false", WhitespaceUtils.WhitespaceRule.WHITESPACE_COLLAPSE);
		m_IsValidWaitForOngoing = true;
		m_MediaSize = Enumerations.MediaSizeEnum.NORMAL;
		m_IsValidMediaSize = true;
		m_AutoCloseAfter_Seconds = Conversions.i4FromString("0", WhitespaceUtils.WhitespaceRule.WHITESPACE_COLLAPSE);
		m_IsValidAutoCloseAfter_Seconds = true;
		m_ManualCloseAfter_Seconds = Conversions.i4FromString("0", WhitespaceUtils.WhitespaceRule.WHITESPACE_COLLAPSE);
		m_IsValidManualCloseAfter_Seconds = true;
		// The DisplayName element starts as a new object, so the property is non-null on a fresh
		// instance.
		m_DisplayName = new TranslatableStringType("DisplayName");
		m_ReporterRoleIds	= null;
	}

	/// <summary>
	/// The constructor runs Init first and every field is then overwritten. DisplayName and
	/// ReporterRoleIds are set to null and replaced by a deep clone only when the source has one,
	/// so a null source child stays null in the copy instead of keeping the DisplayName that Init
	/// created.
	/// </summary>
	public override object Clone()
	{
		MediaResponseType	newObj	= new MediaResponseType(_elementName);

		newObj.m_Delay_Seconds = m_Delay_Seconds;
		newObj.m_IsValidDelay_Seconds = m_IsValidDelay_Seconds;
		newObj.m_FileName = m_FileName;
		newObj.m_MediaType = m_MediaType;
		newObj.m_ForceDisplay = m_ForceDisplay;
		newObj.m_WaitForOngoing = m_WaitForOngoing;
		newObj.m_IsValidWaitForOngoing = m_IsValidWaitForOngoing;
		newObj.m_MediaSize = m_MediaSize;
		newObj.m_IsValidMediaSize = m_IsValidMediaSize;
		newObj.m_AutoCloseAfter_Seconds = m_AutoCloseAfter_Seconds;
		newObj.m_IsValidAutoCloseAfter_Seconds = m_IsValidAutoCloseAfter_Seconds;
		newObj.m_ManualCloseAfter_Seconds = m_ManualCloseAfter_Seconds;
		newObj.m_IsValidManualCloseAfter_Seconds = m_IsValidManualCloseAfter_Seconds;
		newObj.m_DisplayName	= null;
		if (m_DisplayName != null) newObj.m_DisplayName = (TranslatableStringType) m_DisplayName.Clone();
		newObj.m_ReporterRoleIds	= null;
		if (m_ReporterRoleIds != null) newObj.m_ReporterRoleIds = (ReporterRoleIdsType) m_ReporterRoleIds.Clone();

		return newObj;
	}
	protected override string TargetNamespace 
	{
		get {return "http://www.zalrevel.com/Scenario";}
	}

	/// <summary>
	/// Optional unsigned attribute with default "0"; the third attribute argument names
	/// IsValidDelay_Seconds as the flag that says whether it is present.
	/// </summary>
	[AttributeInfoPrimitive("Delay_Seconds", "", "IsValidDelay_Seconds", Conversions.ConversionType.CONVERSION_UI4, null, WhitespaceUtils.WhitespaceRule.WHITESPACE_COLLAPSE, "", -1, -1, "", "", "", "", -1, -1, -1, "0")]
	public uint Delay_Seconds
	{
		get 
		{
			if (!m_IsValidDelay_Seconds)
				throw new LtInvalidStateException("The Property Delay_Seconds is not valid. Set Delay_SecondsValid = true");
			return m_Delay_Seconds;
		}
		// Assigning any value, 0 included, marks the attribute valid, so a default-valued
		// attribute becomes explicitly set.
		set
		{
			m_IsValidDelay_Seconds = true;
			m_Delay_Seconds = value;
			NotifyPropertyChanged("Delay_Seconds");
		}
	}
	public bool IsValidDelay_Seconds
	{
		get {return m_IsValidDelay_Seconds;}
		// Changing the flag in either direction resets the value to 0. Example: after
		// Delay_Seconds = 5, setting IsValidDelay_Seconds = false stores 0 and the getter throws;
		// setting the flag back to true still leaves 0, not 5. Assigning the flag its current
		// value changes nothing.
		set 
		{
			if (value != m_IsValidDelay_Seconds)
			{
				m_Delay_Seconds = Conversions.ui4FromString("0", WhitespaceUtils.WhitespaceRule.WHITESPACE_COLLAPSE);
				m_IsValidDelay_Seconds = value;
			}
		}
	}

	/// <summary>
	/// String attribute with no validity flag, so it is always readable and starts empty.
	/// </summary>
	[AttributeInfoPrimitive("FileName", "", Conversions.ConversionType.CONVERSION_ASTRING_PRESERVE, null, WhitespaceUtils.WhitespaceRule.WHITESPACE_PRESERVE, "", -1, -1, "", "", "", "", -1, -1, -1, null)]
	public string FileName 
	{
		get {return m_FileName;}
		set 
		{
			// Passes the input through WhitespaceUtils.Preserve before storing it, matching the
			// WHITESPACE_PRESERVE rule declared in the attribute.
			value = WhitespaceUtils.Preserve(value);
			m_FileName = value;
			NotifyPropertyChanged("FileName");
		}
	}

	/// <summary>
	/// Enum attribute converted through Enumerations.MediaTypeEnumFromString and
	/// MediaTypeEnumToString; it has no validity flag, so reads never throw.
	/// </summary>
	[AttributeInfoEnum("MediaType", "", typeof(Enumerations), "MediaTypeEnumFromString", "MediaTypeEnumToString", (string) null)]
	public Enumerations.MediaTypeEnum MediaType
	{
		get {return m_MediaType;}
		set 
		{
			m_MediaType = value;
			NotifyPropertyChanged("MediaType");
		}
	}

	/// <summary>
	/// Plain boolean attribute without a flag; Init sets it to false.
	/// </summary>
	[AttributeInfoPrimitive("ForceDisplay", "", Conversions.ConversionType.CONVERSION_BOOLEAN, null, WhitespaceUtils.WhitespaceRule.WHITESPACE_COLLAPSE, "", -1, -1, "", "", "", "", -1, -1, -1, null)]
	public bool ForceDisplay 
	{
		get {return m_ForceDisplay;}
		set 
		{
			m_ForceDisplay = value;
			NotifyPropertyChanged("ForceDisplay");
		}
	}

	/// <summary>
	/// Optional boolean with default "false", following the same flag rules as Delay_Seconds.
	/// </summary>
	[AttributeInfoPrimitive("WaitForOngoing", "", "IsValidWaitForOngoing", Conversions.ConversionType.CONVERSION_BOOLEAN, null, WhitespaceUtils.WhitespaceRule.WHITESPACE_COLLAPSE, "", -1, -1, "", "", "", "", -1, -1, -1, "false")]
	public bool WaitForOngoing
	{
		get 
		{
			if (!m_IsValidWaitForOngoing)
				throw new LtInvalidStateException("The Property WaitForOngoing is not valid. Set WaitForOngoingValid = true");
			return m_WaitForOngoing;
		}
		set
		{
			m_IsValidWaitForOngoing = true;
			m_WaitForOngoing = value;
			NotifyPropertyChanged("WaitForOngoing");
		}
	}
	public bool IsValidWaitForOngoing
	{
		get {return m_IsValidWaitForOngoing;}
		set 
		{
			if (value != m_IsValidWaitForOngoing)
			{
				m_WaitForOngoing = Conversions.booleanFromString("false", WhitespaceUtils.WhitespaceRule.WHITESPACE_COLLAPSE);
				m_IsValidWaitForOngoing = value;
			}
		}
	}

	/// <summary>
	/// Optional enum with default NORMAL. The setter stores the value before setting the flag,
	/// which gives the same result as the order used by the other setters.
	/// </summary>
	[AttributeInfoEnum("MediaSize", "", "IsValidMediaSize", typeof(Enumerations), "MediaSizeEnumFromString", "MediaSizeEnumToString", "NORMAL")]
	public Enumerations.MediaSizeEnum MediaSize
	{
		get 
		{
			if (!m_IsValidMediaSize)
				throw new LtInvalidStateException("The Property MediaSize is not valid. Set MediaSizeValid = true");
			return m_MediaSize;
		}
		set
		{
			m_MediaSize = value;
			m_IsValidMediaSize = true;
			NotifyPropertyChanged("MediaSize");
		}
	}
	public bool IsValidMediaSize
	{
		get {return m_IsValidMediaSize;}
		set 
		{
			// Resets to NORMAL whenever the flag changes, matching the attribute's default.
			if (value != m_IsValidMediaSize)
			{
				m_MediaSize = Enumerations.MediaSizeEnum.NORMAL;
				m_IsValidMediaSize = value;
			}
		}
	}

	/// <summary>
	/// Signed integer, so the setter accepts negative values without a check; the default is 0 and
	/// the flag rules match Delay_Seconds.
	/// </summary>
	[AttributeInfoPrimitive("AutoCloseAfter_Seconds", "", "IsValidAutoCloseAfter_Seconds", Conversions.ConversionType.CONVERSION_I4, null, WhitespaceUtils.WhitespaceRule.WHITESPACE_COLLAPSE, "", -1, -1, "", "", "", "", -1, -1, -1, "0")]
	public int AutoCloseAfter_Seconds
	{
		get 
		{
			if (!m_IsValidAutoCloseAfter_Seconds)
				throw new LtInvalidStateException("The Property AutoCloseAfter_Seconds is not valid. Set AutoCloseAfter_SecondsValid = true");
			return m_AutoCloseAfter_Seconds;
		}
		set
		{
			m_IsValidAutoCloseAfter_Seconds = true;
			m_AutoCloseAfter_Seconds = value;
			NotifyPropertyChanged("AutoCloseAfter_Seconds");
		}
	}
	public bool IsValidAutoCloseAfter_Seconds
	{
		get {return m_IsValidAutoCloseAfter_Seconds;}
		set 
		{
			if (value != m_IsValidAutoCloseAfter_Seconds)
			{
				m_AutoCloseAfter_Seconds = Conversions.i4FromString("0", WhitespaceUtils.WhitespaceRule.WHITESPACE_COLLAPSE);
				m_IsValidAutoCloseAfter_Seconds = value;
			}
		}
	}

	/// <summary>
	/// Same shape as AutoCloseAfter_Seconds: signed, default 0 and guarded by its own flag.
	/// </summary>
	[AttributeInfoPrimitive("ManualCloseAfter_Seconds", "", "IsValidManualCloseAfter_Seconds", Conversions.ConversionType.CONVERSION_I4, null, WhitespaceUtils.WhitespaceRule.WHITESPACE_COLLAPSE, "", -1, -1, "", "", "", "", -1, -1, -1, "0")]
	public int ManualCloseAfter_Seconds
	{
		get 
		{
			if (!m_IsValidManualCloseAfter_Seconds)
				throw new LtInvalidStateException("The Property ManualCloseAfter_Seconds is not valid. Set ManualCloseAfter_SecondsValid = true");
			return m_ManualCloseAfter_Seconds;
		}
		set
		{
			m_IsValidManualCloseAfter_Seconds = true;
			m_ManualCloseAfter_Seconds = value;
			NotifyPropertyChanged("ManualCloseAfter_Seconds");
		}
	}
	public bool IsValidManualCloseAfter_Seconds
	{
		get {return m_IsValidManualCloseAfter_Seconds;}
		set 
		{
			if (value != m_IsValidManualCloseAfter_Seconds)
			{
				m_ManualCloseAfter_Seconds = Conversions.i4FromString("0", WhitespaceUtils.WhitespaceRule.WHITESPACE_COLLAPSE);
				m_IsValidManualCloseAfter_Seconds = value;
			}
		}
	}

	/// <summary>
	/// Mandatory element, unlike the optional ReporterRoleIds below.
	/// </summary>
	[ElementInfoSeqClsMnd("DisplayName", "", XmlObjectBase.XmlElementType.DEF_PEER, typeof(TranslatableStringType), false)]
	public TranslatableStringType DisplayName 
	{
		get {return m_DisplayName;}
		set 
		{
			// The value goes through Throw_IfPropertyIsNull before anything is stored; only a
			// non-null value is given the element name DisplayName.
			Throw_IfPropertyIsNull(value, "DisplayName");
			if (value != null)
				SetElementName(value, "DisplayName");
			m_DisplayName = value;
			NotifyPropertyChanged("DisplayName");
		}
	}

	[ElementInfoSeqClsOpt("ReporterRoleIds", "", XmlObjectBase.XmlElementType.DEF_PEER, typeof(ReporterRoleIdsType))]
	public ReporterRoleIdsType ReporterRoleIds 
	{
		get {return m_ReporterRoleIds;}
		// Null clears the optional element; any other value is given the element name
		// ReporterRoleIds before being stored. Both paths raise the change notification.
		set 
		{
			if (value == null)
			{
				m_ReporterRoleIds	= null;
			}
			else
			{
				SetElementName(value, "ReporterRoleIds");
				m_ReporterRoleIds = value;
			}
			NotifyPropertyChanged("ReporterRoleIds");
		}
	}
	public override string Namespace
	{
		get {return "http://www.zalrevel.com/Scenario";}
	}
	public override XmlObjectBase GetBase() { return this; }
}


/// <summary>
/// Library root object: a SchemaVersion attribute defaulting to 1, a free-text LibraryVersion
/// attribute and an optional ViewItems element.
/// </summary>
[XmlObjectInfo(XmlObjectBase.XmlElementGroupType.XmlElement, XmlObjectBase.XmlElementType.DEF_PEER, "MedicalEventLibrary", "http://www.zalrevel.com/Scenario", true, false, false)]
public class MedicalEventLibrary : XmlCommonBase
{
	protected bool m_IsValidSchemaVersion;
	protected uint m_SchemaVersion;
	protected string m_LibraryVersion;
	protected ViewItemsType m_ViewItems;


	public MedicalEventLibrary()
	{
		_elementName	= "MedicalEventLibrary";
		Init();
	}

	public MedicalEventLibrary(string elementName)
	{
		_elementName	= elementName;
		Init();
	}

	protected override void Init()
	{
		Registration.iRegistrationIndicator = 0;

		// The schema version defaults to 1, not 0; the attribute default and the
		// IsValidSchemaVersion reset use the same value.
		m_SchemaVersion = Conversions.ui4FromString("1", WhitespaceUtils.WhitespaceRule.WHITESPACE_COLLAPSE);
		m_IsValidSchemaVersion = true;
		m_LibraryVersion = "";
		m_ViewItems	= null;
	}

	/// <summary>
	/// Scalars are copied directly; ViewItems is deep-cloned when present and left null otherwise.
	/// </summary>
	public override object Clone()
	{
		MedicalEventLibrary	newObj	= new MedicalEventLibrary(_elementName);

		newObj.m_SchemaVersion = m_SchemaVersion;
		newObj.m_IsValidSchemaVersion = m_IsValidSchemaVersion;
		newObj.m_LibraryVersion = m_LibraryVersion;
		newObj.m_ViewItems	= null;
		if (m_ViewItems != null) newObj.m_ViewItems = (ViewItemsType) m_ViewItems.Clone();

		return newObj;
	}
	protected override string TargetNamespace 
	{
		get {return "http://www.zalrevel.com/Scenario";}
	}

	[AttributeInfoPrimitive("SchemaVersion", "", "IsValidSchemaVersion", Conversions.ConversionType.CONVERSION_UI4, null, WhitespaceUtils.WhitespaceRule.WHITESPACE_COLLAPSE, "", -1, -1, "", "", "", "", -1, -1, -1, "1")]
	public uint SchemaVersion
	{
		get 
		{
			if (!m_IsValidSchemaVersion)
				throw new LtInvalidStateException("The Property SchemaVersion is not valid. Set SchemaVersionValid = true");
			return m_SchemaVersion;
		}
		set
		{
			m_IsValidSchemaVersion = true;
			m_SchemaVersion = value;
			NotifyPropertyChanged("SchemaVersion");
		}
	}
	public bool IsValidSchemaVersion
	{
		get {return m_IsValidSchemaVersion;}
		// Changing the flag restores 1. For example, SchemaVersion = 3 followed by
		// IsValidSchemaVersion = false stores 1 and leaves a getter that throws.
		set 
		{
			if (value != m_IsValidSchemaVersion)
			{
				m_SchemaVersion = Conversions.ui4FromString("1", WhitespaceUtils.WhitespaceRule.WHITESPACE_COLLAPSE);
				m_IsValidSchemaVersion = value;
			}
		}
	}

	[AttributeInfoPrimitive("LibraryVersion", "", Conversions.ConversionType.CONVERSION_ASTRING_PRESERVE, null, WhitespaceUtils.WhitespaceRule.WHITESPACE_PRESERVE, "", -1, -1, "", "", "", "", -1, -1, -1, null)]
	public string LibraryVersion 
	{
		get {return m_LibraryVersion;}
		set 
		{
			// Uses the same Preserve step as FileName, in line with this attribute's
			// WHITESPACE_PRESERVE rule.
			value = WhitespaceUtils.Preserve(value);
			m_LibraryVersion = value;
			NotifyPropertyChanged("LibraryVersion");
		}
	}

	[ElementInfoSeqClsOpt("ViewItems", "", XmlObjectBase.XmlElementType.DEF_PEER, typeof(ViewItemsType))]
	public ViewItemsType ViewItems 
	{
		get {return m_ViewItems;}
		// Null removes ViewItems; otherwise the child is given the element name ViewItems before
		// being stored.
		set 
		{
			if (value == null)
			{
				m_ViewItems	= null;
			}
			else
			{
				SetElementName(value, "ViewItems");
				m_ViewItems = value;
			}
			NotifyPropertyChanged("ViewItems");
		}
	}
	public override string Namespace
	{
		get {return "http://www.zalrevel.com/Scenario";}
	}
	public override XmlObjectBase GetBase() { return this; }
}


/// <summary>
/// List of MonitorParameter children plus a Version attribute that defaults to 1 and uses the same
/// validity-flag scheme.
/// </summary>
[XmlObjectInfo(XmlObjectBase.XmlElementGroupType.XmlElement, XmlObjectBase.XmlElementType.DEF_PEER, "MonitorParameters", "http://www.zalrevel.com/Scenario", true, false, false)]
public class MonitorParameters : XmlCommonBase
{
	protected bool m_IsValidVersion;
	protected uint m_Version;
	protected XmlObjectCollection<MonitorParameterType> m_MonitorParameterCol;


	public MonitorParameters()
	{
		_elementName	= "MonitorParameters";
		Init();
	}

	public MonitorParameters(string elementName)
	{
		_elementName	= elementName;
		Init();
	}

	protected override void Init()
	{
		Registration.iRegistrationIndicator = 0;

		m_Version = Conversions.ui4FromString("1", WhitespaceUtils.WhitespaceRule.WHITESPACE_COLLAPSE);
		m_IsValidVersion = true;

		m_MonitorParameterCol	= new XmlObjectCollection<MonitorParameterType>("MonitorParameter", "", 0, -1, false);
	}

	/// <summary>
	/// Copies Version and its flag, then appends a clone of each parameter to the empty collection
	/// that Init created.
	/// </summary>
	public override object Clone()
	{
		MonitorParameters	newObj	= new MonitorParameters(_elementName);

		newObj.m_Version = m_Version;
		newObj.m_IsValidVersion = m_IsValidVersion;

		foreach (MonitorParameterType _v in m_MonitorParameterCol)
			newObj.m_MonitorParameterCol.Add((MonitorParameterType) _v.Clone());

		return newObj;
	}
	protected override string TargetNamespace 
	{
		get {return "http://www.zalrevel.com/Scenario";}
	}

	[AttributeInfoPrimitive("Version", "", "IsValidVersion", Conversions.ConversionType.CONVERSION_UI4, null, WhitespaceUtils.WhitespaceRule.WHITESPACE_COLLAPSE, "", -1, -1, "", "", "", "", -1, -1, -1, "1")]
	public uint Version
	{
		get 
		{
			if (!m_IsValidVersion)
				throw new LtInvalidStateException("The Property Version is not valid. Set VersionValid = true");
			return m_Version;
		}
		set
		{
			m_IsValidVersion = true;
			m_Version = value;
			NotifyPropertyChanged("Version");
		}
	}
	/// <summary>
	/// Changing the flag resets Version to 1, whether it becomes valid or invalid.
	/// </summary>
	public bool IsValidVersion
	{
		get {return m_IsValidVersion;}
		set 
		{
			if (value != m_IsValidVersion)
			{
				m_Version = Conversions.ui4FromString("1", WhitespaceUtils.WhitespaceRule.WHITESPACE_COLLAPSE);
				m_IsValidVersion = value;
			}
		}
	}

	/// <summary>
	/// Get-only: the collection itself cannot be swapped out, only its contents changed.
	/// </summary>
	[ElementInfoSeqClsCol("MonitorParameter", "", XmlObjectBase.XmlElementType.DEF_PEER)]
	public XmlObjectCollection<MonitorParameterType> MonitorParameterCol 
	{
		get {return m_MonitorParameterCol;}
	}
	public override string Namespace
	{
		get {return "http://www.zalrevel.com/Scenario";}
	}
	/// <summary>
	/// Returns the object itself as its XmlObjectBase.
	/// </summary>
	public override XmlObjectBase GetBase() { return this; }
}
#pragma warning restore 168
}//End Namespace 'ScenarioFileLib'
