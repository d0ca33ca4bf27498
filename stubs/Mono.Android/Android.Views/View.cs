// A stand-in for the Android platform (Android.Views.View): a view keeps what it is given (id, tag, visibility,
// state, layout parameters, padding, background, frame) and raises its events when told (PerformClick,
// DispatchTouchEvent). Nothing is drawn; Draw(Canvas) only runs OnDraw and DispatchDraw.
using System;
using Android.Content;
using Android.Content.Res;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Runtime;

namespace Android.Views
{
	public class View : Java.Lang.Object
	{
		public const int NoId = -1;

		public interface IOnLongClickListener : IJavaObject { bool OnLongClick(View v); }
		public interface IOnTouchListener : IJavaObject { bool OnTouch(View v, MotionEvent e); }

		public class LongClickEventArgs : EventArgs { }

		public static class MeasureSpec
		{
			const int ModeMask = 0x3 << 30;
			public static int MakeMeasureSpec(int size, MeasureSpecMode mode) { return (size & ~ModeMask) | ((int)mode & ModeMask); }
			public static MeasureSpecMode GetMode(int measureSpec) { return (MeasureSpecMode)(measureSpec & ModeMask); }
			public static int GetSize(int measureSpec) { return measureSpec & ~ModeMask; }
		}

		ViewStates visibility;
		EventHandler click;
		IOnTouchListener onTouchListener;

		public View(Context context) { Context = context; }

		public Context Context { get; private set; }
		public Resources Resources { get { return Context.Resources; } }
		public int Id { get; set; } = NoId;
		public Java.Lang.Object Tag { get; set; }
		public IViewParent Parent { get; internal set; }
		public ViewGroup.LayoutParams LayoutParameters { get; set; }

		public ViewStates Visibility
		{
			get { return visibility; }
			set
			{
				if (visibility == value) return;
				visibility = value;
				DispatchVisibilityChanged(this, value);
			}
		}

		// Shown when this view and every parent up the tree are visible.
		public bool IsShown
		{
			get
			{
				for (View v = this; v != null; v = v.Parent as View)
					if (v.visibility != ViewStates.Visible) return false;
				return true;
			}
		}

		internal virtual void DispatchVisibilityChanged(View changedView, ViewStates visibility) { OnVisibilityChanged(changedView, visibility); }
		protected virtual void OnVisibilityChanged(View changedView, ViewStates visibility) { }

		public bool Enabled { get; set; } = true;
		public bool Selected { get; set; }
		public bool Clickable { get; set; }
		public bool LongClickable { get; set; }
		public bool Focusable { get; set; }
		public bool FocusableInTouchMode { get; set; }
		public bool HasFocus { get; private set; }

		public bool RequestFocus()
		{
			if (!Focusable || visibility != ViewStates.Visible) return false;
			HasFocus = true;
			return true;
		}

		public void ClearFocus() { HasFocus = false; }

		public Android.OS.IBinder WindowToken { get { return null; } }

		// Padding
		public int PaddingLeft { get; private set; }
		public int PaddingTop { get; private set; }
		public int PaddingRight { get; private set; }
		public int PaddingBottom { get; private set; }

		public void SetPadding(int left, int top, int right, int bottom)
		{
			PaddingLeft = left; PaddingTop = top; PaddingRight = right; PaddingBottom = bottom;
		}

		// Background
		public Drawable Background { get; set; }
		public Color BackgroundColor { get; private set; }

		public void SetBackgroundColor(Color color) { BackgroundColor = color; Background = null; }
		public void SetBackgroundDrawable(Drawable d) { Background = d; }
		public void SetBackgroundResource(int resid) { Background = resid == 0 ? null : Resources.GetDrawable(resid); }

		// Size and position
		public int Left { get; private set; }
		public int Top { get; private set; }
		public int Right { get; private set; }
		public int Bottom { get; private set; }
		public int Width { get { return Right - Left; } }
		public int Height { get { return Bottom - Top; } }
		public int MeasuredWidth { get; private set; }
		public int MeasuredHeight { get; private set; }
		public int MinimumWidth { get; private set; }
		public float TranslationX { get; set; }
		public float TranslationY { get; set; }

