using System;
using APSTCommon.Class;
using APSTCommon.Data;
using APSTEnv;

namespace APSTCommon.Info.GlobalDefinition
{
	/// <summary>
	/// Makes the values of a global definition (T_GlobalDefinition.Import: NamedID, Name, Value at 1
	/// to 3) of an export line.
	/// </summary>
	public class GlobalDefinitionReproduction
	{
		private string[] m_Fields = null;

		/// <summary>
		/// Takes the fields of the line; false when it has too few.
		/// </summary>
		public bool Initialize(string line)
		{
			m_Fields = CsvOperator.LineSplit(line);
			return m_Fields.Length >= 4;
		}

		public bool Reproduction(int line_number, ref object[] values)
		{
			int named_id;
			if (!int.TryParse(m_Fields[1], out named_id))
			{
				MessageManager.WarningMessage(MMK.IMPORT, MMK.IMPORT_ERROR, StringManager.GetString(SMK.GLOBALDEFINITION), StringManager.GetString(SMK.ERROR_LINE, line_number));
				return false;
			}
			values[1] = named_id;
			values[2] = m_Fields[2];
			values[3] = m_Fields[3];
			return true;
		}
	}
}
