/*
 * Runs the shop screen as an Android activity that stacks a shop view and a menu view in one
 * FrameLayout and switches between them through ShowPage. On start it loads a stored account name
 * from shared preferences. If none is stored, it launches the Play services account picker;
 * OnActivityResult saves the chosen name and then calls Connect. Connect checks for a connected
 * network: with a network it builds a TextFileOptions session and hands it to the shop view, and
 * without one it shows a dialog whose buttons retry Connect or Leave. The isBusy and isPaused
 * fields together decide when the busy dialog is shown, dismissed or recreated across pause and
 * resume.
 */
namespace jaldezo
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Text;
    using Android.App;
    using Android.Content;
    using Android.OS;
    using Android.Runtime;
    using Android.Views;
    using Android.Widget;
    using Android.Graphics.Drawables;
    using Android.Content.PM;
    using Android.Graphics;
    using Android.Hardware.Usb;
    using Android.Net;
    using System.Drawing.Imaging;
    using Android.Gms.Common;
    using Mono.Data.Sqlite;
    using Java.Security;
    using System.Security.Cryptography;
    using System.Data;

    /// <summary>
    /// Registers the class as an Android activity locked to landscape, styled with MelverixTheme.
    /// </summary>
    [Activity(ScreenOrientation = ScreenOrientation.Landscape, Label ="ShopActivity", Theme = "@style/MelverixTheme")]
    public class SelectionResolver : Android.App.Activity
    {
        /// <summary>
        /// Six fixed strings built once from ServerInvoker lookups and shared by all instances.
        /// Nothing in this class reads them.
        /// </summary>
        static readonly IReadOnlyList<string> entries = new List<string>
        {
            ServerInvoker.UnregisterIcon(1719439),
            ServerInvoker.UnregisterIcon(1719452),
            ServerInvoker.UnregisterIcon(1719467),
            ServerInvoker.UnregisterIcon(1719482),
            ServerInvoker.UnregisterIcon(1719497),
            ServerInvoker.UnregisterIcon(1719512)
        };

        /// <summary>
        /// Request code given to StartActivityForResult in PickAccount. OnActivityResult compares
        /// against it to recognize the account picker's reply.
        /// </summary>
        static readonly int accountRequestCode = MenuItemHelper.UnregisterIcon(37859);

        string accountName;

        TextFileOptions session;

        FrameLayout rootLayout;

        PackageSite shopView;

        SelectionInvoker menuView;

        bool launchFlag;

        ReferenceDesigner busyDialog;

        BitmapSerializer closeHandler;

        PackageScope scope;

        /// <summary>
        /// Stays updated by OnPause and OnResume so that OnBusyStart and OnBusyEnd do not touch the
        /// busy dialog while the activity is not in the foreground.
        /// </summary>
        bool isPaused = MenuItemHelper.UnregisterIcon(37855) != 0;

        bool isBusy;

        protected override void OnCreate(Android.OS.Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            scope = new PackageScope(this);
            // Reads a boolean launch option from the starting Intent, with a default when the
            // extra is absent. The value is passed on to the shop view's constructor.
            launchFlag = Intent.GetBooleanExtra(ServerInvoker.UnregisterIcon(10737), MenuItemHelper.UnregisterIcon(37691) != 0);
            ISharedPreferencesEditor editor = GetSharedPreferences(PackageName, (FileCreationMode)MenuItemHelper.UnregisterIcon(37695)).Edit();
            // Stores the current local time shifted by a number of minutes, in the current
            // culture's string format. Commit writes it synchronously before the views are built.
            var putResult = editor.PutString(ServerInvoker.UnregisterIcon(10708), DateTime.Now.AddMinutes(MenuItemHelper.ari(37699)).ToString());
            bool committed = editor.Commit();

            rootLayout = new FrameLayout(this);

            shopView = new PackageSite(this, scope, launchFlag, OnTemplate);
            menuView = new SelectionInvoker(this);

            rootLayout.AddView(shopView);
            rootLayout.AddView(menuView);
            // The menu view starts with the visibility chosen here. ShowPage later switches the
            // two views between pages.
            menuView.Visibility = (ViewStates)MenuItemHelper.UnregisterIcon(37707);

            // Wires the shop and menu views back to this activity: leaving, page changes, and
            // start and end of busy periods. The menu view gets the same callbacks except Leave.
            shopView.UnregisterIcon(Leave, ShowPage, OnBusyStart, OnBusyEnd);
            menuView.UnregisterIcon(ShowPage, OnBusyStart, OnBusyEnd);

            closeHandler = new BitmapSerializer(this);
            closeHandler.UnregisterIcon = Resources.GetString(MenuItemHelper.UnregisterIcon(37711));
            // OnClose is the only callback registered on closeHandler, and it finishes the
            // activity.
            closeHandler.SetCallbacks(OnClose, null);

            SetContentView(rootLayout);
        }

        /// <summary>
        /// Reports whether any network known to ConnectivityManager is in the Connected state,
        /// returning at the first match. A missing manager or a null network list both fall through
        /// to the final return.
        /// </summary>
        public bool UnregisterIcon()
        {
            var manager = PageStack.UnregisterIcon(GetSystemService(ServerInvoker.UnregisterIcon(1719309)));
            if (manager != null)
            {
                NetworkInfo[] networks = manager.GetAllNetworkInfo();
                if (networks != null)
                {
                    for (int i = MenuItemHelper.UnregisterIcon(37715); i < (int)XmlFile.UnregisterIcon(networks); i += MenuItemHelper.UnregisterIcon(37723))
                    {
                        if (networks[i].GetState() == NetworkInfo.State.Connected)
                        {
                            return MenuItemHelper.UnregisterIcon(37719) != 0;
                        }
                    }
                }
            }

            return MenuItemHelper.UnregisterIcon(37727) != 0;
        }


        public override bool OnKeyDown(Keycode keyCode, KeyEvent e)
        {
            // Intercepts one key code. If the menu view is showing it switches pages, otherwise it
            // leaves. The key is reported as handled either way.
            if ((int)keyCode == MenuItemHelper.UnregisterIcon(37731))
            {
                if (menuView.IsShown)
                {
                    ShowPage(MenuItemHelper.UnregisterIcon(37735));
                }
                else
                {
                    Leave();
                }

                return MenuItemHelper.UnregisterIcon(37739) != 0;
            }

            return base.OnKeyDown(keyCode, e);
        }

        protected override void OnStart()
        {
            base.OnStart();
            Window.SetSoftInputMode((SoftInput)MenuItemHelper.UnregisterIcon(37743));

            ISharedPreferences pref = GetSharedPreferences(PackageName, (FileCreationMode)MenuItemHelper.UnregisterIcon(37747));

            // The account name is read only when the key exists, so a first launch leaves
            // accountName as set by an earlier pick or as its initial value.
            if (pref.Contains(ServerInvoker.UnregisterIcon(534)))
            {
                accountName = pref.GetString(ServerInvoker.UnregisterIcon(534), ViewCollection.reasonLength);
            }

            // Without a stored account, the picker runs and Connect waits for OnActivityResult.
            // With one, the session connects immediately.
            if (accountName == null)
            {
                PickAccount();
            }
            else
            {
                Connect();
            }

            shopView.CloseConfig(accountName);

        }

        protected override void OnStop()
        {
            // Releases the session only when one was created, so a stop before Connect ran leaves
            // the shop view untouched.
            if (session != null)
            {
                shopView.CloseConfig();
                session = FunctionCollection.reasonLength;
            }

            base.OnStop();
        }

        protected override void OnPause()
        {
            isPaused = MenuItemHelper.UnregisterIcon(37751) != 0;

            // Dismisses the dialog on pause even while still busy. OnResume recreates it if isBusy
            // is still set.
            if (busyDialog != null)
            {
                busyDialog.Dismiss();
                busyDialog = RegistryList.reasonLength;
            }

            base.OnPause();
        }


        protected override void OnResume()
        {
            base.OnResume();
            isPaused = MenuItemHelper.UnregisterIcon(37755) != 0;

            // Restores the busy dialog when a busy period that began or continued during the pause
            // has not ended yet.
            if (isBusy)
            {
                if (busyDialog == null)
                {
                    busyDialog = new ReferenceDesigner(this);
                    busyDialog.Show();
                }
            }
        }

        protected override void OnActivityResult(int requestCode, Result resultCode, Intent data)
        {
            // Every result is forwarded to the session first, so results meant for the session are
            // handled even though they don't match the account request code.
            if (session != null)
            {
                session.UnregisterIcon(requestCode, resultCode, data);
            }

            if (requestCode == accountRequestCode)
            {
                if ((int)resultCode == MenuItemHelper.UnregisterIcon(37759))
                {
                    // Persists the chosen account under the same preference key OnStart and Leave
                    // read, so later starts skip the picker.
                    accountName = data.GetStringExtra(ServerInvoker.UnregisterIcon(1719334));
                    ISharedPreferencesEditor editor = GetSharedPreferences(PackageName, (FileCreationMode)MenuItemHelper.UnregisterIcon(37763)).Edit();
                    var putResult = editor.PutString(ServerInvoker.UnregisterIcon(534), accountName);
                    bool committed = editor.Commit();
                    shopView.CloseConfig(accountName);
                    Connect();
                }
                else
                {
                    // Any other result code from the picker, such as cancelling it, ends the
                    // activity through Leave.
                    Leave();
                }
            }
        }



        void OnBusyStart()
        {
            isBusy = MenuItemHelper.UnregisterIcon(37767) != 0;

            // While paused, only isBusy is recorded. OnResume shows the dialog later, which avoids
            // showing a dialog for a hidden activity.
            if (!isPaused)
            {
                if (busyDialog == null)
                {
                    busyDialog = new ReferenceDesigner(this);
                    busyDialog.Show();
                }
            }
        }

        void OnBusyEnd()
        {
            isBusy = MenuItemHelper.UnregisterIcon(37771) != 0;

            // While paused the dialog was already dismissed by OnPause, so only the flag needs to
            // change.
            if (!isPaused)
            {
                if (busyDialog != null)
                {
                    busyDialog.Dismiss();
                    busyDialog = RegistryList.reasonLength;
                }
            }

        }

        void Connect()
        {
            // With no connected network, a non-cancelable themed dialog offers a retry, which
            // calls Connect again, or Leave. Without a network no session is created.
            if (!UnregisterIcon())
            {
                AlertDialog.Builder builder = new AlertDialog.Builder(new ContextThemeWrapper(this, MenuItemHelper.UnregisterIcon(37775)));
                var titleResult = builder.SetTitle(Resources.GetString(MenuItemHelper.UnregisterIcon(37779)));
                var messageResult = builder.SetMessage(Resources.GetString(MenuItemHelper.UnregisterIcon(37783)));
                var cancelableResult = builder.SetCancelable(MenuItemHelper.UnregisterIcon(37787) != 0);
                var positiveResult = builder.SetPositiveButton(Resources.GetString(MenuItemHelper.UnregisterIcon(37791)), OnPositiveClick);
                var negativeResult = builder.SetNegativeButton(Resources.GetString(MenuItemHelper.UnregisterIcon(37795)), OnNegativeClick);
                AlertDialog alert = builder.Show();

                View titleDivider = alert.FindViewById(Resources.GetIdentifier(ServerInvoker.UnregisterIcon(1719357), ServerInvoker.UnregisterIcon(37), ServerInvoker.UnregisterIcon(1719382)));

                // The divider lookup by resource name can find no view, so its color is applied
                // only when the view exists.
                if (titleDivider != null)
                {
                    titleDivider.SetBackgroundColor(Resources.GetColor(MenuItemHelper.UnregisterIcon(37799)));
                }

                TextView alertView = (TextView)alert.FindViewById(Resources.GetIdentifier(ServerInvoker.UnregisterIcon(1719397), ServerInvoker.UnregisterIcon(37), ServerInvoker.UnregisterIcon(1719382)));
                alertView.SetTextColor(Resources.GetColor(MenuItemHelper.UnregisterIcon(37803)));

            }
            else
            {
                // Each successful Connect creates a new session bound to the current account and
                // hands it to the shop view.
                session = new TextFileOptions(this, accountName);
                shopView.UnregisterIcon(session);
            }
        }

        void Leave()
        {
            // An empty string is the default when no account is stored, so the follow-up activity
            // starts only after an account has been saved.
            string pref = GetSharedPreferences(PackageName, (FileCreationMode)MenuItemHelper.UnregisterIcon(37807)).GetString(ServerInvoker.UnregisterIcon(534), "");

            DirectoryOptions.UnregisterIcon(this);

            if (pref != "")
            {
                EmulatorConverter.UnregisterIcon(this, SolutionHelper.UnregisterIcon(this));

                Intent intent = new Intent(this, Type.GetTypeFromHandle(MenuItemType.UnregisterIcon()));
                StartActivity(intent);
            }

            // Finish runs on every path, whether or not the next activity was started.
            Finish();
        }

        void PickAccount()
        {
            try
            {
                // Clears any previous name before launching the picker, so OnActivityResult
                // supplies the only new value.
                accountName = ViewCollection.reasonLength;

                string[] accountTypes = RegistryConverter.UnregisterIcon(MenuItemHelper.UnregisterIcon(37811));
                // The account type array is sized by a helper, and one slot is filled with the
                // account type to offer in the picker.
                accountTypes[MenuItemHelper.UnregisterIcon(37815)] = ServerInvoker.UnregisterIcon(1719418);

                Intent credentialPickerIntent = AccountPicker.NewChooseAccountIntent(null, null, accountTypes, MenuItemHelper.UnregisterIcon(37819) != 0, null, null, null, DialogInvoker.reasonLength);

                StartActivityForResult(credentialPickerIntent, accountRequestCode);
            }
            catch (ActivityNotFoundException)
            {
                // When no activity can handle the picker Intent, only a toast is shown and the
                // activity stays open without an account or session.
                Toast.MakeText(this, Resources.GetString(MenuItemHelper.UnregisterIcon(37823)), (ToastLength)MenuItemHelper.UnregisterIcon(37827)).Show();
            }
        }

        void ShowPage(int page)
        {
            // One page value is ignored entirely and leaves both views as they are.
            if (page == MenuItemHelper.UnregisterIcon(37831))
            {
                return;
            }

            // Page 0 selects one of two visibility values for the shop view. The menu view's
            // visibility is chosen by comparing the page against another helper value.
            shopView.Visibility = (ViewStates)(page == 0 ? MenuItemHelper.UnregisterIcon(37839) : MenuItemHelper.UnregisterIcon(37835));
            menuView.Visibility = (ViewStates)(page == MenuItemHelper.UnregisterIcon(37843) ? MenuItemHelper.UnregisterIcon(37851) : MenuItemHelper.UnregisterIcon(37847));
        }

        void OnClose()
        {
            Finish();
        }

        void OnTemplate(TextFileOptions.TemplateStack template)
        {
            // PackageSite invokes this callback. The shop view hides the template's resource only
            // when the template's reasonLength field is null.
            if (template.reasonLength == null)
            {
                shopView.HideResource(template);
            }
        }

        void OnPositiveClick(object sender, DialogClickEventArgs args)
        {
            // Retry path of the no-network dialog: runs Connect again, which shows a new dialog if
            // the network is still down.
            Connect();
        }

        void OnNegativeClick(object sender, DialogClickEventArgs args)
        {
            Leave();
        }
    }
}
