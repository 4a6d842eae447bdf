/*
 * Holds manikin capability data as XML-bound classes built on the LiquidTechnologies runtime:
 * default weights and age thresholds, name-to-number mappings, numeric ranges, optional feature
 * lists, platforms and responses. The container classes each own one typed collection of child
 * items, and their Clone creates a fresh instance and then adds a Clone of every child, so the
 * copy does not hold the original's item objects. Every class follows one construction order: a
 * constructor sets _elementName, then calls Init, which writes 0 to
 * Registration.iRegistrationIndicator and gives every field its default. Clone depends on that
 * order, since it overwrites the defaults only after Init has run. The attributes on each class
 * and property tell the runtime which XML attribute, element or text value a property maps to, its
 * conversion type and its whitespace rule.
 */
namespace Zalrevel.ManikinCapabilitiesLib
{


    /// <summary>
    /// Provides details about a manikin's valid weights.
    /// </summary>
    [LiquidTechnologies.Runtime.XmlObjectInfo(LiquidTechnologies.Runtime.XmlObjectBase.XmlElementGroupType.Sequence, LiquidTechnologies.Runtime.XmlObjectBase.XmlElementType.Element, "ManikinWeightsType", "http://www.zalrevel.com/ManikinCapabilities", true, false, false)]
    public class ManikinWeightsType : Zalrevel.ManikinCapabilities.XmlCommonBase
    {
        /// <summary>
        /// Geriatric age threshold in years; Init sets it to 65 by parsing the literal "65" with
        /// r8FromString.
        /// </summary>
        protected double m_AgeThresholdGeriatric_Years;

        /// <summary>
        /// Adult age threshold in years; Init parses "12" into 12.0.
        /// </summary>
        protected double m_AgeThresholdAdult_Years;

        /// <summary>
        /// Child age threshold in years; Init assigns the literal 0 directly rather than parsing a
        /// string, which gives the same 0.0 as parsing "0" would.
        /// </summary>
        protected double m_AgeThresholdChild_Years;

        /// <summary>
        /// Baby age threshold in years; Init parses "0.1", so this field relies on being a double
        /// to keep the fractional default.
        /// </summary>
        protected double m_AgeThresholdBaby_Years;

        /// <summary>
        /// DefaultWeight child elements, one ManikinWeightType per entry; each Init creates a new,
        /// empty collection.
        /// </summary>
        protected Zalrevel.ManikinCapabilities.XmlObjectCollection<ManikinWeightType> m_DefaultWeightCol;

        /// <summary>
        /// The default constructor uses the class name as the element name, then runs Init so every
        /// threshold has its default before the object is used.
        /// </summary>
        public ManikinWeightsType()
        {
            _elementName = "ManikinWeightsType";

            Init();
        }

        /// <summary>
        /// Lets the same type be written under another element name; Clone uses this constructor
        /// with the source's _elementName so the copy keeps that name.
        /// </summary>
        public ManikinWeightsType(string elementName)
        {
            _elementName = elementName;

            Init();
        }

        /// <summary>
        /// Sets the defaults: the geriatric, adult and baby thresholds are parsed from text with
        /// the Collapse whitespace rule, for example r8FromString("65", Collapse) gives 65.0, and
        /// the child threshold is set to 0 directly. Both constructors call it after setting the
        /// element name.
        /// </summary>
        protected override void Init()
        {
            // Every Init in this file writes 0 here on each construction, including constructions
            // made inside Clone.
            Zalrevel.ManikinCapabilities.Registration.iRegistrationIndicator = 0;
            m_AgeThresholdGeriatric_Years = LiquidTechnologies.Runtime.Conversions.r8FromString("65", LiquidTechnologies.Runtime.WhitespaceUtils.WhitespaceRule.Collapse);
            m_AgeThresholdAdult_Years = LiquidTechnologies.Runtime.Conversions.r8FromString("12", LiquidTechnologies.Runtime.WhitespaceUtils.WhitespaceRule.Collapse);
            m_AgeThresholdChild_Years = 0;
            m_AgeThresholdBaby_Years = LiquidTechnologies.Runtime.Conversions.r8FromString("0.1", LiquidTechnologies.Runtime.WhitespaceUtils.WhitespaceRule.Collapse);
            // The arguments 0 and -1 line up with the minimum of zero and the unbounded maximum
            // stated on DefaultWeightCol; the collection starts with no entries.
            m_DefaultWeightCol = new Zalrevel.ManikinCapabilities.XmlObjectCollection<ManikinWeightType>("DefaultWeight", "", 0, -1, false);
        }

        /// <summary>
        /// Builds the copy through the named constructor, so Init first gives it default thresholds
        /// and an empty collection. It then overwrites all four thresholds with this object's
        /// values and adds a clone of each DefaultWeight entry. Changing a weight entry in the copy
        /// therefore leaves the original's entry unchanged.
        /// </summary>
        public override object Clone()
        {
            ManikinWeightsType newobj = new ManikinWeightsType(this._elementName);

            newobj.m_AgeThresholdGeriatric_Years = this.m_AgeThresholdGeriatric_Years;

            newobj.m_AgeThresholdAdult_Years = this.m_AgeThresholdAdult_Years;

            newobj.m_AgeThresholdChild_Years = this.m_AgeThresholdChild_Years;

            newobj.m_AgeThresholdBaby_Years = this.m_AgeThresholdBaby_Years;

            // Each entry is added as a new object from ManikinWeightType.Clone, not by reference;
            // the cast holds because the collection is typed to ManikinWeightType.
            foreach (ManikinWeightType obj in this.m_DefaultWeightCol)
            {
                newobj.m_DefaultWeightCol.Add((ManikinWeightType)obj.Clone());
            }

            return newobj;
        }

        #region Class Properties

        /// <summary>
        /// Returns the same namespace string that the class's XmlObjectInfo attribute carries;
        /// Namespace exposes it publicly.
        /// </summary>
        protected override string TargetNamespace
        {
            get
            {
                return "http://www.zalrevel.com/ManikinCapabilities";
            }
        }

