/*
 * Keeps a main view model told where the window's content grid sits on screen and how big it is,
 * whenever the window moves, resizes, changes state or gets a hosted Windows Forms pane. Settings
 * load on Loaded, which also registers this window in ObsaVex.Util; geometry updates are ignored
 * until then. A closing flag is set once a close goes ahead.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Threading;
using System.Windows.Markup;
using NetRpcLib;

using ObsaVex;
using System.ComponentModel;
using Xceed.Wpf.AvalonDock;
using Xceed.Wpf.AvalonDock.Layout;
using NetParamLibCS;
using Lleap.EventHub.Handler;



namespace InstructorApplication
{
    /// <summary>
    /// Interaction logic for MainWindow.xaml
    /// </summary>
    public partial class MainWindow
    {
        public MainWindow(Lleap.EventHub.Handler.Services.LleapEventHubHandler.LleapEventHubHandlerService lleapEventHubHandlerService) : base(lleapEventHubHandlerService)
        {      
            InitializeComponent();

            // Main starts here!
            Loaded += MainWindow_Loaded;
        }

        private void MainWindow_Loaded(object sender, RoutedEventArgs e)
        {
            // Init settings, this can now first be called when the main window is loaded, 
            // after all ocnverters have been created, i.e. when binding is in place!
            Global.MainWindowLib.LoadSettings();
            // Set after LoadSettings, so Window_LocationChanged stays inert until settings are
            // loaded.
            ObsaVex.Util.MainWindow = this;
        }

        public bool IsClosing { get; private set; }

        public DockingManager DockingManager { get { return dockManager; } }

        // Hosted Forms
        void WinFormsPane_Initialized(object sender, EventArgs e)
        {
            var winFormsHost = sender as System.Windows.Forms.Integration.WindowsFormsHost;
            // The pane's DataContext must be an IWinFormsPane; its Control becomes the host's
            // child.
            var winFormsContainerControl = (sender as FrameworkElement).DataContext as IWinFormsPane;
            winFormsHost.Child = winFormsContainerControl.Control;

            // Pushes the current geometry at once, as attaching a pane raises no move or resize
            // event.
            Window_LocationChanged(null, null);
        }
        
        private void Window_LocationChanged(object sender, EventArgs e)
        {
            if (DataContext == null || ObsaVex.Util.MainWindow != this)
                return;

            try
            {
                int width = (int)((Grid)Content).RenderSize.Width;
                int height = (int)((Grid)Content).RenderSize.Height;

                Point position = ((Grid)Content).PointToScreen(new Point(0, 0));
                using (var graphics = System.Drawing.Graphics.FromHwnd(IntPtr.Zero))
                {
                    // Converts physical pixels to 96-DPI units: at DpiX 144, a screen X of 1920
                    // becomes 1920 * 96 / 144 = 1280. Width and height come from RenderSize and
                    // are not scaled.
                    var x = (int)(position.X * 96.0 / graphics.DpiX);
                    var y = (int)(position.Y * 96.0 / graphics.DpiY);
                    ((MainViewModel)DataContext).OnResize(x, y, width, height);
                }
            }
            catch //Win10 startup scenario
            {
            }
        }

        private void Window_StateChanged(object sender, EventArgs e)
        {
            // Maximise, minimise and restore move the grid too, so they reuse the same geometry
            // update.
            Window_LocationChanged(sender, null);
        }
        private void Window_SizeChanged(object sender, SizeChangedEventArgs e)
        {
            Window_LocationChanged(sender, null);
        }

        protected override void OnClosing(System.ComponentModel.CancelEventArgs e)
        {
            base.OnClosing(e);
            // Set only when nothing in the base closing handling has cancelled the close.
            if (e.Cancel == false)
            {
                IsClosing = true;
            }
        }

    }
}
