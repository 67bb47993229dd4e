/*
 * Computes the table-driven CRC-32 checksum of a byte array. The static constructor builds the
 * 256-entry lookup table once, and CalculateChecksum uses one table entry per input byte.
 */
using System;

namespace UPAN_WIN
{
    internal class CRC32
    {
        // Таблица полиномиальных коэффициентов
        private static readonly UInt32[] Crc32Table;

        static CRC32()
        {
            // Generate CRC-32 checksum table
            Crc32Table = GenerateCrc32Table();
        }

        private static UInt32[] GenerateCrc32Table()
        {
            uint[] table = new uint[256];
            // This is the reflected form of the standard CRC-32 polynomial, which is why the loop
            // shifts right and tests the low bit.
            uint polynomial = 0xEDB88320; // Стандартный полином для CRC-32

            for (uint i = 0; i < 256; i++)
            {
                uint crc = i;
                for (uint j = 8; j > 0; j--)
                {
                    if ((crc & 1) == 1)
                        crc = (crc >> 1) ^ polynomial;
                    else
                        crc >>= 1;
                }
                table[i] = crc;
            }

            return table;
        }

        public static UInt32 CalculateChecksum(byte[] data)
        {
            // The register starts at all ones and is complemented at the end, so an empty array
            // returns 0.
            UInt32 crc = 0xFFFFFFFF;
            foreach (byte dataByte in data)
            {
                byte tableIndex = (byte)((crc & 0xFF) ^ dataByte);
                crc = (crc >> 8) ^ Crc32Table[tableIndex];
            }
            return ~crc; // Return the one's complement of the accumulated CRC-32 value
        }
    }
}
