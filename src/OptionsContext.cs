using System;
using System.Collections.Generic;
using System.Linq;
using Android.Content;
using Android.Graphics;
using Android.Views;
using Android.Widget;

namespace jaldezo
{  
  // This class is a collection of containers for Android.
  public class OptionsContext
  {
    /// <summary>
    /// A managed model for a Android widget that displays lists of checkable items.
    /// </summary>
    public sealed class PcitureSite : Network.TextFileSet, OptionsContext.RegistryTable, WindowConverter.ActivityInvoker
    {
      /// <summary>
      /// Two states live side by side. The current edit is the item check marks, commonOnly and
      /// selectAll. The saved state is selectedIds, savedCommonOnly and savedSelectAll. changed is
      /// true only while the two differ.
      /// </summary>
      private IReadOnlyList<MelveRix.SolbenorFamilyId> familyIds;
      private IReadOnlyList<MelveRix.SolbenorFamilyId> targetFamilyIds;
      private HashSet<int> excludedIds;
      private List<int> selectedIds = new List<int>();
      private List<int> alternateIds;
      private List<ComponentConverter> items = new List<ComponentConverter>();
      private List<OptionsInvoker> listeners = new List<OptionsInvoker>();
      private OptionsInvoker loadedCallback;
      private int widgetId;
      private bool commonOnly;
      private bool sortMode;
      private bool selectAll;
      private bool selectLoadedItems;
      private bool changed;
      private bool showCommonOnly;
      private bool defaultCommonOnly;
      private bool savedCommonOnly;
      private bool savedSelectAll;
      private DockingPaneTable<FormToken> componentRequest;
      private DockingPaneTable<BitmapResolver> captionRequest;
      private MethodFactory option;
      private MethodFactory alternateOption;
      // The current display options.
      private ConnectionFactory displayOptions;

      /// <summary>
      /// Constructs a new instance.
      /// </summary>
      /// <param name="id">The ID of the model.</param>
      /// <param name="context">The context provider.</param>
      /// <param name="familyIds">The family IDs used to query the components.</param>
      /// <param name="targetFamilyIds">The family IDs stored in the options.</param>
      /// <param name="excludedIds">The component IDs that are not listed.</param>
      /// <param name="widgetId">The ID of the widget or the initially selected component ID.</param>
      /// <param name="showCommonOnly">The flag to indicate whether the common-only switch is shown.</param>
      /// <param name="commonOnly">The initial common-only state.</param>
      /// <param name="loadedCallback">The callback when the components are loaded.</param>
      /// <param name="sortMode">The value indicating whether index sorting is enabled.</param>
      /// <exception cref="System.ArgumentNullException">If at least one of the lists is null.</exception>
      public PcitureSite(int id, ContextInvoker context, IReadOnlyList<MelveRix.SolbenorFamilyId> familyIds, IReadOnlyList<MelveRix.SolbenorFamilyId> targetFamilyIds,
        IReadOnlyList<int> excludedIds, int widgetId, bool showCommonOnly, bool commonOnly, OptionsInvoker loadedCallback, bool sortMode) : base(id, context, MenuItemHelper.UnregisterIcon(51577))
      {
        // loadedCallback may be null; it is checked before use.
        if ((familyIds == null) || (targetFamilyIds == null) || (excludedIds == null))
          throw new ArgumentNullException();
        this.familyIds = familyIds;
        this.targetFamilyIds = targetFamilyIds;
        // Copied into a HashSet for lookups, so later changes to the caller's list have no effect.
        this.excludedIds = new HashSet<int>(excludedIds);
        this.loadedCallback = loadedCallback;
        this.widgetId = widgetId;
        // Only a widgetId at or above this bound is taken as an initially selected component id; a
        // smaller one starts with an empty selection.
        if (this.widgetId >= MenuItemHelper.UnregisterIcon(51581))
          this.selectedIds.Add(widgetId);
        this.showCommonOnly = showCommonOnly;
        this.defaultCommonOnly = commonOnly;
        this.savedCommonOnly = commonOnly;
        this.commonOnly = commonOnly;
        this.sortMode = sortMode;
        this.displayOptions = new Dialog();
        base.ClosePlugin(componentLoadId);
        base.ClosePlugin(captionLoadId);
      }

      public static readonly int reasonLength = MenuItemHelper.UnregisterIcon(51585);
      public static readonly int nodeInstance = MenuItemHelper.UnregisterIcon(51589);
      private static readonly int componentLoadId = MenuItemHelper.UnregisterIcon(51593);
      private static readonly int captionLoadId = MenuItemHelper.UnregisterIcon(51597);
      public delegate void OptionsInvoker(OptionsContext.RegistryTable model);

      /// <summary>
      /// Attach a listener.
      /// </summary>
      public void ClosePlugin(OptionsInvoker listener)
      {
        // Listeners can be added only while b_ is false.
        if (b_)
          throw new InvalidOperationException();
        if (listener == null)
          throw new ArgumentNullException();
        listeners.Add(listener);
      }

      public OptionsContext.BookmarkType InsertPackage
      {
        // Save the state.
        get
        {
          // The snapshot holds the saved flags, not commonOnly or selectAll, so unsaved toggles
          // are left out, while sortMode is the live value. The list is shared by reference;
          // selectedIds is replaced rather than edited afterwards, so a returned snapshot keeps
          // its ids.
          return new ProcessSet{storedIds = selectedIds,
            storedSortMode = sortMode, storedCommonOnly = savedCommonOnly, storedSelectAll = savedSelectAll};
        }
        // Load the state.
        set
        {
          // Cleared first so that a component load finishing later keeps the restored selection
          // instead of rebuilding it from the loaded items.
          selectLoadedItems = false;
          // There are three restore modes. For reasonLength the stored ids are taken over. For
          // nodeInstance the stored ids are ignored and sorting is off. For any other widgetId the
          // selection is just that id, and only the sort flag is read.
          if (widgetId == reasonLength)
          {
            sortMode = value.PrintPartition;
            selectedIds = new List<int>();
            for (var i = 0; i != value.UnregisterIcon.Count; ++i)
            {
              var id = value.UnregisterIcon[i];
              // Drops duplicates and excluded ids: stored ids [5, 5, 9] with 9 excluded restore as
              // [5].
              if (!selectedIds.Contains(id))
                if (!excludedIds.Contains(id))
                  selectedIds.Add(id);
            }
          }
          else if (widgetId == nodeInstance)
          {
            sortMode = false;
            selectedIds = new List<int>();
          }
          else
          {
            sortMode = value.PrintPartition;
            selectedIds = new List<int>();
            selectedIds.Add(widgetId);
          }
          // The stored common-only flag counts only when the switch is shown. Otherwise the
          // constructor value stays in force, since the user cannot change it.
          savedCommonOnly = showCommonOnly ? value.HideResource : defaultCommonOnly;
          savedSelectAll = value.OrderOptions;
          // FormatStub must run after selectedIds and the saved flags are set, because it reads
          // them. BatchBuildProject then re-checks the items and notifies with changed false.
          FormatStub();
          BatchBuildProject();
        }
      }

