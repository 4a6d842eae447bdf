/*
 * Models one reporter role: a uint Id, a DefaultColorIndex guarded by a validity flag, an
 * instructor flag, a required Name and an optional Description, both of type
 * TranslatableStringType. Init sets the defaults: Id 0, colour index -1 and valid, not an
 * instructor, a fresh Name and no Description. Each property setter stores its value and then
 * raises NotifyPropertyChanged with the property's name. Clone copies the value fields and
 * deep-copies both nested strings, so the copy shares no child objects with the source.
 */
using System;
using LiquidTechnologies.Runtime;
using ConversionType = LiquidTechnologies.Runtime.Conversions.ConversionType;
using WhitespaceRule = LiquidTechnologies.Runtime.WhitespaceUtils.WhitespaceRule;


using Zalrevel.ScenarioFile;
using Zalrevel.ScenarioFileLib;

namespace Zalrevel.ScenarioFileLib
{
	[XmlObjectInfo(XmlObjectBase.XmlElementGroupType.Seq, XmlObjectBase.XmlElementType.Element, "ReporterRoleType", "http://www.zalrevel.com/Scenario", true, false, false)]
	public class ReporterRoleType : XmlCommonBase
	{
		protected uint m_Id;
		/// <summary>
		/// When false, the DefaultColorIndex getter throws instead of returning a value; Init and
		/// Clone both set this flag explicitly.
		/// </summary>
		protected bool m_IsValidDefaultColorIndex;
		protected int m_DefaultColorIndex;
		protected bool m_IsInstructorRole;
		protected TranslatableStringType m_Name;
		protected TranslatableStringType m_Description;

		public ReporterRoleType()
		{
			_elementName = "ReporterRoleType";
			Init();
		}
	
		public ReporterRoleType(string elementName)
		{
			_elementName = elementName;
			Init();
		}

		protected override void Init()
		{
	    	Registration.iRegistrationIndicator = 0;
    		m_Id = 0U;
    		// Parsed from the same "-1" text that the attribute declares as its default, so a new
    		// role and a reset index both hold -1.
    		m_DefaultColorIndex = Conversions.i4FromString("-1", WhitespaceRule.Collapse);
    		m_IsValidDefaultColorIndex = true;
    		m_IsInstructorRole = false;
    		// Name is created here because it is the required element; its setter checks for null,
    		// so a role starts with an empty Name rather than none.
    		m_Name = new TranslatableStringType("Name");
			// Null means the optional Description element is absent.
			m_Description = null;
		}

		public override object Clone()
		{
			ReporterRoleType clone = new ReporterRoleType(_elementName);
			clone.m_Id = this.m_Id;
			clone.m_DefaultColorIndex = this.m_DefaultColorIndex;
			clone.m_IsValidDefaultColorIndex = m_IsValidDefaultColorIndex;
			clone.m_IsInstructorRole = this.m_IsInstructorRole;
			// The clone's Name is reset before copying, so it never points at the source's object;
			// if the source Name is null, the clone's stays null.
			clone.m_Name = null;
			if (m_Name != null) clone.m_Name = (TranslatableStringType)m_Name.Clone();
			clone.m_Description = null;
			if (m_Description != null) clone.m_Description = (TranslatableStringType)m_Description.Clone();
			return clone;
		}

		protected override string TargetNamespace
		{
			get
			{
				return "http://www.zalrevel.com/Scenario";
			}
		}


	// Attribute: Id

		[AttributeInfoPrimitive("Id", "", ConversionType.UnsignedInt, null, WhitespaceRule.Collapse, "", -1,-1, "", "", "",  "", -1, -1, -1, null)]
		public uint Id
		{
			get
			{
				return this.m_Id;
			} 
			set
			{
				this.m_Id = value;
				
				NotifyPropertyChanged("Id");
			}
		}

    
    // Attribute: DefaultColorIndex
		[AttributeInfoPrimitive("DefaultColorIndex", "", "IsValidDefaultColorIndex", ConversionType.Int, null, WhitespaceRule.Collapse, "", -1,-1, "", "", "",  "", -1, -1, -1, "-1")]
		public int DefaultColorIndex
		{
			get
			{
				// Reading the index while it is marked invalid raises LtInvalidStateException, so
				// callers should check IsValidDefaultColorIndex first.
				if (m_IsValidDefaultColorIndex == false) throw new LtInvalidStateException("The Property DefaultColorIndex is not valid. Set DefaultColorIndexValid = true");
				return this.m_DefaultColorIndex;
			} 
			set
			{
				// Any assignment marks the index valid again, so setting a value is enough to undo
				// IsValidDefaultColorIndex = false.
				m_IsValidDefaultColorIndex = true;
				this.m_DefaultColorIndex = value;
				
				NotifyPropertyChanged("DefaultColorIndex");
			}
		}

		public bool IsValidDefaultColorIndex
		{
			get
			{
				return m_IsValidDefaultColorIndex;
			}
			set
			{
				// Only an actual change has an effect. For example, after DefaultColorIndex = 5,
				// setting the flag to false resets the stored value to -1; setting it back to true
				// then reads -1, not 5. This setter raises no change notification.
				if (value != m_IsValidDefaultColorIndex)
				{
					m_DefaultColorIndex = Conversions.i4FromString("-1", WhitespaceRule.Collapse);
					m_IsValidDefaultColorIndex = value;
				}
			}
		}
    
    // Attribute: IsInstructorRole
		[AttributeInfoPrimitive("IsInstructorRole", "", ConversionType.Boolean, null, WhitespaceRule.Collapse, "", -1,-1, "", "", "",  "", -1, -1, -1, null)]
		public bool IsInstructorRole
		{
			get
			{
				return this.m_IsInstructorRole;
			} 
			set
			{
				this.m_IsInstructorRole = value;
				
				NotifyPropertyChanged("IsInstructorRole");
			}
		}

    
    // Element: Name
		[ElementInfoSeqClsMnd("Name", "", XmlObjectBase.XmlElementType.Element, typeof(TranslatableStringType), false)]
		public TranslatableStringType Name
		{
			get
			{
				return this.m_Name;
			} 
			set
			{
				// Name is checked for null before it is renamed and stored.
				Throw_IfPropertyIsNull(value, "Name");

				// The assigned object is passed to SetElementName with "Name" before it is stored,
				// so it carries this slot's element name whatever name it had before.
				if (value != null) SetElementName(value, "Name");
				this.m_Name = value;
				
				NotifyPropertyChanged("Name");
			}
		}

    
    // Element: Description
		[ElementInfoSeqClsOpt("Description", "", XmlObjectBase.XmlElementType.Element, typeof(TranslatableStringType))]
		public TranslatableStringType Description
		{
			get
			{
				return this.m_Description;
			} 
			set
			{
				// Null removes the optional Description; the change notification fires in both
				// branches.
				if (value == null) this.m_Description = null;
				else
				{
					SetElementName(value, "Description");
					this.m_Description = value;
				}
				
				NotifyPropertyChanged("Description");
			}
		}


		public override string Namespace {
			get { return "http://www.zalrevel.com/Scenario"; }
		}

		public override XmlObjectBase GetBase()
		{ return (XmlObjectBase)this;}

	}

}
