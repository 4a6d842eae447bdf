/*
 * Turns an XML element into an object of the right concrete class for one of eight interface
 * families, using the type name and namespace that ClassFactoryHelper reads from the element. The
 * static constructor fills one two-level map per family, keyed by namespace URI and then by local
 * type name. Each CreateObject method returns the family's default class when the element has no
 * type name. Otherwise, where a narrower family exists, it first asks that family's factory and
 * consults its own map only if that returns null. The chains run ICondition to ISimpleCondition to
 * IDrugCondition, and IViewItem to IEvent to IValueEvent.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using LiquidTechnologies.Runtime;

namespace Zalrevel.ScenarioFileLib
{


	public static class ClassFactory
	{
		/// <summary>
		/// Each map is keyed first by namespace URI and then by local type name, and holds the
		/// class to create; all eight are filled once in the static constructor and only read
		/// afterwards.
		/// </summary>
		static Dictionary<string, Dictionary<string, System.Type>> _IConditionTypeMap;
		static Dictionary<string, Dictionary<string, System.Type>> _IDrugConditionTypeMap;
		static Dictionary<string, Dictionary<string, System.Type>> _IEventTypeMap;
		static Dictionary<string, Dictionary<string, System.Type>> _IExecutionElementsTypeMap;
		static Dictionary<string, Dictionary<string, System.Type>> _IResponseTypeMap;
		static Dictionary<string, Dictionary<string, System.Type>> _ISimpleConditionTypeMap;
		static Dictionary<string, Dictionary<string, System.Type>> _IValueEventTypeMap;
		static Dictionary<string, Dictionary<string, System.Type>> _IViewItemTypeMap;

		/// <summary>
		/// Runs once, before any factory method can read the maps, so lookups never see a partly
		/// built table. Dictionary.Add throws on a repeated key, so each name may appear only once
		/// within one inner dictionary, though the same name may appear in several families.
		/// </summary>
		static ClassFactory()
		{
			Dictionary<string, System.Type> nstt = null;

			_IConditionTypeMap = new Dictionary<string, Dictionary<string, System.Type>>();
			// nstt is given a new dictionary for every family; reusing one instance would make
			// every family share and merge a single table.
			nstt = new Dictionary<string, System.Type>();
			nstt.Add("ConditionType", typeof(ConditionType));
			nstt.Add("SimpleConditionType", typeof(SimpleConditionType));
			nstt.Add("OrConditionType", typeof(OrConditionType));
			nstt.Add("AndConditionType", typeof(AndConditionType));
			nstt.Add("TimeoutConditionType", typeof(TimeoutConditionType));
			// Only this namespace is registered, so a type name qualified with any other namespace
			// finds no entry here.
			_IConditionTypeMap.Add("http://www.zalrevel.com/Scenario", nstt);

			_IDrugConditionTypeMap = new Dictionary<string, Dictionary<string, System.Type>>();
			nstt = new Dictionary<string, System.Type>();
			nstt.Add("DrugConditionType", typeof(DrugConditionType));
			nstt.Add("DrugInfusionConditionType", typeof(DrugInfusionConditionType));
			nstt.Add("DrugAmountConditionType", typeof(DrugAmountConditionType));
			_IDrugConditionTypeMap.Add("http://www.zalrevel.com/Scenario", nstt);

			_IEventTypeMap = new Dictionary<string, Dictionary<string, System.Type>>();
			nstt = new Dictionary<string, System.Type>();
			nstt.Add("EventType", typeof(EventType));
			nstt.Add("ValueEventType", typeof(ValueEventType));
			nstt.Add("UnsetEventType", typeof(UnsetEventType));
			nstt.Add("DrugEventType", typeof(DrugEventType));
			_IEventTypeMap.Add("http://www.zalrevel.com/Scenario", nstt);

			_IExecutionElementsTypeMap = new Dictionary<string, Dictionary<string, System.Type>>();
			nstt = new Dictionary<string, System.Type>();
			nstt.Add("ExecutionElementsType", typeof(ExecutionElementsType));
			nstt.Add("HandlerExecutionElementsType", typeof(HandlerExecutionElementsType));
			_IExecutionElementsTypeMap.Add("http://www.zalrevel.com/Scenario", nstt);

			_IResponseTypeMap = new Dictionary<string, Dictionary<string, System.Type>>();
			nstt = new Dictionary<string, System.Type>();
			nstt.Add("ResponseType", typeof(ResponseType));
			nstt.Add("HandlerType", typeof(HandlerType));
			nstt.Add("EventResponseType", typeof(EventResponseType));
			nstt.Add("SingleValueResponseType", typeof(SingleValueResponseType));
			nstt.Add("TimerVariableResponseType", typeof(TimerVariableResponseType));
			nstt.Add("CommentResponseType", typeof(CommentResponseType));
			nstt.Add("ScenarioControlResponseType", typeof(ScenarioControlResponseType));
			nstt.Add("VocalSoundResponseType", typeof(VocalSoundResponseType));
			nstt.Add("MediaResponseType", typeof(MediaResponseType));
			nstt.Add("GUILayoutType", typeof(GUILayoutType));
			nstt.Add("TrendType", typeof(TrendType));
			nstt.Add("InputDialogResponseType", typeof(InputDialogResponseType));
			nstt.Add("InstructorFeedbackResponseType", typeof(InstructorFeedbackResponseType));
			_IResponseTypeMap.Add("http://www.zalrevel.com/Scenario", nstt);

			_ISimpleConditionTypeMap = new Dictionary<string, Dictionary<string, System.Type>>();
			nstt = new Dictionary<string, System.Type>();
			// SimpleConditionType and DrugConditionType also appear in other families' maps. When
			// a name sits in several maps on one chain, the narrowest factory that yields an
			// object wins, because it is asked first.
			nstt.Add("SimpleConditionType", typeof(SimpleConditionType));
			nstt.Add("ExpressionConditionType", typeof(ExpressionConditionType));
			nstt.Add("DrugConditionType", typeof(DrugConditionType));
			nstt.Add("SingleValueConditionType", typeof(SingleValueConditionType));
			nstt.Add("ValueSetConditionType", typeof(ValueSetConditionType));
			nstt.Add("CompositeEventConditionType", typeof(CompositeEventConditionType));
			nstt.Add("EventCountConditionType", typeof(EventCountConditionType));
			_ISimpleConditionTypeMap.Add("http://www.zalrevel.com/Scenario", nstt);

			_IValueEventTypeMap = new Dictionary<string, Dictionary<string, System.Type>>();
			nstt = new Dictionary<string, System.Type>();
			nstt.Add("ValueEventType", typeof(ValueEventType));
			nstt.Add("BoolEventType", typeof(BoolEventType));
			nstt.Add("EnumEventType", typeof(EnumEventType));
			nstt.Add("DoubleEventType", typeof(DoubleEventType));
			nstt.Add("StringEventType", typeof(StringEventType));
			nstt.Add("IntEventType", typeof(IntEventType));
			_IValueEventTypeMap.Add("http://www.zalrevel.com/Scenario", nstt);

			_IViewItemTypeMap = new Dictionary<string, Dictionary<string, System.Type>>();
			nstt = new Dictionary<string, System.Type>();
			nstt.Add("ViewItemType", typeof(ViewItemType));
			nstt.Add("CompositeViewItemType", typeof(CompositeViewItemType));
			// EventType is both a view item and an event, so IViewItemTypeCreateObject can produce
			// it through either the event chain or this map.
			nstt.Add("EventType", typeof(EventType));
			_IViewItemTypeMap.Add("http://www.zalrevel.com/Scenario", nstt);
		}

		/// <summary>
		/// Example: an element typed DrugAmountConditionType goes through
		/// ISimpleConditionTypeCreateObject to IDrugConditionTypeCreateObject, whose map holds that
		/// name, and the object comes back up unchanged. An element typed OrConditionType reaches
		/// this method's own map only if both narrower factories yield null.
		/// </summary>
		public static IConditionType IConditionTypeCreateObject(XmlElement xmlParent, SerializationContext context)
		{
			IConditionType retObject = null;
			String localType = ClassFactoryHelper.GetElementType(xmlParent);

			// An element with no type name gets the base class directly, without any lookup or
			// delegation.
			if (localType == "")
				return new ConditionType();

			// Narrower families are tried first so that their more specific classes take
			// precedence over this family's map.
			if (retObject == null)
				retObject = ISimpleConditionTypeCreateObject(xmlParent, context);

			// The as cast turns any object that does not implement IConditionType into null, so a
			// caller can receive null for an unrecognised or mismatched type.
			if (retObject == null)
				retObject = ClassFactoryHelper.CreateObject(_IConditionTypeMap, localType, ClassFactoryHelper.GetElementTypeNamespaceUri(xmlParent), context) as IConditionType;

			return retObject;
		}

		/// <summary>
		/// This is the end of the condition chain and has no narrower factory, so only the drug map
		/// is consulted.
		/// </summary>
		public static IDrugConditionType IDrugConditionTypeCreateObject(XmlElement xmlParent, SerializationContext context)
		{
			IDrugConditionType retObject = null;
			String localType = ClassFactoryHelper.GetElementType(xmlParent);

			if (localType == "")
				return new DrugConditionType();

			if (retObject == null)
				retObject = ClassFactoryHelper.CreateObject(_IDrugConditionTypeMap, localType, ClassFactoryHelper.GetElementTypeNamespaceUri(xmlParent), context) as IDrugConditionType;

			return retObject;
		}

		/// <summary>
		/// Event resolution delegates to the value-event family first, then falls back to the event
		/// map. That map also lists ValueEventType, but the value-event map normally resolves it
		/// first.
		/// </summary>
		public static IEventType IEventTypeCreateObject(XmlElement xmlParent, SerializationContext context)
		{
			IEventType retObject = null;
			String localType = ClassFactoryHelper.GetElementType(xmlParent);

			if (localType == "")
				return new EventType();

			if (retObject == null)
				retObject = IValueEventTypeCreateObject(xmlParent, context);

			if (retObject == null)
				retObject = ClassFactoryHelper.CreateObject(_IEventTypeMap, localType, ClassFactoryHelper.GetElementTypeNamespaceUri(xmlParent), context) as IEventType;

			return retObject;
		}

		/// <summary>
		/// Only the execution-elements map is consulted; an element with no type name gets
		/// ExecutionElementsType.
		/// </summary>
		public static IExecutionElementsType IExecutionElementsTypeCreateObject(XmlElement xmlParent, SerializationContext context)
		{
			IExecutionElementsType retObject = null;
			String localType = ClassFactoryHelper.GetElementType(xmlParent);

			if (localType == "")
				return new ExecutionElementsType();

			if (retObject == null)
				retObject = ClassFactoryHelper.CreateObject(_IExecutionElementsTypeMap, localType, ClassFactoryHelper.GetElementTypeNamespaceUri(xmlParent), context) as IExecutionElementsType;

			return retObject;
		}

		/// <summary>
		/// The response family has no narrower factory, so its single map decides every typed
		/// element, including handler, layout and trend classes.
		/// </summary>
		public static IResponseType IResponseTypeCreateObject(XmlElement xmlParent, SerializationContext context)
		{
			IResponseType retObject = null;
			String localType = ClassFactoryHelper.GetElementType(xmlParent);

			if (localType == "")
				return new ResponseType();

			if (retObject == null)
				retObject = ClassFactoryHelper.CreateObject(_IResponseTypeMap, localType, ClassFactoryHelper.GetElementTypeNamespaceUri(xmlParent), context) as IResponseType;

			return retObject;
		}

		/// <summary>
		/// This is the middle of the condition chain. It is called directly and also from
		/// IConditionTypeCreateObject, and it asks the drug-condition factory before its own map.
		/// </summary>
		public static ISimpleConditionType ISimpleConditionTypeCreateObject(XmlElement xmlParent, SerializationContext context)
		{
			ISimpleConditionType retObject = null;
			String localType = ClassFactoryHelper.GetElementType(xmlParent);

			if (localType == "")
				return new SimpleConditionType();

			if (retObject == null)
				retObject = IDrugConditionTypeCreateObject(xmlParent, context);

			if (retObject == null)
				retObject = ClassFactoryHelper.CreateObject(_ISimpleConditionTypeMap, localType, ClassFactoryHelper.GetElementTypeNamespaceUri(xmlParent), context) as ISimpleConditionType;

			return retObject;
		}

		/// <summary>
		/// This is the end of the event chain, reached from IEventTypeCreateObject. An untyped
		/// element gets ValueEventType here only when the method is called directly, because
		/// callers higher in the chain return their own defaults first.
		/// </summary>
		public static IValueEventType IValueEventTypeCreateObject(XmlElement xmlParent, SerializationContext context)
		{
			IValueEventType retObject = null;
			String localType = ClassFactoryHelper.GetElementType(xmlParent);

			if (localType == "")
				return new ValueEventType();

			if (retObject == null)
				retObject = ClassFactoryHelper.CreateObject(_IValueEventTypeMap, localType, ClassFactoryHelper.GetElementTypeNamespaceUri(xmlParent), context) as IValueEventType;

			return retObject;
		}

		/// <summary>
		/// This is the top of the view-item chain. A typed element passes through the event and
		/// value-event factories before this map is read, so the event classes take precedence.
		/// </summary>
		public static IViewItemType IViewItemTypeCreateObject(XmlElement xmlParent, SerializationContext context)
		{
			IViewItemType retObject = null;
			String localType = ClassFactoryHelper.GetElementType(xmlParent);

			if (localType == "")
				return new ViewItemType();

			if (retObject == null)
				retObject = IEventTypeCreateObject(xmlParent, context);

			if (retObject == null)
				retObject = ClassFactoryHelper.CreateObject(_IViewItemTypeMap, localType, ClassFactoryHelper.GetElementTypeNamespaceUri(xmlParent), context) as IViewItemType;

			return retObject;
		}

	}
}
