/*
 * Model behind the page. It holds the category, node instance, file name, settings and a toggle
 * table, and builds from them the page string that ViewImage returns. ClosePlugin(int) cancels any
 * pending image query and starts a new one through the DialogSite's ClosePlugin member; the
 * query's completion callback rebuilds html and, while the site is active, notifies the registered
 * ControlSettings handlers. EditDirectory(int, int) runs a separate settings query, and its
 * completion reloads the category and runs the PageContext actions. The toggle table is a static
 * dictionary shared by all instances and can be written to and read back from XML.
 */
using System;
using System.Collections.Generic;
using System.Xml;

namespace jaldezo
{
  public partial class ToolbarQueue
  {
    public sealed class TreeNodeSite : WindowConverter.DialogSite, ToolbarQueue.ImageSite
    {
      public delegate void ControlSettings(ToolbarQueue.ImageSite model);
      public delegate void PageContext(ConnectionFactory settings);

      /// <summary>
      /// When false, ClosePlugin(int, int, string) ignores a request for the category already set.
      /// When true, the page string gets an extra part taken from the first query result.
      /// </summary>
      private bool changeIcon;
      /// <summary>
      /// Current category. One sentinel value, tested in ClosePlugin(int), means that no query runs
      /// and the page string is empty.
      /// </summary>
      private int category;
      private int nodeInstance;
      private string fileName;
      private string html;
      private ClientFactory pictureState;
      private System.Collections.Generic.List<ControlSettings> handlers;
      private ConnectionFactory settings;
      private System.Collections.Generic.List<PageContext> actions;
      private ConfigConverter config;
      /// <summary>
      /// Last token passed to config.UnregisterIcon. It is kept so the next rebuild can hand it to
      /// config.PrintPartition before registering a new one.
      /// </summary>
      private string pageToken;
      /// <summary>
      /// Pending queries. Each one is cancelled with PrintPartition and reset to
      /// BuilderType.reasonLength before a replacement starts, on teardown, and by its own
      /// completion callback.
      /// </summary>
      private DockingPaneTable<DomainStream> imageTask;
      private DockingPaneTable<DomainStream> settingTask;
      private System.Collections.Generic.List<string> craTypeList;
      private System.Collections.Generic.List<string> albumTypeList;
      private System.Collections.Generic.List<string> stockTypeList;
      /// <summary>
      /// The table is static, so every TreeNodeSite and the script bridge of any attached view read
      /// and write the same one. Each constructor seeds the three base key lists again, overwriting
      /// values stored earlier under those keys.
      /// </summary>
      private static System.Collections.Generic.Dictionary<string, bool> toggleStates = new System.Collections.Generic.Dictionary<string, bool>();
      private System.Collections.Generic.List<string> amTypeList;
      private System.Collections.Generic.List<string> craTypeCurList;
      /// <summary>
      /// The value CloneOutline writes into a whole key group; it is recomputed after each call.
      /// </summary>
      private bool typesChecked;
      /// <summary>
      /// Text zoom used instead of the settings value while compactMode is set; the constructor
      /// computes it once.
      /// </summary>
      private int compactTextZoom;
      private bool compactMode;
      /// <summary>
      /// Paths joined into the last part of the page string. The list is read on every rebuild, not
      /// only at construction.
      /// </summary>
      private System.Collections.Generic.IReadOnlyList<string> bundlePaths;

