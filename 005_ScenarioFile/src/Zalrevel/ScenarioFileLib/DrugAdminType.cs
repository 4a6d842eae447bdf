/*
 * Holds one drug-administration entry of a scenario document as an object whose properties mirror
 * the DrugAdminType schema element. It carries a required route id, four boolean flags, an
 * optional display-name string, two optional child elements and a list of dose-adjust enum values.
 * Both constructors run Init, which sets every field to its schema default, and Clone relies on
 * that by building a fresh instance and then copying fields over it. Each optional primitive pairs
 * a value field with an IsValid flag: reading the value while the flag is false throws, assigning
 * a value sets the flag, and changing the flag resets the value to its default. The value setters
 * raise NotifyPropertyChanged, but the IsValid setters do not.
 */
using System;
using System.Xml.Schema;
using LiquidTechnologies.Runtime;
using Zalrevel.ScenarioFile;


namespace Zalrevel.ScenarioFileLib
{
	// DrugAdminType class
	[XmlObjectInfo(XmlObjectBase.XmlElementGroupType.seqCls, XmlObjectBase.XmlElementType.element, "DrugAdminType", "http://www.zalrevel.com/Scenario", true, false, false)]
	public class DrugAdminType: XmlCommonBase
	{
		/// <summary>
		/// Required id with no validity flag, so it can always be read; Init starts it as an empty
		/// string.
		/// </summary>
		protected string m_RouteEnumId;
		/// <summary>
		/// Each m_IsValidX flag records whether the field paired with it holds a value. For the
		/// four booleans Init starts the flag true, so they read as their defaults until they are
		/// marked invalid.
		/// </summary>
		protected bool m_IsValidStopAdmin;
		protected bool m_StopAdmin;
		protected bool m_IsValidIncludeInView;
		protected bool m_IncludeInView;
		protected bool m_IsValidPreselectInView;
		protected bool m_PreselectInView;
		protected bool m_IsValidShowPatientWeight;
		protected bool m_ShowPatientWeight;
		/// <summary>
		/// Unlike the booleans, this flag starts false, so the display name reads as missing until
		/// something assigns it.
		/// </summary>
		protected bool m_IsValidVSIITmpDisplayName;
		protected string m_VSIITmpDisplayName;
		protected DrugConcentrationType m_Concentration;
		protected DrugDoseOrRateType m_DoseOrRate;
		protected XmlEnumTypeCollection<Enumerations.DoseAdjustEnum> m_AllowAdjustingCol;
		/// <summary>
		/// Uses the schema type name as the element name; the overload below takes any element
		/// name, which Clone passes on so a copy keeps the name of its source.
		/// </summary>
		public DrugAdminType(): base()
		{
			this._elementName = "DrugAdminType";
			Init();
		}
		public DrugAdminType(string elementName): base()
		{
			this._elementName = elementName;
			Init();
		}

