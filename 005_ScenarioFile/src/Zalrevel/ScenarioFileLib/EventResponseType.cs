/*
 * Holds one event response from a scenario XML document: a delay in seconds, an event id and a
 * list of event values. The constructors set the element name and then call Init to load defaults.
 * Clone builds a new instance under the same element name and copies each member into it. The
 * attribute and element annotations on the properties map each member to XML. The property bodies
 * keep the validity flag and the value in step and raise change notifications when a value is set.
 */
using System;
using System.ComponentModel;
using System.Xml.Serialization;
using LiquidTechnologies.Runtime;

namespace Zalrevel.ScenarioFileLib
{
    using Zalrevel.ScenarioFile;

    // Class  'EventResponseType' 
    [XmlObjectInfo(XmlObjectBase.XmlElementGroupType.XmlSequenceGroup, XmlObjectBase.XmlElementType.XmlElementLiteral, "EventResponseType", "http://www.zalrevel.com/Scenario", true, true, false)]
    public class EventResponseType : XmlCommonBase, IResponseType
    {
        #region Private Members

        // IsValid 
        protected bool m_IsValidDelay_Seconds;

        // Delay_Seconds
        protected UInt32 m_Delay_Seconds;

        // EventId
        protected string m_EventId;

        // EventValue
        protected XmlSimpleTypeCollection<string> m_EventValue;
        #endregion

        #region Construction / Destruction
        /// <summary>
        /// Constructor
        /// </summary>
        public EventResponseType()
        {
            // Both constructors set the element name and then call Init, so every member holds its
            // default before the object is returned.
            _elementName = "EventResponseType";
            Init();
        }
        
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="elementName">The element name to use</param>
        public EventResponseType(string elementName)
        {
            // Clone uses this overload so that a copy keeps the element name of its source.
            _elementName = elementName;
            Init();
        }

        /// <summary>
        /// Init the member variables.
        /// Called by the constructor, and also by the Clean method.
        /// </summary>
        protected override void Init()
        {
            // Each initialisation sets the Registration indicator back to NotRegistered.
            Registration.iRegistrationIndicator = (int)(Registration.REGISTRATION_STATUS.NotRegistered);
            
            // Delay_Seconds starts as the parsed text "0" and is flagged valid from the start.
            // Reading it on a fresh instance therefore returns the default instead of throwing,
            // unlike the optional attributes of the other event types, which start absent.
            m_Delay_Seconds = Conversions.ui4FromString("0", WhitespaceUtils.WhitespaceRule.COLLAPSE);

			// IsValid 
			m_IsValidDelay_Seconds = true;
            
            // EventId
            m_EventId = "";

            // EventValue
            m_EventValue = new XmlSimpleTypeCollection<string>("EventValue", 
                                                                     "", 
                                                                 Conversions.ConversionType.TYPE_CONVERSION_STR, 
                                                                 0, 
                                                                 -1, 
                                                                 null, 
                                                                 WhitespaceUtils.WhitespaceRule.PRESERVE, new PrimitiveRestrictions("", -1, -1, "", "", "", "", -1, -1,-1));
        }
        #endregion
        
        #region Implementation of ICloneable
        /// <summary>
        /// Clone
        /// </summary>
        /// <returns>The cloned item</returns>
        public override object Clone()
        {
            // Create a representation in memory
            EventResponseType CloneStruct = new EventResponseType(_elementName);
            
            // Delay_Seconds
            CloneStruct.m_Delay_Seconds = m_Delay_Seconds;

			// IsValid 
			CloneStruct.m_IsValidDelay_Seconds = m_IsValidDelay_Seconds;
            
            // EventId
            CloneStruct.m_EventId = m_EventId;
          
            // EventValue
            foreach(string Item in m_EventValue)
            {
                // Items are added one at a time to the collection that the copy's own Init
                // created, so the two instances do not share a collection object. An empty source
                // leaves the copy's collection empty.
                CloneStruct.m_EventValue.Add(Item);
            } // foreach

            return CloneStruct;
        }
        #endregion

        #region XmlInformation
        /// <summary>
        /// The target namespace of element.
        /// </summary>
        protected override string TargetNamespace
        {
            get 
            {
                return "http://www.zalrevel.com/Scenario";
            }
        }        
        #endregion
        
        #region Properties

        // Delay_Seconds
        [AttributeInfoPrimitive("Delay_Seconds", "", "IsValidDelay_Seconds", Conversions.ConversionType.TYPE_CONVERSION_UI4, null, WhitespaceUtils.WhitespaceRule.COLLAPSE, "", -1, -1, "", "", "", "", -1, -1, -1, "0")]
        public UInt32 Delay_Seconds
        {
            get
            {
                // Reading while the flag is false throws LtInvalidStateException, so check
                // IsValidDelay_Seconds first when the value may be absent.
                if(m_IsValidDelay_Seconds == false)
                {
                    throw new LtInvalidStateException("The Property Delay_Seconds is not valid. Set Delay_SecondsValid = true");
                } // if
            
                return m_Delay_Seconds;
            }
            set	
            { 
                // Assigning any value, zero included, marks the attribute present before the
                // change notification is raised.
                m_IsValidDelay_Seconds = true;
                m_Delay_Seconds = value;
                NotifyPropertyChanged("Delay_Seconds");
            }
        }

        /// <summary>
        /// Sets a value indicating whether the optional property Delay_Seconds is present.
        /// </summary>
        [Browsable(false)]
        public bool IsValidDelay_Seconds
        {
            get 
            {
                return m_IsValidDelay_Seconds;
            }
            set 
            {
                // Only a real change of the flag resets the value to the default. For example,
                // after Delay_Seconds = 30, setting IsValidDelay_Seconds to false and then back to
                // true makes the getter return 0, while setting it to true when it is already true
                // keeps 30. No change notification is raised here.
                if(value != m_IsValidDelay_Seconds)
                {                
                    m_Delay_Seconds = Conversions.ui4FromString("0", WhitespaceUtils.WhitespaceRule.COLLAPSE);                    
                    
					// IsValid 
					m_IsValidDelay_Seconds = value;
                } // if
            }
        }

        // EventId
        [ElementInfoSeqPrimMnd("EventId", "", null, Conversions.ConversionType.TYPE_CONVERSION_STR, null, WhitespaceUtils.WhitespaceRule.PRESERVE, "", -1, -1, "", "", "", "", -1, -1, -1, null)]
        public string EventId
        {
            get
            {
                return m_EventId;
            }
            set	
            { 
                // The value passes through WhitespaceUtils.Preserve, matching the PRESERVE rule in
                // the annotation. EventId has no validity flag and always holds a string, which is
                // empty after Init.
                value = WhitespaceUtils.Preserve(value);
                m_EventId = value;
                NotifyPropertyChanged("EventId");
            }
        }
        
        // EventValue
        [ElementInfoSeqPrimCol("EventValue", "")]
        public XmlSimpleTypeCollection<string> EventValue
        {
            get
            {
                // The property is read-only: callers fill or clear the returned collection in
                // place and cannot replace it with another instance.
                return m_EventValue;
            }
        }

        public override string Namespace => "http://www.zalrevel.com/Scenario";

        public override XmlObjectBase GetBase()
        {
            // Returns the instance itself as its XmlObjectBase.
            return this;
        }

        #endregion
    } // Class
} // namespace
