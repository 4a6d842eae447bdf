/*
 * Builds lookup tables from XML descriptions of manikin capabilities and answers questions about
 * them: whether a response, sensor or event is supported on a manikin, group or platform, which
 * enum choices, numeric range and default apply, and whether a proposed value is acceptable. The
 * parameterless constructor reads two embedded XML resources and hands them to
 * InitializeResponseCapabilities and InitializeEventCapabilities. Every query reads the
 * dictionaries those two methods build, so they must run first. SetAvailableFeatureGroups and the
 * Update methods record which optional features the connected hardware reported. HasFeature,
 * _GetChoices and IsSensorCompatible consult those records and treat anything never reported as
 * available.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Collections.Specialized;
using System.Globalization;
using System.Reflection;
using Zalrevel.ManikinCapabilitiesLib;
using static Zalrevel.ScenarioFileLib.Enumerations;
using LiquidTechnologies.Runtime;
using System.Text.RegularExpressions;
using ResponseRange = ManikinCapabilitiesHelperCsNet.ResponseRange;

namespace Zalrevel.ManikinCapabilitiesHelper {
    using ManikinCapabilities = Zalrevel.ManikinCapabilitiesLib.ManikinCapabilities;

    public class ManikinCapabilitiesModel {

        /// <summary>
        /// Pairs an outdated simulator name with the name that replaces it, plus a display name for
        /// the outdated one. Instances are created only inside ObsoleteSimulators, and are searched
        /// by exact, case-sensitive match on ObsoleteName.
        /// </summary>
        public class SimulatorMapping {
            public string ObsoleteName {
                get;
                set;
            }
            public string TranslatedObsoleteName {
                get;
                set;
            }
            public string ReplacementName {
                get;
                set;
            }
        }

        /// <summary>
        /// Created lazily by get() and then returned on every later call. The constructors stay
        /// public, so other independent instances, each with their own lookups, can exist beside
        /// this one.
        /// </summary>
        private static ManikinCapabilitiesModel instance = null;

        ManikinCapabilities capabilities;
        ManikinCapabilities eventCapabilities;
        /// <summary>
        /// Maps event Id to its event description and is filled only by
        /// InitializeEventCapabilities. A duplicate Id in the event XML makes Dictionary.Add throw
        /// partway through filling.
        /// </summary>
        Dictionary<string, EventType> eventLookup = new Dictionary<string, EventType>();
        Dictionary<string, SensorType> sensorLookup = new Dictionary<string, SensorType>();
        /// <summary>
        /// Holds only responses whose XML Id, with its dots removed, parses to an AllResponsesEnum
        /// member. Every enum-keyed query treats any other response as missing.
        /// </summary>
        Dictionary<AllResponsesEnum, ResponseType> responseLookup = new Dictionary<AllResponsesEnum, ResponseType>();
        /// <summary>
        /// Keyed by the simple name of each public nested enum type in Enumerations, with all of
        /// that enum's value names as the value. _GetChoices looks it up by a response's DataType
        /// string, so a data type equal to an enum type name falls back to that enum's full value
        /// list.
        /// </summary>
        Dictionary<string, List<string>> enumListLookup = new Dictionary<string, List<string>>();
        /// <summary>
        /// Maps a group name to its member manikins. InitializeResponseCapabilities builds it
        /// together with groupLookup, and each map is the inverse of the other.
        /// </summary>
        Dictionary<string, List<Enumerations.ManikinNameEnum>> groupListLookup = new Dictionary<string, List<Enumerations.ManikinNameEnum>>();
        /// <summary>
        /// Maps a manikin to the names of every group it belongs to, in XML order. A manikin that
        /// belongs to no group has no key here, which HasManikin relies on.
        /// </summary>
        Dictionary<Enumerations.ManikinNameEnum, List<string>> groupLookup = new Dictionary<Enumerations.ManikinNameEnum, List<string>>();
        Dictionary<Enumerations.ManikinNameEnum, ManikinPhysicalData> manikinPhysData = new Dictionary<Enumerations.ManikinNameEnum, ManikinPhysicalData>();
        /// <summary>
        /// Stays at -1 until capabilities that carry a ManikinWeights section are loaded. Callers
        /// can therefore read a negative value as "no threshold configured".
        /// </summary>
        double ageThresholdGeriatric_Years = -1;
        double ageThresholdAdult_Years = -1;
        double ageThresholdChild_Years = -1;
        double ageThresholdBaby_Years = -1;
        
        bool allNotReportedOptionalsShouldBeSupported = false;

        /// <summary>
        /// Holds the availability of whole optional responses as last reported by the hardware. A
        /// response with no key counts as available (see GetOptionalStatusForParameter).
        /// </summary>
        Dictionary<AllResponsesEnum, bool> reportedOptionalFeatures = new Dictionary<AllResponsesEnum, bool>();
        /// <summary>
        /// Holds, per response, the availability of individual optional enum values. A response or
        /// value with no entry counts as available.
        /// </summary>
        Dictionary<AllResponsesEnum, Dictionary<string, bool>> reportedOptionalFeatureValues = new Dictionary<AllResponsesEnum, Dictionary<string, bool>>();
        Dictionary<string, bool> reportedOptionalSensors = new Dictionary<string, bool>();
        /// <summary>
        /// Stays null until SetAvailableFeatureGroups runs. After that it holds only the reported
        /// group names that parse as SimulatorFeaturesEnum members.
        /// </summary>
        List<SimulatorFeaturesEnum> hwFeatureGroups;

        public static ManikinCapabilitiesModel get() {
            if( instance == null ) {
                instance = new ManikinCapabilitiesModel();
            }
            return instance;
        }

        /// <summary>
        /// Builds the manifest resource name from the assembly's simple name (FullName up to its
        /// first comma) plus a dot plus the path. For example, an assembly named MyLib and the path
        /// ResponseCapabilities.xml give MyLib.ResponseCapabilities.xml. If no resource has that
        /// name, GetManifestResourceStream returns null and the StreamReader constructor throws, so
        /// callers must be ready for an exception.
        /// </summary>
        private static string LoadFromEmbeddedResource(string resourcePath) {
            // remember to mark the file "Embedded resource" in Properties so it gets
            // compiled into the assembly.
            Assembly assem = Assembly.GetExecutingAssembly();
            string prefix = assem.FullName;
            prefix = prefix.Substring(0, prefix.IndexOf(","));
            Stream stream = assem.GetManifestResourceStream(prefix + "." + resourcePath);
            using (StreamReader reader = new StreamReader(stream)) {
                return reader.ReadToEnd();
            }
        }

        public ManikinCapabilities Capabilities { get { return capabilities; } }
        public ManikinCapabilities EventCapabilities { get { return eventCapabilities; } }
        public double AgeThresholdGeriatric_Years { get { return ageThresholdGeriatric_Years; } }
        public double AgeThresholdAdult_Years { get { return ageThresholdAdult_Years; } }
        public double AgeThresholdChild_Years { get { return ageThresholdChild_Years; } }
        public double AgeThresholdBaby_Years { get { return ageThresholdBaby_Years; } }

        // call this from constructor to use the embedded resource otherwise it must be
        //  initialized by the calling code
        public ManikinCapabilitiesModel() {
            // initialize from embedded resource by default
            try {
                // A failure while loading response capabilities is only written to the console.
                // capabilities may then stay null and the lookups may be empty or only partly
                // filled, so later queries treat most responses as missing.
                string responseCapsString = LoadFromEmbeddedResource("ResponseCapabilities.xml");
                ManikinCapabilities tempCaps = new ManikinCapabilities();
                tempCaps.FromXml(responseCapsString);
                InitializeResponseCapabilities(tempCaps);
            } catch (Exception e) {
                Console.WriteLine("Unable to read response capabilities from embedded resource: {0}", e.ToString());
            }

            // Event capabilities load independently of the response capabilities, and any failure
            // here is swallowed without a trace. eventLookup then stays empty, so
            // IsEventSensorCompatible returns false for every event id.
            try {
                // now try loading event capabilities
                string eventCapsString = LoadFromEmbeddedResource("EventCapabilities.xml");
                ManikinCapabilities tempEvents = new ManikinCapabilities();
                tempEvents.FromXml(eventCapsString);
                InitializeEventCapabilities(tempEvents);
            } catch (Exception) {
            }
        }

        // Constructor that does not call embedded Capabilities resource (for unit testing)
        public ManikinCapabilitiesModel( ManikinCapabilities capabilities ) {
            // Loads only response capabilities. eventLookup stays empty and eventCapabilities
            // stays null unless InitializeEventCapabilities is called afterwards.
            InitializeResponseCapabilities( capabilities );
        }

        /// <summary>
        /// Replaces all response-side state in a fixed order: groups, then physical defaults and
        /// age thresholds, then responses, enum name lists and sensors. The reported-optional
        /// dictionaries are recreated, so earlier hardware reports are discarded. hwFeatureGroups
        /// is not reset. The age thresholds keep their previous values when the new data has no
        /// ManikinWeights section.
        /// </summary>
        public void InitializeResponseCapabilities(ManikinCapabilities capabilities) {
            this.capabilities = capabilities;
            reportedOptionalFeatures = new Dictionary<AllResponsesEnum, bool>();
            reportedOptionalFeatureValues = new Dictionary<AllResponsesEnum, Dictionary<string, bool>>();
            reportedOptionalSensors = new Dictionary<string, bool>();
            groupLookup.Clear();
            groupListLookup.Clear();
            manikinPhysData.Clear();
            responseLookup.Clear();
            enumListLookup.Clear();

            // Fills both group maps in one pass. Example: manikin M listed in groups A and B gives
            // groupLookup[M] = [A, B], and M appears in both groupListLookup[A] and
            // groupListLookup[B]. A group name that appears twice makes groupListLookup.Add throw.
            foreach (ManikinGroupType groupType in capabilities.ManikinGroupCol) {
                List<Enumerations.ManikinNameEnum> manikinsInGroup = new List<Enumerations.ManikinNameEnum>();
                foreach (Enumerations.ManikinNameEnum manikinName in groupType.ManikinCol) {
                    manikinsInGroup.Add(manikinName);
                    if (!groupLookup.ContainsKey(manikinName)) {
                        groupLookup.Add(manikinName, new List<string>());
                    }
                    groupLookup[manikinName].Add(groupType.Name);
                }
                groupListLookup.Add(groupType.Name, manikinsInGroup);
            }
            if (capabilities.ManikinWeights != null) {
                // do we have adult/child/baby age thresholds?
                ageThresholdGeriatric_Years = capabilities.ManikinWeights.AgeThresholdGeriatric_Years;
                ageThresholdAdult_Years = capabilities.ManikinWeights.AgeThresholdAdult_Years;
                ageThresholdChild_Years = capabilities.ManikinWeights.AgeThresholdChild_Years;
                ageThresholdBaby_Years = capabilities.ManikinWeights.AgeThresholdBaby_Years;
                foreach (ManikinWeightType manikinWeightDescription in capabilities.ManikinWeights.DefaultWeightCol) {
                    ManikinPhysicalData physData;
                    physData.weightKg = manikinWeightDescription.Weight;
                    // Age, length and sex fall back to 40 years, 175 cm and male when the XML
                    // omits them. These match the generic values in GetDefaultPhysicalData, while
                    // the weight is always taken from the XML. A manikin named twice makes Add
                    // throw.
                    physData.ageYear = manikinWeightDescription.IsValidAge_years ? manikinWeightDescription.Age_years : 40;
                    physData.lengthCm = manikinWeightDescription.IsValidLength_cm ? manikinWeightDescription.Length_cm : 175;
                    physData.isMale = manikinWeightDescription.IsValidIsNormallyMale ? manikinWeightDescription.IsNormallyMale : true;
                    manikinPhysData.Add(
                        Enumerations.ManikinNameEnumFromString(manikinWeightDescription.ManikinName),
                        physData);
                }
            }

            foreach (ResponseType responseType in capabilities.Responses.ResponseCol) {
                AllResponsesEnum responseEnum;
                // Dots are stripped before the case-insensitive parse, so an Id such as Heart.Rate
                // matches a member named HeartRate or heartrate. Two Ids that collapse to the same
                // member make Add throw. Ids that do not parse are silently dropped.
                if (Enum.TryParse(responseType.Id.Replace(".", ""), true, out responseEnum)) {
                    responseLookup.Add(responseEnum, responseType);
                }
            }

            // Uses reflection on each public nested enum E of Enumerations to call the public
            // static method named E plus "Names", with no arguments. Results of type List<string>
            // are stored as they are. StringCollection results are copied into a List<string>, so
            // every entry has the same type. A method with any other return type adds nothing.
            Type type = typeof(Zalrevel.ScenarioFileLib.Enumerations);
            foreach (Type nestedType in type.GetNestedTypes(BindingFlags.Public)) {
                if (nestedType.IsEnum) {
                    MethodInfo tryGetValuesMethod = type.GetMethod(nestedType.Name + "Names");
                    if (tryGetValuesMethod.ReturnType == typeof(List<string>)) {
                        List<string> enumValues = (List<string>)tryGetValuesMethod.Invoke(null, null);
                        enumListLookup.Add(nestedType.Name, enumValues);
                    } else if (tryGetValuesMethod.ReturnType == typeof(StringCollection)) {
                        StringCollection enumValues = (StringCollection)tryGetValuesMethod.Invoke(null, null);
                        List<string> unifiedList = new List<string>();
                        foreach (string s in enumValues) {
                            unifiedList.Add(s);
                        }
                        enumListLookup.Add(nestedType.Name, unifiedList);
                    }
                }
            }

            // Sensors are cleared and reloaded last, keyed by Id. A duplicate sensor Id makes Add
            // throw after all response data has already been replaced.
            sensorLookup.Clear();

            foreach (SensorType sensorType in capabilities.Sensors.SensorCol) {
                sensorLookup.Add(sensorType.Id, sensorType);
            }
        }

        /// <summary>
        /// Replaces the event capabilities and rebuilds eventLookup from scratch. It does not touch
        /// any response, sensor or group state, so it can run before or after
        /// InitializeResponseCapabilities.
        /// </summary>
        public void InitializeEventCapabilities(ManikinCapabilities capabilities) {
            eventCapabilities = capabilities;
            eventLookup.Clear();
            foreach (EventType eventType in capabilities.Events.EventCol) {
                eventLookup.Add(eventType.Id, eventType);
            }
        }

        /// <summary>
        /// Assigns a display unit only to responses without a meaningful enum mapping: no map at
        /// all, an empty map, or a map whose first name parses as a number in the current culture.
        /// The unit is chosen from the Id suffix, ignoring case. For example, Heart_Rate_BPM gets
        /// bpm. Ids matching no suffix are left out of the result.
        /// </summary>
        public Dictionary<string, string> GetResponseValueUnits() {
            Dictionary<string, string> unitMap = new Dictionary<string, string>();
            foreach (ResponseType response in responseLookup.Values) {
                double _;
                if( response.EnumToNumericMap == null ||  response.EnumToNumericMap.MappingCol.Count <= 0
                || Double.TryParse( response.EnumToNumericMap.MappingCol[0].Name, out _ ) ) {
                    // The suffixes are tested in a fixed order and the first match wins. Both _bpm
                    // and _BreathsPerMinute produce the same text bpm.
                    if (response.Id.EndsWith("_Percent", StringComparison.InvariantCultureIgnoreCase)) {
                        unitMap.Add(response.Id, "%");
                    } else if (response.Id.EndsWith("_LiterPerMinute", StringComparison.InvariantCultureIgnoreCase)) {
                        unitMap.Add(response.Id, "l/min");
                    } else if (response.Id.EndsWith("_mlPerMinute", StringComparison.InvariantCultureIgnoreCase)) {
                        unitMap.Add(response.Id, "ml/min");
                    } else if (response.Id.EndsWith("_mmHg", StringComparison.InvariantCultureIgnoreCase)) {
                        unitMap.Add(response.Id, "mmHg");
                    } else if (response.Id.EndsWith("_Celcius", StringComparison.InvariantCultureIgnoreCase)) {
                        unitMap.Add(response.Id, "°C");
                    } else if (response.Id.EndsWith("_bpm", StringComparison.InvariantCultureIgnoreCase)) {
                        unitMap.Add(response.Id, "bpm");
                    } else if (response.Id.EndsWith("_mA", StringComparison.InvariantCultureIgnoreCase)) {
                        unitMap.Add(response.Id, "mA");
                    } else if (response.Id.EndsWith("_BreathsPerMinute", StringComparison.InvariantCultureIgnoreCase)) {
                        unitMap.Add(response.Id, "bpm");
                    } else if (response.Id.EndsWith("_Joule", StringComparison.InvariantCultureIgnoreCase)) {
                        unitMap.Add(response.Id, "J");
                    }
                }
            }
            return unitMap;
        }

        /// <summary>
        /// Returns null instead of throwing for ids that were never loaded. The methods below
        /// depend on this to treat unknown responses as missing rather than failing.
        /// </summary>
        public ResponseType safeGetResponse( AllResponsesEnum id ) {
            if( responseLookup.ContainsKey( id ) ) {
                return responseLookup[ id ];
            }
            return null;
        }

        protected SensorType safeGetSensor( string id ) {
            if( sensorLookup.ContainsKey( id ) ) {
                return sensorLookup[ id ];
            }
            return null;
        }

        protected EventType safeGetEvent( string id ) {
            if( eventLookup.ContainsKey( id ) ) {
                return eventLookup[ id ];
            }
            return null;
        }

        /// <summary>
        /// Indexes the dictionary directly, so an id absent from responseLookup throws
        /// KeyNotFoundException here and in GetReadOnly.
        /// </summary>
        public string GetIdString( AllResponsesEnum id ) {
            return responseLookup[ id ].Id;
        }

        /// <summary>
        /// Returns null when the XML has no readonly attribute for the response, so callers can
        /// tell "not stated" apart from false.
        /// </summary>
        public bool? GetReadOnly( AllResponsesEnum id ) {
            if (!responseLookup[id].IsValidReadOnly) {
                return null;
            }
            return responseLookup[id].readonly_;
        }

        /// <summary>
        /// Collects the Ids of responses flagged configuration-only that HasFeature also accepts
        /// for this manikin. HasFeature is called with the Any platform, so deprecated responses
        /// and optional responses reported unavailable are excluded.
        /// </summary>
        public List<string> GetConfigurationResponses( Enumerations.ManikinNameEnum manikinName ) {
            List<string> configurationResponses = new List<string>();
            foreach (KeyValuePair<AllResponsesEnum, ResponseType> entry in responseLookup) {
                if ( entry.Value.IsValidConfigurationOnly && entry.Value.ConfigurationOnly && HasFeature( entry.Key, manikinName ) ) {
                    configurationResponses.Add(entry.Value.Id);
                }
            }
            return configurationResponses;
        }

        /// <summary>
        /// True only when the manikin belongs to at least one group. A manikin that appears only in
        /// weight data or in response support lists counts as absent.
        /// </summary>
        public bool HasManikin( Enumerations.ManikinNameEnum manikinName ) {
            return groupLookup.ContainsKey( manikinName );
        }

        /// <summary>
        /// Builds a new list on every read, so a caller can change the returned list or its entries
        /// without affecting later reads.
        /// </summary>
        public static List<SimulatorMapping> ObsoleteSimulators {
            get {
                return new List<SimulatorMapping>() {
                    new SimulatorMapping() { ObsoleteName="SimBaby", ReplacementName="SimBaby2", TranslatedObsoleteName="SimBaby Classic" },
                    new SimulatorMapping() { ObsoleteName="SimMan", ReplacementName="SimMan3G", TranslatedObsoleteName="SimMan Classic" }
                };
            }
        }

        /// <summary>
        /// Matches the exact, case-sensitive ObsoleteName. Display names and replacement names
        /// never match.
        /// </summary>
        public static bool IsObsoleteSimulator( string manikin ) {
            foreach( SimulatorMapping obs in ObsoleteSimulators ) {
                if( obs.ObsoleteName == manikin ) {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Returns the input unchanged when it is not an obsolete name. Callers can therefore pass
        /// every name through this without testing it first.
        /// </summary>
        public static string GetReplacementForObsoleteSimulator( string manikin ) {
            foreach( SimulatorMapping obs in ObsoleteSimulators ) {
                if( obs.ObsoleteName == manikin ) {
                    return obs.ReplacementName;
                }
            }
            return manikin;
        }

        /// <summary>
        /// Maps an obsolete name to the enum of its replacement, so both old and new names resolve
        /// to the same ManikinNameEnum value.
        /// </summary>
        public static Enumerations.ManikinNameEnum GetFilteredManikinEnumFromString( string manikinName ) {
            if( ManikinCapabilitiesModel.IsObsoleteSimulator( manikinName ) ) {
                return Enumerations.ManikinNameEnumFromString( ManikinCapabilitiesModel.GetReplacementForObsoleteSimulator( manikinName ) );
            }
            return Enumerations.ManikinNameEnumFromString( manikinName );
        }

        /// <summary>
        /// Contains only responses that made it into responseLookup, in dictionary enumeration
        /// order. Entries whose Id did not parse are not included.
        /// </summary>
        public List<ResponseType> GetAllFeatures() {
            List<ResponseType> list = new List<ResponseType>();
            foreach( KeyValuePair<AllResponsesEnum, ResponseType> keyValue in responseLookup ) {
                list.Add( keyValue.Value );
            }
            return list;
        }

        //
        // call this version to specify whether a response is available on a given manikin and set of groups
        // typically not used except in super-internal situations
        //
        public void UpdateParameterAvailability( AllResponsesEnum responseId, bool isAvailable ) {
            // Overwrites any earlier report for this response. When several feature names affect
            // the same response during SetAvailableFeatureGroups, the last one processed decides.
            reportedOptionalFeatures[ responseId ] = isAvailable;
        }

        //
        // call this version for values that may differ between engine versions
        //
        public void UpdateParameterValueAvailability( AllResponsesEnum responseId, string responseValue, bool isAvailable ) {
            // Creates the per-response value table the first time a value is reported. The value
            // string is then stored as is, so later lookups must use exactly the same text.
            if( !reportedOptionalFeatureValues.ContainsKey( responseId ) ) {
                reportedOptionalFeatureValues[ responseId ] = new Dictionary<string, bool>();
            }
            reportedOptionalFeatureValues[ responseId ][ responseValue ] = isAvailable;
        }

        //
        // update the status of the available sensors
        //
        public void UpdateSensorAvailability( string sensorId, bool isAvailable ) {
            // Overwrites earlier reports for the sensor. IsSensorCompatible reads this only for
            // sensors that are optional on the queried manikin.
            reportedOptionalSensors[ sensorId ] = isAvailable;
        }

        /// <summary>
        /// Returns the stored list itself, or null before any feature groups were set.
        /// </summary>
        public List<SimulatorFeaturesEnum> GetHwFeatureGroups() {
            return hwFeatureGroups;
        }

        public bool HasHwFeatureGroup( SimulatorFeaturesEnum featureEnum ) {
            return hwFeatureGroups != null && hwFeatureGroups.Contains( featureEnum );
        }

        //
        // Call this when values are sent to the manikin to update the list of optional features with
        // information on whether or not they are available on that manikin. Will update the available
        // parameters, sensors and enum values according to the supplied group list.
        //
        public void SetAvailableFeatureGroups(List<string> featureGroups, Enumerations.ManikinNameEnum manikinName) {
            // Keeps parseable group names as SimulatorFeaturesEnum values; the parse is
            // case-sensitive and unknown names are dropped. Then, for every optional feature name
            // relevant to this manikin, records availability on responses, enum values and
            // sensors. An entry listing the name under FeatureNameCol becomes available exactly
            // when the name was reported. An entry listing it under NotFeatureNameCol becomes the
            // opposite. Records for names outside this manikin's optional set are not cleared and
            // keep their earlier values.
            hwFeatureGroups = new List<SimulatorFeaturesEnum>();
            foreach (string featureGroup in featureGroups) {
                SimulatorFeaturesEnum result;
                if (Enum.TryParse(featureGroup, out result)) {
                    hwFeatureGroups.Add(result);
                }
            }
            foreach (string featureName in GetAllOptionalFeatureGroups(manikinName)) {
                // The availability test compares the raw strings, ignoring case of nothing, and
                // does not depend on whether the name parsed as an enum above. Example: reporting
                // ["Pulse"] gives hasFeature true for Pulse and false for every other optional
                // name.
                bool hasFeature = featureGroups.Contains(featureName);
                foreach (KeyValuePair<AllResponsesEnum, ResponseType> responseKeyValue in responseLookup) {
                    if (responseKeyValue.Value.OptionalOn != null && responseKeyValue.Value.OptionalOn.ManikinCol.Count > 0) {
                        foreach (OptionalType optionalType in responseKeyValue.Value.OptionalOn.ManikinCol) {
                            if (ManikinSameOrInGroup(manikinName, optionalType.Name)) {
                                // FeatureNameCol is checked before NotFeatureNameCol. A name
                                // listed in both only takes effect from the first list.
                                if (optionalType.FeatureNameCol != null && optionalType.FeatureNameCol.Contains(featureName)) {
                                    UpdateParameterAvailability(responseKeyValue.Key, hasFeature);
                                } else if (optionalType.NotFeatureNameCol != null && optionalType.NotFeatureNameCol.Contains(featureName)) {
                                    UpdateParameterAvailability(responseKeyValue.Key, !hasFeature);
                                }
                            }
                        }
                    }
                    // Optional enum values are skipped for the SimFL manikin value here, just as
                    // GetAllOptionalFeatureGroups and _GetChoices skip that value for the same
                    // settings.
                    if (responseKeyValue.Value.ResponseType_Choice != null && responseKeyValue.Value.ResponseType_Choice.ResponseType_Choice_Seq != null
                    && manikinName != Enumerations.ManikinNameEnum.SimFL) {
                        foreach (ManikinOptionalSettingsType optionalSetting in responseKeyValue.Value.ResponseType_Choice.ResponseType_Choice_Seq.ManikinOptionalSettingsCol) {
                            if (ManikinSameOrInGroup(manikinName, optionalSetting.Manikin)) {
                                if (optionalSetting.FeatureNameCol != null && optionalSetting.FeatureNameCol.Contains(featureName)) {
                                    foreach (string optionalEnumValue in optionalSetting.OptionalEnumValueCol) {
                                        UpdateParameterValueAvailability(responseKeyValue.Key, optionalEnumValue, hasFeature);
                                    }
                                } else if (optionalSetting.NotFeatureNameCol != null && optionalSetting.NotFeatureNameCol.Contains(featureName)) {
                                    foreach (string optionalEnumValue in optionalSetting.OptionalEnumValueCol) {
                                        UpdateParameterValueAvailability(responseKeyValue.Key, optionalEnumValue, !hasFeature);
                                    }
                                }
                            }
                        }
                    }
                }
                // Sensors follow the same rules as whole responses and record into
                // reportedOptionalSensors.
                foreach (SensorType sensorType in sensorLookup.Values) {
                    if (sensorType.OptionalOn != null && sensorType.OptionalOn.ManikinCol.Count > 0) {
                        foreach (OptionalType optionalType in sensorType.OptionalOn.ManikinCol) {
                            if (ManikinSameOrInGroup(manikinName, optionalType.Name)) {
                                if (optionalType.FeatureNameCol != null && optionalType.FeatureNameCol.Contains(featureName)) {
                                    UpdateSensorAvailability(sensorType.Id, hasFeature);
                                } else if (optionalType.NotFeatureNameCol != null && optionalType.NotFeatureNameCol.Contains(featureName)) {
                                    UpdateSensorAvailability(sensorType.Id, !hasFeature);
                                }
                            }
                        }
                    }
                }
            }
        }

        //
        // refuse to give information about "not reported" optional features
        // this way this object can be used without the risk of crashes caused by disabled features
        //
        public void SetAllOptionalsAvailable() {
            allNotReportedOptionalsShouldBeSupported = true;
        }

        /// <summary>
        /// Returns every feature name, from both positive and negated lists, on any optional entry
        /// that applies to the manikin directly or through one of its groups. The dictionary serves
        /// only as a set to remove duplicates. The order of the result follows dictionary key
        /// enumeration.
        /// </summary>
        public List<string> GetAllOptionalFeatureGroups(Enumerations.ManikinNameEnum manikinName) {
            var optionalFeatures = new Dictionary<string, bool>();
            // collect all names in a map
            foreach (ResponseType response in responseLookup.Values) {
                if (response.OptionalOn != null && response.OptionalOn.ManikinCol.Count > 0) {
                    foreach (OptionalType opt in response.OptionalOn.ManikinCol) {
                        if (ManikinSameOrInGroup(manikinName, opt.Name)) {
                            if (opt.FeatureNameCol != null) {
                                foreach (string featureName in opt.FeatureNameCol) {
                                    optionalFeatures[featureName] = true;
                                }
                            }
                            if (opt.NotFeatureNameCol != null) {
                                foreach (string featureName in opt.NotFeatureNameCol) {
                                    optionalFeatures[featureName] = true;
                                }
                            }
                        }
                    }
                }
                if (response.ResponseType_Choice != null && response.ResponseType_Choice.ResponseType_Choice_Seq != null
                && manikinName != Enumerations.ManikinNameEnum.SimFL) {
                    foreach( ManikinOptionalSettingsType optionalSetting in response.ResponseType_Choice.ResponseType_Choice_Seq.ManikinOptionalSettingsCol ) {
                        if( ManikinSameOrInGroup(manikinName, optionalSetting.Manikin) ) {
                            if( optionalSetting.FeatureNameCol != null ) {
                                foreach( string featureName in optionalSetting.FeatureNameCol ) {
                                    optionalFeatures[featureName] = true;
                                }
                            }
                            if( optionalSetting.NotFeatureNameCol != null ) {
                                foreach( string featureName in optionalSetting.NotFeatureNameCol ) {
                                    optionalFeatures[featureName] = true;
                                }
                            }
                        }
                    }
                }
            }
            foreach (SensorType sensorType in sensorLookup.Values) {
                if (sensorType.OptionalOn != null && sensorType.OptionalOn.ManikinCol.Count > 0) {
                    foreach (OptionalType opt in sensorType.OptionalOn.ManikinCol) {
                        if (ManikinSameOrInGroup(manikinName, opt.Name)) {
                            if (opt.FeatureNameCol != null) {
                                foreach (string featureName in opt.FeatureNameCol) {
                                    optionalFeatures[featureName] = true;
                                }
                            }
                            if (opt.NotFeatureNameCol != null) {
                                foreach (string featureName in opt.NotFeatureNameCol) {
                                    optionalFeatures[featureName] = true;
                                }
                            }
                        }
                    }
                }
            }
            // return as list
            return new List<string>(optionalFeatures.Keys);
        }

        /// <summary>
        /// True when any OptionalOn entry names this manikin or one of its groups. It does not
        /// check whether the feature was reported available; GetOptionalStatusForParameter answers
        /// that.
        /// </summary>
        public bool IsParameterOptional(AllResponsesEnum responseId, Enumerations.ManikinNameEnum manikinName) {
            ResponseType response = safeGetResponse(responseId);
            if (response == null) {
                return false;
            }
            if (response.OptionalOn != null && response.OptionalOn.ManikinCol.Count > 0) {
                foreach (OptionalType opt in response.OptionalOn.ManikinCol) {
                    if (ManikinSameOrInGroup(manikinName, opt.Name)) {
                        return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Searches only the first optional-settings entry that applies to the manikin. The break
        /// ends the search after that entry whether or not the value was found there. Values are
        /// compared by exact string equality.
        /// </summary>
        public bool IsParameterValueOptional(AllResponsesEnum responseId, string value, Enumerations.ManikinNameEnum manikinName) {
            ResponseType response = safeGetResponse(responseId);
            if (response != null && response.ResponseType_Choice != null && response.ResponseType_Choice.ResponseType_Choice_Seq != null
                && manikinName != Enumerations.ManikinNameEnum.SimFL) {
                foreach( ManikinOptionalSettingsType optionalSetting in response.ResponseType_Choice.ResponseType_Choice_Seq.ManikinOptionalSettingsCol ) {
                    if( ManikinSameOrInGroup(manikinName, optionalSetting.Manikin) ) {
                        foreach( string optionalEnumValue in optionalSetting.OptionalEnumValueCol ) {
                            if( value == optionalEnumValue ) {
                                return true;
                            }
                        }
                        break;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Unknown sensors return false, unlike IsSensorCompatibleOrOptional, which treats unknown
        /// sensors as acceptable.
        /// </summary>
        public bool IsSensorOptional(string sensorId, Enumerations.ManikinNameEnum manikinName) {
            SensorType sensor = safeGetSensor(sensorId);
            if (sensor != null && sensor.OptionalOn != null && sensor.OptionalOn.ManikinCol.Count > 0) {
                foreach (OptionalType opt in sensor.OptionalOn.ManikinCol) {
                    if (ManikinSameOrInGroup(manikinName, opt.Name)) {
                        return true;
                    }
                }
            }
            return false;
        }

        //
        // Even once a response is determined optional by Capabilities.xml, there's still a question of whether or not a given feature is supported on
        // a particular Manikin. GetOptionalStatusForParameter returns that decision as represented by the last recorded update to the optional
        // features list, and assumes that any feature that has not been reported is available.
        //
        public bool GetOptionalStatusForParameter(AllResponsesEnum responseId) {
            if (reportedOptionalFeatures.ContainsKey(responseId)) {
                return reportedOptionalFeatures[responseId];
            } else {
                return true;
            }
        }

        /// <summary>
        /// Falls back to true unless this exact response and value pair was reported.
        /// </summary>
        public bool GetOptionalStatusForParameterValue(AllResponsesEnum responseId, string value) {
            if (reportedOptionalFeatureValues.ContainsKey(responseId) && reportedOptionalFeatureValues[responseId].ContainsKey(value)) {
                return reportedOptionalFeatureValues[responseId][value];
            } else {
                return true;
            }
        }

        /// <summary>
        /// Uses the Any platform, so only the manikin, its groups and the optional reports decide
        /// the result.
        /// </summary>
        public bool HasFeature(AllResponsesEnum responseId, Enumerations.ManikinNameEnum manikinName) {
            return HasFeature(responseId, Enumerations.PlatformNameEnum.Any, manikinName);
        }

        //
        // determine whether a given feature is available on a given Manikin
        // takes the data from the Manikin CSV and Capabilities.xml
        // checks available optional features based on the current list of feature names
        // (i.e., will return false if the feature is missing from the list)
        //
        public bool HasFeature(AllResponsesEnum responseId, Enumerations.PlatformNameEnum platform, Enumerations.ManikinNameEnum manikinName) {
            // Decides support in this order: unknown responses are available, deprecated ones are
            // not, and optional ones defer to the last hardware report. After that, the
            // NotSupportedOn and SupportedOn lists are checked. Within each list the platform is
            // checked first, then each of the manikin's groups, then the manikin's own name.
            ResponseType response = safeGetResponse(responseId);
            if (response == null) { // missing features may safely be assumed to be available
                return true;
            }
            if (response.IsValidDeprecated && response.Deprecated) {
                return false;
            }
            if (response.OptionalOn != null && response.OptionalOn.ManikinCol.Count > 0) {
                // An OptionalOn entry naming the platform settles the answer before any manikin or
                // group entry is looked at.
                if (platform != Enumerations.PlatformNameEnum.Any) {
                    foreach (OptionalType opt in response.OptionalOn.ManikinCol) {
                        if (opt.Name == Enumerations.PlatformNameEnumToString(platform)) {
                            return GetOptionalStatusForParameter(responseId);
                        }
                    }
                }
                foreach (OptionalType opt in response.OptionalOn.ManikinCol) {
                    if (ManikinSameOrInGroup(manikinName, opt.Name)) {
                        return GetOptionalStatusForParameter(responseId);
                    }
                }
            }

            // The true result applies only when NotSupportedOn is null or empty and SupportedOn is
            // null. A present but empty NotSupportedOn list still enters the branch below, matches
            // nothing and yields true, so SupportedOn is consulted only when NotSupportedOn is
            // null.
            if( response.NotSupportedOn == null || response.NotSupportedOn.ManikinCol.Count == 0 )
                if( response.SupportedOn == null ) {
                    return true;
                }

            if( response.NotSupportedOn != null ) {
                if (platform != Enumerations.PlatformNameEnum.Any) {
                    foreach (ManikinType manikin in response.NotSupportedOn.ManikinCol) {
                        if (manikin.Name == Enumerations.PlatformNameEnumToString(platform)) {
                            return false;
                        }
                    }
                }
                // Example: NotSupportedOn lists group G and manikin M belongs to G, so M is
                // rejected even though M is not named itself.
                List<string> groups = GetGroups(manikinName);
                if (groups != null && groups.Count > 0) {
                    foreach (string group in groups) {
                        foreach (ManikinType manikin in response.NotSupportedOn.ManikinCol) {
                            if (manikin.Name == group) {
                                return false;
                            }
                        }
                    }
                }
                foreach (ManikinType manikin in response.NotSupportedOn.ManikinCol) {
                    if (manikin.Name == manikinName.ToString()) {
                        return false;
                    }
                }
                return true;
            } else if( response.SupportedOn != null ) {
                if (platform != Enumerations.PlatformNameEnum.Any) {
                    foreach (ManikinType manikin in response.SupportedOn.ManikinCol) {
                        if (manikin.Name == Enumerations.PlatformNameEnumToString(platform)) {
                            return true;
                        }
                    }
                }
                // Example: SupportedOn lists only group G, and manikin M is neither in G nor
                // named, so the method returns false.
                List<string> groups = GetGroups(manikinName);
                if (groups != null && groups.Count > 0) {
                    foreach (string group in groups) {
                        foreach (ManikinType manikin in response.SupportedOn.ManikinCol) {
                            if (manikin.Name == group) {
                                return true;
                            }
                        }
                    }
                }
                foreach (ManikinType manikin in response.SupportedOn.ManikinCol) {
                    if (manikin.Name == manikinName.ToString()) {
                        return true;
                    }
                }
                return false;
            }
            return true;
        }

        /// <summary>
        /// Returns 75 kg for manikins that have no weight data, which is the same weight
        /// GetDefaultPhysicalData uses for its generic record.
        /// </summary>
        public double GetDefaultWeight(Enumerations.ManikinNameEnum manikinName) {
            if (manikinPhysData.ContainsKey(manikinName)) {
                return manikinPhysData[manikinName].weightKg;
            }
            return 75;
        }

        public ManikinPhysicalData GetDefaultPhysicalData(Enumerations.ManikinNameEnum manikinName) {
            if (manikinPhysData.ContainsKey(manikinName)) {
                return manikinPhysData[manikinName];
            }
            // this is an arbitrary basic set of parameters
            ManikinPhysicalData generic;
            generic.weightKg = 75;
            generic.ageYear = 40;
            generic.lengthCm = 175;
            generic.isMale = true;
            return generic;
        }

        public ResponseRange GetRange( AllResponsesEnum responseId, Enumerations.PlatformNameEnum platform, Enumerations.ManikinNameEnum manikinName, GetDependencyValueDelegate getDependencyValue ) {
            return GetRange( responseId, platform, manikinName, getDependencyValue, new ResponseRange( 0, 100, 0, 0 ) );
        }

        //
        // returns the range for a given response on a given manikin (and with a given model
        // for resolving dependencies between responses)
        //
        // default ranges are used if no specific range is apparent - the defaults are suggested
        // by the caller (mainly for backwards compatibility), i.e., the user is still responsible
        // for supplying the default range and scale
        //
        public ResponseRange GetRange( AllResponsesEnum responseId, Enumerations.PlatformNameEnum platform, Enumerations.ManikinNameEnum manikinName, GetDependencyValueDelegate getDependencyValue, ResponseRange defaultRange ) {
            string throwawayValue;
            // Calls the full overload and discards the default-value string it reports.
            return GetRange( responseId, platform, manikinName, getDependencyValue, defaultRange, out throwawayValue );
        }

        /// <summary>
        /// Looks for a numeric range in two stages. The first is the dependent-settings block keyed
        /// by another response's current value. The second is the ordinary settings sequence, which
        /// runs only if the first found no range. In each stage, group-specific settings are read
        /// first, then settings for the manikin's own name, which override them, then the generic
        /// settings. The default value string found along the way is reported through defaultValue
        /// whether or not a range was found.
        /// </summary>
        public ResponseRange GetRange( AllResponsesEnum responseId, Enumerations.PlatformNameEnum platform, Enumerations.ManikinNameEnum manikinName, GetDependencyValueDelegate getDependencyValue, ResponseRange defaultRange, out string defaultValue ) {
            NumericRangeType range = null;
            string defValue = null;
            defaultValue = null;
            ResponseType response = safeGetResponse(responseId);
            if ( response != null && response.ResponseType_Choice != null ) {
                if ( response.ResponseType_Choice.DependentSettingsGroup != null ) {
                    string value = "";
                    // Without a delegate, or when it returns null, the dependency value is the
                    // empty string. Only entries whose DependentValue is empty then match.
                    if ( getDependencyValue != null ) {
                        AllResponsesEnum dependentResponseId = AllResponsesEnumFromString(response.ResponseType_Choice.DependentSettingsGroup.DependsOn);
                        value = getDependencyValue( dependentResponseId );
                        if (value == null) {
                            value = "";
                        } else if (dependentResponseId == AllResponsesEnum.SimulatedInformation_Heart_HeartRhythmActionSelection_Agonal && value == "ASYSTOLE_NOT_AGONAL" ) {
                            return new ResponseRange(0, 0, 0, 0);
                        }
                    }
                    foreach ( DependentSettingsType entry in response.ResponseType_Choice.DependentSettingsGroup.DependentSettingsCol ) {
                        if ( entry.DependentValue == value ) {
                            foreach ( ManikinSpecificSettingsType manikinSpecificSettings in entry.ManikinSpecificSettingsCol ) {
                                List<string> groups = GetGroups(manikinName);
                                if (groups != null) {
                                    foreach (string group in groups) {
                                        if (manikinSpecificSettings.Manikin == group) {
                                            defValue = manikinSpecificSettings.Settings.default_;
                                            if (manikinSpecificSettings.Settings.SettingsType_Choice != null && manikinSpecificSettings.Settings.SettingsType_Choice.NumericRange != null) {
                                                range = manikinSpecificSettings.Settings.SettingsType_Choice.NumericRange;
                                                // This break leaves only the loop over the manikin's
                                                // groups. The outer loop over settings continues, so
                                                // a later group entry with a range can still replace
                                                // this one.
                                                break;
                                            }
                                        }
                                    }
                                }
                            }
                            foreach (ManikinSpecificSettingsType manikinSpecificSettings in entry.ManikinSpecificSettingsCol) {
                                if (manikinSpecificSettings.Manikin == manikinName.ToString()) {
                                    defValue = manikinSpecificSettings.Settings.default_;
                                    if (manikinSpecificSettings.Settings.SettingsType_Choice != null && manikinSpecificSettings.Settings.SettingsType_Choice.NumericRange != null) {
                                        range = manikinSpecificSettings.Settings.SettingsType_Choice.NumericRange;
                                    }
                                }
                            }
                            // Once a specific range is found, the search over dependent entries
                            // stops. Otherwise the entry-level settings are tried, and their
                            // default replaces any specific default found above.
                            if (range != null) {
                                break;
                            }
                            defValue = entry.Settings.default_;
                            if (entry.Settings.SettingsType_Choice != null && entry.Settings.SettingsType_Choice.NumericRange != null) {
                                range = entry.Settings.SettingsType_Choice.NumericRange;
                                break;
                            }
                        }
                    }
                }
                if ( range == null && response.ResponseType_Choice.ResponseType_Choice_Seq != null ) {
                    foreach( ManikinSpecificSettingsType manikinSpecificSettings in response.ResponseType_Choice.ResponseType_Choice_Seq.ManikinSpecificSettingsCol ) {
                        List<string> groups = GetGroups(manikinName);
                        if (groups != null) {
                            foreach (string group in groups) {
                                if (manikinSpecificSettings.Manikin == group) {
                                    defValue = manikinSpecificSettings.Settings.default_;
                                    if (manikinSpecificSettings.Settings.SettingsType_Choice != null && manikinSpecificSettings.Settings.SettingsType_Choice.NumericRange != null) {
                                        range = manikinSpecificSettings.Settings.SettingsType_Choice.NumericRange;
                                        break;
                                    }
                                }
                            }
                        }
                    }
                    foreach( ManikinSpecificSettingsType manikinSpecificSettings in response.ResponseType_Choice.ResponseType_Choice_Seq.ManikinSpecificSettingsCol ) {
                        if( manikinSpecificSettings.Manikin == manikinName.ToString() ) {
                            defValue = manikinSpecificSettings.Settings.default_;
                            if( manikinSpecificSettings.Settings.SettingsType_Choice != null && manikinSpecificSettings.Settings.SettingsType_Choice.NumericRange != null ) {
                                range = manikinSpecificSettings.Settings.SettingsType_Choice.NumericRange;
                            }
                        }
                    }
                    if (defValue == null) {
                        defValue = response.ResponseType_Choice.ResponseType_Choice_Seq.Settings.default_;
                    }
                    if( range == null && response.ResponseType_Choice.ResponseType_Choice_Seq.Settings.SettingsType_Choice != null
                       && response.ResponseType_Choice.ResponseType_Choice_Seq.Settings.SettingsType_Choice.NumericRange != null ) {
                        range = response.ResponseType_Choice.ResponseType_Choice_Seq.Settings.SettingsType_Choice.NumericRange;
                    }
                }
            }
            defaultValue = defValue;
            if (range != null) {
                // Converts the default text, for example "37.5" to 37.5. A null or unconvertible
                // default becomes 0 through FromUnifiedFormat. Decimals default to 0 when the
                // attribute is absent.
                double y = FromUnifiedFormat(defValue);
                return new ResponseRange(range.Min, range.Max, y, response.IsValidDecimals ? response.Decimals : 0);
            }
            if( defaultRange != null && defValue != null ) {
                // With no range found, the caller's defaultRange object itself is modified to
                // carry the XML default and is then returned. Its min and max stay as the caller
                // supplied them.
                defaultRange.Default = ManikinCapabilitiesModel.FromUnifiedFormat( defValue );
            }
            return defaultRange;
        }

        /// <summary>
        /// With isNumeric, compares by value in invariant culture, so "1.0" equals "1".
        /// double.Parse throws FormatException on text that is not a number.
        /// </summary>
        static bool Equals(string a, string b, bool isNumeric) {
            if (isNumeric) {
                return double.Parse(a, CultureInfo.InvariantCulture) == double.Parse(b, CultureInfo.InvariantCulture);
            } else {
                return a == b;
            }
        }

        public enum StandardDataTypes { Bool, Integer, Double };

        /// <summary>
        /// Compares against the exact, case-sensitive enum names Double and Integer; Bool and any
        /// other data type are not numeric.
        /// </summary>
        public static bool IsNumericDataType(string dataType) {
            return dataType == ManikinCapabilitiesModel.StandardDataTypes.Double.ToString() || dataType == ManikinCapabilitiesModel.StandardDataTypes.Integer.ToString();
        }

        /// <summary>
        /// Rewrites a retired response id and its value in place to the current equivalent, and
        /// returns true when a rewrite case applied. Some cases only rename the id and keep the
        /// value. The breath-sound cases keep the id and return true only for the one value they
        /// translate. Comparisons with "true" are case-sensitive, so "True" takes the false branch.
        /// </summary>
        public bool ReplaceDeprecatedResponses(ref AllResponsesEnum id, ref string value) {
            switch(id) {
                case AllResponsesEnum.SimulatedInformation_Lungs_BreathSoundsLeftAnterior:
                case AllResponsesEnum.SimulatedInformation_Lungs_BreathSoundsRightAnterior:
                case AllResponsesEnum.SimulatedInformation_Lungs_BreathSoundsLeftPosterior:
                case AllResponsesEnum.SimulatedInformation_Lungs_BreathSoundsRightPosterior:
                case AllResponsesEnum.SimulatedInformation_Lungs_BreathSoundsLeftAnteriorSuperior:
                case AllResponsesEnum.SimulatedInformation_Lungs_BreathSoundsLeftAnteriorInferior:
                case AllResponsesEnum.SimulatedInformation_Lungs_BreathSoundsRightAnteriorSuperior:
                case AllResponsesEnum.SimulatedInformation_Lungs_BreathSoundsRightAnteriorInferior:
                case AllResponsesEnum.SimulatedInformation_Lungs_BreathSoundsLeftPosteriorSuperior:
                case AllResponsesEnum.SimulatedInformation_Lungs_BreathSoundsLeftPosteriorInferior:
                case AllResponsesEnum.SimulatedInformation_Lungs_BreathSoundsRightPosteriorSuperior:
                case AllResponsesEnum.SimulatedInformation_Lungs_BreathSoundsRightPosteriorInferior:
                    if (value == LungSoundEnumToString(LungSoundEnum.LaboredSound))
                    {
                        value = LungSoundEnumToString(LungSoundEnum.DeepSound);
                        return true;
                    }
                    return false;
                case AllResponsesEnum.SimulatedInformation_Lungs_SpO2_IsEnabled:
                    id = AllResponsesEnum.SimulatedInformation_Lungs_SpO2_Percentage;
                    // Example: SpO2 enabled "true" becomes an SpO2 percentage of "100". Any other
                    // text becomes "0".
                    value = value == "true" ? "100" : "0";
                    return true;
                case AllResponsesEnum.SimulatedInformation_Ventilation_ManualVentilationRespiratoryRate:
                    id = AllResponsesEnum.Man_SetStomach;
                    return true;
                case AllResponsesEnum.SimulatedInformation_Ventilation_GastricInsufflation:
                    // A distended stomach moves to the stomach volume response with an empty
                    // value. Otherwise the stomach flag is "true" only for the maximum distention
                    // value.
                    if (value == StomachDistentionEnumToString(StomachDistentionEnum.Distended))
                    {
                        id = AllResponsesEnum.SimulatedInformation_Ventilation_Stomach_Volume;
                        value = "";
                    }
                    else
                    {
                        id = AllResponsesEnum.Man_SetStomach;
                        value = value == StomachDistentionEnumToString(StomachDistentionEnum.Max) ? "true" : "false";
                    }
                    return true;
                case AllResponsesEnum.SimulatedInformation_Circulation_Bleeding:
                    id = AllResponsesEnum.SimulatedInformation_Circulation_Bleeding_Type;
                    value = value == "true" ? BleedingTypeEnumToString(BleedingTypeEnum.Internal) : BleedingTypeEnumToString(BleedingTypeEnum.External);
                    return true;
                case AllResponsesEnum.SimulatedInformation_Circulation_PulmonaryBleeding:
                    id = AllResponsesEnum.SimulatedInformation_Circulation_PulmonaryBleeding_Type;
                    value = value == "true" ? BleedingTypeEnumToString(BleedingTypeEnum.Internal) : BleedingTypeEnumToString(BleedingTypeEnum.External);
                    return true;
                case AllResponsesEnum.SimulatedInformation_Lungs_LeftPneumothorax:
                    id = AllResponsesEnum.SimulatedInformation_Lungs_LeftPneumothorax_Size;
                    value = value == "true" ? PneumothoraxEnumToString(PneumothoraxEnum.Bilateral) : PneumothoraxEnumToString(PneumothoraxEnum.Unilateral);
                    return true;
                case AllResponsesEnum.SimulatedInformation_Lungs_RightPneumothorax:
                    id = AllResponsesEnum.SimulatedInformation_Lungs_RightPneumothorax_Size;
                    value = value == "true" ? PneumothoraxEnumToString(PneumothoraxEnum.Bilateral) : PneumothoraxEnumToString(PneumothoraxEnum.Unilateral);
                    return true;
                case AllResponsesEnum.SimulatedInformation_Circulation_Bleeding_Rate:
                case AllResponsesEnum.SimulatedInformation_Circulation_PulmonaryBleeding_Rate:
                    id = AllResponsesEnum.SimulatedInformation_Circulation_Bleeding_Rate_mlMin;
                    return true;
                case AllResponsesEnum.SimulatedInformation_RightArm_MuscleTone:
                    id = AllResponsesEnum.SimulatedInformation_RightArm_Rigidity;
                    value = value == BoggyUterusEnumToString(BoggyUterusEnum.True) ? UterusMassageResponseEnumToString(UterusMassageResponseEnum.Response) : UterusMassageResponseEnumToString(UterusMassageResponseEnum.None);
                    return true;
                case AllResponsesEnum.SimulatedInformation_Pregnancy_Uterus_Firmness:
                    id = AllResponsesEnum.SimulatedInformation_Pregnancy_Uterus_Softness;
                    double firmness;
                    // Firmness becomes softness as 100 minus the number, for example "30" gives
                    // "70". An unparseable value keeps its text, but the id still changes.
                    if (TryParseDouble(value, out firmness)) {
                        value = (100 - firmness).ToString(CultureInfo.InvariantCulture);
                    }
                    return true;
                case AllResponsesEnum.SimulatedInformation_Pregnancy_AbnormalBloodLoss:
                    id = AllResponsesEnum.SimulatedInformation_Pregnancy_AbnormalBloodLoss_IsControlled;
                    value = value == "true" ? "false" : "true";
                    return true;
                case AllResponsesEnum.Pregnant_SetUterus_FirmnessPercentage:
                    id = AllResponsesEnum.Pregnant_SetUterus_SoftnessPercentage;
                    value = value == "true" ? "50" : "0";
                    return true;
            }
            return false;
        }

        /// <summary>
        /// Fails first on the support lists. Then, for a sensor that is optional on this manikin,
        /// it requires that the sensor was never reported or was last reported available.
        /// </summary>
        public bool IsSensorCompatible( string sensorId, Enumerations.PlatformNameEnum platform, Enumerations.ManikinNameEnum manikinName ) {
            if( !IsSensorCompatibleOrOptional( sensorId, platform, manikinName ) ) {
                return false;
            }

            if (safeGetSensor(sensorId) == null) {
                return true; // don't punish via exception for missing data!
            }
            return !IsSensorOptional(sensorId, manikinName) || (!reportedOptionalSensors.ContainsKey(sensorId) || reportedOptionalSensors[sensorId]);
        }

        /// <summary>
        /// Applies the same NotSupportedOn and SupportedOn rules as HasFeature, without the
        /// deprecated and optional checks. Unknown sensors pass.
        /// </summary>
        public bool IsSensorCompatibleOrOptional( string sensorId, Enumerations.PlatformNameEnum platform, Enumerations.ManikinNameEnum manikinName ) {
            SensorType sensor = safeGetSensor( sensorId );
            if( sensor == null ) {
                return true; // don't punish via exception for missing data!
            }

            if( sensor.NotSupportedOn == null || sensor.NotSupportedOn.ManikinCol.Count == 0 )
                if( sensor.SupportedOn == null ) {
                    return true;
                }

            if( sensor.NotSupportedOn != null ) {
                if (platform != Enumerations.PlatformNameEnum.Any) {
                    foreach (ManikinType manikin in sensor.NotSupportedOn.ManikinCol) {
                        if (manikin.Name == Enumerations.PlatformNameEnumToString(platform)) {
                            return false;
                        }
                    }
                }
                List<string> groups = GetGroups(manikinName);
                if (groups != null && groups.Count > 0) {
                    foreach (string group in groups) {
                        foreach (ManikinType manikin in sensor.NotSupportedOn.ManikinCol) {
                            if (manikin.Name == group) {
                                return false;
                            }
                        }
                    }
                }
                foreach (ManikinType manikin in sensor.NotSupportedOn.ManikinCol) {
                    if (manikin.Name == manikinName.ToString()) {
                        return false;
                    }
                }
                return true;
            } else if( sensor.SupportedOn != null ) {
                if (platform != Enumerations.PlatformNameEnum.Any) {
                    foreach (ManikinType manikin in sensor.SupportedOn.ManikinCol) {
                        if (manikin.Name == Enumerations.PlatformNameEnumToString(platform)) {
                            return true;
                        }
                    }
                }
                List<string> groups = GetGroups(manikinName);
                if (groups != null && groups.Count > 0) {
                    foreach (string group in groups) {
                        foreach (ManikinType manikin in sensor.SupportedOn.ManikinCol) {
                            if (manikin.Name == group) {
                                return true;
                            }
                        }
                    }
                }
                foreach (ManikinType manikin in sensor.SupportedOn.ManikinCol) {
                    if (manikin.Name == manikinName.ToString()) {
                        return true;
                    }
                }
                return false;
            }
            return true;
        }

        /// <summary>
        /// Unknown events return false, unlike unknown sensors. An event passes when at least one
        /// sensor that also triggers it is compatible, so an empty trigger list gives false.
        /// </summary>
        public bool IsEventSensorCompatible( string eventId, Enumerations.PlatformNameEnum platform, Enumerations.ManikinNameEnum manikinName ) {
            EventType eventType = safeGetEvent( eventId );
            if( eventType == null ) {
                return false;
            }
            foreach( string sensorId in eventType.TriggeredAlsoBySensorId ) {
                if( IsSensorCompatible( sensorId, platform, manikinName ) ) {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Checks in a fixed order, and the first rule that decides returns. That order is:
        /// deprecated id rewrite, feature support, optional response, blank value, braced
        /// expressions, boolean parse, enum membership, relative numeric parse, then range. The
        /// rewrite changes only the local copies of id and value, never the caller's variables.
        /// </summary>
        public CompatibilityStatusEnum IsCompatible( AllResponsesEnum responseId, Enumerations.PlatformNameEnum platform, Enumerations.ManikinNameEnum manikinName, SetTypeEnum setType, string newValue, GetDependencyValueDelegate getDependencyValue ) {
            ReplaceDeprecatedResponses(ref responseId, ref newValue);
            if( !HasFeature( responseId, platform, manikinName ) ) {
                return CompatibilityStatusEnum.FeatureNotSupported;
            }
            if( IsParameterOptional( responseId, manikinName ) ) {
                return CompatibilityStatusEnum.CompatibleButOptional;
            }
            if( string.IsNullOrWhiteSpace( newValue ) ) {
                return CompatibilityStatusEnum.Compatible; // behaviour is currently undefined for empty values so don't punish this case.
            }
            // Braced values are not checked against ranges. For example, "{rand(1,5)}" is flagged
            // as a version 5 expression because that test runs before the operator test, "{a+1}"
            // is an expression, and "{x}" is Compatible.
            if( newValue.StartsWith( "{" ) && newValue.EndsWith( "}" ) ) {
                if( newValue.Contains( "rand(" ) ) {
                    return CompatibilityStatusEnum.ValueIsVer5Expression;
                }
                if (newValue.IndexOfAny(new char[] { '+', '-', '*', '/', '^', '=', '&', '|', '<', '>', '?', '[', '(' }) != -1 || newValue.Contains(" or ") || newValue.Contains(" and "))
                {
                    return CompatibilityStatusEnum.ValueIsExpression;
                }
                return CompatibilityStatusEnum.Compatible;
            }
            ResponseType response = safeGetResponse( responseId );
            if( response != null ) {
                // A boolean response accepts only text that bool.TryParse accepts, such as true or
                // False. Anything else is rejected without trying the enum or range checks.
                if (response.DataType == ManikinCapabilitiesModel.StandardDataTypes.Bool.ToString()) {
                    bool dummy;
                    if (bool.TryParse(newValue, out dummy)) {
                        if (IsParameterValueOptional(responseId, newValue, manikinName)) {
                            return CompatibilityStatusEnum.CompatibleButOptionalValue;
                        }
                        return CompatibilityStatusEnum.Compatible;
                    } else {
                        return CompatibilityStatusEnum.ValueNotAllowed;
                    }
                }
            }

            string defaultValue;
            IEnumMap enumMap = GetEnumMap( responseId, out defaultValue, platform, manikinName );
            // A non-empty enum map decides on its own: membership means Compatible, and no range
            // is checked.
            if( enumMap != null && !enumMap.IsEmpty ) {
                if( !enumMap.ValueExist( newValue ) ) {
                    return CompatibilityStatusEnum.ValueNotAllowed;
                }
                return CompatibilityStatusEnum.Compatible;
            }

            // Set types other than SET_ABSOLUTE only need a number in invariant format. "-5"
            // passes here with no range check.
            if( setType != SetTypeEnum.SET_ABSOLUTE ) {
                double newDouble;
                if( !ManikinCapabilitiesModel.TryParseDouble( newValue, out newDouble ) ) {
                    return CompatibilityStatusEnum.ValueOutOfRange;
                }
                return CompatibilityStatusEnum.Compatible;
            }

            bool dummyBool;
            bool dummyBool2;
            if( ManikinCapabilitiesModel.IsNumericDataType( GetDataType( responseId, manikinName, out dummyBool, out dummyBool2) ) ) {
                // This overload always yields a range, either from the XML or the 0..100 fallback.
                // Example: a numeric response with no XML range rejects 150 but accepts 100, since
                // the bounds are inclusive.
                ManikinCapabilitiesHelperCsNet.ResponseRange range = GetRange( responseId, platform, manikinName, getDependencyValue );
                if( range != null ) {
                    double newValueDouble;
                    if (!ManikinCapabilitiesModel.TryParseDouble(newValue, out newValueDouble)) {
                        return CompatibilityStatusEnum.ValueOutOfRange;
                    }
                    if (newValueDouble < range.Min || newValueDouble > range.Max) {
                        return CompatibilityStatusEnum.ValueOutOfRange;
                    }
                }
            }

            return CompatibilityStatusEnum.Compatible;
        }

        public bool IsActionResponse( AllResponsesEnum responseId ) {
            ResponseType response = safeGetResponse( responseId );
            if( response == null ) {
                return false;
            }
            // Compares the data type with the string form of the Action enum value. Unknown
            // responses are never actions.
            return response.DataType == Enumerations.ResponseTypeEnumToString(Enumerations.ResponseTypeEnum.Action);
        }

        public string GetDataType( AllResponsesEnum responseId, Enumerations.ManikinNameEnum manikinName, out bool canBeSetRelative, out bool hasMapping ) {
            ResponseType response = safeGetResponse( responseId );
            if( response == null ) {
                canBeSetRelative = false;
                hasMapping = false;
                return null;
            }
            // canBeSetRelative is false when the attribute is absent. hasMapping is true for an
            // XML enum-to-number map or for a static map registered under the enum member's name.
            canBeSetRelative = response.IsValidCanBeSetRelative ? response.CanBeSetRelative : false;
            hasMapping = response.EnumToNumericMap != null || StaticEnumMaps.HasMap(responseId.ToString());
            return response.DataType;
        }

        public AllResponsesEnum GetDependency( AllResponsesEnum responseId ) {
            ResponseType response = safeGetResponse( responseId );
            if( response != null && response.ResponseType_Choice != null && response.ResponseType_Choice.DependentSettingsGroup != null ) {
                // Callers must compare the result against (AllResponsesEnum)(-1), the value
                // returned when there is no dependency.
                return AllResponsesEnumFromString( response.ResponseType_Choice.DependentSettingsGroup.DependsOn );
            }
            // if no dependency, return an invalid value
            return (AllResponsesEnum)(-1);
        }

        /// <summary>
        /// Returns the stored list itself, not a copy, or a new empty list for a manikin that
        /// belongs to no group. A caller that changes the returned list changes groupLookup.
        /// </summary>
        List<string> GetGroups( Enumerations.ManikinNameEnum manikinName ) {
            List<string> groupList;
            if( groupLookup.TryGetValue( manikinName, out groupList ) ) {
                return groupList;
            } else {
                return new List<string>();
            }
        }

        // returns list of manikins specified by name or group
        //
        // enablePCSimulators: if false, limit to manikins, i.e., filter away the PC manikins
        //
        public List<Enumerations.ManikinNameEnum> GetGroup( bool enablePCSimulators, string nameOrGroup ) {
            List<Enumerations.ManikinNameEnum> manikinList = null;
            List<Enumerations.ManikinNameEnum> fullList = GetGroup( nameOrGroup );
            if( enablePCSimulators ) {
                return fullList;
            }
            if( fullList != null ) {
                manikinList = new List<Enumerations.ManikinNameEnum>();
                foreach( Enumerations.ManikinNameEnum manikin in fullList ) {
                    // Keeps only members of the group keyed SimPadSystem. Indexing throws
                    // KeyNotFoundException when no such group was loaded. The result is still null
                    // when nameOrGroup is not a group.
                    if( groupListLookup[ "SimPadSystem" ].Contains( manikin ) ) {
                        manikinList.Add( manikin );
                    }
                }
            }
            return manikinList;
        }

        //
        // returns the list of manikins for a group, or null if the name is not a group
        //
        public List<Enumerations.ManikinNameEnum> GetGroup( string nameOrGroup ) {
            if( groupListLookup.ContainsKey( nameOrGroup ) ) {
                // Returns a copy, so callers may change the list freely. A single manikin name
                // that is not a group yields null.
                return new List<Enumerations.ManikinNameEnum>( groupListLookup[ nameOrGroup ] );
            }
            return null;
        }

        //
        // returns the reference data on sorted manikins and groups.
        //
        // the sorting is on the number of manikins in the list, largest first.
        // 
        public List<string> GetSortedGroups() {
            // sort by manikin list item count
            List<string> sortedKeys = new List<string>();
            {
                // Insertion sort by member count, largest first, with ties kept in dictionary
                // order. Example: A(3), B(5), C(3) gives [A], then [B, A] because 5 > 3 at
                // position 0, then [B, A, C] because 3 is not greater than 5 or 3, so the loop
                // reaches the end and appends.
                foreach( string key in groupListLookup.Keys ) {
                    int myCount = groupListLookup[ key ].Count;
                    if( sortedKeys.Count == 0 ) {
                        sortedKeys.Add( key );
                    } else for( int i = sortedKeys.Count, j = 0; j <= i; j++ ) {
                        if( j == sortedKeys.Count ) {
                            sortedKeys.Add( key );
                        } else if( myCount > groupListLookup[ sortedKeys[ j ] ].Count ) {
                            sortedKeys.Insert( j, key );
                            break;
                        }
                    }
                }
            }
            return sortedKeys;
        }

        /// <summary>
        /// A group name takes precedence over a manikin name, so a string naming both is treated as
        /// a group. Anything else is converted to a ManikinNameEnum and compared with the manikin.
        /// </summary>
        public bool ManikinSameOrInGroup( Enumerations.ManikinNameEnum name, string nameOrGroup ) {
            if( groupListLookup.ContainsKey( nameOrGroup ) ) {
                return groupListLookup[ nameOrGroup ].Contains( name );
            } else {
                return name == Enumerations.ManikinNameEnumFromString( nameOrGroup );
            }
        }

        public virtual IEnumMap GetEnumMap( AllResponsesEnum responseId, out string default_, Enumerations.ManikinNameEnum manikinName ) {
            return GetEnumMap( responseId, out default_, manikinName, null );
        }

        public virtual IEnumMap GetEnumMap( AllResponsesEnum responseId, out string default_, Enumerations.ManikinNameEnum manikinName, GetDependencyValueDelegate getDependencyValue = null ) {
            return GetEnumMap( responseId, out default_, Enumerations.PlatformNameEnum.Any, manikinName, getDependencyValue );
        }

        public virtual IEnumMap GetEnumMap( AllResponsesEnum responseId, out string default_, Enumerations.PlatformNameEnum platform, Enumerations.ManikinNameEnum manikinName ) {
            return GetEnumMap( responseId, out default_, platform, manikinName, null );
        }

        /// <summary>
        /// Builds the value map from one of three sources. An XML numeric mapping comes first and
        /// is filtered to the manikin's allowed choices. Otherwise a static map registered under
        /// the enum member's name is used. Failing both, the plain choice list is used with NaN
        /// numbers. Unknown responses return null, and default_ is set only by the first and last
        /// sources.
        /// </summary>
        public virtual IEnumMap GetEnumMap( AllResponsesEnum responseId, out string default_, Enumerations.PlatformNameEnum platform, Enumerations.ManikinNameEnum manikinName, GetDependencyValueDelegate getDependencyValue = null ) {
            default_ = null;

            ResponseType response = safeGetResponse( responseId );
            if( response == null ) {
                return null;
            }

            IEnumMap enumMap = null;

            if( response.EnumToNumericMap != null ) {
                EnumMap<double> map = new EnumMap<double>( true );

                // for a numeric map (with possible names attached to it), we'll use the availability of choices
                // to indicate which list entries are valid on this manikin
                
                string throwawayDefault;
                List<string> choices = GetChoices( responseId, true, out throwawayDefault, platform, manikinName, getDependencyValue );
                double default_double = System.Convert.ToDouble( throwawayDefault, CultureInfo.InvariantCulture );

                foreach( MapEnumToNumericType mapping in response.EnumToNumericMap.MappingCol ) {
                    if( choices == null || choices.Contains( mapping.Name ) ) {
                        // The first allowed mapping becomes the default, and any later mapping
                        // whose number equals the parsed default replaces it. Example: Low 0, Mid
                        // 50, High 100 with default "50" gives Mid.
                        if( default_ == null || mapping.MapsTo == default_double ) {
                            default_ = mapping.Name;
                        }
                        // Names made only of digits, commas, periods and minus signs, such as
                        // "-2.5", are passed with the name as the second argument. Other names
                        // pass null there.
                        if( Regex.Match( mapping.Name, @"^[-,\.0-9]*$" ).Success ) {
                            map.Add( mapping.Name, mapping.Name, mapping.MapsTo );
                        }
                        else {
                            map.Add( mapping.Name, null, mapping.MapsTo );
                        }
                    }
                }
                enumMap = map;
            }
            else if( ( enumMap = StaticEnumMaps.GetMap( responseId.ToString() ) ) == null ) {
                // Reached only when there is no XML mapping and no static map, since the
                // assignment inside the condition stores any static map found in enumMap.
                EnumMap<double> map = new EnumMap<double>( false );

                // for a regular list of choices (possibly without even a default), we'll just use the
                // list of valid choices
                
                List<string> choices = GetChoices( responseId, out default_, platform, manikinName, getDependencyValue );
                if( choices != null ) {
                    foreach( string choice in choices ) {
                        map.Add( choice, null, double.NaN );
                    }
                }
                enumMap = map;
            }

            return enumMap;
        }

        public List<string> GetChoices( AllResponsesEnum responseId, Enumerations.ManikinNameEnum manikinName, GetDependencyValueDelegate getDependencyValue = null ) {
            string throwawayValue;
            return GetChoices( responseId, false, out throwawayValue, Enumerations.PlatformNameEnum.Any, manikinName, getDependencyValue );
        }

        public List<string> GetChoices( AllResponsesEnum responseId, out string default_, Enumerations.PlatformNameEnum platform, Enumerations.ManikinNameEnum manikinName, GetDependencyValueDelegate getDependencyValue = null ) {
            return GetChoices( responseId, false, out default_, platform, manikinName, getDependencyValue );
        }

        /// <summary>
        /// Enum.Parse is case-sensitive and throws when a choice is not a member of enumType. A
        /// null choice list yields an empty result.
        /// </summary>
        public List<Enum> GetEnumChoices( Type enumType, AllResponsesEnum responseId, Enumerations.ManikinNameEnum manikinName, GetDependencyValueDelegate getDependencyValue = null ) {
            List<string> strings = GetChoices( responseId, false, manikinName, getDependencyValue );
            List<Enum> enums = new List<Enum>();
            if( strings != null ) {
                foreach( string s in strings ) {
                    enums.Add( (Enum)Enum.Parse( enumType, s ) );
                }
            }
            return enums;
        }

        public List<string> GetChoices( AllResponsesEnum responseId, bool hasMapping, Enumerations.ManikinNameEnum manikinName, GetDependencyValueDelegate getDependencyValue = null ) {
            string throwawayValue;
            return GetChoices( responseId, hasMapping, out throwawayValue, Enumerations.PlatformNameEnum.Any, manikinName, getDependencyValue );
        }

        public string GetDefaultValue( AllResponsesEnum responseId, Enumerations.ManikinNameEnum manikinName ) {
            string default_;
            // Passes ignoreIfNotSupported as true, so a default is found even for responses
            // HasFeature rejects for this manikin.
            _GetChoices( responseId, false, out default_, Enumerations.PlatformNameEnum.Any, manikinName, null, true );
            return default_;
        }

        public List<string> GetChoices( AllResponsesEnum responseId, bool hasMapping, out string default_, Enumerations.PlatformNameEnum platform, Enumerations.ManikinNameEnum manikinName, GetDependencyValueDelegate getDependencyValue = null ) {
            return _GetChoices( responseId, hasMapping, out default_, platform, manikinName, getDependencyValue );
        }

        /// <summary>
        /// Returns null for responses that are unsupported or unknown. For SimFL with an XML
        /// mapping, it returns every mapping name. Otherwise it gathers choices and default from
        /// the dependent settings, then from the ordinary settings sequence, which can overwrite
        /// both. It then removes optional values reported unavailable. If nothing was found, it
        /// falls back to the full enum value list named by the data type, or an empty list when no
        /// enum matches.
        /// </summary>
        List<string> _GetChoices( AllResponsesEnum responseId, bool hasMapping, out string default_, Enumerations.PlatformNameEnum platform, Enumerations.ManikinNameEnum manikinName, GetDependencyValueDelegate getDependencyValue = null, bool ignoreIfNotSupported = false ) {
            List<string> choices = null;
            default_ = null;

            // don't suggest choices for responses that lie outside the bounds of this manikin's capabilities
            if( !ignoreIfNotSupported && manikinName != Enumerations.ManikinNameEnum.SimFL ) {
                if( !HasFeature( responseId, manikinName ) ) {
                    return null; // no item in list will be selected
                }
            }

            ResponseType response = safeGetResponse( responseId );
            if( response == null ) {
                return null;
            }

            if (manikinName == Enumerations.ManikinNameEnum.SimFL && response.EnumToNumericMap != null && response.EnumToNumericMap.MappingCol != null) {
                choices = new List<string>();
                foreach( MapEnumToNumericType mapping in response.EnumToNumericMap.MappingCol ) {
                    choices.Add( mapping.Name );
                }
                return choices;
            }

            if( response != null && response.ResponseType_Choice != null && response.ResponseType_Choice.DependentSettingsGroup != null ) {
                string value = "";
                if( getDependencyValue != null ) {
                    AllResponsesEnum dependentResponseId = AllResponsesEnumFromString( response.ResponseType_Choice.DependentSettingsGroup.DependsOn );
                    value = getDependencyValue( dependentResponseId );
                    if( value == null ) {
                        value = "";
                    }
                }
                foreach( DependentSettingsType entry in response.ResponseType_Choice.DependentSettingsGroup.DependentSettingsCol ) {
                    if( entry.DependentValue == value ) {
                        foreach( ManikinSpecificSettingsType manikinSpecificSettings in entry.ManikinSpecificSettingsCol ) {
                            List<string> groups = GetGroups(manikinName);
                            if (groups != null) {
                                foreach (string group in groups) {
                                    if (manikinSpecificSettings.Manikin == group) {
                                        default_ = manikinSpecificSettings.Settings.default_;
                                        if (manikinSpecificSettings.Settings.SettingsType_Choice != null && manikinSpecificSettings.Settings.SettingsType_Choice.EnumRange != null) {
                                            choices = new List<string>();
                                            foreach (string enumValue in manikinSpecificSettings.Settings.SettingsType_Choice.EnumRange.ValidEnumValueCol) {
                                                choices.Add(enumValue);
                                            }
                                            break;
                                        }
                                    }
                                }
                            }
                        }
                        foreach( ManikinSpecificSettingsType manikinSpecificSettings in entry.ManikinSpecificSettingsCol ) {
                            if( manikinSpecificSettings.Manikin == manikinName.ToString() ) {
                                default_ = manikinSpecificSettings.Settings.default_;
                                if( manikinSpecificSettings.Settings.SettingsType_Choice != null && manikinSpecificSettings.Settings.SettingsType_Choice.EnumRange != null) {
                                    choices = new List<string>();
                                    foreach( string enumValue in manikinSpecificSettings.Settings.SettingsType_Choice.EnumRange.ValidEnumValueCol ) {
                                        choices.Add( enumValue );
                                    }
                                    break;
                                }
                            }
                        }
                        // The entry-level default and choices fill in only what the specific
                        // settings left unset.
                        if( default_ == null ) {
                            default_ = entry.Settings.default_;
                        }
                        if( choices == null && entry.Settings.SettingsType_Choice != null
                            && entry.Settings.SettingsType_Choice.EnumRange != null ) {
                            choices = new List<string>();
                            foreach( string enumValue in entry.Settings.SettingsType_Choice.EnumRange.ValidEnumValueCol ) {
                                choices.Add( enumValue );
                            }
                        }
            
                    }
                }
            }

            // This stage runs even when the dependent stage already found choices. Any specific
            // settings here replace the default, and replace the choices when they carry an enum
            // range.
            if( response != null && response.ResponseType_Choice != null && response.ResponseType_Choice.ResponseType_Choice_Seq != null
                && manikinName != Enumerations.ManikinNameEnum.SimFL ) {
                foreach( ManikinSpecificSettingsType manikinSpecificSettings in response.ResponseType_Choice.ResponseType_Choice_Seq.ManikinSpecificSettingsCol ) {
                    List<string> groups = GetGroups(manikinName);
                    if (groups != null) {
                        foreach (string group in groups) {
                            if (manikinSpecificSettings.Manikin == group) {
                                default_ = manikinSpecificSettings.Settings.default_;
                                if (manikinSpecificSettings.Settings.SettingsType_Choice != null && manikinSpecificSettings.Settings.SettingsType_Choice.EnumRange != null) {
                                    choices = new List<string>();
                                    foreach (string enumValue in manikinSpecificSettings.Settings.SettingsType_Choice.EnumRange.ValidEnumValueCol) {
                                        choices.Add(enumValue);
                                    }
                                    break;
                                }
                            }
                        }
                    }
                }
                foreach( ManikinSpecificSettingsType manikinSpecificSettings in response.ResponseType_Choice.ResponseType_Choice_Seq.ManikinSpecificSettingsCol ) {
                    if( manikinSpecificSettings.Manikin == manikinName.ToString() ) {
                        default_ = manikinSpecificSettings.Settings.default_;
                        if( manikinSpecificSettings.Settings.SettingsType_Choice != null && manikinSpecificSettings.Settings.SettingsType_Choice.EnumRange != null ) {
                            choices = new List<string>();
                            foreach( string enumValue in manikinSpecificSettings.Settings.SettingsType_Choice.EnumRange.ValidEnumValueCol ) {
                                choices.Add( enumValue );
                            }
                            break;
                        }
                    }
                }
                if( default_ == null ) {
                    default_ = response.ResponseType_Choice.ResponseType_Choice_Seq.Settings.default_;
                }
                if( choices == null && response.ResponseType_Choice.ResponseType_Choice_Seq.Settings.SettingsType_Choice != null
                && response.ResponseType_Choice.ResponseType_Choice_Seq.Settings.SettingsType_Choice.EnumRange != null ) {
                    choices = new List<string>();
                    foreach( string enumValue in response.ResponseType_Choice.ResponseType_Choice_Seq.Settings.SettingsType_Choice.EnumRange.ValidEnumValueCol ) {
                        choices.Add( enumValue );
                    }
                }
                // Only the first optional-settings entry that applies to the manikin is processed,
                // because of the break after it.
                foreach( ManikinOptionalSettingsType opt in response.ResponseType_Choice.ResponseType_Choice_Seq.ManikinOptionalSettingsCol ) {
                    if( ManikinSameOrInGroup( manikinName, opt.Manikin ) ) {
                        foreach( string enumValue in opt.OptionalEnumValueCol ) {
                            if( !GetOptionalStatusForParameterValue( responseId, enumValue ) ) {
                                // this is an optional feature that is NOT supported on this manikin - remove it from the list
                                choices.Remove( enumValue );
                            }
                        }
                        break;
                    }
                }
            }

            if( choices == null ) {
                // Also true for SimFL when hasMapping is false. The fallback list is the same
                // object stored in enumListLookup, so a caller that changes it changes the lookup.
                if( !hasMapping || manikinName != Enumerations.ManikinNameEnum.SimFL ) {
                    if( !enumListLookup.ContainsKey( response.DataType ) ) {
                        return new List<string>();
                    }
                    choices = enumListLookup[ response.DataType ];
                }
            }

            return choices;
        }

        public List<SensorType> GetAllSensors() {
            List<SensorType> list = new List<SensorType>();
            // Reads capabilities directly rather than sensorLookup, so it returns every sensor in
            // XML order.
            foreach( SensorType sensor in capabilities.Sensors.SensorCol ) {
                list.Add( sensor );
            }
            return list;
        }

        /// <summary>
        /// Any conversion failure becomes 0, so "abc" and "0" give the same result. Whitespace is
        /// collapsed before conversion.
        /// </summary>
        public static double FromUnifiedFormat( string value ) {
            try {
                return Conversions.r8FromString( value, WhitespaceUtils.WhitespaceRule.Collapse );
            }
            catch( Exception ) {
                return 0;
            }
        }

        // overloaded function - maybe generics
        public static string ToUnifiedFormat<T>( object value ) {
            // Chooses the overload from T, not from the runtime type of value, so value must be a
            // boxed value of exactly that type. For example, T double with a boxed int throws
            // InvalidCastException. Any T other than double or bool returns null.
            if( typeof( T ) == typeof( double ) ) {
                return ToUnifiedFormat( (double) value );
            }
            if( typeof( T ) == typeof( bool ) ) {
                return ToUnifiedFormat( (bool) value );
            }
            return null;
        }

        public static string ToUnifiedFormat( double value ) {
            return Conversions.r8ToString( value);
        }

        public static string ToUnifiedFormat( bool value ) {
            return Conversions.booleanToString( value );
        }

        public static bool TryParseDouble( string s, out double result ) {
            // Uses invariant culture with NumberStyles.Number, which allows signs, a decimal
            // point, thousands separators and surrounding whitespace, but no exponent. For
            // example, "1,000.5" gives 1000.5 while "1e3" fails.
            return double.TryParse( s, NumberStyles.Number, NumberFormatInfo.InvariantInfo, out result );
        }

        /// <summary>
        /// Supplies the current value text of the response a setting depends on. The range and
        /// choice lookups treat a null return as the empty string.
        /// </summary>
        public delegate string GetDependencyValueDelegate( AllResponsesEnum id );

        // simple test - mostly to test dependencies
        public GetDependencyValueDelegate CreateFixedDependendentDelegate( string aValue ) {
            // Ignores the id and returns the same value for every dependency. For example, "true"
            // makes every dependent lookup match the entries whose DependentValue is true.
            return delegate( AllResponsesEnum id ) {
                return aValue;
            };
        }
    } // ManikinCapabilitiesModel
} // nmsp
