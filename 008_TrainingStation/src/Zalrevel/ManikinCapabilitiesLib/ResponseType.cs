using System;
using LiquidTechnologies.Runtime;
using Zalrevel.ManikinCapabilities;

namespace Zalrevel.ManikinCapabilitiesLib{
	/// <summary>
	/// Maps the ResponseType complex type. The element name and namespace given here are repeated
	/// in the default constructor, TargetNamespace and Namespace, so a change to one must be made
	/// in all of them.
	/// </summary>
	[XmlObjectInfo((XmlObjectBase.XmlElementGroupType)0, (XmlObjectBase.XmlElementType)0, "ResponseType", "http://www.zalrevel.com/ManikinCapabilities", true, false, false)]
	public class ResponseType : XmlCommonBase {		
		#region private and protected members
///<summary>The backing store for the Id of the ResponseType<br />XML Schema Component Name: ResponseType</summary>
///<remarks>Documentation for the Id<br />XML Schema Component Name: ResponseType<br /><br />The Id attribute defines a unique identifier of a setting or response.</remarks>
			protected string m_Id;

///<summary>The backing store for the DataType of the ResponseType<br />XML Schema Component Name: ResponseType</summary>
///<remarks>Documentation for the DataType<br />XML Schema Component Name: ResponseType<br /><br />attribute DataType is deprecated</remarks>
			protected string m_DataType;

///<summary>The backing store for the Decimals of the ResponseType<br />XML Schema Component Name: ResponseType<br />XML documentation for ResponseType is handled elsewhere</summary>
///<remarks>Documentation for the Decimals<br />XML Schema Component Name: ResponseType<br /><br />Specifies how many digits may be used following a decimal point in setting a nonexclusive manikin response</remarks>
			protected bool m_IsValidDecimals;

			/// <summary>
			/// Holds the value only while m_IsValidDecimals is true. While the flag is false the
			/// value is kept at 0 and the Decimals getter throws instead of returning it. Each
			/// optional attribute below pairs a value field with such a flag in the same way.
			/// </summary>
			protected int m_Decimals;

///<summary>The backing store for the CanBeSetRelative of the ResponseType<br />XML Schema Component Name: ResponseType<br />XML documentation for ResponseType is handled elsewhere</summary>
///<remarks>Documentation for the CanBeSetRelative<br />XML Schema Component Name: ResponseType<br /><br />Indicates whether and how a response can be set relative to its current value</remarks>
			protected bool m_IsValidCanBeSetRelative;

			protected bool m_CanBeSetRelative;

///<summary>The backing store for the readonly_ of the ResponseType<br />XML Schema Component Name: ResponseType<br />XML documentation for ResponseType is handled elsewhere</summary>
///<remarks>Documentation for the readonly_<br />XML Schema Component Name: ResponseType<br /><br />Present if a response is read from ManikinController and does not affect/command the  manikin</remarks>
			protected bool m_IsValidReadOnly;

			protected bool m_ReadOnly;

///<summary>The backing store for the Deprecated of the ResponseType<br />XML Schema Component Name: ResponseType<br />XML documentation for ResponseType is handled elsewhere</summary>
///<remarks>Documentation for the Deprecated<br />XML Schema Component Name: ResponseType<br /><br />Present if a response is present in the manikin capabilities, but not anymore supported and/or should not be used (even though it might be supported by the Controller)</remarks>
			protected bool m_IsValidDeprecated;

			protected bool m_Deprecated;

///<summary>The backing store for the SignificantChange of the ResponseType<br />XML Schema Component Name: ResponseType<br />XML documentation for ResponseType is handled elsewhere</summary>
///<remarks>Documentation for the SignificantChange<br />XML Schema Component Name: ResponseType<br /><br />Is to be used for variations in numeric responses to be passed on via  callback from ManikinController to application</remarks>
			protected bool m_IsValidSignificantChange;

			protected double m_SignificantChange;

///<summary>The backing store for the ConfigurationOnly of the ResponseType<br />XML Schema Component Name: ResponseType<br />XML documentation for ResponseType is handled elsewhere</summary>
///<remarks>Documentation for the ConfigurationOnly<br />XML Schema Component Name: ResponseType<br /><br />Indicates whether a exclusive response is configuration only for the manikin or</remarks>
			protected bool m_IsValidConfigurationOnly;

