/*
 * Maps one preset element of the scenario XML onto an object. It holds three plain attributes (a
 * type string, a preset name and an integer index) and 38 optional attributes, each a string or an
 * int with its own presence flag. The Liquid runtime attributes on the class and its properties
 * give the XML names, conversions and whitespace rules, and Init puts every field in its empty,
 * absent state. An optional value's getter throws LtInvalidStateException until its setter or its
 * flag makes it present, and any change of that flag wipes the value to an empty string or zero.
 * Clone copies every field and flag into a new instance.
 */
using LiquidTechnologies.Runtime;
using System;
using System.Xml.Serialization;

namespace Zalrevel.ScenarioFileLib
{
    /// <summary>
    /// Declares the class to the Liquid runtime as the element PresetType in the scenario
    /// namespace, with child content laid out as a sequence. The same namespace string comes back
    /// from TargetNamespace and Namespace further down.
    /// </summary>
    [XmlObjectInfo(XmlObjectBase.XmlElementGroupType.Sequence, XmlObjectBase.XmlElementType.Element, "PresetType", "http://www.zalrevel.com/Scenario", true, false, false)]
    public class PresetType : Zalrevel.ScenarioFile.XmlCommonBase
    {
        /// <summary>
        /// The default element name is PresetType. Init then gives every string field an empty
        /// string instead of the null that C# would leave in an unassigned string field.
        /// </summary>
        public PresetType()
        {
            _elementName = "PresetType";
            Init();
        }

        /// <summary>
        /// Lets the same type be written under a different element name. Clone uses this
        /// constructor to carry the source object's name into the copy.
        /// </summary>
        public PresetType(string elementName)
        {
            _elementName = elementName;
            Init();
        }

        /// <summary>
        /// Resets the object: the three plain attributes become an empty string or 0, and every
        /// optional value is cleared with its flag set to false. Both constructors call it. A field
        /// added to the class needs a line here and a line in Clone, or new objects and clones will
        /// not match.
        /// </summary>
        protected override void Init()
        {
            // Written through the Registration type name, so it is a shared member rather than
            // part of this object. Every construction, including the one inside Clone, sets it
            // back to 0.
            Zalrevel.ScenarioFile.Registration.iRegistrationIndicator = 0;

            // The three plain attributes have no presence flag. An empty string and 0 are just
            // their starting values, and reading them does not throw.
            m_MyType = "";
            m_PresetName = "";
            m_TypeIndex = 0;

            // From here to the end of Init, each optional attribute starts absent: the value is
            // cleared and the flag is false, so its getter throws until something sets it.
            m_HeartWholeArea = "";
            m_IsValidHeartWholeArea = false;

            // Int attributes clear to 0. Because 0 is also a legal value, only the flag tells an
            // unset volume from an explicit 0.
            m_HeartWholeVolume = 0;
            m_IsValidHeartWholeVolume = false;

            m_AorticArea = "";
            m_IsValidAorticArea = false;

            m_AorticVolume = 0;
            m_IsValidAorticVolume = false;

            m_PulmonaryArea = "";
            m_IsValidPulmonaryArea = false;

            m_PulmonaryVolume = 0;
            m_IsValidPulmonaryVolume = false;

            m_TricuspidArea = "";
            m_IsValidTricuspidArea = false;

            m_TricuspidVolume = 0;
            m_IsValidTricuspidVolume = false;

            m_MitralArea = "";
            m_IsValidMitralArea = false;

            m_MitralVolume = 0;
            m_IsValidMitralVolume = false;

            // Each lung region has a string value and an int volume, and each of the two has its
            // own flag. A region can therefore carry a sound without a volume, or a volume without
            // a sound.
            m_LeftUpperLobeAnteriorPresetLungsAudio = "";
            m_IsValidLeftUpperLobeAnteriorPresetLungsAudio = false;

            m_LeftUpperLobeAnteriorPresetVolumeLungsAudio = 0;
            m_IsValidLeftUpperLobeAnteriorPresetVolumeLungsAudio = false;

            m_LeftLowerLobeAnteriorPresetLungsAudio = "";
            m_IsValidLeftLowerLobeAnteriorPresetLungsAudio = false;

            m_LeftLowerLobeAnteriorPresetVolumeLungsAudio = 0;
            m_IsValidLeftLowerLobeAnteriorPresetVolumeLungsAudio = false;

            m_LeftUpperLobePosteriorPresetLungsAudio = "";
            m_IsValidLeftUpperLobePosteriorPresetLungsAudio = false;

            m_LeftUpperLobePosteriorPresetVolumeLungsAudio = 0;
            m_IsValidLeftUpperLobePosteriorPresetVolumeLungsAudio = false;

            m_LeftLowerLobePosteriorPresetLungsAudio = "";
            m_IsValidLeftLowerLobePosteriorPresetLungsAudio = false;

            m_LeftLowerLobePosteriorPresetVolumeLungsAudio = 0;
            m_IsValidLeftLowerLobePosteriorPresetVolumeLungsAudio = false;

            m_RightUpperLobeAnteriorPresetLungsAudio = "";
            m_IsValidRightUpperLobeAnteriorPresetLungsAudio = false;

            m_RightUpperLobeAnteriorPresetVolumeLungsAudio = 0;
            m_IsValidRightUpperLobeAnteriorPresetVolumeLungsAudio = false;

            m_RightMiddleLobeAnteriorPresetLungsAudio = "";
            m_IsValidRightMiddleLobeAnteriorPresetLungsAudio = false;

            m_RightMiddleLobeAnteriorPresetVolumeLungsAudio = 0;
            m_IsValidRightMiddleLobeAnteriorPresetVolumeLungsAudio = false;

            m_RightLowerLobeAnteriorPresetLungsAudio = "";
            m_IsValidRightLowerLobeAnteriorPresetLungsAudio = false;

            m_RightLowerLobeAnteriorPresetVolumeLungsAudio = 0;
            m_IsValidRightLowerLobeAnteriorPresetVolumeLungsAudio = false;

            m_RightUpperLobePosteriorPresetLungsAudio = "";
            m_IsValidRightUpperLobePosteriorPresetLungsAudio = false;

            m_RightUpperLobePosteriorPresetVolumeLungsAudio = 0;
            m_IsValidRightUpperLobePosteriorPresetVolumeLungsAudio = false;

            m_RightLowerLobePosteriorPresetLungsAudio = "";
            m_IsValidRightLowerLobePosteriorPresetLungsAudio = false;

            m_RightLowerLobePosteriorPresetVolumeLungsAudio = 0;
            m_IsValidRightLowerLobePosteriorPresetVolumeLungsAudio = false;

            // The bowel group has one overall pair followed by four quadrant pairs, all cleared
            // the same way as the pairs above.
            m_Bowel = "";
            m_IsValidBowel = false;

            m_BowelVolume = 0;
            m_IsValidBowelVolume = false;

            m_BowelLowerLeft = "";
            m_IsValidBowelLowerLeft = false;

            m_BowelLowerLeftVolume = 0;
            m_IsValidBowelLowerLeftVolume = false;

            m_BowelLowerRight = "";
            m_IsValidBowelLowerRight = false;

            m_BowelLowerRightVolume = 0;
            m_IsValidBowelLowerRightVolume = false;

            m_BowelUpperLeft = "";
            m_IsValidBowelUpperLeft = false;

            m_BowelUpperLeftVolume = 0;
            m_IsValidBowelUpperLeftVolume = false;

            m_BowelUpperRight = "";
            m_IsValidBowelUpperRight = false;

            m_BowelUpperRightVolume = 0;
            m_IsValidBowelUpperRightVolume = false;

        }

