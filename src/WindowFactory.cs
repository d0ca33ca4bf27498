/*
 * Holds a settings model, a controller and an Android view for one settings tab. OutlineQueue
 * keeps a writable settings object and a published copy built from it. Each edit starts from a new
 * Dialog made from the writable object, rebuilds both objects through
 * ClosePlugin(ConnectionFactory), and then runs two listener lists. DiskConverter inflates the
 * layout, wires its spinners, switches and buttons, and sends every user action to the
 * DiskDesigner it gets from the attached control. ToolbarFactory implements DiskDesigner by
 * forwarding each call to its OutlineQueue or to one of four callbacks.
 * DiskConverter.HideResource(ServerResolver) copies model state back into the widgets.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Xml;
using Android.App;
using Android.Content;
using Android.Graphics;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;

namespace jaldezo
{
    /// <summary>
    /// Outer class that only groups the nested model, controller, view and the two interfaces that
    /// connect them.
    /// </summary>
    public class WindowFactory
    {
        /// <summary>
        /// Settings model. It implements DialogSite, ServerResolver and ActivityInvoker. Listeners
        /// get either the model itself (Registry) or the writable settings object (StoreToken).
        /// </summary>
        public sealed class OutlineQueue : WindowConverter.DialogSite, WindowFactory.ServerResolver, WindowConverter.ActivityInvoker
        {
            // The writable wrapper for the settings that can be changed in the settings view by the user.
            private Dialog editableSettings;

            /// <summary>
            /// Listener that receives the model through its read-only ServerResolver view. These
            /// listeners are run by the parameterless ClosePlugin().
            /// </summary>
            public delegate void Registry(ServerResolver model);

            /// <summary>
            /// Listener that receives the writable settings object. These listeners are run by the
            /// parameterless EditDirectory().
            /// </summary>
            public delegate void StoreToken(Dialog settings);

            /// <summary>
            /// Registry listeners in the order they were added. ClosePlugin(Registry) appends to
            /// this list and the UnregisterIcon override clears it.
            /// </summary>
            private System.Collections.Generic.List<Registry> reasonLength = new System.Collections.Generic.List<Registry>();

            /// <summary>
            /// Published settings returned by SortDockingPane. In unrestricted mode it is the same
            /// object as editableSettings. Otherwise it is a separate Dialog built from
            /// editableSettings with one more override.
            /// </summary>
            private Dialog nodeInstance;

            /// <summary>
            /// StoreToken listeners. The UnregisterIcon override does not clear this list, so these
            /// registrations outlive teardown.
            /// </summary>
            private System.Collections.Generic.List<StoreToken> settingsListeners = new System.Collections.Generic.List<StoreToken>();

            /// <summary>
            /// Backing field for IncreaseIcon. Writing it does not notify anyone.
            /// </summary>
            private ProjectHelper.TabId tabId;

            /// <summary>
            /// Maps technique spinner positions to values. ClosePlugin(int) indexes it by position
            /// and CheckComponent turns a stored value back into a position with IndexOf. Keep
            /// these four entries in the same order as DiskConverter.techniqueNames. A position
            /// outside 0..3 makes the List indexer throw ArgumentOutOfRangeException.
            /// </summary>
            private System.Collections.Generic.List<MelveRix.NamingCriteriaValues> techniqueValues = new System.Collections.Generic.List<MelveRix.NamingCriteriaValues> {
                (MelveRix.NamingCriteriaValues)MenuItemHelper.UnregisterIcon(56330),
                (MelveRix.NamingCriteriaValues)MenuItemHelper.UnregisterIcon(56334),
                (MelveRix.NamingCriteriaValues)MenuItemHelper.UnregisterIcon(56338),
                (MelveRix.NamingCriteriaValues)MenuItemHelper.UnregisterIcon(56342)
            };

            /// <summary>
            /// Maps source spinner positions to Sources for EnableRegistry(int), and back again in
            /// DeployDeployment. The order of these six entries must match the labels the view
            /// shows for the source spinner.
            /// </summary>
            private System.Collections.Generic.List<MelveRix.Sources> sourceValues = new System.Collections.Generic.List<MelveRix.Sources> {
                MelveRix.Sources.CaptionBox,
                MelveRix.Sources.TabSet,
                MelveRix.Sources.DskBlvl,
                MelveRix.Sources.GrapShip,
                MelveRix.Sources.BulkSettingEnable,
                MelveRix.Sources.BlankRow
            };

            /// <summary>
            /// Two mode values, indexed by the mode spinner position in EditDirectory(int) and
            /// looked up in reverse by SortPciture. Keep the order in step with
            /// DiskConverter.modeNames.
            /// </summary>
            private System.Collections.Generic.List<MelveRix.NamingCriteriaValues> modeValues = new System.Collections.Generic.List<MelveRix.NamingCriteriaValues> {
                (MelveRix.NamingCriteriaValues)MenuItemHelper.UnregisterIcon(56370),
                (MelveRix.NamingCriteriaValues)MenuItemHelper.UnregisterIcon(56374)
            };

            /// <summary>
            /// Source picker pane opened by EnableRegistry(int). Its callback or the UnregisterIcon
            /// teardown closes it and resets it to BuilderType.reasonLength.
            /// </summary>
            private DockingPaneTable<DomainStream> sourcePane;

            /// <summary>
            /// Connect pane opened by ReduceAspect(). Its callback or teardown closes it and resets
            /// it the same way as sourcePane.
            /// </summary>
            private DockingPaneTable<DomainStream> connectPane;

            /// <summary>
            /// The constructor's addressToken. The constructor checks it for unrestricted mode and
            /// for the supported families.
            /// </summary>
            private object deviceState;

            /// <summary>
            /// Backing field for TestFile. It is not part of Dialog: the XML save and load methods
            /// store it separately as an attribute.
            /// </summary>
            private bool ignoreState;

            /// <summary>
            /// Set once in the constructor. It picks the branch in ClosePlugin(ConnectionFactory),
            /// and CheckDatabase reports it so the view can enable or disable its editable
            /// controls.
            /// </summary>
            private bool unrestricted;

            /// <summary>
            /// Families filled in by the constructor and exposed through HideEditor. The view uses
            /// it to show or hide each family's spinner and row.
            /// </summary>
            private System.Collections.Generic.HashSet<MelveRix.SolbenorFamilyId> supportedFamilies;

            /// <summary>
            /// Runs each Registry listener with this model, in list order. The start index and the
            /// step come from MenuItemHelper, and the loop stops when the index equals Count. Count
            /// is read again on every pass, so a listener added during the loop is reached as well.
            /// </summary>
            private void ClosePlugin()
            {
                int index = MenuItemHelper.UnregisterIcon(56258);
                while (index != this.reasonLength.Count)
                {
                    this.reasonLength[index](this);
                    index += MenuItemHelper.UnregisterIcon(56262);
                }
            }

            /// <summary>
            /// Runs each StoreToken listener with editableSettings, not with the published
            /// nodeInstance. It uses the same index-and-step loop as ClosePlugin().
            /// </summary>
            private void EditDirectory()
            {
                int index = MenuItemHelper.UnregisterIcon(56266);
                while (index != this.settingsListeners.Count)
                {
                    this.settingsListeners[index](this.editableSettings);
                    index += MenuItemHelper.UnregisterIcon(56270);
                }
            }

            /// <summary>
            /// Decides unrestricted mode and the family set from lookups on addressToken, then
            /// builds the first settings. The listener lists are still empty here, so the initial
            /// build notifies nobody.
            /// </summary>
            public OutlineQueue(int reasonLength, ContextInvoker nodeInstance, object addressToken) : base(reasonLength, nodeInstance)
            {
                this.deviceState = addressToken;

                // True when the value NodeOptions.UnregisterIcon returns for addressToken and a
                // key equals the reference value built from that same key.
                this.unrestricted = NodeOptions.UnregisterIcon(addressToken, RegistryAttribute.UnregisterIcon(ServerInvoker.UnregisterIcon(1685954), ToolboxTree.nodeInstance)).Equals(RegistryAttribute.UnregisterIcon(ServerInvoker.UnregisterIcon(1685954), ToolboxTree.nodeInstance));

                this.supportedFamilies = new System.Collections.Generic.HashSet<MelveRix.SolbenorFamilyId>();

                // Dsp46xx is added without a condition, so HideEditor never returns an empty set.
                this.supportedFamilies.Add(MelveRix.SolbenorFamilyId.Dsp46xx);

                // Each later check follows the pattern of the unrestricted test but uses a
                // different helper class and key. A match adds one family. Adding to a HashSet
                // ignores duplicates.
                if (ServerTable.UnregisterIcon(addressToken, RegistryAttribute.UnregisterIcon(ServerInvoker.UnregisterIcon(1685965), ToolboxTree.nodeInstance)).Equals(RegistryAttribute.UnregisterIcon(ServerInvoker.UnregisterIcon(1685965), ToolboxTree.nodeInstance)))
                {
                    this.supportedFamilies.Add(MelveRix.SolbenorFamilyId.Quad2434);
                }

                if (StubType.UnregisterIcon(addressToken, RegistryAttribute.UnregisterIcon(ServerInvoker.UnregisterIcon(1685974), ToolboxTree.nodeInstance)).Equals(RegistryAttribute.UnregisterIcon(ServerInvoker.UnregisterIcon(1685974), ToolboxTree.nodeInstance)))
                {
                    this.supportedFamilies.Add(MelveRix.SolbenorFamilyId.Rev4robev3);
                }

                // Rev4x46 is added when either of two separate checks matches.
                if (ConditionTree.UnregisterIcon(addressToken, RegistryAttribute.UnregisterIcon(ServerInvoker.UnregisterIcon(1686007), ToolboxTree.nodeInstance)).Equals(RegistryAttribute.UnregisterIcon(ServerInvoker.UnregisterIcon(1686007), ToolboxTree.nodeInstance)) || BookmarkSite.UnregisterIcon(addressToken, RegistryAttribute.UnregisterIcon(ServerInvoker.UnregisterIcon(1686018), ToolboxTree.nodeInstance)).Equals(RegistryAttribute.UnregisterIcon(ServerInvoker.UnregisterIcon(1686018), ToolboxTree.nodeInstance)))
                {
                    this.supportedFamilies.Add(MelveRix.SolbenorFamilyId.Rev4x46);
                }

                if (BookmarkList.UnregisterIcon(addressToken, RegistryAttribute.UnregisterIcon(ServerInvoker.UnregisterIcon(1686029), ToolboxTree.nodeInstance)).Equals(RegistryAttribute.UnregisterIcon(ServerInvoker.UnregisterIcon(1686029), ToolboxTree.nodeInstance)))
                {
                    this.supportedFamilies.Add(MelveRix.SolbenorFamilyId.Skytouch3);
                }

                // This must run after unrestricted is set, because ClosePlugin(ConnectionFactory)
                // branches on that flag.
                this.ClosePlugin(new Dialog());
            }

            /// <summary>
            /// Base-class hook. It only re-runs the Registry listeners so they read the model
            /// again.
            /// </summary>
            protected override void PrintPartition()
            {
                ClosePlugin();
            }

            /// <summary>
            /// Second base-class hook with the same effect as PrintPartition: it re-runs the
            /// Registry listeners.
            /// </summary>
            protected override void HideResource()
            {
                ClosePlugin();
            }

            /// <summary>
            /// Teardown. If the DialogSite is active, base.EnableRegistry runs first. Any open pane
            /// is then closed and reset, and the Registry listeners are dropped. StoreToken
            /// listeners and both settings objects are kept.
            /// </summary>
            protected override void UnregisterIcon()
            {
                if (((WindowConverter.DialogSite)(this)).IsActive)
                {
                    base.EnableRegistry();
                }

                if (this.sourcePane != null)
                {
                    this.sourcePane.PrintPartition();
                    this.sourcePane = BuilderType.reasonLength;
                }

                if (this.connectPane != null)
                {
                    this.connectPane.PrintPartition();
                    this.connectPane = BuilderType.reasonLength;
                }

                this.reasonLength.Clear();
            }


            /// <summary>
            /// Plain accessor for tabId, with no validation and no notification.
            /// </summary>
            public ProjectHelper.TabId IncreaseIcon
            {
                get
                {
                    return this.tabId;
                }

                set
                {
                    this.tabId = value;
                }
            }

            /// <summary>
            /// The getter returns the published copy. The setter rebuilds both objects from the
            /// given settings, then runs StoreToken listeners before Registry listeners. That is
            /// the reverse of the order the single-field edit methods below use.
            /// </summary>
            public ConnectionFactory SortDockingPane
            {
                get
                {
                    return this.nodeInstance;
                }

                set
                {
                    this.ClosePlugin(value);
                    this.EditDirectory();
                    this.ClosePlugin();
                }
            }

            /// <summary>
            /// Rebuilds editableSettings and nodeInstance from the given settings. In unrestricted
            /// mode both fields point at one new Dialog. In restricted mode several members of the
            /// writable object are overwritten with fixed values, so a user edit to those members
            /// does not survive. The published object then gets one further override.
            /// </summary>
            private void ClosePlugin(ConnectionFactory reasonLength)
            {
                if (this.unrestricted)
                {
                    this.editableSettings = new Dialog(reasonLength);
                    this.nodeInstance = this.editableSettings;
                }
                else
                {
                    // Restricted branch. The values below replace whatever the incoming settings
                    // held. ox and nodeInstance each get a new PackageHelper.
                    this.editableSettings = new Dialog(reasonLength);
                    this.editableSettings.pd = MenuItemHelper.UnregisterIcon(56238);
                    this.editableSettings.ox = new PackageHelper();

                    this.editableSettings.nodeInstance = new PackageHelper();
                    // Sets one entry, keyed by a helper value, in the new map.
                    this.editableSettings.nodeInstance.reasonLength[MenuItemHelper.UnregisterIcon(56242)] = (MelveRix.NamingCriteriaValues)MenuItemHelper.UnregisterIcon(56246);

                    this.editableSettings.oz = MenuItemHelper.UnregisterIcon(56250) != 0;

                    // The published object is built only after the overrides above. The next line
                    // changes only the published object, so editableSettings and nodeInstance
                    // differ in that member.
                    this.nodeInstance = new Dialog(this.editableSettings);

                    this.nodeInstance.pd = MenuItemHelper.UnregisterIcon(56254);
                }
            }

            /// <summary>
            /// Adds a Registry listener. It throws InvalidOperationException when b_ is set and
            /// ArgumentNullException for null. A delegate added twice runs twice, because List.Add
            /// does not remove duplicates.
            /// </summary>
            public void ClosePlugin(WindowFactory.OutlineQueue.Registry reasonLength)
            {
                if (b_)
                {
                    throw new System.InvalidOperationException();
                }

                if (reasonLength == null)
                {
                    throw new System.ArgumentNullException();
                }

                this.reasonLength.Add(reasonLength);
            }

            /// <summary>
            /// Adds a StoreToken listener with the same checks and duplicate behavior as the
            /// Registry overload.
            /// </summary>
            public void ClosePlugin(WindowFactory.OutlineQueue.StoreToken reasonLength)
            {
                if (b_)
                {
                    throw new System.InvalidOperationException();
                }

                if (reasonLength == null)
                {
                    throw new System.ArgumentNullException();
                }

                this.settingsListeners.Add(reasonLength);
            }

            /// <summary>
            /// Technique spinner change. For example, position 2 writes techniqueValues[2] under
            /// helper keys into both maps of a new Dialog. It then rebuilds both objects, runs
            /// Registry listeners and then StoreToken listeners. Every single-field edit below
            /// follows this copy, change, rebuild, notify pattern.
            /// </summary>
            public void ClosePlugin(int reasonLength)
            {
                Dialog changed = new Dialog(this.editableSettings);

                changed.ox.reasonLength[MenuItemHelper.UnregisterIcon(56274)] = this.techniqueValues[reasonLength];
                changed.nodeInstance.reasonLength[MenuItemHelper.UnregisterIcon(56278)] = this.techniqueValues[reasonLength];

                this.ClosePlugin(changed);
                this.ClosePlugin();
                this.EditDirectory();
            }

            /// <summary>
            /// Mode spinner change. modeValues has two entries, so only positions 0 and 1 are
            /// valid. The value goes into the same two maps as a technique change, under different
            /// keys.
            /// </summary>
            public void EditDirectory(int reasonLength)
            {
                Dialog changed = new Dialog(this.editableSettings);

                changed.ox.reasonLength[MenuItemHelper.UnregisterIcon(56282)] = this.modeValues[reasonLength];
                changed.nodeInstance.reasonLength[MenuItemHelper.UnregisterIcon(56286)] = this.modeValues[reasonLength];

                this.ClosePlugin(changed);
                this.ClosePlugin();
                this.EditDirectory();
            }

            /// <summary>
            /// Stores the toolbar switch state reached through ProcessToolbar, then rebuilds and
            /// notifies both lists.
            /// </summary>
            public void ClosePlugin(bool reasonLength)
            {
                Dialog changed = new Dialog(this.editableSettings);
                changed.ow = reasonLength;

                this.ClosePlugin(changed);
                this.ClosePlugin();
                this.EditDirectory();
            }

            /// <summary>
            /// Stores the flag from the timerMap switch. In restricted mode
            /// ClosePlugin(ConnectionFactory) replaces oz on the writable object with a fixed
            /// value, so the new value does not persist there.
            /// </summary>
            public void EditDirectory(bool reasonLength)
            {
                Dialog changed = new Dialog(this.editableSettings);
                changed.oz = reasonLength;

                this.ClosePlugin(changed);
                this.ClosePlugin();
                this.EditDirectory();
            }

            /// <summary>
            /// Changes one family's flag through Dialog.SaveStub(family, flag), then rebuilds and
            /// notifies both lists.
            /// </summary>
            public void ClosePlugin(MelveRix.SolbenorFamilyId reasonLength, bool nodeInstance)
            {
                Dialog changed = new Dialog(this.editableSettings);
                changed.SaveStub(reasonLength, nodeInstance);

                this.ClosePlugin(changed);
                this.ClosePlugin();
                this.EditDirectory();
            }

            /// <summary>
            /// Writes clipboardMonitorEnabled from the drive switch, then rebuilds and notifies
            /// both lists.
            /// </summary>
            public void EnableRegistry(bool reasonLength)
            {
                Dialog changed = new Dialog(this.editableSettings);
                changed.clipboardMonitorEnabled = reasonLength;

                this.ClosePlugin(changed);
                this.ClosePlugin();
                this.EditDirectory();
            }

            /// <summary>
            /// Opens the source picker pane. The key is sourceValues[position] cast to int, and the
            /// result comes back through the private ClosePlugin(int, DockingPaneTable) callback.
            /// Nothing changes in the settings until that callback runs.
            /// </summary>
            public void EnableRegistry(int reasonLength)
            {
                this.sourcePane = ((WindowConverter.DialogSite)(this)).ClosePlugin.HideResource<int, DomainStream>()
                    .UnregisterIcon((int)this.sourceValues[reasonLength], new TextFileList<int, DomainStream>(this.ClosePlugin));
            }

            /// <summary>
            /// Source pane callback. Its int is cast back to MelveRix.Sources, so the pane must
            /// return the key it was given. The pane is closed and sourcePane reset before the
            /// listeners run.
            /// </summary>
            private void ClosePlugin(int reasonLength, DockingPaneTable<DomainStream> nodeInstance)
            {
                Dialog changed = new Dialog(this.editableSettings);

                // Writes timerMap from a helper flag before storing the chosen source.
                changed.timerMap = MenuItemHelper.UnregisterIcon(56290) != 0;

                changed.pe = (MelveRix.Sources)reasonLength;

                this.ClosePlugin(changed);
                this.sourcePane.PrintPartition();
                this.sourcePane = BuilderType.reasonLength;
                this.ClosePlugin();
                this.EditDirectory();
            }

            /// <summary>
            /// Writes timerMap from a different helper flag without opening any pane. Like the
            /// other edits, it then rebuilds and notifies both lists.
            /// </summary>
            public void EnableRegistry()
            {
                Dialog changed = new Dialog(this.editableSettings);
                changed.timerMap = MenuItemHelper.UnregisterIcon(56294) != 0;

                this.ClosePlugin(changed);
                this.ClosePlugin();
                this.EditDirectory();
            }

            /// <summary>
            /// Takes FormatBitmap and TestDevice from another settings object. Only the StoreToken
            /// listeners run. Registry listeners are not notified of this change.
            /// </summary>
            public void EditDirectory(ConnectionFactory reasonLength)
            {
                Dialog changed = new Dialog(this.editableSettings);
                changed.pf = reasonLength.FormatBitmap;
                changed.pg = reasonLength.TestDevice;

                this.ClosePlugin(changed);
                this.EditDirectory();
            }

            /// <summary>
            /// Opens the connect pane, keyed by a new DirectoryEventArgs. The private
            /// ClosePlugin(ControlProvider, DockingPaneTable) handles the result.
            /// </summary>
            public void ReduceAspect()
            {
                this.connectPane = ((WindowConverter.DialogSite)(this)).ClosePlugin.HideResource<ControlProvider, DomainStream>()
                    .UnregisterIcon(new DirectoryEventArgs(), new TextFileList<ControlProvider, DomainStream>(this.ClosePlugin));
            }

            /// <summary>
            /// Connect pane callback. It ignores the ControlProvider it receives, sets a helper
            /// timerMap flag and the BlankRow source, then closes and resets connectPane before
            /// notifying.
            /// </summary>
            private void ClosePlugin(ControlProvider reasonLength, DockingPaneTable<DomainStream> nodeInstance)
            {
                Dialog changed = new Dialog(this.editableSettings);
                changed.timerMap = MenuItemHelper.UnregisterIcon(56298) != 0;
                changed.pe = MelveRix.Sources.BlankRow;

                this.ClosePlugin(changed);
                this.connectPane.PrintPartition();
                this.connectPane = BuilderType.reasonLength;
                this.ClosePlugin();
                this.EditDirectory();
            }

            /// <summary>
            /// Clamps the value typed in the view. Anything below the lower helper bound is
            /// replaced by one helper value, anything above the upper bound by another, and values
            /// in range are stored as they are. In restricted mode ClosePlugin(ConnectionFactory)
            /// overwrites this member on the writable object again.
            /// </summary>
            public void ReduceAspect(int reasonLength)
            {
                Dialog changed = new Dialog(this.editableSettings);

                if (reasonLength < MenuItemHelper.UnregisterIcon(56306))
                {
                    changed.pd = MenuItemHelper.UnregisterIcon(56310);
                }
                else if (reasonLength > MenuItemHelper.UnregisterIcon(56314))
                {
                    changed.pd = MenuItemHelper.UnregisterIcon(56318);
                }
                else
                {
                    changed.pd = reasonLength;
                }

                this.ClosePlugin(changed);
                this.ClosePlugin();
                this.EditDirectory();
            }

            /// <summary>
            /// Saves state. Dialog.ListDeployment writes the writable settings into the element.
            /// The ignoreState attribute is then written under the same key the load method reads:
            /// a helper string when true, an empty string when false.
            /// </summary>
            public void ClosePlugin(System.Xml.XmlElement reasonLength)
            {
                this.editableSettings.ListDeployment(reasonLength);

                reasonLength.SetAttribute(ServerInvoker.UnregisterIcon(1730183), this.ignoreState ? ServerInvoker.UnregisterIcon(1720120) : "");
            }

            /// <summary>
            /// Loads state. It fills a new Dialog from the node and rebuilds both objects.
            /// ignoreState comes from comparing the attribute with the same marker string.
            /// XmlElement.GetAttribute returns an empty string for a missing attribute. The node
            /// must be an XmlElement, or the cast throws. StoreToken listeners run before Registry
            /// listeners here.
            /// </summary>
            public void ClosePlugin(System.Xml.XmlNode reasonLength)
            {
                Dialog loaded = new Dialog();
                loaded.SaveStub(reasonLength);

                this.ClosePlugin(loaded);

                this.ignoreState = ControlLayout.UnregisterIcon(((System.Xml.XmlElement)reasonLength).GetAttribute(ServerInvoker.UnregisterIcon(1730183)), ServerInvoker.UnregisterIcon(1720120));

                this.EditDirectory();
                this.ClosePlugin();
            }

            /// <summary>
            /// Returns the mode decided in the constructor. The view uses it to enable or disable
            /// its editable controls.
            /// </summary>
            public bool CheckDatabase()
            {
                return this.unrestricted;
            }

            /// <summary>
            /// Reverse lookup for the technique spinner, read from the published object.
            /// List.IndexOf returns -1 when the stored value is not one of the four entries.
            /// </summary>
            public int CheckComponent()
            {
                return this.techniqueValues.IndexOf(this.nodeInstance.OrderTextFile.UnregisterIcon[MenuItemHelper.UnregisterIcon(56322)]);
            }

            /// <summary>
            /// Position of the published object's source in sourceValues, or -1 when the source is
            /// not in the list.
            /// </summary>
            public int DeployDeployment()
            {
                return this.sourceValues.IndexOf(this.nodeInstance.AddOutline);
            }

            /// <summary>
            /// Position of the published mode value in modeValues, or -1 when it is not in the
            /// list.
            /// </summary>
            public int SortPciture()
            {
                return this.modeValues.IndexOf(this.nodeInstance.OrderTextFile.UnregisterIcon[MenuItemHelper.UnregisterIcon(56326)]);
            }

            /// <summary>
            /// The setter notifies only on a real change: Registry listeners first, then StoreToken
            /// listeners. Setting the same value does nothing. No settings rebuild happens, because
            /// this flag lives outside Dialog.
            /// </summary>
            public bool TestFile
            {
                get
                {
                    return this.ignoreState;
                }

                set
                {
                    if (this.ignoreState != value)
                    {
                        this.ignoreState = value;
                        this.ClosePlugin();
                        this.EditDirectory();
                    }
                }
            }

            /// <summary>
            /// Returns the set itself, so any change a caller makes through ISet changes the
            /// model's state.
            /// </summary>
            public System.Collections.Generic.ISet<MelveRix.SolbenorFamilyId> HideEditor
            {
                get
                {
                    return this.supportedFamilies;
                }
            }
        }

        /// <summary>
        /// Controller between the view and the model. ResolveSolution on the LineService base gives
        /// access to the OutlineQueue. The class implements DiskDesigner, and SaveStub registers it
        /// for that interface through AddService.
        /// </summary>
        public sealed class ToolbarFactory : WindowConverter.LineService<WindowFactory.OutlineQueue, WindowConverter.QueueType>, WindowFactory.DiskDesigner
        {
            /// <summary>
            /// Callback run by UnregisterComponent on back, with no null check there.
            /// ResolveSolution has to set it before back is handled.
            /// </summary>
            private WindowFactory.ToolbarFactory.OptionsTree reasonLength;

            /// <summary>
            /// Callback run by ToggleTreeNode with a fixed string and an int.
            /// </summary>
            private WindowFactory.ToolbarFactory.ToolbarTree helpHandler;

            /// <summary>
            /// Optional callback that LoadActivity runs when it is set.
            /// </summary>
            private WindowFactory.ToolbarFactory.OptionsTree nodeInstance;

            /// <summary>
            /// Optional callback that ReduceForm runs when it is set.
            /// </summary>
            private WindowFactory.ToolbarFactory.OptionsTree addressToken;

            public ToolbarFactory(WindowFactory.OutlineQueue reasonLength, WindowConverter.QueueType nodeInstance) : base(reasonLength, nodeInstance)
            {
            }

            /// <summary>
            /// Stores the four callbacks. The parameter names do not match the fields: the second
            /// parameter goes to helpHandler, the third to the field called by LoadActivity, and
            /// the fourth to the field called by ReduceForm.
            /// </summary>
            public void ResolveSolution(WindowFactory.ToolbarFactory.OptionsTree reasonLength, WindowFactory.ToolbarFactory.ToolbarTree nodeInstance, WindowFactory.ToolbarFactory.OptionsTree addressToken, WindowFactory.ToolbarFactory.OptionsTree timerMap)
            {
                this.reasonLength = reasonLength;
                this.helpHandler = nodeInstance;
                this.nodeInstance = addressToken;
                this.addressToken = timerMap;
            }

            /// <summary>
            /// Called by the view when a control is attached while shown. The DialogSite cast
            /// resolves to the base-class EditDirectory, not OutlineQueue's private listener loop.
            /// </summary>
            public void UnregisterIcon()
            {
                ((WindowConverter.DialogSite)(((WindowConverter.LineService<WindowFactory.OutlineQueue, WindowConverter.QueueType>)(this)).ResolveSolution)).EditDirectory();
            }

            /// <summary>
            /// Calls the base-class EnableRegistry through the same DialogSite cast.
            /// </summary>
            public void PrintPartition()
            {
                ((WindowConverter.DialogSite)(((WindowConverter.LineService<WindowFactory.OutlineQueue, WindowConverter.QueueType>)(this)).ResolveSolution)).EnableRegistry();
            }

            public delegate void OptionsTree(ServerResolver model);

            public delegate void ToolbarTree(string scheme, int groupId);

            /// <summary>
            /// Empty override: this hook has no work for the controller.
            /// </summary>
            protected override void ListDeployment()
            {
            }

            /// <summary>
            /// Makes this instance available as a DiskDesigner service through the base class.
            /// </summary>
            protected override void SaveStub()
            {
                this.AddService<WindowFactory.DiskDesigner>(this);
            }

            /// <summary>
            /// Drops all four callbacks. After this, ToggleTreeNode, LoadActivity and ReduceForm do
            /// nothing.
            /// </summary>
            protected override void EditPartition()
            {
                this.reasonLength = null;
                this.helpHandler = null;
                this.nodeInstance = null;
                this.addressToken = null;
            }

            /// <summary>
            /// Technique spinner position, forwarded to OutlineQueue.ClosePlugin(int).
            /// </summary>
            public void AttachAspect(int reasonLength)
            {
                ((WindowConverter.LineService<WindowFactory.OutlineQueue, WindowConverter.QueueType>)(this)).ResolveSolution.ClosePlugin(reasonLength);
            }

            /// <summary>
            /// Mode spinner position, forwarded to OutlineQueue.EditDirectory(int).
            /// </summary>
            public void BuildStream(int reasonLength)
            {
                ((WindowConverter.LineService<WindowFactory.OutlineQueue, WindowConverter.QueueType>)(this)).ResolveSolution.EditDirectory(reasonLength);
            }

            /// <summary>
            /// Source spinner position. It opens the source pane, and the settings change only
            /// after the pane answers.
            /// </summary>
            public void BuildProject(int reasonLength)
            {
                ((WindowConverter.LineService<WindowFactory.OutlineQueue, WindowConverter.QueueType>)(this)).ResolveSolution.EnableRegistry(reasonLength);
            }

            /// <summary>
            /// Opens the connect pane through OutlineQueue.ReduceAspect().
            /// </summary>
            public void GenerateIcon()
            {
                ((WindowConverter.LineService<WindowFactory.OutlineQueue, WindowConverter.QueueType>)(this)).ResolveSolution.ReduceAspect();
            }

            /// <summary>
            /// The view calls this with different helper values from the help action and from two
            /// buttons. Each call is forwarded with the same fixed string, or ignored when no
            /// handler is set.
            /// </summary>
            public void ToggleTreeNode(int reasonLength)
            {
                if (this.helpHandler != null)
                {
                    this.helpHandler(ServerInvoker.UnregisterIcon(10188), reasonLength);
                }
            }

            /// <summary>
            /// Toolbar switch state, forwarded to OutlineQueue.ClosePlugin(bool).
            /// </summary>
            public void ProcessToolbar(bool reasonLength)
            {
                ((WindowConverter.LineService<WindowFactory.OutlineQueue, WindowConverter.QueueType>)(this)).ResolveSolution.ClosePlugin(reasonLength);
            }

            /// <summary>
            /// Drive switch state, stored as clipboardMonitorEnabled.
            /// </summary>
            public void ExitDrive(bool reasonLength)
            {
                ((WindowConverter.LineService<WindowFactory.OutlineQueue, WindowConverter.QueueType>)(this)).ResolveSolution.EnableRegistry(reasonLength);
            }

            /// <summary>
            /// timerMap switch state, forwarded to OutlineQueue.EditDirectory(bool).
            /// </summary>
            public void ToggleComponent(bool reasonLength)
            {
                ((WindowConverter.LineService<WindowFactory.OutlineQueue, WindowConverter.QueueType>)(this)).ResolveSolution.EditDirectory(reasonLength);
            }

            /// <summary>
            /// One family's flag, as derived by the view from a family spinner position.
            /// </summary>
            public void UpdateContext(MelveRix.SolbenorFamilyId reasonLength, bool nodeInstance)
            {
                ((WindowConverter.LineService<WindowFactory.OutlineQueue, WindowConverter.QueueType>)(this)).ResolveSolution.ClosePlugin(reasonLength, nodeInstance);
            }

            /// <summary>
            /// Number from the text field, clamped in OutlineQueue.ReduceAspect(int).
            /// </summary>
            public void FormatNetwork(int reasonLength)
            {
                ((WindowConverter.LineService<WindowFactory.OutlineQueue, WindowConverter.QueueType>)(this)).ResolveSolution.ReduceAspect(reasonLength);
            }

            /// <summary>
            /// Runs the back callback with the model, then returns a fixed helper flag. The view
            /// passes that flag on as its own back-button result.
            /// </summary>
            public bool UnregisterComponent()
            {
                this.reasonLength(((WindowConverter.LineService<WindowFactory.OutlineQueue, WindowConverter.QueueType>)(this)).ResolveSolution);
                return MenuItemHelper.UnregisterIcon(56398) != 0;
            }

            /// <summary>
            /// Runs the LoadActivity callback with the model when one is set.
            /// </summary>
            public void LoadActivity()
            {
                if (this.nodeInstance != null)
                {
                    this.nodeInstance(((WindowConverter.LineService<WindowFactory.OutlineQueue, WindowConverter.QueueType>)(this)).ResolveSolution);
                }
            }

            /// <summary>
            /// Runs the ReduceForm callback with the model when one is set.
            /// </summary>
            public void ReduceForm()
            {
                if (this.addressToken != null)
                {
                    this.addressToken(((WindowConverter.LineService<WindowFactory.OutlineQueue, WindowConverter.QueueType>)(this)).ResolveSolution);
                }
            }
        }

        /// <summary>
        /// Settings view. It sends input to the DiskDesigner of the attached control, and
        /// HideResource(ServerResolver) fills the widgets from a model. Every input handler does
        /// nothing while no control is attached.
        /// </summary>
        public sealed class DiskConverter : Android.Widget.LinearLayout, WindowConverter.QueueType, ViewSerializer, Android.Widget.AdapterView.IOnItemSelectedListener, Android.Runtime.IJavaObject, System.IDisposable, Java.Interop.IJavaPeerable, Android.Widget.TextView.IOnEditorActionListener
        {
            /// <summary>
            /// Checks run in this order: null throws ArgumentNullException, a control with no
            /// DiskDesigner throws WindowConverter.DriveEventArgs, and a second attach throws
            /// InvalidOperationException. DetachControl must come before attaching a new control.
            /// When the view is already shown, the controller is told at once.
            /// </summary>
            public void AttachControl(WindowConverter.NetworkSet control)
            {
                if (control == null)
                {
                    throw new System.ArgumentNullException();
                }

                if (control.CopyNetwork<WindowFactory.DiskDesigner>() == null)
                {
                    throw new WindowConverter.DriveEventArgs();
                }

                if (this.attachedControl != null)
                {
                    throw new System.InvalidOperationException();
                }

                this.attachedControl = control;

                if (this.IsShown)
                {
                    this.attachedControl.CopyNetwork<WindowFactory.DiskDesigner>().UnregisterIcon();
                }
            }

            /// <summary>
            /// Only clears the reference. Later input handlers skip their controller call.
            /// </summary>
            public void DetachControl()
            {
                this.attachedControl = null;
            }

            /// <summary>
            /// Keeps the model and calls Invalidate to request a redraw. Null is rejected.
            /// </summary>
            public void PrintPartition(WindowFactory.ServerResolver reasonLength)
            {
                if (reasonLength == null)
                {
                    throw new System.ArgumentNullException();
                }

                this.reasonLength = reasonLength;
                this.Invalidate();
            }

            /// <summary>
            /// Forgets the stored model.
            /// </summary>
            public void PrintPartition()
            {
                this.reasonLength = null;
            }

            /// <summary>
            /// Routes a selection by the spinner's id: two ids go to the technique and mode
            /// handlers, and five go to per-family flags, where the flag is whether the position
            /// equals a helper value. Any other spinner, including the source spinner, falls
            /// through to BuildProject, which opens the source pane.
            /// </summary>
            public void OnItemSelected(Android.Widget.AdapterView parent, Android.Views.View myView, int position, long id)
            {
                if (this.attachedControl != null)
                {
                    if (parent.Id == MenuItemHelper.UnregisterIcon(56402))
                    {
                        this.attachedControl.CopyNetwork<WindowFactory.DiskDesigner>().AttachAspect(position);
                    }
                    else if (parent.Id == MenuItemHelper.UnregisterIcon(56406))
                    {
                        this.attachedControl.CopyNetwork<WindowFactory.DiskDesigner>().BuildStream(position);
                    }
                    else if (parent.Id == MenuItemHelper.UnregisterIcon(56410))
                    {
                        this.attachedControl.CopyNetwork<WindowFactory.DiskDesigner>().UpdateContext(MelveRix.SolbenorFamilyId.Dsp46xx, position == MenuItemHelper.UnregisterIcon(56418));
                    }
                    else if (parent.Id == MenuItemHelper.UnregisterIcon(56422))
                    {
                        this.attachedControl.CopyNetwork<WindowFactory.DiskDesigner>().UpdateContext(MelveRix.SolbenorFamilyId.Quad2434, position == MenuItemHelper.UnregisterIcon(56430));
                    }
                    else if (parent.Id == MenuItemHelper.UnregisterIcon(56434))
                    {
                        this.attachedControl.CopyNetwork<WindowFactory.DiskDesigner>().UpdateContext(MelveRix.SolbenorFamilyId.Rev4robev3, position == MenuItemHelper.UnregisterIcon(56442));
                    }
                    else if (parent.Id == MenuItemHelper.UnregisterIcon(56446))
                    {
                        this.attachedControl.CopyNetwork<WindowFactory.DiskDesigner>().UpdateContext(MelveRix.SolbenorFamilyId.Rev4x46, position == MenuItemHelper.UnregisterIcon(56454));
                    }
                    else if (parent.Id == MenuItemHelper.UnregisterIcon(56458))
                    {
                        this.attachedControl.CopyNetwork<WindowFactory.DiskDesigner>().UpdateContext(MelveRix.SolbenorFamilyId.Skytouch3, position == MenuItemHelper.UnregisterIcon(56466));
                    }
                    else
                    {
                        this.attachedControl.CopyNetwork<WindowFactory.DiskDesigner>().BuildProject(position);
                    }
                }
            }

            /// <summary>
            /// Fills widgets from the model's published settings. A null model leaves the widgets
            /// unchanged. Spinner positions come from the model's reverse lookups, and
            /// CheckDatabase decides whether the editable controls are enabled.
            /// </summary>
            public void HideResource(WindowFactory.ServerResolver reasonLength)
            {
                if (reasonLength != null)
                {
                    this.techniqueSpinner.SetSelection(reasonLength.CheckComponent(), MenuItemHelper.UnregisterIcon(56470) != 0);
                    this.nodeInstance.SetSelection(reasonLength.SortPciture(), MenuItemHelper.UnregisterIcon(56474) != 0);
                    this.toolbarSwitch.Checked = reasonLength.SortDockingPane.UnregisterIcon;

                    this.valueEdit.Text = reasonLength.SortDockingPane.UpdateBookmark.ToString();
                    this.driveSwitch.Checked = reasonLength.SortDockingPane.PrintPartition;
                    this.timerMap.Checked = reasonLength.SortDockingPane.HideResource;

                    // The listener is removed during this SetSelection so that a selection set by
                    // the model is not routed to BuildProject, which would open the source pane.
                    // It is put back afterwards.
                    this.addressToken.OnItemSelectedListener = null;
                    this.addressToken.SetSelection(reasonLength.DeployDeployment(), MenuItemHelper.UnregisterIcon(56478) != 0);
                    this.addressToken.OnItemSelectedListener = this;

                    this.techniqueSpinner.Enabled = reasonLength.CheckDatabase();
                    // Enables or disables the spinner's displayed child view as well as the
                    // spinner itself.
                    this.techniqueSpinner.SelectedView.Enabled = reasonLength.CheckDatabase();

                    this.valueEdit.Enabled = reasonLength.CheckDatabase();
                    this.timerMap.Enabled = reasonLength.CheckDatabase();

                    this.addressToken.Enabled = reasonLength.CheckDatabase();
                    this.addressToken.SelectedView.Enabled = reasonLength.CheckDatabase();

                    this.connectButton.Enabled = reasonLength.CheckDatabase();
                    // The label colour has three cases: disabled, UncheckTextFile set, or the
                    // default colour.
                    Android.Widget.TextView label = this.addressToken.FindViewById<Android.Widget.TextView>(MenuItemHelper.UnregisterIcon(56482));
                    if (!this.addressToken.Enabled)
                    {
                        label.SetTextColor(this.Resources.GetColor(MenuItemHelper.UnregisterIcon(56486)));
                    }
                    else if (reasonLength.SortDockingPane.UncheckTextFile)
                    {
                        label.SetTextColor(this.Resources.GetColor(MenuItemHelper.UnregisterIcon(56490)));
                    }
                    else
                    {
                        label.SetTextColor(this.Resources.GetColor(MenuItemHelper.UnregisterIcon(56494)));
                    }

                    // Turns each family flag into 0 or 1 and selects position 1 only when that
                    // number equals a helper value, otherwise position 0. OnItemSelected does the
                    // reverse by comparing the position with another helper value.
                    this.familySpinners[MenuItemHelper.UnregisterIcon(56498)].SetSelection((reasonLength.SortDockingPane.OrderOptions[MelveRix.SolbenorFamilyId.Dsp46xx] ? 1 : 0) == MenuItemHelper.UnregisterIcon(56506) ? 1 : 0);
                    this.familySpinners[MenuItemHelper.UnregisterIcon(56510)].SetSelection((reasonLength.SortDockingPane.OrderOptions[MelveRix.SolbenorFamilyId.Quad2434] ? 1 : 0) == MenuItemHelper.UnregisterIcon(56518) ? 1 : 0);
                    this.familySpinners[MenuItemHelper.UnregisterIcon(56522)].SetSelection((reasonLength.SortDockingPane.OrderOptions[MelveRix.SolbenorFamilyId.Rev4robev3] ? 1 : 0) == MenuItemHelper.UnregisterIcon(56530) ? 1 : 0);
                    this.familySpinners[MenuItemHelper.UnregisterIcon(56534)].SetSelection((reasonLength.SortDockingPane.OrderOptions[MelveRix.SolbenorFamilyId.Rev4x46] ? 1 : 0) == MenuItemHelper.UnregisterIcon(56542) ? 1 : 0);
                    this.familySpinners[MenuItemHelper.UnregisterIcon(56546)].SetSelection((reasonLength.SortDockingPane.OrderOptions[MelveRix.SolbenorFamilyId.Skytouch3] ? 1 : 0) == MenuItemHelper.UnregisterIcon(56554) ? 1 : 0);

                    // Each family spinner and row is shown or hidden depending on whether a
                    // helper-selected family is in the model's supported set. The result picks one
                    // of two helper values cast to ViewStates.
                    System.Collections.Generic.ISet<MelveRix.SolbenorFamilyId> families = reasonLength.HideEditor;
                    this.familySpinners[MenuItemHelper.UnregisterIcon(56558)].Visibility = (Android.Views.ViewStates)(families.Contains((MelveRix.SolbenorFamilyId)MenuItemHelper.UnregisterIcon(56562)) ? MenuItemHelper.UnregisterIcon(56570) : MenuItemHelper.UnregisterIcon(56566));
                    this.familyRows[MenuItemHelper.UnregisterIcon(56574)].Visibility = (Android.Views.ViewStates)(families.Contains((MelveRix.SolbenorFamilyId)MenuItemHelper.UnregisterIcon(56578)) ? MenuItemHelper.UnregisterIcon(56586) : MenuItemHelper.UnregisterIcon(56582));

                    this.familySpinners[MenuItemHelper.UnregisterIcon(56590)].Visibility = (Android.Views.ViewStates)(families.Contains((MelveRix.SolbenorFamilyId)MenuItemHelper.UnregisterIcon(56594)) ? MenuItemHelper.UnregisterIcon(56602) : MenuItemHelper.UnregisterIcon(56598));
                    this.familyRows[MenuItemHelper.UnregisterIcon(56606)].Visibility = (Android.Views.ViewStates)(families.Contains((MelveRix.SolbenorFamilyId)MenuItemHelper.UnregisterIcon(56610)) ? MenuItemHelper.UnregisterIcon(56618) : MenuItemHelper.UnregisterIcon(56614));

                    this.familySpinners[MenuItemHelper.UnregisterIcon(56622)].Visibility = (Android.Views.ViewStates)(families.Contains((MelveRix.SolbenorFamilyId)MenuItemHelper.UnregisterIcon(56626)) ? MenuItemHelper.UnregisterIcon(56634) : MenuItemHelper.UnregisterIcon(56630));
                    this.familyRows[MenuItemHelper.UnregisterIcon(56638)].Visibility = (Android.Views.ViewStates)(families.Contains((MelveRix.SolbenorFamilyId)MenuItemHelper.UnregisterIcon(56642)) ? MenuItemHelper.UnregisterIcon(56650) : MenuItemHelper.UnregisterIcon(56646));

                    this.familySpinners[MenuItemHelper.UnregisterIcon(56654)].Visibility = (Android.Views.ViewStates)(families.Contains((MelveRix.SolbenorFamilyId)MenuItemHelper.UnregisterIcon(56658)) ? MenuItemHelper.UnregisterIcon(56666) : MenuItemHelper.UnregisterIcon(56662));
                    this.familyRows[MenuItemHelper.UnregisterIcon(56670)].Visibility = (Android.Views.ViewStates)(families.Contains((MelveRix.SolbenorFamilyId)MenuItemHelper.UnregisterIcon(56674)) ? MenuItemHelper.UnregisterIcon(56682) : MenuItemHelper.UnregisterIcon(56678));
                }
            }

            public void OnNothingSelected(Android.Widget.AdapterView parent)
            {
                // nothing to see here.
            }

            /// <summary>
            /// Acts only for one action id. It parses valueEdit rather than v, and empty,
            /// non-numeric or out-of-range int text falls back to a helper value. The number goes
            /// through FormatNetwork, where the model clamps it. The return value is a fixed helper
            /// flag.
            /// </summary>
            public bool OnEditorAction(Android.Widget.TextView v, Android.Views.InputMethods.ImeAction actionId, Android.Views.KeyEvent e)
            {
                if ((int)actionId == MenuItemHelper.UnregisterIcon(56686))
                {
                    int value;

                    if (!int.TryParse(this.valueEdit.Text, out value))
                    {
                        value = MenuItemHelper.UnregisterIcon(56690);
                    }

                    if (this.attachedControl != null)
                    {
                        this.attachedControl.CopyNetwork<WindowFactory.DiskDesigner>().FormatNetwork(value);
                    }
                }

                return MenuItemHelper.UnregisterIcon(56694) != 0;
            }

            public void OnActionMenuButtonClicked(bool hardwareButton, Android.Views.SurfaceOrientation rotation)
            {
                // no menu button required.
            }

            /// <summary>
            /// Returns the controller's UnregisterComponent result when attached, otherwise a fixed
            /// helper flag.
            /// </summary>
            public bool OnActionBackButtonClicked()
            {
                if (this.attachedControl != null)
                {
                    return this.attachedControl.CopyNetwork<WindowFactory.DiskDesigner>().UnregisterComponent();
                }

                return MenuItemHelper.UnregisterIcon(56698) != 0;
            }

            /// <summary>
            /// Sends a help request with a helper value through ToggleTreeNode, then returns a
            /// fixed helper flag.
            /// </summary>
            public bool OnActionHelpButtonClicked()
            {
                if (this.attachedControl != null)
                {
                    this.attachedControl.CopyNetwork<WindowFactory.DiskDesigner>().ToggleTreeNode(MenuItemHelper.UnregisterIcon(56702));
                }

                return MenuItemHelper.UnregisterIcon(56706) != 0;
            }

            /// <summary>
            /// Sends the host this tab's title and three helper flags.
            /// </summary>
            public void OnTabShow()
            {
                this.host.UnregisterIcon(this.title);
                this.host.PrintPartition(MenuItemHelper.UnregisterIcon(56710) != 0);
                this.host.HideResource(MenuItemHelper.UnregisterIcon(56714) != 0);
                this.host.OrderOptions(MenuItemHelper.UnregisterIcon(56718) != 0);
            }

            /// <summary>
            /// Runs OnEditorAction on valueEdit with a helper action id, so a typed value can be
            /// committed before the keyboard is hidden. It then hides the soft keyboard through
            /// InputMethodManager and sends the host two flags.
            /// </summary>
            public void OnTabHide()
            {
                this.OnEditorAction(this.valueEdit, (Android.Views.InputMethods.ImeAction)MenuItemHelper.UnregisterIcon(56722), null);

                ((Android.Views.InputMethods.InputMethodManager)base.Context.GetSystemService(ServerInvoker.UnregisterIcon(1730204)))
                    .HideSoftInputFromWindow(this.valueEdit.WindowToken, (Android.Views.InputMethods.HideSoftInputFlags)MenuItemHelper.UnregisterIcon(56726));

                this.host.PrintPartition(MenuItemHelper.UnregisterIcon(56730) != 0);
                this.host.HideResource(MenuItemHelper.UnregisterIcon(56734) != 0);
            }

            /// <summary>
            /// Drive switch Click handler. Click does not fire when HideResource sets Checked in
            /// code, so refreshing from the model does not feed back into it.
            /// </summary>
            private void PrintPartition(object reasonLength, System.EventArgs nodeInstance)
            {
                if (this.attachedControl != null)
                {
                    this.attachedControl.CopyNetwork<WindowFactory.DiskDesigner>().ExitDrive(this.driveSwitch.Checked);
                }
            }

            /// <summary>
            /// timerMap switch Click handler, forwarding the new state through ToggleComponent.
            /// </summary>
            private void HideResource(object reasonLength, System.EventArgs nodeInstance)
            {
                if (this.attachedControl != null)
                {
                    this.attachedControl.CopyNetwork<WindowFactory.DiskDesigner>().ToggleComponent(this.timerMap.Checked);
                }
            }

            /// <summary>
            /// Toolbar switch Click handler, forwarding the new state through ProcessToolbar.
            /// </summary>
            private void OrderOptions(object reasonLength, System.EventArgs nodeInstance)
            {
                if (this.attachedControl != null)
                {
                    this.attachedControl.CopyNetwork<WindowFactory.DiskDesigner>().ProcessToolbar(this.toolbarSwitch.Checked);
                }
            }

            /// <summary>
            /// First of two buttons that call ToggleTreeNode, each with its own helper value.
            /// </summary>
            private void OrderTextFile(object reasonLength, System.EventArgs nodeInstance)
            {
                if (this.attachedControl != null)
                {
                    this.attachedControl.CopyNetwork<WindowFactory.DiskDesigner>().ToggleTreeNode(MenuItemHelper.UnregisterIcon(56738));
                }
            }

            /// <summary>
            /// Second ToggleTreeNode button.
            /// </summary>
            private void CloseConfig(object reasonLength, System.EventArgs nodeInstance)
            {
                if (this.attachedControl != null)
                {
                    this.attachedControl.CopyNetwork<WindowFactory.DiskDesigner>().ToggleTreeNode(MenuItemHelper.UnregisterIcon(56742));
                }
            }

            /// <summary>
            /// Connect button handler, which opens the connect pane through GenerateIcon.
            /// </summary>
            private void Connect(object reasonLength, System.EventArgs nodeInstance)
            {
                if (this.attachedControl != null)
                {
                    this.attachedControl.CopyNetwork<WindowFactory.DiskDesigner>().GenerateIcon();
                }
            }

            /// <summary>
            /// Forwards to the controller's LoadActivity callback.
            /// </summary>
            private void UpdateBookmark(object reasonLength, System.EventArgs nodeInstance)
            {
                if (this.attachedControl != null)
                {
                    this.attachedControl.CopyNetwork<WindowFactory.DiskDesigner>().LoadActivity();
                }
            }

            /// <summary>
            /// Forwards to the controller's ReduceForm callback.
            /// </summary>
            private void AddOutline(object reasonLength, System.EventArgs nodeInstance)
            {
                if (this.attachedControl != null)
                {
                    this.attachedControl.CopyNetwork<WindowFactory.DiskDesigner>().ReduceForm();
                }
            }

            /// <summary>
            /// Model set by PrintPartition(ServerResolver). HideResource takes its model as a
            /// parameter instead of reading this field.
            /// </summary>
            private WindowFactory.ServerResolver reasonLength;

            /// <summary>
            /// Controller source. Null means every input is dropped.
            /// </summary>
            private WindowConverter.NetworkSet attachedControl;

            /// <summary>
            /// Host from the constructor. It receives the title and flags on tab show and hide.
            /// </summary>
            private MethodStream host;

            private string title;

            private Android.Widget.Spinner techniqueSpinner;

            /// <summary>
            /// Mode spinner, filled from modeNames.
            /// </summary>
            private Android.Widget.Spinner nodeInstance;

            /// <summary>
            /// Source spinner, filled from sourceNames.
            /// </summary>
            private Android.Widget.Spinner addressToken;

            private Android.Widget.EditText valueEdit;

            private Android.Widget.Switch driveSwitch;

            private Android.Widget.Switch toolbarSwitch;

            private Android.Widget.Switch spareSwitch;

            private Android.Widget.Switch timerMap;

            private Android.Widget.Switch pathSet;

            private Android.Widget.Button connectButton;

            /// <summary>
            /// Technique labels. Their order must match OutlineQueue.techniqueValues.
            /// </summary>
            private string[] techniqueNames;

            private string[] modeNames;

            private Android.Widget.ArrayAdapter<string> techniqueAdapter;

            private Android.Widget.ArrayAdapter<string> modeAdapter;

            private string[] sourceNames;

            private Android.Widget.ArrayAdapter<string> sourceAdapter;

            /// <summary>
            /// Five family spinners in the order the constructor looks them up. familyRows uses the
            /// same order for the rows that HideResource shows or hides.
            /// </summary>
            private Android.Widget.Spinner[] familySpinners;

            private Android.Widget.ArrayAdapter<string>[] familyAdapters;

            /// <summary>
            /// The two labels every family spinner offers. Position 0 or 1 becomes the family flag.
            /// </summary>
            private string[] familyChoices;

            private Android.Views.View[] familyRows;

            /// <summary>
            /// Builds the view. A scroll view holds the inflated layout, a single LayoutParams
            /// object is shared by the main widgets, and each widget is connected to its handler.
            /// </summary>
            public DiskConverter(Android.Content.Context reasonLength, MethodStream nodeInstance) : base(reasonLength)
            {
                this.techniqueNames = new string[] {
                    ServerInvoker.UnregisterIcon(1730229),
                    ServerInvoker.UnregisterIcon(1730312),
                    ServerInvoker.UnregisterIcon(1730395),
                    ServerInvoker.UnregisterIcon(1730466)
                };
                this.modeNames = new string[] {
                    ServerInvoker.UnregisterIcon(1730551),
                    ServerInvoker.UnregisterIcon(1730564)
                };
                // Source labels come from ToolboxTree. Their positions must line up with
                // OutlineQueue.sourceValues.
                this.sourceNames = ToolboxTree.itemNames;
                this.host = nodeInstance;
                this.title = reasonLength.Resources.GetString(MenuItemHelper.UnregisterIcon(56778));
                this.Orientation = (Android.Widget.Orientation)MenuItemHelper.UnregisterIcon(56782);
                FormList formList = new FormList(reasonLength);

                this.DescendantFocusability = (Android.Views.DescendantFocusability)MenuItemHelper.UnregisterIcon(56786);
                this.FocusableInTouchMode = MenuItemHelper.UnregisterIcon(56790) != 0;

                Android.Widget.ScrollView scrollView = new Android.Widget.ScrollView(reasonLength);
                scrollView.LayoutParameters = new LinearLayout.LayoutParams(MenuItemHelper.UnregisterIcon(56794), MenuItemHelper.UnregisterIcon(56798));
                this.AddView(scrollView);

                // Gets the LayoutInflater through GetSystemService with a service name string.
                LayoutInflater inflater = (LayoutInflater)reasonLength.
                    GetSystemService(ServerInvoker.UnregisterIcon(4532));
                LinearLayout convertView = (LinearLayout)inflater.Inflate(MenuItemHelper.UnregisterIcon(56802),
                    DockingPaneSerializer.reasonLength);
                scrollView.AddView(convertView);

                // This one LayoutParams object, with width formList.MediumSize and resource
                // margins, is given to many widgets, so a later change to it affects all of them.
                LinearLayout.LayoutParams layoutParams = new LinearLayout.LayoutParams(formList.MediumSize, MenuItemHelper.UnregisterIcon(56806));
                layoutParams.SetMargins(Resources.GetDimensionPixelSize(MenuItemHelper.UnregisterIcon(56810)),
                    Resources.GetDimensionPixelSize(MenuItemHelper.UnregisterIcon(56814)),
                    Resources.GetDimensionPixelSize(MenuItemHelper.UnregisterIcon(56818)),
                    Resources.GetDimensionPixelSize(MenuItemHelper.UnregisterIcon(56822)));

                this.techniqueSpinner = convertView.FindViewById<Android.Widget.Spinner>(MenuItemHelper.UnregisterIcon(56826));
                this.techniqueAdapter = new ArrayAdapter<string>(reasonLength, MenuItemHelper.UnregisterIcon(56830), this.techniqueNames);
                this.techniqueSpinner.Adapter = this.techniqueAdapter;
                this.techniqueAdapter.SetDropDownViewResource(MenuItemHelper.UnregisterIcon(56834));
                this.techniqueSpinner.OnItemSelectedListener = this;
                this.techniqueSpinner.LayoutParameters = layoutParams;

                this.nodeInstance = convertView.FindViewById<Android.Widget.Spinner>(MenuItemHelper.UnregisterIcon(56838));
                this.modeAdapter = new ArrayAdapter<string>(reasonLength, MenuItemHelper.UnregisterIcon(56842), this.modeNames);
                this.nodeInstance.Adapter = this.modeAdapter;
                this.modeAdapter.SetDropDownViewResource(MenuItemHelper.UnregisterIcon(56846));
                this.nodeInstance.OnItemSelectedListener = this;
                this.nodeInstance.LayoutParameters = layoutParams;

                // Uses Click rather than a checked-change event, so only user taps are reported.
                this.driveSwitch = convertView.FindViewById<Android.Widget.Switch>(MenuItemHelper.UnregisterIcon(56850));
                this.driveSwitch.Click += this.PrintPartition;

                this.valueEdit = convertView.FindViewById<Android.Widget.EditText>(MenuItemHelper.UnregisterIcon(56854));
                this.valueEdit.SetOnEditorActionListener(this);
                this.valueEdit.LayoutParameters = layoutParams;

                this.timerMap = convertView.FindViewById<Android.Widget.Switch>(MenuItemHelper.UnregisterIcon(56858));
                this.timerMap.Click += this.HideResource;

                this.familyChoices = new string[2];
                this.familyChoices[0] = reasonLength.Resources.GetString(MenuItemHelper.UnregisterIcon(56870));
                this.familyChoices[1] = reasonLength.Resources.GetString(MenuItemHelper.UnregisterIcon(56878));

                this.familySpinners = new Android.Widget.Spinner[5];
                this.familyAdapters = new Android.Widget.ArrayAdapter<string>[5];

                this.familySpinners[0] = convertView.FindViewById<Android.Widget.Spinner>(MenuItemHelper.UnregisterIcon(56894));
                this.familySpinners[1] = convertView.FindViewById<Android.Widget.Spinner>(MenuItemHelper.UnregisterIcon(56902));
                this.familySpinners[2] = convertView.FindViewById<Android.Widget.Spinner>(MenuItemHelper.UnregisterIcon(56910));
                this.familySpinners[3] = convertView.FindViewById<Android.Widget.Spinner>(MenuItemHelper.UnregisterIcon(56918));
                this.familySpinners[4] = convertView.FindViewById<Android.Widget.Spinner>(MenuItemHelper.UnregisterIcon(56926));

                // Gives each family spinner its own adapter over the shared two labels. The start
                // and step of the loop come from MenuItemHelper.
                for (int i = MenuItemHelper.UnregisterIcon(56930); i < this.familySpinners.Length; i += MenuItemHelper.UnregisterIcon(56942))
                {
                    this.familyAdapters[i] = new ArrayAdapter<string>(reasonLength, MenuItemHelper.UnregisterIcon(56934),
                        this.familyChoices);
                    this.familySpinners[i].Adapter = this.familyAdapters[i];
                    this.familyAdapters[i].SetDropDownViewResource(MenuItemHelper.UnregisterIcon(56938));
                    this.familySpinners[i].OnItemSelectedListener = this;
                    this.familySpinners[i].LayoutParameters = layoutParams;
                }

                this.familyRows = new Android.Views.View[5];
                this.familyRows[0] = convertView.FindViewById(MenuItemHelper.UnregisterIcon(56954));
                this.familyRows[1] = convertView.FindViewById(MenuItemHelper.UnregisterIcon(56962));
                this.familyRows[2] = convertView.FindViewById(MenuItemHelper.UnregisterIcon(56970));
                this.familyRows[3] = convertView.FindViewById(MenuItemHelper.UnregisterIcon(56978));
                this.familyRows[4] = convertView.FindViewById(MenuItemHelper.UnregisterIcon(56986));

                this.toolbarSwitch = convertView.FindViewById<Android.Widget.Switch>(MenuItemHelper.UnregisterIcon(56990));
                this.toolbarSwitch.Click += this.OrderOptions;

                convertView.FindViewById<Android.Widget.Button>(MenuItemHelper.UnregisterIcon(56994)).Click += this.OrderTextFile;
                convertView.FindViewById<Android.Widget.Button>(MenuItemHelper.UnregisterIcon(56998)).Click += this.CloseConfig;

                // The source spinner's listener is set last, after its adapter and layout.
                this.addressToken = convertView.FindViewById<Android.Widget.Spinner>(MenuItemHelper.UnregisterIcon(57002));
                this.sourceAdapter = new ArrayAdapter<string>(reasonLength, MenuItemHelper.UnregisterIcon(57006), this.sourceNames);
                this.addressToken.Adapter = this.sourceAdapter;
                this.sourceAdapter.SetDropDownViewResource(MenuItemHelper.UnregisterIcon(57010));
                this.addressToken.LayoutParameters = layoutParams;
                this.addressToken.OnItemSelectedListener = this;

                this.connectButton = convertView.FindViewById<Android.Widget.Button>(MenuItemHelper.UnregisterIcon(57014));
                this.connectButton.LayoutParameters = layoutParams;
                this.connectButton.Click += this.Connect;

                // Two more views whose clicks reach LoadActivity and ReduceForm.
                convertView.FindViewById(MenuItemHelper.UnregisterIcon(57018)).Click += this.UpdateBookmark;
                convertView.FindViewById(MenuItemHelper.UnregisterIcon(57022)).Click += this.AddOutline;
            }
        }

        /// <summary>
        /// Actions the view sends to its controller. ToolbarFactory implements them by forwarding
        /// to OutlineQueue or to its callbacks.
        /// </summary>
        public interface DiskDesigner
        {
            void UnregisterIcon();

            void PrintPartition();

            void ProcessToolbar(bool reasonLength);

            void ExitDrive(bool reasonLength);

            void ToggleComponent(bool reasonLength);

            void UpdateContext(MelveRix.SolbenorFamilyId reasonLength, bool nodeInstance);

            void FormatNetwork(int reasonLength);

            void AttachAspect(int reasonLength);

            void BuildProject(int reasonLength);

            void BuildStream(int reasonLength);

            void ToggleTreeNode(int reasonLength);

            void GenerateIcon();

            bool UnregisterComponent();

            void LoadActivity();

            void ReduceForm();
        }

        /// <summary>
        /// Read side of the model that the view uses in HideResource. OutlineQueue implements it.
        /// </summary>
        public interface ServerResolver : WindowConverter.ActivityInvoker
        {
            ProjectHelper.TabId IncreaseIcon
            {
                get;
                set;
            }

            /// <summary>
            /// Read-only here. OutlineQueue also gives this property a setter that rebuilds the
            /// settings.
            /// </summary>
            ConnectionFactory SortDockingPane
            {
                get;
            }

            bool CheckDatabase();

            int CheckComponent();

            int SortPciture();

            int DeployDeployment();

            /// <summary>
            /// Read-only here. OutlineQueue's setter notifies both listener lists when the value
            /// changes.
            /// </summary>
            bool TestFile
            {
                get;
            }

            System.Collections.Generic.ISet<MelveRix.SolbenorFamilyId> HideEditor
            {
                get;
            }
        }
    }
}
