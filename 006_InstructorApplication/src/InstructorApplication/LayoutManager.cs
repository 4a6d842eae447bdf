/*
 * Saves, loads and switches AvalonDock window layouts for the main window as XML files, in a
 * per-user folder or a factory resource folder, named from a layout name plus the parent's layout
 * categories. The public load methods go through LoadCategorized and LoadFile, which try the most
 * specific category name first and fall back to broader ones and then to an empty factory layout.
 * LoadFileRaw does the actual deserialization, reattaching plugin panes and applying per-pane
 * visibility overrides. Loading a user or factory layout first saves the current one as the last
 * layout, so BackToLastLayout can swap it back in. Scenario layouts set a flag that keeps
 * SaveLastLayout from storing them, and HideMainWindow and MainWindowShown hide and restore
 * floating panes.
 */
using InstructorApplication.Base;
using Zalrevel.ScenarioFileLib;
using ElteNoPublic.Tools;
using Log = ElteNoPublic.Tools.Log;
using ObsaVex;
using Microsoft.Win32;
using NetDataLib;
using NetRpcLib.Wcf;
using SapsCommonResources;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.IO;
using System.Linq;
using System.Windows;
using Xceed.Wpf.AvalonDock;
using Xceed.Wpf.AvalonDock.Layout;
using Xceed.Wpf.AvalonDock.Layout.Serialization;

namespace InstructorApplication
{
  class LayoutManager
  {
    /// <summary>
    /// Supplies the panes, the layout categories and the callbacks that refresh the layout menus.
    /// </summary>
    private ILayoutManagerParent parent;

    /// <summary>
    /// Floating panes hidden by HideMainWindow, kept so MainWindowShown can make exactly these
    /// visible again.
    /// </summary>
    private List<PaneBase> temporarilyHiddenPanes = new List<PaneBase>();
    /// <summary>
    /// Visibility forced per pane ContentId by SetOverrideVisibility; it outlives any single load
    /// and is reapplied by every LoadFileRaw.
    /// </summary>
    private Dictionary<string, bool> overridePaneVisibility = new Dictionary<string, bool>();
    /// <summary>
    /// True between HideMainWindow and MainWindowShown; makes repeated HideMainWindow calls return
    /// early.
    /// </summary>
    private bool isMainWindowHidden;

    /// <summary>
    /// Base name of the last-resort factory layout, giving the file empty.factorylayout.xml.
    /// </summary>
    private const string EmptyName = "empty";
    private const string FactoryLayoutLocation = @"Resources\Layouts";
    /// <summary>
    /// Has no leading dot, so the type word and the extension run together, as in
    /// name.userlayout.xml.
    /// </summary>
    private const string Ext = "layout.xml";
    private const string Separator = ".";

    /// <summary>
    /// Set when a scenario or theme layout was loaded successfully; SaveLastLayout then skips
    /// saving and LoadLastLayout reapplies the scenario layout.
    /// </summary>
    private bool _layoutLoadedFromScenario;
    private bool scenarioIsUnpacked;
    /// <summary>
    /// Last value passed to TryApplyGUILayout; the text OLD here makes the ScenarioIsUnpacked
    /// setter run the legacy layout check.
    /// </summary>
    private string latestResponseAsXML = "";

    public LayoutManager(ILayoutManagerParent parent)
    {
      this.parent = parent;
    }

    public bool IsFloating(PaneBase pane)
    {
      // Returns false when no layout content has the pane's ContentId.
      var layoutContent = GetLayoutContentByContentID(Extensions.Descendents(DockingManager.Layout), pane.ContentId);
      return layoutContent?.IsFloating == true;
    }

    /// <summary>
    /// Sets the docked size of the pane's LayoutAnchorablePane to the content size plus margins,
    /// then walks up every ancestor container so each parent and one of its siblings can make room.
    /// </summary>
    public void GrowComponent(PaneBase pane, Size contentSize)
    {
      // Adjusting min size by default values to get things fitting, to avoid getting content cramped
      const double minWidthExtra = 8;
      const double minHeightExtra = 36;
      var width = contentSize.Width + minWidthExtra;
      var height = contentSize.Height + minHeightExtra;
      // Throws if the pane is not in the layout or has no anchorable pane ancestor, because
      // layoutAnchorablePane is used without a null check.
      var layoutAnchorablePane = Extensions.FindParent<LayoutAnchorablePane>(GetLayoutContentByContentID(Extensions.Descendents(DockingManager.Layout), pane.ContentId));
      var gridWidth = new GridLength(width);
      var gridHeight = new GridLength(height);
      layoutAnchorablePane.DockWidth = gridWidth;
      layoutAnchorablePane.DockHeight = gridHeight;

      // Climbs one level per pass while current follows one step behind, so each container is
      // handled together with the child on the path from the pane.
      ILayoutContainer parent = layoutAnchorablePane.Parent;
      object current = layoutAnchorablePane;

      while (parent != null)
      {
        if (parent is LayoutPositionableGroup<ILayoutPanelElement>)
        {
          ResizeParentAndSiblings(parent, (parent as LayoutPositionableGroup<ILayoutPanelElement>).Children, current, gridWidth, gridHeight);
        }
        else if (parent is LayoutAnchorablePaneGroup)
        {
          ResizeParentAndSiblings(parent, (parent as LayoutAnchorablePaneGroup).Children, current, gridWidth, gridHeight);
        }
        else if (parent is LayoutAnchorablePane)
        {
          ResizeParentAndSiblings(parent, (parent as LayoutAnchorablePane).Children, current, gridWidth, gridHeight);
        }

        current = parent;
        parent = parent.Parent;
      }
    }