			protected bool m_ConfigurationOnly;

///<summary>The backing store for the IsTrendMinFor of the ResponseType<br />XML Schema Component Name: ResponseType<br />XML documentation for ResponseType is handled elsewhere</summary>
///<remarks>Documentation for the IsTrendMinFor<br />XML Schema Component Name: ResponseType<br /><br />Indicates that this items minimum trend value shall be used as indicator for the min trend value of the item with the specified ID.<br />If there exists an attribue IsTrendMaxFor="ThisItemID" in another item, that item is required to have  an attribute with IsTrendMinFor="ItemIDAsLists"  </remarks>
			protected bool m_IsValidIsTrendMinFor;

			protected string m_IsTrendMinFor;

///<summary>The backing store for the IsTrendMaxFor of the ResponseType<br />XML Schema Component Name: ResponseType<br />XML documentation for ResponseType is handled elsewhere</summary>
///<remarks>Documentation for the IsTrendMaxFor<br />XML Schema Component Name: ResponseType<br /><br />Indicates that this items maximum trend value shall be used as indicator for the max trend value of the item with the specified ID.<br />If there exists an attribue IsTrendMaxFor="ThisItemID" in another item, that item is required to have  an attribute with IsTrendMinFor="ItemIDAsLists"  </remarks>
			protected bool m_IsValidIsTrendMaxFor;

			protected string m_IsTrendMaxFor;

			/// <summary>
			/// Child elements are held by reference. Null means the element is absent, and every
			/// one of them starts null in Init.
			/// </summary>
			protected MapEnumToNumericsType m_EnumToNumericMap;

			/// <summary>
			/// Holds the choice group. Which of its alternatives is present is tracked inside
			/// ResponseType_Choice itself, not here.
			/// </summary>
			protected ResponseType_Choice m_ResponseType_Choice;

			protected ManikinsType m_NotSupportedOn;

			protected ManikinsType m_SupportedOn;

			protected OptionalsType m_OptionalOn;
		
        #endregion
		/// <summary>
		/// Uses the type name as the element name. Init runs after _elementName is set and resets
		/// every field.
		/// </summary>
		public ResponseType()
			: base() {
			base._elementName = "ResponseType";
			Init();
		}
		
		/// <summary>
		/// Used when the object stands for an element with another name; Clone goes through here to
		/// keep the source's name.
		/// </summary>
		public ResponseType(string elementName)
			: base() {
			base._elementName = elementName;
			Init();
		}		
		#region common initialisers		
		/// <include file='XmlCommonDocs.xml' path='LT_FRAMEWORK/DOC/FUNCTION[@name="Init"]/*'/>
		protected override void Init() {
			// Every Init in these types writes 0 to this shared static before resetting its own
			// fields, so constructing any of them changes it.
			Zalrevel.ManikinCapabilities.Registration.iRegistrationIndicator = 0;

			// Id and DataType have no validity flag. They start as empty strings and can always be
			// read.
			m_Id = "";

			m_DataType = "";

			// Decimals, CanBeSetRelative, ReadOnly and SignificantChange start unset, so their
			// getters throw until a value is assigned or their IsValid flag is turned on.
			m_Decimals = 0;
			m_IsValidDecimals = false;

			m_CanBeSetRelative = false;
			m_IsValidCanBeSetRelative = false;

			m_ReadOnly = false;
			m_IsValidReadOnly = false;

			// Deprecated starts set, holding the value parsed from "false". This matches the
			// "false" default on its AttributeInfoPrimitive, so reading it on a fresh object does
			// not throw.
			m_Deprecated = (bool)Conversions.booleanFromString("false", (WhitespaceUtils.WhitespaceRule)WhitespaceUtils.WhitespaceRule.Collapse);
			m_IsValidDeprecated = true;

			m_SignificantChange = 0.0;
			m_IsValidSignificantChange = false;

			// Like Deprecated, ConfigurationOnly starts valid with the parsed "false" default.
			m_ConfigurationOnly = (bool)Conversions.booleanFromString("false", (WhitespaceUtils.WhitespaceRule)WhitespaceUtils.WhitespaceRule.Collapse);
			m_IsValidConfigurationOnly = true;

			// The trend links start unset with an empty string, so IsTrendMinFor and IsTrendMaxFor
			// throw until assigned.
			m_IsTrendMinFor = "";
			m_IsValidIsTrendMinFor = false;

			m_IsTrendMaxFor = "";
			m_IsValidIsTrendMaxFor = false;

			m_EnumToNumericMap = null;

			m_ResponseType_Choice = null;

			m_NotSupportedOn = null;

			m_SupportedOn = null;

			m_OptionalOn = null;
		}
		