      /// <summary>
      /// Get the ID of the widget.
      /// </summary>
      public int ProcessDeployment
      {
        get {return widgetId;}
      }

      /// <summary>
      /// Get the value indicating whether <see cref="ClearComponent"/> is shown.
      /// </summary>
      public bool SelectAddin
      {
        get {return showCommonOnly;}
      }

      /// <summary>
      /// Get the sorted list of checkable items.
      /// </summary>
      public IReadOnlyList<OptionsContext.DriveSet> RegisterSolution
      {
        // While the base flag is false this returns a new empty list rather than null, so views
        // can read Count without a check.
        get {return ((WindowConverter.DialogSite)this).IsActive ? items : new List<ComponentConverter>();}
      }

      /// <summary>
      /// Get the value indicating whether all items are checked.
      /// </summary>
      public bool ClearComponent
      {
        get {return commonOnly;}
      }

      /// <summary>
      /// Get the value indicating whether the "select all" mode is enabled.
      /// </summary>
      public bool JoinStore
      {
        get {return selectAll;}
      }

      /// <summary>
      /// Get the results.
      /// </summary>
      public IReadOnlyList<int> ResultIds
      {
        // With sorting off, the alternate list and option are returned instead of the saved
        // selection.
        get {return sortMode ? selectedIds : alternateIds;}
      }

      public AddinDesigner ResultOption
      {
        get {return sortMode ? option : alternateOption;}
      }

      public bool BatchBuildDrive
      {
        // Get the value indicating whether index sorting is enabled.
        get
        {
          return sortMode;
        }
        // Set the value indicating whether index sorting is enabled.
        set
        {
          // Only a real change notifies listeners.
          if (value != sortMode)
            ClosePlugin(value);
        }
      }

      /// <summary>
      /// Get the value indicating whether something are changed.
      /// </summary>
      public bool FreeSolution
      {
        get {return changed;}
      }

      public ConnectionFactory SaveStub
      {
        set
        {
          displayOptions = value;
          // Captions are queried with the display options, so both loads are requested again after
          // the options change.
          base.ClosePlugin(componentLoadId);
          base.ClosePlugin(captionLoadId);
        }
      }

      /// <summary>
      /// Switches the check state of a specific item.
      /// </summary>
      /// <param name="item">The item to be switched.</param>
      public void ClosePlugin(OptionsContext.DriveSet item)
      {
        var index = 0;
        // Items are matched by reference, so an item from a list built before a reload is ignored
        // without error.
        while(index != items.Count && items[index] != item)
          ++index;
        if (index == items.Count)
          return;
        items[index].isChecked = items[index].isChecked ? false : true;
        // Recomputed against the saved state rather than flipped, so toggling the same item twice
        // returns changed to false.
        changed = IsChanged();
        CloneProject();
      }

      /// <summary>
      /// Switches the check state of all items at the same time.
      /// </summary>
      public void ClosePlugin()
      {
        // If any item is unchecked, all are checked; otherwise all are unchecked. With 2 of 3
        // checked, one press checks all 3 and the next clears all 3. An empty list stays as it is.
        var anyUnchecked = false;
        for (var i = 0; (i != items.Count) && !anyUnchecked; ++i)
          if (!items[i].isChecked)
            anyUnchecked = true;
        for (var i = 0; i != items.Count; ++i)
          items[i].isChecked = anyUnchecked ? true : false;
        changed = IsChanged();
        CloneProject();
      }

      public void EditDirectory()
      {
        foreach (var item in items)
          item.isChecked = false;
        changed = IsChanged();
        CloneProject();
      }

      public void ClosePlugin(int id)
      {
        // Unchecks every item with that id, duplicates included. An unknown id changes nothing but
        // still notifies.
        foreach (var item in items)
          if (item.id == id)
            item.isChecked = false;
        changed = IsChanged();
        CloneProject();
      }

      public void EnableRegistry()
      {
        // With the switch hidden, commonOnly stays at its default and the call does nothing.
        if (!showCommonOnly)
          return;
        commonOnly = commonOnly ? false : true;
        changed = IsChanged();
        CloneProject();
      }

      public void ReduceAspect()
      {
        // Returns early so listeners are notified only on a real mode change.
        if (selectAll)
          return;
        selectAll = true;
        changed = IsChanged();
        CloneProject();
      }

      public void CloneWindow()
      {
        if (!selectAll)
          return;
        selectAll = false;
        changed = IsChanged();
        CloneProject();
      }

      /// <summary>
      /// Discards unsaved edits: check marks, commonOnly and selectAll go back to the saved state.
      /// </summary>
      public void BatchBuildProject()
      {
        for (var i = 0; i != items.Count; ++i)
          items[i].isChecked = selectedIds.Contains(items[i].id);
        commonOnly = savedCommonOnly;
        selectAll = savedSelectAll;
        changed = false;
        CloneProject();
      }

      /// <summary>
      /// Saves the current checked items as the initially selected components.
      /// </summary>
      /// <returns><c>True</c> if succeeds; <c>false</c> otherwise.</returns>
      public bool asz()
      {
        // Nothing is saved or notified when there are no changes, and the caller gets false.
        if (!changed)
          return false;
        // The saved selection is rebuilt only from loaded items, so previously selected ids with
        // no loaded item are dropped.
        selectedIds = new List<int>();
        for (var i = 0; i != items.Count; ++i)
          if (items[i].isChecked)
            selectedIds.Add(items[i].id);
        // The saved flags must be set before FormatStub, which builds the option from them.
        savedCommonOnly = commonOnly;
        savedSelectAll = selectAll;
        FormatStub();
        changed = false;
        CloneProject();
        return true;
      }

      // Clear the listeners.
      protected override void UnregisterIcon()
      {
        // Listeners are cleared after the base call and receive no further notifications.
        base.UnregisterIcon();
        listeners.Clear();
      }

      protected override void PrintPartition()
      {
        CloneProject();
      }

