/*
 * Mirrors simulation session state as bindable properties, read from server parameters: elapsed
 * seconds, start and pause, fast forward, scenario name, delivery and configuration state. It also
 * runs an instructor stopwatch that counts simulation seconds. SetupParameters must run first,
 * because some getters and FastForward dereference parameters without null checks. Parameter
 * callbacks raise PropertyChanged for dependent properties. FastForwardChanged and
 * StartPauseChanged set a target time and open a progress dialog; SecondsChanged advances the
 * stopwatch and closes that dialog when the target is reached. Timer commands log comments through
 * NetClientManager.
 */
using System;
using System.Collections.ObjectModel;
using System.Globalization;
using System.Windows;
using System.Windows.Input;
using InstructorApplication;
using InstructorApplication.Properties;
using ElteNo;
using ElteNoPublic.Tools;
using Zalrevel.ScenarioFileLib;
using ObsaVex;
using NetClientLib;
using NetParamLibCS;
using Lleap.Ui.Base.Bases;
using Zalrevel.Startup;

namespace InstructorApplication
{
    class SessionLib : PropertyChangedBase
    {
        #region Declarations
        ParameterDocValue<string> scenarioName;
        ParameterDocValue<bool> usingStrictLegacyConversion;

        /// <summary>
        /// Total and lap times are null after a reset and become 0 on the next start.
        /// _timerLastCountedTime is the simulation second at which time was last added.
        /// </summary>
        bool _timerRunning = false;
        int? _timerTotalTime = null;
        int? _timerLapTime = null;
        int? _timerLastCountedTime = null;
        ObservableCollection<int> _timerLaps = new ObservableCollection<int>();
        
        ParameterVariableInteger seconds;
        /// <summary>
        /// Simulation second at which the running fast forward is expected to end; 0 means no
        /// target is pending.
        /// </summary>
        int fastForwardStopped = 0;
        /// <summary>
        /// Used together to tell real-time updates from fast-forward jumps: a seconds update
        /// arriving within 0.5 s of the previous one is treated as fast-forwarded.
        /// </summary>
        DateTime _lastSecondsChange = DateTime.Now;
        int _lastNonFastForwardedSecondsValue;

        ParameterDocValue<int> fastForward;
        ParameterDocEventBool started;
        ParameterDocEventBool paused;
        ParameterDocValue<bool> birthCanalLidClosed;
        ParameterDocValue<bool> clientConfigReadyDoc;
        ParameterDocValue<int> clientConfigPerformedDoc;
        ParameterDocValue<string> configADMDoc;

        ParameterDocValue<bool> isDeliveringDoc;                // To be able to communicate with the clients
        ParameterDocValue<bool> isForceDeliveringDoc;           // To be able to communicate with the clients
        ParameterDocValue<string> contractionPhaseDoc;          // To be able to communicate with the clients
        #endregion // Declarations

        #region Properties
        /// <summary>
        /// Each Assign runs its callback immediately, so callbacks can see later fields still null.
        /// At "Fast Forward", started and paused are still null, which the null check in
        /// FastForwardChanged covers. At "Started Simulation", paused is null, so StartPauseChanged
        /// returns early and runs fully only at "Pause Simulation". The delivery parameters come
        /// last, hence the null-conditional reads in CanFastForward.
        /// </summary>
        public void SetupParameters()
        {
            ParameterLib.Assign(out seconds,        "seconds",                  SecondsChanged);
            ParameterLib.Assign(out fastForward,    "Fast Forward",             FastForwardChanged);
            ParameterLib.Assign(out started,        "Started Simulation",       StartPauseChanged);
            ParameterLib.Assign(out paused,         "Pause Simulation",         StartPauseChanged);
            ParameterLib.Assign(out usingStrictLegacyConversion, "UsingStrictLegacyConversion", UsingStrictLegacyConversionChanged);
            ParameterLib.Assign(out scenarioName,   "SAPS_ScenarioName",        ScenarioNameChanged);
            ParameterLib.Assign(out birthCanalLidClosed, "birthCanalLidClosed", () => { NotifyPropertyChanged("IsAbdomenOpen"); });
            ParameterLib.Assign(out clientConfigReadyDoc, "ClientConfigReady", () => { NotifyPropertyChanged("IsConfigDone"); });
            ParameterLib.Assign(out clientConfigPerformedDoc, "ClientConfigPerformed", () => { NotifyPropertyChanged("IsConfigDone"); });
            ParameterLib.Assign(out configADMDoc, Enumerations.AllResponsesEnumToString(Enumerations.AllResponsesEnum.ConfigADM), () => { NotifyPropertyChanged("IsConfigDone"); });

            ParameterLib.Assign(out isDeliveringDoc, Enumerations.AllResponsesEnumToString(Enumerations.AllResponsesEnum.ZalrevelResponsePregnantIsDelivering), () => { NotifyPropertyChanged("CanFastForward"); });
            ParameterLib.Assign(out isForceDeliveringDoc, Enumerations.AllResponsesEnumToString(Enumerations.AllResponsesEnum.IsForceDelivering), () => { NotifyPropertyChanged("CanFastForward"); });
            ParameterLib.Assign(out contractionPhaseDoc, Enumerations.AllResponsesEnumToString(Enumerations.AllResponsesEnum.ZalrevelResponsePregnantContractionPhase), () => { NotifyPropertyChanged("CanFastForward"); });
        }

