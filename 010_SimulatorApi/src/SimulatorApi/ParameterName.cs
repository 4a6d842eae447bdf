/*
 * Gives each simulator parameter a fixed, strongly typed handle whose string form is the exact
 * name passed to the parameter server. The constructor is private, so the static fields below are
 * the only instances that can exist. Comparing two names compares object references, because the
 * class overrides neither Equals nor GetHashCode, and SimulatorParameters relies on that identity
 * when it uses instances as dictionary keys. SimulatorParameters passes ToString() to
 * createServerMirrorParameter when mirroring each name into its list, so changing a string changes
 * which server parameter gets mirrored.
 */
namespace SimulatorApi
{
    /// <summary>
    /// This class represents a simple named parameter.
    /// </summary>
    public sealed class ParameterName
    {
        /// <summary>
        /// The server-side name, set once at construction and returned unchanged by ToString.
        /// </summary>
        private readonly string _name;


        // lightInEyes
        public static readonly ParameterName LightInEyes = new ParameterName("lightInEyes");

        // blinkingFrequenzy
        public static readonly ParameterName BlinkingFrequenzy = new ParameterName("blinkingFrequenzy");

        // overrideBlinkingFrequenzy
        public static readonly ParameterName OverrideBlinkingFrequenzy = new ParameterName("overrideBlinkingFrequenzy");

        // eyesShutdown
        public static readonly ParameterName EyesShutdown = new ParameterName("eyesShutdown");

        // SAPS_resetEyes_Command
        public static readonly ParameterName SAPSResetEyesCommand = new ParameterName("SAPS_resetEyes_Command");

        // SAPS_linkedPupils
        public static readonly ParameterName SAPSLinkedPupils = new ParameterName("SAPS_linkedPupils");

        // Zalrevel.Response.Eyes.LightSensitivity
        public static readonly ParameterName LightSensitivity =
            new ParameterName("Zalrevel.Response.Eyes.LightSensitivity");

        // Zalrevel.Response.Eyes.EyelidStatus
        public static readonly ParameterName EyelidStatus = new ParameterName("Zalrevel.Response.Eyes.EyelidStatus");

        // currentPupilSizeLeftDoc
        public static readonly ParameterName CurrentPupilSizeLeftDoc = new ParameterName("currentPupilSizeLeftDoc");

        // currentPupilSizeRightDoc
        public static readonly ParameterName CurrentPupilSizeRightDoc = new ParameterName("currentPupilSizeRightDoc");

        // openEyesLeft
        public static readonly ParameterName OpenEyesLeft = new ParameterName("openEyesLeft");

        // openEyesRight
        public static readonly ParameterName OpenEyesRight = new ParameterName("openEyesRight");

        // SAPS_blinkEye_Command
        public static readonly ParameterName SAPSBlinkEyeCommand = new ParameterName("SAPS_blinkEye_Command");

        // SAPS_blinkEye_Command_Local
        public static readonly ParameterName SAPSBlinkEyeCommandLocal =
            new ParameterName("SAPS_blinkEye_Command_Local");

        // docOverridePupilSizeLeft
        public static readonly ParameterName DocOverridePupilSizeLeft =
            new ParameterName("docOverridePupilSizeLeft");

        // docOverridePupilSizeRight
        public static readonly ParameterName DocOverridePupilSizeRight =
            new ParameterName("docOverridePupilSizeRight");

        // resetOpenEyes
        public static readonly ParameterName ResetOpenEyes = new ParameterName("resetOpenEyes");

        // halfWayOpen
        public static readonly ParameterName HalfWayOpen = new ParameterName("halfWayOpen");

        // reducedPapillaeSpeedMode
        public static readonly ParameterName ReducedPapillaeSpeedMode = new ParameterName("reducedPapillaeSpeedMode");

        // NoPupilResponseLeftEye
        public static readonly ParameterName NoPupilResponseLeftEye = new ParameterName("NoPupilResponseLeftEye");

        // NoPupilResponseRightEye
        public static readonly ParameterName NoPupilResponseRightEye = new ParameterName("NoPupilResponseRightEye");

        /// <summary>
        /// Private so callers cannot create further names; adding a parameter means adding a static
        /// field here and mirroring it in SimulatorParameters.InitEyeParameters, otherwise reads,
        /// writes and subscriptions report it as unknown.
        /// </summary>
        private ParameterName(string name) => _name = name;

        /// <summary>
        /// Returns the raw name, which also appears in the exception and error messages.
        /// </summary>
        public override string ToString() => _name;
    }
}
