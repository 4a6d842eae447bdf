/*
 * Holds XML-bound data classes for a scenario schema: a timed response, a list of RFID mappings, a
 * single RFID mapping, a list of roles, and a scenario-control response. Each constructor sets
 * `_elementName` and then calls `Init`, which resets every field to its schema default. `Clone`
 * builds a fresh instance through the same constructor and then overwrites those defaults with the
 * source's state. Each primitive value is paired with an IsValid flag: assigning the value marks
 * it valid, reading it while invalid throws `LtInvalidStateException`, and changing the flag
 * resets the value to its default. Child objects and collections are cloned deep by calling
 * `Clone` on each element.
 */
namespace Zalrevel.ScenarioFileLib {
    using LiquidTechnologies.Runtime;

    #region ResponseType
    /// <summary>
    /// A response that carries only a delay in seconds. It implements the same `IResponseType` and
    /// `ICloneable` interfaces as `ScenarioControlResponseType`, which keeps the same delay field
    /// and adds state, duration and debrief fields.
    /// </summary>
    [XmlObjectInfo(XmlObjectBase.XmlElementGroupType.COMPLEX_TYPE, XmlObjectBase.XmlElementType.ELEMENT_NODE, "ResponseType", "http://www.scenarioschema.example/Scenario", true, true, false)]
    public class ResponseType : Zalrevel.ScenarioFile.XmlCommonBase, IResponseType, LiquidTechnologies.Runtime.XmlObjectInterface, System.ICloneable {
        #region protected data
        /// <summary>
        /// Records whether `m_Delay_Seconds` holds a usable value. It starts true because the delay
        /// has a default of 0 in `Init` and in its attribute.
        /// </summary>
        protected bool m_IsValidDelay_Seconds;
        protected uint m_Delay_Seconds;
        #endregion

        #region constructors
        /// <summary>
        /// Uses the type name as the element name. The string overload lets a parent give the
        /// element the name of its own property instead, as `RFIDMappingType` does when it builds
        /// `ValidAntennas` and `InRangeEvent`.
        /// </summary>
        public ResponseType() 
            :base() 
        {
            _elementName = "ResponseType";
            Init();
        }

        /// <summary>
        /// `Clone` uses this overload, so a copy keeps whatever element name the source was given
        /// rather than reverting to the type name.
        /// </summary>
        public ResponseType(string elementName) 
            :base() 
        {
            _elementName = elementName;
            Init();
        }
        #endregion

        #region protected methods
        /// <summary>
        /// Called by both constructors after `_elementName` is set. `Clone` relies on it having
        /// already put defaults in place before it copies the source fields over them.
        /// </summary>
        protected override void Init() {
            // Sets the shared static `Registration.iRegistrationIndicator` to 0 each time an
            // instance initialises. Every class here does the same as the first step of `Init`.
            Zalrevel.ScenarioFile.Registration.iRegistrationIndicator = 0;
            // Parsing "0" under the collapse whitespace rule gives 0u, the same default that the
            // attribute on `Delay_Seconds` declares.
            m_Delay_Seconds = LiquidTechnologies.Runtime.Conversions.ui4FromString("0", LiquidTechnologies.Runtime.WhitespaceUtils.WhitespaceRule.COLLAPSE);
            m_IsValidDelay_Seconds = true; // default value
		}
        #endregion

        #region ICloneable method
        /// <summary>
        /// The new instance already has defaults from `Init`. Copying both the value and its flag
        /// means a delay that was never valid in the source is also not valid in the copy.
        /// </summary>
        public override object Clone() {
            ResponseType rhs = new ResponseType(_elementName);
            rhs.m_Delay_Seconds = m_Delay_Seconds;
            rhs.m_IsValidDelay_Seconds = m_IsValidDelay_Seconds;
			return rhs;
        }
        #endregion

        #region protected abstract methods
        protected override string TargetNamespace { 
            get { return "http://www.scenarioschema.example/Scenario"; } 
        }        
        #endregion

        #region public properties
        /// <summary>
        /// Links the XML attribute "Delay_Seconds" to `IsValidDelay_Seconds` as its validity
        /// property, with unsigned-int conversion, collapse whitespace and a default of "0".
        /// </summary>
        [AttributeInfoPrimitive("Delay_Seconds", "", "IsValidDelay_Seconds", LiquidTechnologies.Runtime.Conversions.ConversionType.UNSIGNED_INT, null, WhitespaceUtils.WhitespaceRule.COLLAPSE,  "", -1, -1, "", "", "", "", -1, -1, -1, "0") ]
        public uint Delay_Seconds {
            get { 
                // Throws whenever the flag is false, for example after `IsValidDelay_Seconds` has
                // been set to false. Callers that may meet an unset delay should test
                // `IsValidDelay_Seconds` before reading.
                if (!m_IsValidDelay_Seconds) { throw new LtInvalidStateException("The Property Delay_Seconds is not valid. Set Delay_SecondsValid = true"); }
                return m_Delay_Seconds;
            }
            // Any assignment, 0 included, makes the delay valid and then raises a change
            // notification named "Delay_Seconds".
            set { 
                m_IsValidDelay_Seconds = true;
                m_Delay_Seconds = value;
                NotifyPropertyChanged("Delay_Seconds");
            }
        }

