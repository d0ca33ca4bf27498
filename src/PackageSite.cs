/*
 * Builds a vertical navigation panel that stacks four parts. At the top is a header with a title,
 * status text and a sign-out control. Below it is a widget with the sync status, the account name,
 * an account-page link and a continue button, then a list of link entries, then a hidden backup
 * log. Clicks are routed to delegates the host supplies through the four-argument UnregisterIcon,
 * and picking a list entry opens its link in a browser or, for an e-mail address, in a mail
 * composer. A sync source is attached with UnregisterIcon(TextFileOptions), and its results pass
 * through OrderOptions(TemplateStack), which updates the status label and the stored last-synced
 * time, then calls bn and either bk or syncResultCallback.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

using Android.Content;
using Android.Net;
using Android.OS;
using Android.App;
using Android.Text;
using Android.Widget;
using Android.Views;
using Android.Webkit;
using Android.Graphics;

namespace jaldezo
{
	public class PackageSite : LinearLayout
	{
		public delegate void AssistantSettings();
		public delegate void BookmarkDictionary(int windowNum);
		List<DeploymentDesigner> linkEntries = new List<DeploymentDesigner>();
		ListView be;
		ViewGroup headerView;
		TextView statusTextView;
		TextView syncStatusTextView;
		TextView accountTextView;
		Button continueButton;
		FormInfo bi;
		TextFileOptions syncSource;
		AssistantSettings bk;
		BookmarkDictionary bl;
		AssistantSettings bm;
		AssistantSettings bn;
		TextView backupLogTextView;
		bool bo;
		BitmapSerializer bp;
		BitmapSerializer bq;
		TextView notificationTimeTextView;
		TextView accountPageLink;
		TextFileOptions.OutlineResolver syncResultCallback;
		string accountPageUrl;
		/// <summary>
		/// The bool parameter is kept in bo. While it is set, a successful sync result calls bk
		/// instead of syncResultCallback (see the TemplateStack handler). onSyncResult here is the sync result
		/// callback, stored in syncResultCallback.
		/// </summary>
		public PackageSite(Context reasonLength, PackageScope nodeInstance, bool addressToken,TextFileOptions.OutlineResolver onSyncResult):base(reasonLength)
		{
			// Read first because it is both the account label's text and the base address that
			// UnregisterIcon() opens.
			accountPageUrl = Resources.GetString(Resource.String.logged_in_as_google_account);
			Orientation = global::Android.Widget.Orientation.Vertical;
			
			bo = addressToken;
			FormList a = new FormList(reasonLength);
			// The adapter gets linkEntries while that list is still empty; it is filled only by
			// the copy loop after all entries are added to bi.
			bi = new FormInfo(Context,this.linkEntries, a);
			// Inflate with a non-null root attaches the layout to this panel and returns the root,
			// so lookups on headerView search every view added so far. The header is inflated first, so it
			// sits on top.
			headerView = BookmarkInfo.UnregisterIcon(ComponentSet.UnregisterIcon(reasonLength.GetSystemService(Context.LayoutInflaterService)).Inflate(Resource.Layout.header_signout_navigation, this));
			// A tap on the title reaches OrderOptions(), which calls bk without a null check, so
			// the host must set the delegates before the title can be tapped.
			headerView.FindViewById(Resource.Id.title).Click += new EventHandler(UnregisterIcon);
			TextFileService.UnregisterIcon(headerView.FindViewById(Resource.Id.txt_location)).Visibility = ViewStates.Visible;
			FormLayout.UnregisterIcon(headerView.FindViewById(Resource.Id.txt_status)).Visibility = ViewStates.Visible;
			statusTextView = FormLayout.UnregisterIcon(headerView.FindViewById(Resource.Id.txt_status));
			statusTextView.Text = Context.Resources.GetString(Resource.String.google_account_disable_cloud_sync);
			TextFileService.UnregisterIcon(headerView.FindViewById(Resource.Id.default_profile)).Visibility = ViewStates.Visible;
			// The sign-out button ends in PrintPartition(object, EventArgs), which passes -1 to bl
			// when it is set.
			TextFileService.UnregisterIcon(headerView.FindViewById(Resource.Id.sign_out_button)).Click += new EventHandler(PrintPartition);
			// The widget is inflated into this panel after the header, so it sits below it and
			// above the list added next.
			LinearLayout widgetLayout = PageOptions.UnregisterIcon(ComponentSet.UnregisterIcon(reasonLength.GetSystemService(Context.LayoutInflaterService)).Inflate(Resource.Layout.navigation_signout_widget, this));
			this.syncStatusTextView = FormLayout.UnregisterIcon(widgetLayout.FindViewById(Resource.Id.title));
			this.accountTextView = FormLayout.UnregisterIcon(widgetLayout.FindViewById(Resource.Id.navigation_message));
			notificationTimeTextView = FormLayout.UnregisterIcon(widgetLayout.FindViewById(Resource.Id.notification_time_text_view));
			accountPageLink = FormLayout.UnregisterIcon(widgetLayout.FindViewById(Resource.Id.google_account_customize));
			// accountPageUrl is both this label's text and the address the account page is opened from.
			accountPageLink.Text = accountPageUrl;
			// The link is clickable only when the helper returns a nonzero value for this key.
			accountPageLink.Clickable = MenuItemHelper.UnregisterIcon(1240) != 0;
			accountPageLink.Click += new EventHandler(HideResource);
			continueButton = ControlDesigner.UnregisterIcon(widgetLayout.FindViewById(Resource.Id.navigation_continue_button));
			// Multicast handlers run in the order they are added, so a continue tap first opens
			// the account page through OrderOptions(object, EventArgs), then passes -2 to bl
			// through OrderTextFile(object, EventArgs).
			continueButton.Click += new EventHandler(OrderOptions);
			continueButton.Click += new EventHandler(OrderTextFile);
			be = new ListView(reasonLength);
			be.Adapter = bi;
			// A weight of 1 lets the list take the height left over after the header, the widget
			// and the log.
			be.LayoutParameters = new LinearLayout.LayoutParams(ViewGroup.LayoutParams.MatchParent, ViewGroup.LayoutParams.MatchParent,1.0f);
			be.DividerHeight = MenuItemHelper.UnregisterIcon(1260);
			be.SetBackgroundColor(reasonLength.Resources.GetColor(Resource.Color.navdrawer_separator_background));
			this.AddView(be);
			bi.SetItemClickHandler(new FormInfo.ItemClickHandler(OrderOptions));
			this.backupLogTextView = new TextView(reasonLength);
			// Kept hidden; UnregisterIcon(string) appends lines to it and Connect clears it.
			this.backupLogTextView.Visibility = ViewStates.Gone;
			this.AddView(this.backupLogTextView);
			// Entries are appended in display order, each with a drawable, resource strings, an
			// empty string and a flag that is true when the helper value for its key is nonzero.
			bi.Add(new DeploymentDesigner((PluginFactory)Resource.Drawable.MelveRix_persona,reasonLength.Resources.GetString(Resource.String.sidebar_header_melverix_personal),reasonLength.Resources.GetString(Resource.String.personal_hook),"",reasonLength.Resources.GetString(Resource.String.bwref_web),MenuItemHelper.UnregisterIcon(1288) != 0));
			bi.Add(new DeploymentDesigner((PluginFactory)Resource.Drawable.MelveRix_inbox,reasonLength.Resources.GetString(Resource.String.sidebar_header_melverix_inbox),reasonLength.Resources.GetString(Resource.String.personal_mail),"",reasonLength.Resources.GetString(Resource.String.bwref_mail),MenuItemHelper.UnregisterIcon(1308) != 0));
			bi.Add(new DeploymentDesigner((PluginFactory)Resource.Drawable.filter_personal,reasonLength.Resources.GetString(Resource.String.sidebar_header_melverix_personal),reasonLength.Resources.GetString(Resource.String.personal_picture),"",reasonLength.Resources.GetString(Resource.String.bwref_images),MenuItemHelper.UnregisterIcon(1328) != 0));
			bi.Add(new DeploymentDesigner((PluginFactory)Resource.Drawable.screws_personal,reasonLength.Resources.GetString(Resource.String.sidebar_header_melverix_personal),reasonLength.Resources.GetString(Resource.String.personal_welcome),"",reasonLength.Resources.GetString(Resource.String.bwref_welcome),MenuItemHelper.UnregisterIcon(1348) != 0));
			bi.Add(new DeploymentDesigner((PluginFactory)Resource.Drawable.screws_personal,reasonLength.Resources.GetString(Resource.String.sidebar_header_melverix_personal),reasonLength.Resources.GetString(Resource.String.personal_area),"",reasonLength.Resources.GetString(Resource.String.bwref_product),MenuItemHelper.UnregisterIcon(1368) != 0));
			// This entry is added only when the ControlLayout test passes, and the same test
			// result becomes the flag of the location entries added further down.
			if(ControlLayout.UnregisterIcon(ToolboxTree.reasonLength, ServerInvoker.UnregisterIcon(5091)))
			{
				bi.Add(new DeploymentDesigner((PluginFactory)Resource.Drawable.screws_personal,reasonLength.Resources.GetString(Resource.String.sidebar_header_google_acct),reasonLength.Resources.GetString(Resource.String.header_google_acct),"",reasonLength.Resources.GetString(Resource.String.bwref_hangouts),MenuItemHelper.UnregisterIcon(1388) != 0));
			}
			bi.Add(new DeploymentDesigner((PluginFactory)Resource.Drawable.screws_applications,reasonLength.Resources.GetString(Resource.String.sidebar_header_applications),reasonLength.Resources.GetString(Resource.String.applications_drive),"",reasonLength.Resources.GetString(Resource.String.bwref_drive),MenuItemHelper.UnregisterIcon(1408) != 0));
			bi.Add(new DeploymentDesigner((PluginFactory)Resource.Drawable.screws_applications,reasonLength.Resources.GetString(Resource.String.sidebar_header_applications),reasonLength.Resources.GetString(Resource.String.applications_music),"",reasonLength.Resources.GetString(Resource.String.bwref_music),MenuItemHelper.UnregisterIcon(1428) != 0));
			bi.Add(new DeploymentDesigner((PluginFactory)Resource.Drawable.screws_applications,reasonLength.Resources.GetString(Resource.String.sidebar_header_applications),reasonLength.Resources.GetString(Resource.String.applications_photos),"",reasonLength.Resources.GetString(Resource.String.bwref_photos),MenuItemHelper.UnregisterIcon(1448) != 0));
			bi.Add(new DeploymentDesigner((PluginFactory)Resource.Drawable.screws_wallet,reasonLength.Resources.GetString(Resource.String.sidebar_header_google_wallet),reasonLength.Resources.GetString(Resource.String.wallet_vip),"",reasonLength.Resources.GetString(Resource.String.bwref_payment),MenuItemHelper.UnregisterIcon(1468) != 0));
			bi.Add(new DeploymentDesigner((PluginFactory)Resource.Drawable.screws_wallet,reasonLength.Resources.GetString(Resource.String.sidebar_header_google_wallet),reasonLength.Resources.GetString(Resource.String.wallet_provide),"",reasonLength.Resources.GetString(Resource.String.bwref_gifts),MenuItemHelper.UnregisterIcon(1488) != 0));
			bi.Add(new DeploymentDesigner((PluginFactory)Resource.Drawable.screws_location,reasonLength.Resources.GetString(Resource.String.sidebar_header_location),reasonLength.Resources.GetString(Resource.String.location_manage),"",reasonLength.Resources.GetString(Resource.String.bwref_location),MenuItemHelper.UnregisterIcon(1508) != 0));
			bi.Add(new DeploymentDesigner((PluginFactory)Resource.Drawable.screws_location,reasonLength.Resources.GetString(Resource.String.sidebar_header_location),reasonLength.Resources.GetString(Resource.String.location_application),"",reasonLength.Resources.GetString(Resource.String.bwref_earth),ControlLayout.UnregisterIcon(ToolboxTree.reasonLength, ServerInvoker.UnregisterIcon(5091))));
			// A separate test with its own key decides whether this entry is added.
			if(ControlLayout.UnregisterIcon(ToolboxTree.reasonLength, ServerInvoker.UnregisterIcon(5096)))
			{
				bi.Add(new DeploymentDesigner((PluginFactory)Resource.Drawable.screws_location,reasonLength.Resources.GetString(Resource.String.sidebar_header_location),reasonLength.Resources.GetString(Resource.String.location_address),"",reasonLength.Resources.GetString(Resource.String.bwref_address),MenuItemHelper.UnregisterIcon(1544) != 0));
			}
			bi.Add(new DeploymentDesigner((PluginFactory)Resource.Drawable.screws_location,reasonLength.Resources.GetString(Resource.String.sidebar_header_location),reasonLength.Resources.GetString(Resource.String.location_history),"",reasonLength.Resources.GetString(Resource.String.bwref_history),ControlLayout.UnregisterIcon(ToolboxTree.reasonLength, ServerInvoker.UnregisterIcon(5091))));
			bi.Add(new DeploymentDesigner((PluginFactory)Resource.Drawable.screws_location,reasonLength.Resources.GetString(Resource.String.sidebar_header_location),reasonLength.Resources.GetString(Resource.String.location_location),"",reasonLength.Resources.GetString(Resource.String.bwref_setting),ControlLayout.UnregisterIcon(ToolboxTree.reasonLength, ServerInvoker.UnregisterIcon(5091))));
			bi.Add(new DeploymentDesigner((PluginFactory)Resource.Drawable.screws_lighthouse,reasonLength.Resources.GetString(Resource.String.sidebar_header_lighthouse),reasonLength.Resources.GetString(Resource.String.lighthouse_check),"",reasonLength.Resources.GetString(Resource.String.bwref_find),MenuItemHelper.UnregisterIcon(1596) != 0));
			bi.Add(new DeploymentDesigner((PluginFactory)Resource.Drawable.screws_lighthouse,reasonLength.Resources.GetString(Resource.String.sidebar_header_lighthouse),reasonLength.Resources.GetString(Resource.String.lighthouse_send),"",reasonLength.Resources.GetString(Resource.String.bwref_response),MenuItemHelper.UnregisterIcon(1616) != 0));
			// Copies bi's items into linkEntries, from a helper-given start index in helper-given
			// steps; OrderOptions(string) searches this list when an entry is picked.
			for(var windowNum = MenuItemHelper.UnregisterIcon(1620);windowNum<bi.Count;windowNum+=MenuItemHelper.UnregisterIcon(1624))
			{
				this.linkEntries.Add(bi.GetItem(windowNum));
			}
			

			// Must come after the widget is inflated, because it writes to syncStatusTextView.
			UpdateBookmark();
			bp = new BitmapSerializer(reasonLength);
			bp.SetCallbacks(new BitmapSerializer.Callback(AddOutline), null);
			bq = new BitmapSerializer(reasonLength);
			syncResultCallback = onSyncResult;
		}
		/// <summary>
		/// Stores the host's callbacks. bk runs on a title tap and on successful results while bo
		/// is set. bl receives -1 from sign-out and -2 from continue. bm runs when the source's arj
		/// reports true. bn runs after every result and on CloseConfig. bk is the only one called
		/// without a null check.
		/// </summary>
		public void UnregisterIcon(AssistantSettings reasonLength, BookmarkDictionary nodeInstance, AssistantSettings addressToken, AssistantSettings timerMap)
		{
			bk = reasonLength;
			bl = nodeInstance;
			bm = addressToken;
			bn = timerMap;
		}
		/// <summary>
		/// Starts from accountPageUrl and, when an account name is shown, passes it with the key
		/// authuser to ActivatorType.UnregisterIcon, then opens the returned address in a view
		/// intent. Any exception from parsing or starting the activity is caught and ignored, so a
		/// failure leaves the panel unchanged.
		/// </summary>
		private void UnregisterIcon()
		{
			try
			{
				string pageAddress = accountPageUrl;
				string accountName = accountTextView.Text;
				if(accountName!=null&&accountName.Length!=0)
				{
					pageAddress = ActivatorType.UnregisterIcon(pageAddress,"authuser",accountName);
				}
				var uri = Android.Net.Uri.Parse(pageAddress);
				var intent = new Intent(Intent.ActionView, uri);
				base.Context.StartActivity(intent);
			}
			catch(Exception e)
			{
				
			}
		}
		/// <summary>
		/// Passes the last-synced label text and both strings to a new PcitureSettings;
		/// OrderOptions(TemplateStack) calls this on failure with rb's text and the error text.
		/// </summary>
		public void PrintPartition(string reasonLength, string nodeInstance)
		{
			new PcitureSettings(Context).UnregisterIcon(Context.Resources.GetString(Resource.String.last_synced), reasonLength, nodeInstance);
		}

		public void HideResource()
		{
			
		}

		/// <summary>
		/// Calls bk directly, so bk must be set before this runs.
		/// </summary>
		public void OrderOptions()
		{
			bk();
		}

		/// <summary>
		/// Invokes bm only when the attached source's arj returns true; syncSource must already be
		/// attached.
		/// </summary>
		public void OrderTextFile()
		{
			if (syncSource.arj())
			{
				if (bm != null)
				{
					bm.Invoke();
				}
			}
		}
		/// <summary>
		/// Registers an UnregisterIcon overload and OrderOptions(TemplateStack) as the source's
		/// handlers, then invokes bm right away if arj already returns true.
		/// </summary>
		public void UnregisterIcon(TextFileOptions source)
		{
			syncSource = source;
			syncSource.UnregisterIcon(new TextFileOptions.WindowService(UnregisterIcon), new TextFileOptions.OutlineResolver(OrderOptions));
			if (syncSource.arj())
			{
				if (bm != null)
				{
					bm.Invoke();
				}
			}
		}
		/// <summary>
		/// The current source's UnregisterIcon() is called before the field is replaced with
		/// FunctionCollection.reasonLength, and only then is bn invoked.
		/// </summary>
		public void CloseConfig()
		{
			syncSource.UnregisterIcon();
			syncSource = FunctionCollection.reasonLength;
			if (bn != null)
			{
				bn.Invoke();
			}
		}

		/// <summary>
		/// Each message is combined with the existing text as one "Backup: message" line that ends
		/// in a newline, so the log accumulates until Connect clears it.
		/// </summary>
		void UnregisterIcon(string message)
		{
			backupLogTextView.Text = RegistryAttribute.UnregisterIcon(backupLogTextView.Text, string.Format("Backup: {0}\n", message));
		}

		public void Connect()
		{
			backupLogTextView.Text = "";
		}

		public void UnregisterIcon(TextFileOptions.TemplateStack reasonLength)
		{
			
		}
		/// <summary>
		/// Reads last_synced from the app-private preferences named after the package; a null or
		/// empty value, including the empty string PrintPartition(TemplateStack) writes after a
		/// failure, shows the not-synced text instead.
		/// </summary>
		public void UpdateBookmark()
		{
			string lastSynced = Context.GetSharedPreferences(Context.PackageName, FileCreationMode.Private).GetString("last_synced", "");
			if(lastSynced!=null&&lastSynced.Length>0)
			{
				this.syncStatusTextView.Text = string.Format(Context.Resources.GetString(Resource.String.google_account_sync_database),lastSynced);
			}
			else
			{
				this.syncStatusTextView.Text = Context.Resources.GetString(Resource.String.google_account_not_sync_database);
			}
			
		}
		/// <summary>
		/// When qy is true, qz in local time is stored with a 12-hour clock and an AM/PM marker, so
		/// a time of 14:05 becomes 02:05 PM after the date part, and last_created is taken from
		/// nodeInstance, with null stored as empty. Otherwise both keys are set to empty. Commit
		/// writes synchronously, and its result is kept in a local variable.
		/// </summary>
		public void PrintPartition(TextFileOptions.TemplateStack syncResult)
		{
			ImageResolver.UnregisterIcon(Context,syncResult.ra==null?"":syncResult.ra);
			ISharedPreferencesEditor editor = Context.GetSharedPreferences(Context.PackageName,FileCreationMode.Private).Edit();
			if(syncResult.qy)
			{
				editor.PutString("last_synced",syncResult.qz.ToLocalTime().ToString("yyyy-MM-dd hh:mm tt")).PutString("last_created",syncResult.nodeInstance==null?"":syncResult.nodeInstance);
				
			}
			else
			{
				editor.PutString("last_synced","").PutString("last_created","");
			}
			bool committed = editor.Commit();
		}
		/// <summary>
		/// Shows the formatted last-sync time in black when qy is true, and the failure text in red
		/// otherwise.
		/// </summary>
		public void HideResource(TextFileOptions.TemplateStack result)
		{
			if(result.qy)
			{
				syncStatusTextView.Text = string.Format(Context.Resources.GetString(Resource.String.google_account_last_sync_database),result.qz.ToLocalTime().ToString("yyyy-MM-dd hh:mm tt"));
				syncStatusTextView.SetTextColor(Android.Graphics.Color.Black);
			}
			else
			{
				syncStatusTextView.Text = Context.Resources.GetString(Resource.String.google_account_sync_database_failed);
				syncStatusTextView.SetTextColor(Android.Graphics.Color.Red);
			}
		}
		/// <summary>
		/// A null error (outcome.reasonLength) means the sync went through. The label, the
		/// empty hook and the stored time are updated in that case. Otherwise the error is shown
		/// and passed on, and the stored time is left as it was.
		/// </summary>
		void OrderOptions(TextFileOptions.TemplateStack outcome)
		{
			if (outcome.reasonLength == null)
			{
				// The label is updated first, then the hook runs, and then the time is stored that
				// UpdateBookmark reads.
				HideResource(outcome);
				UnregisterIcon(outcome);
				PrintPartition(outcome);
			}
			else
			{
				// Both values are turned into text before they are shown through
				// PrintPartition(string, string).
				var nodeInstance = outcome.rb.ToString();
				var errorText = outcome.reasonLength.ToString();
				PrintPartition(nodeInstance,errorText);
				// The same error text also goes to ResourceSite for the application context,
				// together with a flag from a helper key.
				ResourceSite.UnregisterIcon(Context.ApplicationContext).UnregisterIcon.UnregisterIcon(errorText, MenuItemHelper.UnregisterIcon(1120) != 0);
			}
			// bn runs on success and on failure, before the choice between bk and
			// syncResultCallback.
			if (bn != null)
			{
				bn.Invoke();
			}
			// On this early return syncResultCallback is not called and bo stays set, so later successful results
			// go to bk as well.
			if (bo && outcome.reasonLength == null)
			{
				bk();
				return;
			}
			if (syncResultCallback != null)
			{
				syncResultCallback.Invoke(outcome);
			}
			// Example: bo is set and a result carries an error. bk is skipped, syncResultCallback
			// receives the result, and bo becomes false, so a later success also goes to
			// syncResultCallback.
			bo = false;
		}
		void PrintPartition(string reasonLength)
		{
		}
		void HideResource(string reasonLength)
		{
			
		}

		/// <summary>
		/// Walks linkEntries from a helper-given start in helper-given steps while
		/// FunctionDesigner.UnregisterIcon returns true for entryId and the entry's Id text,
		/// stopping at the first entry where it returns false. Reaching Count means no entry
		/// matched, and the method returns without doing anything.
		/// </summary>
		void OrderOptions(string entryId)
		{
			int n = MenuItemHelper.UnregisterIcon(1128);
			while(n!=this.linkEntries.Count && FunctionDesigner.UnregisterIcon(entryId,this.linkEntries[n].Id.ToString()))
			{
				n+=MenuItemHelper.UnregisterIcon(1132);
			}
			if(n==this.linkEntries.Count)
			{
				return;
			}
			DeploymentDesigner information = this.linkEntries[n];
			// An e-mail address goes to the mail composer instead of the browser.
			if(arl(information.Link))
			{
				OrderTextFile(information.Link);
				return;
			}
			// Parse or StartActivity failures are caught and ignored, so a bad link leaves the
			// panel unchanged.
			try
			{
				var url = Android.Net.Uri.Parse(information.Link);
				var in_ten = new Intent(Intent.ActionView, url);
				base.Context.StartActivity(in_ten);
			}
			catch(Exception e)
			{
				
			}
		}
		void AddOutline()
		{
			
		}
		/// <summary>
		/// Builds a send intent with mailto data, the address as the only recipient, and a subject
		/// and body from resources, then lets the user pick the mail app through a chooser titled
		/// from resources.
		/// </summary>
		private void OrderTextFile(string emailAddress)
		{
			var emailIntent = new Intent(Intent.ActionSend);
			Intent m = emailIntent.SetData(Android.Net.Uri.Parse("mailto:"));
			Intent n = emailIntent.PutExtra(global::Android.Content.Intent.ExtraEmail,new string[]{emailAddress});
			Intent timerMap = emailIntent.PutExtra(global::Android.Content.Intent.ExtraSubject, Context.Resources.GetString(Resource.String.personal_love));
			Intent addressToken = emailIntent.PutExtra(global::Android.Content.Intent.ExtraText, Context.Resources.GetString(Resource.String.personal_hello));
			Context.StartActivity(Intent.CreateChooser(emailIntent, Context.Resources.GetString(Resource.String.personal_chose)));
		}
		public bool arl(string text)
		{
			return !TextUtils.IsEmpty(text)?Android.Util.Patterns.EmailAddress.Matcher(text).Matches():false;
		}
		/// <summary>
		/// The text set here is what UnregisterIcon() adds to the account page address.
		/// </summary>
		public void CloseConfig(string accountText)
		{
			accountTextView.Text = accountText;
		}

		void UnregisterIcon(object reasonLength, EventArgs nodeInstance)
		{
			OrderOptions();
		}

		/// <summary>
		/// Sign-out handler: passes -1 to bl when it is set.
		/// </summary>
		void PrintPartition(object reasonLength, EventArgs nodeInstance)
		{
			if (bl != null)
			{
				bl(-1);
			}
		}

		/// <summary>
		/// Account-link handler: opens the account page.
		/// </summary>
		void HideResource(object reasonLength, EventArgs nodeInstance)
		{
			UnregisterIcon();
		}

		void OrderOptions(object reasonLength, EventArgs nodeInstance)
		{
			UnregisterIcon();
		}

		/// <summary>
		/// Second continue-button handler, run after the page is opened: passes -2 to bl when it is
		/// set.
		/// </summary>
		void OrderTextFile(object reasonLength, EventArgs nodeInstance)
		{
			if (bl != null)
			{
				bl(-2);
			}
		}
	}
}
