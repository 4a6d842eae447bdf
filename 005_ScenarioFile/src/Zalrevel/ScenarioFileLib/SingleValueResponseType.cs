/*
 * Models one XML element that describes a response changing a single value: an identifier, the new
 * value, how the value is applied, how long the change ramps and along which curve, and when and
 * how the value is set back. Most numeric and enum members pair a backing field with a validity
 * flag. While a flag is false, the matching getter throws LtInvalidStateException; the setter
 * turns the flag back on and raises NotifyPropertyChanged. Both constructors store the element
 * name and then call Init, which resets every field to its default and leaves all seven flags
 * true. Clone builds a new instance and copies every field, and the metadata on each property maps
 * it to an XML attribute.
 */
using System;
using LiquidTechnologies.Runtime;
using System.Windows;
using Zalrevel.ScenarioFile;
namespace Zalrevel.ScenarioFileLib {
   [XmlObjectInfo(XmlObjectBase.XmlElementGroupType.SingleElement, XmlObjectBase.XmlElementType.Element, "SingleValueResponseType", "http://www.zalrevel.com/Scenario", true, true, false)]
   public class SingleValueResponseType : XmlCommonBase, IResponseType {
      protected bool m_IsValidDelay_Seconds;
      protected uint m_Delay_Seconds;
      /// <summary>
      /// m_Id and m_NewValue have no validity flags, so Id and NewValue can always be read, and
      /// both start as empty strings.
      /// </summary>
      protected string m_Id;
      protected string m_NewValue;
      protected Enumerations.SetTypeEnum m_SetType;
      protected bool m_IsValidSetType;
      protected bool m_IsValidSetDuration_Seconds;
      protected uint m_SetDuration_Seconds;
      protected Enumerations.TrendCurveEnum m_SetDurationCurveType;
      protected bool m_IsValidSetDurationCurveType;
      protected bool m_IsValidSetBackAfter_Seconds;
      protected uint m_SetBackAfter_Seconds;
      protected bool m_IsValidSetBackDuration_Seconds;
      protected uint m_SetBackDuration_Seconds;
      protected Enumerations.TrendCurveEnum m_SetBackDurationCurveType;
      protected bool m_IsValidSetBackDurationCurveType;
      /// <summary>
      /// Used when the element carries its default name "SingleValueResponseType".
      /// </summary>
      public SingleValueResponseType() {
         _elementName = "SingleValueResponseType";
         Init();
      }
      /// <summary>
      /// Lets the same content be written under another element name; Clone passes the source's
      /// name here so the copy keeps it.
      /// </summary>
      public SingleValueResponseType(string elementName) {
         _elementName = elementName;
         Init();
      }
      /// <summary>
      /// These defaults match the default strings in the attribute metadata ("0", "SET_ABSOLUTE",
      /// "LINEAR"), so a new instance returns 0 for Delay_Seconds instead of throwing.
      /// </summary>
      protected override void Init() {
         Registration.iRegistrationIndicator = 0;
         m_Delay_Seconds = 0;
         m_IsValidDelay_Seconds = true;
         m_Id = "";
         m_NewValue = "";
         m_SetType = Enumerations.SetTypeEnum.SET_ABSOLUTE;
         m_IsValidSetType = true;
         m_SetDuration_Seconds = 0;
         m_IsValidSetDuration_Seconds = true;
         m_SetDurationCurveType = Enumerations.TrendCurveEnum.LINEAR;
         m_IsValidSetDurationCurveType = true;
         m_SetBackAfter_Seconds = 0;
         m_IsValidSetBackAfter_Seconds = true;
         m_SetBackDuration_Seconds = 0;
         m_IsValidSetBackDuration_Seconds = true;
         m_SetBackDurationCurveType = Enumerations.TrendCurveEnum.LINEAR;
         m_IsValidSetBackDurationCurveType = true;

      }
      /// <summary>
      /// The constructor runs Init first and then every field is overwritten, flags included, so a
      /// member that is invalid in the source is also invalid in the copy. Fields are written
      /// directly, so building the copy raises no NotifyPropertyChanged events.
      /// </summary>
      public override object Clone() {
         var newThing = new SingleValueResponseType(this._elementName);
         newThing.m_Delay_Seconds = this.m_Delay_Seconds;
         newThing.m_IsValidDelay_Seconds = this.m_IsValidDelay_Seconds;
         newThing.m_Id = this.m_Id;
         newThing.m_NewValue = this.m_NewValue;
         newThing.m_SetType = this.m_SetType;
         newThing.m_IsValidSetType = this.m_IsValidSetType;
         newThing.m_SetDuration_Seconds = this.m_SetDuration_Seconds;
         newThing.m_IsValidSetDuration_Seconds = this.m_IsValidSetDuration_Seconds;
         newThing.m_SetDurationCurveType = this.m_SetDurationCurveType;
         newThing.m_IsValidSetDurationCurveType = this.m_IsValidSetDurationCurveType;
         newThing.m_SetBackAfter_Seconds = this.m_SetBackAfter_Seconds;
         newThing.m_IsValidSetBackAfter_Seconds = this.m_IsValidSetBackAfter_Seconds;
         newThing.m_SetBackDuration_Seconds = this.m_SetBackDuration_Seconds;
         newThing.m_IsValidSetBackDuration_Seconds = this.m_IsValidSetBackDuration_Seconds;
         newThing.m_SetBackDurationCurveType = this.m_SetBackDurationCurveType;
         newThing.m_IsValidSetBackDurationCurveType = this.m_IsValidSetBackDurationCurveType;
         return newThing;
      }
      /// <summary>
      /// Must stay equal to the string that Namespace returns further down.
      /// </summary>
      protected override string TargetNamespace {
         get {
            return "http://www.zalrevel.com/Scenario";
         }
      }

    

