/*
 * Holds one view entry: an optional colour index attribute, a mandatory translatable display name
 * and three optional child elements. One of the children, Frames, is typed only by the
 * IExecutionElementsType interface. Init creates a fresh display name and leaves the optional
 * members absent. Clone copies each child through its Clone method and reaches Frames through
 * ICloneable. The setters relabel assigned children with their element names and raise change
 * notifications.
 */
using System;
using System.ComponentModel;
using System.Xml.Serialization;
using LiquidTechnologies.Runtime;

namespace Zalrevel.ScenarioFileLib
{
    using Zalrevel.ScenarioFile;

    // Class  'EventViewType' 
    [XmlObjectInfo(XmlObjectBase.XmlElementGroupType.XmlSequenceGroup, XmlObjectBase.XmlElementType.XmlElementLiteral, "EventViewType", "http://www.zalrevel.com/Scenario", true, false, false)]
    public class EventViewType : XmlCommonBase
    {
        #region Private Members

        // IsValid 
        protected bool m_IsValidColorIndex;

        // ColorIndex
        protected UInt32 m_ColorIndex;

        // DisplayName
        protected TranslatableStringType m_DisplayName;

        // Categories
        protected CategoriesType m_Categories;

        // Frames
        protected IExecutionElementsType m_Frames;

        // Handlers
        protected HandlersType m_Handlers;
        #endregion

        #region Construction / Destruction
        /// <summary>
        /// Constructor
        /// </summary>
        public EventViewType()
        {
            // Both constructors set the element name and then call Init, so DisplayName already
            // holds an object when construction returns.
            _elementName = "EventViewType";
            Init();
        }
        
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="elementName">The element name to use</param>
        public EventViewType(string elementName)
        {
            _elementName = elementName;
            Init();
        }

