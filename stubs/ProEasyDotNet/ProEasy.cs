// Stand-in for the device server's client API (ProEasyDotNet.ProEasy) and for the server behind it, which
// can't be had here. It keeps only the members the samples call and does the work itself:
// - the nodes and symbols come from a network project (stubs/NetworkProject); it starts with Default.npx
//   beside this assembly, EasyLoadNetworkProject loads another;
// - device memory is word-addressed per node and device name, kept in one file per node and device under
//   <temp>/ProEasyStandIn/<node>/<device> (two bytes a word, 0 where nothing was written), so that a write
//   from one program is seen by every other program on this machine;
// - a request is refused before any node is reached when its node is empty or not in the project, its device
//   address empty or malformed, or its count out of range; a node without a machine does not answer (an
//   access error, at ExecuteQueuingAccess for a queued request).
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;
using StandIn.NetworkProject;

namespace ProEasyDotNet
{
	public static partial class ProEasy
	{
		// A value handed in or out of the variant calls: a typed array, or for a symbol the flat object[].
		public class EasyObject
		{
			object value;

			public void SetObject(object value)
			{
				this.value = value;
			}

			public Array GetArray()
			{
				return value as Array;
			}
		}

		const int ErrNode = 1, ErrDevice = 2, ErrCount = 3, ErrNoAnswer = 4, ErrSymbol = 5, ErrData = 6,
			ErrQueue = 7, ErrProject = 8, ErrHandle = 9, ErrCache = 10, ErrMemory = 11;

		static readonly string[] Messages =
		{
			"Success.",
			"The node name is empty or not in the network project.",
			"The device address is empty or malformed.",
			"The count is out of range or does not fit the buffer.",
			"The node does not answer: it has no machine.",
			"The symbol is not defined on this node.",
			"The data does not fit the symbol or the variant type.",
			"No queued access is open, or the queue has no request at that index.",
			"The network project file can't be read.",
			"The handle is not valid.",
			"The cache does not exist, or already exists.",
			"The device memory can't be read or written."
		};

		// One request reads or writes at most this many elements (014: "Size 1021").
		const int MaxCount = 1021;

		static readonly object sync = new object();
		static Project project = LoadDefault();

		// Default.npx beside this assembly where it was built to (CodeBase: a host may run a shadow copy of it).
		static Project LoadDefault()
		{
			string path = Path.Combine(Path.GetDirectoryName(new Uri(typeof(ProEasy).Assembly.CodeBase).LocalPath), "Default.npx");
			return File.Exists(path) ? Project.Load(path) : new Project();
		}

		/// <summary>
		/// EasyInit does nothing in this stub and always returns 0; the real library uses this call
		/// to set itself up before any other call is made, so nothing here checks that it was
		/// called first.
		/// </summary>
		public static int EasyInit()
		{
			return 0;
		}

		public static int EasySetWaitType(int waitType)
		{
			return 0;
		}

		public static int EasyLoadNetworkProject(string path)
		{
			try
			{
				Project loaded = Project.Load(path);
				lock (sync)
					project = loaded;
				return 0;
			}
			catch (Exception e) when (e is IOException || e is FormatException || e is ArgumentException || e is UnauthorizedAccessException)
			{
				return ErrProject;
			}
		}

		public static int EasyLoadErrorMessageEx(int errorCode, ref string message)
		{
			return EasyLoadErrorMessage(errorCode, ref message) ? 0 : ErrData;
		}

		public static bool EasyLoadErrorMessage(int errorCode, ref string message)
		{
			bool known = errorCode >= 0 && errorCode < Messages.Length;
			message = known ? Messages[errorCode] : "Unknown error code " + errorCode + ".";
			return known;
		}

		// ---- device addresses and device memory ----

		class Location
		{
			public string Node, Device;
			public int Word, Bit;

			public Location At(int words)
			{
				return new Location { Node = Node, Device = Device, Word = Word + words, Bit = Bit };
			}
		}

		static readonly Regex AddressPattern = new Regex(@"^([A-Za-z]+)([0-9]{1,5})(?:\.([0-9]{1,2}))?$");

		static Location ParseAddress(string node, string address)
		{
			Match match = AddressPattern.Match(address ?? "");
			if (!match.Success)
				return null;
			var at = new Location
			{
				Node = node.ToUpperInvariant(),
				Device = match.Groups[1].Value.ToUpperInvariant(),
				Word = int.Parse(match.Groups[2].Value),
				Bit = match.Groups[3].Success ? int.Parse(match.Groups[3].Value) : 0
			};
			return at.Word <= 0xFFFF && at.Bit < 16 ? at : null;
		}