		protected override void Init()
		{
			Registration.iRegistrationIndicator = 0;
			this.m_RouteEnumId			= ""; // Required Field 
			// Parsing the text "false" gives the same default that the StopAdmin attribute
			// declares, and IsValidStopAdmin resets to this value.
			this.m_StopAdmin			= Conversions.booleanFromString("false",WhitespaceUtils.WhitespaceRule.preserve); // either Valid or Missing 
			this.m_IsValidStopAdmin		= true;
			// IncludeInView is the only one of the four booleans whose default is true, both here
			// and when its flag is reset.
			this.m_IncludeInView			= Conversions.booleanFromString("true",WhitespaceUtils.WhitespaceRule.preserve); // either Valid or Missing 
			this.m_IsValidIncludeInView		= true;
			this.m_PreselectInView			= Conversions.booleanFromString("false",WhitespaceUtils.WhitespaceRule.preserve); // either Valid or Missing 
			this.m_IsValidPreselectInView		= true;
			this.m_ShowPatientWeight			= Conversions.booleanFromString("false",WhitespaceUtils.WhitespaceRule.preserve); // either Valid or Missing 
			this.m_IsValidShowPatientWeight		= true;
			this.m_VSIITmpDisplayName			= ""; // optional string field.
			this.m_IsValidVSIITmpDisplayName		= false;
			this.m_Concentration			= null;  // Optional UserMade Type
			this.m_DoseOrRate			= null;  // Optional UserMade Type
			// The collection starts empty; it is named AllowAdjusting and is given the
			// Enumerations type together with the names of its DoseAdjustEnum string conversion
			// methods.
			this.m_AllowAdjustingCol			= new XmlEnumTypeCollection<Enumerations.DoseAdjustEnum>("AllowAdjusting", "",0,-1, typeof(Enumerations), "DoseAdjustEnumFromString", "DoseAdjustEnumToString");
		}
		public override object Clone()
		{
			// The constructor runs Init, so the copy starts with defaults and an empty
			// AllowAdjusting collection before the fields are overwritten.
			DrugAdminType newObj = new DrugAdminType(this._elementName);
			newObj.m_RouteEnumId = m_RouteEnumId;
			newObj.m_StopAdmin = m_StopAdmin;
			newObj.m_IsValidStopAdmin = m_IsValidStopAdmin;
			newObj.m_IncludeInView = m_IncludeInView;
			newObj.m_IsValidIncludeInView = m_IsValidIncludeInView;
			newObj.m_PreselectInView = m_PreselectInView;
			newObj.m_IsValidPreselectInView = m_IsValidPreselectInView;
			newObj.m_ShowPatientWeight = m_ShowPatientWeight;
			newObj.m_IsValidShowPatientWeight = m_IsValidShowPatientWeight;
			newObj.m_VSIITmpDisplayName = m_VSIITmpDisplayName;
			newObj.m_IsValidVSIITmpDisplayName = m_IsValidVSIITmpDisplayName;
			// Child elements are cloned rather than shared, so later edits to a child of the copy
			// do not reach the source; a null child stays null.
			newObj.m_Concentration = null;
			if (m_Concentration != null)
				newObj.m_Concentration = (DrugConcentrationType)(m_Concentration.Clone());
			newObj.m_DoseOrRate = null;
			if (m_DoseOrRate != null)
				newObj.m_DoseOrRate = (DrugDoseOrRateType)(m_DoseOrRate.Clone());
			// Deep clone the collection AllowAdjustingCol
			foreach (Enumerations.DoseAdjustEnum __item in this.m_AllowAdjustingCol)
				newObj.m_AllowAdjustingCol.Add(__item);
			return newObj;
		}

		protected override string TargetNamespace
		{
			get { return "http://www.zalrevel.com/Scenario"; }
		}

		// Definition of Primitive Element RouteEnumId
		[AttributeInfoPrimitive("RouteEnumId", "", Conversions.ConversionType.id, null, WhitespaceUtils.WhitespaceRule.collapse, "", -1, -1, "","","","",-1,-1,-1,null)]
		public string RouteEnumId 
		{ 
			get {  return m_RouteEnumId; } 
			set 
			{ 
				// No validity flag is involved, so any assignment just stores the value returned
				// by Preserve and announces the change.
				value = WhitespaceUtils.Preserve(value);
				this.m_RouteEnumId = value;
				NotifyPropertyChanged("RouteEnumId"); 
			} 
		}	

		// Definition of Primitive Element StopAdmin
		[AttributeInfoPrimitive("StopAdmin", "", "IsValidStopAdmin", Conversions.ConversionType.booleanType, null, WhitespaceUtils.WhitespaceRule.preserve, "", -1, -1, "","","","",-1,-1,-1,"false")]
		public bool StopAdmin 
		{ 
			get 
			{
				 // Reading a value marked missing throws LtInvalidStateException instead of
				 // returning the stored default.
				 if (!this.m_IsValidStopAdmin) throw new LtInvalidStateException("The Property StopAdmin is not valid. Set StopAdminValid = true"); 
				 return m_StopAdmin; 
			} 
			set 
			{
				// Assigning a value always marks it present, even when the value equals the
				// default.
				this.m_IsValidStopAdmin = true; 
				 this.m_StopAdmin = value; 
				NotifyPropertyChanged("StopAdmin"); 
			} 
		}	

