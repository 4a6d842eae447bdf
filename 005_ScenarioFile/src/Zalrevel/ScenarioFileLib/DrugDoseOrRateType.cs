/*
 * Holds two data types of a scenario document that the LiquidTechnologies runtime reads and writes
 * as XML: a dose-or-rate description with default, limit, conversion and display values, and a
 * drug event with descriptive attributes, optional child elements and a collection of
 * DrugAdminType items. Each constructor sets the element name and then calls Init, which builds
 * the default state; Clone copies that state into a new instance built with the same element name.
 * An optional attribute is a value field plus an IsValid flag. Setting the property marks it
 * valid, its getter throws LtInvalidStateException while the flag is false, and changing the flag
 * resets the value to its default. Value setters raise NotifyPropertyChanged on the shared base,
 * but flipping a flag does not.
 */
namespace Zalrevel.ScenarioFileLib
{
    /// <summary>
    /// Describes an amount with default, minimum and maximum values, a conversion factor and a
    /// display precision, plus two optional attributes. The runtime attribute above the class gives
    /// the type name and namespace that the XML runtime uses for this class.
    /// </summary>
    [LiquidTechnologies.Runtime.XmlObjectInfoAttribute(LiquidTechnologies.Runtime.XmlObjectBase.XmlElementGroupType.WithoutGroup, LiquidTechnologies.Runtime.XmlObjectBase.XmlElementType.NamespaceBaseElement, "DrugDoseOrRateType", "http://www.zalrevel.com/Scenario", true, false, false)]
    public class DrugDoseOrRateType : Zalrevel.ScenarioFile.XmlCommonBase
    {
        /// <summary>
        /// DefaultValue, MinValue, MaxValue, ConversionFactorToISO and DisplayDecimals have no
        /// IsValid flag, so the 0 that Init stores reads the same as an explicitly set 0 and their
        /// getters never throw.
        /// </summary>
        protected double m_DefaultValue;

        protected double m_MinValue;

        protected double m_MaxValue;

        protected double m_ConversionFactorToISO;

        /// <summary>
        /// Paired with m_IsRelativePatientWeight: while this is false the IsRelativePatientWeight
        /// getter throws instead of returning the stored bool.
        /// </summary>
        protected bool m_IsValidIsRelativePatientWeight;

        protected bool m_IsRelativePatientWeight;

        protected double m_DisplayDecimals;

        /// <summary>
        /// Paired with m_InfusionRateUnit: while this is false the InfusionRateUnit getter throws,
        /// even though the string field itself holds "".
        /// </summary>
        protected bool m_IsValidInfusionRateUnit;

        protected string m_InfusionRateUnit;

        /// <summary>
        /// Uses the type name as the element name, for an instance created on its own rather than
        /// under a parent element.
        /// </summary>
        public DrugDoseOrRateType()
        {
            this._elementName = "DrugDoseOrRateType";
            this.Init();
        }

        /// <summary>
        /// Lets a parent, or Clone, choose the element name under which this instance is written;
        /// Init still runs, so every field starts from its default.
        /// </summary>
        public DrugDoseOrRateType(string elementName)
        {
            this._elementName = elementName;
            this.Init();
        }

        /// <summary>
        /// Sets each field to its default. Constructors call it, so a freshly built instance,
        /// including the one Clone fills, always starts from this state.
        /// </summary>
        protected override void Init()
        {
            // Writes zero to a static field on the Registration class. This happens on every
            // construction and affects all instances, not just this one.
            Zalrevel.ScenarioFile.Registration.iRegistrationIndicator = 0;
            this.m_DefaultValue = 0D;
            this.m_MinValue = 0D;
            this.m_MaxValue = 0D;
            this.m_ConversionFactorToISO = 0D;
            // Parses the literal "false" through the runtime conversion, which gives the same
            // default that the property's runtime attribute declares.
            this.m_IsRelativePatientWeight = LiquidTechnologies.Runtime.Conversions.booleanFromString("false", LiquidTechnologies.Runtime.WhitespaceUtils.WhitespaceRule.preserve);
            // This attribute starts valid, so reading IsRelativePatientWeight on a new instance
            // returns false instead of throwing.
            this.m_IsValidIsRelativePatientWeight = true;
            this.m_DisplayDecimals = 0D;
            this.m_InfusionRateUnit = "";
            // InfusionRateUnit starts unset, so its getter throws on a new instance until a value
            // is assigned or IsValidInfusionRateUnit is set to true.
            this.m_IsValidInfusionRateUnit = false;
        }

        /// <summary>
        /// Copies every field, flags included, so an unset optional attribute stays unset in the
        /// copy. No NotifyPropertyChanged is raised because the fields are written directly.
        /// </summary>
        public override object Clone()
        {
            // Passing the current element name keeps the copy under the same element name, even
            // when it differs from "DrugDoseOrRateType".
            DrugDoseOrRateType returnValue = new DrugDoseOrRateType(this._elementName);
            returnValue.m_DefaultValue = this.m_DefaultValue;
            returnValue.m_MinValue = this.m_MinValue;
            returnValue.m_MaxValue = this.m_MaxValue;
            returnValue.m_ConversionFactorToISO = this.m_ConversionFactorToISO;
            returnValue.m_IsRelativePatientWeight = this.m_IsRelativePatientWeight;
            returnValue.m_IsValidIsRelativePatientWeight = this.m_IsValidIsRelativePatientWeight;
            returnValue.m_DisplayDecimals = this.m_DisplayDecimals;
            // Strings are immutable, so sharing the reference between original and copy is enough;
            // a later set on either one replaces only that instance's reference.
            returnValue.m_InfusionRateUnit = this.m_InfusionRateUnit;
            returnValue.m_IsValidInfusionRateUnit = this.m_IsValidInfusionRateUnit;
            return returnValue;
        }

