using System;
using System.Data;
using System.IO;
using System.Reflection;
using MIBENIXDb.DBIO;
using MIBENIXDb.Exceptions;
using MIBENIXDb.Table;

namespace MIBENIXDb
{
	/// <summary>
	/// Fills a project object from a project file and writes it back. The project file holds the
	/// project's DataSet as XML with its schema: the Jet file behind OLE DB (DBIO.DBCommonUtil)
	/// cannot be read or written on this platform.
	/// </summary>
	public class MIBENIXFactory
	{
		/// <summary>
		/// Results of a save.
		/// </summary>
		public enum SAVE_RTN
		{
			SUCCEEDED = 0,
			WARNING_FILE_IS_NAMED_AS_BACKUP = 1,
		}

		/// <summary>
		/// Reads a project file into the tables of a project object that holds none yet, and sets
		/// up the relations and the change events.
		/// </summary>
		public static void Load(MIBENIX_API mibenix, string file_path)
		{
			DataSet file_data = new DataSet();
			try
			{
				file_data.ReadXml(file_path, XmlReadMode.ReadSchema);
			}
			catch (FileNotFoundException e)
			{
				throw new NPJDBFileNotFoundException("", e);
			}
			catch (DirectoryNotFoundException e)
			{
				throw new NPJDBFileNotFoundException("", e);
			}
			catch (UnauthorizedAccessException e)
			{
				throw new NPJDBAccessDeniedException("", e);
			}
			catch (IOException e)
			{
				NPJDBException.IOExceptionToNPJDBException(e);
			}
			catch (Exception e)
			{
				throw new NPJDBInvalidDataException("", e);
			}

			DataSet data_set = mibenix.GetDataSet();
			foreach (string table_name in MIBENIX_Tables.table_names)
			{
				DataTable file_table = file_data.Tables[table_name];
				if (file_table == null)
				{
					throw new NPJDBInvalidTableException("The project file has no table " + table_name + ".");
				}

				FieldInfo fi = typeof(MIBENIX_API).GetField("m_" + table_name, BindingFlags.NonPublic | BindingFlags.Instance);
				MIBENIX_DataTable data_table = (MIBENIX_DataTable)fi.GetValue(mibenix);
				try
				{
					data_table.Merge(file_table, false, MissingSchemaAction.AddWithKey);
				}
				catch (DataException e)
				{
					throw new NPJDBInvalidDataException("", e);
				}
				data_set.Tables.Add(data_table);
			}

			mibenix.RelationSetup();
			mibenix.EventSetup();
			mibenix.AcceptChanges();
		}

		/// <summary>
		/// Writes the project object to a project file, through a temporary file when the file
		/// exists already (DataSetWriter.PrepareSaveAs/PostSaveAs).
		/// </summary>
		public static SAVE_RTN Write(MIBENIX_API mibenix, string file_path)
		{
			string temp_file_path = "";
			DataSetWriter.PrepareSaveAs(file_path, ref temp_file_path);
			try
			{
				mibenix.GetDataSet().WriteXml(temp_file_path, XmlWriteMode.WriteSchema);
			}
			catch (UnauthorizedAccessException e)
			{
				throw new NPJDBAccessDeniedException("", e);
			}
			catch (IOException e)
			{
				NPJDBException.IOExceptionToNPJDBException(e);
			}
			catch (Exception e)
			{
				throw new NPJDBException("", e);
			}
			DataSetWriter.PostSaveAs(file_path, temp_file_path);
			return SAVE_RTN.SUCCEEDED;
		}
	}
}