		public bool IsValidStopAdmin 
		{
			 get {return m_IsValidStopAdmin;} 
			 set 
			{
				// Only a real change resets the value. With the flag true and StopAdmin true,
				// setting the flag false stores false; setting it true again yields false, not the
				// earlier true. Assigning the flag its current value does nothing.
				if (value != this.m_IsValidStopAdmin)
				{
					 this.m_StopAdmin = Conversions.booleanFromString("false",WhitespaceUtils.WhitespaceRule.preserve); 
					this.m_IsValidStopAdmin = value;
				}
			} 
		}

		// Definition of Primitive Element IncludeInView
		[AttributeInfoPrimitive("IncludeInView", "", "IsValidIncludeInView", Conversions.ConversionType.booleanType, null, WhitespaceUtils.WhitespaceRule.preserve, "", -1, -1, "","","","",-1,-1,-1,"true")]
		public bool IncludeInView 
		{ 
			get 
			{
				 if (!this.m_IsValidIncludeInView) throw new LtInvalidStateException("The Property IncludeInView is not valid. Set IncludeInViewValid = true"); 
				 return m_IncludeInView; 
			} 
			set 
			{
				this.m_IsValidIncludeInView = true; 
				 this.m_IncludeInView = value; 
				NotifyPropertyChanged("IncludeInView"); 
			} 
		}	

		public bool IsValidIncludeInView 
		{
			 get {return m_IsValidIncludeInView;} 
			 set 
			{
				if (value != this.m_IsValidIncludeInView)
				{
					 // The reset value here is true, so after the flag is toggled off and back on,
					 // IncludeInView reads true.
					 this.m_IncludeInView = Conversions.booleanFromString("true",WhitespaceUtils.WhitespaceRule.preserve); 
					this.m_IsValidIncludeInView = value;
				}
			} 
		}

		// Definition of Primitive Element PreselectInView
		[AttributeInfoPrimitive("PreselectInView", "", "IsValidPreselectInView", Conversions.ConversionType.booleanType, null, WhitespaceUtils.WhitespaceRule.preserve, "", -1, -1, "","","","",-1,-1,-1,"false")]
		public bool PreselectInView 
		{ 
			get 
			{
				 if (!this.m_IsValidPreselectInView) throw new LtInvalidStateException("The Property PreselectInView is not valid. Set PreselectInViewValid = true"); 
				 return m_PreselectInView; 
			} 
			set 
			{
				this.m_IsValidPreselectInView = true; 
				 this.m_PreselectInView = value; 
				NotifyPropertyChanged("PreselectInView"); 
			} 
		}	

		public bool IsValidPreselectInView 
		{
			 get {return m_IsValidPreselectInView;} 
			 set 
			{
				if (value != this.m_IsValidPreselectInView)
				{
					 this.m_PreselectInView = Conversions.booleanFromString("false",WhitespaceUtils.WhitespaceRule.preserve); 
					this.m_IsValidPreselectInView = value;
				}
			} 
		}

		// Definition of Primitive Element ShowPatientWeight
		[AttributeInfoPrimitive("ShowPatientWeight", "", "IsValidShowPatientWeight", Conversions.ConversionType.booleanType, null, WhitespaceUtils.WhitespaceRule.preserve, "", -1, -1, "","","","",-1,-1,-1,"false")]
		public bool ShowPatientWeight 
		{ 
			get 
			{
				 if (!this.m_IsValidShowPatientWeight) throw new LtInvalidStateException("The Property ShowPatientWeight is not valid. Set ShowPatientWeightValid = true"); 
				 return m_ShowPatientWeight; 
			} 
			set 
			{
				this.m_IsValidShowPatientWeight = true; 
				 this.m_ShowPatientWeight = value; 
				NotifyPropertyChanged("ShowPatientWeight"); 
			} 
		}	