        // Summary:
        //     this is the target namespace for the schema. If this to an empty string the
        //     schema does not have a target
        protected override string TargetNamespace
        {
            get
            {
                return "http://www.zalrevel.com/Scenario";
            }
        }

        // Summary:
        //     Type safe property to get/set the DefaultValue Attribute
        [LiquidTechnologies.Runtime.AttributeInfoPrimitiveAttribute("DefaultValue", "", LiquidTechnologies.Runtime.Conversions.ConversionType.typePol_Double, null, LiquidTechnologies.Runtime.WhitespaceUtils.WhitespaceRule.preserve, "", -1L, -1L, "", "", "", "", -1L, -1L, -1L, null)]
        public double DefaultValue
        {
            get
            {
                return this.m_DefaultValue;
            }
            set
            {
                // The value is stored as given. Nothing here compares it with MinValue or
                // MaxValue, so a default outside the limits is kept.
                this.m_DefaultValue = value;
                base.NotifyPropertyChanged("DefaultValue");
            }
        }

        // Summary:
        //     Type safe property to get/set the MinValue Attribute
        [LiquidTechnologies.Runtime.AttributeInfoPrimitiveAttribute("MinValue", "", LiquidTechnologies.Runtime.Conversions.ConversionType.typePol_Double, null, LiquidTechnologies.Runtime.WhitespaceUtils.WhitespaceRule.preserve, "", -1L, -1L, "", "", "", "", -1L, -1L, -1L, null)]
        public double MinValue
        {
            get
            {
                return this.m_MinValue;
            }
            set
            {
                // MinValue and MaxValue are independent fields, so a minimum of 10 with a maximum
                // of 5 is stored without complaint.
                this.m_MinValue = value;
                base.NotifyPropertyChanged("MinValue");
            }
        }

        // Summary:
        //     Type safe property to get/set the MaxValue Attribute
        [LiquidTechnologies.Runtime.AttributeInfoPrimitiveAttribute("MaxValue", "", LiquidTechnologies.Runtime.Conversions.ConversionType.typePol_Double, null, LiquidTechnologies.Runtime.WhitespaceUtils.WhitespaceRule.preserve, "", -1L, -1L, "", "", "", "", -1L, -1L, -1L, null)]
        public double MaxValue
        {
            get
            {
                return this.m_MaxValue;
            }
            set
            {
                this.m_MaxValue = value;
                base.NotifyPropertyChanged("MaxValue");
            }
        }

        // Summary:
        //     Type safe property to get/set the ConversionFactorToISO Attribute
        [LiquidTechnologies.Runtime.AttributeInfoPrimitiveAttribute("ConversionFactorToISO", "", LiquidTechnologies.Runtime.Conversions.ConversionType.typePol_Double, null, LiquidTechnologies.Runtime.WhitespaceUtils.WhitespaceRule.preserve, "", -1L, -1L, "", "", "", "", -1L, -1L, -1L, null)]
        public double ConversionFactorToISO
        {
            get
            {
                return this.m_ConversionFactorToISO;
            }
            set
            {
                // Stored as given; 0 is both the Init default and an ordinary value, and no code
                // in this class multiplies by it.
                this.m_ConversionFactorToISO = value;
                base.NotifyPropertyChanged("ConversionFactorToISO");
            }
        }

        // Summary:
        //     Type safe property to get/set the IsRelativePatientWeight Attribute
        [LiquidTechnologies.Runtime.AttributeInfoPrimitiveAttribute("IsRelativePatientWeight", "", "IsValidIsRelativePatientWeight", LiquidTechnologies.Runtime.Conversions.ConversionType.typePol_Boolean, null, LiquidTechnologies.Runtime.WhitespaceUtils.WhitespaceRule.preserve, "", -1L, -1L, "", "", "", "", -1L, -1L, -1L, "false")]
        public bool IsRelativePatientWeight
        {
            get
            {
                // Guards against reading a value that was cleared through
                // IsValidIsRelativePatientWeight = false; the message names the flag differently
                // from the property that actually sets it.
                if (!this.m_IsValidIsRelativePatientWeight)
                {
                    throw new LiquidTechnologies.Runtime.LtInvalidStateException("The Property IsRelativePatientWeight is not valid. Set IsRelativePatientWeightValid = true");
                }
                return this.m_IsRelativePatientWeight;
            }
            set
            {
                // Assigning either true or false marks the attribute present, so explicitly
                // setting false differs from the cleared state even though the stored bool is the
                // same.
                this.m_IsValidIsRelativePatientWeight = true;
                this.m_IsRelativePatientWeight = value;
                base.NotifyPropertyChanged("IsRelativePatientWeight");
            }
        }

        // Summary:
        //     Should only be used by interal methods. Indicates whether the Attribute IsRelativePatientWeight
        //     has a value
        public bool IsValidIsRelativePatientWeight
        {
            get
            {
                return this.m_IsValidIsRelativePatientWeight;
            }
            set
            {
                // Acts only on a real change. Setting the current flag again leaves a stored true
                // untouched, while any change first resets the value to false.
                if (!(value == this.m_IsValidIsRelativePatientWeight))
                {
                    // Example: IsRelativePatientWeight = true, then IsValidIsRelativePatientWeight
                    // = false, then true again: the getter now returns false, not the earlier
                    // true, because each change resets the value.
                    this.m_IsRelativePatientWeight = LiquidTechnologies.Runtime.Conversions.booleanFromString("false", LiquidTechnologies.Runtime.WhitespaceUtils.WhitespaceRule.preserve);
                    this.m_IsValidIsRelativePatientWeight = value;
                }
            }
        }

