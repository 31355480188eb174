/*
 * Message with a receive-status byte and three float usage readings at keys 1 to 4; with integer
 * keys, each value's array position must match the sender's.
 */
using MessagePack;

namespace ObstacleDetection.MessagePack
{
    [MessagePackObject(false)]
    public class CMsgBITVeido : CMessageBase
    {
        [Key(1)]
        public byte V_Recv_Status { get; set; }

        [Key(2)]
        public float CPU { get; set; }

        [Key(3)]
        public float GPU { get; set; }

        [Key(4)]
        public float RAM { get; set; }

        public CMsgBITVeido()
            : base()
        {
        }
    }
}
