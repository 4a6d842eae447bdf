/*
 * Turns each menu entry into a command whose only job is to publish one EventEnum through
 * Messenger, so the menu classes hold no logic; the handler of the event decides what happens.
 * Each holder class builds its commands once, in property initialisers, when it is constructed.
 * The properties have no setters, so bindings see the same command objects for as long as the
 * holder lives. ManageScenarioCommands is the one holder here with state: it exposes a bool that
 * mirrors Global.MainWindowLib.AllowLayout, and when that bool is set it requests a toggle by
 * event instead of writing the flag.
 */
using System.Windows.Input;
using Lleap.Ui.Base.Bases;
using ObsaVex;

namespace InstructorApplication
{
    /// <summary>
    /// The main window's menu items that carry instructor events. MainViewModel holds one of each class below under
    /// the name MainWindow.xaml binds (ProgramMenu, ManageScenario, PatientMonitor, SessionMenu, ToolsMenu,
    /// ConfigurationMenu); each command publishes its event, which MainViewModel.HandleEvent carries out.
    /// </summary>
    internal static class MenuCommand
    {
        /// <summary>
        /// Each call captures its own ev in the lambda, so each command is tied to that one value
        /// for good. The command parameter o is ignored, so a CommandParameter set on a menu item
        /// changes nothing about what is published.
        /// </summary>
        public static ICommand Publish(EventEnum ev)
        {
            return new RelayCommand(o => Messenger.Publish(ev));
        }
    }

    /// <summary>File, Edit, View and Help.</summary>
    internal class ProgramMenuCommands
    {
        /// <summary>
        /// WPF bindings find these commands by property name, so renaming a property cuts any
        /// binding to it, while the event it publishes can change freely. Here Open publishes
        /// StartNewSession, not an open-file event.
        /// </summary>
        public ICommand Open_Click_Command { get; } = MenuCommand.Publish(EventEnum.StartNewSession);
        public ICommand AboutCommand { get; } = MenuCommand.Publish(EventEnum.About);
        public ICommand Exit_Click_Command { get; } = MenuCommand.Publish(EventEnum.Exit);
        /// <summary>
        /// The command does not know whether the session is running; choosing between pause and
        /// resume is left to whoever handles TogglePaused.
        /// </summary>
        public ICommand PlayPause_Click_Command { get; } = MenuCommand.Publish(EventEnum.TogglePaused);
        /// <summary>
        /// The property names (Default, EnableMy, SetMy) and the events (ResetLayout,
        /// BackToLastLayout, SaveLayout) use different words, so trace an entry by its event, not
        /// by its property name.
        /// </summary>
        public ICommand ViewDefaultLayout_Click_Command { get; } = MenuCommand.Publish(EventEnum.ResetLayout);
        public ICommand ViewEnableMyLayout_Click_Command { get; } = MenuCommand.Publish(EventEnum.BackToLastLayout);
        public ICommand ViewSetMyLayout_Click_Command { get; } = MenuCommand.Publish(EventEnum.SaveLayout);
        public ICommand BrowseUserLayoutsCommand { get; } = MenuCommand.Publish(EventEnum.BrowseUserLayouts);
        public ICommand BrowseFactoryLayoutsCommand { get; } = MenuCommand.Publish(EventEnum.BrowseFactoryLayouts);
        /// <summary>
        /// Three separate events, one per variant of the common actions, rather than one event with
        /// an argument, since the published event carries no parameter.
        /// </summary>
        public ICommand CommonActions_123Command { get; } = MenuCommand.Publish(EventEnum.CommonActions_123);
        public ICommand CommonActions_ABCCommand { get; } = MenuCommand.Publish(EventEnum.CommonActions_ABC);
        public ICommand CommonActions_CustomCommand { get; } = MenuCommand.Publish(EventEnum.CommonActions_Custom);
        public ICommand DefaultEventViewCommand { get; } = MenuCommand.Publish(EventEnum.DefaultEventView);
        /// <summary>
        /// DynamicEventView and ToggleDynamicEventView are distinct events: the first selects that
        /// view and the second flips it, so a handler must treat them differently.
        /// </summary>
        public ICommand DynamicEventViewCommand { get; } = MenuCommand.Publish(EventEnum.DynamicEventView);
        public ICommand ToggleDynamicEventViewCommand { get; } = MenuCommand.Publish(EventEnum.ToggleDynamicEventView);
        public ICommand HelpCommand { get; } = MenuCommand.Publish(EventEnum.Help);
        public ICommand LicenseManagerCommand { get; } = MenuCommand.Publish(EventEnum.LicenseManager);
    }