        // Summary:
        //     Type safe property to get/set the DisplayDecimals Attribute
        [LiquidTechnologies.Runtime.AttributeInfoPrimitiveAttribute("DisplayDecimals", "", LiquidTechnologies.Runtime.Conversions.ConversionType.typePol_Double, null, LiquidTechnologies.Runtime.WhitespaceUtils.WhitespaceRule.preserve, "", -1L, -1L, "", "", "", "", -1L, -1L, -1L, null)]
        public double DisplayDecimals
        {
            get
            {
                return this.m_DisplayDecimals;
            }
            set
            {
                // DisplayDecimals is a double and is stored unrounded, so a value such as 2.5 is
                // kept as is.
                this.m_DisplayDecimals = value;
                base.NotifyPropertyChanged("DisplayDecimals");
            }
        }

        // Summary:
        //     Type safe property to get/set the InfusionRateUnit Attribute
        [LiquidTechnologies.Runtime.AttributeInfoPrimitiveAttribute("InfusionRateUnit", "", "IsValidInfusionRateUnit", LiquidTechnologies.Runtime.Conversions.ConversionType.typePol_String, null, LiquidTechnologies.Runtime.WhitespaceUtils.WhitespaceRule.ignore, "", -1L, -1L, "", "", "", "", -1L, -1L, -1L, null)]
        public string InfusionRateUnit
        {
            get
            {
                // Throws on a new instance, because Init leaves this flag false; assign
                // InfusionRateUnit first or set the flag to true.
                if (!this.m_IsValidInfusionRateUnit)
                {
                    throw new LiquidTechnologies.Runtime.LtInvalidStateException("The Property InfusionRateUnit is not valid. Set InfusionRateUnitValid = true");
                }
                return this.m_InfusionRateUnit;
            }
            set
            {
                // The incoming string goes through WhitespaceUtils.Preserve before it is stored,
                // and the attribute counts as present from this point on.
                value = LiquidTechnologies.Runtime.WhitespaceUtils.Preserve(value);
                this.m_IsValidInfusionRateUnit = true;
                this.m_InfusionRateUnit = value;
                base.NotifyPropertyChanged("InfusionRateUnit");
            }
        }

        // Summary:
        //     Should only be used by interal methods. Indicates whether the Attribute InfusionRateUnit
        //     has a value
        public bool IsValidInfusionRateUnit
        {
            get
            {
                return this.m_IsValidInfusionRateUnit;
            }
            set
            {
                // Setting true from false makes the getter return "" instead of throwing. Setting
                // false discards the stored unit. Repeating the current value changes nothing.
                if (!(value == this.m_IsValidInfusionRateUnit))
                {
                    // Cleared on every change of the flag, so switching it off and on again loses
                    // the previous unit.
                    this.m_InfusionRateUnit = "";
                    this.m_IsValidInfusionRateUnit = value;
                }
            }
        }

        /// <summary>
        /// Returns the same namespace string as TargetNamespace.
        /// </summary>
        public override string Namespace
        {
            get
            {
                return "http://www.zalrevel.com/Scenario";
            }
        }

        // Summary:
        //     Returns the base class of this object. C# assumes that all Liquid-Technologies
        //     classes are derived from one common base. However, liquid-technologies uses
        //     a different base for elements and types so this method can be used to get one
        //     or other depending on which is the appropriate.
        //     This Method should only be used by other liquid-technologies code and the user
        //     should ignore it.
        public override LiquidTechnologies.Runtime.XmlObjectBase GetBase()
        {
            // Returns the instance itself as its runtime base object, because this class derives
            // from that base through XmlCommonBase.
            return this;
        }
    }

    /// <summary>
    /// A drug event made of descriptive attributes (id, alias, language, description, key, media
    /// file and size), optional child elements, two boolean display and reporting switches, and a
    /// list of DrugAdminType entries. It also implements IEventType, IViewItemType and ICloneable.
    /// </summary>
    [LiquidTechnologies.Runtime.XmlObjectInfoAttribute(LiquidTechnologies.Runtime.XmlObjectBase.XmlElementGroupType.WithoutGroup, LiquidTechnologies.Runtime.XmlObjectBase.XmlElementType.NamespaceBaseElement, "DrugEventType", "http://www.zalrevel.com/Scenario", true, true, false)]
    public class DrugEventType : Zalrevel.ScenarioFile.XmlCommonBase, LiquidTechnologies.Runtime.XmlObjectInterface, System.ICloneable, IEventType, IViewItemType
    {
        /// <summary>
        /// Id has no IsValid flag: it starts as "" and its getter never throws. Its runtime
        /// attribute carries the schema namespace, while the other attributes carry "".
        /// </summary>
        protected string m_Id;

        // Summary:
        //     Local Attribute Backing Field
        protected bool m_IsValidAlias;

        // Summary:
        //     Local Attribute Backing Field
        protected string m_Alias;

        // Summary:
        //     Local Attribute Backing Field
        protected bool m_IsValidLang;

        // Summary:
        //     Local Attribute Backing Field
        protected string m_Lang;

        // Summary:
        //     Local Attribute Backing Field
        protected bool m_IsValidDescription;

        // Summary:
        //     Local Attribute Backing Field
        protected string m_Description;

        // Summary:
        //     Local Attribute Backing Field
        protected bool m_IsValidKey;

        // Summary:
        //     Local Attribute Backing Field
        protected uint m_Key;

        // Summary:
        //     Local Attribute Backing Field
        protected bool m_IsValidMediaFileName;

        // Summary:
        //     Local Attribute Backing Field
        protected string m_MediaFileName;

        // Summary:
        //     Local Attribute Backing Field
        protected bool m_IsValidMediaHeight;

        // Summary:
        //     Local Attribute Backing Field
        protected uint m_MediaHeight;

        // Summary:
        //     Local Attribute Backing Field
        protected bool m_IsValidMediaWidth;

