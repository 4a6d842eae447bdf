/*
 * Holds one scenario XML element's optional instructor settings, storing each as a value field
 * paired with a validity flag. Every pair starts invalid in Init, becomes valid when its property
 * is assigned, and its getter throws LtInvalidStateException while invalid. Callers must therefore
 * test the IsValid property, or assign a value, before reading. Value setters raise
 * NotifyPropertyChanged, while IsValid setters reset the value to its default without any
 * notification. Attributes on the class and properties describe the element sequence, and for each
 * child its conversion type, whitespace rule and default. Clone carries every pair into a new
 * instance with the same element name.
 */
using System.Runtime.CompilerServices;
using System.Security.Permissions;
using Zalrevel.ScenarioFile;
using LiquidTechnologies.Runtime;

namespace Zalrevel.ScenarioFileLib
{
    /// <summary>
    /// The attribute binds the class to the type name and the scenario namespace, with children
    /// read and written as an ordered element sequence.
    /// </summary>
    [XmlObjectInfo(XmlObjectBase.XmlElementGroupType.Sequence, XmlObjectBase.XmlElementType.Element, "InstructorPropertiesType", "http://www.zalrevel.com/Scenario", true, false, false)]
    public class InstructorPropertiesType : XmlCommonBase
    {
        /// <summary>
        /// Each setting below uses two fields: an m_IsValid flag that records whether the optional
        /// child element is present, then the value itself, which only means something while its
        /// flag is true.
        /// </summary>
        protected bool m_IsValidCritical;
        protected bool m_Critical;
        protected bool m_IsValidCount;
        /// <summary>
        /// Count is stored as uint to match the unsigned 32-bit conversion (type_ui4) named in its
        /// attribute, so negative counts cannot be held.
        /// </summary>
        protected uint m_Count;
        protected bool m_IsValidHighlight;
        protected bool m_Highlight;
        protected bool m_IsValidTrigger;
        protected bool m_Trigger;
        protected bool m_IsValidPartialTrigger;
        protected bool m_PartialTrigger;
        protected bool m_IsValidCanAutoTrigger;
        protected bool m_CanAutoTrigger;
        protected bool m_IsValidChecked;
        protected bool m_Checked;
        protected bool m_IsValidCheckable;
        protected bool m_Checkable;
        protected bool m_IsValidShowOnceInView;
        protected bool m_ShowOnceInView;
        protected bool m_IsValidHideWhenTimeInView_Seconds;
        /// <summary>
        /// Seconds are held as uint, so a value of 0 is a legal stored number and is also what Init
        /// and IsValidHideWhenTimeInView_Seconds put back as the default.
        /// </summary>
        protected uint m_HideWhenTimeInView_Seconds;
        protected bool m_IsValidEventInfo;
        /// <summary>
        /// The only string-valued setting. Its default is an empty string, never null, as both Init
        /// and IsValidEventInfo assign "".
        /// </summary>
        protected string m_EventInfo;
        protected bool m_IsValidColorIndex;
        protected uint m_ColorIndex;

        /// <summary>
        /// With no name given, the element name defaults to the type name. Init must run so that
        /// every flag starts false.
        /// </summary>
        public InstructorPropertiesType()
        {
            _elementName = "InstructorPropertiesType";
            Init();
        }

        /// <summary>
        /// The caller-chosen name lets the same type be written under a different element tag.
        /// Clone relies on this constructor to keep that tag.
        /// </summary>
        public InstructorPropertiesType(string elementName)
        {
            _elementName = elementName;
            Init();
        }

