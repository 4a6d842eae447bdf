using System;
using LiquidTechnologies.Runtime;
using static LiquidTechnologies.Runtime.Conversions;

namespace Zalrevel.UnifiedLogLib
{
	/// <summary>
	/// Data models the stop of a fast forward.
	/// </summary>
	[Serializable()]
	[XmlObjectInfo(XmlObjectBase.XmlElementGroupType.NormalType,XmlObjectBase.XmlElementType.Element,"FastForwardStopType","",true,false,false)]
	public class FastForwardStopType : XmlCommonBase
	{
		/// <summary>
		/// Property Seconds of LtXml primitive attribute ltxs:integer
		/// </summary>
		protected int m_Seconds;

		/// <summary>
		/// Property ReallyElapsed_msec of LtXml primitive attribute ltxs:integer
		/// </summary>
		protected int m_ReallyElapsed_msec;

		/// <summary>
		/// Initialise a new instance of FastForwardStopType
		/// </summary>
		public FastForwardStopType()
		{
			_elementName = "FastForwardStopType";

			Init();
		}

		/// <summary>
		/// Initialise a new instance of FastForwardStopType
		/// </summary>
		/// <param name="elementName">Overridden element name</param>
		public FastForwardStopType(string elementName)
		{
			// An overridden name replaces "FastForwardStopType" as the element name, and Clone
			// passes it on to the copy.
			_elementName = elementName;

			Init();
		}

		/// <summary>
		/// Initialise properties for a new instance of FastForwardStopType
		/// </summary>
		protected override void Init()
		{
			Registration.iRegistrationIndicator = 0; // time to register any unregistered schemas

			m_Seconds = 0;

			// Neither attribute has a validity flag, so an unset Seconds or ReallyElapsed_msec
			// reads as 0, the same as a stored 0.
			m_ReallyElapsed_msec = 0;
		}

		/// <summary>
		/// Return a platform specific copy of this instance.
		/// </summary>
		/// <returns>Copy of this instance, can be typecast to original type</returns>
		public override object Clone()
		{
			FastForwardStopType _TRet = new FastForwardStopType(_elementName);
			// Both fields are value types, so the copy shares nothing with this instance.
			_TRet.m_Seconds = this.m_Seconds;
			_TRet.m_ReallyElapsed_msec = this.m_ReallyElapsed_msec;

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
				// to 2147483647 fit.
				m_Seconds = value;
			}
		}

		/// <summary>
		/// Property ReallyElapsed_msec of LtXml primitive attribute ltxs:integer
		/// </summary>
		[AttributeInfoPrimitive("ReallyElapsed_msec","",ConversionType.Int,null,WhitespaceUtils.WhitespaceRule.Collapse,"",-1,-1,"","","","",-1,-1,-1,null)]
		public int ReallyElapsed_msec
		{
			get
			{
				return m_ReallyElapsed_msec;
			}
			set
			{
				// Both setters store any int as given, negative values included. Nothing here ties
				// ReallyElapsed_msec to Seconds.
				m_ReallyElapsed_msec = value;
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
