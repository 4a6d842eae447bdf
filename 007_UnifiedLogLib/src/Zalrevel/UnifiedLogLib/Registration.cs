/*
 * Runtime setup for the XML serialization library. A static field initializer runs RegisterLicense
 * the first time the class is touched. That registers the licence, selects XSD schema handling,
 * and adds two namespace aliases to the default serialization context.
 */
namespace Zalrevel.UnifiedLogLib {
	/// <summary>
	/// registers the licence with the XmlObjectBase and SerializationContext classes
	/// </summary>
	internal class Registration {
		
		private static int RegisterLicense() {
			LiquidTechnologies.Runtime.XmlObjectBase.Register(@"Zalrevel Medical AS ", @"DummyGenerateRoot.xsd", @"YOUR-LICENSE-KEY");
			LiquidTechnologies.Runtime.SerializationContext.Default.SchemaType = LiquidTechnologies.Runtime.SchemaType.XSD;
			// Each alias is added only when its key is absent, so repeated setup never adds a
			// duplicate key.
			if ((LiquidTechnologies.Runtime.SerializationContext.Default.NamespaceAliases.ContainsKey("xs") == false)) {
				LiquidTechnologies.Runtime.SerializationContext.Default.NamespaceAliases.Add("xs", "http://www.w3.org/2001/XMLSchema-instance");
			}
			if ((LiquidTechnologies.Runtime.SerializationContext.Default.NamespaceAliases.ContainsKey("UnifiedLogLib") == false)) {
				LiquidTechnologies.Runtime.SerializationContext.Default.NamespaceAliases.Add("UnifiedLogLib", "http://www.zalrevel.com/UnifiedLogLib");
			}
			return 1;
		}

		/// <summary>
		/// Element classes assign 0 to this field in Init, which forces the static initializer to
		/// run before any of them is used.
		/// </summary>
		public static int iRegistrationIndicator = RegisterLicense();
		public Registration() {
		}
	}
}
