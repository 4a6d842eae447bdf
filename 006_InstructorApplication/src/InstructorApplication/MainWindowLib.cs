/*
 * Holds the main window's bindable UI state: full screen, layout mode, header and menu visibility,
 * GUI lock and pause flag. It applies window changes directly to Application.Current.MainWindow.
 * EventEnum messages, subscribed in the constructor, toggle full screen and layout mode. Setting
 * IsFullScreen calls SetFullScreen, which uses the static wasMaximized flag to restore the window
 * when full screen ends. LoadSettings and SaveSettings copy window state between the window and
 * Settings.Default, and need the main window to exist. IsGUILocked passes each lock change to a
 * MainViewModel data context, or waits for DataContextChanged if none is set yet.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Drawing.Design;
using NetClientLib;
using NetDataLib;
using NetRpcLib;
using ObsaVex;
using ElteNoPublic.Tools;
using Log = ElteNoPublic.Tools.Log;
using SapsCommonResources;
using InstructorApplication.Properties;
using System.Windows.Threading;
using Lleap.Ui.Base.Bases;

namespace InstructorApplication
{
    class MainWindowLib : PropertyChangedBase
    {
        #region Declarations
        /// <summary>
        /// Shared by all instances. SetFullScreen writes it only when entering full screen and
        /// reads it when leaving, so it holds the window's maximized state from just before the
        /// most recent entry.
        /// </summary>
        static bool wasMaximized = false;

        bool _isPaused = false;
        bool isFullScreen = false;
        /// <summary>
        /// Ensures MainContextSet is attached to DataContextChanged at most once, however often
        /// IsGUILocked is set before a MainViewModel context arrives.
        /// </summary>
        bool contextDependencySet = false;
        bool _isGUILocked = false;
        /// <summary>
        /// Controls only whether the IsGUILocked setter writes a feedback log entry; the lock value
        /// is stored either way.
        /// </summary>
        bool _isUnlockingGUIAllowed = true;
        /// <summary>
        /// Drives header visibility: the AllowLayout setter writes IsHeaderVisible, and CanFloat is
        /// derived from that.
        /// </summary>
        bool allowLayout = false;
        Visibility isMenuVisible = Visibility.Visible;
        Visibility isHeaderVisible = Visibility.Collapsed;
        #endregion // Declarations

        #region Construction
        /// <summary>
        /// Constructs MainWindowLib.
        /// </summary>
        public MainWindowLib()
        {
            // HandleEvents receives every published EventEnum; values other than the three it
            // tests are ignored.
            ObsaVex.Messenger.Subscribe<EventEnum>(HandleEvents);
        }
        #endregion // Construction

        #region Methods
        private void HandleEvents(EventEnum ev)
        {
            if (ev == EventEnum.ToggleFullScreen)
            {
                // Toggles through the property rather than the field, so SetFullScreen runs and
                // the change is notified.
                IsFullScreen = (IsFullScreen == false);
            }
            else if (ev == EventEnum.ToggleAllowLayout)
            {
                AllowLayout = (AllowLayout == false);
            }
            else if (ev == EventEnum.ExitFullScreen)
            {
                // Acts only while the main window is active, so this event does nothing when
                // another window has focus.
                if ((IsFullScreen == true) && (App.Current.MainWindow.IsActive == true))
                {
                    IsFullScreen = false;
                }
            }
        }

        /// <summary>
        /// Entering full screen removes the border and leaves the window maximized. A window that
        /// was already maximized is first set to Normal and then maximized again, so the maximize
        /// is applied with the borderless style. Leaving full screen restores the border.
        /// </summary>
        static void SetFullScreen(Window window, bool enable)
        {
            if (enable)
            {
                window.WindowStyle = WindowStyle.None;
                if (window.WindowState == WindowState.Maximized)
                {
                    window.WindowState = WindowState.Normal;
                    wasMaximized = true;
                }
                else
                {
                    wasMaximized = false;
                }

                window.WindowState = WindowState.Maximized;
            }
            else
            {
                window.WindowStyle = WindowStyle.SingleBorderWindow;

            // Restores the state recorded on entry. For example, maximized → full screen → exit
            // leaves the window maximized with a border, while normal → full screen → exit returns
            // it to Normal.
            if (wasMaximized)
                    window.WindowState = WindowState.Maximized;
                else
                    window.WindowState = WindowState.Normal;
            }
        }
        #endregion // Methods

        #region Properties
        /// <summary>
        /// Unlike the other setters, this one raises PropertyChanged on every assignment, even when
        /// the value is unchanged.
        /// </summary>
        public bool IsPaused
        {
            get
            {
                return this._isPaused;
            }
            set
            {
                this._isPaused = value;
                NotifyPropertyChanged("IsPaused");
            }
        }

        public bool IsFullScreen
        {
            get
            {
                return this.isFullScreen;
            }
            set
            {
                // Equal values are ignored. Without this guard, a second true would reach
                // SetFullScreen while the window is already maximized by full screen, and
                // wasMaximized would be overwritten with true.
                if (this.isFullScreen != value)
                {
                    this.isFullScreen = value;
                    SetFullScreen(Application.Current.MainWindow, this.isFullScreen);

                    NotifyPropertyChanged(() => IsFullScreen);
                }
            }
        }

        /// <summary>
        /// Attached by the IsGUILocked setter when no MainViewModel context exists yet. When the
        /// window later gets a MainViewModel, it is asked to apply the lock set earlier. Any other
        /// context is ignored.
        /// </summary>
        void MainContextSet(object sender, DependencyPropertyChangedEventArgs e)
        {
            // If main window (!?) got context set we can allow our lock to change viewmodel
            if ((Application.Current.MainWindow.DataContext != null) && (Application.Current.MainWindow.DataContext is MainViewModel))
            {
                var mvm = Application.Current.MainWindow.DataContext as MainViewModel;
                mvm.UpdateGUILock();
            }
        }

        public bool IsGUILocked
        {
            get
            {
                return this._isGUILocked;
            }
            set
            {
                // Logs the lock or unlock feedback, chosen by the new value, even when the value
                // is unchanged. Nothing is logged when unlocking is not allowed.
                if (IsUnlockingGUIAllowed == true)
                {
                    if (value == false)
                        NetClientManager.sGet().logInstructorFeedback("ExecutionMessage_UserUnlockedGUI");
                    else
                        NetClientManager.sGet().logInstructorFeedback("ExecutionMessage_UserLockedGUI");
                }

                this._isGUILocked = value;
                NotifyPropertyChanged(() => IsGUILocked);

                // With a MainViewModel already present, the lock is applied at once; otherwise the
                // update waits for the handler below.
                if ((Application.Current.MainWindow.DataContext != null) && (Application.Current.MainWindow.DataContext is MainViewModel))
                {
                    var mvm = Application.Current.MainWindow.DataContext as MainViewModel;
                    mvm.UpdateGUILock();
                }
                else
                {
                    // Once attached, the handler stays attached, so every later change of context
                    // to a MainViewModel also calls UpdateGUILock.
                    if (!contextDependencySet)
                    {
                        contextDependencySet = true;
                        Application.Current.MainWindow.DataContextChanged += MainContextSet;
                    }
                }
            }
        }

        public bool IsUnlockingGUIAllowed
        {
            get
            {
                return this._isUnlockingGUIAllowed;
            }
            set
            {
                this._isUnlockingGUIAllowed = value;
                NotifyPropertyChanged(() => IsUnlockingGUIAllowed);
            }
        }

        public bool AllowLayout
        {
            get
            {
                return this.allowLayout;
            }
            set
            {
                if (this.allowLayout != value)
                {
                    this.allowLayout = value;
                    // The header is visible exactly when layout editing is allowed.
                    this.IsHeaderVisible = (allowLayout == true) ? Visibility.Visible : Visibility.Collapsed;

                    NotifyPropertyChanged(() => AllowLayout);
                }
            }
        }

        public Visibility IsMenuVisible
        {
            get
            {
                return this.isMenuVisible;
            }
            set
            {
                if (this.isMenuVisible != value)
                {
                    this.isMenuVisible = value;

                    NotifyPropertyChanged(() => IsMenuVisible);
                }
            }
        }

        public Visibility IsHeaderVisible
        {
            get
            {
                return this.isHeaderVisible;
            }
            set
            {
                if (this.isHeaderVisible != value)
                {
                    this.isHeaderVisible = value;

                    NotifyPropertyChanged(() => IsHeaderVisible);
                    // CanFloat is computed from isHeaderVisible, so it is notified together with
                    // it.
                    NotifyPropertyChanged(() => CanFloat);
                }
            }
        }

        public bool CanFloat
        {
            get
            {
                return (this.isHeaderVisible == Visibility.Visible);
            }
        }
        #endregion // Properties

        #region Settings
        /// <summary>
        /// Restores the maximized state first, then full screen, then the size, then keeps the
        /// window top on screen. On the first run, a screen 1366 pixels wide or narrower forces
        /// full screen: a width of 1366 gives full screen, while 1920 uses the stored IsFullScreen
        /// setting. The screen is found from the window handle through Windows Forms.
        /// </summary>
        public void LoadSettings()
        {
            App.Current.MainWindow.WindowState = Settings.Default.IsMaximized ? WindowState.Maximized : WindowState.Normal;
            if (Settings.Default.HasBeenStartedBefore == false)
            {
                // On first run, check screen dimension.
                var screen = System.Windows.Forms.Screen.FromHandle(new System.Windows.Interop.WindowInteropHelper(App.Current.MainWindow).Handle);
                if (screen != null)
                {
                    if (screen.Bounds.Width <= 1366)
                        this.IsFullScreen = true;
                    else
                        this.IsFullScreen = Settings.Default.IsFullScreen;
                }
                else
                    this.IsFullScreen = Settings.Default.IsFullScreen;
            }
            else
            {
                this.IsFullScreen = Settings.Default.IsFullScreen;
            }

            // Setting the width/height manually doesn't work if the window is maximized or fullscreen.
            // The size must be set after the mainwindow component has been loaded as well.
            if ((this.isFullScreen == false) && (Settings.Default.IsMaximized == false))
            {
                App.Current.MainWindow.Width = Settings.Default.Width;
                App.Current.MainWindow.Height = Settings.Default.Height;
            }

            // A window placed above the screen top is moved to 0. If it is then taller than its
            // screen's bounds, full screen is used instead.
            if ((this.isFullScreen == false) && (App.Current.MainWindow.Top < 0))
            {
                App.Current.MainWindow.Top = 0;

                // Check if window is too high to place on the screen
                var screen = System.Windows.Forms.Screen.FromHandle(new System.Windows.Interop.WindowInteropHelper(App.Current.MainWindow).Handle);
                if (App.Current.MainWindow.Height > screen.Bounds.Height)
                    this.IsFullScreen = true;
            }
        }

        /// <summary>
        /// While full screen is on, SetFullScreen keeps the window maximized, so IsMaximized is
        /// saved as true. Width and Height are truncated to whole numbers. Setting
        /// HasBeenStartedBefore means the first-run screen check in LoadSettings stops after the
        /// first save.
        /// </summary>
        public void SaveSettings()
        {
            Settings.Default.IsMaximized = (App.Current.MainWindow.WindowState == WindowState.Maximized);
            Settings.Default.IsFullScreen = IsFullScreen;
            Settings.Default.HasBeenStartedBefore = true;
            Settings.Default.Width = (int)App.Current.MainWindow.Width;
            Settings.Default.Height = (int)App.Current.MainWindow.Height;

            Settings.Default.Save();
        }
        #endregion // Settings

        #region Profile
        const int ProfileTimerIntervalSeconds = 60;
        DispatcherTimer profileTimer;

        /// <summary>
        /// Reports and then clears the profiler, so each trace covers only what was recorded since
        /// the previous clear. Within this class, the interval constant is used only in the message
        /// text.
        /// </summary>
        void ProfileTimerTick(object sender, EventArgs args)
        {
            ObsaVex.Profiler.Report("profiler");
            string description = ObsaVex.Profiler.GetDescription();
            ObsaVex.Profiler.Clear();

            ClientWarningManager.get().reportTrace($"Profiler reports the last {ProfileTimerIntervalSeconds} seconds: {description}");
        }
        #endregion // Profile

        #region Debug
        /// <summary>
        /// Logs the assembly file version and build date.
        /// </summary>
        public void WriteInitialLog()
        {
            Log.Info("Application Version: " + AssemblyInfo.GetAssemblyInfo(AssemblyInfoEnum.FileVersion));
            Log.Info("Application BuildDate: " + AssemblyInfo.GetAssemblyInfo(AssemblyInfoEnum.BuildDate));
        }
        #endregion // Debug
    }
}
