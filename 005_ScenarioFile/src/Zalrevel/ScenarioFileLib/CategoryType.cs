/*
 * Holds one category entry of the scenario XML model: three optional attributes (icon id, key and
 * colour index), each paired with its own validity flag, plus a mandatory display name element, a
 * view-items collection and an optional reporter-role-ids element. Both constructors set the
 * element name and then call Init, so every new instance starts with no valid attributes, a fresh
 * display name and an empty collection. Each attribute's metadata names its companion IsValid
 * property, and the value getters throw until a value has been set. Clone builds a new instance
 * through the element-name constructor and deep-copies every child object.
 */
using System;
using LiquidTechnologies.Runtime;


namespace Zalrevel.ScenarioFileLib
{
    [XmlObjectInfo( XmlObjectBase.XmlElementGroupType.Sequence, XmlObjectBase.XmlElementType.Element, "CategoryType", "http://www.zalrevel.com/Scenario", true, false, false)]
    public class CategoryType : Zalrevel.ScenarioFile.XmlCommonBase
    {
      /// <summary>
      /// Each flag and value pair works together: the flag says whether the attribute is present,
      /// and the field holds its value. Key and ColorIndex follow the same pattern.
      /// </summary>
      protected bool m_IsValidIconId = false;
      protected string m_IconId = "";

      protected bool m_IsValidKey = false;
      protected UInt32 m_Key = 0;

      protected bool m_IsValidColorIndex = false;
      protected UInt32 m_ColorIndex = 0;

      /// <summary>
      /// Mandatory element: Init always creates one, and the DisplayName setter passes any new
      /// value through Throw_IfPropertyIsNull before storing it.
      /// </summary>
      protected TranslatableStringType m_DisplayName;
      /// <summary>
      /// No setter replaces this collection, so callers add items to it rather than swapping it
      /// out.
      /// </summary>
      protected Zalrevel.ScenarioFile.XmlObjectCollection<ViewItemsType> m_ViewItemsCol;
      /// <summary>
      /// Optional element: null means it is absent.
      /// </summary>
      protected ReporterRoleIdsType m_ReporterRoleIds = null;

      public CategoryType()
      {
        _elementName = "CategoryType";
        Init();
      }
      public CategoryType( string elementName)
      {
        _elementName = elementName;
        Init();
      }

      protected override void Init()
      {

        Zalrevel.ScenarioFile.Registration.iRegistrationIndicator = 0;		// Force static constructor to run

        m_IconId = "";
        m_IsValidIconId = false;

        m_Key = 0;
        m_IsValidKey = false;

        m_ColorIndex = 0;
        m_IsValidColorIndex = false;

        // The name given here is the child's element name; the property setters re-stamp assigned
        // objects the same way through SetElementName.
        m_DisplayName = new TranslatableStringType("DisplayName");
        m_ViewItemsCol = new Zalrevel.ScenarioFile.XmlObjectCollection<ViewItemsType>("ViewItems", "", 0, -1,false);
        m_ReporterRoleIds = null;
      }

      public override object Clone()
      {
        // The element-name constructor runs Init, so ret already has its own display name and an
        // empty collection before the fields below are copied over it.
        CategoryType ret = new CategoryType(_elementName);

        ret.m_IconId = this.m_IconId;
        ret.m_IsValidIconId = this.m_IsValidIconId;

        ret.m_Key = this.m_Key;
        ret.m_IsValidKey = this.m_IsValidKey;

        ret.m_ColorIndex = this.m_ColorIndex;
        ret.m_IsValidColorIndex = this.m_IsValidColorIndex;

        // The display name that Init built on ret is dropped first, so ret ends up null only when
        // this instance's display name is null.
        ret.m_DisplayName = null;
        if (m_DisplayName != null)
          ret.m_DisplayName = (TranslatableStringType)m_DisplayName.Clone();

        // Each view item is cloned on its own and appended to ret's empty collection, so the copy
        // shares no children with the source.
        foreach (ViewItemsType oMember in m_ViewItemsCol)
          ret.m_ViewItemsCol.Add((ViewItemsType)oMember.Clone());

        ret.m_ReporterRoleIds = null;
        if (this.m_ReporterRoleIds != null)
          ret.m_ReporterRoleIds = (ReporterRoleIdsType)this.m_ReporterRoleIds.Clone();

       return ret;
      }

      protected override string TargetNamespace { get { return "http://www.zalrevel.com/Scenario"; } }

