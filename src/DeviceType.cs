/*
 * Implements a screen for assigning channels to groups, split into a controller, a model and a
 * view. RegistryLayout turns taps, toggles and dialog choices into calls on the StreamLoader that
 * ActivityConverter registers with its base class. ActivityConverter forwards each call either to
 * the MenuProvider or to a delegate handler supplied from outside. MenuProvider holds the selected
 * groups, the group-to-channel assignments, per-group difference lists and an id-to-name table;
 * request callbacks fill its channel, command and name lists, and after most changes it runs its
 * registered ToolboxList handlers. The view reads that state back through DialogQueue to redraw
 * toggles, images and texts, and the model can write its selection, assignments and tab to XML and
 * read them back.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using Android.Content;
using Android.Views;
using Android.Widget;
using Android.Graphics.Drawables;

using MelveRix;

namespace jaldezo
{
	/// <summary>
	/// Serves as a container for the nested interfaces, enums and the three cooperating classes;
	/// the empty constructor keeps no state.
	/// </summary>
	public class DeviceType
	{
		public DeviceType()
		{ 
		}
		/// <summary>
		/// Commands the view sends to its controller; RegistryLayout obtains the implementation
		/// with control.CopyNetwork&lt;StreamLoader&gt;(), and ActivityConverter is the class that
		/// implements it here.
		/// </summary>
		public interface StreamLoader
		{
			void UnregisterIcon();
			void PrintPartition();
			void AddOutline();
			void UncheckTextFile();
			void ToggleTreeNode(int value);
			void GenerateAssembly(SolbenorGroupId group);
			void HideMethod();
			void CloseConfig();
			void CloneTemplate(SolbenorGroupId group, bool assigned);
			void ExitStore(BagwaBalanceType balance, BagwaSeason season);
		}
		/// <summary>
		/// The balance dialog parses these by name from its radio button tags, so each button Tag
		/// must match a member name exactly.
		/// </summary>
		public enum BagwaBalanceType
		{
			Mutual = 0,
			Seasonal = 1,
			Tonify = 2,
			SedateStrong = 3,
			SedateMild = 4,
			Select = 5,
		}
		/// <summary>
		/// Saved to XML with ToString and restored with Enum.Parse, so renaming a member makes
		/// earlier saved tab values fail to parse.
		/// </summary>
		public enum BagwaTabId
		{
			NoTab = -1,
			Channels = 0,
			Circuits = 1,
			BGeneral = 2,
		}
		/// <summary>
		/// The view contract the controller relies on; UnregisterIcon exposes the inner view that
		/// ActivityConverter hands to its ConfigService.
		/// </summary>
		public interface DatabaseService : WindowConverter.QueueType
		{
			WindowConverter.QueueType UnregisterIcon {get;}
		}
		/// <summary>
		/// Read-and-command surface of the model shared by view and controller; ClearLine returns
		/// -1 for a group with no assignment, and AttachAction returns the literal text NULL for an
		/// unknown id.
		/// </summary>
		public interface DialogQueue : WindowConverter.ActivityInvoker
		{
			ConnectionFactory SaveStub {get; set;}
			BagwaTabId SelectServer {get; set;}
			void RemovePane(int channelId);
			int ClearLine(SolbenorGroupId group);
			void FindSymbol(SolbenorGroupId group, bool selected);
			bool EnablePage(SolbenorGroupId group);
			int JoinForm();
			Dictionary<SolbenorGroupId, ServerTree> ProcessMethod {get;}
			void Join(SolbenorGroupId group);
			void CloseFunction();
			string AttachAction(int id);
			Dictionary<SolbenorGroupId, string> PrintDisk {get;}
			List<MenuItemSite> DetachMethod();
			ToolbarQueue.ImageSite CloseProject {get;}
			ServerStream CleanXmlFile{get;}
		}
		public sealed class ActivityConverter : WindowConverter.LineService<MenuProvider, DatabaseService>, StreamLoader
		{//  Controller
			public delegate void ConditionAttribute(DialogQueue model);
			/// <summary>
			/// Takes a looked-up text and an integer; the same shape serves both the help handler
			/// and the select handler.
			/// </summary>
			public delegate void PluginStream(string scheme, int groupId);
			public delegate void ResourceConverter();

			/// <summary>
			/// All handler fields are optional: each forwarding method checks its handler for null
			/// and does nothing when the matching ResolveSolution overload was never called.
			/// </summary>
			private ResourceConverter createHandler;
			private ResourceConverter joinHandler;
			private ToolbarQueue.ConfigService configService;
			private PluginStream helpHandler;
			private ToolbarQueue.ConfigService.IconOptions reportHandler;
			private ToolbarQueue.ConfigService.GroupToken channelHandler;
			private ToolbarQueue.ConfigService.ComponentLoader componentHandler;
			private PluginStream selectHandler;

			public ActivityConverter(MenuProvider model, DatabaseService view):
			base(model, view)
			{
			}
			/// <summary>
			/// Called when the view becomes shown, or when a controller is attached to a view that
			/// is already shown; it casts the model to DialogSite, which MenuProvider derives from.
			/// </summary>
			public void UnregisterIcon()
			{
				((WindowConverter.DialogSite)base.ResolveSolution).EditDirectory();
			}
			/// <summary>
			/// Counterpart of UnregisterIcon, called when the view stops being shown.
			/// </summary>
			public void PrintPartition()
			{
				((WindowConverter.DialogSite)base.ResolveSolution).EnableRegistry();
			}
			/// <summary>
			/// Creates the config service from the model's tree-node site and the view's inner
			/// view; EditPartition releases it, so the four-handler ResolveSolution overload only
			/// works between these two hooks.
			/// </summary>
			protected override void ListDeployment()
			{
				configService = new ToolbarQueue.ConfigService(base.ResolveSolution.BrowserModel, base.View.UnregisterIcon);
			}
			/// <summary>
			/// Registers this controller under StreamLoader so that the view's
			/// CopyNetwork&lt;StreamLoader&gt;() lookup finds it; AttachControl throws when that
			/// lookup yields null.
			/// </summary>
			protected override void SaveStub()
			{
				base.AddService<StreamLoader>(this);
			}
			/// <summary>
			/// Releases the config service and clears the field, so nothing may use configService
			/// after this hook.
			/// </summary>
			protected override void EditPartition()
			{
				configService.AllocateBitmap();
				configService = null;
			}
			/// <summary>
			/// Keeps all four handlers locally and passes only the channel, report and component
			/// handlers on to the config service, with null in the three other slots; the select
			/// handler is used only by ExitStore.
			/// </summary>
			public void ResolveSolution(ToolbarQueue.ConfigService.IconOptions report, ToolbarQueue.ConfigService.GroupToken channel, ToolbarQueue.ConfigService.ComponentLoader component, PluginStream select)
			{
				reportHandler = report;
				channelHandler = channel;
				componentHandler = component;
				selectHandler = select;
				configService.ResolveSolution(channel, report, (ToolbarQueue.ConfigService.PaneDesigner)null, component, (ToolbarQueue.ConfigService.LineStream)null, (ToolbarQueue.ConfigService.PluginResolver)null);
			}
			public void ResolveSolution(ResourceConverter create, ResourceConverter join)
			{
				createHandler = create;
				joinHandler = join;
			}
			public void ResolveSolution(PluginStream help)
			{
				helpHandler = help;
			}
			/// <summary>
			/// The view calls this with a layout resource id as value; the help handler receives a
			/// looked-up text together with that id.
			/// </summary>
			public void ToggleTreeNode(int value)
			{
				if(helpHandler != null)
				{
					helpHandler(ServerInvoker.UnregisterIcon(10188), value);
				}
			}
			public void AddOutline()
			{
				if(createHandler != null)
				{
					createHandler();
				}
			}
			public void UncheckTextFile()
			{
				if(joinHandler != null)
				{
					joinHandler();
				}
			}
			/// <summary>
			/// Tapping a row's channel image ends here and removes that group's assignment in the
			/// model.
			/// </summary>
			public void GenerateAssembly(SolbenorGroupId group)
			{
				base.ResolveSolution.Join(group);
			}
			/// <summary>
			/// Clears every assignment in the model.
			/// </summary>
			public void HideMethod()
			{
				base.ResolveSolution.CloseFunction();
			}
			/// <summary>
			/// With assigned set, the id is the channel currently assigned to the group, taken from
			/// ClearLine; otherwise the group's own enum value is sent. For example, a group
			/// without an assignment and assigned true gives -1, and the channel handler is not
			/// called.
			/// </summary>
			public void CloneTemplate(SolbenorGroupId group, bool assigned)
			{
				int id = assigned ? base.ResolveSolution.ClearLine(group) : (int)group;
				if(id == -1){return;}
				if(channelHandler != null)
				{
					channelHandler(ServerInvoker.UnregisterIcon(10156), id);
				}
			}
			/// <summary>
			/// Dispatches on balance: Mutual swaps reference channels between the first two
			/// selected groups, Seasonal assigns the channel of the given season, Select goes to
			/// the select handler, and Tonify, SedateStrong and SedateMild go to the model's
			/// balance overload. The season argument is read only in the Seasonal branch.
			/// </summary>
			public void ExitStore(BagwaBalanceType balance, BagwaSeason season)
			{
				if(balance == BagwaBalanceType.Mutual)
				{
					base.ResolveSolution.BatchBuildProject();
					return;
				}
				if(balance == BagwaBalanceType.Seasonal)
				{
					base.ResolveSolution.ClosePlugin(season);
					return;
				}
				// When Select is chosen but no select handler is set, the method ends without
				// touching the model.
				if(balance == BagwaBalanceType.Select)
				{
					if(selectHandler != null)
					{
						selectHandler(ServerInvoker.UnregisterIcon(10156), MenuItemHelper.UnregisterIcon(51897));
						return;
					}
				}
				else
				{
					base.ResolveSolution.ClosePlugin(balance);
				}
			}
			/// <summary>
			/// Builds a DiskTree from the model's current difference items, two looked-up flags and
			/// a resource string, then hands it to the report handler; without a report handler
			/// nothing is built.
			/// </summary>
			public void CloseConfig()
			{
				if(reportHandler != null)
				{
					DiskTree report = new DiskTree();
					report.od = new List<MenuItemSite>();
					report.oc = MenuItemHelper.UnregisterIcon(51901) != 0;
					report.nodeInstance = MenuItemHelper.UnregisterIcon(51905) != 0;
					foreach(MenuItemSite item in base.ResolveSolution.DetachMethod())
					{
						report.od.Add(item);
					}
					// The string comes through the view's Context, and the cast through object to
					// RegistryLayout requires the attached view to be that class.
					report.reasonLength = ((View)(RegistryLayout)(object)base.View).Context.Resources.GetString(MenuItemHelper.UnregisterIcon(51909));
					// Compares the oc flag, taken as 0 or 1, with a looked-up integer.
					report.addressToken = (report.oc ? 1 : 0) == MenuItemHelper.UnregisterIcon(51913);
					reportHandler(report);
				}
			}
		}
		/// <summary>
		/// Holds all screen state and notifies listeners: mutators such as FindSymbol, RemovePane,
		/// Join and the balance and season overloads recompute differences and texts, then call
		/// ClosePlugin() to run the changed handlers in registration order.
		/// </summary>
		public sealed class MenuProvider : WindowConverter.DialogSite, DialogQueue
		{//  Model
			public delegate void ToolboxList(DialogQueue model);
			/// <summary>
			/// changedHandlers run after state changes; loadedHandlers run only when a name lookup
			/// has completed.
			/// </summary>
			private List<ToolboxList> changedHandlers;
			private List<ToolboxList> loadedHandlers;
			private ConnectionFactory settings;
			private DockingPaneTable<ReferenceSerializer> channelRequest;
			private DockingPaneTable<CommandAttribute> commandRequest;
			private DockingPaneTable<BitmapResolver> nameRequest;
			private BagwaTabId selectedTab;
			/// <summary>
			/// Selected groups in selection order; FindSymbol and XML loading add entries without
			/// checking whether the group is already present.
			/// </summary>
			private List<SolbenorGroupId> selectedGroups;
			private List<ServerTree> channels;
			private List<CommandHelper> commands;
			/// <summary>
			/// assignments maps a group to its chosen channel, differences holds per assigned group
			/// the ids that differ from its reference channel, and differenceTexts holds those ids
			/// as tab-joined names.
			/// </summary>
			private Dictionary<SolbenorGroupId, ServerTree> assignments;
			private Dictionary<SolbenorGroupId, List<int>> differences;
			private Dictionary<SolbenorGroupId, string> differenceTexts;
			/// <summary>
			/// Filled by the name request callback; CloneWindow does nothing while it is empty.
			/// </summary>
			private Dictionary<int, string> names;
			/// <summary>
			/// Maps each season to the OrderTextFile value that ClosePlugin(BagwaSeason) searches
			/// the channels for.
			/// </summary>
			private Dictionary<BagwaSeason, int> seasonIndexes;
			private ToolbarQueue.TreeNodeSite site;
			private ServerStream calendar;
			/// <summary>
			/// DetachMethod chooses between two looked-up om values depending on whether a group is
			/// in this list.
			/// </summary>
			private List<SolbenorGroupId> primaryGroups;
			public MenuProvider(int id, ContextInvoker container, ConfigConverter config, object state):
			base(id, container)
			{
				changedHandlers = new List<ToolboxList>();
				loadedHandlers = new List<ToolboxList>();
				settings = new Dialog();
				selectedGroups = new List<SolbenorGroupId>();
				channels = new List<ServerTree>();
				commands = new List<CommandHelper>();
				assignments = new Dictionary<SolbenorGroupId, ServerTree>();
				differences = new Dictionary<SolbenorGroupId, List<int>>();
				differenceTexts = new Dictionary<SolbenorGroupId, string>();
				names = new Dictionary<int, string>();
				seasonIndexes = new Dictionary<BagwaSeason, int>();
				calendar = new ServerStream();
				primaryGroups = new List<SolbenorGroupId>{SolbenorGroupId.A, SolbenorGroupId.B, SolbenorGroupId.C, SolbenorGroupId.D, SolbenorGroupId.E, SolbenorGroupId.F};

				// Starts the channel and command requests; results arrive in the two
				// ClosePlugin(int, DockingPaneTable) callbacks, and the command callback in turn
				// starts the name request.
				channelRequest = base.ClosePlugin.HideResource<int, ReferenceSerializer>().UnregisterIcon(MenuItemHelper.UnregisterIcon(52081), new TextFileList<int, ReferenceSerializer>(ClosePlugin));
				commandRequest = base.ClosePlugin.HideResource<int, CommandAttribute>().UnregisterIcon(MenuItemHelper.UnregisterIcon(52085), new TextFileList<int, CommandAttribute>(ClosePlugin));
				site = new ToolbarQueue.TreeNodeSite(1, container, MenuItemHelper.UnregisterIcon(52093) != 0, config, null);
				// Routes the site's notifications to ClosePlugin(ImageSite), so changes in the
				// site also run the changed handlers.
				site.ClosePlugin(new ToolbarQueue.TreeNodeSite.ControlSettings(ClosePlugin));
				site.ChangeIcon = false;
				site.ClosePlugin(2500, 4000, "");
				// These indexes must match the OrderTextFile values of the channels, which the
				// view also uses to build image resource names.
				seasonIndexes[BagwaSeason.Autumn] = 0;
				seasonIndexes[BagwaSeason.Winter] = 1;
				seasonIndexes[BagwaSeason.Spring] = 2;
				seasonIndexes[BagwaSeason.Summer] = 3;
				seasonIndexes[BagwaSeason.Transition] = 4;
			}
			/// <summary>
			/// Registers a changed handler; rejected while b_ is true and for null. Handlers are
			/// not removed one by one, only cleared all at once in the teardown override.
			/// </summary>
			public void ClosePlugin(ToolboxList handler)
			{
				if(b_){throw new InvalidOperationException();}
				if(handler == null){throw new ArgumentNullException();}

				changedHandlers.Add(handler);
			}
			/// <summary>
			/// Registers a handler that runs after names arrive, before the changed handlers of the
			/// same update.
			/// </summary>
			public void EditDirectory(ToolboxList handler)
			{
				if(b_){throw new InvalidOperationException();}
				if(handler == null){throw new ArgumentNullException();}

				loadedHandlers.Add(handler);
			}
			/// <summary>
			/// Teardown: deactivates first if still active, ends and drops each pending request,
			/// disposes the site and clears the changed handlers.
			/// </summary>
			protected override void UnregisterIcon()
			{
				if(base.IsActive){base.EnableRegistry();}
				if(nameRequest != null)
				{
					nameRequest.PrintPartition();
					nameRequest = null;
				}
				if(channelRequest != null)
				{
					channelRequest.PrintPartition();
					channelRequest = null;
				}
				if(commandRequest != null)
				{
					commandRequest.PrintPartition();
					commandRequest = null;
				}
				((WindowConverter.DialogSite)site).Dispose();
				site = null;
				changedHandlers.Clear();
			}
			/// <summary>
			/// This base hook and HideResource below only notify the changed handlers.
			/// </summary>
			protected override void PrintPartition()
			{
				ClosePlugin();
			}
			protected override void HideResource()
			{
				ClosePlugin();
			}

			/// <summary>
			/// Setting new settings also pushes them to the site and restarts the name lookup,
			/// because the query carries three values from the settings; listeners hear about it
			/// only when the new names arrive.
			/// </summary>
			public ConnectionFactory SaveStub
			{
				get
				{
					return settings;
				}
				set
				{
					settings = value;
					CloseProject.SaveStub = value;
					EnableRegistry();
				}
			}

			public Dictionary<SolbenorGroupId, string> PrintDisk
			{
				get
				{
					return differenceTexts;
				}
			}

			/// <summary>
			/// Runs changed handlers by index and re-reads the count each pass, so a handler
			/// registered during the loop still runs in the same pass.
			/// </summary>
			private void ClosePlugin()
			{
				int count = 0;
				while(count != changedHandlers.Count)
				{
					changedHandlers[count](this);
					count += 1;
				}
			}
			/// <summary>
			/// Same loop for the loaded handlers.
			/// </summary>
			private void EditDirectory()
			{
				int count = 0;
				while(count != loadedHandlers.Count)
				{
					loadedHandlers[count](this);
					count += 1;
				}
			}

			private void ClosePlugin(ToolbarQueue.ImageSite source)
			{
				ClosePlugin();
			}
				
			public ToolbarQueue.ImageSite CloseProject
			{
				get
				{
					return site;
				}
			}

			/// <summary>
			/// The same site object as CloseProject, typed as TreeNodeSite for the controller's
			/// ConfigService.
			/// </summary>
			public ToolbarQueue.TreeNodeSite BrowserModel
			{
				get
				{
					return site;
				}
			}

			public ServerStream CleanXmlFile
			{
				get
				{
					return calendar;
				}
			}

			/// <summary>
			/// Rebuilds the name request. Any pending name request is ended and dropped first. The
			/// id list holds, for each command, its reasonLength followed by nr entries over a
			/// looked-up index range, then each channel's nodeInstance. For example, one command
			/// with id 5 whose range covers nr entries 11 and 12, plus channels 20 and 21, gives 5,
			/// 11, 12, 20, 21.
			/// </summary>
			private void EnableRegistry()
			{
				if(nameRequest != null)
				{
					nameRequest.PrintPartition();
					nameRequest = null;
				}

				BookmarkInvoker ids = new BookmarkInvoker();
				ids.reasonLength = new List<int>();
				foreach(CommandHelper command in commands)
				{
					ids.reasonLength.Add(command.reasonLength);
					for (int count = MenuItemHelper.UnregisterIcon(51933); count < MenuItemHelper.UnregisterIcon(51941); count += MenuItemHelper.UnregisterIcon(51937)) {
						ids.reasonLength.Add(command.nr[count]);
					}
				}
				foreach (ServerTree channel in channels)
				{
					ids.reasonLength.Add(channel.nodeInstance);
				}
				ReferenceStack query = new ReferenceStack();
				query.reasonLength = ids;
				query.nk = settings.OrderTextFile;
				query.nodeInstance = settings.CloseConfig;
				query.addressToken = settings.Connect;

				// The callback receives this query back and pairs its ids with the results by
				// position.
				nameRequest = base.ClosePlugin.HideResource<PathQueue, BitmapResolver>().UnregisterIcon(query, new TextFileList<PathQueue, BitmapResolver>(ClosePlugin));
			}

			/// <summary>
			/// Fills names by position: the i-th query id gets the i-th result's text, so the
			/// result list is expected to be at least as long as the id list. Then it rebuilds the
			/// difference texts, runs the loaded handlers and finally the changed handlers.
			/// </summary>
			private void ClosePlugin(PathQueue query, DockingPaneTable<BitmapResolver> result)
			{
				int count = 0;
				while (count != query.UnregisterIcon.UnregisterIcon.Count)
				{
					names[query.UnregisterIcon.UnregisterIcon[count]] = result.UnregisterIcon.UnregisterIcon[count].UnregisterIcon;
					count += 1;
				}
				nameRequest.PrintPartition();
				nameRequest = null;

				CloneWindow();
				EditDirectory();
				ClosePlugin();
			}

			/// <summary>
			/// Setting the tab notifies listeners even when the value is unchanged.
			/// </summary>
			public BagwaTabId SelectServer
			{
				get
				{
					return selectedTab;
				}
				set
				{
					selectedTab = value;
					ClosePlugin();
				}
			}
			/// <summary>
			/// Assigns the channel with this nodeInstance to every selected group. An id of -1 or
			/// an unknown id returns before any change or notification. Differences and texts are
			/// recomputed before listeners run, so they read consistent data.
			/// </summary>
			public void RemovePane(int channelId)
			{
				if(channelId == -1){return;}
				ServerTree channel = ClosePlugin(channelId);
				if(channel == null){return;}
				foreach(SolbenorGroupId group in selectedGroups)
				{
					assignments[group] = channel;
				}
				ReduceAspect();
				CloneWindow();
				ClosePlugin();
			}
			/// <summary>
			/// Returns the PrintPartition value of the group's assigned channel, which the
			/// controller forwards as a channel id.
			/// </summary>
			public int ClearLine(SolbenorGroupId group)
			{
				if(assignments.ContainsKey(group))
				{
					return assignments[group].PrintPartition;
				}
				return -1;
			}
			public Dictionary<SolbenorGroupId, ServerTree> ProcessMethod
			{
				get
				{
					return assignments;
				}
			}
			/// <summary>
			/// Remove drops only the first matching entry; the change is always followed by a
			/// notification.
			/// </summary>
			public void FindSymbol(SolbenorGroupId group, bool selected)
			{
				if(selected)
				{
					selectedGroups.Add(group);
				}
				else
				{
					selectedGroups.Remove(group);
				}

				ClosePlugin();
			}
			public bool EnablePage(SolbenorGroupId group)
			{
				return selectedGroups.Contains(group);
			}
			public int JoinForm()
			{
				return selectedGroups.Count;
			}
			/// <summary>
			/// Linear search on nodeInstance; the first match wins and null means no such channel.
			/// </summary>
			public ServerTree ClosePlugin(int channelId)
			{
				foreach(ServerTree channel in channels)
				{
					if(channel.nodeInstance == channelId){return channel;}
				}
				return null;
			}
			/// <summary>
			/// Appends the received channels to the list, then ends and drops the request before
			/// notifying.
			/// </summary>
			public void ClosePlugin(int request, DockingPaneTable<ReferenceSerializer> result)
			{
				foreach(ServerTree channel in result.UnregisterIcon.UnregisterIcon)
				{
					channels.Add(channel);
				}
				channelRequest.PrintPartition();
				channelRequest = null;

				ClosePlugin();
			}

			/// <summary>
			/// Once commands are known, the name query can include their ids and ReduceAspect can
			/// find each group's command, so both run here before listeners are notified.
			/// </summary>
			public void ClosePlugin(int request, DockingPaneTable<CommandAttribute> result)
			{
				foreach(CommandHelper command in result.UnregisterIcon.UnregisterIcon)
				{
					commands.Add(command);
				}
				commandRequest.PrintPartition();
				commandRequest = null;

				EnableRegistry();
				ReduceAspect();
				ClosePlugin();
			}
			/// <summary>
			/// Removing an absent group is a no-op, but recompute and notification still happen.
			/// </summary>
			public void Join(SolbenorGroupId group)
			{
				if(assignments.ContainsKey(group))
				{
					assignments.Remove(group);
				}
				ReduceAspect();
				CloneWindow();
				ClosePlugin();
			}
			/// <summary>
			/// Clears assignments and differences; CloneWindow rebuilds the texts only once names
			/// are loaded.
			/// </summary>
			public void CloseFunction()
			{
				assignments.Clear();
				differences.Clear();

				CloneWindow();
				ClosePlugin();
			}

			/// <summary>
			/// For each assigned group, except two group values skipped by looked-up ids, the
			/// command found by the group's value names a reference channel through nodeInstance.
			/// The nq strings of the reference and assigned channels are compared character by
			/// character over a looked-up range, and each differing index adds the command's nr
			/// entry at that index. For example, with a range covering indexes 0 to 3, reference
			/// 1100 and assigned 1000 differ only at index 1, so the group gets nr[1].
			/// </summary>
			public void ReduceAspect()
			{
				differences.Clear();

				foreach(SolbenorGroupId group in assignments.Keys)
				{
					if((int)group == MenuItemHelper.UnregisterIcon(51961) || (int)group == MenuItemHelper.UnregisterIcon(51965))
					{
						continue;
					}
					CommandHelper command = FindCommand((int)group);
					string reference = ClosePlugin(command.nodeInstance).nq;
					string assigned = assignments[group].nq;

					differences[group] = new List<int>();
					for (int count = MenuItemHelper.UnregisterIcon(51969); count < MenuItemHelper.UnregisterIcon(51977); count += MenuItemHelper.UnregisterIcon(51973))
					{
						if(reference[count] != assigned[count])
						{
							differences[group].Add(command.nr[count]);
						}
					}
				}
			}
			
			/// <summary>
			/// Converts difference ids to text: ids 7 and 9 with names a and b give a, tab, b, tab,
			/// and the trailing tab is then trimmed.
			/// </summary>
			public void CloneWindow()
			{
				if(names.Count == 0)
				{
					return;
				}

				differenceTexts.Clear();
				foreach(SolbenorGroupId group in differences.Keys)
				{
					differenceTexts[group] = "";
					foreach(int id in differences[group])
					{
						differenceTexts[group] = differenceTexts[group] + names[id] + "\t";
					}

					// Trims trailing tabs first and then trailing line feeds (char 10).
					differenceTexts[group] = differenceTexts[group].TrimEnd('\t').TrimEnd((char)10);
				}
			}
			/// <summary>
			/// Commands are matched on reasonLength against the group's numeric value; null means
			/// no command for the group.
			/// </summary>
			private CommandHelper FindCommand(int groupId)
			{
				foreach(CommandHelper command in commands)
				{
					if(command.reasonLength == groupId){return command;}
				}
				return null;
			}

			/// <summary>
			/// Unknown ids yield the literal text NULL, which the view displays as is.
			/// </summary>
			public string AttachAction(int id)
			{
				if(!names.ContainsKey(id)){ return "NULL"; }
				return names[id];
			}
			/// <summary>
			/// One item per difference id across all groups, in dictionary order; oo is the same
			/// looked-up style for every item, and om depends on whether the group is among A to F.
			/// </summary>
			public List<MenuItemSite> DetachMethod()
			{
				List<MenuItemSite> items = new List<MenuItemSite>();
				foreach(SolbenorGroupId group in differences.Keys)
				{
					foreach(int id in differences[group])
					{
						items.Add(new MenuItemSite { reasonLength = id, oo = (AtlasVisualStyle)MenuItemHelper.UnregisterIcon(51989), om = (SymmetryRefEnum)(primaryGroups.Contains(group) ? MenuItemHelper.UnregisterIcon(51997) : MenuItemHelper.UnregisterIcon(51993)) });
					}
				}
				return items;
			}
			/// <summary>
			/// For each selected group, takes a channel id from the group's command: addressToken
			/// for Tonify, timerMap for SedateStrong, pathSet for SedateMild; any other balance
			/// keeps -1. At the first -1 or unknown channel the method returns at once, keeping
			/// assignments already made for earlier groups and skipping recompute and notification.
			/// </summary>
			public void ClosePlugin(BagwaBalanceType balance)
			{
				foreach(SolbenorGroupId group in selectedGroups)
				{
					int channelId = -1;
					if(balance == BagwaBalanceType.Tonify)
					{
						channelId = FindCommand((int)group).addressToken;
					}else if(balance == BagwaBalanceType.SedateStrong)
					{
						channelId = FindCommand((int)group).timerMap;
					}
					else if(balance == BagwaBalanceType.SedateMild)
					{
						channelId = FindCommand((int)group).pathSet;
					}
					if(channelId == -1){return;}

					ServerTree channel = ClosePlugin(channelId);
					if(channel == null){return;}
					assignments[group] = channel;
				}
				ReduceAspect();
				CloneWindow();
				ClosePlugin();
			}
			/// <summary>
			/// Cross-assigns the first two selected groups, each getting the reference channel of
			/// the other's command; at least two groups must be selected, and any further ones are
			/// ignored. Example: selection B, D gives B the channel of D's command and D the
			/// channel of B's.
			/// </summary>
			public void BatchBuildProject()
			{
				assignments[selectedGroups[0]] = ClosePlugin(FindCommand((int)selectedGroups[1]).nodeInstance);
				assignments[selectedGroups[1]] = ClosePlugin(FindCommand((int)selectedGroups[0]).nodeInstance);

				ReduceAspect();
				CloneWindow();
				ClosePlugin();
			}
			/// <summary>
			/// The loop does not stop at a match, so the last channel with the season's index wins.
			/// Example: Spring maps to 2; if channels at positions 3 and 5 both have OrderTextFile
			/// 2, the one at position 5 is assigned to every selected group.
			/// </summary>
			public void ClosePlugin(BagwaSeason season)
			{
				int index = seasonIndexes[season];
				ServerTree found = null;
				foreach(ServerTree channel in channels)
				{
					if(channel.OrderTextFile == index){found = channel;}
				}
				if(found == null){return;}

				foreach(SolbenorGroupId group in selectedGroups)
				{
					assignments[group] = found;
				}
				ReduceAspect();
				CloneWindow();
				ClosePlugin();
			}
			/// <summary>
			/// Applies a stored preset. An empty group list leaves everything unchanged without
			/// notifying. Otherwise the selection is replaced, and when the preset also holds
			/// assignments, those replace the current ones; groups whose channel id is not found
			/// are left unassigned.
			/// </summary>
			public void ClosePlugin(BuilderHelper builder)
			{
				if(builder.UnregisterIcon.Count == 0){return;}

				selectedGroups.Clear();
				foreach(SolbenorGroupId group in builder.UnregisterIcon)
				{
					selectedGroups.Add(group);
				}

				if(builder.PrintPartition.Keys.Count > 0)
				{
					assignments.Clear();
					foreach(SolbenorGroupId group in builder.PrintPartition.Keys)
					{
						ServerTree channel = ClosePlugin((int)builder.PrintPartition[group]);
						if(channel != null)
						{
							assignments[group] = channel;
						}
					}
					ReduceAspect();
					CloneWindow();
				}

				ClosePlugin();
			}
			/// <summary>
			/// Appends three sections to element: savedPAGES with one savedCARES per selected
			/// group, savedSCHANS with one savedSCHAN per assignment carrying the group name and
			/// five channel fields, and savedTabs with the tab name. ClosePlugin(XmlNode) reads the
			/// same element and attribute names, so both must change together.
			/// </summary>
			public void ClosePlugin(XmlElement element)
			{
				XmlElement pages = element.OwnerDocument.CreateElement("savedPAGES");
				element.AppendChild(pages);

				foreach(SolbenorGroupId group in selectedGroups)
				{
					XmlElement care = element.OwnerDocument.CreateElement("savedCARES");
					pages.AppendChild(care);
					care.SetAttribute("gr", group.ToString());
				}

				XmlElement schans = element.OwnerDocument.CreateElement("savedSCHANS");
				element.AppendChild(schans);
				foreach(SolbenorGroupId group in assignments.Keys)
				{
					XmlElement schan = element.OwnerDocument.CreateElement("savedSCHAN");
					schans.AppendChild(schan);
					// The group name is stored under an attribute named savedCARES, matching the
					// reader below.
					schan.SetAttribute("savedCARES", group.ToString());
					schan.SetAttribute("rf", assignments[group].reasonLength.ToString());
					schan.SetAttribute("cf", assignments[group].nodeInstance.ToString());
					schan.SetAttribute("cflSvr", assignments[group].addressToken.ToString());
					schan.SetAttribute("cflAir", assignments[group].timerMap.ToString());
					schan.SetAttribute("cklist", assignments[group].nq);
				}

				XmlElement tabs = element.OwnerDocument.CreateElement("savedTabs");
				element.AppendChild(tabs);
				tabs.SetAttribute("gr", selectedTab.ToString());
			}
			/// <summary>
			/// Appends saved groups to the current selection rather than replacing it, and builds
			/// assigned channels from the saved attributes instead of looking them up in channels.
			/// Enum.Parse and Convert.ToInt32 throw on values that don't parse, and a missing
			/// section makes the cast yield null so the next call throws.
			/// </summary>
			public void ClosePlugin(XmlNode node)
			{
				XmlNodeList pages = ((XmlElement)node.SelectSingleNode("savedPAGES")).SelectNodes("savedCARES");
				for (int count = 0; count < pages.Count; count += 1)
				{
					XmlElement care = (XmlElement)pages[count];
					SolbenorGroupId group = (SolbenorGroupId)Enum.Parse(typeof(SolbenorGroupId), care.GetAttribute("gr"));

					selectedGroups.Add(group);
				}

				XmlNodeList schans = ((XmlElement)node.SelectSingleNode("savedSCHANS")).SelectNodes("savedSCHAN");
				for (int count = 0; count < schans.Count; count += 1)
				{
					XmlElement schan = (XmlElement)schans[count];
					SolbenorGroupId group = (SolbenorGroupId)Enum.Parse(typeof(SolbenorGroupId), schan.GetAttribute("savedCARES"));
					ServerTree channel = new ServerTree();
					channel.reasonLength = Convert.ToInt32(schan.GetAttribute("rf"));
					channel.nodeInstance = Convert.ToInt32(schan.GetAttribute("cf"));
					channel.addressToken = Convert.ToInt32(schan.GetAttribute("cflSvr"));
					channel.timerMap = Convert.ToInt32(schan.GetAttribute("cflAir"));
					channel.nq = schan.GetAttribute("cklist");

					assignments[group] = channel;
				}

				// the structure must be built first //
				EnableRegistry();

				XmlElement tabs = (XmlElement)node.SelectSingleNode("savedTabs");
				// The tab is set directly rather than through SelectServer, so a single
				// notification follows below.
				selectedTab = (BagwaTabId)Enum.Parse(typeof(BagwaTabId), tabs.GetAttribute("gr"));

				ClosePlugin();
			}
		
		}
		/// <summary>
		/// Builds the screen from layout resources, keeps the model for reading and the control for
		/// sending commands, and redraws itself from the model in HideResource(DialogQueue).
		/// </summary>
		public sealed class RegistryLayout : LinearLayout, DatabaseService, WindowConverter.QueueType, ViewSerializer, IDialogInterfaceOnKeyListener, RadioGroup.IOnCheckedChangeListener
		{//  View
				private DialogQueue model;
				private WindowConverter.NetworkSet control;
				private MethodStream host;
				private string title;
				private Android.App.Dialog menuDialog;
				private LinearLayout root;
				private LinearLayout channelsFrame;
				private LinearLayout circuitsFrame;
				private LinearLayout generalFrame;
				private LinearLayout noTabFrame;
				private LinearLayout tabControl;
				private LinearLayout balanceLayout;
				private Android.App.Dialog groupsDialog;
				private Android.App.Dialog balanceDialog;
				private View createButton;
				private View joinButton;
				private View helperButton;
				private View saveButton;
				private View templateButton;
				private ToolbarQueue.View crawlerView;
				private Dictionary<BagwaTabId, int> tabButtons;
				/// <summary>
				/// True while the view writes toggles and texts itself, so the CheckedChange and
				/// Click handlers ignore those changes instead of sending them back to the model.
				/// </summary>
				private bool updating;

				public RegistryLayout(Context context, PackageScope scope, MethodStream host):
				base(context)
				{
					tabButtons = new Dictionary<BagwaTabId, int>();

					this.host = host;
					title = base.Context.Resources.GetString(Resource.String.title);
					this.LayoutParameters = new LinearLayout.LayoutParams(MenuItemHelper.UnregisterIcon(52529), MenuItemHelper.UnregisterIcon(52533));
					root = (LinearLayout)((LayoutInflater)context.GetSystemService("layout_inflater")).Inflate(Resource.Layout.regfacejunc, (ViewGroup)null, false);
					this.AddView(root);
					root.LayoutParameters = new LinearLayout.LayoutParams(MenuItemHelper.UnregisterIcon(52545), MenuItemHelper.UnregisterIcon(52549));
						noTabFrame = (LinearLayout)root.FindViewById(Resource.Id.tabNoTab);
						channelsFrame = (LinearLayout)root.FindViewById(Resource.Id.frameIChannels);
						circuitsFrame = (LinearLayout)root.FindViewById(Resource.Id.frameICircuits);
						generalFrame = (LinearLayout)root.FindViewById(Resource.Id.frameBGeneral);
							tabControl = (LinearLayout)channelsFrame.FindViewById(Resource.Id.tabControl);

					crawlerView = new ToolbarQueue.View(context);
					crawlerView.LayoutParameters = new LinearLayout.LayoutParams(MenuItemHelper.UnregisterIcon(52573), MenuItemHelper.UnregisterIcon(52577));
					generalFrame.AddView(crawlerView);

					// The menu dialog carrying create, join, helper, save and template actions;
					// OnActionMenuButtonClicked positions and shows it.
					menuDialog = new Android.App.Dialog(context, Resource.Style.CrawlerDialog);
					LinearLayout menuLayout = (LinearLayout)((LayoutInflater)context.GetSystemService("layout_inflater")).Inflate(Resource.Layout.fcraw, null);
					menuDialog.SetContentView(menuLayout);
					menuDialog.SetOnKeyListener(this);

					createButton = menuLayout.FindViewById(Resource.Id.shell_create);
					createButton.Click += HideResource;
					joinButton = menuLayout.FindViewById(Resource.Id.shell_join);
					joinButton.Click += OrderOptions;
					helperButton = menuLayout.FindViewById(Resource.Id.shell_helper);
						// The helper and save buttons are disabled and get empty click handlers.
						helperButton.Enabled = false;
						helperButton.Click += delegate(object sender, EventArgs args){};
					saveButton = menuLayout.FindViewById(Resource.Id.shell_save);
						saveButton.Enabled = false;
						saveButton.Click += delegate(object sender, EventArgs args){};
					templateButton = menuLayout.FindViewById(Resource.Id.shell_template);
						templateButton.Click += OrderTextFile;

					// stateActive unchecks every group toggle, stateMuted clears all assignments
					// through the controller, and stateSkipped asks the controller for the report.
					tabControl.FindViewById(Resource.Id.stateActive).Click += CloseConfig;
					tabControl.FindViewById(Resource.Id.stateMuted).Click += Connect;
					tabControl.FindViewById(Resource.Id.stateSkipped).Click += UpdateBookmark;

					// The groups dialog reuses the menu layout with Layout4 hidden and holds the
					// preset buttons wired below; findp_add opens it.
					groupsDialog = new Android.App.Dialog(context, Resource.Style.NoTemplateDialog);
					LinearLayout groupsLayout = (LinearLayout)((LayoutInflater)context.GetSystemService("layout_inflater")).Inflate(Resource.Layout.fcraw, null);
					groupsDialog.SetContentView(groupsLayout);
						groupsLayout.FindViewById(Resource.Id.Layout4).Visibility = ViewStates.Gone;
					tabControl.FindViewById(Resource.Id.findp_add).Click += AddOutline;

					balanceDialog = new Android.App.Dialog(context, Resource.Style.AllTemplateDialog);
					balanceLayout = (LinearLayout)((LayoutInflater)context.GetSystemService("layout_inflater")).Inflate(Resource.Layout.handlersjcheck, null);
					balanceDialog.SetContentView(balanceLayout);
					balanceLayout.FindViewById(Resource.Id.inputCodePenglot).Visibility = (ProcessResolver.HideResource > ProcessResolver.OrderOptions) ? ViewStates.Visible : ViewStates.Invisible;

					RadioGroup balanceGroup = (RadioGroup)balanceLayout.FindViewById(Resource.Id.dialog_main);
						RegistryStream.UnregisterIcon(base.Context, balanceGroup);
						balanceGroup.SetOnCheckedChangeListener(this);

					// Prepares and opens the balance dialog: resets the balance choice, enables
					// the Mutual button depending on how many groups are selected, and marks and
					// checks the current season from the model's calendar. The marker suffix is
					// first stripped from every label so that repeated openings don't stack it.
					tabControl.FindViewById(Resource.Id.dialog_close).Click += delegate(object sender, EventArgs args)
					{
						balanceGroup.Check(MenuItemHelper.UnregisterIcon(58234));
						RadioButton mutualButton = (RadioButton)balanceLayout.FindViewById(MenuItemHelper.UnregisterIcon(58238));
						if(model.JoinForm() != MenuItemHelper.UnregisterIcon(58242))
						{
							mutualButton.Enabled = MenuItemHelper.UnregisterIcon(58246) != 0;
						}
						else
						{
							mutualButton.Enabled = MenuItemHelper.UnregisterIcon(58250) != 0;
						}
						// Month and day are combined with a looked-up multiplier into one number,
						// which the calendar turns into a season.
						int dayOfYear = DateTime.Now.Month * MenuItemHelper.UnregisterIcon(58254) + DateTime.Now.Day;
						BagwaSeason season = model.CleanXmlFile.UnregisterIcon(dayOfYear);
						string seasonName = season.ToString();
						string marker = Context.Resources.GetString(MenuItemHelper.UnregisterIcon(58258));
						ViewGroup seasonGroup = (ViewGroup)balanceLayout.FindViewById(MenuItemHelper.UnregisterIcon(58262));
						for (int index = 0; index < seasonGroup.ChildCount; index++)
						{
							TextView label = (TextView)seasonGroup.GetChildAt(index);
							label.Text = label.Text.Replace(ServerInvoker.UnregisterIcon(1729234) + marker, "");
						}
						for (int index = 0; index < seasonGroup.ChildCount; index++)
						{
							if(seasonGroup.GetChildAt(index).Tag.ToString() == seasonName)
							{
								TextView label = (TextView)seasonGroup.GetChildAt(index);
								label.Text = label.Text + ServerInvoker.UnregisterIcon(1729234) + marker;
								((RadioGroup)seasonGroup).Check(seasonGroup.GetChildAt(index).Id);
							}
						}
						balanceDialog.Show();
					};
					// Reads both radio groups through the Tag of their checked buttons and sends
					// the pair to the controller; with no control attached the choice is dropped
					// after the dialog closes.
					balanceLayout.FindViewById(Resource.Id.picturemask_close).Click += delegate(object sender, EventArgs args)
					{
						balanceDialog.Dismiss();
						RadioButton checkedButton = (RadioButton)balanceLayout.FindViewById(balanceGroup.CheckedRadioButtonId);
						BagwaBalanceType balance = (BagwaBalanceType)Enum.Parse(typeof(BagwaBalanceType), checkedButton.Tag.ToString());
						int seasonId = ((RadioGroup)balanceLayout.FindViewById(MenuItemHelper.UnregisterIcon(58282))).CheckedRadioButtonId;
						checkedButton = (RadioButton)balanceLayout.FindViewById(seasonId);
						BagwaSeason season = (BagwaSeason)Enum.Parse(typeof(BagwaSeason), checkedButton.Tag.ToString());
						if(control != null)
						{
							control.CopyNetwork<StreamLoader>().ExitStore(balance, season);
						}
					};

					// Each preset button checks or unchecks a fixed set of group toggles, and the
					// toggle handlers then forward each change to the model.
					groupsLayout.FindViewById(Resource.Id.c2w_close).Click += UncheckTextFile;
					groupsLayout.FindViewById(Resource.Id.inputpanel).Click += FormatBitmap;
					groupsLayout.FindViewById(Resource.Id.codereader).Click += TestDevice;
					groupsLayout.FindViewById(Resource.Id.framework).Click += ToggleTreeNode;
					groupsLayout.FindViewById(Resource.Id.outputpass).Click += ListDeployment;
					groupsLayout.FindViewById(Resource.Id.typepass).Click += SaveStub;
					groupsLayout.FindViewById(Resource.Id.qrcodefile).Click += EditPartition;
					groupsLayout.FindViewById(Resource.Id.cameraDir).Click += AllocateBitmap;
					groupsLayout.FindViewById(Resource.Id.popInfo).Click += CopyNetwork;
					groupsLayout.FindViewById(Resource.Id.referenceFolder).Click += AllocateResource;

					// Row children by position: 0 toggle, 1 channel image, 2 channel name, 3
					// difference text, 4 difference indicator. Row and toggle tags must parse as
					// SolbenorGroupId names.
					ViewGroup groupRows = (ViewGroup)channelsFrame.FindViewById(Resource.Id.dirLayout);
					// Only rows whose first child is a CompoundButton get a handler.
					for (int index = 0; index < groupRows.ChildCount; index++)
					{
						View toggle = ((ViewGroup)groupRows.GetChildAt(index)).GetChildAt(0);
						if(toggle is CompoundButton)
						{
							((CompoundButton)toggle).CheckedChange += delegate(object sender, CompoundButton.CheckedChangeEventArgs args)
							{
								if(updating) {return;}//suppress while updating
								SolbenorGroupId group = (SolbenorGroupId)Enum.Parse(typeof(SolbenorGroupId), toggle.Tag.ToString());
								model.FindSymbol(group, ((CompoundButton)toggle).Checked);
							};
							RegistryStream.UnregisterIcon(base.Context, toggle);
						}
					}
					for (int index = 0; index < groupRows.ChildCount; index++)
					{
						ViewGroup row = (ViewGroup)groupRows.GetChildAt(index);
						SolbenorGroupId rowGroup = (SolbenorGroupId)Enum.Parse(typeof(SolbenorGroupId), row.Tag.ToString());
						// Tapping the channel image clears that row's assignment through the
						// controller.
						row.GetChildAt(1).Click += delegate(object sender, EventArgs args)
						{
							if(updating) {return;}//suppress while updating
							if(control != null)
							{
								control.CopyNetwork<StreamLoader>().GenerateAssembly(rowGroup);
							}
						};
					}
					for (int index = 0; index < groupRows.ChildCount; index++)
					{
						ViewGroup row = (ViewGroup)groupRows.GetChildAt(index);
						SolbenorGroupId rowGroup = (SolbenorGroupId)Enum.Parse(typeof(SolbenorGroupId), row.Tag.ToString());
						View channelText = row.GetChildAt(2);
						// Tapping the channel name sends the currently assigned channel id to the
						// controller's channel handler.
						channelText.Click += delegate(object sender, EventArgs args)
						{
							if(updating) {return;}//suppress while updating
							if(control != null)
							{
								control.CopyNetwork<StreamLoader>().CloneTemplate(rowGroup, true);
							}
						};
						// The difference text's own Tag is parsed at click time, and it must hold
						// an SolbenorGroupId name.
						View differenceText = row.GetChildAt(3);
						differenceText.Click += delegate(object sender, EventArgs args)
						{
							if(updating) {return;}//suppress while updating
							SolbenorGroupId group = (SolbenorGroupId)Enum.Parse(typeof(SolbenorGroupId), differenceText.Tag.ToString());
							if(control != null)
							{
								control.CopyNetwork<StreamLoader>().CloneTemplate(group, false);
							}
						};
					}

					// The three tab button ids are looked up, and all of them share one click
					// handler that maps the clicked id back to its tab.
					tabButtons[BagwaTabId.Channels] = MenuItemHelper.UnregisterIcon(52769);
					tabButtons[BagwaTabId.Circuits] = MenuItemHelper.UnregisterIcon(52777);
					tabButtons[BagwaTabId.BGeneral] = MenuItemHelper.UnregisterIcon(52785);
					foreach(KeyValuePair<BagwaTabId, int> tab in tabButtons)
					{
						base.FindViewById(tab.Value).Click += PrintPartition;
					}
				}

				/// <summary>
				/// Throws for null, for a control without a StreamLoader, and when a control is
				/// already attached; if the view is already shown it activates the controller right
				/// away instead of waiting for a visibility change.
				/// </summary>
				public void AttachControl(WindowConverter.NetworkSet control)
				{
					if(control == null){throw new ArgumentNullException();}
					if(control.CopyNetwork<StreamLoader>() == null){throw new WindowConverter.DriveEventArgs();}
					if(this.control != null){throw new InvalidOperationException();}

					this.control = control;
					if(this.IsShown){
						this.control.CopyNetwork<StreamLoader>().UnregisterIcon();
					}
				}
				/// <summary>
				/// Only drops the reference; unlike hiding the view, it does not notify the
				/// controller.
				/// </summary>
				public void DetachControl()
				{
					control = null;
				}
				/// <summary>
				/// Keeps the controller's active state in step with whether the view is actually
				/// shown.
				/// </summary>
				protected override void OnVisibilityChanged(View changedView, ViewStates visibility)
				{
					base.OnVisibilityChanged(changedView, visibility);
					if(control != null)
					{
						if(this.IsShown)
						{
							control.CopyNetwork<StreamLoader>().UnregisterIcon();
						}
						else
						{
							control.CopyNetwork<StreamLoader>().PrintPartition();
						}
					}
				}

				/// <summary>
				/// Must be called before any redraw or click handler that reads model; it also
				/// attaches the inner view to the model's site.
				/// </summary>
				public void PrintPartition(DialogQueue model)
				{
					if(model == null){throw new ArgumentNullException();}

					this.model = model;
					crawlerView.AttachModel(model.CloseProject);
				}
				/// <summary>
				/// Detaches the model and the inner view.
				/// </summary>
				public void PrintPartition()
				{
					model = null;

					crawlerView.DetachModel();
				}

				public WindowConverter.QueueType UnregisterIcon
				{
					get
					{
						return crawlerView;
					}
				}

				public ToolbarQueue.View CrawlerView
				{
					get
					{
						return crawlerView;
					}
				}

				/// <summary>
				/// Matches the ToolboxList shape; source is only null-checked, and all drawing
				/// reads the attached model field. The order is toggles, then labels, then images
				/// and texts, then tab buttons and frames.
				/// </summary>
				public void HideResource(DialogQueue source)
				{
					if(source == null){return;}

					OrderOptions();
					CloseConfig();
					OrderTextFile();

					foreach(KeyValuePair<BagwaTabId, int> tab in tabButtons)
					{
						View button = base.FindViewById(tab.Value);

						if(tab.Key == model.SelectServer)
						{
							button.Selected = true;
							continue;
						}
						button.Selected = false;
					}

					// On the Channels tab the template button is invisible but keeps its space; on
					// other tabs it is gone and takes none.
					templateButton.Visibility = model.SelectServer == BagwaTabId.Channels ? ViewStates.Invisible : ViewStates.Gone;
					channelsFrame.Visibility = model.SelectServer == BagwaTabId.Channels ? ViewStates.Visible : ViewStates.Gone;
					circuitsFrame.Visibility = model.SelectServer == BagwaTabId.Circuits ? ViewStates.Visible : ViewStates.Gone;
					generalFrame.Visibility = model.SelectServer == BagwaTabId.BGeneral ? ViewStates.Visible : ViewStates.Gone;
				}
				/// <summary>
				/// Matches the ToolboxList shape and refreshes the name labels.
				/// </summary>
				public void OrderOptions(DialogQueue source)
				{
					HideResource();
				}

				/// <summary>
				/// Setting SelectServer notifies the model's listeners, which redraw the frames for
				/// the new tab.
				/// </summary>
				private void PrintPartition(object sender, EventArgs args)
				{
					int id = ((View)sender).Id;
					foreach(KeyValuePair<BagwaTabId, int> tab in tabButtons)
					{
						if(tab.Value == id)
						{
							model.SelectServer = tab.Key;
							return;
						}
					}
				}

				/// <summary>
				/// Sets Checked outside the updating guard, so a real change fires the toggle's
				/// CheckedChange and reaches model.FindSymbol; this is how presets reach the model,
				/// and setting a toggle to its current value sends nothing.
				/// </summary>
				private void PrintPartition(SolbenorGroupId group, bool selected)
				{
					ViewGroup groupRows = (ViewGroup)channelsFrame.FindViewById(Resource.Id.dirLayout);
					for (int index = 0; index < groupRows.ChildCount; index++)
					{
						View toggle = ((ViewGroup)groupRows.GetChildAt(index)).GetChildAt(0);
						if((SolbenorGroupId)Enum.Parse(typeof(SolbenorGroupId), toggle.Tag.ToString()) == group)
						{
							((CompoundButton)toggle).Checked = selected;
						}
					}
				}

				/// <summary>
				/// Fills every TextView whose Tag contains device_text_ with the group's name. For
				/// example, Tag device_text_C becomes C, is parsed as SolbenorGroupId.C, and its
				/// numeric value is looked up through AttachAction.
				/// </summary>
				private void HideResource()
				{
					ViewGroup groupRows = (ViewGroup)channelsFrame.FindViewById(Resource.Id.dirLayout);
					for (int index = 0; index < groupRows.ChildCount; index++)
					{
						ViewGroup row = (ViewGroup)groupRows.GetChildAt(index);
						for (int child = 0; child < row.ChildCount; child++)
						{
							View item = row.GetChildAt(child);
							if(item is TextView)
							{
								if(item.Tag != null)
								{
									if(item.Tag.ToString().Contains("device_text_"))
									{
										((TextView)item).Text = model.AttachAction((int)(SolbenorGroupId)Enum.Parse(typeof(SolbenorGroupId), item.Tag.ToString().Replace("device_text_", "")));
									}
								}
							}
						}
					}
				}

				/// <summary>
				/// Syncs each toggle with the model's selection while updating is set, so no change
				/// is sent back.
				/// </summary>
				private void OrderOptions()
				{
					updating = true;
					ViewGroup groupRows = (ViewGroup)channelsFrame.FindViewById(Resource.Id.dirLayout);
					for (int index = 0; index < groupRows.ChildCount; index++)
					{
						View toggle = ((ViewGroup)groupRows.GetChildAt(index)).GetChildAt(0);
						if(toggle is CompoundButton)
						{
							SolbenorGroupId group = (SolbenorGroupId)Enum.Parse(typeof(SolbenorGroupId), toggle.Tag.ToString());
							if(model.EnablePage(group))
							{
								((CompoundButton)toggle).Checked = true;
							}else
							{
								((CompoundButton)toggle).Checked = false;
							}
						}
					}
					updating = false;
				}
				/// <summary>
				/// Redraws the image, channel name, difference text and indicator of each row. The
				/// image name is a looked-up prefix, the channel's OrderTextFile and a looked-up
				/// suffix; for example OrderTextFile 2 yields the prefix, then 2, then the suffix,
				/// resolved as a drawable of this package.
				/// </summary>
				private void OrderTextFile()
				{
					updating = true;
					ViewGroup groupRows = (ViewGroup)channelsFrame.FindViewById(Resource.Id.dirLayout);
					for (int index = 0; index < groupRows.ChildCount; index++)
					{
						ViewGroup row = (ViewGroup)groupRows.GetChildAt(index);
						SolbenorGroupId group = (SolbenorGroupId)Enum.Parse(typeof(SolbenorGroupId), row.Tag.ToString());

						View item = row.GetChildAt(1);
						if(model.ProcessMethod.ContainsKey(group))
						{
							string imageName = ServerInvoker.UnregisterIcon(1722608) + model.ProcessMethod[group].OrderTextFile.ToString() + ServerInvoker.UnregisterIcon(1722617);
							int imageId = this.Resources.GetIdentifier(imageName, "drawable", base.Context.PackageName);
							Drawable image = this.Resources.GetDrawable(imageId);
							((ImageView)item).SetImageDrawable(image);
						}
						else
						{
							((ImageView)item).SetImageDrawable(null);
						}

						item = row.GetChildAt(2);
						if(model.ProcessMethod.ContainsKey(group))
						{
							((TextView)item).Text = model.AttachAction(model.ProcessMethod[group].PrintPartition);
						}
						else
						{
							((TextView)item).Text = "";
						}

						item = row.GetChildAt(3);
						if(model.PrintDisk.ContainsKey(group))
						{
							((TextView)item).Text = model.PrintDisk[group];
						}
						else
						{
							((TextView)item).Text = "";
						}

						// The indicator's visibility comes from two looked-up values, chosen by
						// whether the group has a difference text.
						item = row.GetChildAt(4);
						if(model.PrintDisk.ContainsKey(group))
						{
							item.Visibility = (ViewStates)MenuItemHelper.UnregisterIcon(52297);
						}
						else
						{
							item.Visibility = (ViewStates)MenuItemHelper.UnregisterIcon(52301);
						}
					}
					updating = false;
				}
				/// <summary>
				/// Sets each toggle's own text to the name looked up for its group's numeric value.
				/// </summary>
				private void CloseConfig()
				{
					updating = true;
					ViewGroup groupRows = (ViewGroup)channelsFrame.FindViewById(Resource.Id.dirLayout);
					for (int index = 0; index < groupRows.ChildCount; index++)
					{
						View toggle = ((ViewGroup)groupRows.GetChildAt(index)).GetChildAt(0);
						SolbenorGroupId group = (SolbenorGroupId)Enum.Parse(typeof(SolbenorGroupId), toggle.Tag.ToString());
						((TextView)toggle).Text = model.AttachAction((int)group);
					}
					updating = false;
				}
				/// <summary>
				/// Called for the balance radio group. One looked-up choice disables the season
				/// group and gives its TableRow children one looked-up enabled state; any other
				/// choice enables the group and applies another. The start index and step of both
				/// loops are looked up.
				/// </summary>
				public void OnCheckedChanged(RadioGroup group, int checkedId)
				{
					RadioGroup seasonGroup = (RadioGroup)balanceLayout.FindViewById(Resource.Id.picture_set);
					int count = ((ViewGroup)seasonGroup).ChildCount;
					if(checkedId == MenuItemHelper.UnregisterIcon(52341))
					{
						seasonGroup.Enabled = false;
						for (int index = MenuItemHelper.UnregisterIcon(52349); index < count; index += MenuItemHelper.UnregisterIcon(52357))
						{
							View child = ((ViewGroup)seasonGroup).GetChildAt(index);
							if(child is TableRow)
							{
								child.Enabled = MenuItemHelper.UnregisterIcon(52353) != 0;
							}
						}
						return;
					}

					seasonGroup.Enabled = true;
					for (int index = MenuItemHelper.UnregisterIcon(52365); index < count; index += MenuItemHelper.UnregisterIcon(52373))
					{
						View child = ((ViewGroup)seasonGroup).GetChildAt(index);
						if(child is TableRow)
						{
							child.Enabled = MenuItemHelper.UnregisterIcon(52369) != 0;
						}
					}
				}
				public bool OnKey(IDialogInterface dialog, Keycode keyCode, KeyEvent e)
				{
					return false;
				}

				/// <summary>
				/// With a hardware button the menu sits at the top left for rotations 0 and 180,
				/// top right for 90 and bottom left otherwise, 10 pixels in; without one it sits
				/// bottom left at a dimension resource offset.
				/// </summary>
				public void OnActionMenuButtonClicked(bool hardwareButton, SurfaceOrientation rotation)
				{
					WindowManagerLayoutParams attributes = menuDialog.Window.Attributes;
					if(hardwareButton)
					{
						if(rotation == SurfaceOrientation.Rotation0 || rotation == SurfaceOrientation.Rotation180) 
						{
							attributes.Gravity = GravityFlags.Top | GravityFlags.Left;
						}else
						{
							attributes.Gravity = rotation == SurfaceOrientation.Rotation90 ? GravityFlags.Top | GravityFlags.Right : GravityFlags.Bottom | GravityFlags.Left;
						}
						attributes.Y = 10;
					}else
					{
						attributes.Gravity = GravityFlags.Bottom | GravityFlags.Left;
						attributes.Y = (int)base.Context.Resources.GetDimension(Resource.Dimension.fcraw3_offset);
					}
						menuDialog.Window.Attributes = attributes;
						menuDialog.Show();
				}
				/// <summary>
				/// Returning false leaves the back key unhandled here.
				/// </summary>
				public bool OnActionBackButtonClicked()
				{
					return false;
				}
				/// <summary>
				/// Always reports the key as handled, even when no control is attached.
				/// </summary>
				public bool OnActionHelpButtonClicked()
				{
					if(control != null)
					{ // only with device attached
						control.CopyNetwork<StreamLoader>().ToggleTreeNode(Resource.Id.text_limit_of_pages);
					}
					return true;
				}

				/// <summary>
				/// Passes the title and two flags to the host each time the tab is shown.
				/// </summary>
				public void OnTabShow()
				{
					host.UnregisterIcon(title);
					host.PrintPartition(false);
					host.OrderOptions(true);
				}
				public void OnTabHide()
				{
				}
				private void HideResource(object sender, EventArgs args)
				{
					menuDialog.Dismiss();
					if(control != null)
					{ // only with device attached
						control.CopyNetwork<StreamLoader>().AddOutline();
					}
				}

				private void OrderOptions(object sender, EventArgs args)
				{
					menuDialog.Dismiss();
					if(control != null)
					{ // only with device attached
						control.CopyNetwork<StreamLoader>().UncheckTextFile();
					}
				}
				/// <summary>
				/// Passes an empty string to the site's CloneOutline.
				/// </summary>
				private void OrderTextFile(object sender, EventArgs args)
				{
					model.CloseProject.CloneOutline("");
				}
				/// <summary>
				/// Unchecks every row's first child, which must be a CompoundButton; each toggle
				/// that was checked sends FindSymbol with false to the model.
				/// </summary>
				private void CloseConfig(object sender, EventArgs args)
				{
					ViewGroup groupRows = (ViewGroup)channelsFrame.FindViewById(Resource.Id.dirLayout);
					for (int index = 0; index < groupRows.ChildCount; index++)
					{
						((CompoundButton)((ViewGroup)groupRows.GetChildAt(index)).GetChildAt(0)).Checked = false;
					}
				}
				private void Connect(object sender, EventArgs args)
				{
					if(control != null)
					{
						control.CopyNetwork<StreamLoader>().HideMethod();
					}
				}

				private void UpdateBookmark(object sender, EventArgs args)
				{
					if(control != null)
					{
						control.CopyNetwork<StreamLoader>().CloseConfig();
					}
				}
				private void AddOutline(object sender, EventArgs args)
				{
					groupsDialog.Show();
				}
				/// <summary>
				/// Unchecks the groups of one preset list; AddinInvoker.reasonLength is indexed by
				/// a looked-up number.
				/// </summary>
				private void UncheckTextFile(object sender, EventArgs args)
				{
					foreach(SolbenorGroupId group in AddinInvoker.reasonLength[MenuItemHelper.UnregisterIcon(52453)])
					{
						PrintPartition(group, false);
					}
				}
				/// <summary>
				/// This and the following single-list handlers each check the groups of one preset
				/// list, chosen by their own looked-up index.
				/// </summary>
				private void FormatBitmap(object sender, EventArgs args)
				{
					foreach(SolbenorGroupId group in AddinInvoker.reasonLength[MenuItemHelper.UnregisterIcon(52461)])
					{
						PrintPartition(group, true);
					}
				}
				private void TestDevice(object sender, EventArgs args)
				{
					foreach(SolbenorGroupId group in AddinInvoker.reasonLength[MenuItemHelper.UnregisterIcon(52469)])
					{
						PrintPartition(group, true);
					}
				}
				private void ToggleTreeNode(object sender, EventArgs args)
				{
					foreach(SolbenorGroupId group in AddinInvoker.reasonLength[MenuItemHelper.UnregisterIcon(52477)])
					{
						PrintPartition(group, true);
					}
				}

				private void ListDeployment(object sender, EventArgs args)
				{
					foreach(SolbenorGroupId group in AddinInvoker.reasonLength[MenuItemHelper.UnregisterIcon(52485)])
					{
						PrintPartition(group, true);
					}
				}
				private void SaveStub(object sender, EventArgs args)
				{
					foreach(SolbenorGroupId group in AddinInvoker.reasonLength[MenuItemHelper.UnregisterIcon(52493)])
					{
						PrintPartition(group, true);
					}
				}
				private void EditPartition(object sender, EventArgs args)
				{
					foreach(SolbenorGroupId group in AddinInvoker.reasonLength[MenuItemHelper.UnregisterIcon(52501)])
					{
						PrintPartition(group, true);
					}
				}
				private void AllocateBitmap(object sender, EventArgs args)
				{
					foreach(SolbenorGroupId group in AddinInvoker.reasonLength[MenuItemHelper.UnregisterIcon(52509)])
					{
						PrintPartition(group, true);
					}
				}

				/// <summary>
				/// Applies one looked-up boolean to the groups of every preset list; a group in
				/// several lists is set again, but only the first real change reaches the model.
				/// </summary>
				private void CopyNetwork(object sender, EventArgs args)
				{
					foreach(List<SolbenorGroupId> groups in AddinInvoker.reasonLength)
					{
						foreach(SolbenorGroupId group in groups)
						{
							PrintPartition(group, MenuItemHelper.UnregisterIcon(52517) != 0);
						}
					}
				}
				/// <summary>
				/// Checks every group of every preset list.
				/// </summary>
				private void AllocateResource(object sender, EventArgs args)
				{
					foreach(List<SolbenorGroupId> groups in AddinInvoker.reasonLength)
					{
						foreach(SolbenorGroupId group in groups)
						{
							PrintPartition(group, true);
						}
					}
				}

		}

	}
}
