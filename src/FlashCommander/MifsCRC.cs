/*
 * Computes a 16-bit CRC over a byte array with a 16-entry table, handling each byte as two 4-bit
 * steps.
 */
using System.Windows.Forms;
using System.Management;

namespace FlashCommander
{
    class MifsCRC
    {
        /// <summary>
        /// Indexed by a 4-bit value from 0 to 15.
        /// </summary>
        private static ushort[] crc_table =
        {
            0x0000, 0x1021, 0x2042, 0x3063, 0x4084, 0x50a5, 0x60c6, 0x70e7,
            0x8108, 0x9129, 0xa14a, 0xb16b, 0xc18c, 0xd1ad, 0xe1ce, 0xf1ef,
        };

        private static ushort MifsGenerateSeededCRC(ushort crc_accum, int length, byte[] data)
        {
            // The seed is inverted on entry and the result on exit, so with seed 0 the accumulator
            // starts at 0xFFFF.
            crc_accum = (ushort)~crc_accum;
            int cp = 0;
            // length must not exceed data.Length, and a length of 0 returns the seed unchanged.
            while (length != 0)
            {
                int i;
                // The high nibble goes first: the top 4 bits of the accumulator XOR the data
                // nibble pick the table entry. The accumulator then shifts left 4 and XORs in that
                // entry.
                i = ((crc_accum >> 12) ^ ((data[cp] >> 4) & 0x0f)) & 0x0f;
                crc_accum = (ushort)(((crc_accum << 4) & 0xfff0) ^ crc_table[i]);
                i = ((crc_accum >> 12) ^ ((data[cp]) & 0x0f)) & 0x0f;
                crc_accum = (ushort)(((crc_accum << 4) & 0xfff0) ^ crc_table[i]);
                length--;
                cp++;
            }
            return (ushort)~crc_accum;
        }

        public static ushort MifsGenerateCRC(int length, byte[] data)
        {
            return MifsGenerateSeededCRC(0, length, data);
        }
    }
}