        /// <summary>
        /// Acts only when the flag really changes, and it raises no change notification. On a
        /// change the value returns to 0, so a delay that is switched off and back on does not
        /// recover its earlier value.
        /// </summary>
        public bool IsValidDelay_Seconds {
            get { return m_IsValidDelay_Seconds; }
            set { 
                if (value != m_IsValidDelay_Seconds) {
                    // For example, `Delay_Seconds` = 30 followed by `IsValidDelay_Seconds` = false
                    // stores 0 and makes the getter throw. Setting the flag back to true then
                    // makes `Delay_Seconds` read 0, not 30.
                    m_Delay_Seconds = LiquidTechnologies.Runtime.Conversions.ui4FromString("0", LiquidTechnologies.Runtime.WhitespaceUtils.WhitespaceRule.COLLAPSE);
                    m_IsValidDelay_Seconds = value;
                }
            }
        }

        #endregion

        #region public interface properties IXmlBase
        /// <summary>
        /// Returns the same string as `TargetNamespace`. Every class here returns that one value
        /// from both members.
        /// </summary>
        public override string Namespace { 
            get { return "http://www.scenarioschema.example/Scenario"; } 
        }        
        #endregion

        #region public interface methods   
        /// <summary>
        /// Returns the instance itself as its `XmlObjectBase`.
        /// </summary>
        public override XmlObjectBase GetBase() {
            return this;
        }
        #endregion
    }
    #endregion
    
    #region RFIDMappings
    /// <summary>
    /// A container whose only content is a list of "RFIDMapping" child elements, each an
    /// `RFIDMappingType`.
    /// </summary>
    [XmlObjectInfo(XmlObjectBase.XmlElementGroupType.COMPLEX_TYPE, XmlObjectBase.XmlElementType.ELEMENT_NODE, "RFIDMappings", "http://www.scenarioschema.example/Scenario", true, false, false)]
    public class RFIDMappings : Zalrevel.ScenarioFile.XmlCommonBase {
        #region protected data
        /// <summary>
        /// Created in `Init` and never replaced, since the public property has only a getter.
        /// Callers change the list through this one collection instance.
        /// </summary>
        protected Zalrevel.ScenarioFile.XmlObjectCollection<RFIDMappingType> m_RFIDMappingCol;
        #endregion

        #region constructors
        public RFIDMappings() 
            :base() 
        {
            _elementName = "RFIDMappings";
            Init();
        }

        public RFIDMappings(string elementName) 
            :base() 
        {
            _elementName = elementName;
            Init();
        }
        #endregion

        #region protected methods
        protected override void Init() {
            Zalrevel.ScenarioFile.Registration.iRegistrationIndicator = 0;
            // Starts empty. The first argument gives the child element name "RFIDMapping";
            // `RolesType` builds its collection the same way but passes 1 where this passes 0.
            m_RFIDMappingCol = new Zalrevel.ScenarioFile.XmlObjectCollection<RFIDMappingType>("RFIDMapping", "", 0 , -1 , false );
		}
        #endregion

        #region ICloneable method
        /// <summary>
        /// Deep copy: each mapping is cloned and added to the new collection in the same order, so
        /// edits to a mapping in the copy do not reach the original. An empty list gives an empty
        /// copy.
        /// </summary>
        public override object Clone() {
            RFIDMappings rhs = new RFIDMappings( _elementName );
            foreach( RFIDMappingType obj in m_RFIDMappingCol ) rhs.m_RFIDMappingCol.Add( (RFIDMappingType)obj.Clone() );
			return rhs;
        }
        #endregion

        #region protected abstract methods
        protected override string TargetNamespace { 
            get { return "http://www.scenarioschema.example/Scenario"; } 
        }        
        #endregion

        #region public properties
        /// <summary>
        /// Maps the collection to a sequence of "RFIDMapping" elements with an empty namespace
        /// argument.
        /// </summary>
        [ElementInfoSeqClsCol( "RFIDMapping", "", XmlObjectBase.XmlElementType.ELEMENT_NODE  ) ]
        public Zalrevel.ScenarioFile.XmlObjectCollection<RFIDMappingType> RFIDMappingCol {
            get { return m_RFIDMappingCol; }
        }
        #endregion

        #region public interface properties IXmlBase
        public override string Namespace { 
            get { return "http://www.scenarioschema.example/Scenario"; } 
        }        
        #endregion

        #region public interface methods   
        public override XmlObjectBase GetBase() {
            return this;
        }
        #endregion
    }
    #endregion
    
