// Stand-in for the device server's client API: the device cache. A started cache reads its entered devices
// on a background thread at its cycle (0 = without pause); when a value changes, its update counter rises
// and its notification message is posted to the given window (once, until PS_AcceptNextNotifyFromCache).
// Mono has no user32 PostMessage: the message goes through Mono's own Windows Forms message queue.
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Threading;

namespace ProEasyDotNet
{
	public static partial class ProEasy
	{
		class Notify
		{
			public IntPtr Window, WParam, LParam;
			public int Message;
			public bool Armed = true;
			public int Posted;
		}

		class Cache
		{
			public int Cycle;
			public List<KeyValuePair<Location, int>> Records = new List<KeyValuePair<Location, int>>();
			public int Counter;
			public Thread Poller;
			public volatile bool Running;
			public Dictionary<IntPtr, Notify> Notifies = new Dictionary<IntPtr, Notify>();
		}

		static readonly Dictionary<string, Cache> caches = new Dictionary<string, Cache>();
		static int lastNotify;

		static Cache FindCache(string name)
		{
			Cache cache;
			lock (caches)
				return name != null && caches.TryGetValue(name, out cache) ? cache : null;
		}

		public static int PS_CreateCache(string cacheName, int pollingCycle)
		{
			lock (caches)
			{
				if (cacheName == null || pollingCycle < 0 || caches.ContainsKey(cacheName))
					return ErrCache;
				caches.Add(cacheName, new Cache { Cycle = pollingCycle });
				return 0;
			}
		}

		// type 2: 16-bit words, count of them.
		public static int PS_EntryCacheRecord(string cacheName, string node, string device, short type, short count)
		{
			Cache cache = FindCache(cacheName);
			if (cache == null)
				return ErrCache;
			if (type != 2)
				return ErrData;
			Location at;
			int error = Check(node, device, count, Words(count, 1), out at);
			if (error == 0)
				lock (cache)
					cache.Records.Add(new KeyValuePair<Location, int>(at, count));
			return error;
		}

		public static int PS_StartCache(string cacheName)
		{
			Cache cache = FindCache(cacheName);
			if (cache == null)
				return ErrCache;
			lock (cache)
				if (!cache.Running)
				{
					cache.Running = true;
					cache.Poller = new Thread(() => Poll(cache)) { IsBackground = true, Name = "cache " + cacheName };
					cache.Poller.Start();
				}
			return 0;
		}

		static void Poll(Cache cache)
		{
			ushort[][] last = null;
			while (cache.Running)
			{
				List<KeyValuePair<Location, int>> records;
				lock (cache)
					records = new List<KeyValuePair<Location, int>>(cache.Records);
				var values = new ushort[records.Count][];
				for (int i = 0; i < records.Count; i++)
				{
					ushort[] read = null;
					if (Reach(records[i].Key, () => read = ReadWords(records[i].Key, records[i].Value)) == 0)
						values[i] = read;
				}
				lock (cache)
				{
					if (last == null || Changed(last, values))
						cache.Counter++;
					last = values;
					foreach (Notify notify in cache.Notifies.Values)
						if (notify.Armed && notify.Posted != cache.Counter && Post(notify))
						{
							notify.Armed = false;
							notify.Posted = cache.Counter;
						}
				}
				Thread.Sleep(Math.Max(cache.Cycle, 1));
			}
		}

		static bool Changed(ushort[][] last, ushort[][] values)
		{
			for (int i = 0; i < values.Length; i++)
				if ((last[i] == null) != (values[i] == null) || values[i] != null && !System.Linq.Enumerable.SequenceEqual(last[i], values[i]))
					return true;
			return last.Length != values.Length;
		}

		// PostMessage of Mono's Windows Forms (internal XplatUI.PostMessage(IntPtr, Msg, IntPtr, IntPtr)).
		static bool Post(Notify notify)
		{
			Type xplatUI = Type.GetType("System.Windows.Forms.XplatUI, System.Windows.Forms, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089");
			Type msg = Type.GetType("System.Windows.Forms.Msg, System.Windows.Forms, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089");
			MethodInfo post = xplatUI == null || msg == null ? null : xplatUI.GetMethod("PostMessage", BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic,
				null, new[] { typeof(IntPtr), msg, typeof(IntPtr), typeof(IntPtr) }, null);
			try
			{
				return post != null && (bool)post.Invoke(null, new object[] { notify.Window, Enum.ToObject(msg, notify.Message), notify.WParam, notify.LParam });
			}
			catch (TargetInvocationException)
			{
				return false;
			}
		}

		public static int PS_StopCache(string cacheName)
		{
			Cache cache = FindCache(cacheName);
			if (cache == null)
				return ErrCache;
			cache.Running = false;
			Thread poller = cache.Poller;
			if (poller != null && poller != Thread.CurrentThread)
				poller.Join();
			return 0;
		}

		public static int PS_DestroyCache(string cacheName)
		{
			int error = PS_StopCache(cacheName);
			lock (caches)
				caches.Remove(cacheName ?? "");
			return error;
		}

		public static int PS_GetUpdateCounter(string cacheName, ref int counter)
		{
			Cache cache = FindCache(cacheName);
			if (cache == null)
				return ErrCache;
			lock (cache)
				counter = cache.Counter;
			return 0;
		}

		public static int PS_SetNotifyFromCache(string cacheName, IntPtr window, int message, IntPtr wParam, IntPtr lParam, ref IntPtr notifyId)
		{
			Cache cache = FindCache(cacheName);
			if (cache == null)
				return ErrCache;
			lock (cache)
			{
				notifyId = new IntPtr(Interlocked.Increment(ref lastNotify));
				cache.Notifies.Add(notifyId, new Notify { Window = window, Message = message, WParam = wParam, LParam = lParam });
			}
			return 0;
		}

		static int WithNotify(IntPtr notifyId, Action<Cache, Notify> action)
		{
			lock (caches)
				foreach (Cache cache in caches.Values)
					lock (cache)
					{
						Notify notify;
						if (cache.Notifies.TryGetValue(notifyId, out notify))
						{
							action(cache, notify);
							return 0;
						}
					}
			return ErrCache;
		}

		public static int PS_AcceptNextNotifyFromCache(IntPtr notifyId)
		{
			return WithNotify(notifyId, (cache, notify) => notify.Armed = true);
		}

		public static int PS_KillNotifyFromCache(IntPtr notifyId)
		{
			return WithNotify(notifyId, (cache, notify) => cache.Notifies.Remove(notifyId));
		}
	}
}
