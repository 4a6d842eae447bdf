/*
 * Groups a collection of EventViewType entries together with an optional skin name attribute. Init
 * starts the instance with a new, empty entry collection and the skin name absent. Clone copies
 * every entry into the new instance's own collection. The collection property is read-only, so
 * callers add and remove entries on the object it returns.
 */
using System;
using System.ComponentModel;
using System.Xml.Serialization;
using LiquidTechnologies.Runtime;

namespace Zalrevel.ScenarioFileLib
{
    using Zalrevel.ScenarioFile;

    // Class  'EventViewsType' 
    [XmlObjectInfo(XmlObjectBase.XmlElementGroupType.XmlSequenceGroup, XmlObjectBase.XmlElementType.XmlElementLiteral, "EventViewsType", "http://www.zalrevel.com/Scenario", true, false, false)]
    public class EventViewsType : XmlCommonBase
    {
        #region Private Members

        // IsValid 
        protected bool m_IsValidWantedSkin;

        // WantedSkin
        protected string m_WantedSkin;

        // EventViewCol
        protected XmlObjectCollection<EventViewType> m_EventViewCol;
        #endregion

        #region Construction / Destruction
        /// <summary>
        /// Constructor
        /// </summary>
        public EventViewsType()
        {
            // Both constructors set the element name and then call Init, so the entry collection
            // exists before the object is used.
            _elementName = "EventViewsType";
            Init();
        }
        
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="elementName">The element name to use</param>
        public EventViewsType(string elementName)
        {
            // Clone uses this overload so the copy keeps the source's element name.
            _elementName = elementName;
            Init();
        }

        /// <summary>
        /// Init the member variables.
        /// Called by the constructor, and also by the Clean method.
        /// </summary>
        protected override void Init()
        {
            // Init sets the Registration indicator to NotRegistered, makes WantedSkin an absent
            // empty string and replaces any existing collection with a new one bound to the
            // element name "EventView".
            Registration.iRegistrationIndicator = (int)(Registration.REGISTRATION_STATUS.NotRegistered);
            
            // WantedSkin
            m_WantedSkin = "";

			// IsValid 
			m_IsValidWantedSkin = false;
            
            // EventViewCol
            m_EventViewCol = new XmlObjectCollection<EventViewType>("EventView", "", 1, -1,false);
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
            EventViewsType CloneStruct = new EventViewsType(_elementName);
            
            // WantedSkin
            CloneStruct.m_WantedSkin = m_WantedSkin;

			// IsValid 
			CloneStruct.m_IsValidWantedSkin = m_IsValidWantedSkin;
            
            // EventViewCol
            foreach(EventViewType Item in m_EventViewCol)
            {
                // Each entry is cloned and cast back to EventViewType before being added, so the
                // copy holds its own entry objects in the same iteration order. An empty source
                // gives an empty copy.
                CloneStruct.m_EventViewCol.Add((EventViewType)Item.Clone());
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

        // WantedSkin
        [AttributeInfoPrimitive("WantedSkin", "", "IsValidWantedSkin", Conversions.ConversionType.TYPE_CONVERSION_STR, null, WhitespaceUtils.WhitespaceRule.PRESERVE, "", -1, -1, "", "", "", "", -1, -1, -1, null)]
        public string WantedSkin
        {
            get
            {
                // WantedSkin is absent after Init, so reading it before assignment throws
                // LtInvalidStateException.
                if(m_IsValidWantedSkin == false)
                {
                    throw new LtInvalidStateException("The Property WantedSkin is not valid. Set WantedSkinValid = true");
                } // if
            
                return m_WantedSkin;
            }
            set	
            { 
                // The skin name is stored with whitespace preserved, and any assignment, even "",
                // marks it present.
                value = WhitespaceUtils.Preserve(value);
                m_IsValidWantedSkin = true;
                m_WantedSkin = value;
                NotifyPropertyChanged("WantedSkin");
            }
        }

        /// <summary>
        /// Sets a value indicating whether the optional property WantedSkin is present.
        /// </summary>
        [Browsable(false)]
        public bool IsValidWantedSkin
        {
            get 
            {
                return m_IsValidWantedSkin;
            }
            set 
            {
                // Only a real change of the flag resets the value. After WantedSkin = "Dark",
                // setting the flag to false and then true leaves "" stored. No change notification
                // is raised.
                if(value != m_IsValidWantedSkin)
                {                
                    m_WantedSkin = "";                    
                    
					// IsValid 
					m_IsValidWantedSkin = value;
                } // if
            }
        }
        
        // EventViewCol
        [ElementInfoSeqClsCol("EventView", "", XmlElementType.XmlElementLiteral)]
        public XmlObjectCollection<EventViewType> EventViewCol
        {
            get
            {
                // Read-only: entries are added to and removed from this same collection instance,
                // which Init replaces.
                return m_EventViewCol;
            }
        }

        public override string Namespace => "http://www.zalrevel.com/Scenario";

        public override XmlObjectBase GetBase()
        {
            return this;
        }

        #endregion
    } // Class
} // namespace
