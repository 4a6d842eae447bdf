/*
 * Turns four licence flags into a list of enabled features and a licence level. Both are set once
 * in the constructor and are only read afterwards.
 */
using System.Linq;

namespace ObsaVex
{
	/// <summary>
	/// The enabled feature set of the active license(s) on host computer.
	/// </summary>
	internal sealed class LicenseSchema
	{
		#region Private members
		private FeatureEnum[] _licensedFeatures = null;
		private LicenseType _licenseType = LicenseType.None;
		#endregion

		#region Internal methods
		internal LicenseSchema(bool basicIntelligentAssessment, bool fullIntelligentAssessment, bool ctg, bool linkBox)
		{
			System.Collections.Generic.List<FeatureEnum> featureSet = new System.Collections.Generic.List<FeatureEnum>();

			// Features accumulate: either assessment flag gives five, full adds two more, and CTG
			// and link box add one each. For example, basic with link box only yields six features
			// and BasicIA.
			if (basicIntelligentAssessment || fullIntelligentAssessment)
			{
				featureSet.Add( FeatureEnum.ConnectToSimViewServer);
				featureSet.Add(FeatureEnum.ConnectPatientMonitorToSession);
				featureSet.Add(FeatureEnum.SaveDebriefFile);
				featureSet.Add(FeatureEnum.ConnectToRemoteSessionViewer);
				featureSet.Add(FeatureEnum.SessionViewerCanRecordVideo);
			}

			if (fullIntelligentAssessment)
			{
				featureSet.Add(FeatureEnum.ConnectToManikin);
				featureSet.Add(FeatureEnum.ConnectToRemoteVirtualSimulationEngine);
			}

			if (ctg)
			{
				featureSet.Add(FeatureEnum.CTG);
			}

			if (linkBox)
			{
				featureSet.Add(FeatureEnum.PatientMonitorConnectToLinkBox);
			}

			_licensedFeatures = featureSet.ToArray();

			// Full takes precedence when both assessment flags are set.
			if (fullIntelligentAssessment)
				_licenseType = LicenseType.FullIA;
			else if (basicIntelligentAssessment)
				_licenseType = LicenseType.BasicIA;
			else
				_licenseType = LicenseType.None;
		}

		internal bool HasFeature(FeatureEnum feature)
		{
			if (_licensedFeatures == null)
				return false;
			// A linear scan of the array.
			return _licensedFeatures.Contains(feature);
		}

		internal LicenseType LicenseType
		{
			get { return _licenseType; }
		}
		#endregion
	}
}
