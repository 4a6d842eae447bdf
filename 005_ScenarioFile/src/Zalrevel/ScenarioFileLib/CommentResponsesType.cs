/*
 * Wraps a list of comment responses in the scenario XML as one element whose only content is a
 * CommentResponse collection. Both constructors run Init, which builds that collection, so every
 * instance starts with an empty list reachable through the read-only CommentResponseCol. Clone
 * fills the new instance's list with deep copies of each response.
 */
using System;
using LiquidTechnologies.Runtime;


namespace Zalrevel.ScenarioFileLib
{
    [XmlObjectInfo( XmlObjectBase.XmlElementGroupType.Sequence, XmlObjectBase.XmlElementType.Element, "CommentResponsesType", "http://www.zalrevel.com/Scenario", true, false, false)]
    public class CommentResponsesType : Zalrevel.ScenarioFile.XmlCommonBase
    {
      protected Zalrevel.ScenarioFile.XmlObjectCollection<CommentResponseType> m_CommentResponseCol;

      public CommentResponsesType()
      {
        _elementName = "CommentResponsesType";
        Init();
      }
      public CommentResponsesType( string elementName)
      {
        _elementName = elementName;
        Init();
      }

      protected override void Init()
      {

        Zalrevel.ScenarioFile.Registration.iRegistrationIndicator = 0;		// Force static constructor to run

        // The collection is created only here and is never replaced, because CommentResponseCol
        // has no setter.
        m_CommentResponseCol = new Zalrevel.ScenarioFile.XmlObjectCollection<CommentResponseType>("CommentResponse", "", 1, -1,false);
      }

      public override object Clone()
      {
        CommentResponsesType ret = new CommentResponsesType(_elementName);

        // Each response is cloned with its attribute flags and text elements, so edits to the copy
        // never reach the source's responses.
        foreach (CommentResponseType oMember in m_CommentResponseCol)
          ret.m_CommentResponseCol.Add((CommentResponseType)oMember.Clone());

       return ret;
      }

      protected override string TargetNamespace { get { return "http://www.zalrevel.com/Scenario"; } }

      /// <summary>
      /// 
      /// Type: XmlObjectCollection<CommentResponseType>
      /// </summary>
        [ElementInfoSeqClsColAttribute("CommentResponse", "", XmlObjectBase.XmlElementType.Element)]
        public Zalrevel.ScenarioFile.XmlObjectCollection<CommentResponseType> CommentResponseCol
      {
        get { return m_CommentResponseCol; }
    }

      public override string Namespace
      {
        get
        {
          return "http://www.zalrevel.com/Scenario";
        }
      }

      public override XmlObjectBase GetBase()
      {
        return this;
      }
    }
}
