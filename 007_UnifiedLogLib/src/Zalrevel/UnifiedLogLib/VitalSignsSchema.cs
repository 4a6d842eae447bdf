using System;
using LiquidTechnologies.Runtime;

namespace Zalrevel.UnifiedLogLib
{
	/// <summary>
	/// The VitalSign element represents a list of VitalSigns
	/// </summary>
	[XmlObjectInfoAttribute(XmlObjectBase.XmlElementGroupType.none, XmlObjectBase.XmlElementType.type, "VitalSigns", "", true, false, false)]
	public class VitalSigns : XmlCommonBase
	{
		//-------------------------------------------------------
		#region Local Members
		
		protected bool m_IsValidVersion;
		/// <summary>
		/// Version and WeightUnitIsKg each carry an IsValid flag; GeneratedBy, SessionDateTime_UTC
		/// and the collection have none.
		/// </summary>
		protected uint m_Version;
		protected string m_GeneratedBy;
		protected XmlDateTime m_SessionDateTime_UTC;
		protected bool m_IsValidWeightUnitIsKg;
		protected bool m_WeightUnitIsKg;
		protected XmlObjectCollection<VitalSignType> m_VitalSignCol;
		
		#endregion
		//-------------------------------------------------------
		#region Construction and Initialisation
		
		/// <summary>
		/// default constructor
		/// </summary>
		public VitalSigns()
		{
			_elementName = "VitalSigns";
			Init();
		}
		
		/// <sgroup>
		/// constructor allowing override of default element name
		/// </sgroup>
		public VitalSigns(string elementName)
		{
			_elementName = elementName;
			Init();
		}
		
		/// <sgroup>
		/// initialises member variables back to their default values
		/// </sgroup>
		protected override void Init()
		{
			Registration.iRegistrationIndicator = 0;
			
			m_Version = 1;
			m_IsValidVersion = true;
			
			m_GeneratedBy = "";
			
			// Created once as a dateTime; the setter updates this instance and keeps its type, so
			// the type stays dateTime after Init.
			m_SessionDateTime_UTC = new XmlDateTime(XmlDateTime.DateType.dateTime);
			
			m_WeightUnitIsKg = true;
			m_IsValidWeightUnitIsKg = true;
			
			// The element name "VitalSign" must match the ElementInfoSeqClsCol attribute on
			// VitalSignCol.
			m_VitalSignCol = new XmlObjectCollection<VitalSignType>("VitalSign", "", 0, -1, false);
			
		}
		
		
		/// <summary>
		/// makes a deep copy of this object and returns it as an object
		/// </summary>
		/// <returns>a clone of this object as an object</returns>
		public override object Clone()
		{
			// The copy starts from Init's defaults, including an empty collection, which is then
			// filled with clones.
			VitalSigns copy = new VitalSigns(_elementName);
			
			copy.m_Version = m_Version;
			copy.m_IsValidVersion = m_IsValidVersion;
			
			copy.m_GeneratedBy = m_GeneratedBy;
			
			// Cloned rather than shared, since the SessionDateTime_UTC setter changes the
			// XmlDateTime in place.
			copy.m_SessionDateTime_UTC = (XmlDateTime) m_SessionDateTime_UTC.Clone();
			
			copy.m_WeightUnitIsKg = m_WeightUnitIsKg;
			copy.m_IsValidWeightUnitIsKg = m_IsValidWeightUnitIsKg;
			
			// Each child is cloned, so editing the copy's vital signs leaves this object's
			// untouched.
			foreach (VitalSignType eachMem in m_VitalSignCol)
				copy.m_VitalSignCol.Add((VitalSignType) eachMem.Clone());
			
			
			return copy;
		}
		
		#endregion
		//-------------------------------------------------------
		#region Properties
		
		/// <summary>
		/// the target namespace property
		/// </summary>
		protected override string TargetNamespace
		{
			get { return "";}
		}
		
		/// <summary>Version property</summary>
		[AttributeInfoPrimitive("Version", "", "IsValidVersion", Conversions.ConversionType.ui4, null, WhitespaceUtils.WhitespaceRule.Collapse, "", -1, -1, "", "", "", "", -1, -1, -1, "1")]
		public uint Version
		{
			get
			{
				// An invalid Version is never reported as a default; reading it throws until
				// Version is set or IsValidVersion is set true.
				if(!m_IsValidVersion)
					throw new LtInvalidStateException("The Property Version is not valid. Set VersionValid = true");
				return m_Version;
			}
			set
			{
				m_IsValidVersion = true;
				m_Version = value;
			}
		}	
		
