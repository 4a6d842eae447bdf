/*
 * Maps XML elements of the scenario namespace to generated classes and loads documents into them
 * through the LiquidTechnologies runtime. Every FromXml, FromXmlFile and FromXmlStream overload
 * ends in FromXmlElement. That method picks a tag name and namespace, asks the runtime to create
 * an instance from the static tag map, and then lets that instance read the element. Overloads
 * without a context use SerializationContext.Default, which Registration configures once before a
 * generated class initialises. The file also holds a collection type that raises change events
 * after each add, insert or removal, and a base class whose equality is by reference.
 */
using System;
using System.IO;
using System.Xml;
using System.Collections.Generic;
using System.Collections.Specialized;

namespace Zalrevel.ScenarioFile
{
	public static class ClassFactory
	{
		/// <summary>
		/// Outer key is a namespace URI and inner key is an XML type or element name. Lookups in
		/// both use the default string comparer, so they are case-sensitive: the lowercase
		/// soundPresets entry matches only that exact spelling.
		/// </summary>
		private static Dictionary<string, Dictionary<string, Type>> _nsMap;

		/// <summary>
		/// Runs once, before the first use of ClassFactory, and fills the map. Dictionary.Add
		/// throws on a repeated key, so a duplicated tag below would make the type initializer
		/// fail. Every later call into ClassFactory would then throw TypeInitializationException.
		/// </summary>
		static ClassFactory()
		{
			// Initailse the classes and namespace associations.
            _nsMap = new Dictionary<string, Dictionary<string, Type>>();
			Dictionary<string, Type> xmlTags = null;
	
			// Namespace: 'http://www.zalrevel.com/Scenario'.
			xmlTags = new Dictionary<string, Type>();
			xmlTags.Add("AlarmLimitType", typeof(Zalrevel.ScenarioFileLib.AlarmLimitType));
			xmlTags.Add("AlarmType", typeof(Zalrevel.ScenarioFileLib.AlarmType));
			xmlTags.Add("AllowedValuesType", typeof(Zalrevel.ScenarioFileLib.AllowedValuesType));
			xmlTags.Add("AndConditionType", typeof(Zalrevel.ScenarioFileLib.AndConditionType));
			xmlTags.Add("AnyConditionType", typeof(Zalrevel.ScenarioFileLib.AnyConditionType));
			xmlTags.Add("AnyViewItemType", typeof(Zalrevel.ScenarioFileLib.AnyViewItemType));
			xmlTags.Add("BoolEventType", typeof(Zalrevel.ScenarioFileLib.BoolEventType));
			xmlTags.Add("ButtonsType", typeof(Zalrevel.ScenarioFileLib.ButtonsType));
			xmlTags.Add("CategoriesType", typeof(Zalrevel.ScenarioFileLib.CategoriesType));
			xmlTags.Add("CategoryType", typeof(Zalrevel.ScenarioFileLib.CategoryType));
			xmlTags.Add("CommentResponsesType", typeof(Zalrevel.ScenarioFileLib.CommentResponsesType));
			xmlTags.Add("CommentResponseType", typeof(Zalrevel.ScenarioFileLib.CommentResponseType));
			xmlTags.Add("CompositeEventConditionType", typeof(Zalrevel.ScenarioFileLib.CompositeEventConditionType));
			xmlTags.Add("CompositeSubEventsType", typeof(Zalrevel.ScenarioFileLib.CompositeSubEventsType));
			xmlTags.Add("CompositeViewItemType", typeof(Zalrevel.ScenarioFileLib.CompositeViewItemType));
			xmlTags.Add("ConditionsType", typeof(Zalrevel.ScenarioFileLib.ConditionsType));
			xmlTags.Add("ConditionType", typeof(Zalrevel.ScenarioFileLib.ConditionType));
			xmlTags.Add("CtgParam", typeof(Zalrevel.ScenarioFileLib.CtgParam));
			xmlTags.Add("CtgPatterns", typeof(Zalrevel.ScenarioFileLib.CtgPatterns));
			xmlTags.Add("CtgPatternType", typeof(Zalrevel.ScenarioFileLib.CtgPatternType));
			xmlTags.Add("CtgPhase", typeof(Zalrevel.ScenarioFileLib.CtgPhase));
			xmlTags.Add("DoubleEventType", typeof(Zalrevel.ScenarioFileLib.DoubleEventType));
			xmlTags.Add("DrugAdminType", typeof(Zalrevel.ScenarioFileLib.DrugAdminType));
			xmlTags.Add("DrugAmountConditionType", typeof(Zalrevel.ScenarioFileLib.DrugAmountConditionType));
			xmlTags.Add("DrugAmountType", typeof(Zalrevel.ScenarioFileLib.DrugAmountType));
			xmlTags.Add("DrugConcentrationType", typeof(Zalrevel.ScenarioFileLib.DrugConcentrationType));
			xmlTags.Add("DrugConditionType", typeof(Zalrevel.ScenarioFileLib.DrugConditionType));
			xmlTags.Add("DrugDoseOrRateType", typeof(Zalrevel.ScenarioFileLib.DrugDoseOrRateType));
			xmlTags.Add("DrugEventType", typeof(Zalrevel.ScenarioFileLib.DrugEventType));
			xmlTags.Add("DrugInfusionConditionType", typeof(Zalrevel.ScenarioFileLib.DrugInfusionConditionType));
			xmlTags.Add("ElementLayoutExtensionType", typeof(Zalrevel.ScenarioFileLib.ElementLayoutExtensionType));
			xmlTags.Add("ElementLayoutsType", typeof(Zalrevel.ScenarioFileLib.ElementLayoutsType));
			xmlTags.Add("ElementLayoutType", typeof(Zalrevel.ScenarioFileLib.ElementLayoutType));
			xmlTags.Add("EnumEventType", typeof(Zalrevel.ScenarioFileLib.EnumEventType));
			xmlTags.Add("EnumValueType", typeof(Zalrevel.ScenarioFileLib.EnumValueType));
			xmlTags.Add("EquipmentCheckListType", typeof(Zalrevel.ScenarioFileLib.EquipmentCheckListType));
			xmlTags.Add("EventAliasType", typeof(Zalrevel.ScenarioFileLib.EventAliasType));
			xmlTags.Add("EventCountConditionType", typeof(Zalrevel.ScenarioFileLib.EventCountConditionType));
			xmlTags.Add("EventLibraryStandard", typeof(Zalrevel.ScenarioFileLib.EventLibraryStandard));
			xmlTags.Add("EventResponsesType", typeof(Zalrevel.ScenarioFileLib.EventResponsesType));
			xmlTags.Add("EventResponseType", typeof(Zalrevel.ScenarioFileLib.EventResponseType));
			xmlTags.Add("EventType", typeof(Zalrevel.ScenarioFileLib.EventType));
			xmlTags.Add("EventViewsType", typeof(Zalrevel.ScenarioFileLib.EventViewsType));
			xmlTags.Add("EventViewType", typeof(Zalrevel.ScenarioFileLib.EventViewType));
			xmlTags.Add("ExecutionElementsType", typeof(Zalrevel.ScenarioFileLib.ExecutionElementsType));
			xmlTags.Add("ExecutionElementType", typeof(Zalrevel.ScenarioFileLib.ExecutionElementType));
			xmlTags.Add("ExpressionConditionType", typeof(Zalrevel.ScenarioFileLib.ExpressionConditionType));
			xmlTags.Add("GUILayoutResponsesType", typeof(Zalrevel.ScenarioFileLib.GUILayoutResponsesType));
			xmlTags.Add("GUILayoutType", typeof(Zalrevel.ScenarioFileLib.GUILayoutType));
			xmlTags.Add("HandlerExecutionElementsType", typeof(Zalrevel.ScenarioFileLib.HandlerExecutionElementsType));
			xmlTags.Add("HandlerResponseType", typeof(Zalrevel.ScenarioFileLib.HandlerResponseType));
			xmlTags.Add("HandlersType", typeof(Zalrevel.ScenarioFileLib.HandlersType));
			xmlTags.Add("HandlerType", typeof(Zalrevel.ScenarioFileLib.HandlerType));
			xmlTags.Add("InitialEventValuesType", typeof(Zalrevel.ScenarioFileLib.InitialEventValuesType));
			xmlTags.Add("InitialEventValueType", typeof(Zalrevel.ScenarioFileLib.InitialEventValueType));
			xmlTags.Add("InputDialogResponseType", typeof(Zalrevel.ScenarioFileLib.InputDialogResponseType));
			xmlTags.Add("InputDialogsType", typeof(Zalrevel.ScenarioFileLib.InputDialogsType));
			xmlTags.Add("InputDialogType", typeof(Zalrevel.ScenarioFileLib.InputDialogType));
			xmlTags.Add("InstantTrendType", typeof(Zalrevel.ScenarioFileLib.InstantTrendType));
			xmlTags.Add("InstructorFeedbackResponsesType", typeof(Zalrevel.ScenarioFileLib.InstructorFeedbackResponsesType));
			xmlTags.Add("InstructorFeedbackResponseType", typeof(Zalrevel.ScenarioFileLib.InstructorFeedbackResponseType));
			xmlTags.Add("InstructorPropertiesType", typeof(Zalrevel.ScenarioFileLib.InstructorPropertiesType));
			xmlTags.Add("IntEventType", typeof(Zalrevel.ScenarioFileLib.IntEventType));
			xmlTags.Add("KeywordsType", typeof(Zalrevel.ScenarioFileLib.KeywordsType));
			xmlTags.Add("ZalrevelEquipmentType", typeof(Zalrevel.ScenarioFileLib.ZalrevelEquipmentType));
			xmlTags.Add("LearningObjectivesType", typeof(Zalrevel.ScenarioFileLib.LearningObjectivesType));
			xmlTags.Add("MediaResponsesType", typeof(Zalrevel.ScenarioFileLib.MediaResponsesType));
			xmlTags.Add("MediaResponseType", typeof(Zalrevel.ScenarioFileLib.MediaResponseType));
			xmlTags.Add("MedicalEventLibrary", typeof(Zalrevel.ScenarioFileLib.MedicalEventLibrary));
			xmlTags.Add("MonitorParameters", typeof(Zalrevel.ScenarioFileLib.MonitorParameters));
			xmlTags.Add("MonitorParameterType", typeof(Zalrevel.ScenarioFileLib.MonitorParameterType));
			xmlTags.Add("NameListType", typeof(Zalrevel.ScenarioFileLib.NameListType));
			xmlTags.Add("OrConditionType", typeof(Zalrevel.ScenarioFileLib.OrConditionType));
			xmlTags.Add("PresetType", typeof(Zalrevel.ScenarioFileLib.PresetType));
			xmlTags.Add("ReporterRoleIdsType", typeof(Zalrevel.ScenarioFileLib.ReporterRoleIdsType));
			xmlTags.Add("ReporterRolesType", typeof(Zalrevel.ScenarioFileLib.ReporterRolesType));
			xmlTags.Add("ReporterRoleType", typeof(Zalrevel.ScenarioFileLib.ReporterRoleType));
			xmlTags.Add("ResponseGroupType", typeof(Zalrevel.ScenarioFileLib.ResponseGroupType));
			xmlTags.Add("ResponsesType", typeof(Zalrevel.ScenarioFileLib.ResponsesType));
			xmlTags.Add("ResponseType", typeof(Zalrevel.ScenarioFileLib.ResponseType));
			xmlTags.Add("RFIDMappings", typeof(Zalrevel.ScenarioFileLib.RFIDMappings));
			xmlTags.Add("RFIDMappingType", typeof(Zalrevel.ScenarioFileLib.RFIDMappingType));
			xmlTags.Add("RolesType", typeof(Zalrevel.ScenarioFileLib.RolesType));
			xmlTags.Add("ScenarioControlResponseType", typeof(Zalrevel.ScenarioFileLib.ScenarioControlResponseType));
			xmlTags.Add("ScenarioFile", typeof(Zalrevel.ScenarioFileLib.ScenarioFile));
			xmlTags.Add("ScenarioInfo", typeof(Zalrevel.ScenarioFileLib.ScenarioInfo));
			xmlTags.Add("ScenarioPatient", typeof(Zalrevel.ScenarioFileLib.ScenarioPatient));
			xmlTags.Add("SimpleConditionType", typeof(Zalrevel.ScenarioFileLib.SimpleConditionType));
			xmlTags.Add("SingleValueConditionType", typeof(Zalrevel.ScenarioFileLib.SingleValueConditionType));
			xmlTags.Add("SingleValueResponsesType", typeof(Zalrevel.ScenarioFileLib.SingleValueResponsesType));
			xmlTags.Add("SingleValueResponseType", typeof(Zalrevel.ScenarioFileLib.SingleValueResponseType));
			xmlTags.Add("SizeLocationType", typeof(Zalrevel.ScenarioFileLib.SizeLocationType));
			// The key is lowercase while the class name is not; the key must match the spelling
			// used in the XML, not the class name.
			xmlTags.Add("soundPresets", typeof(Zalrevel.ScenarioFileLib.SoundPresets));
			xmlTags.Add("StringEventType", typeof(Zalrevel.ScenarioFileLib.StringEventType));
			xmlTags.Add("TimeoutConditionType", typeof(Zalrevel.ScenarioFileLib.TimeoutConditionType));
			xmlTags.Add("TimerVariableResponsesType", typeof(Zalrevel.ScenarioFileLib.TimerVariableResponsesType));
			xmlTags.Add("TimerVariableResponseType", typeof(Zalrevel.ScenarioFileLib.TimerVariableResponseType));
			xmlTags.Add("TranslatableStringType", typeof(Zalrevel.ScenarioFileLib.TranslatableStringType));
			xmlTags.Add("TrendResponseType", typeof(Zalrevel.ScenarioFileLib.TrendResponseType));
			xmlTags.Add("TrendType", typeof(Zalrevel.ScenarioFileLib.TrendType));
			xmlTags.Add("UnsetEventType", typeof(Zalrevel.ScenarioFileLib.UnsetEventType));
			xmlTags.Add("ValidAntennasType", typeof(Zalrevel.ScenarioFileLib.ValidAntennasType));
			xmlTags.Add("ValueEventType", typeof(Zalrevel.ScenarioFileLib.ValueEventType));
			xmlTags.Add("ValueSetConditionType", typeof(Zalrevel.ScenarioFileLib.ValueSetConditionType));
			xmlTags.Add("VariableDefinitionsType", typeof(Zalrevel.ScenarioFileLib.VariableDefinitionsType));
			xmlTags.Add("VariableDefinitionType", typeof(Zalrevel.ScenarioFileLib.VariableDefinitionType));
			xmlTags.Add("ViewItemsType", typeof(Zalrevel.ScenarioFileLib.ViewItemsType));
			xmlTags.Add("ViewItemType", typeof(Zalrevel.ScenarioFileLib.ViewItemType));
			xmlTags.Add("VocalSoundResponsesType", typeof(Zalrevel.ScenarioFileLib.VocalSoundResponsesType));
			xmlTags.Add("VocalSoundResponseType", typeof(Zalrevel.ScenarioFileLib.VocalSoundResponseType));
			
			// This is the same URI that VocalSoundResponseType returns from Namespace and
			// TargetNamespace, so elements of that class resolve through this table.
			_nsMap.Add("http://www.zalrevel.com/Scenario", xmlTags);
		}

