/*
 * Contract for configuring plugins, taking a launch flag and an optional callback over a string
 * list.
 */
using System;
using System.Collections.Generic;

namespace InstructorApplication.Dialogs.PluginSecurity.Services
{
    public interface IPluginConfigDialogService
    {
        void ConfigPlugins(bool isLaunchedByLSH, Action<List<string>> reloadPaneManagerAfterPluginReload = null);
    }
}
