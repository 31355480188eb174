/*
 * Heartbeat decoded for m_iHeartBeat. Device models read bits of moduleStatus: 0x08, 0x10 and 0x20
 * in CArmKernelCSC, and 0x40 in CMvbCSC. Seven float values follow at keys 2 to 8.
 */
using System;
using MessagePack;

namespace ObstacleDetection.MessagePack
{
    [MessagePackObject(false)]
    public class CMsgHeartBeat : CMessageBase
    {
        [Key(1)]
        public UInt32 moduleStatus { get; set; }

        [Key(2)]
        public float pos1 { get; set; }

        [Key(3)]
        public float pos2 { get; set; }

        [Key(4)]
        public float pos3 { get; set; }

        [Key(5)]
        public float pos4 { get; set; }

        [Key(6)]
        public float pos5 { get; set; }

        [Key(7)]
        public float pos6 { get; set; }

        [Key(8)]
        public float pos7 { get; set; }

        public CMsgHeartBeat()
            : base()
        {
        }
            
    }
}