        /// <summary>
        /// Builds a copy by assigning fields directly rather than going through the public setters.
        /// No whitespace step or change notification runs, and every flag is copied exactly, so an
        /// attribute that is absent in the original is also absent in the clone, and reading it
        /// there still throws.
        /// </summary>
        public override Object Clone()
        {
            // Passing _elementName keeps the element name. The constructor also runs Init, which
            // clears every field before the assignments below overwrite them.
            PresetType TheClone = new PresetType(_elementName);

            // Strings are immutable, so sharing the same references lets the original and the
            // clone change independently afterwards.
            TheClone.m_MyType = m_MyType;
            TheClone.m_PresetName = m_PresetName;
            TheClone.m_TypeIndex = m_TypeIndex;
            // Each value is copied together with its flag. Copying one without the other would
            // make the clone throw on a value the original exposes, or expose an empty default
            // that the original hides.
            TheClone.m_HeartWholeArea = m_HeartWholeArea;
            TheClone.m_IsValidHeartWholeArea = m_IsValidHeartWholeArea;
            TheClone.m_HeartWholeVolume = m_HeartWholeVolume;
            TheClone.m_IsValidHeartWholeVolume = m_IsValidHeartWholeVolume;
            TheClone.m_AorticArea = m_AorticArea;
            TheClone.m_IsValidAorticArea = m_IsValidAorticArea;
            TheClone.m_AorticVolume = m_AorticVolume;
            TheClone.m_IsValidAorticVolume = m_IsValidAorticVolume;
            TheClone.m_PulmonaryArea = m_PulmonaryArea;
            TheClone.m_IsValidPulmonaryArea = m_IsValidPulmonaryArea;
            TheClone.m_PulmonaryVolume = m_PulmonaryVolume;
            TheClone.m_IsValidPulmonaryVolume = m_IsValidPulmonaryVolume;
            TheClone.m_TricuspidArea = m_TricuspidArea;
            TheClone.m_IsValidTricuspidArea = m_IsValidTricuspidArea;
            TheClone.m_TricuspidVolume = m_TricuspidVolume;
            TheClone.m_IsValidTricuspidVolume = m_IsValidTricuspidVolume;
            TheClone.m_MitralArea = m_MitralArea;
            TheClone.m_IsValidMitralArea = m_IsValidMitralArea;
            TheClone.m_MitralVolume = m_MitralVolume;
            TheClone.m_IsValidMitralVolume = m_IsValidMitralVolume;
            TheClone.m_LeftUpperLobeAnteriorPresetLungsAudio = m_LeftUpperLobeAnteriorPresetLungsAudio;
            TheClone.m_IsValidLeftUpperLobeAnteriorPresetLungsAudio = m_IsValidLeftUpperLobeAnteriorPresetLungsAudio;
            TheClone.m_LeftUpperLobeAnteriorPresetVolumeLungsAudio = m_LeftUpperLobeAnteriorPresetVolumeLungsAudio;
            TheClone.m_IsValidLeftUpperLobeAnteriorPresetVolumeLungsAudio = m_IsValidLeftUpperLobeAnteriorPresetVolumeLungsAudio;
            TheClone.m_LeftLowerLobeAnteriorPresetLungsAudio = m_LeftLowerLobeAnteriorPresetLungsAudio;
            TheClone.m_IsValidLeftLowerLobeAnteriorPresetLungsAudio = m_IsValidLeftLowerLobeAnteriorPresetLungsAudio;
            TheClone.m_LeftLowerLobeAnteriorPresetVolumeLungsAudio = m_LeftLowerLobeAnteriorPresetVolumeLungsAudio;
            TheClone.m_IsValidLeftLowerLobeAnteriorPresetVolumeLungsAudio = m_IsValidLeftLowerLobeAnteriorPresetVolumeLungsAudio;
            TheClone.m_LeftUpperLobePosteriorPresetLungsAudio = m_LeftUpperLobePosteriorPresetLungsAudio;
            TheClone.m_IsValidLeftUpperLobePosteriorPresetLungsAudio = m_IsValidLeftUpperLobePosteriorPresetLungsAudio;
            TheClone.m_LeftUpperLobePosteriorPresetVolumeLungsAudio = m_LeftUpperLobePosteriorPresetVolumeLungsAudio;
            TheClone.m_IsValidLeftUpperLobePosteriorPresetVolumeLungsAudio = m_IsValidLeftUpperLobePosteriorPresetVolumeLungsAudio;
            TheClone.m_LeftLowerLobePosteriorPresetLungsAudio = m_LeftLowerLobePosteriorPresetLungsAudio;
            TheClone.m_IsValidLeftLowerLobePosteriorPresetLungsAudio = m_IsValidLeftLowerLobePosteriorPresetLungsAudio;
            TheClone.m_LeftLowerLobePosteriorPresetVolumeLungsAudio = m_LeftLowerLobePosteriorPresetVolumeLungsAudio;
            TheClone.m_IsValidLeftLowerLobePosteriorPresetVolumeLungsAudio = m_IsValidLeftLowerLobePosteriorPresetVolumeLungsAudio;
            TheClone.m_RightUpperLobeAnteriorPresetLungsAudio = m_RightUpperLobeAnteriorPresetLungsAudio;
            TheClone.m_IsValidRightUpperLobeAnteriorPresetLungsAudio = m_IsValidRightUpperLobeAnteriorPresetLungsAudio;
            TheClone.m_RightUpperLobeAnteriorPresetVolumeLungsAudio = m_RightUpperLobeAnteriorPresetVolumeLungsAudio;
            TheClone.m_IsValidRightUpperLobeAnteriorPresetVolumeLungsAudio = m_IsValidRightUpperLobeAnteriorPresetVolumeLungsAudio;
            TheClone.m_RightMiddleLobeAnteriorPresetLungsAudio = m_RightMiddleLobeAnteriorPresetLungsAudio;
            TheClone.m_IsValidRightMiddleLobeAnteriorPresetLungsAudio = m_IsValidRightMiddleLobeAnteriorPresetLungsAudio;
            TheClone.m_RightMiddleLobeAnteriorPresetVolumeLungsAudio = m_RightMiddleLobeAnteriorPresetVolumeLungsAudio;
            TheClone.m_IsValidRightMiddleLobeAnteriorPresetVolumeLungsAudio = m_IsValidRightMiddleLobeAnteriorPresetVolumeLungsAudio;
            TheClone.m_RightLowerLobeAnteriorPresetLungsAudio = m_RightLowerLobeAnteriorPresetLungsAudio;
            TheClone.m_IsValidRightLowerLobeAnteriorPresetLungsAudio = m_IsValidRightLowerLobeAnteriorPresetLungsAudio;
            TheClone.m_RightLowerLobeAnteriorPresetVolumeLungsAudio = m_RightLowerLobeAnteriorPresetVolumeLungsAudio;
            TheClone.m_IsValidRightLowerLobeAnteriorPresetVolumeLungsAudio = m_IsValidRightLowerLobeAnteriorPresetVolumeLungsAudio;
            TheClone.m_RightUpperLobePosteriorPresetLungsAudio = m_RightUpperLobePosteriorPresetLungsAudio;
            TheClone.m_IsValidRightUpperLobePosteriorPresetLungsAudio = m_IsValidRightUpperLobePosteriorPresetLungsAudio;
            TheClone.m_RightUpperLobePosteriorPresetVolumeLungsAudio = m_RightUpperLobePosteriorPresetVolumeLungsAudio;
            TheClone.m_IsValidRightUpperLobePosteriorPresetVolumeLungsAudio = m_IsValidRightUpperLobePosteriorPresetVolumeLungsAudio;
            TheClone.m_RightLowerLobePosteriorPresetLungsAudio = m_RightLowerLobePosteriorPresetLungsAudio;
            TheClone.m_IsValidRightLowerLobePosteriorPresetLungsAudio = m_IsValidRightLowerLobePosteriorPresetLungsAudio;
            TheClone.m_RightLowerLobePosteriorPresetVolumeLungsAudio = m_RightLowerLobePosteriorPresetVolumeLungsAudio;
            TheClone.m_IsValidRightLowerLobePosteriorPresetVolumeLungsAudio = m_IsValidRightLowerLobePosteriorPresetVolumeLungsAudio;
            // The bowel fields follow the same value-then-flag order. Each assignment touches a
            // distinct field, so the order of these lines does not affect the result.
            TheClone.m_Bowel = m_Bowel;
            TheClone.m_IsValidBowel = m_IsValidBowel;
            TheClone.m_BowelVolume = m_BowelVolume;
            TheClone.m_IsValidBowelVolume = m_IsValidBowelVolume;
            TheClone.m_BowelLowerLeft = m_BowelLowerLeft;
            TheClone.m_IsValidBowelLowerLeft = m_IsValidBowelLowerLeft;
            TheClone.m_BowelLowerLeftVolume = m_BowelLowerLeftVolume;
            TheClone.m_IsValidBowelLowerLeftVolume = m_IsValidBowelLowerLeftVolume;
            TheClone.m_BowelLowerRight = m_BowelLowerRight;
            TheClone.m_IsValidBowelLowerRight = m_IsValidBowelLowerRight;
            TheClone.m_BowelLowerRightVolume = m_BowelLowerRightVolume;
            TheClone.m_IsValidBowelLowerRightVolume = m_IsValidBowelLowerRightVolume;
            TheClone.m_BowelUpperLeft = m_BowelUpperLeft;
            TheClone.m_IsValidBowelUpperLeft = m_IsValidBowelUpperLeft;
            TheClone.m_BowelUpperLeftVolume = m_BowelUpperLeftVolume;
            TheClone.m_IsValidBowelUpperLeftVolume = m_IsValidBowelUpperLeftVolume;
            TheClone.m_BowelUpperRight = m_BowelUpperRight;
            TheClone.m_IsValidBowelUpperRight = m_IsValidBowelUpperRight;
            TheClone.m_BowelUpperRightVolume = m_BowelUpperRightVolume;
            TheClone.m_IsValidBowelUpperRightVolume = m_IsValidBowelUpperRightVolume;

            // The return type is Object to match the overridden signature, so callers cast the
            // result back to PresetType.
            return TheClone;
        }

        /// <summary>
        /// Supplies the same namespace string as the XmlObjectInfo attribute on the class.
        /// </summary>
        protected override String TargetNamespace => "http://www.zalrevel.com/Scenario";

        /// <summary>
        /// Backing field for MyType. Init starts it as an empty string, and no flag guards it.
        /// </summary>
        protected string m_MyType;

        /// <summary>
        /// Maps the XML attribute myType as a string with whitespace preserved. Unlike the optional
        /// attributes, no validity property is named here, so the value can always be read.
        /// </summary>
        [AttributeInfoPrimitive("myType", "", Conversions.ConversionType.type_string, (string)null, WhitespaceUtils.WhitespaceRule.Preserve, "", -1, -1, "", "", "", "", -1, -1, -1, (string)null)]
        public string MyType
        {
            get
            {
                // No presence check is made. An object fresh from Init returns an empty string.
                return m_MyType;
            }

            set
            {
                // Passes the value through WhitespaceUtils.Preserve, matching the Preserve rule
                // declared on the attribute above.
                value = WhitespaceUtils.Preserve(value);
                m_MyType = value;
                // The notification is raised after the field is written, so a listener that reads
                // MyType sees the new value.
                NotifyPropertyChanged("MyType");
            }
        }

        /// <summary>
        /// Backing field for PresetName, empty after Init and unguarded, like MyType.
        /// </summary>
        protected string m_PresetName;

        /// <summary>
        /// Maps presetName with the same string conversion and Preserve rule as myType, and with no
        /// companion flag.
        /// </summary>
        [AttributeInfoPrimitive("presetName", "", Conversions.ConversionType.type_string, (string)null, WhitespaceUtils.WhitespaceRule.Preserve, "", -1, -1, "", "", "", "", -1, -1, -1, (string)null)]
        public string PresetName
        {
            get
            {
                return m_PresetName;
            }

            set
            {
                // The same whitespace step is applied before storing, so text set in code passes
                // through the same rule that the attribute declares.
                value = WhitespaceUtils.Preserve(value);
                m_PresetName = value;
                NotifyPropertyChanged("PresetName");
            }
        }

        /// <summary>
        /// Integer backing field for TypeIndex. It is 0 after Init and can be read at any time.
        /// </summary>
        protected int m_TypeIndex;

        /// <summary>
        /// Uses int conversion with the Collapse whitespace rule, as every int attribute in this
        /// class does. No companion flag is named.
        /// </summary>
        [AttributeInfoPrimitive("typeIndex", "", Conversions.ConversionType.type_int, (string)null, WhitespaceUtils.WhitespaceRule.Collapse, "", -1, -1, "", "", "", "", -1, -1, -1, (string)null)]
        public int TypeIndex
        {
            get
            {
                return m_TypeIndex;
            }

            set
            {
                // There is no whitespace step for an int, and no range check, so negative values
                // are stored as given.
                m_TypeIndex = value;
                NotifyPropertyChanged("TypeIndex");
            }
        }

        /// <summary>
        /// Presence flag for HeartWholeArea. False means the attribute is absent and the getter
        /// throws. It becomes true only through the value setter or by switching
        /// IsValidHeartWholeArea on.
        /// </summary>
        protected bool m_IsValidHeartWholeArea;

        protected string m_HeartWholeArea;

        /// <summary>
        /// The third argument names IsValidHeartWholeArea as this attribute's companion flag, tying
        /// the XML attribute heartWholeArea to the property that records whether it is present.
        /// </summary>
        [AttributeInfoPrimitive("heartWholeArea", "", "IsValidHeartWholeArea", Conversions.ConversionType.type_string, (string)null, WhitespaceUtils.WhitespaceRule.Preserve, "", -1, -1, "", "", "", "", -1, -1, -1, (string)null)]
        public string HeartWholeArea
        {
            get
            {
                // Reading an absent value throws LtInvalidStateException instead of returning the
                // empty default, so callers test IsValidHeartWholeArea first.
                if (m_IsValidHeartWholeArea == false)
                {
                    throw new LtInvalidStateException("The Property heartWholeArea is not valid. Set heartWholeAreaValid = true");
                }

                return m_HeartWholeArea;
            }

            set
            {
                value = WhitespaceUtils.Preserve(value);
                // The flag is raised before the value is stored and before notification, so a
                // listener that reads HeartWholeArea in response does not hit the exception.
                m_IsValidHeartWholeArea = true;
                m_HeartWholeArea = value;
                NotifyPropertyChanged("HeartWholeArea");
            }
        }  // Close  HeartWholeArea

        /// <summary>
        /// Reports and controls presence. Example: on a new object it is false. HeartWholeArea =
        /// "x" makes it true. Setting it to false empties the text. Setting it back to true leaves
        /// HeartWholeArea reading an empty string, not "x".
        /// </summary>
        public bool IsValidHeartWholeArea
        {
            get
            {
                return m_IsValidHeartWholeArea;
            }

            set
            {
                // Only an actual change does anything. Setting the flag to its current value keeps
                // the stored text, while a change in either direction wipes it. No
                // NotifyPropertyChanged call is made on this path, so listeners hear only about
                // changes made through HeartWholeArea itself.
                if (value != m_IsValidHeartWholeArea)
                {
                    m_HeartWholeArea = "";
                    m_IsValidHeartWholeArea = value;
                }
            }
        } // Close IsValidHeartWholeArea


        /// <summary>
        /// Presence flag for HeartWholeVolume. It is separate from the HeartWholeArea flag, so the
        /// area text and the volume come and go independently.
        /// </summary>
        protected bool m_IsValidHeartWholeVolume;

        protected int m_HeartWholeVolume;

        /// <summary>
        /// Maps heartWholeVolume as an int with the Collapse rule, with IsValidHeartWholeVolume as
        /// its flag.
        /// </summary>
        [AttributeInfoPrimitive("heartWholeVolume", "", "IsValidHeartWholeVolume", Conversions.ConversionType.type_int, (string)null, WhitespaceUtils.WhitespaceRule.Collapse, "", -1, -1, "", "", "", "", -1, -1, -1, (string)null)]
        public int HeartWholeVolume
        {
            get
            {
                // Example: on a new object this throws. After HeartWholeVolume = 75 it returns 75.
                if (m_IsValidHeartWholeVolume == false)
                {
                    throw new LtInvalidStateException("The Property heartWholeVolume is not valid. Set heartWholeVolumeValid = true");
                }

                return m_HeartWholeVolume;
            }

            set
            {
                // Any int, 0 included, makes the attribute present. Presence is carried by the
                // flag, not by the value.
                m_IsValidHeartWholeVolume = true;
                m_HeartWholeVolume = value;
                NotifyPropertyChanged("HeartWholeVolume");
            }
        }  // Close  HeartWholeVolume

        public bool IsValidHeartWholeVolume
        {
            get
            {
                return m_IsValidHeartWholeVolume;
            }

            set
            {
                // Example: with the volume at 75, IsValidHeartWholeVolume = true changes nothing
                // and 75 stays. Setting it to false resets the field to 0, and later reads throw.
                if (value != m_IsValidHeartWholeVolume)
                {
                    m_HeartWholeVolume = 0;
                    m_IsValidHeartWholeVolume = value;
                }
            }
        } // Close IsValidHeartWholeVolume