      /// <summary>
      /// The bool initialChangeIcon becomes the ChangeIcon flag, configConverter becomes config,
      /// and paths feeds bundlePaths.
      /// </summary>
      public TreeNodeSite(int id, ContextInvoker contextInvoker, bool initialChangeIcon, ConfigConverter configConverter, System.Collections.Generic.IReadOnlyList<string> paths)
        :
        base(id, contextInvoker) {
        category = MenuItemHelper.UnregisterIcon(53461);
        this.nodeInstance = MenuItemHelper.UnregisterIcon(53465);
        fileName = "";
        html = "";
        pictureState = new ClientFactory(MenuItemHelper.UnregisterIcon(53469) != 0);
        handlers = new System.Collections.Generic.List<ControlSettings>();
        settings = new Dialog();
        actions = new System.Collections.Generic.List<PageContext>();
        this.pageToken = "";
        // Creature type keys.
        System.Collections.Generic.List<string> craTypes = new System.Collections.Generic.List<string>();
        craTypes.Add(ServerInvoker.UnregisterIcon(1722918));
        craTypes.Add(ServerInvoker.UnregisterIcon(1722947));
        craTypes.Add(ServerInvoker.UnregisterIcon(1722978));
        craTypes.Add(ServerInvoker.UnregisterIcon(1723009));
        craTypes.Add(ServerInvoker.UnregisterIcon(1723038));
        craTypes.Add(ServerInvoker.UnregisterIcon(1723069));
        craTypes.Add(ServerInvoker.UnregisterIcon(1723106));
        craTypes.Add(ServerInvoker.UnregisterIcon(1723131));
        craTypes.Add(ServerInvoker.UnregisterIcon(1723158));
        craTypes.Add(ServerInvoker.UnregisterIcon(1723187));
        craTypes.Add(ServerInvoker.UnregisterIcon(1723212));
        craTypes.Add(ServerInvoker.UnregisterIcon(1723245));
        craTypes.Add(ServerInvoker.UnregisterIcon(1723270));
        craTypes.Add(ServerInvoker.UnregisterIcon(1723297));
        craTypes.Add(ServerInvoker.UnregisterIcon(1723328));
        craTypes.Add(ServerInvoker.UnregisterIcon(1723355));
        craTypes.Add(ServerInvoker.UnregisterIcon(1723392));
        craTypes.Add(ServerInvoker.UnregisterIcon(1723415));
        craTypes.Add(ServerInvoker.UnregisterIcon(1723442));
        craTypes.Add(ServerInvoker.UnregisterIcon(1723469));
        craTypes.Add(ServerInvoker.UnregisterIcon(1723498));
        craTypes.Add(ServerInvoker.UnregisterIcon(1723523));
        craTypes.Add(ServerInvoker.UnregisterIcon(1723544));
        craTypes.Add(ServerInvoker.UnregisterIcon(1723565));
        craTypes.Add(ServerInvoker.UnregisterIcon(1723592));
        craTypes.Add(ServerInvoker.UnregisterIcon(1723623));
        craTypeList = craTypes;
        System.Collections.Generic.List<string> albumTypes = new System.Collections.Generic.List<string>();
        albumTypes.Add(ServerInvoker.UnregisterIcon(1723650));
        albumTypes.Add(ServerInvoker.UnregisterIcon(1723683));
        albumTypes.Add(ServerInvoker.UnregisterIcon(1723716));
        albumTypes.Add(ServerInvoker.UnregisterIcon(1723739));
        albumTypes.Add(ServerInvoker.UnregisterIcon(1723764));
        albumTypes.Add(ServerInvoker.UnregisterIcon(1723799));
        albumTypes.Add(ServerInvoker.UnregisterIcon(1723836));
        albumTypes.Add(ServerInvoker.UnregisterIcon(1723867));
        albumTypes.Add(ServerInvoker.UnregisterIcon(1723902));
        albumTypes.Add(ServerInvoker.UnregisterIcon(1723943));
        albumTypes.Add(ServerInvoker.UnregisterIcon(1723982));
        albumTypes.Add(ServerInvoker.UnregisterIcon(1724013));
        albumTypes.Add(ServerInvoker.UnregisterIcon(1724048));
        albumTypes.Add(ServerInvoker.UnregisterIcon(1724097));
        albumTypes.Add(ServerInvoker.UnregisterIcon(1724128));
        albumTypes.Add(ServerInvoker.UnregisterIcon(1724173));
        albumTypes.Add(ServerInvoker.UnregisterIcon(1724204));
        albumTypes.Add(ServerInvoker.UnregisterIcon(1724239));
        albumTypes.Add(ServerInvoker.UnregisterIcon(1724280));
        albumTypes.Add(ServerInvoker.UnregisterIcon(1724313));
        albumTypes.Add(ServerInvoker.UnregisterIcon(1724346));
        albumTypes.Add(ServerInvoker.UnregisterIcon(1724379));
        albumTypes.Add(ServerInvoker.UnregisterIcon(1724416));
        albumTypes.Add(ServerInvoker.UnregisterIcon(1724449));
        albumTypes.Add(ServerInvoker.UnregisterIcon(1724480));
        albumTypes.Add(ServerInvoker.UnregisterIcon(1724511));
        albumTypes.Add(ServerInvoker.UnregisterIcon(1724544));
        albumTypes.Add(ServerInvoker.UnregisterIcon(1724581));
        albumTypes.Add(ServerInvoker.UnregisterIcon(1724616));
        albumTypes.Add(ServerInvoker.UnregisterIcon(1724643));
        albumTypes.Add(ServerInvoker.UnregisterIcon(1724674));
        albumTypes.Add(ServerInvoker.UnregisterIcon(1724701));
        albumTypes.Add(ServerInvoker.UnregisterIcon(1724732));
        albumTypes.Add(ServerInvoker.UnregisterIcon(1724759));
        albumTypes.Add(ServerInvoker.UnregisterIcon(1724788));
        albumTypes.Add(ServerInvoker.UnregisterIcon(1724817));
        albumTypes.Add(ServerInvoker.UnregisterIcon(1724854));
        albumTypes.Add(ServerInvoker.UnregisterIcon(1724893));
        albumTypes.Add(ServerInvoker.UnregisterIcon(1724930));
        albumTypes.Add(ServerInvoker.UnregisterIcon(1724969));
        albumTypes.Add(ServerInvoker.UnregisterIcon(1725014));
        albumTypes.Add(ServerInvoker.UnregisterIcon(1725061));
        albumTypes.Add(ServerInvoker.UnregisterIcon(1725098));
        albumTypes.Add(ServerInvoker.UnregisterIcon(1725153));
        albumTypes.Add(ServerInvoker.UnregisterIcon(1725182));
        albumTypes.Add(ServerInvoker.UnregisterIcon(1725221));
        albumTypes.Add(ServerInvoker.UnregisterIcon(1725260));
        albumTypes.Add(ServerInvoker.UnregisterIcon(1725293));
        albumTypes.Add(ServerInvoker.UnregisterIcon(1725318));
        albumTypes.Add(ServerInvoker.UnregisterIcon(1725353));
        albumTypes.Add(ServerInvoker.UnregisterIcon(1725388));
        albumTypes.Add(ServerInvoker.UnregisterIcon(1725419));
        albumTypes.Add(ServerInvoker.UnregisterIcon(1725452));
        albumTypes.Add(ServerInvoker.UnregisterIcon(1725489));
        albumTypes.Add(ServerInvoker.UnregisterIcon(1725522));
        albumTypes.Add(ServerInvoker.UnregisterIcon(1725557));
        albumTypes.Add(ServerInvoker.UnregisterIcon(1725590));
        albumTypes.Add(ServerInvoker.UnregisterIcon(1725619));
        albumTypes.Add(ServerInvoker.UnregisterIcon(1725648));
        albumTypes.Add(ServerInvoker.UnregisterIcon(1725673));
        albumTypes.Add(ServerInvoker.UnregisterIcon(1725712));
        albumTypes.Add(ServerInvoker.UnregisterIcon(1725753));
        albumTypes.Add(ServerInvoker.UnregisterIcon(1725790));
        albumTypes.Add(ServerInvoker.UnregisterIcon(1725811));
        albumTypes.Add(ServerInvoker.UnregisterIcon(1725842));
        albumTypes.Add(ServerInvoker.UnregisterIcon(1725875));
        albumTypes.Add(ServerInvoker.UnregisterIcon(1725906));
        albumTypes.Add(ServerInvoker.UnregisterIcon(1725939));
        albumTypes.Add(ServerInvoker.UnregisterIcon(1725970));
        albumTypes.Add(ServerInvoker.UnregisterIcon(1725999));
        albumTypes.Add(ServerInvoker.UnregisterIcon(1726018));
        albumTypes.Add(ServerInvoker.UnregisterIcon(1726037));
        albumTypes.Add(ServerInvoker.UnregisterIcon(1726056));
        albumTypes.Add(ServerInvoker.UnregisterIcon(1726075));
        albumTypeList = albumTypes;
        System.Collections.Generic.List<string> stockTypes = new System.Collections.Generic.List<string>();
        stockTypes.Add(ServerInvoker.UnregisterIcon(1726094));
        stockTypes.Add(ServerInvoker.UnregisterIcon(1726127));
        stockTypes.Add(ServerInvoker.UnregisterIcon(1726154));
        stockTypes.Add(ServerInvoker.UnregisterIcon(1726183));
        stockTypes.Add(ServerInvoker.UnregisterIcon(1726214));
        stockTypes.Add(ServerInvoker.UnregisterIcon(1726245));
        stockTypes.Add(ServerInvoker.UnregisterIcon(1726274));
        stockTypes.Add(ServerInvoker.UnregisterIcon(1726307));
        stockTypes.Add(ServerInvoker.UnregisterIcon(1726348));
        stockTypes.Add(ServerInvoker.UnregisterIcon(1726387));
        stockTypes.Add(ServerInvoker.UnregisterIcon(1726418));
        stockTypes.Add(ServerInvoker.UnregisterIcon(1726451));
        stockTypes.Add(ServerInvoker.UnregisterIcon(1726486));
        stockTypes.Add(ServerInvoker.UnregisterIcon(1726521));
        stockTypes.Add(ServerInvoker.UnregisterIcon(1726556));
        stockTypes.Add(ServerInvoker.UnregisterIcon(1726583));
        stockTypes.Add(ServerInvoker.UnregisterIcon(1726608));
        stockTypes.Add(ServerInvoker.UnregisterIcon(1726629));
        stockTypes.Add(ServerInvoker.UnregisterIcon(1726650));
        stockTypes.Add(ServerInvoker.UnregisterIcon(1726675));
        stockTypes.Add(ServerInvoker.UnregisterIcon(1726702));
        stockTypes.Add(ServerInvoker.UnregisterIcon(1726723));
        stockTypes.Add(ServerInvoker.UnregisterIcon(1726744));
        stockTypes.Add(ServerInvoker.UnregisterIcon(1726777));
        stockTypes.Add(ServerInvoker.UnregisterIcon(1726802));
        stockTypes.Add(ServerInvoker.UnregisterIcon(1726827));
        stockTypes.Add(ServerInvoker.UnregisterIcon(1726854));
        stockTypes.Add(ServerInvoker.UnregisterIcon(1726881));
        stockTypeList = stockTypes;
        System.Collections.Generic.List<string> amTypes = new System.Collections.Generic.List<string>();
        amTypes.Add(ServerInvoker.UnregisterIcon(1726908));
        amTypes.Add(ServerInvoker.UnregisterIcon(1726939));
        amTypes.Add(ServerInvoker.UnregisterIcon(1726972));
        amTypes.Add(ServerInvoker.UnregisterIcon(1726999));
        // The keys in amTypeList and craTypeCurList are not seeded into toggleStates below. They appear
        // there only after CloneOutline, an XML restore or a page call writes them.
        this.amTypeList = amTypes;
        System.Collections.Generic.List<string> craTypesCur = new System.Collections.Generic.List<string>();
        craTypesCur.Add(ServerInvoker.UnregisterIcon(1727028));
        craTypesCur.Add(ServerInvoker.UnregisterIcon(1727057));
        craTypesCur.Add(ServerInvoker.UnregisterIcon(1727090));
        this.craTypeCurList = craTypesCur;
        typesChecked = MenuItemHelper.UnregisterIcon(53473) != 0;
        compactTextZoom = MenuItemHelper.UnregisterIcon(53477);
        bundlePaths = new System.Collections.Generic.List<string>();
        this.changeIcon = initialChangeIcon;
        config = configConverter;
        // The three base lists go into the shared table, each entry set to a fixed value. The
        // indexer replaces an existing entry, so a key listed twice or seeded by an earlier
        // instance is reset rather than duplicated.
        for (int i = MenuItemHelper.UnregisterIcon(53481); i < craTypeList.Count; i += MenuItemHelper.UnregisterIcon(53489))
          toggleStates[craTypeList[i]] = MenuItemHelper.UnregisterIcon(53485) != 0;
        for (int i = MenuItemHelper.UnregisterIcon(53493); i < albumTypeList.Count; i += MenuItemHelper.UnregisterIcon(53501))
          toggleStates[albumTypeList[i]] = MenuItemHelper.UnregisterIcon(53497) != 0;
        for (int i = MenuItemHelper.UnregisterIcon(53505); i < stockTypeList.Count; i += MenuItemHelper.UnregisterIcon(53513))
          toggleStates[stockTypeList[i]] = MenuItemHelper.UnregisterIcon(53509) != 0;
        // The smaller of the two ProcessResolver ratios is used. It is scaled by
        // arh(53517)/arh(53521), and the int cast truncates the result; for example, 87.9 becomes
        // 87 before clamping.
        float ratio = System.Math.Min((float)ProcessResolver.HideResource / ProcessResolver.UnregisterIcon, (float)ProcessResolver.OrderOptions / ProcessResolver.PrintPartition);
        compactTextZoom = (int)(MenuItemHelper.arh(53517) * ratio / MenuItemHelper.arh(53521));
        // Min and then Max clamp the zoom between the two constants. Because Max runs last, the
        // lower bound wins if it ever exceeded the upper one.
        compactTextZoom = System.Math.Min(MenuItemHelper.UnregisterIcon(53525), compactTextZoom);
        compactTextZoom = System.Math.Max(MenuItemHelper.UnregisterIcon(53529), compactTextZoom);
        // A null paths leaves bundlePaths as the empty list, so the page gets an empty path
        // string.
        if (paths != null) {
          // The caller's list is kept by reference, not copied, so later changes to it appear in
          // the next page string.
          bundlePaths = paths;
        }
      }

