/*
 * License levels numbered from zero, so the default value is None.
 */
namespace ObsaVex
{
	public enum LicenseType
	{
		None,
		BasicIA,
		FullIA
	};
}
