/*
 * Keeps the known plugins and the user's choice for each in one XML file, serialized as a list of
 * PluginDetailedInfo. Every query and update reads the whole file afresh, and every update
 * rewrites it through Save, so the only state held between calls is the path. Plugins are matched
 * by Id, which falls back to the file name.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Serialization;
using ElteNo.PluginSecurity.Models;

namespace ElteNo.PluginSecurity
{
    /// <summary>The plugins known to the application and the user's choice for each, kept in one XML file.</summary>
    public class PluginRepository
    {
        /// <summary>
        /// Made once and shared by all instances.
        /// </summary>
        private static readonly XmlSerializer serializer = new XmlSerializer(typeof(List<PluginDetailedInfo>));
        private readonly string filePath;

        public PluginRepository(string filePath)
        {
            this.filePath = filePath;
        }

        public List<PluginDetailedInfo> GetAllPluginsInfo()
        {
            // A missing file means there are no plugins yet, not an error.
            if (!File.Exists(filePath))
                return new List<PluginDetailedInfo>();
            using (var stream = File.OpenRead(filePath))
                return (List<PluginDetailedInfo>)serializer.Deserialize(stream);
        }

        public bool IsAnyPlugins()
        {
            return GetAllPluginsInfo().Count > 0;
        }

        public List<PluginDetailedInfo> GetPluginsInfoWithSelectedActions(PluginActionTypeEnum[] actions)
        {
            return GetAllPluginsInfo().Where(p => actions.Contains(p.SelectedPluginActionType)).ToList();
        }

        public bool IsAnyPluginsWithSelectedActions(PluginActionTypeEnum[] actions)
        {
            return GetPluginsInfoWithSelectedActions(actions).Count > 0;
        }

        /// <summary>Adds the plugins, or replaces the ones of the same key.</summary>
        public void WritePluginsInfo(List<PluginDetailedInfo> plugins)
        {
            var all = GetAllPluginsInfo();
            // Stored entries whose Id matches any new one are removed and the new ones appended,
            // so an updated entry moves to the end. For example, stored A and B with a new B' give
            // A, B'.
            all.RemoveAll(p => plugins.Any(n => n.Id == p.Id));
            all.AddRange(plugins);
            Save(all);
        }

        /// <summary>Sets each named plugin's action; Delete removes the plugin.</summary>
        public void UpdatePluginsAction(List<(string pluginName, PluginActionTypeEnum pluginAction)> actions)
        {
            var all = GetAllPluginsInfo();
            foreach (var (name, action) in actions)
            {
                // Delete removes every entry with that Id; any other action is set on each entry
                // with that Id. A name with no entry changes nothing.
                if (action == PluginActionTypeEnum.Delete)
                    all.RemoveAll(p => p.Id == name);
                else
                    all.Where(p => p.Id == name).ToList().ForEach(p => p.SelectedPluginActionType = action);
            }
            Save(all);
        }

        public void UpdatePluginsInstalledState(List<(string pluginName, bool isInstalled)> states)
        {
            var all = GetAllPluginsInfo();
            foreach (var (name, isInstalled) in states)
                all.Where(p => p.Id == name).ToList().ForEach(p => p.IsInstalled = isInstalled);
            Save(all);
        }

        private void Save(List<PluginDetailedInfo> plugins)
        {
            // GetFullPath gives a bare file name a folder, so GetDirectoryName is not empty. The
            // folder must exist before File.Create can write the file.
            Directory.CreateDirectory(Path.GetDirectoryName(Path.GetFullPath(filePath)));
            using (var stream = File.Create(filePath))
                serializer.Serialize(stream, plugins);
        }
    }
}