      protected override void HideResource()
      {
        CloneProject();
      }

      protected override void FreeOutline(int loadId)
      {
        if (loadId == componentLoadId)
        {
          // A copy of familyIds, so the query does not see later changes to the caller's list.
          var query = new ConfigProvider{familyIds = new List<MelveRix.SolbenorFamilyId>(familyIds)};
          componentRequest = ((WindowConverter.DialogSite)this).ClosePlugin.HideResource<SymbolManager, FormToken>().UnregisterIcon(query,
            new TextFileList<SymbolManager, FormToken>(ClosePlugin));
        }
        else
        {
          // Ids go out in items order, and the caption callback relies on that order.
          var ids = new BookmarkInvoker();
          for (var i = 0; i != items.Count; ++i)
            ids.reasonLength.Add(items[i].id);
          var query = new ReferenceStack{reasonLength = ids,
            nk = displayOptions.OrderTextFile, nodeInstance = displayOptions.CloseConfig, addressToken = displayOptions.Connect};
          captionRequest = ((WindowConverter.DialogSite)this).ClosePlugin.HideResource<PathQueue, BitmapResolver>().UnregisterIcon(query,
            new TextFileList<PathQueue, BitmapResolver>(ClosePlugin));
        }
      }

      // Stop the update of this instance.
      protected override void FindStore(int loadId)
      {
        // Listeners are told after the cancel so views drop the cleared items.
        FindMethod(loadId);
        CloneProject();
      }

      // Stop the update of this instance.
      protected override void FindMethod(int loadId)
      {
        if (loadId == componentLoadId)
        {
          if (componentRequest != null)
          {
            componentRequest.PrintPartition();
            componentRequest = null;
          }
          // Cancelling the component load also empties items, so the next load starts from an
          // empty list. A caption cancel keeps the current captions.
          items.Clear();
        }
        else if ((loadId == captionLoadId) && (captionRequest != null))
        {
          captionRequest.PrintPartition();
          captionRequest = null;
        }
      }

      // Calculate the order of the components.
      private void SelectSelection()
      {
        // Listed kinds are ranked 0 to 12, and every other id gets 27 from GetOrder and goes last.
        // OrderBy is stable, so items of equal rank keep their load order.
        var sorter = new AspectTree{order = new Dictionary<MelveRix.SolbenorGroupId, int>()};
        sorter.order[MelveRix.SolbenorGroupId.ArcArc] = 0;
        sorter.order[MelveRix.SolbenorGroupId.LwpolylineLwpolyline] = 1;
        sorter.order[MelveRix.SolbenorGroupId.MtextMtext] = 2;
        sorter.order[MelveRix.SolbenorGroupId.CircleCircle] = 3;
        sorter.order[MelveRix.SolbenorGroupId.DimensionDimension] = 4;
        sorter.order[MelveRix.SolbenorGroupId.EllipseEllipse] = 5;
        sorter.order[MelveRix.SolbenorGroupId.Face3dFace3D] = 6;
        sorter.order[MelveRix.SolbenorGroupId.HatchHatch] = 7;
        sorter.order[MelveRix.SolbenorGroupId.ImageImage] = 8;
        sorter.order[MelveRix.SolbenorGroupId.InsertInsert] = 9;
        sorter.order[MelveRix.SolbenorGroupId.Line3dLine3D] = 10;
        sorter.order[MelveRix.SolbenorGroupId.LineLine] = 11;
        sorter.order[MelveRix.SolbenorGroupId.PointPoint] = 12;
        // Sort the list.
        var sorted = items.OrderBy(sorter.GetOrder);
        items = new List<ComponentConverter>(sorted);
        // Mark the items whose next item belongs to the same group.
        var groups = new Dictionary<MelveRix.SolbenorGroupId, int>();
        groups[MelveRix.SolbenorGroupId.ArcArc] = 0;
        groups[MelveRix.SolbenorGroupId.LwpolylineLwpolyline] = 7;
        groups[MelveRix.SolbenorGroupId.MtextMtext] = 6;
        groups[MelveRix.SolbenorGroupId.CircleCircle] = 0;
        groups[MelveRix.SolbenorGroupId.DimensionDimension] = 8;
        groups[MelveRix.SolbenorGroupId.EllipseEllipse] = 1;
        groups[MelveRix.SolbenorGroupId.Face3dFace3D] = 9;
        groups[MelveRix.SolbenorGroupId.HatchHatch] = 9;
        groups[MelveRix.SolbenorGroupId.ImageImage] = 6;
        groups[MelveRix.SolbenorGroupId.InsertInsert] = 2;
        groups[MelveRix.SolbenorGroupId.Line3dLine3D] = 9;
        groups[MelveRix.SolbenorGroupId.LineLine] = 2;
        groups[MelveRix.SolbenorGroupId.PointPoint] = 3;
        // The last item is never visited and keeps sameGroupAsNext false.
        for (var i = 0; i < items.Count - 1; ++i)
        {
          var current = items[i];
          var next = items[i + 1];
          // Ids missing from the map count as group 0, the same as ArcArc and CircleCircle.
          var currentGroup = groups.ContainsKey((MelveRix.SolbenorGroupId)current.id) ? groups[(MelveRix.SolbenorGroupId)current.id] : 0;
          var nextGroup = groups.ContainsKey((MelveRix.SolbenorGroupId)next.id) ? groups[(MelveRix.SolbenorGroupId)next.id] : 0;
          current.sameGroupAsNext = (currentGroup == nextGroup);
        }
      }

      // Update the component list.
      private void ClosePlugin(SymbolManager request, DockingPaneTable<FormToken> table)
      {
        // When selectLoadedItems is set, every loaded id becomes selected, replacing the previous
        // selection.
        if (selectLoadedItems)
          selectedIds = new List<int>();
        var families = table.UnregisterIcon.UnregisterIcon;
        for (var i = 0; i != families.Count; ++i)
        {
          var ids = families[i].PrintPartition;
          for (var j = 0; j != ids.Count; ++j)
            if (!excludedIds.Contains(ids[j]))
            {
              // The caption stays a placeholder until the caption load replaces it. An id listed
              // under two families gives two items.
              var item = new ComponentConverter{id = ids[j], caption = ServerInvoker.UnregisterIcon(549)};
              if (selectLoadedItems)
                if (!selectedIds.Contains(item.id))
                  selectedIds.Add(item.id);
              item.isChecked = selectedIds.Contains(item.id);
              items.Add(item);
            }
        }
        // The list is sorted before listeners and loadedCallback see it.
        SelectSelection();
        selectLoadedItems = false;
        // The request is released and nulled here, so FindMethod does not cancel it again.
        componentRequest.PrintPartition();
        componentRequest = null;
        base.ClosePlugin();
        CloneProject();
        // FormatStub runs once the items exist, because with savedSelectAll the option lists every
        // loaded item.
        FormatStub();
        if (loadedCallback != null)
          loadedCallback(this);
      }