        public string ScenarioName
        {
            get
            {
                return scenarioName.paramValue;
            }
        }

        public void ScenarioNameChanged()
        {
            NotifyPropertyChanged(() => ScenarioName);
        }

        public bool UsingStrictLegacyConversion
        {
            get
            {
                return usingStrictLegacyConversion.paramValue;
            }
        }

        public void UsingStrictLegacyConversionChanged()
        {
            NotifyPropertyChanged(() => UsingStrictLegacyConversion);
        }

        public int? TimerSeconds
        {
            // Null until the stopwatch is first started or after a reset; otherwise the
            // accumulated total in simulation seconds.
            get { return (_timerTotalTime != null && _timerLapTime != null) ? _timerTotalTime : null; }
        }

        public bool TimerIsRunning
        {
            get { return _timerRunning; }
        }

        public ObservableCollection<int> TimerLaps
        {
            get { return _timerLaps; }
        }

        /// <summary>
        /// Each get returns a new RelayCommand. Reset stops the stopwatch and clears total, lap and
        /// the lap list without logging a comment.
        /// </summary>
        public ICommand TimerResetCommand
        {
            get
            {
                return new RelayCommand(o =>
                {
                    _timerTotalTime = null;
                    _timerLapTime = null;
                    _timerLaps.Clear();
                    _timerRunning = false;
                    NotifyPropertyChanged(() => TimerIsRunning);
                    NotifyPropertyChanged(() => TimerLaps);
                    NotifyPropertyChanged(() => TimerSeconds);
                });
            }
        }

        public ICommand TimerStartCommand
        {
            get
            {
                return new RelayCommand(o =>
                {
                    // Only a reset stopwatch starts from 0; otherwise the totals keep
                    // accumulating. Recording the current Seconds ensures time that passed while
                    // stopped is not counted.
                    if (_timerTotalTime == null) _timerTotalTime = 0;
                    if (_timerLapTime == null) _timerLapTime = 0;

                    _timerLastCountedTime = Seconds;
                    _timerRunning = true;

                    NotifyPropertyChanged(() => TimerIsRunning);
                    NotifyPropertyChanged(() => TimerLaps);
                    NotifyPropertyChanged(() => TimerSeconds);

                    // A total of 0, whether a fresh start or a restart with nothing counted, logs
                    // the plain start message. Any other total logs the resume message with the
                    // time formatted by SecondsConverter.
                    if (_timerTotalTime == 0)
                        NetClientManager.sGet().logComment(Resources.Timer_Start);
                    else
                        NetClientManager.sGet().logComment(string.Format(Resources.Timer_StartFormat, new SecondsConverter().Convert(_timerTotalTime, typeof(string), "doubleMinute", CultureInfo.InvariantCulture) as string));
                });
            }
        }

        /// <summary>
        /// Stopping only clears the running flag; the total and lap times are kept for a later
        /// start.
        /// </summary>
        public ICommand TimerStopCommand
        {
            get
            {
                return new RelayCommand(o =>
                {
                    _timerRunning = false;

                    NotifyPropertyChanged(() => TimerIsRunning);
                    NotifyPropertyChanged(() => TimerLaps);
                    NotifyPropertyChanged(() => TimerSeconds);

                    NetClientManager.sGet().logComment(string.Format(Resources.Timer_Stopped, new SecondsConverter().Convert(_timerTotalTime, typeof(string), "doubleMinute", CultureInfo.InvariantCulture) as string));
                });
            }
        }