        /// <summary>
        /// Presence flag for AorticArea, independent of the AorticVolume flag further down. The
        /// aortic text can be present while its volume is absent, and the reverse.
        /// </summary>
        protected bool m_IsValidAorticArea;

        protected string m_AorticArea;

        /// <summary>
        /// Maps the optional string attribute aorticArea with whitespace preserved, tied to
        /// IsValidAorticArea by the third argument.
        /// </summary>
        [AttributeInfoPrimitive("aorticArea", "", "IsValidAorticArea", Conversions.ConversionType.type_string, (string)null, WhitespaceUtils.WhitespaceRule.Preserve, "", -1, -1, "", "", "", "", -1, -1, -1, (string)null)]
        public string AorticArea
        {
            get
            {
                // Example: a new object throws here. After AorticArea is set to an empty string,
                // the flag is true and the empty string is returned, so an empty value still
                // counts as present.
                if (m_IsValidAorticArea == false)
                {
                    throw new LtInvalidStateException("The Property aorticArea is not valid. Set aorticAreaValid = true");
                }

                return m_AorticArea;
            }

            set
            {
                value = WhitespaceUtils.Preserve(value);
                // Any text, including an empty string, marks the attribute present before the new
                // text is stored and announced.
                m_IsValidAorticArea = true;
                m_AorticArea = value;
                NotifyPropertyChanged("AorticArea");
            }
        }  // Close  AorticArea

        public bool IsValidAorticArea
        {
            get
            {
                return m_IsValidAorticArea;
            }

            set
            {
                // Turning the flag off discards the text, and turning it back on yields an empty
                // string, so the earlier text has to be set again through AorticArea.
                if (value != m_IsValidAorticArea)
                {
                    m_AorticArea = "";
                    m_IsValidAorticArea = value;
                }
            }
        } // Close IsValidAorticArea


        /// <summary>
        /// Presence flag for AorticVolume. Init and Clone both handle it next to its value.
        /// </summary>
        protected bool m_IsValidAorticVolume;

        protected int m_AorticVolume;

        /// <summary>
        /// Maps the optional int attribute aorticVolume with the Collapse rule that goes with the
        /// int conversion.
        /// </summary>
        [AttributeInfoPrimitive("aorticVolume", "", "IsValidAorticVolume", Conversions.ConversionType.type_int, (string)null, WhitespaceUtils.WhitespaceRule.Collapse, "", -1, -1, "", "", "", "", -1, -1, -1, (string)null)]
        public int AorticVolume
        {
            get
            {
                // The guard makes absence explicit. Without it, a missing volume would read as the
                // 0 left by Init and look like a real value.
                if (m_IsValidAorticVolume == false)
                {
                    throw new LtInvalidStateException("The Property aorticVolume is not valid. Set aorticVolumeValid = true");
                }

                return m_AorticVolume;
            }

            set
            {
                // Negative numbers and 0 are stored as given, since nothing here limits the range.
                m_IsValidAorticVolume = true;
                m_AorticVolume = value;
                NotifyPropertyChanged("AorticVolume");
            }
        }  // Close  AorticVolume

        public bool IsValidAorticVolume
        {
            get
            {
                return m_IsValidAorticVolume;
            }

            set
            {
                // Example: AorticVolume = -5, then IsValidAorticVolume = false, leaves the field
                // at 0 and the flag false. A later IsValidAorticVolume = true reads back 0, not
                // -5.
                if (value != m_IsValidAorticVolume)
                {
                    m_AorticVolume = 0;
                    m_IsValidAorticVolume = value;
                }
            }
        } // Close IsValidAorticVolume


        /// <summary>
        /// Presence flag for PulmonaryArea. A new object has it false because Init clears it.
        /// </summary>
        protected bool m_IsValidPulmonaryArea;

        protected string m_PulmonaryArea;

        /// <summary>
        /// Maps pulmonaryArea as an optional preserved string, with IsValidPulmonaryArea as its
        /// flag.
        /// </summary>
        [AttributeInfoPrimitive("pulmonaryArea", "", "IsValidPulmonaryArea", Conversions.ConversionType.type_string, (string)null, WhitespaceUtils.WhitespaceRule.Preserve, "", -1, -1, "", "", "", "", -1, -1, -1, (string)null)]
        public string PulmonaryArea
        {
            get
            {
                // Reading before the attribute is present throws, so code that walks through
                // presets should branch on IsValidPulmonaryArea before reading.
                if (m_IsValidPulmonaryArea == false)
                {
                    throw new LtInvalidStateException("The Property pulmonaryArea is not valid. Set pulmonaryAreaValid = true");
                }

                return m_PulmonaryArea;
            }

            set
            {
                // The whitespace step comes first, then the flag, the value and the notification:
                // the same order that every string setter in this class follows.
                value = WhitespaceUtils.Preserve(value);
                m_IsValidPulmonaryArea = true;
                m_PulmonaryArea = value;
                NotifyPropertyChanged("PulmonaryArea");
            }
        }  // Close  PulmonaryArea

        public bool IsValidPulmonaryArea
        {
            get
            {
                return m_IsValidPulmonaryArea;
            }

            set
            {
                // Assigning the current flag value again does nothing, so IsValidPulmonaryArea =
                // true on an attribute that is already present keeps its text.
                if (value != m_IsValidPulmonaryArea)
                {
                    m_PulmonaryArea = "";
                    m_IsValidPulmonaryArea = value;
                }
            }
        } // Close IsValidPulmonaryArea


        /// <summary>
        /// Presence flag for PulmonaryVolume.
        /// </summary>
        protected bool m_IsValidPulmonaryVolume;

        protected int m_PulmonaryVolume;

        /// <summary>
        /// Maps pulmonaryVolume as an optional int using the Collapse rule.
        /// </summary>
        [AttributeInfoPrimitive("pulmonaryVolume", "", "IsValidPulmonaryVolume", Conversions.ConversionType.type_int, (string)null, WhitespaceUtils.WhitespaceRule.Collapse, "", -1, -1, "", "", "", "", -1, -1, -1, (string)null)]
        public int PulmonaryVolume
        {
            get
            {
                // Example: after PulmonaryVolume = 60, reading returns 60. Without that setter
                // call the read throws, even though the field already holds 0 from Init.
                if (m_IsValidPulmonaryVolume == false)
                {
                    throw new LtInvalidStateException("The Property pulmonaryVolume is not valid. Set pulmonaryVolumeValid = true");
                }

                return m_PulmonaryVolume;
            }

            set
            {
                // Apart from switching the flag on, assigning the volume is the only way to make
                // it present. The flag is raised before the value is stored and announced.
                m_IsValidPulmonaryVolume = true;
                m_PulmonaryVolume = value;
                NotifyPropertyChanged("PulmonaryVolume");
            }
        }  // Close  PulmonaryVolume

        public bool IsValidPulmonaryVolume
        {
            get
            {
                return m_IsValidPulmonaryVolume;
            }

            set
            {
                // Changing the flag in either direction zeroes the field, so a volume cannot
                // survive IsValidPulmonaryVolume being turned off and back on.
                if (value != m_IsValidPulmonaryVolume)
                {
                    m_PulmonaryVolume = 0;
                    m_IsValidPulmonaryVolume = value;
                }
            }
        } // Close IsValidPulmonaryVolume


        /// <summary>
        /// Presence flag for TricuspidArea. Init clears it, and Clone copies it together with the
        /// value.
        /// </summary>
        protected bool m_IsValidTricuspidArea;

        protected string m_TricuspidArea;

        /// <summary>
        /// Maps tricuspidArea as an optional preserved string, with IsValidTricuspidArea as its
        /// flag.
        /// </summary>
        [AttributeInfoPrimitive("tricuspidArea", "", "IsValidTricuspidArea", Conversions.ConversionType.type_string, (string)null, WhitespaceUtils.WhitespaceRule.Preserve, "", -1, -1, "", "", "", "", -1, -1, -1, (string)null)]
        public string TricuspidArea
        {
            get
            {
                // The exception message spells the attribute as it appears in the XML,
                // tricuspidArea, rather than by the property name.
                if (m_IsValidTricuspidArea == false)
                {
                    throw new LtInvalidStateException("The Property tricuspidArea is not valid. Set tricuspidAreaValid = true");
                }

                return m_TricuspidArea;
            }

            set
            {
                // The whitespace step runs even for text that has no surrounding spaces, before
                // the attribute is marked present.
                value = WhitespaceUtils.Preserve(value);
                m_IsValidTricuspidArea = true;
                m_TricuspidArea = value;
                NotifyPropertyChanged("TricuspidArea");
            }
        }  // Close  TricuspidArea

        public bool IsValidTricuspidArea
        {
            get
            {
                return m_IsValidTricuspidArea;
            }

            set
            {
                // Example: with TricuspidArea holding a label, IsValidTricuspidArea = true changes
                // nothing. IsValidTricuspidArea = false empties it, and reading TricuspidArea then
                // throws.
                if (value != m_IsValidTricuspidArea)
                {
                    m_TricuspidArea = "";
                    m_IsValidTricuspidArea = value;
                }
            }
        } // Close IsValidTricuspidArea


        /// <summary>
        /// Presence flag for TricuspidVolume.
        /// </summary>
        protected bool m_IsValidTricuspidVolume;

        protected int m_TricuspidVolume;

        /// <summary>
        /// Maps tricuspidVolume as an optional int with the Collapse rule.
        /// </summary>
        [AttributeInfoPrimitive("tricuspidVolume", "", "IsValidTricuspidVolume", Conversions.ConversionType.type_int, (string)null, WhitespaceUtils.WhitespaceRule.Collapse, "", -1, -1, "", "", "", "", -1, -1, -1, (string)null)]
        public int TricuspidVolume
        {
            get
            {
                // Presence, not the number, decides whether this read succeeds. A 0 stored by
                // TricuspidVolume = 0 reads fine, while the 0 left by Init throws.
                if (m_IsValidTricuspidVolume == false)
                {
                    throw new LtInvalidStateException("The Property tricuspidVolume is not valid. Set tricuspidVolumeValid = true");
                }

                return m_TricuspidVolume;
            }

            set
            {
                // Large values such as int.MaxValue are stored unchanged. No arithmetic is done on
                // them, so nothing can overflow here.
                m_IsValidTricuspidVolume = true;
                m_TricuspidVolume = value;
                NotifyPropertyChanged("TricuspidVolume");
            }
        }  // Close  TricuspidVolume

        public bool IsValidTricuspidVolume
        {
            get
            {
                return m_IsValidTricuspidVolume;
            }

            set
            {
                // Clearing to 0 on every real flag change keeps a rule that holds throughout this
                // class: whenever the flag is false, the field holds its empty value.
                if (value != m_IsValidTricuspidVolume)
                {
                    m_TricuspidVolume = 0;
                    m_IsValidTricuspidVolume = value;
                }
            }
        } // Close IsValidTricuspidVolume


        /// <summary>
        /// Presence flag for MitralArea, the last of the valve string attributes.
        /// </summary>
        protected bool m_IsValidMitralArea;

        protected string m_MitralArea;

        /// <summary>
        /// Maps mitralArea as an optional preserved string, with IsValidMitralArea as its flag.
        /// </summary>
        [AttributeInfoPrimitive("mitralArea", "", "IsValidMitralArea", Conversions.ConversionType.type_string, (string)null, WhitespaceUtils.WhitespaceRule.Preserve, "", -1, -1, "", "", "", "", -1, -1, -1, (string)null)]
        public string MitralArea
        {
            get
            {
                // Callers that want a fallback must check IsValidMitralArea themselves, because
                // this getter never supplies a default.
                if (m_IsValidMitralArea == false)
                {
                    throw new LtInvalidStateException("The Property mitralArea is not valid. Set mitralAreaValid = true");
                }

                return m_MitralArea;
            }

            set
            {
                // After this setter runs, IsValidMitralArea reads true even if the new text is
                // empty.
                value = WhitespaceUtils.Preserve(value);
                m_IsValidMitralArea = true;
                m_MitralArea = value;
                NotifyPropertyChanged("MitralArea");
            }
        }  // Close  MitralArea

        public bool IsValidMitralArea
        {
            get
            {
                return m_IsValidMitralArea;
            }

            set
            {
                // Example: IsValidMitralArea = true on a new object makes MitralArea readable as
                // an empty string without any text ever being assigned.
                if (value != m_IsValidMitralArea)
                {
                    m_MitralArea = "";
                    m_IsValidMitralArea = value;
                }
            }
        } // Close IsValidMitralArea


