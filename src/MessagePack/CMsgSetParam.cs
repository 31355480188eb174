/*
 * Detection parameters decoded for m_iSetParam: the start (1) and end (2) points of a left (A) and
 * right (B) threshold line, plus a Y cutoff in pixels, all Int32 at keys 1 to 9.
 */
using System;
using MessagePack;

namespace ObstacleDetection.MessagePack
{
    [MessagePackObject(false)]
    public class CMsgSetParam : CMessageBase
    {
        [Key(1)]
        public Int32 XA1 { get; set; }//左侧门限起始点X坐标
        [Key(2)]
        public Int32 YA1 { get; set; }//左侧门限起始点Y坐标
        [Key(3)]
        public Int32 XA2 { get; set; }//左侧门限截止点X坐标
        [Key(4)]
        public Int32 YA2 { get; set; }//左侧门限截止点Y坐标
        [Key(5)]
        public Int32 XB1 { get; set; }//右侧门限起始点X坐标
        [Key(6)]
        public Int32 YB1 { get; set; }//右侧门限起始点Y坐标
        [Key(7)]
        public Int32 XB2 { get; set; }//右侧门限截止点X坐标
        [Key(8)]
        public Int32 YB2 { get; set; }//右侧门限截止点Y坐标
        [Key(9)]
        public Int32 Y_end { get; set; }//Y轴截止像素

        public CMsgSetParam()
            : base()
        {
        }
    }
}