      #region Accessors

      /// <summary>
      /// The third argument ties this attribute to IsValidDelay_Seconds; UI4 matches the uint type,
      /// and the text gets the collapse whitespace rule.
      /// </summary>
      [AttributeInfoPrimitive("Delay_Seconds", "", "IsValidDelay_Seconds", Conversions.ConversionType.UI4, null, WhitespaceUtils.WhitespaceRule.collapse, "", -1, -1, "", "", "", "", -1, -1, -1, "0")]
      public uint Delay_Seconds {
         get {
            // Reading throws once IsValidDelay_Seconds has been set to false, even though the
            // field then holds 0.
            if(!m_IsValidDelay_Seconds)
               throw new LtInvalidStateException("The Property Delay_Seconds is not valid. Set Delay_SecondsValid = true");
            return this.m_Delay_Seconds;

         }
         set {

            // The flag is set before the value and the event fires last, so a handler that reads
            // Delay_Seconds gets the new value and no exception.
            m_IsValidDelay_Seconds = true;
            this.m_Delay_Seconds = value;
            NotifyPropertyChanged("Delay_Seconds");
         }
      }
      public bool IsValidDelay_Seconds {
         get {
            return m_IsValidDelay_Seconds;
         }
         set {

            // Only a real change of the flag has any effect, and a change in either direction
            // resets the value to 0 without raising NotifyPropertyChanged. Example: with
            // Delay_Seconds at 30, setting the flag false and then true leaves 0, while setting it
            // true when it is already true keeps 30.
            if(value != m_IsValidDelay_Seconds) {
               m_Delay_Seconds = 0;
               m_IsValidDelay_Seconds = value;
            }
         }
      }

      /// <summary>
      /// Unlike the other attributes here, this one passes the scenario namespace as its second
      /// argument and has no validity flag.
      /// </summary>
      [AttributeInfoPrimitive("Id", "http://www.zalrevel.com/Scenario", Conversions.ConversionType.String, null, WhitespaceUtils.WhitespaceRule.preserve, "", -1, -1, "", "", "", "", -1, -1, -1, null)]
      public string Id {
         get {
            return this.m_Id;

         }
         set {
            // The incoming text goes through the library's preserve rule, which matches the
            // attribute's whitespace setting, before it is stored and announced.
            value = WhitespaceUtils.Preserve(value);
            this.m_Id = value;
            NotifyPropertyChanged("Id");
         }
      }
      [AttributeInfoPrimitive("NewValue", "", Conversions.ConversionType.String, null, WhitespaceUtils.WhitespaceRule.preserve, "", -1, -1, "", "", "", "", -1, -1, -1, null)]
      public string NewValue {
         get {
            return this.m_NewValue;

         }
         set {
            value = WhitespaceUtils.Preserve(value);
            this.m_NewValue = value;
            NotifyPropertyChanged("NewValue");
         }
      }
    
