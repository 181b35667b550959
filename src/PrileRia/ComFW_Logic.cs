/*
 * Decodes and encodes the pedal firmware's HID messages: the start-up identity, per-channel
 * configuration, live channel values and the firmware update exchange. Every multi-byte field in
 * the identity, configuration and value messages is little-endian, low byte first.
 * ComFW_ProecessConfig reads the same byte offsets that ComFW_SendConfig writes, so a change to
 * one layout has to be made in both. The update is a handshake: ComFW_SendUpdateStart announces
 * the image length and CRC and rewinds the send position, then each success reply passed to
 * ComFW_ProcessUpdate sends the next chunk from that position until an end message goes out.
 */
using System;
using System.Windows.Forms;
using System.Diagnostics;

namespace PrileRia
{
    unsafe partial class Module1
    {
        /// <summary>
        /// Reads the start-up reply: the build number from bytes 4-5, the build date as year (bytes
        /// 6-7), month (byte 8) and day (byte 9), and a 32-bit serial number from bytes 10-13.
        /// </summary>
        internal static void ComFW_ProecessComStart(HidDevice h, byte[] recvBytes)
        {
            // Four bytes are assembled low byte first, e.g. bytes 10 to 13 holding 0x78, 0x56,
            // 0x34, 0x12 give 0x12345678.
            h.SerialNum = (UInt32)recvBytes[13] * (UInt32)16777216 +
                    (UInt32)recvBytes[12] * (UInt32)65536 +
                    (UInt32)recvBytes[11] * (UInt32)256 +
                    recvBytes[10];

            h.BuildNum = (ushort)(recvBytes[4] + recvBytes[5] * 256);

            try
            {
                // The DateTime constructor throws ArgumentOutOfRangeException for an impossible
                // date, such as month 0 or day 0, and that case is caught below.
                DateTime date = new DateTime(recvBytes[6] + recvBytes[7] * 256, recvBytes[8], recvBytes[9]);
                h.BuildDate = (UInt64)date.Ticks;
            }
            catch (System.ArgumentOutOfRangeException)
            {
                // Zero then marks the build date as unknown.
                h.BuildDate = 0;
            }
        }

        /// <summary>
        /// Fills a channel from a configuration reply laid out exactly as ComFW_SendConfig builds
        /// it: calibration range at bytes 2-5, dead zone at bytes 6-9, brake output limit at bytes
        /// 10-11, calculation type at byte 12, and type-specific parameters from byte 13 on.
        /// </summary>
        internal static void ComFW_ProecessConfig(Channel c, byte[] recvBytes)
        {
            c.CalibMin = (ushort)(recvBytes[2] + recvBytes[3] * 256);
            c.CalibMax = (ushort)(recvBytes[4] + recvBytes[5] * 256);

            c.DeadZoneMin = (ushort)(recvBytes[6] + recvBytes[7] * 256);
            c.DeadZoneMax = (ushort)(recvBytes[8] + recvBytes[9] * 256);

            c.BreakOutputLimit = (ushort)(recvBytes[10] + recvBytes[11] * 256);

            c.CalcType = (CALCTYPE)recvBytes[12];
            // Only the parameters of the received type are updated; for the linear type or an
            // unknown value, the parameter fields keep whatever they held before.
            switch (c.CalcType)
            {
                case CALCTYPE.CALCTYPE_Exponential:
                    c.Exponent = (ushort)(recvBytes[13] + recvBytes[14] * 256);
                    break;
                case CALCTYPE.CALCTYPE_OnePoint:
                    c.OnePointValue = (ushort)(recvBytes[13] + recvBytes[14] * 256);
                    c.OnePointOffset = (ushort)(recvBytes[15] + recvBytes[16] * 256);
                    break;
                // Nine 16-bit points fill bytes 13 to 30, so this case needs a reply of at least
                // 31 bytes, or indexing throws IndexOutOfRangeException.
                case CALCTYPE.CALCTYPE_MultiPoint:
                    c.MultiPointArray[0] = (ushort)(recvBytes[13] + recvBytes[14] * 256);
                    c.MultiPointArray[1] = (ushort)(recvBytes[15] + recvBytes[16] * 256);
                    c.MultiPointArray[2] = (ushort)(recvBytes[17] + recvBytes[18] * 256);
                    c.MultiPointArray[3] = (ushort)(recvBytes[19] + recvBytes[20] * 256);
                    c.MultiPointArray[4] = (ushort)(recvBytes[21] + recvBytes[22] * 256);
                    c.MultiPointArray[5] = (ushort)(recvBytes[23] + recvBytes[24] * 256);
                    c.MultiPointArray[6] = (ushort)(recvBytes[25] + recvBytes[26] * 256);
                    c.MultiPointArray[7] = (ushort)(recvBytes[27] + recvBytes[28] * 256);
                    c.MultiPointArray[8] = (ushort)(recvBytes[29] + recvBytes[30] * 256);
                    break;
            }
        }