    /// <summary>
    /// Takes dynamic so DockWidth and DockHeight resolve at run time on any of the three allowed
    /// types, which have no shared interface for them. Each dimension that is not star-sized is set
    /// to its argument, and the result tells whether anything changed.
    /// </summary>
    static bool ResizeNonStarItem(dynamic item, GridLength w, GridLength h)
    {
      if ((item is LayoutAnchorablePaneGroup) == false
        && (item is LayoutAnchorablePane) == false
        && (item is LayoutPositionableGroup<ILayoutPanelElement>) == false)
      {
        throw new ArgumentException("Unsupported layout item type", "item");
      }

      bool found = false;
      if (item.DockWidth.GridUnitType != GridUnitType.Star)
      {
        item.DockWidth = w;
        found = true;
      }

      if (item.DockHeight.GridUnitType != GridUnitType.Star)
      {
        item.DockHeight = h;
        found = true;
      }

      return found;
    }

    /// <summary>
    /// True when the width or the height is star-sized, meaning the item already takes up leftover
    /// space.
    /// </summary>
    static bool GotStar(dynamic item)
    {
      if ((item is LayoutAnchorablePaneGroup) == false
        && (item is LayoutAnchorablePane) == false
        && (item is LayoutPositionableGroup<ILayoutPanelElement>) == false)
      {
        throw new ArgumentException("Unsupported layout item type", "item");
      }

      var width = item.DockWidth.GridUnitType == GridUnitType.Star;
      if (!width)
      {
        return width || item.DockHeight.GridUnitType == GridUnitType.Star;
      }
      return width;
    }

    /// <summary>
    /// Gives the first sibling (other than current) that has a fixed dimension a 1* size there and
    /// stops, so that sibling absorbs the space the grown pane takes; siblings of other types are
    /// passed over.
    /// </summary>
    static void ResizeSiblings<T>(ObservableCollection<T> children, object current)
        where T : class
    {
      foreach (var child in children)
      {
        if (child == current)
        {
          continue;
        }

        var op = child;
        var found = false;
        if (op as LayoutPositionableGroup<ILayoutPanelElement> != null)
        {
          found = ResizeNonStarItem(op as LayoutPositionableGroup<ILayoutPanelElement>, new GridLength(1, GridUnitType.Star), new GridLength(1, GridUnitType.Star));
        }
        else if (op as LayoutAnchorablePane != null)
        {
          found = ResizeNonStarItem(op as LayoutAnchorablePane, new GridLength(1, GridUnitType.Star), new GridLength(1, GridUnitType.Star));
        }
        else if (op as LayoutAnchorablePaneGroup != null)
        {
          found = ResizeNonStarItem(op as LayoutAnchorablePaneGroup, new GridLength(1, GridUnitType.Star), new GridLength(1, GridUnitType.Star));
        }

        if (found)
        {
          return;
        }
      }
    }

    /// <summary>
    /// Only a LayoutAnchorablePaneGroup parent gets the desired size itself. Siblings are changed
    /// only if no child is already star-sized and current really is a child here; otherwise an
    /// existing star child already fills the remaining space.
    /// </summary>
    static void ResizeParentAndSiblings<T>(object parent, ObservableCollection<T> children, object current, GridLength desiredWidth, GridLength desiredHeight)
        where T : class
    {
      if (parent is LayoutAnchorablePaneGroup)
      {
        (parent as LayoutAnchorablePaneGroup).DockWidth = desiredWidth;
        (parent as LayoutAnchorablePaneGroup).DockHeight = desiredHeight;
      }

      foreach (var op in children)
      {
        if (op as LayoutAnchorablePaneGroup != null && GotStar(op as LayoutAnchorablePaneGroup))
        {
          return;
        }

        if (op as LayoutPositionableGroup<ILayoutPanelElement> != null && GotStar(op as LayoutPositionableGroup<ILayoutPanelElement>))
        {
          return;
        }

        if (op as LayoutAnchorablePane != null && GotStar(op as LayoutAnchorablePane))
        {
          return;
        }
      }

      // Stops when current is not in this collection, as can happen when a LayoutAnchorablePane's
      // children are anchorables rather than containers.
      if (((IEnumerable<object>)children).Contains(current) == false)
      {
        return;
      }

      ResizeSiblings(children, current);
    }

    enum LayoutType
    {
      User, Last, Factory, BackToLast
    }

    enum LayoutFileResult
    {
      FileLoaded,
      FileMissing,
      FileCorrupt,
      FileSaveFailed
    }

