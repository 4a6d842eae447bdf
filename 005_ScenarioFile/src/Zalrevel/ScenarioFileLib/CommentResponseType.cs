/*
 * Models one comment response in the scenario XML: a delay in seconds and a correctness-typed
 * comment kind as attributes, plus optional comment, grade and grade log message text elements.
 * Unlike the optional attributes of the category type, both attributes here start valid at their
 * defaults (delay 0, kind NOT_APPLICABLE), matching the values named in their attribute metadata,
 * so a new instance can be read without setting anything. The element setters accept null to
 * remove an element and rename any object they store. Clone copies the attributes together with
 * their flags and deep-copies each text element that is present.
 */
using System;
using LiquidTechnologies.Runtime;


namespace Zalrevel.ScenarioFileLib
{
    [XmlObjectInfo( XmlObjectBase.XmlElementGroupType.Sequence, XmlObjectBase.XmlElementType.Element, "CommentResponseType", "http://www.zalrevel.com/Scenario", true, true, false)]
    public class CommentResponseType : Zalrevel.ScenarioFile.XmlCommonBase, IResponseType
    {
      protected bool m_IsValidDelay_Seconds = false;
      protected UInt32 m_Delay_Seconds = 0;

      /// <summary>
      /// NOT_APPLICABLE is also the value that Init and the IsValidCommentType reset fall back to.
      /// </summary>
      protected Enumerations.CorrectnessEnum m_CommentType = Enumerations.CorrectnessEnum.NOT_APPLICABLE;
      protected bool m_IsValidCommentType = false;

      protected TranslatableStringType m_Comment = null;
      protected TranslatableStringType m_Grade = null;
      protected TranslatableStringType m_GradeLogMessage = null;

      public CommentResponseType()
      {
        _elementName = "CommentResponseType";
        Init();
      }
      public CommentResponseType( string elementName)
      {
        _elementName = elementName;
        Init();
      }

      protected override void Init()
      {

        Zalrevel.ScenarioFile.Registration.iRegistrationIndicator = 0;		// Force static constructor to run

        // This parses the literal "0" under the collapse whitespace rule, giving 0, and marks the
        // attribute valid at once, so Delay_Seconds can be read on a new instance.
        m_Delay_Seconds = Conversions.ui4FromString("0", WhitespaceUtils.WhitespaceRule.Collapse );
        m_IsValidDelay_Seconds = true;

        m_CommentType = Enumerations.CorrectnessEnum.NOT_APPLICABLE;
        m_IsValidCommentType = true;

        // The three text elements are optional and start absent; none is created until a caller
        // assigns one.
        m_Comment = null;
        m_Grade = null;
        m_GradeLogMessage = null;

      }

      public override object Clone()
      {
        // The new instance leaves Init with both attributes valid. The copies below overwrite the
        // flags as well, so an attribute marked invalid on the source stays invalid on the copy.
        CommentResponseType ret = new CommentResponseType(_elementName);

        ret.m_Delay_Seconds = this.m_Delay_Seconds;
        ret.m_IsValidDelay_Seconds = this.m_IsValidDelay_Seconds;

        ret.m_CommentType = this.m_CommentType;
        ret.m_IsValidCommentType = this.m_IsValidCommentType;

        // Each optional element is cloned only when present, so the copy has the same elements
        // present and absent as the source.
        ret.m_Comment = null;
        if (m_Comment != null)
          ret.m_Comment = (TranslatableStringType)m_Comment.Clone();

        ret.m_Grade = null;
        if (m_Grade != null)
          ret.m_Grade = (TranslatableStringType)m_Grade.Clone();

        ret.m_GradeLogMessage = null;
        if (m_GradeLogMessage != null)
          ret.m_GradeLogMessage = (TranslatableStringType)m_GradeLogMessage.Clone();

       return ret;
      }

      protected override string TargetNamespace { get { return "http://www.zalrevel.com/Scenario"; } }

