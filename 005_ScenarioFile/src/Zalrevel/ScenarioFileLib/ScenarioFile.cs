/*
 * ScenarioFile is the root object for scenario XML data. It holds six optional attribute values,
 * each paired with a validity flag, plus a start id with no flag and six optional child objects.
 * Attributes on the class and its properties give each XML name, its flag property and its
 * default. Both constructors set the element name and then run Init, which resets every field to
 * its default. A flagged getter throws while its flag is false. Each setter marks the value valid
 * and raises a change notification, and Clone deep-copies every child that is present.
 */
namespace Zalrevel.ScenarioFileLib
{
	
	/// <summary>
	/// Maps the class to the root element "ScenarioFile" in the scenario namespace. The cast
	/// numeric arguments and trailing booleans are passed to the runtime as they stand.
	/// </summary>
	[LiquidTechnologies.Runtime.XmlObjectInfo((LiquidTechnologies.Runtime.XmlObjectBase.XmlElementGroupType)0, (LiquidTechnologies.Runtime.XmlObjectBase.XmlElementType)0, "ScenarioFile", "http://www.zalrevel.com/Scenario", true, false, false)]
	public class ScenarioFile : Zalrevel.ScenarioFile.XmlCommonBase
	{
		/// <summary>
		/// Each m_IsValidX flag pairs with the m_X field after it. While the flag is false, the
		/// value counts as absent and the public getter throws LtInvalidStateException.
		/// </summary>
		protected bool m_IsValidVersion;
		protected uint m_Version;
		protected bool m_IsValidMonitorLayout;
		protected string m_MonitorLayout;
		protected bool m_IsValidAutoPerfusionHandling;
		protected bool m_AutoPerfusionHandling;
		protected bool m_IsValidUsingStrictLegacyConversion;
		protected bool m_UsingStrictLegacyConversion;
		protected bool m_IsValidAutoAirwayHandling;
		protected bool m_AutoAirwayHandling;
		protected bool m_IsValidUseNewPulseLogic;
		protected bool m_UseNewPulseLogic;
		protected Enumerations.UsageEnum m_UseVocalSoundLogic;
		protected bool m_IsValidUseVocalSoundLogic;
		/// <summary>
		/// Unlike the values above, this one has no validity flag, so it always holds a value: 0
		/// after Init.
		/// </summary>
		protected uint m_StartExecutionElementStorageId;
		/// <summary>
		/// A null child field means that element is absent. Setters and Clone keep null as a valid
		/// state.
		/// </summary>
		protected HandlersType m_Handlers;
		protected EventViewsType m_EventViews;
		protected VariableDefinitionsType m_UserDefinedVariables;
		protected ElementLayoutsType m_DesignerLayout;
		protected InitialEventValuesType m_InitialEventValues;
		protected InputDialogsType m_InputDialogs;

		public ScenarioFile()
			: base()
		{
			// The default element name matches the name in the class attribute.
			_elementName = "ScenarioFile";
			Init();
		}

		/// <summary>
		/// Lets the same type be created under a different element name; Clone relies on this to
		/// keep the source's name.
		/// </summary>
		public ScenarioFile(string elementName)
			: base()
		{
			_elementName = elementName;
			Init();
		}