    #region RFIDMappingType
    /// <summary>
    /// One RFID mapping: a tag string, a flow-meter flag, a re-register interval, timeouts for the
    /// in-range and out-of-range dialogs, a required antennas child, an in-range event child and an
    /// optional out-of-range event child.
    /// </summary>
    [XmlObjectInfo(XmlObjectBase.XmlElementGroupType.COMPLEX_TYPE, XmlObjectBase.XmlElementType.ELEMENT_NODE, "RFIDMappingType", "http://www.scenarioschema.example/Scenario", true, false, false)]
    public class RFIDMappingType : Zalrevel.ScenarioFile.XmlCommonBase {
        #region protected data
        /// <summary>
        /// Unlike the other flags here, this one starts false because Tag has no default. Reading
        /// `Tag` before it is assigned therefore throws.
        /// </summary>
        protected bool m_IsValidTag;
        protected string m_Tag;
        protected bool m_IsValidUseFlowMeter;
        protected bool m_UseFlowMeter;
        protected bool m_IsValidReregisterAutomaticallyWithinSec;
        protected int m_ReregisterAutomaticallyWithinSec;
        protected bool m_IsValidInRangeDialogTimeoutSeconds;
        protected int m_InRangeDialogTimeoutSeconds;
        protected bool m_IsValidOutOfRangeDialogTimeoutSeconds;
        protected int m_OutOfRangeDialogTimeoutSeconds;
        /// <summary>
        /// A required child. `Init` creates one, and the setter passes every value through
        /// `Throw_IfPropertyIsNull` before storing it.
        /// </summary>
        protected ValidAntennasType m_ValidAntennas;
        protected AnyViewItemType m_InRangeEvent;
        /// <summary>
        /// An optional child. It starts null, and its setter accepts null to clear it.
        /// </summary>
        protected AnyViewItemType m_OutOfRangeEvent;
        #endregion

        #region constructors
        public RFIDMappingType() 
            :base() 
        {
            _elementName = "RFIDMappingType";
            Init();
        }

        public RFIDMappingType(string elementName) 
            :base() 
        {
            _elementName = elementName;
            Init();
        }
        #endregion

        #region protected methods
        protected override void Init() {
            Zalrevel.ScenarioFile.Registration.iRegistrationIndicator = 0;
            // The empty string only fills the field; `m_IsValidTag` stays false until `Tag` is
            // assigned.
            m_Tag = "";
            m_IsValidTag = false; // no default
            m_UseFlowMeter = LiquidTechnologies.Runtime.Conversions.booleanFromString("false", LiquidTechnologies.Runtime.WhitespaceUtils.WhitespaceRule.COLLAPSE);
            m_IsValidUseFlowMeter = true; // default value
            m_ReregisterAutomaticallyWithinSec = LiquidTechnologies.Runtime.Conversions.i4FromString("0", LiquidTechnologies.Runtime.WhitespaceUtils.WhitespaceRule.COLLAPSE);
            m_IsValidReregisterAutomaticallyWithinSec = true; // default value
            // Both dialog timeouts default to 5, matching the "5" in their attributes, while the
            // re-register interval defaults to 0.
            m_InRangeDialogTimeoutSeconds = LiquidTechnologies.Runtime.Conversions.i4FromString("5", LiquidTechnologies.Runtime.WhitespaceUtils.WhitespaceRule.COLLAPSE);
            m_IsValidInRangeDialogTimeoutSeconds = true; // default value
            m_OutOfRangeDialogTimeoutSeconds = LiquidTechnologies.Runtime.Conversions.i4FromString("5", LiquidTechnologies.Runtime.WhitespaceUtils.WhitespaceRule.COLLAPSE);
            m_IsValidOutOfRangeDialogTimeoutSeconds = true; // default value
            // The children are built with the element names of their properties, the same names
            // that the setters pass to `SetElementName`.
            m_ValidAntennas = new ValidAntennasType( "ValidAntennas" );
            m_InRangeEvent = new AnyViewItemType( "InRangeEvent" );
            // Absent until it is assigned. `Clone` and `OutOfRangeEvent`'s setter both handle the
            // null case.
            m_OutOfRangeEvent = null;
		}
        #endregion