        /// <summary>
        /// Age above which a manikin is considered a Geriatric
        /// [SAIL attribute]
        /// </summary>
        [LiquidTechnologies.Runtime.AttributeInfoPrimitive("AgeThresholdGeriatric_Years", "", LiquidTechnologies.Runtime.Conversions.ConversionType.type_double, null, LiquidTechnologies.Runtime.WhitespaceUtils.WhitespaceRule.Collapse, "", -1, -1, "", "", "", "", -1, -1, -1, null)]
        public double AgeThresholdGeriatric_Years
        {
            get
            {
                return m_AgeThresholdGeriatric_Years;
            }

            // Stores any double unchecked, including negatives or NaN; no setter in this class
            // compares one threshold with another, so a caller can make the adult threshold exceed
            // the geriatric one.
            set
            {
                m_AgeThresholdGeriatric_Years = value;
            }
        }

        /// <summary>
        /// Age above which a manikin is considered a Adult
        /// [SAIL attribute]
        /// </summary>
        [LiquidTechnologies.Runtime.AttributeInfoPrimitive("AgeThresholdAdult_Years", "", LiquidTechnologies.Runtime.Conversions.ConversionType.type_double, null, LiquidTechnologies.Runtime.WhitespaceUtils.WhitespaceRule.Collapse, "", -1, -1, "", "", "", "", -1, -1, -1, null)]
        public double AgeThresholdAdult_Years
        {
            get
            {
                return m_AgeThresholdAdult_Years;
            }

            // Unchecked like the other thresholds; the Collapse rule in the attribute applies to
            // the XML text, not to values assigned in code.
            set
            {
                m_AgeThresholdAdult_Years = value;
            }
        }

        /// <summary>
        /// Age above which a manikin is considered a Child
        /// [SAIL attribute]
        /// </summary>
        [LiquidTechnologies.Runtime.AttributeInfoPrimitive("AgeThresholdChild_Years", "", LiquidTechnologies.Runtime.Conversions.ConversionType.type_double, null, LiquidTechnologies.Runtime.WhitespaceUtils.WhitespaceRule.Collapse, "", -1, -1, "", "", "", "", -1, -1, -1, null)]
        public double AgeThresholdChild_Years
        {
            get
            {
                return m_AgeThresholdChild_Years;
            }

            // Replaces the default of 0 with whatever is assigned, with no range check.
            set
            {
                m_AgeThresholdChild_Years = value;
            }
        }

        /// <summary>
        /// Age above which a manikin is considered a Baby
        /// [SAIL attribute]
        /// </summary>
        [LiquidTechnologies.Runtime.AttributeInfoPrimitive("AgeThresholdBaby_Years", "", LiquidTechnologies.Runtime.Conversions.ConversionType.type_double, null, LiquidTechnologies.Runtime.WhitespaceUtils.WhitespaceRule.Collapse, "", -1, -1, "", "", "", "", -1, -1, -1, null)]
        public double AgeThresholdBaby_Years
        {
            get
            {
                return m_AgeThresholdBaby_Years;
            }

            // Replaces the parsed default of 0.1 with whatever is assigned, with no range check.
            set
            {
                m_AgeThresholdBaby_Years = value;
            }
        }

        /// <summary>
        /// The default weight of each known manikin.
        /// [SAIL element]
        /// Min occurrence: 0
        /// Max occurrence: unbounded
        /// </summary>
        [LiquidTechnologies.Runtime.ElementInfoSeqClsCol("DefaultWeight", "", LiquidTechnologies.Runtime.XmlObjectBase.XmlElementType.Element)]
        public Zalrevel.ManikinCapabilities.XmlObjectCollection<ManikinWeightType> DefaultWeightCol
        {
            // Get-only, so callers change entries through the returned collection and cannot swap
            // in another one; this is the same object that Clone walks.
            get
            {
                return m_DefaultWeightCol;
            }

        }

        #endregion

        #region Serialization and Deserialization

        /// <summary>
        /// The public namespace is the value of TargetNamespace, so the two cannot differ for this
        /// class.
        /// </summary>
        public override string Namespace
        {
            get
            {
                return this.TargetNamespace;
            }
        }

        /// <summary>
        /// Returns this object itself, not a copy.
        /// </summary>
        public override global::LiquidTechnologies.Runtime.XmlObjectBase GetBase() 
        {
            return this;
        }
        #endregion
    }

    /// <summary>
    /// Provides details about a manikin's valid Weight
    /// </summary>
    [LiquidTechnologies.Runtime.XmlObjectInfo(LiquidTechnologies.Runtime.XmlObjectBase.XmlElementGroupType.Sequence, LiquidTechnologies.Runtime.XmlObjectBase.XmlElementType.Element, "ManikinWeightType", "http://www.zalrevel.com/ManikinCapabilities", true, false, false)]
    public class ManikinWeightType : Zalrevel.ManikinCapabilities.XmlCommonBase
    {
        /// <summary>
        /// Manikin name; starts as an empty string and is stored through the setter's Preserve
        /// call.
        /// </summary>
        protected string m_ManikinName;

        /// <summary>
        /// Weight value, default 0; the code attaches no unit and no range to it.
        /// </summary>
        protected double m_Weight;

        /// <summary>
        /// Tells whether m_Age_years holds an assigned value; while it is false, the Age_years
        /// getter throws instead of returning the stored 0.
        /// </summary>
        protected bool m_IsValidAge_years;

        /// <summary>
        /// Age in years; meaningful only while m_IsValidAge_years is true.
        /// </summary>
        protected double m_Age_years;

        /// <summary>
        /// Validity flag for m_Length_cm, used the same way as the age flag.
        /// </summary>
        protected bool m_IsValidLength_cm;

        /// <summary>
        /// Length in whole centimetres, stored as an int, unlike the double age and weight.
        /// </summary>
        protected int m_Length_cm;

        /// <summary>
        /// Validity flag for m_IsNormallyMale; while it is false, the getter throws.
        /// </summary>
        protected bool m_IsValidIsNormallyMale;

