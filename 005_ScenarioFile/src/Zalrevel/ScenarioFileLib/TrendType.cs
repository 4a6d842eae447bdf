/*
 * Holds one trend entry of a scenario as an XML-bindable object: a file name, an on/off target
 * state, three unsigned second counts (delay, offset, duration) and a separate trend length. Both
 * constructors set the element name and then run Init, which puts every field at its default.
 * Clone builds a fresh instance the same way and copies the fields over. Setters raise change
 * notifications, and the three counts each carry a validity flag that gates their getters.
 */
using System;
using System.Xml;
using LiquidTechnologies.Runtime;
using Zalrevel.ScenarioFile;
namespace Zalrevel.ScenarioFileLib
{
   /// <summary>
   /// The class attribute binds this type to the TrendType element name and the scenario namespace
   /// used by the XML runtime.
   /// </summary>
   [XmlObjectInfo(XmlObjectBase.XmlElementGroupType.XmlElement, XmlObjectBase.XmlElementType.Independent, "TrendType", "http://www.zalrevel.com/Scenario", true, true, false)]
   public class TrendType: XmlCommonBase, Zalrevel.ScenarioFileLib.IResponseType
   {
      /// <summary>
      /// The element name must be set before Init runs. Clone uses the name-taking overload so that
      /// a copy keeps the source's element name.
      /// </summary>
      public TrendType() { _elementName = "TrendType"; Init(); }
      public TrendType(string elementName) { _elementName = elementName; Init(); }

      /// <summary>
      /// Resets every field. Delay, Offset and Duration start valid at 0, so reading them on a new
      /// object returns 0 instead of throwing, and NewState starts as ON.
      /// </summary>
      protected override void Init()
      {
         Registration.iRegistrationIndicator = (int) 0;

         // Init properties
         m_Delay_Seconds = Conversions.ui4FromString("0", WhitespaceUtils.WhitespaceRule.Collapse);
         m_IsValidDelay_Seconds = true;
         m_FileName = "";
         m_NewState = Zalrevel.ScenarioFileLib.Enumerations.OnOffEnum.ON;
         m_Offset_Seconds = Conversions.ui4FromString("0", WhitespaceUtils.WhitespaceRule.Collapse);
         m_IsValidOffset_Seconds = true;
         m_Duration_Seconds = Conversions.ui4FromString("0", WhitespaceUtils.WhitespaceRule.Collapse);
         m_IsValidDuration_Seconds = true;
         m_trendLength_Seconds = 0;
      }

      /// <summary>
      /// Copies fields rather than properties, so no change notifications fire and validity flags
      /// carry over unchanged. For example, a source whose Offset_Seconds is invalid yields a copy
      /// whose getter also throws.
      /// </summary>
      public override object Clone()
      {
         TrendType c = new TrendType(_elementName);
         c.m_Delay_Seconds = m_Delay_Seconds;
         c.m_IsValidDelay_Seconds = m_IsValidDelay_Seconds;
         c.m_FileName = m_FileName;
         c.m_NewState = m_NewState;
         c.m_Offset_Seconds = m_Offset_Seconds;
         c.m_IsValidOffset_Seconds = m_IsValidOffset_Seconds;
         c.m_Duration_Seconds = m_Duration_Seconds;
         c.m_IsValidDuration_Seconds = m_IsValidDuration_Seconds;
         c.m_trendLength_Seconds = this.TrendLength_Seconds;
         return c;
      }

      protected override string TargetNamespace { get { return "http://www.zalrevel.com/Scenario"; } }

      #region Properties
      // Delay_Seconds AttributeInfo:
      [AttributeInfoPrimitive("Delay_Seconds", "", "IsValidDelay_Seconds", Conversions.ConversionType.ui4, null, WhitespaceUtils.WhitespaceRule.Collapse, "", -1L, -1L, "", "", "", "", -1L, -1L, -1L, "0")]
      public UInt32 Delay_Seconds
      {
         get 
         {
            // While the flag is false, reading throws LtInvalidStateException instead of returning
            // the stored 0.
            if (!m_IsValidDelay_Seconds) throw new LtInvalidStateException("The Property Delay_Seconds is not valid. Set Delay_SecondsValid = true");
            return m_Delay_Seconds; 
         }

         set 
         { 
            // Any assignment, including 0, marks the value valid again. The notification fires
            // even when the value does not change.
            m_IsValidDelay_Seconds = true;
            m_Delay_Seconds = value;

            NotifyPropertyChanged("Delay_Seconds");
         }

      }

      public bool IsValidDelay_Seconds
      {
         get  
         {
            return m_IsValidDelay_Seconds;
         }

         set 
         {
            // Only a real change of the flag resets the value to 0, and no notification is raised.
            // For example, set Delay_Seconds = 30, then IsValidDelay_Seconds = false, then true
            // again: the getter now returns 0, not 30. Setting the flag to its current value
            // leaves the stored value untouched.
            if (value != m_IsValidDelay_Seconds)
            { 
               m_Delay_Seconds = Conversions.ui4FromString("0", WhitespaceUtils.WhitespaceRule.Collapse);;
               m_IsValidDelay_Seconds = value;
            }
         }
      }