        #region ICloneable method
        /// <summary>
        /// Copies each primitive value together with its valid flag, then clones each of the three
        /// children, so the copy shares no child objects with the source.
        /// </summary>
        public override object Clone() {
            RFIDMappingType rhs = new RFIDMappingType(_elementName);
            rhs.m_Tag = m_Tag;
            rhs.m_IsValidTag = m_IsValidTag;
            rhs.m_UseFlowMeter = m_UseFlowMeter;
            rhs.m_IsValidUseFlowMeter = m_IsValidUseFlowMeter;
            rhs.m_ReregisterAutomaticallyWithinSec = m_ReregisterAutomaticallyWithinSec;
            rhs.m_IsValidReregisterAutomaticallyWithinSec = m_IsValidReregisterAutomaticallyWithinSec;
            rhs.m_InRangeDialogTimeoutSeconds = m_InRangeDialogTimeoutSeconds;
            rhs.m_IsValidInRangeDialogTimeoutSeconds = m_IsValidInRangeDialogTimeoutSeconds;
            rhs.m_OutOfRangeDialogTimeoutSeconds = m_OutOfRangeDialogTimeoutSeconds;
            rhs.m_IsValidOutOfRangeDialogTimeoutSeconds = m_IsValidOutOfRangeDialogTimeoutSeconds;
            // The new instance's `Init` already created a `ValidAntennas` and an `InRangeEvent`.
            // Clearing them first makes the copy follow the source exactly: a null child in the
            // source stays null in the copy instead of keeping a fresh default.
            rhs.m_ValidAntennas = null;
            if ( this.m_ValidAntennas != null) rhs.m_ValidAntennas = (ValidAntennasType) this.m_ValidAntennas.Clone();
            rhs.m_InRangeEvent = null;
            if ( this.m_InRangeEvent != null) rhs.m_InRangeEvent = (AnyViewItemType) this.m_InRangeEvent.Clone();
            rhs.m_OutOfRangeEvent = null;
            if ( this.m_OutOfRangeEvent != null) rhs.m_OutOfRangeEvent = (AnyViewItemType) this.m_OutOfRangeEvent.Clone();
			return rhs;
        }
        #endregion

        #region protected abstract methods
        protected override string TargetNamespace { 
            get { return "http://www.scenarioschema.example/Scenario"; } 
        }        
        #endregion

        #region public properties
        /// <summary>
        /// Tag uses string conversion, the preserve whitespace rule and a null default, which is
        /// why it starts invalid.
        /// </summary>
        [AttributeInfoPrimitive("Tag", "", "IsValidTag", LiquidTechnologies.Runtime.Conversions.ConversionType.STRING, null, WhitespaceUtils.WhitespaceRule.PRESERVE,  "", -1, -1, "", "", "", "", -1, -1, -1, null) ]
        public string Tag {
            get { 
                if (!m_IsValidTag) { throw new LtInvalidStateException("The Property Tag is not valid. Set TagValid = true"); }
                return m_Tag;
            }
            set { 
                // The incoming string goes through `WhitespaceUtils.Preserve` before it is stored
                // and marked valid.
                value = LiquidTechnologies.Runtime.WhitespaceUtils.Preserve(value);
                m_IsValidTag = true;
                m_Tag = value;
                NotifyPropertyChanged("Tag");
            }
        }

        /// <summary>
        /// A change in either direction clears the tag to "". So `IsValidTag` = true with no
        /// assignment gives a valid empty tag: `Tag` then returns "" instead of throwing.
        /// </summary>
        public bool IsValidTag {
            get { return m_IsValidTag; }
            set { 
                if (value != m_IsValidTag) {
                    m_Tag  = "";
                    m_IsValidTag = value;
                }
            }
        }

        /// <summary>
        /// Boolean conversion with collapse whitespace and a default of "false", the same value
        /// `Init` parses.
        /// </summary>
        [AttributeInfoPrimitive("UseFlowMeter", "", "IsValidUseFlowMeter", LiquidTechnologies.Runtime.Conversions.ConversionType.BOOL, null, WhitespaceUtils.WhitespaceRule.COLLAPSE,  "", -1, -1, "", "", "", "", -1, -1, -1, "false") ]
        public bool UseFlowMeter {
            get { 
                if (!m_IsValidUseFlowMeter) { throw new LtInvalidStateException("The Property UseFlowMeter is not valid. Set UseFlowMeterValid = true"); }
                return m_UseFlowMeter;
            }
            set { 
                m_IsValidUseFlowMeter = true;
                m_UseFlowMeter = value;
                NotifyPropertyChanged("UseFlowMeter");
            }
        }

        /// <summary>
        /// A change of the flag resets the stored flag to false, so re-enabling it does not bring
        /// back an earlier true.
        /// </summary>
        public bool IsValidUseFlowMeter {
            get { return m_IsValidUseFlowMeter; }
            set { 
                if (value != m_IsValidUseFlowMeter) {
                    m_UseFlowMeter = LiquidTechnologies.Runtime.Conversions.booleanFromString("false", LiquidTechnologies.Runtime.WhitespaceUtils.WhitespaceRule.COLLAPSE);
                    m_IsValidUseFlowMeter = value;
                }
            }
        }

