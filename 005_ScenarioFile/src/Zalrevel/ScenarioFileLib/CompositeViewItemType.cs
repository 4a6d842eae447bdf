/*
 * Holds one composite view item of a scenario as an object that the XML runtime can read and
 * write: string and number attributes, an enum type, a flag and several child elements. Each
 * optional attribute pairs a value field with an m_IsValid flag. Its getter throws until the value
 * is set, and clearing the flag puts the default back. Optional children are plain references that
 * may be null, while ViewItems always holds a child from construction on. Init puts every field
 * into its default state without change notifications, and Clone builds a deep copy through the
 * same constructor path.
 */
using LiquidTechnologies.Runtime;
using Zalrevel.ScenarioFile;
using System.ComponentModel;
using System.Xml.Schema;
using System.Xml.Serialization;

namespace Zalrevel.ScenarioFileLib
{
    /// <summary>
    /// Maps the class to the element name "CompositeViewItemType" in the scenario namespace, and
    /// implements IViewItemType so it can stand in wherever that interface is used.
    /// </summary>
    [XmlObjectInfoAttribute(XmlObjectBase.XmlElementGroupType.None, XmlObjectBase.XmlElementType.Class, "CompositeViewItemType", "http://www.zalrevel.com/Scenario", true, true, false)]
    public class CompositeViewItemType : XmlCommonBase, IViewItemType
    {
        
        
        /// <summary>
        /// Both constructors set _elementName first and then call Init, so a new object always
        /// starts in the same default state whatever name it carries.
        /// </summary>
        public CompositeViewItemType()
        {
            this._elementName = "CompositeViewItemType";
            this.Init();
        }
        
        /// <summary>
        /// Lets a parent or Clone give the object the element name it is stored under, such as
        /// "ViewItems" for the child created in Init.
        /// </summary>
        public CompositeViewItemType(string elementName)
        {
            this._elementName = elementName;
            this.Init();
        }
        