        public ICommand TimerLapCommand
        {
            get
            {
                return new RelayCommand(o =>
                {
                    // Ignored before the first start or after a reset. Laps are inserted at index
                    // 0, newest first, and the lap time restarts at 0 while the total continues.
                    // For example, laps taken at totals 30 and 75 give the list [45, 30].
                    if (_timerLapTime == null) return;
                    NetClientManager.sGet().logComment(string.Format(Resources.Timer_Lap, new SecondsConverter().Convert(_timerLapTime, typeof(string), "doubleMinute", CultureInfo.InvariantCulture) as string));
                    _timerLaps.Insert(0, (int)_timerLapTime);
                    _timerLapTime = 0;

                    NotifyPropertyChanged(() => TimerIsRunning);
                    NotifyPropertyChanged(() => TimerLaps);
                    NotifyPropertyChanged(() => TimerSeconds);
                });
            }
        }

        /// <summary>
        /// Returns 0 until SetupParameters has created the seconds parameter.
        /// </summary>
        public int Seconds
        {
            get
            {
                if (seconds != null)
                    return seconds.paramValue;

                return 0;
            }
        }

        void SecondsChanged()
        {
            NotifyPropertyChanged(() => Seconds);

            int seconds = this.seconds.paramValue;

            // Try to find the value that is *not* a fastforward value
            if ((DateTime.Now - this._lastSecondsChange).TotalSeconds > 0.5)
                this._lastNonFastForwardedSecondsValue = seconds;

            this._lastSecondsChange = DateTime.Now;

            // Closes the progress dialog and clears the fast-forward flags once seconds come
            // within 5 of the target: with a target of 160, this happens at 155 or later.
            if (fastForwardStopped > 0 && seconds >= fastForwardStopped - 5)
            {
                EnableProgressDialog(null, false);

                this.fastForwardStopped = 0;

                SessionManager.get().IsGeneratingEFM = false;
                SessionManager.get().IsPerformingManualFastForward = false;
            }

            // Only forward movement is counted, including seconds skipped by fast forward. For
            // example, last counted 100 and now 160 adds 60 to both total and lap. A backward jump
            // adds nothing but moves the reference point down.
            if (TimerIsRunning)
            {
                // If time was recorded before, need to add the difference
                if (_timerLastCountedTime < Seconds)
                {
                    int diff = Seconds - (int)_timerLastCountedTime;
                    _timerTotalTime += diff;
                    _timerLapTime += diff;
                }
                NotifyPropertyChanged(() => TimerSeconds);

                _timerLastCountedTime = Seconds;
            }
        }

        /// <summary>
        /// Returns when fast forward is not allowed, when this instance is already fast-forwarding,
        /// or when a positive fast forward is already set. The manual flag is set before writing,
        /// so FastForwardChanged treats this instance as the requester and does not show the
        /// waiting dialog. The write otherwise requests 60 seconds.
        /// </summary>
        public void FastForward()
        {
            if (CanFastForward == false || SessionManager.get().IsPerformingManualFastForward == true || fastForward.paramValue > 0)
                return;

            SessionManager.get().IsPerformingManualFastForward = true;

            if (IsFastForward)
                fastForward.paramValue = 0;
            else
                fastForward.paramValue = 60;

            NotifyPropertyChanged(() => IsFastForward);
            NotifyPropertyChanged(() => CanFastForward);
        }

        public bool IsFastForward
        {
            get
            {
                if ((fastForward.paramValue != 0) && (started.paramValue == true))
                    return true;

                return false;
            }
        }

        /// <summary>
        /// Checks run in order. Paused gives false. A virtual manikin gives true whatever the
        /// delivery state. A force-delivering value that is null or true gives false, so the result
        /// is false until that parameter exists. Not delivering gives true. During delivery, the
        /// result is true only in the "RELAXED" contraction phase.
        /// </summary>
        public bool CanFastForward
        {
            get
            {
                // Are we in pause state?
                // Are we in manikin mode?
                if (IsPaused == true)
                {
                    return false;
                }
                else if (SessionManager.get().IsVirtualManikin == true)
                {
                    return true;
                }
                else if (isForceDeliveringDoc?.paramValue != false)
                {
                    return false;
                }
                else if (isDeliveringDoc?.paramValue == false)
                {
                    return true;
                }
                else
                {
                    return (contractionPhaseDoc?.paramValue == "RELAXED");
                }
            }
        }

