/*
 * Maps an XML element, named CommentType unless the caller supplies another name, onto a set of
 * fields. NumericGrade, StringGrade, Role and a correctness value bound as the CommentType
 * attribute each carry a validity flag. Reporter is always readable, and three optional child
 * elements hold a message, its arguments and a grade message. The constructors set the element
 * name and call Init, which fixes every default, and Clone rebuilds the same state with the
 * children copied. Each flagged value follows one pattern: its setter marks it valid, its getter
 * throws LtInvalidStateException while it is invalid, and toggling the flag resets the stored
 * value.
 */
using System;
using LiquidTechnologies.Runtime;


namespace Zalrevel.UnifiedLogLib
{

    [XmlObjectInfoAttribute( XmlObjectBase.XmlElementGroupType.None, XmlObjectBase.XmlElementType.None, "CommentType", "", 
        true, m_IsReferenced: true , m_CanValidateRestrictions: false)]
    public class CommentType: XmlCommonBase, IGradeableLogItemType, XmlObjectInterface, System.ICloneable {
        #region Constructors
        /// <summary>
        /// Both constructors end in Init, so an object starts from the same defaults whatever
        /// element name it is given.
        /// </summary>
        public CommentType() {
            _elementName = @"CommentType";
            Init();
        }
        
        public CommentType( string elementName ) {
            _elementName = elementName;
            Init() ; 
        }
        
        /// <summary>
        /// A new object can read CommentTypeA (NOT_APPLICABLE) and Role (UNKNOWN) at once because
        /// their flags start true. NumericGrade and StringGrade start invalid and throw until they
        /// are set. Reporter starts empty and the three children start absent.
        /// </summary>
        protected override void Init() {
            Registration.iRegistrationIndicator = 0;
            m_NumericGrade = ((int)(0));
            m_IsValidNumericGrade = false;
            m_StringGrade = @"";
            m_IsValidStringGrade = false;
            m_Reporter = @"";
            m_CommentType = Enumerations.CorrectnessEnum.NOT_APPLICABLE;
            m_IsValidCommentType = true;
            m_Role = Conversions.stringFromString( "UNKNOWN", WhitespaceUtils.WhitespaceRule.Preserve);
            m_IsValidRole = true;
            m_Message = null;
            m_Arguments = null;
            m_GradeLogMessage = null;
        }
        #endregion
        
        #region Clone
        /// <summary>
        /// Creates a new object under the same element name, then overwrites the defaults Init just
        /// set. Strings, enums, ints and flags are copied directly, and strings are immutable, so
        /// sharing them is harmless. Each child goes through its own Clone, so the copy does not
        /// hold the original's child references.
        /// </summary>
        public override Object Clone()
        {
            CommentType l_new;
            l_new = new CommentType( _elementName);
            l_new.m_NumericGrade = m_NumericGrade;
            l_new.m_IsValidNumericGrade = m_IsValidNumericGrade;
            l_new.m_StringGrade = m_StringGrade;
            l_new.m_IsValidStringGrade = m_IsValidStringGrade;
            l_new.m_Reporter = m_Reporter;
            l_new.m_CommentType = m_CommentType;
            l_new.m_IsValidCommentType = m_IsValidCommentType;
            l_new.m_Role = m_Role;
            l_new.m_IsValidRole = m_IsValidRole;
            // A child is cloned only when the source has one; a null child stays null in the copy.
            l_new.m_Message = null;
            if( m_Message != null) l_new.m_Message = (TranslatableStringType)((TranslatableStringType)m_Message).Clone();
            l_new.m_Arguments = null;
            if( m_Arguments != null) l_new.m_Arguments = (NameValuesType)((NameValuesType)m_Arguments).Clone();
            l_new.m_GradeLogMessage = null;
            if( m_GradeLogMessage != null) l_new.m_GradeLogMessage = (TranslatableStringType)((TranslatableStringType)m_GradeLogMessage).Clone();
            return l_new;
        }
        #endregion
        
