/*
 * Names nine features with default numbering, from ConnectToManikin at 0 to
 * PatientMonitorConnectToLinkBox at 8.
 */
namespace ObsaVex
{
	public enum FeatureEnum
	{
		ConnectToManikin,
		ConnectToRemoteVirtualSimulationEngine,
		ConnectToRemoteSessionViewer,
		ConnectToSimViewServer,
		ConnectPatientMonitorToSession,
		SaveDebriefFile,
		SessionViewerCanRecordVideo,
		CTG,
		PatientMonitorConnectToLinkBox
	}
}