		/// <summary>
		/// Uses the shared default context, so the schema type and namespace aliases set by
		/// Registration apply.
		/// </summary>
		public static LiquidTechnologies.Runtime.XmlObjectBase FromXml(string xmlIn)
        {
            return ClassFactory.FromXml(xmlIn, LiquidTechnologies.Runtime.SerializationContext.Default );
        }

        /// <summary>
        /// The runtime parses the string into an XmlDocument, and only the root element is handed
        /// on, so the type of the returned object follows the root tag.
        /// </summary>
        public static LiquidTechnologies.Runtime.XmlObjectBase FromXml(string xmlIn, LiquidTechnologies.Runtime.SerializationContext context)
        {
            // Load the Xml into a DOM
            XmlDocument xDoc = LiquidTechnologies.Runtime.XmlObjectBase.LoadXmlDocument(xmlIn, context);

            // Create the class
            return ClassFactory.FromXmlElement(xDoc.DocumentElement, context);
        }

        /// <summary>
        /// Same as the two-argument overload, but with the default context.
        /// </summary>
        public static LiquidTechnologies.Runtime.XmlObjectBase FromXmlFile(string FileName)
        {
            return FromXmlFile(FileName, LiquidTechnologies.Runtime.SerializationContext.Default );
        }

        /// <summary>
        /// The file is opened read-only and others may also read it meanwhile. The using block
        /// closes it after FromXmlStream returns, by which point the whole document has been parsed
        /// into a DOM.
        /// </summary>
        public static LiquidTechnologies.Runtime.XmlObjectBase FromXmlFile(string FileName, LiquidTechnologies.Runtime.SerializationContext context)
        {
            // Create a stream to access the file
            using (Stream objFile = new FileStream(FileName, FileMode.Open, FileAccess.Read, FileShare.Read))
            {
                return FromXmlStream(objFile, context);
            }
        }

