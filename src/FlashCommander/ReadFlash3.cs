using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using FlashCommander.Exceptions;
using FlashCommander.Structs;

namespace FlashCommander
{
	/// <summary>
	/// The MIFS card engine: Load reads the whole card into memory, every call answers from that
	/// copy, and SaveSelectedBlocksTh writes the changed blocks back to the device.
	/// 
	/// The card is a run of 512-byte blocks, each starting with the InfoBlock header (magic,
	/// chksum, nextblock, parentFileId, big-endian); chksum is MifsCRC over bytes 4..511.
	/// Magic 0x0000 is a free block (all zero). 0x4D49 is the card header in block 0, whose
	/// nextblock is the card's block count; block 0 is also the root folder, id 0.
	/// 0x4449 is a folder entry and 0x4649 a file entry: its id is its block number, nextblock its
	/// first data block (0: none), parentFileId the id of its folder; after the header come the
	/// size (4, bytes), mtime (4, seconds since 1970-01-01 00:00, no zone), the name's length in
	/// bytes (1) and the UTF-8 name, at most 46 characters.
	/// 0x4441 is a data block, read with AllocBlock: nextblock is the file's next data block
	/// (0: last), parentFileId the file's id, limit the data bytes that start at byte 14.
	/// Paths use "/"; "" and "/" are the root.
	/// </summary>
	class ReadFlash3
	{
		public const int BLOCK_SIZE = 512;
		const int DATA_OFFSET = 14;
		const int DATA_SIZE = BLOCK_SIZE - DATA_OFFSET;
		const int NAME_LIMIT = 46;
		const ushort FREE = 0x0000, HEADER = 0x4D49, DIR = 0x4449, FILE = 0x4649, DATA = 0x4441;
		
		byte[] card = new byte[0];			//the card's blocks in memory
		bool[] changed = new bool[0];		//blocks that wait to be written
		byte[] copyBuf;						//the blocks kept by ResetCopyBuf for Restore
		string device;
		readonly object sync = new object();	//guards the blocks against the save thread
		
		public bool Loaded { get; set; }
		
		public bool WriteAll { get; set; }
		
		int Count {
			get { return card.Length / BLOCK_SIZE; }
		}
		
		//block 0 of the device holds the card header with a right checksum
		public bool IsMifs(string device)
		{
			try {
				byte[] block = new byte[BLOCK_SIZE];
				using (FileStream fs = new FileStream(device, FileMode.Open, FileAccess.Read)) {
					if (fs.Read(block, 0, BLOCK_SIZE) < BLOCK_SIZE) {
						return false;
					}
				}
				InfoBlock ib = new InfoBlock(block, 0);
				return ib.magic == HEADER && ib.chksum == Checksum(block, 0);
			}
			catch (Exception) {
				return false;
			}
		}
		
		//reads the whole card into memory
		public void Load(string device)
		{
			using (FileStream fs = new FileStream(device, FileMode.Open, FileAccess.Read)) {
				byte[] header = new byte[BLOCK_SIZE];
				fs.Read(header, 0, BLOCK_SIZE);
				byte[] blocks = new byte[new InfoBlock(header, 0).nextblock * BLOCK_SIZE];
				fs.Seek(0, SeekOrigin.Begin);
				for (int read = 0, n = 1; read < blocks.Length && n > 0; read += n) {
					n = fs.Read(blocks, read, blocks.Length - read);
				}
				lock (sync) {
					card = blocks;
					changed = new bool[Count];
				}
			}
			this.device = device;
			Loaded = true;
		}
		
		public ArrayList LsPath(string path)
		{
			ArrayList list = new ArrayList();
			int id = Loaded ? Find(path) : -1;
			if (id >= 0) {
				foreach (int n in Entries(id)) {
					int o = n * BLOCK_SIZE;
					list.Add((Info(n).magic == DIR ? "d " : "- ") + ReadUInt32(o + 12) + " " + EntryName(n) + " " + ReadUInt32(o + 16));
				}
			}
			return list;
		}
		
		public bool Exists(string path)
		{
			return Find(path) >= 0;
		}
		
		//true only for a folder that holds entries
		public bool IsEmptyOrFile(string path)
		{
			int id = Find(path);
			return id >= 0 && Entries(id).Any();
		}
		
		//-1 when the name is taken in that folder
		public int CreateDir(string path)
		{
			int parent = FindParent(path);
			byte[] body = EntryBody(0, Seconds(DateTime.Now), BaseName(path));
			if (Child(parent, BaseName(path)) >= 0) {
				return -1;
			}
			Put(Allocate(1)[0], DIR, 0, (uint)parent, body);
			return 0;
		}
		