        /// <summary>
        /// Presence flag for MitralVolume.
        /// </summary>
        protected bool m_IsValidMitralVolume;

        protected int m_MitralVolume;

        /// <summary>
        /// Maps mitralVolume as an optional int with the Collapse rule.
        /// </summary>
        [AttributeInfoPrimitive("mitralVolume", "", "IsValidMitralVolume", Conversions.ConversionType.type_int, (string)null, WhitespaceUtils.WhitespaceRule.Collapse, "", -1, -1, "", "", "", "", -1, -1, -1, (string)null)]
        public int MitralVolume
        {
            get
            {
                // Example: MitralVolume = 12 followed by a read returns 12. After
                // IsValidMitralVolume = false, the same read throws.
                if (m_IsValidMitralVolume == false)
                {
                    throw new LtInvalidStateException("The Property mitralVolume is not valid. Set mitralVolumeValid = true");
                }

                return m_MitralVolume;
            }

            set
            {
                // Assigning a new volume over a present one just replaces it. The flag is already
                // true and stays true.
                m_IsValidMitralVolume = true;
                m_MitralVolume = value;
                NotifyPropertyChanged("MitralVolume");
            }
        }  // Close  MitralVolume

        public bool IsValidMitralVolume
        {
            get
            {
                return m_IsValidMitralVolume;
            }

            set
            {
                // The comparison with the current flag keeps the stored volume when the same flag
                // value is written again.
                if (value != m_IsValidMitralVolume)
                {
                    m_MitralVolume = 0;
                    m_IsValidMitralVolume = value;
                }
            }
        } // Close IsValidMitralVolume


        /// <summary>
        /// Presence flag for the left upper lobe anterior lung sound. This is the first of nine
        /// lung regions, each with a string value and an int volume.
        /// </summary>
        protected bool m_IsValidLeftUpperLobeAnteriorPresetLungsAudio;

        protected string m_LeftUpperLobeAnteriorPresetLungsAudio;

        /// <summary>
        /// Maps leftUpperLobeAnteriorPresetLungsAudio as an optional preserved string, with its
        /// IsValid property as the flag.
        /// </summary>
        [AttributeInfoPrimitive("leftUpperLobeAnteriorPresetLungsAudio", "", "IsValidLeftUpperLobeAnteriorPresetLungsAudio", Conversions.ConversionType.type_string, (string)null, WhitespaceUtils.WhitespaceRule.Preserve, "", -1, -1, "", "", "", "", -1, -1, -1, (string)null)]
        public string LeftUpperLobeAnteriorPresetLungsAudio
        {
            get
            {
                // A region with no sound assigned throws here rather than reading as an empty
                // string.
                if (m_IsValidLeftUpperLobeAnteriorPresetLungsAudio == false)
                {
                    throw new LtInvalidStateException("The Property leftUpperLobeAnteriorPresetLungsAudio is not valid. Set leftUpperLobeAnteriorPresetLungsAudioValid = true");
                }

                return m_LeftUpperLobeAnteriorPresetLungsAudio;
            }

            set
            {
                // Setting the sound does not make the matching volume present. That has its own
                // setter and flag.
                value = WhitespaceUtils.Preserve(value);
                m_IsValidLeftUpperLobeAnteriorPresetLungsAudio = true;
                m_LeftUpperLobeAnteriorPresetLungsAudio = value;
                NotifyPropertyChanged("LeftUpperLobeAnteriorPresetLungsAudio");
            }
        }  // Close  LeftUpperLobeAnteriorPresetLungsAudio

        public bool IsValidLeftUpperLobeAnteriorPresetLungsAudio
        {
            get
            {
                return m_IsValidLeftUpperLobeAnteriorPresetLungsAudio;
            }

            set
            {
                // Example: after the sound is set, IsValidLeftUpperLobeAnteriorPresetLungsAudio =
                // false empties it. Setting true then gives an empty string, not the earlier
                // sound.
                if (value != m_IsValidLeftUpperLobeAnteriorPresetLungsAudio)
                {
                    m_LeftUpperLobeAnteriorPresetLungsAudio = "";
                    m_IsValidLeftUpperLobeAnteriorPresetLungsAudio = value;
                }
            }
        } // Close IsValidLeftUpperLobeAnteriorPresetLungsAudio


        /// <summary>
        /// Presence flag for the left upper lobe anterior volume, separate from the sound flag
        /// above.
        /// </summary>
        protected bool m_IsValidLeftUpperLobeAnteriorPresetVolumeLungsAudio;

        protected int m_LeftUpperLobeAnteriorPresetVolumeLungsAudio;

        /// <summary>
        /// Maps leftUpperLobeAnteriorPresetVolumeLungsAudio as an optional int with the Collapse
        /// rule.
        /// </summary>
        [AttributeInfoPrimitive("leftUpperLobeAnteriorPresetVolumeLungsAudio", "", "IsValidLeftUpperLobeAnteriorPresetVolumeLungsAudio", Conversions.ConversionType.type_int, (string)null, WhitespaceUtils.WhitespaceRule.Collapse, "", -1, -1, "", "", "", "", -1, -1, -1, (string)null)]
        public int LeftUpperLobeAnteriorPresetVolumeLungsAudio
        {
            get
            {
                // Example: reading this volume throws until
                // LeftUpperLobeAnteriorPresetVolumeLungsAudio is assigned, say 30, after which 30
                // is returned.
                if (m_IsValidLeftUpperLobeAnteriorPresetVolumeLungsAudio == false)
                {
                    throw new LtInvalidStateException("The Property leftUpperLobeAnteriorPresetVolumeLungsAudio is not valid. Set leftUpperLobeAnteriorPresetVolumeLungsAudioValid = true");
                }

                return m_LeftUpperLobeAnteriorPresetVolumeLungsAudio;
            }

            set
            {
                // The flag is raised before storing, so the notification below finds the volume
                // present.
                m_IsValidLeftUpperLobeAnteriorPresetVolumeLungsAudio = true;
                m_LeftUpperLobeAnteriorPresetVolumeLungsAudio = value;
                NotifyPropertyChanged("LeftUpperLobeAnteriorPresetVolumeLungsAudio");
            }
        }  // Close  LeftUpperLobeAnteriorPresetVolumeLungsAudio

        public bool IsValidLeftUpperLobeAnteriorPresetVolumeLungsAudio
        {
            get
            {
                return m_IsValidLeftUpperLobeAnteriorPresetVolumeLungsAudio;
            }

            set
            {
                // Either direction of change resets the volume to 0.
                if (value != m_IsValidLeftUpperLobeAnteriorPresetVolumeLungsAudio)
                {
                    m_LeftUpperLobeAnteriorPresetVolumeLungsAudio = 0;
                    m_IsValidLeftUpperLobeAnteriorPresetVolumeLungsAudio = value;
                }
            }
        } // Close IsValidLeftUpperLobeAnteriorPresetVolumeLungsAudio


        /// <summary>
        /// Presence flag for the left lower lobe anterior lung sound.
        /// </summary>
        protected bool m_IsValidLeftLowerLobeAnteriorPresetLungsAudio;

        protected string m_LeftLowerLobeAnteriorPresetLungsAudio;

        /// <summary>
        /// Maps leftLowerLobeAnteriorPresetLungsAudio as an optional preserved string.
        /// </summary>
        [AttributeInfoPrimitive("leftLowerLobeAnteriorPresetLungsAudio", "", "IsValidLeftLowerLobeAnteriorPresetLungsAudio", Conversions.ConversionType.type_string, (string)null, WhitespaceUtils.WhitespaceRule.Preserve, "", -1, -1, "", "", "", "", -1, -1, -1, (string)null)]
        public string LeftLowerLobeAnteriorPresetLungsAudio
        {
            get
            {
                // Reads of an absent sound throw, so region loops should ask the flag first.
                if (m_IsValidLeftLowerLobeAnteriorPresetLungsAudio == false)
                {
                    throw new LtInvalidStateException("The Property leftLowerLobeAnteriorPresetLungsAudio is not valid. Set leftLowerLobeAnteriorPresetLungsAudioValid = true");
                }

                return m_LeftLowerLobeAnteriorPresetLungsAudio;
            }

            set
            {
                // The text is stored after the whitespace step, and the region becomes present.
                value = WhitespaceUtils.Preserve(value);
                m_IsValidLeftLowerLobeAnteriorPresetLungsAudio = true;
                m_LeftLowerLobeAnteriorPresetLungsAudio = value;
                NotifyPropertyChanged("LeftLowerLobeAnteriorPresetLungsAudio");
            }
        }  // Close  LeftLowerLobeAnteriorPresetLungsAudio

        public bool IsValidLeftLowerLobeAnteriorPresetLungsAudio
        {
            get
            {
                return m_IsValidLeftLowerLobeAnteriorPresetLungsAudio;
            }

            set
            {
                // Writing the same flag value again leaves the stored sound untouched.
                if (value != m_IsValidLeftLowerLobeAnteriorPresetLungsAudio)
                {
                    m_LeftLowerLobeAnteriorPresetLungsAudio = "";
                    m_IsValidLeftLowerLobeAnteriorPresetLungsAudio = value;
                }
            }
        } // Close IsValidLeftLowerLobeAnteriorPresetLungsAudio


        /// <summary>
        /// Presence flag for the left lower lobe anterior volume.
        /// </summary>
        protected bool m_IsValidLeftLowerLobeAnteriorPresetVolumeLungsAudio;

        protected int m_LeftLowerLobeAnteriorPresetVolumeLungsAudio;

        /// <summary>
        /// Maps leftLowerLobeAnteriorPresetVolumeLungsAudio as an optional int.
        /// </summary>
        [AttributeInfoPrimitive("leftLowerLobeAnteriorPresetVolumeLungsAudio", "", "IsValidLeftLowerLobeAnteriorPresetVolumeLungsAudio", Conversions.ConversionType.type_int, (string)null, WhitespaceUtils.WhitespaceRule.Collapse, "", -1, -1, "", "", "", "", -1, -1, -1, (string)null)]
        public int LeftLowerLobeAnteriorPresetVolumeLungsAudio
        {
            get
            {
                // Example: with the flag false this throws. After the volume is set to 0, the read
                // returns 0.
                if (m_IsValidLeftLowerLobeAnteriorPresetVolumeLungsAudio == false)
                {
                    throw new LtInvalidStateException("The Property leftLowerLobeAnteriorPresetVolumeLungsAudio is not valid. Set leftLowerLobeAnteriorPresetVolumeLungsAudioValid = true");
                }

                return m_LeftLowerLobeAnteriorPresetVolumeLungsAudio;
            }

            set
            {
                // Stores any int, negatives included, and marks the volume present.
                m_IsValidLeftLowerLobeAnteriorPresetVolumeLungsAudio = true;
                m_LeftLowerLobeAnteriorPresetVolumeLungsAudio = value;
                NotifyPropertyChanged("LeftLowerLobeAnteriorPresetVolumeLungsAudio");
            }
        }  // Close  LeftLowerLobeAnteriorPresetVolumeLungsAudio

        public bool IsValidLeftLowerLobeAnteriorPresetVolumeLungsAudio
        {
            get
            {
                return m_IsValidLeftLowerLobeAnteriorPresetVolumeLungsAudio;
            }

            set
            {
                // Turning the flag on from off exposes 0, because the field is reset on the
                // change.
                if (value != m_IsValidLeftLowerLobeAnteriorPresetVolumeLungsAudio)
                {
                    m_LeftLowerLobeAnteriorPresetVolumeLungsAudio = 0;
                    m_IsValidLeftLowerLobeAnteriorPresetVolumeLungsAudio = value;
                }
            }
        } // Close IsValidLeftLowerLobeAnteriorPresetVolumeLungsAudio


        /// <summary>
        /// Presence flag for the left upper lobe posterior lung sound.
        /// </summary>
        protected bool m_IsValidLeftUpperLobePosteriorPresetLungsAudio;

        protected string m_LeftUpperLobePosteriorPresetLungsAudio;