		/// <summary>
		/// Value fields and their IsValid flags are copied as they are. Each non-null child is
		/// replaced by its own Clone(), so the copy does not hold this instance's child objects.
		/// The copy also keeps this instance's element name.
		/// </summary>
		public override object Clone() {
			ResponseType newClone = new ResponseType(_elementName);
			newClone.m_Id = this.m_Id;
			newClone.m_DataType = this.m_DataType;
			newClone.m_Decimals = this.m_Decimals;
			newClone.m_IsValidDecimals = this.m_IsValidDecimals;
			newClone.m_CanBeSetRelative = this.m_CanBeSetRelative;
			newClone.m_IsValidCanBeSetRelative = this.m_IsValidCanBeSetRelative;
			newClone.m_ReadOnly = this.m_ReadOnly;
			newClone.m_IsValidReadOnly = this.m_IsValidReadOnly;
			newClone.m_Deprecated = this.m_Deprecated;
			newClone.m_IsValidDeprecated = this.m_IsValidDeprecated;
			newClone.m_SignificantChange = this.m_SignificantChange;
			newClone.m_IsValidSignificantChange = this.m_IsValidSignificantChange;
			newClone.m_ConfigurationOnly = this.m_ConfigurationOnly;
			newClone.m_IsValidConfigurationOnly = this.m_IsValidConfigurationOnly;
			newClone.m_IsTrendMinFor = this.m_IsTrendMinFor;
			newClone.m_IsValidIsTrendMinFor = this.m_IsValidIsTrendMinFor;
			newClone.m_IsTrendMaxFor = this.m_IsTrendMaxFor;
			newClone.m_IsValidIsTrendMaxFor = this.m_IsValidIsTrendMaxFor;
			// Reset first and cloned only when present, so an absent child stays null in the copy
			// instead of Clone() being called on null.
			newClone.m_EnumToNumericMap = null;/* set to default */
			if(m_EnumToNumericMap != null) {
				newClone.m_EnumToNumericMap = (MapEnumToNumericsType)m_EnumToNumericMap.Clone();
			}
			newClone.m_ResponseType_Choice = null;/* set to default */
			if(m_ResponseType_Choice != null) {
				newClone.m_ResponseType_Choice = (ResponseType_Choice)m_ResponseType_Choice.Clone();
			}
			newClone.m_NotSupportedOn = null;/* set to default */
			if(m_NotSupportedOn != null) {
				newClone.m_NotSupportedOn = (ManikinsType)m_NotSupportedOn.Clone();
			}
			newClone.m_SupportedOn = null;/* set to default */
			if(m_SupportedOn != null) {
				newClone.m_SupportedOn = (ManikinsType)m_SupportedOn.Clone();
			}
			newClone.m_OptionalOn = null;/* set to default */
			if(m_OptionalOn != null) {
				newClone.m_OptionalOn = (OptionalsType)m_OptionalOn.Clone();
			}
			return (object)newClone;
		}
		#endregion

		
		/// <summary>
		/// Must stay equal to Namespace and to the namespace in the class attribute.
		/// </summary>
		protected override string TargetNamespace {
		   get {
				return "http://www.zalrevel.com/ManikinCapabilities";
			}
		}
		#region Attribute: Id
		/// <summary>
		/// Property: This is the actual data store for the Id of the ResponseType<br />XML Schema Component Name: ResponseType
		///</summary>
		/// <remarks>
		/// Documentation for the Id<br />XML Schema Component Name: ResponseType<br /><br />Documentation for Id<br />The Id attribute defines a unique identifier of a setting or response.</remarks>
		[AttributeInfoPrimitive("Id", "", (Conversions.ConversionType)23, (string)null, (WhitespaceUtils.WhitespaceRule)WhitespaceUtils.WhitespaceRule.Preserve, "", (long)(-1), (long)(-1), "", "", "", "", (long)(-1), (long)(-1), (long)(-1), (string)null)]
		public string Id {
		
			get {
				return m_Id;
			}
			set {
				// Passed through the same Preserve whitespace rule that the AttributeInfoPrimitive
				// above declares for Id.
				value = WhitespaceUtils.Preserve(value);
				m_Id = value;
			}
		}
		#endregion
		#region Attribute: DataType
		/// <summary>
    /// Property: This is the actual data store for the DataType of the ResponseType<br />XML Schema Component Name: ResponseType
		///</summary>
    /// <remarks>
    /// Documentation for the DataType<br />XML Schema Component Name: ResponseType<br /><br />Documentation for DataType<br />attribute DataType is deprecated</remarks>
		[AttributeInfoPrimitive("DataType", "", (Conversions.ConversionType)23, (string)null, (WhitespaceUtils.WhitespaceRule)WhitespaceUtils.WhitespaceRule.Preserve, "", (long)(-1), (long)(-1), "", "", "", "", (long)(-1), (long)(-1), (long)(-1), (string)null)]
		public string DataType {
		
			get {
				return m_DataType;
			}
			set {
				value = WhitespaceUtils.Preserve(value);
				m_DataType = value;
			}
		}
		#endregion
		#region Optional Attribute: Decimals
		/// <summary>
    /// Property: This is the actual data store for the Decimals of the ResponseType<br />XML Schema Component Name: ResponseType<br />XML documentation for ResponseType is handled elsewhere
		///</summary>
    /// <remarks>
    /// Documentation for the Decimals<br />XML Schema Component Name: ResponseType<br /><br />Documentation for Decimals<br />Specifies how many digits may be used following a decimal point in setting a nonexclusive manikin response</remarks>
		[AttributeInfoPrimitive("Decimals", "", "IsValidDecimals", (Conversions.ConversionType)5, (string)null, (WhitespaceUtils.WhitespaceRule)WhitespaceUtils.WhitespaceRule.Collapse, "", (long)(-1), (long)(-1), "", "", "", "", (long)(-1), (long)(-1), (long)(-1), (string)null)]  
       