        /// <summary>
        /// Init the member variables.
        /// Called by the constructor, and also by the Clean method.
        /// </summary>
        protected override void Init()
        {
            // Init sets the Registration indicator to NotRegistered and gives DisplayName a new
            // TranslatableStringType named "DisplayName", so the mandatory element is non-null
            // right after Init, while the optional children start as null.
            Registration.iRegistrationIndicator = (int)(Registration.REGISTRATION_STATUS.NotRegistered);
            
            // ColorIndex
            m_ColorIndex = (UInt32)0;

			// IsValid 
			m_IsValidColorIndex = false;
            
            // DisplayName
            m_DisplayName = new TranslatableStringType("DisplayName");
            
            // Categories
            m_Categories = null;
            
            // Frames
            m_Frames=  null;
            
            // Handlers
            m_Handlers = null;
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
            EventViewType CloneStruct = new EventViewType(_elementName);
            
            // ColorIndex
            CloneStruct.m_ColorIndex = m_ColorIndex;

			// IsValid 
			CloneStruct.m_IsValidColorIndex = m_IsValidColorIndex;
            
            // DisplayName
			CloneStruct.m_DisplayName = null;
			// Clone first nulls the DisplayName that the copy's Init created and then replaces it
			// with a clone of the source's. If the source's DisplayName is null, the copy's stays
			// null as well.
			if (m_DisplayName != null)
            {
                CloneStruct.m_DisplayName = (TranslatableStringType)m_DisplayName.Clone();
            } // if
            
            // Categories
			CloneStruct.m_Categories = null;
			// Categories is copied only when present, through CategoriesType.Clone.
			if (m_Categories != null)
            {
                CloneStruct.m_Categories = (CategoriesType)m_Categories.Clone();
            } // if
            
            // Frames
			CloneStruct.m_Frames = null;
			// Frames is known only as IExecutionElementsType, so it is cast to ICloneable to call
			// Clone, and the result is cast back to the interface. An implementation that does not
			// implement ICloneable makes this cast throw InvalidCastException.
			if (m_Frames != null)
            {
                CloneStruct.m_Frames = (IExecutionElementsType)((ICloneable)m_Frames).Clone();
            } // if
            
            // Handlers
			CloneStruct.m_Handlers = null;
			// Handlers is the last child copied, and a null source value gives a null in the copy.
			if (m_Handlers != null)
            {
                CloneStruct.m_Handlers = (HandlersType)m_Handlers.Clone();
            } // if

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

        // ColorIndex
        [AttributeInfoPrimitive("ColorIndex", "", "IsValidColorIndex", Conversions.ConversionType.TYPE_CONVERSION_UI4, null, WhitespaceUtils.WhitespaceRule.COLLAPSE, "", -1, -1, "", "", "", "", -1, -1, -1, null)]
        public UInt32 ColorIndex
        {
            get
            {
                // ColorIndex starts absent, so reading it before it is set throws.
                if(m_IsValidColorIndex == false)
                {
                    throw new LtInvalidStateException("The Property ColorIndex is not valid. Set ColorIndexValid = true");
                } // if
            
                return m_ColorIndex;
            }
            set	
            { 
                // Any index, zero included, marks ColorIndex present.
                m_IsValidColorIndex = true;
                m_ColorIndex = value;
                NotifyPropertyChanged("ColorIndex");
            }
        }

        /// <summary>
        /// Sets a value indicating whether the optional property ColorIndex is present.
        /// </summary>
        [Browsable(false)]
        public bool IsValidColorIndex
        {
            get 
            {
                return m_IsValidColorIndex;
            }
            set 
            {
                // Changing the flag in either direction resets ColorIndex to 0. For example,
                // ColorIndex = 4, then the flag set to false and back to true, reads back 0.
                if(value != m_IsValidColorIndex)
                {
                    m_ColorIndex = 0;
                                        
					// IsValid 
					m_IsValidColorIndex = value;
                } // if
            }
        }
        
        // DisplayName
        [ElementInfoSeqClsMnd("DisplayName", "", XmlElementType.XmlElementLiteral, typeof(TranslatableStringType), false)]
        public TranslatableStringType DisplayName
        {
            get
            {
                return m_DisplayName;
            }
            set	
            { 
                // DisplayName is mandatory: the value goes to Throw_IfPropertyIsNull before
                // anything is stored, and only a non-null value is relabelled "DisplayName".
                Throw_IfPropertyIsNull(value, "DisplayName");
                
                if(value != null)
                {
                    SetElementName(value, "DisplayName");
                }
                m_DisplayName = value; 
                NotifyPropertyChanged("DisplayName");
            }
        }
        
        // Categories
        [ElementInfoSeqClsOpt("Categories", "", XmlElementType.XmlElementLiteral, typeof(CategoriesType))]
        public CategoriesType Categories
        {
            get
            {
                return m_Categories;
            }
            set	
            { 
                // Null removes Categories; otherwise the child is relabelled "Categories" and
                // stored by reference.
                if(value == null)
                {
                    m_Categories = null;
                }
                else
                {
                    SetElementName(value, "Categories");
                    m_Categories = value;
                }
                NotifyPropertyChanged("Categories");
            }
        }
        
        // Frames
        [ElementInfoSeqAbsClsOpt("Frames", "", XmlElementType.XmlElementLiteral, typeof(ClassFactory), "IExecutionElementsTypeCreateObject")]
        public IExecutionElementsType Frames
        {
            get
            {
                return m_Frames;
            }
            set	
            { 
                // Null removes Frames. Otherwise the value is stored first, and then GetBase
                // supplies its XmlObjectBase to SetElementName so it can be relabelled "Frames"
                // even though the property is interface-typed.
                if(value == null)
                {
                    m_Frames = null;
                }
                else
                {
                    m_Frames=value;
                    SetElementName(value.GetBase(), "Frames");
                }
                NotifyPropertyChanged("Frames");
            }
        }
        
        // Handlers
        [ElementInfoSeqClsOpt("Handlers", "", XmlElementType.XmlElementLiteral, typeof(HandlersType))]
        public HandlersType Handlers
        {
            get
            {
                return m_Handlers;
            }
            set	
            { 
                // Handlers follow the same null-removes, otherwise-relabel pattern under the name
                // "Handlers".
                if(value == null)
                {
                    m_Handlers = null;
                }
                else
                {
                    SetElementName(value, "Handlers");
                    m_Handlers = value;
                }
                NotifyPropertyChanged("Handlers");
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
