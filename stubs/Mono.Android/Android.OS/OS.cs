// Stand-in for the Android platform (Mono.Android): Android.OS. Handlers queue their messages on a Looper;
// the host drives the main looper (Looper.MainLooper) with RunAll(max), which runs every queued message in
// due-time order WITHOUT waiting: a delayed message simply runs once all messages due before it have run; it
// returns when the queue is empty (or after max messages, for a handler that keeps reposting itself).
// Due times are on SystemClock.UptimeMillis (a monotonic millisecond clock). Messages with equal due times
// run in the order they were sent. There is one looper, the main one: MyLooper() gives it too.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using Android.Runtime;

namespace Android.OS
{
	public interface IBinder : IJavaObject { }

	public static class SystemClock
	{
		public static long UptimeMillis() { return Stopwatch.GetTimestamp() / (Stopwatch.Frequency / 1000); }
	}

	public sealed class Looper : Java.Lang.Object
	{
		static readonly Looper main = new Looper();

		readonly List<Message> queue = new List<Message>();

		Looper() { }

		public static Looper MainLooper { get { return main; } }

		public static Looper MyLooper() { return main; }

		public int RunAll(int maxMessages = int.MaxValue)
		{
			int count = 0;
			while (count < maxMessages)
			{
				Message next;
				lock (queue)
				{
					if (queue.Count == 0) break;
					next = queue[0];
					queue.RemoveAt(0);
				}
				next.Target.DispatchMessage(next);
				count++;
			}
			return count;
		}

		public bool IsIdle { get { lock (queue) return queue.Count == 0; } }

		internal bool Enqueue(Message message, long when)
		{
			lock (queue)
			{
				message.When = when;
				int i = queue.Count;
				while (i > 0 && queue[i - 1].When > when) i--;
				queue.Insert(i, message);
			}
			return true;
		}
	}

	public class Handler : Java.Lang.Object
	{
		public interface ICallback : IJavaObject
		{
			bool HandleMessage(Message msg);
		}

		readonly ICallback callback;

		public Handler(ICallback callback) : this(Looper.MyLooper(), callback) { }
		public Handler(Looper looper) : this(looper, null) { }
		public Handler(Looper looper, ICallback callback) { Looper = looper; this.callback = callback; }

		internal Looper Looper { get; private set; }

		public virtual void HandleMessage(Message msg) { }

		public void DispatchMessage(Message msg)
		{
			if (callback != null && callback.HandleMessage(msg))
				return;
			HandleMessage(msg);
		}

		public Message ObtainMessage() { return Message.Obtain(this); }
		public Message ObtainMessage(int what, int arg1, int arg2, Java.Lang.Object obj) { var m = Message.Obtain(this, what, obj); m.Arg1 = arg1; m.Arg2 = arg2; return m; }

		public bool SendMessage(Message msg) { return SendMessageAtTime(msg, SystemClock.UptimeMillis()); }
		public bool SendMessageDelayed(Message msg, long delayMillis) { return SendMessageAtTime(msg, SystemClock.UptimeMillis() + Math.Max(0, delayMillis)); }
		public bool SendMessageAtTime(Message msg, long uptimeMillis) { msg.Target = this; return Looper.Enqueue(msg, uptimeMillis); }
		public bool SendEmptyMessageDelayed(int what, long delayMillis) { return SendMessageDelayed(Message.Obtain(this, what, null), delayMillis); }
	}

	public sealed class Message : Java.Lang.Object
	{
		public Message() { }

		public int What { get; set; }
		public int Arg1 { get; set; }
		public int Arg2 { get; set; }
		public Java.Lang.Object Obj { get; set; }
		public Handler Target { get; set; }
		internal long When { get; set; }

		public static Message Obtain(Handler h) { return new Message { Target = h }; }
		public static Message Obtain(Handler h, int what, Java.Lang.Object obj) { return new Message { Target = h, What = what, Obj = obj }; }

		public void SendToTarget() { Target.SendMessage(this); }
	}

	public sealed class Bundle : Java.Lang.Object
	{
	}

	public enum BuildVersionCodes
	{
		Tiramisu = 33,
	}

	public static class Build
	{
		public static class VERSION
		{
			// The device's API level.
			public static BuildVersionCodes SdkInt { get; } = BuildVersionCodes.Tiramisu;
		}
	}
}