		public bool IsValidShowPatientWeight 
		{
			 get {return m_IsValidShowPatientWeight;} 
			 set 
			{
				if (value != this.m_IsValidShowPatientWeight)
				{
					 this.m_ShowPatientWeight = Conversions.booleanFromString("false",WhitespaceUtils.WhitespaceRule.preserve); 
					this.m_IsValidShowPatientWeight = value;
				}
			} 
		}

		// Definition of Primitive Element VSIITmpDisplayName
		[AttributeInfoPrimitive("VSIITmpDisplayName", "", "IsValidVSIITmpDisplayName", Conversions.ConversionType.id, null, WhitespaceUtils.WhitespaceRule.collapse, "", -1, -1, "","","","",-1,-1,-1,null)]
		public string VSIITmpDisplayName 
		{ 
			get 
			{
				 if (!this.m_IsValidVSIITmpDisplayName) throw new LtInvalidStateException("The Property VSIITmpDisplayName is not valid. Set VSIITmpDisplayNameValid = true"); 
				 return m_VSIITmpDisplayName; 
			} 
			set 
			{
				// Unlike RouteEnumId, assigning here also marks the display name present, so any
				// string, including an empty one, becomes readable.
				value = WhitespaceUtils.Preserve(value);
				this.m_IsValidVSIITmpDisplayName = true; 
				 this.m_VSIITmpDisplayName = value; 
				NotifyPropertyChanged("VSIITmpDisplayName"); 
			} 
		}	

		public bool IsValidVSIITmpDisplayName 
		{
			 get {return m_IsValidVSIITmpDisplayName;} 
			 set 
			{
				if (value != this.m_IsValidVSIITmpDisplayName)
				{
					 // Toggling the flag clears the stored name to an empty string, whichever
					 // direction the flag moves.
					 this.m_VSIITmpDisplayName = ""; 
					this.m_IsValidVSIITmpDisplayName = value;
				}
			} 
		}

		// Definition of UserMade Element Concentration
		[ElementInfoSeqClsOpt("Concentration", "", XmlObjectBase.XmlElementType.element, typeof(DrugConcentrationType))]
		public DrugConcentrationType Concentration 
		{ 
			get {  return m_Concentration; } 
			set 
			{
				// Assigning null removes the optional child and skips renaming.
				if (value == null) 
				{
					m_Concentration	= null;
				}
				else
				{
					// The assigned object is renamed to Concentration and stored by reference, so
					// the caller's object itself is changed and becomes this child.
					SetElementName(value,"Concentration");
					m_Concentration	= value;
				}
				NotifyPropertyChanged("Concentration"); 
			} 
		}	

		// Definition of UserMade Element DoseOrRate
		[ElementInfoSeqClsOpt("DoseOrRate", "", XmlObjectBase.XmlElementType.element, typeof(DrugDoseOrRateType))]
		public DrugDoseOrRateType DoseOrRate 
		{ 
			get {  return m_DoseOrRate; } 
			set 
			{
				if (value == null) 
				{
					m_DoseOrRate	= null;
				}
				else
				{
					SetElementName(value,"DoseOrRate");
					m_DoseOrRate	= value;
				}
				NotifyPropertyChanged("DoseOrRate"); 
			} 
		}	

		// Definition of the collection AllowAdjusting 
		[ElementInfoSeqEnumCol("AllowAdjusting", "")]
		public XmlEnumTypeCollection<Enumerations.DoseAdjustEnum> AllowAdjustingCol 
		{ 
			// The collection has no setter: callers add or remove items in place, and the
			// reference stays the one Init created.
			get { return m_AllowAdjustingCol; }
		}

		/// <summary>
		/// Returns the same namespace string as TargetNamespace.
		/// </summary>
		public override string Namespace
		{
			get { return "http://www.zalrevel.com/Scenario"; }
		}
		
		/// <summary>
		/// The object is its own base, so GetBase returns this instance.
		/// </summary>
		public override XmlObjectBase GetBase()
		{
			return this;
		}
		 
	}
}