        /// <summary>
        /// Resets every pair to an unset state. Values come from the same default literals ("false"
        /// or "0") that the property attributes declare, so a freshly built object and a cleared
        /// flag agree on defaults.
        /// </summary>
        protected override void Init()
        {
            Registration.iRegistrationIndicator = 0;
            // Parsing the literal through Conversions with the Collapse rule yields the same
            // boolean the reader would produce for the attribute's default text. The result is
            // plain false.
            m_Critical = Conversions.booleanFromString("false", WhitespaceUtils.WhitespaceRule.Collapse);
            m_IsValidCritical = false;
            // ui4FromString("0") gives 0u, so Count starts at zero while still flagged invalid.
            m_Count = Conversions.ui4FromString("0", WhitespaceUtils.WhitespaceRule.Collapse);
            m_IsValidCount = false;
            m_Highlight = Conversions.booleanFromString("false", WhitespaceUtils.WhitespaceRule.Collapse);
            m_IsValidHighlight = false;
            m_Trigger = Conversions.booleanFromString("false", WhitespaceUtils.WhitespaceRule.Collapse);
            m_IsValidTrigger = false;
            m_PartialTrigger = Conversions.booleanFromString("false", WhitespaceUtils.WhitespaceRule.Collapse);
            m_IsValidPartialTrigger = false;
            m_CanAutoTrigger = Conversions.booleanFromString("false", WhitespaceUtils.WhitespaceRule.Collapse);
            m_IsValidCanAutoTrigger = false;
            m_Checked = Conversions.booleanFromString("false", WhitespaceUtils.WhitespaceRule.Collapse);
            m_IsValidChecked = false;
            m_Checkable = Conversions.booleanFromString("false", WhitespaceUtils.WhitespaceRule.Collapse);
            m_IsValidCheckable = false;
            m_ShowOnceInView = Conversions.booleanFromString("false", WhitespaceUtils.WhitespaceRule.Collapse);
            m_IsValidShowOnceInView = false;
            m_HideWhenTimeInView_Seconds = Conversions.ui4FromString("0", WhitespaceUtils.WhitespaceRule.Collapse);
            m_IsValidHideWhenTimeInView_Seconds = false;
            // EventInfo and ColorIndex are assigned directly rather than through Conversions.
            // Their property attributes carry null as the default literal instead of a text
            // default.
            m_EventInfo = "";
            m_IsValidEventInfo = false;
            m_ColorIndex = 0;
            m_IsValidColorIndex = false;
        }

        /// <summary>
        /// Builds a copy by constructing a new instance, which runs Init, then overwriting every
        /// value and flag. Each of the twelve pairs is copied, so an unset field stays unset in the
        /// clone.
        /// </summary>
        public override object Clone()
        {
            // Passing _elementName keeps the clone's tag identical to the source's, even when the
            // non-default constructor was used.
            InstructorPropertiesType clone = new InstructorPropertiesType(_elementName);

            clone.m_Critical = m_Critical;
            clone.m_IsValidCritical = m_IsValidCritical;
            clone.m_Count = m_Count;
            clone.m_IsValidCount = m_IsValidCount;
            clone.m_Highlight = m_Highlight;
            clone.m_IsValidHighlight = m_IsValidHighlight;
            clone.m_Trigger = m_Trigger;
            clone.m_IsValidTrigger = m_IsValidTrigger;
            clone.m_PartialTrigger = m_PartialTrigger;
            clone.m_IsValidPartialTrigger = m_IsValidPartialTrigger;
            clone.m_CanAutoTrigger = m_CanAutoTrigger;
            clone.m_IsValidCanAutoTrigger = m_IsValidCanAutoTrigger;
            clone.m_Checked = m_Checked;
            clone.m_IsValidChecked = m_IsValidChecked;
            clone.m_Checkable = m_Checkable;
            clone.m_IsValidCheckable = m_IsValidCheckable;
            clone.m_ShowOnceInView = m_ShowOnceInView;
            clone.m_IsValidShowOnceInView = m_IsValidShowOnceInView;
            clone.m_HideWhenTimeInView_Seconds = m_HideWhenTimeInView_Seconds;
            clone.m_IsValidHideWhenTimeInView_Seconds = m_IsValidHideWhenTimeInView_Seconds;
            // Strings are immutable, so sharing the reference gives the clone an independent value
            // in practice.
            clone.m_EventInfo = m_EventInfo;
            clone.m_IsValidEventInfo = m_IsValidEventInfo;
            clone.m_ColorIndex = m_ColorIndex;
            clone.m_IsValidColorIndex = m_IsValidColorIndex;
            return clone;
        }