		//copies a local file onto the card: the entry block, then its data blocks in a chain
		public void CreateFile(string localPath, string flashPath)
		{
			int parent = FindParent(flashPath);
			byte[] data = File.ReadAllBytes(localPath);
			byte[] body = EntryBody((uint)data.Length, Seconds(File.GetLastWriteTime(localPath)), BaseName(flashPath));
			int[] blocks = Allocate(1 + (data.Length + DATA_SIZE - 1) / DATA_SIZE);
			
			Put(blocks[0], FILE, NextOf(blocks, 0), (uint)parent, body);
			for (int i = 1; i < blocks.Length; i++) {
				int offset = (i - 1) * DATA_SIZE;
				int limit = Math.Min(DATA_SIZE, data.Length - offset);
				byte[] chunk = new byte[2 + limit];
				Array.Copy(Utils.UInt16ToByteArray((ushort)limit), chunk, 2);
				Array.Copy(data, offset, chunk, 2, limit);
				Put(blocks[i], DATA, NextOf(blocks, i), (uint)blocks[0], chunk);
			}
		}
		
		//writes a card file to a local file; false when the local file can't be written
		public bool ReadFile(string flashPath, string localPath)
		{
			MemoryStream data = new MemoryStream();
			int id = Find(flashPath);
			for (uint n = id > 0 ? Info(id).nextblock : 0; n != 0; ) {
				AllocBlock ab = new AllocBlock(card, n * BLOCK_SIZE);
				data.Write(card, (int)n * BLOCK_SIZE + DATA_OFFSET, ab.limit);
				n = ab.nextblock;
			}
			try {
				File.WriteAllBytes(localPath, data.ToArray());
				return true;
			}
			catch (IOException) {
				return false;
			}
			catch (UnauthorizedAccessException) {
				return false;
			}
		}
		
		//frees the entry block and its data blocks
		public void DeleteFile(string path)
		{
			int id = Find(path);
			if (id <= 0) {
				return;
			}
			for (uint n = Info(id).nextblock; n != 0; ) {
				uint next = Info((int)n).nextblock;
				Put((int)n, FREE, 0, 0, null);
				n = next;
			}
			Put(id, FREE, 0, 0, null);
		}
		
		public void ChName(string oldPath, string newName)
		{
			int id = Find(oldPath);
			int o = id * BLOCK_SIZE;
			InfoBlock ib = Info(id);
			Put(id, ib.magic, ib.nextblock, ib.parentFileId, EntryBody(ReadUInt32(o + 12), ReadUInt32(o + 16), newName));
		}
		
		//the number of free blocks
		public int GetFreeSpace()
		{
			int free = 0;
			for (int n = FreeBlockFrom(0); n >= 0; n = FreeBlockFrom(n + 1)) {
				free++;
			}
			return free;
		}
		
		public int FirstFreeBlock()
		{
			return FreeBlockFrom(0);
		}
		
		//keeps a copy of the blocks for Restore
		public void ResetCopyBuf()
		{
			lock (sync) {
				copyBuf = (byte[])card.Clone();
			}
			WriteAll = false;
		}
		
		//puts back the copy that ResetCopyBuf kept; the blocks it changes wait to be written
		public void Restore()
		{
			lock (sync) {
				for (int i = 0; i < card.Length; i++) {
					if (card[i] != copyBuf[i]) {
						changed[i / BLOCK_SIZE] = true;
					}
				}
				Array.Copy(copyBuf, card, card.Length);
			}
		}
		
		public bool ScopeChanged()
		{
			lock (sync) {
				return Array.IndexOf(changed, true) >= 0;
			}
		}
		
		//writes the changed blocks (every block with WriteAll) to the device
		public void SaveSelectedBlocksTh()
		{
			bool all = WriteAll;
			using (FileStream fs = new FileStream(device, FileMode.Open, FileAccess.Write)) {
				byte[] block = new byte[BLOCK_SIZE];
				for (int n = 0; n < changed.Length; n++) {
					lock (sync) {
						if (!changed[n] && !all) {
							continue;
						}
						Array.Copy(card, n * BLOCK_SIZE, block, 0, BLOCK_SIZE);
						changed[n] = false;
					}
					fs.Seek((long)n * BLOCK_SIZE, SeekOrigin.Begin);
					fs.Write(block, 0, BLOCK_SIZE);
				}
			}
			if (all) {
				WriteAll = false;
			}
		}
		