    /// <summary>
    /// The public overload maps true to the factory folder and false to the per-user folder.
    /// </summary>
    public static string GetPath(bool factory)
    {
      return GetPath(factory ? LayoutType.Factory : LayoutType.User);
    }

    private static string GetPath(LayoutType type)
    {
      // Last and BackToLast also fall into the user folder, so last layouts are stored next to
      // user layouts.
      if (type == LayoutType.Factory)
        return FolderManager.Get().GetAbsolutePath(FactoryLayoutLocation);
      else
        return FolderManager.Get().GetUserWindowLayoutsDirectory();
    }

    /// <summary>
    /// Lists saved user layouts for the current categories by file pattern and strips the folder
    /// and the suffix, leaving the name the user typed.
    /// </summary>
    public IEnumerable<LayoutItem> ListUserLayouts()
    {
      var names = parent.GetLayoutCategories().ToList();
      // Puts a wildcard where the user's name goes; with categories [A] the pattern is
      // *.A.userlayout.xml.
      names.Insert(0, "*");
      string name = String.Join(Separator, names);
      string pattern = GetLayoutName(name, LayoutType.User);
      string path = GetPath(LayoutType.User);

      return from file in Directory.GetFiles(path, pattern, SearchOption.TopDirectoryOnly)
             let visibleName = file.Substring(0, file.Length - pattern.Length + 1)
             select new LayoutItem(this, visibleName.Substring(path.Length + 1, visibleName.Length - path.Length - 1));
    }

    /// <summary>
    /// Lists the .xml files in the unpacked scenario's Layouts folder, keeping the full path so
    /// they can be loaded directly.
    /// </summary>
    public List<LayoutItem> ListScenarioLayouts()
    {
      List<LayoutItem> retVal = new List<LayoutItem>();
      // Only works if scenario is unpacked
      var layoutFolder = System.IO.Path.Combine(ObsaVex.FolderManager.Get().GetUnpackedScenarioFolder(), "Layouts");
      if (Directory.Exists(layoutFolder))
      {
        foreach (string file in Directory.GetFiles(layoutFolder, "*.xml", SearchOption.TopDirectoryOnly))
        {
          var name = System.IO.Path.GetFileNameWithoutExtension(file);
          // Cuts the display name at the first dot, so Custom.A.layout shows as Custom plus the
          // translated scenario suffix.
          if (name.Contains('.'))
          {
            name = name.Substring(0, name.IndexOf('.'));
          }
          retVal.Add(new LayoutItem(this, name + " " + Translator.gettextTranslate("LayoutAddedFromScenarioPostfix"), file));
        }
      }
      return retVal;
    }

    private static string GetLayoutName(string name, LayoutType type)
    {
      // BackToLast shares the file name of Last, so both read and write the same last-layout file;
      // for example name A gives A.lastlayout.xml.
      if (type == LayoutType.BackToLast)
        return name + Separator + LayoutType.Last.ToString().ToLower() + Ext;
      else
        return name + Separator + type.ToString().ToLower() + Ext;
    }

    private static string GetLayoutPath(string name, LayoutType type)
    {
      return GetPath(type) + @"\" + GetLayoutName(name, type);
    }

    /// <summary>
    /// Returns null before the application or its main window exists, and callers treat that as
    /// "nothing to load or save".
    /// </summary>
    private static DockingManager DockingManager
    {
      get
      {
        if(Application.Current == null)
        {
          return null;
        }
        if(Application.Current.MainWindow == null)
        {
          return null;
        }
        else
        {
          return (Application.Current.MainWindow as MainWindow).DockingManager;
        }
      }
    }

    /// <summary>
    /// Finds the first layout content whose Title equals the window id; SetPaneProperties addresses
    /// panes by title.
    /// </summary>
    private LayoutContent GetLayoutContent(IEnumerable<ILayoutElement> aEle, string aWindowId)
    {
      LayoutContent retVal = null;
      foreach (var ele in aEle)
      {
        if (ele is LayoutContent)
        {
          retVal = ele as LayoutContent;
          if (aWindowId.Equals(retVal.Title))
          {
            return retVal;
          }
        }
      }

      return null;
    }

    /// <summary>
    /// Same lookup as GetLayoutContent but matches ContentId, the key used by panes and overrides.
    /// </summary>
    internal static LayoutContent GetLayoutContentByContentID(IEnumerable<ILayoutElement> aEle, string aContentID)
    {
      LayoutContent retVal = null;
      foreach (var ele in aEle)
      {
        if (ele is LayoutContent)
        {
          retVal = ele as LayoutContent;
          if (aContentID.Equals(retVal.ContentId))
          {
            return retVal;
          }
        }
      }

      return null;
    }

