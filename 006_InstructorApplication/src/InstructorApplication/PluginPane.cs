/*
 * Adapts an IPlugin into a pane whose title and content come straight from the plugin.
 * SetupParameters creates the plugin on its first successful pass and runs the plugin's parameter
 * setup on every call. Any exception there is logged, the plugin is added to the disabled list and
 * reported, and an error dialog is shown instead of the exception propagating. PrepareToClose logs
 * plugin failures and swallows them.
 */
using System;
using System.Windows;
using NetClientLib;
using ElteNoPublic.Tools;
using Log = ElteNoPublic.Tools.Log;
using InstructorApplication.Properties;
using NetDataLib;

namespace InstructorApplication
{
    class PluginPane : PaneBase, IParameterContainer, IPaneContent
    {
        /// <summary>
        /// Set only after Create returns, so a plugin whose Create throws is created again on the
        /// next SetupParameters call.
        /// </summary>
        private bool created;
        private IPlugin plugin;

        public PluginPane(IPlugin plugin, String name) : base()
        {
            this.plugin = plugin;
            this.contentId = name;
            this.created = false;
        }

        public string Title
        {
            get
            {
                return plugin.DisplayName;
            }
        }

        public object Content
        {
            get { return plugin.Content; }
        }
        public void ConnectionObtained(INetClient con)
        {
        }
        protected override void VisibilityChanged(bool isVisible)
        {
        }
        public void SetupParameters()
        {
            try
            {
                if (!created)
                {
                    Log.Info("Create plugin " + ContentId);
                    plugin.Create();
                    created = true;
                }

                Log.Info("Setup parameters for plugin " + ContentId);
                plugin.SetupParameters();
            }
            catch (System.Exception ex)
            {
                Log.Info("Error initializing plugin");
                Log.Info(ex.ToString());
                string disabledPluginName = ContentId;

                // Disabling and reporting are best effort: a failure in either is ignored, so the
                // user still gets the dialog.
                try
                {
                    PluginServicesProvider.PluginManager.AddDisabledPlugin(plugin);
                    ClientWarningManager.get().reportException(ex);
                }
                catch
                {
                    // Do nothing
                }

                // Shown on every failed call, so repeated SetupParameters failures show the dialog
                // each time.
                MessageBox.Show(
                    string.Format(Resources.Error_PluginLoadFailTextFormat, disabledPluginName),
                    string.Format(Resources.Error_PluginLoadFailFormat, disabledPluginName),
                    MessageBoxButton.OK);
            }
        }
        public void SetPaused(bool paused)
        {
        }

        public IPlugin Plugin
        {
            get { return this.plugin; }
            // Replacing the plugin does not reset created, so a new plugin set after a successful
            // setup is never created here.
            set { this.plugin = value; }
        }

        public void PrepareToClose()
        {
            try
            {
                Log.Info("Prepare to close plugin " + this.contentId);
                this.plugin.PrepareToClose();
            }
            catch (System.Exception ex)
            {
                Log.Info(ex.ToString());
            }
        }
        public void UpdateGUIFromCapabilities()
        {
        }
    }
}