      public bool CompactMode {
        // Setting this neither rebuilds nor notifies, so the new zoom takes effect only when a
        // view next reads NavigateAssistant.
        set {
          compactMode = value;
        }
      }

      /// <summary>
      /// Adds a handler that receives this model on every notification. Adding the same handler
      /// twice makes it run twice, and teardown empties the list. Registering while b_ is true
      /// throws.
      /// </summary>
      public void ClosePlugin(ControlSettings handler)
      {
        if (b_) {
          throw new System.InvalidOperationException();
        }
        if (handler == null) {
          throw new System.ArgumentNullException();
        }
        handlers.Add(handler);
      }

      /// <summary>
      /// Adds an action that receives the settings after each settings query completes. Unlike the
      /// handlers, the actions are not cleared in UnregisterIcon.
      /// </summary>
      public void ClosePlugin(PageContext action)
      {
        if (b_) {
          throw new System.InvalidOperationException();
        }
        if (action == null) {
          throw new System.ArgumentNullException();
        }
        actions.Add(action);
      }

      /// <summary>
      /// Teardown. It calls EnableRegistry first if the site is active, then cancels both pending
      /// queries and drops the handlers; the actions stay.
      /// </summary>
      protected override void UnregisterIcon()
      {
        if (((WindowConverter.DialogSite)this).IsActive) {
          EnableRegistry();
        }
        if (imageTask != null) {
          imageTask.PrintPartition();
          imageTask = BuilderType.reasonLength;
        }
        if (settingTask != null) {
          settingTask.PrintPartition();
          settingTask = BuilderType.reasonLength;
        }
        handlers.Clear();
      }

