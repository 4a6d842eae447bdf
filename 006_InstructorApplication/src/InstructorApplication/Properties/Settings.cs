/*
 * Typed accessors over ApplicationSettingsBase. Each property reads and writes the value stored
 * under its own name through this["Name"], cast to the property's type. The DefaultSettingValue
 * attribute supplies the value that is returned until a different one has been saved. All of them
 * are user-scoped, so they can be changed at run time. Default is the single instance that all
 * callers share.
 */
namespace InstructorApplication.Properties
{
    /// <summary>
    /// The user's settings: window placement, the manikin and sound choices, the exit dialog's shutdown choices.
    /// Saved per user by the .NET settings provider; the defaults are those the application falls back to.
    /// </summary>
    internal sealed partial class Settings : global::System.Configuration.ApplicationSettingsBase
    {
        /// <summary>
        /// SettingsBase.Synchronized wraps the one instance so it can be read and written from
        /// several threads. Default returns this wrapper, never a fresh Settings.
        /// </summary>
        private static Settings defaultInstance = (Settings)Synchronized(new Settings());

        public static Settings Default
        {
            get { return defaultInstance; }
        }

        /// <summary>
        /// This is true for a user with no saved value, and stays true until something sets it to
        /// false and saves.
        /// </summary>
        [global::System.Configuration.UserScopedSetting]
        [global::System.Configuration.DefaultSettingValue("True")]
        public bool UpgradeRequired
        {
            // The indexer key must match a declared setting name exactly. An unknown name makes
            // the indexer throw SettingsPropertyNotFoundException. The cast unboxes the stored
            // object to bool.
            get { return (bool)this["UpgradeRequired"]; }
            // Setters change only the in-memory value. It reaches the user's settings file when
            // Save is called on the instance.
            set { this["UpgradeRequired"] = value; }
        }

        /// <summary>
        /// This is false until code sets it and saves, so it reads false on every start until that
        /// save happens.
        /// </summary>
        [global::System.Configuration.UserScopedSetting]
        [global::System.Configuration.DefaultSettingValue("False")]
        public bool HasBeenStartedBefore
        {
            get { return (bool)this["HasBeenStartedBefore"]; }
            set { this["HasBeenStartedBefore"] = value; }
        }

        /// <summary>
        /// IsMaximized and IsFullScreen are separate flags, and both are false by default. Nothing
        /// in this class stops both from being set at once.
        /// </summary>
        [global::System.Configuration.UserScopedSetting]
        [global::System.Configuration.DefaultSettingValue("False")]
        public bool IsMaximized
        {
            get { return (bool)this["IsMaximized"]; }
            set { this["IsMaximized"] = value; }
        }

        [global::System.Configuration.UserScopedSetting]
        [global::System.Configuration.DefaultSettingValue("False")]
        public bool IsFullScreen
        {
            get { return (bool)this["IsFullScreen"]; }
            set { this["IsFullScreen"] = value; }
        }

        /// <summary>
        /// Together with Left, Width and Height, this gives a default window 1200 wide and 900
        /// high, with its top-left corner at Left 300, Top 150.
        /// </summary>
        [global::System.Configuration.UserScopedSetting]
        [global::System.Configuration.DefaultSettingValue("150")]
        public int Top
        {
            get { return (int)this["Top"]; }
            set { this["Top"] = value; }
        }

        [global::System.Configuration.UserScopedSetting]
        [global::System.Configuration.DefaultSettingValue("300")]
        public int Left
        {
            get { return (int)this["Left"]; }
            set { this["Left"] = value; }
        }

        [global::System.Configuration.UserScopedSetting]
        [global::System.Configuration.DefaultSettingValue("1200")]
        public int Width
        {
            get { return (int)this["Width"]; }
            set { this["Width"] = value; }
        }

        [global::System.Configuration.UserScopedSetting]
        [global::System.Configuration.DefaultSettingValue("900")]
        public int Height
        {
            get { return (int)this["Height"]; }
            set { this["Height"] = value; }
        }

        [global::System.Configuration.UserScopedSetting]
        [global::System.Configuration.DefaultSettingValue("False")]
        public bool RFIDEnabled
        {
            get { return (bool)this["RFIDEnabled"]; }
            set { this["RFIDEnabled"] = value; }
        }

        /// <summary>
        /// Besides UpgradeRequired, this is the only setting whose default is true. The other
        /// boolean settings start as false.
        /// </summary>
        [global::System.Configuration.UserScopedSetting]
        [global::System.Configuration.DefaultSettingValue("True")]
        public bool InternalCompressorEnabled
        {
            get { return (bool)this["InternalCompressorEnabled"]; }
            set { this["InternalCompressorEnabled"] = value; }
        }

        [global::System.Configuration.UserScopedSetting]
        [global::System.Configuration.DefaultSettingValue("False")]
        public bool IsActivateSpeakToManikin
        {
            get { return (bool)this["IsActivateSpeakToManikin"]; }
            set { this["IsActivateSpeakToManikin"] = value; }
        }

        [global::System.Configuration.UserScopedSetting]
        [global::System.Configuration.DefaultSettingValue("False")]
        public bool IsMuteManikinSounds
        {
            get { return (bool)this["IsMuteManikinSounds"]; }
            set { this["IsMuteManikinSounds"] = value; }
        }

        [global::System.Configuration.UserScopedSetting]
        [global::System.Configuration.DefaultSettingValue("False")]
        public bool IsMuteManikinSounds_ProblematicSims
        {
            get { return (bool)this["IsMuteManikinSounds_ProblematicSims"]; }
            set { this["IsMuteManikinSounds_ProblematicSims"] = value; }
        }

        /// <summary>
        /// The type is stored as a plain int with a default of 0. This class does not check its
        /// range.
        /// </summary>
        [global::System.Configuration.UserScopedSetting]
        [global::System.Configuration.DefaultSettingValue("0")]
        public int VirtualManikinType
        {
            get { return (int)this["VirtualManikinType"]; }
            set { this["VirtualManikinType"] = value; }
        }

        [global::System.Configuration.UserScopedSetting]
        [global::System.Configuration.DefaultSettingValue("False")]
        public bool preselectShutdownWhenExiting
        {
            get { return (bool)this["preselectShutdownWhenExiting"]; }
            set { this["preselectShutdownWhenExiting"] = value; }
        }

        /// <summary>
        /// This is kept as a single string, and this class only stores it. How several shutdown
        /// choices are packed into it is up to the code that reads and writes it.
        /// </summary>
        [global::System.Configuration.UserScopedSetting]
        [global::System.Configuration.DefaultSettingValue("")]
        public string preselectedShutdownChoices
        {
            get { return (string)this["preselectedShutdownChoices"]; }
            set { this["preselectedShutdownChoices"] = value; }
        }
    }
}
