/*
 * Tracks the state of the debriefing and recording system and gathers warnings from two sources
 * into one list of ListBoxItems that the view binds to. Warnings arrive from ClientWarningManager
 * events and from SessionManager debriefing status updates. The status-update warnings are also
 * kept as Warning objects, as TCAlert records and as a per-device message list, so repeats can be
 * suppressed. Parameter documents bound in SetupParameters report connection, error, recording and
 * recording-event state, which drive the bindable IsConnected, HasError, IsInitialized,
 * IsRecording and DebriefingAvailable flags. ClientWarningManager warnings that arrive before
 * SetupParameters are buffered and replayed there.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Collections.ObjectModel;
using System.Threading;
using System.Windows.Controls;
using System.Windows;
using System.Globalization;
using Lleap.Ui.Base.Bases;
using NetDataLib;
using NetParamLibCS;
using ElteNoPublic.Tools;
using Log = ElteNoPublic.Tools.Log;
using LLEAP.Essentials;
using SapsCommonResources;
using Translator = SapsCommonResources.Translator;
using NetClientLib;
using AVS2;

namespace InstructorApplication
{
    internal class StatusLib : PropertyChangedBase
    {
        /// <summary>
        /// Latches true at the first connected report and stays true. Until then,
        /// DebriefingSystemLost warnings are ignored and reconnection cleanup is skipped.
        /// </summary>
        private bool hasBeenConnected;
        /// <summary>
        /// Decides whether incoming ClientWarningManager warnings are shown at once or buffered in
        /// LLEAPWarnings.
        /// </summary>
        private bool setupParametersInitialized;
        /// <summary>
        /// TCAlert records for AVS2 warnings; each record's ID is the list count plus one at the
        /// moment it is inserted.
        /// </summary>
        private List<TCAlert> Alerts = new List<TCAlert>();
        private List<Warning> DebriefingWarnings = new List<Warning>();
        /// <summary>
        /// Devices seen in debriefing status, matched by Id and Name. Each device's last Message is
        /// compared against new reports to spot new device problems.
        /// </summary>
        private List<DeviceStatus> DebriefingDevices = new List<DeviceStatus>();
        private object lockObject = new object();
        /// <summary>
        /// Warnings received before SetupParameters; the list itself serves as the lock object.
        /// </summary>
        private List<ClientWarningManager.WarningEventArgs> LLEAPWarnings = new List<ClientWarningManager.WarningEventArgs>();
        private bool isConnected = false;
        private bool hasError = false;
        private bool isInitialized = false;
        private bool recording = false;
        private ObservableCollection<ListBoxItem> alertItems = new ObservableCollection<ListBoxItem>();
        /// <summary>
        /// Minus one means no selection; any non-negative value removes that alert item (see
        /// SelectedIndex).
        /// </summary>
        private int selectedIndex = -1;
        private bool debriefingEnabled = true;

        // 'Recording' parameters
        private ParameterDocValue<bool> recordingDoc;

        // 'Debriefing interest' parameters
        private ParameterDocValue<int> debriefingSystem_ConnectedDoc;
        private ParameterDocValue<int> debriefingSystem_MissingOrLostDoc;
        /// <summary>
        /// Static, so it is shared by every StatusLib instance. It is set by debriefing status
        /// replies and by the INIT recording event, and when true the recording-event handler turns
        /// DebriefingEnabled on.
        /// </summary>
        private static bool DebriefingGetStatusFeatureSupported = false;

        // 'Recording Event' parameter
        private ParameterDocValue<int> recordingState;

        // Dummy 'Event' parameters
        private ParameterDocEventBool started = null;
        private ParameterDocEventBool paused = null;

        // ---------------------------------------------------------------------------------------------
        // Constructor
        // ---------------------------------------------------------------------------------------------

        public StatusLib()
        {
            // Subscribing in the constructor means warnings can arrive before SetupParameters,
            // which is why the LLEAPWarnings buffer exists.
            ClientWarningManager.@get().WarningEvent += StatusLib_WarningEvent;
            ClientWarningManager.@get().ClearWarningsEvent += StatusLib_ClearWarningsEvent;


            // Debriefing status updated daemon thread
            ObsaVex.SessionManager.@get().DebriefingStatusUpdated += DebriefingSystemStatus_Updated;
        }

        // ---------------------------------------------------------------------------------------------
        // Exposed method
        // ---------------------------------------------------------------------------------------------

        public void SetupParameters()
        {
            // Each Assign binds a named parameter to its field and registers the handler that runs
            // when the value changes.
            ParameterLib.Assign(out recordingState, "SAPS Video Recording Event", OnRecordingStateChanged);
            ParameterLib.Assign(out recordingDoc, "Video Recording started", OnRecordingDocChanged);

            ParameterLib.Assign(out debriefingSystem_MissingOrLostDoc, "SAPS_debriefingSystem_MissingOrLost", OndebriefingSystem_MissingOrLostChanged);
            ParameterLib.Assign(out debriefingSystem_ConnectedDoc, "SAPS_debriefingSystem_Connected", OndebriefingSystem_ConnectedChanged);

            ParameterLib.Assign(out started, "Started Simulation", StartPauseChanged);
            ParameterLib.Assign(out paused, "Pause Simulation", StartPauseChanged);

            // Set before the buffer is replayed, so warnings arriving from now on are dispatched
            // directly instead of being added to LLEAPWarnings.
            setupParametersInitialized = true;

            // Update AlertItems with 'Debriefing system missing/lost' messages (since we missed Status_Updated events)
            OndebriefingSystem_MissingOrLostChanged();
            // Calling both handlers now picks up values that were set before the handlers were
            // registered.
            OndebriefingSystem_ConnectedChanged();

            // Update AlertItems with warnings we missed (since we were unable to Application.Invoke() them)
            lock (LLEAPWarnings)
            {
                // Each buffered warning becomes an alert item with an empty Guid tag. The buffer
                // is then emptied so nothing is replayed twice.
                foreach (var warning in LLEAPWarnings)
                    AddLLEAPWarning(warning);

                LLEAPWarnings.Clear();
            }
        }

        // Add and Remove issues that needs to be handled by the manikin operator (Adding and removing 'warnings' in 'alerts').
        private void AddWarning(Warning warning)
        {
            // Duplicates are judged by Id and Message together, so the same Id with a different
            // message is added as a new warning.
            if (WarningExists(warning))
                return;

            // Ignore the DebriefingSystemLost warning on startup. 
            // In some setups, it takes longer for the PC with the AVS2 manager to startup than the instructor PC.
            if (warning.Id == NotificationType.DebriefingSystemLost && !hasBeenConnected)
                return;

            // These three steps run in order on the UI thread: store the warning, add its TCAlert,
            // then add the list item and the technical alert.
            Application.Current.Dispatcher.Invoke(() => DebriefingWarnings.Add(warning));
            Application.Current.Dispatcher.Invoke(() => AddAlert(warning));
            Application.Current.Dispatcher.Invoke(() => AddAVS2Warning(warning));
        }

        // Add and Remove issues that needs to be handled by the manikin operator (Adding and removing 'warnings' in 'alerts').
        private void RemoveWarning(Warning warning)
        {
            Application.Current.Dispatcher.Invoke(() =>
                {
                    // Matches by Id only, so the first stored warning with that Id is removed even
                    // if its message differs.
                    var foundItem = DebriefingWarnings.Find(x => x.Id == warning.Id);
                    if (foundItem != null)
                        DebriefingWarnings.Remove(foundItem);
                });

            // RemoveAlert needs both Id and Message to match, while RemoveAlertItem tries the Id
            // tag first and then falls back to the message text.
            Application.Current.Dispatcher.Invoke(() => RemoveAlert(warning));
            Application.Current.Dispatcher.Invoke(() => RemoveAlertItem(warning));

            // Clear pop up warning
            Application.Current.Dispatcher.Invoke(() =>
                {
                    try
                    {
                        // Popups are cleared using both the standard title and the translated
                        // DebriefingSystemLost text; any failure while doing so is swallowed.
                        var title = ClientWarningManager.GetTitleString(new NetCommonLib.ExceptionData("100124:"));
                        var detailed = Translator.gettextTranslate("AVS2_DebriefingSystemLost", false);
                        ClientWarningManager.@get().ClearPopupWarning(title);
                        ClientWarningManager.@get().ClearPopupWarning(detailed);
                        ClientWarningManager.@get().ClearPopupWarning(title);
                        ClientWarningManager.@get().ClearPopupWarning(detailed);
                    }
                    catch { }
                });
        }

        // Only Remove all issues that needs to be handled by the manikin operator.
        internal void ResetWarnings()
        {
            // Alerts, devices and the connection flags are left untouched; only the stored
            // warnings and the visible items are cleared.
            Application.Current.Dispatcher.Invoke(() => DebriefingWarnings.Clear());
            Application.Current.Dispatcher.Invoke(() =>
                {
                    AlertItems.Clear();
                    NotifyPropertyChanged(() => HasAlertItems);
                });
        }

        // Parse Controlled by LLEAP warnings
        private void StatusLib_WarningEvent(object sender, ClientWarningManager.WarningEventArgs e)
        {
            try
            {
                // Before SetupParameters, the warning is stored under the buffer lock. After it,
                // the item is added synchronously on the UI thread.
                if (setupParametersInitialized)
                    Application.Current.Dispatcher.Invoke(() => AddLLEAPWarning(e));
                else
                    lock (LLEAPWarnings)
                        LLEAPWarnings.Add(e);
            }
            catch (Exception exception)
            {
                Log.Info("Exception in StatusLib_WarningEvent: " + exception);
            }
        }

        // Parse Controlled by LLEAP warnings
        private void StatusLib_ClearWarningsEvent(object sender)
        {
            // Clears all three collections on the calling thread, then raises change notifications
            // for the list and its HasAlertItems flag.
            AlertItems.Clear();
            Alerts.Clear();
            DebriefingWarnings.Clear();
            NotifyAll();
        }

        // Controlled by AVS2 Warning events
        private void AddAVS2Warning(Warning warning)
        {
            // The title key is AVS2_ followed by the notification type's name, so each type gets
            // its own translated title.
            var title = Translator.gettextTranslate("AVS2_" + NotificationType.GetNameFromId(warning.Id).ToString(), false);
            var detailText = Translator.gettextTranslate(warning.Message, false);
            AddAlert(title, false, detailText, warning.Id);
            // Also pushes a High-priority technical alert, timestamped now, with Session Viewer as
            // its source.
            MainViewModel.AddTechnicalAlertDirect(new ClientWarningManager.WarningEventArgs(DateTime.Now.ToString(), title, detailText, NetCommonLib.ExceptionData.prio_enum.High) { Source = "Session Viewer", Target = "-", Stack = "-" });
        }

        // Controlled by LLEAP warnings
        private void AddLLEAPWarning(ClientWarningManager.WarningEventArgs warning)
        {
            // An empty Guid tag turns off the duplicate check in AddAlert, so the same LLEAP
            // warning can appear in the list more than once.
            AddAlert(warning.Title, false, warning.Text, Guid.Empty);
        }

        // Controlled by AVS2 Warning events
        private void AddAlert(Warning warning)
        {
            // If the alert doesn't exist, add a new one with unique Id
            if (!AlertExists(warning))
            {
                var alert = new TCAlert();
                // With two alerts already listed, the new one gets ID 3.
                alert.ID = (long)(Alerts.Count + 1);
                alert.Severity = AlertSeverity.Major;
                alert.Type = AlertType.Tool;
                alert.Warning = warning;
                Alerts.Add(alert);
            }
        }

        // Controlled by AVS2 Warning events
        private void RemoveAlert(Warning warning)
        {
            lock (Alerts)
            {
                // The first alert whose warning has the same Id and Message is removed; at most
                // one alert goes per call.
                var foundAlert = AlertFind(warning);
                if (foundAlert != null)
                    Alerts.Remove(foundAlert);
            }
        }

        // Controlled by AVS2 Warning events
        private void RemoveAlertItem(Warning warning)
        {
            // First try to remove by ID
            if (RemoveAlertItemByID(warning.Id))
                return;

            // No value was found earlier -> try to remove by content
            RemoveAlertItem(warning.Message);
        }

        // Controlled by AVS2 Warning events
        private bool RemoveAlertItemByID(Guid Id)
        {
            int idx = -1;
            lock (alertItems)
            {
                if (alertItems.Count > 0)
                {
                    foreach (var item in alertItems)
                    {
                        // Every item's Tag holds a Guid because AddAlert always stores one. If
                        // several items match, the last one's index is kept.
                        if (Id == ((Guid)item.Tag))
                            idx = AlertItems.IndexOf(item);
                    }
                }
            }

            // Removal happens after the lock is released, through RemoveAlertItem(int), which also
            // clears the selection and raises notifications.
            if (idx != -1)
            {
                RemoveAlertItem(idx);
                return true;
            }

            return false;
        }

        // Controlled by LLEAP warnings
        private void RemoveAlertItem(string message)
        {
            int idx = -1;
            lock (alertItems)
            {
                if (alertItems.Count > 0)
                {
                    foreach (var item in alertItems)
                    {
                        // Compares against Content, which holds the title, so the AVS2 fallback
                        // removes an item only when the warning message equals a displayed title.
                        if (message == ((string)item.Content))
                            idx = AlertItems.IndexOf(item);
                    }
                }
            }

            if (idx != -1)
                RemoveAlertItem(idx);
        }

        // Controlled by LLEAP warnings
        private void AddAlert(string title, bool isSelected, string message, Guid Id)
        {
            lock (alertItems)
            {
                if (alertItems.Count > 0)
                {
                    // An empty Id skips the scan, so only tagged items are kept unique.
                    if (Id != Guid.Empty)
                        foreach (var item in alertItems)
                            if (Id == ((Guid)item.Tag))
                                return;

                    alertItems.Add(new ListBoxItem() { Content = title, IsSelected = isSelected, ToolTip = message, Tag = Id });
                    NotifyAll();
                }
                else
                {
                    // With an empty list there is nothing to compare against, so the item is added
                    // directly.
                    alertItems.Add(new ListBoxItem() { Content = title, IsSelected = isSelected, ToolTip = message, Tag = Id });
                    NotifyAll();
                }
            }
        }

        // Controlled by AVS2 Warning events
        private bool AlertExists(Warning warning)
        {
            foreach (var item in Alerts)
            {
                if (CompareWarning(item.Warning, warning))
                    return true;
            }
            return false;
        }

        // Controlled by AVS2 Warning events
        private TCAlert AlertFind(Warning warning)
        {
            foreach (var item in Alerts)
            {
                if (CompareWarning(item.Warning, warning))
                    return item;
            }
            return null;
        }

        // Controlled by AVS2 Warning and LLEAP warnings
        private void NotifyAll()
        {
            // Both names are raised because HasAlertItems is derived from the collection's count.
            NotifyPropertyChanged(() => HasAlertItems);
            NotifyPropertyChanged(() => AlertItems);
        }

        // ---------------------------------------------------------------------------------------------
        // Top alert related members, used for 'the red flashing light' that starts below top when clicked/'escalated'
        // ---------------------------------------------------------------------------------------------
        public bool HasAlertItems { get { return alertItems.Count > 0; } }
        public ObservableCollection<ListBoxItem> AlertItems { get { return alertItems; } }

        // This is 'controlled' from MainView so we can do the 'flashing light'/'escalation'
        private void RemoveAlertItem(int idx)
        {
            // Throws if idx is out of range. Callers pass either an index found in the list or one
            // chosen in the view.
            alertItems.RemoveAt(idx);
            // Resetting through the property re-enters its setter with -1, which removes nothing.
            this.SelectedIndex = -1;
            NotifyAll();
        }

        public int SelectedIndex
        {
            get
            {
                return selectedIndex;
            }
            set
            {
                selectedIndex = value;
                // Selecting an item in the bound list therefore dismisses it. The item at that
                // index is removed synchronously on the UI thread, and the selection returns to
                // -1.
                if (selectedIndex >= 0)
                    Application.Current.Dispatcher.Invoke(() => RemoveAlertItem(selectedIndex));
            }
        }

        // ---------------------------------------------------------------------------------------------
        // Debriefing interest parameters
        // ---------------------------------------------------------------------------------------------

        public bool IsConnected
        {
            get { return isConnected; }
            private set
            {
                if (isConnected == value)
                    return;
                isConnected = value;

                // IsRecording and DebriefingAvailable depend on this value, so their change events
                // are raised along with it.
                NotifyPropertyChanged(() => IsConnected);
                NotifyPropertyChanged(() => IsRecording);
                NotifyPropertyChanged(() => DebriefingAvailable);
            }
        }

        public bool HasError
        {
            get { return hasError; }
            private set
            {
                if (hasError == value)
                    return;
                hasError = value;

                NotifyPropertyChanged(() => HasError);
                NotifyPropertyChanged(() => IsRecording);
                NotifyPropertyChanged(() => DebriefingAvailable);
            }
        }

        public bool IsInitialized
        {
            get { return isInitialized; }
            private set
            {
                if (isInitialized == value)
                    return;
                isInitialized = value;

                // Only IsRecording depends on initialization; DebriefingAvailable does not.
                NotifyPropertyChanged(() => IsInitialized);
                NotifyPropertyChanged(() => IsRecording);
            }
        }

        // ---------------------------------------------------------------------------------------------
        // Recording parameters
        // ---------------------------------------------------------------------------------------------

        public bool Recording
        {
            get { return recording; }
            private set
            {
                if (recording == value)
                    return;
                recording = value;

                // If recording starts while debriefing is disabled, debriefing is turned back on.
                if (recording && !debriefingEnabled)
                    DebriefingEnabled = true;

                NotifyPropertyChanged(() => IsRecording);
            }
        }

        /// <summary>
        /// For example, a session that is recording, connected and error-free still reads false
        /// right after an INIT or RESTART event. It stays false until RECORD, RESUME, DEBRIEF,
        /// PAUSE, STOP or STOP_IGNORE clears IsInitialized.
        /// </summary>
        public bool IsRecording => recording && isConnected && !HasError && !IsInitialized;

        private void OnRecordingDocChanged()
        {
            Recording = recordingDoc.paramValue;
        }

        public bool DebriefingEnabled
        {
            get { return debriefingEnabled; }
            set
            {
                if (debriefingEnabled == value)
                    return;
                debriefingEnabled = value;

                NotifyPropertyChanged(() => DebriefingEnabled);
                NotifyPropertyChanged(() => DebriefingAvailable);
            }
        }

        /// <summary>
        /// True only when debriefing is enabled, the system is connected and no error is flagged.
        /// </summary>
        public bool DebriefingAvailable => debriefingEnabled && isConnected && !hasError;

        private void OndebriefingSystem_ConnectedChanged()
        {
            // Device messages are forgotten on every connection change, so device problems are
            // reported afresh after a reconnect.
            DebriefingDevices.Clear();

            // A parameter value of 1 means connected; any other value counts as disconnected.
            IsConnected = (debriefingSystem_ConnectedDoc.paramValue == 1);

            // hasBeenConnected still holds the old value here, so the first connection removes
            // nothing. Only a later reconnect clears the DebriefingSystemLost warning, alert, list
            // item and popups.
            if (IsConnected && hasBeenConnected)
                RemoveWarning(new Warning()
                {
                    Id = AVS2.NotificationType.DebriefingSystemLost,
                    Message = string.Format("{0}", Properties.Resources.SessionViewerWarning_DeviceOnline)
                });

            hasBeenConnected = hasBeenConnected || IsConnected;
        }

        private void OndebriefingSystem_MissingOrLostChanged()
        {
            // A value of 1 flags the system as missing or lost; any other value clears HasError.
            HasError = (debriefingSystem_MissingOrLostDoc.paramValue == 1);
        }

        private void DebriefingSystemStatus_Updated(SimViewStatus status)
        {
            if (status == null)
                return;
            try
            {
                // Sets the culture of the thread raising the event, so the translations below use
                // the configured locale.
                Thread.CurrentThread.CurrentUICulture = new CultureInfo(Translator.SpecificLocale);

                // A reply with exactly one FeatureNotSupported warning marks the status feature
                // unsupported. Exactly one DebriefingSystemLost warning sets HasError and leaves
                // the flag as it is. Any other set of warnings, including none, marks the feature
                // supported.
                if ((status.Warnings.Count == 1) && (status.Warnings[0].Id == NotificationType.FeatureNotSupported))
                    DebriefingGetStatusFeatureSupported = false;
                else if ((status.Warnings.Count == 1) && (status.Warnings[0].Id == NotificationType.DebriefingSystemLost))
                    HasError = true;
                else
                    DebriefingGetStatusFeatureSupported = true;

                // Update status
                if (status.Devices != null)
                {
                    // when debriefing status reports devices, we use them to add/update devices in status
                    if (status.Devices != null && status.Devices.Count > 0)
                    {
                        lock (lockObject)
                        {
                            foreach (var dev in status.Devices)
                            {
                                if (!DeviceExist(dev))
                                {
                                    // A new device's message is blanked, so its first report never
                                    // raises a warning. The same message arriving in a later
                                    // report then differs from the blank and does raise one.
                                    dev.Message = "";
                                    DebriefingDevices.Add(dev);
                                    // Writes the field directly without a change event; the
                                    // notifications raised after the recording update cover it.
                                    isInitialized = false; // Device(s) not yet initialized
                                }
                                else
                                {
                                    UpdateDebriefingDevice(dev);
                                }
                            }
                        }
                    }
                }

                // Update recording
                if (status.IsRecording == Recording)
                {
                    // Whether or not the recording state changed, a status update always leaves
                    // debriefing enabled.
                    if (!DebriefingEnabled)
                        DebriefingEnabled = true;
                }
                else
                {
                    Recording = status.IsRecording;
                    if (!DebriefingEnabled)
                        DebriefingEnabled = true;
                }

                // These five events are raised unconditionally. Afterwards every reported warning
                // goes through AddWarning, including the single FeatureNotSupported or
                // DebriefingSystemLost warning handled above.
                NotifyPropertyChanged(() => DebriefingEnabled);
                NotifyPropertyChanged(() => HasError);
                NotifyPropertyChanged(() => IsInitialized);
                NotifyPropertyChanged(() => IsConnected);
                NotifyPropertyChanged(() => IsRecording);

                // Find any possible warnings in the Updated event
                if (status.Warnings.Count > 0)
                    foreach (var item in status.Warnings)
                        AddWarning(item);
            }
            catch (Exception e)
            {
                // Any exception ends this update early and is only logged.
                Log.Info("DebriefingStatus Updated: {0}; {1}", e.Message, e.StackTrace);
            }
        }

        // All devices in AVS2 debriefingItems
        private bool DeviceExist(DeviceStatus _device)
        {
            // A device counts as the same only when both its Id and its Name match.
            foreach (var item in DebriefingDevices)
                if ((item.Id == _device.Id) && (item.Name == _device.Name))
                    return true;

            return false;
        }

        private void UpdateDebriefingDevice(DeviceStatus _device)
        {
            foreach (var item in DebriefingDevices)
            {
                if ((item.Id == _device.Id) && (item.Name == _device.Name))
                {
                    // Nothing happens when the message is unchanged, so a persisting problem
                    // raises its warning only once; the stored message is updated either way
                    // below.
                    if (item.Message != _device.Message)
                    {
                        if (!String.IsNullOrEmpty(_device.Message))
                        {
                            // Keywords are tested case-insensitively in the order warning, error,
                            // failed, failure. The first hit wins, and each branch builds the same
                            // DeviceError warning.
                            if (_device.Message.ToLowerInvariant().Contains("warning"))
                            {
                                var detailText = Translator.gettextTranslate(_device.Message.ToLowerInvariant() == "Initializing worker process".ToLowerInvariant() ? Properties.Resources.SessionViewerWarning_DeviceOnline : _device.Message, false);

                                // quick fix to avoid 'initializing worker proces - (avs-video-capture)' issue
                                if (_device.Message.ToLowerInvariant() != "Initializing worker process".ToLowerInvariant())
                                {
                                    // The exact text Initializing worker process, in any casing,
                                    // never gets here. For a message Disk error on device cam1,
                                    // the warning's message is the translation of Disk error
                                    // followed by " - (cam1)".
                                    AddWarning(new Warning
                                    {
                                        Id = NotificationType.DeviceError,
                                        Message = string.Format("{0} - ({1})", detailText, item.Name)
                                    });
                                }
                            }

                            else if (_device.Message.ToLowerInvariant().Contains("error"))
                            {
                                var detailText = Translator.gettextTranslate(_device.Message.ToLowerInvariant() == "Initializing worker process".ToLowerInvariant() ? Properties.Resources.SessionViewerWarning_DeviceOnline : _device.Message, false);

                                // quick fix to avoid 'initializing worker proces - (avs-video-capture)' issue
                                if (_device.Message.ToLowerInvariant() != "Initializing worker process".ToLowerInvariant())
                                {
                                    AddWarning(new Warning
                                    {
                                        Id = NotificationType.DeviceError,
                                        Message = string.Format("{0} - ({1})", detailText, item.Name)
                                    });
                                }
                            }
                            else if (_device.Message.ToLowerInvariant().Contains("failed"))
                            {
                                var detailText = Translator.gettextTranslate(_device.Message.ToLowerInvariant() == "Initializing worker process".ToLowerInvariant() ? Properties.Resources.SessionViewerWarning_DeviceOnline : _device.Message, false);

                                // quick fix to avoid 'initializing worker proces - (avs-video-capture)' issue
                                if (_device.Message.ToLowerInvariant() != "Initializing worker process".ToLowerInvariant())
                                {
                                    AddWarning(new Warning
                                    {
                                        Id = NotificationType.DeviceError,
                                        Message = string.Format("{0} - ({1})", detailText, item.Name)
                                    });
                                }
                            }
                            else if (_device.Message.ToLowerInvariant().Contains("failure"))
                            {
                                var detailText = Translator.gettextTranslate(_device.Message.ToLowerInvariant() == "Initializing worker process".ToLowerInvariant() ? Properties.Resources.SessionViewerWarning_DeviceOnline : _device.Message, false);

                                // quick fix to avoid 'initializing worker proces - (avs-video-capture)' issue
                                if (_device.Message.ToLowerInvariant() != "Initializing worker process".ToLowerInvariant())
                                {
                                    AddWarning(new Warning
                                    {
                                        Id = NotificationType.DeviceError,
                                        Message = string.Format("{0} - ({1})", detailText, item.Name)
                                    });
                                }
                            }
                        }
                    }
                    item.Message = _device.Message;
                    // Only the first matching device is updated.
                    return;
                }
            }
        }

        private bool WarningExists(Warning warning)
        {
            // A null warning counts as absent.
            if (warning == null)
                return false;

            lock (DebriefingWarnings)
            {
                foreach (var item in DebriefingWarnings)
                    if (CompareWarning(item, warning))
                        return true;
            }

            return false;
        }

        /// <summary>
        /// Messages are compared with ordinal string equality, so differences in casing or spacing
        /// count as different warnings.
        /// </summary>
        private bool CompareWarning(Warning l, Warning r)
        {
            // Only compare ID and message
            if ((l.Id == r.Id) && (l.Message == r.Message))
                return true;

            return false;
        }

        // ---------------------------------------------------------------------------------------------
        // 'Recording Event' parameter
        // ---------------------------------------------------------------------------------------------

        private void OnRecordingStateChanged()
        {
            var state = recordingState.paramValue;

            // Values outside the listed events change no flags, but the feature check and
            // notifications below still run.
            switch ((RecordingEvent)state)
            {
                case RecordingEvent.INIT:
                    IsInitialized = true;
                    HasError = false;
                    // Only INIT refreshes the feature flag, taking it from the startup setting;
                    // RESTART keeps whatever value was already there.
                    DebriefingGetStatusFeatureSupported = Zalrevel.Startup.StartupLib.DebriefingEnabled;
                    break;
                case RecordingEvent.RESTART:
                    IsInitialized = true;
                    HasError = false;
                    break;
                case RecordingEvent.RECORD:
                    IsInitialized = false;
                    break;
                case RecordingEvent.RESUME:
                    IsInitialized = false;
                    break;
                case RecordingEvent.DEBRIEF:
                    IsInitialized = false;
                    break;
                case RecordingEvent.PAUSE:
                    IsInitialized = false;
                    break;
                case RecordingEvent.STOP:
                    IsInitialized = false;
                    break;
                case RecordingEvent.STOP_IGNORE:
                    IsInitialized = false;
                    break;
            }

            // When the feature is marked supported, any recording event re-enables debriefing.
            if (DebriefingGetStatusFeatureSupported)
                DebriefingEnabled = true;

            NotifyPropertyChanged(() => HasError);
            NotifyPropertyChanged(() => IsInitialized);
            NotifyPropertyChanged(() => IsRecording);
        }

        // ---------------------------------------------------------------------------------------------
        // 'Event' parameters
        // ---------------------------------------------------------------------------------------------

        private void StartPauseChanged()
        {
            // Both the Started and the Pause parameters land here.
            NotifyPropertyChanged(() => CanAddBookmark);
        }

        /// <summary>
        /// True only while the session is started and pausing is allowed, both read from
        /// Global.SessionLib each time the property is read.
        /// </summary>
        public bool CanAddBookmark { get { return Global.SessionLib.IsStarted && Global.SessionLib.CanPause; } }
    }
}