        /// <summary>
        /// Sex flag; the stored false cannot be told apart from an unset value without checking the
        /// validity flag.
        /// </summary>
        protected bool m_IsNormallyMale;

        public ManikinWeightType()
        {
            _elementName = "ManikinWeightType";

            Init();
        }

        public ManikinWeightType(string elementName)
        {
            _elementName = elementName;

            Init();
        }

        /// <summary>
        /// Leaves all three optional values unset with their flags false, so reading Age_years,
        /// Length_cm or IsNormallyMale on a new object throws LtInvalidStateException until it is
        /// assigned.
        /// </summary>
        protected override void Init()
        {
            Zalrevel.ManikinCapabilities.Registration.iRegistrationIndicator = 0;
            m_ManikinName = "";
            m_Weight = 0;
            m_Age_years = 0;
            m_IsValidAge_years = false;
            m_Length_cm = 0;
            m_IsValidLength_cm = false;
            m_IsNormallyMale = false;
            m_IsValidIsNormallyMale = false;
        }

        /// <summary>
        /// Copies the backing fields directly instead of going through the properties. Unset
        /// optional values are therefore copied without the getters throwing, the validity flags
        /// carry over unchanged, and ManikinName is not passed through Preserve a second time.
        /// </summary>
        public override object Clone()
        {
            return new ManikinWeightType(this._elementName) { m_ManikinName = this.m_ManikinName, m_Weight = this.m_Weight, m_Age_years = this.m_Age_years, m_IsValidAge_years = this.m_IsValidAge_years, m_Length_cm = this.m_Length_cm, m_IsValidLength_cm = this.m_IsValidLength_cm, m_IsNormallyMale = this.m_IsNormallyMale, m_IsValidIsNormallyMale = this.m_IsValidIsNormallyMale };
        }

        #region Class Properties

        protected override string TargetNamespace
        {
            get
            {
                return "http://www.zalrevel.com/ManikinCapabilities";
            }
        }

        /// <summary>
        /// Name of the manikin
        /// [SAIL attribute]
        /// </summary>
        [LiquidTechnologies.Runtime.AttributeInfoPrimitive("ManikinName", "", LiquidTechnologies.Runtime.Conversions.ConversionType.type_NMTOKEN, null, LiquidTechnologies.Runtime.WhitespaceUtils.WhitespaceRule.Preserve, "", -1, -1, "", "", "", "", -1, -1, -1, null)]
        public string ManikinName
        {
            // Returns the stored name; Init guarantees a non-null empty string until something is
            // assigned.
            get
            {
                return m_ManikinName;
            }

            set
            {
                // Runs the incoming name through WhitespaceUtils.Preserve, matching the Preserve
                // rule declared in the attribute, before storing it.
                value = LiquidTechnologies.Runtime.WhitespaceUtils.Preserve(value);
                m_ManikinName = value;
            }
        }

        /// <summary>
        /// Manikin Weight
        /// [SAIL attribute]
        /// </summary>
        [LiquidTechnologies.Runtime.AttributeInfoPrimitive("Weight", "", LiquidTechnologies.Runtime.Conversions.ConversionType.type_double, null, LiquidTechnologies.Runtime.WhitespaceUtils.WhitespaceRule.Collapse, "", -1, -1, "", "", "", "", -1, -1, -1, null)]
        public double Weight
        {
            get
            {
                return m_Weight;
            }

            // Accepts any double, including 0, negatives or NaN.
            set
            {
                m_Weight = value;
            }
        }

        /// <summary>
        /// [SAIL attribute]
        /// </summary>
        [LiquidTechnologies.Runtime.AttributeInfoPrimitive("Age_years", "", "IsValidAge_years", LiquidTechnologies.Runtime.Conversions.ConversionType.type_double, null, LiquidTechnologies.Runtime.WhitespaceUtils.WhitespaceRule.Collapse, "", -1, -1, "", "", "", "", -1, -1, -1, null)]
        public double Age_years
        {
            get
            {
                // Guard for an unset age: callers should test IsValidAge_years first, or handle
                // LtInvalidStateException.
                if ((m_IsValidAge_years == false))
                {
                    throw new global::LiquidTechnologies.Runtime.LtInvalidStateException("The Property Age_years is not valid. Set Age_yearsValid = true");
                }
                return m_Age_years;
            }

            set
            {
                // The flag is set before the value is stored, so any assignment, even 0, makes
                // Age_years readable.
                m_IsValidAge_years = true;
                m_Age_years = value;
            }
        }

        /// <summary>
        /// True if Age_years has a valid value, False otherwise
        /// </summary>
        public bool IsValidAge_years
        {
            get
            {
                return m_IsValidAge_years;
            }

            // Acts only when the flag actually changes, and then clears the stored age to 0 in
            // either direction. Example: Age_years = 5 makes the flag true; IsValidAge_years =
            // false clears the age to 0; IsValidAge_years = true then makes Age_years return 0,
            // not 5.
            set
            {
                // Assigning the flag's current value does nothing, so IsValidAge_years = true
                // while it is already true keeps the stored age.
                if (value != m_IsValidAge_years)
                {
                    m_Age_years = 0;
                    m_IsValidAge_years = value;
                }
            }
        }

        /// <summary>
        /// [SAIL attribute]
        /// </summary>
        [LiquidTechnologies.Runtime.AttributeInfoPrimitive("Length_cm", "", "IsValidLength_cm", LiquidTechnologies.Runtime.Conversions.ConversionType.type_int, null, LiquidTechnologies.Runtime.WhitespaceUtils.WhitespaceRule.Collapse, "", -1, -1, "", "", "", "", -1, -1, -1, null)]
        public int Length_cm
        {
            get
            {
                // Same guard as the age: an unset length throws rather than returning 0.
                if ((m_IsValidLength_cm == false))
                {
                    throw new global::LiquidTechnologies.Runtime.LtInvalidStateException("The Property Length_cm is not valid. Set Length_cmValid = true");
                }
                return m_Length_cm;
            }

            set
            {
                // Any int, including 0 or a negative number, makes the length valid.
                m_IsValidLength_cm = true;
                m_Length_cm = value;
            }
        }

