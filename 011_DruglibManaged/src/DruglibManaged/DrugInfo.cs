/*
 * Holds a drug's default display name, route and enum name as strings.
 */
namespace DruglibManaged
{
	public class DrugInfo
	{
		public DrugInfo()
		{
		}

		public string defaultDisplayName;

		public string drugRouteString;

		public string drugEnumString;
	}
}