        /// <summary>
        /// Builds the 31-byte load-config command for one channel and hands it to SendData; byte 1
        /// carries the channel index, and bytes 2-12 follow the same layout that
        /// ComFW_ProecessConfig reads.
        /// </summary>
        internal static void ComFW_SendConfig(HidDevice h, Channel c)
        {
            Debug.WriteLine("SendConfig ToFW: ch: {0}", c.ChannelIndex);
            byte[] sendBuf = new byte[31];

            sendBuf[0] = (byte)Cmds.COMMAND_LOADCONFIG;       //setcommand
            sendBuf[1] = (byte)c.ChannelIndex;                //chanelnum
            // Each 16-bit value is split low byte first, e.g. CalibMin 1000 (0x03E8) gives byte 2
            // = 0xE8 and byte 3 = 0x03.
            sendBuf[2] = (byte)(c.CalibMin & (0xFF));         //chanel calibrate min
            sendBuf[3] = (byte)(c.CalibMin >> 8);             //chanel calibrate min
            sendBuf[4] = (byte)(c.CalibMax & (0xFF));         //chanel calibrate max
            sendBuf[5] = (byte)(c.CalibMax >> 8);             //chanel calibrate max
            sendBuf[6] = (byte)(c.DeadZoneMin & (0xFF));      //chanel dead zone
            sendBuf[7] = (byte)(c.DeadZoneMin >> 8);          //chanel dead zone
            sendBuf[8] = (byte)(c.DeadZoneMax & (0xFF));      //chanel max break
            sendBuf[9] = (byte)(c.DeadZoneMax >> 8);          //chanel max break
            sendBuf[10] = (byte)(c.BreakOutputLimit & (0xFF)); //chanel max output
            sendBuf[11] = (byte)(c.BreakOutputLimit >> 8);     //chanel max output
            sendBuf[12] = (byte)c.CalcType;                    //calc_type
            // The parameter area starts as zeros, so types that use fewer bytes, and the linear
            // type that uses none, send zeros in the unused positions.
            sendBuf[13] = 0;
            sendBuf[14] = 0;
            sendBuf[15] = 0;
            sendBuf[16] = 0;
            sendBuf[17] = 0;
            sendBuf[18] = 0;
            sendBuf[19] = 0;
            sendBuf[20] = 0;
            sendBuf[21] = 0;
            sendBuf[22] = 0;
            sendBuf[23] = 0;
            sendBuf[24] = 0;
            sendBuf[25] = 0;
            sendBuf[26] = 0;
            sendBuf[27] = 0;
            sendBuf[28] = 0;
            sendBuf[29] = 0;
            sendBuf[30] = 0;
            // Parameters are written at the same offsets ComFW_ProecessConfig reads them from, so
            // a round trip keeps each value.
            switch (c.CalcType)
            {
                case CALCTYPE.CALCTYPE_Exponential:
                    sendBuf[13] = (byte)(c.Exponent & (0xFF));
                    sendBuf[14] = (byte)(c.Exponent >> 8);
                    break;

                case CALCTYPE.CALCTYPE_OnePoint:
                    sendBuf[13] = (byte)(c.OnePointValue & (0xFF));
                    sendBuf[14] = (byte)(c.OnePointValue >> 8);
                    sendBuf[15] = (byte)(c.OnePointOffset & (0xFF));
                    sendBuf[16] = (byte)(c.OnePointOffset >> 8);
                    break;

                case CALCTYPE.CALCTYPE_MultiPoint:
                    sendBuf[13] = (byte)(c.MultiPointArray[0] & (0xFF));
                    sendBuf[14] = (byte)(c.MultiPointArray[0] >> 8);
                    sendBuf[15] = (byte)(c.MultiPointArray[1] & (0xFF));
                    sendBuf[16] = (byte)(c.MultiPointArray[1] >> 8);
                    sendBuf[17] = (byte)(c.MultiPointArray[2] & (0xFF));
                    sendBuf[18] = (byte)(c.MultiPointArray[2] >> 8);
                    sendBuf[19] = (byte)(c.MultiPointArray[3] & (0xFF));
                    sendBuf[20] = (byte)(c.MultiPointArray[3] >> 8);
                    sendBuf[21] = (byte)(c.MultiPointArray[4] & (0xFF));
                    sendBuf[22] = (byte)(c.MultiPointArray[4] >> 8);
                    sendBuf[23] = (byte)(c.MultiPointArray[5] & (0xFF));
                    sendBuf[24] = (byte)(c.MultiPointArray[5] >> 8);
                    sendBuf[25] = (byte)(c.MultiPointArray[6] & (0xFF));
                    sendBuf[26] = (byte)(c.MultiPointArray[6] >> 8);
                    sendBuf[27] = (byte)(c.MultiPointArray[7] & (0xFF));
                    sendBuf[28] = (byte)(c.MultiPointArray[7] >> 8);
                    sendBuf[29] = (byte)(c.MultiPointArray[8] & (0xFF));
                    sendBuf[30] = (byte)(c.MultiPointArray[8] >> 8);
                    break;
            }
            h.SendData(sendBuf);
        }