        /// <summary>
        /// True if Length_cm has a valid value, False otherwise
        /// </summary>
        public bool IsValidLength_cm
        {
            get
            {
                return m_IsValidLength_cm;
            }

            set
            {
                // Clears the length to 0 only when the flag flips. Example: Length_cm = 50, then
                // IsValidLength_cm = true leaves 50, but false followed by true leaves 0.
                if (value != m_IsValidLength_cm)
                {
                    m_Length_cm = 0;
                    m_IsValidLength_cm = value;
                }
            }
        }

        /// <summary>
        /// [SAIL attribute]
        /// </summary>
        [LiquidTechnologies.Runtime.AttributeInfoPrimitive("IsNormallyMale", "", "IsValidIsNormallyMale", LiquidTechnologies.Runtime.Conversions.ConversionType.type_boolean, null, LiquidTechnologies.Runtime.WhitespaceUtils.WhitespaceRule.Collapse, "", -1, -1, "", "", "", "", -1, -1, -1, null)]
        public bool IsNormallyMale
        {
            get
            {
                // Throws while unset, which lets callers tell an assigned false from no value at
                // all.
                if ((m_IsValidIsNormallyMale == false))
                {
                    throw new global::LiquidTechnologies.Runtime.LtInvalidStateException("The Property IsNormallyMale is not valid. Set IsNormallyMaleValid = true");
                }
                return m_IsNormallyMale;
            }

            set
            {
                // Assigning false still marks the value as valid, so IsNormallyMale = false
                // differs from never assigning it.
                m_IsValidIsNormallyMale = true;
                m_IsNormallyMale = value;
            }
        }

        /// <summary>
        /// True if IsNormallyMale has a valid value, False otherwise
        /// </summary>
        public bool IsValidIsNormallyMale
        {
            get
            {
                return m_IsValidIsNormallyMale;
            }

            set
            {
                // On a change of the flag, the stored value resets to false. After
                // IsValidIsNormallyMale goes from false to true, the getter returns false, just as
                // if false had been assigned.
                if (value != m_IsValidIsNormallyMale)
                {
                    m_IsNormallyMale = false;
                    m_IsValidIsNormallyMale = value;
                }
            }
        }

        #endregion

        #region Serialization and Deserialization

        /// <summary>
        /// Public namespace, taken from TargetNamespace.
        /// </summary>
        public override string Namespace
        {
            get
            {
                return this.TargetNamespace;
            }
        }

        /// <summary>
        /// Returns this object itself.
        /// </summary>
        public override global::LiquidTechnologies.Runtime.XmlObjectBase GetBase() 
        {
            return this;
        }
        #endregion
    }

    /// <summary>
    /// Complex type that allows stringls to be mapped against
    /// appropiate numerics
    /// </summary>
    [LiquidTechnologies.Runtime.XmlObjectInfo(LiquidTechnologies.Runtime.XmlObjectBase.XmlElementGroupType.Sequence, LiquidTechnologies.Runtime.XmlObjectBase.XmlElementType.Element, "MapEnumToNumericsType", "http://www.zalrevel.com/ManikinCapabilities", true, false, false)]
    public class MapEnumToNumericsType : Zalrevel.ManikinCapabilities.XmlCommonBase
    {
        /// <summary>
        /// The Mapping entries, each pairing a Name with a MapsTo number.
        /// </summary>
        protected Zalrevel.ManikinCapabilities.XmlObjectCollection<MapEnumToNumericType> m_MappingCol;

        public MapEnumToNumericsType()
        {
            _elementName = "MapEnumToNumericsType";

            Init();
        }

        public MapEnumToNumericsType(string elementName)
        {
            _elementName = elementName;

            Init();
        }

        protected override void Init()
        {
            Zalrevel.ManikinCapabilities.Registration.iRegistrationIndicator = 0;
            // The arguments 1 and -1 line up with the documented minimum of one and unbounded
            // maximum, yet the object leaves Init holding zero entries until a caller adds some.
            m_MappingCol = new Zalrevel.ManikinCapabilities.XmlObjectCollection<MapEnumToNumericType>("Mapping", "", 1, -1, false);
        }

        /// <summary>
        /// Creates the copy through the named constructor so it starts with an empty collection,
        /// then adds a clone of each mapping, leaving the original's entries unshared.
        /// </summary>
        public override object Clone()
        {
            MapEnumToNumericsType newobj = new MapEnumToNumericsType(this._elementName);

            foreach (MapEnumToNumericType obj in this.m_MappingCol)
            {
                newobj.m_MappingCol.Add((MapEnumToNumericType)obj.Clone());
            }

            return newobj;
        }

        #region Class Properties

        protected override string TargetNamespace
        {
            get
            {
                return "http://www.zalrevel.com/ManikinCapabilities";
            }
        }

        /// <summary>
        /// [SAIL element]
        /// Min occurrence: 1
        /// Max occurrence: unbounded
        /// </summary>
        [LiquidTechnologies.Runtime.ElementInfoSeqClsCol("Mapping", "", LiquidTechnologies.Runtime.XmlObjectBase.XmlElementType.Element)]
        public Zalrevel.ManikinCapabilities.XmlObjectCollection<MapEnumToNumericType> MappingCol
        {
            // Exposed as is; nothing in this class checks that Name values are unique, so two
            // entries with the same Name can both be present.
            get
            {
                return m_MappingCol;
            }

        }

        #endregion

        #region Serialization and Deserialization

        public override string Namespace
        {
            get
            {
                return this.TargetNamespace;
            }
        }

        public override global::LiquidTechnologies.Runtime.XmlObjectBase GetBase() 
        {
            return this;
        }
        #endregion
    }