		static Node FindNode(string name)
		{
			lock (sync)
				return string.IsNullOrEmpty(name) ? null : project.FindNode(name);
		}

		// Checks a request before it goes to a node; words: the words it spans from its first word.
		static int Check(string node, string device, int count, Func<Location, int> words, out Location at)
		{
			at = null;
			if (FindNode(node) == null)
				return ErrNode;
			at = ParseAddress(node, device);
			if (at == null)
				return ErrDevice;
			if (count < 1 || count > MaxCount || at.Word + words(at) > 0x10000)
				return ErrCount;
			return 0;
		}

		static string MemoryPath(Location at)
		{
			return Path.Combine(Path.Combine(Path.Combine(Path.GetTempPath(), "ProEasyStandIn"), at.Node), at.Device);
		}

		static ushort[] ReadWords(Location at, int words)
		{
			var bytes = new byte[words * 2];
			string path = MemoryPath(at);
			lock (sync)
				if (File.Exists(path))
					using (var file = new FileStream(path, FileMode.Open, FileAccess.Read, FileShare.ReadWrite | FileShare.Delete))
					{
						file.Position = at.Word * 2L;
						for (int read = 0, n; read < bytes.Length && (n = file.Read(bytes, read, bytes.Length - read)) > 0; read += n) { }
					}
			var data = new ushort[words];
			Buffer.BlockCopy(bytes, 0, data, 0, bytes.Length);
			return data;
		}

		static void WriteWords(Location at, ushort[] data)
		{
			var bytes = new byte[data.Length * 2];
			Buffer.BlockCopy(data, 0, bytes, 0, bytes.Length);
			string path = MemoryPath(at);
			lock (sync)
			{
				Directory.CreateDirectory(Path.GetDirectoryName(path));
				using (var file = new FileStream(path, FileMode.OpenOrCreate, FileAccess.Write, FileShare.ReadWrite | FileShare.Delete))
				{
					file.Position = at.Word * 2L;
					file.Write(bytes, 0, bytes.Length);
				}
			}
		}

		static bool[] ReadBits(Location at, int count)
		{
			ushort[] words = ReadWords(at, (at.Bit + count + 15) / 16);
			var bits = new bool[count];
			for (int i = 0; i < count; i++)
				bits[i] = (words[(at.Bit + i) / 16] & (1 << ((at.Bit + i) % 16))) != 0;
			return bits;
		}

		static void WriteBits(Location at, bool[] bits)
		{
			lock (sync)
			{
				ushort[] words = ReadWords(at, (at.Bit + bits.Length + 15) / 16);
				for (int i = 0; i < bits.Length; i++)
				{
					int mask = 1 << ((at.Bit + i) % 16);
					words[(at.Bit + i) / 16] = (ushort)(bits[i] ? words[(at.Bit + i) / 16] | mask : words[(at.Bit + i) / 16] & ~mask);
				}
				WriteWords(at, words);
			}
		}

		static T[] ReadValues<T>(Location at, int count, int wordsEach)
		{
			ushort[] words = ReadWords(at, count * wordsEach);
			var values = new T[count];
			Buffer.BlockCopy(words, 0, values, 0, words.Length * 2);
			return values;
		}

		static void WriteValues<T>(Location at, T[] values, int wordsEach)
		{
			var words = new ushort[values.Length * wordsEach];
			Buffer.BlockCopy(values, 0, words, 0, words.Length * 2);
			WriteWords(at, words);
		}

		// Two characters a word, the first in the low byte; the text ends at the first NUL.
		static string ReadText(Location at, int count)
		{
			ushort[] words = ReadWords(at, (count + 1) / 2);
			var text = new StringBuilder(count);
			for (int i = 0; i < count; i++)
			{
				char c = (char)((words[i / 2] >> (i % 2 * 8)) & 0xFF);
				if (c == '\0')
					break;
				text.Append(c);
			}
			return text.ToString();
		}

		static void WriteText(Location at, string text, int count)
		{
			var words = new ushort[(count + 1) / 2];
			for (int i = 0; i < count && i < text.Length; i++)
				words[i / 2] |= (ushort)((text[i] & 0xFF) << (i % 2 * 8));
			WriteWords(at, words);
		}

		// ---- requests, run at once or queued until ExecuteQueuingAccess ----

		class Queue
		{
			public bool Open;
			public List<Func<int>> Requests = new List<Func<int>>();
			public int[] Results = new int[0];
		}

