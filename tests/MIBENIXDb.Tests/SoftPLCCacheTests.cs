/*
 * Checks SoftPLCCache's list of driver ext files and its CRC32. It also checks that undo and redo
 * of a driver row register and remove the row's file.
 */
using System.Text;
using APSTCommon.Class;
using MIBENIXDb.UnManaged;
using Xunit;

namespace MIBENIXDb.Tests
{
	public class SoftPLCCacheTests
	{
		private static bool Exists(int id)
		{
			return SoftPLCCache.IsExistConnectDriverExtFile(id) != 0;
		}

		/// <summary>
		/// Expects return code 0 and reads the image as UTF-16 text, which the test expects to
		/// match the registered string.
		/// </summary>
		private static string Image(int id)
		{
			byte[] image;
			Assert.Equal(0, SoftPLCCache.GetConnectDriverExtFileImage(id, out image));
			return Encoding.Unicode.GetString(image);
		}

		[Fact]
		public void ExtFilesAreRegisteredReadAndRemovedAndBuffersGetTheirCRC32()
		{
			int id = SoftPLCCache.RegistConnectDriverExtFileW("driver settings");
			int other = SoftPLCCache.RegistConnectDriverExtFileW("other");
			Assert.NotEqual(SoftPLCCache.EXTFILE_LIST_INVALID_ID, id);
			Assert.NotEqual(id, other);
			Assert.True(Exists(id));
			Assert.Equal("driver settings", Image(id));

			Assert.Equal(0, SoftPLCCache.RemoveConnectDriverExtFile(id));
			Assert.False(Exists(id));
			Assert.True(Exists(other));
			SoftPLCCache.RemoveAllConnectDriverExtFile();
			Assert.False(Exists(other));

			// Offset 2 and count 9 skip the leading xx, so both calls checksum the same nine bytes
			// and must agree.
			byte[] data = Encoding.ASCII.GetBytes("xx123456789");
			Assert.Equal(0xCBF43926u, SoftPLCCache.CalculateCRC32(data, 2, 9));
			Assert.Equal(0xCBF43926u, SoftPLCCache.CalculateCRC32(Encoding.ASCII.GetBytes("123456789")));
		}

		[Fact]
		public void UndoAndRedoOfADriverRowRegisterAndRemoveItsExtFile()
		{
			MIBENIXTables t = Project.New();
			int id = SoftPLCCache.RegistConnectDriverExtFileW("IMG");
			// Column 11 holds the ext-file id. Undoing the delete registers the image again, so
			// the id is read back from the restored row, and Redo removes the file.
			Project.Put(t.ConnectDriver, 1, 1, "drv", null, null, null, null, null, null, null, "IMG", id);

			t.ConnectDriver.Rows[0].Delete();
			t.Undo();
			int restored = (int)t.ConnectDriver.Rows[0][11];
			Assert.True(Exists(restored));
			Assert.Equal("IMG", Image(restored));

			t.Redo();
			Assert.Empty(t.ConnectDriver.Rows);
			Assert.False(Exists(restored));
		}
	}
}
