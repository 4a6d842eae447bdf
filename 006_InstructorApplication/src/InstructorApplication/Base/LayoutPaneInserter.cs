/*
 * Repairs a docking layout so that panes it does not place still get a container.
 * GetPaneLookupList gathers the pane content IDs to look for: four fixed circulation and fluids
 * names, the theme control pane, and each plugin's ContentId. InsertMissingPlugins puts each
 * hidden, unplaced plugin into the container that holds the theme control pane.
 * InsertCirculationFluids swaps between the single CirculationFluids pane and the Fluids,
 * Convulsions and CirculationBleeding trio, depending on what the parent supports, and hides
 * Convulsions or Fluids when the simulator lacks them. Both insert methods read containerMap,
 * keyed by content ID.
 */
using InstructorApplication.Libs;
using ElteNoPublic.Tools;
using System.Collections.Generic;
using Xceed.Wpf.AvalonDock;
using Xceed.Wpf.AvalonDock.Layout;
using Xceed.Wpf.AvalonDock.Layout.Serialization;

namespace InstructorApplication.Base
{
    internal static class LayoutPaneInserter
    {
        /// <summary>
        /// Fixed IDs come first, then plugin IDs in the order the plugin manager yields them;
        /// duplicates are kept.
        /// </summary>
        public static List<string> GetPaneLookupList()
        {
            IPluginManager pluginManager = PluginServicesProvider.PluginManager;

            var paneLookupList = new List<string> { "Convulsions", "Fluids", "CirculationFluids", "CirculationBleeding", ThemeControlPane.PANE_ID };
            foreach (var plugin in pluginManager.Plugins)
            {
                paneLookupList.Add(plugin.ContentId);
            }

            return paneLookupList;
        }
        public static void InsertMissingPlugins(ILayoutManagerParent parent, DockingManager dockingManager, Dictionary<string, ILayoutContainer> containerMap)
        {
            IPluginManager pluginManager = PluginServicesProvider.PluginManager;
            
            foreach (var plugin in pluginManager.Plugins)
            {
                // Only plugins that are not visible and have no container yet are handled; all
                // others are left as they are.
                if (!plugin.IsVisible && !containerMap.ContainsKey(plugin.ContentId))
                {
                    System.Console.WriteLine("Inserting plugin that lack placement: " + plugin.ContentId);


                    // The map must hold ThemeControlPane.PANE_ID, because the dictionary indexer
                    // throws KeyNotFoundException otherwise; if that container is not a
                    // LayoutAnchorablePane, the plugin is skipped.
                    if (containerMap[ThemeControlPane.PANE_ID] is LayoutAnchorablePane container)
                    {
                        // An existing LayoutContent with this ID anywhere in the layout is reused;
                        // a new LayoutAnchorable is created only when none is found.
                        var newPane = LayoutManager.GetLayoutContentByContentID(dockingManager.Layout.Descendents(), plugin.ContentId);
                        if(newPane == null)
                        {
                            System.Console.WriteLine("Creating layout item for plugin that lacks it : " + plugin.ContentId);
                            newPane = new LayoutAnchorable { ContentId = plugin.ContentId };
                        }

                        newPane.IsActive = false;
                        newPane.IsSelected = true;
                        newPane.NeedAttention = false;

                        // These bounds (100,100, 500 by 300) apply if the pane is later floated.
                        newPane.FloatingTop = 100;
                        newPane.FloatingLeft = 100;
                        newPane.FloatingWidth = 500;
                        newPane.FloatingHeight = 300;


                        // Index 0 puts the plugin first among the container's children.
                        container.InsertChildAt(0, newPane);
                    }
                }
            }
        }