		protected override void Init()
		{
			// Writes 0 to a static registration indicator, shared across the type, every time any
			// instance is initialised.
			Zalrevel.ScenarioFile.Registration.iRegistrationIndicator = 0;
			// The default is parsed from the text "8" with the same conversion and whitespace rule
			// as the Version metadata, so Init and the metadata agree. The flag is set true, so a
			// new object reports Version 8.
			m_Version = LiquidTechnologies.Runtime.Conversions.ui4FromString("8", (LiquidTechnologies.Runtime.WhitespaceUtils.WhitespaceRule)3);
			m_IsValidVersion = true;
			// MonitorLayout has no default in its metadata. It therefore starts as an empty string
			// with its flag false, and reading it before assigning throws.
			m_MonitorLayout = "";
			m_IsValidMonitorLayout = false;
			// AutoPerfusionHandling defaults to true, and the other three boolean settings below
			// default to false. All four start valid, so their getters work on a fresh object.
			m_AutoPerfusionHandling = LiquidTechnologies.Runtime.Conversions.booleanFromString("true", (LiquidTechnologies.Runtime.WhitespaceUtils.WhitespaceRule)3);
			m_IsValidAutoPerfusionHandling = true;
			m_UsingStrictLegacyConversion = LiquidTechnologies.Runtime.Conversions.booleanFromString("false", (LiquidTechnologies.Runtime.WhitespaceUtils.WhitespaceRule)3);
			m_IsValidUsingStrictLegacyConversion = true;
			m_AutoAirwayHandling = LiquidTechnologies.Runtime.Conversions.booleanFromString("false", (LiquidTechnologies.Runtime.WhitespaceUtils.WhitespaceRule)3);
			m_IsValidAutoAirwayHandling = true;
			m_UseNewPulseLogic = LiquidTechnologies.Runtime.Conversions.booleanFromString("false", (LiquidTechnologies.Runtime.WhitespaceUtils.WhitespaceRule)3);
			m_IsValidUseNewPulseLogic = true;
			// The vocal sound setting starts valid with USE_LEGACY, the same default named in its
			// enum metadata.
			m_UseVocalSoundLogic = Enumerations.UsageEnum.USE_LEGACY;
			m_IsValidUseVocalSoundLogic = true;
			m_StartExecutionElementStorageId = 0u;
			// All six children start absent. Callers must null-check them before use.
			m_Handlers = null;
			m_EventViews = null;
			m_UserDefinedVariables = null;
			m_DesignerLayout = null;
			m_InitialEventValues = null;
			m_InputDialogs = null;
		}

		public override object Clone()
		{
			// Constructing through the element-name constructor runs Init first; every field is
			// then overwritten from the source. Example: with Version 5 and IsValidVersion true,
			// the clone reads 5, not the Init default 8.
			ScenarioFile obj = new ScenarioFile(_elementName);
			obj.m_Version = m_Version;
			obj.m_IsValidVersion = m_IsValidVersion;
			obj.m_MonitorLayout = m_MonitorLayout;
			obj.m_IsValidMonitorLayout = m_IsValidMonitorLayout;
			obj.m_AutoPerfusionHandling = m_AutoPerfusionHandling;
			obj.m_IsValidAutoPerfusionHandling = m_IsValidAutoPerfusionHandling;
			obj.m_UsingStrictLegacyConversion = m_UsingStrictLegacyConversion;
			obj.m_IsValidUsingStrictLegacyConversion = m_IsValidUsingStrictLegacyConversion;
			obj.m_AutoAirwayHandling = m_AutoAirwayHandling;
			obj.m_IsValidAutoAirwayHandling = m_IsValidAutoAirwayHandling;
			obj.m_UseNewPulseLogic = m_UseNewPulseLogic;
			obj.m_IsValidUseNewPulseLogic = m_IsValidUseNewPulseLogic;
			obj.m_UseVocalSoundLogic = m_UseVocalSoundLogic;
			obj.m_IsValidUseVocalSoundLogic = m_IsValidUseVocalSoundLogic;
			obj.m_StartExecutionElementStorageId = m_StartExecutionElementStorageId;
			// Each child is first set to null and then replaced by a clone only when the source
			// has one. The copy therefore shares no child objects with the original, and absent
			// children stay absent.
			obj.m_Handlers = null;
			if (m_Handlers != null)
				obj.m_Handlers = (HandlersType)m_Handlers.Clone();
			obj.m_EventViews = null;
			if (m_EventViews != null)
				obj.m_EventViews = (EventViewsType)m_EventViews.Clone();
			obj.m_UserDefinedVariables = null;
			if (m_UserDefinedVariables != null)
				obj.m_UserDefinedVariables = (VariableDefinitionsType)m_UserDefinedVariables.Clone();
			obj.m_DesignerLayout = null;
			if (m_DesignerLayout != null)
				obj.m_DesignerLayout = (ElementLayoutsType)m_DesignerLayout.Clone();
			obj.m_InitialEventValues = null;
			if (m_InitialEventValues != null)
				obj.m_InitialEventValues = (InitialEventValuesType)m_InitialEventValues.Clone();
			obj.m_InputDialogs = null;
			if (m_InputDialogs != null)
				obj.m_InputDialogs = (InputDialogsType)m_InputDialogs.Clone();
			return obj;
		}

