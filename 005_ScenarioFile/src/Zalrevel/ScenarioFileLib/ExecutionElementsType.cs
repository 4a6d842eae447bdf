/*
 * Wraps a collection of ExecutionElementType items and implements IExecutionElementsType, so it
 * can serve as the value behind an interface-typed member such as a Frames element. Init creates a
 * new, empty collection bound to the element name "ExecutionElement". Clone fills the copy's own
 * collection with clones of each item.
 */
using System;
using System.Xml.Serialization;
using LiquidTechnologies.Runtime;

namespace Zalrevel.ScenarioFileLib
{
    using Zalrevel.ScenarioFile;

    // Class  'ExecutionElementsType' 
    [XmlObjectInfo(XmlObjectBase.XmlElementGroupType.XmlSequenceGroup, XmlObjectBase.XmlElementType.XmlElementLiteral, "ExecutionElementsType", "http://www.zalrevel.com/Scenario", true, true, false)]
    public class ExecutionElementsType : XmlCommonBase, IExecutionElementsType
    {
        #region Private Members

        // ExecutionElementCol
        protected XmlObjectCollection<ExecutionElementType> m_ExecutionElementCol;
        #endregion

        #region Construction / Destruction
        /// <summary>
        /// Constructor
        /// </summary>
        public ExecutionElementsType()
        {
            // Both constructors set the element name and then call Init, so the collection is
            // never null after construction.
            _elementName = "ExecutionElementsType";
            Init();
        }
        
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="elementName">The element name to use</param>
        public ExecutionElementsType(string elementName)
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
            // Each Init sets the Registration indicator to NotRegistered and replaces the
            // collection with a new, empty one, discarding any items held before.
            Registration.iRegistrationIndicator = (int)(Registration.REGISTRATION_STATUS.NotRegistered);
            
            // ExecutionElementCol
            m_ExecutionElementCol = new XmlObjectCollection<ExecutionElementType>("ExecutionElement", "", 1, -1,false);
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
            ExecutionElementsType CloneStruct = new ExecutionElementsType(_elementName);
            
            // ExecutionElementCol
            foreach(ExecutionElementType Item in m_ExecutionElementCol)
            {
                // Items are cloned one at a time and cast back to ExecutionElementType. Because
                // the copy's collection starts empty from its Init, it ends with exactly the
                // cloned items.
                CloneStruct.m_ExecutionElementCol.Add((ExecutionElementType)Item.Clone());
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
        
        // ExecutionElementCol
        [ElementInfoSeqClsCol("ExecutionElement", "", XmlElementType.XmlElementLiteral)]
        public XmlObjectCollection<ExecutionElementType> ExecutionElementCol
        {
            get
            {
                // Read-only: callers edit the returned collection in place.
                return m_ExecutionElementCol;
            }
        }

        public override string Namespace => "http://www.zalrevel.com/Scenario";

        public override XmlObjectBase GetBase()
        {
            // Returning this gives interface holders, such as the Frames setter in EventViewType,
            // the XmlObjectBase they pass to SetElementName.
            return this;
        }

        #endregion
    } // Class
} // namespace