    /// <summary>
    /// Runs on the UI dispatcher because it may be called from another thread. Each
    /// SetWindowPropertyEnum argument chooses one change: FALSE and TRUE assign only when the value
    /// differs, FORCE values always assign, TOGGLE inverts, and IGNORE leaves it alone.
    /// </summary>
    public void SetPaneProperties(
      string aWindowId,
      SetWindowPropertyEnum aVisible,
      SetWindowPropertyEnum aFloating,
      SetWindowPropertyEnum aActive,
      SetWindowPropertyEnum aEnabled,
      SetWindowPropertyEnum aSelected)
    {
      Application.Current.Dispatcher.Invoke(() =>
      {
        if (DockingManager == null)
        {
          return;
        }
        IEnumerable<ILayoutElement> ele = Extensions.Descendents(DockingManager.Layout);
        LayoutContent layoutContent = GetLayoutContent(ele, aWindowId);
        if (layoutContent != null)
        {
          // Allows layout changes for the duration of these updates and restores the caller's
          // setting afterwards.
          bool allowLayout = Global.MainWindowLib.AllowLayout;
          Global.MainWindowLib.AllowLayout = true;
          // Visibility applies only to anchorables; documents can still be floated, activated or
          // selected below.
          if (layoutContent is LayoutAnchorable)
          {
            LayoutAnchorable layoutAnchorable = layoutContent as LayoutAnchorable;
            switch (aVisible)
            {
              case SetWindowPropertyEnum.FALSE:
                if (layoutAnchorable.IsVisible)
                {
                  layoutAnchorable.IsVisible = false;
                }
                break;
              case SetWindowPropertyEnum.TRUE:
                if (layoutAnchorable.IsVisible == false)
                {
                  layoutAnchorable.IsVisible = true;
                }
                break;
              case SetWindowPropertyEnum.IGNORE: //default
                break;
              case SetWindowPropertyEnum.FORCEFALSE:
                layoutAnchorable.IsVisible = false;
                break;
              case SetWindowPropertyEnum.FORCETRUE:
                layoutAnchorable.IsVisible = true;
                break;
              case SetWindowPropertyEnum.TOGGLE:
                layoutAnchorable.IsVisible = layoutAnchorable.IsVisible == false;
                break;
            }
          }

          switch (aFloating)
          {
            case SetWindowPropertyEnum.FALSE:
              if (layoutContent.IsFloating)
              {
                layoutContent.Dock();
              }
              break;
            case SetWindowPropertyEnum.TRUE:
              if (layoutContent.IsFloating == false)
              {
                layoutContent.Float();
              }
              break;
            case SetWindowPropertyEnum.FORCEFALSE:
              layoutContent.Dock();
              break;
            case SetWindowPropertyEnum.FORCETRUE:
              layoutContent.Float();
              break;
            case SetWindowPropertyEnum.TOGGLE:
              if (layoutContent.IsFloating)
              {
                layoutContent.Dock();
              }
              else
              {
                layoutContent.Float();
              }
              break;
            case SetWindowPropertyEnum.IGNORE:
              break;
          }

          switch (aActive)
          {
            case SetWindowPropertyEnum.FALSE:
              if (layoutContent.IsActive)
              {
                layoutContent.IsActive = false;
              }
              break;
            case SetWindowPropertyEnum.TRUE:
              if (layoutContent.IsActive == false)
              {
                layoutContent.IsActive = true;
              }
              break;
            case SetWindowPropertyEnum.FORCEFALSE:
              layoutContent.IsActive = false;
              break;
            case SetWindowPropertyEnum.FORCETRUE:
              layoutContent.IsActive = true;
              break;
            case SetWindowPropertyEnum.TOGGLE:
              layoutContent.IsActive = layoutContent.IsActive == false;
              break;
            case SetWindowPropertyEnum.IGNORE:
              break;
          }

          switch (aSelected)
          {
            case SetWindowPropertyEnum.FALSE:
              if (layoutContent.IsSelected)
              {
                layoutContent.IsSelected = false;
              }
              break;
            case SetWindowPropertyEnum.TRUE:
              if (layoutContent.IsSelected == false)
              {
                layoutContent.IsSelected = true;
              }
              break;
            case SetWindowPropertyEnum.FORCEFALSE:
              layoutContent.IsSelected = false;
              break;
            case SetWindowPropertyEnum.FORCETRUE:
              layoutContent.IsSelected = true;
              break;
            case SetWindowPropertyEnum.TOGGLE:
              layoutContent.IsSelected = layoutContent.IsSelected == false;
              break;
            case SetWindowPropertyEnum.IGNORE:
              break;
          }
          Global.MainWindowLib.AllowLayout = allowLayout;
        }
      });
    }

    /// <summary>
    /// Marshals a layout load by file name or path onto the UI thread.
    /// </summary>
    public void SetPanesLayout(string aXmlFile)
    {
      System.Windows.Application.Current.Dispatcher.Invoke(() =>
      {
        FindAndLoadLayout(aXmlFile);
      });
    }