      /// <summary>
      /// This override and HideResource only notify the handlers again; the page string is not
      /// rebuilt, so they see the last built html.
      /// </summary>
      protected override void PrintPartition()
      {
        ClosePlugin();
      }

      protected override void HideResource()
      {
        ClosePlugin();
      }

      public int ProcessDirectory {
        get {
          return category;
        }
      }

      /// <summary>
      /// Example: with changeIcon false and category 3, a request for 3 returns at once and keeps
      /// the old nodeInstance and fileName; a request for 4 stores them and reloads. With
      /// changeIcon true, every request reloads, even for the same category.
      /// </summary>
      public void ClosePlugin(int requestedCategory, int nodeInstance, string newFileName = "")
      {
        if (!this.changeIcon) {
          if (category == requestedCategory) {
            return;
          }
        }
        // Stored before the reload because ClosePlugin(int) reads nodeInstance for the query
        // filter and the completion callback reads fileName.
        this.nodeInstance = nodeInstance;
        fileName = newFileName;
        ClosePlugin(requestedCategory);
      }

      public string ViewImage {
        get {
          return html;
        }
      }

      public ConnectionFactory SaveStub
      {
        get
        {
          return settings;
        }
        set
        {
          settings = value;
          // Replacing the settings always reloads the current category, because the page string
          // includes the settings' lists and flag.
          ClosePlugin(category);
        }
      }

