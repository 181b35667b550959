using System.Windows.Forms;

namespace PrileRia
{
    unsafe partial class Module1
    {

        /// <summary>
        /// Returns the running register; pass it back in to continue over the next block.
        /// </summary>
        internal static uint crc32(byte* message, int nBytes, uint crcvalue)// Update the CRC on the data block one byte at a time
        {
            int index;
            byte bitcount, work_byte;
            uint crc_temp, crc_temp2;

            index = 0;
            // No bounds check: message must hold nBytes readable bytes. An nBytes of zero or less
            // returns crcvalue unchanged.
            while (index < nBytes)
            {
                work_byte = *(message + index);
                crc_temp = 0;
                // Mirror the byte, so 0x01 becomes 0x80. The MSB-first shift register below then
                // consumes each byte least significant bit first.
                for (bitcount = 0; bitcount < 8; ++bitcount)
                {
                    if ((work_byte & 1) != 0)
                    {
                        crc_temp |= ((uint)1 << (7 - bitcount));// XOR Polynomial Data In bit
                    }
                    work_byte >>= 1;          // Shift to next bit
                }
                crcvalue ^= (crc_temp << 24);          // XOR the data with the High order byte of the CRC Value

                for (crc_temp = 8; crc_temp > 0; crc_temp--)          // For Every Data Bit
                {
                    if ((crcvalue & 0x80000000) != 0)
                    {               // If the High Bit of CRC Value =1
                        crc_temp2 = crcvalue << 1;      // Shift left CRC value one bit
                        crcvalue = crc_temp2 ^ 0x04c11db7;  // XOR with Polynomial Data $04C11DB7
                    }
                    else
                    {
                        crcvalue <<= 1;         // Else CRC value =0 Just shift left one bit
                    }
                }
                ++index;
            }
            return crcvalue;
        }

        /// <summary>
        /// Call once, after the last crc32 block. It reverses and complements the register to give
        /// the final value, so the register passed between blocks must not be finalised.
        /// </summary>
        internal static uint crc32end(uint crcvalue)
        {
            int bitcount;
            uint crc_temp;

            crc_temp = 0;
            for (bitcount = 0; bitcount < 32; ++bitcount)
            { // Reverse all 32 bits
                if ((crcvalue & 1) != 0)
                    crc_temp |= ((uint)1 << (31 - bitcount));
                crcvalue >>= 1;
            }
            return (~crc_temp);          // complement the reversed CRC32 value (This is the final CRC32 value)
        }
    }
}
