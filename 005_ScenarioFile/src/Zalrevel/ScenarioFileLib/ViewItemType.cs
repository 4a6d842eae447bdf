/*
 * Holds one view item of a scenario document as an object that is read from and written to XML
 * through the attribute metadata on its properties. Each optional primitive attribute pairs a
 * value field with an IsValid flag: setting the value raises the flag, reading it while the flag
 * is down throws, and changing the flag resets the value to its empty default. Id has no flag and
 * can always be read. Three optional child elements are held by reference and renamed when
 * assigned, and Clone copies the primitives and clones each child that is present.
 */
namespace Zalrevel.ScenarioFileLib {
using System;
using System.ComponentModel;
using LiquidTechnologies.Runtime;
using LiquidTechnologies.Runtime.Serialization;
using static LiquidTechnologies.Runtime.Conversions;
using Zalrevel.ScenarioFile;

  [XmlObjectInfo(XmlObjectBase.XmlElementGroupType.Sequence, XmlObjectBase.XmlElementType.Complex, "ViewItemType", Namespace="http://www.zalrevel.com/Scenario", OptionalElementsExist=true, UnorderedContentExists=true, MixedContentExists=false)]
  public class ViewItemType : XmlCommonBase, IViewItemType
  {
    /// <summary>
    /// Id has no validity flag, so it starts as an empty string and is read without a check.
    /// </summary>
    protected string m_Id;
    /// <summary>
    /// Each m_IsValidX flag guards the field after it; while the flag is false, the matching
    /// property getter throws LtInvalidStateException.
    /// </summary>
    protected bool m_IsValidAlias;
    protected string m_Alias;
    protected bool m_IsValidLang;
    protected string m_Lang;
    protected bool m_IsValidDescription;
    protected string m_Description;
    protected bool m_IsValidKey;
    protected uint m_Key;
    protected bool m_IsValidMediaFileName;
    protected string m_MediaFileName;
    protected bool m_IsValidMediaHeight;
    protected uint m_MediaHeight;
    protected bool m_IsValidMediaWidth;
    protected uint m_MediaWidth;
    /// <summary>
    /// Child elements have no flags: null means the element is absent.
    /// </summary>
    protected KeywordsType m_Keywords;
    protected RolesType m_Roles;
    protected InstructorPropertiesType m_InstructorProperties;
  
    /// <summary>
    /// Uses the type name as the element name; the other constructor lets a parent store the object
    /// under a different tag, and Clone uses it to keep the copy's name.
    /// </summary>
    public ViewItemType()
    {
      _elementName = "ViewItemType";
      Init();
    }
  
    public ViewItemType(string elementName)
    {
       _elementName = elementName;
       Init();
    }
    
    /// <summary>
    /// Puts every field in its absent state: empty strings, zero numbers, lowered flags and null
    /// children. Both constructors call it, so a new object reports no optional attribute as set.
    /// </summary>
    protected override void Init()
    {
      Registration.iRegistrationIndicator = (int)0;
      
      m_Id = "";   			
      m_Alias = "";   
      m_IsValidAlias = false;
      m_Lang = "";   
      m_IsValidLang = false;
      m_Description = "";   
      m_IsValidDescription = false;
      m_Key = 	 0;
      m_IsValidKey = false;
      m_MediaFileName = "";   
      m_IsValidMediaFileName = false;
      m_MediaHeight = 	 0;
      m_IsValidMediaHeight = false;
      m_MediaWidth = 	 0;
      m_IsValidMediaWidth = false;
      
      m_Keywords = null;   
      m_Roles = null;   
      m_InstructorProperties = null;   
      
    }
    /// <summary>
    /// Strings and uints are assigned directly, but each non-null child is cloned, so edits to the
    /// copy's Keywords, Roles or InstructorProperties do not reach this object.
    /// </summary>
    public override System.Object Clone()
    {
      ViewItemType obj = new ViewItemType(_elementName);
      obj.m_Id = m_Id;
      obj.m_Alias = m_Alias;
      obj.m_IsValidAlias = m_IsValidAlias;
      obj.m_Lang = m_Lang;
      obj.m_IsValidLang = m_IsValidLang;
      obj.m_Description = m_Description;
      obj.m_IsValidDescription = m_IsValidDescription;
      obj.m_Key = m_Key;
      obj.m_IsValidKey = m_IsValidKey;
      obj.m_MediaFileName = m_MediaFileName;
      obj.m_IsValidMediaFileName = m_IsValidMediaFileName;
      obj.m_MediaHeight = m_MediaHeight;
      obj.m_IsValidMediaHeight = m_IsValidMediaHeight;
      obj.m_MediaWidth = m_MediaWidth;
      obj.m_IsValidMediaWidth = m_IsValidMediaWidth;
      obj.m_Keywords = null;
      if (m_Keywords != null)
         obj.m_Keywords = (KeywordsType) m_Keywords.Clone();

      obj.m_Roles = null;
      if (m_Roles != null)
         obj.m_Roles = (RolesType) m_Roles.Clone();

      obj.m_InstructorProperties = null;
      if (m_InstructorProperties != null)
         obj.m_InstructorProperties = (InstructorPropertiesType) m_InstructorProperties.Clone();
      return obj;
    }