        /// <summary>
        /// When the simulation is running and fast forward comes from another instance, the target
        /// is the last real-time second plus the amount: 100 + 60 gives 160, and the waiting dialog
        /// opens. When fast forward drops to 0, a pending target moves back to the last real-time
        /// value, so the next seconds update closes the dialog.
        /// </summary>
        void FastForwardChanged()
        {
            NotifyPropertyChanged(() => IsFastForward);
            NotifyPropertyChanged(() => CanFastForward);

            if (paused != null && started != null && fastForward != null && seconds != null)
            {
                // If simulation is running and fastforward is running, while this instance is not the one who's requested the fastforward, then we should show the waiting screen.
                if ((paused.paramValue == false) && (started.paramValue == true) && (fastForward.paramValue > 0) && (SessionManager.get().IsPerformingManualFastForward == false))
                {
                    this.fastForwardStopped = (this._lastNonFastForwardedSecondsValue + fastForward.paramValue);
                    this.EnableProgressDialog(Resources.FastForward_Normal, true);
                }
            }

            if (fastForward.paramValue == 0)
            {
                SessionManager.get().IsPerformingManualFastForward = false;

                if (fastForwardStopped > 0)
                    fastForwardStopped = _lastNonFastForwardedSecondsValue;
            }
        }

        public bool IsStarted
        {
            get
            {
                if (started != null)
                    return started.paramValue;
                
                return false;
            }
        }

        public bool IsPaused
        {
            get
            {
                if (paused != null)
                    return paused.paramValue;

                return false;
            }
        }

        public bool CanStart
        {
            get
            {
                return (IsStarted == false);
            }
        }

        public bool CanPause
        {
            get
            {
                return ((IsPaused == false) && (IsStarted == true));
            }
        }

        /// <summary>
        /// True before the simulation has started, or while it is started and paused.
        /// </summary>
        public bool CanStartOrResume
        {
            get
            {
                return ((CanStart == true) || (CanResume == true));
            }
        }

        public bool CanResume
        {
            get
            {
                return ((IsPaused == true) && (IsStarted == true));
            }
        }

        /// <summary>
        /// Dispatcher.Invoke runs the show or close on the application's dispatcher thread and
        /// blocks until it finishes.
        /// </summary>
        void EnableProgressDialog(string title, bool enable)
        {
            App.Current.Dispatcher.Invoke(new Action(delegate
            {
                if (enable)
                    StartupLib.ShowInProgress(title);
                else
                    StartupLib.CloseInProgress();
            }));
        }

        /// <summary>
        /// Returns while paused is not yet assigned during SetupParameters. Pausing closes the
        /// dialog. Running while started with a positive fast forward sets a target if none exists
        /// (seconds + amount, for example 100 + 60 = 160) and shows the dialog with the EFM or
        /// normal title.
        /// </summary>
        void StartPauseChanged()
        {
            if (paused == null)
                return;
            
            NotifyPropertyChanged(() => CanFastForward);
            NotifyPropertyChanged(() => CanStart);
            NotifyPropertyChanged(() => CanPause);
            NotifyPropertyChanged(() => CanResume);
            NotifyPropertyChanged(() => CanStartOrResume);
            NotifyPropertyChanged(() => IsStarted);
            NotifyPropertyChanged(() => IsPaused);

            if (paused.paramValue)
            {
                EnableProgressDialog(null, false);
            }
            else
            {
                if (started.paramValue == true && fastForward.paramValue > 0)
                {
                    if (this.fastForwardStopped == 0)
                    {
                        this.fastForwardStopped = seconds.paramValue + fastForward.paramValue;
                    }

                    if (SessionManager.get().IsGeneratingEFM == true)
                        this.EnableProgressDialog(Resources.FastForward_EFM, true);
                    else
                        this.EnableProgressDialog(Resources.FastForward_Normal, true);
                }
            }
        }

        public ICommand ShowTimerWindowCommand
        {
            get
            {
                return _showTimerWindowCommand;
            }
        }

        /// <summary>
        /// False until the ADM config parameter exists. It is then true when that parameter reports
        /// the out-of-uterus presentation, or when the client config is ready and the
        /// contractions-performed value equals Performed.
        /// </summary>
        public bool IsConfigDone
        {
            get { return configADMDoc != null && (configADMDoc.paramValue == Enumerations.FetalPresentationEnumToString(Enumerations.FetalPresentationEnum.OutOfUterus) || (clientConfigReadyDoc?.paramValue == true && clientConfigPerformedDoc?.paramValue == (int)Enumerations.ContractionsPerformed.Performed)); }
        }

        /// <summary>
        /// Created once per instance by the field initializer; executing it publishes the
        /// TimerWindow event for other listeners.
        /// </summary>
        ICommand _showTimerWindowCommand = new RelayCommand(o =>
        {
            ObsaVex.Messenger.Publish(EventEnum.TimerWindow);
        });

        /// <summary>
        /// True only when the lid parameter exists and is false; a missing parameter gives false.
        /// </summary>
        public bool IsAbdomenOpen
        {
            get
            {
                return birthCanalLidClosed?.paramValue == false;
            }
        }
        #endregion // Properties
    }
}