        /// <summary>
        /// Resets every field: the optional attributes to empty or 0 with their flags false,
        /// ShowAsSimple to a valid false, optional children to null and ViewItems to a fresh child.
        /// </summary>
        protected override void Init()
        {
            Registration.iRegistrationIndicator = 0;
			// Set direct member to avoid notifying 
            this.m_Id = "";
			// Set direct member to avoid notifying 
            this.m_Alias = "";
            // With the flag false, reading Alias throws LtInvalidStateException until a value is
            // assigned.
            this.m_IsValidAlias = false;
			// Set direct member to avoid notifying 
            this.m_Lang = "";
            this.m_IsValidLang = false;
			// Set direct member to avoid notifying 
            this.m_Description = "";
            this.m_IsValidDescription = false;
			// Set direct member to avoid notifying 
            this.m_Key = 0;
            this.m_IsValidKey = false;
			// Set direct member to avoid notifying 
            this.m_MediaFileName = "";
            this.m_IsValidMediaFileName = false;
			// Set direct member to avoid notifying 
            this.m_MediaHeight = 0;
            this.m_IsValidMediaHeight = false;
			// Set direct member to avoid notifying 
            this.m_MediaWidth = 0;
            this.m_IsValidMediaWidth = false;
			// Set direct member to avoid notifying 
            this.m_Keywords = null;
			// Set direct member to avoid notifying 
            this.m_Roles = null;
			// Set direct member to avoid notifying 
            this.m_InstructorProperties = null;
			// Set direct member to avoid notifying 
            this.m_CompositeType = Enumerations.CompositeTypeEnum.CHECKBOX;
			// Set direct member to avoid notifying 
            this.m_ShowAsSimple = Conversions.booleanFromString("false", WhitespaceUtils.WhitespaceRule.CollapseToSingle);
            // Unlike the other optional attributes, ShowAsSimple starts valid, so its getter works
            // on a new object and returns the parsed "false" default that its attribute also
            // declares.
            this.m_IsValidShowAsSimple = true;
			// Set direct member to avoid notifying 
            this.m_ViewItems = new CompositeSubEventsType("ViewItems");
			// Set direct member to avoid notifying 
            this.m_Explanation = null;
        }
        
        
        /// <summary>
        /// Returns a deep copy. Scalar fields and validity flags are copied directly, and each
        /// child object is copied through its own Clone, so the copy and the original share no
        /// child objects.
        /// </summary>
        public override object Clone()
        {
            // The constructor runs Init, so the clone first gets defaults, including a new
            // ViewItems child, and the assignments below then replace them.
            CompositeViewItemType clone = new CompositeViewItemType(this._elementName);
		// Set direct member to avoid notifying 
            clone.m_Id = this.m_Id;
		// Set direct member to avoid notifying 
            clone.m_Alias = this.m_Alias;
            // Validity flags are copied with their values, so the clone throws on the same unset
            // properties as the original.
            clone.m_IsValidAlias = this.m_IsValidAlias;
		// Set direct member to avoid notifying 
            clone.m_Lang = this.m_Lang;
            clone.m_IsValidLang = this.m_IsValidLang;
		// Set direct member to avoid notifying 
            clone.m_Description = this.m_Description;
            clone.m_IsValidDescription = this.m_IsValidDescription;
		// Set direct member to avoid notifying 
            clone.m_Key = this.m_Key;
            clone.m_IsValidKey = this.m_IsValidKey;
		// Set direct member to avoid notifying 
            clone.m_MediaFileName = this.m_MediaFileName;
            clone.m_IsValidMediaFileName = this.m_IsValidMediaFileName;
		// Set direct member to avoid notifying 
            clone.m_MediaHeight = this.m_MediaHeight;
            clone.m_IsValidMediaHeight = this.m_IsValidMediaHeight;
		// Set direct member to avoid notifying 
            clone.m_MediaWidth = this.m_MediaWidth;
            clone.m_IsValidMediaWidth = this.m_IsValidMediaWidth;
		// Set direct member to avoid notifying 
            clone.m_Keywords = null;
            // A null child stays null in the clone; otherwise the clone gets its own copy, so
            // edits to the clone's Keywords leave the original untouched.
            if ((this.m_Keywords != null))
            {
                clone.m_Keywords = ((KeywordsType)(this.m_Keywords).Clone());
            }
		// Set direct member to avoid notifying 
            clone.m_Roles = null;
            if ((this.m_Roles != null))
            {
                clone.m_Roles = ((RolesType)(this.m_Roles).Clone());
            }
		// Set direct member to avoid notifying 
            clone.m_InstructorProperties = null;
            if ((this.m_InstructorProperties != null))
            {
                clone.m_InstructorProperties = ((InstructorPropertiesType)(this.m_InstructorProperties).Clone());
            }
		// Set direct member to avoid notifying 
            clone.m_CompositeType = this.m_CompositeType;
		// Set direct member to avoid notifying 
            clone.m_ShowAsSimple = this.m_ShowAsSimple;
            clone.m_IsValidShowAsSimple = this.m_IsValidShowAsSimple;
		// Set direct member to avoid notifying 
            clone.m_ViewItems = null;
            // This replaces the ViewItems child that Init created for the clone with a copy of the
            // source's child.
            if ((this.m_ViewItems != null))
            {
                clone.m_ViewItems = ((CompositeSubEventsType)(this.m_ViewItems).Clone());
            }
		// Set direct member to avoid notifying 
            clone.m_Explanation = null;
            if ((this.m_Explanation != null))
            {
                clone.m_Explanation = ((TranslatableStringType)(this.m_Explanation).Clone());
            }
            return clone;
        }
        
        /// <summary>
        /// Gives the scenario namespace URI to the base class; Namespace below returns the same
        /// value publicly.
        /// </summary>
        protected override string TargetNamespace
        {
            get
            {
                return "http://www.zalrevel.com/Scenario";
            }
        }
        
        /// <summary>
        /// Id has no validity flag, so it can always be read and is "" until assigned.
        /// </summary>
        protected string m_Id;
        
        /// <summary>
        /// Each m_IsValid flag guards the value field declared just after it. While the flag is
        /// false, the value is kept at its default ("" or 0) and the public getter throws.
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
        /// The optional child elements are null when absent; their getters return null rather than
        /// throwing.
        /// </summary>
        protected KeywordsType m_Keywords;
        
        protected RolesType m_Roles;
        
        protected InstructorPropertiesType m_InstructorProperties;
        
        /// <summary>
        /// The enum has no validity flag, so it is always readable and defaults to CHECKBOX.
        /// </summary>
        protected Enumerations.CompositeTypeEnum m_CompositeType;
        
