using System.Diagnostics.CodeAnalysis;
namespace DruglibManaged
{
	public class DrugListAdminService
	{
		public static DrugListAdminService sGet()
		{
			if (DrugListAdminService.sThis == null)
			{
				DrugListAdminService.sThis = new DrugListAdminService();
			}
			return DrugListAdminService.sThis;
		}

		private static DrugListAdminService sThis = null;
	}
}
