// Stand-in for Xceed.Wpf.AvalonDock.Layout.Serialization (AvalonDock, third-party): saves a
// DockingManager's layout to an XML file and loads it back. The file holds the model's tree:
//   <LayoutRoot>
//     <RootPanel Orientation="Vertical">
//       <LayoutAnchorablePane Name="..." DockWidth="300" DockHeight="*">
//         <LayoutAnchorable ContentId="Events" Title="Events" IsSelected="True" ... />
//       </LayoutAnchorablePane>
//       <LayoutDocumentPane> <LayoutDocument .../> </LayoutDocumentPane>
//       <LayoutPanel> ... </LayoutPanel>  <LayoutAnchorablePaneGroup> ... </LayoutAnchorablePaneGroup>
//     </RootPanel>
//     <Hidden> <LayoutAnchorable ContentId="..." PreviousContainerIndex="0" /> </Hidden>
//   </LayoutRoot>
// Contents are saved by ContentId, not their Content: on loading, LayoutSerializationCallback gets
// each content model with the Content that the same ContentId had in the layout being replaced.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Xml.Linq;

namespace Xceed.Wpf.AvalonDock.Layout.Serialization
{
    public class LayoutSerializationCallbackEventArgs : CancelEventArgs
    {
        public LayoutSerializationCallbackEventArgs(LayoutContent model, object previousContent)
        {
            Model = model;
            Content = previousContent;
        }

        /// <summary>The content model loaded from the file, in its place in the new layout.</summary>
        public LayoutContent Model { get; }

        /// <summary>What the model shows: set it to attach content; left null, the model stays empty. Cancel drops the model.</summary>
        public object Content { get; set; }
    }

    public class XmlLayoutSerializer
    {
        private static readonly GridLengthConverter lengths = new GridLengthConverter();

        public XmlLayoutSerializer(DockingManager manager)
        {
            Manager = manager;
        }

        public DockingManager Manager { get; }

        public event EventHandler<LayoutSerializationCallbackEventArgs> LayoutSerializationCallback;

        public void Serialize(string filepath)
        {
            var root = Manager.Layout;
            new XDocument(new XElement("LayoutRoot",
                Write(root.RootPanel, "RootPanel"),
                new XElement("Hidden", root.Hidden.Select(a => Write(a, null)))))
                .Save(filepath);
        }

        public void Deserialize(string filepath)
        {
            var xml = XDocument.Load(filepath).Root;
            if (xml?.Name != "LayoutRoot")
            {
                throw new FormatException("Not a layout file: " + filepath);
            }
            var previous = Manager.Layout.Descendents().OfType<LayoutContent>()
                .Where(c => c.ContentId != null && c.Content != null)
                .GroupBy(c => c.ContentId).ToDictionary(g => g.Key, g => g.First().Content);

            var root = new LayoutRoot();
            var panel = xml.Element("RootPanel");
            if (panel != null)
            {
                root.RootPanel = (LayoutPanel)Read(panel, new LayoutPanel());
            }
            foreach (var hidden in xml.Element("Hidden")?.Elements("LayoutAnchorable") ?? Enumerable.Empty<XElement>())
            {
                root.Hidden.Add((LayoutAnchorable)Read(hidden, new LayoutAnchorable()));
            }

            foreach (var model in root.Descendents().OfType<LayoutContent>().ToList())
            {
                previous.TryGetValue(model.ContentId ?? "", out var content);
                var args = new LayoutSerializationCallbackEventArgs(model, content);
                LayoutSerializationCallback?.Invoke(this, args);
                if (args.Cancel)
                {
                    model.Parent?.RemoveChild(model);
                }
                else
                {
                    model.Content = args.Content;
                }
            }
            Manager.Layout = root;
        }