        protected bool m_IsValidShowAsSimple;
        
        protected bool m_ShowAsSimple;
        
        protected CompositeSubEventsType m_ViewItems;
        
        protected TranslatableStringType m_Explanation;
        
        /// <summary>
        /// The Id attribute info carries the scenario namespace, while the other attributes of this
        /// class pass an empty namespace.
        /// </summary>
        [
            AttributeInfoPrimitiveAttribute("Id", "http://www.zalrevel.com/Scenario", Conversions.ConversionType.DtString, null, WhitespaceUtils.WhitespaceRule.Preserve, "", -1, -1, "", "", "", "", -1, -1, -1, null)]
        public string Id
        {
            get
            {
                return this.m_Id;
            }
            set
            {
                // 'property' validator pattern. See base class (XmlObjectBase) for more details.
                value = WhitespaceUtils.Preserve(value);
                // The value is stored after WhitespaceUtils.Preserve and before the change
                // notification, so listeners see the new value.
                this.m_Id = value;
                this.NotifyPropertyChanged("Id");
            }
        }

        /// <summary>
        /// Optional string attribute. Example: after Alias = "north", the getter returns "north";
        /// on a new object, the getter throws because m_IsValidAlias is false.
        /// </summary>
        [
    AttributeInfoPrimitiveAttribute("Alias", "", "IsValidAlias", Conversions.ConversionType.DtString, null, WhitespaceUtils.WhitespaceRule.Preserve, "", -1, -1, "", "", "", "", -1, -1, -1, null)]
        public string Alias
        {
            get
            {
                if ((!this.m_IsValidAlias))
                {
                    throw new LtInvalidStateException("The Property Alias is not valid. Set AliasValid = true");
                }
                return this.m_Alias;
            }
            set
            {
                // 'property' validator pattern. See base class (XmlObjectBase) for more details.
                value = WhitespaceUtils.Preserve(value);
                // Assigning any value, even "", marks the attribute as present.
                this.m_IsValidAlias = true;
                this.m_Alias = value;
                this.NotifyPropertyChanged("Alias");
            }
        }
        
        /// <summary>
        /// The setter acts only when the flag really changes, and it raises no notification.
        /// Example: with Alias "north", setting IsValidAlias = false stores "" and false; setting
        /// it back to true leaves Alias as "", not "north".
        /// </summary>
        public bool IsValidAlias
        {
            get
            {
                return this.m_IsValidAlias;
            }
            set
            {
                if ((value != this.m_IsValidAlias))
                {
                    // Set direct member to avoid notifying 
                    this.m_Alias = "";
                    this.m_IsValidAlias = value;
                }
            }
        }

        /// <summary>
        /// Follows the same pattern as Alias: reading throws until a value is set, and the setter
        /// keeps whitespace as given.
        /// </summary>
        [
    AttributeInfoPrimitiveAttribute("Lang", "", "IsValidLang", Conversions.ConversionType.DtString, null, WhitespaceUtils.WhitespaceRule.Preserve, "", -1, -1, "", "", "", "", -1, -1, -1, null)]
        public string Lang
        {
            get
            {
                if ((!this.m_IsValidLang))
                {
                    throw new LtInvalidStateException("The Property Lang is not valid. Set LangValid = true");
                }
                return this.m_Lang;
            }
            set
            {
                // 'property' validator pattern. See base class (XmlObjectBase) for more details.
                value = WhitespaceUtils.Preserve(value);
                this.m_IsValidLang = true;
                this.m_Lang = value;
                this.NotifyPropertyChanged("Lang");
            }
        }
        
        /// <summary>
        /// Turning the flag on or off resets Lang to "", so a value cleared this way cannot be
        /// brought back.
        /// </summary>
        public bool IsValidLang
        {
            get
            {
                return this.m_IsValidLang;
            }
            set
            {
                if ((value != this.m_IsValidLang))
                {
                    // Set direct member to avoid notifying 
                    this.m_Lang = "";
                    this.m_IsValidLang = value;
                }
            }
        }

