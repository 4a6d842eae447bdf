/*
 * Drives the WPF application's lifetime, from construction through startup to exit. The
 * constructor loads timeouts, shows an off-screen helper window and hooks the global exception
 * handlers. OnStartup then takes one of two paths: a "configplugins" first argument opens only the
 * plugin configuration (or a warning) and ends, while any other launch runs the checks, settings
 * and language setup before building and showing the main window. Session start and end events go
 * to the event hub along the way. ShutdownDueToError and _isConfigPluginWindowShutdown are shared
 * between the close handlers, the error handlers and OnExit, and decide whether exit is reported
 * as a crash or a user close.
 */
using LLEAP.ScenarioCloud;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Threading;
using ElteNoWPF.Warnings;
using InstructorApplication.Dialogs.PluginSecurity.Services;
using Lleap.EventHub.Handler.Services;
using Lleap.EventHub.Handler.Services.LleapEventHubHandler;
using Lleap.EventHub.Handler.Services.LleapSimulationEventHubHandler;
using Zalrevel.Events.Models.Enums;
using Zalrevel.Startup;
using ObsaVex;
using ElteNo.Startup;
using Zalrevel.Events.Models;
using InstructorApplication.Translations;
using NetParamLibCS;
using SapsCommonResources;
using Translator = SapsCommonResources.Translator;
using UnifiedTools;
using LleapLog = LLEAP.ScenarioCloud.Log;

namespace InstructorApplication
{
    /// <summary>
    /// Interaction logic for App.xaml
    /// </summary>
    public partial class App : Application
    {
        /// <summary>
        /// A 1x1 window placed far off-screen. It serves as the owner of early message boxes and is
        /// hidden or closed once startup has moved on.
        /// </summary>
        private Window _maintenanceWindow;
        /// <summary>
        /// Static so the exception handlers and exit code can use it. WebRequestTimeoutMs caps how
        /// long every blocking event hub send waits.
        /// </summary>
        private static Lleap.Common.Configs.SharedConfigurations.ITimeouts _timeouts;
        /// <summary>
        /// Set just before a Shutdown(1) call and cleared when a close is cancelled. Read by OnExit
        /// and the Closed handler to choose AppEndCause.OOPS over UserClose.
        /// </summary>
        bool ShutdownDueToError;

        /// <summary>
        /// True only after the plugin-configuration path finishes. It tells OnExit not to send a
        /// session-end event for that run.
        /// </summary>
        bool _isConfigPluginWindowShutdown = false;

        public App()
        {
            try
            {
                // The timeouts are built first because everything after them, including the
                // handlers hooked below, waits on _timeouts.WebRequestTimeoutMs.
                var configStore = new Lleap.Common.Configs.ConfigStore();
                _timeouts = configStore.Build<Lleap.Common.Configs.SharedConfigurations.ITimeouts>();
                _maintenanceWindow = new Window
                {
                    Width = 1,
                    Height = 1,
                    WindowStartupLocation = WindowStartupLocation.Manual,
                    Left = 1000000,
                    Top = 1000000
                };
                // Showing the helper window gives the application a live window before OnStartup
                // runs and a valid owner for the dialog shown by CheckBonjourService.
                _maintenanceWindow.Show();
            }
            catch (Exception ex)
            {
                ShowUnhandledException(ex, "UnobservedTaskException", false);
            }
            // This runs outside the try, so the global handlers are hooked even when the setup
            // above fails.
            SetupUnhandledExceptionHandling();
        }

        protected override void OnExit(ExitEventArgs e)
        {
            // User settings are saved on every exit path that reaches OnExit. Exits through
            // Environment.Exit bypass OnExit, so they do not save.
            InstructorApplication.Properties.Settings.Default.Save();

            if (!_isConfigPluginWindowShutdown)
            {
                // Any nonzero exit code counts as a crash. For example, Shutdown(1) gives OOPS
                // even if ShutdownDueToError is false, and a plain Shutdown() gives UserClose
                // unless the flag was set.
                var appEndCause = (ShutdownDueToError || e.ApplicationExitCode != 0) ? AppEndCause.OOPS : AppEndCause.UserClose;
                try
                {
                    ((LleapEventHubHandlerService)LleapSimulationEventHubHandlerService.Instance()).SendApplicationSessionEndEventAsync(appEndCause).Wait(_timeouts.WebRequestTimeoutMs);
                }
                catch (Exception ex)
                {
                    // A failed or faulted send is logged and does not stop base.OnExit from
                    // running.
                    LleapLog.Error(ex, "Error in OnExit");
                }
            }

            base.OnExit(e);

        }

