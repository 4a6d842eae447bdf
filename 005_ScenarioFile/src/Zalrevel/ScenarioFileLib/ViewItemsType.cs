/*
 * Models a group of view items with two optional unsigned attributes, an optional display name
 * child, and a list of view items kept as repeated ViewItem elements. The attributes use a
 * value-plus-flag scheme: setting a value raises its flag, reading with the flag down throws, and
 * changing the flag resets the value to zero. The list is created once in Init and exposed without
 * a setter, so callers add and remove items on it directly. Clone builds a fresh object and clones
 * every item into that object's own list.
 */
namespace Zalrevel.ScenarioFileLib {
using System;
using System.ComponentModel;
using LiquidTechnologies.Runtime;
using LiquidTechnologies.Runtime.Serialization;
using static LiquidTechnologies.Runtime.Conversions;
using Zalrevel.ScenarioFile;

  [XmlObjectInfo(XmlObjectBase.XmlElementGroupType.Sequence, XmlObjectBase.XmlElementType.Complex, "ViewItemsType", Namespace="http://www.zalrevel.com/Scenario", OptionalElementsExist=true, UnorderedContentExists=false, MixedContentExists=false)]
  public class ViewItemsType : XmlCommonBase
  {
    protected bool m_IsValidKey;
    protected uint m_Key;
    protected bool m_IsValidColorIndex;
    protected uint m_ColorIndex;
    protected TranslatableStringType m_DisplayName;
    /// <summary>
    /// The list has no setter that could replace it, so a reference obtained from ViewItemCol keeps
    /// pointing at this object's items.
    /// </summary>
    protected XmlObjectCollection<AnyViewItemType> m_ViewItemCol;
  
    public ViewItemsType()
    {
      _elementName = "ViewItemsType";
      Init();
    }
  
    public ViewItemsType(string elementName)
    {
       _elementName = elementName;
       Init();
    }
    
    protected override void Init()
    {
      Registration.iRegistrationIndicator = (int)0;
      
      m_Key = 	 0;
      m_IsValidKey = false;
      m_ColorIndex = 	 0;
      m_IsValidColorIndex = false;
      
      m_DisplayName = null;   
      
    	// The collection is given the child element name ViewItem, which each entry is written
    	// under.
    	m_ViewItemCol = 
    	   new XmlObjectCollection<AnyViewItemType>("ViewItem", "", (int)0, (int)(-1), false);
      
    }
    /// <summary>
    /// Init has already built an empty collection for the new object, so Clone only appends a clone
    /// of each item in order. With no items, the copy's list stays empty.
    /// </summary>
    public override System.Object Clone()
    {
      ViewItemsType obj = new ViewItemsType(_elementName);
      obj.m_Key = m_Key;
      obj.m_IsValidKey = m_IsValidKey;
      obj.m_ColorIndex = m_ColorIndex;
      obj.m_IsValidColorIndex = m_IsValidColorIndex;

      obj.m_DisplayName = null;
      if (m_DisplayName != null)
         obj.m_DisplayName = (TranslatableStringType) m_DisplayName.Clone();

      foreach (AnyViewItemType fld in m_ViewItemCol)
         obj.m_ViewItemCol.Add((AnyViewItemType)fld.Clone());
      return obj;
    }

    protected override string TargetNamespace { get { return "http://www.zalrevel.com/Scenario"; } }

    [AttributeInfoPrimitive("Key", "", "IsValidKey", Conversions.ConversionType.Integer, null, WhitespaceUtils.WhitespaceRule.Collapse, "", (long)(-1), (long)(-1), "", "", "", "", (long)(-1), (long)(-1), (long)(-1), null)]
    public uint Key
    {
      get { if (!m_IsValidKey) throw new LtInvalidStateException("The Property Key is not valid. Set KeyValid = true"); return m_Key; }
      set { m_IsValidKey = true; m_Key = value; NotifyPropertyChanged("Key"); }
    }

    public bool IsValidKey
    {
      get { return m_IsValidKey; }
      // Changing the flag either way zeroes Key. For example, Key = 5 followed by IsValidKey =
      // false leaves 0 and a getter that throws.
      set { if (value != m_IsValidKey) { m_Key = 0; m_IsValidKey = value; } }
    }
    
    [AttributeInfoPrimitive("ColorIndex", "", "IsValidColorIndex", Conversions.ConversionType.Integer, null, WhitespaceUtils.WhitespaceRule.Collapse, "", (long)(-1), (long)(-1), "", "", "", "", (long)(-1), (long)(-1), (long)(-1), null)]
    public uint ColorIndex
    {
      get { if (!m_IsValidColorIndex) throw new LtInvalidStateException("The Property ColorIndex is not valid. Set ColorIndexValid = true"); return m_ColorIndex; }
      set { m_IsValidColorIndex = true; m_ColorIndex = value; NotifyPropertyChanged("ColorIndex"); }
    }

    public bool IsValidColorIndex
    {
      get { return m_IsValidColorIndex; }
      set { if (value != m_IsValidColorIndex) { m_ColorIndex = 0; m_IsValidColorIndex = value; } }
    }
    [ElementInfoSeqClsOpt("DisplayName", "", XmlObjectBase.XmlElementType.Complex, typeof(TranslatableStringType))]
    public TranslatableStringType DisplayName
    {
      get
      {
        return m_DisplayName;
      }
      set
      {
        // Null clears the display name; otherwise the child is renamed DisplayName and then stored
        // by reference.
        if (value == null)
          m_DisplayName = null;
        else
        {
          SetElementName(value, "DisplayName");
          m_DisplayName = value;
        }
        NotifyPropertyChanged("DisplayName");
      }
    }

    [ElementInfoSeqClsCol("ViewItem", "", XmlObjectBase.XmlElementType.Complex)]
    public XmlObjectCollection<AnyViewItemType> ViewItemCol
    {
      get { return m_ViewItemCol; }
    }

    public override string Namespace { get { return "http://www.zalrevel.com/Scenario"; } }
    public override XmlObjectBase GetBase() { return this; }
  }
}