        /// <summary>
        /// Decodes a live-values report for three channels, six bytes each starting at byte 1
        /// (clutch bytes 1-6, brake 7-12, throttle 13-18). Each channel carries its raw, dead-zone
        /// and calculated values as little-endian 16-bit pairs. The flag pointers are only ever set
        /// to true and never cleared here, so a caller that wants per-report changes must clear
        /// them first.
        /// </summary>
        internal static unsafe void ComFW_ProcessValues(HidDevice dev, byte[] recvBytes, bool* NeedUpdateClutch, bool* NeedUpdateBreak, bool* NeedUpdateThrottle)
        {
            int rawValue, deadZoneValue, calculatedValue;

            Channel clutchChannel = dev.ClutchChannel;
            Channel breakChannel = dev.BreakChannel;
            Channel throttleChannel = dev.ThrottleChannel;

            // The high byte is multiplied by 256 and the low byte added, e.g. byte 1 = 0x10 and
            // byte 2 = 0x02 give 0x0210 = 528.
            rawValue = (recvBytes[2] * 256) + recvBytes[1];
            deadZoneValue = (recvBytes[4] * 256) + recvBytes[3];
            calculatedValue = (recvBytes[6] * 256) + recvBytes[5];

            // The comparison has to come before the stores below; otherwise every value would
            // match itself and no change would be flagged.
            if ((clutchChannel.ChannelValue != rawValue) ||
                (clutchChannel.ChannelValueDeadZone != deadZoneValue) ||
                (clutchChannel.ChannelValueCalculated != calculatedValue))
            {
                *NeedUpdateClutch = true;
            }

            clutchChannel.ChannelValue = rawValue;
            clutchChannel.ChannelValueDeadZone = deadZoneValue;
            clutchChannel.ChannelValueCalculated = calculatedValue;

            rawValue = (recvBytes[8] * 256) + recvBytes[7];
            deadZoneValue = (recvBytes[10] * 256) + recvBytes[9];
            calculatedValue = (recvBytes[12] * 256) + recvBytes[11];

            if ((breakChannel.ChannelValue != rawValue) ||
                (breakChannel.ChannelValueDeadZone != deadZoneValue) ||
                (breakChannel.ChannelValueCalculated != calculatedValue))
            {
                *NeedUpdateBreak = true;
            }

            breakChannel.ChannelValue = rawValue;
            breakChannel.ChannelValueDeadZone = deadZoneValue;
            breakChannel.ChannelValueCalculated = calculatedValue;

            rawValue = (recvBytes[14] * 256) + recvBytes[13];
            deadZoneValue = (recvBytes[16] * 256) + recvBytes[15];
            calculatedValue = (recvBytes[18] * 256) + recvBytes[17];

            if ((throttleChannel.ChannelValue != rawValue) ||
                (throttleChannel.ChannelValueDeadZone != deadZoneValue) ||
                (throttleChannel.ChannelValueCalculated != calculatedValue))
            {
                *NeedUpdateThrottle = true;
            }

            throttleChannel.ChannelValue = rawValue;
            throttleChannel.ChannelValueDeadZone = deadZoneValue;
            throttleChannel.ChannelValueCalculated = calculatedValue;
        }

