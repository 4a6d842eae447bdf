/*
 * Saves context menus to files and rebuilds them, one file per strip named after the strip or its
 * submenu, through an IFileSerializer of memento lists. The constructors fix menuPath once,
 * preferring a subfolder named after the current UI culture. deserializeMenu and serializeMenu
 * walk a strip and its submenus recursively; appendDeserializedAutoMenu merges a menu file into an
 * accumulated list, which CreateDeserializedAutoMenu then sorts by category and turns into items.
 * The List search predicates read two static fields, so every instance shares them and they must
 * be set just before each search.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using SAPSMenuItemsLib;
using System.IO;
using System.Threading;

namespace ElteNo
{
    public class SapsMenuSerialization
    {
        private readonly IFileSerializer<List<MenuItemMemento>> serializer;
        /// <summary>
        /// Read by MatchCategory and MatchParameterName, which the List searches call with only the
        /// element.
        /// </summary>
        private static ItemCategory currentCategory;
        private static string currentParameterName;

        private string menuPath = string.Empty;

        public SapsMenuSerialization()
        {
            // First tries a menus folder beside the startup folder's parent (a startup folder
            // app\bin gives app\menus\), then falls back to one in the executable's own folder.
            string exePath = Path.GetDirectoryName(Application.StartupPath) + Path.DirectorySeparatorChar + "menus" +
                             Path.DirectorySeparatorChar;
            if (!Directory.Exists(exePath))
            {
                exePath = Path.GetDirectoryName(Application.ExecutablePath) + Path.DirectorySeparatorChar + "menus" +
                          Path.DirectorySeparatorChar;
            }

            VerifyAndUpdateMenuPathWithCultureInfo(exePath);

            serializer = new XmlFileSerializer<List<MenuItemMemento>>();
        }

        public SapsMenuSerialization(string path, IFileSerializer<List<MenuItemMemento>> serializer)
        {
            VerifyAndUpdateMenuPathWithCultureInfo(path);

            this.serializer = serializer;
        }

        /// <summary>
        /// A missing folder only raises a message box; the path is still kept, and later file
        /// access fails there.
        /// </summary>
        private void VerifyAndUpdateMenuPathWithCultureInfo(string menuFilePath)
        {
            menuPath = menuFilePath;
            if (!Directory.Exists(menuPath))
            {
                MessageBox.Show("Couldn't find " + menuPath);
            }

            var englishCultureInfo = CultureInfo.CreateSpecificCulture("en-US");

            // For any UI culture other than en-US, a subfolder named after it (such as de-DE)
            // replaces the base path if it exists; otherwise the base files are used.
            if (Thread.CurrentThread.CurrentUICulture.Name != englishCultureInfo.Name)
            {
                var currentCI = CultureInfo.CurrentUICulture.Name;
                if (Directory.Exists(menuPath + currentCI + Path.DirectorySeparatorChar))
                {
                    menuPath = menuPath + currentCI +
                                         Path.DirectorySeparatorChar;
                }
            }
        }

        public void appendDeserializedAutoMenu(ref List<MenuItemMemento> allMementoList, string name)
        {
            var mementoList = serializer.Deserialize(this.menuPath + name + this.serializer.FileExtension);
            // An empty target takes the whole file unchanged, separators and duplicates included.
            if (allMementoList.Count == 0)
            {
                allMementoList.AddRange(mementoList);
                return;
            }

            foreach (var memento in mementoList)
            {
                // Separators are always appended at the end, even after items inserted mid-list.
                if (memento.IsSeparator)
                {
                    allMementoList.Add(memento);
                }
                else
                {
                    currentParameterName = memento.ParameterName;
                    // An item whose non-empty ParameterName already appears is skipped; items with
                    // an empty name never match and are always added.
                    var index = allMementoList.FindIndex(MatchParameterName);

                    if (index <= -1)
                    {
                        currentCategory = memento.Category;
                        // A new item goes right after the last entry of its category, so a Drug
                        // item lands after the last Drug; with no such entry it starts a new group
                        // at the end behind a separator.
                        index = allMementoList.FindLastIndex(MatchCategory);
                        if (index > -1)
                        {
                            allMementoList.Insert(index + 1, memento);
                        }
                        else
                        {
                            var separatorMemento = new MenuItemMemento();
                            separatorMemento.IsSeparator = true;
                            allMementoList.Add(separatorMemento);
                            allMementoList.Add(memento);
                        }
                    }
                }
            }
        }

        private static bool MatchCategory(MenuItemMemento memento)
        {
            if (memento.Category == currentCategory)
            {
                return true;
            }

            return false;
        }

        private static bool MatchParameterName(MenuItemMemento memento)
        {
            if (memento.ParameterName == "")
            {
                return false;
            }

            if (memento.ParameterName == currentParameterName)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Culture-sensitive comparison of Text; a null Text on the first item throws.
        /// </summary>
        private static int CompareMemento(MenuItemMemento memento1, MenuItemMemento memento2)
        {
            return memento1.Text.CompareTo(memento2.Text);
        }

        /// <summary>
        /// Appends the category's items sorted by Text, followed by one visible separator; an empty
        /// category adds nothing, not even the separator. List.Sort is not stable, so items with
        /// equal texts may swap.
        /// </summary>
        private void addCategory(ref List<MenuItemMemento> newMementoList, List<MenuItemMemento> mementoList,
            ItemCategory category)
        {
            currentCategory = category;
            var tempMementoList = mementoList.FindAll(MatchCategory);

            if (tempMementoList.Count == 0)
            {
                return;
            }

            tempMementoList.Sort(CompareMemento);
            newMementoList.AddRange(tempMementoList);

            var separatorMemento = new MenuItemMemento();
            separatorMemento.IsSeparator = true;
            separatorMemento.Visible = true;

            newMementoList.Add(separatorMemento);
        }

        /// <summary>
        /// Rebuilds the list in a fixed category order and drops entries in any other category,
        /// including the input's own separators and headings unless they carry one of these
        /// categories.
        /// </summary>
        private List<MenuItemMemento> sortMementoList(List<MenuItemMemento> mementoList)
        {
            var newList = new List<MenuItemMemento>();

            addCategory(ref newList, mementoList, ItemCategory.Check);
            addCategory(ref newList, mementoList, ItemCategory.Drug);
            addCategory(ref newList, mementoList, ItemCategory.Intubate);
            addCategory(ref newList, mementoList, ItemCategory.Treatment);
            addCategory(ref newList, mementoList, ItemCategory.Blood);
            addCategory(ref newList, mementoList, ItemCategory.Transfer);

            return newList;
        }

        public void CreateDeserializedAutoMenu(ref ContextMenuStrip menuStrip, List<MenuItemMemento> mementoList)
        {
            // After sorting, separators come only from addCategory, and the items receive no
            // submenus.
            mementoList = sortMementoList(mementoList);
            foreach (var memento in mementoList)
            {
                ToolStripItem item;
                if (memento.IsSeparator)
                {
                    item = new ToolStripSeparator();
                    menuStrip.Items.Add(item);
                }
                else if (memento.IsHeading)
                {
                    item = new SAPSHeadingMenuItem();
                    item.Text = memento.Text;
                    item.Font = memento.Font;
                    menuStrip.Items.Add(item);
                }
                else
                {
                    item = new SAPSToolStripMenuItemBase();
                    ((SAPSToolStripMenuItemBase)item).SetMemento(memento);
                    menuStrip.Items.Add(item);
                }
            }
        }

        public void deserializeMenu(ref ContextMenuStrip menuStrip, string name, bool noAutos)
        {
            var mementoList = serializer.Deserialize(this.menuPath + name + this.serializer.FileExtension);
            foreach (MenuItemMemento memento in mementoList)
            {
                ToolStripItem item;
                if (memento.IsSeparator)
                {
                    item = new ToolStripSeparator();
                    menuStrip.Items.Add(item);
                }
                else if (memento.IsHeading)
                {
                    item = new SAPSHeadingMenuItem();
                    item.Text = memento.Text;
                    item.Font = memento.Font;
                    menuStrip.Items.Add(item);
                }
                else if (!(memento.IsAutoParent & noAutos) || memento.Category != ItemCategory.Automatic)
                {
                    // Reached unless the entry is a submenu parent in the Automatic category while
                    // noAutos is set; plain Automatic items stay.
                    item = new SAPSToolStripMenuItemBase();
                    ((SAPSToolStripMenuItemBase)item).SetMemento(memento);
                    menuStrip.Items.Add(item);
                    if (memento.IsAutoParent)
                    {
                        // Given the outer test, this holds for every submenu parent that reaches
                        // it, so each added parent gets its submenu.
                        if (!noAutos || memento.Category != ItemCategory.Automatic)
                        {
                            ContextMenuStrip subMenu = new ContextMenuStrip();
                            subMenu.Name = memento.AutoMenuName;
                            // Loads the submenu from the file named by AutoMenuName and passes
                            // noAutos down to every level.
                            deserializeMenu(ref subMenu, memento.AutoMenuName, noAutos);
                            ((SAPSToolStripMenuItemBase)item).DropDown = subMenu;
                            subMenu.OwnerItem = (SAPSToolStripMenuItemBase)item;
                        }
                    }
                }
            }
        }

        public void serializeMenu(ContextMenuStrip strip)
        {
            List<MenuItemMemento> mementoList = new List<MenuItemMemento>();
            foreach (ToolStripItem item in strip.Items)
            {
                MenuItemMemento memento = new MenuItemMemento();
                // Headings keep only the heading flag, text, visibility and font; items of any
                // other type are saved as blank mementos.
                if (item is SAPSHeadingMenuItem)
                {
                    memento.IsHeading = true;
                    memento.Text = item.Text;
                    memento.Visible = item.Visible;
                    memento.Font = item.Font;
                }
                else if (item is SAPSToolStripMenuItemBase)
                {
                    memento = ((SAPSToolStripMenuItemBase)item).CreateMemento();
                    if (memento.IsAutoParent)
                    {
                        // Writes the submenu to its own file first; the cast needs the drop-down
                        // to be a ContextMenuStrip, as deserializeMenu assigns.
                        serializeMenu((ContextMenuStrip)((SAPSToolStripMenuItemBase)item).DropDown);
                    }
                }
                else if (item is ToolStripSeparator)
                {
                    memento.IsSeparator = true;
                    memento.Visible = item.Visible;
                }

                mementoList.Add(memento);
            }

            // The folder is created if missing, and the file for this strip's Name is written
            // over.
            Directory.CreateDirectory(menuPath);
            serializer.Serialize(this.menuPath + strip.Name + this.serializer.FileExtension, mementoList);
        }
    }
}
