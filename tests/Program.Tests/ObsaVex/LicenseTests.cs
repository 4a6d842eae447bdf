/*
 * Tests of licence checks with nothing activated. Scenarios and patients that name a licence are
 * refused, and LicenseSchema maps its four flags to a licence type and a set of features.
 */
namespace Program.Tests.ObsaVex
{
    using LLEAP.ScenarioCloud;
    using global::ObsaVex;
    using Xunit;

    public class LicenseTests
    {
        [Fact]
        public void ScenariosAndPatientsWithALicenceDescriptionAreRefused()
        {
            Assert.False(LicenseManager.HasLicenseForScenario("Cardiac.scb", ScenarioCloudManager.Get()));
            // A .bal scenario is refused even with no cloud manager passed in.
            Assert.False(LicenseManager.HasLicenseForScenario("Cardiac.bal", null));
            Assert.False(LicenseManager.HasLicenseForPatient("SAPS2019 FULL INTELL PACKAGE", "patient-1", ScenarioCloudManager.Get()));
            // a patient that names no licence needs none
            Assert.True(LicenseManager.HasLicenseForPatient(string.Empty, "patient-1", null));
        }

        [Fact]
        public void NothingActivatedGivesNoLicenceAndNoFeature()
        {
            var manager = new LicenseManager(false);
            Assert.Equal(LicenseType.None, manager.LicenseType);
            Assert.False(manager.HasFeature(FeatureEnum.ConnectToSimViewServer));
            // Some features are open without any licence, such as the patient monitor's link box
            // connection.
            Assert.True(manager.HasFeature(FeatureEnum.PatientMonitorConnectToLinkBox));
            Assert.Empty(manager.GetNotActivatedLicenses());
        }

        [Fact]
        public void LicenseSchemaMapsEachLicenceToItsFeatures()
        {
            // The first flag alone gives BasicIA, which can save debrief files but cannot connect
            // to a manikin.
            var basic = new LicenseSchema(true, false, false, false);
            Assert.Equal(LicenseType.BasicIA, basic.LicenseType);
            Assert.True(basic.HasFeature(FeatureEnum.SaveDebriefFile));
            Assert.False(basic.HasFeature(FeatureEnum.ConnectToManikin));

            // The second and third flags together give FullIA, which has all three features
            // checked.
            var full = new LicenseSchema(false, true, true, false);
            Assert.Equal(LicenseType.FullIA, full.LicenseType);
            Assert.True(full.HasFeature(FeatureEnum.ConnectToManikin));
            Assert.True(full.HasFeature(FeatureEnum.SaveDebriefFile));
            Assert.True(full.HasFeature(FeatureEnum.CTG));

            var none = new LicenseSchema(false, false, false, false);
            // With no flag set, the type is None and debrief saving is not available.
            Assert.Equal(LicenseType.None, none.LicenseType);
            Assert.False(none.HasFeature(FeatureEnum.SaveDebriefFile));
        }
    }
}
