using System.Windows;

namespace ElteNoWPF
{
    /// <summary>A window that shows a view model.</summary>
    public interface IDialog
    {
        void Show();
        bool? ShowDialog();
        void Close();
    }

    /// <summary>Makes the dialog windows of view models: the view model is the window's content and data context,
    /// drawn by the data template the application's resources hold for its type.</summary>
    public static class WindowManager
    {
        public static IDialog CreateDialog(object viewModel)
        {
            return new DialogWindow
            {
                Content = viewModel,
                DataContext = viewModel,
                SizeToContent = SizeToContent.WidthAndHeight,
                WindowStartupLocation = WindowStartupLocation.CenterOwner,
                Owner = Application.Current?.MainWindow,
                ShowInTaskbar = false
            };
        }

        private class DialogWindow : Window, IDialog
        {
        }
    }
}
