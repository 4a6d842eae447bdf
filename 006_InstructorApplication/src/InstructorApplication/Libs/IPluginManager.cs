/*
 * Lists detected plugins, loads a chosen subset and reports success, exposes loaded plugin panes,
 * records disabled plugins and finds a plugin by name.
 */
using ElteNo.PluginSecurity.Models;
using System.Collections.Generic;

namespace InstructorApplication.Libs
{
    interface IPluginManager
    {
        List<PluginDetailedInfo> GetAllDetectedPlugins();
        bool LoadPlugins(List<PluginDetailedInfo> pluginsToLoad);
        IEnumerable<PluginPane> Plugins { get; }
        void AddDisabledPlugin(IPlugin plugin);
        string FindPlugin(string pluginName);
    }
}