		public int Decimals {
		
			get {
				// Reading an optional attribute that is not present throws LtInvalidStateException
				// rather than returning 0. Check IsValidDecimals first.
				if(!m_IsValidDecimals) {
					throw new LtInvalidStateException("The Property Decimals is not valid. Set DecimalsValid = true");
				}
				return m_Decimals;
			}
			set {
				// Assigning a value is what marks the attribute present. There is no way to store
				// a value while leaving it absent.
				m_IsValidDecimals = true;
				m_Decimals = value;
			}
		}
		/// <include file='XmlCommonDocs.xml' path='LT_FRAMEWORK/DOC/VARIABLE[@name="any"]/*'/>
		public bool IsValidDecimals {
			/// <include file='XmlCommonDocs.xml' path='LT_FRAMEWORK/DOC/VARIABLE[@name="any"]/*'/>
			get {
				return m_IsValidDecimals;
			}
			/// <include file='XmlCommonDocs.xml' path='LT_FRAMEWORK/DOC/VARIABLE[@name="any"]/*'/>
			set {
				// Acts only when the flag actually changes, and every change resets the value to
				// 0. Example: after Decimals = 3, setting IsValidDecimals to false and back to
				// true makes Decimals read 0, not 3. Setting it to true while already true keeps
				// 3.
				if(value != m_IsValidDecimals) {
					m_Decimals = 0;
					m_IsValidDecimals = value;
				}
			}
		} 
		#endregion
		#region Optional Attribute: CanBeSetRelative
		/// <summary>
    /// Property: This is the actual data store for the CanBeSetRelative of the ResponseType<br />XML Schema Component Name: ResponseType<br />XML documentation for ResponseType is handled elsewhere
		///</summary>
    /// <remarks>
    /// Documentation for the CanBeSetRelative<br />XML Schema Component Name: ResponseType<br /><br />Documentation for CanBeSetRelative<br />Indicates whether and how a response can be set relative to its current value</remarks>
		[AttributeInfoPrimitive("CanBeSetRelative", "", "IsValidCanBeSetRelative", (Conversions.ConversionType)24, (string)null, (WhitespaceUtils.WhitespaceRule)WhitespaceUtils.WhitespaceRule.Collapse, "", (long)(-1), (long)(-1), "", "", "", "", (long)(-1), (long)(-1), (long)(-1), (string)null)]  
       