        /// <summary>
        /// Returns the scenario namespace URI, the same one given in the class attribute and in
        /// Namespace.
        /// </summary>
        protected override string TargetNamespace
        {
            get { return "http://www.zalrevel.com/Scenario"; }
        }

        /// <summary>
        /// Critical
        /// </summary>
        [ElementInfoSeqPrimOpt("Critical", "", "IsValidCritical", null, Conversions.ConversionType.type_boolean, null, WhitespaceUtils.WhitespaceRule.Collapse, "", -1, -1, "", "", "", "", -1, -1, -1, "false")]
        public bool Critical
        {
            // Reading an unset field is an error rather than returning the default. For example,
            // on a new object Critical throws until either Critical is assigned or IsValidCritical
            // is set to true.
            get
            {
                if (!m_IsValidCritical) throw new LtInvalidStateException("The Property Critical is not valid. Set CriticalValid = true");
                return m_Critical;
            }
            // Assigning any value, including false, marks the field present, so it will be emitted
            // even when it equals the default.
            set
            {
                m_IsValidCritical = true;
                m_Critical = value;
                NotifyPropertyChanged("Critical");
            }
        }

        /// <summary>
        /// Lets callers test presence before reading Critical, or clear it by setting false.
        /// </summary>
        public bool IsValidCritical
        {
            get { return m_IsValidCritical; }
            set
            {
                // Assigning the current flag value is a no-op, so the stored value survives. Only
                // an actual change resets it.
                if (value != m_IsValidCritical)
                {
                    // The reset happens in both directions. Turning the flag on exposes false, not
                    // any earlier value, and turning it off discards the value. Example: Critical
                    // = true, then IsValidCritical = false, then IsValidCritical = true, and
                    // Critical now reads false.
                    m_Critical = Conversions.booleanFromString("false", WhitespaceUtils.WhitespaceRule.Collapse);
                    m_IsValidCritical = value;
                }
            }
        }

        /// <summary>
        /// Count
        /// </summary>
        [ElementInfoSeqPrimOpt("Count", "", "IsValidCount", null, Conversions.ConversionType.type_ui4, null, WhitespaceUtils.WhitespaceRule.Collapse, "", -1, -1, "", "", "", "", -1, -1, -1, "0")]
        public uint Count
        {
            get
            {
                // Same guard as Critical. A Count never assigned throws, even though m_Count
                // already holds 0.
                if (!m_IsValidCount) throw new LtInvalidStateException("The Property Count is not valid. Set CountValid = true");
                return m_Count;
            }
            set
            {
                m_IsValidCount = true;
                m_Count = value;
                NotifyPropertyChanged("Count");
            }
        }

        public bool IsValidCount
        {
            get { return m_IsValidCount; }
            set
            {
                if (value != m_IsValidCount)
                {
                    // Flipping IsValidCount either way puts Count back to 0, so re-enabling it
                    // never restores an earlier count.
                    m_Count = Conversions.ui4FromString("0", WhitespaceUtils.WhitespaceRule.Collapse);
                    m_IsValidCount = value;
                }
            }
        }

        /// <summary>
        /// Highlight
        /// </summary>
        [ElementInfoSeqPrimOpt("Highlight", "", "IsValidHighlight", null, Conversions.ConversionType.type_boolean, null, WhitespaceUtils.WhitespaceRule.Collapse, "", -1, -1, "", "", "", "", -1, -1, -1, "false")]
        public bool Highlight
        {
            get
            {
                if (!m_IsValidHighlight) throw new LtInvalidStateException("The Property Highlight is not valid. Set HighlightValid = true");
                return m_Highlight;
            }
            set
            {
                m_IsValidHighlight = true;
                m_Highlight = value;
                NotifyPropertyChanged("Highlight");
            }
        }

        public bool IsValidHighlight
        {
            get { return m_IsValidHighlight; }
            set
            {
                if (value != m_IsValidHighlight)
                {
                    // Like the other flags, a change here writes false into the value before
                    // storing the new flag state.
                    m_Highlight = Conversions.booleanFromString("false", WhitespaceUtils.WhitespaceRule.Collapse);
                    m_IsValidHighlight = value;
                }
            }
        }

