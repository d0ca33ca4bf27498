using System;
using System.Collections.Generic;
using System.Linq;
using Android.Content;
using Android.Widget;

namespace jaldezo
{
	/// <summary>
	/// Choice dialog of the promoted modules. Each module is a row; the ones not yet purchased
	/// lead to the shop through the callback, the purchased ones are shown disabled.
	/// </summary>
	public sealed class ClientLayout : Android.App.Dialog
	{
		public delegate void NodeSerializer();

		private LinearLayout contentView;

		private NodeSerializer shopCallback;

		public ClientLayout(Context context, NodeSerializer callback) : base(context, Resource.Style.ProgressDialogStyle)
		{
			SetCancelable(true);
			SetCanceledOnTouchOutside(true);
			shopCallback = callback;
			contentView = new LinearLayout(context) { Orientation = Orientation.Vertical };
			SetContentView(contentView);
		}

		/// <summary>
		/// Replaces the rows with one per promoted module.
		/// </summary>
		public void UnregisterIcon(IReadOnlyList<string> purchasedModules, IReadOnlyList<string> promoModules)
		{
			contentView.RemoveAllViews();
			foreach (string module in promoModules)
			{
				var button = new Button(Context) { Text = module, Enabled = !purchasedModules.Contains(module) };
				button.Click += OnModuleClick;
				contentView.AddView(button);
			}
		}

		private void OnModuleClick(object sender, EventArgs e)
		{
			// Dismissed first, so the shop opens without this dialog still on screen.
			Dismiss();
			if (shopCallback != null)
			{
				shopCallback();
			}
		}
	}
}
