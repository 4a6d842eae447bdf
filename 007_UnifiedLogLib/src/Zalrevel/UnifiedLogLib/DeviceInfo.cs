using System;
using LiquidTechnologies.Runtime;

namespace Zalrevel.UnifiedLogLib
{
	/// <summary> <p>Type class for element 'DeviceInfo' </p> 
	/// </summary>
	 [XmlObjectInfo(XmlElementGroupType.SequenceGroup,XmlElementType.ComplexTypeSimpleType,"DeviceInfo","",true,false,false)]  
	public  class DeviceInfo : XmlCommonBase  
	{

		 protected 
			bool m_IsValidVersion; 
				protected 
			uint m_Version;
			protected 
			bool m_IsValidGeneratedBy; 
				protected 
			string m_GeneratedBy;
			protected 
			bool m_IsValidSessionId; 
				protected 
			string m_SessionId;
			protected 
			Manikin m_Manikin;
			protected 
			InstructorSystem m_InstructorSystem;



		/// <summary>
		/// It initializes the object with default values. It should be called by the constructor of the type (not object constructor).
		/// The constructor for extender type should call its base o Init to ensure incapsulation.
		/// </summary>
		protected override void Init()
		{
			Registration.iRegistrationIndicator= 0;
			// Version starts as 1 and counts as present, matching the default "1" in its attribute
			// info. A new DeviceInfo therefore carries Version 1 unless IsValidVersion is set
			// false.
			m_Version = LiquidTechnologies.Runtime.Conversions.ui4FromString("1",WhitespaceUtils.WhitespaceRule.Collapse);
			m_IsValidVersion = true;
			m_GeneratedBy = "";
			m_IsValidGeneratedBy = false;
			m_SessionId = "";
			m_IsValidSessionId = false;
			// Manikin is declared mandatory, so an instance is created up front. InstructorSystem
			// is optional and starts absent.
			m_Manikin=new Manikin("Manikin");
			m_InstructorSystem=null;
		}




		/// <summary>
		/// If this is an extension, Clone should return an object with type of extension/restriction not this object type
		/// </summary>
		/// <returns>Returns the Clone of the object</returns>
		public override Object Clone()
		{
			DeviceInfo thisclone = new DeviceInfo(this._elementName);
			thisclone.m_Version = this.m_Version;
			thisclone.m_IsValidVersion = this.m_IsValidVersion;

			thisclone.m_GeneratedBy = this.m_GeneratedBy;
			thisclone.m_IsValidGeneratedBy = this.m_IsValidGeneratedBy;

			thisclone.m_SessionId = this.m_SessionId;
			thisclone.m_IsValidSessionId = this.m_IsValidSessionId;

			// Child elements are passed through their own Clone rather than having the reference
			// assigned. A null child stays null.
			thisclone.m_Manikin = null;
			if (m_Manikin!=null) 
				thisclone.m_Manikin = (Manikin)m_Manikin.Clone();
				
			thisclone.m_InstructorSystem = null;
			if (m_InstructorSystem!=null) 
				thisclone.m_InstructorSystem = (InstructorSystem)m_InstructorSystem.Clone();
				

			
			return thisclone;
		}
public DeviceInfo():base()
{
_elementName = "DeviceInfo";
Init();
}

public DeviceInfo(String elementName):base()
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
			///  Gets or sets Version.
			/// </summary>
			[AttributeInfoPrimitive("Version","","IsValidVersion",Conversions.ConversionType.BuiltInPrimitiveUnsignedInt,null,WhitespaceUtils.WhitespaceRule.Collapse,"",-1,-1,"","","","",-1,-1,-1,"1")]
			public uint Version
			{
			get
				{
				if (!m_IsValidVersion) throw new LtInvalidStateException("The Property Version is not valid. Set VersionValid = true");
				return m_Version;
				}
			set{
				// No whitespace step is needed here, because the value is a uint rather than text.
				m_IsValidVersion = true;

				m_Version = value;
				}
			}