        /// <summary>
        /// Trigger
        /// </summary>
        [ElementInfoSeqPrimOpt("Trigger", "", "IsValidTrigger", null, Conversions.ConversionType.type_boolean, null, WhitespaceUtils.WhitespaceRule.Collapse, "", -1, -1, "", "", "", "", -1, -1, -1, "false")]
        public bool Trigger
        {
            get
            {
                if (!m_IsValidTrigger) throw new LtInvalidStateException("The Property Trigger is not valid. Set TriggerValid = true");
                return m_Trigger;
            }
            set
            {
                // The flag is set before the value and the notification, so a handler reacting to
                // "Trigger" can read the property without hitting the invalid-state exception.
                m_IsValidTrigger = true;
                m_Trigger = value;
                NotifyPropertyChanged("Trigger");
            }
        }

        public bool IsValidTrigger
        {
            get { return m_IsValidTrigger; }
            set
            {
                if (value != m_IsValidTrigger)
                {
                    m_Trigger = Conversions.booleanFromString("false", WhitespaceUtils.WhitespaceRule.Collapse);
                    m_IsValidTrigger = value;
                }
            }
        }

        /// <summary>
        /// PartialTrigger
        /// </summary>
        [ElementInfoSeqPrimOpt("PartialTrigger", "", "IsValidPartialTrigger", null, Conversions.ConversionType.type_boolean, null, WhitespaceUtils.WhitespaceRule.Collapse, "", -1, -1, "", "", "", "", -1, -1, -1, "false")]
        public bool PartialTrigger
        {
            get
            {
                if (!m_IsValidPartialTrigger) throw new LtInvalidStateException("The Property PartialTrigger is not valid. Set PartialTriggerValid = true");
                return m_PartialTrigger;
            }
            set
            {
                // PartialTrigger is independent of Trigger here. Nothing in this class links or
                // checks the two together.
                m_IsValidPartialTrigger = true;
                m_PartialTrigger = value;
                NotifyPropertyChanged("PartialTrigger");
            }
        }

        public bool IsValidPartialTrigger
        {
            get { return m_IsValidPartialTrigger; }
            set
            {
                if (value != m_IsValidPartialTrigger)
                {
                    m_PartialTrigger = Conversions.booleanFromString("false", WhitespaceUtils.WhitespaceRule.Collapse);
                    m_IsValidPartialTrigger = value;
                }
            }
        }

        /// <summary>
        /// CanAutoTrigger
        /// </summary>
        [ElementInfoSeqPrimOpt("CanAutoTrigger", "", "IsValidCanAutoTrigger", null, Conversions.ConversionType.type_boolean, null, WhitespaceUtils.WhitespaceRule.Collapse, "", -1, -1, "", "", "", "", -1, -1, -1, "false")]
        public bool CanAutoTrigger
        {
            get
            {
                if (!m_IsValidCanAutoTrigger) throw new LtInvalidStateException("The Property CanAutoTrigger is not valid. Set CanAutoTriggerValid = true");
                return m_CanAutoTrigger;
            }
            set
            {
                // Set the flag first so change listeners see a readable value.
                m_IsValidCanAutoTrigger = true;
                m_CanAutoTrigger = value;
                NotifyPropertyChanged("CanAutoTrigger");
            }
        }

        public bool IsValidCanAutoTrigger
        {
            get { return m_IsValidCanAutoTrigger; }
            set
            {
                if (value != m_IsValidCanAutoTrigger)
                {
                    m_CanAutoTrigger = Conversions.booleanFromString("false", WhitespaceUtils.WhitespaceRule.Collapse);
                    m_IsValidCanAutoTrigger = value;
                }
            }
        }