        public static void InsertCirculationFluids(ILayoutManagerParent parent, DockingManager dockingManager, Dictionary<string, ILayoutContainer> containerMap)
        {
            // Each entry pairs the content ID being replaced with the IDs that go into its
            // container.
            var replacers = new List<(string, List<string>)>();

            // The two checks test opposite values of IsTripleCirculationPanesSupported, so at most
            // one replacer is added per call.
            if (parent.IsTripleCirculationPanesSupported() && containerMap.ContainsKey("CirculationFluids"))
            {
                Log.Info("Triple circular pane supported, but layout has CirculationFluidsPane. Replace with Fluids, Convulsions and Bleeding");
                replacers.Add(("CirculationFluids", new List<string> { "Fluids", "Convulsions", "CirculationBleeding" }));
            }

            if (!parent.IsTripleCirculationPanesSupported() && containerMap.ContainsKey("CirculationBleeding"))
            {
                Log.Info("Triple circular pane _not_ supported, but layout has CirculationBleedingPane. Replace with CirculationFluidsPane");
                replacers.Add(("CirculationBleeding", new List<string> { "CirculationFluids" }));
            }


            // Works as a set: only key presence is tested, and the bool value is never read.
            var knockedPanes = new Dictionary<string, bool>();



            if (!Panes.ConvulsionsPane.HasSimulatorConvulsions())
            {
                Log.Info("Hiding convulsions pane");
                knockedPanes["Convulsions"] = true;
            }

            if (!Panes.FluidsPane.HasSimulatorFluids())
            {
                Log.Info("Hiding fluids pane");
                knockedPanes["Fluids"] = true;
            }

            foreach ((var replacee, var newPanels) in replacers)
            {
                // New panes go into the container holding the replaced ID; a null entry is logged
                // below.
                var container = containerMap[replacee];
                // The index is incremented before use, so it is 1-based: Fluids gets 1,
                // Convulsions 2, CirculationBleeding 3.
                int newPanelIndex = 0;
                foreach (var newPanel in newPanels)
                {
                    newPanelIndex += 1;

                    // IDs that already have a container are not moved.
                    if (!containerMap.ContainsKey(newPanel))
                    {
                        // Unlike InsertMissingPlugins, nothing is created here, so an ID with no
                        // existing content is only logged.
                        var newPane = LayoutManager.GetLayoutContentByContentID(dockingManager.Layout.Descendents(), newPanel);

                        if (newPane != null)
                        {
                            newPane.IsActive = false;
                            newPane.IsSelected = true;
                            newPane.NeedAttention = false;

                            newPane.FloatingTop = 100;
                            newPane.FloatingLeft = 100;
                            newPane.FloatingWidth = 500;
                            newPane.FloatingHeight = 300;

                            
                            if (container != null)
                            {
                                // The pane is detached from its current parent before it is
                                // inserted elsewhere.
                                if (newPane.Parent != null)
                                {
                                    newPane.Parent.RemoveChild(newPane);
                                }

                                if (container is LayoutAnchorablePane cntr)
                                {
                                    // Siblings are deselected so the inserted pane, marked
                                    // selected above, is the selected tab.
                                    foreach (var c in cntr.Children)
                                    {
                                        c.IsSelected = false;
                                    }
                                    
                                    cntr.InsertChildAt(0, newPane);
                                }
                                else if(container is LayoutRoot root)
                                {
                                    // When the container is the root, the anchorable goes to the
                                    // hidden list and PreviousContainerIndex records its 1-based
                                    // position.
                                    if(newPane is LayoutAnchorable anchorable)
                                    {
                                        root.Hidden.Add(anchorable);
                                        newPane.PreviousContainerIndex = newPanelIndex;
                                    }
                                    else
                                    {
                                        NetDataLib.ClientWarningManager.get().addDataToLocalLog("Unable to find a LayoutAnchorablePane as parent for a replacer");
                                    }
                                }
                                else
                                {
                                    NetDataLib.ClientWarningManager.get().addDataToLocalLog("Unable to find a LayoutAnchorablePane as parent for a replacer");
                                }

                                // Knocked panes are hidden once placed; Hide runs only when the
                                // pane has a Root, and any exception is logged rather than
                                // rethrown.
                                if (knockedPanes.ContainsKey(newPanel))
                                {
                                    if (newPane is LayoutAnchorable a)
                                    {
                                        try
                                        {
                                            if (a.Root != null)
                                            {
                                                a.Hide();
                                            }
                                        }
                                        catch (System.Exception ex)
                                        {
                                            Log.Info(ex.ToString());
                                        }
                                    }
                                }
                            }
                            else
                            {
                                NetDataLib.ClientWarningManager.get().addDataToLocalLog("Unable to find a parent for replacer");
                            }

                            // Panes that are not knocked have their PaneBase content made visible;
                            // knocked panes are hidden again below.
                            if (!knockedPanes.ContainsKey(newPanel))
                            {
                                if (newPane.Content is PaneBase pane)
                                {
                                    pane.IsVisible = true;
                                }
                                else
                                {
                                    NetDataLib.ClientWarningManager.get().addDataToLocalLog("Null content in newPane");
                                }
                            }
                            else
                            {
                                // for the panes that doesn't appear at all, hide them inside the layout manager
                                if (newPane is LayoutAnchorable a && a.Root != null)
                                {
                                    a.Hide();
                                }
                            }
                        }
                        else
                        {
                            NetDataLib.ClientWarningManager.get().addDataToLocalLog("Unable to find a LayoutContent for newPanel");
                        }
                    }
                }
            }
        }


    }
}
