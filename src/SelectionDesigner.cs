/*
 * A consent dialog that appears until the user accepts once. Show asks UnregisterIcon whether a
 * stored boolean is set in the package-named shared preferences, and only when it is not does it
 * reset the checkbox and Continue button and show the dialog. Clicking the checkbox enables
 * Continue to match its state. Continue writes the checkbox state under the same key that
 * UnregisterIcon reads and then dismisses the dialog.
 */
using Android.App;
using Android.Content;
using Android.Views;
using Android.Widget;

namespace jaldezo
{
    public sealed class SelectionDesigner : Android.App.Dialog
    {
        private View contentView;

        private CheckBox acceptCheckBox;

        private View continueButton;

        /// <summary>
        /// Cancelable and cancel-on-outside-touch come from constant settings.
        /// </summary>
        public SelectionDesigner(Context context) : base(context, MenuItemHelper.UnregisterIcon(864))
        {
            SetCancelable(MenuItemHelper.UnregisterIcon(868) != 0);
            SetCanceledOnTouchOutside(MenuItemHelper.UnregisterIcon(872) != 0);
            contentView = PageOptions.UnregisterIcon(ComponentSet.UnregisterIcon(context.GetSystemService(ServerInvoker.UnregisterIcon(4532))).Inflate(MenuItemHelper.UnregisterIcon(876), (ViewGroup)null, MenuItemHelper.UnregisterIcon(880) != 0));
            // The content view must be set before the next line, because Dialog.FindViewById
            // searches the window content; continueButton, by contrast, is found through
            // contentView directly.
            SetContentView(contentView);
            acceptCheckBox = ResourceProvider.UnregisterIcon(FindViewById(MenuItemHelper.UnregisterIcon(884)));
            acceptCheckBox.Click += OnCheckBoxClick;
            // Only the checkbox itself is padded, not the rest of the layout.
            RegistryStream.UnregisterIcon(base.Context, acceptCheckBox);
            continueButton = contentView.FindViewById(MenuItemHelper.UnregisterIcon(888));
            continueButton.Click += OnContinueClick;
        }

        public override void Show()
        {
            // Reads the stored flag each time, so once accepted, later Show calls do nothing and
            // the dialog stays hidden.
            if (!UnregisterIcon())
            {
                acceptCheckBox.Checked = MenuItemHelper.UnregisterIcon(844) != 0;
                continueButton.Enabled = MenuItemHelper.UnregisterIcon(848) != 0;
                base.Show();
            }
        }

        public bool UnregisterIcon()
        {
            // Uses a preferences file named after the package and the same key as OnContinueClick;
            // both must stay in sync for the acceptance to be remembered.
            return base.Context.GetSharedPreferences(base.Context.PackageName, (FileCreationMode)MenuItemHelper.UnregisterIcon(852)).GetBoolean(ServerInvoker.UnregisterIcon(4563), MenuItemHelper.UnregisterIcon(856) != 0);
        }

        private void OnCheckBoxClick(object sender, System.EventArgs e)
        {
            // Keeps Continue enabled exactly when the box is checked.
            continueButton.Enabled = acceptCheckBox.Checked;
        }

        private void OnContinueClick(object sender, System.EventArgs e)
        {
            ISharedPreferencesEditor editor = base.Context.GetSharedPreferences(base.Context.PackageName, (FileCreationMode)MenuItemHelper.UnregisterIcon(860)).Edit();
            editor.PutBoolean(ServerInvoker.UnregisterIcon(4563), acceptCheckBox.Checked);
            // Commit writes synchronously, so the flag is stored before the dialog closes and
            // before any later Show check.
            editor.Commit();
            Dismiss();
        }
    }
}