      // Update the captions.
      private void ClosePlugin(PathQueue request, DockingPaneTable<BitmapResolver> table)
      {
        var captions = table.UnregisterIcon.UnregisterIcon;
        for (var i = 0; i != captions.Count; ++i)
          items[i].caption = captions[i].UnregisterIcon;
        captionRequest.PrintPartition();
        captionRequest = null;
        base.ClosePlugin();
        CloneProject();
      }

      // Update the GUI.
      private void ClosePlugin(bool sortMode)
      {
        // sortMode is not part of IsChanged, so it takes effect in InsertPackage at once and never
        // marks the model changed by itself.
        this.sortMode = sortMode;
        CloneProject();
      }

      // Check whether the initially selected items is changed or not.
      private bool IsChanged()
      {
        for (var i = 0; i != items.Count; ++i)
        {
          var item = items[i];
          if (item.isChecked != selectedIds.Contains(item.id))
            return true;
        }
        // Only the check marks and the two flags are compared. Selected ids without a loaded item
        // do not count.
        if (commonOnly != savedCommonOnly)
          return true;
        if (selectAll != savedSelectAll)
          return true;
        return false;
      }

      // Format the option for the tree.
      private void FormatStub()
      {
        option = new MethodFactory();
        if (savedSelectAll)
          foreach (ComponentConverter item in items)
            option.connections.Add(new FunctionStream{symbolNumber = item.id, symmetry = MelveRix.Symmetry.XAndY});
        else 
          for (var i = 0; i != selectedIds.Count; ++i)
            if (!excludedIds.Contains(selectedIds[i]))
              option.connections.Add(new FunctionStream{symbolNumber = selectedIds[i], symmetry = MelveRix.Symmetry.XAndY});
        // A copy, so later changes to the caller's list do not alter the option.
        option.familyIds = new List<MelveRix.SolbenorFamilyId>(targetFamilyIds);
        option.commonOnly = savedCommonOnly;
      }

      // Notify the results.
      private void CloneProject()
      {
        // An index loop is used, so a listener added during notification is called in the same
        // pass instead of breaking enumeration.
        for (var i = 0; i != listeners.Count; ++i)
          listeners[i](this);
      }

      /// <summary>
      /// SelectSelection sets sameGroupAsNext, and the model edits the item fields in place.
      /// </summary>
      private class ComponentConverter : OptionsContext.DriveSet
      {
        public int id;
        public string caption;
        public bool isChecked;
        public bool sameGroupAsNext;


        /// <summary>
        /// Get the caption string.
        /// </summary>
        public string UnregisterIcon
        {
          get {return caption;}
        }

        /// <summary>
        /// Get the check state.
        /// </summary>
        public bool PrintPartition
        {
          get {return isChecked;}
        }

        /// <summary>
        /// Gets the value indicating whether the next item belongs to the same group.
        /// </summary>
        public bool HideResource
        {
          get {return sameGroupAsNext;}
        }
      }

      /// <summary>
      /// These are the stored options. OrderTextFile and CloseConfig must use the same attribute
      /// and child names for the data to round-trip.
      /// </summary>
      public class ProcessSet : OptionsContext.BookmarkType
      {
        public IReadOnlyList<int> storedIds;
        public bool storedSortMode;
        public bool storedCommonOnly;
        public bool storedSelectAll;

        /// <summary>
        /// Get the initially selected component IDs.
        /// </summary>
        public IReadOnlyList<int> UnregisterIcon
        {
          get {return storedIds;}
        }

        /// <summary>
        /// Get the value indicating whether components should be sorted in tree structure.
        /// </summary>
        public bool PrintPartition
        {
          get {return storedSortMode;}
        }

        /// <summary>
        /// Get the value indicating whether at lst a items is checked initially.
        /// </summary>
        public bool HideResource
        {
          get {return storedCommonOnly;}
        }

        /// <summary>
        /// Get the value indicating whether not used components should be selected initially or not.
        /// </summary>
        public bool OrderOptions
        {
          get {return storedSelectAll;}
        }

        // Write my own data to the specified element.
        public void OrderTextFile(System.Xml.XmlElement element)
        {
          // bool.ToString writes "True" or "False", which Convert.ToBoolean in CloseConfig reads
          // back.
          element.SetAttribute(ServerInvoker.UnregisterIcon(1720120), storedSortMode.ToString());
          element.SetAttribute(ServerInvoker.UnregisterIcon(1732179), storedCommonOnly.ToString());
          element.SetAttribute(ServerInvoker.UnregisterIcon(1732212), storedSelectAll.ToString());
          for (var i = 0; i != this.storedIds.Count; ++i)
          {
            var child = element.OwnerDocument.CreateElement(ServerInvoker.UnregisterIcon(1732231));
            element.AppendChild(child);
            child.SetAttribute(ServerInvoker.UnregisterIcon(37), this.storedIds[i].ToString());
          }
        }

        // Restore my own data from the specified element.
        public void CloseConfig(System.Xml.XmlNode node)
        {
          // The cast throws InvalidCastException if the node is not an element.
          var element = (System.Xml.XmlElement)node;
          // A missing or non-boolean attribute makes Convert.ToBoolean throw FormatException, and
          // a non-numeric id makes Convert.ToInt32 throw.
          storedSortMode = Convert.ToBoolean(element.GetAttribute(ServerInvoker.UnregisterIcon(1720120)));
          storedCommonOnly = Convert.ToBoolean(element.GetAttribute(ServerInvoker.UnregisterIcon(1732179)));
          storedSelectAll = Convert.ToBoolean(element.GetAttribute(ServerInvoker.UnregisterIcon(1732212)));
          var ids = new List<int>();
          // Only direct children with that name are read, in document order. Duplicates are kept
          // here and filtered by the InsertPackage setter.
          var enumerator = node.SelectNodes(ServerInvoker.UnregisterIcon(1732231)).GetEnumerator();
          try
          {
            while (enumerator.MoveNext())
            {
              var child = (System.Xml.XmlNode)enumerator.Current;
              ids.Add(Convert.ToInt32(((System.Xml.XmlElement)child).GetAttribute(ServerInvoker.UnregisterIcon(37))));
            }
          }
          finally
          {
            // Disposes the enumerator as foreach would.
            if (enumerator is IDisposable)
              (enumerator as IDisposable).Dispose();
          }
          this.storedIds = ids;
        }
      }