		InfoBlock Info(int n)
		{
			return new InfoBlock(card, (uint)(n * BLOCK_SIZE));
		}
		
		uint ReadUInt32(int offset)
		{
			return (uint)(card[offset] << 24 | card[offset + 1] << 16 | card[offset + 2] << 8 | card[offset + 3]);
		}
		
		string EntryName(int n)
		{
			int o = n * BLOCK_SIZE + 20;
			return Encoding.UTF8.GetString(card, o + 1, card[o]);
		}
		
		//the entries of a folder, in block order
		IEnumerable<int> Entries(int folder)
		{
			for (int n = 1; n < Count; n++) {
				InfoBlock ib = Info(n);
				if ((ib.magic == DIR || ib.magic == FILE) && ib.parentFileId == folder) {
					yield return n;
				}
			}
		}
		
		int Child(int folder, string name)
		{
			foreach (int n in Entries(folder)) {
				if (EntryName(n) == name) {
					return n;
				}
			}
			return -1;
		}
		
		//the id of the entry at the path: 0 for the root, -1 when there is none
		int Find(string path)
		{
			int id = 0;
			foreach (string name in path.Split(new char[] { '/' }, StringSplitOptions.RemoveEmptyEntries)) {
				id = Child(id, name);
				if (id < 0) {
					break;
				}
			}
			return id;
		}
		
		int FindParent(string path)
		{
			int parent = Find(path.Substring(0, Math.Max(path.LastIndexOf('/'), 0)));
			if (parent < 0) {
				throw new DirectoryNotFoundException(path);
			}
			return parent;
		}
		
		static string BaseName(string path)
		{
			return path.Substring(path.LastIndexOf('/') + 1);
		}
		
		static uint Seconds(DateTime time)
		{
			return (uint)(time - new DateTime(1970, 1, 1)).TotalSeconds;
		}
		
		static uint NextOf(int[] blocks, int i)
		{
			return i + 1 < blocks.Length ? (uint)blocks[i + 1] : 0;
		}
		
		//size, mtime, the name's length and the name, as they follow an entry's header
		static byte[] EntryBody(uint size, uint mtime, string name)
		{
			if (name.Length > NAME_LIMIT) {
				throw new FileNameTooLongException(name);
			}
			byte[] nameBytes = Encoding.UTF8.GetBytes(name);
			byte[] body = new byte[9 + nameBytes.Length];
			Array.Copy(Utils.UInt32ToByteArray(size), 0, body, 0, 4);
			Array.Copy(Utils.UInt32ToByteArray(mtime), 0, body, 4, 4);
			body[8] = (byte)nameBytes.Length;
			Array.Copy(nameBytes, 0, body, 9, nameBytes.Length);
			return body;
		}
		
		static ushort Checksum(byte[] buffer, int offset)
		{
			byte[] data = new byte[BLOCK_SIZE - 4];
			Array.Copy(buffer, offset + 4, data, 0, data.Length);
			return MifsCRC.MifsGenerateCRC(data.Length, data);
		}
		
		int FreeBlockFrom(int n)
		{
			for (; n < Count; n++) {
				if (card[n * BLOCK_SIZE] == 0 && card[n * BLOCK_SIZE + 1] == 0) {
					return n;
				}
			}
			return -1;
		}
		
		//the numbers of count free blocks; a card without them throws for the "handle"
		int[] Allocate(int count)
		{
			if (GetFreeSpace() < count) {
				throw new ArgumentException("Not enough free blocks on the card", "handle");
			}
			int[] blocks = new int[count];
			for (int i = 0, n = -1; i < count; i++) {
				blocks[i] = n = FreeBlockFrom(n + 1);
			}
			return blocks;
		}
		
		//writes a block with its header and checksum (magic FREE: an all-zero block)
		void Put(int n, ushort magic, uint next, uint parent, byte[] body)
		{
			byte[] block = new byte[BLOCK_SIZE];
			if (magic != FREE) {
				InfoBlock ib = new InfoBlock(block, 0);
				ib.magic = magic;
				ib.nextblock = next;
				ib.parentFileId = parent;
				ib.ToByteArray().CopyTo(block, 0);
				body.CopyTo(block, 12);
				Utils.UInt16ToByteArray(Checksum(block, 0)).CopyTo(block, 2);
			}
			lock (sync) {
				Array.Copy(block, 0, card, n * BLOCK_SIZE, BLOCK_SIZE);
				changed[n] = true;
			}
		}
	}
}