		/// <summary>
		/// Returns the same namespace string as the public Namespace property and the class
		/// attribute. Change all three together.
		/// </summary>
		protected override string TargetNamespace
		{
			get
			{
				return "http://www.zalrevel.com/Scenario";
			}
		}

		/// <summary>
		/// The final argument "8" is the default and matches Init. "IsValidVersion" names the flag
		/// property that controls whether the value is present.
		/// </summary>
		[LiquidTechnologies.Runtime.AttributeInfoPrimitiveAttribute("Version", "", "IsValidVersion", (LiquidTechnologies.Runtime.Conversions.ConversionType)9, (string)null, (LiquidTechnologies.Runtime.WhitespaceUtils.WhitespaceRule)3, "", -1L, -1L, "", "", "", "", -1L, -1L, -1L, "8")]
		public uint Version
		{
			get
			{
				if (m_IsValidVersion == false)
				{
					throw new LiquidTechnologies.Runtime.LtInvalidStateException("The Property Version is not valid. Set VersionValid = true");
				}
				return m_Version;
			}
			set
			{
				// Setting any value makes it valid, so there is no need to set the flag first. The
				// notification is raised on every assignment, even when the value is unchanged.
				m_IsValidVersion = true;
				m_Version = value;
				base.NotifyPropertyChanged("Version");
			}
		}

		public bool IsValidVersion
		{
			get
			{
				return m_IsValidVersion;
			}
			set
			{
				// The value is reset only when the flag actually changes. Example: with Version 5,
				// setting the flag false stores 8 and clears the flag, and setting it true again
				// makes Version read 8, not 5. Assigning the current flag value leaves 5 in place.
				if (value != m_IsValidVersion)
				{
					m_Version = LiquidTechnologies.Runtime.Conversions.ui4FromString("8", (LiquidTechnologies.Runtime.WhitespaceUtils.WhitespaceRule)3);
					m_IsValidVersion = value;
				}
			}
		}

		[LiquidTechnologies.Runtime.AttributeInfoPrimitive("MonitorLayout", "", "IsValidMonitorLayout", (LiquidTechnologies.Runtime.Conversions.ConversionType)23, null, (LiquidTechnologies.Runtime.WhitespaceUtils.WhitespaceRule)1, "", -1L, -1L, "", "", "", "", -1L, -1L, -1L, null)]
		public string MonitorLayout
		{
			get
			{
				if (m_IsValidMonitorLayout == false)
				{
					throw new LiquidTechnologies.Runtime.LtInvalidStateException("The Property MonitorLayout is not valid. Set MonitorLayoutValid = true");
				}
				return m_MonitorLayout;
			}
			set
			{
				// The text goes through WhitespaceUtils.Preserve before it is stored, matching the
				// whitespace rule in this property's metadata.
				value = LiquidTechnologies.Runtime.WhitespaceUtils.Preserve(value);
				m_IsValidMonitorLayout = true;
				m_MonitorLayout = value;
				base.NotifyPropertyChanged("MonitorLayout");
			}
		}

		public bool IsValidMonitorLayout
		{
			get
			{
				return m_IsValidMonitorLayout;
			}
			set
			{
				// Toggling the flag resets the text to empty. Re-enabling it therefore yields "",
				// not the previous layout.
				if (value != m_IsValidMonitorLayout)
				{
					m_MonitorLayout = "";
					m_IsValidMonitorLayout = value;
				}
			}
		}

		/// <summary>
		/// The metadata default "true" matches the value Init and the flag setter restore.
		/// </summary>
		[LiquidTechnologies.Runtime.AttributeInfoPrimitive("AutoPerfusionHandling", "", "IsValidAutoPerfusionHandling", (LiquidTechnologies.Runtime.Conversions.ConversionType)24, null, (LiquidTechnologies.Runtime.WhitespaceUtils.WhitespaceRule)3, "", -1L, -1L, "", "", "", "", -1L, -1L, -1L, "true")]
		public bool AutoPerfusionHandling
		{
			get
			{
				if (m_IsValidAutoPerfusionHandling == false)
				{
					throw new LiquidTechnologies.Runtime.LtInvalidStateException("The Property AutoPerfusionHandling is not valid. Set AutoPerfusionHandlingValid = true");
				}
				return m_AutoPerfusionHandling;
			}
			set
			{
				m_IsValidAutoPerfusionHandling = true;
				m_AutoPerfusionHandling = value;
				base.NotifyPropertyChanged("AutoPerfusionHandling");
			}
		}

