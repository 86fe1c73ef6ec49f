/*
 * Checks the undo history of MIBENIXTables. Each recorded edit is one step that Undo reverts and
 * Redo replays, packs join edits into one step, and edits between SelfOpStart and SelfOpEnd stay
 * out of the history. Project.Node puts its rows in unrecorded, so only each test's own edits can
 * be undone.
 */
using System.Data;
using APSTCommon.Class;
using MIBENIXDb.Exceptions;
using Xunit;

namespace MIBENIXDb.Tests
{
	public class EditRecordTests
	{
		/// <summary>
		/// Reads the My column of each row in row order; the tests expect a deleted row to be gone
		/// from Rows.
		/// </summary>
		private static object[] Values(DataTable table)
		{
			object[] names = new object[table.Rows.Count];
			for (int i = 0; i < names.Length; i++)
			{
				names[i] = table.Rows[i]["My"];
			}
			return names;
		}

		[Fact]
		public void EachKindOfEditIsUndoneAndRedone()
		{
			MIBENIXTables t = Project.New();
			Project.Node(1, "A");
			Project.Node(2, "B");
			Assert.False(t.CanUndo());

			// The add, the change and the delete are three separate steps, so the undos below
			// revert them in reverse order.
			t.NodeProperty.Rows.Add(3, (byte)1, (byte)0, "C", "127.0.0.1", 1, 3);
			t.NodeProperty.Rows[0]["My"] = "A2";
			t.NodeProperty.Rows[1].Delete();
			Assert.Equal(new object[] { "A2", "C" }, Values(t.NodeProperty));

			t.Undo();
			Assert.Equal(new object[] { "A2", "B", "C" }, Values(t.NodeProperty));
			// Undoing the delete brings the row back at its old position, between A2 and C, with
			// its key.
			Assert.Equal(2, t.NodeProperty.Rows[1]["NodeID"]);
			t.Undo();
			Assert.Equal(new object[] { "A", "B", "C" }, Values(t.NodeProperty));
			t.Undo();
			Assert.Equal(new object[] { "A", "B" }, Values(t.NodeProperty));
			Assert.False(t.CanUndo());
			Assert.True(t.CanRedo());

			t.Redo();
			t.Redo();
			t.Redo();
			Assert.Equal(new object[] { "A2", "C" }, Values(t.NodeProperty));
			Assert.False(t.CanRedo());

			// a new edit after an undo drops what could be redone
			t.Undo();
			t.NodeProperty.Rows[0]["My"] = "A3";
			Assert.False(t.CanRedo());
		}

		[Fact]
		public void PacksUndoAsOneStepAndMarksBoundUndoUntilMark()
		{
			MIBENIXTables t = Project.New();
			Project.Node(1, "A");
			Project.Node(2, "B");

			t.PackStart();
			Assert.False(t.PackEnd());			// an empty pack is not kept
			Assert.False(t.CanUndo());

			// Both renames inside one pack form a single step, so one Undo reverts both.
			t.PackStart();
			t.NodeProperty.Rows[0]["My"] = "A2";
			t.NodeProperty.Rows[1]["My"] = "B2";
			Assert.True(t.PackEnd());
			t.Undo();
			Assert.Equal(new object[] { "A", "B" }, Values(t.NodeProperty));
			Assert.False(t.CanUndo());

			// The marked pack is the oldest of three steps; UndoUntilMark reverts the two later
			// edits and then the marked pack, and all of them stay redoable.
			t.PackStartMark("rename");
			t.NodeProperty.Rows[0]["My"] = "A3";
			t.PackEnd();
			t.NodeProperty.Rows[1]["My"] = "B3";
			t.NodeProperty.Rows[1].Delete();
			t.UndoUntilMark("rename");
			Assert.Equal(new object[] { "A", "B" }, Values(t.NodeProperty));
			Assert.False(t.CanUndo());
			Assert.True(t.CanRedo());

			t.NodeProperty.Rows[0]["My"] = "A4";
			// PackClear empties both histories, even with a new edit on top.
			t.PackClear();
			Assert.False(t.CanUndo());
			Assert.False(t.CanRedo());
		}