    /// <summary>View > Freeze Layout: the layout lock that F3 toggles (MainWindowLib.AllowLayout).</summary>
    internal class ManageScenarioCommands : PropertyChangedBase
    {
        /// <summary>
        /// Global.MainWindowLib must already exist here, because it is dereferenced at once.
        /// MainViewModel builds this holder in a property initialiser, which runs before its own
        /// constructor body. Every PropertyChanged from MainWindowLib, whichever property it names,
        /// is re-raised as FreezeLayout, so the menu's check mark follows AllowLayout whether F3 or
        /// the menu changed it.
        /// </summary>
        public ManageScenarioCommands()
        {
            Global.MainWindowLib.PropertyChanged += (s, e) => NotifyPropertyChanged(() => FreezeLayout);
        }

        /// <summary>
        /// This is the inverse of AllowLayout: true when layout changes are not allowed.
        /// </summary>
        public bool FreezeLayout
        {
            get { return !Global.MainWindowLib.AllowLayout; }
            // The setter stores nothing; the shown value changes only when the handler of
            // ToggleAllowLayout flips AllowLayout and MainWindowLib raises PropertyChanged.
            set
            {
                // This comparison keeps a binding that writes back the current value from causing
                // a toggle. Example: AllowLayout is true, so FreezeLayout is false; ticking the
                // box sets true, which differs from false, so one toggle is published. Setting
                // true again before the flag has flipped would publish a second toggle, but once
                // AllowLayout is false the getter returns true and repeats are ignored.
                if (value != FreezeLayout)
                {
                    Messenger.Publish(EventEnum.ToggleAllowLayout);
                }
            }
        }
    }

    /// <summary>Starting the patient monitor applications.</summary>
    internal class PatientMonitorCommands
    {
        /// <summary>
        /// The restart entry publishes the plain PatientMonitor event; the EFM monitor has an event
        /// of its own.
        /// </summary>
        public ICommand PatientMonitorRestartClick_Command { get; } = MenuCommand.Publish(EventEnum.PatientMonitor);
        public ICommand EFMPatientMonitorCommand { get; } = MenuCommand.Publish(EventEnum.EFMPatientMonitor);
    }

    /// <summary>Session.</summary>
    internal class SessionMenuCommands
    {
        /// <summary>
        /// These are separate start and pause events, beside TogglePaused in the program menu, so
        /// the same session action can arrive by two different events.
        /// </summary>
        public ICommand StartOrResumeCommand { get; } = MenuCommand.Publish(EventEnum.StartOrResume);
        public ICommand PauseCommand { get; } = MenuCommand.Publish(EventEnum.Pause);
        public ICommand FastForwardCommand { get; } = MenuCommand.Publish(EventEnum.FastForward);
        public ICommand EndSessionCommand { get; } = MenuCommand.Publish(EventEnum.EndSession);
        /// <summary>
        /// Restart and reload are distinct events, so each can be handled differently.
        /// </summary>
        public ICommand RestartSessionCommand { get; } = MenuCommand.Publish(EventEnum.RestartSession);
        public ICommand ReloadSessionCommand { get; } = MenuCommand.Publish(EventEnum.ReloadSession);
        public ICommand SaveThemeCommand { get; } = MenuCommand.Publish(EventEnum.SaveTheme);
        public ICommand ToggleScenarioExecuterModeCommand { get; } = MenuCommand.Publish(EventEnum.ToggleScenarioExecuterMode);
        public ICommand GotoDebriefViewerCommand { get; } = MenuCommand.Publish(EventEnum.GotoDebriefViewer);
        public ICommand AddVideoBookmarkCommand { get; } = MenuCommand.Publish(EventEnum.AddVideoBookmark);
        public ICommand TimerWindowCommand { get; } = MenuCommand.Publish(EventEnum.TimerWindow);
        public ICommand TransferMediaFilesCommand { get; } = MenuCommand.Publish(EventEnum.TransferMediaFiles);
        public ICommand AutoLabReportsCommand { get; } = MenuCommand.Publish(EventEnum.AutoLabReports);
    }

