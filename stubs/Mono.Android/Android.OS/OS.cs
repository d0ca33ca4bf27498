// Stand-in for the Android platform (Mono.Android): Android.OS. Handlers queue their messages on a Looper;
// the host drives the main looper (Looper.MainLooper) in one of three ways:
//   Looper.Loop()          blocks on the calling thread and runs each message when its due time comes
//                          (real waiting), until Looper.MainLooper.Quit() is called;
//   looper.RunPending()    one pass: runs, in due-time order, the messages already due when it is called,
//                          and returns how many ran (messages they send are left for the next pass);
//   looper.RunAll(max)     runs every queued message in due-time order WITHOUT waiting: a delayed message
//                          simply runs once all messages due before it have run; it returns when the queue
//                          is empty (or after max messages, for a handler that keeps reposting itself).
// Due times are on SystemClock.UptimeMillis (a monotonic millisecond clock). Messages with equal due times
// run in the order they were sent. There is one looper, the main one: MyLooper() gives it too.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Threading;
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
		bool quitting;

		Looper() { }

		public static Looper MainLooper { get { return main; } }

		public static Looper MyLooper() { return main; }

		// Runs the main looper on the calling thread until Quit.
		public static void Loop()
		{
			Looper looper = main;
			while (true)
			{
				Message next;
				lock (looper.queue)
				{
					while (true)
					{
						if (looper.quitting) { looper.quitting = false; return; }
						if (looper.queue.Count > 0)
						{
							long wait = looper.queue[0].When - SystemClock.UptimeMillis();
							if (wait <= 0) break;
							Monitor.Wait(looper.queue, (int)Math.Min(wait, int.MaxValue));
						}
						else
							Monitor.Wait(looper.queue);
					}
					next = looper.queue[0];
					looper.queue.RemoveAt(0);
				}
				next.Target.DispatchMessage(next);
			}
		}

		public void Quit()
		{
			lock (queue) { quitting = true; Monitor.PulseAll(queue); }
		}

		public int RunPending()
		{
			long now = SystemClock.UptimeMillis();
			var due = new List<Message>();
			lock (queue)
			{
				while (queue.Count > 0 && queue[0].When <= now) { due.Add(queue[0]); queue.RemoveAt(0); }
			}
			foreach (Message message in due)
				message.Target.DispatchMessage(message);
			return due.Count;
		}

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
				Monitor.PulseAll(queue);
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

		public Handler() : this(Looper.MyLooper(), null) { }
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
		public Bundle() { }
	}

	public enum BuildVersionCodes
	{
		Base = 1,
		Kitkat = 19,
		Lollipop = 21,
		M = 23,
		N = 24,
		O = 26,
		P = 28,
		Q = 29,
		R = 30,
		S = 31,
		Tiramisu = 33,
	}

	public class Build : Java.Lang.Object
	{
		public class VERSION : Java.Lang.Object
		{
			// The device's API level; the host may set it.
			public static BuildVersionCodes SdkInt { get; set; } = BuildVersionCodes.Tiramisu;
		}
	}
}