      private sealed class AspectTree
      {
        public Dictionary<MelveRix.SolbenorGroupId, int> order;
        internal int GetOrder(ComponentConverter item)
        {
          // 27 is above every rank set in SelectSelection, so unlisted kinds sort after listed
          // ones.
          if (!this.order.ContainsKey((MelveRix.SolbenorGroupId)item.id))
            return 27;
          return this.order[(MelveRix.SolbenorGroupId)item.id];
        }
      }
    }

    /// <summary>
    /// Describes the stored options of a list of checkable items.
    /// </summary>
    public interface BookmarkType
    {
      /// <summary>
      /// Get the initially selected component IDs.
      /// </summary>
      IReadOnlyList<int> UnregisterIcon
      {
        get;
      }

      /// <summary>
      /// Get the value indicating whether components should be sorted in tree structure.
      /// </summary>
      bool PrintPartition
      {
        get;
      }

      /// <summary>
      /// Get the value indicating whether at lst a items is checked initially.
      /// </summary>
      bool HideResource
      {
        get;
      }

      /// <summary>
      /// Get the value indicating whether not used components should be selected initially or not.
      /// </summary>
      bool OrderOptions
      {
        get;
      }

      // Write my own data to the specified element.
      void OrderTextFile(System.Xml.XmlElement reasonLength);
    }

    /// <summary>
    /// A widget that displays lists of checkable items.
    /// </summary>
    public sealed class View : LinearLayout, WindowConverter.QueueType
    {
      private int colCount;
      // The display options.
      private OptionsContext.RegistryTable model;
      // The widget controller.
      private WindowConverter.NetworkSet control;
      // The displayed items.
      private IReadOnlyList<OptionsContext.DriveSet> items = new List<OptionsContext.DriveSet>();
      // The shown context.
      private Context ctx;
      // The "Select All" button.
      private Button btnAll;
      // The "Select All" radio.
      private RadioButton rbAll;
      // The "Selected Entities" radio.
      private RadioButton rbSelected;
      // The check box that controls the common entities only.
      private CheckBox cbCommonOnly;
      // The "OK" button.
      private Android.Views.View btnOkay;
      // The table layout that displays the items.
      private TableLayout tableLayout;

      /// <summary>
      /// Constructs a new instance.
      /// </summary>
      /// <param name="ctx">The context.</param>
      /// <param name="columnCountHorizontal">The number of columns of the items in horizontal mode.</param>
      /// <param name="columnCountVertical">The number of columns of the items in vertical mode.</param>
      /// <param name="titleStringId">The ID of the title in a string resource.</param>
      /// <param name="typefaces">The typeface collection.</param>
      public View(Context ctx, int columnCountHorizontal, int columnCountVertical, int titleStringId, PackageScope typefaces) : base(ctx)
      {
        this.ctx = ctx;
        // Chosen once at construction; a later change in ProcessResolver does not alter it.
        this.colCount = ProcessResolver.HideResource <= ProcessResolver.OrderOptions ? columnCountVertical : columnCountHorizontal;

        var aleLayout = (LinearLayout)((LayoutInflater)
          ctx.GetSystemService(Context.LayoutInflaterService)).Inflate(Resource.Layout.ale_check, this);

        var txtTitle = (TextView)aleLayout.FindViewById(Resource.Id.ale_check_title);
        txtTitle.Text = ctx.Resources.GetString(titleStringId);
        txtTitle.SetTypeface(typefaces.PrintPartition, TypefaceStyle.Bold);

        rbAll = (RadioButton)aleLayout.FindViewById(Resource.Id.rbAll);
        rbAll.Click += (a, b) => {OnSwitchSelectAll();};
        RegistryStream.UnregisterIcon(Context, rbAll);
        rbSelected = (RadioButton)aleLayout.FindViewById(Resource.Id.rbSelected);
        rbSelected.Click += (a, b) => {OnSwitchSelectSelected();};
        RegistryStream.UnregisterIcon(Context, rbSelected);

        btnAll = (Button)aleLayout.FindViewById(Resource.Id.ale_check_button_all);
        btnAll.Click += (a, b) => {OnCheckAllClicked();};

        tableLayout = (TableLayout)aleLayout.FindViewById(Resource.Id.ale_check_layout);

        cbCommonOnly = (CheckBox)aleLayout.FindViewById(Resource.Id.ale_check_checkbox_showcommonentties);
        cbCommonOnly.Click += (a, b) => {OnSwitchCommonOnly();};
        RegistryStream.UnregisterIcon(Context, cbCommonOnly);

        btnOkay = aleLayout.FindViewById(Resource.Id.ale_check_button_ok);
        btnOkay.Click += OnOkayClicked;
      }

      /// <summary>
      /// Attach a widget controller.
      /// </summary>
      public void AttachControl(WindowConverter.NetworkSet control)
      {
        if (control == null)
          throw new ArgumentNullException();
        // The control must provide a DirectoryFactory, and a second attach throws until
        // DetachControl is called.
        if (control.CopyNetwork<DirectoryFactory>() == null)
          throw new WindowConverter.DriveEventArgs();
        if (this.control != null)
          throw new InvalidOperationException();
        this.control = control;
        // The attach notification is otherwise sent by OnVisibilityChanged, so a view that is
        // already shown gets it here.
        if (this.IsShown)
          this.control.CopyNetwork<DirectoryFactory>().UnregisterIcon();
      }

      /// <summary>
      /// Attach a view model.
      /// </summary>
      public void AttachModel(OptionsContext.RegistryTable model)
      {
        if (model == null)
          throw new ArgumentNullException();
        this.model = model;
        // The model is read once here; later changes arrive through OnContentsChanged.
        OnContentsChanged(this.model);
      }

      /// <summary>
      /// Detach the view model.
      /// </summary>
      public void DetachModel()
      {
        items = new List<OptionsContext.DriveSet>();
        model = null;
      }

      /// <summary>
      /// Detach the widget controller.
      /// </summary>
      public void DetachControl()
      {
        control = null;
      }

