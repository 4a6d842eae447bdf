using System;
using LiquidTechnologies.Runtime;
using static LiquidTechnologies.Runtime.Conversions;

namespace Zalrevel.UnifiedLogLib
{
	/// <summary>
	/// Data models the start of a fast forward.
	/// </summary>
	[Serializable()]
	[XmlObjectInfo(XmlObjectBase.XmlElementGroupType.NormalType,XmlObjectBase.XmlElementType.Element,"FastForwardStartType","",true,false,false)]
	public class FastForwardStartType : XmlCommonBase
	{
		/// <summary>
		/// Property Seconds of LtXml primitive attribute ltxs:integer
		/// </summary>
		protected int m_Seconds;

		/// <summary>
		/// Property Reporter of LtXml primitive attribute ltxs:string
		/// </summary>
		protected string m_Reporter;

		/// <summary>
		/// Initialise a new instance of FastForwardStartType
		/// </summary>
		public FastForwardStartType()
		{
			_elementName = "FastForwardStartType";

			Init();
		}

		/// <summary>
		/// Initialise a new instance of FastForwardStartType
		/// </summary>
		/// <param name="elementName">Overridden element name</param>
		public FastForwardStartType(string elementName)
		{
			_elementName = elementName;

			Init();
		}

		/// <summary>
		/// Initialise properties for a new instance of FastForwardStartType
		/// </summary>
		protected override void Init()
		{
			Registration.iRegistrationIndicator = 0; // time to register any unregistered schemas

			// Neither attribute has a validity flag. An unset Seconds reads as 0 and an unset
			// Reporter as an empty string, rather than throwing.
			m_Seconds = 0;

			m_Reporter ="";
		}

		/// <summary>
		/// Return a platform specific copy of this instance.
		/// </summary>
		/// <returns>Copy of this instance, can be typecast to original type</returns>
		public override object Clone()
		{
			FastForwardStartType _TRet = new FastForwardStartType(_elementName);
			_TRet.m_Seconds = this.m_Seconds;
			// Both fields are an int and an immutable string, so copying them gives a copy that
			// shares nothing changeable.
			_TRet.m_Reporter = this.m_Reporter;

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
		/// Property Seconds of LtXml primitive attribute ltxs:integer
		/// </summary>
		[AttributeInfoPrimitive("Seconds","",ConversionType.Int,null,WhitespaceUtils.WhitespaceRule.Collapse,"",-1,-1,"","","","",-1,-1,-1,null)]
		public int Seconds
		{
			get
			{
				return m_Seconds;
			}
			set
			{
				// The schema type is integer, but the field is a 32-bit int, so only -2147483648
				// to 2147483647 can be held.
				m_Seconds = value;
			}
		}

		/// <summary>
		/// Property Reporter of LtXml primitive attribute ltxs:string
		/// </summary>
		[AttributeInfoPrimitive("Reporter","",ConversionType.String,null,WhitespaceUtils.WhitespaceRule.PreserveWhitespace,"",-1,-1,"","","","",-1,-1,-1,null)]
		public string Reporter
		{
			get
			{
				return m_Reporter;
			}
			set
			{
				// The XML attribute name comes from the string in AttributeInfoPrimitive,
				// "Reporter" with a capital R. Renaming the property does not change it.
				value = WhitespaceUtils.Preserve(value);

				m_Reporter = value;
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