    /// <summary>
    /// Returns the same namespace literal as the class metadata and the public Namespace property,
    /// so all three must change together.
    /// </summary>
    protected override string TargetNamespace { get { return "http://www.zalrevel.com/Scenario"; } }

    [AttributeInfoPrimitive("Id", "http://www.zalrevel.com/Scenario", Conversions.ConversionType.String, null, WhitespaceUtils.WhitespaceRule.Preserve, "", (long)(-1), (long)(-1), "", "", "", "", (long)(-1), (long)(-1), (long)(-1), null)]
    public string Id
    {
      get { return m_Id;  }
      set 
      {
         // The value passes through the Preserve whitespace rule, which is also declared in the
         // metadata above, before it is stored and the change is announced.
         value = WhitespaceUtils.Preserve(value);
         m_Id = value;
         
         NotifyPropertyChanged("Id"); 
      }
    }
    
    [AttributeInfoPrimitive("Alias", "", "IsValidAlias", Conversions.ConversionType.String, null, WhitespaceUtils.WhitespaceRule.Preserve, "", (long)(-1), (long)(-1), "", "", "", "", (long)(-1), (long)(-1), (long)(-1), null)]
    public string Alias
    {
      get
      {
        // Reading before any value is set, or after IsValidAlias has been lowered, throws instead
        // of returning the empty default.
        if (!m_IsValidAlias) throw new LtInvalidStateException("The Property Alias is not valid. Set AliasValid = true"); return m_Alias;
      }
      set
      {
        value = WhitespaceUtils.Preserve(value);
        // Assigning any value, including an empty string, marks the attribute present.
        m_IsValidAlias = true;
        m_Alias = value;
        NotifyPropertyChanged("Alias");
      }
    }

    /// <summary>
    /// The value is reset to an empty string only when the flag actually changes. For example,
    /// after Alias = "x", setting IsValidAlias = false empties the value, and setting it back to
    /// true makes Alias read as "" rather than "x". Setting true while the flag is already true
    /// keeps "x". The flag setter raises no change notification.
    /// </summary>
    public bool IsValidAlias
    {
      get { return m_IsValidAlias; }
      set
      {
        if (value != m_IsValidAlias)
        {
          m_Alias = "";
          m_IsValidAlias = value;
        }
      }
    }
    
    [AttributeInfoPrimitive("Lang", "", "IsValidLang", Conversions.ConversionType.String, null, WhitespaceUtils.WhitespaceRule.Preserve, "", (long)(-1), (long)(-1), "", "", "", "", (long)(-1), (long)(-1), (long)(-1), null)]
    public string Lang
    {
      get
      {
        if (!m_IsValidLang) throw new LtInvalidStateException("The Property Lang is not valid. Set LangValid = true"); return m_Lang;
      }
      set
      {
        value = WhitespaceUtils.Preserve(value);
        m_IsValidLang = true;
        m_Lang = value;
        NotifyPropertyChanged("Lang");
      }
    }

    public bool IsValidLang
    {
      get { return m_IsValidLang; }
      set
      {
        if (value != m_IsValidLang)
        {
          m_Lang = "";
          m_IsValidLang = value;
        }
      }
    }
    
    [AttributeInfoPrimitive("Description", "", "IsValidDescription", Conversions.ConversionType.String, null, WhitespaceUtils.WhitespaceRule.Preserve, "", (long)(-1), (long)(-1), "", "", "", "", (long)(-1), (long)(-1), (long)(-1), null)]
    public string Description
    {
      get
      {
        if (!m_IsValidDescription) throw new LtInvalidStateException("The Property Description is not valid. Set DescriptionValid = true"); return m_Description;
      }
      set
      {
        value = WhitespaceUtils.Preserve(value);
        m_IsValidDescription = true;
        m_Description = value;
        NotifyPropertyChanged("Description");
      }
    }

    public bool IsValidDescription
    {
      get { return m_IsValidDescription; }
      set
      {
        if (value != m_IsValidDescription)
        {
          m_Description = "";
          m_IsValidDescription = value;
        }
      }
    }
    
    /// <summary>
    /// Key, MediaHeight and MediaWidth follow the same flag pattern as the string attributes. They
    /// use zero as the reset value and a Collapse whitespace rule in their metadata.
    /// </summary>
    [AttributeInfoPrimitive("Key", "", "IsValidKey", Conversions.ConversionType.Integer, null, WhitespaceUtils.WhitespaceRule.Collapse, "", (long)(-1), (long)(-1), "", "", "", "", (long)(-1), (long)(-1), (long)(-1), null)]
    public uint Key
    {
      get { if (!m_IsValidKey) throw new LtInvalidStateException("The Property Key is not valid. Set KeyValid = true"); return m_Key; }
      set { m_IsValidKey = true; m_Key = value; NotifyPropertyChanged("Key"); }
    }