        /// <summary>
        /// Convert the stream into an XML DOM and create the appropriate classes.
        /// </summary>
        public static LiquidTechnologies.Runtime.XmlObjectBase FromXmlStream(Stream stream)
        {
            return FromXmlStream(stream, LiquidTechnologies.Runtime.SerializationContext.Default );
        }

        /// <summary>
        /// Same path as FromXml with a string and context, but parsing from the given stream.
        /// </summary>
        public static LiquidTechnologies.Runtime.XmlObjectBase FromXmlStream(Stream stream, LiquidTechnologies.Runtime.SerializationContext context)
        {
            // Load the Xml into a DOM
            XmlDocument xDoc = LiquidTechnologies.Runtime.XmlObjectBase.LoadXmlDocument(stream, context);

            // Create the class
            return ClassFactory.FromXmlElement(xDoc.DocumentElement, context);
        }

        /// <summary>
        ///  Create the matching class instance from the xml element.
        /// </summary>
        /// <param name="xmlParent">The xml element containing the data.</param>
        public static LiquidTechnologies.Runtime.XmlObjectBase FromXmlElement(XmlElement xmlParent)
        {
            return FromXmlElement(xmlParent, LiquidTechnologies.Runtime.SerializationContext.Default );
        }
        /// <summary>
        /// Example: a root element named ScenarioFile in the scenario namespace with no element
        /// type reported gives the tag ScenarioFile, which maps to
        /// Zalrevel.ScenarioFileLib.ScenarioFile. An unmapped tag or namespace ends in an
        /// LtException naming both.
        /// </summary>
        public static LiquidTechnologies.Runtime.XmlObjectBase FromXmlElement(XmlElement xmlParent, LiquidTechnologies.Runtime.SerializationContext context)
        {
            LiquidTechnologies.Runtime.XmlObjectBase obj = null;

            string strTag ,strNamespaceUri;
            
            // When the helper reports a non-empty element type for the node, that type name and
            // its namespace replace the element's own local name and namespace. An element can
            // therefore load into a class other than the one its tag would select.
            if (LiquidTechnologies.Runtime.ClassFactoryHelper.GetElementType(xmlParent) == "")
            {
                strTag = xmlParent.LocalName;
                strNamespaceUri = xmlParent.NamespaceURI;
            }
            else
            {
                strTag = LiquidTechnologies.Runtime.ClassFactoryHelper.GetElementType(xmlParent);
                strNamespaceUri = LiquidTechnologies.Runtime.ClassFactoryHelper.GetElementTypeNamespaceUri(xmlParent);
            }

            // Create the appropriate class
            obj = LiquidTechnologies.Runtime.ClassFactoryHelper.CreateObject( ClassFactory._nsMap, strTag, strNamespaceUri, context );             

            // A null result means no entry matched the pair, so loading stops here rather than
            // returning an unfilled object.
            if ( obj == null )
                throw new LiquidTechnologies.Runtime.LtException( string.Format( "Failed load the element {0}:{1}. No appropriate class exists to load the data into. Ensure that the XML document complies with the schema.", strTag, strNamespaceUri ) );
            
            // initialise it
            obj.FromXmlElement(xmlParent, context);            
            return obj;
        }
	}