    /// <summary>
    /// a complex type containing a name value pair which maps enum strings
    /// to values
    /// </summary>
    [LiquidTechnologies.Runtime.XmlObjectInfo(LiquidTechnologies.Runtime.XmlObjectBase.XmlElementGroupType.Sequence, LiquidTechnologies.Runtime.XmlObjectBase.XmlElementType.Element, "MapEnumToNumericType", "http://www.zalrevel.com/ManikinCapabilities", true, false, false)]
    public class MapEnumToNumericType : Zalrevel.ManikinCapabilities.XmlCommonBase
    {
        /// <summary>
        /// The mapped name; defaults to an empty string from Init.
        /// </summary>
        protected string m_Name;

        /// <summary>
        /// The number the name maps to; defaults to 0.
        /// </summary>
        protected double m_MapsTo;

        public MapEnumToNumericType()
        {
            _elementName = "MapEnumToNumericType";

            Init();
        }

        public MapEnumToNumericType(string elementName)
        {
            _elementName = elementName;

            Init();
        }

        protected override void Init()
        {
            Zalrevel.ManikinCapabilities.Registration.iRegistrationIndicator = 0;
            m_Name = "";
            m_MapsTo = 0;
        }

        public override object Clone()
        {
            // Copies both fields directly, so Name is not run through Preserve again.
            return new MapEnumToNumericType(this._elementName) { m_Name = this.m_Name, m_MapsTo = this.m_MapsTo };
        }

        #region Class Properties

        protected override string TargetNamespace
        {
            get
            {
                return "http://www.zalrevel.com/ManikinCapabilities";
            }
        }

        /// <summary>
        /// The map from 
        /// [SAIL attribute]
        /// </summary>
        [LiquidTechnologies.Runtime.AttributeInfoPrimitive("Name", "", LiquidTechnologies.Runtime.Conversions.ConversionType.type_NMTOKEN, null, LiquidTechnologies.Runtime.WhitespaceUtils.WhitespaceRule.Preserve, "", -1, -1, "", "", "", "", -1, -1, -1, null)]
        public string Name
        {
            get
            {
                return m_Name;
            }

            set
            {
                // Runs the name through WhitespaceUtils.Preserve, as the attribute's Preserve rule
                // states, before storing it.
                value = LiquidTechnologies.Runtime.WhitespaceUtils.Preserve(value);
                m_Name = value;
            }
        }

        /// <summary>
        /// The mapping to this numeric value
        /// [SAIL attribute]
        /// </summary>
        [LiquidTechnologies.Runtime.AttributeInfoPrimitive("MapsTo", "", LiquidTechnologies.Runtime.Conversions.ConversionType.type_double, null, LiquidTechnologies.Runtime.WhitespaceUtils.WhitespaceRule.Collapse, "", -1, -1, "", "", "", "", -1, -1, -1, null)]
        public double MapsTo
        {
            get
            {
                return m_MapsTo;
            }

            set
            {
                // Stores any double unchecked.
                m_MapsTo = value;
            }
        }

        #endregion

        #region Serialization and Deserialization

        public override string Namespace
        {
            get
            {
                return this.TargetNamespace;
            }
        }

        public override global::LiquidTechnologies.Runtime.XmlObjectBase GetBase() 
        {
            return this;
        }
        #endregion
    }

    /// <summary>
    /// A type for defining a numeric range, such as 500 - 600 mmHg
    /// </summary>
    [LiquidTechnologies.Runtime.XmlObjectInfo(LiquidTechnologies.Runtime.XmlObjectBase.XmlElementGroupType.Sequence, LiquidTechnologies.Runtime.XmlObjectBase.XmlElementType.Element, "NumericRangeType", "http://www.zalrevel.com/ManikinCapabilities", true, false, false)]
    public class NumericRangeType : Zalrevel.ManikinCapabilities.XmlCommonBase
    {
        /// <summary>
        /// Lower bound; Init sets it to 0.
        /// </summary>
        protected double m_Min;

        /// <summary>
        /// Upper bound; Init sets it to 0, so a new range is the single point 0 to 0.
        /// </summary>
        protected double m_Max;

        public NumericRangeType()
        {
            _elementName = "NumericRangeType";

            Init();
        }

        public NumericRangeType(string elementName)
        {
            _elementName = elementName;

            Init();
        }

        /// <summary>
        /// Resets both bounds to 0 and writes the registration indicator, like every Init here.
        /// </summary>
        protected override void Init()
        {
            Zalrevel.ManikinCapabilities.Registration.iRegistrationIndicator = 0;
            m_Min = 0;
            m_Max = 0;
        }

        public override object Clone()
        {
            // Both bounds are plain doubles, so copying the fields gives an independent range.
            return new NumericRangeType(this._elementName) { m_Min = this.m_Min, m_Max = this.m_Max };
        }

        #region Class Properties

        protected override string TargetNamespace
        {
            get
            {
                return "http://www.zalrevel.com/ManikinCapabilities";
            }
        }

        /// <summary>
        /// Minimum bound for the range
        /// [SAIL attribute]
        /// </summary>
        [LiquidTechnologies.Runtime.AttributeInfoPrimitive("Min", "", LiquidTechnologies.Runtime.Conversions.ConversionType.type_double, null, LiquidTechnologies.Runtime.WhitespaceUtils.WhitespaceRule.Collapse, "", -1, -1, "", "", "", "", -1, -1, -1, null)]
        public double Min
        {
            get
            {
                return m_Min;
            }

            set
            {
                // Set independently of Max with no check, so Min = 600 and Max = 500 are stored as
                // they are; code that reads a range should not assume Min <= Max.
                m_Min = value;
            }
        }

        /// <summary>
        /// Maximum bound for the range
        /// [SAIL attribute]
        /// </summary>
        [LiquidTechnologies.Runtime.AttributeInfoPrimitive("Max", "", LiquidTechnologies.Runtime.Conversions.ConversionType.type_double, null, LiquidTechnologies.Runtime.WhitespaceUtils.WhitespaceRule.Collapse, "", -1, -1, "", "", "", "", -1, -1, -1, null)]
        public double Max
        {
            get
            {
                return m_Max;
            }

            set
            {
                // Like Min, this setter is unchecked; a caller can set NaN or a value below Min.
                m_Max = value;
            }
        }

        #endregion

        #region Serialization and Deserialization