		static readonly Queue defaultQueue = new Queue();
		static readonly Dictionary<IntPtr, Queue> handles = new Dictionary<IntPtr, Queue>();
		static int lastHandle;

		static Queue QueueOf(IntPtr handle)
		{
			Queue queue;
			lock (handles)
				return handles.TryGetValue(handle, out queue) ? queue : null;
		}

		// Reaches the node and runs the access; a node without a machine does not answer.
		static int Reach(Location at, Action access)
		{
			Node node = FindNode(at.Node);
			if (node == null)
				return ErrNode;
			if (node.Machines.Count == 0)
				return ErrNoAnswer;
			try
			{
				access();
				return 0;
			}
			catch (IOException)
			{
				return ErrMemory;
			}
			catch (UnauthorizedAccessException)
			{
				return ErrMemory;
			}
		}

		static int Request(Queue queue, string node, string device, int count, Func<Location, int> words, Action<Location> access)
		{
			if (queue == null)
				return ErrHandle;
			Location at;
			int error = Check(node, device, count, words, out at);
			if (error != 0)
				return error;
			Func<int> request = () => Reach(at, () => access(at));
			lock (queue)
				if (queue.Open)
				{
					queue.Requests.Add(request);
					return 0;
				}
			return request();
		}

		static int BeginQueuing(Queue queue)
		{
			if (queue == null)
				return ErrHandle;
			lock (queue)
			{
				queue.Open = true;
				queue.Requests.Clear();
			}
			return 0;
		}

		static int ExecuteQueuing(Queue queue)
		{
			if (queue == null)
				return ErrHandle;
			List<Func<int>> requests;
			lock (queue)
			{
				if (!queue.Open)
					return ErrQueue;
				queue.Open = false;
				requests = new List<Func<int>>(queue.Requests);
				queue.Requests.Clear();
			}
			var results = new int[requests.Count];
			int error = 0;
			for (int i = 0; i < requests.Count; i++)
				if ((results[i] = requests[i]()) != 0 && error == 0)
					error = results[i];
			queue.Results = results;
			return error;
		}

		static Func<Location, int> Words(int count, int wordsEach)
		{
			return at => count * wordsEach;
		}

		static Func<Location, int> Bits(int count)
		{
			return at => (at.Bit + count + 15) / 16;
		}

		static int CheckBuffer(Array buffer, int count)
		{
			return buffer.Length < count ? ErrCount : 0;
		}

		static int Read16(Queue queue, string node, string device, ref short[] buffer, short count)
		{
			short[] target = buffer = buffer ?? new short[Math.Max((int)count, 0)];
			return CheckBuffer(target, count) != 0 ? ErrCount
				: Request(queue, node, device, count, Words(count, 1), at => Array.Copy(ReadValues<short>(at, count, 1), target, count));
		}

		static int ReadVariant(Queue queue, string node, string device, ref EasyObject value, short count, short type)
		{
			EasyObject target = value = value ?? new EasyObject();
			if (type != 2)
				return ErrData;
			return Request(queue, node, device, count, Words(count, 1), at => target.SetObject(ReadValues<short>(at, count, 1)));
		}

		public static int ReadDevice16(string node, string device, ref short[] buffer, short count)
		{
			return Read16(defaultQueue, node, device, ref buffer, count);
		}

		public static int ReadDevice32(string node, string device, ref int[] buffer, short count)
		{
			int[] target = buffer = buffer ?? new int[Math.Max((int)count, 0)];
			return CheckBuffer(target, count) != 0 ? ErrCount
				: Request(defaultQueue, node, device, count, Words(count, 2), at => Array.Copy(ReadValues<int>(at, count, 2), target, count));
		}

		public static int WriteDevice16(string node, string device, short[] data, short count)
		{
			if (data == null || data.Length < count)
				return ErrCount;
			var values = new short[Math.Max((int)count, 0)];
			Array.Copy(data, values, values.Length);
			return Request(defaultQueue, node, device, count, Words(count, 1), at => WriteValues(at, values, 1));
		}

		public static int WriteDevice32(string node, string device, int[] data, short count)
		{
			if (data == null || data.Length < count)
				return ErrCount;
			var values = new int[Math.Max((int)count, 0)];
			Array.Copy(data, values, values.Length);
			return Request(defaultQueue, node, device, count, Words(count, 2), at => WriteValues(at, values, 2));
		}

		public static int ReadDeviceVariant(string node, string device, ref EasyObject value, short count, short type)
		{
			return ReadVariant(defaultQueue, node, device, ref value, count, type);
		}

