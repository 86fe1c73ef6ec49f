// Stand-in: the network project of the device server (the nodes, machines, symbol sheets and symbols that
// the server loads from a project file), in a plain text format of the stand-ins' own. Shared, as a linked
// source file, by the stand-ins of the server's client APIs (stubs/ProEasyDotNet and the DalmeVik one).
//
// Format (one entry a line; '#' starts a comment; fields are separated by blanks; a field in double quotes
// may hold blanks):
//   project <BuildNumber>
//   node <NodeName> <NodeType>                       NodeType: ProServerEX | AGP | GP | WinGP
//   machine <MachineName> "<protocol driver name>"   belongs to the last node
//   sheet <SheetName> Local|Global                   belongs to the last machine
//   symbol <Name> <DataType> <Count> <DeviceAddress> ["comment"]   belongs to the last sheet
//     member <Name> <DataType> <Count> <DeviceAddress> ["comment"] member of the nearest preceding
//                                                    symbol/member line with less indentation (2 blanks a level)
// A Group symbol or member with Count n is an array of n of its members. To add a field, add a member to the
// class and read it from its position in the line's Fields (an optional one with Field(fields, i)).
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace StandIn.NetworkProject
{
	public enum NodeType { ProServerEX = 0, AGP = 1, GP = 2, WinGP = 3 }

	public enum SheetType { Local, Global }

	public enum DataType
	{
		None = 0, Bit = 1, SignedWord = 2, UnsignedWord = 3, HEXWord = 4, BCDWord = 5, SignedDWord = 6,
		UnsignedDWord = 7, HEXDWord = 8, BCDDWord = 9, Float = 10, Double = 11, String = 12, Group = 0x8000
	}

	public class Project
	{
		public string Path;
		public string BuildNumber = "";
		public List<Node> Nodes = new List<Node>();

		public Node FindNode(string name)
		{
			return Nodes.Find(n => Same(n.Name, name));
		}

		internal static bool Same(string a, string b)
		{
			return string.Equals(a, b, StringComparison.OrdinalIgnoreCase);
		}

		public static Project Load(string path)
		{
			using (var reader = new StreamReader(path, Encoding.UTF8))
			{
				Project project = Parse(reader);
				project.Path = System.IO.Path.GetFullPath(path);
				return project;
			}
		}

		// Throws FormatException (with the line number) on a line it can't read.
		public static Project Parse(TextReader reader)
		{
			var project = new Project();
			Node node = null;
			Machine machine = null;
			Sheet sheet = null;
			var open = new List<KeyValuePair<int, Symbol>>();   // the symbol/member lines a member may belong to
			string line;
			for (int number = 1; (line = reader.ReadLine()) != null; number++)
			{
				List<string> fields = Split(line, number);
				if (fields.Count == 0)
					continue;
				int indent = line.Length - line.TrimStart(' ').Length;
				switch (fields[0])
				{
					case "project":
						project.BuildNumber = Field(fields, 1);
						break;
					case "node":
						node = new Node { Name = Required(fields, 1, number), Type = Parse<NodeType>(Required(fields, 2, number), number) };
						project.Nodes.Add(node);
						machine = null;
						sheet = null;
						break;
					case "machine":
						if (node == null) throw Error(number, "a machine needs a node before it");
						machine = new Machine { Name = Required(fields, 1, number), Driver = Field(fields, 2) };
						node.Machines.Add(machine);
						sheet = null;
						break;
					case "sheet":
						if (machine == null) throw Error(number, "a sheet needs a machine before it");
						sheet = new Sheet { Name = Required(fields, 1, number), Type = Parse<SheetType>(Required(fields, 2, number), number) };
						machine.Sheets.Add(sheet);
						break;
					case "symbol":
						if (sheet == null) throw Error(number, "a symbol needs a sheet before it");
						Symbol symbol = ParseSymbol(fields, number);
						sheet.Symbols.Add(symbol);
						open.Clear();
						open.Add(new KeyValuePair<int, Symbol>(indent, symbol));
						break;
					case "member":
						while (open.Count > 0 && open[open.Count - 1].Key >= indent)
							open.RemoveAt(open.Count - 1);
						if (open.Count == 0) throw Error(number, "a member needs a less indented symbol before it");
						Symbol member = ParseSymbol(fields, number);
						open[open.Count - 1].Value.Members.Add(member);
						open.Add(new KeyValuePair<int, Symbol>(indent, member));
						break;
					default:
						throw Error(number, "unknown entry '" + fields[0] + "'");
				}
			}
			return project;
		}

		static Symbol ParseSymbol(List<string> fields, int number)
		{
			int count;
			if (!int.TryParse(Required(fields, 3, number), out count) || count < 1)
				throw Error(number, "the count must be a number of 1 or more");
			return new Symbol
			{
				Name = Required(fields, 1, number),
				Type = Parse<DataType>(Required(fields, 2, number), number),
				Count = count,
				Address = Required(fields, 4, number),
				Comment = Field(fields, 5)
			};
		}

		// The fields of a line: blank-separated, a double-quoted field may hold blanks, '#' outside quotes ends the line.
		static List<string> Split(string line, int number)
		{
			var fields = new List<string>();
			int i = 0;
			while (true)
			{
				while (i < line.Length && char.IsWhiteSpace(line[i])) i++;
				if (i >= line.Length || line[i] == '#')
					return fields;
				if (line[i] == '"')
				{
					int end = line.IndexOf('"', i + 1);
					if (end < 0) throw Error(number, "a quote is not closed");
					fields.Add(line.Substring(i + 1, end - i - 1));
					i = end + 1;
				}
				else
				{
					int start = i;
					while (i < line.Length && !char.IsWhiteSpace(line[i])) i++;
					fields.Add(line.Substring(start, i - start));
				}
			}
		}

		static string Field(List<string> fields, int index)
		{
			return index < fields.Count ? fields[index] : "";
		}

		static string Required(List<string> fields, int index, int number)
		{
			if (index >= fields.Count) throw Error(number, "'" + fields[0] + "' needs " + index + " fields");
			return fields[index];
		}

		static T Parse<T>(string text, int number) where T : struct
		{
			T value;
			if (!Enum.TryParse(text, false, out value) || !Enum.IsDefined(typeof(T), value))
				throw Error(number, "'" + text + "' is no " + typeof(T).Name);
			return value;
		}

		static FormatException Error(int number, string text)
		{
			return new FormatException("network project line " + number + ": " + text);
		}
	}

	public class Node
	{
		public string Name;
		public NodeType Type;
		public List<Machine> Machines = new List<Machine>();

		// A symbol of any sheet of any machine of this node, or null.
		public Symbol FindSymbol(string name)
		{
			foreach (Machine machine in Machines)
				foreach (Sheet sheet in machine.Sheets)
				{
					Symbol symbol = sheet.Symbols.Find(s => Project.Same(s.Name, name));
					if (symbol != null)
						return symbol;
				}
			return null;
		}
	}

	public class Machine
	{
		public string Name;
		public string Driver;
		public List<Sheet> Sheets = new List<Sheet>();
	}

	public class Sheet
	{
		public string Name;
		public SheetType Type;
		public List<Symbol> Symbols = new List<Symbol>();
	}

	public class Symbol
	{
		public string Name;
		public DataType Type;
		public int Count;
		public string Address;
		public string Comment;
		public List<Symbol> Members = new List<Symbol>();
	}
}
