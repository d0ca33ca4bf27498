/*
 * Builds a vertical layout from an inflated layout resource that holds four radio buttons. Each
 * button has a click handler that reports a fixed pair of Symmetry value and flag through the
 * callback given at construction. UnregisterIcon(symmetry, prn) works the other way and sets which
 * button shows as checked from such a pair.
 */
using Android.Content;
using Android.Graphics;
using Android.Views;
using Android.Widget;

using System;
using System.Collections.Generic;

namespace jaldezo
{
	public sealed class FunctionList : LinearLayout
	{
		public delegate void StoreEditor(
			MelveRix.Symmetry symmetry,
			bool prn);

		StoreEditor callback;
		/// <summary>
		/// Order matters: positions 0 to 3 are standard, hybrid, satellite and terrain, and
		/// UnregisterIcon(symmetry, prn) checks buttons by these positions.
		/// </summary>
		List<RadioButton> radioButtons = new List<RadioButton>();

		public FunctionList(
			Context context,
			PackageScope scope,
			StoreEditor callback) : base(context)
		{
			this.callback = callback;

			Orientation = Orientation.Vertical;
			View view = LayoutInflater.From(context).Inflate(
				Resource.Layout.lo_mapsdialog_maptype,
				this);
			view.FindViewById<TextView>(Resource.Id.maptype_tv_title).SetTypeface(
				scope.PrintPartition,
				TypefaceStyle.Bold);
			RadioButton button;
			button = view.FindViewById<RadioButton>(Resource.Id.maptype_rb_std);
			button.Click += UnregisterIcon;
			radioButtons.Add(button);
			button = view.FindViewById<RadioButton>(Resource.Id.maptype_rb_hyb);
			button.Click += PrintPartition;
			radioButtons.Add(button);
			button = view.FindViewById<RadioButton>(Resource.Id.maptype_rb_sat);
			button.Click += HideResource;
			radioButtons.Add(button);
			button = view.FindViewById<RadioButton>(Resource.Id.maptype_rb_ter);
			button.Click += OrderOptions;
			radioButtons.Add(button);
			RegistryStream.UnregisterIcon(context, this);
		}

		/// <summary>
		/// Unchecks every button except the one matching the pair. Satellite counts only with prn
		/// false and Terrain only with prn true, the same flags the click handlers send, so
		/// Satellite with true checks nothing.
		/// </summary>
		public void UnregisterIcon(
			MelveRix.Symmetry symmetry,
			bool prn)
		{
			int index = 0;
			while (index != radioButtons.Count)
			{
				RadioButton button = radioButtons[index];
				button.Checked =
					(symmetry == MelveRix.Symmetry.Standard && index == 0) ||
					(symmetry == MelveRix.Symmetry.Hybrid && index == 1) ||
					(symmetry == MelveRix.Symmetry.Satellite && !prn && index == 2) ||
					(symmetry == MelveRix.Symmetry.Terrain && prn && index == 3);
				index++;
			}
		}

		void PrintPartition(
			MelveRix.Symmetry symmetry,
			bool prn)
		{
			// The callback may be null, and then clicks report nothing.
			if (callback != null)
			{
				callback(symmetry, prn);
			}
		}

		void UnregisterIcon(object sender, EventArgs e)
		{
			PrintPartition(MelveRix.Symmetry.Standard, true);
		}

		void PrintPartition(object sender, EventArgs e)
		{
			PrintPartition(MelveRix.Symmetry.Hybrid, true);
		}

		void HideResource(object sender, EventArgs e)
		{
			PrintPartition(MelveRix.Symmetry.Satellite, false);
		}

		void OrderOptions(object sender, EventArgs e)
		{
			PrintPartition(MelveRix.Symmetry.Terrain, true);
		}
	}
}
