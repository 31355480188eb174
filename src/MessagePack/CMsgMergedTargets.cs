/*
 * Fused target list decoded for m_iMergedTargets; targets is null if the sender encodes nil.
 */
using MessagePack;

namespace ObstacleDetection.MessagePack
{
    [MessagePackObject(false)]
    public class CMsgMergedTargets : CMessageBase
    {
        [Key(1)]
        public CMsgMergedTarget[] targets { get; set; }//融合目标

        public CMsgMergedTargets()
            : base()
        {
        }
    }
}