        /// <summary>
        /// Follows the same optional-string pattern as Alias for the Description attribute.
        /// </summary>
        [
    AttributeInfoPrimitiveAttribute("Description", "", "IsValidDescription", Conversions.ConversionType.DtString, null, WhitespaceUtils.WhitespaceRule.Preserve, "", -1, -1, "", "", "", "", -1, -1, -1, null)]
        public string Description
        {
            get
            {
                if ((!this.m_IsValidDescription))
                {
                    throw new LtInvalidStateException("The Property Description is not valid. Set DescriptionValid = true");
                }
                return this.m_Description;
            }
            set
            {
                // 'property' validator pattern. See base class (XmlObjectBase) for more details.
                value = WhitespaceUtils.Preserve(value);
                this.m_IsValidDescription = true;
                this.m_Description = value;
                this.NotifyPropertyChanged("Description");
            }
        }
        
        /// <summary>
        /// A change of flag in either direction empties the stored Description.
        /// </summary>
        public bool IsValidDescription
        {
            get
            {
                return this.m_IsValidDescription;
            }
            set
            {
                if ((value != this.m_IsValidDescription))
                {
                    // Set direct member to avoid notifying 
                    this.m_Description = "";
                    this.m_IsValidDescription = value;
                }
            }
        }

        /// <summary>
        /// Optional unsigned attribute. The setter accepts any uint, with no whitespace step, and 0
        /// is a real value here, told apart from unset only by m_IsValidKey.
        /// </summary>
        [
    AttributeInfoPrimitiveAttribute("Key", "", "IsValidKey", Conversions.ConversionType.DtUi4, null, WhitespaceUtils.WhitespaceRule.CollapseToSingle, "", -1, -1, "", "", "", "", -1, -1, -1, null)]
        public uint Key
        {
            get
            {
                if ((!this.m_IsValidKey))
                {
                    throw new LtInvalidStateException("The Property Key is not valid. Set KeyValid = true");
                }
                return this.m_Key;
            }
            set
            {
                this.m_IsValidKey = true;
                this.m_Key = value;
                this.NotifyPropertyChanged("Key");
            }
        }
        
        /// <summary>
        /// A change of flag resets Key to 0. Example: Key = 7, then IsValidKey = false and back to
        /// true, gives Key == 0.
        /// </summary>
        public bool IsValidKey
        {
            get
            {
                return this.m_IsValidKey;
            }
            set
            {
                if ((value != this.m_IsValidKey))
                {
                    // Set direct member to avoid notifying 
                    this.m_Key = 0;
                    this.m_IsValidKey = value;
                }
            }
        }

        /// <summary>
        /// Follows the same optional-string pattern as Alias; the file name is stored as given
        /// after WhitespaceUtils.Preserve.
        /// </summary>
        [
    AttributeInfoPrimitiveAttribute("MediaFileName", "", "IsValidMediaFileName", Conversions.ConversionType.DtString, null, WhitespaceUtils.WhitespaceRule.Preserve, "", -1, -1, "", "", "", "", -1, -1, -1, null)]
        public string MediaFileName
        {
            get
            {
                if ((!this.m_IsValidMediaFileName))
                {
                    throw new LtInvalidStateException("The Property MediaFileName is not valid. Set MediaFileNameValid = true");
                }
                return this.m_MediaFileName;
            }
            set
            {
                // 'property' validator pattern. See base class (XmlObjectBase) for more details.
                value = WhitespaceUtils.Preserve(value);
                this.m_IsValidMediaFileName = true;
                this.m_MediaFileName = value;
                this.NotifyPropertyChanged("MediaFileName");
            }
        }
        
        /// <summary>
        /// A change of flag resets MediaFileName to "".
        /// </summary>
        public bool IsValidMediaFileName
        {
            get
            {
                return this.m_IsValidMediaFileName;
            }
            set
            {
                if ((value != this.m_IsValidMediaFileName))
                {
                    // Set direct member to avoid notifying 
                    this.m_MediaFileName = "";
                    this.m_IsValidMediaFileName = value;
                }
            }
        }

        /// <summary>
        /// MediaHeight and MediaWidth have separate flags, so one can be set while reading the
        /// other still throws.
        /// </summary>
        [
    AttributeInfoPrimitiveAttribute("MediaHeight", "", "IsValidMediaHeight", Conversions.ConversionType.DtUi4, null, WhitespaceUtils.WhitespaceRule.CollapseToSingle, "", -1, -1, "", "", "", "", -1, -1, -1, null)]
        public uint MediaHeight
        {
            get
            {
                if ((!this.m_IsValidMediaHeight))
                {
                    throw new LtInvalidStateException("The Property MediaHeight is not valid. Set MediaHeightValid = true");
                }
                return this.m_MediaHeight;
            }
            set
            {
                this.m_IsValidMediaHeight = true;
                this.m_MediaHeight = value;
                this.NotifyPropertyChanged("MediaHeight");
            }
        }
        
