using System.Windows;
using System.Windows.Controls;

namespace Zalrevel.Startup
{
    /// <summary>The small window that tells the instructor what the application is busy with ("Loading...").</summary>
    internal static class InProgress
    {
        // typed object: on Mono, without WPF, fields of WPF types stop the class from loading, and with it the start
        // that closes a window never shown
        private static object window;
        private static object text;

        public static void Show(string title, string message)
        {
            var application = Application.Current;
            if (application == null)
            {
                return;
            }
            application.Dispatcher.Invoke(() =>
            {
                if (window == null)
                {
                    var block = new TextBlock { Margin = new Thickness(24), TextWrapping = TextWrapping.Wrap, MaxWidth = 400 };
                    var shown = new Window
                    {
                        Title = title,
                        Content = block,
                        SizeToContent = SizeToContent.WidthAndHeight,
                        WindowStyle = WindowStyle.ToolWindow,
                        ResizeMode = ResizeMode.NoResize,
                        WindowStartupLocation = WindowStartupLocation.CenterScreen,
                        ShowInTaskbar = false,
                        Topmost = true
                    };
                    shown.Show();
                    window = shown;
                    text = block;
                }
                ((TextBlock)text).Text = message;
            });
        }

        public static void Close()
        {
            var application = Application.Current;
            if (application == null)
            {
                return;
            }
            application.Dispatcher.Invoke(() =>
            {
                ((Window)window)?.Close();
                window = null;
            });
        }
    }
}
