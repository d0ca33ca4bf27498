// A stand-in for the Android platform (Android.Widget): adapters keep their items and tell their views when the data
// changes; an adapter view then rebuilds one child per item through the adapter's GetView (reusing the old child at
// that place), keeps its selection, and reports selections and item clicks to its listeners.
using System;
using System.Collections;
using System.Collections.Generic;
using Android.Content;
using Android.Runtime;
using Android.Views;

namespace Android.Widget
{
	public interface IAdapter : IJavaObject
	{
		int Count { get; }
		long GetItemId(int position);
		View GetView(int position, View convertView, ViewGroup parent);
	}

	public interface IListAdapter : IAdapter { }

	public interface ISpinnerAdapter : IAdapter { }

	public interface IFilterable : IJavaObject
	{
		Filter Filter { get; }
	}

	public abstract class BaseAdapter : Java.Lang.Object, IListAdapter, ISpinnerAdapter
	{
		internal event Action DataSetChanged;

		public abstract int Count { get; }
		public abstract Java.Lang.Object GetItem(int position);
		public abstract long GetItemId(int position);
		public abstract View GetView(int position, View convertView, ViewGroup parent);

		public void NotifyDataSetChanged() { DataSetChanged?.Invoke(); }
	}

	public class ArrayAdapter : BaseAdapter
	{
		internal readonly IList items;
		readonly int resource;

		internal ArrayAdapter(Context context, int resource, IList items) { Context = context; this.resource = resource; this.items = items; }

		public Context Context { get; private set; }
		public int DropDownViewResource { get; private set; }

		public override int Count { get { return items.Count; } }
		public override Java.Lang.Object GetItem(int position) { return items[position] as Java.Lang.Object ?? new Java.Lang.Object(items[position]); }
		public override long GetItemId(int position) { return position; }

		// The item's text in the view made from the adapter's layout (a plain text view where there is none).
		public override View GetView(int position, View convertView, ViewGroup parent)
		{
			View view = convertView ?? LayoutInflater.From(Context).Inflate(resource, parent, false) ?? new TextView(Context);
			var textView = view as TextView;
			if (textView != null) textView.Text = items[position]?.ToString();
			return view;
		}

		public void SetDropDownViewResource(int resource) { DropDownViewResource = resource; }

		public void Clear() { items.Clear(); NotifyDataSetChanged(); }
	}

	public class ArrayAdapter<T> : ArrayAdapter
	{
		public ArrayAdapter(Context context, int textViewResourceId, IList<T> objects) : base(context, textViewResourceId, new List<T>(objects)) { }
		public ArrayAdapter(Context context, int textViewResourceId, T[] objects) : base(context, textViewResourceId, new List<T>(objects)) { }

		public new T GetItem(int position) { return (T)items[position]; }

		public void Add(T @object) { items.Add(@object); NotifyDataSetChanged(); }

		public void AddAll(ICollection<T> collection)
		{
			foreach (T item in collection) items.Add(item);
			NotifyDataSetChanged();
		}
	}

	// Filters at once on the calling thread: PerformFiltering, then PublishResults.
	public abstract class Filter : Java.Lang.Object
	{
		public class FilterResults : Java.Lang.Object
		{
			public FilterResults() { }
			public int Count { get; set; }
			public Java.Lang.Object Values { get; set; }
		}

		protected Filter() { }

		protected abstract FilterResults PerformFiltering(Java.Lang.ICharSequence constraint);
		protected abstract void PublishResults(Java.Lang.ICharSequence constraint, FilterResults results);

		public void InvokeFilter(string constraint)
		{
			var text = constraint == null ? null : new Java.Lang.String(constraint);
			PublishResults(text, PerformFiltering(text));
		}
	}

	public abstract class AdapterView : ViewGroup
	{
		public const int InvalidPosition = -1;

		public interface IOnItemClickListener : IJavaObject
		{
			void OnItemClick(AdapterView parent, View view, int position, long id);
		}

		public interface IOnItemSelectedListener : IJavaObject
		{
			void OnItemSelected(AdapterView parent, View view, int position, long id);
			void OnNothingSelected(AdapterView parent);
		}

		IAdapter adapter;
		bool refreshing;

		protected AdapterView(Context context) : base(context) { }

		public IOnItemClickListener OnItemClickListener { get; set; }
		public IOnItemSelectedListener OnItemSelectedListener { get; set; }
		public int SelectedItemPosition { get; private set; } = InvalidPosition;
		public View SelectedView { get { return GetChildAt(SelectedItemPosition); } }

