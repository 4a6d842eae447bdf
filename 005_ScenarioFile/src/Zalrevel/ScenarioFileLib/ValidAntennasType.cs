/*
 * Wraps a list of antenna enum values, read and written as repeated ValidAntenna elements. Init
 * creates the collection with that element name, converter methods named on Enumerations and the
 * arguments 1 and -1. The property has no setter, so callers change the list in place.
 */
using System.Xml;
using LiquidTechnologies.Runtime;
using Zalrevel.ScenarioFile;
namespace Zalrevel.ScenarioFileLib
{
   [XmlObjectInfo(XmlObjectBase.XmlElementGroupType.XmlElement, XmlObjectBase.XmlElementType.Independent, "ValidAntennasType", "http://www.zalrevel.com/Scenario", true, false, false)]
   public class ValidAntennasType: XmlCommonBase
   {
      public ValidAntennasType() { _elementName = "ValidAntennasType"; Init(); }
      public ValidAntennasType(string elementName) { _elementName = elementName; Init(); }

      protected override void Init()
      {
         Registration.iRegistrationIndicator = (int) 0;

         // Init properties
         m_ValidAntennaCol = new XmlEnumTypeCollection< Enumerations.AntennaEnum>("ValidAntenna", "", 1, -1, typeof(Enumerations), "AntennaEnumFromString", "AntennaEnumToString");
      }

      /// <summary>
      /// The clone's own Init has already built an empty collection, so each value is added to it.
      /// Enum values copy by value, and the two lists are separate objects, so later edits to one
      /// do not affect the other.
      /// </summary>
      public override object Clone()
      {
         ValidAntennasType c = new ValidAntennasType(_elementName);
         foreach ( Enumerations.AntennaEnum a in m_ValidAntennaCol )
            c.m_ValidAntennaCol.Add(a);
         return c;
      }

      protected override string TargetNamespace { get { return "http://www.zalrevel.com/Scenario"; } }

      #region Properties
      // ValidAntennaCol ElementInfo for enum types: 
      [ElementInfoSeqEnumCol("ValidAntenna", "")]
      public XmlEnumTypeCollection< Enumerations.AntennaEnum> ValidAntennaCol
      {
         get 
         {
            return m_ValidAntennaCol; 
         }
     }
      #endregion

      #region XmlObjectInterface Members

      public override string Namespace { get { return "http://www.zalrevel.com/Scenario"; } }

      public override XmlObjectBase GetBase() { return this; }

      #endregion

      #region Model
      protected  XmlEnumTypeCollection<Enumerations.AntennaEnum> m_ValidAntennaCol;
      #endregion

   }
}
