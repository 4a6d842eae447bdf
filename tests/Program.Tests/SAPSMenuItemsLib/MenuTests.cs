/*
 * Exercises the menu library end to end. Context menus are saved to XML files in a fresh temp
 * folder through SapsMenuSerialization and loaded back by name, with item types, categories,
 * parameters, connection settings and a nested drop-down compared afterwards. Other tests cover a
 * memento's component-name rule, how an automatic menu is sorted and grouped by category, and
 * whether the renderer paints the heading balloon into a bitmap. The last test reaches private
 * renderer methods through reflection to confirm that every category with a picture name has an
 * image for one to six items.
 */
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using ElteNo;
using SAPSMenuItemsLib;
using Xunit;

namespace Program.Tests.SAPSMenuItemsLib
{
    public class MenuTests
    {
        private static SAPSToolStripMenuItemBase Item(string text, ItemCategory category, string parameter)
        {
            return new SAPSToolStripMenuItemBase { Text = text, Category = category, ParameterName = parameter, Name = text };
        }

        private static SapsMenuSerialization Serialization(string folder)
        {
            // The folder must exist before saving, and the constructor is given the path with a
            // trailing separator.
            Directory.CreateDirectory(folder);
            return new SapsMenuSerialization(folder + Path.DirectorySeparatorChar, new XmlFileSerializer<List<MenuItemMemento>>());
        }

        [Fact]
        public void MenuSurvivesSaveAndLoad()
        {
            var folder = Path.Combine(Path.GetTempPath(), "menus-" + Path.GetRandomFileName());
            var serialization = Serialization(folder);

            // The drop-down has its own Name and is attached to the parent item, so the round trip
            // must restore it nested under that item.
            var sub = new ContextMenuStrip { Name = "SubMenu" };
            sub.Items.Add(Item("Sub item", ItemCategory.Drug, "SubParam"));
            var parent = Item("Parent", ItemCategory.Drug, "ParentParam");
            parent.DropDown = sub;
            var local = Item("Local", ItemCategory.Check, "LocalParam");
            local.DocConnectionType = ConnectionType.Local;
            local.DocComponentName = "Monitor";

            var menu = new ContextMenuStrip { Name = "MainMenu" };
            menu.Items.Add(new SAPSHeadingMenuItem { Text = "Heading" });
            menu.Items.Add(local);
            menu.Items.Add(new ToolStripSeparator());
            menu.Items.Add(parent);

            serialization.serializeMenu(menu);

            var loaded = new ContextMenuStrip();
            // Loads by the name given to the saved menu, "MainMenu", into a new strip passed by
            // reference.
            serialization.deserializeMenu(ref loaded, "MainMenu", false);

            // All four items must return in their original order, including the heading and the
            // separator.
            Assert.Equal(4, loaded.Items.Count);
            Assert.IsType<SAPSHeadingMenuItem>(loaded.Items[0]);
            Assert.Equal("Heading", loaded.Items[0].Text);
            var loadedLocal = Assert.IsType<SAPSToolStripMenuItemBase>(loaded.Items[1]);
            Assert.Equal(ItemCategory.Check, loadedLocal.Category);
            Assert.Equal("LocalParam", loadedLocal.ParameterName);
            Assert.Equal(ConnectionType.Local, loadedLocal.DocConnectionType);
            Assert.Equal("Monitor", loadedLocal.DocComponentName);
            Assert.IsType<ToolStripSeparator>(loaded.Items[2]);
            var loadedParent = Assert.IsType<SAPSToolStripMenuItemBase>(loaded.Items[3]);
            Assert.Equal("Sub item", loadedParent.DropDown.Items.Cast<ToolStripItem>().Single().Text);
            Assert.Equal(ItemCategory.Drug, ((SAPSToolStripMenuItemBase)loadedParent.DropDown.Items[0]).Category);
        }

        [Fact]
        public void ServerItemsAlwaysNameTheServer()
        {
            var memento = new MenuItemMemento { DocConnectionType = ConnectionType.Server, DocComponentName = "Monitor" };
            // DocComponentName was set to "Monitor", yet for a Server connection the memento must
            // report "Server".
            Assert.Equal("Server", memento.DocComponentName);
        }