		public bool IsValidAutoPerfusionHandling
		{
			get
			{
				return m_IsValidAutoPerfusionHandling;
			}
			set
			{
				// Any flag change restores the default true, so a cleared-then-revalidated setting
				// reads true.
				if (value != m_IsValidAutoPerfusionHandling)
				{
					m_AutoPerfusionHandling = LiquidTechnologies.Runtime.Conversions.booleanFromString("true", (LiquidTechnologies.Runtime.WhitespaceUtils.WhitespaceRule)3);
					m_IsValidAutoPerfusionHandling = value;
				}
			}
		}

		[LiquidTechnologies.Runtime.AttributeInfoPrimitive("UsingStrictLegacyConversion", "", "IsValidUsingStrictLegacyConversion", (LiquidTechnologies.Runtime.Conversions.ConversionType)24, null, (LiquidTechnologies.Runtime.WhitespaceUtils.WhitespaceRule)3, "", -1L, -1L, "", "", "", "", -1L, -1L, -1L, "false")]
		public bool UsingStrictLegacyConversion
		{
			get
			{
				if (m_IsValidUsingStrictLegacyConversion == false)
				{
					throw new LiquidTechnologies.Runtime.LtInvalidStateException("The Property UsingStrictLegacyConversion is not valid. Set UsingStrictLegacyConversionValid = true");
				}
				return m_UsingStrictLegacyConversion;
			}
			set
			{
				m_IsValidUsingStrictLegacyConversion = true;
				m_UsingStrictLegacyConversion = value;
				base.NotifyPropertyChanged("UsingStrictLegacyConversion");
			}
		}

		public bool IsValidUsingStrictLegacyConversion
		{
			get
			{
				return m_IsValidUsingStrictLegacyConversion;
			}
			set
			{
				// Any flag change restores the default false, discarding the earlier value.
				if (value != m_IsValidUsingStrictLegacyConversion)
				{
					m_UsingStrictLegacyConversion = LiquidTechnologies.Runtime.Conversions.booleanFromString("false", (LiquidTechnologies.Runtime.WhitespaceUtils.WhitespaceRule)3);
					m_IsValidUsingStrictLegacyConversion = value;
				}
			}
		}

		[LiquidTechnologies.Runtime.AttributeInfoPrimitive("AutoAirwayHandling", "", "IsValidAutoAirwayHandling", (LiquidTechnologies.Runtime.Conversions.ConversionType)24, null, (LiquidTechnologies.Runtime.WhitespaceUtils.WhitespaceRule)3, "", -1L, -1L, "", "", "", "", -1L, -1L, -1L, "false")]
		public bool AutoAirwayHandling
		{
			get
			{
				if (m_IsValidAutoAirwayHandling == false)
				{
					throw new LiquidTechnologies.Runtime.LtInvalidStateException("The Property AutoAirwayHandling is not valid. Set AutoAirwayHandlingValid = true");
				}
				return m_AutoAirwayHandling;
			}
			set
			{
				m_IsValidAutoAirwayHandling = true;
				m_AutoAirwayHandling = value;
				base.NotifyPropertyChanged("AutoAirwayHandling");
			}
		}

		public bool IsValidAutoAirwayHandling
		{
			get
			{
				return m_IsValidAutoAirwayHandling;
			}
			set
			{
				// As with the other flags, only a real change resets the value to its default
				// false.
				if (value != m_IsValidAutoAirwayHandling)
				{
					m_AutoAirwayHandling = LiquidTechnologies.Runtime.Conversions.booleanFromString("false", (LiquidTechnologies.Runtime.WhitespaceUtils.WhitespaceRule)3);
					m_IsValidAutoAirwayHandling = value;
				}
			}
		}

