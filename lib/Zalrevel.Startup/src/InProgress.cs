using System.Windows;
using System.Windows.Controls;

namespace Zalrevel.Startup
{
    /// <summary>The small window that tells the instructor what the application is busy with ("Loading...").</summary>
    internal static class InProgress
    {
        private static Window window;
        private static TextBlock text;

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
                    text = new TextBlock { Margin = new Thickness(24), TextWrapping = TextWrapping.Wrap, MaxWidth = 400 };
                    window = new Window
                    {
                        Title = title,
                        Content = text,
                        SizeToContent = SizeToContent.WidthAndHeight,
                        WindowStyle = WindowStyle.ToolWindow,
                        ResizeMode = ResizeMode.NoResize,
                        WindowStartupLocation = WindowStartupLocation.CenterScreen,
                        ShowInTaskbar = false,
                        Topmost = true
                    };
                    window.Show();
                }
                text.Text = message;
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
                window?.Close();
                window = null;
            });
        }
    }
}