        /// <summary>
        /// A change of flag resets MediaHeight to 0 without notification.
        /// </summary>
        public bool IsValidMediaHeight
        {
            get
            {
                return this.m_IsValidMediaHeight;
            }
            set
            {
                if ((value != this.m_IsValidMediaHeight))
                {
                    // Set direct member to avoid notifying 
                    this.m_MediaHeight = 0;
                    this.m_IsValidMediaHeight = value;
                }
            }
        }

        /// <summary>
        /// Optional unsigned width, with the same rules as MediaHeight.
        /// </summary>
        [
    AttributeInfoPrimitiveAttribute("MediaWidth", "", "IsValidMediaWidth", Conversions.ConversionType.DtUi4, null, WhitespaceUtils.WhitespaceRule.CollapseToSingle, "", -1, -1, "", "", "", "", -1, -1, -1, null)]
        public uint MediaWidth
        {
            get
            {
                if ((!this.m_IsValidMediaWidth))
                {
                    throw new LtInvalidStateException("The Property MediaWidth is not valid. Set MediaWidthValid = true");
                }
                return this.m_MediaWidth;
            }
            set
            {
                this.m_IsValidMediaWidth = true;
                this.m_MediaWidth = value;
                this.NotifyPropertyChanged("MediaWidth");
            }
        }
        
        /// <summary>
        /// A change of flag resets MediaWidth to 0 without notification.
        /// </summary>
        public bool IsValidMediaWidth
        {
            get
            {
                return this.m_IsValidMediaWidth;
            }
            set
            {
                if ((value != this.m_IsValidMediaWidth))
                {
                    // Set direct member to avoid notifying 
                    this.m_MediaWidth = 0;
                    this.m_IsValidMediaWidth = value;
                }
            }
        }

        /// <summary>
        /// Optional child element. Assigning null removes it, and any other value is tagged with
        /// the element name "Keywords" before it is stored.
        /// </summary>
        [
            ElementInfoSeqClsOptAttribute("Keywords", "", XmlObjectBase.XmlElementType.Class, typeof(KeywordsType))]
        public KeywordsType Keywords
        {
            get
            {
                return this.m_Keywords;
            }
            set
            {
                // 'property' validator pattern. See base class (XmlObjectBase) for more details.
                if ((value == null))
                {
                    this.m_Keywords = null;
                }
                else
                {
                    // The name is set before the field is assigned, so the stored child already
                    // carries "Keywords" when listeners are notified.
                    this.SetElementName(value, "Keywords");
                    this.m_Keywords = value;
                }
                this.NotifyPropertyChanged("Keywords");
            }
        }

        /// <summary>
        /// Optional Roles child, following the same null-clears and rename-then-store pattern as
        /// Keywords.
        /// </summary>
        [
            ElementInfoSeqClsOptAttribute("Roles", "", XmlObjectBase.XmlElementType.Class, typeof(RolesType))]
        public RolesType Roles
        {
            get
            {
                return this.m_Roles;
            }
            set
            {
                // 'property' validator pattern. See base class (XmlObjectBase) for more details.
                if ((value == null))
                {
                    this.m_Roles = null;
                }
                else
                {
                    this.SetElementName(value, "Roles");
                    this.m_Roles = value;
                }
                this.NotifyPropertyChanged("Roles");
            }
        }

        /// <summary>
        /// Optional InstructorProperties child; a non-null value is given the element name
        /// "InstructorProperties" before it is stored.
        /// </summary>
        [
            ElementInfoSeqClsOptAttribute("InstructorProperties", "", XmlObjectBase.XmlElementType.Class, typeof(InstructorPropertiesType))]
        public InstructorPropertiesType InstructorProperties
        {
            get
            {
                return this.m_InstructorProperties;
            }
            set
            {
                // 'property' validator pattern. See base class (XmlObjectBase) for more details.
                if ((value == null))
                {
                    this.m_InstructorProperties = null;
                }
                else
                {
                    this.SetElementName(value, "InstructorProperties");
                    this.m_InstructorProperties = value;
                }
                this.NotifyPropertyChanged("InstructorProperties");
            }
        }