        #region Namespace
        /// <summary>
        /// Both this and Namespace report an empty namespace string.
        /// </summary>
        protected override String TargetNamespace{
            get{
                return @"";
            }
        }
        #endregion
        
        #region NumericGrade
        protected bool m_IsValidNumericGrade;
        protected int m_NumericGrade;
        [AttributeInfoPrimitive("NumericGrade", "", "IsValidNumericGrade", Conversions.ConversionType.Int, null,  WhitespaceUtils.WhitespaceRule.Collapse, "", -1, -1, "", "", "", "", -1, -1, -1, null)] 
        public int NumericGrade {
            get {
                // An unset grade is an error rather than a silent 0, so callers check
                // IsValidNumericGrade before reading it.
                if( !m_IsValidNumericGrade) throw new LtInvalidStateException( "The Property NumericGrade is not valid. Set NumericGradeValid = true");
                return m_NumericGrade;
            }
            set {
                m_IsValidNumericGrade = true;
                m_NumericGrade = value;
            }
        }
        
        public bool IsValidNumericGrade {
            get {
                return m_IsValidNumericGrade;
            }
            // Only a real change acts, and turning the flag either on or off resets the grade to
            // 0. Example: after NumericGrade = 7, setting IsValidNumericGrade = false makes the
            // getter throw. Setting it back to true then reads 0, not 7. Setting it to true while
            // it is already true keeps 7.
            set{
                if( value != m_IsValidNumericGrade) {
                    m_NumericGrade = ((int)(0));
                    m_IsValidNumericGrade = value;
                }
            }
        }
        #endregion
        #region StringGrade
        protected bool m_IsValidStringGrade;
        protected String m_StringGrade;
        [AttributeInfoPrimitive("StringGrade", "", "IsValidStringGrade", Conversions.ConversionType.String, null,  WhitespaceUtils.WhitespaceRule.Preserve, "", -1, -1, "", "", "", "", -1, -1, -1, null)] 
        public string StringGrade {
            get {
                if( !m_IsValidStringGrade) throw new LtInvalidStateException( "The Property StringGrade is not valid. Set StringGradeValid = true");
                return m_StringGrade;
            }
            set {
                // The value passes through WhitespaceUtils.Preserve, the rule named in the
                // attribute, before it is stored and marked valid. A toggled flag resets it to an
                // empty string.
                value = WhitespaceUtils.Preserve(value);
                m_IsValidStringGrade = true;
                m_StringGrade = value;
            }
        }
        
        public bool IsValidStringGrade {
            get {
                return m_IsValidStringGrade;
            }
            set{
                if( value != m_IsValidStringGrade) {
                    m_StringGrade = @"";
                    m_IsValidStringGrade = value;
                }
            }
        }
        #endregion
        #region Reporter
        /// <summary>
        /// Reporter has no validity flag, starts as an empty string and can always be read.
        /// </summary>
        protected String m_Reporter;
        [AttributeInfoPrimitive("Reporter", "", Conversions.ConversionType.String, null,  WhitespaceUtils.WhitespaceRule.Preserve, "", -1, -1, "", "", "", "", -1, -1, -1, null)] 
        public string Reporter {
            get {
                return m_Reporter;
            }
            set {
                value = WhitespaceUtils.Preserve(value);
                m_Reporter = value;
            }
        }
        #endregion
        #region CommentType
        protected Enumerations.CorrectnessEnum m_CommentType;
        protected bool m_IsValidCommentType;
        /// <summary>
        /// C# does not allow a member to share its enclosing type's name, so the property is
        /// CommentTypeA. The attribute still binds it to the XML attribute CommentType, using
        /// CorrectnessEnumFromString and CorrectnessEnumToString on Enumerations.
        /// </summary>
        [AttributeInfoEnumAttribute("CommentType", "", "IsValidCommentType", typeof(Enumerations), "CorrectnessEnumFromString", "CorrectnessEnumToString", "NOT_APPLICABLE" )]
        public Enumerations.CorrectnessEnum CommentTypeA {
            get {
                if( !m_IsValidCommentType) throw new LtInvalidStateException( "The Property CommentType is not valid. Set CommentTypeValid = true");
                return m_CommentType;
            }
            set {
                m_CommentType = value;
                m_IsValidCommentType = true;
            }
        }
        