    public bool IsValidKey
    {
      get { return m_IsValidKey; }
      // Toggling the flag either way zeroes the key. For example, Key = 7 followed by IsValidKey =
      // false leaves 0 and a throwing getter.
      set { if (value != m_IsValidKey) { m_Key = 0; m_IsValidKey = value; } }
    }
    
    [AttributeInfoPrimitive("MediaFileName", "", "IsValidMediaFileName", Conversions.ConversionType.String, null, WhitespaceUtils.WhitespaceRule.Preserve, "", (long)(-1), (long)(-1), "", "", "", "", (long)(-1), (long)(-1), (long)(-1), null)]
    public string MediaFileName
    {
      get
      {
        if (!m_IsValidMediaFileName) throw new LtInvalidStateException("The Property MediaFileName is not valid. Set MediaFileNameValid = true"); return m_MediaFileName;
      }
      set
      {
        value = WhitespaceUtils.Preserve(value);
        m_IsValidMediaFileName = true;
        m_MediaFileName = value;
        NotifyPropertyChanged("MediaFileName");
      }
    }

    public bool IsValidMediaFileName
    {
      get { return m_IsValidMediaFileName; }
      set
      {
        if (value != m_IsValidMediaFileName)
        {
          m_MediaFileName = "";
          m_IsValidMediaFileName = value;
        }
      }
    }
    
    [AttributeInfoPrimitive("MediaHeight", "", "IsValidMediaHeight", Conversions.ConversionType.Integer, null, WhitespaceUtils.WhitespaceRule.Collapse, "", (long)(-1), (long)(-1), "", "", "", "", (long)(-1), (long)(-1), (long)(-1), null)]
    public uint MediaHeight
    {
      get { if (!m_IsValidMediaHeight) throw new LtInvalidStateException("The Property MediaHeight is not valid. Set MediaHeightValid = true"); return m_MediaHeight; }
      set { m_IsValidMediaHeight = true; m_MediaHeight = value; NotifyPropertyChanged("MediaHeight"); }
    }

    public bool IsValidMediaHeight
    {
      get { return m_IsValidMediaHeight; }
      set { if (value != m_IsValidMediaHeight) { m_MediaHeight = 0; m_IsValidMediaHeight = value; } }
    }
    
    [AttributeInfoPrimitive("MediaWidth", "", "IsValidMediaWidth", Conversions.ConversionType.Integer, null, WhitespaceUtils.WhitespaceRule.Collapse, "", (long)(-1), (long)(-1), "", "", "", "", (long)(-1), (long)(-1), (long)(-1), null)]
    public uint MediaWidth
    {
      get { if (!m_IsValidMediaWidth) throw new LtInvalidStateException("The Property MediaWidth is not valid. Set MediaWidthValid = true"); return m_MediaWidth; }
      set { m_IsValidMediaWidth = true; m_MediaWidth = value; NotifyPropertyChanged("MediaWidth"); }
    }

    public bool IsValidMediaWidth
    {
      get { return m_IsValidMediaWidth; }
      set { if (value != m_IsValidMediaWidth) { m_MediaWidth = 0; m_IsValidMediaWidth = value; } }
    }
    /// <summary>
    /// Assigning null removes the element. A non-null child is first given the element name
    /// Keywords, so it is tagged that way whatever name it had before. It is then stored by
    /// reference, so later edits through the caller's reference show up here.
    /// </summary>
    [ElementInfoSeqClsOpt("Keywords", "", XmlObjectBase.XmlElementType.Complex, typeof(KeywordsType))]
    public KeywordsType Keywords
    {
      get
      {
        return m_Keywords;
      }
      set
      {
        if (value == null)
          m_Keywords = null;
        else
        {
          SetElementName(value, "Keywords");
          m_Keywords = value;
        }
        NotifyPropertyChanged("Keywords");
      }
    }
    /// <summary>
    /// Follows the same assignment rules as Keywords, with the element name Roles.
    /// </summary>
    [ElementInfoSeqClsOpt("Roles", "", XmlObjectBase.XmlElementType.Complex, typeof(RolesType))]
    public RolesType Roles
    {
      get
      {
        return m_Roles;
      }
      set
      {
        if (value == null)
          m_Roles = null;
        else
        {
          SetElementName(value, "Roles");
          m_Roles = value;
        }
        NotifyPropertyChanged("Roles");
      }
    }
    /// <summary>
    /// Follows the same rules again, with the element name InstructorProperties. The notification
    /// fires for null and non-null values alike.
    /// </summary>
    [ElementInfoSeqClsOpt("InstructorProperties", "", XmlObjectBase.XmlElementType.Complex, typeof(InstructorPropertiesType))]
    public InstructorPropertiesType InstructorProperties
    {
      get
      {
        return m_InstructorProperties;
      }
      set
      {
        if (value == null)
          m_InstructorProperties = null;
        else
        {
          SetElementName(value, "InstructorProperties");
          m_InstructorProperties = value;
        }
        NotifyPropertyChanged("InstructorProperties");
      }
    }

    public override string Namespace { get { return "http://www.zalrevel.com/Scenario"; } }
    public override XmlObjectBase GetBase() { return this; }
  }
}
