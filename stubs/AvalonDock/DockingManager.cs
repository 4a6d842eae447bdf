// Stand-in for Xceed.Wpf.AvalonDock.DockingManager (AvalonDock, third-party): hosts the contents of its
// Layout, each pane as a tab control, panels as rows or columns sized by DockWidth/DockHeight. No
// docking UI (no dragging, floating windows or auto-hide): the layout is changed through the model.
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Markup;
using Xceed.Wpf.AvalonDock.Layout;

namespace Xceed.Wpf.AvalonDock
{
    /// <summary>A view model that gives the pane its content.</summary>
    public interface IPaneContent
    {
        object Content { get; }
    }

    [ContentProperty("Layout")]
    public class DockingManager : ContentControl
    {
        private LayoutRoot layout;

        public DockingManager()
        {
            Layout = new LayoutRoot();
        }

        public LayoutRoot Layout
        {
            get => layout;
            set
            {
                if (layout != null)
                {
                    layout.Updated -= OnLayoutUpdated;
                }
                layout = value ?? new LayoutRoot();
                layout.Updated += OnLayoutUpdated;
                Rebuild();
            }
        }

        private bool rebuildPending;

        private void OnLayoutUpdated(object sender, EventArgs e)
        {
            if (!rebuildPending)
            {
                rebuildPending = true;
                Dispatcher.BeginInvoke(new Action(() => { rebuildPending = false; Rebuild(); }));
            }
        }

        private readonly System.Collections.Generic.List<TabItem> tabs = new System.Collections.Generic.List<TabItem>();

        private void Rebuild()
        {
            // an element hosted by the old tabs must leave them before a new tab can host it
            tabs.ForEach(tab => tab.Content = null);
            tabs.Clear();
            base.Content = Build(layout.RootPanel);
        }

        private UIElement Build(ILayoutElement element)
        {
            switch (element)
            {
                case LayoutPanel panel:
                    return Split(panel.Orientation, panel.Children.Cast<ILayoutElement>().ToList());
                case LayoutAnchorablePaneGroup group:
                    return Split(group.Orientation, group.Children.Cast<ILayoutElement>().ToList());
                case ILayoutContainer pane:
                    var tabControl = new TabControl();
                    foreach (var content in pane.Children.OfType<LayoutContent>())
                    {
                        // Selecting a tab in this view never writes back to the content's
                        // IsSelected, and Title is read only when the tab is built, unlike
                        // AvalonDock, whose panes keep IsSelected and the selected tab in step.
                        var tab = new TabItem { Header = content.Title, Content = content.Content, IsSelected = content.IsSelected };
                        tabs.Add(tab);
                        tabControl.Items.Add(tab);
                    }
                    return tabControl;
                default:
                    return null;
            }
        }

        private UIElement Split(Orientation orientation, System.Collections.Generic.IList<ILayoutElement> children)
        {
            // No splitters go between the children, so sizes change only through
            // DockWidth/DockHeight, unlike AvalonDock, which places a draggable resizer between
            // neighbouring panes.
            var grid = new Grid();
            var shown = children.Where(c => !(c is ILayoutContainer container) || container.Descendents().OfType<LayoutContent>().Any()).ToList();
            for (int i = 0; i < shown.Count; i++)
            {
                var sized = shown[i] as IDockSized;
                if (orientation == Orientation.Horizontal)
                {
                    grid.ColumnDefinitions.Add(new ColumnDefinition { Width = sized?.DockWidth ?? new GridLength(1, GridUnitType.Star) });
                }
                else
                {
                    grid.RowDefinitions.Add(new RowDefinition { Height = sized?.DockHeight ?? new GridLength(1, GridUnitType.Star) });
                }
                var child = Build(shown[i]);
                if (child != null)
                {
                    Grid.SetColumn(child, orientation == Orientation.Horizontal ? i : 0);
                    Grid.SetRow(child, orientation == Orientation.Vertical ? i : 0);
                    grid.Children.Add(child);
                }
            }
            return grid;
        }
    }
}