      /// <summary>
      /// Converts between the enum and its text through the named methods on Enumerations;
      /// "SET_ABSOLUTE" is the same default that Init and IsValidSetType use.
      /// </summary>
      [AttributeInfoEnum("SetType", "", "IsValidSetType", typeof(Enumerations), "SetTypeEnumFromString", "SetTypeEnumToString", "SET_ABSOLUTE")]
      public Enumerations.SetTypeEnum SetType {
         get {
            if(!m_IsValidSetType)
               throw new LtInvalidStateException("The Property SetType is not valid. Set SetTypeValid = true");
            return this.m_SetType;

         }
         set {

            // Here the value is stored before the flag is set; the end state is the same as in
            // Delay_Seconds.
            this.m_SetType = value;
            m_IsValidSetType = true;
            NotifyPropertyChanged("SetType");
         }
      }
      public bool IsValidSetType {
         get {
            return m_IsValidSetType;
         }
         set {

            // A change of the flag resets SetType to SET_ABSOLUTE, the state Init leaves it in.
            if(value != m_IsValidSetType) {
               m_SetType = Enumerations.SetTypeEnum.SET_ABSOLUTE;
               m_IsValidSetType = value;
            }
         }
      }

      /// <summary>
      /// Uses the same flag scheme as Delay_Seconds: the setter makes the member valid, and the
      /// getter throws while it is invalid.
      /// </summary>
      [AttributeInfoPrimitive("SetDuration_Seconds", "", "IsValidSetDuration_Seconds", Conversions.ConversionType.UI4, null, WhitespaceUtils.WhitespaceRule.collapse, "", -1, -1, "", "", "", "", -1, -1, -1, "0")]
      public uint SetDuration_Seconds {
         get {
            if(!m_IsValidSetDuration_Seconds)
               throw new LtInvalidStateException("The Property SetDuration_Seconds is not valid. Set SetDuration_SecondsValid = true");
            return this.m_SetDuration_Seconds;

         }
         set {

            m_IsValidSetDuration_Seconds = true;
            this.m_SetDuration_Seconds = value;
            NotifyPropertyChanged("SetDuration_Seconds");
         }
      }
      public bool IsValidSetDuration_Seconds {
         get {
            return m_IsValidSetDuration_Seconds;
         }
         set {

            if(value != m_IsValidSetDuration_Seconds) {
               // Resets to 0 whenever the flag flips, in either direction.
               m_SetDuration_Seconds = 0;
               m_IsValidSetDuration_Seconds = value;
            }
         }
      }
    
      /// <summary>
      /// Shares the TrendCurveEnum converters with SetBackDurationCurveType, and both default to
      /// "LINEAR".
      /// </summary>
      [AttributeInfoEnum("SetDurationCurveType", "", "IsValidSetDurationCurveType", typeof(Enumerations), "TrendCurveEnumFromString", "TrendCurveEnumToString", "LINEAR")]
      public Enumerations.TrendCurveEnum SetDurationCurveType {
         get {
            if(!m_IsValidSetDurationCurveType)
               throw new LtInvalidStateException("The Property SetDurationCurveType is not valid. Set SetDurationCurveTypeValid = true");
            return this.m_SetDurationCurveType;

         }
         set {

            this.m_SetDurationCurveType = value;
            m_IsValidSetDurationCurveType = true;
            NotifyPropertyChanged("SetDurationCurveType");
         }
      }
      public bool IsValidSetDurationCurveType {
         get {
            return m_IsValidSetDurationCurveType;
         }
         set {

            if(value != m_IsValidSetDurationCurveType) {
               // Flipping the flag puts LINEAR back into the field.
               m_SetDurationCurveType = Enumerations.TrendCurveEnum.LINEAR;
               m_IsValidSetDurationCurveType = value;
            }
         }
      }
    