      public int NavigateAssistant {
        get {
          // Precedence: compact mode first, then a fixed fallback when settings is null, and
          // otherwise settings.FormatBitmap.
          if (compactMode) {
            return compactTextZoom;
          }
          return settings == null ? MenuItemHelper.UnregisterIcon(53329) : settings.FormatBitmap;
        }
      }

      public System.Collections.Generic.Dictionary<string, bool> SearchDisk {
        get {
          // Returns the shared static table itself, so callers and the page bridge change model
          // state without any notification.
          return toggleStates;
        }
      }

      public ClientFactory RebuildPath {
        get {
          return pictureState;
        }
      }

      public bool ChangeIcon {
        get {
          return changeIcon;
        }
        set {
          changeIcon = value;
        }
      }

      /// <summary>
      /// Passes this model to the registered handlers; nothing is rebuilt here.
      /// </summary>
      private void ClosePlugin()
      {
        for (int i = MenuItemHelper.UnregisterIcon(53333); i != handlers.Count; i += MenuItemHelper.UnregisterIcon(53337))
          handlers[i].Invoke(this);
      }

      /// <summary>
      /// Sets the category and restarts the image query; calling it while b_ is true throws. Every
      /// category change, settings change, group toggle and settings completion reaches the page
      /// string through this method.
      /// </summary>
      private void ClosePlugin(int newCategory)
      {
        if (b_) {
          throw new System.InvalidOperationException();
        }
        category = newCategory;
        // The earlier image query is cancelled first, so only the query for the new category stays
        // pending.
        if (imageTask != null) {
          imageTask.PrintPartition();
          imageTask = BuilderType.reasonLength;
        }
        if (category != MenuItemHelper.UnregisterIcon(53341)) {
          PluginSet filter = new PluginSet();
          DockingPaneSite site = new DockingPaneSite();
          // The filter has one site that carries nodeInstance and the fixed
          // DockingPaneSite.reasonLength. The query's result goes to ClosePlugin(DomainStream,
          // DockingPaneTable<DomainStream>), which builds html.
          site.nodeInstance = nodeInstance;
          site.addressToken = DockingPaneSite.reasonLength;
          filter.nl.Add(site);
          imageTask = ((WindowConverter.DialogSite)this).ClosePlugin.HideResource<DomainStream, DomainStream>().UnregisterIcon(filter, new TextFileList<DomainStream, DomainStream>(ClosePlugin));
        }
        else {
          // The sentinel category skips the query: html is cleared at once, and the handlers hear
          // of it only while the site is active.
          html = "";
          if (((WindowConverter.DialogSite)this).IsActive) {
            ClosePlugin();
          }
        }
      }