		[Fact]
		public void EditsBetweenSelfOpStartAndEndAreNotRecorded()
		{
			MIBENIXTables t = Project.New();
			// The rows are changed, but nothing is recorded or counted as an edit; InsertAt 0 puts
			// B first, so row 1 is A.
			t.SelfOpStart();
			t.NodeProperty.Rows.Add(1, (byte)1, (byte)0, "A", "127.0.0.1", 1, 1);
			t.NodeProperty.InsertAt(new object[] { 2, (byte)1, (byte)0, "B", "127.0.0.1", 1, 2 }, 0);
			t.NodeProperty.Rows[1]["My"] = "A2";
			t.SelfOpEnd();

			Assert.Equal(new object[] { "B", "A2" }, Values(t.NodeProperty));
			Assert.False(t.CanUndo());
			Assert.False(t.IsEdit());
		}

		[Fact]
		public void InsertAtPutsTheRowAtThePositionUndoably()
		{
			MIBENIXTables t = Project.New();
			Project.Node(1, "A");
			Project.Node(2, "C");

			// Position 1 puts B between A and C; the insert is recorded like an add and is undone
			// and redone at that place.
			t.NodeProperty.InsertAt(new object[] { 3, (byte)1, (byte)0, "B", "127.0.0.1", 1, 3 }, 1);
			Assert.Equal(new object[] { "A", "B", "C" }, Values(t.NodeProperty));
			Assert.True(t.IsEdit());

			t.Undo();
			Assert.Equal(new object[] { "A", "C" }, Values(t.NodeProperty));
			t.Redo();
			Assert.Equal(new object[] { "A", "B", "C" }, Values(t.NodeProperty));
		}

		[Fact]
		public void TheFirstEditAfterALoadOrSaveRaisesTheRevisionOnce()
		{
			MIBENIXTables t = Project.New();
			Project.Node(1, "A");
			int changed = 0;
			t.BuildNumberChanged += delegate { changed++; };

			// a new project keeps revision 1 through its first edit
			t.NodeProperty.Rows.Add(2, (byte)1, (byte)0, "B", "127.0.0.1", 1, 2);
			Assert.True(t.IsEdit());
			Assert.Equal(1, changed);
			Assert.Equal(1, t.ProjectCommon.Rows[0]["MibenixRevisionNumber"]);

			// SaveOp clears the edit state; the two edits after it raise the revision and the
			// event only once, from 1 to 2.
			t.SaveOp();
			Assert.False(t.IsEdit());
			t.NodeProperty.Rows[0]["My"] = "A2";
			t.NodeProperty.Rows[1].Delete();
			Assert.True(t.IsEdit());
			Assert.Equal(2, changed);
			Assert.Equal(2, t.ProjectCommon.Rows[0]["MibenixRevisionNumber"]);

			// undoing back past the first edit since the save makes the project unedited again
			t.Undo();
			Assert.True(t.IsEdit());
			// This undo reaches the saved state: the event fires a third time and the revision
			// drops back to 1, and Redo raises it to 2 again.
			t.Undo();
			Assert.False(t.IsEdit());
			Assert.Equal(3, changed);
			Assert.Equal(1, t.ProjectCommon.Rows[0]["MibenixRevisionNumber"]);
			t.Redo();
			Assert.True(t.IsEdit());
			Assert.Equal(2, t.ProjectCommon.Rows[0]["MibenixRevisionNumber"]);
		}

		[Fact]
		public void AFailedUndoLeavesLaterEditsRecorded()
		{
			MIBENIXTables t = Project.New();
			// The add is recorded, but the unrecorded Clear removes its row, so undoing the add
			// fails.
			t.NodeProperty.Rows.Add(1, (byte)1, (byte)0, "A", "127.0.0.1", 1, 1);
			t.SelfOpStart();
			t.NodeProperty.Rows.Clear();
			t.SelfOpEnd();

			Assert.Throws<MIBENIXUndoException>(() => t.Undo());

			// Node B is put in unrecorded; the rename after the failure is still recorded, so Undo
			// brings back B.
			Project.Node(2, "B");
			t.NodeProperty.Rows[0]["My"] = "B2";
			t.Undo();
			Assert.Equal("B", t.NodeProperty.Rows[0]["My"]);
		}
	}
}
