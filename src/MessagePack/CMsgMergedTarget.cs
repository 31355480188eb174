/*
 * One fused target, carried as an element of CMsgMergedTargets.targets. It does not derive from
 * CMessageBase, so its keys start at 0 and it has no cMsgDefine; imageRect nests a CMsgRect.
 */
using MessagePack;
using System;

namespace ObstacleDetection.MessagePack
{
    [MessagePackObject(false)]
    public class CMsgMergedTarget
    {
        [Key(0)]
        public bool ladarMatched { get; set; }	//是否匹配（软件内部bool）

        [Key(1)]
        public byte aiId { get; set; }	//目标ID

        [Key(2)]
        public byte ladarId { get; set; }	//雷达聚类波位

        [Key(3)]
        public UInt16 ladarAngle { get; set; }	//目标角度

        [Key(4)]
        public Int32 imageDistance { get; set; }	//视觉距离

        [Key(5)]
        public Int32 ladarDistance { get; set; }	//雷达距离

        [Key(6)]
        public CMsgRect imageRect { get; set; }	//目标矩形
    }
}