      /// <summary>
      /// Completion of the image query. It builds html in a fixed order: the category number, the
      /// optional change-icon part, the token step, the two settings lists, the flag part, the
      /// optional result value, every toggle, the file name and the bundle paths. It then releases
      /// the query and notifies the handlers if the site is active.
      /// </summary>
      private void ClosePlugin(DomainStream reasonLength, DockingPaneTable<DomainStream> queryResult)
      {
        // ConnectionStream.UnregisterIcon maps some categories to another number for the page; a
        // category with no entry is used as it is, so category 7 with no entry gives 7.
        int imgCount = category;
        if (ConnectionStream.UnregisterIcon.ContainsKey(category)) {
          imgCount = ConnectionStream.UnregisterIcon[category];
        }
        html = string.Format(ServerInvoker.UnregisterIcon(1722733), imgCount);
        if (this.changeIcon) {
          // With changeIcon set, a non-empty result whose first entry's PrintPartition is above
          // the constant adds that number; an empty result, or one at or below the constant, adds
          // a fixed string instead.
          if (queryResult.UnregisterIcon.UnregisterIcon.Count > MenuItemHelper.UnregisterIcon(53345)) {
            if (queryResult.UnregisterIcon.UnregisterIcon[MenuItemHelper.UnregisterIcon(53349)].PrintPartition > MenuItemHelper.UnregisterIcon(53353)) {
              html = RegistryAttribute.UnregisterIcon(html, string.Format(ServerInvoker.UnregisterIcon(1722733), queryResult.UnregisterIcon.UnregisterIcon[MenuItemHelper.UnregisterIcon(53357)].PrintPartition));
            }
            else {
              html = RegistryAttribute.UnregisterIcon(html, ServerInvoker.UnregisterIcon(1722754));
            }
          }
          else {
            html = RegistryAttribute.UnregisterIcon(html, ServerInvoker.UnregisterIcon(1722754));
          }
        }
        // The previous token goes to config.PrintPartition before the new one is built from the
        // html so far plus a fixed suffix and passed to config.UnregisterIcon.
        config.PrintPartition(pageToken);
        pageToken = RegistryAttribute.UnregisterIcon(html, ServerInvoker.UnregisterIcon(1722767));
        bool containsLoader = config.UnregisterIcon(pageToken);
        html = ActivatorType.UnregisterIcon(config.Name, ServerInvoker.UnregisterIcon(1717885), html);
        html = RegistryAttribute.UnregisterIcon(html, ServerInvoker.UnregisterIcon(1722776));
        // Each entry of settings.OrderTextFile, then of settings.CloseConfig, is cast to int and
        // formatted with the same pattern, with a fixed part after each list. settings must not be
        // null here, unlike in NavigateAssistant.
        for (int i = MenuItemHelper.UnregisterIcon(53361); i != settings.OrderTextFile.UnregisterIcon.Count; i += MenuItemHelper.UnregisterIcon(53365))
          html = RegistryAttribute.UnregisterIcon(html, string.Format(ServerInvoker.UnregisterIcon(1722793), (int)settings.OrderTextFile.UnregisterIcon[i]));
        html = RegistryAttribute.UnregisterIcon(html, ServerInvoker.UnregisterIcon(1722806));
        for (int i = MenuItemHelper.UnregisterIcon(53369); i != settings.CloseConfig.UnregisterIcon.Count; i += MenuItemHelper.UnregisterIcon(53373))
          html = RegistryAttribute.UnregisterIcon(html, string.Format(ServerInvoker.UnregisterIcon(1722793), (int)settings.CloseConfig.UnregisterIcon[i]));
        html = RegistryAttribute.UnregisterIcon(html, ServerInvoker.UnregisterIcon(1722815));
        if (settings.UnregisterIcon) {
          html = RegistryAttribute.UnregisterIcon(html, ServerInvoker.UnregisterIcon(1720199));
        }
        // The first result's PrintPartition is inserted through ActivatorType.UnregisterIcon only
        // when the result is non-empty and that value is above the constant.
        if (queryResult.UnregisterIcon.UnregisterIcon.Count > MenuItemHelper.UnregisterIcon(53377)) {
          if (queryResult.UnregisterIcon.UnregisterIcon[MenuItemHelper.UnregisterIcon(53381)].PrintPartition > MenuItemHelper.UnregisterIcon(53385)) {
            html = ActivatorType.UnregisterIcon(html, ServerInvoker.UnregisterIcon(1722834), queryResult.UnregisterIcon.UnregisterIcon[MenuItemHelper.UnregisterIcon(53389)].PrintPartition.ToString());
          }
        }
        // For each key, a part array is filled with html, a separator, the key, a second separator
        // and the value text, and WindowScope.UnregisterIcon turns it into the new html.
        // bool.ToString gives "True" or "False", and the keys follow the dictionary's enumeration
        // order, not the seeding lists.
        foreach (string key in toggleStates.Keys) {
          string[] parts = RegistryConverter.UnregisterIcon(MenuItemHelper.UnregisterIcon(53393));
          parts[MenuItemHelper.UnregisterIcon(53397)] = html;
          parts[MenuItemHelper.UnregisterIcon(53401)] = ServerInvoker.UnregisterIcon(1722845);
          parts[MenuItemHelper.UnregisterIcon(53405)] = key;
          parts[MenuItemHelper.UnregisterIcon(53409)] = ServerInvoker.UnregisterIcon(1722848);
          parts[MenuItemHelper.UnregisterIcon(53413)] = toggleStates[key].ToString();
          html = WindowScope.UnregisterIcon(parts);
        }
        html = RegistryAttribute.UnregisterIcon(html, ServerInvoker.UnregisterIcon(1722851));
        // The file name is added only when FunctionDesigner.UnregisterIcon(fileName, "") returns
        // true.
        if (FunctionDesigner.UnregisterIcon(fileName, "")) {
          html = RegistryAttribute.UnregisterIcon(html, fileName);
        }
        string bundleFullPaths = "";
        html = RegistryAttribute.UnregisterIcon(html, ServerInvoker.UnregisterIcon(1722864));
        foreach (string v in bundlePaths) {
          // The separator goes only between entries, so two paths give path, separator, path, and
          // no paths leave the part empty.
          if (bundleFullPaths.Length != 0) {
            bundleFullPaths = RegistryAttribute.UnregisterIcon(bundleFullPaths, ServerInvoker.UnregisterIcon(1721500));
            // Add entry separator if a prior item exists.
          }
          bundleFullPaths = RegistryAttribute.UnregisterIcon(bundleFullPaths, v);
        }
        html = RegistryAttribute.UnregisterIcon(html, bundleFullPaths);
        // The finished query is released here, so imageTask is empty again once html is built.
        imageTask.PrintPartition();
        imageTask = BuilderType.reasonLength;
        if (((WindowConverter.DialogSite)this).IsActive) {
          ClosePlugin();
        }
      }