      // FileName AttributeInfo:
      [AttributeInfoPrimitive("FileName", "", Conversions.ConversionType.String, null, WhitespaceUtils.WhitespaceRule.Preserve, "", -1L, -1L, "", "", "", "", -1L, -1L, -1L, null)]
      public String FileName
      {
         get 
         {
            return m_FileName; 
         }

         set 
         {
   // FileName has no validity flag, so it can be read at any time. The value passes through
   // WhitespaceUtils.Preserve before it is stored.
   value = WhitespaceUtils.Preserve(value);
            m_FileName = value;

            NotifyPropertyChanged("FileName");
         }

      }

      // NewState AttributeInfo:
      [AttributeInfoEnum("NewState", "", typeof(Enumerations), "OnOffEnumFromString", "OnOffEnumToString", null)]
      public Enumerations.OnOffEnum NewState
      {
         get 
         {
            return m_NewState; 
         }

         set 
         { 
            m_NewState = value;

            NotifyPropertyChanged("NewState");
         }

      }

      // Offset_Seconds AttributeInfo:
      [AttributeInfoPrimitive("Offset_Seconds", "", "IsValidOffset_Seconds", Conversions.ConversionType.ui4, null, WhitespaceUtils.WhitespaceRule.Collapse, "", -1L, -1L, "", "", "", "", -1L, -1L, -1L, "0")]
      public UInt32 Offset_Seconds
      {
         get 
         {
            // Offset_Seconds follows the same gate as Delay_Seconds: it throws only after its flag
            // has been cleared.
            if (!m_IsValidOffset_Seconds) throw new LtInvalidStateException("The Property Offset_Seconds is not valid. Set Offset_SecondsValid = true");
            return m_Offset_Seconds; 
         }

         set 
         { 
            m_IsValidOffset_Seconds = true;
            m_Offset_Seconds = value;

            NotifyPropertyChanged("Offset_Seconds");
         }

      }

      public bool IsValidOffset_Seconds
      {
         get  
         {
            return m_IsValidOffset_Seconds;
         }

         set 
         {
            // Flipping this flag in either direction zeroes Offset_Seconds, the same way as for
            // Delay_Seconds.
            if (value != m_IsValidOffset_Seconds)
            { 
               m_Offset_Seconds = Conversions.ui4FromString("0", WhitespaceUtils.WhitespaceRule.Collapse);;
               m_IsValidOffset_Seconds = value;
            }
         }
      }


      // Duration_Seconds AttributeInfo:
      [AttributeInfoPrimitive("Duration_Seconds", "", "IsValidDuration_Seconds", Conversions.ConversionType.ui4, null, WhitespaceUtils.WhitespaceRule.Collapse, "", -1L, -1L, "", "", "", "", -1L, -1L, -1L, "0")]
      public UInt32 Duration_Seconds
      {
         get 
         {
            if (!m_IsValidDuration_Seconds) throw new LtInvalidStateException("The Property Duration_Seconds is not valid. Set Duration_SecondsValid = true");
            return m_Duration_Seconds; 
         }

         set 
         { 
            m_IsValidDuration_Seconds = true;
            m_Duration_Seconds = value;

            NotifyPropertyChanged("Duration_Seconds");
         }

      }

      public bool IsValidDuration_Seconds
      {
         get  
         {
            return m_IsValidDuration_Seconds;
         }

         set 
         {
            // Flipping this flag in either direction zeroes Duration_Seconds.
            if (value != m_IsValidDuration_Seconds)
            { 
               m_Duration_Seconds = Conversions.ui4FromString("0", WhitespaceUtils.WhitespaceRule.Collapse);;
               m_IsValidDuration_Seconds = value;
            }
         }
      }
      #endregion

      #region XmlObjectInterface Members

      public override string Namespace { get { return "http://www.zalrevel.com/Scenario"; } }

      public override XmlObjectBase GetBase() { return this; }

      #endregion

      /// <summary>
      /// The trend length sits outside the attribute-mapped model. It carries no AttributeInfo
      /// metadata and no validity flag, is reset to 0 by Init and is copied by Clone.
      /// </summary>
      uint m_trendLength_Seconds = 0;
      public uint TrendLength_Seconds {
	      get { return m_trendLength_Seconds; }
	      // Raises a notification on every assignment, whether or not the value changed.
	      set { m_trendLength_Seconds = value;
            NotifyPropertyChanged("TrendLength_Seconds");
         }
      }
      #region Model
      /// <summary>
      /// Each m_IsValid flag pairs with the value field declared right after it. The matching
      /// getter throws while the flag is false.
      /// </summary>
      protected  bool m_IsValidDelay_Seconds;
      protected  uint m_Delay_Seconds;
      protected  string m_FileName;
      protected  Enumerations.OnOffEnum m_NewState;
      protected  bool m_IsValidOffset_Seconds;
      protected  uint m_Offset_Seconds;
      protected  bool m_IsValidDuration_Seconds;
      protected  uint m_Duration_Seconds;
      #endregion

   }
}
