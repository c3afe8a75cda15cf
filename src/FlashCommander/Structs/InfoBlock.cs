/*
 * Decodes and re-encodes a 12-byte big-endian block header: magic, checksum, next-block link and
 * parent file id. Parsing works like the 14-byte header beside it, but without the trailing limit
 * field, and ToByteArray writes the fields back in order through Utils conversions.
 */
using System;

namespace FlashCommander.Structs
{
    class InfoBlock
    {
        public UInt16 magic;
        public UInt16 chksum;
        public UInt32 nextblock;
        public UInt32 parentFileId;

        private const int INFO_BLOCK_SIZE = 12;
        public InfoBlock(byte[] buffer, uint offset)
        {
            byte[] data = new byte[INFO_BLOCK_SIZE];
            // The private copy protects the caller's buffer from the reverse; a buffer shorter
            // than offset plus 12 makes Array.Copy throw.
            Array.Copy(buffer, offset, data, 0, INFO_BLOCK_SIZE);
            if (BitConverter.IsLittleEndian == true)
            {
                // After the whole-array reverse each field sits at 12 - i - n, so nextblock (4, 4)
                // stays at 4 and parentFileId (8, 4) moves to 0.
                Array.Reverse(data);
                magic = BitConverter.ToUInt16(data, 10);
                chksum = BitConverter.ToUInt16(data, 8);
                nextblock = BitConverter.ToUInt32(data, 4);
                parentFileId = BitConverter.ToUInt32(data, 0);
            }
            else
            {
                magic = BitConverter.ToUInt16(data, 0);
                chksum = BitConverter.ToUInt16(data, 2);
                nextblock = BitConverter.ToUInt32(data, 4);
                parentFileId = BitConverter.ToUInt32(data, 8);
            }
        }

        public byte[] ToByteArray()
        {
            byte[] buffer = new byte[INFO_BLOCK_SIZE];
            Array.Copy(Utils.UInt16ToByteArray(magic), 0, buffer, 0, 2);
            Array.Copy(Utils.UInt16ToByteArray(chksum), 0, buffer, 2, 2);
            Array.Copy(Utils.UInt32ToByteArray(nextblock), 0, buffer, 4, 4);
            Array.Copy(Utils.UInt32ToByteArray(parentFileId), 0, buffer, 8, 4);

            return buffer;
        }
    }
}
