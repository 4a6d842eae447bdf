using System;
using LiquidTechnologies.Runtime;
using static LiquidTechnologies.Runtime.Conversions;

namespace Zalrevel.UnifiedLogLib
{
	/// <summary>
	/// Data class for the externalFile element.
	/// </summary>
	[Serializable()]
	[XmlObjectInfo(XmlObjectBase.XmlElementGroupType.NormalType,XmlObjectBase.XmlElementType.Element,"externalFile","",true,false,false)]
	public class ExternalFile : XmlCommonBase
	{
		/// <summary>
		/// Property FileName of LtXml primitive attribute ltxs:string
		/// </summary>
		protected string m_FileName;

		/// <summary>
		/// Initialise a new instance of ExternalFile
		/// </summary>
		public ExternalFile()
		{
			_elementName = "externalFile";

			Init();
		}

		/// <summary>
		/// Initialise a new instance of ExternalFile
		/// </summary>
		/// <param name="elementName">Overridden element name</param>
		public ExternalFile(string elementName)
		{
			// The name given here replaces "externalFile" as this object's element name, and Clone
			// carries it over to the copy.
			_elementName = elementName;

			Init();
		}

		/// <summary>
		/// Initialise properties for a new instance of ExternalFile
		/// </summary>
		protected override void Init()
		{
			// Init runs from both constructors, including the one Clone uses, so every new
			// instance resets this indicator.
			Registration.iRegistrationIndicator = 0; // time to register any unregistered schemas

			m_FileName ="";
		}

		/// <summary>
		/// Return a platform specific copy of this instance.
		/// </summary>
		/// <returns>Copy of this instance, can be typecast to original type</returns>
		public override object Clone()
		{
			ExternalFile _TRet = new ExternalFile(_elementName);
			_TRet.m_FileName = this.m_FileName;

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
		/// Property FileName of LtXml primitive attribute ltxs:string
		/// </summary>
		[AttributeInfoPrimitive("fileName","",ConversionType.String,null,WhitespaceUtils.WhitespaceRule.PreserveWhitespace,"",-1,-1,"","","","",-1,-1,-1,null)]
		public string FileName
		{
			get
			{
				return m_FileName;
			}
			set
			{
				// FileName has no validity flag and reads as an empty string until set. Whitespace
				// is handled by the same preserve rule named in the attribute above.
				value = WhitespaceUtils.Preserve(value);

				m_FileName = value;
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
