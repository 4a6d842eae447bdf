/*
 * Holds the fields of one Manikin XML element as typed properties for the LiquidTechnologies
 * runtime. ManikinType is always present, eight optional string or bool values each come with an
 * IsValid flag, and LifeTimeInfo is an optional child object. Both constructors set the element
 * name and then call Init, which resets every field, so a new object has all optional values
 * marked invalid and LifeTimeInfo null. The getters of the flagged values throw
 * LtInvalidStateException until the value is assigned or its flag is turned on. The property
 * attributes carry the element names, the flag names and the whitespace rules, and Clone copies
 * every field and deep-copies LifeTimeInfo.
 */
using System;

using LiquidTechnologies.Runtime;
using LiquidTechnologies.Runtime.XPath;
using LiquidTechnologies.Runtime.Net10;

namespace Zalrevel.UnifiedLogLib
{
	[XmlObjectInfoAttribute(XmlObjectBase.XmlElementGroupType.Root, XmlObjectBase.XmlElementType.Regular, "Manikin")]
	public class Manikin : XmlCommonBase
	{

		#region Protected Members

		/// <summary>
		/// Mandatory value with no validity flag, so it reads as "" until set and its getter never
		/// throws.
		/// </summary>
		protected string m_ManikinType;
		/// <summary>
		/// Each m_IsValidX flag records whether the value declared after it counts as present; the
		/// getters check it and the IsValidX setters reset the value whenever the flag changes.
		/// </summary>
		protected bool m_IsValidManikinName;
		protected string m_ManikinName;
		protected bool m_IsValidIsVirtual;
		protected bool m_IsVirtual;
		protected bool m_IsValidServerHostName;
		protected string m_ServerHostName;
		protected bool m_IsValidManikinVariant;
		protected string m_ManikinVariant;
		protected bool m_IsValidManikinFirmwareVersion;
		protected string m_ManikinFirmwareVersion;
		protected bool m_IsValidSerialNumber;
		protected string m_SerialNumber;
		protected bool m_IsValidCPUSerialNumber;
		protected string m_CPUSerialNumber;
		protected bool m_IsValidMacAddress;
		protected string m_MacAddress;
		protected bool m_IsValidVersionInfo;
		protected string m_VersionInfo;
		/// <summary>
		/// Optional child object, where null means absent, so it needs no separate flag.
		/// </summary>
		protected LifeTimeInfo m_LifeTimeInfo;
		

		#endregion

		#region Construction

		public Manikin() 
		{
			_elementName = "Manikin";
			Init();
		}

		/// <summary>
		/// Lets a parent use this type under another element name; Init still runs, so the field
		/// defaults match the parameterless constructor.
		/// </summary>
		public Manikin(string elementName)
		{
            _elementName = elementName;
            Init();
		}

		/// <summary>
		/// Called by both constructors to put every field in its absent state: strings to "",
		/// IsVirtual to false, all flags to false and LifeTimeInfo to null.
		/// </summary>
		protected override void Init()
		{
            Registration.iRegistrationIndicator= 0;
      m_ManikinType = "";
      m_ManikinName = "";
      m_IsValidManikinName = false;
      m_IsVirtual = false;
      m_IsValidIsVirtual = false;
      m_ServerHostName = "";
      m_IsValidServerHostName = false;
      m_ManikinVariant = "";
      m_IsValidManikinVariant = false;
      m_ManikinFirmwareVersion = "";
      m_IsValidManikinFirmwareVersion = false;
      m_SerialNumber = "";
      m_IsValidSerialNumber = false;
      m_CPUSerialNumber = "";
      m_IsValidCPUSerialNumber = false;
      m_MacAddress = "";
      m_IsValidMacAddress = false;
      m_VersionInfo = "";
      m_IsValidVersionInfo = false;
      m_LifeTimeInfo = null;
		
		}