        [Fact]
        public void AutoMenuIsSortedAndGroupedByCategory()
        {
            var serialization = Serialization(Path.Combine(Path.GetTempPath(), "menus-" + Path.GetRandomFileName()));
            var mementos = new List<MenuItemMemento>
            {
                new MenuItemMemento { Text = "Morphine", Category = ItemCategory.Drug },
                new MenuItemMemento { Text = "Pulse", Category = ItemCategory.Check },
                new MenuItemMemento { Text = "Adrenaline", Category = ItemCategory.Drug },
                new MenuItemMemento { Text = "Not listed", Category = ItemCategory.Other },
                new MenuItemMemento { Text = "Airway", Category = ItemCategory.Check },
            };

            var strip = new ContextMenuStrip();
            serialization.CreateDeserializedAutoMenu(ref strip, mementos);

            var texts = strip.Items.Cast<ToolStripItem>().Select(i => i is ToolStripSeparator ? "-" : i.Text).ToArray();
            // Expected trace: the Check items Airway and Pulse sorted by text, then a separator,
            // then the Drug items Adrenaline and Morphine sorted, then another separator. The
            // Other item "Not listed" is left out.
            Assert.Equal(new[] { "Airway", "Pulse", "-", "Adrenaline", "Morphine", "-" }, texts);
        }

        [Fact]
        public void RendererDrawsTheHeadingBalloon()
        {
            var renderer = new SAPSMenuRenderer();
            var strip = new ContextMenuStrip { Renderer = renderer, MinimumSize = new Size(200, 0) };
            strip.Items.Add(new SAPSHeadingMenuItem { Text = "Heading" });
            strip.Items.Add(Item("Pulse", ItemCategory.Check, "Pulse"));
            // Showing the strip lays out its items, so the heading has real Width and Height
            // values to measure against.
            strip.Show(new Point(0, 0));

            using (var bitmap = new Bitmap(400, 400))
            using (var graphics = Graphics.FromImage(bitmap))
            {
                // Paints only the strip background into the off-screen bitmap; the pixel checks
                // below read that bitmap.
                renderer.DrawToolStripBackground(new ToolStripRenderEventArgs(graphics, strip));

                var heading = strip.Items[0];
                // The heading item must be tall enough for the balloon, the arrow above it and the
                // margin below it.
                Assert.True(heading.Height >= SAPSMenuRenderer.headingHeight + renderer.ArrowHeight + SAPSMenuRenderer.headingToMenuMargin);
                var balloon = Color.LightGray.ToArgb();
                int inside = 0;
                // Counts LightGray pixels inside the balloon body, staying 10 pixels in from the
                // sides and 3 pixels clear of the arrow band and the bottom margin.
                for (int x = 10; x < heading.Width - 10; x++)
                {
                    for (int y = renderer.ArrowHeight + 3; y < heading.Height - SAPSMenuRenderer.headingToMenuMargin - 3; y++)
                    {
                        if (bitmap.GetPixel(x, y).ToArgb() == balloon)
                        {
                            inside++;
                        }
                    }
                }
                Assert.True(inside > 100, "balloon pixels: " + inside);
                // The pixel at the middle of the top row, inside the arrow band, must not have the
                // balloon colour.
                Assert.NotEqual(balloon, bitmap.GetPixel(heading.Width / 2, 2).ToArgb());
            }
            strip.Close();
        }

        [Fact]
        public void EveryCategoryHasItsPictureForEachItemCount()
        {
            var renderer = new SAPSMenuRenderer();
            // Both helpers are private instance methods, so they can only be reached through
            // reflection.
            var flags = System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic;
            var toName = typeof(SAPSMenuRenderer).GetMethod("ItemCategoryToImageName", flags);
            var byName = typeof(SAPSMenuRenderer).GetMethod("getImageByName", flags);
            foreach (ItemCategory category in System.Enum.GetValues(typeof(ItemCategory)))
            {
                var name = (string)toName.Invoke(renderer, new object[] { category });
                // An empty picture name means the category has no picture, so the loop is skipped;
                // otherwise the counts 1 to 6 are checked.
                for (int items = 1; name != "" && items <= 6; items++)
                {
                    Assert.True(byName.Invoke(renderer, new object[] { name, items }) is Image, name + " " + items);
                }
            }
        }
    }
}