        /// <summary>
        /// Maps leftUpperLobePosteriorPresetLungsAudio as an optional preserved string.
        /// </summary>
        [AttributeInfoPrimitive("leftUpperLobePosteriorPresetLungsAudio", "", "IsValidLeftUpperLobePosteriorPresetLungsAudio", Conversions.ConversionType.type_string, (string)null, WhitespaceUtils.WhitespaceRule.Preserve, "", -1, -1, "", "", "", "", -1, -1, -1, (string)null)]
        public string LeftUpperLobePosteriorPresetLungsAudio
        {
            get
            {
                // An absent posterior sound throws, independently of whether the anterior sound
                // for the same lobe is present.
                if (m_IsValidLeftUpperLobePosteriorPresetLungsAudio == false)
                {
                    throw new LtInvalidStateException("The Property leftUpperLobePosteriorPresetLungsAudio is not valid. Set leftUpperLobePosteriorPresetLungsAudioValid = true");
                }

                return m_LeftUpperLobePosteriorPresetLungsAudio;
            }

            set
            {
                // Passing the value through WhitespaceUtils.Preserve matches the Preserve rule
                // declared in the attribute above.
                value = WhitespaceUtils.Preserve(value);
                m_IsValidLeftUpperLobePosteriorPresetLungsAudio = true;
                m_LeftUpperLobePosteriorPresetLungsAudio = value;
                NotifyPropertyChanged("LeftUpperLobePosteriorPresetLungsAudio");
            }
        }  // Close  LeftUpperLobePosteriorPresetLungsAudio

        public bool IsValidLeftUpperLobePosteriorPresetLungsAudio
        {
            get
            {
                return m_IsValidLeftUpperLobePosteriorPresetLungsAudio;
            }

            set
            {
                // Example: a present sound survives IsValidLeftUpperLobePosteriorPresetLungsAudio
                // = true but not = false.
                if (value != m_IsValidLeftUpperLobePosteriorPresetLungsAudio)
                {
                    m_LeftUpperLobePosteriorPresetLungsAudio = "";
                    m_IsValidLeftUpperLobePosteriorPresetLungsAudio = value;
                }
            }
        } // Close IsValidLeftUpperLobePosteriorPresetLungsAudio


        /// <summary>
        /// Presence flag for the left upper lobe posterior volume.
        /// </summary>
        protected bool m_IsValidLeftUpperLobePosteriorPresetVolumeLungsAudio;

        protected int m_LeftUpperLobePosteriorPresetVolumeLungsAudio;

        /// <summary>
        /// Maps leftUpperLobePosteriorPresetVolumeLungsAudio as an optional int with the Collapse
        /// rule.
        /// </summary>
        [AttributeInfoPrimitive("leftUpperLobePosteriorPresetVolumeLungsAudio", "", "IsValidLeftUpperLobePosteriorPresetVolumeLungsAudio", Conversions.ConversionType.type_int, (string)null, WhitespaceUtils.WhitespaceRule.Collapse, "", -1, -1, "", "", "", "", -1, -1, -1, (string)null)]
        public int LeftUpperLobePosteriorPresetVolumeLungsAudio
        {
            get
            {
                // A volume read before any assignment throws instead of returning 0.
                if (m_IsValidLeftUpperLobePosteriorPresetVolumeLungsAudio == false)
                {
                    throw new LtInvalidStateException("The Property leftUpperLobePosteriorPresetVolumeLungsAudio is not valid. Set leftUpperLobePosteriorPresetVolumeLungsAudioValid = true");
                }

                return m_LeftUpperLobePosteriorPresetVolumeLungsAudio;
            }

            set
            {
                // The flag becomes true even when the assigned volume equals the 0 already in the
                // field.
                m_IsValidLeftUpperLobePosteriorPresetVolumeLungsAudio = true;
                m_LeftUpperLobePosteriorPresetVolumeLungsAudio = value;
                NotifyPropertyChanged("LeftUpperLobePosteriorPresetVolumeLungsAudio");
            }
        }  // Close  LeftUpperLobePosteriorPresetVolumeLungsAudio

        public bool IsValidLeftUpperLobePosteriorPresetVolumeLungsAudio
        {
            get
            {
                return m_IsValidLeftUpperLobePosteriorPresetVolumeLungsAudio;
            }

            set
            {
                // Any real change of the flag zeroes the volume.
                if (value != m_IsValidLeftUpperLobePosteriorPresetVolumeLungsAudio)
                {
                    m_LeftUpperLobePosteriorPresetVolumeLungsAudio = 0;
                    m_IsValidLeftUpperLobePosteriorPresetVolumeLungsAudio = value;
                }
            }
        } // Close IsValidLeftUpperLobePosteriorPresetVolumeLungsAudio


        /// <summary>
        /// Presence flag for the left lower lobe posterior lung sound.
        /// </summary>
        protected bool m_IsValidLeftLowerLobePosteriorPresetLungsAudio;

        protected string m_LeftLowerLobePosteriorPresetLungsAudio;

        /// <summary>
        /// Maps leftLowerLobePosteriorPresetLungsAudio as an optional preserved string.
        /// </summary>
        [AttributeInfoPrimitive("leftLowerLobePosteriorPresetLungsAudio", "", "IsValidLeftLowerLobePosteriorPresetLungsAudio", Conversions.ConversionType.type_string, (string)null, WhitespaceUtils.WhitespaceRule.Preserve, "", -1, -1, "", "", "", "", -1, -1, -1, (string)null)]
        public string LeftLowerLobePosteriorPresetLungsAudio
        {
            get
            {
                // Guarded like every optional value: it throws while the flag is false.
                if (m_IsValidLeftLowerLobePosteriorPresetLungsAudio == false)
                {
                    throw new LtInvalidStateException("The Property leftLowerLobePosteriorPresetLungsAudio is not valid. Set leftLowerLobePosteriorPresetLungsAudioValid = true");
                }

                return m_LeftLowerLobePosteriorPresetLungsAudio;
            }

            set
            {
                // The string goes through the whitespace step, then the flag is set, then the text
                // is stored and announced.
                value = WhitespaceUtils.Preserve(value);
                m_IsValidLeftLowerLobePosteriorPresetLungsAudio = true;
                m_LeftLowerLobePosteriorPresetLungsAudio = value;
                NotifyPropertyChanged("LeftLowerLobePosteriorPresetLungsAudio");
            }
        }  // Close  LeftLowerLobePosteriorPresetLungsAudio

        public bool IsValidLeftLowerLobePosteriorPresetLungsAudio
        {
            get
            {
                return m_IsValidLeftLowerLobePosteriorPresetLungsAudio;
            }

            set
            {
                // The sound is emptied on any change of the flag, so off followed by on gives an
                // empty string.
                if (value != m_IsValidLeftLowerLobePosteriorPresetLungsAudio)
                {
                    m_LeftLowerLobePosteriorPresetLungsAudio = "";
                    m_IsValidLeftLowerLobePosteriorPresetLungsAudio = value;
                }
            }
        } // Close IsValidLeftLowerLobePosteriorPresetLungsAudio


        /// <summary>
        /// Presence flag for the left lower lobe posterior volume, the last of the left lung pairs.
        /// </summary>
        protected bool m_IsValidLeftLowerLobePosteriorPresetVolumeLungsAudio;

        protected int m_LeftLowerLobePosteriorPresetVolumeLungsAudio;

        /// <summary>
        /// Maps leftLowerLobePosteriorPresetVolumeLungsAudio as an optional int.
        /// </summary>
        [AttributeInfoPrimitive("leftLowerLobePosteriorPresetVolumeLungsAudio", "", "IsValidLeftLowerLobePosteriorPresetVolumeLungsAudio", Conversions.ConversionType.type_int, (string)null, WhitespaceUtils.WhitespaceRule.Collapse, "", -1, -1, "", "", "", "", -1, -1, -1, (string)null)]
        public int LeftLowerLobePosteriorPresetVolumeLungsAudio
        {
            get
            {
                // Example: after the volume is set to 45, a read returns 45. After the flag is
                // cleared, a read throws.
                if (m_IsValidLeftLowerLobePosteriorPresetVolumeLungsAudio == false)
                {
                    throw new LtInvalidStateException("The Property leftLowerLobePosteriorPresetVolumeLungsAudio is not valid. Set leftLowerLobePosteriorPresetVolumeLungsAudioValid = true");
                }

                return m_LeftLowerLobePosteriorPresetVolumeLungsAudio;
            }

            set
            {
                // Overwriting a present volume replaces it, and the flag stays true.
                m_IsValidLeftLowerLobePosteriorPresetVolumeLungsAudio = true;
                m_LeftLowerLobePosteriorPresetVolumeLungsAudio = value;
                NotifyPropertyChanged("LeftLowerLobePosteriorPresetVolumeLungsAudio");
            }
        }  // Close  LeftLowerLobePosteriorPresetVolumeLungsAudio

        public bool IsValidLeftLowerLobePosteriorPresetVolumeLungsAudio
        {
            get
            {
                return m_IsValidLeftLowerLobePosteriorPresetVolumeLungsAudio;
            }

            set
            {
                // Writing the flag's current value is ignored, so the volume is kept.
                if (value != m_IsValidLeftLowerLobePosteriorPresetVolumeLungsAudio)
                {
                    m_LeftLowerLobePosteriorPresetVolumeLungsAudio = 0;
                    m_IsValidLeftLowerLobePosteriorPresetVolumeLungsAudio = value;
                }
            }
        } // Close IsValidLeftLowerLobePosteriorPresetVolumeLungsAudio


        /// <summary>
        /// Presence flag for the right upper lobe anterior lung sound. The right lung has five
        /// regions, three anterior and two posterior.
        /// </summary>
        protected bool m_IsValidRightUpperLobeAnteriorPresetLungsAudio;

        protected string m_RightUpperLobeAnteriorPresetLungsAudio;

        /// <summary>
        /// Maps rightUpperLobeAnteriorPresetLungsAudio as an optional preserved string.
        /// </summary>
        [AttributeInfoPrimitive("rightUpperLobeAnteriorPresetLungsAudio", "", "IsValidRightUpperLobeAnteriorPresetLungsAudio", Conversions.ConversionType.type_string, (string)null, WhitespaceUtils.WhitespaceRule.Preserve, "", -1, -1, "", "", "", "", -1, -1, -1, (string)null)]
        public string RightUpperLobeAnteriorPresetLungsAudio
        {
            get
            {
                // Reading an absent right-side sound throws just as the left-side sounds do.
                if (m_IsValidRightUpperLobeAnteriorPresetLungsAudio == false)
                {
                    throw new LtInvalidStateException("The Property rightUpperLobeAnteriorPresetLungsAudio is not valid. Set rightUpperLobeAnteriorPresetLungsAudioValid = true");
                }

                return m_RightUpperLobeAnteriorPresetLungsAudio;
            }

            set
            {
                // Assigning any text, including an empty string, makes the region's sound present.
                value = WhitespaceUtils.Preserve(value);
                m_IsValidRightUpperLobeAnteriorPresetLungsAudio = true;
                m_RightUpperLobeAnteriorPresetLungsAudio = value;
                NotifyPropertyChanged("RightUpperLobeAnteriorPresetLungsAudio");
            }
        }  // Close  RightUpperLobeAnteriorPresetLungsAudio

        public bool IsValidRightUpperLobeAnteriorPresetLungsAudio
        {
            get
            {
                return m_IsValidRightUpperLobeAnteriorPresetLungsAudio;
            }

            set
            {
                // Example: after IsValidRightUpperLobeAnteriorPresetLungsAudio = true on a new
                // object, the sound reads as an empty string.
                if (value != m_IsValidRightUpperLobeAnteriorPresetLungsAudio)
                {
                    m_RightUpperLobeAnteriorPresetLungsAudio = "";
                    m_IsValidRightUpperLobeAnteriorPresetLungsAudio = value;
                }
            }
        } // Close IsValidRightUpperLobeAnteriorPresetLungsAudio


        /// <summary>
        /// Presence flag for the right upper lobe anterior volume.
        /// </summary>
        protected bool m_IsValidRightUpperLobeAnteriorPresetVolumeLungsAudio;

        protected int m_RightUpperLobeAnteriorPresetVolumeLungsAudio;