		[LiquidTechnologies.Runtime.AttributeInfoPrimitive("UseNewPulseLogic", "", "IsValidUseNewPulseLogic", (LiquidTechnologies.Runtime.Conversions.ConversionType)24, null, (LiquidTechnologies.Runtime.WhitespaceUtils.WhitespaceRule)3, "", -1L, -1L, "", "", "", "", -1L, -1L, -1L, "false")]
		public bool UseNewPulseLogic
		{
			get
			{
				if (m_IsValidUseNewPulseLogic == false)
				{
					throw new LiquidTechnologies.Runtime.LtInvalidStateException("The Property UseNewPulseLogic is not valid. Set UseNewPulseLogicValid = true");
				}
				return m_UseNewPulseLogic;
			}
			set
			{
				m_IsValidUseNewPulseLogic = true;
				m_UseNewPulseLogic = value;
				base.NotifyPropertyChanged("UseNewPulseLogic");
			}
		}

		public bool IsValidUseNewPulseLogic
		{
			get
			{
				return m_IsValidUseNewPulseLogic;
			}
			set
			{
				// The default false is restored on any flag change, matching the metadata default.
				if (value != m_IsValidUseNewPulseLogic)
				{
					m_UseNewPulseLogic = LiquidTechnologies.Runtime.Conversions.booleanFromString("false", (LiquidTechnologies.Runtime.WhitespaceUtils.WhitespaceRule)3);
					m_IsValidUseNewPulseLogic = value;
				}
			}
		}

		/// <summary>
		/// Conversion to and from XML text uses the named methods on Enumerations rather than a
		/// numeric conversion type. The default is USE_LEGACY.
		/// </summary>
		[LiquidTechnologies.Runtime.AttributeInfoEnum("UseVocalSoundLogic", "", "IsValidUseVocalSoundLogic", typeof(Enumerations), "UsageEnumFromString", "UsageEnumToString", "USE_LEGACY")]
		public Enumerations.UsageEnum UseVocalSoundLogic
		{
			get
			{
				if (m_IsValidUseVocalSoundLogic == false)
				{
					throw new LiquidTechnologies.Runtime.LtInvalidStateException("The Property UseVocalSoundLogic is not valid. Set UseVocalSoundLogicValid = true");
				}
				return m_UseVocalSoundLogic;
			}
			set
			{
				// Here the value is stored before the flag, unlike the other setters. Nothing runs
				// between the two lines, so the result is the same.
				m_UseVocalSoundLogic = value;
				m_IsValidUseVocalSoundLogic = true;
				base.NotifyPropertyChanged("UseVocalSoundLogic");
			}
		}

		public bool IsValidUseVocalSoundLogic
		{
			get
			{
				return m_IsValidUseVocalSoundLogic;
			}
			set
			{
				if (value != m_IsValidUseVocalSoundLogic)
				{
					// Any flag change restores USE_LEGACY.
					m_UseVocalSoundLogic = Enumerations.UsageEnum.USE_LEGACY;
					m_IsValidUseVocalSoundLogic = value;
				}
			}
		}

		/// <summary>
		/// A mandatory element with no flag property (null in the metadata). The getter never
		/// throws, and an unset object reports 0.
		/// </summary>
		[LiquidTechnologies.Runtime.ElementInfoSeqPrimMnd("StartExecutionElementStorageId", "", null, (LiquidTechnologies.Runtime.Conversions.ConversionType)9, null, (LiquidTechnologies.Runtime.WhitespaceUtils.WhitespaceRule)3, "", -1L, -1L, "", "", "", "", -1L, -1L, -1L, null)]
		public uint StartExecutionElementStorageId
		{
			get
			{
				return m_StartExecutionElementStorageId;
			}
			set
			{
				m_StartExecutionElementStorageId = value;
				base.NotifyPropertyChanged("StartExecutionElementStorageId");
			}
		}

		/// <summary>
		/// An optional child element. Its metadata ties the property to HandlersType, which Clone
		/// also casts to.
		/// </summary>
		[LiquidTechnologies.Runtime.ElementInfoSeqClsOpt("Handlers", "", (LiquidTechnologies.Runtime.XmlObjectBase.XmlElementType)0, typeof(HandlersType))]
		public HandlersType Handlers
		{
			get
			{
				return m_Handlers;
			}
			set
			{
				// Null simply clears the child. A non-null object is passed to SetElementName with
				// "Handlers" before it is stored, so an object built under any name is renamed
				// here. The notification fires in both branches.
				if (value == null)
				{
					m_Handlers = null;
				}
				else
				{
					SetElementName(value, "Handlers");
					m_Handlers = value;
				}
				base.NotifyPropertyChanged("Handlers");
			}
		}

