// A stand-in for the Android platform (Android.Graphics.Drawables): drawables keep their bounds, colour, shape,
// stroke and states; drawing them does nothing.
using System.Collections.Generic;
using Android.Graphics;

namespace Android.Graphics.Drawables
{
	public abstract class Drawable : Java.Lang.Object
	{
		public Rect Bounds { get; } = new Rect();
		public virtual int IntrinsicWidth { get { return -1; } }
		public virtual int IntrinsicHeight { get { return -1; } }

		public void SetBounds(int left, int top, int right, int bottom) { Bounds.Set(left, top, right, bottom); }

		public virtual void Draw(Canvas canvas) { }
	}

	public class DrawableContainer : Drawable { }

	public class StateListDrawable : DrawableContainer
	{
		public List<KeyValuePair<int[], Drawable>> States { get; } = new List<KeyValuePair<int[], Drawable>>();

		public StateListDrawable() { }

		public void AddState(int[] stateSet, Drawable drawable) { States.Add(new KeyValuePair<int[], Drawable>(stateSet, drawable)); }
	}

	public class GradientDrawable : Drawable
	{
		public GradientDrawable() { }

		public int Color { get; private set; }
		public ShapeType Shape { get; private set; }
		public int StrokeWidth { get; private set; }
		public int StrokeColor { get; private set; }

		public void SetColor(int argb) { Color = argb; }
		public void SetShape(ShapeType shape) { Shape = shape; }
		public void SetStroke(int width, int color) { StrokeWidth = width; StrokeColor = color; }
	}

	public enum ShapeType
	{
		Rectangle = 0,
	}
}