        protected override void OnStartup(StartupEventArgs e)
        {
            // The event hub singleton is created with the executing assembly before any of the
            // parameterless Instance() calls below use it.
            LleapSimulationEventHubHandlerService.Instance(Assembly.GetExecutingAssembly());

            // Check the arguments for a request to configure plugins, for possible
            // early exit
            if (CheckConfigPluginsArgumentAndLaunch(e))
            {
                // The plugin-configuration run has already done its work, so the main window is
                // never built.
                return;
            }

            LaunchMainWindow(e);
        }

        private bool CheckConfigPluginsArgumentAndLaunch(StartupEventArgs e)
        {
            // Only the first argument is checked, without regard to case. "ConfigPlugins" matches,
            // but the same word in second place does not.
            var args = e.Args;
            var wasLaunchedToConfigurePlugins = false;

            // Check for a special request to configure plugins without launching the main window
            // If this is the request, handle it and exit, otherwise continue as normal
            if (args.Length > 0 && args[0].ToLower() == "configplugins")
            {
                wasLaunchedToConfigurePlugins = true;
                try
                {
                    // The conflict check gets the argument text here, but an empty string on the
                    // normal launch path.
                    PluginManager.EnsureNoPluginConflicts(args[0]);
                    ((LleapEventHubHandlerService)LleapSimulationEventHubHandlerService.Instance()).SendApplicationSessionStartEventAsync().ConfigureAwait(false);

                    // The session start is not awaited. The helper window is hidden so that only
                    // the dialog is visible.
                    _maintenanceWindow?.Hide();

                    // If another instance is already running, the user gets a warning instead of
                    // the configuration dialog.
                    if (ElteNoPublic.Tools.Tools.IsAlreadyRunning(out List<int> _))
                    {
                        LaunchWarningDialog();
                    }
                    else
                    {
                        // This blocks until the user has finished configuring plugins.
                        LaunchConfigPluginDialog();
                    }

                    // set this flag before maintenance window close statement
                    // so we know to shutdown
                    _isConfigPluginWindowShutdown = true;
                    // Closing the last window can end the application and reach OnExit, which is
                    // why the flag is set first.
                    _maintenanceWindow?.Close();
                }
                catch (Exception ex)
                {
                    LleapLog.Error(ex, "Error launching plugin configuration window");
                    // Environment.Exit ends the process at once, without OnExit, so no session-end
                    // event is sent and settings are not saved.
                    Environment.Exit(1);
                }
            }

            // A true result makes OnStartup return without launching the main window.
            return wasLaunchedToConfigurePlugins;
        }

        private void LaunchWarningDialog()
        {

            var viewModel = new WarningWindowViewModel(
                    WarningWindowViewModel.WarningSeverity.Warning,
                    InstructorApplication.Properties.Resources.WarningDialogLaunchedByLSHTitle,
                    InstructorApplication.Properties.Resources.WarningDialogLaunchedByLSHContent,
                    new ButtonConfigurations(true, false, null, null),
                    resourcesName: null,
                    launchFromVulnerabilityMode: false
            );

            var warningDialog = new WarningWindow("WarningDialogLaunchedByLSH", null, null, viewModel)
            {
                WindowStartupLocation = WindowStartupLocation.CenterScreen
            };

            // The warning is modal; the caller continues only after the user closes it.
            warningDialog.ShowDialog();
        }

