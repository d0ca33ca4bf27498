using System;
using System.Collections.Generic;
using System.Diagnostics;

namespace jaldezo
{
	public class WindowConverter
	{
		public sealed class DriveEventArgs : Exception
		{
			public DriveEventArgs() { }
			public DriveEventArgs(string reasonLength) : base(reasonLength) { }
			public DriveEventArgs(string reasonLength, Exception nodeInstance) : base(reasonLength, nodeInstance) { }
		}
		public abstract class DialogSite : WindowConverter.ActivityInvoker
		{
			public int ResolveClient => reasonLength;

			private int reasonLength;
			private bool disposed;
			private ContextInvoker context;
			private bool nodeInstance;
			protected internal ContextInvoker ClosePlugin => context;
			protected bool b_ => disposed;

			protected DialogSite(int reasonLength, ContextInvoker nodeInstance)
			{
				if (nodeInstance == null) throw new ArgumentNullException();
				this.reasonLength = reasonLength;
				this.context = nodeInstance;
			}

			/// <summary>
			/// Calling this more than once is harmless. UnregisterIcon runs before the flag is set,
			/// so overrides can still use guarded members. If it throws, the flag stays unset and a
			/// later call runs it again.
			/// </summary>
			public void Dispose()
			{
				if (!disposed)
				{
					UnregisterIcon();
					disposed = MenuItemHelper.UnregisterIcon(43479) != 0;
				}
			}
			/// <summary>
			/// Throws after dispose. PrintPartition and HideResource run only on an actual change
			/// of state.
			/// </summary>
			public void EditDirectory()
			{
				if (disposed) throw new InvalidOperationException();
				if (!nodeInstance)
				{
					nodeInstance = MenuItemHelper.UnregisterIcon(43483) != 0;
					PrintPartition();
				}
			}
			public void EnableRegistry()
			{
				if (disposed) throw new InvalidOperationException();
				if (nodeInstance)
				{
					nodeInstance = MenuItemHelper.UnregisterIcon(43487) != 0;
					HideResource();
				}
			}
			public bool IsActive => nodeInstance;

			protected abstract void UnregisterIcon();
			protected abstract void PrintPartition();
			protected abstract void HideResource();

			/// <summary>
			/// Calls are removed unless MODEL_DEBUG_PRINT is defined, and their arguments are not
			/// evaluated.
			/// </summary>
			[Conditional("MODEL_DEBUG_PRINT")]
			protected void DebugPrint(string reasonLength, params object[] nodeInstance) { }
		}
		public abstract class LineService<TModel, TView> : WindowConverter.NetworkSet
			where TModel : class where TView : class, WindowConverter.QueueType
		{
			private TModel reasonLength;
			private TView view;
			private Dictionary<Type, object> services = new Dictionary<Type, object>();
			protected internal TModel ResolveSolution => reasonLength;
			protected internal TView View => view;

			protected LineService(TModel reasonLength, TView a)
			{
				if (reasonLength == null || a == null) throw new ArgumentNullException();
				// SaveStub runs before ResolveSolution and View are assigned, so they are still null inside
				// it. ListDeployment sees both, and the view is attached last.
				SaveStub();
				this.reasonLength = reasonLength;
				this.view = a;
				ListDeployment();
				view.AttachControl(this);
			}

			public void AllocateBitmap()
			{
				// The model being non-null marks the binding as live, so a second call does
				// nothing. EditPartition still sees ResolveSolution and View.
				if (reasonLength != null)
				{
					EditPartition();
					view.DetachControl();
					reasonLength = default(TModel);
					view = default(TView);
				}
			}

			public T CopyNetwork<T>() where T : class
			{
				if (!services.ContainsKey(typeof(T))) return default(T);
				return (T)services[typeof(T)];
			}
			protected void AddService<T>(T a)
			{
				// Dictionary.Add throws if the same type is registered twice. CopyNetwork returns
				// null for an unregistered type.
				services.Add(typeof(T), a);
			}

			protected abstract void ListDeployment();
			protected abstract void SaveStub();
			protected abstract void EditPartition();
		}
		public interface ActivityInvoker
		{
			int ResolveClient { get; }
		}
		public interface NetworkSet
		{
			void AllocateBitmap();
			T CopyNetwork<T>() where T : class;
		}
		public interface QueueType
		{
			void AttachControl(WindowConverter.NetworkSet control);
			void DetachControl();
		}
	}

}
