/*
 * Lock states of a directory entry; Unlocked is zero and the default.
 */
namespace ObsaVex
{
	public enum DirectoryEntryLockEnum
	{
		Unlocked = 0,
		NoScenarioAttachmentFound,
		NoSubscription,
		ScenarioNotDownloaded,
		OnlyFor3G,
		ScenarioLocked,
		ScenarioAbtToExpire
	}
}