        public override string Namespace
        {
            get
            {
                return this.TargetNamespace;
            }
        }

        public override global::LiquidTechnologies.Runtime.XmlObjectBase GetBase() 
        {
            return this;
        }
        #endregion
    }

    /// <summary>
    /// Provides details about a manikin's optional components.
    /// </summary>
    [LiquidTechnologies.Runtime.XmlObjectInfo(LiquidTechnologies.Runtime.XmlObjectBase.XmlElementGroupType.Sequence, LiquidTechnologies.Runtime.XmlObjectBase.XmlElementType.Element, "OptionalsType", "http://www.zalrevel.com/ManikinCapabilities", true, false, false)]
    public class OptionalsType : Zalrevel.ManikinCapabilities.XmlCommonBase
    {
        /// <summary>
        /// OptionalType items, written under the element name "Manikin" rather than the type name.
        /// </summary>
        protected Zalrevel.ManikinCapabilities.XmlObjectCollection<OptionalType> m_ManikinCol;

        public OptionalsType()
        {
            _elementName = "OptionalsType";

            Init();
        }

        public OptionalsType(string elementName)
        {
            _elementName = elementName;

            Init();
        }

        protected override void Init()
        {
            Zalrevel.ManikinCapabilities.Registration.iRegistrationIndicator = 0;
            // The arguments 0 and -1 match the documented minimum of zero and unbounded maximum,
            // so an empty list is a valid starting state.
            m_ManikinCol = new Zalrevel.ManikinCapabilities.XmlObjectCollection<OptionalType>("Manikin", "", 0, -1, false);
        }

        /// <summary>
        /// Creates an empty copy, then adds a clone of each item; each OptionalType clone copies
        /// its own feature name lists, so the copy can be changed without affecting the original.
        /// </summary>
        public override object Clone()
        {
            OptionalsType newobj = new OptionalsType(this._elementName);

            foreach (OptionalType obj in this.m_ManikinCol)
            {
                newobj.m_ManikinCol.Add((OptionalType)obj.Clone());
            }

            return newobj;
        }

        #region Class Properties

        protected override string TargetNamespace
        {
            get
            {
                return "http://www.zalrevel.com/ManikinCapabilities";
            }
        }

        /// <summary>
        /// The list of optional features.
        /// [SAIL element]
        /// Min occurrence: 0
        /// Max occurrence: unbounded
        /// </summary>
        [LiquidTechnologies.Runtime.ElementInfoSeqClsCol("Manikin", "", LiquidTechnologies.Runtime.XmlObjectBase.XmlElementType.Element)]
        public Zalrevel.ManikinCapabilities.XmlObjectCollection<OptionalType> ManikinCol
        {
            // Get-only; items are added or removed through the returned collection.
            get
            {
                return m_ManikinCol;
            }

        }

        #endregion

        #region Serialization and Deserialization

        public override string Namespace
        {
            get
            {
                return this.TargetNamespace;
            }
        }

        public override global::LiquidTechnologies.Runtime.XmlObjectBase GetBase() 
        {
            return this;
        }
        #endregion
    }

    /// <summary>
    /// Provides details about a manikin's optional components (Features or Functionality).
    /// </summary>
    [LiquidTechnologies.Runtime.XmlObjectInfo(LiquidTechnologies.Runtime.XmlObjectBase.XmlElementGroupType.Sequence, LiquidTechnologies.Runtime.XmlObjectBase.XmlElementType.Element, "OptionalType", "http://www.zalrevel.com/ManikinCapabilities", true, false, false)]
    public class OptionalType : Zalrevel.ManikinCapabilities.XmlCommonBase
    {
        /// <summary>
        /// Display name; empty string after Init.
        /// </summary>
        protected string m_Name;

        /// <summary>
        /// FeatureName strings, converted as NMTOKEN with whitespace preserved and with zero to
        /// unbounded occurrences.
        /// </summary>
        protected Zalrevel.ManikinCapabilities.XmlSimpleTypeCollection<string> m_FeatureNameCol;

        /// <summary>
        /// NotFeatureName strings, set up like FeatureName; Clone copies this list separately.
        /// </summary>
        protected Zalrevel.ManikinCapabilities.XmlSimpleTypeCollection<string> m_NotFeatureNameCol;

        public OptionalType()
        {
            _elementName = "OptionalType";

            Init();
        }

        public OptionalType(string elementName)
        {
            _elementName = elementName;

            Init();
        }

        protected override void Init()
        {
            Zalrevel.ManikinCapabilities.Registration.iRegistrationIndicator = 0;
            m_Name = "";
            // Each list is created with its XML element name, the NMTOKEN conversion, the 0 and -1
            // occurrence bounds, the Preserve rule and a restrictions object built with blank
            // strings and -1 values.
            m_FeatureNameCol = new Zalrevel.ManikinCapabilities.XmlSimpleTypeCollection<string>("FeatureName", "", global::LiquidTechnologies.Runtime.Conversions.ConversionType.type_NMTOKEN, 0, -1, null, LiquidTechnologies.Runtime.WhitespaceUtils.WhitespaceRule.Preserve, new LiquidTechnologies.Runtime.PrimitiveRestrictions("", -1, -1, "", "", "", "", -1, -1, -1));
            m_NotFeatureNameCol = new Zalrevel.ManikinCapabilities.XmlSimpleTypeCollection<string>("NotFeatureName", "", global::LiquidTechnologies.Runtime.Conversions.ConversionType.type_NMTOKEN, 0, -1, null, LiquidTechnologies.Runtime.WhitespaceUtils.WhitespaceRule.Preserve, new LiquidTechnologies.Runtime.PrimitiveRestrictions("", -1, -1, "", "", "", "", -1, -1, -1));
        }

