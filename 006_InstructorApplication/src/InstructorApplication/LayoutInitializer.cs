using Xceed.Wpf.AvalonDock.Layout;
using ObsaVex;

namespace InstructorApplication
{
    /// <summary>
    /// This class is used to determine how anchorables are allowed to move around when moved around
    /// </summary>
    ///
    internal class LayoutInitializer : ILayoutUpdateStrategy
    {
        /// <summary>
        /// Runs before every anchorable is inserted, so these flags replace whatever the pane
        /// itself declared.
        /// </summary>
        public bool BeforeInsertAnchorable(LayoutRoot layout, LayoutAnchorable anchorableToShow, ILayoutContainer destinationContainer)
        {
            anchorableToShow.CanAutoHide = false;
            anchorableToShow.CanHide = true;
            anchorableToShow.CanClose = true;
            anchorableToShow.CanFloat = true;

            return false; //false, allows the documents to be updated
        }

        public void AfterInsertAnchorable(LayoutRoot layout, LayoutAnchorable anchorableShown)
        {

        }

        /// <summary>
        /// Returning false here and above leaves placement to AvalonDock's own default logic.
        /// </summary>
        public bool BeforeInsertDocument(LayoutRoot layout, LayoutDocument anchorableToShow, ILayoutContainer destinationContainer)
        {
            return false; //false, allows the documents to be updated
        }

        public void AfterInsertDocument(LayoutRoot layout, LayoutDocument anchorableShown)
        {

        }
    }
}