		public bool CanBeSetRelative {
		
			get {
				if(!m_IsValidCanBeSetRelative) {
					throw new LtInvalidStateException("The Property CanBeSetRelative is not valid. Set CanBeSetRelativeValid = true");
				}
				return m_CanBeSetRelative;
			}
			set {
				m_IsValidCanBeSetRelative = true;
				m_CanBeSetRelative = value;
			}
		}
		/// <include file='XmlCommonDocs.xml' path='LT_FRAMEWORK/DOC/VARIABLE[@name="any"]/*'/>
		public bool IsValidCanBeSetRelative {
			/// <include file='XmlCommonDocs.xml' path='LT_FRAMEWORK/DOC/VARIABLE[@name="any"]/*'/>
			get {
				return m_IsValidCanBeSetRelative;
			}
			/// <include file='XmlCommonDocs.xml' path='LT_FRAMEWORK/DOC/VARIABLE[@name="any"]/*'/>
			set {
				// Same reset rule as IsValidDecimals: any change of the flag puts the value back
				// to false.
				if(value != m_IsValidCanBeSetRelative) {
					m_CanBeSetRelative = false;
					m_IsValidCanBeSetRelative = value;
				}
			}
		} 
		#endregion
		#region Optional Attribute: readonly_
		/// <summary>
    /// Property: This is the actual data store for the readonly_ of the ResponseType<br />XML Schema Component Name: ResponseType<br />XML documentation for ResponseType is handled elsewhere
		///</summary>
    /// <remarks>
    /// Documentation for the readonly_<br />XML Schema Component Name: ResponseType<br /><br />Documentation for readonly_<br />Present if a response is read from ManikinController and does not affect/command the  manikin</remarks>
		[AttributeInfoPrimitive("ReadOnly", "", "IsValidReadOnly", (Conversions.ConversionType)24, (string)null, (WhitespaceUtils.WhitespaceRule)WhitespaceUtils.WhitespaceRule.Collapse, "", (long)(-1), (long)(-1), "", "", "", "", (long)(-1), (long)(-1), (long)(-1), (string)null)]  
       
		public bool readonly_ {
		
			// Maps to the XML attribute ReadOnly. The property carries a trailing underscore and
			// its flag is named IsValidReadOnly.
			get {
				if(!m_IsValidReadOnly) {
					throw new LtInvalidStateException("The Property readonly_ is not valid. Set readonly_Valid = true");
				}
				return m_ReadOnly;
			}
			set {
				m_IsValidReadOnly = true;
				m_ReadOnly = value;
			}
		}
		/// <include file='XmlCommonDocs.xml' path='LT_FRAMEWORK/DOC/VARIABLE[@name="any"]/*'/>
		public bool IsValidReadOnly {
			/// <include file='XmlCommonDocs.xml' path='LT_FRAMEWORK/DOC/VARIABLE[@name="any"]/*'/>
			get {
				return m_IsValidReadOnly;
			}
			/// <include file='XmlCommonDocs.xml' path='LT_FRAMEWORK/DOC/VARIABLE[@name="any"]/*'/>
			set {
				// Same reset rule: a change of the flag puts the value back to false.
				if(value != m_IsValidReadOnly) {
					m_ReadOnly = false;
					m_IsValidReadOnly = value;
				}
			}
		} 
		#endregion
		#region Optional Attribute: Deprecated
		/// <summary>
    /// Property: This is the actual data store for the Deprecated of the ResponseType<br />XML Schema Component Name: ResponseType<br />XML documentation for ResponseType is handled elsewhere
		///</summary>
    /// <remarks>
    /// Documentation for the Deprecated<br />XML Schema Component Name: ResponseType<br /><br />Documentation for Deprecated<br />Present if a response is present in the manikin capabilities, but not anymore supported and/or should not be used (even though it might be supported by the Controller)</remarks>
		[AttributeInfoPrimitive("Deprecated", "", "IsValidDeprecated", (Conversions.ConversionType)24, (string)null, (WhitespaceUtils.WhitespaceRule)WhitespaceUtils.WhitespaceRule.Collapse, "", (long)(-1), (long)(-1), "", "", "", "", (long)(-1), (long)(-1), (long)(-1), "false")]  
       
		public bool Deprecated {
		
			get {
				if(!m_IsValidDeprecated) {
					throw new LtInvalidStateException("The Property Deprecated is not valid. Set DeprecatedValid = true");
				}
				return m_Deprecated;
			}
			set {
				m_IsValidDeprecated = true;
				m_Deprecated = value;
			}
		}
		/// <include file='XmlCommonDocs.xml' path='LT_FRAMEWORK/DOC/VARIABLE[@name="any"]/*'/>
		public bool IsValidDeprecated {
			/// <include file='XmlCommonDocs.xml' path='LT_FRAMEWORK/DOC/VARIABLE[@name="any"]/*'/>
			get {
				return m_IsValidDeprecated;
			}
			/// <include file='XmlCommonDocs.xml' path='LT_FRAMEWORK/DOC/VARIABLE[@name="any"]/*'/>
			set {
				// Because Deprecated starts valid, setting this flag to false is how the attribute
				// is dropped; Deprecated then throws until set again. Any change restores the
				// parsed "false" default used by Init.
				if(value != m_IsValidDeprecated) {
					m_Deprecated = (bool)Conversions.booleanFromString("false", (WhitespaceUtils.WhitespaceRule)WhitespaceUtils.WhitespaceRule.Collapse);
					m_IsValidDeprecated = value;
				}
			}
		} 
		#endregion
		#region Optional Attribute: SignificantChange
		/// <summary>
    /// Property: This is the actual data store for the SignificantChange of the ResponseType<br />XML Schema Component Name: ResponseType<br />XML documentation for ResponseType is handled elsewhere
		///</summary>
    /// <remarks>
    /// Documentation for the SignificantChange<br />XML Schema Component Name: ResponseType<br /><br />Documentation for SignificantChange<br />Is to be used for variations in numeric responses to be passed on via  callback from ManikinController to application</remarks>
		[AttributeInfoPrimitive("SignificantChange", "", "IsValidSignificantChange", (Conversions.ConversionType)12, (string)null, (WhitespaceUtils.WhitespaceRule)WhitespaceUtils.WhitespaceRule.Collapse, "", (long)(-1), (long)(-1), "", "", "", "", (long)(-1), (long)(-1), (long)(-1), (string)null)]  
       
