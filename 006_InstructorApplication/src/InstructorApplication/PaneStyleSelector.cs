/*
 * Style and template selectors for pane items: any PaneBase gets PaneStyle, and templates are
 * chosen by the type checks in SelectTemplate. Items that are not panes fall back to the base
 * selectors.
 */
using System.Windows;
using System.Windows.Controls;

namespace InstructorApplication
{
    class PaneStyleSelector : StyleSelector
    {
        public System.Windows.Style PaneStyle { get; set; }

        public override System.Windows.Style SelectStyle(object item, System.Windows.DependencyObject container)
        {
            if (item is PaneBase) return PaneStyle;
            return base.SelectStyle(item, container);
        }
    }

    class PaneTemplateSelector : DataTemplateSelector
    {
        public PaneTemplateSelector()
        {
        }

        public DataTemplate ContentPresenterTemplate { get; set; }
        public DataTemplate WinFormsPaneTemplate { get; set; }
        public DataTemplate PaneViewTemplate { get; set; }

        public override DataTemplate SelectTemplate(object item, DependencyObject container)
        {
            // Order matters. WinForms panes are checked first, then IPaneContent, then plain
            // PaneBase. EventsViewPane is both PaneBase and IPaneContent, so it gets
            // ContentPresenterTemplate.
            if (item is IWinFormsPane) return WinFormsPaneTemplate;
            if (item is IPaneContent) return ContentPresenterTemplate;
            if (item is PaneBase) return PaneViewTemplate;
            return base.SelectTemplate(item, container);
        }
    }
}
