/*
 * Parses a 4-byte frame header made of a '$' mark byte, a reserved byte and a 16-bit length that
 * BitConverter reads in the host's byte order.
 */
using System;
using ObstacleDetection.Util;

namespace ObstacleDetection.MessagePack
{
    public class CMessageHeader
    {
        public const int m_iHeaderLen = 4;
        public const byte m_byHead    = (byte)'$';
        public byte mark {get;set;}
        public byte reserved { get; set; }

        public ushort bytes { get; set; }
        public bool Deserialize(byte[] buffer)
        {
            if (buffer.Length < m_iHeaderLen)
            {
                CSingleInstance<CLogHelper>.GetInstance().WriteLog("input buffer length error："+buffer.Length.ToString());
                return false;
            }
            this.mark     = buffer[0];
            this.reserved = buffer[1];
            // On a little-endian host, bytes 0x02 and 0x01 at offsets 2 and 3 give 0x0102 = 258;
            // ReverseBytes swaps the two bytes, turning 0x0102 into 0x0201.
            this.bytes    = BitConverter.ToUInt16(buffer, 2);

            // The fields are filled before the mark is checked, so they keep the buffer's values
            // even when false is returned.
            if (this.mark != m_byHead)
            {
                CSingleInstance<CLogHelper>.GetInstance().WriteLog("get code $ failed");
                return false;
            }
            return true;
        }
        public ushort ReverseBytes(ushort value)
        {
            return (ushort)((value & 0xFFU) << 8 | (value & 0xFF00U) >> 8);
        }

    }
}
