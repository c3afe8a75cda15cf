/*
 * Exercises ReadFlash3 directly on the card image at Cards.Device. Each test formats a card of a
 * given number of blocks and loads it with Cards.Read. It then checks block allocation, free
 * space, name rules, checksums, saving and restoring against the bytes on the device. The numbers
 * below follow from what the assertions require: 512-byte blocks, a fresh card with one block
 * fewer free than its size, one block per folder or file entry, and one block per started 498
 * bytes of file data.
 */
using System;
using System.IO;
using System.Linq;
using FlashCommander.Exceptions;
using FlashCommander.Structs;
using Xunit;

namespace FlashCommander.Tests
{
	/// <summary>
	/// The rules of ReadFlash3 that the card jobs rest on.
	/// </summary>
	public class CardEngineTests
	{
		static string LocalFile(Scratch s, int length)
		{
			// Names the file "f" plus its length, so later lines can reach it as s["f600"]. The
			// bytes are i*7 cut to a byte, which gives content that a copy read back can be
			// compared with byte for byte.
			string path = s["f" + length];
			File.WriteAllBytes(path, Enumerable.Range(0, length).Select(i => (byte)(i * 7)).ToArray());
			return path;
		}
		
		[Fact]
		public void IsMifsOnlyForACardHeaderWithARightChecksum()
		{
			// A freshly formatted header passes. Setting byte 100 breaks its checksum and plain
			// text is no card at all. A device path that cannot be opened also gives false rather
			// than an exception.
			Cards.Format(8);
			Assert.True(new ReadFlash3().IsMifs(Cards.Device));
			byte[] image = File.ReadAllBytes(Cards.Device);
			image[100] = 1;
			File.WriteAllBytes(Cards.Device, image);
			Assert.False(new ReadFlash3().IsMifs(Cards.Device));
			File.WriteAllText(Cards.Device, new string('x', 1024));
			Assert.False(new ReadFlash3().IsMifs(Cards.Device));
			Assert.False(new ReadFlash3().IsMifs(@"\\.\Q:"));
		}
		
		[Fact]
		public void AllocationTakesTheFirstFreeBlocksAndDeletionFreesThem()
		{
			// 16 blocks leave 15 free. The folder takes block 1 and the 1000-byte file's entry
			// takes block 2. Its data takes three blocks, 3 to 5, since 1000/498 rounds up to 3.
			// That leaves 10 free with 6 the first. Deleting the file frees blocks 2 to 5 again,
			// and deleting the folder frees block 1.
			Cards.Format(16);
			using (Scratch s = new Scratch()) {
				ReadFlash3 card = Cards.Read();
				Assert.Equal(15, card.GetFreeSpace());
				card.CreateDir("d");
				card.CreateFile(LocalFile(s, 1000), "d/f");
				Assert.Equal(15 - 1 - 1 - 3, card.GetFreeSpace());
				Assert.Equal(6, card.FirstFreeBlock());
				card.DeleteFile("d/f");
				Assert.Equal(2, card.FirstFreeBlock());
				Assert.Equal(14, card.GetFreeSpace());
				card.DeleteFile("d");
				Assert.Equal(1, card.FirstFreeBlock());
				Assert.Empty(card.LsPath(""));
			}
		}
		
		[Fact]
		public void AFullCardRefusesForTheHandleAndKeepsWhatItHas()
		{
			// Four blocks leave 3 free. 3*498 bytes need 1 + 3 = 4 blocks, so the call fails with
			// ParamName "handle" and takes nothing. 2*498 bytes need exactly 3, which fills the
			// card. After that FirstFreeBlock gives -1 and even a folder is refused.
			Cards.Format(4);
			using (Scratch s = new Scratch()) {
				ReadFlash3 card = Cards.Read();
				ArgumentException e = Assert.Throws<ArgumentException>(() => card.CreateFile(LocalFile(s, 3 * 498), "big"));
				Assert.Equal("handle", e.ParamName);
				Assert.Equal(3, card.GetFreeSpace());
				card.CreateFile(LocalFile(s, 2 * 498), "fits");
				Assert.Equal(0, card.GetFreeSpace());
				Assert.Equal(-1, card.FirstFreeBlock());
				Assert.Equal("handle", Assert.Throws<ArgumentException>(() => card.CreateDir("d")).ParamName);
				Assert.Equal(new[] { "fits" }, card.LsPath("").Cast<string>().Select(Utils.InfoStringToName));
			}
		}
		
