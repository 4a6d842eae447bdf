using System;
using LiquidTechnologies.Runtime;

namespace Zalrevel.UnifiedLogLib
{
	/// <summary> <p>Type class for element 'CompressionRateTarget' </p> 
	/// </summary>
	 [XmlObjectInfo(XmlElementGroupType.SequenceGroup,XmlElementType.ComplexTypeSimpleType,"CompressionRateTarget","",true,false,false)]  
	public  class CompressionRateTarget : XmlCommonBase  
	{

		 protected 
			bool m_IsValidValue; 
				protected 
			string m_Value;
			protected 
			Enumerations.TYPEUnit m_Unit;
			protected 
			bool m_IsValidUnit;

		protected string _primitiveValue;



		/// <summary>
		/// It initializes the object with default values. It should be called by the constructor of the type (not object constructor).
		/// The constructor for extender type should call its base o Init to ensure incapsulation.
		/// </summary>
		protected override void Init()
		{
			Registration.iRegistrationIndicator= 0;
			m_Value = "";
			m_IsValidValue = false;
			m_Unit = Enumerations.TYPEUnit.None;
			m_IsValidUnit = false;
			_primitiveValue="";
		}




		/// <summary>
		/// If this is an extension, Clone should return an object with type of extension/restriction not this object type
		/// </summary>
		/// <returns>Returns the Clone of the object</returns>
		public override Object Clone()
		{
			// The clone takes the current element name, not the class default, so a renamed
			// instance stays renamed.
			CompressionRateTarget thisclone = new CompressionRateTarget(this._elementName);
			thisclone.m_Value = this.m_Value;
			thisclone.m_IsValidValue = this.m_IsValidValue;

			thisclone.m_Unit = this.m_Unit;
			thisclone.m_IsValidUnit = this.m_IsValidUnit;
			thisclone._primitiveValue=this._primitiveValue;

			
			return thisclone;
		}
/// <summary>
/// The default constructor names the element after the class. The other overload is for the same
/// type used under a different element name.
/// </summary>
public CompressionRateTarget():base()
{
_elementName = "CompressionRateTarget";
Init();
}

public CompressionRateTarget(String elementName):base()
{
_elementName = elementName;
Init();
}




		#region Access to Type Properties

		protected override string TargetNamespace
		{
			get{
			return "";
			}
		}
			/// <summary>
			///  Gets or sets value.
			/// </summary>
			[AttributeInfoPrimitive("value","","IsValidValue",Conversions.ConversionType.BuiltInPrimitiveString,null,WhitespaceUtils.WhitespaceRule.Preserve,"",-1,-1,"","","","",-1,-1,-1,null)]
			public string Value
			{
			get
				{
				// Reading Value before it is set, or after IsValidValue is set to false, throws.
				// IsValidValue tells whether the optional attribute exists.
				if (!m_IsValidValue) throw new LtInvalidStateException("The Property value is not valid. Set valueValid = true");
				return m_Value;
				}
			set{
				value = WhitespaceUtils.Preserve( value);
				m_IsValidValue = true;

				m_Value = value;
				}
			}

			public bool IsValidValue
			{
			get
				{
				return m_IsValidValue;
				}
			set{
				// Stored text is cleared only when the flag changes. Setting it to true on an
				// absent attribute gives a present, empty value.
				if (value != m_IsValidValue)
				{
					m_Value = "";

					m_IsValidValue = value;
					}
				}
			}
			[AttributeInfoEnum("unit","","IsValidUnit",typeof(Enumerations),"TYPEUnitFromString","TYPEUnitToString",null)]
			public Enumerations.TYPEUnit Unit
			{
			get
				{
				// Unit, like Value, is optional and throws until it is set.
				if (!m_IsValidUnit) throw new LtInvalidStateException("The Property unit is not valid. Set unitValid = true");
				return m_Unit;
				}
			set{
				m_Unit = value;
				m_IsValidUnit = true;
				}
			}

			public bool IsValidUnit
			{
			get
				{
				return m_IsValidUnit;
				}
			set{
				if (value != m_IsValidUnit)
				{
					// Clears to None, the only TYPEUnit member.
					m_Unit = Enumerations.TYPEUnit.None;
					m_IsValidUnit = value;
					}
				}
			}

		#endregion


		[PrimitiveValueInfo(Conversions.ConversionType.BuiltInPrimitiveString,null,WhitespaceUtils.WhitespaceRule.Preserve,"",-1,-1,"","","","",-1,-1,-1)]
		public  string PrimitiveValue 
			{
			get 
				{
				// This is the element's text, separate from the "value" attribute. It never throws
				// and defaults to "".
				return _primitiveValue;
				}
			set
				{
				value = WhitespaceUtils.Preserve(value);
				_primitiveValue = value;
				}
			}


		/// <summary>
		///  Gets namespace.
		/// </summary>
		public override string Namespace
		{
			get{
			return "";
			}

		}

		/// <summary>
		/// Internal method to get XmlObjectBase. 
		/// </summary>
		override public XmlObjectBase GetBase()
		{
			return this;
		}

	}
}