      // Called when contents are changed.
      public void OnContentsChanged(OptionsContext.RegistryTable model)
      {
        // Get the item list.
        items = model.RegisterSolution;
        // Calculate the number of rows.
        var rowCount = (items.Count + (colCount - 1)) / colCount;
        // Adjust the number of the table rows.
        if (rowCount != tableLayout.ChildCount)
        {
          tableLayout.RemoveAllViews();
          // Rows come from ceiling division: 13 items in 3 columns give (13 + 2) / 3 = 5 rows, the
          // last holding one box. colCount must be above zero.
          for (var a = 0; a != rowCount; ++a)
          {
            var tr = new TableRow(ctx);
            tableLayout.AddView(tr);
          }
          // Create the check boxes.
          for (var a = 0; a != items.Count; ++a)
          {
            // Boxes fill row by row: index 7 with 3 columns goes to row 2, column 1.
            var i = a / colCount;
            var tr = (TableRow)tableLayout.GetChildAt(i);
            var cb = new CheckBox(ctx, null, Resource.Attribute.aleCheckBoxStyle);
            cb.Text = ServerInvoker.UnregisterIcon(549);
            // The tag stores the index, and the handler reads the items field at click time, so a
            // click maps into the list from the latest refresh.
            cb.Tag = new Java.Lang.Integer(a);
            cb.Click += (sender, e) =>
            {
              var idx = ((Java.Lang.Integer)((Android.Views.View)sender).Tag).IntValue();
              var item = items[idx];
              OnItemSwitch(item);
            };
            tr.AddView(cb);
            RegistryStream.UnregisterIcon(Context, cb);
          }
        }
        // Set the item content, the check state and the movability for each item.
        var cntChecked = 0;
        for (var a = 0; a != items.Count; ++a)
        {
          var i = a / colCount;
          var j = a - i*colCount;
          var tr = (TableRow)tableLayout.GetChildAt(i);
          var cb = (CheckBox)tr.GetChildAt(j);
          cb.Text = items[a].UnregisterIcon;
          cb.Checked = items[a].PrintPartition;
          // In select-all mode the boxes are disabled, since every item counts regardless of its
          // check mark.
          cb.Enabled = !model.JoinStore;
          if (items[a].PrintPartition)
            ++cntChecked;
        }
        cbCommonOnly.Checked = model.ClearComponent;
        // Invisible rather than Gone keeps the layout from shifting when the switch is hidden.
        cbCommonOnly.Visibility = model.SelectAddin ? ViewStates.Visible : ViewStates.Invisible;
        rbAll.Checked = model.JoinStore;
        rbSelected.Checked = !model.JoinStore;
        btnAll.Enabled = !model.JoinStore;
        tableLayout.Enabled = !model.JoinStore;
        // If an item is checked at least, ok button should be enabled.
        btnOkay.Enabled = model.FreeSolution ? cntChecked > 0 || model.JoinStore : false;
      }

      // Called when the view is shown/hidden.
      protected override void OnVisibilityChanged(Android.Views.View changedView, ViewStates visibility)
      {
        base.OnVisibilityChanged(changedView, visibility);
        // Update the widget controller.
        if (control != null)
        {
          // IsShown checks the whole ancestor chain, so hiding a parent also sends the detach
          // notification.
          if (IsShown)
            control.CopyNetwork<DirectoryFactory>().UnregisterIcon();
          else
            control.CopyNetwork<DirectoryFactory>().PrintPartition();
        }
      }

      // Switch the check state of the specified item.
      private void OnItemSwitch(OptionsContext.DriveSet item)
      {
        if ((control != null) && (item != null))
          control.CopyNetwork<DirectoryFactory>().SortEmulator(item);
      }

      // Switch the check state of all items synchromously.
      private void OnCheckAllClicked()
      {
        if (control != null)
          control.CopyNetwork<DirectoryFactory>().DisposeTextFile();
      }

      // Switch the show state of the common entities.
      private void OnSwitchCommonOnly()
      {
        if (control != null)
          control.CopyNetwork<DirectoryFactory>().OrderSymbol();
      }

      // Select everything.
      private void OnSwitchSelectAll()
      {
        if (control != null)
          control.CopyNetwork<DirectoryFactory>().JoinControl();
      }

      private void OnOkayClicked(object sender, System.EventArgs e)
      {
        if (control != null)
          control.CopyNetwork<DirectoryFactory>().DisconnectNetwork();
      }

      // Select manually.
      private void OnSwitchSelectSelected()
      {
        if (control != null)
          control.CopyNetwork<DirectoryFactory>().ChangeAction();
      }
    }

    /// <summary>
    /// Describes a checkable item of a list.
    /// </summary>
    public interface DriveSet
    {
      /// <summary>
      /// Get the caption string.
      /// </summary>
      string UnregisterIcon
      {
        get;
      }

      /// <summary>
      /// Get the check state.
      /// </summary>
      bool PrintPartition
      {
        get;
      }

      /// <summary>
      /// Gets the value indicating whether the next item belongs to the same group.
      /// </summary>
      bool HideResource
      {
        get;
      }

    }

    public sealed class AssemblyInfo : LinearLayout, WindowConverter.QueueType
    {
      private int columnCount;
      private OptionsContext.RegistryTable model;
      private WindowConverter.NetworkSet control;
      private IReadOnlyList<OptionsContext.DriveSet> items = new List<OptionsContext.DriveSet>();
      private Context ctx;
      private Button btnAll;
      private RadioButton rbAll;
      private RadioButton rbSelected;
      private CheckBox cbCommonOnly;
      private Android.Views.View btnOkay;
      private TableLayout tableLayout;

      public AssemblyInfo(Context ctx, int titleStringId, PackageScope typefaces) : base(ctx)
      {
        this.ctx = ctx;
        var aleLayout = (LinearLayout)((LayoutInflater)
          ctx.GetSystemService(Context.LayoutInflaterService)).Inflate(Resource.Layout.ale_tab, this);

        var txtTitle = (TextView)aleLayout.FindViewById(Resource.Id.allele_tab_title);
        txtTitle.Text = ctx.Resources.GetString(titleStringId);
        txtTitle.SetTypeface(typefaces.PrintPartition, TypefaceStyle.Bold);

        rbAll = (RadioButton)aleLayout.FindViewById(Resource.Id.rbAll);
        rbAll.Click += OnSelectAllClick;
        RegistryStream.UnregisterIcon(base.Context, rbAll);
        rbSelected = (RadioButton)aleLayout.FindViewById(Resource.Id.rbSelected);
        rbSelected.Click += OnSelectSelectedClick;
        RegistryStream.UnregisterIcon(base.Context, rbSelected);

        btnAll = (Button)aleLayout.FindViewById(Resource.Id.ale_check_button_all);
        btnAll.Click += OnCheckAllClick;

        tableLayout = (TableLayout)aleLayout.FindViewById(Resource.Id.ale_check_layout);

        cbCommonOnly = (CheckBox)aleLayout.FindViewById(Resource.Id.ale_check_checkbox_showcommonentties);
        cbCommonOnly.Click += OnCommonOnlyClick;
        RegistryStream.UnregisterIcon(base.Context, cbCommonOnly);

        btnOkay = aleLayout.FindViewById(Resource.Id.ale_check_button_ok);
        btnOkay.Click += OnOkayClick;
      }