      /// <summary>
      /// Together with SetBackDuration_Seconds and SetBackDurationCurveType, this forms a second
      /// group of timing members. Each has its own flag, so any one of them can be invalid while
      /// the others stay readable.
      /// </summary>
      [AttributeInfoPrimitive("SetBackAfter_Seconds", "", "IsValidSetBackAfter_Seconds", Conversions.ConversionType.UI4, null, WhitespaceUtils.WhitespaceRule.collapse, "", -1, -1, "", "", "", "", -1, -1, -1, "0")]
      public uint SetBackAfter_Seconds {
         get {
            if(!m_IsValidSetBackAfter_Seconds)
               throw new LtInvalidStateException("The Property SetBackAfter_Seconds is not valid. Set SetBackAfter_SecondsValid = true");
            return this.m_SetBackAfter_Seconds;

         }
         set {

            m_IsValidSetBackAfter_Seconds = true;
            this.m_SetBackAfter_Seconds = value;
            NotifyPropertyChanged("SetBackAfter_Seconds");
         }
      }
      public bool IsValidSetBackAfter_Seconds {
         get {
            return m_IsValidSetBackAfter_Seconds;
         }
         set {

            if(value != m_IsValidSetBackAfter_Seconds) {
               // Resets to 0 on any flag change, as the other uint members do.
               m_SetBackAfter_Seconds = 0;
               m_IsValidSetBackAfter_Seconds = value;
            }
         }
      }

      [AttributeInfoPrimitive("SetBackDuration_Seconds", "", "IsValidSetBackDuration_Seconds", Conversions.ConversionType.UI4, null, WhitespaceUtils.WhitespaceRule.collapse, "", -1, -1, "", "", "", "", -1, -1, -1, "0")]
      public uint SetBackDuration_Seconds {
         get {
            if(!m_IsValidSetBackDuration_Seconds)
               throw new LtInvalidStateException("The Property SetBackDuration_Seconds is not valid. Set SetBackDuration_SecondsValid = true");
            return this.m_SetBackDuration_Seconds;

         }
         set {

            m_IsValidSetBackDuration_Seconds = true;
            this.m_SetBackDuration_Seconds = value;
            NotifyPropertyChanged("SetBackDuration_Seconds");
         }
      }
      public bool IsValidSetBackDuration_Seconds {
         get {
            return m_IsValidSetBackDuration_Seconds;
         }
         set {

            if(value != m_IsValidSetBackDuration_Seconds) {
               m_SetBackDuration_Seconds = 0;
               m_IsValidSetBackDuration_Seconds = value;
            }
         }
      }
    
      /// <summary>
      /// On a flag change this member resets to LINEAR, as SetDurationCurveType does.
      /// </summary>
      [AttributeInfoEnum("SetBackDurationCurveType", "", "IsValidSetBackDurationCurveType", typeof(Enumerations), "TrendCurveEnumFromString", "TrendCurveEnumToString", "LINEAR")]
      public Enumerations.TrendCurveEnum SetBackDurationCurveType {
         get {
            if(!m_IsValidSetBackDurationCurveType)
               throw new LtInvalidStateException("The Property SetBackDurationCurveType is not valid. Set SetBackDurationCurveTypeValid = true");
            return this.m_SetBackDurationCurveType;

         }
         set {

            this.m_SetBackDurationCurveType = value;
            m_IsValidSetBackDurationCurveType = true;
            NotifyPropertyChanged("SetBackDurationCurveType");
         }
      }
      public bool IsValidSetBackDurationCurveType {
         get {
            return m_IsValidSetBackDurationCurveType;
         }
         set {

            if(value != m_IsValidSetBackDurationCurveType) {
               m_SetBackDurationCurveType = Enumerations.TrendCurveEnum.LINEAR;
               m_IsValidSetBackDurationCurveType = value;
            }
         }
      }

      #endregion

      #region XmlObjectInterface Members

      /// <summary>
      /// Returns the same string as TargetNamespace; changing one of them without the other leaves
      /// the two namespace members out of step.
      /// </summary>
      public override string Namespace { get { return "http://www.zalrevel.com/Scenario"; } }

      /// <summary>
      /// Returns the instance itself as its XmlObjectBase.
      /// </summary>
      public override XmlObjectBase GetBase() {
        return this;
      }
      #endregion
   }
}