        /// <summary>
        /// Enum attribute with no validity flag, read and written through the Enumerations string
        /// conversion methods named in its attribute; the setter accepts any enum value.
        /// </summary>
        [
    AttributeInfoEnumAttribute("CompositeType", "", typeof(Enumerations), "CompositeTypeEnumFromString", "CompositeTypeEnumToString", null)]
        public Enumerations.CompositeTypeEnum CompositeType
        {
            get
            {
                return this.m_CompositeType;
            }
            set
            {
                this.m_CompositeType = value;
                this.NotifyPropertyChanged("CompositeType");
            }
        }

        /// <summary>
        /// Boolean attribute whose getter still checks m_IsValidShowAsSimple, even though it starts
        /// valid.
        /// </summary>
        [
    AttributeInfoPrimitiveAttribute("ShowAsSimple", "", "IsValidShowAsSimple", Conversions.ConversionType.DtBoolean, null, WhitespaceUtils.WhitespaceRule.CollapseToSingle, "", -1, -1, "", "", "", "", -1, -1, -1, "false")]
        public bool ShowAsSimple
        {
            get
            {
                if ((!this.m_IsValidShowAsSimple))
                {
                    throw new LtInvalidStateException("The Property ShowAsSimple is not valid. Set ShowAsSimpleValid = true");
                }
                return this.m_ShowAsSimple;
            }
            set
            {
                this.m_IsValidShowAsSimple = true;
                this.m_ShowAsSimple = value;
                this.NotifyPropertyChanged("ShowAsSimple");
            }
        }
        
        public bool IsValidShowAsSimple
        {
            get
            {
                return this.m_IsValidShowAsSimple;
            }
            // A change of flag resets the value to the parsed "false" default rather than leaving
            // the old value.
            set
            {
                if ((value != this.m_IsValidShowAsSimple))
                {
                    // Set direct member to avoid notifying 
                    this.m_ShowAsSimple = Conversions.booleanFromString("false", WhitespaceUtils.WhitespaceRule.CollapseToSingle);
                    this.m_IsValidShowAsSimple = value;
                }
            }
        }

        /// <summary>
        /// Mandatory child element (the Mnd attribute, as opposed to Opt on the other children). It
        /// always starts holding the instance created in Init.
        /// </summary>
        [
            ElementInfoSeqClsMndAttribute("ViewItems", "", XmlObjectBase.XmlElementType.Class, typeof(CompositeSubEventsType), false)]
        public CompositeSubEventsType ViewItems
        {
            get
            {
                return this.m_ViewItems;
            }
            set
            {
                // 'non-optional' property validator pattern. See base class (XmlObjectBase) for more details.
                this.Throw_IfPropertyIsNull(value, "ViewItems");
                if ((value != null))
                {
                    // The assigned child is renamed "ViewItems" whatever name it had before.
                    this.SetElementName(value, "ViewItems");
                }
                this.m_ViewItems = value;
                this.NotifyPropertyChanged("ViewItems");
            }
        }

        /// <summary>
        /// Optional translatable explanation; assigning null clears it, and any other value is
        /// renamed "Explanation" and stored.
        /// </summary>
        [
            ElementInfoSeqClsOptAttribute("Explanation", "", XmlObjectBase.XmlElementType.Class, typeof(TranslatableStringType))]
        public TranslatableStringType Explanation
        {
            get
            {
                return this.m_Explanation;
            }
            set
            {
                // 'property' validator pattern. See base class (XmlObjectBase) for more details.
                if ((value == null))
                {
                    this.m_Explanation = null;
                }
                else
                {
                    this.SetElementName(value, "Explanation");
                    this.m_Explanation = value;
                }
                this.NotifyPropertyChanged("Explanation");
            }
        }


        
        /// <summary>
        /// Returns the same URI as TargetNamespace.
        /// </summary>
        public override string Namespace
        {
            get
            {
                return "http://www.zalrevel.com/Scenario";
            }
        }
        
        /// <summary>
        /// Returns the object itself as its XmlObjectBase.
        /// </summary>
        public override XmlObjectBase GetBase()
        {
            return this;
        }
    }
}
