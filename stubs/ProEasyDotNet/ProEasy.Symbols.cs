// Stand-in for the device server's client API: symbol (group variable) access. A symbol of the loaded
// network project is read and written as a flat list of its leaf members in declaration order, a group
// array element by element, nested groups inlined; a number or bit member comes as a typed array (WORD types
// short[], DWORD types int[], Float float[], Double double[], Bit bool[]), a String member as a string.
using System;
using System.Collections.Generic;
using StandIn.NetworkProject;

namespace ProEasyDotNet
{
	public static partial class ProEasy
	{
		class Leaf
		{
			public Symbol Symbol;
			public Location At;
		}

		static int WordsOf(Symbol leaf, Location at)
		{
			switch (leaf.Type)
			{
				case DataType.Bit: return (at.Bit + leaf.Count + 15) / 16;
				case DataType.SignedDWord: case DataType.UnsignedDWord: case DataType.HEXDWord: case DataType.BCDDWord:
				case DataType.Float: return leaf.Count * 2;
				case DataType.Double: return leaf.Count * 4;
				case DataType.String: return (leaf.Count + 1) / 2;
				default: return leaf.Count;
			}
		}

		// The words one element of a symbol spans: [first, end).
		static bool Extent(string node, Symbol symbol, out int first, out int end)
		{
			first = int.MaxValue;
			end = 0;
			if (symbol.Type != DataType.Group)
			{
				Location at = ParseAddress(node, symbol.Address);
				if (at == null)
					return false;
				first = at.Word;
				end = first + WordsOf(symbol, at);
				return true;
			}
			foreach (Symbol member in symbol.Members)
			{
				int memberFirst, memberEnd;
				if (!Extent(node, member, out memberFirst, out memberEnd))
					return false;
				first = Math.Min(first, memberFirst);
				end = Math.Max(end, memberFirst + (memberEnd - memberFirst) * member.Count);
			}
			return symbol.Members.Count > 0;
		}

		// Element k of a group lies k times the span of one element after element 0.
		static bool Flatten(string node, Symbol symbol, int offset, List<Leaf> leaves)
		{
			if (symbol.Type != DataType.Group)
			{
				Location at = ParseAddress(node, symbol.Address);
				if (at == null)
					return false;
				leaves.Add(new Leaf { Symbol = symbol, At = at.At(offset) });
				return true;
			}
			int first, end;
			if (!Extent(node, symbol, out first, out end))
				return false;
			for (int k = 0; k < symbol.Count; k++)
				foreach (Symbol member in symbol.Members)
					if (!Flatten(node, member, offset + k * (end - first), leaves))
						return false;
			return true;
		}

		static int FindLeaves(string node, string symbolName, out List<Leaf> leaves)
		{
			leaves = new List<Leaf>();
			Node found = FindNode(node);
			if (found == null)
				return ErrNode;
			Symbol symbol = found.FindSymbol(symbolName ?? "");
			if (symbol == null)
				return ErrSymbol;
			return Flatten(node, symbol, 0, leaves) ? 0 : ErrDevice;
		}

		public static int ReadSymbolVariant(string node, string symbolName, ref EasyObject value)
		{
			List<Leaf> leaves;
			int error = FindLeaves(node, symbolName, out leaves);
			if (error != 0)
				return error;
			var values = new object[leaves.Count];
			error = Reach(leaves[0].At, () =>
			{
				for (int i = 0; i < leaves.Count; i++)
					values[i] = ReadLeaf(leaves[i]);
			});
			if (error == 0)
				(value = value ?? new EasyObject()).SetObject(values);
			return error;
		}

		static object ReadLeaf(Leaf leaf)
		{
			int count = leaf.Symbol.Count;
			switch (leaf.Symbol.Type)
			{
				case DataType.Bit: return ReadBits(leaf.At, count);
				case DataType.SignedDWord: case DataType.UnsignedDWord: case DataType.HEXDWord: case DataType.BCDDWord:
					return ReadValues<int>(leaf.At, count, 2);
				case DataType.Float: return ReadValues<float>(leaf.At, count, 2);
				case DataType.Double: return ReadValues<double>(leaf.At, count, 4);
				case DataType.String: return ReadText(leaf.At, count);
				default: return ReadValues<short>(leaf.At, count, 1);
			}
		}

		// value: one entry a leaf, an array or (for a count of 1) a single value; a string for a String leaf.
		public static int WriteSymbolVariant(string node, string symbolName, EasyObject value)
		{
			List<Leaf> leaves;
			int error = FindLeaves(node, symbolName, out leaves);
			if (error != 0)
				return error;
			Array data = value == null ? null : value.GetArray();
			if (data == null || data.Length != leaves.Count)
				return ErrData;
			var writes = new List<Action>();
			try
			{
				for (int i = 0; i < leaves.Count; i++)
					writes.Add(WriteLeaf(leaves[i], data.GetValue(i)));
			}
			catch (Exception e) when (e is InvalidCastException || e is OverflowException || e is FormatException || e is ArgumentException)
			{
				return ErrData;
			}
			return Reach(leaves[0].At, () => writes.ForEach(write => write()));
		}

		static Action WriteLeaf(Leaf leaf, object item)
		{
			int count = leaf.Symbol.Count;
			if (leaf.Symbol.Type == DataType.String)
			{
				string text = Convert.ToString(item);
				return () => WriteText(leaf.At, text, count);
			}
			Array items = item as Array ?? new[] { item };
			if (items.Length != count)
				throw new ArgumentException("count");
			switch (leaf.Symbol.Type)
			{
				case DataType.Bit:
					bool[] bits = ConvertAll<bool>(items, Convert.ToBoolean);
					return () => WriteBits(leaf.At, bits);
				case DataType.SignedDWord: case DataType.UnsignedDWord: case DataType.HEXDWord: case DataType.BCDDWord:
					int[] dwords = ConvertAll<int>(items, Convert.ToInt32);
					return () => WriteValues(leaf.At, dwords, 2);
				case DataType.Float:
					float[] floats = ConvertAll<float>(items, Convert.ToSingle);
					return () => WriteValues(leaf.At, floats, 2);
				case DataType.Double:
					double[] doubles = ConvertAll<double>(items, Convert.ToDouble);
					return () => WriteValues(leaf.At, doubles, 4);
				default:
					short[] words = ConvertAll<short>(items, Convert.ToInt16);
					return () => WriteValues(leaf.At, words, 1);
			}
		}

		static T[] ConvertAll<T>(Array items, Func<object, T> convert)
		{
			var values = new T[items.Length];
			for (int i = 0; i < values.Length; i++)
				values[i] = convert(items.GetValue(i));
			return values;
		}
	}
}