        /// <summary>
        /// Checked
        /// </summary>
        [ElementInfoSeqPrimOpt("Checked", "", "IsValidChecked", null, Conversions.ConversionType.type_boolean, null, WhitespaceUtils.WhitespaceRule.Collapse, "", -1, -1, "", "", "", "", -1, -1, -1, "false")]
        public bool checked_
        {
            // The property is named checked_ because checked is a C# keyword, while its attribute
            // maps it to the XML element Checked.
            get
            {
                if (!m_IsValidChecked) throw new LtInvalidStateException("The Property checked_ is not valid. Set checked_Valid = true");
                return m_Checked;
            }
            set
            {
                m_IsValidChecked = true;
                m_Checked = value;
                // The notification uses the C# property name "checked_", not the element name, so
                // bindings must refer to checked_.
                NotifyPropertyChanged("checked_");
            }
        }

        public bool IsValidChecked
        {
            get { return m_IsValidChecked; }
            set
            {
                if (value != m_IsValidChecked)
                {
                    // Clearing or enabling the flag resets the checked state to false.
                    m_Checked = Conversions.booleanFromString("false", WhitespaceUtils.WhitespaceRule.Collapse);
                    m_IsValidChecked = value;
                }
            }
        }

        /// <summary>
        /// Checkable
        /// </summary>
        [ElementInfoSeqPrimOpt("Checkable", "", "IsValidCheckable", null, Conversions.ConversionType.type_boolean, null, WhitespaceUtils.WhitespaceRule.Collapse, "", -1, -1, "", "", "", "", -1, -1, -1, "false")]
        public bool Checkable
        {
            get
            {
                if (!m_IsValidCheckable) throw new LtInvalidStateException("The Property Checkable is not valid. Set CheckableValid = true");
                return m_Checkable;
            }
            set
            {
                m_IsValidCheckable = true;
                m_Checkable = value;
                NotifyPropertyChanged("Checkable");
            }
        }

        public bool IsValidCheckable
        {
            get { return m_IsValidCheckable; }
            set
            {
                if (value != m_IsValidCheckable)
                {
                    // Checkable and checked_ are stored separately, and nothing here stops
                    // checked_ being true while Checkable is false.
                    m_Checkable = Conversions.booleanFromString("false", WhitespaceUtils.WhitespaceRule.Collapse);
                    m_IsValidCheckable = value;
                }
            }
        }

        /// <summary>
        /// ShowOnceInView
        /// </summary>
        [ElementInfoSeqPrimOpt("ShowOnceInView", "", "IsValidShowOnceInView", null, Conversions.ConversionType.type_boolean, null, WhitespaceUtils.WhitespaceRule.Collapse, "", -1, -1, "", "", "", "", -1, -1, -1, "false")]
        public bool ShowOnceInView
        {
            get
            {
                if (!m_IsValidShowOnceInView) throw new LtInvalidStateException("The Property ShowOnceInView is not valid. Set ShowOnceInViewValid = true");
                return m_ShowOnceInView;
            }
            set
            {
                m_IsValidShowOnceInView = true;
                m_ShowOnceInView = value;
                NotifyPropertyChanged("ShowOnceInView");
            }
        }

        public bool IsValidShowOnceInView
        {
            get { return m_IsValidShowOnceInView; }
            set
            {
                if (value != m_IsValidShowOnceInView)
                {
                    // Reset to false on any change of the flag, as with the other boolean
                    // settings.
                    m_ShowOnceInView = Conversions.booleanFromString("false", WhitespaceUtils.WhitespaceRule.Collapse);
                    m_IsValidShowOnceInView = value;
                }
            }
        }


        /// <summary>
        /// HideWhenTimeInView_Seconds
        /// </summary>
        [ElementInfoSeqPrimOpt("HideWhenTimeInView_Seconds", "", "IsValidHideWhenTimeInView_Seconds", null, Conversions.ConversionType.type_ui4, null, WhitespaceUtils.WhitespaceRule.Collapse, "", -1, -1, "", "", "", "", -1, -1, -1, "0")]
        public uint HideWhenTimeInView_Seconds
        {
            get
            {
                // Throws when unset, so callers must not read 0 here as a meaning of "never hide"
                // without first checking IsValidHideWhenTimeInView_Seconds.
                if (!m_IsValidHideWhenTimeInView_Seconds) throw new LtInvalidStateException("The Property HideWhenTimeInView_Seconds is not valid. Set HideWhenTimeInView_SecondsValid = true");
                return m_HideWhenTimeInView_Seconds;
            }
            set
            {
                m_IsValidHideWhenTimeInView_Seconds = true;
                m_HideWhenTimeInView_Seconds = value;
                NotifyPropertyChanged("HideWhenTimeInView_Seconds");
            }
        }

