using LiquidTechnologies.Runtime;

/*
  The following classes are defined in this file
      class VariableDefinitionsType (VariableDefinitionsType)                   Define the environment and the properties that have specific meanings that are handled automatically. 
      class VariableDefinitionType (VariableDefinitionType)                     Defines a VariableDefinition. 
*/

namespace Zalrevel.ScenarioFileLib
{
	/// <summary>
	/// Define the environment and the properties that have specific meanings that are handled automatically. 
	///</summary>
	[XmlObjectInfo(XmlObjectBase.XmlElementGroupType.Sequence, XmlObjectBase.XmlElementType.None, "VariableDefinitionsType", "http://www.zalrevel.com/Scenario", true, false, false )]
	public class VariableDefinitionsType : Zalrevel.ScenarioFile.XmlCommonBase
	{
		/// <summary>
		/// The collection is created once in Init and exposed only through a getter. Callers add or
		/// remove entries rather than replacing the collection.
		/// </summary>
		protected Zalrevel.ScenarioFile.XmlObjectCollection<Zalrevel.ScenarioFileLib.VariableDefinitionType> m_VariableDefinitionCol ;

	
		/// <summary>
		/// VariableDefinitionsType constructor
		/// </summary>
		public VariableDefinitionsType () 
		{	
			_elementName = "VariableDefinitionsType";
			Init () ;
		}

	
		/// <summary>
		/// VariableDefinitionsType constructor
		/// </summary>
		/// <param name="elementName">The name of this element when serialized inside its parent element</param>
		public VariableDefinitionsType (string elementName) 
		{
			_elementName = elementName;
			Init () ;
		}

	
		/// <summary>
		/// Initializes class members
		/// </summary>
		protected override void Init () 
		{
			Zalrevel.ScenarioFile. Registration.iRegistrationIndicator = 0 ;
			// Items in this collection serialize under the element name "VariableDefinition".
			m_VariableDefinitionCol = new Zalrevel.ScenarioFile.XmlObjectCollection<Zalrevel.ScenarioFileLib.VariableDefinitionType>("VariableDefinition", "", 0, -1, false) ;
		}


		/// <summary>
		/// Creates a deep-copy clone of the current object, including sub-objects owned by value and all reference objects.
		/// </summary>
		/// <returns>A cloned instance of the object.</returns>
		public override object Clone () 
		{
			VariableDefinitionsType result = new VariableDefinitionsType( _elementName );
            // Each entry is cloned into the new object's own collection in the same order, so the
            // copy shares no definitions with the source.
            foreach (Zalrevel.ScenarioFileLib.VariableDefinitionType v in m_VariableDefinitionCol) result.m_VariableDefinitionCol.Add( (Zalrevel.ScenarioFileLib.VariableDefinitionType)v.Clone() );

			return result ;
		}

	
		/// <summary>
		/// Gets the TargetNamespace, that is, the schema namespace that this object conforms to 
		/// <see cref="XmlObjectBase.TargetNamespace"/>
		/// </summary>
		protected override string TargetNamespace
		{
			get
			{
				return "http://www.zalrevel.com/Scenario";
			}
		}

	
		/// <summary>
		/// Gets the VariableDefinitionCol property.<para>
		/// Defines variables that are created for the Scenario.
		/// </para>
		/// </summary>

		[ElementInfoSeqClsCol("VariableDefinition", "", XmlObjectBase.XmlElementType.None)]
		public Zalrevel.ScenarioFile.XmlObjectCollection<Zalrevel.ScenarioFileLib.VariableDefinitionType> VariableDefinitionCol
		{
			get {		
	            return m_VariableDefinitionCol ;
			}
		}

		/// <summary>
		/// The targetnamespace of the xml schema
		/// </summary>
		public override string Namespace
   		{
      		get
      		{
         		return "http://www.zalrevel.com/Scenario";
      		}
   		}
		public override XmlObjectBase GetBase()
		{
    	    return this ;
		}

	}