      /// <summary>
      /// Completion of the settings query. The category is reloaded before UncheckTextFile is reset
      /// and the actions run, so the rebuilt html uses the settings as they stood when the query
      /// finished.
      /// </summary>
      private void EditDirectory(DomainStream reasonLength, DockingPaneTable<DomainStream> nodeInstance)
      {
        ClosePlugin(ProcessDirectory);
        settings.UncheckTextFile = MenuItemHelper.UnregisterIcon(53417) != 0;
        for (int i = MenuItemHelper.UnregisterIcon(53421); i != actions.Count; i += MenuItemHelper.UnregisterIcon(53425))
          actions[i].Invoke(settings);
        settingTask.PrintPartition();
        settingTask = BuilderType.reasonLength;
      }

      /// <summary>
      /// Replaces any pending settings query. The first argument fills the site's nodeInstance and
      /// the second its addressToken, whatever the parameter names suggest.
      /// </summary>
      public void EditDirectory(int reasonLength, int nodeInstance)
      {
        if (settingTask != null) {
          settingTask.PrintPartition();
          settingTask = BuilderType.reasonLength;
        }
        PluginSet set = new PluginSet();
        DockingPaneSite site = new DockingPaneSite();
        site.nodeInstance = reasonLength;
        site.addressToken = nodeInstance;
        set.nl.Add(site);
        settingTask = ((WindowConverter.DialogSite)this).ClosePlugin.HideResource<DomainStream, DomainStream>().UnregisterIcon(set, new TextFileList<DomainStream, DomainStream>(EditDirectory));
      }