        /// <summary>
        /// Maps rightUpperLobeAnteriorPresetVolumeLungsAudio as an optional int with the Collapse
        /// rule.
        /// </summary>
        [AttributeInfoPrimitive("rightUpperLobeAnteriorPresetVolumeLungsAudio", "", "IsValidRightUpperLobeAnteriorPresetVolumeLungsAudio", Conversions.ConversionType.type_int, (string)null, WhitespaceUtils.WhitespaceRule.Collapse, "", -1, -1, "", "", "", "", -1, -1, -1, (string)null)]
        public int RightUpperLobeAnteriorPresetVolumeLungsAudio
        {
            get
            {
                // Throws until a volume is set or the flag is switched on.
                if (m_IsValidRightUpperLobeAnteriorPresetVolumeLungsAudio == false)
                {
                    throw new LtInvalidStateException("The Property rightUpperLobeAnteriorPresetVolumeLungsAudio is not valid. Set rightUpperLobeAnteriorPresetVolumeLungsAudioValid = true");
                }

                return m_RightUpperLobeAnteriorPresetVolumeLungsAudio;
            }

            set
            {
                // Marks the volume present and stores it before the notification is raised.
                m_IsValidRightUpperLobeAnteriorPresetVolumeLungsAudio = true;
                m_RightUpperLobeAnteriorPresetVolumeLungsAudio = value;
                NotifyPropertyChanged("RightUpperLobeAnteriorPresetVolumeLungsAudio");
            }
        }  // Close  RightUpperLobeAnteriorPresetVolumeLungsAudio

        public bool IsValidRightUpperLobeAnteriorPresetVolumeLungsAudio
        {
            get
            {
                return m_IsValidRightUpperLobeAnteriorPresetVolumeLungsAudio;
            }

            set
            {
                // Changing the flag clears the volume to 0.
                if (value != m_IsValidRightUpperLobeAnteriorPresetVolumeLungsAudio)
                {
                    m_RightUpperLobeAnteriorPresetVolumeLungsAudio = 0;
                    m_IsValidRightUpperLobeAnteriorPresetVolumeLungsAudio = value;
                }
            }
        } // Close IsValidRightUpperLobeAnteriorPresetVolumeLungsAudio


        /// <summary>
        /// Presence flag for the right middle lobe anterior lung sound. This region exists only on
        /// the right side in this class.
        /// </summary>
        protected bool m_IsValidRightMiddleLobeAnteriorPresetLungsAudio;

        protected string m_RightMiddleLobeAnteriorPresetLungsAudio;

        /// <summary>
        /// Maps rightMiddleLobeAnteriorPresetLungsAudio as an optional preserved string.
        /// </summary>
        [AttributeInfoPrimitive("rightMiddleLobeAnteriorPresetLungsAudio", "", "IsValidRightMiddleLobeAnteriorPresetLungsAudio", Conversions.ConversionType.type_string, (string)null, WhitespaceUtils.WhitespaceRule.Preserve, "", -1, -1, "", "", "", "", -1, -1, -1, (string)null)]
        public string RightMiddleLobeAnteriorPresetLungsAudio
        {
            get
            {
                // An absent middle lobe sound throws on read.
                if (m_IsValidRightMiddleLobeAnteriorPresetLungsAudio == false)
                {
                    throw new LtInvalidStateException("The Property rightMiddleLobeAnteriorPresetLungsAudio is not valid. Set rightMiddleLobeAnteriorPresetLungsAudioValid = true");
                }

                return m_RightMiddleLobeAnteriorPresetLungsAudio;
            }

            set
            {
                // Goes through the whitespace step, then marks the sound present and stores it.
                value = WhitespaceUtils.Preserve(value);
                m_IsValidRightMiddleLobeAnteriorPresetLungsAudio = true;
                m_RightMiddleLobeAnteriorPresetLungsAudio = value;
                NotifyPropertyChanged("RightMiddleLobeAnteriorPresetLungsAudio");
            }
        }  // Close  RightMiddleLobeAnteriorPresetLungsAudio

        public bool IsValidRightMiddleLobeAnteriorPresetLungsAudio
        {
            get
            {
                return m_IsValidRightMiddleLobeAnteriorPresetLungsAudio;
            }

            set
            {
                // Example: a set sound becomes an empty string once the flag is turned off, and
                // reads then throw.
                if (value != m_IsValidRightMiddleLobeAnteriorPresetLungsAudio)
                {
                    m_RightMiddleLobeAnteriorPresetLungsAudio = "";
                    m_IsValidRightMiddleLobeAnteriorPresetLungsAudio = value;
                }
            }
        } // Close IsValidRightMiddleLobeAnteriorPresetLungsAudio


        /// <summary>
        /// Presence flag for the right middle lobe anterior volume.
        /// </summary>
        protected bool m_IsValidRightMiddleLobeAnteriorPresetVolumeLungsAudio;

        protected int m_RightMiddleLobeAnteriorPresetVolumeLungsAudio;

        /// <summary>
        /// Maps rightMiddleLobeAnteriorPresetVolumeLungsAudio as an optional int.
        /// </summary>
        [AttributeInfoPrimitive("rightMiddleLobeAnteriorPresetVolumeLungsAudio", "", "IsValidRightMiddleLobeAnteriorPresetVolumeLungsAudio", Conversions.ConversionType.type_int, (string)null, WhitespaceUtils.WhitespaceRule.Collapse, "", -1, -1, "", "", "", "", -1, -1, -1, (string)null)]
        public int RightMiddleLobeAnteriorPresetVolumeLungsAudio
        {
            get
            {
                // Example: with the volume set to 20 this returns 20. On a new object it throws.
                if (m_IsValidRightMiddleLobeAnteriorPresetVolumeLungsAudio == false)
                {
                    throw new LtInvalidStateException("The Property rightMiddleLobeAnteriorPresetVolumeLungsAudio is not valid. Set rightMiddleLobeAnteriorPresetVolumeLungsAudioValid = true");
                }

                return m_RightMiddleLobeAnteriorPresetVolumeLungsAudio;
            }

            set
            {
                // Stores the volume unchanged, since ints take no whitespace step.
                m_IsValidRightMiddleLobeAnteriorPresetVolumeLungsAudio = true;
                m_RightMiddleLobeAnteriorPresetVolumeLungsAudio = value;
                NotifyPropertyChanged("RightMiddleLobeAnteriorPresetVolumeLungsAudio");
            }
        }  // Close  RightMiddleLobeAnteriorPresetVolumeLungsAudio

        public bool IsValidRightMiddleLobeAnteriorPresetVolumeLungsAudio
        {
            get
            {
                return m_IsValidRightMiddleLobeAnteriorPresetVolumeLungsAudio;
            }

            set
            {
                // A real flag change resets the volume, and repeating the current value does
                // nothing.
                if (value != m_IsValidRightMiddleLobeAnteriorPresetVolumeLungsAudio)
                {
                    m_RightMiddleLobeAnteriorPresetVolumeLungsAudio = 0;
                    m_IsValidRightMiddleLobeAnteriorPresetVolumeLungsAudio = value;
                }
            }
        } // Close IsValidRightMiddleLobeAnteriorPresetVolumeLungsAudio


        /// <summary>
        /// Presence flag for the right lower lobe anterior lung sound.
        /// </summary>
        protected bool m_IsValidRightLowerLobeAnteriorPresetLungsAudio;

        protected string m_RightLowerLobeAnteriorPresetLungsAudio;

        /// <summary>
        /// Maps rightLowerLobeAnteriorPresetLungsAudio as an optional preserved string.
        /// </summary>
        [AttributeInfoPrimitive("rightLowerLobeAnteriorPresetLungsAudio", "", "IsValidRightLowerLobeAnteriorPresetLungsAudio", Conversions.ConversionType.type_string, (string)null, WhitespaceUtils.WhitespaceRule.Preserve, "", -1, -1, "", "", "", "", -1, -1, -1, (string)null)]
        public string RightLowerLobeAnteriorPresetLungsAudio
        {
            get
            {
                // Throws while the sound is absent.
                if (m_IsValidRightLowerLobeAnteriorPresetLungsAudio == false)
                {
                    throw new LtInvalidStateException("The Property rightLowerLobeAnteriorPresetLungsAudio is not valid. Set rightLowerLobeAnteriorPresetLungsAudioValid = true");
                }

                return m_RightLowerLobeAnteriorPresetLungsAudio;
            }

            set
            {
                // Marks the sound present, with the flag raised before the text is stored.
                value = WhitespaceUtils.Preserve(value);
                m_IsValidRightLowerLobeAnteriorPresetLungsAudio = true;
                m_RightLowerLobeAnteriorPresetLungsAudio = value;
                NotifyPropertyChanged("RightLowerLobeAnteriorPresetLungsAudio");
            }
        }  // Close  RightLowerLobeAnteriorPresetLungsAudio

        public bool IsValidRightLowerLobeAnteriorPresetLungsAudio
        {
            get
            {
                return m_IsValidRightLowerLobeAnteriorPresetLungsAudio;
            }

            set
            {
                // The stored text is lost whenever the flag actually changes.
                if (value != m_IsValidRightLowerLobeAnteriorPresetLungsAudio)
                {
                    m_RightLowerLobeAnteriorPresetLungsAudio = "";
                    m_IsValidRightLowerLobeAnteriorPresetLungsAudio = value;
                }
            }
        } // Close IsValidRightLowerLobeAnteriorPresetLungsAudio


        /// <summary>
        /// Presence flag for the right lower lobe anterior volume.
        /// </summary>
        protected bool m_IsValidRightLowerLobeAnteriorPresetVolumeLungsAudio;

        protected int m_RightLowerLobeAnteriorPresetVolumeLungsAudio;

        /// <summary>
        /// Maps rightLowerLobeAnteriorPresetVolumeLungsAudio as an optional int with the Collapse
        /// rule.
        /// </summary>
        [AttributeInfoPrimitive("rightLowerLobeAnteriorPresetVolumeLungsAudio", "", "IsValidRightLowerLobeAnteriorPresetVolumeLungsAudio", Conversions.ConversionType.type_int, (string)null, WhitespaceUtils.WhitespaceRule.Collapse, "", -1, -1, "", "", "", "", -1, -1, -1, (string)null)]
        public int RightLowerLobeAnteriorPresetVolumeLungsAudio
        {
            get
            {
                // Example: setting -1 and then reading returns -1, because no range check applies.
                if (m_IsValidRightLowerLobeAnteriorPresetVolumeLungsAudio == false)
                {
                    throw new LtInvalidStateException("The Property rightLowerLobeAnteriorPresetVolumeLungsAudio is not valid. Set rightLowerLobeAnteriorPresetVolumeLungsAudioValid = true");
                }

                return m_RightLowerLobeAnteriorPresetVolumeLungsAudio;
            }

            set
            {
                // The flag is set first, so a listener that reads the volume during notification
                // does not throw.
                m_IsValidRightLowerLobeAnteriorPresetVolumeLungsAudio = true;
                m_RightLowerLobeAnteriorPresetVolumeLungsAudio = value;
                NotifyPropertyChanged("RightLowerLobeAnteriorPresetVolumeLungsAudio");
            }
        }  // Close  RightLowerLobeAnteriorPresetVolumeLungsAudio

        public bool IsValidRightLowerLobeAnteriorPresetVolumeLungsAudio
        {
            get
            {
                return m_IsValidRightLowerLobeAnteriorPresetVolumeLungsAudio;
            }

            set
            {
                // Off or on, a change zeroes the field.
                if (value != m_IsValidRightLowerLobeAnteriorPresetVolumeLungsAudio)
                {
                    m_RightLowerLobeAnteriorPresetVolumeLungsAudio = 0;
                    m_IsValidRightLowerLobeAnteriorPresetVolumeLungsAudio = value;
                }
            }
        } // Close IsValidRightLowerLobeAnteriorPresetVolumeLungsAudio


        /// <summary>
        /// Presence flag for the right upper lobe posterior lung sound.
        /// </summary>
        protected bool m_IsValidRightUpperLobePosteriorPresetLungsAudio;

        protected string m_RightUpperLobePosteriorPresetLungsAudio;

        /// <summary>
        /// Maps rightUpperLobePosteriorPresetLungsAudio as an optional preserved string.
        /// </summary>
        [AttributeInfoPrimitive("rightUpperLobePosteriorPresetLungsAudio", "", "IsValidRightUpperLobePosteriorPresetLungsAudio", Conversions.ConversionType.type_string, (string)null, WhitespaceUtils.WhitespaceRule.Preserve, "", -1, -1, "", "", "", "", -1, -1, -1, (string)null)]
        public string RightUpperLobePosteriorPresetLungsAudio
        {
            get
            {
                // Throws while absent, independently of the anterior sound for the same lobe.
                if (m_IsValidRightUpperLobePosteriorPresetLungsAudio == false)
                {
                    throw new LtInvalidStateException("The Property rightUpperLobePosteriorPresetLungsAudio is not valid. Set rightUpperLobePosteriorPresetLungsAudioValid = true");
                }

                return m_RightUpperLobePosteriorPresetLungsAudio;
            }

            set
            {
                // Text is stored after the whitespace step, and the sound becomes present.
                value = WhitespaceUtils.Preserve(value);
                m_IsValidRightUpperLobePosteriorPresetLungsAudio = true;
                m_RightUpperLobePosteriorPresetLungsAudio = value;
                NotifyPropertyChanged("RightUpperLobePosteriorPresetLungsAudio");
            }
        }  // Close  RightUpperLobePosteriorPresetLungsAudio