        // Summary:
        //     Local Attribute Backing Field
        protected uint m_MediaWidth;

        // Summary:
        //     Local Element Backing Field
        protected KeywordsType m_Keywords;

        // Summary:
        //     Local Element Backing Field
        protected RolesType m_Roles;

        // Summary:
        //     Local Element Backing Field
        protected InstructorPropertiesType m_InstructorProperties;

        // Summary:
        //     Local Element Backing Field
        protected TranslatableStringType m_LogMessage;

        // Summary:
        //     Local Attribute Backing Field
        protected bool m_IsValidShowAsSimple;

        // Summary:
        //     Local Attribute Backing Field
        protected bool m_ShowAsSimple;

        // Summary:
        //     Indicats if AllowReportWithoutValue has a value
        protected bool m_IsValidAllowReportWithoutValue;

        /// <summary>
        /// Paired with m_IsValidAllowReportWithoutValue; the flag, not this bool, decides whether
        /// the getter throws.
        /// </summary>
        protected bool m_AllowReportWithoutValue;

        // Summary:
        //     Local Element Backing Field
        protected Zalrevel.ScenarioFile.XmlObjectCollection<DrugAdminType> m_DrugAdminCol;

        /// <summary>
        /// Uses the type name as the element name; the collection and child references are created
        /// or cleared in Init.
        /// </summary>
        public DrugEventType()
        {
            this._elementName = "DrugEventType";
            this.Init();
        }

        /// <summary>
        /// Clone uses this overload to keep the source's element name.
        /// </summary>
        public DrugEventType(string elementName)
        {
            this._elementName = elementName;
            this.Init();
        }

        /// <summary>
        /// Fixes the starting state: string and numeric attributes unset, child elements null,
        /// ShowAsSimple present as false, and an empty DrugAdmin collection.
        /// AllowReportWithoutValue ends up unset.
        /// </summary>
        protected override void Init()
        {
            Zalrevel.ScenarioFile.Registration.iRegistrationIndicator = 0;
            // Writes zero to a static field shared by all instances, then gives Id an empty value
            // that its getter returns without any check.
            this.m_Id = "";
            // Start Inline initialisation
            // Local Attribute initialisation
            this.m_Alias = "";
            // Each optional attribute starts with an empty or zero value and its flag false, so
            // reading Alias, Lang, Description, Key, MediaFileName, MediaHeight or MediaWidth on a
            // new instance throws.
            this.m_IsValidAlias = false;
            // Local Attribute initialisation
            this.m_Lang = "";
            this.m_IsValidLang = false;
            // Local Attribute initialisation
            this.m_Description = "";
            this.m_IsValidDescription = false;
            // Local Attribute initialisation
            this.m_Key = (uint)0;
            this.m_IsValidKey = false;
            // Local Attribute initialisation
            this.m_MediaFileName = "";
            this.m_IsValidMediaFileName = false;
            // Local Attribute initialisation
            this.m_MediaHeight = (uint)0;
            this.m_IsValidMediaHeight = false;
            // Local Attribute initialisation
            this.m_MediaWidth = (uint)0;
            this.m_IsValidMediaWidth = false;
            // Local Element Initialisation
            this.m_Keywords = null;
            // Local Element Initialisation
            this.m_Roles = null;
            // Local Element Initialisation
            this.m_InstructorProperties = null;
            // The four child elements are optional. Their getters return null until a value is
            // assigned, so callers must check for null before use.
            this.m_LogMessage = null;
            // Local Attribute initialisation
            this.m_ShowAsSimple = LiquidTechnologies.Runtime.Conversions.booleanFromString("false", LiquidTechnologies.Runtime.WhitespaceUtils.WhitespaceRule.preserve);
            // ShowAsSimple starts present, so its getter returns false on a new instance.
            this.m_IsValidShowAsSimple = true;
            // Local Attribute initialisation
            this.m_AllowReportWithoutValue = LiquidTechnologies.Runtime.Conversions.booleanFromString("false", LiquidTechnologies.Runtime.WhitespaceUtils.WhitespaceRule.preserve);
            // This flag is set to false again at the end of Init, after the DrugAdmin collection
            // is created, and that later assignment wins. A new instance therefore reports
            // AllowReportWithoutValue as unset, and its getter throws until a value is assigned.
            this.m_IsValidAllowReportWithoutValue = true;
            // Local Element Initialisation
            this.m_DrugAdminCol = new Zalrevel.ScenarioFile.XmlObjectCollection<DrugAdminType>("DrugAdmin", "", 0, -1, false);
            // End Inline initialisations
            this.m_IsValidAllowReportWithoutValue = false;
        }

