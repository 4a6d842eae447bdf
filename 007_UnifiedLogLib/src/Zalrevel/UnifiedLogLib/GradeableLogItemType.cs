using System;
using LiquidTechnologies.Runtime;
using static LiquidTechnologies.Runtime.Conversions;

namespace Zalrevel.UnifiedLogLib
{
	/// <summary>
	/// Log item that can carry a numeric or a string grade.
	/// </summary>
	[Serializable()]
	[XmlObjectInfo(XmlObjectBase.XmlElementGroupType.NormalType,XmlObjectBase.XmlElementType.Element,"GradeableLogItemType","",true,true,false)]
	public class GradeableLogItemType : XmlCommonBase, IGradeableLogItemType
	{
		/// <summary>
		/// When true the property m_NumericGrade is valid, otherwise it is invalid
		/// </summary>
		protected bool m_IsValidNumericGrade;
		/// <summary>
		/// Property NumericGrade of LtXml primitive attribute ltxs:integer
		/// </summary>
		protected int m_NumericGrade;

		/// <summary>
		/// When true the property m_StringGrade is valid, otherwise it is invalid
		/// </summary>
		protected bool m_IsValidStringGrade;
		/// <summary>
		/// Property StringGrade of LtXml primitive attribute ltxs:string
		/// </summary>
		protected string m_StringGrade;

		/// <summary>
		/// Initialise a new instance of GradeableLogItemType
		/// </summary>
		public GradeableLogItemType()
		{
			_elementName = "GradeableLogItemType";

			Init();
		}

		/// <summary>
		/// Initialise a new instance of GradeableLogItemType
		/// </summary>
		/// <param name="elementName">Overridden element name</param>
		public GradeableLogItemType(string elementName)
		{
			_elementName = elementName;

			Init();
		}

		/// <summary>
		/// Initialise properties for a new instance of GradeableLogItemType
		/// </summary>
		protected override void Init()
		{
			Registration.iRegistrationIndicator = 0; // time to register any unregistered schemas

			m_NumericGrade = 0;
			// Both grades start invalid, so reading either before it is set throws
			// LtInvalidStateException.
			m_IsValidNumericGrade = false;

			m_StringGrade ="";
			m_IsValidStringGrade = false;
		}

		/// <summary>
		/// Return a platform specific copy of this instance.
		/// </summary>
		/// <returns>Copy of this instance, can be typecast to original type</returns>
		public override object Clone()
		{
			GradeableLogItemType _TRet = new GradeableLogItemType(_elementName);
			_TRet.m_NumericGrade = this.m_NumericGrade;
			// The validity flags are copied along with the values, so the copy throws on exactly
			// the same reads as this instance.
			_TRet.m_IsValidNumericGrade = this.m_IsValidNumericGrade;
			_TRet.m_StringGrade = this.m_StringGrade;
			_TRet.m_IsValidStringGrade = this.m_IsValidStringGrade;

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
		/// Property NumericGrade of LtXml primitive attribute ltxs:integer
		/// </summary>
		[AttributeInfoPrimitive("NumericGrade","","IsValidNumericGrade",ConversionType.Int,null,WhitespaceUtils.WhitespaceRule.Collapse,"",-1,-1,"","","","",-1,-1,-1,null)]
		public int NumericGrade
		{
			get
			{
				if (!m_IsValidNumericGrade)
					throw new LtInvalidStateException("The Property NumericGrade is not valid. Set NumericGradeValid = true");

				return m_NumericGrade;
			}
			set
			{
				// Setting one grade leaves the other untouched. An item can carry a numeric and a
				// string grade at once, or neither.
				m_IsValidNumericGrade = true;

				m_NumericGrade = value;
			}
		}

		/// <summary>
		/// Toggles the state of the Property NumericGrade being valid
		/// </summary>
		public bool IsValidNumericGrade
		{
			get
			{
				return m_IsValidNumericGrade;
			}
			set
			{
				// The grade is reset to 0 only when the flag actually changes. Turning validity
				// off and on again yields 0, not the earlier grade.
				if (value != m_IsValidNumericGrade)
				{
					m_NumericGrade = 0;

					m_IsValidNumericGrade = value;
				}
			}
		}

		/// <summary>
		/// Property StringGrade of LtXml primitive attribute ltxs:string
		/// </summary>
		[AttributeInfoPrimitive("StringGrade","","IsValidStringGrade",ConversionType.String,null,WhitespaceUtils.WhitespaceRule.PreserveWhitespace,"",-1,-1,"","","","",-1,-1,-1,null)]
		public string StringGrade
		{
			get
			{
				if (!m_IsValidStringGrade)
					throw new LtInvalidStateException("The Property StringGrade is not valid. Set StringGradeValid = true");

				return m_StringGrade;
			}
			set
			{
				// Only the string grade passes through the whitespace rule; the numeric grade is
				// stored as given.
				value = WhitespaceUtils.Preserve(value);

				m_IsValidStringGrade = true;

				m_StringGrade = value;
			}
		}

		/// <summary>
		/// Toggles the state of the Property StringGrade being valid
		/// </summary>
		public bool IsValidStringGrade
		{
			get
			{
				return m_IsValidStringGrade;
			}
			set
			{
				// As with the numeric grade, toggling the flag empties the text, so the old
				// StringGrade is lost even if validity is restored.
				if (value != m_IsValidStringGrade)
				{
					m_StringGrade = "";

					m_IsValidStringGrade = value;
				}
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
