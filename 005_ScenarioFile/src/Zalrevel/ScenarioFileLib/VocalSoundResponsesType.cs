/*
 * Wraps a list of vocal sound responses, kept as repeated VocalSoundResponse elements, and has no
 * attributes of its own. Init creates the list, and the read-only VocalSoundResponseCol property
 * hands it out for callers to fill. Clone copies the list item by item.
 */
namespace Zalrevel.ScenarioFileLib {
using System;
using LiquidTechnologies.Runtime;
using LiquidTechnologies.Runtime.Serialization;
using static LiquidTechnologies.Runtime.Conversions;
using Zalrevel.ScenarioFile;

  [XmlObjectInfo(XmlObjectBase.XmlElementGroupType.Sequence, XmlObjectBase.XmlElementType.Complex, "VocalSoundResponsesType", Namespace="http://www.zalrevel.com/Scenario", OptionalElementsExist=true, UnorderedContentExists=false, MixedContentExists=false)]
  public class VocalSoundResponsesType : XmlCommonBase
  {
    protected XmlObjectCollection<VocalSoundResponseType> m_VocalSoundResponseCol;
  
    public VocalSoundResponsesType()
    {
      _elementName = "VocalSoundResponsesType";
      Init();
    }
  
    public VocalSoundResponsesType(string elementName)
    {
       _elementName = elementName;
       Init();
    }
    
    protected override void Init()
    {
      Registration.iRegistrationIndicator = (int)0;
      
    	// Built once per instance. Clone depends on this having run in the new object's
    	// constructor before it appends copies.
    	m_VocalSoundResponseCol = 
    	   new XmlObjectCollection<VocalSoundResponseType>("VocalSoundResponse", "", (int)1, (int)(-1), false);
      
    }
    public override System.Object Clone()
    {
      VocalSoundResponsesType obj = new VocalSoundResponsesType(_elementName);

      // Each response is cloned, so the copy and the original share no response objects, and the
      // order of items is kept.
      foreach (VocalSoundResponseType fld in m_VocalSoundResponseCol)
         obj.m_VocalSoundResponseCol.Add((VocalSoundResponseType)fld.Clone());
      return obj;
    }

    protected override string TargetNamespace { get { return "http://www.zalrevel.com/Scenario"; } }
    
    [ElementInfoSeqClsCol("VocalSoundResponse", "", XmlObjectBase.XmlElementType.Complex)]
    public XmlObjectCollection<VocalSoundResponseType> VocalSoundResponseCol
    {
      get { return m_VocalSoundResponseCol; }
    }

    public override string Namespace { get { return "http://www.zalrevel.com/Scenario"; } }
    public override XmlObjectBase GetBase() { return this; }
  }
}
