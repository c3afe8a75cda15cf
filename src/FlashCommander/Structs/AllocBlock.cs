/*
 * Decodes and re-encodes a 14-byte big-endian block header: magic, checksum, next-block link,
 * parent file id and limit. The constructor copies the header out of a buffer at an offset and
 * decodes it for the host's byte order; ToByteArray writes the fields back in that order through
 * Utils conversions.
 */
using System;

namespace FlashCommander.Structs
{
    class AllocBlock
    {
        public UInt16 magic;
        public UInt16 chksum;
        public UInt32 nextblock;
        public UInt32 parentFileId;
        public UInt16 limit;

        private const int ALLOC_BLOCK_SIZE = 14;
        public AllocBlock(byte[] buffer, uint offset)
        {
            // The copy keeps the caller's buffer untouched by the in-place reverse below;
            // Array.Copy throws if fewer than 14 bytes follow offset.
            byte[] data = new byte[ALLOC_BLOCK_SIZE];
            Array.Copy(buffer, offset, data, 0, ALLOC_BLOCK_SIZE);
            if (BitConverter.IsLittleEndian == true)
            {
                // Reversing makes each field little-endian but mirrors the layout, so a field at
                // offset i of length n is read at 14 - i - n: magic (0, 2) at 12, limit (12, 2) at
                // 0.
                Array.Reverse(data);
                magic = BitConverter.ToUInt16(data, 12);
                chksum = BitConverter.ToUInt16(data, 10);
                nextblock = BitConverter.ToUInt32(data, 6);
                parentFileId = BitConverter.ToUInt32(data, 2);
                limit = BitConverter.ToUInt16(data, 0);
            }
            else
            {
                magic = BitConverter.ToUInt16(data, 0);
                chksum = BitConverter.ToUInt16(data, 2);
                nextblock = BitConverter.ToUInt32(data, 4);
                parentFileId = BitConverter.ToUInt32(data, 8);
                limit = BitConverter.ToUInt16(data, 12);
            }
        }

        public byte[] ToByteArray()
        {
            byte[] buffer = new byte[ALLOC_BLOCK_SIZE];
            Array.Copy(Utils.UInt16ToByteArray(magic), 0, buffer, 0, 2);
            Array.Copy(Utils.UInt16ToByteArray(chksum), 0, buffer, 2, 2);
            Array.Copy(Utils.UInt32ToByteArray(nextblock), 0, buffer, 4, 4);
            Array.Copy(Utils.UInt32ToByteArray(parentFileId), 0, buffer, 8, 4);
            Array.Copy(Utils.UInt16ToByteArray(limit), 0, buffer, 12, 2);

            return buffer;
        }
    }
}
