/*
 * Models an event entry of a scenario as an XML-bindable object with an Id, optional text and
 * media attributes, Toggle and ShowMainEvent flags, and four optional child elements: keywords,
 * roles, instructor properties and a log message. Constructors set the element name and call Init,
 * which clears every field. Clone creates a fresh instance the same way, copies scalars and clones
 * each non-null child. Most optional attributes use a validity flag: assigning a value marks it
 * valid, changing the flag resets the value, and the getter throws while the flag is false.
 */
using System;
using System.Xml;
using LiquidTechnologies.Runtime;
using Zalrevel.ScenarioFile;
namespace Zalrevel.ScenarioFileLib
{
   /// <summary>
   /// The class attribute binds this type to the UnsetEventType element name and the scenario
   /// namespace used by the XML runtime.
   /// </summary>
   [XmlObjectInfo(XmlObjectBase.XmlElementGroupType.XmlElement, XmlObjectBase.XmlElementType.Independent, "UnsetEventType", "http://www.zalrevel.com/Scenario", true, true, false)]
   public class UnsetEventType: XmlCommonBase, IViewItemType, Zalrevel.ScenarioFileLib.IEventType
   {
      public UnsetEventType() { _elementName = "UnsetEventType"; Init(); }
      public UnsetEventType(string elementName) { _elementName = elementName; Init(); }

      /// <summary>
      /// Alias, Lang, Description, Key, MediaFileName, MediaHeight and MediaWidth all start
      /// invalid, so each throws on read until it is assigned. Toggle starts valid at false. Id,
      /// ShowMainEvent and the child elements have no flag: a new object reads Id as empty,
      /// ShowMainEvent as false and every child as null.
      /// </summary>
      protected override void Init()
      {
         Registration.iRegistrationIndicator = (int) 0;

         // Init properties
         m_Id = "";
         m_Alias = "";
         m_IsValidAlias = false;
         m_Lang = "";
         m_IsValidLang = false;
         m_Description = "";
         m_IsValidDescription = false;
         m_Key = 0;
         m_IsValidKey = false;
         m_MediaFileName = "";
         m_IsValidMediaFileName = false;
         m_MediaHeight = 0;
         m_IsValidMediaHeight = false;
         m_MediaWidth = 0;
         m_IsValidMediaWidth = false;
         m_Keywords = null;
         m_Roles = null;
         m_InstructorProperties = null;
         m_LogMessage = null;
         m_ShowMainEvent = false;
         m_Toggle = Conversions.booleanFromString("false", WhitespaceUtils.WhitespaceRule.Collapse);
         m_IsValidToggle = true;
      }

      /// <summary>
      /// Flags are copied as they are, so an unset Alias stays unset in the copy. Fields are
      /// written directly, so no notifications fire and SetElementName is not called on the cloned
      /// children.
      /// </summary>
      public override object Clone()
      {
         UnsetEventType c = new UnsetEventType(_elementName);
         c.m_Id = m_Id;
         c.m_Alias = m_Alias;
         c.m_IsValidAlias = m_IsValidAlias;
         c.m_Lang = m_Lang;
         c.m_IsValidLang = m_IsValidLang;
         c.m_Description = m_Description;
         c.m_IsValidDescription = m_IsValidDescription;
         c.m_Key = m_Key;
         c.m_IsValidKey = m_IsValidKey;
         c.m_MediaFileName = m_MediaFileName;
         c.m_IsValidMediaFileName = m_IsValidMediaFileName;
         c.m_MediaHeight = m_MediaHeight;
         c.m_IsValidMediaHeight = m_IsValidMediaHeight;
         c.m_MediaWidth = m_MediaWidth;
         c.m_IsValidMediaWidth = m_IsValidMediaWidth;
         // Each child field is nulled first and only replaced when the source has that child, so a
         // missing child stays missing in the copy.
         c.m_Keywords = null;
         if (m_Keywords != null) c.m_Keywords = (KeywordsType)m_Keywords.Clone();
         c.m_Roles = null;
         if (m_Roles != null) c.m_Roles = (RolesType)m_Roles.Clone();
         c.m_InstructorProperties = null;
         if (m_InstructorProperties != null) c.m_InstructorProperties = (InstructorPropertiesType)m_InstructorProperties.Clone();
         c.m_LogMessage = null;
         if (m_LogMessage != null) c.m_LogMessage = (TranslatableStringType)m_LogMessage.Clone();
         c.m_ShowMainEvent = m_ShowMainEvent;
         c.m_Toggle = m_Toggle;
         c.m_IsValidToggle = m_IsValidToggle;
         return c;
      }