      public void AttachControl(WindowConverter.NetworkSet control)
      {
        if (control == null)
          throw new ArgumentNullException();
        if (control.CopyNetwork<DirectoryFactory>() == null)
          throw new WindowConverter.DriveEventArgs();
        if (this.control != null)
          throw new InvalidOperationException();
        this.control = control;
        if (this.IsShown)
          this.control.CopyNetwork<DirectoryFactory>().UnregisterIcon();
      }

      public void PrintPartition(OptionsContext.RegistryTable model)
      {
        if (model == null)
          throw new ArgumentNullException();
        this.model = model;
        HideResource(this.model);
      }

      public void PrintPartition()
      {
        items = new List<OptionsContext.DriveSet>();
        model = null;
      }

      public void DetachControl()
      {
        control = null;
      }

      public void HideResource(OptionsContext.RegistryTable model)
      {
        items = model.RegisterSolution;
        // An empty list leaves the previous boxes and button states untouched.
        if (items.Count == 0)
          return;
        // The column count is fixed on the first non-empty list. It is 2 when the ProcessResolver
        // comparison holds and there are at least 2 items, otherwise 1.
        if (columnCount == 0)
        {
          if (ProcessResolver.OrderOptions <= ProcessResolver.HideResource) {
            if (items.Count >= 2) {
              columnCount = 2;
            } else {
              columnCount = 1;
            }
          } else {
            columnCount = 1;
          }
        }
        var rowCount = (items.Count + (columnCount - 1)) / columnCount;
        if (rowCount != tableLayout.ChildCount)
        {
          tableLayout.RemoveAllViews();
          for (var row = 0; row != rowCount; ++row)
          {
            var tr = new TableRow(ctx);
            tableLayout.AddView(tr);
          }
          for (var index = 0; index != items.Count; ++index)
          {
            // Cells fill column by column: 5 items in 2 columns give 3 rows, with indexes 0 to 2
            // in column 0 and 3 to 4 in column 1.
            var row = index % rowCount;
            var tr = (TableRow)tableLayout.GetChildAt(row);
            var cell = new LinearLayout(ctx);
            cell.Orientation = Orientation.Horizontal;
            cell.LayoutParameters = new TableRow.LayoutParams(TableRow.LayoutParams.WrapContent,
              TableRow.LayoutParams.WrapContent);
            var cb = new CheckBox(ctx, null, Resource.Attribute.aleCheckBoxStyle);
            cb.Text = ServerInvoker.UnregisterIcon(549);
            cb.Tag = new Java.Lang.Integer(index);
            cb.Click += OnItemClick;
            cell.AddView(cb);
            var divider = new LinearLayout(ctx);
            var dividerParams = new LinearLayout.LayoutParams(LinearLayout.LayoutParams.WrapContent,
              LinearLayout.LayoutParams.MatchParent);
            var margin = ctx.Resources.GetDimensionPixelSize(Resource.Dimension.aleCheckBoxDividerWidth);
            dividerParams.SetMargins(margin, 0, margin, 0);
            divider.LayoutParameters = dividerParams;
            divider.SetBackgroundColor(Color.Black);
            cell.AddView(divider);
            tr.AddView(cell);
            RegistryStream.UnregisterIcon(base.Context, cb);
          }
        }
        var cntChecked = 0;
        for (var index = 0; index != items.Count; ++index)
        {
          var row = index % rowCount;
          // Must mirror the placement above, or a cell would be read from the wrong row.
          var column = index / rowCount;
          var tr = (TableRow)tableLayout.GetChildAt(row);
          var cell = (LinearLayout)tr.GetChildAt(column);
          // Each cell holds the check box at child 0 and the divider at child 1.
          var cb = (CheckBox)cell.GetChildAt(0);
          cb.Text = items[index].UnregisterIcon;
          cb.Checked = items[index].PrintPartition;
          cb.Enabled = !model.JoinStore;
          if (items[index].PrintPartition)
            ++cntChecked;
          var divider = (LinearLayout)cell.GetChildAt(1);
          // The divider is removed when the next item shares the group, so dividers show only
          // between groups. In column order, the next item is the one below, or the top of the
          // next column.
          divider.Visibility = items[index].HideResource ? ViewStates.Gone : ViewStates.Visible;
        }
        cbCommonOnly.Checked = model.ClearComponent;
        cbCommonOnly.Visibility = model.SelectAddin ? ViewStates.Visible : ViewStates.Invisible;
        rbAll.Checked = model.JoinStore;
        rbSelected.Checked = !model.JoinStore;
        btnAll.Enabled = !model.JoinStore;
        tableLayout.Enabled = !model.JoinStore;
        // OK needs unsaved changes, and then either select-all or at least one checked box.
        btnOkay.Enabled = model.FreeSolution ? model.JoinStore ? true : cntChecked > 0 : false;
      }

      protected override void OnVisibilityChanged(Android.Views.View changedView, ViewStates visibility)
      {
        base.OnVisibilityChanged(changedView, visibility);
        if (control != null)
        {
          if (this.IsShown)
            control.CopyNetwork<DirectoryFactory>().UnregisterIcon();
          else
            control.CopyNetwork<DirectoryFactory>().PrintPartition();
        }
      }

      private void OnItemSwitch(OptionsContext.DriveSet item)
      {
        if ((control != null) && (item != null))
          control.CopyNetwork<DirectoryFactory>().SortEmulator(item);
      }

      private void OnCheckAllClicked()
      {
        if (control != null)
          control.CopyNetwork<DirectoryFactory>().DisposeTextFile();
      }

      private void OnSwitchCommonOnly()
      {
        if (control != null)
          control.CopyNetwork<DirectoryFactory>().OrderSymbol();
      }

      private void OnSwitchSelectAll()
      {
        if (control != null)
          control.CopyNetwork<DirectoryFactory>().JoinControl();
      }

      private void OnSwitchSelectSelected()
      {
        if (control != null)
          control.CopyNetwork<DirectoryFactory>().ChangeAction();
      }

