// A stand-in for the Android platform (Android.Views): key and motion events, which the host makes and hands to
// the views, and the gesture detectors, which turn a plain down/move/up sequence into their listener's calls.
using System;
using Android.Content;
using Android.Runtime;

namespace Android.Views
{
	public abstract class InputEvent : Java.Lang.Object
	{
		internal InputEvent() { }
	}

	public class KeyEvent : InputEvent
	{
		public KeyEvent(KeyEventActions action, Keycode code) { Action = action; KeyCode = code; }

		public KeyEventActions Action { get; private set; }
		public Keycode KeyCode { get; private set; }
	}

	public enum KeyEventActions
	{
		Up = 1,
	}

	public enum Keycode
	{
		Back = 4,
		Menu = 82,
	}

	public sealed class MotionEvent : InputEvent
	{
		float offsetX, offsetY;

		MotionEvent() { }

		public static MotionEvent Obtain(long downTime, long eventTime, MotionEventActions action, float x, float y, int metaState)
		{
			return new MotionEvent { DownTime = downTime, EventTime = eventTime, Action = action, RawX = x, RawY = y };
		}

		public long DownTime { get; private set; }
		public long EventTime { get; private set; }
		public MotionEventActions Action { get; private set; }
		public float RawX { get; private set; }
		public float RawY { get; private set; }
		public float GetX() { return RawX + offsetX; }
		public float GetY() { return RawY + offsetY; }

		public void OffsetLocation(float deltaX, float deltaY) { offsetX += deltaX; offsetY += deltaY; }
	}

	[Flags]
	public enum MotionEventActions
	{
		Down = 0,
		Up = 1,
		Move = 2,
		Mask = 255,
	}

	public class GestureDetector : Java.Lang.Object
	{
		public interface IOnGestureListener : IJavaObject
		{
			bool OnDown(MotionEvent e);
			bool OnFling(MotionEvent e1, MotionEvent e2, float velocityX, float velocityY);
			void OnLongPress(MotionEvent e);
			bool OnScroll(MotionEvent e1, MotionEvent e2, float distanceX, float distanceY);
			void OnShowPress(MotionEvent e);
			bool OnSingleTapUp(MotionEvent e);
		}

		public interface IOnDoubleTapListener : IJavaObject
		{
			bool OnDoubleTap(MotionEvent e);
			bool OnDoubleTapEvent(MotionEvent e);
			bool OnSingleTapConfirmed(MotionEvent e);
		}

		const float TouchSlop = 8;

		readonly IOnGestureListener listener;
		MotionEvent down;
		float lastX, lastY;
		bool scrolling;

		public GestureDetector(IOnGestureListener listener) { this.listener = listener; }

		// Down calls OnDown; a move past the touch slop calls OnScroll; an up with no scroll calls OnSingleTapUp.
		public bool OnTouchEvent(MotionEvent e)
		{
			switch (e.Action & MotionEventActions.Mask)
			{
				case MotionEventActions.Down:
					down = MotionEvent.Obtain(e.DownTime, e.EventTime, e.Action, e.GetX(), e.GetY(), 0);
					lastX = e.GetX(); lastY = e.GetY();
					scrolling = false;
					return listener.OnDown(e);
				case MotionEventActions.Move:
					if (down == null) return false;
					if (!scrolling && Math.Abs(e.GetX() - down.GetX()) <= TouchSlop && Math.Abs(e.GetY() - down.GetY()) <= TouchSlop) return false;
					scrolling = true;
					float dx = lastX - e.GetX(), dy = lastY - e.GetY();
					lastX = e.GetX(); lastY = e.GetY();
					return listener.OnScroll(down, e, dx, dy);
				case MotionEventActions.Up:
					bool handled = down != null && !scrolling && listener.OnSingleTapUp(e);
					down = null;
					return handled;
			}
			return false;
		}
	}

	// One pointer only: it never scales, and keeps the focus under the pointer.
	public class ScaleGestureDetector : Java.Lang.Object
	{
		public interface IOnScaleGestureListener : IJavaObject
		{
			bool OnScale(ScaleGestureDetector detector);
			bool OnScaleBegin(ScaleGestureDetector detector);
			void OnScaleEnd(ScaleGestureDetector detector);
		}

		readonly IOnScaleGestureListener listener;

		public ScaleGestureDetector(Context context, IOnScaleGestureListener listener) { this.listener = listener; }

		public float ScaleFactor { get { return 1f; } }
		public float CurrentSpan { get { return 0f; } }
		public float CurrentSpanX { get { return 0f; } }
		public float CurrentSpanY { get { return 0f; } }
		public float FocusX { get; private set; }
		public float FocusY { get; private set; }

		public bool OnTouchEvent(MotionEvent e)
		{
			FocusX = e.GetX();
			FocusY = e.GetY();
			return true;
		}
	}
}