		[LiquidTechnologies.Runtime.ElementInfoSeqClsOpt("EventViews", "", (LiquidTechnologies.Runtime.XmlObjectBase.XmlElementType)0, typeof(EventViewsType))]
		public EventViewsType EventViews
		{
			get
			{
				return m_EventViews;
			}
			set
			{
				// Same pattern: null clears the child, and otherwise the object is renamed
				// "EventViews" and stored.
				if (value == null)
				{
					m_EventViews = null;
				}
				else
				{
					SetElementName(value, "EventViews");
					m_EventViews = value;
				}
				base.NotifyPropertyChanged("EventViews");
			}
		}

		[LiquidTechnologies.Runtime.ElementInfoSeqClsOpt("UserDefinedVariables", "", (LiquidTechnologies.Runtime.XmlObjectBase.XmlElementType)0, typeof(VariableDefinitionsType))]
		public VariableDefinitionsType UserDefinedVariables
		{
			get
			{
				return m_UserDefinedVariables;
			}
			set
			{
				// The property name and element name differ from the type VariableDefinitionsType.
				// The object is renamed "UserDefinedVariables" before it is stored.
				if (value == null)
				{
					m_UserDefinedVariables = null;
				}
				else
				{
					SetElementName(value, "UserDefinedVariables");
					m_UserDefinedVariables = value;
				}
				base.NotifyPropertyChanged("UserDefinedVariables");
			}
		}

		[LiquidTechnologies.Runtime.ElementInfoSeqClsOpt("DesignerLayout", "", (LiquidTechnologies.Runtime.XmlObjectBase.XmlElementType)0, typeof(ElementLayoutsType))]
		public ElementLayoutsType DesignerLayout
		{
			get
			{
				return m_DesignerLayout;
			}
			set
			{
				// An ElementLayoutsType object is renamed "DesignerLayout" on assignment. Null
				// clears the child without touching the previous object.
				if (value == null)
				{
					m_DesignerLayout = null;
				}
				else
				{
					SetElementName(value, "DesignerLayout");
					m_DesignerLayout = value;
				}
				base.NotifyPropertyChanged("DesignerLayout");
			}
		}

		[LiquidTechnologies.Runtime.ElementInfoSeqClsOpt("InitialEventValues", "", (LiquidTechnologies.Runtime.XmlObjectBase.XmlElementType)0, typeof(InitialEventValuesType))]
		public InitialEventValuesType InitialEventValues
		{
			get
			{
				return m_InitialEventValues;
			}
			set
			{
				// Null clears the child; otherwise the object is renamed "InitialEventValues" and
				// stored.
				if (value == null)
				{
					m_InitialEventValues = null;
				}
				else
				{
					SetElementName(value, "InitialEventValues");
					m_InitialEventValues = value;
				}
				base.NotifyPropertyChanged("InitialEventValues");
			}
		}

		[LiquidTechnologies.Runtime.ElementInfoSeqClsOpt("InputDialogs", "", (LiquidTechnologies.Runtime.XmlObjectBase.XmlElementType)0, typeof(InputDialogsType))]
		public InputDialogsType InputDialogs
		{
			get
			{
				return m_InputDialogs;
			}
			set
			{
				// The last optional child follows the same rename-then-store rule, using the name
				// "InputDialogs".
				if (value == null)
				{
					m_InputDialogs = null;
				}
				else
				{
					SetElementName(value, "InputDialogs");
					m_InputDialogs = value;
				}
				base.NotifyPropertyChanged("InputDialogs");
			}
		}

		/// <summary>
		/// Public counterpart of TargetNamespace; both return the same string.
		/// </summary>
		public override string Namespace
		{
			get
			{
				return "http://www.zalrevel.com/Scenario";
			}
		}

		/// <summary>
		/// Returns the object itself, since ScenarioFile is already an XmlObjectBase through its
		/// base class.
		/// </summary>
		public override LiquidTechnologies.Runtime.XmlObjectBase GetBase()
		{
			return this;
		}
	}
}
