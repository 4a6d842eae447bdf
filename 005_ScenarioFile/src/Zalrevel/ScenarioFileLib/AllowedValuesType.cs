/*
 * Holds a list of allowed string values as one XML element whose children are repeated
 * AllowedValue elements. Init creates an empty XmlSimpleTypeCollection of strings that uses the
 * Preserve whitespace rule. The read-only AllowedValueCol property hands that same collection to
 * callers, who add or remove items on it directly. Clone builds a new object, whose Init gives it
 * its own collection, and copies each string across in order.
 */
using LiquidTechnologies.Runtime;

namespace Zalrevel.ScenarioFileLib
{
	[LiquidTechnologies.Runtime.XmlObjectInfo(LiquidTechnologies.Runtime.XmlObjectBase.XmlElementGroupType.None, LiquidTechnologies.Runtime.XmlObjectBase.XmlElementType.Default, "AllowedValuesType", "http://www.zalrevel.com/Scenario", true, false, false)]
	public class AllowedValuesType : Zalrevel.ScenarioFile.XmlCommonBase
	{
		#region declarations

		protected Zalrevel.ScenarioFile.XmlSimpleTypeCollection<string> m_AllowedValueCol;

		#endregion
		#region constructors

		public AllowedValuesType()
		{
			_elementName = "AllowedValuesType";

			Init();
		}
		
		public AllowedValuesType(string elementName)
		{
			_elementName = elementName;

			Init();
		}
        #endregion
        
        #region methods
	
		protected override void Init()
		{
			Zalrevel.ScenarioFile.Registration.iRegistrationIndicator = 0;
			// The collection is created here rather than left null, so AllowedValueCol is never
			// null after construction. The arguments fix its element name, its string conversion
			// and its whitespace rule.
			m_AllowedValueCol = new Zalrevel.ScenarioFile.XmlSimpleTypeCollection<string>("AllowedValue", "", LiquidTechnologies.Runtime.Conversions.ConversionType.@String, 1, -1, null, LiquidTechnologies.Runtime.WhitespaceUtils.WhitespaceRule.Preserve, new LiquidTechnologies.Runtime.PrimitiveRestrictions("",-1,-1,"","","","",-1,-1,-1));
			
		}

		public override object Clone()
		{
			AllowedValuesType returnValue = new AllowedValuesType(_elementName);
			// An empty list yields an empty copy, and duplicate strings are copied as they are.
			foreach (string objAllowedValueElement in m_AllowedValueCol)
			{
				returnValue.m_AllowedValueCol.Add(objAllowedValueElement);
			}

			return returnValue;
		}
		
		#endregion
		#region Namespace Info

		/// <summary>Returns the Namespace for the element - the value is computed based on the options being used</summary>
		public override string Namespace
		{
			get { return "http://www.zalrevel.com/Scenario"; }
		}
		
		protected override string TargetNamespace
		{
			get { return "http://www.zalrevel.com/Scenario"; }
		}

		#endregion
		#region Properties
		/// <summary>
		/// Maintains the storage for the AllowedValue property
		/// <para>Type: LiquidTechnologies.Runtime.XmlStrings</para> 
		/// </summary>
		[LiquidTechnologies.Runtime.ElementInfoSeqPrimCol("AllowedValue", "")]
		public Zalrevel.ScenarioFile.XmlSimpleTypeCollection<string> AllowedValueCol
		{
			// There is no setter, so the collection object itself cannot be replaced; only its
			// contents can change.
			get 
			{
				return (m_AllowedValueCol);
			}
		}
		#endregion
		#region GetBase
		public override XmlObjectBase GetBase()
		{
			 return (this);
		}
		#endregion
	}
}