        /// <summary>
        /// Copies the name directly, then adds every string from each list to the copy's fresh
        /// lists. .NET strings are immutable, so sharing the same string objects between the two
        /// lists is harmless.
        /// </summary>
        public override object Clone()
        {
            OptionalType newobj = new OptionalType(this._elementName);

            newobj.m_Name = this.m_Name;

            // Adds each FeatureName string to the copy's list, one per loop pass.
            foreach (string value in this.m_FeatureNameCol)
            {
                newobj.m_FeatureNameCol.Add(value);
            }

            // Copies NotFeatureName entries as a separate loop, so the two lists stay separate in
            // the copy.
            foreach (string value in this.m_NotFeatureNameCol)
            {
                newobj.m_NotFeatureNameCol.Add(value);
            }

            return newobj;
        }

        #region Class Properties

        protected override string TargetNamespace
        {
            get
            {
                return "http://www.zalrevel.com/ManikinCapabilities";
            }
        }

        /// <summary>
        /// Display name of the feature.
        /// [SAIL attribute]
        /// </summary>
        [LiquidTechnologies.Runtime.AttributeInfoPrimitive("Name", "", LiquidTechnologies.Runtime.Conversions.ConversionType.type_NMTOKEN, null, LiquidTechnologies.Runtime.WhitespaceUtils.WhitespaceRule.Preserve, "", -1, -1, "", "", "", "", -1, -1, -1, null)]
        public string Name
        {
            get
            {
                return m_Name;
            }

            set
            {
                // Runs the name through Preserve before storing it, like the other NMTOKEN setters
                // in this file.
                value = LiquidTechnologies.Runtime.WhitespaceUtils.Preserve(value);
                m_Name = value;
            }
        }

        /// <summary>
        /// The Feature Name.  A manikin has this feature if this name is listed in the manikin file
        /// AND if the name does not also appear in the NotFeatureName list.
        /// [SAIL element]
        /// Min occurrence: 0
        /// Max occurrence: unbounded
        /// </summary>
        [LiquidTechnologies.Runtime.ElementInfoSeqPrimCol("FeatureName", "")]
        public Zalrevel.ManikinCapabilities.XmlSimpleTypeCollection<string> FeatureNameCol
        {
            // Get-only; callers change the feature names through the returned collection.
            get
            {
                return m_FeatureNameCol;
            }
        }

        /// <summary>
        /// The NOT Feature Name.  A manikin does not have this feature if this name is listed in the manikin file,
        /// whether or not the name also appears in the FeatureName list.
        /// [SAIL element]
        /// Min occurrence: 0
        /// Max occurrence: unbounded
        /// </summary>
        [LiquidTechnologies.Runtime.ElementInfoSeqPrimCol("NotFeatureName", "")]
        public Zalrevel.ManikinCapabilities.XmlSimpleTypeCollection<string> NotFeatureNameCol
        {
            // Get-only; the exclusion list is read and changed in the same way as FeatureNameCol.
            get
            {
                return m_NotFeatureNameCol;
            }
        }

        #endregion

        #region Serialization and Deserialization

        public override string Namespace
        {
            get
            {
                return this.TargetNamespace;
            }
        }

        public override global::LiquidTechnologies.Runtime.XmlObjectBase GetBase() 
        {
            return this;
        }
        #endregion
    }

    /// <summary>
    /// A complex type containing a network platform
    /// </summary>
    [LiquidTechnologies.Runtime.XmlObjectInfo(LiquidTechnologies.Runtime.XmlObjectBase.XmlElementGroupType.Sequence, LiquidTechnologies.Runtime.XmlObjectBase.XmlElementType.Element, "PlatformsType", "http://www.zalrevel.com/ManikinCapabilities", true, false, false)]
    public class PlatformsType : Zalrevel.ManikinCapabilities.XmlCommonBase
    {
        /// <summary>
        /// Platform entries, each a PlatformType with a container name and a text value.
        /// </summary>
        protected Zalrevel.ManikinCapabilities.XmlObjectCollection<PlatformType> m_PlatformCol;

        public PlatformsType()
        {
            _elementName = "PlatformsType";

            Init();
        }

        public PlatformsType(string elementName)
        {
            _elementName = elementName;

            Init();
        }

        protected override void Init()
        {
            Zalrevel.ManikinCapabilities.Registration.iRegistrationIndicator = 0;
            // The arguments 1 and -1 match the documented minimum of one, but the list is empty
            // until a caller adds a platform.
            m_PlatformCol = new Zalrevel.ManikinCapabilities.XmlObjectCollection<PlatformType>("Platform", "", 1, -1, false);
        }

        /// <summary>
        /// Creates an empty copy and adds a clone of each platform entry, so the original and the
        /// copy hold separate PlatformType objects.
        /// </summary>
        public override object Clone()
        {
            PlatformsType newobj = new PlatformsType(this._elementName);

            foreach (PlatformType obj in this.m_PlatformCol)
            {
                newobj.m_PlatformCol.Add((PlatformType)obj.Clone());
            }

            return newobj;
        }

        #region Class Properties

        protected override string TargetNamespace
        {
            get
            {
                return "http://www.zalrevel.com/ManikinCapabilities";
            }
        }

        /// <summary>
        /// The container name and data type of a network container such as HealthData
        /// [SAIL element]
        /// Min occurrence: 1
        /// Max occurrence: unbounded
        /// </summary>
        [LiquidTechnologies.Runtime.ElementInfoSeqClsCol("Platform", "", LiquidTechnologies.Runtime.XmlObjectBase.XmlElementType.Element)]
        public Zalrevel.ManikinCapabilities.XmlObjectCollection<PlatformType> PlatformCol
        {
            // Get-only collection reference, the same object that Clone walks.
            get
            {
                return m_PlatformCol;
            }

        }

        #endregion

        #region Serialization and Deserialization

        public override string Namespace
        {
            get
            {
                return this.TargetNamespace;
            }
        }

        public override global::LiquidTechnologies.Runtime.XmlObjectBase GetBase() 
        {
            return this;
        }
        #endregion
    }

    /// <summary>
    /// A complex type containing a manikin platform
    /// </summary>
    [LiquidTechnologies.Runtime.XmlObjectInfo(LiquidTechnologies.Runtime.XmlObjectBase.XmlElementGroupType.Sequence, LiquidTechnologies.Runtime.XmlObjectBase.XmlElementType.Element, "PlatformType", "http://www.zalrevel.com/ManikinCapabilities", true, false, false)]
    public class PlatformType : Zalrevel.ManikinCapabilities.XmlCommonBase
    {
        /// <summary>
        /// Container name attribute; empty string after Init.
        /// </summary>
        protected string m_ContainerName;