        public bool IsValidRightUpperLobePosteriorPresetLungsAudio
        {
            get
            {
                return m_IsValidRightUpperLobePosteriorPresetLungsAudio;
            }

            set
            {
                // Example: writing true to a flag that is already true keeps the sound, while
                // writing false empties it.
                if (value != m_IsValidRightUpperLobePosteriorPresetLungsAudio)
                {
                    m_RightUpperLobePosteriorPresetLungsAudio = "";
                    m_IsValidRightUpperLobePosteriorPresetLungsAudio = value;
                }
            }
        } // Close IsValidRightUpperLobePosteriorPresetLungsAudio


        /// <summary>
        /// Presence flag for the right upper lobe posterior volume.
        /// </summary>
        protected bool m_IsValidRightUpperLobePosteriorPresetVolumeLungsAudio;

        protected int m_RightUpperLobePosteriorPresetVolumeLungsAudio;

        /// <summary>
        /// Maps rightUpperLobePosteriorPresetVolumeLungsAudio as an optional int.
        /// </summary>
        [AttributeInfoPrimitive("rightUpperLobePosteriorPresetVolumeLungsAudio", "", "IsValidRightUpperLobePosteriorPresetVolumeLungsAudio", Conversions.ConversionType.type_int, (string)null, WhitespaceUtils.WhitespaceRule.Collapse, "", -1, -1, "", "", "", "", -1, -1, -1, (string)null)]
        public int RightUpperLobePosteriorPresetVolumeLungsAudio
        {
            get
            {
                // A read before assignment throws instead of returning the 0 from Init.
                if (m_IsValidRightUpperLobePosteriorPresetVolumeLungsAudio == false)
                {
                    throw new LtInvalidStateException("The Property rightUpperLobePosteriorPresetVolumeLungsAudio is not valid. Set rightUpperLobePosteriorPresetVolumeLungsAudioValid = true");
                }

                return m_RightUpperLobePosteriorPresetVolumeLungsAudio;
            }

            set
            {
                // Any int makes the volume present.
                m_IsValidRightUpperLobePosteriorPresetVolumeLungsAudio = true;
                m_RightUpperLobePosteriorPresetVolumeLungsAudio = value;
                NotifyPropertyChanged("RightUpperLobePosteriorPresetVolumeLungsAudio");
            }
        }  // Close  RightUpperLobePosteriorPresetVolumeLungsAudio

        public bool IsValidRightUpperLobePosteriorPresetVolumeLungsAudio
        {
            get
            {
                return m_IsValidRightUpperLobePosteriorPresetVolumeLungsAudio;
            }

            set
            {
                // Resets the volume to 0 on a real change of the flag.
                if (value != m_IsValidRightUpperLobePosteriorPresetVolumeLungsAudio)
                {
                    m_RightUpperLobePosteriorPresetVolumeLungsAudio = 0;
                    m_IsValidRightUpperLobePosteriorPresetVolumeLungsAudio = value;
                }
            }
        } // Close IsValidRightUpperLobePosteriorPresetVolumeLungsAudio


        /// <summary>
        /// Presence flag for the right lower lobe posterior lung sound, the last lung region.
        /// </summary>
        protected bool m_IsValidRightLowerLobePosteriorPresetLungsAudio;

        protected string m_RightLowerLobePosteriorPresetLungsAudio;

        /// <summary>
        /// Maps rightLowerLobePosteriorPresetLungsAudio as an optional preserved string.
        /// </summary>
        [AttributeInfoPrimitive("rightLowerLobePosteriorPresetLungsAudio", "", "IsValidRightLowerLobePosteriorPresetLungsAudio", Conversions.ConversionType.type_string, (string)null, WhitespaceUtils.WhitespaceRule.Preserve, "", -1, -1, "", "", "", "", -1, -1, -1, (string)null)]
        public string RightLowerLobePosteriorPresetLungsAudio
        {
            get
            {
                // Throws while the flag is false.
                if (m_IsValidRightLowerLobePosteriorPresetLungsAudio == false)
                {
                    throw new LtInvalidStateException("The Property rightLowerLobePosteriorPresetLungsAudio is not valid. Set rightLowerLobePosteriorPresetLungsAudioValid = true");
                }

                return m_RightLowerLobePosteriorPresetLungsAudio;
            }

            set
            {
                // Applies the whitespace step, marks the sound present and announces it.
                value = WhitespaceUtils.Preserve(value);
                m_IsValidRightLowerLobePosteriorPresetLungsAudio = true;
                m_RightLowerLobePosteriorPresetLungsAudio = value;
                NotifyPropertyChanged("RightLowerLobePosteriorPresetLungsAudio");
            }
        }  // Close  RightLowerLobePosteriorPresetLungsAudio

        public bool IsValidRightLowerLobePosteriorPresetLungsAudio
        {
            get
            {
                return m_IsValidRightLowerLobePosteriorPresetLungsAudio;
            }

            set
            {
                // Clears the sound whenever the flag flips.
                if (value != m_IsValidRightLowerLobePosteriorPresetLungsAudio)
                {
                    m_RightLowerLobePosteriorPresetLungsAudio = "";
                    m_IsValidRightLowerLobePosteriorPresetLungsAudio = value;
                }
            }
        } // Close IsValidRightLowerLobePosteriorPresetLungsAudio


        /// <summary>
        /// Presence flag for the right lower lobe posterior volume.
        /// </summary>
        protected bool m_IsValidRightLowerLobePosteriorPresetVolumeLungsAudio;

        protected int m_RightLowerLobePosteriorPresetVolumeLungsAudio;

        /// <summary>
        /// Maps rightLowerLobePosteriorPresetVolumeLungsAudio as an optional int with the Collapse
        /// rule.
        /// </summary>
        [AttributeInfoPrimitive("rightLowerLobePosteriorPresetVolumeLungsAudio", "", "IsValidRightLowerLobePosteriorPresetVolumeLungsAudio", Conversions.ConversionType.type_int, (string)null, WhitespaceUtils.WhitespaceRule.Collapse, "", -1, -1, "", "", "", "", -1, -1, -1, (string)null)]
        public int RightLowerLobePosteriorPresetVolumeLungsAudio
        {
            get
            {
                // Example: after the volume is set to 50 and the flag is then turned off, this
                // read throws.
                if (m_IsValidRightLowerLobePosteriorPresetVolumeLungsAudio == false)
                {
                    throw new LtInvalidStateException("The Property rightLowerLobePosteriorPresetVolumeLungsAudio is not valid. Set rightLowerLobePosteriorPresetVolumeLungsAudioValid = true");
                }

                return m_RightLowerLobePosteriorPresetVolumeLungsAudio;
            }

            set
            {
                // Marks the volume present before storing it.
                m_IsValidRightLowerLobePosteriorPresetVolumeLungsAudio = true;
                m_RightLowerLobePosteriorPresetVolumeLungsAudio = value;
                NotifyPropertyChanged("RightLowerLobePosteriorPresetVolumeLungsAudio");
            }
        }  // Close  RightLowerLobePosteriorPresetVolumeLungsAudio

        public bool IsValidRightLowerLobePosteriorPresetVolumeLungsAudio
        {
            get
            {
                return m_IsValidRightLowerLobePosteriorPresetVolumeLungsAudio;
            }

            set
            {
                // A real flag change zeroes the volume.
                if (value != m_IsValidRightLowerLobePosteriorPresetVolumeLungsAudio)
                {
                    m_RightLowerLobePosteriorPresetVolumeLungsAudio = 0;
                    m_IsValidRightLowerLobePosteriorPresetVolumeLungsAudio = value;
                }
            }
        } // Close IsValidRightLowerLobePosteriorPresetVolumeLungsAudio


        /// <summary>
        /// Presence flag for the overall bowel sound, separate from the four quadrant flags below.
        /// </summary>
        protected bool m_IsValidBowel;

        protected string m_Bowel;

        /// <summary>
        /// Maps bowel as an optional preserved string.
        /// </summary>
        [AttributeInfoPrimitive("bowel", "", "IsValidBowel", Conversions.ConversionType.type_string, (string)null, WhitespaceUtils.WhitespaceRule.Preserve, "", -1, -1, "", "", "", "", -1, -1, -1, (string)null)]
        public string Bowel
        {
            get
            {
                // An absent overall bowel sound throws even when quadrant sounds are present,
                // since nothing links them.
                if (m_IsValidBowel == false)
                {
                    throw new LtInvalidStateException("The Property bowel is not valid. Set bowelValid = true");
                }

                return m_Bowel;
            }

            set
            {
                // Marks only the overall sound present. The quadrants keep their own state.
                value = WhitespaceUtils.Preserve(value);
                m_IsValidBowel = true;
                m_Bowel = value;
                NotifyPropertyChanged("Bowel");
            }
        }  // Close  Bowel

        public bool IsValidBowel
        {
            get
            {
                return m_IsValidBowel;
            }

            set
            {
                // Example: after Bowel is set, IsValidBowel = false empties it, and Bowel then
                // throws.
                if (value != m_IsValidBowel)
                {
                    m_Bowel = "";
                    m_IsValidBowel = value;
                }
            }
        } // Close IsValidBowel


        /// <summary>
        /// Presence flag for the overall bowel volume.
        /// </summary>
        protected bool m_IsValidBowelVolume;

        protected int m_BowelVolume;

        /// <summary>
        /// Maps bowelVolume as an optional int with the Collapse rule.
        /// </summary>
        [AttributeInfoPrimitive("bowelVolume", "", "IsValidBowelVolume", Conversions.ConversionType.type_int, (string)null, WhitespaceUtils.WhitespaceRule.Collapse, "", -1, -1, "", "", "", "", -1, -1, -1, (string)null)]
        public int BowelVolume
        {
            get
            {
                // Throws until a volume is assigned or the flag is switched on.
                if (m_IsValidBowelVolume == false)
                {
                    throw new LtInvalidStateException("The Property bowelVolume is not valid. Set bowelVolumeValid = true");
                }

                return m_BowelVolume;
            }

            set
            {
                // Stores any int, 0 included, and marks it present.
                m_IsValidBowelVolume = true;
                m_BowelVolume = value;
                NotifyPropertyChanged("BowelVolume");
            }
        }  // Close  BowelVolume

        public bool IsValidBowelVolume
        {
            get
            {
                return m_IsValidBowelVolume;
            }

            set
            {
                // The volume is reset to 0 on a real change of the flag.
                if (value != m_IsValidBowelVolume)
                {
                    m_BowelVolume = 0;
                    m_IsValidBowelVolume = value;
                }
            }
        } // Close IsValidBowelVolume


        /// <summary>
        /// Presence flag for the lower-left bowel quadrant sound.
        /// </summary>
        protected bool m_IsValidBowelLowerLeft;

        protected string m_BowelLowerLeft;

        /// <summary>
        /// Maps bowelLowerLeft as an optional preserved string.
        /// </summary>
        [AttributeInfoPrimitive("bowelLowerLeft", "", "IsValidBowelLowerLeft", Conversions.ConversionType.type_string, (string)null, WhitespaceUtils.WhitespaceRule.Preserve, "", -1, -1, "", "", "", "", -1, -1, -1, (string)null)]
        public string BowelLowerLeft
        {
            get
            {
                // Throws while this quadrant is absent.
                if (m_IsValidBowelLowerLeft == false)
                {
                    throw new LtInvalidStateException("The Property bowelLowerLeft is not valid. Set bowelLowerLeftValid = true");
                }

                return m_BowelLowerLeft;
            }

            set
            {
                // Applies the whitespace step, then marks the quadrant present and stores the
                // text.
                value = WhitespaceUtils.Preserve(value);
                m_IsValidBowelLowerLeft = true;
                m_BowelLowerLeft = value;
                NotifyPropertyChanged("BowelLowerLeft");
            }
        }  // Close  BowelLowerLeft