      protected override string TargetNamespace { get { return "http://www.zalrevel.com/Scenario"; } }

      #region Properties
      // Id AttributeInfo:
      [AttributeInfoPrimitive("Id", "http://www.zalrevel.com/Scenario", Conversions.ConversionType.String, null, WhitespaceUtils.WhitespaceRule.Preserve, "", -1L, -1L, "", "", "", "", -1L, -1L, -1L, null)]
      public String Id
      {
         get 
         {
            return m_Id; 
         }

         set 
         {
   // Id has no validity flag. It is readable at any time and passes through
   // WhitespaceUtils.Preserve before it is stored.
   value = WhitespaceUtils.Preserve(value);
            m_Id = value;

            // The notification fires on every assignment, even when the new value equals the old
            // one.
            NotifyPropertyChanged("Id");
         }

      }

      // Alias AttributeInfo:
      [AttributeInfoPrimitive("Alias", "", "IsValidAlias", Conversions.ConversionType.String, null, WhitespaceUtils.WhitespaceRule.Preserve, "", -1L, -1L, "", "", "", "", -1L, -1L, -1L, null)]
      public String Alias
      {
         get 
         {
            // Alias starts invalid, so on a new object this throws LtInvalidStateException until a
            // value is assigned.
            if (!m_IsValidAlias) throw new LtInvalidStateException("The Property Alias is not valid. Set AliasValid = true");
            return m_Alias; 
         }

         set 
         {
   value = WhitespaceUtils.Preserve(value);
            // Assigning any string, including an empty one, makes Alias valid.
            m_IsValidAlias = true;
            m_Alias = value;

            NotifyPropertyChanged("Alias");
         }

      }

      public bool IsValidAlias
      {
         get  
         {
            return m_IsValidAlias;
         }

         set 
         {
            // A change of flag clears Alias to an empty string and raises no notification. For
            // example, Alias = "x", then IsValidAlias = false, then IsValidAlias = true leaves
            // Alias readable as "". Setting the flag to its current value does nothing.
            if (value != m_IsValidAlias)
            { 
               m_Alias = "";
               m_IsValidAlias = value;
            }
         }
      }