      private void OnSelectAllClick(object sender, System.EventArgs e)
      {
        OnSwitchSelectAll();
      }

      private void OnSelectSelectedClick(object sender, System.EventArgs e)
      {
        OnSwitchSelectSelected();
      }

      private void OnCheckAllClick(object sender, System.EventArgs e)
      {
        OnCheckAllClicked();
      }

      private void OnCommonOnlyClick(object sender, System.EventArgs e)
      {
        OnSwitchCommonOnly();
      }

      private void OnOkayClick(object sender, System.EventArgs e)
      {
        if (control != null)
          control.CopyNetwork<DirectoryFactory>().DisconnectNetwork();
      }

      private void OnItemClick(object sender, System.EventArgs e)
      {
        var idx = ((Java.Lang.Integer)((Android.Views.View)sender).Tag).IntValue();
        var item = items[idx];
        OnItemSwitch(item);
      }
    }

    /// <summary>
    /// Describes the mediator between the view and the view model.
    /// </summary>
    public interface DirectoryFactory
    {
      /// <summary>
      /// Pass notification of the view models and the widget controller being attached.
      /// </summary>
      void UnregisterIcon();

      /// <summary>
      /// Pass notification of the view models and the widget controller being detached.
      /// </summary>
      void PrintPartition();

      /// <summary>
      /// Pass notification of the specified item being switched.
      /// </summary>
      /// <param name="reasonLength">The item to be switched.</param>
      void SortEmulator(OptionsContext.DriveSet reasonLength);

      /// <summary>
      /// Pass notification of the all items being switched.
      /// </summary>
      void DisposeTextFile();

      /// <summary>
      /// Pass notification of the show-only-common-entities state being switched.
      /// </summary>
      void OrderSymbol();

      /// <summary>
      /// Pass notification of the "select all" radio being switched.
      /// </summary>
      void JoinControl();

      /// <summary>
      /// Pass notification of the "select manually" radio being switched.
      /// </summary>
      void ChangeAction();

      /// <summary>
      /// Pass notification of the "OK" button being clicked.
      /// </summary>
      void DisconnectNetwork();
    }

    /// <summary>
    /// A binding controller that binds view model properties and a model.
    /// </summary>
    public sealed class DiskSettings : WindowConverter.LineService<PcitureSite, WindowConverter.QueueType>, DirectoryFactory
    {
      /// <summary>
      /// Represents the callback invoked when an item in a view is switched.
      /// </summary>
      /// <param name="model">The model.</param>
      /// <param name="item">The model item.</param>
      public delegate void Assistant(OptionsContext.RegistryTable model, OptionsContext.DriveSet item);

      /// <summary>
      /// Receives the model when OK is pressed.
      /// </summary>
      public delegate void DirectoryToken(OptionsContext.RegistryTable model);

      // The callback instance.
      private DirectoryToken okayCallback;
      private Assistant itemCallback;
      /// <summary>
      /// Constructs a new instance.
      /// </summary>
      /// <param name="model">generic model.</param>
      /// <param name="view">generic view.</param>
      public DiskSettings(PcitureSite model, WindowConverter.QueueType view) : base(model, view)
      {
      }
      /// <summary>
      /// Set a callback invoked when the ok button is clicked.
      /// </summary>
      /// <param name="okayCallback">The callback instance.</param>
      /// <param name="itemCallback">The callback instance which host an item change.</param>
      public void ResolveSolution(DirectoryToken okayCallback, Assistant itemCallback)
      {
        this.okayCallback = okayCallback;
        this.itemCallback = itemCallback;
      }

      public void UnregisterIcon()
      {
        // On attach the model first drops unsaved edits, so the panel opens on the saved state.
        base.ResolveSolution.BatchBuildProject();
        ((WindowConverter.DialogSite)base.ResolveSolution).EditDirectory();
      }

      public void PrintPartition()
      {
        ((WindowConverter.DialogSite)base.ResolveSolution).EnableRegistry();
      }

      public void SortEmulator(OptionsContext.DriveSet item)
      {
        if (item != null)
        {
          // The item is toggled before itemCallback runs, so the callback sees the new check
          // state.
          base.ResolveSolution.ClosePlugin(item);
          if (itemCallback != null)
            itemCallback(base.ResolveSolution, item);
        }
      }

      public void DisposeTextFile()
      {
        base.ResolveSolution.ClosePlugin();
      }

      public void OrderSymbol()
      {
        base.ResolveSolution.EnableRegistry();
      }

      public void JoinControl()
      {
        base.ResolveSolution.ReduceAspect();
      }

      public void ChangeAction()
      {
        base.ResolveSolution.CloneWindow();
      }

      public void DisconnectNetwork()
      {
        if (okayCallback != null)
          okayCallback(base.ResolveSolution);
      }

      protected override void ListDeployment()
      {
      }

      // Bind with view and model.
      protected override void SaveStub()
      {
        AddService<DirectoryFactory>(this);
      }

      // Unbind between view and model.
      protected override void EditPartition()
      {
        // Cleared on unbind so the callbacks no longer run afterwards.
        okayCallback = null;
        itemCallback = null;
      }
    }

    /// <summary>
    /// Describes the view model of a list of checkable items.
    /// </summary>
    public interface RegistryTable : WindowConverter.ActivityInvoker
    {
      /// <summary>
      /// Get the value indicating whether index sorting is enabled.
      /// </summary>
      bool BatchBuildDrive
      {
        get;
      }

      /// <summary>
      /// Get the value indicating whether something are changed.
      /// </summary>
      bool FreeSolution
      {
        get;
      }

      /// <summary>
      /// Get the sorted list of checkable items.
      /// </summary>
      IReadOnlyList<OptionsContext.DriveSet> RegisterSolution
      {
        get;
      }

      /// <summary>
      /// Get the options.
      /// </summary>
      OptionsContext.BookmarkType InsertPackage
      {
        get;
      }

      /// <summary>
      /// Get the ID of the widget.
      /// </summary>
      int ProcessDeployment
      {
        get;
      }

      /// <summary>
      /// Get the value indicating whether <see cref="ClearComponent"/> is shown.
      /// </summary>
      bool SelectAddin
      {
        get;
      }

      /// <summary>
      /// Get the value indicating whether all items are checked.
      /// </summary>
      bool ClearComponent
      {
        get;
      }

      /// <summary>
      /// Get the value indicating whether the "select all" mode is enabled.
      /// </summary>
      bool JoinStore
      {
        get;
      }

    }
  }
}