        private void LaunchConfigPluginDialog()
        {
            var pluginConfigService = new PluginConfigDialogService(
                LleapSimulationEventHubHandlerService.Instance(),
                PluginServicesProvider.PluginService
            );

            // The dialog service is given the event hub singleton and the shared plugin service.
            pluginConfigService.ConfigPlugins(true);
        }

        private void LaunchMainWindow(StartupEventArgs e)
        {
            // The render mode is set before the splash screen and main window are created, so they
            // use it.
            HandleSoftwareRendering();

            PluginManager.EnsureNoPluginConflicts("");

            var splash = new SplashScreen("Resources/Images/Splash.png");
            // Passing true closes the splash screen automatically once the dispatcher has
            // processed its first rendering work.
            splash.Show(true);

            try
            {
                // If the service check fails, the process exits here, before any of the steps
                // below run.
                CheckServices();

                try
                {
                    NetDataLib.Log.Info("Looking for app.config");
                    // On Windows, writes under Program Files can be redirected into the per-user
                    // VirtualStore folder. A copy found there would be read in place of the
                    // installed config, so it is deleted.
                    string virtualStoreConfig = Path.Combine(
                        Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData),
                        "VirtualStore", "Program Files (x86)", "Zalrevel Medical", "Instructor Application",
                        "InstructorApplication", "InstructorApplication.exe.config");
                    // Failures to find or delete the file are swallowed, so startup continues
                    // either way.
                    if (File.Exists(virtualStoreConfig))
                    {
                        NetDataLib.Log.Info("Trying to remove virtual store app.config");
                        File.Delete(virtualStoreConfig);
                    }
                }
                catch (Exception)
                {
                }

                // A second instance launched with an "lleap=" argument stops here, unless
                // allowMultipleInstances is exactly "true". Values such as "True" do not count.
                if (LaunchedFromSimStore(e.Args)
                    && ConfigurationManager.AppSettings["allowMultipleInstances"] != "true"
                    && ElteNoPublic.Tools.Tools.IsAlreadyRunning(out List<int> _))
                {
                    // With explicit shutdown mode, showing and hiding helper windows cannot end
                    // the application before the message box appears.
                    Application.Current.ShutdownMode = ShutdownMode.OnExplicitShutdown;
                    var ownerWindow = new Window
                    {
                        Width = 1,
                        Height = 1,
                        WindowStartupLocation = WindowStartupLocation.CenterScreen
                    };
                    // The owner window is shown and then hidden so the message box has a centered
                    // owner but no visible extra window.
                    ownerWindow.Show();
                    ownerWindow.Hide();
                    MessageBox.Show(ownerWindow,
                        InstructorApplication.Properties.Resources.EchoHubLaunch_AlreadyRunning_Text,
                        InstructorApplication.Properties.Resources.EchoHubLaunch_AlreadyRunning_Title,
                        MessageBoxButton.OK);
                    // The exit code is 0, and OnExit is skipped because Environment.Exit ends the
                    // process directly.
                    Environment.Exit(0);
                    return;
                }

                StartupLib.KillIfAlreadyRunning();

                if (LaunchedFromSimStore(e.Args))
                {
                    // These steps run only for "lleap=" launches. They mark the run as started
                    // from the scenario cloud and may start a sync.
                    ScenarioCloudManager.Get().ParseStartupArgumentsAsync(e.Args);
                    ScenarioCloudManager.Get().StartedApplicationFromScenarioCloud = true;
                    if (ScenarioCloudManager.Get().IsLoggedIn)
                    {
                        NetDataLib.Log.Info("User is logged in, so start sync");
                        // The first sync runs on a thread-pool thread so startup is not held up.
                        // An exception inside it is only logged.
                        ThreadPool.QueueUserWorkItem(state =>
                        {
                            try
                            {
                                ScenarioCloudManager.Get().Sync(progress => { });
                                // The in-progress flag is cleared only when Sync returns normally.
                                // If Sync throws, the catch below does not clear it.
                                ScenarioCloudManager.Get()._SyncInProgress = false;
                            }
                            catch (Exception ex)
                            {
                                NetDataLib.Log.Error(ex, "Error performing initial sync when launched from ScenarioCloud");
                            }
                        });
                    }
                }

                // A second instance that is the hub master stops here, under the same
                // allowMultipleInstances rule as above.
                if (EcoHubConfiguration.Get().IsEcoHubMaster
                    && ConfigurationManager.AppSettings["allowMultipleInstances"] != "true"
                    && ElteNoPublic.Tools.Tools.IsAlreadyRunning(out List<int> _))
                {
                    Application.Current.ShutdownMode = ShutdownMode.OnExplicitShutdown;
                    var ownerWindow = new Window
                    {
                        Width = 1,
                        Height = 1,
                        WindowStartupLocation = WindowStartupLocation.CenterScreen
                    };
                    ownerWindow.Show();
                    ownerWindow.Hide();
                    MessageBox.Show(ownerWindow,
                        InstructorApplication.Properties.Resources.EchoHubLaunch_AlreadyRunning_Text,
                        InstructorApplication.Properties.Resources.EchoHubLaunch_AlreadyRunning_Title,
                        MessageBoxButton.OK);
                    Environment.Exit(0);
                    return;
                }

                try
                {
                    // Reading any setting forces the user configuration to load. A corrupt file
                    // then throws ConfigurationErrorsException here, where it can be handled.
                    InstructorApplication.Properties.Settings.Default.RFIDEnabled.ToString();
                }
                catch (ConfigurationErrorsException configEx)
                {
                    StartupLib.HandleConfigurationErrorsException(configEx);
                }

                try
                {
                    if (InstructorApplication.Properties.Settings.Default.UpgradeRequired)
                    {
                        // Upgrade copies user settings from an earlier install. Clearing the flag
                        // and saving makes this happen once, and any failure is ignored.
                        InstructorApplication.Properties.Settings.Default.Upgrade();
                        InstructorApplication.Properties.Settings.Default.UpgradeRequired = false;
                        InstructorApplication.Properties.Settings.Default.Save();
                    }
                }
                catch (Exception)
                {
                }

                // the loaded appSettings are read-only: open them, so that these values reach what reads them in this process
                typeof(System.Collections.Specialized.NameObjectCollectionBase).GetProperty("IsReadOnly", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(ConfigurationManager.AppSettings, false);
                // These overrides exist only in memory for this process. The "lang" value is the
                // UI culture at this point, before Translator applies the start arguments.
                ConfigurationManager.AppSettings["enableInstructorMonitor"] = "true";
                ConfigurationManager.AppSettings["listSimmonitorService"] = "true";
                ConfigurationManager.AppSettings["lang"] = Thread.CurrentThread.CurrentUICulture.TwoLetterISOLanguageName;

                string selectedLanguage = InstallationManager.Instance
                    .GetInstallation(InstallationManager.InstallationEnum.Lleap)
                    .GetProductRegistryEntry(Path.Combine("Languages", "Instructor Application"), "Selected");
                // The language picked at install time is read from the product registry and
                // combined with any language in the start arguments.
                Translator.setCultureInfoFromStartArgs(e.Args, selectedLanguage);
                Translator.SapsCommonResourcesBridge_enableBridge();
                AssemblyInfo.Initialize();

                ((LleapEventHubHandlerService)LleapSimulationEventHubHandlerService.Instance()).SendApplicationSessionStartEventAsync().ConfigureAwait(false);
                StartupLib.Initialize(
                    AssemblyInfo.GetAssemblyInfo(AssemblyInfoEnum.InstructorApplication),
                    (LleapEventHubHandlerService)LleapSimulationEventHubHandlerService.Instance());

                try
                {
                    var ss2020 = ScenarioCloudManager.Get();
                    // The scenario cloud login and sync run on a background task. An exception
                    // inside the task is logged with an empty message and never reaches the catch
                    // below.
                    new Task(() =>
                    {
                        try
                        {
                            // Auto-login happens only when the setting is exactly "True".
                            // Otherwise a sync runs only if the user is already logged in.
                            if (ConfigurationManager.AppSettings.Get("ss2020TestAutoLogin") == "True")
                            {
                                ss2020.Login();
                                ss2020.Sync(progress => { });
                            }
                            else if (ss2020.IsLoggedIn)
                            {
                                ss2020.Sync(progress => { });
                                // The callback passed to CheckNagWindows runs another sync on a
                                // new task. It reports the total percentage through reportProgress
                                // and calls syncDone at the end.
                                ss2020.CheckNagWindows((reportProgress, syncDone) =>
                                {
                                    new Task(() =>
                                    {
                                        ss2020.Sync(progress => reportProgress(progress.TotalProgressPercent));
                                        syncDone();
                                    }).Start();
                                });
                            }
                        }
                        catch (Exception ex)
                        {
                            NetDataLib.Log.Error(ex, "");
                        }
                    }).Start();
                }
                catch (Exception ex)
                {
                    // This catch only sees failures from getting the manager or starting the task.
                    // Its event hub send is bounded by the same timeout as the others.
                    ElteNoPublic.Tools.Log.Error("Error loading eventhub, possible dll incompatibility", ex);
                    LleapEventHubHandlerService.Instance()
                        .SendGenericLogEventAsync(LogLevel.Critical, ex.Message, ex)
                        .Wait(_timeouts.WebRequestTimeoutMs);
                }

                string selectedDrugLanguage = InstallationManager.Instance
                    .GetInstallation(InstallationManager.InstallationEnum.Lleap)
                    .GetProductRegistryEntry(Path.Combine("Languages", "Drug Aliases"), "Selected");
                // The drug-name culture comes from the "language" app setting and the installer's
                // drug-alias choice.
                Translator.SetDrugCulture(ConfigurationManager.AppSettings["language"], selectedDrugLanguage);

                Thread.CurrentThread.Name = "UI thread";
                // This is a second dispatcher handler alongside the one hooked in the constructor.
                // It only reports a trace and does not mark the exception as handled.
                Application.Current.DispatcherUnhandledException += OnDispatcherUnhandledException;

                Global.MainWindowLib.WriteInitialLog();
                KeyboardLib.SetupKeyboardHook();

                // The window is created and set as MainWindow before the view model, because the
                // model is built with a reference to it.
                var window = new MainWindow(LleapSimulationEventHubHandlerService.Instance());
                MainWindow = window;
                FolderManager.Get();
                var model = MainViewModel.Create(e.Args, LleapSimulationEventHubHandlerService.Instance(), window);
                window.Show();
                // Showing and then hiding the window creates its native handle before
                // model.Startup runs, without leaving it visible.
                window.Hide();
                if (!model.Startup(false, false))
                {
                    // A refused startup ends with exit code 0, so OnExit reports UserClose unless
                    // ShutdownDueToError is set.
                    Shutdown();
                    return;
                }

                // The DataContext is set only after Startup succeeds, so bindings never see a
                // model that failed to start.
                window.DataContext = model;
                model.RequestClose += () =>
                {
                    try
                    {
                        // IsClosing guards against calling Close again while a close is already
                        // running, for example when the Closing handler triggers RequestClose.
                        if (!window.IsClosing)
                        {
                            window.Close();
                        }
                    }
                    catch (Exception ex)
                    {
                        LleapLog.Info($"Error when closing down: {ex}");
                    }
                };
                window.Closing += (sender, cancelArgs) =>
                {
                    // The model can veto the close. A veto also clears ShutdownDueToError, so a
                    // crash prompt the user declined to act on is not reported later.
                    cancelArgs.Cancel = !model.PerformClose();
                    if (!cancelArgs.Cancel)
                    {
                        // The wait cursor is shown while the shutdown work runs.
                        Mouse.OverrideCursor = Cursors.Wait;
                    }
                    else
                    {
                        ShutdownDueToError = false;
                    }
                };
                window.Closed += (sender, closedArgs) =>
                {
                    // The session end is sent with a bounded wait before any processes are killed,
                    // so the event can leave this process first.
                    var endCause = ShutdownDueToError ? AppEndCause.OOPS : AppEndCause.UserClose;
                    ((LleapEventHubHandlerService)LleapSimulationEventHubHandlerService.Instance()).SendApplicationSessionEndEventAsync(endCause).Wait(_timeouts.WebRequestTimeoutMs);
                    // This kills every process named InstructorApplication, including this one
                    // when it runs under that name, so later exit code may not run.
                    KillInstructorApplication();
                };

                window.Show();
                model.ShowMainWindow();
                window.BringIntoView();
                // The view model is told the window is loaded only after it has been shown and
                // brought into view.
                model.WindowLoaded();
            }
            catch (Exception ex)
            {
                // do logging real quick
                LleapLog.Error("Exception in OnStartup: " + ex.Message);
                // do eventhub stuff
                try
                {
                    // Any failure while sending the critical event is logged, so it cannot hide
                    // the original error.
                    LleapEventHubHandlerService.Instance()
                        .SendGenericLogEventAsync(LogLevel.Critical, ex.Message, ex)
                        .Wait(_timeouts.WebRequestTimeoutMs);
                }
                catch (Exception hubEx) {
                    LleapLog.Error(hubEx.Message);
                }

                // show message box & exit
                string caption = CultureConverter.translate(StringTranslations.Need_to_restart_LLEAP);
                MessageBoxButton button = MessageBoxButton.OK;
                string message = CultureConverter.translate(StringTranslations.Sorry__something_went_wrong_and_you_need_to_restart_LLEAP_If_the_problem_continues__please_contact_Zalrevel_support_);
                LleapLog.Info(message); 
                MessageBoxResult result = MessageBox.Show(message, caption, button);
                if (result == MessageBoxResult.OK)
                {
                    // After the user confirms, the flag and exit code 1 make OnExit report the run
                    // as OOPS.
                    ShutdownDueToError = true;
                    Application.Current.Shutdown(1);
                }
            }
        }