		/// <summary>Version property validity</summary>
		public bool IsValidVersion
		{
			get
			{
				return m_IsValidVersion;
			}
			set
			{
				// Only a real change resets the value to 1, so switching validity off and on again
				// always yields 1, never the old number.
				if(value != m_IsValidVersion)
				{
					m_Version = 1;
					m_IsValidVersion = value;
				}
			}
		}
		
		/// <summary>Who made this file</summary>
		[AttributeInfoPrimitive("GeneratedBy", "", Conversions.ConversionType.@string, null, WhitespaceUtils.WhitespaceRule.PreserveWhitespace, "", -1, -1, "", "", "", "", -1, -1, -1, null)]
		public string GeneratedBy
		{
			get { return m_GeneratedBy; }
			set
			{
				// Whitespace is kept as given, matching the PreserveWhitespace rule in the
				// attribute.
				value = WhitespaceUtils.Preserve(value);
				m_GeneratedBy = value;
			}
		}	
		
		/// <summary>
		/// When this session happened (in UTC)
		/// </summary>
		[AttributeInfoPrimitive("SessionDateTime_UTC", "", Conversions.ConversionType.dateTime, null, WhitespaceUtils.WhitespaceRule.Collapse, "", -1, -1, "", "", "", "", -1, -1, -1, null)]
		public XmlDateTime SessionDateTime_UTC
		{
			// The getter returns the stored instance itself, so callers can change it directly.
			get { return m_SessionDateTime_UTC; }
			set
			{
				// The existing instance is updated rather than replaced, keeping its dateTime
				// type.
				m_SessionDateTime_UTC.SetDateTime(value, m_SessionDateTime_UTC.Type);
			}
		}	
		
		/// <summary>WeightUnitIsKg property</summary>
		[AttributeInfoPrimitive("WeightUnitIsKg", "", "IsValidWeightUnitIsKg", Conversions.ConversionType.@bool, null, WhitespaceUtils.WhitespaceRule.Collapse, "", -1, -1, "", "", "", "", -1, -1, -1, "true")]
		public bool WeightUnitIsKg
		{
			get
			{
				// Same rule as Version: reading while invalid throws.
				if(!m_IsValidWeightUnitIsKg)
					throw new LtInvalidStateException("The Property WeightUnitIsKg is not valid. Set WeightUnitIsKgValid = true");
				return m_WeightUnitIsKg;
			}
			set
			{
				m_IsValidWeightUnitIsKg = true;
				m_WeightUnitIsKg = value;
			}
		}	
		
		/// <summary>WeightUnitIsKg property validity</summary>
		public bool IsValidWeightUnitIsKg
		{
			get
			{
				return m_IsValidWeightUnitIsKg;
			}
			set
			{
				// Toggling validity resets the value to true, the default given in the attribute,
				// before the flag changes.
				if(value != m_IsValidWeightUnitIsKg)
				{
					m_WeightUnitIsKg = true;
					m_IsValidWeightUnitIsKg = value;
				}
			}
		}
		
		[ElementInfoSeqClsCol("VitalSign", "", XmlElementType.type)]
		public XmlObjectCollection<VitalSignType> VitalSignCol
		{
			// Get-only: entries are added and removed through the returned collection.
			get { return m_VitalSignCol; }
		}
		
		/// <summary>
		/// the namespace of the receiver
		/// </summary>
		public override string Namespace
		{
			get { return "";}
		}
		
		/// <summary>
		/// returns this object as its base
		/// </summary>
		public override XmlObjectBase GetBase()
		{
			return this;
		}
		
		#endregion
		//-------------------------------------------------------
	}
}
namespace Zalrevel.UnifiedLogLib
{
	/// <summary>
	/// A single vital sign with its values over time
	/// </summary>
	[XmlObjectInfoAttribute(XmlObjectBase.XmlElementGroupType.none, XmlObjectBase.XmlElementType.type, "VitalSignType", "", true, false, false)]
	public class VitalSignType : XmlCommonBase
	{
		//-------------------------------------------------------
		#region Local Members
		
		protected string m_Id;
		protected string m_Color_HTML;
		protected Enumerations.UnitEnum m_UnitShown;
		protected bool m_IsValidUnitShown;
		protected XmlObjectCollection<ValueTimeType> m_VTCol;
		
		#endregion
		//-------------------------------------------------------
		#region Construction and Initialisation
		
