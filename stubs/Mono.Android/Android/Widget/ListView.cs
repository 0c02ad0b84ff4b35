// Stand-in for Mono.Android (not the real binding): Android.Widget list views and adapters. A list view shows
// (as its children) the rows its adapter's GetView builds for the visible positions; it rebuilds them when
// the adapter's data changes, and scrolling tells the scroll listener.
using System;
using System.Collections.Generic;
using Android.Content;
using Android.Util;
using Android.Views;

namespace Android.Widget
{
	public enum ScrollState
	{
		Idle = 0,
		TouchScroll = 1,
		Fling = 2,
	}

	public interface IAdapter : Android.Runtime.IJavaObject
	{
		int Count { get; }

		View GetView (int position, View convertView, ViewGroup parent);
	}

	public interface IListAdapter : IAdapter
	{
	}

	public abstract class BaseAdapter : Java.Lang.Object, IListAdapter
	{
		readonly List<AbsListView> lists = new List<AbsListView> ();

		public abstract int Count { get; }

		public abstract View GetView (int position, View convertView, ViewGroup parent);

		public virtual void NotifyDataSetChanged ()
		{
			foreach (var list in lists.ToArray ())
				list.Refresh ();
		}

		internal void Attach (AbsListView list)
		{
			if (!lists.Contains (list))
				lists.Add (list);
		}

		internal void Detach (AbsListView list) => lists.Remove (list);
	}

	public class ArrayAdapter : BaseAdapter
	{
		public ArrayAdapter (Context context, int textViewResourceId)
		{
			Context = context;
			ResourceId = textViewResourceId;
		}

		public Context Context { get; }

		int ResourceId { get; }

		/// <summary>The app's adapters hold their own items (they override Count and GetView).</summary>
		public override int Count => 0;

		public override View GetView (int position, View convertView, ViewGroup parent)
		{
			var view = convertView ?? LayoutInflater.From (Context).Inflate (ResourceId, parent, false);
			return view;
		}
	}

	public abstract class AbsListView : ViewGroup
	{
		IListAdapter adapter;
		IOnScrollListener scrollListener;

		protected AbsListView (Context context) : base (context) { }

		protected AbsListView (Context context, IAttributeSet attrs) : base (context, attrs) { }

		/// <summary>How many rows fit on the stand-in screen.</summary>
		public const int RowsOnScreen = 10;

		public virtual IListAdapter Adapter {
			get { return adapter; }
			set {
				(adapter as BaseAdapter)?.Detach (this);
				adapter = value;
				(adapter as BaseAdapter)?.Attach (this);
				FirstVisiblePosition = 0;
				Refresh ();
			}
		}

		public int FirstVisiblePosition { get; private set; }

		/// <summary>The last row shown (-1 with no rows).</summary>
		public int LastVisiblePosition => Math.Min (adapter?.Count ?? 0, FirstVisiblePosition + RowsOnScreen) - 1;

		public void SetOnScrollListener (IOnScrollListener l) { scrollListener = l; }

		/// <summary>Rebuilds the shown rows from the adapter.</summary>
		internal void Refresh ()
		{
			int count = adapter?.Count ?? 0;
			if (FirstVisiblePosition > Math.Max (0, count - RowsOnScreen))
				FirstVisiblePosition = Math.Max (0, count - RowsOnScreen);
			var old = new List<View> ();
			for (int i = 0; i < ChildCount; i++)
				old.Add (GetChildAt (i));
			RemoveAllViews ();
			for (int p = FirstVisiblePosition; p <= LastVisiblePosition; p++) {
				var row = adapter.GetView (p, p - FirstVisiblePosition < old.Count ? old [p - FirstVisiblePosition] : null, this);
				if (row != null) {
					if (row.Parent != null)
						row.Parent.RemoveView (row);
					AddView (row);
				}
			}
			scrollListener?.OnScroll (this, FirstVisiblePosition, ChildCount, count);
		}

		/// <summary>Scrolls so that the position shows, then comes to rest (the listener hears Idle).</summary>
		public void SmoothScrollToPosition (int position)
		{
			int count = adapter?.Count ?? 0;
			if (position < FirstVisiblePosition)
				FirstVisiblePosition = Math.Max (0, position);
			else if (position > LastVisiblePosition)
				FirstVisiblePosition = Math.Max (0, Math.Min (position, count - 1) - RowsOnScreen + 1);
			Refresh ();
			Host.VirtualClock.Schedule (0, () => scrollListener?.OnScrollStateChanged (this, ScrollState.Idle), this);
		}

		public interface IOnScrollListener : Android.Runtime.IJavaObject
		{
			void OnScroll (AbsListView view, int firstVisibleItem, int visibleItemCount, int totalItemCount);

			void OnScrollStateChanged (AbsListView view, ScrollState scrollState);
		}
	}

	public class ListView : AbsListView
	{
		public ListView (Context context) : base (context) { }

		public ListView (Context context, IAttributeSet attrs) : base (context, attrs) { }
	}
}
