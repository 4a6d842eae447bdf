/*
 * Lists auxiliary devices; DeviceNoDevice is -1, so the default zero value is DeviceTubeHolder.
 */
namespace ObsaVex
{
	public enum OtherDevice
	{
		DeviceNoDevice = -1,
		DeviceTubeHolder = 0,
		DeviceMagillForceps,
		DeviceSuction,
		DeviceRespirator,
		DeviceNasogastricTube,
		DeviceOrogastricTube,
		DeviceForeignBody,
		DeviceIncentiveSpirometer
	}

}