      /// <summary>
      /// Description:
      /// 
      /// Type: UInt32
      /// </summary>
      [AttributeInfoPrimitiveAttribute( "Delay_Seconds","","IsValidDelay_Seconds", Conversions.ConversionType.type_ui4,null, WhitespaceUtils.WhitespaceRule.Collapse, "",-1,-1, "", "", "", "", -1,-1,-1,"0")]
      public UInt32 Delay_Seconds
      { 
        get 
        {
          // This throws only after IsValidDelay_Seconds has been set to false. Otherwise it
          // returns the default 0 or the last value assigned.
          if (!m_IsValidDelay_Seconds) throw new LtInvalidStateException("The Property Delay_Seconds is not valid. Set Delay_SecondsValid = true");
          return m_Delay_Seconds; 
        }
        set 
        {
          m_IsValidDelay_Seconds = true;
          m_Delay_Seconds = value;
          NotifyPropertyChanged("Delay_Seconds");
        }
      }

      public bool IsValidDelay_Seconds
      {
        get { return m_IsValidDelay_Seconds; }
        set 
        {
          // Any change of the flag resets the delay to 0 in both directions. For example,
          // Delay_Seconds = 30, then IsValidDelay_Seconds = false and then true, reads back 0.
          if (value != m_IsValidDelay_Seconds)
          {
            m_Delay_Seconds = Conversions.ui4FromString("0", WhitespaceUtils.WhitespaceRule.Collapse);
            m_IsValidDelay_Seconds = value;
          }
        }
      }

      /// <summary>
      /// Description:
      /// 
      /// Type: scenariofile.Enumerations.CorrectnessEnum
      /// </summary>
      [AttributeInfoEnumAttribute( "CommentType","","IsValidCommentType", typeof(Enumerations), "CorrectnessEnumFromString","CorrectnessEnumToString", "NOT_APPLICABLE")]
      public Enumerations.CorrectnessEnum CommentType
      { 
        get 
        {
          if (!m_IsValidCommentType) throw new LtInvalidStateException("The Property CommentType is not valid. Set CommentTypeValid = true");
          return m_CommentType; 
        }
        set 
        {
          m_CommentType =  value;
          m_IsValidCommentType = true;
          NotifyPropertyChanged("CommentType");
        }
      }

      public bool IsValidCommentType
      {
        get { return m_IsValidCommentType; }
        set 
        {
          // Same reset rule: changing the flag returns the kind to NOT_APPLICABLE, and setting it
          // to its current value does nothing.
          if (value != m_IsValidCommentType)
          {
            m_CommentType = Enumerations.CorrectnessEnum.NOT_APPLICABLE;
            m_IsValidCommentType = value;
          }
        }
      }

      /// <summary>
      /// 
      /// Type: TranslatableStringType
      /// </summary>
      [ElementInfoSeqClsOptAttribute( "Comment", "", XmlObjectBase.XmlElementType.Element, typeof(TranslatableStringType))]
      public TranslatableStringType Comment
      { 
        get { return m_Comment; }
        set 
        {
          // Null removes the optional comment. Otherwise the object is renamed to Comment before
          // it is stored, and either way a change notification follows.
          if (value == null)
            m_Comment = null;
          else
          {
            SetElementName(value, "Comment");
            m_Comment = value; 
          }
          NotifyPropertyChanged("Comment");
        }
      }

      /// <summary>
      /// 
      /// Type: TranslatableStringType
      /// </summary>
      [ElementInfoSeqClsOptAttribute( "Grade", "", XmlObjectBase.XmlElementType.Element, typeof(TranslatableStringType))]
      public TranslatableStringType Grade
      { 
        get { return m_Grade; }
        set 
        {
          // Same pattern as Comment, under the element name Grade.
          if (value == null)
            m_Grade = null;
          else
          {
            SetElementName(value, "Grade");
            m_Grade = value; 
          }
          NotifyPropertyChanged("Grade");
        }
      }

      /// <summary>
      /// 
      /// Type: TranslatableStringType
      /// </summary>
      [ElementInfoSeqClsOptAttribute( "GradeLogMessage", "", XmlObjectBase.XmlElementType.Element, typeof(TranslatableStringType))]
      public TranslatableStringType GradeLogMessage
      { 
        get { return m_GradeLogMessage; }
        set 
        {
          // Same pattern again, under the element name GradeLogMessage.
          if (value == null)
            m_GradeLogMessage = null;
          else
          {
            SetElementName(value, "GradeLogMessage");
            m_GradeLogMessage = value; 
          }
          NotifyPropertyChanged("GradeLogMessage");
        }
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
