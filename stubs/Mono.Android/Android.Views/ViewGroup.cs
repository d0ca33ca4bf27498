// A stand-in for the Android platform (Android.Views.ViewGroup): keeps its children, in order, and its layout parameters.
using System;
using System.Collections.Generic;
using Android.Content;
using Android.Graphics;

namespace Android.Views
{
	public abstract class ViewGroup : View, IViewManager, IViewParent
	{
		public class LayoutParams : Java.Lang.Object
		{
			public const int MatchParent = -1;
			public const int WrapContent = -2;

			public LayoutParams(int width, int height) { Width = width; Height = height; }

			public int Width { get; set; }
			public int Height { get; set; }
		}

		public class MarginLayoutParams : LayoutParams
		{
			public MarginLayoutParams(int width, int height) : base(width, height) { }

			public int LeftMargin { get; set; }
			public int TopMargin { get; set; }
			public int RightMargin { get; set; }
			public int BottomMargin { get; set; }

			public void SetMargins(int left, int top, int right, int bottom)
			{
				LeftMargin = left; TopMargin = top; RightMargin = right; BottomMargin = bottom;
			}
		}

		readonly List<View> children = new List<View>();

		public ViewGroup(Context context) : base(context) { }

		public int ChildCount { get { return children.Count; } }

		public DescendantFocusability DescendantFocusability { get; set; } = DescendantFocusability.BeforeDescendants;

		public View GetChildAt(int index) { return index >= 0 && index < children.Count ? children[index] : null; }

		public int IndexOfChild(View child) { return children.IndexOf(child); }

		public virtual void AddView(View child) { AddView(child, -1); }

		public virtual void AddView(View child, int index)
		{
			if (child.Parent != null)
				throw new InvalidOperationException("The specified child already has a parent. You must call removeView() on the child's parent first.");
			AddViewInLayout(child, index);
		}

		internal void AddViewInLayout(View child, int index)
		{
			if (index < 0 || index > children.Count) children.Add(child); else children.Insert(index, child);
			child.Parent = this;
		}

		public virtual void RemoveView(View view)
		{
			if (children.Remove(view)) view.Parent = null;
		}

		public virtual void RemoveAllViews()
		{
			foreach (View child in children) child.Parent = null;
			children.Clear();
		}

		internal override View FindViewTraversal(int id)
		{
			if (Id == id) return this;
			foreach (View child in children)
			{
				View found = child.FindViewTraversal(id);
				if (found != null) return found;
			}
			return null;
		}

		internal override void DispatchVisibilityChanged(View changedView, ViewStates visibility)
		{
			base.DispatchVisibilityChanged(changedView, visibility);
			foreach (View child in children.ToArray()) child.DispatchVisibilityChanged(changedView, visibility);
		}

		protected override void DispatchDraw(Canvas canvas)
		{
			foreach (View child in children.ToArray())
				if (child.Visibility == ViewStates.Visible) child.Draw(canvas);
		}

		// The touch goes to the top-most visible child under it (in the child's coordinates), else to this view.
		public override bool DispatchTouchEvent(MotionEvent e)
		{
			for (int i = children.Count - 1; i >= 0; i--)
			{
				View child = children[i];
				if (child.Visibility != ViewStates.Visible || e.GetX() < child.Left || e.GetX() >= child.Right || e.GetY() < child.Top || e.GetY() >= child.Bottom) continue;
				e.OffsetLocation(-child.Left, -child.Top);
				bool handled = child.DispatchTouchEvent(e);
				e.OffsetLocation(child.Left, child.Top);
				if (handled) return true;
			}
			return base.DispatchTouchEvent(e);
		}

		protected abstract override void OnLayout(bool changed, int l, int t, int r, int b);
	}

	public enum DescendantFocusability
	{
		BeforeDescendants = 131072,
		AfterDescendants = 262144,
		BlockDescendants = 393216,
	}
}
