/*
 * Routing and timing fields shared by all messages, serialized as a MessagePack array in key
 * order: sender, receiver, id, sequence, timestamp.
 */
using System;
using MessagePack;

namespace ObstacleDetection.MessagePack
{
    [MessagePackObject]
    public class CMsgPackDefine
    {
        [Key(0)]
        public ushort sender { get; set; } // 发送者
        [Key(1)]
        public ushort receiver { get; set; }//接收者
        [Key(2)]
        public ushort msgid { get; set; }//消息id
        [Key(3)]
        public ushort seq { get; set; }//消息序号
        [Key(4)]
        public Int64 timestamp { get; set; }//时间戳
    }
}
