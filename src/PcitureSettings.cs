/*
 * A dialog showing three texts plus a details area that a checkbox toggles. The constructor
 * inflates the layout and looks up its views in the inflated tree. It wires the OK button and the
 * checkbox, adjusts padding through RegistryStream, and then sets the content view. UnregisterIcon
 * fills the texts, resets the checkbox, syncs the details visibility and shows the dialog. OK
 * dismisses first and then invokes the optional DismissCallback.
 */
using Android.App;
using Android.Content;
using Android.Views;
using Android.Widget;

namespace jaldezo
{
	public sealed class PcitureSettings : Android.App.Dialog
	{
		public delegate void XmlFileSite();

		private View contentView;

		private TextView firstText;

		private CheckBox detailsCheckBox;

		private TextView secondText;

		private TextView thirdText;

		private View detailsView;

		/// <summary>
		/// Optional; null means OK only dismisses. It is write-only from outside, and the last
		/// value set wins.
		/// </summary>
		private XmlFileSite dismissCallback;

		public XmlFileSite DismissCallback
		{
			set
			{
				dismissCallback = value;
			}
		}

		public PcitureSettings(Context context) : base(context, MenuItemHelper.UnregisterIcon(808))
		{
			// The views are looked up in contentView itself, not through the Dialog, so the
			// lookups work before SetContentView is called below.
			contentView = PageOptions.UnregisterIcon(ComponentSet.UnregisterIcon(context.GetSystemService(ServerInvoker.UnregisterIcon(4532))).Inflate(MenuItemHelper.UnregisterIcon(812), (ViewGroup)null, MenuItemHelper.UnregisterIcon(816) != 0));
			firstText = FormLayout.UnregisterIcon(contentView.FindViewById(MenuItemHelper.UnregisterIcon(820)));
			secondText = FormLayout.UnregisterIcon(contentView.FindViewById(MenuItemHelper.UnregisterIcon(824)));
			thirdText = FormLayout.UnregisterIcon(contentView.FindViewById(MenuItemHelper.UnregisterIcon(828)));
			detailsView = contentView.FindViewById(MenuItemHelper.UnregisterIcon(832));
			detailsCheckBox = ResourceProvider.UnregisterIcon(contentView.FindViewById(MenuItemHelper.UnregisterIcon(836)));
			contentView.FindViewById(MenuItemHelper.UnregisterIcon(840)).Click += OnOkClick;
			detailsCheckBox.Click += OnCheckBoxClick;
			// The padding pass runs over the whole inflated tree before it becomes the dialog's
			// content.
			RegistryStream.UnregisterIcon(base.Context, contentView);
			base.SetContentView(contentView);
		}

		public void UnregisterIcon(string first, string second, string third)
		{
			firstText.Text = first;
			secondText.Text = second;
			thirdText.Text = third;
			// Resets the checkbox on every call, so a state left from an earlier showing never
			// carries over.
			detailsCheckBox.Checked = MenuItemHelper.UnregisterIcon(796) != 0;
			// Syncs visibility before Show, so the details area is already in the right state when
			// the dialog first appears.
			UpdateDetailsVisibility();
			Show();
		}

		private void Refresh()
		{
			UpdateDetailsVisibility();
		}

		private void UpdateDetailsVisibility()
		{
			// The two branches pick different ViewStates values. The details area follows the
			// checkbox only when this runs, after each click and in UnregisterIcon.
			if (detailsCheckBox.Checked)
			{
				detailsView.Visibility = (ViewStates)MenuItemHelper.UnregisterIcon(800);
			}
			else
			{
				detailsView.Visibility = (ViewStates)MenuItemHelper.UnregisterIcon(804);
			}
		}

		private void OnOkClick(object sender, System.EventArgs e)
		{
			// Dismissing before the callback means the callback runs with the dialog already
			// closed and may safely show it again.
			Dismiss();
			if (dismissCallback != null)
			{
				dismissCallback();
			}
		}

		private void OnCheckBoxClick(object sender, System.EventArgs e)
		{
			Refresh();
		}
	}
}