    public class Enumerations
    {
		
    }


    /// <summary>
    /// Performs one-time runtime registration and default-context setup through a static field
    /// initializer. Generated classes write iRegistrationIndicator in Init, and that first access
    /// to a static field makes the initializer run beforehand.
    /// </summary>
    internal class Registration
    {
		public enum REGISTRATION_STATUS { NotRegistered }

		/// <summary>
		/// Registers this generated library with the runtime, sets the default context to .NET
		/// schema typing and adds two namespace aliases. It returns 1 only so that it can
		/// initialise a static field.
		/// </summary>
		private static int RegisterLicense()
		{
			LiquidTechnologies.Runtime.XmlObjectBase.Register("Zalrevel Medical AS ", "DummyGenerateRoot.xsd", "LICENSE-KEY-PLACEHOLDER");
					
			// Set the default behavior of this context.
			LiquidTechnologies.Runtime.SerializationContext.Default.SchemaType = LiquidTechnologies.Runtime.SchemaType.NET;
			// Each alias is added only when its key is absent, so a prefix already present in the
			// shared default context is kept rather than entered twice.
			if (!LiquidTechnologies.Runtime.SerializationContext.Default.NamespaceAliases.ContainsKey("xs"))	
			{
			    LiquidTechnologies.Runtime.SerializationContext.Default.NamespaceAliases.Add("xs", "http://www.w3.org/2001/XMLSchema-instance");
			}
			if (!LiquidTechnologies.Runtime.SerializationContext.Default.NamespaceAliases.ContainsKey("ScenarioFileLib"))	
			{
			    LiquidTechnologies.Runtime.SerializationContext.Default.NamespaceAliases.Add("ScenarioFileLib", "http://www.zalrevel.com/Scenario");
			}
			
            return 1;
		}