    /// <summary>
    /// Deserializes a layout file into the docking manager and returns false when no docking
    /// manager exists or no pane ends up visible.
    /// </summary>
    bool LoadFileRaw(string name)
    {
      if (DockingManager == null)
        return false;

      // Hides every pane first, so panes that the file does not mention stay hidden unless an
      // override shows them.
      foreach (var pane in parent.Panes)
        pane.IsVisible = false;

      // Special handling for layout thats generate due to corruption due to circulation fluid
      var panesToLookFor = LayoutPaneInserter.GetPaneLookupList();
      // Maps pane ids from the inserter's lookup list to the container holding them in the file,
      // so the inserter can place missing panes next to them.
      Dictionary<String, ILayoutContainer> lookupMap = new Dictionary<string, ILayoutContainer>();
      
      // Empty models are collected and removed only after Deserialize, rather than changing the
      // tree during deserialization.
      List<LayoutContent> toRemove = new List<LayoutContent>();

      var layoutSerializer = new XmlLayoutSerializer(DockingManager);
      layoutSerializer.LayoutSerializationCallback += (s, e) =>
      {
        try
        {
          PaneBase pane = e.Content as PaneBase;
          if(pane != null)
          {
            // Check if we got explicit override
            bool visible = true;
            // TryGetValue sets visible to false on a miss, so it is reset to true; a pane named in
            // the file is visible unless overridden.
            if (!this.overridePaneVisibility.TryGetValue(pane.ContentId, out visible))
            {
              visible = true; // Default to true
            }
            pane.IsVisible = visible;
          }
          else
          {
            // Special handling after change to dynamic loading of plugins
            // we need to insert new content here
            // This should attach content to the layout system if needed.
            // It only assigns layout if layoutfile has a reference for slot the plugin should be in.
            foreach(var p in parent.Panes)
            {
              // Plugin panes loaded after the layout was saved come in without content; a pane
              // with the same ContentId is attached to the model here.
              if(p.ContentId == e.Model.ContentId)
              {
                // Check if we got explicit override
                bool visible = true;
                if (!this.overridePaneVisibility.TryGetValue(p.ContentId, out visible))
                {
                  visible = true; // Default to true
                }
                p.IsVisible = visible;
                // Attach pane to model
                e.Model.Content = p;
                // IMPORTANT: If we dont set this, the actual layout will not attach,
                // hence not insert panepart into the layout
                e.Content = p;
                pane = p;
                break;
              }
            }
          }
          // Records the parent of each looked-up id that this model matches; a later match for the
          // same id overwrites the earlier one.
          foreach (var id in panesToLookFor)
          {
            if(e.Model != null && e.Model.ContentId != null && e.Model.ContentId == id)
            {
              // If we get hits, save content id and parent
              lookupMap[id] = e.Model.Parent;
            }
          }

          // This is slightly brutal but only cleaning up old stuff, 
          // it should not affect the rest of the model
          if (pane == null && e.Model.Content == null)
          {
            // Models with no matching pane and no content are dropped after deserialization.
            toRemove.Add(e.Model);
          }
        }
        catch (Exception ex)
        {
          ClientWarningManager.get().reportException(ex, "LoadFileRaw: Loading layout failed in LayoutSerializationCallback");
        }
      };
      layoutSerializer.Deserialize(name);

      foreach (var pane in parent.Panes)
      {
        bool visible = false;
        // Applies overrides again after deserialization so they also reach panes that the file did
        // not mention and the callback never saw.
        if (this.overridePaneVisibility.TryGetValue(pane.ContentId, out visible))
        {
          pane.IsVisible = visible;
        }
      }

      try
      {
        // Failures here are only logged, so a layout still loads even if missing panes cannot be
        // inserted.
        LayoutPaneInserter.InsertCirculationFluids(parent, DockingManager, lookupMap);
        LayoutPaneInserter.InsertMissingPlugins(parent, DockingManager, lookupMap);
      }
      catch (Exception e)
      {
        ClientWarningManager.get().addDataToLocalLog("Error while trying to add missing components: " + e);
      }

      // Remove all old and bad panes
      foreach(var c in toRemove)
      {
        try
        {
          c.Parent?.RemoveChild(c);
        }
        catch (Exception e)
        {
          Log.Info($"{e}");
        }
      }

      // Despite its name the flag is true only when no pane is visible, and such a layout is
      // reported as failed.
      bool hasPanelsVisible = true;
      foreach (var pane in parent.Panes)
        if (pane.IsVisible == true)
          hasPanelsVisible = false;

      if (hasPanelsVisible)
        return false;

      ReApplyHideMainWindow();

      return true;
    }

    /// <summary>
    /// Resolves the file for the name and type, loads it and reports missing, corrupt or
    /// failed-save outcomes for the caller's fallback loop.
    /// </summary>
    private LayoutFileResult LoadFile(string name, LayoutType type)
    {
      var source = GetLayoutPath(name, type);
      if (File.Exists(source) == false)
        return LayoutFileResult.FileMissing;

      // Swaps layouts: the current layout is saved to a temp file, the last layout is loaded, then
      // the temp replaces the last file, so calling it again returns to the earlier layout.
      if (type == LayoutType.BackToLast)
      {
        var destination = source + ".temp";

        // A failed save, such as when all panes are hidden, stops before anything is loaded or
        // overwritten.
        if (!SaveFileRaw(destination))
          return LayoutFileResult.FileSaveFailed;

        if (!LoadFileRaw(source))
          return LayoutFileResult.FileCorrupt;

        File.Copy(destination, source, true);
        File.Delete(destination);
      }

      else if (!LoadFileRaw(source))
        return LayoutFileResult.FileCorrupt;

      // For last layouts under one of the listed category segments, a file without the CPRHistory
      // text is replaced by the factory layout of the same name.
      if (type == LayoutType.Last)
      {
        if (
          source.Contains(".SimMan3G.") ||
          source.Contains(".SimMan3GEssential.") ||
          source.Contains(".SimMan3GMystic.") ||
          source.Contains(".SimNewB.") ||
          source.Contains(".SimManALS.")
        )
        {
          var text = File.ReadAllText(source);
          if (!text.Contains("CPRHistory"))
            return LoadFile(name, LayoutType.Factory);
        }
      }
      return LayoutFileResult.FileLoaded;
    }

