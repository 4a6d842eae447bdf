namespace ElteNo.PluginSecurity
{
    /// <summary>
    /// What the user chose to do with a plugin. The loader loads the plugins marked Enable; those marked
    /// None or Disable are offered again in the detected-plugins dialog.
    /// </summary>
    public enum PluginActionTypeEnum
    {
        /// <summary>Not decided yet: the dialog suggests an action from the plugin's signature ("ask me later").</summary>
        None,
        /// <summary>Load the plugin ("activate").</summary>
        Enable,
        /// <summary>Don't load the plugin ("don't activate").</summary>
        Disable,
        /// <summary>The plugin's file went away: the user decides again when it comes back.</summary>
        SelectByUser,
        /// <summary>Signed, but its signature is invalid.</summary>
        Unsafe,
        /// <summary>Forget the plugin: its file is gone or was replaced.</summary>
        Delete,
        /// <summary>A dialog row nobody has set.</summary>
        NoActionSelected,
    }
}