        /// <summary>
        /// Static field initializers run once per application domain, so registration happens once
        /// no matter how many instances are created.
        /// </summary>
        public static int iRegistrationIndicator = RegisterLicense();
    }

	/// <summary>
	/// Represents a collection of objects. It provides events that are raised on an insert, set and remove. 
	/// </summary>
	public class XmlObjectCollection<T> : LiquidTechnologies.Runtime.XmlCollection<T> where T : LiquidTechnologies.Runtime.XmlObjectBase, new()
	{
		/// <summary>
		/// Passes element name, namespace, occurrence bounds and pseudo-element flag to the runtime
		/// base unchanged; this class only adds change notification on top.
		/// </summary>
		public XmlObjectCollection(string elementName, string targetNamespace, int minOccurs, int maxOccurs, bool isPseudoElement) :
			base(elementName, targetNamespace, minOccurs, maxOccurs, isPseudoElement)
		{
		}

		/// <summary>
		/// Raised when the collection has been updated.
		/// </summary>
		public event NotifyCollectionChangedEventHandler CollectionChanged;

		/// <summary>
		/// Raise an event.
		/// </summary>
		void NotifyCollectionChanged(NotifyCollectionChangedEventArgs args)
		{
			// Copying the delegate to a local before the null check means a handler removed on
			// another thread between the check and the call cannot cause a null invocation.
			NotifyCollectionChangedEventHandler handler = CollectionChanged;
			if (handler != null)
			{
				handler(this, args);
			}
		}