		public void SetMinimumWidth(int minWidth) { MinimumWidth = minWidth; }
		public void SetX(float x) { TranslationX = x - Left; }
		public void SetY(float y) { TranslationY = y - Top; }

		public void Measure(int widthMeasureSpec, int heightMeasureSpec) { OnMeasure(widthMeasureSpec, heightMeasureSpec); }

		protected virtual void OnMeasure(int widthMeasureSpec, int heightMeasureSpec)
		{
			SetMeasuredDimension(GetDefaultSize(MinimumWidth, widthMeasureSpec), GetDefaultSize(0, heightMeasureSpec));
		}

		protected void SetMeasuredDimension(int measuredWidth, int measuredHeight)
		{
			MeasuredWidth = measuredWidth; MeasuredHeight = measuredHeight;
		}

		public static int GetDefaultSize(int size, int measureSpec)
		{
			return MeasureSpec.GetMode(measureSpec) == MeasureSpecMode.Unspecified ? size : MeasureSpec.GetSize(measureSpec);
		}

		public void Layout(int l, int t, int r, int b)
		{
			int oldWidth = Width, oldHeight = Height;
			bool changed = l != Left || t != Top || r != Right || b != Bottom;
			Left = l; Top = t; Right = r; Bottom = b;
			if (Width != oldWidth || Height != oldHeight) OnSizeChanged(Width, Height, oldWidth, oldHeight);
			OnLayout(changed, l, t, r, b);
		}

		protected virtual void OnLayout(bool changed, int left, int top, int right, int bottom) { }
		protected virtual void OnSizeChanged(int w, int h, int oldw, int oldh) { }

		public void GetLocationOnScreen(int[] location)
		{
			float x = 0, y = 0;
			for (View v = this; v != null; v = v.Parent as View)
			{
				x += v.Left + v.TranslationX;
				y += v.Top + v.TranslationY;
			}
			location[0] = (int)x;
			location[1] = (int)y;
		}

		// Drawing
		public bool WillNotDraw { get; private set; }

		public void SetWillNotDraw(bool willNotDraw) { WillNotDraw = willNotDraw; }
		public void Invalidate() { }

		public void Draw(Canvas canvas)
		{
			OnDraw(canvas);
			DispatchDraw(canvas);
		}

		protected virtual void OnDraw(Canvas canvas) { }
		protected virtual void DispatchDraw(Canvas canvas) { }

		// Clicks and touches
		public event EventHandler Click
		{
			add { click += value; Clickable = true; }
			remove { click -= value; }
		}

		public event EventHandler<LongClickEventArgs> LongClick { add { } remove { } }

		public void SetOnLongClickListener(IOnLongClickListener l) { if (l != null) LongClickable = true; }
		public void SetOnTouchListener(IOnTouchListener l) { onTouchListener = l; }

		public virtual bool PerformClick()
		{
			if (click == null) return false;
			click(this, EventArgs.Empty);
			return true;
		}

		public virtual bool DispatchTouchEvent(MotionEvent e)
		{
			if (onTouchListener != null && Enabled && onTouchListener.OnTouch(this, e)) return true;
			return OnTouchEvent(e);
		}

		public virtual bool OnTouchEvent(MotionEvent e)
		{
			bool clickable = Clickable || LongClickable;
			if (Enabled && Clickable && e.Action == MotionEventActions.Up) PerformClick();
			return clickable;
		}

		// The view tree
		public View FindViewById(int id) { return id == NoId ? null : FindViewTraversal(id); }

		public T FindViewById<T>(int id) where T : View { return (T)FindViewById(id); }

		internal virtual View FindViewTraversal(int id) { return Id == id ? this : null; }
	}

	public interface IViewParent : IJavaObject { }

	public interface IViewManager : IJavaObject { }

	public enum ViewStates
	{
		Visible = 0,
		Invisible = 4,
		Gone = 8,
	}

	public enum MeasureSpecMode
	{
		Unspecified = 0,
		Exactly = 1073741824,
		AtMost = -2147483648,
	}
}