	/// <summary>
	/// Defines a VariableDefinition. 
	///</summary>
	[XmlObjectInfo(XmlObjectBase.XmlElementGroupType.Sequence, XmlObjectBase.XmlElementType.None, "VariableDefinitionType", "http://www.zalrevel.com/Scenario", true, false, false )]
	public class VariableDefinitionType : Zalrevel.ScenarioFile.XmlCommonBase
	{
		protected TranslatableStringType m_Name ;
		protected Enumerations.VariableTypeEnum m_Type ;
		protected bool m_IsValidInitialValue ;
		protected string m_InitialValue ;
		protected AllowedValuesType m_AllowedValues ;
		protected bool m_IsValidSignificantChangeForLogging ;
		protected double m_SignificantChangeForLogging ;

	
		/// <summary>
		/// VariableDefinitionType constructor
		/// </summary>
		public VariableDefinitionType () 
		{	
			_elementName = "VariableDefinitionType";
			Init () ;
		}

	
		/// <summary>
		/// VariableDefinitionType constructor
		/// </summary>
		/// <param name="elementName">The name of this element when serialized inside its parent element</param>
		public VariableDefinitionType (string elementName) 
		{
			_elementName = elementName;
			Init () ;
		}

	
		/// <summary>
		/// Initializes class members
		/// </summary>
		protected override void Init () 
		{
			Zalrevel.ScenarioFile. Registration.iRegistrationIndicator = 0 ;
			// Name is a mandatory element, so it starts as an empty TranslatableStringType named
			// "Name" rather than null. Serializing a fresh object therefore still emits a Name.
			m_Name = new TranslatableStringType("Name");
			// Type is mandatory with no validity flag, defaulting to DYNAMIC.
			m_Type = Enumerations.VariableTypeEnum.DYNAMIC;
			m_InitialValue = "" ;
			// InitialValue and SignificantChangeForLogging both start unset, so their getters
			// throw on a new object until assigned.
			m_IsValidInitialValue = false ;
			m_AllowedValues = null ;
			// r8FromString("0") gives 0.0, the declared default for SignificantChangeForLogging.
			m_SignificantChangeForLogging = LiquidTechnologies.Runtime.Conversions.r8FromString("0", LiquidTechnologies.Runtime.WhitespaceUtils.WhitespaceRule.collapse) ;
			m_IsValidSignificantChangeForLogging = false ;
		}


		/// <summary>
		/// Creates a deep-copy clone of the current object, including sub-objects owned by value and all reference objects.
		/// </summary>
		/// <returns>A cloned instance of the object.</returns>
		public override object Clone () 
		{
			VariableDefinitionType result = new VariableDefinitionType( _elementName );
			// A null m_Name is kept as null in the copy instead of being cloned. Otherwise the
			// copy's Name is an independent clone.
			result.m_Name = null;
			
			if (m_Name != null)
				result.m_Name = (Zalrevel.ScenarioFileLib.TranslatableStringType)m_Name.Clone();
			result.m_Type = m_Type ;
			result.m_InitialValue = m_InitialValue ;
			result.m_IsValidInitialValue = m_IsValidInitialValue ;
			// AllowedValues is optional: null stays null, otherwise the copy gets its own clone.
			result.m_AllowedValues = null;
			
			if (m_AllowedValues != null)
				result.m_AllowedValues = (Zalrevel.ScenarioFileLib.AllowedValuesType)m_AllowedValues.Clone();
			result.m_SignificantChangeForLogging = m_SignificantChangeForLogging ;
			result.m_IsValidSignificantChangeForLogging = m_IsValidSignificantChangeForLogging ;

			return result ;
		}

	
		/// <summary>
		/// Gets the TargetNamespace, that is, the schema namespace that this object conforms to 
		/// <see cref="XmlObjectBase.TargetNamespace"/>
		/// </summary>
		protected override string TargetNamespace
		{
			get
			{
				return "http://www.zalrevel.com/Scenario";
			}
		}

	
		/// <summary>
		/// Gets or sets the Name property.<para>
		/// This is the name of the Variable.
		/// </para>
		/// </summary>

		[ElementInfoSeqClsMnd("Name", "", XmlObjectBase.XmlElementType.None, typeof(Zalrevel.ScenarioFileLib.TranslatableStringType), false)]
		public  Zalrevel.ScenarioFileLib.TranslatableStringType Name
		{
			get {		
				return m_Name ;
			}
			set {
				// Null is rejected here because Name is mandatory; an object can only end up with
				// a null Name through the field, not this setter.
				base.Throw_IfPropertyIsNull( value, "Name") ;
				if (value != null)
					SetElementName( value, "Name" ) ;
				m_Name = value;
					
				base.NotifyPropertyChanged("Name") ;	
			}
		}
	
		/// <summary>
		/// Gets or sets the Type property.<para>
		/// This is the type of a Variable. Variables that are static do not reset themselves before a script run and they allow constant values to be set. Variables that are dynamic are reset before a script run and are suitable to be carried from one script to another in a chain of scenarios.
		/// </para>
		/// </summary>

		[ElementInfoSeqEnumMnd("Type", "", null, typeof( Zalrevel.ScenarioFileLib.Enumerations ), "VariableTypeEnumFromString", "VariableTypeEnumToString", "DYNAMIC")]
		public  Enumerations.VariableTypeEnum Type
		{
			get {		
				return m_Type ;
			}
			set {
				m_Type = value;
					
				base.NotifyPropertyChanged("Type") ;	
			}
		}
	
		/// <summary>
		/// Gets or sets the InitialValue property.<para>
		/// The value the variable will have at the beginning of the script run.
		/// </para>
		/// </summary>

