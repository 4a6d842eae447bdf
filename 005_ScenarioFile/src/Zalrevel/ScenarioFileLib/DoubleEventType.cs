namespace Zalrevel.ScenarioFileLib
{
#pragma warning disable 219

    #region Complex Type - DoubleEventType.
    /// <summary>
    ///  DoubleEventType is a generated type.</summary>
    /// <remarks>
    ///  DoubleEventType is a generated type of type XML
    ///  <para>&#xA-; <b>Element Name:</b> DoubleEventType.</para>
    ///  <para>&#xA-; <b>Comments:</b> null.</para>
    /// </remarks>
    [global::LiquidTechnologies.Runtime.XmlObjectInfoAttribute(LiquidTechnologies.Runtime.XmlObjectBase.XmlElementGroupType.None, LiquidTechnologies.Runtime.XmlObjectBase.XmlElementType.Element, "DoubleEventType", "http://www.zalrevel.com/Scenario", true, true, false)]
    public class DoubleEventType : Zalrevel.ScenarioFile.XmlCommonBase, IValueEventType, LiquidTechnologies.Runtime.XmlObjectInterface, System.ICloneable, IEventType, IViewItemType
    {
        #region Data Members
        /// <summary>
        /// Id is required, so it has no validity flag. It is always readable and starts as "".
        /// </summary>
        protected string m_Id;

        /// <summary>
        /// Each optional attribute pairs a value with an m_IsValid flag. When the flag is false the
        /// attribute counts as absent and the value is only a placeholder ("" or 0).
        /// </summary>
        protected System.Boolean m_IsValidAlias;
        protected string m_Alias;

        protected System.Boolean m_IsValidLang;
        protected string m_Lang;

        protected System.Boolean m_IsValidDescription;
        protected string m_Description;

        protected System.Boolean m_IsValidKey;
        protected System.UInt32 m_Key;

        protected System.Boolean m_IsValidMediaFileName;
        protected string m_MediaFileName;

        protected System.Boolean m_IsValidMediaHeight;
        protected System.UInt32 m_MediaHeight;

        protected System.Boolean m_IsValidMediaWidth;
        protected System.UInt32 m_MediaWidth;

        /// <summary>
        /// Child elements are held as references with null meaning absent, so they need no validity
        /// flag.
        /// </summary>
        protected KeywordsType m_Keywords;

        protected RolesType m_Roles;

        protected InstructorPropertiesType m_InstructorProperties;

        protected TranslatableStringType m_LogMessage;

        protected System.Boolean m_IsValidFilterTag;
        protected string m_FilterTag;

        protected System.Boolean m_IsValidAllowReportWithoutValue;
        protected System.Boolean m_AllowReportWithoutValue;

        protected System.Boolean m_IsValidShowAsSimple;
        protected System.Boolean m_ShowAsSimple;

        protected System.Boolean m_IsValidUnit;
        protected string m_Unit;

        protected UnsetEventType m_UnsetEvent;

        protected System.Boolean m_IsValidPreselectedValue;
        protected System.Double m_PreselectedValue;

        /// <summary>
        /// MaxValue and MinValue are required, so they have no validity flag.
        /// </summary>
        protected System.Double m_MaxValue;

        protected System.Double m_MinValue;

        protected System.Boolean m_IsValidStepSize;
        protected System.Double m_StepSize;

        protected TranslatableStringType m_Explanation;
        #endregion

        #region Constructors

        /// <summary>
        /// Uses the type name as the element name.
        /// </summary>
        public DoubleEventType()
        {
            _elementName = "DoubleEventType";
            Init();
        }

        /// <summary>
        /// Lets this type appear under a different element name. Clone passes the current name
        /// through this constructor.
        /// </summary>
        public DoubleEventType(string elementName)
        {
            _elementName = elementName;
            Init();
        }

        #endregion

        #region Helper Methods
        /// <summary>
        /// Sets the starting state. Optional attributes start absent unless the schema gives a
        /// default, required values start at "" or 0, and element children start null.
        /// </summary>
        protected override void Init()
        {
            // Every construction writes this shared static field, including the construction
            // inside Clone.
            Zalrevel.ScenarioFile.Registration.iRegistrationIndicator = 0;

            m_Id = "";

            m_Alias = "";
            m_IsValidAlias = false;

            m_Lang = "";
            m_IsValidLang = false;

            m_Description = "";
            m_IsValidDescription = false;

            m_Key = 0;
            m_IsValidKey = false;

            m_MediaFileName = "";
            m_IsValidMediaFileName = false;

            m_MediaHeight = 0;
            m_IsValidMediaHeight = false;

            m_MediaWidth = 0;
            m_IsValidMediaWidth = false;

            m_Keywords = null;

            m_Roles = null;

            m_InstructorProperties = null;

            m_LogMessage = null;

            m_FilterTag = "";
            m_IsValidFilterTag = false;

            // AllowReportWithoutValue and ShowAsSimple start valid with false, matching the
            // "false" default in their attribute declarations, so their getters do not throw on a
            // new object.
            m_AllowReportWithoutValue = global::LiquidTechnologies.Runtime.Conversions.booleanFromString("false", LiquidTechnologies.Runtime.WhitespaceUtils.WhitespaceRule.Collapse);
            m_IsValidAllowReportWithoutValue = true;

            m_ShowAsSimple = global::LiquidTechnologies.Runtime.Conversions.booleanFromString("false", LiquidTechnologies.Runtime.WhitespaceUtils.WhitespaceRule.Collapse);
            m_IsValidShowAsSimple = true;

            m_Unit = "";
            m_IsValidUnit = false;

            m_UnsetEvent = null;

            m_PreselectedValue = 0;
            m_IsValidPreselectedValue = false;

            // MaxValue and MinValue are required and have no validity flag, so they are always
            // readable and start at 0. Nothing here requires MinValue <= MaxValue, or
            // PreselectedValue to lie between them.
            m_MaxValue = 0;

            m_MinValue = 0;

            // StepSize starts valid at 1, its schema default. The optional attributes without a
            // default start invalid, and reading them throws until they are set.
            m_StepSize = global::LiquidTechnologies.Runtime.Conversions.r8FromString("1", LiquidTechnologies.Runtime.WhitespaceUtils.WhitespaceRule.Collapse);
            m_IsValidStepSize = true;

            m_Explanation = null;

        }

        /// <summary>Make a deep copy of this object.</summary>
        /// <remarks>This will perform a deep copy of this object.  Note that due to
        /// inheritance issues, this will effectively copy the underlying class type, which
        /// means that changes to the xsi:type attribute of this object through the API will
        /// be ignored.  If you need to be able to change the xsi:type through the API, you
        /// will need to write your own deep copy method.</remarks>
        public override System.Object Clone()
        {
            // The copy is built with this object's element name, so a clone of an object created
            // under another element name keeps that name. The constructor runs Init first, and the
            // assignments below then overwrite those starting values.
            DoubleEventType CSharpTmpVariable1 = new DoubleEventType(this._elementName);
            DoubleEventType newObject = CSharpTmpVariable1;
            // Strings and value types are assigned directly. Strings are immutable, so the copy
            // and the original cannot change each other's text through them.
            newObject.m_Id = this.m_Id;
            newObject.m_Alias = this.m_Alias;
            newObject.m_IsValidAlias = this.m_IsValidAlias;
            newObject.m_Lang = this.m_Lang;
            newObject.m_IsValidLang = this.m_IsValidLang;
            newObject.m_Description = this.m_Description;
            newObject.m_IsValidDescription = this.m_IsValidDescription;
            newObject.m_Key = this.m_Key;
            newObject.m_IsValidKey = this.m_IsValidKey;
            newObject.m_MediaFileName = this.m_MediaFileName;
            newObject.m_IsValidMediaFileName = this.m_IsValidMediaFileName;
            newObject.m_MediaHeight = this.m_MediaHeight;
            newObject.m_IsValidMediaHeight = this.m_IsValidMediaHeight;
            newObject.m_MediaWidth = this.m_MediaWidth;
            newObject.m_IsValidMediaWidth = this.m_IsValidMediaWidth;
            // Each child element is copied through its own Clone rather than shared, so editing
            // the copy's child leaves the original's alone. A null child stays null.
            newObject.m_Keywords = null;
            if (m_Keywords != null)
            {
                newObject.m_Keywords = (KeywordsType)this.m_Keywords.Clone();
            }
            newObject.m_Roles = null;
            if (m_Roles != null)
            {
                newObject.m_Roles = (RolesType)this.m_Roles.Clone();
            }
            newObject.m_InstructorProperties = null;
            if (m_InstructorProperties != null)
            {
                newObject.m_InstructorProperties = (InstructorPropertiesType)this.m_InstructorProperties.Clone();
            }
            newObject.m_LogMessage = null;
            if (m_LogMessage != null)
            {
                newObject.m_LogMessage = (TranslatableStringType)this.m_LogMessage.Clone();
            }
            newObject.m_FilterTag = this.m_FilterTag;
            newObject.m_IsValidFilterTag = this.m_IsValidFilterTag;
            newObject.m_AllowReportWithoutValue = this.m_AllowReportWithoutValue;
            newObject.m_IsValidAllowReportWithoutValue = this.m_IsValidAllowReportWithoutValue;
            newObject.m_ShowAsSimple = this.m_ShowAsSimple;
            newObject.m_IsValidShowAsSimple = this.m_IsValidShowAsSimple;
            newObject.m_Unit = this.m_Unit;
            newObject.m_IsValidUnit = this.m_IsValidUnit;
            newObject.m_UnsetEvent = null;
            if (m_UnsetEvent != null)
            {
                newObject.m_UnsetEvent = (UnsetEventType)this.m_UnsetEvent.Clone();
            }
            newObject.m_PreselectedValue = this.m_PreselectedValue;
            newObject.m_IsValidPreselectedValue = this.m_IsValidPreselectedValue;
            newObject.m_MaxValue = this.m_MaxValue;
            newObject.m_MinValue = this.m_MinValue;
            // The validity flags are copied along with their values, so an absent attribute stays
            // absent in the copy and its getter throws there too.
            newObject.m_StepSize = this.m_StepSize;
            newObject.m_IsValidStepSize = this.m_IsValidStepSize;
            newObject.m_Explanation = null;
            if (m_Explanation != null)
            {
                newObject.m_Explanation = (TranslatableStringType)this.m_Explanation.Clone();
            }
            return newObject;
        }
		
		/// <summary>
		/// Must stay equal to Namespace and to the namespace given in the class attribute.
		/// </summary>
		protected override string TargetNamespace
		{
			get
			{
				return "http://www.zalrevel.com/Scenario";
			}
		}
        #endregion
		
		#region XmlAttributeInfo
		/// <summary> Gets or sets the Id attribute property.</summary>
		/// <remarks>This documentation for the Id property is generated from the underlying schema:
		///  <para/> &#xA-; <b>Optionality:</b> Required.
		///  <para/> &#xA-; <b>Fixed:</b> false.
		///  <para/> &#xA-; <b>Default:</b> .
		///  <para/> &#xA-; <b>Documentation:</b> .
		///  <para/> &#xA-; <b>External generated comments:</b> null.</remarks>
		[global::LiquidTechnologies.Runtime.AttributeInfoPrimitiveAttribute("Id", "http://www.zalrevel.com/Scenario", LiquidTechnologies.Runtime.Conversions.ConversionType.StringType, null, LiquidTechnologies.Runtime.WhitespaceUtils.WhitespaceRule.Preserve, "", -1, -1, "", "", "", "", -1, -1, -1, null)]
		public global::System.String Id {
			get
			{
				return this.m_Id;
			}
			set
			{
				// Applies the Preserve rule that the attribute declaration gives for Id.
				value = LiquidTechnologies.Runtime.WhitespaceUtils.Preserve(value);
				System.String newValue = value;
				m_Id = newValue;
				// The notification fires on every set, even when the new value equals the old one.
				NotifyPropertyChanged("Id");
			}
		}
		/// <summary> Gets or sets the Alias attribute property.</summary>
		/// <remarks>Throws an LtInvalidStateException if the IsValidAlias property is not true when this property is
		/// accessed.  This prevents errors due to references to elements or attributes that
		/// are not in the document.  Setting this property automatically sets the IsValidAlias property to true.
		///  <para/> This documentation for the Alias property is generated from the underlying schema:
		///  <para/> &#xA-; <b>Target Namespace:</b> .
		///  <para/> &#xA-; <b>Optionality:</b> Optional.
		///  <para/> &#xA-; <b>Fixed:</b> false.
		///  <para/> &#xA-; <b>Default:</b> .
		///  <para/> &#xA-; <b>Documentation:</b> .
		///  <para/> &#xA-; <b>External generated comments:</b> null.</remarks>
		[global::LiquidTechnologies.Runtime.AttributeInfoPrimitiveAttribute("Alias", "", "IsValidAlias", LiquidTechnologies.Runtime.Conversions.ConversionType.StringType, null, LiquidTechnologies.Runtime.WhitespaceUtils.WhitespaceRule.Preserve, "", -1, -1, "", "", "", "", -1, -1, -1, null)]
		public global::System.String Alias {
			get
			{
				// Reading Alias while IsValidAlias is false throws rather than returning the ""
				// placeholder.
				if (m_IsValidAlias == false) throw new LiquidTechnologies.Runtime.LtInvalidStateException("The Property Alias is not valid. Set AliasValid = true");
				return this.m_Alias;
			}
			set
			{
				value = LiquidTechnologies.Runtime.WhitespaceUtils.Preserve(value);
				// The flag is set before the value is stored, so any assignment, even of "", marks
				// Alias as present.
				m_IsValidAlias = true;
				System.String newValue = value;
				m_Alias = newValue;
				NotifyPropertyChanged("Alias");
			}
		}
		/// <summary>Gets or sets the validity of the member variable for the Alias property.</summary>
		/// <remarks>Setting this property to false invalidates the value of the underlying member
		///  <para/> variable and should be used if the value is not in the document.
		///  <para/> - This will prevent this value from being serialized into XML.
		///  <para/> - If the validity is then changed to true, the value of the property will be
		///  <para/> the default value as defined by the schema.  If there is no default value,
		///  <para/> the value will be set to what ever 0, false, Empty, MinValue for the various properties.</remarks>
		public System.Boolean IsValidAlias
		{
			get
			{
				return m_IsValidAlias;
			}
			set
			{
				// Only a real change of validity resets the value. Setting IsValidAlias to its
				// current value leaves Alias untouched, while going from false to true yields ""
				// rather than the earlier text. Unlike the Alias setter, this setter raises no
				// property-changed notification.
				if (m_IsValidAlias != value)
				{
					m_Alias = "";
				}
				m_IsValidAlias = value;
			}
		}
		/// <summary> Gets or sets the Lang attribute property.</summary>
		/// <remarks>Throws an LtInvalidStateException if the IsValidLang property is not true when this property is
		/// accessed.  This prevents errors due to references to elements or attributes that
		/// are not in the document.  Setting this property automatically sets the IsValidLang property to true.
		///  <para/> This documentation for the Lang property is generated from the underlying schema:
		///  <para/> &#xA-; <b>Target Namespace:</b> .
		///  <para/> &#xA-; <b>Optionality:</b> Optional.
		///  <para/> &#xA-; <b>Fixed:</b> false.
		///  <para/> &#xA-; <b>Default:</b> .
		///  <para/> &#xA-; <b>Documentation:</b> .
		///  <para/> &#xA-; <b>External generated comments:</b> null.</remarks>
		[global::LiquidTechnologies.Runtime.AttributeInfoPrimitiveAttribute("Lang", "", "IsValidLang", LiquidTechnologies.Runtime.Conversions.ConversionType.StringType, null, LiquidTechnologies.Runtime.WhitespaceUtils.WhitespaceRule.Preserve, "", -1, -1, "", "", "", "", -1, -1, -1, null)]
		public global::System.String Lang {
			get
			{
				if (m_IsValidLang == false) throw new LiquidTechnologies.Runtime.LtInvalidStateException("The Property Lang is not valid. Set LangValid = true");
				return this.m_Lang;
			}
			set
			{
				value = LiquidTechnologies.Runtime.WhitespaceUtils.Preserve(value);
				m_IsValidLang = true;
				System.String newValue = value;
				m_Lang = newValue;
				NotifyPropertyChanged("Lang");
			}
		}
		/// <summary>Gets or sets the validity of the member variable for the Lang property.</summary>
		/// <remarks>Setting this property to false invalidates the value of the underlying member
		///  <para/> variable and should be used if the value is not in the document.
		///  <para/> - This will prevent this value from being serialized into XML.
		///  <para/> - If the validity is then changed to true, the value of the property will be
		///  <para/> the default value as defined by the schema.  If there is no default value,
		///  <para/> the value will be set to what ever 0, false, Empty, MinValue for the various properties.</remarks>
		public System.Boolean IsValidLang
		{
			get
			{
				return m_IsValidLang;
			}
			set
			{
				if (m_IsValidLang != value)
				{
					m_Lang = "";
				}
				m_IsValidLang = value;
			}
		}
		/// <summary> Gets or sets the Description attribute property.</summary>
		/// <remarks>Throws an LtInvalidStateException if the IsValidDescription property is not true when this property is
		/// accessed.  This prevents errors due to references to elements or attributes that
		/// are not in the document.  Setting this property automatically sets the IsValidDescription property to true.
		///  <para/> This documentation for the Description property is generated from the underlying schema:
		///  <para/> &#xA-; <b>Target Namespace:</b> .
		///  <para/> &#xA-; <b>Optionality:</b> Optional.
		///  <para/> &#xA-; <b>Fixed:</b> false.
		///  <para/> &#xA-; <b>Default:</b> .
		///  <para/> &#xA-; <b>Documentation:</b> .
		///  <para/> &#xA-; <b>External generated comments:</b> null.</remarks>
		[global::LiquidTechnologies.Runtime.AttributeInfoPrimitiveAttribute("Description", "", "IsValidDescription", LiquidTechnologies.Runtime.Conversions.ConversionType.StringType, null, LiquidTechnologies.Runtime.WhitespaceUtils.WhitespaceRule.Preserve, "", -1, -1, "", "", "", "", -1, -1, -1, null)]
		public global::System.String Description {
			get
			{
				if (m_IsValidDescription == false) throw new LiquidTechnologies.Runtime.LtInvalidStateException("The Property Description is not valid. Set DescriptionValid = true");
				return this.m_Description;
			}
			set
			{
				value = LiquidTechnologies.Runtime.WhitespaceUtils.Preserve(value);
				m_IsValidDescription = true;
				System.String newValue = value;
				m_Description = newValue;
				NotifyPropertyChanged("Description");
			}
		}
		/// <summary>Gets or sets the validity of the member variable for the Description property.</summary>
		/// <remarks>Setting this property to false invalidates the value of the underlying member
		///  <para/> variable and should be used if the value is not in the document.
		///  <para/> - This will prevent this value from being serialized into XML.
		///  <para/> - If the validity is then changed to true, the value of the property will be
		///  <para/> the default value as defined by the schema.  If there is no default value,
		///  <para/> the value will be set to what ever 0, false, Empty, MinValue for the various properties.</remarks>
		public System.Boolean IsValidDescription
		{
			get
			{
				return m_IsValidDescription;
			}
			set
			{
				if (m_IsValidDescription != value)
				{
					m_Description = "";
				}
				m_IsValidDescription = value;
			}
		}
		/// <summary> Gets or sets the Key attribute property.</summary>
		/// <remarks>Throws an LtInvalidStateException if the IsValidKey property is not true when this property is
		/// accessed.  This prevents errors due to references to elements or attributes that
		/// are not in the document.  Setting this property automatically sets the IsValidKey property to true.
		///  <para/> This documentation for the Key property is generated from the underlying schema:
		///  <para/> &#xA-; <b>Target Namespace:</b> .
		///  <para/> &#xA-; <b>Optionality:</b> Optional.
		///  <para/> &#xA-; <b>Fixed:</b> false.
		///  <para/> &#xA-; <b>Default:</b> .
		///  <para/> &#xA-; <b>Documentation:</b> .
		///  <para/> &#xA-; <b>External generated comments:</b> null.</remarks>
		[global::LiquidTechnologies.Runtime.AttributeInfoPrimitiveAttribute("Key", "", "IsValidKey", LiquidTechnologies.Runtime.Conversions.ConversionType.UnsignedIntType, null, LiquidTechnologies.Runtime.WhitespaceUtils.WhitespaceRule.Collapse, "", -1, -1, "", "", "", "", -1, -1, -1, null)]
		public global::System.UInt32 Key {
			get
			{
				if (m_IsValidKey == false) throw new LiquidTechnologies.Runtime.LtInvalidStateException("The Property Key is not valid. Set KeyValid = true");
				return this.m_Key;
			}
			set
			{
				// A UInt32 needs no whitespace handling, so the value is stored as given and Key
				// is marked present.
				m_IsValidKey = true;
				System.UInt32 newValue = value;
				m_Key = newValue;
				NotifyPropertyChanged("Key");
			}
		}
		/// <summary>Gets or sets the validity of the member variable for the Key property.</summary>
		/// <remarks>Setting this property to false invalidates the value of the underlying member
		///  <para/> variable and should be used if the value is not in the document.
		///  <para/> - This will prevent this value from being serialized into XML.
		///  <para/> - If the validity is then changed to true, the value of the property will be
		///  <para/> the default value as defined by the schema.  If there is no default value,
		///  <para/> the value will be set to what ever 0, false, Empty, MinValue for the various properties.</remarks>
		public System.Boolean IsValidKey
		{
			get
			{
				return m_IsValidKey;
			}
			set
			{
				if (m_IsValidKey != value)
				{
					// Any flip of validity resets Key to 0, so re-enabling it reads 0, not the
					// earlier key.
					m_Key = 0;
				}
				m_IsValidKey = value;
			}
		}
		/// <summary> Gets or sets the MediaFileName attribute property.</summary>
		/// <remarks>Throws an LtInvalidStateException if the IsValidMediaFileName property is not true when this property is
		/// accessed.  This prevents errors due to references to elements or attributes that
		/// are not in the document.  Setting this property automatically sets the IsValidMediaFileName property to true.
		///  <para/> This documentation for the MediaFileName property is generated from the underlying schema:
		///  <para/> &#xA-; <b>Target Namespace:</b> .
		///  <para/> &#xA-; <b>Optionality:</b> Optional.
		///  <para/> &#xA-; <b>Fixed:</b> false.
		///  <para/> &#xA-; <b>Default:</b> .
		///  <para/> &#xA-; <b>Documentation:</b> .
		///  <para/> &#xA-; <b>External generated comments:</b> null.</remarks>
		[global::LiquidTechnologies.Runtime.AttributeInfoPrimitiveAttribute("MediaFileName", "", "IsValidMediaFileName", LiquidTechnologies.Runtime.Conversions.ConversionType.StringType, null, LiquidTechnologies.Runtime.WhitespaceUtils.WhitespaceRule.Preserve, "", -1, -1, "", "", "", "", -1, -1, -1, null)]
		public global::System.String MediaFileName {
			get
			{
				if (m_IsValidMediaFileName == false) throw new LiquidTechnologies.Runtime.LtInvalidStateException("The Property MediaFileName is not valid. Set MediaFileNameValid = true");
				return this.m_MediaFileName;
			}
			set
			{
				value = LiquidTechnologies.Runtime.WhitespaceUtils.Preserve(value);
				m_IsValidMediaFileName = true;
				System.String newValue = value;
				m_MediaFileName = newValue;
				NotifyPropertyChanged("MediaFileName");
			}
		}
		/// <summary>Gets or sets the validity of the member variable for the MediaFileName property.</summary>
		/// <remarks>Setting this property to false invalidates the value of the underlying member
		///  <para/> variable and should be used if the value is not in the document.
		///  <para/> - This will prevent this value from being serialized into XML.
		///  <para/> - If the validity is then changed to true, the value of the property will be
		///  <para/> the default value as defined by the schema.  If there is no default value,
		///  <para/> the value will be set to what ever 0, false, Empty, MinValue for the various properties.</remarks>
		public System.Boolean IsValidMediaFileName
		{
			get
			{
				return m_IsValidMediaFileName;
			}
			set
			{
				if (m_IsValidMediaFileName != value)
				{
					m_MediaFileName = "";
				}
				m_IsValidMediaFileName = value;
			}
		}
		/// <summary> Gets or sets the MediaHeight attribute property.</summary>
		/// <remarks>Throws an LtInvalidStateException if the IsValidMediaHeight property is not true when this property is
		/// accessed.  This prevents errors due to references to elements or attributes that
		/// are not in the document.  Setting this property automatically sets the IsValidMediaHeight property to true.
		///  <para/> This documentation for the MediaHeight property is generated from the underlying schema:
		///  <para/> &#xA-; <b>Target Namespace:</b> .
		///  <para/> &#xA-; <b>Optionality:</b> Optional.
		///  <para/> &#xA-; <b>Fixed:</b> false.
		///  <para/> &#xA-; <b>Default:</b> .
		///  <para/> &#xA-; <b>Documentation:</b> .
		///  <para/> &#xA-; <b>External generated comments:</b> null.</remarks>
		[global::LiquidTechnologies.Runtime.AttributeInfoPrimitiveAttribute("MediaHeight", "", "IsValidMediaHeight", LiquidTechnologies.Runtime.Conversions.ConversionType.UnsignedIntType, null, LiquidTechnologies.Runtime.WhitespaceUtils.WhitespaceRule.Collapse, "", -1, -1, "", "", "", "", -1, -1, -1, null)]
		public global::System.UInt32 MediaHeight {
			get
			{
				if (m_IsValidMediaHeight == false) throw new LiquidTechnologies.Runtime.LtInvalidStateException("The Property MediaHeight is not valid. Set MediaHeightValid = true");
				return this.m_MediaHeight;
			}
			set
			{
				m_IsValidMediaHeight = true;
				System.UInt32 newValue = value;
				m_MediaHeight = newValue;
				NotifyPropertyChanged("MediaHeight");
			}
		}
		/// <summary>Gets or sets the validity of the member variable for the MediaHeight property.</summary>
		/// <remarks>Setting this property to false invalidates the value of the underlying member
		///  <para/> variable and should be used if the value is not in the document.
		///  <para/> - This will prevent this value from being serialized into XML.
		///  <para/> - If the validity is then changed to true, the value of the property will be
		///  <para/> the default value as defined by the schema.  If there is no default value,
		///  <para/> the value will be set to what ever 0, false, Empty, MinValue for the various properties.</remarks>
		public System.Boolean IsValidMediaHeight
		{
			get
			{
				return m_IsValidMediaHeight;
			}
			set
			{
				if (m_IsValidMediaHeight != value)
				{
					m_MediaHeight = 0;
				}
				m_IsValidMediaHeight = value;
			}
		}
		/// <summary> Gets or sets the MediaWidth attribute property.</summary>
		/// <remarks>Throws an LtInvalidStateException if the IsValidMediaWidth property is not true when this property is
		/// accessed.  This prevents errors due to references to elements or attributes that
		/// are not in the document.  Setting this property automatically sets the IsValidMediaWidth property to true.
		///  <para/> This documentation for the MediaWidth property is generated from the underlying schema:
		///  <para/> &#xA-; <b>Target Namespace:</b> .
		///  <para/> &#xA-; <b>Optionality:</b> Optional.
		///  <para/> &#xA-; <b>Fixed:</b> false.
		///  <para/> &#xA-; <b>Default:</b> .
		///  <para/> &#xA-; <b>Documentation:</b> .
		///  <para/> &#xA-; <b>External generated comments:</b> null.</remarks>
		[global::LiquidTechnologies.Runtime.AttributeInfoPrimitiveAttribute("MediaWidth", "", "IsValidMediaWidth", LiquidTechnologies.Runtime.Conversions.ConversionType.UnsignedIntType, null, LiquidTechnologies.Runtime.WhitespaceUtils.WhitespaceRule.Collapse, "", -1, -1, "", "", "", "", -1, -1, -1, null)]
		public global::System.UInt32 MediaWidth {
			get
			{
				if (m_IsValidMediaWidth == false) throw new LiquidTechnologies.Runtime.LtInvalidStateException("The Property MediaWidth is not valid. Set MediaWidthValid = true");
				return this.m_MediaWidth;
			}
			set
			{
				m_IsValidMediaWidth = true;
				System.UInt32 newValue = value;
				m_MediaWidth = newValue;
				NotifyPropertyChanged("MediaWidth");
			}
		}
		/// <summary>Gets or sets the validity of the member variable for the MediaWidth property.</summary>
		/// <remarks>Setting this property to false invalidates the value of the underlying member
		///  <para/> variable and should be used if the value is not in the document.
		///  <para/> - This will prevent this value from being serialized into XML.
		///  <para/> - If the validity is then changed to true, the value of the property will be
		///  <para/> the default value as defined by the schema.  If there is no default value,
		///  <para/> the value will be set to what ever 0, false, Empty, MinValue for the various properties.</remarks>
		public System.Boolean IsValidMediaWidth
		{
			get
			{
				return m_IsValidMediaWidth;
			}
			set
			{
				if (m_IsValidMediaWidth != value)
				{
					m_MediaWidth = 0;
				}
				m_IsValidMediaWidth = value;
			}
		}
		#endregion

		#region XmlElementInfo
		/// <summary> Gets or sets the Keywords element property.</summary>
		/// <remarks>null can be passed in to remove this element.
		///  <para/> This documentation for the Keywords property is generated from the underlying schema:
		///  <para/> &#xA-; <b>Target Namespace:</b> .
		///  <para/> &#xA-; <b>Data type for this element:</b> KeywordsType.
		///  <para/> &#xA-; <b>Optionality:</b> Optional.
		///  <para/> &#xA-; <b>Fixed:</b> false.
		///  <para/> &#xA-; <b>Default:</b> .
		///  <para/> &#xA-; <b>Documentation:</b> .
		///  <para/> &#xA-; <b>External generated comments:</b> null.</remarks>
		[global::LiquidTechnologies.Runtime.ElementInfoSeqClsOptAttribute("Keywords", "", LiquidTechnologies.Runtime.XmlObjectBase.XmlElementType.Element, typeof(KeywordsType))]
		public KeywordsType Keywords {
			get
			{
				return m_Keywords;
			}
			set
			{
				// Passing null removes the element. Any other value is renamed to Keywords via
				// SetElementName before it is stored. The reference itself is kept, so later edits
				// to the passed object show through this property.
				if (value == null)
				{
					m_Keywords = null;
				}
				else
				{
					// The rename happens before the assignment, so the stored child always carries
					// the element name of the property that holds it.
					SetElementName(value, @"Keywords");
					m_Keywords = value;
				}
				NotifyPropertyChanged("Keywords");
			}
		}
		/// <summary> Gets or sets the Roles element property.</summary>
		/// <remarks>null can be passed in to remove this element.
		///  <para/> This documentation for the Roles property is generated from the underlying schema:
		///  <para/> &#xA-; <b>Target Namespace:</b> .
		///  <para/> &#xA-; <b>Data type for this element:</b> RolesType.
		///  <para/> &#xA-; <b>Optionality:</b> Optional.
		///  <para/> &#xA-; <b>Fixed:</b> false.
		///  <para/> &#xA-; <b>Default:</b> .
		///  <para/> &#xA-; <b>Documentation:</b> .
		///  <para/> &#xA-; <b>External generated comments:</b> null.</remarks>
		[global::LiquidTechnologies.Runtime.ElementInfoSeqClsOptAttribute("Roles", "", LiquidTechnologies.Runtime.XmlObjectBase.XmlElementType.Element, typeof(RolesType))]
		public RolesType Roles {
			get
			{
				return m_Roles;
			}
			set
			{
				if (value == null)
				{
					m_Roles = null;
				}
				else
				{
					// As with Keywords, a non-null value is renamed to Roles before it is stored,
					// and null removes the element.
					SetElementName(value, @"Roles");
					m_Roles = value;
				}
				NotifyPropertyChanged("Roles");
			}
		}
		/// <summary> Gets or sets the InstructorProperties element property.</summary>
		/// <remarks>null can be passed in to remove this element.
		///  <para/> This documentation for the InstructorProperties property is generated from the underlying schema:
		///  <para/> &#xA-; <b>Target Namespace:</b> .
		///  <para/> &#xA-; <b>Data type for this element:</b> InstructorPropertiesType.
		///  <para/> &#xA-; <b>Optionality:</b> Optional.
		///  <para/> &#xA-; <b>Fixed:</b> false.
		///  <para/> &#xA-; <b>Default:</b> .
		///  <para/> &#xA-; <b>Documentation:</b> .
		///  <para/> &#xA-; <b>External generated comments:</b> null.</remarks>
		[global::LiquidTechnologies.Runtime.ElementInfoSeqClsOptAttribute("InstructorProperties", "", LiquidTechnologies.Runtime.XmlObjectBase.XmlElementType.Element, typeof(InstructorPropertiesType))]
		public InstructorPropertiesType InstructorProperties {
			get
			{
				return m_InstructorProperties;
			}
			set
			{
				if (value == null)
				{
					m_InstructorProperties = null;
				}
				else
				{
					// A non-null value is renamed to InstructorProperties before it is stored, and
					// null removes the element.
					SetElementName(value, @"InstructorProperties");
					m_InstructorProperties = value;
				}
				NotifyPropertyChanged("InstructorProperties");
			}
		}
		/// <summary> Gets or sets the LogMessage element property.</summary>
		/// <remarks>null can be passed in to remove this element.
		///  <para/> This documentation for the LogMessage property is generated from the underlying schema:
		///  <para/> &#xA-; <b>Target Namespace:</b> .
		///  <para/> &#xA-; <b>Data type for this element:</b> TranslatableStringType.
		///  <para/> &#xA-; <b>Optionality:</b> Optional.
		///  <para/> &#xA-; <b>Fixed:</b> false.
		///  <para/> &#xA-; <b>Default:</b> .
		///  <para/> &#xA-; <b>Documentation:</b> .
		///  <para/> &#xA-; <b>External generated comments:</b> null.</remarks>
		[global::LiquidTechnologies.Runtime.ElementInfoSeqClsOptAttribute("LogMessage", "", LiquidTechnologies.Runtime.XmlObjectBase.XmlElementType.Element, typeof(TranslatableStringType))]
		public TranslatableStringType LogMessage {
			get
			{
				return m_LogMessage;
			}
			set
			{
				if (value == null)
				{
					m_LogMessage = null;
				}
				else
				{
					// LogMessage and Explanation share the type TranslatableStringType. The rename
					// is what tells them apart, so an object moved between the two properties
					// takes the name of the last one assigned.
					SetElementName(value, @"LogMessage");
					m_LogMessage = value;
				}
				NotifyPropertyChanged("LogMessage");
			}
		}
		/// <summary> Gets or sets the FilterTag attribute property.</summary>
		/// <remarks>Throws an LtInvalidStateException if the IsValidFilterTag property is not true when this property is
		/// accessed.  This prevents errors due to references to elements or attributes that
		/// are not in the document.  Setting this property automatically sets the IsValidFilterTag property to true.</remarks>
		[global::LiquidTechnologies.Runtime.AttributeInfoPrimitiveAttribute("FilterTag", "", "IsValidFilterTag", LiquidTechnologies.Runtime.Conversions.ConversionType.StringType, null, LiquidTechnologies.Runtime.WhitespaceUtils.WhitespaceRule.Preserve, "", -1, -1, "", "", "", "", -1, -1, -1, null)]
		public global::System.String FilterTag
		{
			get
			{
				if (m_IsValidFilterTag == false) throw new LiquidTechnologies.Runtime.LtInvalidStateException("The Property FilterTag is not valid. Set FilterTagValid = true");
				return this.m_FilterTag;
			}
			set
			{
				value = LiquidTechnologies.Runtime.WhitespaceUtils.Preserve(value);
				// As with the other optional strings, any assignment marks FilterTag present, even
				// an empty one.
				m_IsValidFilterTag = true;
				System.String newValue = value;
				m_FilterTag = newValue;
				NotifyPropertyChanged("FilterTag");
			}
		}
		/// <summary>Gets or sets the validity of the FilterTag property.</summary>
		/// <remarks>Setting this property to false invalidates the value of the underlying member
		///  <para/> variable and should be used if the value is not in the document.
		///  <para/> - This will prevent this value from being serialized into XML.
		///  <para/> - If the validity is then changed to true, the value of the property will be
		///  <para/> the default value as defined by the schema.  If there is no default value,
		///  <para/> the value will be set to what ever 0, false, Empty, MinValue for the various properties.</remarks>
		public System.Boolean IsValidFilterTag
		{
			get
			{
				return m_IsValidFilterTag;
			}
			set
			{
				// Only a real change of validity resets FilterTag to "". This setter raises no
				// notification.
				if (m_IsValidFilterTag != value)
				{
					m_FilterTag = "";
				}
				m_IsValidFilterTag = value;
			}
		}
		#endregion

		#region XmlAttributeInfo
		/// <summary> Gets or sets the AllowReportWithoutValue attribute property.</summary>
		/// <remarks>Throws an LtInvalidStateException if the IsValidAllowReportWithoutValue property is not true when this property is
		/// accessed.  This prevents errors due to references to elements or attributes that
		/// are not in the document.  Setting this property automatically sets the IsValidAllowReportWithoutValue property to true.
		///  <para/> This documentation for the AllowReportWithoutValue property is generated from the underlying schema:
		///  <para/> &#xA-; <b>Target Namespace:</b> .
		///  <para/> &#xA-; <b>Optionality:</b> Optional.
		///  <para/> &#xA-; <b>Fixed:</b> false.
		///  <para/> &#xA-; <b>Default:</b> false.
		///  <para/> &#xA-; <b>Documentation:</b> .
		///  <para/> &#xA-; <b>External generated comments:</b> null.</remarks>
		[global::LiquidTechnologies.Runtime.AttributeInfoPrimitiveAttribute("AllowReportWithoutValue", "", "IsValidAllowReportWithoutValue", LiquidTechnologies.Runtime.Conversions.ConversionType.BooleanType, null, LiquidTechnologies.Runtime.WhitespaceUtils.WhitespaceRule.Collapse, "", -1, -1, "", "", "", "", -1, -1, -1, "false")]
		public global::System.Boolean AllowReportWithoutValue {
			get
			{
				// This getter cannot throw on a new object, because Init marks the value valid. It
				// throws only after IsValidAllowReportWithoutValue is set to false.
				if (m_IsValidAllowReportWithoutValue == false) throw new LiquidTechnologies.Runtime.LtInvalidStateException("The Property AllowReportWithoutValue is not valid. Set AllowReportWithoutValueValid = true");
				return this.m_AllowReportWithoutValue;
			}
			set
			{
				m_IsValidAllowReportWithoutValue = true;
				System.Boolean newValue = value;
				m_AllowReportWithoutValue = newValue;
				NotifyPropertyChanged("AllowReportWithoutValue");
			}
		}
		/// <summary>Gets or sets the validity of the member variable for the AllowReportWithoutValue property.</summary>
		/// <remarks>Setting this property to false invalidates the value of the underlying member
		///  <para/> variable and should be used if the value is not in the document.
		///  <para/> - This will prevent this value from being serialized into XML.
		///  <para/> - If the validity is then changed to true, the value of the property will be
		///  <para/> the default value as defined by the schema.  If there is no default value,
		///  <para/> the value will be set to what ever 0, false, Empty, MinValue for the various properties.</remarks>
		public System.Boolean IsValidAllowReportWithoutValue
		{
			get
			{
				return m_IsValidAllowReportWithoutValue;
			}
			set
			{
				// Any flip of validity, in either direction, restores the schema default false
				// rather than the previous value. This keeps re-enabling consistent with the
				// "false" default in the attribute declaration.
				if (m_IsValidAllowReportWithoutValue != value)
				{
					m_AllowReportWithoutValue = global::LiquidTechnologies.Runtime.Conversions.booleanFromString("false", LiquidTechnologies.Runtime.WhitespaceUtils.WhitespaceRule.Collapse);
				}
				m_IsValidAllowReportWithoutValue = value;
			}
		}
		/// <summary> Gets or sets the ShowAsSimple attribute property.</summary>
		/// <remarks>Throws an LtInvalidStateException if the IsValidShowAsSimple property is not true when this property is
		/// accessed.  This prevents errors due to references to elements or attributes that
		/// are not in the document.  Setting this property automatically sets the IsValidShowAsSimple property to true.
		///  <para/> This documentation for the ShowAsSimple property is generated from the underlying schema:
		///  <para/> &#xA-; <b>Target Namespace:</b> .
		///  <para/> &#xA-; <b>Optionality:</b> Optional.
		///  <para/> &#xA-; <b>Fixed:</b> false.
		///  <para/> &#xA-; <b>Default:</b> false.
		///  <para/> &#xA-; <b>Documentation:</b> .
		///  <para/> &#xA-; <b>External generated comments:</b> null.</remarks>
		[global::LiquidTechnologies.Runtime.AttributeInfoPrimitiveAttribute("ShowAsSimple", "", "IsValidShowAsSimple", LiquidTechnologies.Runtime.Conversions.ConversionType.BooleanType, null, LiquidTechnologies.Runtime.WhitespaceUtils.WhitespaceRule.Collapse, "", -1, -1, "", "", "", "", -1, -1, -1, "false")]
		public global::System.Boolean ShowAsSimple {
			get
			{
				// Like AllowReportWithoutValue, ShowAsSimple starts valid, so this getter throws
				// only after its validity is cleared.
				if (m_IsValidShowAsSimple == false) throw new LiquidTechnologies.Runtime.LtInvalidStateException("The Property ShowAsSimple is not valid. Set ShowAsSimpleValid = true");
				return this.m_ShowAsSimple;
			}
			set
			{
				m_IsValidShowAsSimple = true;
				System.Boolean newValue = value;
				m_ShowAsSimple = newValue;
				NotifyPropertyChanged("ShowAsSimple");
			}
		}
		/// <summary>Gets or sets the validity of the member variable for the ShowAsSimple property.</summary>
		/// <remarks>Setting this property to false invalidates the value of the underlying member
		///  <para/> variable and should be used if the value is not in the document.
		///  <para/> - This will prevent this value from being serialized into XML.
		///  <para/> - If the validity is then changed to true, the value of the property will be
		///  <para/> the default value as defined by the schema.  If there is no default value,
		///  <para/> the value will be set to what ever 0, false, Empty, MinValue for the various properties.</remarks>
		public System.Boolean IsValidShowAsSimple
		{
			get
			{
				return m_IsValidShowAsSimple;
			}
			set
			{
				if (m_IsValidShowAsSimple != value)
				{
					// Any flip of validity restores the schema default false.
					m_ShowAsSimple = global::LiquidTechnologies.Runtime.Conversions.booleanFromString("false", LiquidTechnologies.Runtime.WhitespaceUtils.WhitespaceRule.Collapse);
				}
				m_IsValidShowAsSimple = value;
			}
		}
		/// <summary> Gets or sets the Unit attribute property.</summary>
		/// <remarks>Throws an LtInvalidStateException if the IsValidUnit property is not true when this property is
		/// accessed.  This prevents errors due to references to elements or attributes that
		/// are not in the document.  Setting this property automatically sets the IsValidUnit property to true.
		///  <para/> This documentation for the Unit property is generated from the underlying schema:
		///  <para/> &#xA-; <b>Target Namespace:</b> .
		///  <para/> &#xA-; <b>Optionality:</b> Optional.
		///  <para/> &#xA-; <b>Fixed:</b> false.
		///  <para/> &#xA-; <b>Default:</b> .
		///  <para/> &#xA-; <b>Documentation:</b> .
		///  <para/> &#xA-; <b>External generated comments:</b> null.</remarks>
		[global::LiquidTechnologies.Runtime.AttributeInfoPrimitiveAttribute("Unit", "", "IsValidUnit", LiquidTechnologies.Runtime.Conversions.ConversionType.StringType, null, LiquidTechnologies.Runtime.WhitespaceUtils.WhitespaceRule.Preserve, "", -1, -1, "", "", "", "", -1, -1, -1, null)]
		public global::System.String Unit {
			get
			{
				if (m_IsValidUnit == false) throw new LiquidTechnologies.Runtime.LtInvalidStateException("The Property Unit is not valid. Set UnitValid = true");
				return this.m_Unit;
			}
			set
			{
				value = LiquidTechnologies.Runtime.WhitespaceUtils.Preserve(value);
				m_IsValidUnit = true;
				System.String newValue = value;
				m_Unit = newValue;
				NotifyPropertyChanged("Unit");
			}
		}
		/// <summary>Gets or sets the validity of the member variable for the Unit property.</summary>
		/// <remarks>Setting this property to false invalidates the value of the underlying member
		///  <para/> variable and should be used if the value is not in the document.
		///  <para/> - This will prevent this value from being serialized into XML.
		///  <para/> - If the validity is then changed to true, the value of the property will be
		///  <para/> the default value as defined by the schema.  If there is no default value,
		///  <para/> the value will be set to what ever 0, false, Empty, MinValue for the various properties.</remarks>
		public System.Boolean IsValidUnit
		{
			get
			{
				return m_IsValidUnit;
			}
			set
			{
				// Only a real change of validity resets Unit to "".
				if (m_IsValidUnit != value)
				{
					m_Unit = "";
				}
				m_IsValidUnit = value;
			}
		}
		/// <summary> Gets or sets the UnsetEvent element property.</summary>
		/// <remarks>null can be passed in to remove this element.
		///  <para/> This documentation for the UnsetEvent property is generated from the underlying schema:
		///  <para/> &#xA-; <b>Target Namespace:</b> .
		///  <para/> &#xA-; <b>Data type for this element:</b> UnsetEventType.
		///  <para/> &#xA-; <b>Optionality:</b> Optional.
		///  <para/> &#xA-; <b>Fixed:</b> false.
		///  <para/> &#xA-; <b>Default:</b> .
		///  <para/> &#xA-; <b>Documentation:</b> .
		///  <para/> &#xA-; <b>External generated comments:</b> null.</remarks>
		[global::LiquidTechnologies.Runtime.ElementInfoSeqClsOptAttribute("UnsetEvent", "", LiquidTechnologies.Runtime.XmlObjectBase.XmlElementType.Element, typeof(UnsetEventType))]
		public UnsetEventType UnsetEvent {
			get
			{
				return m_UnsetEvent;
			}
			set
			{
				if (value == null)
				{
					m_UnsetEvent = null;
				}
				else
				{
					// A non-null value is renamed to UnsetEvent before it is stored, and null
					// removes the element.
					SetElementName(value, @"UnsetEvent");
					m_UnsetEvent = value;
				}
				NotifyPropertyChanged("UnsetEvent");
			}
		}
		/// <summary> Gets or sets the PreselectedValue attribute property.</summary>
		/// <remarks>Throws an LtInvalidStateException if the IsValidPreselectedValue property is not true when this property is
		/// accessed.  This prevents errors due to references to elements or attributes that
		/// are not in the document.  Setting this property automatically sets the IsValidPreselectedValue property to true.
		///  <para/> This documentation for the PreselectedValue property is generated from the underlying schema:
		///  <para/> &#xA-; <b>Target Namespace:</b> .
		///  <para/> &#xA-; <b>Optionality:</b> Optional.
		///  <para/> &#xA-; <b>Fixed:</b> false.
		///  <para/> &#xA-; <b>Default:</b> .
		///  <para/> &#xA-; <b>Documentation:</b> .
		///  <para/> &#xA-; <b>External generated comments:</b> null.</remarks>
		[global::LiquidTechnologies.Runtime.AttributeInfoPrimitiveAttribute("PreselectedValue", "", "IsValidPreselectedValue", LiquidTechnologies.Runtime.Conversions.ConversionType.DoubleType, null, LiquidTechnologies.Runtime.WhitespaceUtils.WhitespaceRule.Collapse, "", -1, -1, "", "", "", "", -1, -1, -1, null)]
		public global::System.Double PreselectedValue {
			get
			{
				// PreselectedValue has no schema default, so reading it before it is set throws.
				if (m_IsValidPreselectedValue == false) throw new LiquidTechnologies.Runtime.LtInvalidStateException("The Property PreselectedValue is not valid. Set PreselectedValueValid = true");
				return this.m_PreselectedValue;
			}
			set
			{
				// Any double is accepted here, including NaN and values outside MinValue and
				// MaxValue.
				m_IsValidPreselectedValue = true;
				System.Double newValue = value;
				m_PreselectedValue = newValue;
				NotifyPropertyChanged("PreselectedValue");
			}
		}
		/// <summary>Gets or sets the validity of the member variable for the PreselectedValue property.</summary>
		/// <remarks>Setting this property to false invalidates the value of the underlying member
		///  <para/> variable and should be used if the value is not in the document.
		///  <para/> - This will prevent this value from being serialized into XML.
		///  <para/> - If the validity is then changed to true, the value of the property will be
		///  <para/> the default value as defined by the schema.  If there is no default value,
		///  <para/> the value will be set to what ever 0, false, Empty, MinValue for the various properties.</remarks>
		public System.Boolean IsValidPreselectedValue
		{
			get
			{
				return m_IsValidPreselectedValue;
			}
			set
			{
				if (m_IsValidPreselectedValue != value)
				{
					// Any flip of validity resets the value to 0, so re-enabling PreselectedValue
					// reads 0, not the earlier value.
					m_PreselectedValue = 0;
				}
				m_IsValidPreselectedValue = value;
			}
		}
		/// <summary> Gets or sets the MaxValue attribute property.</summary>
		/// <remarks>This documentation for the MaxValue property is generated from the underlying schema:
		///  <para/> &#xA-; <b>Target Namespace:</b> .
		///  <para/> &#xA-; <b>Optionality:</b> Required.
		///  <para/> &#xA-; <b>Fixed:</b> false.
		///  <para/> &#xA-; <b>Default:</b> .
		///  <para/> &#xA-; <b>Documentation:</b> .
		///  <para/> &#xA-; <b>External generated comments:</b> null.</remarks>
		[global::LiquidTechnologies.Runtime.AttributeInfoPrimitiveAttribute("MaxValue", "", LiquidTechnologies.Runtime.Conversions.ConversionType.DoubleType, null, LiquidTechnologies.Runtime.WhitespaceUtils.WhitespaceRule.Collapse, "", -1, -1, "", "", "", "", -1, -1, -1, null)]
		public global::System.Double MaxValue {
			get
			{
				// Always returns a value, 0 if MaxValue was never set, because no validity flag
				// guards it.
				return this.m_MaxValue;
			}
			set
			{
				// Any double is stored as given, with no comparison against MinValue.
				System.Double newValue = value;
				m_MaxValue = newValue;
				NotifyPropertyChanged("MaxValue");
			}
		}
		/// <summary> Gets or sets the MinValue attribute property.</summary>
		/// <remarks>This documentation for the MinValue property is generated from the underlying schema:
		///  <para/> &#xA-; <b>Target Namespace:</b> .
		///  <para/> &#xA-; <b>Optionality:</b> Required.
		///  <para/> &#xA-; <b>Fixed:</b> false.
		///  <para/> &#xA-; <b>Default:</b> .
		///  <para/> &#xA-; <b>Documentation:</b> .
		///  <para/> &#xA-; <b>External generated comments:</b> null.</remarks>
		[global::LiquidTechnologies.Runtime.AttributeInfoPrimitiveAttribute("MinValue", "", LiquidTechnologies.Runtime.Conversions.ConversionType.DoubleType, null, LiquidTechnologies.Runtime.WhitespaceUtils.WhitespaceRule.Collapse, "", -1, -1, "", "", "", "", -1, -1, -1, null)]
		public global::System.Double MinValue {
			get
			{
				return this.m_MinValue;
			}
			set
			{
				// Any double is stored as given, with no comparison against MaxValue.
				System.Double newValue = value;
				m_MinValue = newValue;
				NotifyPropertyChanged("MinValue");
			}
		}
		/// <summary> Gets or sets the StepSize attribute property.</summary>
		/// <remarks>Throws an LtInvalidStateException if the IsValidStepSize property is not true when this property is
		/// accessed.  This prevents errors due to references to elements or attributes that
		/// are not in the document.  Setting this property automatically sets the IsValidStepSize property to true.
		///  <para/> This documentation for the StepSize property is generated from the underlying schema:
		///  <para/> &#xA-; <b>Target Namespace:</b> .
		///  <para/> &#xA-; <b>Optionality:</b> Optional.
		///  <para/> &#xA-; <b>Fixed:</b> false.
		///  <para/> &#xA-; <b>Default:</b> 1.
		///  <para/> &#xA-; <b>Documentation:</b> .
		///  <para/> &#xA-; <b>External generated comments:</b> null.</remarks>
		[global::LiquidTechnologies.Runtime.AttributeInfoPrimitiveAttribute("StepSize", "", "IsValidStepSize", LiquidTechnologies.Runtime.Conversions.ConversionType.DoubleType, null, LiquidTechnologies.Runtime.WhitespaceUtils.WhitespaceRule.Collapse, "", -1, -1, "", "", "", "", -1, -1, -1, "1")]
		public global::System.Double StepSize {
			get
			{
				// StepSize starts valid at 1, so this getter throws only after IsValidStepSize is
				// set to false.
				if (m_IsValidStepSize == false) throw new LiquidTechnologies.Runtime.LtInvalidStateException("The Property StepSize is not valid. Set StepSizeValid = true");
				return this.m_StepSize;
			}
			set
			{
				// Any double is accepted, including 0, negative values and NaN.
				m_IsValidStepSize = true;
				System.Double newValue = value;
				m_StepSize = newValue;
				NotifyPropertyChanged("StepSize");
			}
		}
		/// <summary>Gets or sets the validity of the member variable for the StepSize property.</summary>
		/// <remarks>Setting this property to false invalidates the value of the underlying member
		///  <para/> variable and should be used if the value is not in the document.
		///  <para/> - This will prevent this value from being serialized into XML.
		///  <para/> - If the validity is then changed to true, the value of the property will be
		///  <para/> the default value as defined by the schema.  If there is no default value,
		///  <para/> the value will be set to what ever 0, false, Empty, MinValue for the various properties.</remarks>
		public System.Boolean IsValidStepSize
		{
			get
			{
				return m_IsValidStepSize;
			}
			set
			{
				// Any flip of validity restores the schema default of 1, so clearing StepSize and
				// then re-enabling it gives 1, not 0 and not the earlier step.
				if (m_IsValidStepSize != value)
				{
					m_StepSize = global::LiquidTechnologies.Runtime.Conversions.r8FromString("1", LiquidTechnologies.Runtime.WhitespaceUtils.WhitespaceRule.Collapse);
				}
				m_IsValidStepSize = value;
			}
		}
		#endregion

		#region XmlElementInfo
		/// <summary> Gets or sets the Explanation element property.</summary>
		/// <remarks>null can be passed in to remove this element.
		///  <para/> This documentation for the Explanation property is generated from the underlying schema:
		///  <para/> &#xA-; <b>Target Namespace:</b> .
		///  <para/> &#xA-; <b>Data type for this element:</b> TranslatableStringType.
		///  <para/> &#xA-; <b>Optionality:</b> Optional.
		///  <para/> &#xA-; <b>Fixed:</b> false.
		///  <para/> &#xA-; <b>Default:</b> .
		///  <para/> &#xA-; <b>Documentation:</b> .
		///  <para/> &#xA-; <b>External generated comments:</b> null.</remarks>
		[global::LiquidTechnologies.Runtime.ElementInfoSeqClsOptAttribute("Explanation", "", LiquidTechnologies.Runtime.XmlObjectBase.XmlElementType.Element, typeof(TranslatableStringType))]
		public TranslatableStringType Explanation {
			get
			{
				return m_Explanation;
			}
			set
			{
				if (value == null)
				{
					m_Explanation = null;
				}
				else
				{
					// A non-null value is renamed to Explanation before it is stored, and null
					// removes the element.
					SetElementName(value, @"Explanation");
					m_Explanation = value;
				}
				NotifyPropertyChanged("Explanation");
			}
		}
		#endregion

        #region Generated Support Methods
        /// <summary>
        /// Returns the same namespace as TargetNamespace, and the two must stay in step.
        /// </summary>
        public override string Namespace
        {
            get
            {
                return "http://www.zalrevel.com/Scenario";
            }
        }

        /// <summary>
        /// This type is its own base object, so it returns itself.
        /// </summary>
        public override LiquidTechnologies.Runtime.XmlObjectBase GetBase()
        {
            return this;
        }
        #endregion
    }
    #endregion

#pragma warning restore 219
}
