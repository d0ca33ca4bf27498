// A stand-in for the Android platform (Android.Widget): the layouts keep their children, orientation, gravity and
// layout parameters. They do not place their children; the host calls Layout on the views it wants sized.
using System;
using Android.Content;
using Android.Views;

namespace Android.Widget
{
	public class LinearLayout : ViewGroup
	{
		public new class LayoutParams : ViewGroup.MarginLayoutParams
		{
			public LayoutParams(int width, int height) : base(width, height) { }
			public LayoutParams(int width, int height, float weight) : base(width, height) { Weight = weight; }

			public float Weight { get; set; }
		}

		public LinearLayout(Context context) : base(context) { }

		public Orientation Orientation { get; set; } = Orientation.Horizontal;
		public GravityFlags Gravity { get; private set; } = GravityFlags.Start | GravityFlags.Top;

		public void SetGravity(GravityFlags gravity) { Gravity = gravity; }

		protected override void OnLayout(bool changed, int l, int t, int r, int b) { }
	}

	public class TableLayout : LinearLayout
	{
		public TableLayout(Context context) : base(context) { Orientation = Orientation.Vertical; }
	}

	public class TableRow : LinearLayout
	{
		public TableRow(Context context) : base(context) { }
	}

	public class RadioGroup : LinearLayout
	{
		public interface IOnCheckedChangeListener : Android.Runtime.IJavaObject
		{
			void OnCheckedChanged(RadioGroup group, int checkedId);
		}

		IOnCheckedChangeListener listener;
		bool protectFromCheckedChange;

		public RadioGroup(Context context) : base(context) { Orientation = Orientation.Vertical; }

		public int CheckedRadioButtonId { get; private set; } = NoId;

		public void SetOnCheckedChangeListener(IOnCheckedChangeListener listener) { this.listener = listener; }

		// Checks the child radio button with this id (NoId clears the group) and unchecks the one checked before.
		public void Check(int id)
		{
			if (id != NoId && id == CheckedRadioButtonId) return;
			if (CheckedRadioButtonId != NoId) SetCheckedStateForView(CheckedRadioButtonId, false);
			if (id != NoId) SetCheckedStateForView(id, true);
			SetCheckedId(id);
		}

		void SetCheckedStateForView(int viewId, bool isChecked)
		{
			var button = FindViewById(viewId) as RadioButton;
			if (button == null) return;
			protectFromCheckedChange = true;
			button.Checked = isChecked;
			protectFromCheckedChange = false;
		}

		void SetCheckedId(int id)
		{
			CheckedRadioButtonId = id;
			listener?.OnCheckedChanged(this, id);
		}

		// A child radio button was checked or unchecked by itself.
		internal void ChildCheckedChanged(RadioButton button, bool isChecked)
		{
			if (protectFromCheckedChange) return;
			if (!isChecked) { if (button.Id == CheckedRadioButtonId) SetCheckedId(NoId); return; }
			if (CheckedRadioButtonId != NoId && CheckedRadioButtonId != button.Id) SetCheckedStateForView(CheckedRadioButtonId, false);
			SetCheckedId(button.Id);
		}
	}

	public class FrameLayout : ViewGroup
	{
		public new class LayoutParams : ViewGroup.MarginLayoutParams
		{
			public LayoutParams(int width, int height) : base(width, height) { }
			public LayoutParams(int width, int height, GravityFlags gravity) : base(width, height) { Gravity = gravity; }

			public GravityFlags Gravity { get; set; } = GravityFlags.NoGravity;
		}

		public FrameLayout(Context context) : base(context) { }

		protected override void OnLayout(bool changed, int l, int t, int r, int b) { }
	}

	public class ScrollView : FrameLayout
	{
		public ScrollView(Context context) : base(context) { }
	}

	public class RelativeLayout : ViewGroup
	{
		public new class LayoutParams : ViewGroup.MarginLayoutParams
		{
			readonly int[] rules = new int[22];

			public LayoutParams(int width, int height) : base(width, height) { }

			public void AddRule(LayoutRules verb) { AddRule(verb, -1); }
			public void AddRule(LayoutRules verb, int subject) { rules[(int)verb] = subject; }
		}

		public RelativeLayout(Context context) : base(context) { }

		protected override void OnLayout(bool changed, int l, int t, int r, int b) { }
	}

	public class AbsoluteLayout : ViewGroup
	{
		public AbsoluteLayout(Context context) : base(context) { }

		protected override void OnLayout(bool changed, int l, int t, int r, int b) { }
	}

	public enum Orientation
	{
		Horizontal = 0,
		Vertical = 1,
	}

	public enum LayoutRules
	{
		LeftOf = 0,
		RightOf = 1,
		Above = 2,
		Below = 3,
		AlignBaseline = 4,
		AlignLeft = 5,
		AlignTop = 6,
		AlignRight = 7,
		AlignBottom = 8,
		AlignParentLeft = 9,
		AlignParentTop = 10,
		AlignParentRight = 11,
		AlignParentBottom = 12,
		CenterInParent = 13,
		CenterHorizontal = 14,
		CenterVertical = 15,
		StartOf = 16,
		EndOf = 17,
		AlignStart = 18,
		AlignEnd = 19,
		AlignParentStart = 20,
		AlignParentEnd = 21,
	}
}
