using System;
using LiquidTechnologies.Runtime;
using static LiquidTechnologies.Runtime.Conversions;

namespace Zalrevel.UnifiedLogLib
{
	/// <summary>
	/// Data class for the evt element.
	/// </summary>
	[Serializable()]
	[XmlObjectInfo(XmlObjectBase.XmlElementGroupType.NormalType,XmlObjectBase.XmlElementType.Element,"evt","",true,false,false)]
	public class Evt : XmlCommonBase
	{
		/// <summary>
		/// Property Type of LtXml primitive attribute ltxs:string
		/// </summary>
		protected string m_Type;

		/// <summary>
		/// Property Msecs of LtXml primitive attribute ltxs:unsignedInt
		/// </summary>
		protected long m_Msecs;

		/// <summary>
		/// When true the property m_Caption is valid, otherwise it is invalid
		/// </summary>
		protected bool m_IsValidCaption;
		/// <summary>
		/// Property Caption of LtXml primitive attribute ltxs:string
		/// </summary>
		protected string m_Caption;

		/// <summary>
		/// Property ParamCol. Collection of param elements
		/// </summary>
		protected XmlObjectCollection<Param> m_ParamCol;

		/// <summary>
		/// Initialise a new instance of Evt
		/// </summary>
		public Evt()
		{
			// Init runs from both constructors and from the instance Clone creates, so every new
			// Evt starts from the same defaults.
			_elementName = "evt";

			Init();
		}

		/// <summary>
		/// Initialise a new instance of Evt
		/// </summary>
		/// <param name="elementName">Overridden element name</param>
		public Evt(string elementName)
		{
			_elementName = elementName;

			Init();
		}

		/// <summary>
		/// Initialise properties for a new instance of Evt
		/// </summary>
		protected override void Init()
		{
			Registration.iRegistrationIndicator = 0; // time to register any unregistered schemas

			m_Type ="";

			// Msecs is held in a long because the attribute is unsignedInt, whose range up to
			// 4294967295 does not fit in an int.
			m_Msecs = 0;
			m_Caption ="";
			// Caption starts out invalid, so reading it before a value is set throws
			// LtInvalidStateException.
			m_IsValidCaption = false;

			// minOccurs is 0, so an evt with no param elements is allowed. This collection is
			// never replaced, since ParamCol has no setter.
			m_ParamCol = new XmlObjectCollection<Param>("param","",0,-1,false);
		}

		/// <summary>
		/// Return a platform specific copy of this instance.
		/// </summary>
		/// <returns>Copy of this instance, can be typecast to original type</returns>
		public override object Clone()
		{
			// The copy keeps this instance's element name, so an Evt created under an overridden
			// name keeps that name.
			Evt _TRet = new Evt(_elementName);
			_TRet.m_Type = this.m_Type;
			_TRet.m_Msecs = this.m_Msecs;
			_TRet.m_Caption = this.m_Caption;
			_TRet.m_IsValidCaption = this.m_IsValidCaption;
			
			// Each Param is cloned into the copy's fresh, empty collection, so the two Evt objects
			// never share Param instances.
			foreach(Param _TItem in m_ParamCol)
				_TRet.m_ParamCol.Add((Param)_TItem.Clone());

			return _TRet;
		}

		/// <summary>
		/// Schema target namespace
		/// </summary>
		protected override string TargetNamespace
		{
			get
			{
				return "";
			}
		}

		/// <summary>
		/// Property Type of LtXml primitive attribute ltxs:string
		/// </summary>
		[AttributeInfoPrimitive("type","",ConversionType.String,null,WhitespaceUtils.WhitespaceRule.PreserveWhitespace,"",-1,-1,"","","","",-1,-1,-1,null)]
		public string Type
		{
			get
			{
				return m_Type;
			}
			set
			{
				value = WhitespaceUtils.Preserve(value);

				m_Type = value;
			}
		}

		/// <summary>
		/// Property Msecs of LtXml primitive attribute ltxs:unsignedInt
		/// </summary>
		[AttributeInfoPrimitive("msecs","",ConversionType.ULong,null,WhitespaceUtils.WhitespaceRule.Collapse,"",-1,-1,"","","","",-1,-1,-1,null)]
		public long Msecs
		{
			get
			{
				return m_Msecs;
			}
			set
			{
				m_Msecs = value;
			}
		}

		/// <summary>
		/// Property Caption of LtXml primitive attribute ltxs:string
		/// </summary>
		[AttributeInfoPrimitive("caption","","IsValidCaption",ConversionType.String,null,WhitespaceUtils.WhitespaceRule.PreserveWhitespace,"",-1,-1,"","","","",-1,-1,-1,null)]
		public string Caption
		{
			get
			{
				if (!m_IsValidCaption)
					throw new LtInvalidStateException("The Property caption is not valid. Set captionValid = true");

				return m_Caption;
			}
			set
			{
				value = WhitespaceUtils.Preserve(value);

				// Assigning Caption also marks it valid, so a separate IsValidCaption = true is
				// not needed.
				m_IsValidCaption = true;

				m_Caption = value;
			}
		}

		/// <summary>
		/// Toggles the state of the Property Caption being valid
		/// </summary>
		public bool IsValidCaption
		{
			get
			{
				return m_IsValidCaption;
			}
			set
			{
				// Only a real change of state clears the text. Setting false and then true leaves
				// Caption as an empty string, not its old value.
				if (value != m_IsValidCaption)
				{
					m_Caption = "";

					m_IsValidCaption = value;
				}
			}
		}

		/// <summary>
		/// Property ParamCol. (XmlObjectCollection&lt;Param>) Property contains a list of instantiated elements
		/// </summary>
		[ElementInfoSeqClsCol("param","",XmlObjectBase.XmlElementType.Element)]
		public XmlObjectCollection<Param> ParamCol
		{
			get
			{
				return m_ParamCol;
			}
		}
		/// <summary>
		/// Override namespace where necessary
		/// </summary>
		public override string Namespace
		{
			get
			{
				return "";
			}
		}

		/// <summary>
		/// Returns this XmlObjectBase
		/// </summary>
		/// <returns>This XmlObjectBase</returns>
		public override XmlObjectBase GetBase()
		{
			return this;
		}
	}
}