		/// <summary>
		/// Builds the copy through the elementName constructor so it keeps this object's element
		/// name, then overwrites the defaults that Init set there.
		/// </summary>
		public override object Clone()
		{
			Manikin oTypedElement = new Manikin(this._elementName);

            oTypedElement.m_ManikinType = this.m_ManikinType;
            oTypedElement.m_ManikinName = this.m_ManikinName;
            oTypedElement.m_IsValidManikinName = this.m_IsValidManikinName;
            oTypedElement.m_IsVirtual = this.m_IsVirtual;
            oTypedElement.m_IsValidIsVirtual = this.m_IsValidIsVirtual;
            oTypedElement.m_ServerHostName = this.m_ServerHostName;
            oTypedElement.m_IsValidServerHostName = this.m_IsValidServerHostName;
            oTypedElement.m_ManikinVariant = this.m_ManikinVariant;
            oTypedElement.m_IsValidManikinVariant = this.m_IsValidManikinVariant;
            oTypedElement.m_ManikinFirmwareVersion = this.m_ManikinFirmwareVersion;
            oTypedElement.m_IsValidManikinFirmwareVersion = this.m_IsValidManikinFirmwareVersion;
            oTypedElement.m_SerialNumber = this.m_SerialNumber;
            oTypedElement.m_IsValidSerialNumber = this.m_IsValidSerialNumber;
            oTypedElement.m_CPUSerialNumber = this.m_CPUSerialNumber;
            oTypedElement.m_IsValidCPUSerialNumber = this.m_IsValidCPUSerialNumber;
            oTypedElement.m_MacAddress = this.m_MacAddress;
            oTypedElement.m_IsValidMacAddress = this.m_IsValidMacAddress;
            oTypedElement.m_VersionInfo = this.m_VersionInfo;
            oTypedElement.m_IsValidVersionInfo = this.m_IsValidVersionInfo;
            // LifeTimeInfo is cloned rather than shared, so edits to the copy's child do not reach
            // this object, and a null child stays null.
            oTypedElement.m_LifeTimeInfo = null;
            if (null != this.m_LifeTimeInfo) oTypedElement.m_LifeTimeInfo = (LifeTimeInfo)this.m_LifeTimeInfo.Clone();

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

		/// <summary>
		/// Mandatory element, so unlike the optional properties below its getter checks no flag.
		/// </summary>
		[ElementInfoSeqPrimMnd("ManikinType", "", null, LiquidTechnologies.Runtime.Conversions.ConversionType.String, null, WhitespaceUtils.WhitespaceRule.Preserve)]
		public string ManikinType
		{
			get { return m_ManikinType; }
			set { value = WhitespaceUtils.Preserve(value);
                m_ManikinType = value; }
		}

		[ElementInfoSeqPrimOpt("ManikinName", "", "IsValidManikinName", null, LiquidTechnologies.Runtime.Conversions.ConversionType.String, null, WhitespaceUtils.WhitespaceRule.Preserve)]
    public string ManikinName 
    { 
   // Assigning a value also marks it valid, so callers only need to assign. Reading before any
   // assignment, or after IsValidManikinName was set to false, throws LtInvalidStateException.
   get { if (!m_IsValidManikinName) throw new LtInvalidStateException("The Property ManikinName is not valid. Set ManikinNameValid = true"); return m_ManikinName; } set { value = WhitespaceUtils.Preserve(value); m_IsValidManikinName = true; m_ManikinName = value; }
    }

    public bool IsValidManikinName
    {
      get { { return m_IsValidManikinName; } }
      // Acts only when the flag actually changes, and clears the stored name at that moment.
      // Turning it false discards the value, and turning it true without assigning makes "" the
      // valid name. Setting the same flag again keeps the current name.
      set
      {
        if (value != m_IsValidManikinName)
        {
          m_ManikinName = "";
          m_IsValidManikinName = value;
        }
      }
    } 
    
		/// <summary>
		/// Uses Bool conversion and the Collapse whitespace rule, unlike the string properties
		/// around it, which use Preserve.
		/// </summary>
		[ElementInfoSeqPrimOpt("IsVirtual", "", "IsValidIsVirtual", null, LiquidTechnologies.Runtime.Conversions.ConversionType.Bool, null, WhitespaceUtils.WhitespaceRule.Collapse)]
    public bool IsVirtual 
    { 
   // Because the setter marks the value valid, assigning false still leaves a present value of
   // false; only clearing the flag makes it absent.
   get { if (!m_IsValidIsVirtual) throw new LtInvalidStateException("The Property IsVirtual is not valid. Set IsVirtualValid = true"); return m_IsVirtual; } set { m_IsValidIsVirtual = true; m_IsVirtual = value; }
    }

    public bool IsValidIsVirtual
    {
      get { { return m_IsValidIsVirtual; } }
      set
      {
        // Any change of the flag resets IsVirtual to false, so after IsValidIsVirtual = true alone
        // the getter returns false.
        if (value != m_IsValidIsVirtual)
        {
          m_IsVirtual = false;
          m_IsValidIsVirtual = value;
        }
      }
    } 
    
		[ElementInfoSeqPrimOpt("ServerHostName", "", "IsValidServerHostName", null, LiquidTechnologies.Runtime.Conversions.ConversionType.String, null, WhitespaceUtils.WhitespaceRule.Preserve)]
    public string ServerHostName 
    { 
   // Same pattern as ManikinName: assigning marks the value valid, and reading while invalid
   // throws.
   get { if (!m_IsValidServerHostName) throw new LtInvalidStateException("The Property ServerHostName is not valid. Set ServerHostNameValid = true"); return m_ServerHostName; } set { value = WhitespaceUtils.Preserve(value); m_IsValidServerHostName = true; m_ServerHostName = value; }
    }

    public bool IsValidServerHostName
    {
      get { { return m_IsValidServerHostName; } }
      set
      {
        if (value != m_IsValidServerHostName)
        {
          m_ServerHostName = "";
          m_IsValidServerHostName = value;
        }
      }
    } 
    
		[ElementInfoSeqPrimOpt("ManikinVariant", "", "IsValidManikinVariant", null, LiquidTechnologies.Runtime.Conversions.ConversionType.String, null, WhitespaceUtils.WhitespaceRule.Preserve)]
    public string ManikinVariant 
    { 
   get { if (!m_IsValidManikinVariant) throw new LtInvalidStateException("The Property ManikinVariant is not valid. Set ManikinVariantValid = true"); return m_ManikinVariant; } set { value = WhitespaceUtils.Preserve(value); m_IsValidManikinVariant = true; m_ManikinVariant = value; }
    }

    public bool IsValidManikinVariant
    {
      get { { return m_IsValidManikinVariant; } }
      set
      {
        if (value != m_IsValidManikinVariant)
        {
          m_ManikinVariant = "";
          m_IsValidManikinVariant = value;
        }
      }
    } 
    
		[ElementInfoSeqPrimOpt("ManikinFirmwareVersion", "", "IsValidManikinFirmwareVersion", null, LiquidTechnologies.Runtime.Conversions.ConversionType.String, null, WhitespaceUtils.WhitespaceRule.Preserve)]
    public string ManikinFirmwareVersion 
    { 
   // The firmware version is kept as a plain string, with whitespace preserved, and is not parsed
   // or compared here.
   get { if (!m_IsValidManikinFirmwareVersion) throw new LtInvalidStateException("The Property ManikinFirmwareVersion is not valid. Set ManikinFirmwareVersionValid = true"); return m_ManikinFirmwareVersion; } set { value = WhitespaceUtils.Preserve(value); m_IsValidManikinFirmwareVersion = true; m_ManikinFirmwareVersion = value; }
    }

    public bool IsValidManikinFirmwareVersion
    {
      get { { return m_IsValidManikinFirmwareVersion; } }
      set
      {
        if (value != m_IsValidManikinFirmwareVersion)
        {
          m_ManikinFirmwareVersion = "";
          m_IsValidManikinFirmwareVersion = value;
        }
      }
    } 
    
		[ElementInfoSeqPrimOpt("SerialNumber", "", "IsValidSerialNumber", null, LiquidTechnologies.Runtime.Conversions.ConversionType.String, null, WhitespaceUtils.WhitespaceRule.Preserve)]
    public string SerialNumber 
    { 
   get { if (!m_IsValidSerialNumber) throw new LtInvalidStateException("The Property SerialNumber is not valid. Set SerialNumberValid = true"); return m_SerialNumber; } set { value = WhitespaceUtils.Preserve(value); m_IsValidSerialNumber = true; m_SerialNumber = value; }
    }

    public bool IsValidSerialNumber
    {
      get { { return m_IsValidSerialNumber; } }
      set
      {
        if (value != m_IsValidSerialNumber)
        {
          m_SerialNumber = "";
          m_IsValidSerialNumber = value;
        }
      }
    } 
    
		[ElementInfoSeqPrimOpt("CPUSerialNumber", "", "IsValidCPUSerialNumber", null, LiquidTechnologies.Runtime.Conversions.ConversionType.String, null, WhitespaceUtils.WhitespaceRule.Preserve)]
    public string CPUSerialNumber 
    { 
   // Same validity rules as the other optional strings; a flag change through
   // IsValidCPUSerialNumber resets the stored value to "".
   get { if (!m_IsValidCPUSerialNumber) throw new LtInvalidStateException("The Property CPUSerialNumber is not valid. Set CPUSerialNumberValid = true"); return m_CPUSerialNumber; } set { value = WhitespaceUtils.Preserve(value); m_IsValidCPUSerialNumber = true; m_CPUSerialNumber = value; }
    }

    public bool IsValidCPUSerialNumber
    {
      get { { return m_IsValidCPUSerialNumber; } }
      set
      {
        if (value != m_IsValidCPUSerialNumber)
        {
          m_CPUSerialNumber = "";
          m_IsValidCPUSerialNumber = value;
        }
      }
    } 
    
		[ElementInfoSeqPrimOpt("MacAddress", "", "IsValidMacAddress", null, LiquidTechnologies.Runtime.Conversions.ConversionType.String, null, WhitespaceUtils.WhitespaceRule.Preserve)]
    public string MacAddress 
    { 
   // The address is stored as given, with whitespace preserved and no format check in this class.
   get { if (!m_IsValidMacAddress) throw new LtInvalidStateException("The Property MacAddress is not valid. Set MacAddressValid = true"); return m_MacAddress; } set { value = WhitespaceUtils.Preserve(value); m_IsValidMacAddress = true; m_MacAddress = value; }
    }

    public bool IsValidMacAddress
    {
      get { { return m_IsValidMacAddress; } }
      set
      {
        if (value != m_IsValidMacAddress)
        {
          m_MacAddress = "";
          m_IsValidMacAddress = value;
        }
      }
    } 
    
		[ElementInfoSeqPrimOpt("VersionInfo", "", "IsValidVersionInfo", null, LiquidTechnologies.Runtime.Conversions.ConversionType.String, null, WhitespaceUtils.WhitespaceRule.Preserve)]
    public string VersionInfo 
    { 
   // Same pattern: reading VersionInfo while invalid throws, and assigning it makes it valid.
   get { if (!m_IsValidVersionInfo) throw new LtInvalidStateException("The Property VersionInfo is not valid. Set VersionInfoValid = true"); return m_VersionInfo; } set { value = WhitespaceUtils.Preserve(value); m_IsValidVersionInfo = true; m_VersionInfo = value; }
    }

    public bool IsValidVersionInfo
    {
      get { { return m_IsValidVersionInfo; } }
      set
      {
        if (value != m_IsValidVersionInfo)
        {
          m_VersionInfo = "";
          m_IsValidVersionInfo = value;
        }
      }
    } 
    
		/// <summary>
		/// Uses the class-child attribute with typeof(LifeTimeInfo) instead of a primitive
		/// conversion, and whether it is present depends on null rather than on a flag.
		/// </summary>
		[ElementInfoSeqClsOpt("LifeTimeInfo", "", XmlObjectBase.XmlElementType.Regular, typeof(LifeTimeInfo))]
    public LifeTimeInfo LifeTimeInfo
    {
     // Returns null when absent instead of throwing, unlike the flagged primitive properties.
     get { return m_LifeTimeInfo;  }
     set
     {
        // Assigning null removes the child.
        if (null == value)
        {
          m_LifeTimeInfo = null;
        }
        else
        {
          // Passes the object to SetElementName with "LifeTimeInfo" and then stores that same
          // instance, not a copy, so the caller's later changes to it show through this property.
          SetElementName(value, "LifeTimeInfo"); 
          m_LifeTimeInfo = value;
        }
     }
    }
    
		/// <summary>
		/// Namespace and TargetNamespace both return "", so this element has no namespace.
		/// </summary>
		public override string Namespace
		{
			get { return ""; }
		}

    /// <summary>
    /// Returns this object itself as its XmlObjectBase.
    /// </summary>
    public override XmlObjectBase GetBase()
    {
      return this;
    }
		#endregion
	}
}
