/*
 * Decoded for m_iBitArm; it carries a single byte, CurvityVal, at key 1.
 */
using MessagePack;

namespace ObstacleDetection.MessagePack
{
    [MessagePackObject(false)]
    public class CMsgBITARM : CMessageBase
    {
        [Key(1)]
        public byte CurvityVal { get; set; }	//曲率值

        public CMsgBITARM()
            : base()
        {
        }
    }
}
