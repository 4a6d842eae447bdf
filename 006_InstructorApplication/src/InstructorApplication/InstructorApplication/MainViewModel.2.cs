using System.Windows.Input;
using ObsaVex;
using Zalrevel.ManikinCapabilitiesHelper;
using Zalrevel.Startup;

namespace InstructorApplication
{
    /// <summary>
    /// The rest of the main view model: what runs after a startup, and the commands that publish the events
    /// HandleEvent handles.
    /// </summary>
    internal partial class MainViewModel
    {
        private bool controlsInitialized;

        /// <summary>
        /// Run by StartupLib at the end of each startup, once connected, before the parameters are set up:
        /// the panes join the connection (the WinForms panes get ConnectionObtained now, and
        /// SetupParameters with the other parameter initialisers), and losing and regaining the connection
        /// is handled here.
        /// </summary>
        private void AfterStartup()
        {
            if (!controlsInitialized)
            {
                controlsInitialized = true;
                paneManager.InitializeControls(_netClient, ManikinCapabilitiesModel.get().GetHwFeatureGroups());
            }

            StartupLib.SetReconnect(ConnectionLost, ConnectionRestored);
        }

        private static ICommand Publish(EventEnum ev)
        {
            return new RelayCommand(o => Messenger.Publish(ev));
        }