		public override void Add(T item)
		{
			// Count is read before base.Add, so with 3 items the event reports index 3, the slot
			// an appended item takes. The event is raised only after the base call, so if base.Add
			// throws, no event is raised.
			NotifyCollectionChangedEventArgs args = new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Add, item, Count);
			base.Add(item);
			NotifyCollectionChanged(args);
		}

		public override void Insert(int index, T item)
		{
			// The event carries the requested index, captured before the insert; as with Add, a
			// failing base call raises no event.
			NotifyCollectionChangedEventArgs args = new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Add, item, index);
			base.Insert(index, item);
			NotifyCollectionChanged(args);
		}

        /// <summary>
        /// Not an override of the base. It finds the item's index and routes through RemoveAt, so
        /// removal by item raises the Remove event too. It returns false without any event when the
        /// item is not found.
        /// </summary>
        public bool Remove(T item)
        {
            int index = this.IndexOf(item);
            if (index == -1)
                return false;

            RemoveAt(index);
            return true;
        }

		public override void RemoveAt(int index)
		{
			// An index of -1 stands for the last item.
			if (index == -1)
				index = Count-1;

			// The item is read before base.RemoveAt so the event can report it together with the
			// index it used to occupy.
			object item = this[index];
			NotifyCollectionChangedEventArgs args = new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Remove, item, index);
			base.RemoveAt(index);
			NotifyCollectionChanged(args);
		}
	}

	/// <summary>
	/// Common base for the generated classes.
	/// </summary>
	public abstract class XmlCommonBase : LiquidTechnologies.Runtime.XmlGeneratedClass
	{
		protected XmlCommonBase()
		{
		}

        // Get the hash code based upon the referece object.
        public override int GetHashCode()
        {
            return base.GetHashCode();
        }
        /// <summary>
        /// Equality is by reference: two objects holding identical data, such as an object and its
        /// Clone, are not equal.
        /// </summary>
        public override bool Equals(object other)
        {
            return (object)(this) == other;
        }
	}
}
