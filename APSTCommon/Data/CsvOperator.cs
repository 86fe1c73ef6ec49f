using System.Collections;
using System.Text;

namespace APSTCommon.Data
{
	/// <summary>
	/// The lines of the project's CSV files.
	/// </summary>
	public class CsvOperator
	{
		/// <summary>
		/// The fields of a line: a field in double quotes may hold commas, and "" in it is one quote.
		/// </summary>
		public static string[] LineSplit(string line)
		{
			ArrayList fields = new ArrayList();
			StringBuilder field = new StringBuilder();
			bool quoted = false;
			for (int i = 0; i < line.Length; i++)
			{
				char c = line[i];
				if (quoted && c == '"' && i + 1 < line.Length && line[i + 1] == '"')
				{
					field.Append(c);
					i++;
				}
				else if (c == '"')
				{
					quoted = !quoted;
				}
				else if (c == ',' && !quoted)
				{
					fields.Add(field.ToString());
					field.Length = 0;
				}
				else
				{
					field.Append(c);
				}
			}
			fields.Add(field.ToString());
			return (string[])fields.ToArray(typeof(string));
		}
	}
}
