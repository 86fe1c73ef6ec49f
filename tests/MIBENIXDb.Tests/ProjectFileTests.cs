/*
 * Checks how TableManager creates, saves and opens project files, and how file failures map to
 * NPJDB exceptions. The constructor makes a separate folder under the temp path, and Dispose
 * deletes it with its contents; xUnit makes a new instance for every test.
 */
using System;
using System.IO;
using System.Linq;
using APSTCommon.Class;
using APSTEnv;
using MIBENIXDb.Exceptions;
using MIBENIXDb.Util;
using Xunit;

namespace MIBENIXDb.Tests
{
	public class ProjectFileTests : IDisposable
	{
		private readonly string dir = Path.Combine(Path.GetTempPath(), "MIBENIXDb.Tests." + Guid.NewGuid().ToString("N"));

		public ProjectFileTests()
		{
			Directory.CreateDirectory(dir);
		}

		public void Dispose()
		{
			Directory.Delete(dir, true);
		}

		[Fact]
		public void NewProjectStartsFromTheTemplateWithANewIdAtRevisionOne()
		{
			// A new project has a nonzero ProjectID, revision 1, one VersionInfo row, no file path
			// or name, and no history.
			MIBENIXTables t = Project.New();

			Assert.True(TableManager.IsInitialized);
			Assert.NotEqual(0u, (uint)t.ProjectCommon.Rows[0]["ProjectID"]);
			Assert.Equal(1, (int)t.ProjectCommon.Rows[0]["MibenixRevisionNumber"]);
			Assert.Single(t.VersionInfo.Rows);
			Assert.Equal("", t.OpenFilePath());
			Assert.Equal("", t.OpenFileName());
			Assert.False(t.IsEdit());
			Assert.False(t.CanUndo());
		}

		[Fact]
		public void SaveAsThenSaveWriteTheFileThatOpenReadsBack()
		{
			MIBENIXTables t = Project.New();
			uint project_id = (uint)t.ProjectCommon.Rows[0]["ProjectID"];
			t.NodeProperty.Rows.Add(7, (byte)2, (byte)3, "PLC7", "127.0.0.1", 1, 7);
			string path = Path.Combine(dir, "plant.npx");

			// SaveAs returns SAVE_RTN.SUCCEEDED as an int, clears the edit state and makes the
			// path the open file.
			Assert.Equal((int)MIBENIXFactory.SAVE_RTN.SUCCEEDED, t.SaveAs(path));
			Assert.False(t.IsEdit());
			Assert.Equal(path, t.OpenFilePath());
			Assert.Equal("plant.npx", t.OpenFileName());

			// This is the first edit after the save, so it raises the revision; the file that Save
			// writes holds revision 2, as read back below.
			t.NodeProperty.Rows[0]["My"] = "PLC7a";
			Assert.Equal((int)MIBENIXFactory.SAVE_RTN.SUCCEEDED, t.Save());

			// Open puts a new MIBENIXTables into TableManager in place of the old one.
			TableManager.Open(path);
			MIBENIXTables o = TableManager.MIBENIXTables;
			Assert.NotSame(t, o);
			Assert.Equal(path, o.OpenFilePath());
			Assert.Equal(project_id, (uint)o.ProjectCommon.Rows[0]["ProjectID"]);
			Assert.Equal(2, (int)o.ProjectCommon.Rows[0]["MibenixRevisionNumber"]);
			// Take(7) compares only the first seven values, the ones the row was added with.
			Assert.Equal(new object[] { 7, (byte)2, (byte)3, "PLC7a", "127.0.0.1", 1, 7 }, o.NodeProperty.Rows[0].ItemArray.Take(7));
			Assert.False(o.IsEdit());

			// the opened project records edits and keeps its relations
			o.NodeProperty.Rows[0].Delete();
			Assert.Empty(o.NodeProperty.Rows);
			o.Undo();
			Assert.Single(o.NodeProperty.Rows);
		}

		[Fact]
		public void AMissingOrUnreadableFileRaisesItsNPJDBExceptionAndKeepsTheOpenProject()
		{
			MIBENIXTables t = Project.New();
			string garbage = Path.Combine(dir, "garbage.npx");
			File.WriteAllText(garbage, "not a project");
			string no_table = Path.Combine(dir, "notable.npx");
			File.WriteAllText(no_table, "<MIBENIX_DataBase><Other><A>1</A></Other></MIBENIX_DataBase>");

			// Each failure has its own exception: a missing file, content that cannot be read as
			// data, and a file without the expected tables; none of them replaces the open
			// project.
			Assert.Throws<NPJDBFileNotFoundException>(() => TableManager.Open(Path.Combine(dir, "missing.npx")));
			Assert.Throws<NPJDBInvalidDataException>(() => TableManager.Open(garbage));
			Assert.Throws<NPJDBInvalidTableException>(() => TableManager.Open(no_table));
			Assert.Same(t, TableManager.MIBENIXTables);
		}

		[Fact]
		public void FileIOCopyCopiesAndMapsItsFailuresToNPJDBExceptions()
		{
			string src = Path.Combine(dir, "a.npx");
			File.WriteAllText(src, "data");
			FileIO.Copy(src, src + ".bak");
			Assert.Equal("data", File.ReadAllText(src + ".bak"));

			// A missing source maps to NPJDBSourceFileNameException, which carries the matching
			// message key.
			NPJDBException missing = Assert.Throws<NPJDBSourceFileNameException>(() => FileIO.Copy(Path.Combine(dir, "none.npx"), src + ".bak"));
			Assert.Same(MMK.NPJDBSourceFileNameException, missing.MessageManager_Key);

			// copying a file onto itself fails with an IOException (a sharing violation)
			NPJDBException io = Assert.Throws<NPJDBException>(() => FileIO.Copy(src, src));
			Assert.IsType<IOException>(io.InnerException);
			Assert.Same(MMK.NPJDBException, io.MessageManager_Key);
		}
	}
}
