using System;
using System.Diagnostics.CodeAnalysis;
using System.IO;
using System.Xml.Serialization;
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

		/// <summary>
		/// The drug administration infos the service holds: one per drug and route, read once from DrugAdminInfo.xml
		/// beside the program.
		/// </summary>
		public DrugAdminInfo[] getDrugAdminInfo()
		{
			if (this.drugAdminInfos == null)
			{
				using (FileStream stream = File.OpenRead(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "DrugAdminInfo.xml")))
				{
					this.drugAdminInfos = (DrugAdminInfo[])new XmlSerializer(typeof(DrugAdminInfo[])).Deserialize(stream);
				}
			}
			return this.drugAdminInfos;
		}

		private static DrugListAdminService sThis = null;

		private DrugAdminInfo[] drugAdminInfos;
	}
}