    /// <summary>Tools: applications, manikin hardware, voice, messages, SimStore.</summary>
    internal class ToolsMenuCommands
    {
        /// <summary>
        /// Each Tools entry only publishes its event; launching, calibrating or toggling is left
        /// entirely to the handler.
        /// </summary>
        public ICommand SimulationSetupCommand { get; } = MenuCommand.Publish(EventEnum.SimulationSetup);
        public ICommand ProfileEditorCommand { get; } = MenuCommand.Publish(EventEnum.ProfileEditor);
        public ICommand SimDesignerCommand { get; } = MenuCommand.Publish(EventEnum.SimDesigner);
        public ICommand ActionEditorCommand { get; } = MenuCommand.Publish(EventEnum.ActionEditor);
        public ICommand LaunchSessionViewerCommand { get; } = MenuCommand.Publish(EventEnum.LaunchSessionViewer);
        public ICommand EFMEditorCommand { get; } = MenuCommand.Publish(EventEnum.EFMEditor);
        /// <summary>
        /// Speak and mute are toggles; no state is kept on this side, so the current VCA state
        /// lives with the handler.
        /// </summary>
        public ICommand ToggleVcaSpeakCommand { get; } = MenuCommand.Publish(EventEnum.ToggleVcaSpeak);
        public ICommand ToggleVcaMuteCommand { get; } = MenuCommand.Publish(EventEnum.ToggleVcaMute);
        public ICommand VoiceConfCommand { get; } = MenuCommand.Publish(EventEnum.VoiceConf);
        public ICommand SpO2MonitorProbeSetupCommand { get; } = MenuCommand.Publish(EventEnum.SpO2MonitorProbeSetup);
        public ICommand FillPrimeFluidsWizardCommand { get; } = MenuCommand.Publish(EventEnum.FillPrimeFluidsWizard);
        public ICommand ResetBloodCounterCommand { get; } = MenuCommand.Publish(EventEnum.ResetBloodCounter);
        public ICommand CalibrateBPCommand { get; } = MenuCommand.Publish(EventEnum.CalibrateBP);
        public ICommand CalibrateIVFlowMeterCommand { get; } = MenuCommand.Publish(EventEnum.CalibrateIVFlowMeter);
        public ICommand ChangeIVCatheterFilterCommand { get; } = MenuCommand.Publish(EventEnum.ChangeIVCatheterFilter);
        public ICommand CheckManikinStatisticsCommand { get; } = MenuCommand.Publish(EventEnum.CheckManikinStatistics);
        public ICommand ManikinActiveInPauseCommand { get; } = MenuCommand.Publish(EventEnum.ManikinActiveInPause);
        public ICommand ParamLoggerGUICommand { get; } = MenuCommand.Publish(EventEnum.ParamLoggerGUI);
        public ICommand MessagesHistoryCommand { get; } = MenuCommand.Publish(EventEnum.MessagesHistory);
        public ICommand SimStore2020BrowseCommand { get; } = MenuCommand.Publish(EventEnum.SimStore2020Browse);
        public ICommand SimStore2020SupportMaterialCommand { get; } = MenuCommand.Publish(EventEnum.SimStore2020SupportMaterial);
    }

    /// <summary>Configuration: the profile editor's pages, plugins, messages.</summary>
    internal class ConfigurationMenuCommands
    {
        /// <summary>
        /// Each configuration page has its own event, so adding a page means adding an EventEnum
        /// value, a property here and a case in the handler.
        /// </summary>
        public ICommand ConfigGeneralUnitsCommand { get; } = MenuCommand.Publish(EventEnum.ConfigGeneralUnits);
        public ICommand ConfigGeneralClientControlCommand { get; } = MenuCommand.Publish(EventEnum.ConfigGeneralClientControl);
        public ICommand ConfigGeneralAlarmSettingsCommand { get; } = MenuCommand.Publish(EventEnum.ConfigGeneralAlarmSettings);
        public ICommand ConfigSoundVolumesCommand { get; } = MenuCommand.Publish(EventEnum.ConfigSoundVolumes);
        public ICommand ConfigSimulatorHardwareCommand { get; } = MenuCommand.Publish(EventEnum.ConfigSimulatorHardware);
        public ICommand ConfigSimulatorAgeGenderCommand { get; } = MenuCommand.Publish(EventEnum.ConfigSimulatorAgeGender);
        public ICommand ConfigLayoutCurveSpeedCommand { get; } = MenuCommand.Publish(EventEnum.ConfigLayoutCurveSpeed);
        public ICommand ConfigDefibrillatorSettingsCommand { get; } = MenuCommand.Publish(EventEnum.ConfigDefibrillatorSettings);
        public ICommand ConfigVitalSignsCommand { get; } = MenuCommand.Publish(EventEnum.ConfigVitalSigns);
        public ICommand ConfigEFMMonitorCommand { get; } = MenuCommand.Publish(EventEnum.ConfigEFMMonitor);
        public ICommand ConfigOverrideNamesCommand { get; } = MenuCommand.Publish(EventEnum.ConfigOverrideNames);
        public ICommand ConfigUnitsDoseCommand { get; } = MenuCommand.Publish(EventEnum.ConfigUnitsDose);
        public ICommand ConfigCPRGuidelinesCommand { get; } = MenuCommand.Publish(EventEnum.ConfigCPRGuidelines);
        public ICommand ConfigAvailablePluginsCommand { get; } = MenuCommand.Publish(EventEnum.ConfigAvailablePlugins);
        /// <summary>
        /// Configuring messages and showing disabled ones are separate events.
        /// </summary>
        public ICommand MessagesConfigureCommand { get; } = MenuCommand.Publish(EventEnum.MessagesConfigure);
        public ICommand ShowDisabledMessagesCommand { get; } = MenuCommand.Publish(EventEnum.ShowDisabledMessages);
    }
}