		public double SignificantChange {
		
			get {
				if(!m_IsValidSignificantChange) {
					throw new LtInvalidStateException("The Property SignificantChange is not valid. Set SignificantChangeValid = true");
				}
				return m_SignificantChange;
			}
			set {
				m_IsValidSignificantChange = true;
				m_SignificantChange = value;
			}
		}
		/// <include file='XmlCommonDocs.xml' path='LT_FRAMEWORK/DOC/VARIABLE[@name="any"]/*'/>
		public bool IsValidSignificantChange {
			/// <include file='XmlCommonDocs.xml' path='LT_FRAMEWORK/DOC/VARIABLE[@name="any"]/*'/>
			get {
				return m_IsValidSignificantChange;
			}
			/// <include file='XmlCommonDocs.xml' path='LT_FRAMEWORK/DOC/VARIABLE[@name="any"]/*'/>
			set {
				// Any change of the flag resets the value to 0.0, so turning it back on yields
				// 0.0, not the earlier value.
				if(value != m_IsValidSignificantChange) {
					m_SignificantChange = 0.0;
					m_IsValidSignificantChange = value;
				}
			}
		} 
		#endregion
		#region Optional Attribute: ConfigurationOnly
		/// <summary>
    /// Property: This is the actual data store for the ConfigurationOnly of the ResponseType<br />XML Schema Component Name: ResponseType<br />XML documentation for ResponseType is handled elsewhere
		///</summary>
    /// <remarks>
    /// Documentation for the ConfigurationOnly<br />XML Schema Component Name: ResponseType<br /><br />Documentation for ConfigurationOnly<br />Indicates whether a exclusive response is configuration only for the manikin or</remarks>
		[AttributeInfoPrimitive("ConfigurationOnly", "", "IsValidConfigurationOnly", (Conversions.ConversionType)24, (string)null, (WhitespaceUtils.WhitespaceRule)WhitespaceUtils.WhitespaceRule.Collapse, "", (long)(-1), (long)(-1), "", "", "", "", (long)(-1), (long)(-1), (long)(-1), "false")]  
       
		public bool ConfigurationOnly {
		
			get {
				if(!m_IsValidConfigurationOnly) {
					throw new LtInvalidStateException("The Property ConfigurationOnly is not valid. Set ConfigurationOnlyValid = true");
				}
				return m_ConfigurationOnly;
			}
			set {
				m_IsValidConfigurationOnly = true;
				m_ConfigurationOnly = value;
			}
		}
		/// <include file='XmlCommonDocs.xml' path='LT_FRAMEWORK/DOC/VARIABLE[@name="any"]/*'/>
		public bool IsValidConfigurationOnly {
			/// <include file='XmlCommonDocs.xml' path='LT_FRAMEWORK/DOC/VARIABLE[@name="any"]/*'/>
			get {
				return m_IsValidConfigurationOnly;
			}
			/// <include file='XmlCommonDocs.xml' path='LT_FRAMEWORK/DOC/VARIABLE[@name="any"]/*'/>
			set {
				// As with Deprecated, ConfigurationOnly starts valid, so turning this flag off is
				// how it is removed. Any change resets the value to the parsed "false".
				if(value != m_IsValidConfigurationOnly) {
					m_ConfigurationOnly = (bool)Conversions.booleanFromString("false", (WhitespaceUtils.WhitespaceRule)WhitespaceUtils.WhitespaceRule.Collapse);
					m_IsValidConfigurationOnly = value;
				}
			}
		} 
		#endregion
		#region Optional Attribute: IsTrendMinFor
		/// <summary>
    /// Property: This is the actual data store for the IsTrendMinFor of the ResponseType<br />XML Schema Component Name: ResponseType<br />XML documentation for ResponseType is handled elsewhere
		///</summary>
    /// <remarks>
    /// Documentation for the IsTrendMinFor<br />XML Schema Component Name: ResponseType<br /><br />Documentation for IsTrendMinFor<br />Indicates that this items minimum trend value shall be used as indicator for the min trend value of the item with the specified ID.<br />If there exists an attribue IsTrendMaxFor="ThisItemID" in another item, that item is required to have  an attribute with IsTrendMinFor="ItemIDAsLists"  </remarks>
		[AttributeInfoPrimitive("IsTrendMinFor", "", "IsValidIsTrendMinFor", (Conversions.ConversionType)23, (string)null, (WhitespaceUtils.WhitespaceRule)WhitespaceUtils.WhitespaceRule.Preserve, "", (long)(-1), (long)(-1), "", "", "", "", (long)(-1), (long)(-1), (long)(-1), (string)null)]  
       