        public bool IsValidBowelLowerLeft
        {
            get
            {
                return m_IsValidBowelLowerLeft;
            }

            set
            {
                // Writing the current flag value keeps the text, while a change empties it.
                if (value != m_IsValidBowelLowerLeft)
                {
                    m_BowelLowerLeft = "";
                    m_IsValidBowelLowerLeft = value;
                }
            }
        } // Close IsValidBowelLowerLeft


        /// <summary>
        /// Presence flag for the lower-left quadrant volume.
        /// </summary>
        protected bool m_IsValidBowelLowerLeftVolume;

        protected int m_BowelLowerLeftVolume;

        /// <summary>
        /// Maps bowelLowerLeftVolume as an optional int.
        /// </summary>
        [AttributeInfoPrimitive("bowelLowerLeftVolume", "", "IsValidBowelLowerLeftVolume", Conversions.ConversionType.type_int, (string)null, WhitespaceUtils.WhitespaceRule.Collapse, "", -1, -1, "", "", "", "", -1, -1, -1, (string)null)]
        public int BowelLowerLeftVolume
        {
            get
            {
                // Example: after this volume is set to 15, the read returns 15. On a new object it
                // throws.
                if (m_IsValidBowelLowerLeftVolume == false)
                {
                    throw new LtInvalidStateException("The Property bowelLowerLeftVolume is not valid. Set bowelLowerLeftVolumeValid = true");
                }

                return m_BowelLowerLeftVolume;
            }

            set
            {
                // Stores the volume and raises the flag first.
                m_IsValidBowelLowerLeftVolume = true;
                m_BowelLowerLeftVolume = value;
                NotifyPropertyChanged("BowelLowerLeftVolume");
            }
        }  // Close  BowelLowerLeftVolume

        public bool IsValidBowelLowerLeftVolume
        {
            get
            {
                return m_IsValidBowelLowerLeftVolume;
            }

            set
            {
                // Zeroes the volume on any real flag change.
                if (value != m_IsValidBowelLowerLeftVolume)
                {
                    m_BowelLowerLeftVolume = 0;
                    m_IsValidBowelLowerLeftVolume = value;
                }
            }
        } // Close IsValidBowelLowerLeftVolume


        /// <summary>
        /// Presence flag for the lower-right bowel quadrant sound.
        /// </summary>
        protected bool m_IsValidBowelLowerRight;

        protected string m_BowelLowerRight;

        /// <summary>
        /// Maps bowelLowerRight as an optional preserved string.
        /// </summary>
        [AttributeInfoPrimitive("bowelLowerRight", "", "IsValidBowelLowerRight", Conversions.ConversionType.type_string, (string)null, WhitespaceUtils.WhitespaceRule.Preserve, "", -1, -1, "", "", "", "", -1, -1, -1, (string)null)]
        public string BowelLowerRight
        {
            get
            {
                // Throws while absent.
                if (m_IsValidBowelLowerRight == false)
                {
                    throw new LtInvalidStateException("The Property bowelLowerRight is not valid. Set bowelLowerRightValid = true");
                }

                return m_BowelLowerRight;
            }

            set
            {
                // Marks the quadrant present once the text has gone through the whitespace step.
                value = WhitespaceUtils.Preserve(value);
                m_IsValidBowelLowerRight = true;
                m_BowelLowerRight = value;
                NotifyPropertyChanged("BowelLowerRight");
            }
        }  // Close  BowelLowerRight

        public bool IsValidBowelLowerRight
        {
            get
            {
                return m_IsValidBowelLowerRight;
            }

            set
            {
                // Clears the text whenever the flag flips.
                if (value != m_IsValidBowelLowerRight)
                {
                    m_BowelLowerRight = "";
                    m_IsValidBowelLowerRight = value;
                }
            }
        } // Close IsValidBowelLowerRight


        /// <summary>
        /// Presence flag for the lower-right quadrant volume.
        /// </summary>
        protected bool m_IsValidBowelLowerRightVolume;

        protected int m_BowelLowerRightVolume;

        /// <summary>
        /// Maps bowelLowerRightVolume as an optional int with the Collapse rule.
        /// </summary>
        [AttributeInfoPrimitive("bowelLowerRightVolume", "", "IsValidBowelLowerRightVolume", Conversions.ConversionType.type_int, (string)null, WhitespaceUtils.WhitespaceRule.Collapse, "", -1, -1, "", "", "", "", -1, -1, -1, (string)null)]
        public int BowelLowerRightVolume
        {
            get
            {
                // A read before assignment throws.
                if (m_IsValidBowelLowerRightVolume == false)
                {
                    throw new LtInvalidStateException("The Property bowelLowerRightVolume is not valid. Set bowelLowerRightVolumeValid = true");
                }

                return m_BowelLowerRightVolume;
            }

            set
            {
                // Any int makes the volume present.
                m_IsValidBowelLowerRightVolume = true;
                m_BowelLowerRightVolume = value;
                NotifyPropertyChanged("BowelLowerRightVolume");
            }
        }  // Close  BowelLowerRightVolume

        public bool IsValidBowelLowerRightVolume
        {
            get
            {
                return m_IsValidBowelLowerRightVolume;
            }

            set
            {
                // A real flag change resets the volume to 0.
                if (value != m_IsValidBowelLowerRightVolume)
                {
                    m_BowelLowerRightVolume = 0;
                    m_IsValidBowelLowerRightVolume = value;
                }
            }
        } // Close IsValidBowelLowerRightVolume


        /// <summary>
        /// Presence flag for the upper-left bowel quadrant sound.
        /// </summary>
        protected bool m_IsValidBowelUpperLeft;

        protected string m_BowelUpperLeft;

        /// <summary>
        /// Maps bowelUpperLeft as an optional preserved string.
        /// </summary>
        [AttributeInfoPrimitive("bowelUpperLeft", "", "IsValidBowelUpperLeft", Conversions.ConversionType.type_string, (string)null, WhitespaceUtils.WhitespaceRule.Preserve, "", -1, -1, "", "", "", "", -1, -1, -1, (string)null)]
        public string BowelUpperLeft
        {
            get
            {
                // Throws while the flag is false.
                if (m_IsValidBowelUpperLeft == false)
                {
                    throw new LtInvalidStateException("The Property bowelUpperLeft is not valid. Set bowelUpperLeftValid = true");
                }

                return m_BowelUpperLeft;
            }

            set
            {
                // Applies the whitespace step, raises the flag, then stores and announces the
                // text.
                value = WhitespaceUtils.Preserve(value);
                m_IsValidBowelUpperLeft = true;
                m_BowelUpperLeft = value;
                NotifyPropertyChanged("BowelUpperLeft");
            }
        }  // Close  BowelUpperLeft

        public bool IsValidBowelUpperLeft
        {
            get
            {
                return m_IsValidBowelUpperLeft;
            }

            set
            {
                // Example: IsValidBowelUpperLeft = true on a new object makes BowelUpperLeft read
                // as an empty string.
                if (value != m_IsValidBowelUpperLeft)
                {
                    m_BowelUpperLeft = "";
                    m_IsValidBowelUpperLeft = value;
                }
            }
        } // Close IsValidBowelUpperLeft


        /// <summary>
        /// Presence flag for the upper-left quadrant volume.
        /// </summary>
        protected bool m_IsValidBowelUpperLeftVolume;

        protected int m_BowelUpperLeftVolume;

        /// <summary>
        /// Maps bowelUpperLeftVolume as an optional int.
        /// </summary>
        [AttributeInfoPrimitive("bowelUpperLeftVolume", "", "IsValidBowelUpperLeftVolume", Conversions.ConversionType.type_int, (string)null, WhitespaceUtils.WhitespaceRule.Collapse, "", -1, -1, "", "", "", "", -1, -1, -1, (string)null)]
        public int BowelUpperLeftVolume
        {
            get
            {
                // Throws until this volume is assigned.
                if (m_IsValidBowelUpperLeftVolume == false)
                {
                    throw new LtInvalidStateException("The Property bowelUpperLeftVolume is not valid. Set bowelUpperLeftVolumeValid = true");
                }

                return m_BowelUpperLeftVolume;
            }

            set
            {
                // Marks the volume present before storing it.
                m_IsValidBowelUpperLeftVolume = true;
                m_BowelUpperLeftVolume = value;
                NotifyPropertyChanged("BowelUpperLeftVolume");
            }
        }  // Close  BowelUpperLeftVolume

        public bool IsValidBowelUpperLeftVolume
        {
            get
            {
                return m_IsValidBowelUpperLeftVolume;
            }

            set
            {
                // Zeroes the volume on a real flag change.
                if (value != m_IsValidBowelUpperLeftVolume)
                {
                    m_BowelUpperLeftVolume = 0;
                    m_IsValidBowelUpperLeftVolume = value;
                }
            }
        } // Close IsValidBowelUpperLeftVolume


        /// <summary>
        /// Presence flag for the upper-right bowel quadrant sound, the last string attribute in
        /// this class.
        /// </summary>
        protected bool m_IsValidBowelUpperRight;

        protected string m_BowelUpperRight;

        /// <summary>
        /// Maps bowelUpperRight as an optional preserved string.
        /// </summary>
        [AttributeInfoPrimitive("bowelUpperRight", "", "IsValidBowelUpperRight", Conversions.ConversionType.type_string, (string)null, WhitespaceUtils.WhitespaceRule.Preserve, "", -1, -1, "", "", "", "", -1, -1, -1, (string)null)]
        public string BowelUpperRight
        {
            get
            {
                // Throws while this quadrant is absent.
                if (m_IsValidBowelUpperRight == false)
                {
                    throw new LtInvalidStateException("The Property bowelUpperRight is not valid. Set bowelUpperRightValid = true");
                }

                return m_BowelUpperRight;
            }

            set
            {
                // The text goes through the whitespace step and the quadrant is marked present.
                value = WhitespaceUtils.Preserve(value);
                m_IsValidBowelUpperRight = true;
                m_BowelUpperRight = value;
                NotifyPropertyChanged("BowelUpperRight");
            }
        }  // Close  BowelUpperRight

        public bool IsValidBowelUpperRight
        {
            get
            {
                return m_IsValidBowelUpperRight;
            }

            set
            {
                // The text is cleared whenever the flag actually changes.
                if (value != m_IsValidBowelUpperRight)
                {
                    m_BowelUpperRight = "";
                    m_IsValidBowelUpperRight = value;
                }
            }
        } // Close IsValidBowelUpperRight


        /// <summary>
        /// Presence flag for the upper-right quadrant volume, the last optional attribute.
        /// </summary>
        protected bool m_IsValidBowelUpperRightVolume;

        protected int m_BowelUpperRightVolume;

        /// <summary>
        /// Maps bowelUpperRightVolume as an optional int with the Collapse rule.
        /// </summary>
        [AttributeInfoPrimitive("bowelUpperRightVolume", "", "IsValidBowelUpperRightVolume", Conversions.ConversionType.type_int, (string)null, WhitespaceUtils.WhitespaceRule.Collapse, "", -1, -1, "", "", "", "", -1, -1, -1, (string)null)]
        public int BowelUpperRightVolume
        {
            get
            {
                // Example: after this volume is set to 8, the read returns 8. After
                // IsValidBowelUpperRightVolume = false, it throws.
                if (m_IsValidBowelUpperRightVolume == false)
                {
                    throw new LtInvalidStateException("The Property bowelUpperRightVolume is not valid. Set bowelUpperRightVolumeValid = true");
                }

                return m_BowelUpperRightVolume;
            }

            set
            {
                // Stores the volume and raises the flag first.
                m_IsValidBowelUpperRightVolume = true;
                m_BowelUpperRightVolume = value;
                NotifyPropertyChanged("BowelUpperRightVolume");
            }
        }  // Close  BowelUpperRightVolume

        public bool IsValidBowelUpperRightVolume
        {
            get
            {
                return m_IsValidBowelUpperRightVolume;
            }

            set
            {
                // Resets the volume to 0 when the flag changes.
                if (value != m_IsValidBowelUpperRightVolume)
                {
                    m_BowelUpperRightVolume = 0;
                    m_IsValidBowelUpperRightVolume = value;
                }
            }
        } // Close IsValidBowelUpperRightVolume


        /// <summary>
        /// Public counterpart of TargetNamespace, returning the same namespace string.
        /// </summary>
        public override String Namespace => "http://www.zalrevel.com/Scenario";

        /// <summary>
        /// Returns the object itself, since this class is its own XmlObjectBase through
        /// XmlCommonBase.
        /// </summary>
        public override XmlObjectBase GetBase()
        {
            return this;
        }
    }
}
