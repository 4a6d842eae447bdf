/*
 * Code-behind for a WPF view that forwards each size change to its StateViewModel.
 */
namespace InstructorApplication
{
    public partial class StateView
    {
        public StateView() => InitializeComponent();

        /// <summary>
        /// The sender's DataContext must be a StateViewModel; it receives the new width and height.
        /// </summary>
        void Resize(object sender, System.Windows.SizeChangedEventArgs e) => (((System.Windows.FrameworkElement)sender).DataContext as StateViewModel).Resize(false, e.NewSize.Width, e.NewSize.Height);
    }
}
