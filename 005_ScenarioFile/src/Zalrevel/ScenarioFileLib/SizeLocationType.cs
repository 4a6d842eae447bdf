/*
 * Models an XML element holding four signed integers, a size (SizeX, SizeY) and a top-left
 * position (TopLeftX, TopLeftY). None of them has a validity flag, so every property can always be
 * read. Init sets all four to 0, each setter stores its value and raises NotifyPropertyChanged,
 * and Clone copies the four fields into a new instance with the same element name.
 */
using LiquidTechnologies.Runtime;
using System.Windows;
using Zalrevel.ScenarioFile;
namespace Zalrevel.ScenarioFileLib {
   [XmlObjectInfo(XmlObjectBase.XmlElementGroupType.SingleElement, XmlObjectBase.XmlElementType.Element, "SizeLocationType", "http://www.zalrevel.com/Scenario", true, false, false)]
   public class SizeLocationType : XmlCommonBase {
      protected int m_SizeX;
      protected int m_SizeY;
      protected int m_TopLeftX;
      protected int m_TopLeftY;
      public SizeLocationType() {
         _elementName = "SizeLocationType";
         Init();
      }
      public SizeLocationType(string elementName) {
         _elementName = elementName;
         Init();
      }
      /// <summary>
      /// Both constructors call this after setting the element name, and it leaves every value at
      /// 0.
      /// </summary>
      protected override void Init() {
         Registration.iRegistrationIndicator = 0;
         m_SizeX = 0;
         m_SizeY = 0;
         m_TopLeftX = 0;
         m_TopLeftY = 0;

      }
      /// <summary>
      /// The fields are copied directly, so creating the copy raises no change notifications.
      /// </summary>
      public override object Clone() {
         var newThing = new SizeLocationType(this._elementName);
         newThing.m_SizeX = this.m_SizeX;
         newThing.m_SizeY = this.m_SizeY;
         newThing.m_TopLeftX = this.m_TopLeftX;
         newThing.m_TopLeftY = this.m_TopLeftY;
         return newThing;
      }
      protected override string TargetNamespace {
         get {
            return "http://www.zalrevel.com/Scenario";
         }
      }

     

      #region Accessors

      /// <summary>
      /// The I4 conversion matches int, so negative values are kept. There is no flag argument, and
      /// the last argument is null, not a default string.
      /// </summary>
      [AttributeInfoPrimitive("SizeX", "", Conversions.ConversionType.I4, null, WhitespaceUtils.WhitespaceRule.collapse, "", -1, -1, "", "", "", "", -1, -1, -1, null)]
      public int SizeX {
         get {
            return this.m_SizeX;

         }
         set {
            this.m_SizeX = value;
            NotifyPropertyChanged("SizeX");
         }
      }
      [AttributeInfoPrimitive("SizeY", "", Conversions.ConversionType.I4, null, WhitespaceUtils.WhitespaceRule.collapse, "", -1, -1, "", "", "", "", -1, -1, -1, null)]
      public int SizeY {
         get {
            return this.m_SizeY;

         }
         set {
            this.m_SizeY = value;
            NotifyPropertyChanged("SizeY");
         }
      }
      [AttributeInfoPrimitive("TopLeftX", "", Conversions.ConversionType.I4, null, WhitespaceUtils.WhitespaceRule.collapse, "", -1, -1, "", "", "", "", -1, -1, -1, null)]
      public int TopLeftX {
         get {
            return this.m_TopLeftX;

         }
         set {
            this.m_TopLeftX = value;
            NotifyPropertyChanged("TopLeftX");
         }
      }
      [AttributeInfoPrimitive("TopLeftY", "", Conversions.ConversionType.I4, null, WhitespaceUtils.WhitespaceRule.collapse, "", -1, -1, "", "", "", "", -1, -1, -1, null)]
      public int TopLeftY {
         get {
            return this.m_TopLeftY;

         }
         set {
            this.m_TopLeftY = value;
            NotifyPropertyChanged("TopLeftY");
         }
      }

      #endregion

      #region XmlObjectInterface Members

      /// <summary>
      /// Must return the same string as TargetNamespace.
      /// </summary>
      public override string Namespace { get { return "http://www.zalrevel.com/Scenario"; } }

      public override XmlObjectBase GetBase() {
        return this;
      }
      #endregion
   }
}