        public bool IsValidCommentType {
            get {
                return m_IsValidCommentType;
            }
            set{
                // Toggling resets the value to NOT_APPLICABLE, the value Init uses and the last
                // argument of the attribute above. Re-enabling the flag therefore gives
                // NOT_APPLICABLE back, not the last value set.
                if( value != m_IsValidCommentType) {
                    m_CommentType = Enumerations.CorrectnessEnum.NOT_APPLICABLE;
                    m_IsValidCommentType = value;
                }
            }
        }
        #endregion
        #region Role
        protected bool m_IsValidRole;
        protected String m_Role;
        [AttributeInfoPrimitive("Role", "", "IsValidRole", Conversions.ConversionType.String, null,  WhitespaceUtils.WhitespaceRule.Preserve, "", -1, -1, "", "", "", "", -1, -1, -1, "UNKNOWN")] 
        public string Role {
            get {
                if( !m_IsValidRole) throw new LtInvalidStateException( "The Property Role is not valid. Set RoleValid = true");
                return m_Role;
            }
            set {
                value = WhitespaceUtils.Preserve(value);
                m_IsValidRole = true;
                m_Role = value;
            }
        }
        
        public bool IsValidRole {
            get {
                return m_IsValidRole;
            }
            set{
                if( value != m_IsValidRole) {
                    // A reset Role returns to UNKNOWN, not to an empty string. After IsValidRole =
                    // false the field holds UNKNOWN, but the getter still throws.
                    m_Role = Conversions.stringFromString( "UNKNOWN", WhitespaceUtils.WhitespaceRule.Preserve);
                    m_IsValidRole = value;
                }
            }
        }
        #endregion
        #region Message
        protected TranslatableStringType m_Message;
        [ElementInfoSeqClsOpt( "Message", "", XmlElementType.None, typeof(TranslatableStringType))]
        public TranslatableStringType Message {
            get {
                return m_Message;
            }
            set {
                // Assigning null removes the optional child. A non-null child is first given the
                // element name Message through SetElementName, and the reference itself is stored,
                // not a copy.
                if( value == null) m_Message = null;
                else {
                    SetElementName( (XmlObjectBase)value, "Message");
                    m_Message = value;
                }
            }
        }
        #endregion
        #region Arguments
        protected NameValuesType m_Arguments;
        [ElementInfoSeqClsOpt( "Arguments", "", XmlElementType.None, typeof(NameValuesType))]
        public NameValuesType Arguments {
            get {
                return m_Arguments;
            }
            set {
                if( value == null) m_Arguments = null;
                else {
                    SetElementName( (XmlObjectBase)value, "Arguments");
                    m_Arguments = value;
                }
            }
        }
        #endregion
        #region GradeLogMessage
        protected TranslatableStringType m_GradeLogMessage;
        [ElementInfoSeqClsOpt( "GradeLogMessage", "", XmlElementType.None, typeof(TranslatableStringType))]
        public TranslatableStringType GradeLogMessage {
            get {
                return m_GradeLogMessage;
            }
            set {
                if( value == null) m_GradeLogMessage = null;
                else {
                    // The same renaming lets the one TranslatableStringType class serve both
                    // Message and GradeLogMessage under different element names.
                    SetElementName( (XmlObjectBase)value, "GradeLogMessage");
                    m_GradeLogMessage = value;
                }
            }
        }
        #endregion
        #region Namespace
        public override String Namespace{
            get{
                return @"";
            }
        }
        #endregion
        
        #region GetBase
        public override XmlObjectBase GetBase() {
            return this;
        }
        #endregion
    }
}