		[ElementInfoSeqPrimOpt("InitialValue", "", "IsValidInitialValue", null, LiquidTechnologies.Runtime.Conversions.ConversionType.tokenString, null, LiquidTechnologies.Runtime.WhitespaceUtils.WhitespaceRule.preserve, "", -1, -1, "", "", "", "",-1, -1, -1, null)]
		public  string InitialValue
		{
			get {		
				// Reading throws until InitialValue is assigned or IsValidInitialValue is set
				// true.
				if (m_IsValidInitialValue == false)
					throw new LiquidTechnologies.Runtime.LtInvalidStateException("The Property InitialValue is not valid. Set InitialValueValid = true");
				
				return m_InitialValue ;
			}
			set {
				value =  LiquidTechnologies.Runtime.WhitespaceUtils.Preserve(value);
				m_IsValidInitialValue = true ;
				m_InitialValue = value;
					
				base.NotifyPropertyChanged("InitialValue") ;	
			}
		}
	
		/// <summary>
		/// Gets or sets the validity state of the InitialValue property.<para>
		/// This property is used to indicate a 'valid'  InitialValue property value has
		/// been set.
		/// </para>
		/// </summary>

		public bool IsValidInitialValue {
			get {
				return m_IsValidInitialValue ;
			}
			set {
				if (value != m_IsValidInitialValue)
				{
					// Toggling the flag clears the value in either direction, so re-enabling it
					// yields an empty string.
					m_InitialValue = "";
					m_IsValidInitialValue = value;
				}
			}
		}
	
		/// <summary>
		/// Gets or sets the AllowedValues property.<para>
		/// Defines a list of allowed or restricted values that the Variable can have. This is ignored on Static Values.
		/// </para>
		/// </summary>

		[ElementInfoSeqClsOpt("AllowedValues", "", XmlObjectBase.XmlElementType.None, typeof(Zalrevel.ScenarioFileLib.AllowedValuesType))]
		public  Zalrevel.ScenarioFileLib.AllowedValuesType AllowedValues
		{
			get {		
				return m_AllowedValues ;
			}
			set {
				// Setting null drops the optional AllowedValues element; a non-null value is
				// renamed to serialize as "AllowedValues".
				if (value == null)
					m_AllowedValues = null;
				else {
					SetElementName( value, "AllowedValues" ) ;
					m_AllowedValues = value;
				}
				
				base.NotifyPropertyChanged("AllowedValues") ;	
			}
		}
	
		/// <summary>
		/// Gets or sets the SignificantChangeForLogging property.<para>
		/// This is the minimum required change in the variable value that the scenario will log.
		/// </para>
		/// </summary>

		[ElementInfoSeqPrimOpt("SignificantChangeForLogging", "", "IsValidSignificantChangeForLogging", null, LiquidTechnologies.Runtime.Conversions.ConversionType.XmlDecimal, null, LiquidTechnologies.Runtime.WhitespaceUtils.WhitespaceRule.collapse, "", -1, -1, "", "", "", "",-1, -1, -1, "0")]
		public  double SignificantChangeForLogging
		{
			get {		
				if (m_IsValidSignificantChangeForLogging == false)
					throw new LiquidTechnologies.Runtime.LtInvalidStateException("The Property SignificantChangeForLogging is not valid. Set SignificantChangeForLoggingValid = true");
				
				return m_SignificantChangeForLogging ;
			}
			set {
				// The value is stored as a double but serialized with the XmlDecimal conversion
				// named in the attribute.
				m_IsValidSignificantChangeForLogging = true ;
				m_SignificantChangeForLogging = value;
					
				base.NotifyPropertyChanged("SignificantChangeForLogging") ;	
			}
		}
	
		/// <summary>
		/// Gets or sets the validity state of the SignificantChangeForLogging property.<para>
		/// This property is used to indicate a 'valid'  SignificantChangeForLogging property value has
		/// been set.
		/// </para>
		/// </summary>

		public bool IsValidSignificantChangeForLogging {
			get {
				return m_IsValidSignificantChangeForLogging ;
			}
			set {
				if (value != m_IsValidSignificantChangeForLogging)
				{
					// Toggling the flag resets the threshold to 0.0 in either direction.
					m_SignificantChangeForLogging = LiquidTechnologies.Runtime.Conversions.r8FromString("0", LiquidTechnologies.Runtime.WhitespaceUtils.WhitespaceRule.collapse);
					m_IsValidSignificantChangeForLogging = value;
				}
			}
		}

		/// <summary>
		/// The targetnamespace of the xml schema
		/// </summary>
		public override string Namespace
   		{
      		get
      		{
         		return "http://www.zalrevel.com/Scenario";
      		}
   		}
		public override XmlObjectBase GetBase()
		{
    	    return this ;
		}

	}
}