        public ICommand StartNewSessionCommand => Publish(EventEnum.StartNewSession);
        public ICommand RestartSessionCommand => Publish(EventEnum.RestartSession);
        public ICommand SaveThemeCommand => Publish(EventEnum.SaveTheme);
        public ICommand ReloadSessionCommand => Publish(EventEnum.ReloadSession);
        public ICommand ToggleScenarioExecuterModeCommand => Publish(EventEnum.ToggleScenarioExecuterMode);
        public ICommand GotoDebriefViewerCommand => Publish(EventEnum.GotoDebriefViewer);
        public ICommand TransferMediaFilesCommand => Publish(EventEnum.TransferMediaFiles);
        public ICommand AutoLabReportsCommand => Publish(EventEnum.AutoLabReports);
        public ICommand ExitCommand => Publish(EventEnum.Exit);
        public ICommand CommonActions_123Command => Publish(EventEnum.CommonActions_123);
        public ICommand CommonActions_ABCCommand => Publish(EventEnum.CommonActions_ABC);
        public ICommand CommonActions_CustomCommand => Publish(EventEnum.CommonActions_Custom);
        public ICommand AddVideoBookmarkCommand => Publish(EventEnum.AddVideoBookmark);
        public ICommand PatientMonitorCommand => Publish(EventEnum.PatientMonitor);
        public ICommand EFMPatientMonitorCommand => Publish(EventEnum.EFMPatientMonitor);
        public ICommand ToggleVcaSpeakCommand => Publish(EventEnum.ToggleVcaSpeak);
        public ICommand ToggleVcaMuteCommand => Publish(EventEnum.ToggleVcaMute);
        public ICommand VoiceConfCommand => Publish(EventEnum.VoiceConf);
        public ICommand SimulationSetupCommand => Publish(EventEnum.SimulationSetup);
        public ICommand ProfileEditorCommand => Publish(EventEnum.ProfileEditor);
        public ICommand SimDesignerCommand => Publish(EventEnum.SimDesigner);
        public ICommand ActionEditorCommand => Publish(EventEnum.ActionEditor);
        public ICommand LaunchSessionViewerCommand => Publish(EventEnum.LaunchSessionViewer);
        public ICommand SpO2MonitorProbeSetupCommand => Publish(EventEnum.SpO2MonitorProbeSetup);
        public ICommand ResetBloodCounterCommand => Publish(EventEnum.ResetBloodCounter);
        public ICommand FillPrimeFluidsWizardCommand => Publish(EventEnum.FillPrimeFluidsWizard);
        public ICommand CalibrateBPCommand => Publish(EventEnum.CalibrateBP);
        public ICommand CalibrateIVFlowMeterCommand => Publish(EventEnum.CalibrateIVFlowMeter);
        public ICommand ChangeIVCatheterFilterCommand => Publish(EventEnum.ChangeIVCatheterFilter);
        public ICommand ParamLoggerGUICommand => Publish(EventEnum.ParamLoggerGUI);
        public ICommand CheckManikinStatisticsCommand => Publish(EventEnum.CheckManikinStatistics);
        public ICommand ConfigGeneralUnitsCommand => Publish(EventEnum.ConfigGeneralUnits);
        public ICommand ConfigGeneralClientControlCommand => Publish(EventEnum.ConfigGeneralClientControl);
        public ICommand ConfigSoundVolumesCommand => Publish(EventEnum.ConfigSoundVolumes);
        public ICommand ConfigSimulatorHardwareCommand => Publish(EventEnum.ConfigSimulatorHardware);
        public ICommand ConfigSimulatorAgeGenderCommand => Publish(EventEnum.ConfigSimulatorAgeGender);
        public ICommand ConfigLayoutCurveSpeedCommand => Publish(EventEnum.ConfigLayoutCurveSpeed);
        public ICommand ConfigDefibrillatorSettingsCommand => Publish(EventEnum.ConfigDefibrillatorSettings);
        public ICommand ConfigGeneralAlarmSettingsCommand => Publish(EventEnum.ConfigGeneralAlarmSettings);
        public ICommand ConfigVitalSignsCommand => Publish(EventEnum.ConfigVitalSigns);
        public ICommand ConfigEFMMonitorCommand => Publish(EventEnum.ConfigEFMMonitor);
        public ICommand ConfigOverrideNamesCommand => Publish(EventEnum.ConfigOverrideNames);
        public ICommand ConfigUnitsDoseCommand => Publish(EventEnum.ConfigUnitsDose);
        public ICommand ConfigCPRGuidelinesCommand => Publish(EventEnum.ConfigCPRGuidelines);
        public ICommand ConfigAvailablePluginsCommand => Publish(EventEnum.ConfigAvailablePlugins);
        public ICommand ManikinActiveInPauseCommand => Publish(EventEnum.ManikinActiveInPause);
        public ICommand MessagesHistoryCommand => Publish(EventEnum.MessagesHistory);
        public ICommand MessagesConfigureCommand => Publish(EventEnum.MessagesConfigure);
        public ICommand SimStore2020BrowseCommand => Publish(EventEnum.SimStore2020Browse);
        public ICommand SimStore2020SupportMaterialCommand => Publish(EventEnum.SimStore2020SupportMaterial);
        public ICommand EFMEditorCommand => Publish(EventEnum.EFMEditor);
        public ICommand HelpCommand => Publish(EventEnum.Help);
        public ICommand AboutCommand => Publish(EventEnum.About);
        public ICommand LicenseManagerCommand => Publish(EventEnum.LicenseManager);
        public ICommand TogglePausedCommand => Publish(EventEnum.TogglePaused);
        public ICommand BackToLastLayoutCommand => Publish(EventEnum.BackToLastLayout);
        public ICommand ResetLayoutCommand => Publish(EventEnum.ResetLayout);
        public ICommand SaveLayoutCommand => Publish(EventEnum.SaveLayout);
        public ICommand BrowseUserLayoutsCommand => Publish(EventEnum.BrowseUserLayouts);
        public ICommand BrowseFactoryLayoutsCommand => Publish(EventEnum.BrowseFactoryLayouts);
        public ICommand AddCommentCommand => Publish(EventEnum.AddComment);
        public ICommand EndSessionCommand => Publish(EventEnum.EndSession);
        public ICommand FastForwardCommand => Publish(EventEnum.FastForward);
        public ICommand StartOrResumeCommand => Publish(EventEnum.StartOrResume);
        public ICommand OpenInstallationDialogCommand => Publish(EventEnum.OpenInstallationDialog);
        public ICommand PauseCommand => Publish(EventEnum.Pause);
        public ICommand ShowDisabledMessagesCommand => Publish(EventEnum.ShowDisabledMessages);
        public ICommand DefaultEventViewCommand => Publish(EventEnum.DefaultEventView);
        public ICommand DynamicEventViewCommand => Publish(EventEnum.DynamicEventView);
        public ICommand ToggleDynamicEventViewCommand => Publish(EventEnum.ToggleDynamicEventView);
    }
}