        /// <summary>
        /// Makes a deep copy. Attribute values and flags are copied directly, each non-null child
        /// element is cloned, and every DrugAdmin entry is cloned into the copy's own collection.
        /// </summary>
        public override object Clone()
        {
            // The constructor runs Init, so the copy starts with an empty DrugAdmin collection and
            // null children before anything is copied in.
            DrugEventType returnValue = new DrugEventType(this._elementName);
            returnValue.m_Id = this.m_Id;
            returnValue.m_Alias = this.m_Alias;
            returnValue.m_IsValidAlias = this.m_IsValidAlias;
            returnValue.m_Lang = this.m_Lang;
            returnValue.m_IsValidLang = this.m_IsValidLang;
            returnValue.m_Description = this.m_Description;
            returnValue.m_IsValidDescription = this.m_IsValidDescription;
            returnValue.m_Key = this.m_Key;
            returnValue.m_IsValidKey = this.m_IsValidKey;
            returnValue.m_MediaFileName = this.m_MediaFileName;
            returnValue.m_IsValidMediaFileName = this.m_IsValidMediaFileName;
            returnValue.m_MediaHeight = this.m_MediaHeight;
            returnValue.m_IsValidMediaHeight = this.m_IsValidMediaHeight;
            returnValue.m_MediaWidth = this.m_MediaWidth;
            returnValue.m_IsValidMediaWidth = this.m_IsValidMediaWidth;
            // Null is written first, so a missing child in the source stays missing in the copy; a
            // present child is replaced by a clone, never shared.
            returnValue.m_Keywords = null;
            if ((null != (object)this.m_Keywords))
            {
                // Clone returns object, so the cast restores the child's type; two copies never
                // share a child, and editing one does not affect the other.
                returnValue.m_Keywords = ((KeywordsType)this.m_Keywords.Clone());
            }
            returnValue.m_Roles = null;
            if ((null != (object)this.m_Roles))
            {
                returnValue.m_Roles = ((RolesType)this.m_Roles.Clone());
            }
            returnValue.m_InstructorProperties = null;
            if ((null != (object)this.m_InstructorProperties))
            {
                returnValue.m_InstructorProperties = ((InstructorPropertiesType)this.m_InstructorProperties.Clone());
            }
            returnValue.m_LogMessage = null;
            if ((null != (object)this.m_LogMessage))
            {
                returnValue.m_LogMessage = ((TranslatableStringType)this.m_LogMessage.Clone());
            }
            returnValue.m_ShowAsSimple = this.m_ShowAsSimple;
            returnValue.m_IsValidShowAsSimple = this.m_IsValidShowAsSimple;
            returnValue.m_AllowReportWithoutValue = this.m_AllowReportWithoutValue;
            // The flag is copied as is, so a source whose AllowReportWithoutValue was never set
            // produces a copy whose getter also throws.
            returnValue.m_IsValidAllowReportWithoutValue = this.m_IsValidAllowReportWithoutValue;
            // Loop returns local collections
            for (System.UInt64 i = ((System.UInt64)0); i < ((System.UInt64)this.m_DrugAdminCol.Count); i++)
            {
                // Appends clones in index order, which keeps the DrugAdmin order. An empty source
                // collection skips the loop and leaves the copy's collection empty.
                returnValue.m_DrugAdminCol.Add(((DrugAdminType)this.m_DrugAdminCol[((int)i)].Clone()));
            }
            // The copy is detached from the original: later changes to either one's children or
            // collection do not show in the other.
            return returnValue;
        }

        // Summary:
        //     this is the target namespace for the schema. If this to an empty string the
        //     schema does not have a target
        protected override string TargetNamespace
        {
            // Returns the same string as the Namespace property.
            get
            {
                return "http://www.zalrevel.com/Scenario";
            }
        }

        // Summary:
        //     Type safe property to get/set the Id Attribute
        [LiquidTechnologies.Runtime.AttributeInfoPrimitiveAttribute("Id", "http://www.zalrevel.com/Scenario", LiquidTechnologies.Runtime.Conversions.ConversionType.typePol_String, null, LiquidTechnologies.Runtime.WhitespaceUtils.WhitespaceRule.ignore, "", -1L, -1L, "", "", "", "", -1L, -1L, -1L, null)]
        public string Id
        {
            // Always returns a string and never throws, unlike the optional attributes below.
            get
            {
                return this.m_Id;
            }
            set
            {
                // The value passes through WhitespaceUtils.Preserve before it is stored and the
                // change is announced.
                value = LiquidTechnologies.Runtime.WhitespaceUtils.Preserve(value);
                this.m_Id = value;
                base.NotifyPropertyChanged("Id");
            }
        }

        // Summary:
        //     Type safe property to get/set the Alias Attribute
        [LiquidTechnologies.Runtime.AttributeInfoPrimitiveAttribute("Alias", "", "IsValidAlias", LiquidTechnologies.Runtime.Conversions.ConversionType.typePol_String, null, LiquidTechnologies.Runtime.WhitespaceUtils.WhitespaceRule.ignore, "", -1L, -1L, "", "", "", "", -1L, -1L, -1L, null)]
        public string Alias
        {
            get
            {
                // Throws while Alias is unset, which is the state after Init or after IsValidAlias
                // is set to false.
                if (!this.m_IsValidAlias)
                {
                    throw new LiquidTechnologies.Runtime.LtInvalidStateException("The Property Alias is not valid. Set AliasValid = true");
                }
                return this.m_Alias;
            }
            set
            {
                value = LiquidTechnologies.Runtime.WhitespaceUtils.Preserve(value);
                // Any assignment, even "", marks Alias as present.
                this.m_IsValidAlias = true;
                this.m_Alias = value;
                base.NotifyPropertyChanged("Alias");
            }
        }

        // Summary:
        //     Should only be used by interal methods. Indicates whether the Attribute Alias
        //     has a value
        public bool IsValidAlias
        {
            get
            {
                return this.m_IsValidAlias;
            }
            set
            {
                // Changing the flag in either direction clears Alias to "". Setting it to its
                // current value keeps the stored alias.
                if (!(value == this.m_IsValidAlias))
                {
                    this.m_Alias = "";
                    this.m_IsValidAlias = value;
                }
            }
        }

        // Summary:
        //     Type safe property to get/set the Lang Attribute
        [LiquidTechnologies.Runtime.AttributeInfoPrimitiveAttribute("Lang", "", "IsValidLang", LiquidTechnologies.Runtime.Conversions.ConversionType.typePol_String, null, LiquidTechnologies.Runtime.WhitespaceUtils.WhitespaceRule.ignore, "", -1L, -1L, "", "", "", "", -1L, -1L, -1L, null)]
        public string Lang
        {
            get
            {
                // Throws until Lang is assigned or IsValidLang is set to true, in which case it
                // returns "".
                if (!this.m_IsValidLang)
                {
                    throw new LiquidTechnologies.Runtime.LtInvalidStateException("The Property Lang is not valid. Set LangValid = true");
                }
                return this.m_Lang;
            }
            set
            {
                value = LiquidTechnologies.Runtime.WhitespaceUtils.Preserve(value);
                this.m_IsValidLang = true;
                this.m_Lang = value;
                base.NotifyPropertyChanged("Lang");
            }
        }