        public bool IsValidHideWhenTimeInView_Seconds
        {
            get { return m_IsValidHideWhenTimeInView_Seconds; }
            set
            {
                if (value != m_IsValidHideWhenTimeInView_Seconds)
                {
                    // A flag change restores the parsed default of 0 seconds.
                    m_HideWhenTimeInView_Seconds = Conversions.ui4FromString("0", WhitespaceUtils.WhitespaceRule.Collapse);
                    m_IsValidHideWhenTimeInView_Seconds = value;
                }
            }
        }

        /// <summary>
        /// EventInfo
        /// </summary>
        [ElementInfoSeqPrimOpt("EventInfo", "", "IsValidEventInfo", null, Conversions.ConversionType.type_string, null, WhitespaceUtils.WhitespaceRule.Preserve, "", -1, -1, "", "", "", "", -1, -1, -1, null)]
        public string EventInfo
        {
            get
            {
                if (!m_IsValidEventInfo) throw new LtInvalidStateException("The Property EventInfo is not valid. Set EventInfoValid = true");
                return m_EventInfo;
            }
            set
            {
                // The incoming text goes through WhitespaceUtils.Preserve before storage, matching
                // the Preserve rule in this property's attribute. Every other setting uses
                // Collapse.
                value = WhitespaceUtils.Preserve(value);
                // The flag is raised only after the text has been processed, so if Preserve
                // throws, the previous value and flag are left as they were.
                m_IsValidEventInfo = true;
                m_EventInfo = value;
                NotifyPropertyChanged("EventInfo");
            }
        }

        public bool IsValidEventInfo
        {
            get { return m_IsValidEventInfo; }
            set
            {
                if (value != m_IsValidEventInfo)
                {
                    // Any flag change empties the text to "", the same default Init uses.
                    m_EventInfo = "";
                    m_IsValidEventInfo = value;
                }
            }
        }

        /// <summary>
        /// ColorIndex
        /// </summary>
        [ElementInfoSeqPrimOpt("ColorIndex", "", "IsValidColorIndex", null, Conversions.ConversionType.type_ui4, null, WhitespaceUtils.WhitespaceRule.Collapse, "", -1, -1, "", "", "", "", -1, -1, -1, null)]
        public uint ColorIndex
        {
            get
            {
                // ColorIndex has no default literal in its attribute, so while unset it is read
                // only through IsValidColorIndex. The getter throws until a value is given.
                if (!m_IsValidColorIndex) throw new LtInvalidStateException("The Property ColorIndex is not valid. Set ColorIndexValid = true");
                return m_ColorIndex;
            }
            set
            {
                m_IsValidColorIndex = true;
                m_ColorIndex = value;
                NotifyPropertyChanged("ColorIndex");
            }
        }

        public bool IsValidColorIndex
        {
            get { return m_IsValidColorIndex; }
            set
            {
                if (value != m_IsValidColorIndex)
                {
                    // Resetting assigns 0 directly, as Init does, rather than parsing a default
                    // string.
                    m_ColorIndex = 0;
                    m_IsValidColorIndex = value;
                }
            }
        }


        /// <summary>
        /// Exposes the same namespace URI as TargetNamespace, so both members must change together
        /// if the schema namespace moves.
        /// </summary>
        public override string Namespace { get { return "http://www.zalrevel.com/Scenario"; } }

        /// <summary>
        /// Returns this instance as the base object, since the class itself derives from
        /// XmlCommonBase.
        /// </summary>
        public override XmlObjectBase GetBase() { return this; }
    }
}