		[Fact]
		public void NamesOver46CharactersAndTakenNamesAreRefused()
		{
			Cards.Format(8);
			using (Scratch s = new Scratch()) {
				ReadFlash3 card = Cards.Read();
				string name46 = new string('a', 46), name47 = new string('b', 47);
				// CreateDir returns 0 on success and -1 for a name already present. A 47-character
				// name throws with the name as its message, whether it comes through a folder, a
				// file or a rename. The card is left with only the first folder's block used, 7 -
				// 1 = 6.
				Assert.Equal(0, card.CreateDir(name46));
				Assert.Equal(-1, card.CreateDir(name46));
				Assert.Equal(name47, Assert.Throws<FileNameTooLongException>(() => card.CreateDir(name47)).Message);
				Assert.Throws<FileNameTooLongException>(() => card.CreateFile(LocalFile(s, 10), name47));
				Assert.Throws<FileNameTooLongException>(() => card.ChName(name46, name47));
				Assert.True(card.Exists(name46));
				Assert.Equal(6, card.GetFreeSpace());
			}
		}
		
		[Fact]
		public void SavedBlocksCarryTheirChecksumsAndOnlyChangedOnesAreWritten()
		{
			Cards.Format(16);
			using (Scratch s = new Scratch()) {
				ReadFlash3 card = Cards.Read();
				card.CreateFile(LocalFile(s, 600), "a b.txt");
				card.SaveSelectedBlocksTh();
				Assert.False(card.ScopeChanged());
				byte[] image = File.ReadAllBytes(Cards.Device);
				// Every 512-byte block starts with a checksum over its other 508 bytes, checked
				// here on the first three blocks of the image.
				for (int n = 0; n < 3; n++) {
					byte[] rest = image.Skip(n * 512 + 4).Take(508).ToArray();
					Assert.Equal(MifsCRC.MifsGenerateCRC(508, rest), new InfoBlock(image, (uint)n * 512).chksum);
				}
				
				//a block the card did not change is left as the device has it, unless WriteAll
				image[15 * 512] = 0xEE;
				File.WriteAllBytes(Cards.Device, image);
				card.ChName("a b.txt", "c d.txt");
				card.SaveSelectedBlocksTh();
				Assert.Equal(0xEE, File.ReadAllBytes(Cards.Device)[15 * 512]);
				card.ChName("c d.txt", "e.txt");
				card.WriteAll = true;
				card.SaveSelectedBlocksTh();
				Assert.Equal(0, File.ReadAllBytes(Cards.Device)[15 * 512]);
				
				// The reloaded entry splits into type, size, name and the local file's mtime in
				// whole seconds since 1970. Reading into a folder that does not exist returns
				// false.
				ReadFlash3 fresh = Cards.Read();
				string[] entry = ((string)fresh.LsPath("")[0]).Split(' ');
				Assert.Equal(new[] { "-", "600", "e.txt" }, entry.Take(3));
				Assert.Equal((int)(File.GetLastWriteTime(s["f600"]) - new DateTime(1970, 1, 1)).TotalSeconds, int.Parse(entry[3]));
				Assert.True(fresh.ReadFile("e.txt", s["back"]));
				Assert.Equal(File.ReadAllBytes(s["f600"]), File.ReadAllBytes(s["back"]));
				Assert.False(fresh.ReadFile("e.txt", s["missing/back"]));
			}
		}
		
		[Fact]
		public void RestoreAfterASaveWritesTheCopyBack()
		{
			Cards.Format(16);
			using (Scratch s = new Scratch()) {
				ReadFlash3 card = Cards.Read();
				card.CreateFile(LocalFile(s, 100), "f");
				card.SaveSelectedBlocksTh();
				byte[] image = File.ReadAllBytes(Cards.Device);
				// ResetCopyBuf takes the saved state as the copy. Restore after the deletion
				// therefore marks the scope changed, and the next save puts back the earlier image
				// byte for byte.
				card.ResetCopyBuf();
				card.DeleteFile("f");
				card.SaveSelectedBlocksTh();
				card.Restore();
				Assert.True(card.ScopeChanged());
				card.SaveSelectedBlocksTh();
				Assert.Equal(image, File.ReadAllBytes(Cards.Device));
			}
		}
		
		[Fact]
		public void ListsAreEmptyBeforeALoadAndForAMissingFolder()
		{
			Cards.Format(8);
			// A ReadFlash3 that loaded nothing lists nothing and reports 0 blocks free.
			Assert.Empty(new ReadFlash3().LsPath(""));
			Assert.Equal(0, new ReadFlash3().GetFreeSpace());
			ReadFlash3 card = Cards.Read();
			card.CreateDir("d");
			Assert.Empty(card.LsPath("nothing"));
			Assert.Equal(card.LsPath(""), card.LsPath("/"));
			// As asserted, IsEmptyOrFile returns false for a folder with nothing in it and true
			// once the folder holds an entry.
			Assert.False(card.IsEmptyOrFile("d"));
			card.CreateDir("d/e");
			Assert.True(card.IsEmptyOrFile("d"));
			Assert.False(card.IsEmptyOrFile("d/e"));
		}
	}
}