        // Summary:
        //     Should only be used by interal methods. Indicates whether the Attribute Lang
        //     has a value
        public bool IsValidLang
        {
            get
            {
                return this.m_IsValidLang;
            }
            set
            {
                // Same rule as the other flags: only a change resets Lang to "", and only then is
                // the new flag state stored.
                if (!(value == this.m_IsValidLang))
                {
                    this.m_Lang = "";
                    this.m_IsValidLang = value;
                }
            }
        }

        // Summary:
        //     Type safe property to get/set the Description Attribute
        [LiquidTechnologies.Runtime.AttributeInfoPrimitiveAttribute("Description", "", "IsValidDescription", LiquidTechnologies.Runtime.Conversions.ConversionType.typePol_String, null, LiquidTechnologies.Runtime.WhitespaceUtils.WhitespaceRule.ignore, "", -1L, -1L, "", "", "", "", -1L, -1L, -1L, null)]
        public string Description
        {
            get
            {
                // Throws while Description is unset; a new instance is in that state.
                if (!this.m_IsValidDescription)
                {
                    throw new LiquidTechnologies.Runtime.LtInvalidStateException("The Property Description is not valid. Set DescriptionValid = true");
                }
                return this.m_Description;
            }
            set
            {
                value = LiquidTechnologies.Runtime.WhitespaceUtils.Preserve(value);
                this.m_IsValidDescription = true;
                this.m_Description = value;
                base.NotifyPropertyChanged("Description");
            }
        }

        // Summary:
        //     Should only be used by interal methods. Indicates whether the Attribute Description
        //     has a value
        public bool IsValidDescription
        {
            get
            {
                return this.m_IsValidDescription;
            }
            set
            {
                // Switching the flag on without assigning a value leaves Description as "", which
                // is then read as a real value.
                if (!(value == this.m_IsValidDescription))
                {
                    this.m_Description = "";
                    this.m_IsValidDescription = value;
                }
            }
        }

        // Summary:
        //     Type safe property to get/set the Key Attribute
        [LiquidTechnologies.Runtime.AttributeInfoPrimitiveAttribute("Key", "", "IsValidKey", LiquidTechnologies.Runtime.Conversions.ConversionType.typePol_UInt32, null, LiquidTechnologies.Runtime.WhitespaceUtils.WhitespaceRule.preserve, "", -1L, -1L, "", "", "", "", -1L, -1L, -1L, null)]
        public uint Key
        {
            // Key is a uint, so it cannot hold a negative number, and 0 is a legal key once set.
            get
            {
                if (!this.m_IsValidKey)
                {
                    throw new LiquidTechnologies.Runtime.LtInvalidStateException("The Property Key is not valid. Set KeyValid = true");
                }
                return this.m_Key;
            }
            set
            {
                // Marks Key present before storing it, so Key = 0 reads back as 0 instead of
                // throwing.
                this.m_IsValidKey = true;
                this.m_Key = value;
                base.NotifyPropertyChanged("Key");
            }
        }

        // Summary:
        //     Should only be used by interal methods. Indicates whether the Attribute Key has
        //     a value
        public bool IsValidKey
        {
            get
            {
                return this.m_IsValidKey;
            }
            set
            {
                // Example: Key = 7, then IsValidKey = false makes the getter throw, and IsValidKey
                // = true afterwards returns 0, not 7.
                if (!(value == this.m_IsValidKey))
                {
                    this.m_Key = (uint)0;
                    this.m_IsValidKey = value;
                }
            }
        }

        // Summary:
        //     Type safe property to get/set the MediaFileName Attribute
        [LiquidTechnologies.Runtime.AttributeInfoPrimitiveAttribute("MediaFileName", "", "IsValidMediaFileName", LiquidTechnologies.Runtime.Conversions.ConversionType.typePol_String, null, LiquidTechnologies.Runtime.WhitespaceUtils.WhitespaceRule.ignore, "", -1L, -1L, "", "", "", "", -1L, -1L, -1L, null)]
        public string MediaFileName
        {
            get
            {
                // Throws while MediaFileName is unset. This class does not check that the name
                // points to an existing file.
                if (!this.m_IsValidMediaFileName)
                {
                    throw new LiquidTechnologies.Runtime.LtInvalidStateException("The Property MediaFileName is not valid. Set MediaFileNameValid = true");
                }
                return this.m_MediaFileName;
            }
            set
            {
                value = LiquidTechnologies.Runtime.WhitespaceUtils.Preserve(value);
                this.m_IsValidMediaFileName = true;
                this.m_MediaFileName = value;
                base.NotifyPropertyChanged("MediaFileName");
            }
        }

        // Summary:
        //     Should only be used by interal methods. Indicates whether the Attribute MediaFileName
        //     has a value
        public bool IsValidMediaFileName
        {
            get
            {
                return this.m_IsValidMediaFileName;
            }
            set
            {
                // Any change of the flag clears the file name; repeating the current value does
                // not.
                if (!(value == this.m_IsValidMediaFileName))
                {
                    this.m_MediaFileName = "";
                    this.m_IsValidMediaFileName = value;
                }
            }
        }