    /// <summary>
    /// Rejects any name containing a character that Path.GetInvalidFileNameChars reports as
    /// invalid.
    /// </summary>
    public static bool IsValidFileName(string fileName)
    {
      foreach (char c in Path.GetInvalidFileNameChars())
        if (fileName.Contains(c))
          return false;

      return true;
    }

    /// <summary>
    /// Refuses to save when no pane is visible, since LoadFileRaw would treat such a layout as
    /// failed anyway.
    /// </summary>
    private bool SaveFileRaw(string name)
    {
      if (DockingManager == null)
        return false;

      bool allPanesHidden = true;
      foreach (var pane in parent.Panes)
        if (pane.IsVisible == true)
          allPanesHidden = false;

      if(allPanesHidden)
        return false;

      var layoutSerializer = new XmlLayoutSerializer(DockingManager);
      layoutSerializer.Serialize(name);
      return true;
    }

    /// <summary>
    /// Saves to the typed path and refreshes the user layout menu on success.
    /// </summary>
    private bool SaveFile(string name, LayoutType type)
    {
      if (!SaveFileRaw(GetLayoutPath(name, type)))
        return false;

      parent.UpdateUserLayouts();

      return true;
    }

    /// <summary>
    /// For factory and user loads, the current layout is first saved as the last layout under the
    /// category-only name, so BackToLastLayout can return to it; then the name is put before the
    /// categories, as with Mine and [A] giving Mine.A.
    /// </summary>
    private LayoutFileResult LoadCategorized(string name, LayoutType type)
    {
      var names = parent.GetLayoutCategories().ToList();
      if (type == LayoutType.Factory || type == LayoutType.User)
      {
        SaveFile(String.Join(Separator, names), LayoutType.BackToLast);
      }

      names.Insert(0, name);
      return LoadFile(String.Join(Separator, names), type);
    }

    /// <summary>
    /// A user save also stores the current layout as the last one. A null name saves under the
    /// categories alone, which SaveLastLayout uses.
    /// </summary>
    private bool SaveCategorized(string name, LayoutType type)
    {
      var names = parent.GetLayoutCategories().ToList();
      if(type == LayoutType.User)
      {
        SaveFile(String.Join(Separator, names), LayoutType.BackToLast);
      }

      if (name != null)
        names.Insert(0, name);

      return SaveFile(String.Join(Separator, names), type);
    }

    public bool SaveLastLayout()
    {
      try
      {
        // If the layout was loaded from a scenario layout or layout from a theme it should not
        // be saved since the user has not made any modifications to the layout of the app.
        // If we save it and the app, when next time the user creates a new scenario, the app with open with
        // the last saved layout instead of the factory layout
        if (!this._layoutLoadedFromScenario)
        {
          Log.Info("LayoutManager: Saving layout as last layout");
          var result = SaveCategorized(null, LayoutType.Last);
          if (!result)
          {
            Log.Info("LayoutManager: Failed to save layout");
          }
          return result;
        }
        else
        {
          Log.Info("LayoutManager: Layout was from scenario/theme, so not storing any changes");
          return false;
        }
      }
      catch (Exception e)
      {
        ClientWarningManager.get().reportException(e, "Unable to save last layout");
        return false;
      }
    }

    public bool SaveUserLayout(string name)
    {
      try
      {
        return SaveCategorized(name, LayoutType.User);
      }
      catch (Exception e)
      {
        ClientWarningManager.get().reportException(e, String.Format("Unable to save user layout for name '{0}'", name));
        return false;
      }
    }

    /// <summary>
    /// Builds prefixes of the category path, most specific first: categories [A, B, C] give A.B.C,
    /// A.B, A.
    /// </summary>
    private List<string> GetCategorizedNameList()
    {
      var categories = parent.GetLayoutCategories();
      var retval = new List<string>();
      var farr = new List<string>();

      foreach (var category in categories)
      {
        farr.Add(category);
        retval.Add(String.Join(Separator, farr.ToArray()));
      }

      retval.Reverse();
      return retval;
    }

    /// <summary>
    /// Tries factory layouts from the most specific category name to the least, reports corrupt
    /// files and keeps going, and finally falls back to the empty factory layout.
    /// </summary>
    public bool LoadFactoryLayout()
    {
      try
      {
        foreach (var name in GetCategorizedNameList())
        {
          var result = LoadFile(name, LayoutType.Factory);
          if (result == LayoutFileResult.FileLoaded)
            return true;

          else if (result == LayoutFileResult.FileCorrupt)
            ClientWarningManager.get().reportError(String.Format("Failed to load layout for '{0}'", name));
        }

        if (LoadFile(EmptyName, LayoutType.Factory) == LayoutFileResult.FileLoaded)
          return true;

        return false;
      }
      catch (Exception e)
      {
        ClientWarningManager.get().reportException(e, "Unable to load factory layout");
        return false;
      }
    }