        /// <summary>
        /// Signed int, unlike the unsigned delay fields in the response types, with a default of
        /// "0".
        /// </summary>
        [AttributeInfoPrimitive("ReregisterAutomaticallyWithinSec", "", "IsValidReregisterAutomaticallyWithinSec", LiquidTechnologies.Runtime.Conversions.ConversionType.INT, null, WhitespaceUtils.WhitespaceRule.COLLAPSE,  "", -1, -1, "", "", "", "", -1, -1, -1, "0") ]
        public int ReregisterAutomaticallyWithinSec {
            get { 
                if (!m_IsValidReregisterAutomaticallyWithinSec) { throw new LtInvalidStateException("The Property ReregisterAutomaticallyWithinSec is not valid. Set ReregisterAutomaticallyWithinSecValid = true"); }
                return m_ReregisterAutomaticallyWithinSec;
            }
            set { 
                m_IsValidReregisterAutomaticallyWithinSec = true;
                m_ReregisterAutomaticallyWithinSec = value;
                NotifyPropertyChanged("ReregisterAutomaticallyWithinSec");
            }
        }

        /// <summary>
        /// A change of the flag resets the interval to 0. For example, 20 followed by false and
        /// then true reads 0.
        /// </summary>
        public bool IsValidReregisterAutomaticallyWithinSec {
            get { return m_IsValidReregisterAutomaticallyWithinSec; }
            set { 
                if (value != m_IsValidReregisterAutomaticallyWithinSec) {
                    m_ReregisterAutomaticallyWithinSec = LiquidTechnologies.Runtime.Conversions.i4FromString("0", LiquidTechnologies.Runtime.WhitespaceUtils.WhitespaceRule.COLLAPSE);
                    m_IsValidReregisterAutomaticallyWithinSec = value;
                }
            }
        }

        /// <summary>
        /// The default of 5 applies both in `Init` and whenever
        /// `IsValidInRangeDialogTimeoutSeconds` changes. For example, setting 12, then false, then
        /// true makes the getter return 5.
        /// </summary>
        [AttributeInfoPrimitive("InRangeDialogTimeoutSeconds", "", "IsValidInRangeDialogTimeoutSeconds", LiquidTechnologies.Runtime.Conversions.ConversionType.INT, null, WhitespaceUtils.WhitespaceRule.COLLAPSE,  "", -1, -1, "", "", "", "", -1, -1, -1, "5") ]
        public int InRangeDialogTimeoutSeconds {
            get { 
                if (!m_IsValidInRangeDialogTimeoutSeconds) { throw new LtInvalidStateException("The Property InRangeDialogTimeoutSeconds is not valid. Set InRangeDialogTimeoutSecondsValid = true"); }
                return m_InRangeDialogTimeoutSeconds;
            }
            set { 
                m_IsValidInRangeDialogTimeoutSeconds = true;
                m_InRangeDialogTimeoutSeconds = value;
                NotifyPropertyChanged("InRangeDialogTimeoutSeconds");
            }
        }

        /// <summary>
        /// A change in either direction puts the timeout back to 5 before the flag is stored.
        /// </summary>
        public bool IsValidInRangeDialogTimeoutSeconds {
            get { return m_IsValidInRangeDialogTimeoutSeconds; }
            set { 
                if (value != m_IsValidInRangeDialogTimeoutSeconds) {
                    m_InRangeDialogTimeoutSeconds = LiquidTechnologies.Runtime.Conversions.i4FromString("5", LiquidTechnologies.Runtime.WhitespaceUtils.WhitespaceRule.COLLAPSE);
                    m_IsValidInRangeDialogTimeoutSeconds = value;
                }
            }
        }

        /// <summary>
        /// Behaves like the in-range timeout: signed int, default "5", and the same reset to 5
        /// whenever its flag changes.
        /// </summary>
        [AttributeInfoPrimitive("OutOfRangeDialogTimeoutSeconds", "", "IsValidOutOfRangeDialogTimeoutSeconds", LiquidTechnologies.Runtime.Conversions.ConversionType.INT, null, WhitespaceUtils.WhitespaceRule.COLLAPSE,  "", -1, -1, "", "", "", "", -1, -1, -1, "5") ]
        public int OutOfRangeDialogTimeoutSeconds {
            get { 
                if (!m_IsValidOutOfRangeDialogTimeoutSeconds) { throw new LtInvalidStateException("The Property OutOfRangeDialogTimeoutSeconds is not valid. Set OutOfRangeDialogTimeoutSecondsValid = true"); }
                return m_OutOfRangeDialogTimeoutSeconds;
            }
            set { 
                m_IsValidOutOfRangeDialogTimeoutSeconds = true;
                m_OutOfRangeDialogTimeoutSeconds = value;
                NotifyPropertyChanged("OutOfRangeDialogTimeoutSeconds");
            }
        }

        public bool IsValidOutOfRangeDialogTimeoutSeconds {
            get { return m_IsValidOutOfRangeDialogTimeoutSeconds; }
            set { 
                if (value != m_IsValidOutOfRangeDialogTimeoutSeconds) {
                    m_OutOfRangeDialogTimeoutSeconds = LiquidTechnologies.Runtime.Conversions.i4FromString("5", LiquidTechnologies.Runtime.WhitespaceUtils.WhitespaceRule.COLLAPSE);
                    m_IsValidOutOfRangeDialogTimeoutSeconds = value;
                }
            }
        }