        // Summary:
        //     Type safe property to get/set the MediaHeight Attribute
        [LiquidTechnologies.Runtime.AttributeInfoPrimitiveAttribute("MediaHeight", "", "IsValidMediaHeight", LiquidTechnologies.Runtime.Conversions.ConversionType.typePol_UInt32, null, LiquidTechnologies.Runtime.WhitespaceUtils.WhitespaceRule.preserve, "", -1L, -1L, "", "", "", "", -1L, -1L, -1L, null)]
        public uint MediaHeight
        {
            get
            {
                // MediaHeight and MediaWidth have separate flags, so either one can be present
                // without the other.
                if (!this.m_IsValidMediaHeight)
                {
                    throw new LiquidTechnologies.Runtime.LtInvalidStateException("The Property MediaHeight is not valid. Set MediaHeightValid = true");
                }
                return this.m_MediaHeight;
            }
            set
            {
                // Setting any uint, 0 included, marks the height present.
                this.m_IsValidMediaHeight = true;
                this.m_MediaHeight = value;
                base.NotifyPropertyChanged("MediaHeight");
            }
        }

        // Summary:
        //     Should only be used by interal methods. Indicates whether the Attribute MediaHeight
        //     has a value
        public bool IsValidMediaHeight
        {
            get
            {
                return this.m_IsValidMediaHeight;
            }
            set
            {
                // A change of the flag resets the height to 0; the same value leaves it as it is.
                if (!(value == this.m_IsValidMediaHeight))
                {
                    this.m_MediaHeight = (uint)0;
                    this.m_IsValidMediaHeight = value;
                }
            }
        }

        // Summary:
        //     Type safe property to get/set the MediaWidth Attribute
        [LiquidTechnologies.Runtime.AttributeInfoPrimitiveAttribute("MediaWidth", "", "IsValidMediaWidth", LiquidTechnologies.Runtime.Conversions.ConversionType.typePol_UInt32, null, LiquidTechnologies.Runtime.WhitespaceUtils.WhitespaceRule.preserve, "", -1L, -1L, "", "", "", "", -1L, -1L, -1L, null)]
        public uint MediaWidth
        {
            get
            {
                // Throws while MediaWidth is unset, independently of MediaHeight.
                if (!this.m_IsValidMediaWidth)
                {
                    throw new LiquidTechnologies.Runtime.LtInvalidStateException("The Property MediaWidth is not valid. Set MediaWidthValid = true");
                }
                return this.m_MediaWidth;
            }
            set
            {
                this.m_IsValidMediaWidth = true;
                this.m_MediaWidth = value;
                base.NotifyPropertyChanged("MediaWidth");
            }
        }

        // Summary:
        //     Should only be used by interal methods. Indicates whether the Attribute MediaWidth
        //     has a value
        public bool IsValidMediaWidth
        {
            get
            {
                return this.m_IsValidMediaWidth;
            }
            set
            {
                // A change of the flag resets the width to 0 before storing the new flag state.
                if (!(value == this.m_IsValidMediaWidth))
                {
                    this.m_MediaWidth = (uint)0;
                    this.m_IsValidMediaWidth = value;
                }
            }
        }

        /// <summary>
        /// The Keywords, Roles, InstructorProperties and LogMessage setters all follow the same
        /// pattern: null removes the child, and any other value is renamed and stored by reference.
        /// </summary>
        [LiquidTechnologies.Runtime.ElementInfoSeqClsOptAttribute("Keywords", "", LiquidTechnologies.Runtime.XmlObjectBase.XmlElementType.NamespaceBaseElement, typeof(KeywordsType))]
        public KeywordsType Keywords
        {
            get
            {
                return this.m_Keywords;
            }
            set
            {
                // Assigning null removes the optional child; there is no separate IsValid flag for
                // elements, so null is the unset state.
                if ((null == (object)value))
                {
                    this.m_Keywords = null;
                }
                else
                {
                    // Sets the assigned object's element name to "Keywords" before storing it,
                    // because the child must appear under this name in the parent. The caller's
                    // object is changed and shared, not copied.
                    base.SetElementName(value, "Keywords");
                    this.m_Keywords = value;
                }
                // Raised for null and non-null assignments alike, so listeners see removals as
                // well.
                base.NotifyPropertyChanged("Keywords");
            }
        }

        /// <summary>
        /// A RolesType assigned here is renamed to "Roles" and kept by reference, so later changes
        /// through the caller's reference show here too.
        /// </summary>
        [LiquidTechnologies.Runtime.ElementInfoSeqClsOptAttribute("Roles", "", LiquidTechnologies.Runtime.XmlObjectBase.XmlElementType.NamespaceBaseElement, typeof(RolesType))]
        public RolesType Roles
        {
            get
            {
                return this.m_Roles;
            }
            set
            {
                if ((null == (object)value))
                {
                    this.m_Roles = null;
                }
                else
                {
                    base.SetElementName(value, "Roles");
                    this.m_Roles = value;
                }
                base.NotifyPropertyChanged("Roles");
            }
        }

        /// <summary>
        /// The same pattern as the other child elements: the child is renamed to
        /// "InstructorProperties" when set, and null removes it.
        /// </summary>
        [LiquidTechnologies.Runtime.ElementInfoSeqClsOptAttribute("InstructorProperties", "", LiquidTechnologies.Runtime.XmlObjectBase.XmlElementType.NamespaceBaseElement, typeof(InstructorPropertiesType))]
        public InstructorPropertiesType InstructorProperties
        {
            get
            {
                return this.m_InstructorProperties;
            }
            set
            {
                if ((null == (object)value))
                {
                    this.m_InstructorProperties = null;
                }
                else
                {
                    base.SetElementName(value, "InstructorProperties");
                    this.m_InstructorProperties = value;
                }
                base.NotifyPropertyChanged("InstructorProperties");
            }
        }