    /// <summary>
    /// Succeeds only when the user file for this name and the current categories loaded.
    /// </summary>
    public bool LoadUserLayout(string name)
    {
      try
      {
        return LoadCategorized(name, LayoutType.User) == LayoutFileResult.FileLoaded;
      }
      catch (Exception e)
      {
        ClientWarningManager.get().reportException(e, String.Format("Unable to load user layout for name '{0}'", name));
        return false;
      }
    }

    /// <summary>
    /// Load scenario's layout
    /// </summary>
    /// <param name="name"></param>
    /// <returns></returns>
    public bool LoadScenarioLayout(string name)
    {
      try
      {
        var loaded = LoadFileRaw(name);
        if (loaded)
        {
          _layoutLoadedFromScenario = true;
        }
        return loaded;
      }
      catch (Exception e)
      {
        ClientWarningManager.get().reportException(e, String.Format("Unable to load scenario layout for name '{0}'", name));
        return false;
      }
    }

    /// <summary>
    /// Swaps in the last layout for the most specific category name that has one.
    /// </summary>
    public bool BackToLastLayout()
    {
      try
      {
        foreach (var name in this.GetCategorizedNameList())
          if (LoadFile(name, LayoutType.BackToLast) == LayoutFileResult.FileLoaded)
            return true;

        return false;
      }
      catch (Exception e)
      {
        ClientWarningManager.get().reportException(e, "Unable to go back to last layout");
        return false;
      }
    }

    /// <summary>
    /// On startup or reset, a scenario or theme layout takes priority and is reapplied from the
    /// stored response.
    /// </summary>
    public bool LoadLastLayout()
    {
      // If layout should be loaded from scenario or theme, load that and exit
      if (this._layoutLoadedFromScenario)
      {
        this.TryApplyGUILayout(latestResponseAsXML);
        return true;
      }

      try
      {
        // For each category name, the last layout is tried before the factory layout, and only
        // then is the next, broader name tried.
        foreach (var name in this.GetCategorizedNameList())
        {
          switch (LoadFile(name, LayoutType.Last))
          {
            case LayoutFileResult.FileLoaded:
              return true;

            case LayoutFileResult.FileCorrupt:
              ClientWarningManager.get().reportError(String.Format("Failed to read last layout for '{0}'", name));
              break;
          }

          switch (LoadFile(name, LayoutType.Factory))
          {
            case LayoutFileResult.FileLoaded:
              return true;

            case LayoutFileResult.FileCorrupt:
              ClientWarningManager.get().reportError(String.Format("Failed to read factory layout for '{0}'", name));
              break;
          }
        }

        // The empty factory layout is the final fallback when no categorized file loaded.
        return LoadFile(EmptyName, LayoutType.Factory) == LayoutFileResult.FileLoaded;
      }
      catch (Exception e)
      {
        ClientWarningManager.get().reportException(e, "Unable to load last layout");
        return false;
      }
    }

    /// <summary>
    /// Called when a scenario is unpacked or cleared
    /// If unpacked, checks for scenario layouts in the layoutmenu and calls CheckForLegacyScenarioLayout
    /// </summary>
    public bool ScenarioIsUnpacked
    {
      get { return scenarioIsUnpacked; }
      // Setting true refreshes the scenario layout menu and handles a legacy response that arrived
      // before the scenario folder existed.
      set
      {
        scenarioIsUnpacked = value;
        if (scenarioIsUnpacked)
        {
          parent.UpdateScenarioLayouts();
          // If we got old response, try to find layout
          if (latestResponseAsXML == "OLD")
          {
            CheckForLegacyScenarioLayout();
          }
        }
      }
    }

    /// <summary>
    /// Loads the first .xml in the scenario's Layouts folder; this only happens once the scenario
    /// is unpacked.
    /// </summary>
    private void CheckForLegacyScenarioLayout()
    {
      if (this.ScenarioIsUnpacked)
      {
        try
        {
          var layoutFolder = System.IO.Path.Combine(ObsaVex.FolderManager.Get().GetUnpackedScenarioFolder(), "Layouts");
          if (System.IO.Directory.Exists(layoutFolder))
          {
            var layoutFiles = System.IO.Directory.GetFiles(layoutFolder, "*.xml", System.IO.SearchOption.TopDirectoryOnly);
            if (layoutFiles.Length > 0)
            {
              // See if scenario contains a layout file, if so load that one
              _layoutLoadedFromScenario = LoadFileRaw(layoutFiles[0]);
            }
          }
        }
        catch (Exception e)
        {
          ClientWarningManager.get().reportException(e, "Unable to load legacy layout");
        }
      }
    }