        /// <summary>
        /// Marks "ValidAntennas" as a mandatory sequence element of type `ValidAntennasType`.
        /// </summary>
        [ElementInfoSeqClsMnd( "ValidAntennas", "", XmlObjectBase.XmlElementType.ELEMENT_NODE , typeof(ValidAntennasType), true  ) ]
        public ValidAntennasType ValidAntennas {
            get { return m_ValidAntennas; }
            set {
                // The value is checked by `Throw_IfPropertyIsNull` first. A non-null value is then
                // passed to `SetElementName` with this property's element name, before it is
                // stored and a change is notified.
                Throw_IfPropertyIsNull(value, "ValidAntennas");
                if(value != null) SetElementName(value, "ValidAntennas");
                m_ValidAntennas = value;
                NotifyPropertyChanged("ValidAntennas");
            }
        }

        [ElementInfoSeqClsMnd( "InRangeEvent", "", XmlObjectBase.XmlElementType.ELEMENT_NODE , typeof(AnyViewItemType), false  ) ]
        public AnyViewItemType InRangeEvent {
            get { return m_InRangeEvent; }
            set {
                // Follows the same steps as `ValidAntennas`: the null check, then `SetElementName`
                // with "InRangeEvent", then storage and notification.
                Throw_IfPropertyIsNull(value, "InRangeEvent");
                if(value != null) SetElementName(value, "InRangeEvent");
                m_InRangeEvent = value;
                NotifyPropertyChanged("InRangeEvent");
            }
        }

        /// <summary>
        /// An optional sequence element, unlike the two children above, so assigning null is
        /// allowed and clears it.
        /// </summary>
        [ElementInfoSeqClsOpt( "OutOfRangeEvent", "", XmlObjectBase.XmlElementType.ELEMENT_NODE , typeof(AnyViewItemType)  ) ]
        public AnyViewItemType OutOfRangeEvent {
            get { return m_OutOfRangeEvent; }
            set {
                // A null value clears the child without calling `SetElementName`. A non-null value
                // is given the element name "OutOfRangeEvent". Both paths raise the change
                // notification.
                if (value == null) { m_OutOfRangeEvent = null; }
                else {
                    SetElementName(value, "OutOfRangeEvent");
                    m_OutOfRangeEvent = value;
                }
                NotifyPropertyChanged("OutOfRangeEvent");
            }
        }
        #endregion

        #region public interface properties IXmlBase
        public override string Namespace { 
            get { return "http://www.scenarioschema.example/Scenario"; } 
        }        
        #endregion

        #region public interface methods   
        public override XmlObjectBase GetBase() {
            return this;
        }
        #endregion
    }
    #endregion
    
    #region RolesType
    /// <summary>
    /// A container whose only content is a list of "Role" elements, each a
    /// `TranslatableStringType`.
    /// </summary>
    [XmlObjectInfo(XmlObjectBase.XmlElementGroupType.COMPLEX_TYPE, XmlObjectBase.XmlElementType.ELEMENT_NODE, "RolesType", "http://www.scenarioschema.example/Scenario", true, false, false)]
    public class RolesType : Zalrevel.ScenarioFile.XmlCommonBase {
        #region protected data
        /// <summary>
        /// Created in `Init` and exposed only through a getter, so callers change the roles through
        /// this one instance.
        /// </summary>
        protected Zalrevel.ScenarioFile.XmlObjectCollection<TranslatableStringType> m_RoleCol;
        #endregion

        #region constructors
        public RolesType() 
            :base() 
        {
            _elementName = "RolesType";
            Init();
        }

        public RolesType(string elementName) 
            :base() 
        {
            _elementName = elementName;
            Init();
        }
        #endregion

        #region protected methods
        protected override void Init() {
            Zalrevel.ScenarioFile.Registration.iRegistrationIndicator = 0;
            // Built like the collection in `RFIDMappings`, but with child name "Role" and 1 where
            // that one passes 0.
            m_RoleCol = new Zalrevel.ScenarioFile.XmlObjectCollection<TranslatableStringType>("Role", "", 1 , -1 , false );
		}
        #endregion

        #region ICloneable method
        /// <summary>
        /// Deep copy: each role is cloned in order into the new collection, so the copy and the
        /// original share no role objects.
        /// </summary>
        public override object Clone() {
            RolesType rhs = new RolesType( _elementName );
            foreach( TranslatableStringType obj in m_RoleCol ) rhs.m_RoleCol.Add( (TranslatableStringType)obj.Clone() );
			return rhs;
        }
        #endregion

        #region protected abstract methods
        protected override string TargetNamespace { 
            get { return "http://www.scenarioschema.example/Scenario"; } 
        }        
        #endregion

