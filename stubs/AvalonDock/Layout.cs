// Stand-in for Xceed.Wpf.AvalonDock.Layout (AvalonDock, third-party): the layout model. A layout is a
// tree: LayoutRoot holds a LayoutPanel of panels and panes; panes hold contents (LayoutAnchorable,
// LayoutDocument) whose Content is what the application shows. Hidden anchorables sit in
// LayoutRoot.Hidden. Floating is a flag here: there are no floating windows.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Markup;

[assembly: XmlnsDefinition("http://schemas.xceed.com/wpf/xaml/avalondock", "Xceed.Wpf.AvalonDock")]
[assembly: XmlnsDefinition("http://schemas.xceed.com/wpf/xaml/avalondock", "Xceed.Wpf.AvalonDock.Layout")]

namespace Xceed.Wpf.AvalonDock.Layout
{
    public interface ILayoutElement
    {
        ILayoutContainer Parent { get; }
        LayoutRoot Root { get; }
    }

    public interface ILayoutContainer : ILayoutElement
    {
        IEnumerable<ILayoutElement> Children { get; }
        void RemoveChild(ILayoutElement element);
    }

    /// <summary>What a LayoutPanel holds: panels, panes and pane groups.</summary>
    public interface ILayoutPanelElement : ILayoutElement
    {
    }

    /// <summary>Decides where anchorables and documents go when they are inserted.</summary>
    public interface ILayoutUpdateStrategy
    {
        bool BeforeInsertAnchorable(LayoutRoot layout, LayoutAnchorable anchorableToShow, ILayoutContainer destinationContainer);
        void AfterInsertAnchorable(LayoutRoot layout, LayoutAnchorable anchorableShown);
        bool BeforeInsertDocument(LayoutRoot layout, LayoutDocument anchorableToShow, ILayoutContainer destinationContainer);
        void AfterInsertDocument(LayoutRoot layout, LayoutDocument anchorableShown);
    }

    public abstract class LayoutElement : DependencyObject, ILayoutElement, INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        public ILayoutContainer Parent { get; internal set; }

        public LayoutRoot Root
        {
            get
            {
                ILayoutElement e = this;
                while (e.Parent != null)
                {
                    e = e.Parent;
                }
                return e as LayoutRoot;
            }
        }

