/*
 * Queries the shared ManikinCapabilitiesModel and EventLibraryManager, which read their data from
 * files, about features, sensors, value ranges, choices, defaults, groups and events for given
 * manikins and platforms. Some calls, such as SetAvailableFeatureGroups and LoadScenarioEvents,
 * change what later queries return on the same singleton, so those tests put the state back or
 * rely on the order within one test.
 */
namespace Program.Tests.ManikinCapabilitiesHelperCsNet
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;
    using global::ManikinCapabilitiesHelperCsNet;
    using Xunit;
    using Zalrevel.ManikinCapabilitiesHelper;
    using static Zalrevel.ScenarioFileLib.Enumerations;
    using Manikin = Zalrevel.ManikinCapabilitiesLib.Enumerations.ManikinNameEnum;
    using Platform = Zalrevel.ManikinCapabilitiesLib.Enumerations.PlatformNameEnum;

    // One class: the model and the event library are process-wide singletons that some of these tests change.
    public class ManikinCapabilitiesModelTests
    {
        /// <summary>
        /// Fetched on each use, but get() hands back the one process-wide model.
        /// </summary>
        static ManikinCapabilitiesModel Model => ManikinCapabilitiesModel.get();

        const AllResponsesEnum SpO2 = AllResponsesEnum.SimulatedInformation_Lungs_SpO2_Percentage;
        const AllResponsesEnum BleedingRate = AllResponsesEnum.SimulatedInformation_Circulation_Bleeding_Rate_mlMin;
        const AllResponsesEnum BleedingType = AllResponsesEnum.SimulatedInformation_Circulation_Bleeding_Type;
        const string SpO2Left = "Zalrevel.Sensor.SpO2 left side";

        [Fact]
        public void FeaturesAndSensorsFollowTheManikinsGroupsAndPlatforms()
        {
            // SimJunior is not a SimMan3G, yet it reports SpO2 as well.
            Assert.True(Model.HasFeature(SpO2, Manikin.SimMan3G));
            Assert.True(Model.HasFeature(SpO2, Manikin.SimJunior));
            Assert.False(Model.HasFeature(SpO2, Manikin.ResusciAnne));
            Assert.True(Model.HasFeature(AllResponsesEnum.ZalrevelResponseAirwayTongueFallback, Manikin.ResusciAnne));
            // The same response holds on one platform and not on another for the same manikin.
            Assert.True(Model.HasFeature(AllResponsesEnum.Man_SetStomach, Platform.SimSW, Manikin.SimMan3G));
            Assert.False(Model.HasFeature(AllResponsesEnum.Man_SetStomach, Platform.SimSWFullStopauto, Manikin.SimMan3G));

            Assert.True(Model.IsSensorCompatible(SpO2Left, Platform.HscBleClient, Manikin.ResusciAnne));
            // The sensor matches on HscBleClient but not on Platform.Any, so the platform argument
            // is not a wildcard here.
            Assert.False(Model.IsSensorCompatible(SpO2Left, Platform.Any, Manikin.ResusciAnne));
            // The left and right NIBP sensors are told apart per manikin.
            Assert.False(Model.IsSensorCompatible("Zalrevel.Sensor.NIBP left side", Platform.ALL, Manikin.SimJunior));
            Assert.True(Model.IsSensorCompatible("Zalrevel.Sensor.NIBP right side", Platform.ALL, Manikin.SimMan3G));
            Assert.True(Model.IsEventSensorCompatible("Zalrevel.Event.Monitoring.SpO2ProbeAttached", Platform.Any, Manikin.SimMan3GPlus));
            Assert.False(Model.IsEventSensorCompatible("Zalrevel.Event.Monitoring.BPCuffAttached", Platform.Any, Manikin.SimNewB));
            // An unknown event id gives false, not an exception.
            Assert.False(Model.IsEventSensorCompatible("Zalrevel.Event.Unknown", Platform.Any, Manikin.SimMan3G));

            // Of the two groups given, only HasCTG comes back from GetHwFeatureGroups.
            Model.SetAvailableFeatureGroups(new List<string> { "HasCTG", "SpO2Probe" }, Manikin.SimJunior);
            Assert.Equal(SimulatorFeaturesEnum.HasCTG, Assert.Single(Model.GetHwFeatureGroups()));
            Assert.True(Model.HasHwFeatureGroup(SimulatorFeaturesEnum.HasCTG));
            // With SpO2Probe among the available groups, the left SpO2 sensor becomes compatible
            // on Platform.Any for SimJunior.
            Assert.True(Model.IsSensorCompatible(SpO2Left, Platform.Any, Manikin.SimJunior));

            Model.SetAvailableFeatureGroups(new List<string> { "Fertile" }, Manikin.SimJunior);
            Assert.False(Model.HasHwFeatureGroup(SimulatorFeaturesEnum.HasCTG));
            // Without SpO2Probe the sensor is no longer compatible, but
            // IsSensorCompatibleOrOptional still accepts it.
            Assert.False(Model.IsSensorCompatible(SpO2Left, Platform.Any, Manikin.SimJunior));
            Assert.True(Model.IsSensorCompatibleOrOptional(SpO2Left, Platform.Any, Manikin.SimJunior));
            // Sets the groups back to SpO2Probe only, so the Fertile list does not remain on the
            // shared model for other tests.
            Model.SetAvailableFeatureGroups(new List<string> { "SpO2Probe" }, Manikin.SimJunior);
        }

        [Fact]
        public void ValuesAreCheckedAgainstTheManikinsRangesAndChoices()
        {
            // Passes Platform.Any and null for the last argument, so the tests vary only the
            // response, manikin, set type and value.
            CompatibilityStatusEnum Check(AllResponsesEnum id, Manikin manikin, string value, SetTypeEnum set = SetTypeEnum.SET_ABSOLUTE) =>
                Model.IsCompatible(id, Platform.Any, manikin, set, value, null);

            Assert.Equal(CompatibilityStatusEnum.Compatible, Check(SpO2, Manikin.SimMan3G, "95"));
            // With SET_ABSOLUTE, 120 falls outside SpO2's range, while the same value under
            // SET_ADD passes. The range check applies to absolute sets only.
            Assert.Equal(CompatibilityStatusEnum.ValueOutOfRange, Check(SpO2, Manikin.SimMan3G, "120"));
            Assert.Equal(CompatibilityStatusEnum.Compatible, Check(SpO2, Manikin.SimMan3G, "120", SetTypeEnum.SET_ADD));
            // A manikin without the feature gets FeatureNotSupported before its value is looked
            // at.
            Assert.Equal(CompatibilityStatusEnum.FeatureNotSupported, Check(SpO2, Manikin.ResusciAnne, "95"));
            Assert.Equal(CompatibilityStatusEnum.Compatible, Check(AllResponsesEnum.SimulatedInformation_Lungs_SpO2_IsEnabled, Manikin.SimMan3G, "true"));
            Assert.Equal(CompatibilityStatusEnum.Compatible, Check(BleedingRate, Manikin.SimMan3G, "500"));
            // The same rate that SimMan3G accepts is refused for SimJunior as a disallowed value,
            // not as out of range.
            Assert.Equal(CompatibilityStatusEnum.ValueNotAllowed, Check(BleedingRate, Manikin.SimJunior, "500"));
            Assert.Equal(CompatibilityStatusEnum.Compatible, Check(AllResponsesEnum.SimulatedInformation_Circulation_Bleeding, Manikin.SimMan3G, "true"));
            // A response the group has only as optional gives CompatibleButOptional.
            Assert.Equal(CompatibilityStatusEnum.CompatibleButOptional, Check(AllResponsesEnum.Pregnant_SetUterus_SoftnessPercentage, Manikin.SimMomGroup, "20"));

            Assert.True(Model.IsActionResponse(AllResponsesEnum.SimulatedInformation_Ventilation_Stomach_Volume));
            Assert.False(Model.IsActionResponse(AllResponsesEnum.Man_SetStomach));
        }

        [Fact]
        public void RangesChoicesDefaultsAndUnitsComeFromTheFile()
        {
            var range = Model.GetRange(SpO2, Platform.Any, Manikin.SimMan3G, null);
            // Min, max, default and decimals are compared as one tuple: 0 to 100, default 98, no
            // decimals.
            Assert.Equal((0.0, 100.0, 98.0, 0), (range.Min, range.Max, range.Default, range.Decimals));
            // The file gives no range for this response, so the passed fallback 1 to 2 comes back.
            var unknown = Model.GetRange(AllResponsesEnum.ZalrevelResponseAirwayTongueEdema_Percent, Platform.Any, Manikin.SimMan3G, null, new ResponseRange(1, 2, 1, 0));
            Assert.Equal((1.0, 2.0), (unknown.Min, unknown.Max));

            // The choice names equal the names of BleedingTypeEnum, in the same order.
            Assert.Equal(BleedingTypeEnumNames().Cast<string>(), Model.GetChoices(BleedingType, Manikin.SimMan3G));
            Assert.Contains(BleedingTypeEnum.VENOUS, Model.GetEnumChoices(typeof(BleedingTypeEnum), BleedingType, Manikin.SimMan3G));
            Assert.Equal(new[] { "Slow", "Moderate", "Massive" }, Model.GetChoices(BleedingRate, true, Manikin.SimMan3G));
            // SimJunior and SimMan3GEssential lack "Massive", while SimMan3G and SimFL have all
            // three choices.
            Assert.Equal(new[] { "Slow", "Moderate" }, Model.GetChoices(BleedingRate, true, Manikin.SimJunior));
            Assert.Equal(new[] { "Slow", "Moderate" }, Model.GetChoices(BleedingRate, true, Manikin.SimMan3GEssential));
            Assert.Equal(new[] { "Slow", "Moderate", "Massive" }, Model.GetChoices(BleedingRate, true, Manikin.SimFL));
            // GetDefaultValue returns a stored value string, such as "150", whereas GetEnumMap's
            // out parameter below gives a choice name.
            Assert.Equal("VENOUS", Model.GetDefaultValue(BleedingType, Manikin.SimMan3G));
            Assert.Equal("150", Model.GetDefaultValue(BleedingRate, Manikin.SimMan3G));

            var rates = Model.GetEnumMap(BleedingRate, out string rateDefault, Manikin.SimJunior);
            // "Moderate" looks up as "150", yet ReverseLookUp("140") also returns "Moderate".
            Assert.Equal(("Slow", "150", "Moderate"), (rateDefault, rates.LookUp("Moderate"), rates.ReverseLookUp("140")));
            Assert.True(rates.ValueExist("50"));
            var venous = Model.GetEnumMap(AllResponsesEnum.ZalrevelResponseBleedingUpperPortIsVenous, out _, Manikin.SimMan3G);
            // A Bool response is mapped to two named choices, and "Arterial" stands for false.
            Assert.Equal(new[] { "Venous", "Arterial" }, venous.GetChoices().Select(c => c.Name));
            Assert.Equal("false", venous.LookUp("Arterial"));

            // Exactly one response has a unit in the file.
            Assert.Equal(new Dictionary<string, string> { { "Zalrevel.Response.Bleeding.UpperPortRate_Percent", "%" } }, Model.GetResponseValueUnits());
            Assert.Equal("Bool", Model.GetDataType(AllResponsesEnum.ZalrevelResponseBleedingUpperPortIsVenous, Manikin.SimMan3G, out bool relative, out bool mapped));
            // The Bool response is mapped and not relative; SpO2 is a plain Double, so not mapped.
            Assert.Equal((false, true), (relative, mapped));
            Assert.Equal("Double", Model.GetDataType(SpO2, Manikin.SimMan3G, out relative, out mapped));
            Assert.False(mapped);

            Assert.Equal(80, Model.GetDefaultWeight(Manikin.SimMan3G));
            Assert.Equal(75, Model.GetDefaultWeight(Manikin.ResusciAnne));
            var mom = Model.GetDefaultPhysicalData(Manikin.SimMomGroup);
            // Physical data is compared as a tuple of weight, age, length and sex.
            Assert.Equal((70.0, 28.0, 168, false), (mom.weightKg, mom.ageYear, mom.lengthCm, mom.isMale));
            var junior = Model.GetDefaultPhysicalData(Manikin.SimJunior);
            Assert.Equal((23.0, 6.0, 120, true), (junior.weightKg, junior.ageYear, junior.lengthCm, junior.isMale));
            // The three age thresholds in years: 65 for geriatric, 18 for adult, 1 for child.
            Assert.Equal((65.0, 18.0, 1.0), (Model.AgeThresholdGeriatric_Years, Model.AgeThresholdAdult_Years, Model.AgeThresholdChild_Years));
        }

        [Fact]
        public void GroupsHoldTheirManikins()
        {
            Assert.Equal(20, Model.GetGroup("SimPadSystem").Count);
            // A manikin's own name is no group, so GetGroup returns null.
            Assert.Null(Model.GetGroup("SimMan3G"));
            Assert.Equal(5, Model.GetGroup(true, "SimMan3GFamily").Count);
            // The boolean argument alone turns five members into none.
            Assert.Empty(Model.GetGroup(false, "SimMan3GFamily"));
            Assert.Equal(new[] { "SimPadSystem", "SimMan3GFamily" }, Model.GetSortedGroups());
            Assert.True(Model.ManikinSameOrInGroup(Manikin.SimJunior, "SimPadSystem"));
            Assert.False(Model.ManikinSameOrInGroup(Manikin.SimMan3G, "SimPadSystem"));
            // A manikin counts as "same or in group" when the name is its own.
            Assert.True(Model.ManikinSameOrInGroup(Manikin.SimMan3G, "SimMan3G"));
        }

        [Fact]
        public void EventLibraryFindsStandardAndScenarioEvents()
        {
            var library = EventLibraryManager.Get();
            Assert.Equal("Zalrevel.Event.Monitoring.BPCuffAttached", library.GetId(library.FindEvent("Zalrevel.Event.Monitoring.BPCuffAttached")));
            // Before any scenario is loaded, a scenario-only event is not found.
            Assert.Null(library.FindEvent("Zalrevel.Event.Ventilation.BagValveBreaths"));
            Assert.Equal("l/min", library.GetEventValueUnits()["Zalrevel.Event.Ventilation.OxygenFlow"]);

            string scenario = File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Data", "ManikinCapabilitiesHelperCsNet", "ScenarioEvents.xml"));
            library.LoadScenarioEvents(scenario);
            // Loading the same scenario twice still leaves two scenario event types, so a reload
            // adds no duplicates.
            library.LoadScenarioEvents(scenario);

            Assert.Equal(2, library.ScenarioEventTypeList.Count);
            Assert.NotNull(library.FindEvent("Zalrevel.Event.Ventilation.BagValveBreaths").IntEvent);
            var units = library.GetEventValueUnits();
            // The scenario's unit for OxygenFlow replaces the standard "l/min", and
            // BagValveBreaths gains its own unit.
            Assert.Equal(("ml/min", "breaths"), (units["Zalrevel.Event.Ventilation.OxygenFlow"], units["Zalrevel.Event.Ventilation.BagValveBreaths"]));
            Assert.False(units.ContainsKey("Zalrevel.Event.Monitoring.BPCuffAttached"));
        }
    }
}