        private void CheckServices()
        {
            CheckBonjourService();
            // The helper window is hidden only after the check, which needs it as the owner of its
            // dialogs.
            _maintenanceWindow.Hide();
        }

        private static void HandleSoftwareRendering()
        {
            // Only a value that bool.TryParse accepts as true, such as "true" or "True", turns on
            // software rendering. A missing or invalid value keeps hardware rendering.
            if (bool.TryParse(ConfigurationManager.AppSettings["useSoftwareRenderer"], out bool useSoftwareRenderer) && useSoftwareRenderer)
            {
                LleapLog.Info("Using software renderer");
                RenderOptions.ProcessRenderMode = System.Windows.Interop.RenderMode.SoftwareOnly;
            }
            else
            {
                LleapLog.Info("Not using software renderer");
            }
        }

        private void CheckBonjourService()
        {
            var bonjour = new ElteNoPublic.SimulatorDiscovery.Bonjour(null);
            if (!bonjour.CheckBonjourService(_maintenanceWindow))
            {
                // The ?? "" keeps the caption non-null. After the user clicks OK, the process
                // exits with code 0.
                MessageBox.Show(_maintenanceWindow,
                    ElteNoPublic.Resources.Texts.BonjourFailedToStart2Text + ". " +
                    ElteNoPublic.Resources.Texts.ApplicationClosesText + ".",
                    ElteNoPublic.Resources.Texts.ErrorText ?? "", MessageBoxButton.OK,
                    MessageBoxImage.Hand);
                Environment.Exit(0);
            }
        }