		internal IAdapter RawAdapter
		{
			get { return adapter; }
			set
			{
				var old = adapter as BaseAdapter;
				if (old != null) old.DataSetChanged -= Refresh;
				adapter = value;
				var adapterBase = value as BaseAdapter;
				if (adapterBase != null) adapterBase.DataSetChanged += Refresh;
				RemoveAllViews();
				SelectedItemPosition = InvalidPosition;
				Refresh();
			}
		}

		internal virtual bool SelectsFirstItem { get { return false; } }

		// One child per item, made by the adapter, which may reuse the child that stood at that place.
		void Refresh()
		{
			if (refreshing) return;
			refreshing = true;
			try
			{
				var old = new List<View>();
				for (int i = 0; i < ChildCount; i++) old.Add(GetChildAt(i));
				int count = adapter != null ? adapter.Count : 0;
				var rows = new List<View>();
				for (int i = 0; i < count; i++) rows.Add(adapter.GetView(i, i < old.Count ? old[i] : null, this));
				RemoveAllViews();
				foreach (View row in rows)
				{
					(row.Parent as ViewGroup)?.RemoveView(row);
					AddViewInLayout(row, -1);
				}
				if (SelectedItemPosition >= count || (SelectedItemPosition < 0 && SelectsFirstItem)) SelectedItemPosition = count > 0 ? Math.Min(Math.Max(SelectedItemPosition, 0), count - 1) : InvalidPosition;
			}
			finally { refreshing = false; }
		}

		public int GetPositionForView(View view)
		{
			for (View v = view; v != null; v = v.Parent as View)
				if (v.Parent == this) return IndexOfChild(v);
			return InvalidPosition;
		}

		// Selecting another item reports it to the item-selected listener.
		public virtual void SetSelection(int position)
		{
			if (adapter == null || position < 0 || position >= adapter.Count || position == SelectedItemPosition) return;
			SelectedItemPosition = position;
			OnItemSelectedListener?.OnItemSelected(this, SelectedView, position, adapter.GetItemId(position));
		}

		public bool PerformItemClick(View view, int position, long id)
		{
			if (OnItemClickListener == null) return false;
			OnItemClickListener.OnItemClick(this, view, position, id);
			return true;
		}

		public override void AddView(View child) { throw new NotSupportedException("addView(View) is not supported in AdapterView"); }
		public override void AddView(View child, int index) { throw new NotSupportedException("addView(View, int) is not supported in AdapterView"); }

		protected override void OnLayout(bool changed, int l, int t, int r, int b) { }
	}

	public abstract class AdapterView<T> : AdapterView where T : class, IAdapter
	{
		protected AdapterView(Context context) : base(context) { }

		public virtual T Adapter
		{
			get { return (T)RawAdapter; }
			set { RawAdapter = value; }
		}
	}

	public abstract class AbsListView : AdapterView<IListAdapter>
	{
		protected AbsListView(Context context) : base(context) { }

		// The position of the row under the point, or InvalidPosition.
		public int PointToPosition(int x, int y)
		{
			for (int i = ChildCount - 1; i >= 0; i--)
			{
				View child = GetChildAt(i);
				if (child.Visibility == ViewStates.Visible && x >= child.Left && x < child.Right && y >= child.Top && y < child.Bottom) return i;
			}
			return InvalidPosition;
		}

		// Lifting the touch over a row clicks that item.
		public override bool OnTouchEvent(MotionEvent e)
		{
			if (!Enabled) return Clickable || LongClickable;
			int position = e.Action == MotionEventActions.Up ? PointToPosition((int)e.GetX(), (int)e.GetY()) : InvalidPosition;
			if (position != InvalidPosition) PerformItemClick(GetChildAt(position), position, RawAdapter.GetItemId(position));
			return true;
		}
	}

	public class ListView : AbsListView
	{
		public ListView(Context context) : base(context) { }

		public int DividerHeight { get; set; } = 1;
	}

	public abstract class AbsSpinner : AdapterView<ISpinnerAdapter>
	{
		protected AbsSpinner(Context context) : base(context) { }

		internal override bool SelectsFirstItem { get { return true; } }

		public void SetSelection(int position, bool animate) { SetSelection(position); }
	}

	public class Spinner : AbsSpinner
	{
		public Spinner(Context context) : base(context) { }
	}
}
