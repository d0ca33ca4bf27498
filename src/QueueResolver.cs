/*
 * Connects a list of EmulatorAttribute entries to an Android list screen through a model, a
 * controller and a view. DeploymentAttribute loads its entries through two chained requests.
 * Setting DisposeOptions fetches the entry list and drops entries whose key is in excludedKeys.
 * EditDirectory then fetches per-entry text keyed by nodeInstance, and its completion notifies the
 * registered LineScope listeners. View works on copies of the model's entries, so checkbox edits
 * reach the model only when the okay button writes nw back, after which it asks the ProjectSite
 * controller to run its group handler.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using Android.Widget;
using Android.Content;
using Android.Views;
using Android.Graphics;
using Android.Text;
using Android.Util;
using Android.Content.Res;

namespace jaldezo {
  // Implements the MVC (Model-View-Controller) pattern that works with an abstract view.
  public class QueueResolver {
    // This defines the responsibilities of the model.
    public interface VectorSite : WindowConverter.ActivityInvoker {
      int DisposeOptions { get; }
      /// <summary>
      /// The list is read-only, but its entry objects are shared: View's okay button writes nw
      /// straight into these entries.
      /// </summary>
      IReadOnlyList<EmulatorAttribute> BatchBuildRegistry { get; }
      int JoinForm { get; }
      /// <summary>
      /// In DeploymentAttribute the setter only stores the value and calls no listener.
      /// </summary>
      bool BatchBuildDrive { get; set; }
      ConnectionFactory SortDockingPane { get; set; }
    }

    // This is a concrete model class.
    public sealed class DeploymentAttribute : WindowConverter.DialogSite, VectorSite {
      /// <summary>
      /// View.OnContentsChanged has this signature, so it can be registered as a listener.
      /// </summary>
      public delegate void LineScope(VectorSite model);

      /// <summary>
      /// Listeners are called in registration order by ClosePlugin(); a delegate added twice is
      /// called twice.
      /// </summary>
      List<LineScope> listeners = new List<LineScope>();

      public void ClosePlugin(LineScope listener) { // Register a delegate.
        // Registration throws InvalidOperationException while b_ is true, and a null listener
        // throws ArgumentNullException before it reaches the list.
        if (b_) throw new InvalidOperationException();
        if (listener == null) throw new ArgumentNullException();
        listeners.Add(listener);
      }

      // Public Properties

      public ConnectionFactory SortDockingPane { get { return connection; } set { connection = value; EditDirectory(); } }

      /// <summary>
      /// Assigning the current id does nothing; a new id goes through ClosePlugin(int), which
      /// replaces any pending options request with a fresh one.
      /// </summary>
      public int DisposeOptions { get { return optionsId; } set { if (optionsId != value) { ClosePlugin(value); } } }

      public IReadOnlyList<EmulatorAttribute> BatchBuildRegistry { get { return items; } }

      /// <summary>
      /// Counted on every read, with nothing cached: three entries whose nw is true, false, true
      /// give 2.
      /// </summary>
      public int JoinForm {
        get {
          int number = 0;
          for (int i = 0; i != items.Count; i++) if (items[i].nw) number++;
          return number;
        }
      }

      // Private Fields

      DockingPaneTable<BitmapResolver> keywordRequest;
      /// <summary>
      /// keywordRequest and optionsRequest are null when nothing is outstanding; each is cancelled
      /// with PrintPartition and cleared before it is replaced.
      /// </summary>
      DockingPaneTable<IReadOnlyList<EmulatorAttribute>> optionsRequest;
      /// <summary>
      /// Filled once by the constructor; entries whose UnregisterIcon key is in this set are
      /// dropped when the options list arrives.
      /// </summary>
      HashSet<string> excludedKeys = new HashSet<string>();

      private void ClosePlugin(int id) {
        if (b_) throw new InvalidOperationException();
        // The id is stored first because the new request passes DisposeOptions, which reads
        // optionsId.
        optionsId = id;
        // An older options request is cancelled and dropped before the new one starts, so at most
        // one is referenced here.
        if (optionsRequest != null) {
          optionsRequest.PrintPartition();
          optionsRequest = null;
        }
        optionsRequest = base.ClosePlugin.HideResource<int, IReadOnlyList<EmulatorAttribute>>().UnregisterIcon(DisposeOptions, new TextFileList<int, IReadOnlyList<EmulatorAttribute>>(ClosePlugin));
      }

      // Events

      protected override void PrintPartition() {
        // Both base events only notify listeners with the current state; no request is started.
        ClosePlugin();
      }


      protected override void HideResource() {
        ClosePlugin();
      }


      protected override void UnregisterIcon() {
        // Cancels and clears both pending requests, leaving the model with no outstanding loads.
        if (keywordRequest != null) {
          keywordRequest.PrintPartition();
          keywordRequest = null;
        }
        if (optionsRequest != null) {
          optionsRequest.PrintPartition();
          optionsRequest = null;
        }
      }

      // Delegates

      void ClosePlugin() {
        // Each listener receives this model; an exception from one listener stops the ones after
        // it.
        for (int i = 0; i != listeners.Count; i++) {
          LineScope del = listeners[i];
          del(this);
        }
      }

      // Implementation

      void ClosePlugin(int reasonLength, DockingPaneTable<IReadOnlyList<EmulatorAttribute>> component) {
        // A new list is built, so a caller still holding the previous BatchBuildRegistry list is
        // unaffected.
        List<EmulatorAttribute> temp = new List<EmulatorAttribute>();
        for (int i = 0; i != component.UnregisterIcon.Count; i++) {
          EmulatorAttribute item = component.UnregisterIcon[i];
          // With an empty excludedKeys every entry is kept, in the order received.
          if (!excludedKeys.Contains(item.UnregisterIcon)) temp.Add(item);
        }
        items = temp;
        // Goes through the property setter, which stores false without notifying; listeners hear
        // about the change when the keyword request completes.
        BatchBuildDrive = false; // Reset.

        // The finished options request is released before EditDirectory starts the keyword request
        // for the new entries.
        optionsRequest.PrintPartition();
        optionsRequest = null;
        EditDirectory();
      }

      /// <summary>
      /// Writes three sibling elements under parent: one with the options id, one holding a child
      /// per entry, and one with BatchBuildDrive; ClosePlugin(XmlNode) reads back the same keys.
      /// </summary>
      public void ClosePlugin(XmlElement parent) {
        XmlElement data = parent.OwnerDocument.CreateElement(ServerInvoker.UnregisterIcon(1727351));
        parent.AppendChild(data);
        data.SetAttribute(ServerInvoker.UnregisterIcon(37), DisposeOptions.ToString());
        XmlElement branchName = parent.OwnerDocument.CreateElement(ServerInvoker.UnregisterIcon(1729728));
        parent.AppendChild(branchName);
        // Each entry child gets six attributes; the reader maps them back onto reasonLength, nv,
        // ny, nw, nx and nodeInstance under the same keys.
        for (int i = 0; i != items.Count; i++) {
          XmlElement regname = parent.OwnerDocument.CreateElement(ServerInvoker.UnregisterIcon(1729745));
          branchName.AppendChild(regname);
          regname.SetAttribute(ServerInvoker.UnregisterIcon(37), items[i].PrintPartition.ToString());
          regname.SetAttribute(ServerInvoker.UnregisterIcon(1729760), items[i].UnregisterIcon);
          regname.SetAttribute(ServerInvoker.UnregisterIcon(1729769), items[i].OrderOptions.ToString());
          regname.SetAttribute(ServerInvoker.UnregisterIcon(1729784), items[i].HideResource.ToString());
          regname.SetAttribute(ServerInvoker.UnregisterIcon(1729795), items[i].OrderTextFile);
          regname.SetAttribute(ServerInvoker.UnregisterIcon(1721459), items[i].nodeInstance.ToString());
        }
        XmlElement sort = parent.OwnerDocument.CreateElement(ServerInvoker.UnregisterIcon(1729806));
        parent.AppendChild(sort);
        sort.SetAttribute(ServerInvoker.UnregisterIcon(1720120), BatchBuildDrive.ToString());
      }

      /// <summary>
      /// Restores state written by ClosePlugin(XmlElement); optionsId is assigned directly, so no
      /// options request is started.
      /// </summary>
      public void ClosePlugin(XmlNode node) {
        List<EmulatorAttribute> content = new List<EmulatorAttribute>();
        // Any failure while reading the options element or the entries is swallowed, and entries
        // parsed before it are kept: a bad third entry leaves the first two.
        try {
          XmlElement options = (XmlElement)node.SelectSingleNode(ServerInvoker.UnregisterIcon(1727351));
          optionsId = Convert.ToInt32(options.GetAttribute(ServerInvoker.UnregisterIcon(37)));
          XmlNodeList optionList = node.SelectSingleNode(ServerInvoker.UnregisterIcon(1729728)).SelectNodes(ServerInvoker.UnregisterIcon(1729745));
          for (int i = 0; i < optionList.Count; i++) {
            XmlElement o = (XmlElement)optionList[i];
            EmulatorAttribute entry = new EmulatorAttribute();
            entry.reasonLength = Convert.ToInt32(o.GetAttribute(ServerInvoker.UnregisterIcon(37)));
            entry.nw = Convert.ToBoolean(o.GetAttribute(ServerInvoker.UnregisterIcon(1729784)));
            entry.nv = o.GetAttribute(ServerInvoker.UnregisterIcon(1729760));
            // Enum.Parse throws on a name that is not a SolbenorKeywordSection member, which ends
            // the loop through the catch below.
            entry.ny = (MelveRix.SolbenorKeywordSection)Enum.Parse(typeof(MelveRix.SolbenorKeywordSection), o.GetAttribute(ServerInvoker.UnregisterIcon(1729769)));
            entry.nodeInstance = Convert.ToInt32(o.GetAttribute(ServerInvoker.UnregisterIcon(1721459)));
            entry.nx = o.GetAttribute(ServerInvoker.UnregisterIcon(1729795));
            content.Add(entry);
          }
        } catch (Exception) {
        }
        // items is replaced even after a failure, possibly with an empty list.
        items = content;

        // This read is outside the try, so a missing element or an unparsable value reaches the
        // caller, with items already replaced.
        XmlElement defproject = (XmlElement)node.SelectSingleNode(ServerInvoker.UnregisterIcon(1729806));
        BatchBuildDrive = Convert.ToBoolean(defproject.GetAttribute(ServerInvoker.UnregisterIcon(1720120)));
        // Listeners are notified once, after both items and BatchBuildDrive are set.
        ClosePlugin();
      }

      public bool BatchBuildDrive {
        get { return batchBuildDrive; }
        set {
          // The value is stored only when it changes, and listeners are never notified;
          // ClosePlugin(bool) stores and notifies.
          if (value != batchBuildDrive) {
            batchBuildDrive = value;
          }
        }
      }

      void ClosePlugin(bool newValue) {
        batchBuildDrive = newValue;
        ClosePlugin();
      }

      /// <summary>
      /// Asks for per-entry text for the current items using the connection's settings, and
      /// replaces any keyword request still pending.
      /// </summary>
      void EditDirectory() {
        if (keywordRequest != null) {
          keywordRequest.PrintPartition();
          keywordRequest = null;
        }
        BookmarkInvoker args = new BookmarkInvoker();
        args.reasonLength = new List<int>();
        // Ids are added in item order, and the callback pairs result i with id i, so the two lists
        // must stay aligned; an empty items list sends no ids.
        for (int i = 0; i != items.Count; i++) args.reasonLength.Add(items[i].nodeInstance);
        ReferenceStack setting = new ReferenceStack();
        setting.reasonLength = args;
        // Connection settings are read at call time, which is why assigning SortDockingPane
        // reissues this request.
        setting.nk = connection.OrderTextFile;
        setting.nodeInstance = connection.CloseConfig;
        setting.addressToken = connection.Connect;
        keywordRequest = base.ClosePlugin.HideResource<PathQueue, BitmapResolver>().UnregisterIcon(setting, new TextFileList<PathQueue, BitmapResolver>(ClosePlugin));
      }

      void ClosePlugin(PathQueue request, DockingPaneTable<BitmapResolver> component) {
        // Walks the ids that were sent and reads the result at the same index, so the result list
        // must have at least as many entries as there were ids.
        for (int i = 0; i != request.UnregisterIcon.UnregisterIcon.Count; i++) {
          // A result equal to this ServerInvoker string leaves the matching entries' nx unchanged.
          if (component.UnregisterIcon.UnregisterIcon[i].UnregisterIcon != ServerInvoker.UnregisterIcon(549)) {
            var config = component.UnregisterIcon.UnregisterIcon[i].UnregisterIcon;
            foreach (EmulatorAttribute emu in items) {
              // Every entry with that id gets the same text: two entries with nodeInstance 7 both
              // take result i when id i is 7.
              if (emu.nodeInstance == request.UnregisterIcon.UnregisterIcon[i]) {
                emu.nx = config;
              }
            }
          }
        }
        // The request is released before listeners run, so they see no pending keyword request.
        keywordRequest.PrintPartition();
        keywordRequest = null;
        ClosePlugin();
      }

      /// <summary>
      /// Used until SortDockingPane is assigned; EditDirectory reads its OrderTextFile, CloseConfig
      /// and Connect.
      /// </summary>
      ConnectionFactory connection = new Dialog();
      int optionsId;
      /// <summary>
      /// Only ever replaced as a whole, by the options callback and by the XML restore; the entry
      /// objects themselves are changed by the keyword callback and by View's okay button.
      /// </summary>
      IReadOnlyList<EmulatorAttribute> items;
      bool batchBuildDrive;

      public DeploymentAttribute(int reasonLength, ContextInvoker nodeInstance, object appContext) : base(reasonLength, nodeInstance) {
        // Starting with an empty list lets JoinForm, BatchBuildRegistry and serialization work
        // before the first load.
        items = new List<EmulatorAttribute>();

        // Each check compares a lookup on appContext with a value built from the same key; a
        // mismatch adds the listed keys to excludedKeys. The set is fixed after construction.
        if (!ServerTable.UnregisterIcon(appContext, RegistryAttribute.UnregisterIcon(ServerInvoker.UnregisterIcon(1686007), ToolboxTree.nodeInstance)).Equals(RegistryAttribute.UnregisterIcon(ServerInvoker.UnregisterIcon(1686007), ToolboxTree.nodeInstance))) {
          excludedKeys.Add(ServerInvoker.UnregisterIcon(1729833));
          excludedKeys.Add(ServerInvoker.UnregisterIcon(1729866));
        }
        bool excludeBaseClasses = StubType.UnregisterIcon(appContext, RegistryAttribute.UnregisterIcon(ServerInvoker.UnregisterIcon(1686018), ToolboxTree.nodeInstance)).Equals(RegistryAttribute.UnregisterIcon(ServerInvoker.UnregisterIcon(1686018), ToolboxTree.nodeInstance));
        if (!ConditionTree.UnregisterIcon(appContext, RegistryAttribute.UnregisterIcon(ServerInvoker.UnregisterIcon(1686029), ToolboxTree.nodeInstance)).Equals(RegistryAttribute.UnregisterIcon(ServerInvoker.UnregisterIcon(1686029), ToolboxTree.nodeInstance))) {
          excludedKeys.Add(ServerInvoker.UnregisterIcon(1729911));
          excludedKeys.Add(ServerInvoker.UnregisterIcon(1729958));
        }
        if (!BookmarkSite.UnregisterIcon(appContext, RegistryAttribute.UnregisterIcon(ServerInvoker.UnregisterIcon(1685974), ToolboxTree.nodeInstance)).Equals(RegistryAttribute.UnregisterIcon(ServerInvoker.UnregisterIcon(1685974), ToolboxTree.nodeInstance))) {
          excludedKeys.Add(ServerInvoker.UnregisterIcon(1730017));
        }
        // This key is added only when both nested lookups mismatch.
        if (!BookmarkList.UnregisterIcon(appContext, RegistryAttribute.UnregisterIcon(ServerInvoker.UnregisterIcon(1685974), ToolboxTree.nodeInstance)).Equals(RegistryAttribute.UnregisterIcon(ServerInvoker.UnregisterIcon(1685974), ToolboxTree.nodeInstance))) {
          if (!ViewInvoker.UnregisterIcon(appContext, RegistryAttribute.UnregisterIcon(ServerInvoker.UnregisterIcon(1685996), ToolboxTree.nodeInstance)).Equals(RegistryAttribute.UnregisterIcon(ServerInvoker.UnregisterIcon(1685996), ToolboxTree.nodeInstance))) {
            excludedKeys.Add(ServerInvoker.UnregisterIcon(1730040));
          }
        }
        if (!StoreStream.UnregisterIcon(appContext, RegistryAttribute.UnregisterIcon(ServerInvoker.UnregisterIcon(1686075), ToolboxTree.nodeInstance)).Equals(RegistryAttribute.UnregisterIcon(ServerInvoker.UnregisterIcon(1686075), ToolboxTree.nodeInstance))) {
          excludedKeys.Add(ServerInvoker.UnregisterIcon(1730075));
        }
        if (!StubDictionary.UnregisterIcon(appContext, RegistryAttribute.UnregisterIcon(ServerInvoker.UnregisterIcon(1686064), ToolboxTree.nodeInstance)).Equals(RegistryAttribute.UnregisterIcon(ServerInvoker.UnregisterIcon(1686064), ToolboxTree.nodeInstance))) {
          excludedKeys.Add(ServerInvoker.UnregisterIcon(1730108));
        }
      }
    }

    // This defines the responsibilities of the controller.
    public interface ProjectSite {
      /// <summary>
      /// View calls this when it becomes shown, or when a control is attached to a view that is
      /// already shown.
      /// </summary>
      void UnregisterIcon();

      /// <summary>
      /// View calls this when it stops being shown.
      /// </summary>
      void PrintPartition();

      /// <summary>
      /// View.OnBackKey returns this value.
      /// </summary>
      bool UnregisterComponent();

      /// <summary>
      /// View calls this after the okay button has written its selections into the model.
      /// </summary>
      void RegisterGroup();
    }

    // This is a concrete controller class.
    public sealed class CommandSet : WindowConverter.LineService<DeploymentAttribute, WindowConverter.QueueType>, ProjectSite {
      public delegate void IconInvoker(VectorSite model);

      /// <summary>
      /// Holds one handler: ResolveSolution replaces any previous one, and passing null clears it.
      /// </summary>
      IconInvoker groupHandler;

      public void ResolveSolution(IconInvoker handler) {
        groupHandler = handler;
      }

      // Concrete Controller

      protected override void ListDeployment() {
      }


      protected override void SaveStub() {
        // View.AttachControl needs CopyNetwork<ProjectSite>() to return a non-null ProjectSite,
        // and this registers the controller under that type.
        AddService<ProjectSite>(this);
      }


      protected override void EditPartition() {
      }


      public void UnregisterIcon() {
        // Runs when the view becomes shown; see View.OnVisibilityChanged.
        base.ResolveSolution.EditDirectory();
      }


      public void PrintPartition() {
        // Runs when the view stops being shown.
        base.ResolveSolution.EnableRegistry();
      }

      public bool UnregisterComponent() {
        // The back key is always reported as unhandled, so View.OnBackKey returns false even with
        // a control attached.
        return false;
      }

      public void RegisterGroup() {
        // Without a handler, the okay button's selections stay in the model and nothing further
        // happens.
        if (groupHandler != null) groupHandler(base.ResolveSolution);
      }

      public CommandSet(DeploymentAttribute reasonLength, WindowConverter.QueueType nodeInstance) : base(reasonLength, nodeInstance) {
      }
    }

    // This defines the responsibilities of the view.
    public sealed class View : LinearLayout, WindowConverter.QueueType {
      /// <summary>
      /// Keeps its own textItems reference beside the base adapter's list; Count and GetView read
      /// textItems, so SetKeywords swaps content without touching the base list.
      /// </summary>
      class ListAdapter : ArrayAdapter<EmulatorAttribute> {
        public delegate void Delegate();

        List<EmulatorAttribute> textItems;
        Delegate itemCheckDelegate;
        PackageScope typefaces;

        public ListAdapter(Context context, List<EmulatorAttribute> objects, PackageScope typefaces) : base(context, MenuItemHelper.UnregisterIcon(58470), objects) {
          textItems = objects;
          this.typefaces = typefaces;
        }

        public void SetKeywords(List<EmulatorAttribute> list) {
          // The list view is not notified here; SetContent calls this right after adapter.Clear().
          textItems = list;
        }

        /// <summary>
        /// Rows come from textItems, not from the list given to the base constructor.
        /// </summary>
        public override int Count { get { return textItems.Count; } }

        public void Subscribe(Delegate del) {
          itemCheckDelegate = del;
        }

        public override global::Android.Views.View GetView(int position, global::Android.Views.View convertView, ViewGroup parent) {
          // A row is built only when convertView is null; a recycled row keeps its child views and
          // its CheckedChange handler, and only the bound values below change.
          LinearLayout layout = (LinearLayout)convertView;
          if (layout == null) {
            layout = new LinearLayout(Context);
            layout.Orientation = (Android.Widget.Orientation)MenuItemHelper.UnregisterIcon(58322);
            TextView textView = new TextView(Context);
            textView.LayoutParameters = new LinearLayout.LayoutParams(MenuItemHelper.UnregisterIcon(58326), MenuItemHelper.UnregisterIcon(58330));
            textView.SetTextSize((ComplexUnitType)MenuItemHelper.UnregisterIcon(58334), (int)Context.Resources.GetDimension(MenuItemHelper.UnregisterIcon(58338)));
            textView.SetTextColor(Context.Resources.GetColor(MenuItemHelper.UnregisterIcon(58342)));
            textView.SetPadding((int)Context.Resources.GetDimension(MenuItemHelper.UnregisterIcon(58346)),(int)Context.Resources.GetDimension(MenuItemHelper.UnregisterIcon(58350)),(int)Context.Resources.GetDimension(MenuItemHelper.UnregisterIcon(58354)),(int)Context.Resources.GetDimension(MenuItemHelper.UnregisterIcon(58358)));
            textView.Id = MenuItemHelper.UnregisterIcon(58362);
            textView.Ellipsize = TextUtils.TruncateAt.End;
            textView.SetSingleLine(true);
            textView.SetTextIsSelectable(false);
            textView.SetTypeface(typefaces.PrintPartition, (TypefaceStyle)MenuItemHelper.UnregisterIcon(58374));

            ImageView imageView = new ImageView(Context);
            imageView.SetBackgroundResource(MenuItemHelper.UnregisterIcon(58378));
            imageView.Id = MenuItemHelper.UnregisterIcon(58382);
            imageView.LayoutParameters = new LinearLayout.LayoutParams(MenuItemHelper.UnregisterIcon(58386), (int)Context.Resources.GetDimension(MenuItemHelper.UnregisterIcon(58390)));

            var checkBox = (CheckBox)((LayoutInflater)Context.GetSystemService(ServerInvoker.UnregisterIcon(4532))).Inflate(MenuItemHelper.UnregisterIcon(58394), null);
            checkBox.Id = MenuItemHelper.UnregisterIcon(58398);

            LinearLayout.LayoutParams layoutParameters = new LinearLayout.LayoutParams(MenuItemHelper.UnregisterIcon(58402), MenuItemHelper.UnregisterIcon(58406));
            layoutParameters.LeftMargin = (int)Context.Resources.GetDimension(MenuItemHelper.UnregisterIcon(58410));
            checkBox.LayoutParameters = layoutParameters;
            // The handler finds its entry by matching the checkbox Tag with each entry's key, so a
            // recycled row acts on whichever entry was bound to it last.
            checkBox.CheckedChange += (a, b) => {
              int index;
              for (index = 0; index != textItems.Count; index++) {
                if (textItems[index].UnregisterIcon.Equals(checkBox.Tag.ToString())) break;
              }
              if (index != textItems.Count) {
                // nw is toggled and the list redrawn only when the checkbox disagrees with it; a
                // change that already matches causes no refresh.
                if (checkBox.Checked != textItems[index].nw) {
                  textItems[index].nw = !textItems[index].nw;
                  NotifyDataSetChanged();
                }
              }
              // Runs for every checkbox change, even when no entry matched; View subscribes
              // RefreshSynopsis here.
              itemCheckDelegate();
            };

            layout.AddView(imageView);
            layout.AddView(textView);
            layout.AddView(checkBox);
            RegistryStream.UnregisterIcon(Context, layout);
          }
          // With no entries the row is returned unbound, since there is no entry at position to
          // read.
          if (Count == 0) { // No item.
            return layout;
          }
          var labelView = FormLayout.UnregisterIcon(layout.FindViewById(MenuItemHelper.UnregisterIcon(58414)));
          var iconView = TextFileService.UnregisterIcon(layout.FindViewById(MenuItemHelper.UnregisterIcon(58418)));
          var box = ResourceProvider.UnregisterIcon(layout.FindViewById(MenuItemHelper.UnregisterIcon(58422)));
          labelView.Text = CommandService.reasonLength[textItems[position].OrderOptions];
          box.Text = textItems[position].OrderTextFile;
          box.Tag = DialogLoader.UnregisterIcon(textItems[position].UnregisterIcon);
          box.Checked = textItems[position].HideResource;
          // Position 0 always starts a section; any other row starts one when its OrderOptions
          // differs from that of the entry at the MenuItemHelper offset before it.
          bool firstInSection = position == 0 ? true : textItems[position].OrderOptions != textItems[position - MenuItemHelper.UnregisterIcon(58426)].OrderOptions;
          // Invisible keeps the icon's space so rows stay aligned, while Gone removes the label's
          // space entirely.
          iconView.Visibility = firstInSection ? ViewStates.Visible : ViewStates.Invisible;
          labelView.Visibility = firstInSection ? ViewStates.Visible : ViewStates.Gone;

          return layout;
        }
      }

      /// <summary>
      /// Set by AttachModel; the okay button reads it, so it must be attached before that button is
      /// pressed.
      /// </summary>
      VectorSite model;
      WindowConverter.NetworkSet control;
      /// <summary>
      /// SetContent gives this the same list it gives the adapter; the buttons and RefreshSynopsis
      /// read entries through it.
      /// </summary>
      ServerService filter;

      PluginDictionary listView;
      TextView titleView;
      LinearLayout topLayout;
      ListAdapter adapter;
      global::Android.Views.View btnOkay, btnClear;
      /// <summary>
      /// Cached result of RefreshSynopsis, null until that first runs.
      /// </summary>
      string Synopsis;

      public View(Context ctx, PackageScope typefaces) : base(ctx) {
        filter = new ServerService();

        Orientation = (Android.Widget.Orientation)MenuItemHelper.UnregisterIcon(55858);
        SetBackgroundColor(ctx.Resources.GetColor(MenuItemHelper.UnregisterIcon(55862)));

        adapter = new ListAdapter(Context, new List<EmulatorAttribute>(), typefaces);
        // Every checkbox change runs RefreshSynopsis, keeping Synopsis and the Clear button
        // current.
        adapter.Subscribe(RefreshSynopsis);
        LayoutInflater inflater = (LayoutInflater)ctx.GetSystemService(ServerInvoker.UnregisterIcon(4532));
       topLayout = (LinearLayout)inflater.Inflate(MenuItemHelper.UnregisterIcon(55866), null);
        AddView(topLayout);
        titleView = FormLayout.UnregisterIcon(topLayout.FindViewById(MenuItemHelper.UnregisterIcon(55870)));
        titleView.Text = ctx.Resources.GetString(MenuItemHelper.UnregisterIcon(55874));
        titleView.SetTextSize((ComplexUnitType)MenuItemHelper.UnregisterIcon(55878), ctx.Resources.GetDimensionPixelSize(MenuItemHelper.UnregisterIcon(55882)));
        titleView.SetTypeface(typefaces.PrintPartition, (TypefaceStyle)MenuItemHelper.UnregisterIcon(55886));

        listView = new PluginDictionary(ctx, this);
        listView.Adapter = adapter;
        listView.Focusable = true;
        listView.Clickable = true;
        listView.DividerHeight = MenuItemHelper.UnregisterIcon(55898);
        listView.FocusableInTouchMode = true;
        listView.LayoutParameters = new LinearLayout.LayoutParams(MenuItemHelper.UnregisterIcon(55906), MenuItemHelper.UnregisterIcon(55910), MenuItemHelper.arh(55914));
        AddView (listView);

        ImageView iv = new ImageView(Context);
        iv.SetBackgroundResource(MenuItemHelper.UnregisterIcon(55918));
        iv.Id = MenuItemHelper.UnregisterIcon(55922);
        iv.LayoutParameters = new LinearLayout.LayoutParams(MenuItemHelper.UnregisterIcon(55926), (int)Context.Resources.GetDimension(MenuItemHelper.UnregisterIcon(55930)));
        AddView (iv);
        LinearLayout bottomLayout = (LinearLayout)inflater.Inflate(MenuItemHelper.UnregisterIcon(55934), null);
        AddView(bottomLayout);
        btnClear = TextFileService.UnregisterIcon(bottomLayout.FindViewById(MenuItemHelper.UnregisterIcon(55938)));
        btnClear.Click += (object a, EventArgs b) => {
          // Calls filter.CloseConfig for each index from the start value up to the count, then
          // redraws the rows; RefreshSynopsis is not called here.
          for (int i = MenuItemHelper.UnregisterIcon(55830); i < filter.UnregisterIcon.Count; i += MenuItemHelper.UnregisterIcon(55834)) {
            filter.CloseConfig(i);
          }
          adapter.NotifyDataSetChanged();
        };
        // Starts disabled; RefreshSynopsis enables it only when the synopsis is non-empty.
        btnClear.Enabled = false;

        btnOkay = TextFileService.UnregisterIcon(bottomLayout.FindViewById(MenuItemHelper.UnregisterIcon(55946)));
        // Each copy is matched to a model entry by PrintPartition and its nw is copied over; a
        // copy with no match is only counted.
        btnOkay.Click += (object a, EventArgs b) => {
          int selectedCount = MenuItemHelper.UnregisterIcon(55838);
          foreach (EmulatorAttribute item in filter.UnregisterIcon) {
            int i = MenuItemHelper.UnregisterIcon(55842);
            // A linear search for each copy, so n copies against n model entries take up to n
            // squared comparisons.
            for (; i < model.BatchBuildRegistry.Count; i += MenuItemHelper.UnregisterIcon(55846)) {
              if (item.PrintPartition == model.BatchBuildRegistry[i].PrintPartition) break;
            }
            if (i != model.BatchBuildRegistry.Count) {
              model.BatchBuildRegistry[i].nw = item.nw;
            }
            if (item.nw) selectedCount += MenuItemHelper.UnregisterIcon(55850);
          }
          // The count of copies with nw true is compared with a MenuItemHelper threshold; this
          // setter notifies no listeners.
          model.BatchBuildDrive = selectedCount > MenuItemHelper.UnregisterIcon(55854);
          if (control != null) control.CopyNetwork<ProjectSite>().RegisterGroup();
        };
      }

      public void AttachControl(WindowConverter.NetworkSet control) {
        if (control == null) throw new ArgumentNullException();
        // The control must supply a ProjectSite, or WindowConverter.DriveEventArgs is thrown; only
        // one control may be attached, so DetachControl must come before attaching another.
        if (control.CopyNetwork<ProjectSite>() == null) throw new WindowConverter.DriveEventArgs();
        if (this.control != null) throw new InvalidOperationException();
        this.control = control;
        // A view that is already shown gets no further visibility change to start the controller,
        // so the start call is made here.
        if (IsShown) this.control.CopyNetwork<ProjectSite>().UnregisterIcon();
      }

      public void DetachControl() {
        control = null;
      }

      public void AttachModel(VectorSite model) {
        if (model == null) throw new ArgumentNullException();
        this.model = model;
        // Invalidate only requests a redraw; entries arrive through OnContentsChanged.
        Invalidate();
      }

      public void DetachModel() {
        model = null;
      }

      protected override void OnVisibilityChanged(global::Android.Views.View changedView, ViewStates visibility) {
        base.OnVisibilityChanged(changedView, visibility);
        // Without a control, visibility changes are ignored.
        if (control != null) {
          // IsShown also requires every ancestor to be visible, so this follows whether the view
          // is actually on screen.
          if (IsShown) {
            control.CopyNetwork<ProjectSite>().UnregisterIcon();
          } else {
            control.CopyNetwork<ProjectSite>().PrintPartition();
          }
        }
      }

      /// <summary>
      /// Nothing happens unless a model is attached, though entries are read from the argument.
      /// Entries are copied field by field without nodeInstance, so checkbox edits touch only the
      /// copies until the okay button writes nw back.
      /// </summary>
      public void OnContentsChanged(VectorSite model) {
        if (this.model != null) {
          List<EmulatorAttribute> content = new List<EmulatorAttribute>();
          foreach (EmulatorAttribute item in model.BatchBuildRegistry) {
            EmulatorAttribute k = new EmulatorAttribute();
            k.reasonLength = item.reasonLength;
            k.ny = item.ny;
            k.nv = item.nv;
            k.nw = item.nw;
            k.nx = item.nx;
            content.Add(k);
          }
          SetContent(content);
        }
      }

      public bool OnBackKey() {
        // Without a control the back key is reported as unhandled.
        if (control != null) return control.CopyNetwork<ProjectSite>().UnregisterComponent(); else return false;
      }

      public void RefreshSynopsis() {
        // The running section starts as that of the entry at the MenuItemHelper index, so a first
        // checked entry in that section opens no empty group.
        MelveRix.SolbenorKeywordSection ignored = filter.UnregisterIcon[MenuItemHelper.UnregisterIcon(55826)].OrderOptions;
        string keywordList = "";
        string synopsis = "";
        foreach (EmulatorAttribute item in filter.UnregisterIcon) {
          // Only entries with HideResource true contribute, so unchecked entries never end a
          // group.
          if (item.HideResource) {
            // On a section change the finished group is flushed: a separator goes between groups,
            // and PaneType.UnregisterIcon wraps the keyword list between two delimiters.
            if (item.OrderOptions != ignored) {
              if (synopsis != "") synopsis = RegistryAttribute.UnregisterIcon(synopsis, ServerInvoker.UnregisterIcon(1722845));
              if (keywordList != "") synopsis = PaneType.UnregisterIcon(synopsis, ServerInvoker.UnregisterIcon(9764), keywordList, ServerInvoker.UnregisterIcon(9516));
              keywordList = "";
              ignored = item.OrderOptions;
            }
            if (keywordList != "") keywordList = RegistryAttribute.UnregisterIcon(keywordList, ServerInvoker.UnregisterIcon(1720029));
            // nx is used when non-empty, otherwise nv; an entry with an empty nx shows its nv.
            if (item.nx != null && item.nx.Length != 0) {
              keywordList = RegistryAttribute.UnregisterIcon(keywordList, item.nx);
            } else {
              keywordList = RegistryAttribute.UnregisterIcon(keywordList, item.nv);
            }
          }
        }
        // Flushes the last group, which the loop never does. With checked a and b in one section
        // and c in the next, a and b are flushed when c arrives, and c's group is flushed here.
        if (synopsis != "") synopsis = RegistryAttribute.UnregisterIcon(synopsis, ServerInvoker.UnregisterIcon(1722845));
        if (keywordList != "") synopsis = PaneType.UnregisterIcon(synopsis, ServerInvoker.UnregisterIcon(9764), keywordList, ServerInvoker.UnregisterIcon(9516));
        Synopsis = synopsis;
        btnClear.Enabled = synopsis != "";
      }

      public string GetSynopsis() {
        return Synopsis;
      }

      void SetContent(List<EmulatorAttribute> content) {
        // Clears the base adapter's list, then hands the same new list to both the adapter and
        // filter, so checkbox edits in the rows change the entries filter holds.
        adapter.Clear();
        adapter.SetKeywords(content);
        filter.OrderTextFile(content);
      }
    }
  }
}