      /// <summary>
      /// Sets a whole group of toggle keys to one value, updates typesChecked, and rebuilds the
      /// page.
      /// </summary>
      public void CloneOutline(string groupName)
      {
        System.Collections.Generic.List<string> list = null;
        // A groupName that matches neither of the two fixed names falls back to stockTypeList.
        if (ControlLayout.UnregisterIcon(groupName, ServerInvoker.UnregisterIcon(10143))) {
          list = craTypeList;
        }
        else if (ControlLayout.UnregisterIcon(groupName, ServerInvoker.UnregisterIcon(10156))) {
          list = albumTypeList;
        }
        else {
          list = stockTypeList;
        }
        // A matching category overrides the list chosen from groupName, and the second test is
        // applied last.
        if (category == MenuItemHelper.UnregisterIcon(53429)) {
          list = amTypeList;
        }
        if (category == MenuItemHelper.UnregisterIcon(53433)) {
          list = craTypeCurList;
        }
        // Every key in the chosen list gets true exactly when typesChecked, as 0 or 1, equals the
        // constant. typesChecked is then recomputed the same way against a second constant, so
        // repeated calls can alternate the group's value.
        for (int i = MenuItemHelper.UnregisterIcon(53437); i < list.Count; i += MenuItemHelper.UnregisterIcon(53445))
          toggleStates[list[i]] = (typesChecked ? 1 : 0) == MenuItemHelper.UnregisterIcon(53441);
        typesChecked = (typesChecked ? 1 : 0) == MenuItemHelper.UnregisterIcon(53449);
        ClosePlugin(category);
        // Reload data view.
      }

      /// <summary>
      /// Writes one child element per key, with the key and the text True or False as two
      /// attributes; the reading overload below uses the same element and attribute names.
      /// </summary>
      public void ClosePlugin(XmlElement element)
      {
        foreach (string key in toggleStates.Keys) {
          XmlElement e = ((XmlNode)element).OwnerDocument.CreateElement(ServerInvoker.UnregisterIcon(1722883));
          XmlNode w = ((XmlNode)element).AppendChild(e);
          e.SetAttribute(ServerInvoker.UnregisterIcon(1722896), key);
          e.SetAttribute(ServerInvoker.UnregisterIcon(1722905), toggleStates[key].ToString());
        }
      }

      /// <summary>
      /// Keys found in the XML are set or added, and other keys keep their values. A missing value
      /// attribute gives "", so Convert.ToBoolean throws FormatException, as it does for any
      /// non-boolean text; keys read before that stay applied and no handler is notified.
      /// </summary>
      public void ClosePlugin(XmlNode node)
      {
        XmlNodeList nodeList = node.SelectNodes(ServerInvoker.UnregisterIcon(1722883));
        for (int i = MenuItemHelper.UnregisterIcon(53453); i < nodeList.Count; i += MenuItemHelper.UnregisterIcon(53457)) {
          XmlElement e = DiskEditor.UnregisterIcon(nodeList[i]);
          string key = e.GetAttribute(ServerInvoker.UnregisterIcon(1722896));
          toggleStates[key] = System.Convert.ToBoolean(e.GetAttribute(ServerInvoker.UnregisterIcon(1722905)));
        }
        ClosePlugin();
      }
    }
  }
}