        private static XElement Write(ILayoutElement element, string name)
        {
            var xml = new XElement(name ?? element.GetType().Name);
            switch (element)
            {
                case LayoutPanel panel:
                    xml.SetAttributeValue("Orientation", panel.Orientation);
                    break;
                case LayoutAnchorablePaneGroup group:
                    xml.SetAttributeValue("Orientation", group.Orientation);
                    break;
                case LayoutAnchorablePane pane:
                    xml.SetAttributeValue("Name", pane.Name);
                    break;
                case LayoutContent content:
                    xml.SetAttributeValue("ContentId", content.ContentId);
                    xml.SetAttributeValue("Title", content.Title);
                    xml.SetAttributeValue("IsSelected", content.IsSelected);
                    xml.SetAttributeValue("IsActive", content.IsActive);
                    xml.SetAttributeValue("IsFloating", content.IsFloating);
                    xml.SetAttributeValue("CanClose", content.CanClose);
                    xml.SetAttributeValue("CanFloat", content.CanFloat);
                    xml.SetAttributeValue("FloatingLeft", content.FloatingLeft);
                    xml.SetAttributeValue("FloatingTop", content.FloatingTop);
                    xml.SetAttributeValue("FloatingWidth", content.FloatingWidth);
                    xml.SetAttributeValue("FloatingHeight", content.FloatingHeight);
                    xml.SetAttributeValue("PreviousContainerIndex", content.PreviousContainerIndex);
                    if (content is LayoutAnchorable anchorable)
                    {
                        xml.SetAttributeValue("CanHide", anchorable.CanHide);
                        xml.SetAttributeValue("CanAutoHide", anchorable.CanAutoHide);
                        xml.SetAttributeValue("AutoHideWidth", anchorable.AutoHideWidth);
                    }
                    break;
            }
            if (element is IDockSized sized)
            {
                xml.SetAttributeValue("DockWidth", lengths.ConvertToInvariantString(sized.DockWidth));
                xml.SetAttributeValue("DockHeight", lengths.ConvertToInvariantString(sized.DockHeight));
            }
            if (element is ILayoutContainer container)
            {
                xml.Add(container.Children.Select(c => Write(c, null)));
            }
            return xml;
        }

        private static ILayoutElement Read(XElement xml, ILayoutElement element)
        {
            string Text(string name) => (string)xml.Attribute(name);
            bool Flag(string name, bool otherwise) => xml.Attribute(name) == null ? otherwise : (bool)xml.Attribute(name);
            double Number(string name) => xml.Attribute(name) == null ? 0 : (double)xml.Attribute(name);
            Orientation Direction() => Text("Orientation") == nameof(Orientation.Vertical) ? Orientation.Vertical : Orientation.Horizontal;
            GridLength Length(string name) => Text(name) == null ? new GridLength(1, GridUnitType.Star)
                : (GridLength)lengths.ConvertFromInvariantString(Text(name));

            switch (element)
            {
                case LayoutPanel panel:
                    panel.Orientation = Direction();
                    break;
                case LayoutAnchorablePaneGroup group:
                    group.Orientation = Direction();
                    break;
                case LayoutAnchorablePane pane:
                    pane.Name = Text("Name");
                    break;
                case LayoutContent content:
                    content.ContentId = Text("ContentId");
                    content.Title = Text("Title");
                    content.IsSelected = Flag("IsSelected", false);
                    content.IsActive = Flag("IsActive", false);
                    content.IsFloating = Flag("IsFloating", false);
                    content.CanClose = Flag("CanClose", true);
                    content.CanFloat = Flag("CanFloat", true);
                    content.FloatingLeft = Number("FloatingLeft");
                    content.FloatingTop = Number("FloatingTop");
                    content.FloatingWidth = Number("FloatingWidth");
                    content.FloatingHeight = Number("FloatingHeight");
                    content.PreviousContainerIndex = xml.Attribute("PreviousContainerIndex") == null ? -1 : (int)xml.Attribute("PreviousContainerIndex");
                    if (content is LayoutAnchorable anchorable)
                    {
                        anchorable.CanHide = Flag("CanHide", true);
                        anchorable.CanAutoHide = Flag("CanAutoHide", true);
                        anchorable.AutoHideWidth = Number("AutoHideWidth");
                    }
                    break;
            }
            switch (element)
            {
                case LayoutPanel panel:
                    Size(panel);
                    Fill(panel.Children);
                    break;
                case LayoutAnchorablePaneGroup group:
                    Size(group);
                    Fill(group.Children);
                    break;
                case LayoutAnchorablePane pane:
                    Size(pane);
                    Fill(pane.Children);
                    break;
                case LayoutDocumentPane pane:
                    Size(pane);
                    Fill(pane.Children);
                    break;
            }
            return element;

            void Size<T>(LayoutPositionableGroup<T> group) where T : class, ILayoutElement
            {
                group.DockWidth = Length("DockWidth");
                group.DockHeight = Length("DockHeight");
            }

            void Fill<T>(ICollection<T> children) where T : class, ILayoutElement
            {
                foreach (var child in xml.Elements())
                {
                    if (Create(child.Name.LocalName) is T made)
                    {
                        children.Add((T)Read(child, made));
                    }
                }
            }
        }

        private static ILayoutElement Create(string name)
        {
            switch (name)
            {
                case nameof(LayoutPanel): return new LayoutPanel();
                case nameof(LayoutAnchorablePaneGroup): return new LayoutAnchorablePaneGroup();
                case nameof(LayoutAnchorablePane): return new LayoutAnchorablePane();
                case nameof(LayoutDocumentPane): return new LayoutDocumentPane();
                case nameof(LayoutAnchorable): return new LayoutAnchorable();
                case nameof(LayoutDocument): return new LayoutDocument();
                default: return null;
            }
        }
    }
}
