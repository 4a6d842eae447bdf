/*
 * Holds a scenario element whose content is a sequence of ViewItem children, each an
 * AnyViewItemType, kept in one XmlObjectCollection that Init creates. The collection property has
 * no setter, so callers add, remove and edit items in place. Clone builds a new object with the
 * same element name and clones every item into its collection in order.
 */
using LiquidTechnologies.Runtime;
using Zalrevel.ScenarioFile;

namespace Zalrevel.ScenarioFileLib
{
  [XmlObjectInfo(XmlObjectBase.XmlElementGroupType.Sequence, XmlObjectBase.XmlElementType.Element, "CompositeSubEventsType", "http://www.zalrevel.com/Scenario", true, false, false)]
  public class CompositeSubEventsType : XmlCommonBase
  {

//***************************************

    protected XmlObjectCollection<AnyViewItemType> m_ViewItemCol;


    //***************************************
    #region Constructor
    public CompositeSubEventsType()
    {
      _elementName = "CompositeSubEventsType";

      Init();
    }

    public CompositeSubEventsType(string elementName)
    {
      _elementName = elementName;

      Init();
    }

    #endregion

    //***************************************
    protected override void Init()
    {
      Registration.iRegistrationIndicator = 0;

      // The collection is created once here, and ViewItemCol always returns this same instance.
      m_ViewItemCol = new XmlObjectCollection<AnyViewItemType>("ViewItem", "", 0, -1, false);
    }

    //***************************************
    public override object Clone()
    {
      CompositeSubEventsType ret = new CompositeSubEventsType(_elementName);

      // Each item is cloned rather than shared, so editing the copy's items leaves this object's
      // items untouched; an empty collection gives an empty copy.
      foreach (AnyViewItemType clsItem in m_ViewItemCol) ret.m_ViewItemCol.Add((AnyViewItemType)((XmlObjectBase)clsItem).Clone());

      return (object)ret;
    }

    protected override string TargetNamespace
    {
      get
      {
        return "http://www.zalrevel.com/Scenario";
      }
    }

    #region Properties
    //***************************************
    [ElementInfoSeqClsCol("ViewItem", "", XmlObjectBase.XmlElementType.Element)]
    public XmlObjectCollection<AnyViewItemType> ViewItemCol
    {
      get
      {
        return m_ViewItemCol;
      }
    }
    #endregion

    //***************************************
    public override string Namespace
    {
      get
      {
        return "http://www.zalrevel.com/Scenario";
      }
    }

    //*****************************************************************
    public override XmlObjectBase GetBase()
    {
      // The object returns itself as its runtime base.
      return this;
    }

  }
}