        private void OnDispatcherUnhandledException(object sender, DispatcherUnhandledExceptionEventArgs e)
        {
            // The exception is reported as a trace. If e.Exception is null, the text ends after
            // the prefix.
            NetDataLib.ClientWarningManager.get().reportTrace("WPF Unhandled exception: " + e.Exception?.ToString());
        }

        private bool LaunchedFromSimStore(string[] args)
        {
            foreach (string arg in args)
            {
                // A match needs "lleap=" at the very start of an argument, without regard to case.
                // "LLEAP=x" matches; "/lleap=x" does not.
                if (arg.ToLower().StartsWith("lleap="))
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Kills InstructorApplication if it's running.
        /// </summary>
        private void KillInstructorApplication()
        {
            Process[] currentProcesses = Process.GetProcessesByName("InstructorApplication");
            foreach (Process process in currentProcesses)
            {
                try
                {
                    // A process that has already exited or cannot be killed is skipped, and the
                    // loop carries on with the rest.
                    process.Kill();
                }
                catch
                {
                    //Don't care
                }
            }
        }

        private void SetupUnhandledExceptionHandling()
        {
            // ExceptionObject can be something other than an Exception, in which case null is
            // passed on. IsTerminating decides whether crash events are sent.
            AppDomain.CurrentDomain.UnhandledException += (sender, args) => 
                ShowUnhandledException(args.ExceptionObject as Exception, "UnhandledException", false, args.IsTerminating);

            // Unobserved task exceptions are never shown to the user and never terminate. Without
            // a prompt they only log the message.
            System.Threading.Tasks.TaskScheduler.UnobservedTaskException += (sender, args) => 
                ShowUnhandledException(args.Exception, "UnobservedTaskException", false);

            Dispatcher.UnhandledException += (sender, args) =>
            {
                // When a debugger is attached, the exception is left unhandled so it breaks into
                // the debugger.
                if (!System.Diagnostics.Debugger.IsAttached)
                {
                    args.Handled = true;
                    // Marking the exception as handled keeps the dispatcher running. The user then
                    // chooses whether to shut down.
                    ShowUnhandledException(args.Exception, "UnhandledException", true);
                }
            };
        }

        private void ShowUnhandledException(Exception e, string unhandledExceptionType, bool promptUserForShutdown, bool isTerminating = false)
        {
            var title = String.Format(CultureConverter.translate(StringTranslations.Unexpected_Error_Occurred), unhandledExceptionType);
            // A null exception formats as empty text, so the message still builds.
            var message = String.Format(CultureConverter.translate(StringTranslations.The_following_exception_occurred), e);
            LleapLog.Info(message);

            var tasksSchedulerUnobservedException = e is ArgumentOutOfRangeException;
            // Together these flags mean an exception whose stack mentions "UIElement" but not
            // "InstructorApplication" never prompts the user.
            var isExecutingOutsideOfTheInstructorApplication = !(e?.StackTrace?.Contains("InstructorApplication") ?? false);
            var unknownStackTrace = e?.StackTrace?.Contains("UIElement") ?? false;

            // Any ArgumentOutOfRangeException also skips the prompt. An ignored exception still
            // sends crash events if isTerminating was already true.
            var ignoreException = tasksSchedulerUnobservedException || (isExecutingOutsideOfTheInstructorApplication && unknownStackTrace);

            var shutdown = false;
            if (promptUserForShutdown && !ignoreException)
            {
                MessageBoxButton button = MessageBoxButton.OK;
                button = MessageBoxButton.YesNo;
                
                // Long messages are cut for the dialog. A 600-character message becomes its first
                // 512 characters plus "...", 515 in all. The logged message stays whole.
                if (message.Length > 512)
                {
                    message = message.Substring(0, 512) + "...";
                }

                var result = MessageBox.Show(message, title, button);

                if (result == MessageBoxResult.Yes)
                {
                    // Answering Yes sends the crash events below and then shuts down with exit
                    // code 1.
                    isTerminating = true;
                    shutdown = true;
                }
            }
            if (isTerminating)
            {
                // Both sends block for up to the configured timeout each, so a terminating crash
                // can take twice WebRequestTimeoutMs before it returns.
                LleapEventHubHandlerService.Instance().SendGenericLogEventAsync(LogLevel.Critical, e?.Message, e)
                    .Wait(_timeouts.WebRequestTimeoutMs);
                ((LleapEventHubHandlerService)LleapSimulationEventHubHandlerService.Instance()).SendApplicationSessionEndEventAsync(AppEndCause.OOPS).Wait(_timeouts.WebRequestTimeoutMs);
            }
            if (shutdown)
            {
                ShutdownDueToError = true;
                // Setting ShutdownDueToError first makes OnExit report OOPS. Exit code 1 would
                // give the same result on its own.
                Application.Current.Shutdown(1);
            }
        }
    }
}