			public bool IsValidVersion
			{
			get
				{
				return m_IsValidVersion;
				}
			set{
				if (value != m_IsValidVersion)
				{
					// A change of the flag restores the schema default 1, not 0. Setting
					// IsValidVersion false and then true gives Version 1.
					m_Version = LiquidTechnologies.Runtime.Conversions.ui4FromString("1",WhitespaceUtils.WhitespaceRule.Collapse);

					m_IsValidVersion = value;
					}
				}
			}
			/// <summary>
			///  Gets or sets GeneratedBy.
			/// </summary>
			[AttributeInfoPrimitive("GeneratedBy","","IsValidGeneratedBy",Conversions.ConversionType.BuiltInPrimitiveString,null,WhitespaceUtils.WhitespaceRule.Preserve,"",-1,-1,"","","","",-1,-1,-1,null)]
			public string GeneratedBy
			{
			get
				{
				// GeneratedBy starts absent, so it throws until it is set.
				if (!m_IsValidGeneratedBy) throw new LtInvalidStateException("The Property GeneratedBy is not valid. Set GeneratedByValid = true");
				return m_GeneratedBy;
				}
			set{
				value = WhitespaceUtils.Preserve( value);
				m_IsValidGeneratedBy = true;

				m_GeneratedBy = value;
				}
			}

			public bool IsValidGeneratedBy
			{
			get
				{
				return m_IsValidGeneratedBy;
				}
			set{
				if (value != m_IsValidGeneratedBy)
				{
					m_GeneratedBy = "";

					m_IsValidGeneratedBy = value;
					}
				}
			}
			/// <summary>
			///  Gets or sets SessionId.
			/// </summary>
			[AttributeInfoPrimitive("SessionId","","IsValidSessionId",Conversions.ConversionType.BuiltInPrimitiveString,null,WhitespaceUtils.WhitespaceRule.Preserve,"",-1,-1,"","","","",-1,-1,-1,null)]
			public string SessionId
			{
			get
				{
				// SessionId is optional and throws until it is assigned.
				if (!m_IsValidSessionId) throw new LtInvalidStateException("The Property SessionId is not valid. Set SessionIdValid = true");
				return m_SessionId;
				}
			set{
				value = WhitespaceUtils.Preserve( value);
				m_IsValidSessionId = true;

				m_SessionId = value;
				}
			}

			public bool IsValidSessionId
			{
			get
				{
				return m_IsValidSessionId;
				}
			set{
				if (value != m_IsValidSessionId)
				{
					m_SessionId = "";

					m_IsValidSessionId = value;
					}
				}
			}
			/// <summary>
			///  Gets or sets Manikin.
			/// </summary>
			[ElementInfoSeqClsMnd("Manikin","",XmlElementType.ComplexTypeSimpleType,typeof(Manikin),true)]
			public Manikin Manikin
			{
			get
				{
				return m_Manikin;
				}
			set{
				// Manikin is mandatory, so a null value is handed to Throw_IfPropertyIsNull.
				// SetElementName makes the assigned object serialize as "Manikin" whatever name it
				// was built with.
				Throw_IfPropertyIsNull(value,"Manikin");
				if (value != null ) SetElementName(value,"Manikin");
				m_Manikin = value;
				}
			}
			/// <summary>
			///  Gets or sets InstructorSystem.
			/// </summary>
			[ElementInfoSeqClsOpt("InstructorSystem","",XmlElementType.ComplexTypeSimpleType,typeof(InstructorSystem))]
			public InstructorSystem InstructorSystem
			{
			get
				{
				return m_InstructorSystem;
				}
			set{
					// Assigning null removes the optional element. Any other value is renamed to
					// "InstructorSystem" before it is stored.
					if (value == null) 
					m_InstructorSystem = null;
					else 
					{
					SetElementName(value,"InstructorSystem");
			        m_InstructorSystem = value;
					}
				}
			}

		#endregion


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