    /// <summary>
    /// Reads a GUI layout response: null or empty clears scenario state, OLD uses the legacy folder
    /// lookup, three characters or fewer are ignored, and otherwise the parsed file name is loaded
    /// from the scenario's Layouts folder.
    /// </summary>
    public void TryApplyGUILayout(string responseAsXML)
    {
      // Stored before the checks so LoadLastLayout and the ScenarioIsUnpacked setter see the
      // latest response, including OLD.
      latestResponseAsXML = responseAsXML;
      if (string.IsNullOrEmpty(responseAsXML))
      {
        this.ScenarioIsUnpacked = false;
        _layoutLoadedFromScenario = false;
        return;
      }

      if (responseAsXML == "OLD")
      {
        this.CheckForLegacyScenarioLayout();
        // Done
        return;
      }

      if (responseAsXML.Length <= 3)
      {
        return;
      }

      var guiLayout = new GUILayoutType();

      try
      {
        guiLayout.FromXml(responseAsXML);
      }
      catch (Exception e)
      {
        ClientWarningManager.get().reportException(e, "Unable to load GUI layout xml");
        return;
      }

      //Scenario specific layout should be used for ReporterRole ids. 0 is used if all should use it.
      //Note: If GUILayout does not exist and string length > 3, then this.GUILayout is returned as null from ManikinServer...
      if (guiLayout.ReporterRoleIds != null)
      {
        // Copies the role ids; if the session says the layout is not meant for this reporter role,
        // nothing is loaded.
        var roleIds = new List<uint>();
        foreach (var i in guiLayout.ReporterRoleIds.ReporterRoleIdCol)
        {
          roleIds.Add(i);
        }
        if (!SessionManager.get().ShowForReporterRole(roleIds))
        {
          return;
        }
      }

      var layoutFolder = System.IO.Path.Combine(ObsaVex.FolderManager.Get().GetUnpackedScenarioFolder(), "Layouts");
      if (System.IO.Directory.Exists(layoutFolder))
      {
        var path = System.IO.Path.Combine(layoutFolder, guiLayout.FileName);
        if (System.IO.File.Exists(path))
        {
          // Try to load the scenario layout.
          // If the scenario layout is not found (or the layout is incorrect (xml shema validation)), the layout will not be loaded, but this is handled by Avalondock 
          _layoutLoadedFromScenario = LoadFileRaw(path);
        }
      }
    }

    /// <summary>
    /// Browses for a layout xml file and applies
    /// </summary>
    /// <returns></returns>
    public bool LoadBrowseLayout(string filePath)
    {
      try
      {
        return LoadFileRaw(filePath);
      }
      catch (Exception e)
      {
        ClientWarningManager.get().reportException(e, String.Format("Unable to load layout browsed for: '{0}'", filePath));
        return false;
      }
    }

    /// <summary>
    /// Tries the argument as a path, then in the unpacked scenario's Layouts folder, then in the
    /// user folder and finally the factory folder, and loads the first file that exists.
    /// </summary>
    public bool FindAndLoadLayout(string fileNameOrPath)
    {
      var f = fileNameOrPath;
      if (File.Exists(f) == false)
      {
        f = ObsaVex.FolderManager.Get().GetUnpackedScenarioFolder() + @"\Layouts\" + fileNameOrPath;
      }

      if (File.Exists(f) == false)
      {
        f = GetPath(false) + @"\" + fileNameOrPath;
      }

      if (File.Exists(f) == false)
      {
        f = GetPath(true) + @"\" + fileNameOrPath;
      }

      if (File.Exists(f) == false)
      {
        ClientWarningManager.get().reportError(String.Format("Unable to find and load layout file: '{0}'", fileNameOrPath));
        return false;
      }

      return LoadBrowseLayout(f);
    }

    /// <summary>
    /// Hides the visible floating panes, since those would otherwise stay on screen while the main
    /// window is hidden.
    /// </summary>
    public void HideMainWindow()
    {
      if (isMainWindowHidden)
        return;

      isMainWindowHidden = true;
      temporarilyHiddenPanes = parent.Panes
          .Where(pane => pane.IsVisible && IsFloating(pane))
          .ToList();

      foreach (var pane in this.temporarilyHiddenPanes)
        pane.IsVisible = false;
    }

    /// <summary>
    /// Makes visible exactly the panes hidden by HideMainWindow and forgets them.
    /// </summary>
    public void MainWindowShown()
    {
      isMainWindowHidden = false;
      foreach (var pane in this.temporarilyHiddenPanes)
        pane.IsVisible = true;

      temporarilyHiddenPanes.Clear();
    }

    protected void ReApplyHideMainWindow()
    {
      if (this.isMainWindowHidden)
        HideMainWindow();
    }

    /// <summary>
    /// Records a visibility that every later layout load will enforce for this pane, and applies it
    /// right away.
    /// </summary>
    public void SetOverrideVisibility(PaneBase pane, bool isVisible)
    {
      if (pane == null)
      {
        Log.Info("Pane is null in SetOverrideVisibility");
        return;
      }

      this.overridePaneVisibility[pane.ContentId] = isVisible;
      pane.IsVisible = isVisible;
    }
  }
}
