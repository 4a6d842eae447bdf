/*
 * Models an XML element with integer count attributes and a repeating list of PresetType child
 * elements. HeartCount, LeftLungCount, RightLungCount and BowelCount can always be read.
 * LungsCount follows a validity flag that Init leaves false, so reading it on a new instance
 * throws LtInvalidStateException until it is assigned. Init creates an empty presets collection,
 * PresetsCol exposes that collection for callers to fill, and Clone copies the counts and clones
 * each preset into the copy's own collection.
 */
using LiquidTechnologies.Runtime;
using System.Windows;
using Zalrevel.ScenarioFile;
namespace Zalrevel.ScenarioFileLib {
   [XmlObjectInfo(XmlObjectBase.XmlElementGroupType.SingleElement, XmlObjectBase.XmlElementType.Element, "soundPresets", "http://www.zalrevel.com/Scenario", true, false, false)]
   public class SoundPresets : XmlCommonBase {
      protected int m_HeartCount;
      /// <summary>
      /// Guards m_LungsCount, the only member in this type with a validity flag.
      /// </summary>
      protected bool m_IsValidLungsCount;
      protected int m_LungsCount;
      protected int m_LeftLungCount;
      protected int m_RightLungCount;
      protected int m_BowelCount;
      protected XmlObjectCollection<PresetType> m_PresetsCol;
      public SoundPresets() {
         _elementName = "soundPresets";
         Init();
      }
      public SoundPresets(string elementName) {
         _elementName = elementName;
         Init();
      }
      protected override void Init() {
         Registration.iRegistrationIndicator = 0;
         m_HeartCount = 0;
         m_LungsCount = 0;
         // Unlike the flags in SingleValueResponseType, this one starts false, so LungsCount
         // counts as absent until it is set.
         m_IsValidLungsCount = false;
         m_LeftLungCount = 0;
         m_RightLungCount = 0;
         m_BowelCount = 0;
         // Child elements are named "presets", matching the ElementInfoSeqClsCol attribute on
         // PresetsCol; Init replaces any earlier collection with a new empty one.
         m_PresetsCol = new XmlObjectCollection<PresetType>("presets", "", 0, -1, false);

      }
      public override object Clone() {
         var newThing = new SoundPresets(this._elementName);
         newThing.m_HeartCount = this.m_HeartCount;
         newThing.m_LungsCount = this.m_LungsCount;
         newThing.m_IsValidLungsCount = this.m_IsValidLungsCount;
         newThing.m_LeftLungCount = this.m_LeftLungCount;
         newThing.m_RightLungCount = this.m_RightLungCount;
         newThing.m_BowelCount = this.m_BowelCount;
         // Each preset is cloned, not shared, so later edits to the copy's presets leave the
         // source untouched. The items go into the empty collection that the copy's constructor
         // created through Init.
         foreach (PresetType item in m_PresetsCol) {
            newThing.m_PresetsCol.Add((PresetType)item.Clone());
         }
         return newThing;
      }
      protected override string TargetNamespace {
         get {
            return "http://www.zalrevel.com/Scenario";
         }
      }

    

      #region Accessors

      /// <summary>
      /// The XML attribute name here is lowercase "heartCount" while the property is HeartCount;
      /// the other counts follow the same pattern.
      /// </summary>
      [AttributeInfoPrimitive("heartCount", "", Conversions.ConversionType.I4, null, WhitespaceUtils.WhitespaceRule.collapse, "", -1, -1, "", "", "", "", -1, -1, -1, null)]
      public int HeartCount {
         get {
            return this.m_HeartCount;

         }
         set {
            this.m_HeartCount = value;
            NotifyPropertyChanged("HeartCount");
         }
      }
      [AttributeInfoPrimitive("lungsCount", "", "IsValidLungsCount", Conversions.ConversionType.I4, null, WhitespaceUtils.WhitespaceRule.collapse, "", -1, -1, "", "", "", "", -1, -1, -1, null)]
      public int LungsCount {
         get {
            if(!m_IsValidLungsCount)
               throw new LtInvalidStateException("The Property lungsCount is not valid. Set lungsCountValid = true");
            return this.m_LungsCount;

         }
         set {

            // Assigning any value, including 0, makes the member valid.
            m_IsValidLungsCount = true;
            this.m_LungsCount = value;
            NotifyPropertyChanged("LungsCount");
         }
      }
      public bool IsValidLungsCount {
         get {
            return m_IsValidLungsCount;
         }
         set {

            // Changing the flag in either direction resets the count to 0; setting the flag to the
            // value it already has does nothing.
            if(value != m_IsValidLungsCount) {
               m_LungsCount = 0;
               m_IsValidLungsCount = value;
            }
         }
      }
      [AttributeInfoPrimitive("leftLungCount", "", Conversions.ConversionType.I4, null, WhitespaceUtils.WhitespaceRule.collapse, "", -1, -1, "", "", "", "", -1, -1, -1, null)]
      public int LeftLungCount {
         get {
            return this.m_LeftLungCount;

         }
         set {
            this.m_LeftLungCount = value;
            NotifyPropertyChanged("LeftLungCount");
         }
      }
      [AttributeInfoPrimitive("rightLungCount", "", Conversions.ConversionType.I4, null, WhitespaceUtils.WhitespaceRule.collapse, "", -1, -1, "", "", "", "", -1, -1, -1, null)]
      public int RightLungCount {
         get {
            return this.m_RightLungCount;

         }
         set {
            this.m_RightLungCount = value;
            NotifyPropertyChanged("RightLungCount");
         }
      }
      [AttributeInfoPrimitive("bowelCount", "", Conversions.ConversionType.I4, null, WhitespaceUtils.WhitespaceRule.collapse, "", -1, -1, "", "", "", "", -1, -1, -1, null)]
      public int BowelCount {
         get {
            return this.m_BowelCount;

         }
         set {
            this.m_BowelCount = value;
            NotifyPropertyChanged("BowelCount");
         }
      }

      /// <summary>
      /// Getter only, so callers add or remove presets through the returned collection, which stays
      /// the one Init created.
      /// </summary>
      [ElementInfoSeqClsCol("presets", "", XmlObjectBase.XmlElementType.Element)]
      public XmlObjectCollection<PresetType> PresetsCol {
        get { return m_PresetsCol; }
      }

      #endregion

      #region XmlObjectInterface Members

      public override string Namespace { get { return "http://www.zalrevel.com/Scenario"; } }

      public override XmlObjectBase GetBase() {
        return this;
      }
      #endregion
   }
}