        /// <summary>
        /// Starts a firmware update with the image held in FWData. It returns false without sending
        /// anything when there is no image or the image is empty.
        /// </summary>
        internal static bool ComFW_SendUpdateStart(HidDevice h)
        {
            if (h.FWData == null || h.FWData.Length == 0)
                return false;

            uint crc;
            // Pinning the array gives crc32 a stable pointer. The running value starts at
            // 0xFFFFFFFF, and crc32end then bit-reverses and complements the result.
            fixed (byte* data = h.FWData)
            {
                crc = crc32end(crc32(data, h.FWData.Length, 0xFFFFFFFF));
            }
            // Rewinds the chunk position so that ComFW_ProcessUpdate sends the image from its
            // first byte.
            h.FWDataSendPos = 0;

            byte[] sendBuf = new byte[9];
            sendBuf[0] = (byte)Cmds.COMMAND_SENDUPDATE;
            // BitConverter writes in the machine's byte order (see BitConverter.IsLittleEndian);
            // the length fills bytes 1-4 and the CRC fills bytes 5-8.
            BitConverter.GetBytes(h.FWData.Length).CopyTo(sendBuf, 1);     //image length
            BitConverter.GetBytes(crc).CopyTo(sendBuf, 5);                  //image CRC-32
            h.SendData(sendBuf);
            return true;
        }

        // The pedal's answer to an update step: sends the next chunk (or the end after the last one).
        // Returns the closing message once the update has ended, else null.
        internal static string ComFW_ProcessUpdate(HidDevice h, byte[] recvBytes)
        {
            switch ((Cmds)recvBytes[1])
            {
                case Cmds.COMMAND_SENDUPDATE_SUCCESS:
                    // Chunks hold up to 60 bytes. For example, a 130-byte image goes out as chunks
                    // of 60, 60 and 10; the fourth success reply finds count 0 and sends the end
                    // command with length 0 instead.
                    int count = Math.Min(60, h.FWData.Length - h.FWDataSendPos);
                    byte[] sendBuf = new byte[2 + count];
                    sendBuf[0] = (byte)((count == 0) ? Cmds.COMMAND_SENDUPDATE_END : Cmds.COMMAND_DATA);
                    sendBuf[1] = (byte)count;                                        //chunk length
                    // With count 0 nothing is copied, and the message is just the command and the
                    // length byte.
                    Array.Copy(h.FWData, h.FWDataSendPos, sendBuf, 2, count);        //chunk
                    h.FWDataSendPos += count;
                    h.SendData(sendBuf);
                    return null;

                case Cmds.COMMAND_SENDUPDATE_END_SUCCESS:
                    return "Firmware update successful";

                case Cmds.COMMAND_SENDUPDATE_ERROR:
                    return "Firmware update failed: the pedal refused the firmware";

                case Cmds.COMMAND_SENDUPDATE_ERROR_LOGIC:
                    return "Firmware update failed: the pedal lost the update's order";
            }
            // Any other status byte leaves the exchange waiting for the next reply.
            return null;
        }
    }
}