      /// <summary>
      /// Description:
      /// 
      /// Type: string
      /// </summary>
      [AttributeInfoPrimitiveAttribute( "IconId","","IsValidIconId", Conversions.ConversionType.type_string,null, WhitespaceUtils.WhitespaceRule.Preserve, "",-1,-1, "", "", "", "", -1,-1,-1,null)]
      public string IconId
      { 
        get 
        {
          // Reading an attribute that was never set throws instead of returning the empty default,
          // so callers should check IsValidIconId first.
          if (!m_IsValidIconId) throw new LtInvalidStateException("The Property IconId is not valid. Set IconIdValid = true");
          return m_IconId; 
        }
        set 
        {
          value = WhitespaceUtils.Preserve(value);
          // Assigning a value always marks it valid; a value cannot be stored while the flag stays
          // false.
          m_IsValidIconId = true;
          m_IconId = value;
          NotifyPropertyChanged("IconId");
        }
      }

      public bool IsValidIconId
      {
        get { return m_IsValidIconId; }
        set 
        {
          // A change of the flag always resets the value, so turning it off discards the icon id
          // and turning it back on exposes an empty string, not the earlier value. Setting the
          // flag to its current value does nothing, and no change notification is raised here.
          if (value != m_IsValidIconId)
          {
            m_IconId = "";
            m_IsValidIconId = value;
          }
        }
      }

      /// <summary>
      /// Description:
      /// 
      /// Type: UInt32
      /// </summary>
      [AttributeInfoPrimitiveAttribute( "Key","","IsValidKey", Conversions.ConversionType.type_ui4,null, WhitespaceUtils.WhitespaceRule.Collapse, "",-1,-1, "", "", "", "", -1,-1,-1,null)]
      public UInt32 Key
      { 
        get 
        {
          if (!m_IsValidKey) throw new LtInvalidStateException("The Property Key is not valid. Set KeyValid = true");
          return m_Key; 
        }
        set 
        {
          m_IsValidKey = true;
          m_Key = value;
          NotifyPropertyChanged("Key");
        }
      }

      public bool IsValidKey
      {
        get { return m_IsValidKey; }
        set 
        {
          // Same reset rule as the icon id. For example, after Key = 42, setting IsValidKey to
          // false and then to true makes Key read back as 0, not 42.
          if (value != m_IsValidKey)
          {
            m_Key = 0;
            m_IsValidKey = value;
          }
        }
      }

      /// <summary>
      /// Description:
      /// 
      /// Type: UInt32
      /// </summary>
      [AttributeInfoPrimitiveAttribute( "ColorIndex","","IsValidColorIndex", Conversions.ConversionType.type_ui4,null, WhitespaceUtils.WhitespaceRule.Collapse, "",-1,-1, "", "", "", "", -1,-1,-1,null)]
      public UInt32 ColorIndex
      { 
        get 
        {
          if (!m_IsValidColorIndex) throw new LtInvalidStateException("The Property ColorIndex is not valid. Set ColorIndexValid = true");
          return m_ColorIndex; 
        }
        set 
        {
          m_IsValidColorIndex = true;
          m_ColorIndex = value;
          NotifyPropertyChanged("ColorIndex");
        }
      }

      public bool IsValidColorIndex
      {
        get { return m_IsValidColorIndex; }
        set 
        {
          if (value != m_IsValidColorIndex)
          {
            m_ColorIndex = 0;
            m_IsValidColorIndex = value;
          }
        }
      }

      /// <summary>
      /// 
      /// Type: TranslatableStringType
      /// </summary>
      [ElementInfoSeqClsMndAttribute( "DisplayName", "", XmlObjectBase.XmlElementType.Element, typeof(TranslatableStringType), false)]
      public TranslatableStringType DisplayName
      { 
        get { return m_DisplayName; }
        set 
        {
          Throw_IfPropertyIsNull(value, "DisplayName");
          if (value != null)
            SetElementName(value, "DisplayName");
          m_DisplayName = value; 
          NotifyPropertyChanged("DisplayName");
        }
      }
      /// <summary>
      /// 
      /// Type: XmlObjectCollection<ViewItemsType>
      /// </summary>
        [ElementInfoSeqClsColAttribute("ViewItems", "", XmlObjectBase.XmlElementType.Element)]
        public Zalrevel.ScenarioFile.XmlObjectCollection<ViewItemsType> ViewItemsCol
      {
        // Only a getter exists, so the collection made in Init stays the same object for the
        // instance's whole life.
        get { return m_ViewItemsCol; }
    }
      /// <summary>
      /// 
      /// Type: ReporterRoleIdsType
      /// </summary>
      [ElementInfoSeqClsOptAttribute( "ReporterRoleIds", "", XmlObjectBase.XmlElementType.Element, typeof(ReporterRoleIdsType))]
      public ReporterRoleIdsType ReporterRoleIds
      { 
        get { return m_ReporterRoleIds; }
        set 
        {
          // Null removes the optional element. A non-null object is renamed to ReporterRoleIds
          // before it is stored, whatever element name it carried before, and a notification
          // follows in both cases.
          if (value == null)
            m_ReporterRoleIds = null;
          else
          {
            SetElementName(value, "ReporterRoleIds");
            m_ReporterRoleIds = value; 
          }
          NotifyPropertyChanged("ReporterRoleIds");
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