        /// <summary>
        /// The element's own text content, mapped through the PrimitiveValueInfo attribute on
        /// PrimitiveValue rather than stored as an attribute.
        /// </summary>
        protected string _primitiveValue;

        public PlatformType()
        {
            _elementName = "PlatformType";

            Init();
        }

        public PlatformType(string elementName)
        {
            _elementName = elementName;

            Init();
        }

        protected override void Init()
        {
            // Both strings start empty, so neither property returns null unless null is assigned
            // through its setter.
            Zalrevel.ManikinCapabilities.Registration.iRegistrationIndicator = 0;
            m_ContainerName = "";
            _primitiveValue = "";
        }

        public override object Clone()
        {
            // Copies both strings directly; the Preserve step in the setters is not repeated.
            return new PlatformType(this._elementName) { m_ContainerName = this.m_ContainerName, _primitiveValue = this._primitiveValue };
        }

        #region Class Properties

        protected override string TargetNamespace
        {
            get
            {
                return "http://www.zalrevel.com/ManikinCapabilities";
            }
        }

        /// <summary>
        /// The name of the container containing this platform value
        /// [SAIL attribute]
        /// </summary>
        [LiquidTechnologies.Runtime.AttributeInfoPrimitive("ContainerName", "", LiquidTechnologies.Runtime.Conversions.ConversionType.type_NMTOKEN, null, LiquidTechnologies.Runtime.WhitespaceUtils.WhitespaceRule.Preserve, "", -1, -1, "", "", "", "", -1, -1, -1, null)]
        public string ContainerName
        {
            get
            {
                return m_ContainerName;
            }

            set
            {
                // Passed through Preserve before being stored, following the attribute's
                // whitespace rule.
                value = LiquidTechnologies.Runtime.WhitespaceUtils.Preserve(value);
                m_ContainerName = value;
            }
        }

        /// <summary>
        /// [SAIL primitive value]
        /// </summary>
        [LiquidTechnologies.Runtime.PrimitiveValueInfo(LiquidTechnologies.Runtime.Conversions.ConversionType.type_NMTOKEN, null, LiquidTechnologies.Runtime.WhitespaceUtils.WhitespaceRule.Preserve, "", -1, -1, "", "", "", "", -1, -1, -1)]
        public string PrimitiveValue
        {
            get
            {
                return _primitiveValue;
            }

            set
            {
                // Same Preserve step as ContainerName, applied to the element's text value.
                value = LiquidTechnologies.Runtime.WhitespaceUtils.Preserve(value);
                _primitiveValue = value;
            }
        }

        #endregion

        #region Serialization and Deserialization

        public override string Namespace
        {
            get
            {
                return this.TargetNamespace;
            }
        }

        public override global::LiquidTechnologies.Runtime.XmlObjectBase GetBase() 
        {
            return this;
        }
        #endregion
    }

    /// <summary>
    /// A complex type containing a network response
    /// </summary>
    [LiquidTechnologies.Runtime.XmlObjectInfo(LiquidTechnologies.Runtime.XmlObjectBase.XmlElementGroupType.Sequence, LiquidTechnologies.Runtime.XmlObjectBase.XmlElementType.Element, "ResponsesType", "http://www.zalrevel.com/ManikinCapabilities", true, false, false)]
    public class ResponsesType : Zalrevel.ManikinCapabilities.XmlCommonBase
    {
        /// <summary>
        /// Response entries, typed as ResponseType.
        /// </summary>
        protected Zalrevel.ManikinCapabilities.XmlObjectCollection<ResponseType> m_ResponseCol;

        public ResponsesType()
        {
            _elementName = "ResponsesType";

            Init();
        }

        public ResponsesType(string elementName)
        {
            _elementName = elementName;

            Init();
        }

        protected override void Init()
        {
            Zalrevel.ManikinCapabilities.Registration.iRegistrationIndicator = 0;
            // The arguments 1 and -1 match the documented minimum of one response; Init still
            // leaves the collection empty.
            m_ResponseCol = new Zalrevel.ManikinCapabilities.XmlObjectCollection<ResponseType>("Response", "", 1, -1, false);
        }

        /// <summary>
        /// Creates an empty copy through the named constructor, then adds the result of Clone for
        /// each response, cast back to ResponseType.
        /// </summary>
        public override object Clone()
        {
            ResponsesType newobj = new ResponsesType(this._elementName);

            foreach (ResponseType obj in this.m_ResponseCol)
            {
                newobj.m_ResponseCol.Add((ResponseType)obj.Clone());
            }

            return newobj;
        }

        #region Class Properties

        protected override string TargetNamespace
        {
            get
            {
                return "http://www.zalrevel.com/ManikinCapabilities";
            }
        }

        /// <summary>
        /// The container name and data type of a network container such as HealthData
        /// [SAIL element]
        /// Min occurrence: 1
        /// Max occurrence: unbounded
        /// </summary>
        [LiquidTechnologies.Runtime.ElementInfoSeqClsCol("Response", "", LiquidTechnologies.Runtime.XmlObjectBase.XmlElementType.Element)]
        public Zalrevel.ManikinCapabilities.XmlObjectCollection<ResponseType> ResponseCol
        {
            // Get-only; responses are added through the returned collection.
            get
            {
                return m_ResponseCol;
            }

        }

        #endregion

        #region Serialization and Deserialization

        /// <summary>
        /// Public namespace, taken from TargetNamespace like every class in this file.
        /// </summary>
        public override string Namespace
        {
            get
            {
                return this.TargetNamespace;
            }
        }

        /// <summary>
        /// Returns this object itself.
        /// </summary>
        public override global::LiquidTechnologies.Runtime.XmlObjectBase GetBase() 
        {
            return this;
        }
        #endregion
    }
}