        #region public properties
        [ElementInfoSeqClsCol( "Role", "", XmlObjectBase.XmlElementType.ELEMENT_NODE  ) ]
        public Zalrevel.ScenarioFile.XmlObjectCollection<TranslatableStringType> RoleCol {
            get { return m_RoleCol; }
        }
        #endregion

        #region public interface properties IXmlBase
        public override string Namespace { 
            get { return "http://www.scenarioschema.example/Scenario"; } 
        }        
        #endregion

        #region public interface methods   
        public override XmlObjectBase GetBase() {
            return this;
        }
        #endregion
    }
    #endregion
    
    #region ScenarioControlResponseType
    /// <summary>
    /// A response with the same delay field as `ResponseType`, plus a target scenario state, a
    /// duration in seconds and a flag for going straight to debrief at the end.
    /// </summary>
    [XmlObjectInfo(XmlObjectBase.XmlElementGroupType.COMPLEX_TYPE, XmlObjectBase.XmlElementType.ELEMENT_NODE, "ScenarioControlResponseType", "http://www.scenarioschema.example/Scenario", true, true, false)]
    public class ScenarioControlResponseType : Zalrevel.ScenarioFile.XmlCommonBase, IResponseType, LiquidTechnologies.Runtime.XmlObjectInterface, System.ICloneable {
        #region protected data
        protected bool m_IsValidDelay_Seconds;
        protected uint m_Delay_Seconds;
        /// <summary>
        /// Has no valid flag, unlike the other fields. It always holds an enum value, and its
        /// getter never throws.
        /// </summary>
        protected Enumerations.ScenarioControlEnum m_NewState;
        protected bool m_IsValidDuration_Seconds;
        protected uint m_Duration_Seconds;
        protected bool m_IsValidDirectlyToDebriefAtEnd;
        protected bool m_DirectlyToDebriefAtEnd;
        #endregion

        #region constructors
        public ScenarioControlResponseType() 
            :base() 
        {
            _elementName = "ScenarioControlResponseType";
            Init();
        }

        public ScenarioControlResponseType(string elementName) 
            :base() 
        {
            _elementName = elementName;
            Init();
        }
        #endregion

        #region protected methods
        protected override void Init() {
            Zalrevel.ScenarioFile.Registration.iRegistrationIndicator = 0;
            m_Delay_Seconds = LiquidTechnologies.Runtime.Conversions.ui4FromString("0", LiquidTechnologies.Runtime.WhitespaceUtils.WhitespaceRule.COLLAPSE);
            m_IsValidDelay_Seconds = true; // default value
            // The state starts as PAUSE.
            m_NewState = Enumerations.ScenarioControlEnum.PAUSE;
            // Duration and delay both default to 0 seconds, and the debrief flag to false, each
            // marked valid.
            m_Duration_Seconds = LiquidTechnologies.Runtime.Conversions.ui4FromString("0", LiquidTechnologies.Runtime.WhitespaceUtils.WhitespaceRule.COLLAPSE);
            m_IsValidDuration_Seconds = true; // default value
            m_DirectlyToDebriefAtEnd = LiquidTechnologies.Runtime.Conversions.booleanFromString("false", LiquidTechnologies.Runtime.WhitespaceUtils.WhitespaceRule.COLLAPSE);
            m_IsValidDirectlyToDebriefAtEnd = true; // default value
		}
        #endregion

        #region ICloneable method
        /// <summary>
        /// Copies every field and flag, `NewState` included. Nothing here holds a reference type,
        /// so no nested cloning is needed.
        /// </summary>
        public override object Clone() {
            ScenarioControlResponseType rhs = new ScenarioControlResponseType(_elementName);
            rhs.m_Delay_Seconds = m_Delay_Seconds;
            rhs.m_IsValidDelay_Seconds = m_IsValidDelay_Seconds;
            rhs.m_NewState = m_NewState;
            rhs.m_Duration_Seconds = m_Duration_Seconds;
            rhs.m_IsValidDuration_Seconds = m_IsValidDuration_Seconds;
            rhs.m_DirectlyToDebriefAtEnd = m_DirectlyToDebriefAtEnd;
            rhs.m_IsValidDirectlyToDebriefAtEnd = m_IsValidDirectlyToDebriefAtEnd;
			return rhs;
        }
        #endregion

        #region protected abstract methods
        protected override string TargetNamespace { 
            get { return "http://www.scenarioschema.example/Scenario"; } 
        }        
        #endregion

        #region public properties
        [AttributeInfoPrimitive("Delay_Seconds", "", "IsValidDelay_Seconds", LiquidTechnologies.Runtime.Conversions.ConversionType.UNSIGNED_INT, null, WhitespaceUtils.WhitespaceRule.COLLAPSE,  "", -1, -1, "", "", "", "", -1, -1, -1, "0") ]
        public uint Delay_Seconds {
            get { 
                if (!m_IsValidDelay_Seconds) { throw new LtInvalidStateException("The Property Delay_Seconds is not valid. Set Delay_SecondsValid = true"); }
                return m_Delay_Seconds;
            }
            set { 
                m_IsValidDelay_Seconds = true;
                m_Delay_Seconds = value;
                NotifyPropertyChanged("Delay_Seconds");
            }
        }