      // Lang AttributeInfo:
      [AttributeInfoPrimitive("Lang", "", "IsValidLang", Conversions.ConversionType.String, null, WhitespaceUtils.WhitespaceRule.Preserve, "", -1L, -1L, "", "", "", "", -1L, -1L, -1L, null)]
      public String Lang
      {
         get 
         {
            if (!m_IsValidLang) throw new LtInvalidStateException("The Property Lang is not valid. Set LangValid = true");
            return m_Lang; 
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
         get  
         {
            return m_IsValidLang;
         }

         set 
         {
            // Lang follows the same rule as IsValidAlias: any change of the flag clears it.
            if (value != m_IsValidLang)
            { 
               m_Lang = "";
               m_IsValidLang = value;
            }
         }
      }


      // Description AttributeInfo:
      [AttributeInfoPrimitive("Description", "", "IsValidDescription", Conversions.ConversionType.String, null, WhitespaceUtils.WhitespaceRule.Preserve, "", -1L, -1L, "", "", "", "", -1L, -1L, -1L, null)]
      public String Description
      {
         get 
         {
            if (!m_IsValidDescription) throw new LtInvalidStateException("The Property Description is not valid. Set DescriptionValid = true");
            return m_Description; 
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
         get  
         {
            return m_IsValidDescription;
         }

         set 
         {
            // Description follows the same rule: any change of the flag clears it.
            if (value != m_IsValidDescription)
            { 
               m_Description = "";
               m_IsValidDescription = value;
            }
         }
      }


      // Key AttributeInfo:
      [AttributeInfoPrimitive("Key", "", "IsValidKey", Conversions.ConversionType.ui4, null, WhitespaceUtils.WhitespaceRule.Collapse, "", -1L, -1L, "", "", "", "", -1L, -1L, -1L, null)]
      public UInt32 Key
      {
         get 
         {
            // Key, MediaHeight and MediaWidth are numeric attributes. Like the string attributes,
            // they start invalid and throw on read until assigned.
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
         get  
         {
            return m_IsValidKey;
         }

         set 
         {
            // Turning the flag on for a Key that was never assigned makes it readable as 0.
            if (value != m_IsValidKey)
            { 
               m_Key = 0;
               m_IsValidKey = value;
            }
         }
      }


      // MediaFileName AttributeInfo:
      [AttributeInfoPrimitive("MediaFileName", "", "IsValidMediaFileName", Conversions.ConversionType.String, null, WhitespaceUtils.WhitespaceRule.Preserve, "", -1L, -1L, "", "", "", "", -1L, -1L, -1L, null)]
      public String MediaFileName
      {
         get 
         {
            if (!m_IsValidMediaFileName) throw new LtInvalidStateException("The Property MediaFileName is not valid. Set MediaFileNameValid = true");
            return m_MediaFileName; 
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
         get  
         {
            return m_IsValidMediaFileName;
         }

         set 
         {
            // Clearing or restoring this flag empties MediaFileName.
            if (value != m_IsValidMediaFileName)
            { 
               m_MediaFileName = "";
               m_IsValidMediaFileName = value;
            }
         }
      }


      // MediaHeight AttributeInfo:
      [AttributeInfoPrimitive("MediaHeight", "", "IsValidMediaHeight", Conversions.ConversionType.ui4, null, WhitespaceUtils.WhitespaceRule.Collapse, "", -1L, -1L, "", "", "", "", -1L, -1L, -1L, null)]
      public UInt32 MediaHeight
      {
         get 
         {
            if (!m_IsValidMediaHeight) throw new LtInvalidStateException("The Property MediaHeight is not valid. Set MediaHeightValid = true");
            return m_MediaHeight; 
         }

         set 
         { 
            m_IsValidMediaHeight = true;
            m_MediaHeight = value;

            NotifyPropertyChanged("MediaHeight");
         }

      }

      public bool IsValidMediaHeight
      {
         get  
         {
            return m_IsValidMediaHeight;
         }

         set 
         {
            // MediaHeight and MediaWidth reset to 0 when their flags change, the same way as Key.
            if (value != m_IsValidMediaHeight)
            { 
               m_MediaHeight = 0;
               m_IsValidMediaHeight = value;
            }
         }
      }


      // MediaWidth AttributeInfo:
      [AttributeInfoPrimitive("MediaWidth", "", "IsValidMediaWidth", Conversions.ConversionType.ui4, null, WhitespaceUtils.WhitespaceRule.Collapse, "", -1L, -1L, "", "", "", "", -1L, -1L, -1L, null)]
      public UInt32 MediaWidth
      {
         get 
         {
            if (!m_IsValidMediaWidth) throw new LtInvalidStateException("The Property MediaWidth is not valid. Set MediaWidthValid = true");
            return m_MediaWidth; 
         }

         set 
         { 
            m_IsValidMediaWidth = true;
            m_MediaWidth = value;

            NotifyPropertyChanged("MediaWidth");
         }

      }

      public bool IsValidMediaWidth
      {
         get  
         {
            return m_IsValidMediaWidth;
         }

         set 
         {
            if (value != m_IsValidMediaWidth)
            { 
               m_MediaWidth = 0;
               m_IsValidMediaWidth = value;
            }
         }
      }


      // Keywords ElementInfo:
      [ElementInfoSeqClsOptAttribute("Keywords", "", XmlObjectBase.XmlElementType.Independent, typeof(KeywordsType))]
      public Zalrevel.ScenarioFileLib.KeywordsType Keywords
      {
         get 
         {
            return m_Keywords;
         }

         set 
         {
            // Assigning null removes the optional child. The notification below fires in both
            // branches.
            if (value == null) m_Keywords = null;
            else
            {
               // The object is passed to SetElementName with the name "Keywords" and then stored
               // by reference, not copied, so later changes made through the caller's reference
               // also show here.
               SetElementName(value, "Keywords");
               m_Keywords = value;
            }

            NotifyPropertyChanged("Keywords");
         }
      }

      // Roles ElementInfo:
      [ElementInfoSeqClsOptAttribute("Roles", "", XmlObjectBase.XmlElementType.Independent, typeof(RolesType))]
      public Zalrevel.ScenarioFileLib.RolesType Roles
      {
         get 
         {
            return m_Roles;
         }

         set 
         {
            if (value == null) m_Roles = null;
            else
            {
               // Roles follows the same pattern as Keywords: null clears the child, otherwise the
               // instance is passed to SetElementName with "Roles" and stored by reference.
               SetElementName(value, "Roles");
               m_Roles = value;
            }

            NotifyPropertyChanged("Roles");
         }
      }

      // InstructorProperties ElementInfo:
      [ElementInfoSeqClsOptAttribute("InstructorProperties", "", XmlObjectBase.XmlElementType.Independent, typeof(InstructorPropertiesType))]
      public Zalrevel.ScenarioFileLib.InstructorPropertiesType InstructorProperties
      {
         get 
         {
            return m_InstructorProperties;
         }

         set 
         {
            if (value == null) m_InstructorProperties = null;
            else
            {
               // InstructorProperties follows the same pattern, using the element name
               // "InstructorProperties".
               SetElementName(value, "InstructorProperties");
               m_InstructorProperties = value;
            }

            NotifyPropertyChanged("InstructorProperties");
         }
      }

      // LogMessage ElementInfo:
      [ElementInfoSeqClsOptAttribute("LogMessage", "", XmlObjectBase.XmlElementType.Independent, typeof(TranslatableStringType))]
      public Zalrevel.ScenarioFileLib.TranslatableStringType LogMessage
      {
         get 
         {
            return m_LogMessage;
         }

         set 
         {
            if (value == null) m_LogMessage = null;
            else
            {
               // LogMessage follows the same pattern, using the element name "LogMessage".
               SetElementName(value, "LogMessage");
               m_LogMessage = value;
            }

            NotifyPropertyChanged("LogMessage");
         }
      }

      // ShowMainEvent AttributeInfo:
      [AttributeInfoPrimitive("ShowMainEvent", "", Conversions.ConversionType.boolean, null, WhitespaceUtils.WhitespaceRule.Collapse, "", -1L, -1L, "", "", "", "", -1L, -1L, -1L, null)]
      public Boolean ShowMainEvent
      {
         get 
         {
            // ShowMainEvent has no validity flag and reads false until it is set.
            return m_ShowMainEvent; 
         }

         set 
         { 
            m_ShowMainEvent = value;

            NotifyPropertyChanged("ShowMainEvent");
         }

      }

      // Toggle AttributeInfo:
      [AttributeInfoPrimitive("Toggle", "", "IsValidToggle", Conversions.ConversionType.boolean, null, WhitespaceUtils.WhitespaceRule.Collapse, "", -1L, -1L, "", "", "", "", -1L, -1L, -1L, "false")]
      public Boolean Toggle
      {
         get 
         {
            // Toggle starts valid at false, so it only throws after IsValidToggle has been
            // cleared.
            if (!m_IsValidToggle) throw new LtInvalidStateException("The Property Toggle is not valid. Set ToggleValid = true");
            return m_Toggle; 
         }

         set 
         { 
            m_IsValidToggle = true;
            m_Toggle = value;

            NotifyPropertyChanged("Toggle");
         }

      }

      public bool IsValidToggle
      {
         get  
         {
            return m_IsValidToggle;
         }

         set 
         {
            // A change of flag resets Toggle to false, parsed from the same string that Init uses.
            if (value != m_IsValidToggle)
            { 
               m_Toggle = Conversions.booleanFromString("false", WhitespaceUtils.WhitespaceRule.Collapse);;
               m_IsValidToggle = value;
            }
         }
      }
      #endregion

      #region XmlObjectInterface Members

      /// <summary>
      /// Returns the same namespace string as TargetNamespace.
      /// </summary>
      public override string Namespace { get { return "http://www.zalrevel.com/Scenario"; } }

      public override XmlObjectBase GetBase() { return this; }

      #endregion

      #region Model
      /// <summary>
      /// Each m_IsValid flag guards the value field declared right after it. Id, ShowMainEvent and
      /// the child fields have no flag.
      /// </summary>
      protected  string m_Id;
      protected  bool m_IsValidAlias;
      protected  string m_Alias;
      protected  bool m_IsValidLang;
      protected  string m_Lang;
      protected  bool m_IsValidDescription;
      protected  string m_Description;
      protected  bool m_IsValidKey;
      protected  uint m_Key;
      protected  bool m_IsValidMediaFileName;
      protected  string m_MediaFileName;
      protected  bool m_IsValidMediaHeight;
      protected  uint m_MediaHeight;
      protected  bool m_IsValidMediaWidth;
      protected  uint m_MediaWidth;
      protected  Zalrevel.ScenarioFileLib.KeywordsType m_Keywords;
      protected  Zalrevel.ScenarioFileLib.RolesType m_Roles;
      protected  Zalrevel.ScenarioFileLib.InstructorPropertiesType m_InstructorProperties;
      protected  Zalrevel.ScenarioFileLib.TranslatableStringType m_LogMessage;
      protected  bool m_ShowMainEvent;
      protected  bool m_IsValidToggle;
      protected  bool m_Toggle;
      #endregion

   }
}