		public string IsTrendMinFor {
		
			get {
				if(!m_IsValidIsTrendMinFor) {
					throw new LtInvalidStateException("The Property IsTrendMinFor is not valid. Set IsTrendMinForValid = true");
				}
				return m_IsTrendMinFor;
			}
			set {
				// The string passes through Preserve before the flag is set. An empty string
				// counts as a present value, distinct from the flag being off.
				value = WhitespaceUtils.Preserve(value);
				m_IsValidIsTrendMinFor = true;
				m_IsTrendMinFor = value;
			}
		}
		/// <include file='XmlCommonDocs.xml' path='LT_FRAMEWORK/DOC/VARIABLE[@name="any"]/*'/>
		public bool IsValidIsTrendMinFor {
			/// <include file='XmlCommonDocs.xml' path='LT_FRAMEWORK/DOC/VARIABLE[@name="any"]/*'/>
			get {
				return m_IsValidIsTrendMinFor;
			}
			/// <include file='XmlCommonDocs.xml' path='LT_FRAMEWORK/DOC/VARIABLE[@name="any"]/*'/>
			set {
				// Any change of the flag resets the string to "", so turning it back on gives an
				// empty but present link.
				if(value != m_IsValidIsTrendMinFor) {
					m_IsTrendMinFor = "";
					m_IsValidIsTrendMinFor = value;
				}
			}
		} 
		#endregion
		#region Optional Attribute: IsTrendMaxFor
		/// <summary>
    /// Property: This is the actual data store for the IsTrendMaxFor of the ResponseType<br />XML Schema Component Name: ResponseType<br />XML documentation for ResponseType is handled elsewhere
		///</summary>
    /// <remarks>
    /// Documentation for the IsTrendMaxFor<br />XML Schema Component Name: ResponseType<br /><br />Documentation for IsTrendMaxFor<br />Indicates that this items maximum trend value shall be used as indicator for the max trend value of the item with the specified ID.<br />If there exists an attribue IsTrendMaxFor="ThisItemID" in another item, that item is required to have  an attribute with IsTrendMinFor="ItemIDAsLists"  </remarks>
		[AttributeInfoPrimitive("IsTrendMaxFor", "", "IsValidIsTrendMaxFor", (Conversions.ConversionType)23, (string)null, (WhitespaceUtils.WhitespaceRule)WhitespaceUtils.WhitespaceRule.Preserve, "", (long)(-1), (long)(-1), "", "", "", "", (long)(-1), (long)(-1), (long)(-1), (string)null)]  
       
