/*
 * UserDefinedVariablesType models a container element with a Reporter attribute and a list of
 * child elements named "UDV", each a UserDefinedVariableType. Init creates an empty collection for
 * those children. Clone clones each child in turn into the new instance's collection, so the copy
 * shares no child objects with the original.
 */
namespace Zalrevel.UnifiedLogLib {
	using System;
	using LiquidTechnologies.Runtime;

	[LiquidTechnologies.Runtime.XmlObjectInfo(LiquidTechnologies.Runtime.XmlObjectBase.XmlElementGroupType.Sequence, LiquidTechnologies.Runtime.XmlObjectBase.XmlElementType.Element, "UserDefinedVariablesType", "", true, false, false)]
	public class UserDefinedVariablesType : XmlCommonBase {
		protected string m_Reporter;
		protected XmlObjectCollection<UserDefinedVariableType>  m_UDVCol;	// instance of the element as a collection
		public UserDefinedVariablesType() {
			this._elementName = "UserDefinedVariablesType";
			this.Init();
		}
		public UserDefinedVariablesType(string elementName) {
			this._elementName = elementName;
			this.Init();
		}
		protected override void Init() {
			Registration.iRegistrationIndicator = 0;
			this.m_Reporter = "";
			// Init replaces the collection with a new empty one, so a constructed instance always
			// has a non-null UDVCol.
			this.m_UDVCol = new XmlObjectCollection<UserDefinedVariableType>("UDV","", 1, -1, false);	// null namespace
		}
		public override object Clone() {
			UserDefinedVariablesType newInst = new UserDefinedVariablesType(this._elementName);
			newInst.m_Reporter = this.m_Reporter;
			// Each child is cloned through its own Clone, which also copies its grade flags.
			foreach (UserDefinedVariableType item in m_UDVCol) {
				newInst.m_UDVCol.Add((UserDefinedVariableType)(item.Clone()));
			}
			return newInst;
		}
		protected override string TargetNamespace {
			get {
				return "";
			}
		}
		[LiquidTechnologies.Runtime.AttributeInfoPrimitive("Reporter", "", LiquidTechnologies.Runtime.Conversions.ConversionType.String, null, LiquidTechnologies.Runtime.WhitespaceUtils.WhitespaceRule.Preserve, "", -1, -1, "", "", "", "", -1, (long)-1, -1, null)]
		public string Reporter {
			get {
				return this.m_Reporter;
			}
			set {
				value = LiquidTechnologies.Runtime.WhitespaceUtils.Preserve(value);
				this.m_Reporter = value;
			}
		}
		/// <summary>
		/// UDVCol has only a getter, so callers add or remove children through the returned
		/// collection, which this instance owns.
		/// </summary>
		[LiquidTechnologies.Runtime.ElementInfoSeqClsCol("UDV", "", XmlObjectBase.XmlElementType.Element)]
		public XmlObjectCollection<UserDefinedVariableType> UDVCol {
			get {
				return this.m_UDVCol;
			}
		}
		
		public override string Namespace {
			get {
				return "";
			}
		}
		public override XmlObjectBase GetBase() {
			return this;
		}
	}
}