		public static int WriteDeviceVariant(string node, string device, EasyObject value, short count, short type)
		{
			Array data = value == null ? null : value.GetArray();
			if (type != 2 || data == null || data.Length < count)
				return ErrData;
			var values = new short[Math.Max((int)count, 0)];
			try
			{
				for (int i = 0; i < values.Length; i++)
					values[i] = Convert.ToInt16(data.GetValue(i));
			}
			catch (Exception e) when (e is InvalidCastException || e is OverflowException || e is FormatException)
			{
				return ErrData;
			}
			return Request(defaultQueue, node, device, count, Words(count, 1), at => WriteValues(at, values, 1));
		}

		public static int BeginQueuingRead()
		{
			return BeginQueuing(defaultQueue);
		}

		public static int BeginQueuingWrite()
		{
			return BeginQueuing(defaultQueue);
		}

		public static int ExecuteQueuingAccess()
		{
			return ExecuteQueuing(defaultQueue);
		}

		// 0 when the request at that place of the last executed queue succeeded, else its error.
		public static int IsQueuingAccessSucceeded(int index)
		{
			int[] results = defaultQueue.Results;
			return index >= 0 && index < results.Length ? results[index] : ErrQueue;
		}

		// ---- the same per handle: one queue for each, from any thread ----

		public static IntPtr CreateProServerHandle()
		{
			lock (handles)
			{
				var handle = new IntPtr(++lastHandle);
				handles.Add(handle, new Queue());
				return handle;
			}
		}

		public static int DeleteProServerHandle(IntPtr handle)
		{
			lock (handles)
				return handles.Remove(handle) ? 0 : ErrHandle;
		}

		public static int BeginQueuingReadM(IntPtr handle)
		{
			return BeginQueuing(QueueOf(handle));
		}

		public static int ExecuteQueuingAccessM(IntPtr handle)
		{
			return ExecuteQueuing(QueueOf(handle));
		}

		// One short a bit, 0 or 1.
		public static int ReadDeviceBitM(IntPtr handle, string node, string device, ref short[] buffer, short count)
		{
			short[] target = buffer = buffer ?? new short[Math.Max((int)count, 0)];
			return CheckBuffer(target, count) != 0 ? ErrCount
				: Request(QueueOf(handle), node, device, count, Bits(count), at =>
				{
					bool[] bits = ReadBits(at, count);
					for (int i = 0; i < count; i++)
						target[i] = (short)(bits[i] ? 1 : 0);
				});
		}

		public static int ReadDevice16M(IntPtr handle, string node, string device, ref short[] buffer, short count)
		{
			return Read16(QueueOf(handle), node, device, ref buffer, count);
		}

		public static int ReadDevice32M(IntPtr handle, string node, string device, ref int[] buffer, short count)
		{
			int[] target = buffer = buffer ?? new int[Math.Max((int)count, 0)];
			return CheckBuffer(target, count) != 0 ? ErrCount
				: Request(QueueOf(handle), node, device, count, Words(count, 2), at => Array.Copy(ReadValues<int>(at, count, 2), target, count));
		}

		public static int ReadDeviceFloatM(IntPtr handle, string node, string device, ref float[] buffer, short count)
		{
			float[] target = buffer = buffer ?? new float[Math.Max((int)count, 0)];
			return CheckBuffer(target, count) != 0 ? ErrCount
				: Request(QueueOf(handle), node, device, count, Words(count, 2), at => Array.Copy(ReadValues<float>(at, count, 2), target, count));
		}

		public static int ReadDeviceDoubleM(IntPtr handle, string node, string device, ref double[] buffer, short count)
		{
			double[] target = buffer = buffer ?? new double[Math.Max((int)count, 0)];
			return CheckBuffer(target, count) != 0 ? ErrCount
				: Request(QueueOf(handle), node, device, count, Words(count, 4), at => Array.Copy(ReadValues<double>(at, count, 4), target, count));
		}

		// count characters, two a word.
		public static int ReadDeviceStrM(IntPtr handle, string node, string device, ref StringBuilder buffer, short count)
		{
			StringBuilder target = buffer = buffer ?? new StringBuilder(Math.Max((int)count, 0));
			return Request(QueueOf(handle), node, device, count, at => (count + 1) / 2, at =>
			{
				target.Length = 0;
				target.Append(ReadText(at, count));
			});
		}

		public static int ReadDeviceVariantM(IntPtr handle, string node, string device, ref EasyObject value, short count, short type)
		{
			return ReadVariant(QueueOf(handle), node, device, ref value, count, type);
		}
	}
}
