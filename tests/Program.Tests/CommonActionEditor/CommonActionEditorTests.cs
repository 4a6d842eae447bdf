/*
 * Tests the common-action model and form against copies of an action file and a custom-action file
 * in a fresh temporary directory. The default-action file is read in place from the Data folder
 * and is never written. xUnit builds a new instance for each test, so the constructor and Dispose
 * give every test its own files. Some tests drive CommonActionModel directly. Others drive
 * CommonActionForm through reflection on its private fields and handlers, setting the state a
 * mouse or dialog would leave and then calling the handler.
 */
namespace Program.Tests.CommonActionEditor
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;
    using System.Reflection;
    using System.Windows.Forms;
    using global::CommonActionEditor;
    using SapsCommonResources;
    using Xunit;
    using static global::CommonActionEditor.CommonActionModel;

    public class CommonActionEditorTests : IDisposable
    {
        private static readonly string Data = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Data", "CommonActionEditor");
        private static readonly string DefaultFile = Path.Combine(Data, "ZalrevelDefaultAction.defaultaction");
        /// <summary>
        /// A GUID in the name keeps test instances, and repeated runs, from sharing or overwriting
        /// each other's files.
        /// </summary>
        private readonly string dir = Path.Combine(Path.GetTempPath(), "CommonActionEditor-" + Guid.NewGuid().ToString("N"));
        private readonly string userFile;
        private readonly string customFile;

        public CommonActionEditorTests()
        {
            Directory.CreateDirectory(dir);
            userFile = Path.Combine(dir, "Stan.abc");
            customFile = Path.Combine(dir, "ZalrevelCustomAction.customaction");
            File.Copy(Path.Combine(Data, "Stan.abc"), userFile);
            File.Copy(Path.Combine(Data, "ZalrevelCustomAction.customaction"), customFile);
        }

        public void Dispose()
        {
            // Recursive delete, because Save rewrites files inside the directory.
            Directory.Delete(dir, true);
        }

        /// <summary>
        /// The optional model lets a test load the files into the model a form already owns, so the
        /// form and the test see the same lists. LoadFiles returns false for these files;
        /// AnUnknownTagIsMarkedInvalid shows it returns true when a tag is not recognised.
        /// </summary>
        private CommonActionModel Load(CommonActionModel model = null)
        {
            model = model ?? new CommonActionModel();
            Assert.False(model.LoadFiles(DefaultFile, userFile, customFile));
            return model;
        }

        private static List<string> Titles(CommonActionModel model, DstListType list)
        {
            return model.GetDstList(list).Select(i => i.Title).ToList();
        }

        [Fact]
        public void EditedListsSaveAndLoadAgainAsTheyWere()
        {
            CommonActionModel model = Load();
            Assert.Contains("Epinephrine, Bolus", Titles(model, DstListType.ABC));
            Assert.Equal(new[] { "Call for help", "Talk to relatives" }, model.GetSrcList(SrcListType.CustomActions).Select(i => i.Title));

            // AddAction puts the item in ABC, and AddActionToOtherList also puts it into the other
            // list.
            model.AddAction(DstListType.ABC, new CommonActionItem("Insert OPA"));
            model.AddActionToOtherList(DstListType.ABC, new CommonActionItem("Insert OPA"));
            model.AddAction(DstListType.One23, new CommonActionItem("SALBUTAMOL, SPRAY"));
            // RemoveAction returns true here because the item was in the list.
            Assert.True(model.RemoveAction(DstListType.ABC, new CommonActionItem("Give oxygen")));
            // The new custom action is also placed in the User list, so it is saved in both files.
            model.AddCustomAction(new CommonActionItem("Check wound"));
            model.RemoveCustomAction(new CommonActionItem("Talk to relatives"));
            model.AddAction(DstListType.User, new CommonActionItem("Check wound"));
            model.Save(userFile, customFile);

            // A new model read from the saved files must give the same titles in every destination
            // list.
            CommonActionModel again = Load();
            foreach (DstListType list in new[] { DstListType.ABC, DstListType.One23, DstListType.User })
                Assert.Equal(Titles(model, list), Titles(again, list));
            Assert.Contains("Salbutamol, Inhaler", Titles(again, DstListType.One23));
            Assert.DoesNotContain("Give oxygen", Titles(again, DstListType.ABC));
            // The added custom action comes after the remaining one, and the removed one is gone.
            Assert.Equal(new[] { "Call for help", "Check wound" }, again.GetSrcList(SrcListType.CustomActions).Select(i => i.Title));
        }

        [Fact]
        public void ItemsWithTheSameKeyAreTheSameEvent()
        {
            CommonActionModel model = Load();
            int count = model.GetDstList(DstListType.ABC).Count;

            // The key is already in ABC, so adding a new item with that key leaves the count
            // unchanged.
            model.AddAction(DstListType.ABC, new CommonActionItem("Check airway"));
            Assert.Equal(count, model.GetDstList(DstListType.ABC).Count);
            // FilterOutExistingActions keeps only the items whose keys are not yet in the list. Of
            // the two passed, only "Insert OPA" remains.
            Assert.Equal(new[] { "Insert OPA" }, model.FilterOutExistingActions(DstListType.ABC,
                new List<CommonActionItem> { new CommonActionItem("Check airway"), new CommonActionItem("Insert OPA") }).Select(i => i.Key));
            // Removal works with a separate instance that has the same key, so items are matched
            // by key.
            Assert.True(model.RemoveAction(DstListType.ABC, new CommonActionItem("Check airway")));
            Assert.DoesNotContain("Check airway", Titles(model, DstListType.ABC));
        }

        [Fact]
        public void SynchronizationFindsTheEventsOfOneListOnly()
        {
            CommonActionModel model = Load();

            // Returns the report lines, with the events found only in the 123 list and only in the
            // ABC list as out parameters.
            List<string> lines = model.GetSynchronizationDifferences(out var extraIn123, out var extraInABC);

            Assert.Equal(new[] { "Check temperature" }, extraIn123.Select(e => e.getTag()));
            Assert.Equal(new[] { "Check pupils" }, extraInABC.Select(e => e.getTag()));
            // Report layout: the ABC section comes first, each event is indented three spaces, and
            // a blank line separates the sections.
            Assert.Equal(new[] { "Exist in ABC-list only:", "   Check pupils", "", "Exist in 123-list only:", "   Check temperature" }, lines);

            // Making ABC match the 123 list, by adding its missing event and removing its extra
            // one, leaves both difference lists empty.
            model.AddAction(DstListType.ABC, new CommonActionItem("Check temperature"));
            model.RemoveAction(DstListType.ABC, new CommonActionItem("Check pupils"));
            model.GetSynchronizationDifferences(out extraIn123, out extraInABC);
            Assert.Empty(extraIn123);
            Assert.Empty(extraInABC);
        }

        [Fact]
        public void AnUnknownTagIsMarkedInvalid()
        {
            // Overwrites the copied action file with one ABC category "A" that holds one known tag
            // and one unknown tag.
            File.WriteAllText(userFile, "<Action><ABCAction><Category name=\"A\"><Event tag=\"Check airway\" route=\"\" />" +
                "<Event tag=\"Juggle\" route=\"\" /></Category></ABCAction></Action>");

            CommonActionModel model = new CommonActionModel();
            Assert.True(model.LoadFiles(DefaultFile, userFile, customFile));

            // Keys come group first, then items. The unknown tag keeps its name, followed by a
            // space and the translated "InvalidTag" text.
            Assert.Equal(new[] { "A", "Check airway", "Juggle " + Translator.resNoTranslate("InvalidTag") },
                model.GetDstList(DstListType.ABC).Select(i => i.Key));
        }

        [Fact]
        public void ADrugDroppedOnTheListKeepsItsRoute()
        {
            // The form is disposed at the end of the using block, so the model is saved inside it.
            using (CommonActionForm form = new CommonActionForm(""))
            {
                CommonActionModel model = Load((CommonActionModel)Field(form, "model"));
                // The list-type combos are filled first; selecting Drugs then fills srcList with
                // the drug items searched below.
                form.LoadDstListType();
                form.LoadSrcListType();
                ((ComboBox)Field(form, "srcListType")).SelectedIndex = (int)SrcListType.Drugs;
                ListBox srcList = (ListBox)Field(form, "srcList");

                // Adenosine has one route: the drop adds it at once
                Drop(form, srcList.Items.Cast<CommonActionItem>().First(i => i.Key == "ADENOSINE"));
                // Salbutamol has two: the drop shows the route menu, whose choice adds it
                Drop(form, srcList.Items.Cast<CommonActionItem>().First(i => i.Key == "SALBUTAMOL"));
                ContextMenuStrip routes = (ContextMenuStrip)Field(form, "SelectRouteMenu");
                ToolStripItem inhaler = routes.Items.Cast<ToolStripItem>().First(i => i.Text == "Inhaler");
                // Calls the menu handler directly with the "Inhaler" item, as a click on that
                // route would.
                Invoke(form, "SelectRouteMenu_ItemClicked", routes, new ToolStripItemClickedEventArgs(inhaler));

                model.Save(userFile, customFile);
            }

            // Titles joining name and route, such as "Adenosine, Bolus", show that each drop
            // stored its route.
            List<string> abc = Titles(Load(), DstListType.ABC);
            Assert.Contains("Adenosine, Bolus", abc);
            Assert.Contains("Salbutamol, Inhaler", abc);
        }

        [Fact]
        public void AnAddedGroupTakesItsPlaceInTheListsOrder()
        {
            CommonActionModel model = Load();
            // In both lists the item falls in group X, which ends up after M. Groups take each
            // list's fixed order, not the order in which they were added.
            model.AddAction(DstListType.ABC, new CommonActionItem("Transfer to hospital"));
            model.AddAction(DstListType.One23, new CommonActionItem("Transfer to hospital"));
            Assert.Equal(new[] { "A", "B", "C", "D", "M", "X" }, model.CurrentGroups[(int)DstListType.ABC].Select(g => g.Key));
            Assert.Equal(new[] { "1", "2", "3", "M", "X" }, model.CurrentGroups[(int)DstListType.One23].Select(g => g.Key));

            // After the list is cleared, only the groups of the added items come back: A and C,
            // with no B.
            model.ClearCurrent((int)DstListType.ABC);
            model.AddAction(DstListType.ABC, new CommonActionItem("Check airway"));
            model.AddAction(DstListType.ABC, new CommonActionItem("Check pulse"));
            Assert.Equal(new[] { "A", "C" }, model.CurrentGroups[(int)DstListType.ABC].Select(g => g.Key));

            model.ClearCurrent((int)DstListType.ABC);
            // Adding in the order C, D, A still gives groups A, C, D.
            model.AddAction(DstListType.ABC, new CommonActionItem("Check pulse"));
            model.AddAction(DstListType.ABC, new CommonActionItem("Check pupils"));
            model.AddAction(DstListType.ABC, new CommonActionItem("Check airway"));
            Assert.Equal(new[] { "A", "C", "D" }, model.CurrentGroups[(int)DstListType.ABC].Select(g => g.Key));
        }

        [Fact]
        public void ANewGroupBeforeAnEventTakesTheEventsFromThereOn()
        {
            using (CommonActionForm form = new CommonActionForm(""))
            {
                CommonActionModel model = Load((CommonActionModel)Field(form, "model"));
                form.LoadDstListType();
                form.ReloadDstList();
                ListBox dstList = (ListBox)Field(form, "dstList");
                // The new group is inserted before the selected item, "Head tilt chin lift".
                dstList.SelectedIndex = dstList.Items.Cast<CommonActionItem>().ToList().FindIndex(i => i.Key == "Head tilt chin lift");

                // the new group dialog is answered with group "E" once it shows
                var answer = new Timer { Interval = 50 };
                // The dialog is modal. A Windows Forms timer still ticks inside the modal message
                // loop, so it can find and answer the open dialog.
                answer.Tick += (s, e) =>
                {
                    foreach (NewGroupDialog dialog in Application.OpenForms.OfType<NewGroupDialog>().ToList())
                    {
                        // Stops before answering so the dialog is answered only once.
                        answer.Stop();
                        ListBox groups = (ListBox)typeof(NewGroupDialog).GetField("groups", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(dialog);
                        groups.SelectedItem = groups.Items.Cast<CommonActionItem>().First(g => g.Key == "E");
                        // Setting DialogResult closes the modal dialog, and newGroupBtn_Click then
                        // returns.
                        dialog.DialogResult = DialogResult.OK;
                    }
                };
                answer.Start();
                Invoke(form, "newGroupBtn_Click", null, EventArgs.Empty);
                model.Save(userFile, customFile);
            }

            CommonActionModel again = Load();
            // E sits right after A. Group A keeps the items before the selection, and E holds
            // "Head tilt chin lift" as its only item.
            Assert.Equal(new[] { "A", "E", "B", "C", "D", "M" }, again.CurrentGroups[(int)DstListType.ABC].Select(g => g.Key));
            Assert.Equal(new[] { "Check airway" }, again.CurrentActions[(int)DstListType.ABC][0].Select(i => i.Key));
            Assert.Equal(new[] { "Head tilt chin lift" }, again.CurrentActions[(int)DstListType.ABC][1].Select(i => i.Key));
        }

        private static void Drop(CommonActionForm form, CommonActionItem item)
        {
            // Sets the private indices a drag would leave: the dragged item's position in srcList,
            // and -1 as the drop index.
            typeof(CommonActionForm).GetField("indexOfItemUnderMouseToCopy", BindingFlags.Instance | BindingFlags.NonPublic)
                .SetValue(form, ((ListBox)Field(form, "srcList")).Items.IndexOf(item));
            typeof(CommonActionForm).GetField("indexOfItemUnderMouseToDrop", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(form, -1);
            // Calls the drop handler with the item wrapped in a DataObject and Copy as both the
            // allowed and the chosen effect.
            Invoke(form, "dstList_DragDrop", Field(form, "dstList"),
                new DragEventArgs(new DataObject(item), 0, 0, 0, DragDropEffects.Copy, DragDropEffects.Copy));
        }

        /// <summary>
        /// Reads a private instance field by name. If the field is renamed, GetField returns null
        /// and the call throws.
        /// </summary>
        private static object Field(CommonActionForm form, string name)
        {
            return typeof(CommonActionForm).GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(form);
        }

        private static void Invoke(CommonActionForm form, string method, params object[] args)
        {
            typeof(CommonActionForm).GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(form, args);
        }
    }
}