		public string IsTrendMaxFor {
		
			get {
				if(!m_IsValidIsTrendMaxFor) {
					throw new LtInvalidStateException("The Property IsTrendMaxFor is not valid. Set IsTrendMaxForValid = true");
				}
				return m_IsTrendMaxFor;
			}
			set {
				value = WhitespaceUtils.Preserve(value);
				m_IsValidIsTrendMaxFor = true;
				m_IsTrendMaxFor = value;
			}
		}
		/// <include file='XmlCommonDocs.xml' path='LT_FRAMEWORK/DOC/VARIABLE[@name="any"]/*'/>
		public bool IsValidIsTrendMaxFor {
			/// <include file='XmlCommonDocs.xml' path='LT_FRAMEWORK/DOC/VARIABLE[@name="any"]/*'/>
			get {
				return m_IsValidIsTrendMaxFor;
			}
			/// <include file='XmlCommonDocs.xml' path='LT_FRAMEWORK/DOC/VARIABLE[@name="any"]/*'/>
			set {
				// Same rule as IsValidIsTrendMinFor: a change of the flag resets the string to "".
				if(value != m_IsValidIsTrendMaxFor) {
					m_IsTrendMaxFor = "";
					m_IsValidIsTrendMaxFor = value;
				}
			}
		} 
		#endregion
		#region Optional Class: EnumToNumericMap
		/// <summary>
		/// Property: This is the actual data store for the EnumToNumericMap of the ResponseType<br />XML Schema Component Name: ResponseType<br />See the list above for remarks
		///</summary>
		[ElementInfoSeqClsOpt("EnumToNumericMap", "", (XmlObjectBase.XmlElementType)0, typeof(MapEnumToNumericsType))]
		public MapEnumToNumericsType EnumToNumericMap
		{
		
			get
			{
				return m_EnumToNumericMap;
			}
			set
			{
				// Null clears the child and skips SetElementName. A non-null value gets the
				// element name "EnumToNumericMap" and is stored by reference, not copied, so later
				// changes to the caller's object show up here.
				if(value == null)
				{
					m_EnumToNumericMap = null;
					return;
				}
				SetElementName(value, "EnumToNumericMap");
				m_EnumToNumericMap = value; 
			}
		}
		#endregion
		#region Optional Class Group: ResponseType_Choice
		/// <summary>
		/// Property: This is the actual data store for the ResponseType_Choice of the ResponseType<br />XML Schema Component Name: ResponseType<br />See the list above for remarks
		///</summary>
		[ElementInfoSeqClsOpt("ResponseType_Choice", "", (XmlObjectBase.XmlElementType)1, typeof(ResponseType_Choice))]
		public ResponseType_Choice ResponseType_Choice
		{
		
			get
			{
				return m_ResponseType_Choice;
			}
			set
			{
				if(value == null)
				{
					m_ResponseType_Choice = null;
					return;
				}
				// Unlike the other child setters, this one does not call SetElementName. The
				// choice object keeps whatever element name it already has.
				m_ResponseType_Choice = value; 
			}
		}
		#endregion
		#region Optional Class: NotSupportedOn
		/// <summary>
		/// Property: This is the actual data store for the NotSupportedOn of the ResponseType<br />XML Schema Component Name: ResponseType<br />See the list above for remarks
		///</summary>
		[ElementInfoSeqClsOpt("NotSupportedOn", "", (XmlObjectBase.XmlElementType)0, typeof(ManikinsType))]
		public ManikinsType NotSupportedOn
		{
		
			get
			{
				return m_NotSupportedOn;
			}
			set
			{
				if(value == null)
				{
					m_NotSupportedOn = null;
					return;
				}
				// NotSupportedOn and SupportedOn share the ManikinsType class and differ only in
				// the element name passed to SetElementName.
				SetElementName(value, "NotSupportedOn");
				m_NotSupportedOn = value; 
			}
		}
		#endregion
		#region Optional Class: SupportedOn
		/// <summary>
		/// Property: This is the actual data store for the SupportedOn of the ResponseType<br />XML Schema Component Name: ResponseType<br />See the list above for remarks
		///</summary>
		[ElementInfoSeqClsOpt("SupportedOn", "", (XmlObjectBase.XmlElementType)0, typeof(ManikinsType))]
		public ManikinsType SupportedOn
		{
		
			get
			{
				return m_SupportedOn;
			}
			set
			{
				if(value == null)
				{
					m_SupportedOn = null;
					return;
				}
				SetElementName(value, "SupportedOn");
				m_SupportedOn = value; 
			}
		}
		#endregion
		#region Optional Class: OptionalOn
		/// <summary>
		/// Property: This is the actual data store for the OptionalOn of the ResponseType<br />XML Schema Component Name: ResponseType<br />See the list above for remarks
		///</summary>
		[ElementInfoSeqClsOpt("OptionalOn", "", (XmlObjectBase.XmlElementType)0, typeof(OptionalsType))]
		public OptionalsType OptionalOn
		{
		
			get
			{
				return m_OptionalOn;
			}
			set
			{
				if(value == null)
				{
					m_OptionalOn = null;
					return;
				}
				SetElementName(value, "OptionalOn");
				m_OptionalOn = value; 
			}
		}
		#endregion
	
		/// <summary>
		/// Same URI as TargetNamespace; keep the two identical.
		/// </summary>
		public override string Namespace {
		   get {
				return "http://www.zalrevel.com/ManikinCapabilities";
			}
		}
		public override XmlObjectBase GetBase() {
			return this;
		}
	}
}