        public bool IsValidDelay_Seconds {
            get { return m_IsValidDelay_Seconds; }
            set { 
                if (value != m_IsValidDelay_Seconds) {
                    m_Delay_Seconds = LiquidTechnologies.Runtime.Conversions.ui4FromString("0", LiquidTechnologies.Runtime.WhitespaceUtils.WhitespaceRule.COLLAPSE);
                    m_IsValidDelay_Seconds = value;
                }
            }
        }

        /// <summary>
        /// The enum attribute names the `Enumerations` methods used to convert between `NewState`
        /// and its XML text.
        /// </summary>
        [AttributeInfoEnum( "NewState", "", typeof(Enumerations), "ScenarioControlEnumFromString", "ScenarioControlEnumToString", null ) ]
        public Enumerations.ScenarioControlEnum NewState {
            // There is no validity check on either side. The setter stores any enum value and
            // notifies "NewState".
            get { return m_NewState; }
            set { 
                m_NewState = value;
                NotifyPropertyChanged("NewState");
            }
        }

        /// <summary>
        /// An unsigned-int attribute with a default of "0". Reading it while
        /// `IsValidDuration_Seconds` is false throws, just as the delay getter does.
        /// </summary>
        [AttributeInfoPrimitive("Duration_Seconds", "", "IsValidDuration_Seconds", LiquidTechnologies.Runtime.Conversions.ConversionType.UNSIGNED_INT, null, WhitespaceUtils.WhitespaceRule.COLLAPSE,  "", -1, -1, "", "", "", "", -1, -1, -1, "0") ]
        public uint Duration_Seconds {
            get { 
                if (!m_IsValidDuration_Seconds) { throw new LtInvalidStateException("The Property Duration_Seconds is not valid. Set Duration_SecondsValid = true"); }
                return m_Duration_Seconds;
            }
            set { 
                m_IsValidDuration_Seconds = true;
                m_Duration_Seconds = value;
                NotifyPropertyChanged("Duration_Seconds");
            }
        }

        /// <summary>
        /// A change of the flag resets the duration to 0. For example, 90 followed by false and
        /// then true reads 0.
        /// </summary>
        public bool IsValidDuration_Seconds {
            get { return m_IsValidDuration_Seconds; }
            set { 
                if (value != m_IsValidDuration_Seconds) {
                    m_Duration_Seconds = LiquidTechnologies.Runtime.Conversions.ui4FromString("0", LiquidTechnologies.Runtime.WhitespaceUtils.WhitespaceRule.COLLAPSE);
                    m_IsValidDuration_Seconds = value;
                }
            }
        }

        /// <summary>
        /// Boolean conversion with a default of "false". Assigning either value marks it valid.
        /// </summary>
        [AttributeInfoPrimitive("DirectlyToDebriefAtEnd", "", "IsValidDirectlyToDebriefAtEnd", LiquidTechnologies.Runtime.Conversions.ConversionType.BOOL, null, WhitespaceUtils.WhitespaceRule.COLLAPSE,  "", -1, -1, "", "", "", "", -1, -1, -1, "false") ]
        public bool DirectlyToDebriefAtEnd {
            get { 
                if (!m_IsValidDirectlyToDebriefAtEnd) { throw new LtInvalidStateException("The Property DirectlyToDebriefAtEnd is not valid. Set DirectlyToDebriefAtEndValid = true"); }
                return m_DirectlyToDebriefAtEnd;
            }
            set { 
                m_IsValidDirectlyToDebriefAtEnd = true;
                m_DirectlyToDebriefAtEnd = value;
                NotifyPropertyChanged("DirectlyToDebriefAtEnd");
            }
        }

        /// <summary>
        /// A change of the flag resets the stored value to false, so a previous true is lost.
        /// </summary>
        public bool IsValidDirectlyToDebriefAtEnd {
            get { return m_IsValidDirectlyToDebriefAtEnd; }
            set { 
                if (value != m_IsValidDirectlyToDebriefAtEnd) {
                    m_DirectlyToDebriefAtEnd = LiquidTechnologies.Runtime.Conversions.booleanFromString("false", LiquidTechnologies.Runtime.WhitespaceUtils.WhitespaceRule.COLLAPSE);
                    m_IsValidDirectlyToDebriefAtEnd = value;
                }
            }
        }

        #endregion

        #region public interface properties IXmlBase
        /// <summary>
        /// The same namespace string as `TargetNamespace` above.
        /// </summary>
        public override string Namespace { 
            get { return "http://www.scenarioschema.example/Scenario"; } 
        }        
        #endregion

        #region public interface methods   
        public override XmlObjectBase GetBase() {
            return this;
        }
        #endregion
    }
    #endregion
    
}
