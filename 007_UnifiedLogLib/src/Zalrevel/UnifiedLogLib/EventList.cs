/*
 * Wraps a list of evt child elements in an eventList element. Init creates the list, and it is
 * exposed only through the read-only EvtCol property, so callers add and remove items on that
 * collection. Clone fills the copy's new list with a clone of each Evt, so the two lists share no
 * items.
 */
using System;
using LiquidTechnologies;
using LiquidTechnologies.Runtime;

namespace Zalrevel.UnifiedLogLib
{
	[XmlObjectInfo(XmlObjectBase.XmlElementGroupType.Sequence, XmlObjectBase.XmlElementType.Element, "eventList", "", true, false, false)]
	public class EventList: XmlCommonBase
	{
		protected XmlObjectCollection<Evt>  m_EvtCol;
		
		public EventList()
		{
			_elementName = "eventList";
			Init();
		}
		
		public EventList( string elementName )
		{
			_elementName = elementName;
			Init();
		}
		
		protected override void Init()
		{
			Registration.iRegistrationIndicator = 0;
			// The collection is bound to the child tag "evt" with an empty namespace.
			m_EvtCol = new XmlObjectCollection< Evt >("evt", "", 0, -1, false);
		}
		
		public override Object Clone()
		{
			EventList retVal = new EventList( this._elementName );
			foreach(Evt item in this.m_EvtCol) retVal.m_EvtCol.Add((Evt)item.Clone());
			return retVal;
		}
		
		protected override string TargetNamespace
		{
			get
			{
				return @"";
			}
		}
		[ElementInfoSeqClsCol("evt", "", XmlObjectBase.XmlElementType.Element )]
		public XmlObjectCollection<Evt> EvtCol
		{
			get
			{
				return m_EvtCol;
			}
		}
		public override string Namespace
		{
			get
			{
				return "";
			}
		}
		public override XmlObjectBase GetBase()
		{
			return this;
		}
	}
}