        protected void Changed(string property)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(property));
            Root?.RaiseUpdated();
        }
    }

    /// <summary>A container whose Children know it as their Parent.</summary>
    [ContentProperty("Children")]
    public abstract class LayoutGroup<T> : LayoutElement, ILayoutContainer where T : class, ILayoutElement
    {
        public LayoutGroup()
        {
            Children.CollectionChanged += (s, e) => Adopt(this, e);
        }

        public ObservableCollection<T> Children { get; } = new ObservableCollection<T>();

        IEnumerable<ILayoutElement> ILayoutContainer.Children => Children;

        public int ChildrenCount => Children.Count;

        public void InsertChildAt(int index, ILayoutElement element)
        {
            Children.Insert(Math.Max(0, Math.Min(index, Children.Count)), (T)element);
        }

        public void RemoveChild(ILayoutElement element)
        {
            Children.Remove(element as T);
        }

        /// <summary>Sets the Parent of added items (taking them from their old container) and clears it on removal.</summary>
        internal static void Adopt(ILayoutContainer container, NotifyCollectionChangedEventArgs e)
        {
            foreach (var old in e.OldItems?.OfType<LayoutElement>() ?? Enumerable.Empty<LayoutElement>())
            {
                if (old.Parent == container)
                {
                    old.Parent = null;
                }
            }
            foreach (var added in e.NewItems?.OfType<LayoutElement>() ?? Enumerable.Empty<LayoutElement>())
            {
                if (added.Parent != null && added.Parent != container)
                {
                    added.Parent.RemoveChild(added);
                }
                added.Parent = container;
            }
            (container as LayoutElement)?.Root?.RaiseUpdated();
        }
    }

    internal interface IDockSized
    {
        GridLength DockWidth { get; }
        GridLength DockHeight { get; }
    }

    /// <summary>A group with a size in its parent panel (pixels, or a share with "*").</summary>
    public abstract class LayoutPositionableGroup<T> : LayoutGroup<T>, IDockSized where T : class, ILayoutElement
    {
        private GridLength dockWidth = new GridLength(1, GridUnitType.Star);
        private GridLength dockHeight = new GridLength(1, GridUnitType.Star);

        public GridLength DockWidth
        {
            get => dockWidth;
            set { dockWidth = value; Changed(nameof(DockWidth)); }
        }

        public GridLength DockHeight
        {
            get => dockHeight;
            set { dockHeight = value; Changed(nameof(DockHeight)); }
        }
    }

    /// <summary>Panels, panes and groups side by side (Horizontal) or one above another (Vertical).</summary>
    public class LayoutPanel : LayoutPositionableGroup<ILayoutPanelElement>, ILayoutPanelElement
    {
        public Orientation Orientation { get; set; } = Orientation.Horizontal;
    }

    public class LayoutAnchorablePaneGroup : LayoutPositionableGroup<LayoutAnchorablePane>, ILayoutPanelElement
    {
        public Orientation Orientation { get; set; } = Orientation.Horizontal;
    }

    public class LayoutAnchorablePane : LayoutPositionableGroup<LayoutAnchorable>, ILayoutPanelElement
    {
        public string Name { get; set; }
    }

    public class LayoutDocumentPane : LayoutPositionableGroup<LayoutContent>, ILayoutPanelElement
    {
    }

    /// <summary>The top of a layout: its panel, and the anchorables that are hidden.</summary>
    [ContentProperty("RootPanel")]
    public class LayoutRoot : LayoutElement, ILayoutContainer
    {
        private LayoutPanel rootPanel;

        public LayoutRoot()
        {
            Hidden.CollectionChanged += (s, e) => LayoutGroup<LayoutAnchorable>.Adopt(this, e);
            RootPanel = new LayoutPanel();
        }

        /// <summary>Raised when anything in the layout changes.</summary>
        public event EventHandler Updated;

        public LayoutPanel RootPanel
        {
            get => rootPanel;
            set
            {
                if (rootPanel != null && rootPanel.Parent == this)
                {
                    rootPanel.Parent = null;
                }
                rootPanel = value ?? new LayoutPanel();
                rootPanel.Parent = this;
                RaiseUpdated();
            }
        }

        public ObservableCollection<LayoutAnchorable> Hidden { get; } = new ObservableCollection<LayoutAnchorable>();

        public IEnumerable<ILayoutElement> Children => new ILayoutElement[] { RootPanel }.Concat(Hidden);

        public void RemoveChild(ILayoutElement element)
        {
            if (element == rootPanel)
            {
                RootPanel = null;
            }
            else
            {
                Hidden.Remove(element as LayoutAnchorable);
            }
        }

        internal void RaiseUpdated() => Updated?.Invoke(this, EventArgs.Empty);
    }

    /// <summary>One pane of the application: its Content, title, id and state.</summary>
    [ContentProperty("Content")]
    public abstract class LayoutContent : LayoutElement
    {
        public static readonly DependencyProperty TitleProperty = DependencyProperty.Register(
            nameof(Title), typeof(string), typeof(LayoutContent),
            new PropertyMetadata(null, (d, e) => ((LayoutContent)d).Changed(nameof(Title))));

        private object content;
        private bool isSelected, isActive, isFloating;

        public string Title
        {
            get => (string)GetValue(TitleProperty);
            set => SetValue(TitleProperty, value);
        }

        public string ContentId { get; set; }

        public object Content
        {
            get => content;
            set { content = value; Changed(nameof(Content)); }
        }

        public bool IsSelected
        {
            get => isSelected;
            set { isSelected = value; Changed(nameof(IsSelected)); }
        }

        public bool IsActive
        {
            get => isActive;
            set { isActive = value; Changed(nameof(IsActive)); }
        }

        public bool IsFloating
        {
            get => isFloating;
            internal set { isFloating = value; Changed(nameof(IsFloating)); }
        }

        public bool NeedAttention { get; set; }
        public bool CanClose { get; set; } = true;
        public bool CanFloat { get; set; } = true;
        public double FloatingTop { get; set; }
        public double FloatingLeft { get; set; }
        public double FloatingWidth { get; set; }
        public double FloatingHeight { get; set; }

        /// <summary>Where the content goes back to: its index in the container it was taken from.</summary>
        public int PreviousContainerIndex { get; set; } = -1;

        internal ILayoutContainer PreviousContainer { get; set; }

        public void Float()
        {
            if (CanFloat)
            {
                IsFloating = true;
            }
        }

        public void Dock()
        {
            IsFloating = false;
        }
    }

    public class LayoutDocument : LayoutContent
    {
    }

    /// <summary>A pane that can be hidden (moved to LayoutRoot.Hidden) and shown again where it was.</summary>
    public class LayoutAnchorable : LayoutContent
    {
        public bool CanHide { get; set; } = true;
        public bool CanAutoHide { get; set; } = true;
        public double AutoHideWidth { get; set; }

        /// <summary>Shown in a pane of the layout (not hidden, not outside any layout).</summary>
        public bool IsVisible
        {
            get => Parent != null && !(Parent is LayoutRoot);
            set
            {
                if (value)
                {
                    Show();
                }
                else
                {
                    Hide();
                }
            }
        }

        public void Hide()
        {
            var root = Root;
            if (root == null || Parent is LayoutRoot)
            {
                return;
            }
            PreviousContainer = Parent;
            PreviousContainerIndex = Parent.Children.ToList().IndexOf(this);
            root.Hidden.Add(this);
            Changed(nameof(IsVisible));
        }

        /// <summary>Back into the container it was hidden from, else into the first anchorable pane (a new one if none).</summary>
        public void Show()
        {
            var root = Root;
            if (!(Parent is LayoutRoot) || root == null)
            {
                return;
            }
            var pane = PreviousContainer as LayoutAnchorablePane;
            if (pane == null || pane.Root != root)
            {
                pane = root.RootPanel.Descendents().OfType<LayoutAnchorablePane>().FirstOrDefault();
            }
            if (pane == null)
            {
                pane = new LayoutAnchorablePane();
                root.RootPanel.Children.Add(pane);
            }
            pane.InsertChildAt(PreviousContainerIndex < 0 ? pane.Children.Count : PreviousContainerIndex, this);
            Changed(nameof(IsVisible));
        }
    }

    public static class Extensions
    {
        /// <summary>The element's descendants, depth first (not the element itself).</summary>
        public static IEnumerable<ILayoutElement> Descendents(this ILayoutElement element)
        {
            if (element is ILayoutContainer container)
            {
                foreach (var child in container.Children.ToList())
                {
                    yield return child;
                    foreach (var descendant in child.Descendents())
                    {
                        yield return descendant;
                    }
                }
            }
        }

        /// <summary>The nearest container of type T above the element, or null.</summary>
        public static T FindParent<T>(this ILayoutElement element)
        {
            for (var parent = element?.Parent; parent != null; parent = parent.Parent)
            {
                if (parent is T found)
                {
                    return found;
                }
            }
            return default(T);
        }
    }
}
