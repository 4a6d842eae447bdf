/*
 * Describes how one drug is given: identity, category, route type, display precision, picture,
 * default, maximum and concentration amounts with units, RFID, note and infusion defaults, all as
 * public fields that DrugListAdminService fills from XML. deepCopy clones an instance field by
 * field.
 */
namespace DruglibManaged
{
	public class DrugAdminInfo
	{
		public DrugAdminInfo()
		{
		}

		/// <summary>
		/// Copies scalars and strings directly but gives each of the three UnitValue fields a new
		/// object, so changing a copy's amount numbers leaves the source's unchanged. If any of
		/// those three fields is null, the copy constructor throws because it reads rhs.value.
		/// </summary>
		public DrugAdminInfo deepCopy()
		{
			DrugAdminInfo drugAdminInfo = new DrugAdminInfo();
			drugAdminInfo.indexKey = this.indexKey;
			drugAdminInfo.drugId = this.drugId;
			drugAdminInfo.drugDisplayName = this.drugDisplayName;
			drugAdminInfo.categoryId = this.categoryId;
			drugAdminInfo.adminType = this.adminType;
			drugAdminInfo.displayDecimals = this.displayDecimals;
			drugAdminInfo.picture = this.picture;
			drugAdminInfo.defaultValue = new UnitValue(this.defaultValue);
			drugAdminInfo.maxValue = new UnitValue(this.maxValue);
			drugAdminInfo.concentrationValue = new UnitValue(this.concentrationValue);
			drugAdminInfo.RFID = this.RFID;
			drugAdminInfo.tsNote = this.tsNote;
			drugAdminInfo.slowDefault = this.slowDefault;
			drugAdminInfo.defaultInfVolumeML = this.defaultInfVolumeML;
			drugAdminInfo.temperature = this.temperature;
			drugAdminInfo.unitType = this.unitType;
			return drugAdminInfo;
		}

		public int indexKey;

		public DrugEnum drugId;

		public string drugDisplayName;

		public DrugCategory categoryId;

		public AdminType adminType;

		public int displayDecimals;

		public FocusPictureType picture;

		public UnitValue defaultValue;

		public UnitValue maxValue;

		public UnitValue concentrationValue;

		public string RFID;

		public string tsNote;

		public bool slowDefault;

		public double defaultInfVolumeML;

		public int temperature;

		public UnitType unitType;
	}
}
