/*
 * Fused location data with integer keys 1 to 9: speed, three one-byte station numbers, three Int32
 * distances and two float angles. Keys give array positions, so renumbering or reordering them
 * changes the wire layout both sides must share.
 */
using MessagePack;
using System;

namespace ObstacleDetection.MessagePack
{
    [MessagePackObject(false)]
    public class CMsgMergedLocation : CMessageBase
    {
        [Key(1)]
        public float Speed { get; set; }	//检测系统速度
        [Key(2)]
        public byte Now_Station_id { get; set; }	//当前车站编号
        [Key(3)]
        public byte Next_Station_id { get; set; }	//下一站车站编号
        [Key(4)]
        public byte Terminus_Station_id { get; set; }	//终点站车站编号
        [Key(5)]
        public Int32 Next_distance { get; set; }		/*预测距离，距离下一站的距离，若下一站为终点站，则为离终点站的距离*/
        [Key(6)]
        public Int32 Last_distance { get; set; }		/*线路情况，距离终点站的距离或离上一站的距离*/
        [Key(7)]
        public Int32 Damage_distance { get; set; }		/*超规避险距离*/
        [Key(8)]
        public float pitch { get; set; } 	//设备俯仰角度
        [Key(9)]
        public float roll { get; set; }	//设备的横滚角度

        public CMsgMergedLocation()
            : base()
        {
        }
    }
}