        /// <summary>
        /// LogMessage holds a TranslatableStringType child; null means the event has no log message
        /// element.
        /// </summary>
        [LiquidTechnologies.Runtime.ElementInfoSeqClsOptAttribute("LogMessage", "", LiquidTechnologies.Runtime.XmlObjectBase.XmlElementType.NamespaceBaseElement, typeof(TranslatableStringType))]
        public TranslatableStringType LogMessage
        {
            get
            {
                return this.m_LogMessage;
            }
            set
            {
                // Clearing to null keeps any earlier LogMessage object unchanged, only detached
                // from this event.
                if ((null == (object)value))
                {
                    this.m_LogMessage = null;
                }
                else
                {
                    base.SetElementName(value, "LogMessage");
                    this.m_LogMessage = value;
                }
                base.NotifyPropertyChanged("LogMessage");
            }
        }

        // Summary:
        //     Type safe property to get/set the ShowAsSimple Attribute
        [LiquidTechnologies.Runtime.AttributeInfoPrimitiveAttribute("ShowAsSimple", "", "IsValidShowAsSimple", LiquidTechnologies.Runtime.Conversions.ConversionType.typePol_Boolean, null, LiquidTechnologies.Runtime.WhitespaceUtils.WhitespaceRule.preserve, "", -1L, -1L, "", "", "", "", -1L, -1L, -1L, "false")]
        public bool ShowAsSimple
        {
            get
            {
                // Returns false on a new instance because Init marks ShowAsSimple present; it
                // throws only after IsValidShowAsSimple is set to false.
                if (!this.m_IsValidShowAsSimple)
                {
                    throw new LiquidTechnologies.Runtime.LtInvalidStateException("The Property ShowAsSimple is not valid. Set ShowAsSimpleValid = true");
                }
                return this.m_ShowAsSimple;
            }
            set
            {
                this.m_IsValidShowAsSimple = true;
                this.m_ShowAsSimple = value;
                base.NotifyPropertyChanged("ShowAsSimple");
            }
        }

        // Summary:
        //     Should only be used by interal methods. Indicates whether the Attribute ShowAsSimple
        //     has a value
        public bool IsValidShowAsSimple
        {
            get
            {
                return this.m_IsValidShowAsSimple;
            }
            set
            {
                // Any change of the flag resets ShowAsSimple to false, so clearing and re-enabling
                // it loses an earlier true.
                if (!(value == this.m_IsValidShowAsSimple))
                {
                    this.m_ShowAsSimple = LiquidTechnologies.Runtime.Conversions.booleanFromString("false", LiquidTechnologies.Runtime.WhitespaceUtils.WhitespaceRule.preserve);
                    this.m_IsValidShowAsSimple = value;
                }
            }
        }

        // Summary:
        //     Type safe property to get/set the AllowReportWithoutValue Attribute
        [LiquidTechnologies.Runtime.AttributeInfoPrimitiveAttribute("AllowReportWithoutValue", "", "IsValidAllowReportWithoutValue", LiquidTechnologies.Runtime.Conversions.ConversionType.typePol_Boolean, null, LiquidTechnologies.Runtime.WhitespaceUtils.WhitespaceRule.preserve, "", -1L, -1L, "", "", "", "", -1L, -1L, -1L, "false")]
        public bool AllowReportWithoutValue
        {
            get
            {
                // Throws on a new instance because Init ends with this flag false, even though the
                // stored bool is already false.
                if (!this.m_IsValidAllowReportWithoutValue)
                {
                    throw new LiquidTechnologies.Runtime.LtInvalidStateException("The Property AllowReportWithoutValue is not valid. Set AllowReportWithoutValueValid = true");
                }
                return this.m_AllowReportWithoutValue;
            }
            set
            {
                this.m_IsValidAllowReportWithoutValue = true;
                this.m_AllowReportWithoutValue = value;
                base.NotifyPropertyChanged("AllowReportWithoutValue");
            }
        }

        // Summary:
        //     Should only be used by interal methods. Indicates whether the Attribute AllowReportWithoutValue
        //     has a value
        public bool IsValidAllowReportWithoutValue
        {
            get
            {
                return this.m_IsValidAllowReportWithoutValue;
            }
            set
            {
                // Setting the flag to true is enough to make the getter return false without
                // assigning a value; a change in either direction resets the bool to false.
                if (!(value == this.m_IsValidAllowReportWithoutValue))
                {
                    this.m_AllowReportWithoutValue = LiquidTechnologies.Runtime.Conversions.booleanFromString("false", LiquidTechnologies.Runtime.WhitespaceUtils.WhitespaceRule.preserve);
                    this.m_IsValidAllowReportWithoutValue = value;
                }
            }
        }

        // Summary:
        //     Access the DrugAdmin Collection. To add or remove elements use the collections
        //     Add/Remove methods, indexing is allowed.
        [LiquidTechnologies.Runtime.ElementInfoSeqClsColAttribute("DrugAdmin", "", LiquidTechnologies.Runtime.XmlObjectBase.XmlElementType.NamespaceBaseElement)]
        public Zalrevel.ScenarioFile.XmlObjectCollection<DrugAdminType> DrugAdminCol
        {
            // Read-only: the collection object is created once in Init and never replaced, so
            // entries must be added and removed through the collection itself.
            get
            {
                return this.m_DrugAdminCol;
            }
        }

        /// <summary>
        /// Returns the same namespace string as TargetNamespace.
        /// </summary>
        public override string Namespace
        {
            get
            {
                return "http://www.zalrevel.com/Scenario";
            }
        }

        // Summary:
        //     Returns the base class of this object. C# assumes that all Liquid-Technologies
        //     classes are derived from one common base. However, liquid-technologies uses
        //     a different base for elements and types so this method can be used to get one
        //     or other depending on which is the appropriate.
        //     This Method should only be used by other liquid-technologies code and the user
        //     should ignore it.
        public override LiquidTechnologies.Runtime.XmlObjectBase GetBase()
        {
            // Returns the instance itself as its runtime base object.
            return this;
        }
    }
}
