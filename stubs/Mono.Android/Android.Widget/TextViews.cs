// A stand-in for the Android platform (Android.Widget): text views keep their text and looks, compound buttons their
// checked state (raising CheckedChange, and telling their radio group), image views their drawable.
using System;
using Android.Content;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Runtime;
using Android.Text;
using Android.Util;
using Android.Views;
using Android.Views.InputMethods;

namespace Android.Widget
{
	public class TextView : View
	{
		public interface IOnEditorActionListener : IJavaObject
		{
			bool OnEditorAction(TextView v, ImeAction actionId, KeyEvent e);
		}

		public class EditorActionEventArgs : EventArgs
		{
			public ImeAction ActionId { get; private set; }
		}

		string text = "";

		public TextView(Context context) : base(context) { }

		public string Text
		{
			get { return text; }
			set { text = value ?? ""; SelectionStart = SelectionEnd = text.Length; }
		}

		public Java.Lang.ICharSequence TextFormatted
		{
			get { return new Java.Lang.String(text); }
			set { Text = value?.ToString(); }
		}

		public int SelectionStart { get; private set; }
		public int SelectionEnd { get; private set; }
		public Color TextColor { get; private set; } = Color.Black;
		public float TextSize { get; private set; } = 14;
		public Typeface Typeface { get; private set; }
		public int TextAppearance { get; private set; }
		public GravityFlags Gravity { get; set; } = GravityFlags.Top | GravityFlags.Start;
		public InputTypes InputType { get; set; } = InputTypes.ClassText;
		public TextUtils.TruncateAt Ellipsize { get; set; }
		public bool SingleLine { get; private set; }
		public int MaxLines { get; private set; } = int.MaxValue;
		public bool TextIsSelectable { get; private set; }
		public int CompoundDrawablePadding { get; set; }
		public Drawable[] CompoundDrawables { get; private set; } = new Drawable[4];

		public void SetTextColor(Color color) { TextColor = color; }
		public void SetTypeface(Typeface tf, TypefaceStyle style) { Typeface = Typeface.Create(tf, style); }
		public void SetTextAppearance(Context context, int resId) { TextAppearance = resId; }
		public void SetSingleLine(bool singleLine) { SingleLine = singleLine; }
		public void SetMaxLines(int maxLines) { MaxLines = maxLines; }
		public void SetTextIsSelectable(bool selectable) { TextIsSelectable = selectable; }
		public void SetCompoundDrawables(Drawable left, Drawable top, Drawable right, Drawable bottom) { CompoundDrawables = new[] { left, top, right, bottom }; }

		// The size is kept in pixels, as TextSize gives it back; the display's density scales dp and sp.
		public void SetTextSize(ComplexUnitType unit, float size)
		{
			DisplayMetrics metrics = Resources.DisplayMetrics;
			switch (unit)
			{
				case ComplexUnitType.Dip: TextSize = size * metrics.Density; break;
				case ComplexUnitType.Sp: TextSize = size * metrics.ScaledDensity; break;
				case ComplexUnitType.Pt: TextSize = size * metrics.Xdpi / 72; break;
				case ComplexUnitType.In: TextSize = size * metrics.Xdpi; break;
				case ComplexUnitType.Mm: TextSize = size * metrics.Xdpi / 25.4f; break;
				default: TextSize = size; break;
			}
		}

		public void SetOnEditorActionListener(IOnEditorActionListener l) { }

		public event EventHandler<EditorActionEventArgs> EditorAction { add { } remove { } }
	}

	public class EditText : TextView
	{
		public EditText(Context context) : base(context) { Focusable = FocusableInTouchMode = Clickable = true; }
	}

	public class Button : TextView
	{
		public Button(Context context) : base(context) { Focusable = Clickable = true; }
	}

	public abstract class CompoundButton : Button
	{
		public class CheckedChangeEventArgs : EventArgs
		{
			public CheckedChangeEventArgs(bool isChecked) { IsChecked = isChecked; }
			public bool IsChecked { get; private set; }
		}

		bool isChecked;

		protected CompoundButton(Context context) : base(context) { }

		public event EventHandler<CheckedChangeEventArgs> CheckedChange;

		public bool Checked
		{
			get { return isChecked; }
			set
			{
				if (isChecked == value) return;
				isChecked = value;
				CheckedChange?.Invoke(this, new CheckedChangeEventArgs(value));
				OnCheckedChanged(value);
			}
		}

		internal virtual void OnCheckedChanged(bool isChecked) { }

		public virtual void Toggle() { Checked = !Checked; }

		public override bool PerformClick()
		{
			Toggle();
			return base.PerformClick();
		}
	}

	public class CheckBox : CompoundButton
	{
		public CheckBox(Context context) : base(context) { }
		public CheckBox(Context context, IAttributeSet attrs, int defStyleAttr) : base(context) { }
	}

	public class RadioButton : CompoundButton
	{
		public RadioButton(Context context) : base(context) { }

		// A radio button is only checked by a click, never unchecked.
		public override void Toggle() { if (!Checked) base.Toggle(); }

		internal override void OnCheckedChanged(bool isChecked) { (Parent as RadioGroup)?.ChildCheckedChanged(this, isChecked); }
	}

	public class Switch : CompoundButton
	{
		public Switch(Context context) : base(context) { }
	}

	public class ToggleButton : CompoundButton
	{
		public ToggleButton(Context context) : base(context) { }
	}

	public class ImageView : View
	{
		public ImageView(Context context) : base(context) { }

		public Drawable Drawable { get; private set; }

		public void SetImageDrawable(Drawable drawable) { Drawable = drawable; }
	}

	public class ImageButton : ImageView
	{
		public ImageButton(Context context) : base(context) { Focusable = Clickable = true; }
	}

	public class ProgressBar : View
	{
		// The platform's spinning wheel: 48 by 48.
		sealed class WheelDrawable : Drawable
		{
			public override int IntrinsicWidth { get { return 48; } }
			public override int IntrinsicHeight { get { return 48; } }
		}

		public ProgressBar(Context context) : base(context) { }

		public Drawable IndeterminateDrawable { get; } = new WheelDrawable();
	}

	public class SearchView : LinearLayout
	{
		public interface IOnQueryTextListener : IJavaObject
		{
			bool OnQueryTextChange(string newText);
			bool OnQueryTextSubmit(string query);
		}

		IOnQueryTextListener listener;

		public SearchView(Context context) : base(context) { Focusable = true; }

		public string Query { get; private set; } = "";
		public string QueryHint { get; private set; }
		public bool Iconified { get; set; } = true;
		public bool SubmitButtonEnabled { get; set; }
		public ImeAction ImeOptions { get; private set; }
		public InputTypes InputType { get; private set; }

		public void SetQueryHint(string hint) { QueryHint = hint; }
		public void SetImeOptions(ImeAction imeOptions) { ImeOptions = imeOptions; }
		public void SetInputType(InputTypes inputType) { InputType = inputType; }
		public void SetOnQueryTextListener(IOnQueryTextListener listener) { this.listener = listener; }

		// As typing would: a changed text is reported to the listener, then the query is submitted if asked.
		public void SetQuery(string query, bool submit)
		{
			query = query ?? "";
			if (query != Query)
			{
				Query = query;
				listener?.OnQueryTextChange(query);
			}
			if (submit && query.Length > 0) listener?.OnQueryTextSubmit(query);
		}
	}
}