		/// <summary>
		/// default constructor
		/// </summary>
		public VitalSignType()
		{
			_elementName = "VitalSignType";
			Init();
		}
		
		/// <sgroup>
		/// constructor allowing override of default element name
		/// </sgroup>
		public VitalSignType(string elementName)
		{
			_elementName = elementName;
			Init();
		}
		
		/// <sgroup>
		/// initialises member variables back to their default values
		/// </sgroup>
		protected override void Init()
		{
			Registration.iRegistrationIndicator = 0;
			
			m_Id = "";
			
			m_Color_HTML = "";
			
			// ISO matches the default in the UnitShown attribute and the reset value in
			// IsValidUnitShown.
			m_UnitShown = Enumerations.UnitEnum.ISO;
			m_IsValidUnitShown = true;
			
			// The name "VT" must match the ElementInfoSeqClsCol attribute on VTCol.
			m_VTCol = new XmlObjectCollection<ValueTimeType>("VT", "", 0, -1, false);
			
		}
		
		
		/// <summary>
		/// makes a deep copy of this object and returns it as an object
		/// </summary>
		/// <returns>a clone of this object as an object</returns>
		public override object Clone()
		{
			VitalSignType copy = new VitalSignType(_elementName);
			
			copy.m_Id = m_Id;
			
			copy.m_Color_HTML = m_Color_HTML;
			
			copy.m_UnitShown = m_UnitShown;
			copy.m_IsValidUnitShown = m_IsValidUnitShown;
			
			// Values are cloned one by one, giving the copy its own list.
			foreach (ValueTimeType eachMem in m_VTCol)
				copy.m_VTCol.Add((ValueTimeType) eachMem.Clone());
			
			
			return copy;
		}
		
		#endregion
		//-------------------------------------------------------
		#region Properties
		
		/// <summary>
		/// the target namespace property
		/// </summary>
		protected override string TargetNamespace
		{
			get { return "";}
		}
		
		/// <summary>
		/// The identifier of the vitalsign
		/// </summary>
		[AttributeInfoPrimitive("Id", "", Conversions.ConversionType.@string, null, WhitespaceUtils.WhitespaceRule.PreserveWhitespace, "", -1, -1, "", "", "", "", -1, -1, -1, null)]
		public string Id
		{
			get { return m_Id; }
			set
			{
				value = WhitespaceUtils.Preserve(value);
				m_Id = value;
			}
		}	
		
		/// <summary>
		/// The 'color to show this vital parameter in as an html string.'
		/// </summary>
		[AttributeInfoPrimitive("Color_HTML", "", Conversions.ConversionType.@string, null, WhitespaceUtils.WhitespaceRule.PreserveWhitespace, "", -1, -1, "", "", "", "", -1, -1, -1, null)]
		public string Color_HTML
		{
			get { return m_Color_HTML; }
			set
			{
				value = WhitespaceUtils.Preserve(value);
				m_Color_HTML = value;
			}
		}	
		
		/// <udescription>The 'unitshown.'</udescription>
		[AttributeInfoEnum("UnitShown", "", "IsValidUnitShown", typeof(Enumerations), "UnitEnumFromString", "UnitEnumToString", "ISO")]
		public Enumerations.UnitEnum UnitShown
		{
			get 
			{
				if(!IsValidUnitShown)
					throw new LiquidTechnologies.Runtime.LtInvalidStateException("The Property UnitShown is not valid. Set UnitShownValid = true");
				return m_UnitShown;
			}
			set
			{
				m_UnitShown = value;
				m_IsValidUnitShown = true;
			}
		}
		
		/// <udescription>UnitShown property validity</udescription>
		public bool IsValidUnitShown
		{
			get { return m_IsValidUnitShown; }
			set
			{
				// Any change of validity puts UnitShown back to ISO, whether it is being switched
				// on or off.
				if(value != m_IsValidUnitShown)
				{
					m_UnitShown = Enumerations.UnitEnum.ISO;
					m_IsValidUnitShown = value;
				}
			}
		}
		
		[ElementInfoSeqClsCol("VT", "", XmlElementType.type)]
		public XmlObjectCollection<ValueTimeType> VTCol
		{
			get { return m_VTCol; }
		}
		
		/// <summary>
		/// the namespace of the receiver
		/// </summary>
		public override string Namespace
		{
			get { return "";}
		}
		
		/// <summary>
		/// returns this object as its base
		/// </summary>
		public override XmlObjectBase GetBase()
		{
			return this;
		}
		
		#endregion
		//-------------------------------------------------------
	}
}
