/*
 * Reply to a parameter download, decoded for m_iAnswerSetParam; Set_Status is one byte at key 1.
 */
using MessagePack;

namespace ObstacleDetection.MessagePack
{
    [MessagePackObject(false)]
    public class CMsgAnswerSetParam : CMessageBase
    {
        [Key(1)]
        public byte Set_Status { get; set; }


        public CMsgAnswerSetParam()
            : base()
        {
        }
    }
}
