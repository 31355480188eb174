/*
 * Defines the message bodies sent as MessagePack arrays: work status, control, power, time check,
 * gray value, calibration, posture and location. Each class derived from CMessageBase carries the
 * inherited header at key 0 and adds its own fields from key 1, so a serialized message is an
 * array whose first element is the header array. CMsgGyroData, the two vector types and CMsgRect
 * do not derive from it; they are nested values with keys starting at 0 and no header. Keys fix
 * array positions, so renumbering a key moves its value and breaks reading data written with the
 * old numbering.
 */
using MessagePack;

namespace ObstacleDetection.MessagePack
{
    // 工作状态故障信息
    [MessagePackObject]
    public class CMsgWorkFaultMessage : CMessageBase
    {
        [Key(1)]
        public uint WorkStatusFaultMessage { get; set; }
        /// <summary>
        /// Unlike the property above, the usage figures are public fields; MessagePack also honours
        /// Key on fields, so they are written into the same array.
        /// </summary>
        [Key(2)]
        public ushort X86_CPU;
        [Key(3)]
        public ushort X86_GPU;
        [Key(4)]
        public ushort X86_RAM;
        [Key(5)]
        public ushort Video1_CPU;
        [Key(6)]
        public ushort Video1_GPU;
        [Key(7)]
        public ushort Video1_RAM;
        [Key(8)]
        public ushort Video2_CPU;
        [Key(9)]
        public ushort Video2_GPU;
        [Key(10)]
        public ushort Video2_RAM;
    }

    // 主设备控制命令
    [MessagePackObject]
    public class CMsgMasterControl : CMessageBase
    {
        [Key(1)]
        public int id {get;set;}
        [Key(2)]
        public int speed { get; set; }
        [Key(3)]
        public int direction { get; set; }
        [Key(4)]
        public int startorstop { get; set; }
    }

    // 设备电源开关控制
    [MessagePackObject]
    public class CMsgPowerControl : CMessageBase
    {
        [Key(1)]
        public int Dev_Id { get; set; }
        [Key(2)]
        public byte ON_OFF { get; set; }
    }

    // 电源开关状态
    [MessagePackObject]
    public class CMsgPowerStatus : CMessageBase
    {
        [Key(1)]
        public byte ON_OFF { get; set; }
    }

    // 时间校验
    [MessagePackObject]
    public class CMsgTimeCheck : CMessageBase
    {
        [Key(1)]
        public bool isUtcTime { get; set; }
        [Key(2)]
        public long usecTime { get; set; }
    }

    // 时间审查返回结果
    [MessagePackObject]
    public class CMsgTimeCheckRet : CMessageBase
    {
        [Key(1)]
        public byte TimeStatus { get; set; }
    }

    // 设置灰度值返回结果
    [MessagePackObject]
    public class CMsgAnswerSetGrayVal : CMessageBase
    {
        [Key(1)]
        public byte Set_Status { get; set; }
    }

    // 设置灰度值
    [MessagePackObject]
    public class CMsgSetGrayVal : CMessageBase
    {
        [Key(1)]
        public int grey_val { get; set; }
        
    }

    [MessagePackObject]
    public class CMsgCalibrationCmd : CMessageBase
    {
        [Key(1)]
        public int cmd { get; set; }
    }

    // 姿态控制
    [MessagePackObject]
    public class CMsgPosture : CMessageBase
    {
        /// <summary>
        /// Serialized as an inner array at position 1, or as nil when gyroData is null.
        /// </summary>
        [Key(1)]
        public CMsgGyroData gyroData { get; set; }
    }
    [MessagePackObject]
    public class CMsgGyroData
    {
        [Key(0)]
        public float pitch { get; set; }
        [Key(1)]
        public float roll { get; set; }
        [Key(2)]
        public float yaw { get; set; }
        /// <summary>
        /// Keys 3 to 5 hold nested arrays; the quaternion adds w as a fourth element.
        /// </summary>
        [Key(3)]
        public CMsgVector3F angularVelocity { get; set; }
        [Key(4)]
        public CMsgVector3F gravityAccel { get; set; }
        [Key(5)]
        public CMsgVector4F quaternion { get; set; }
    }

    [MessagePackObject]
    public class CMsgVector3F
    {
        [Key(0)]
        public float x { get; set; }
        [Key(1)]
        public float y { get; set; }
        [Key(2)]
        public float z { get; set; }
    }

    [MessagePackObject]
    public class CMsgVector4F
    {
        [Key(0)]
        public float x { get; set; }
        [Key(1)]
        public float y { get; set; }
        [Key(2)]
        public float z { get; set; }
        [Key(3)]
        public float w { get; set; }
    }

    [MessagePackObject]
    public class CMsgRect
    {
        /// <summary>
        /// Fields are short, so assigning from an int with an unchecked cast wraps around: 40000
        /// becomes -25536.
        /// </summary>
        [Key(0)]
        public short x { get; set; }  //!< x coordinate of the top-left corner
        [Key(1)]
        public short y { get; set; }  //!< y coordinate of the top-left corner
        [Key(2)]
        public short w { get; set; }  //!< Width of the rectangle
        [Key(3)]
        public short h { get; set; }
    }

    [MessagePackObject]
    public class CMsgSportLocation : CMessageBase
    {
        /// <summary>
        /// Coordinates are doubles and speed is a float, so MessagePack writes them as float64 and
        /// float32.
        /// </summary>
        [Key(1)]
        public double longitude{get;set;}// 当前经度
        [Key(2)]
        public double latitude{get;set;}// 当前纬度
        [Key(3)]
        public float speed{get;set;} // 当前速度
        /// <summary>
        /// Station ids are single bytes, so only values 0 to 255 fit.
        /// </summary>
        [Key(4)]
        public byte nowStationId{get;set;} // 当前区间id
        [Key(5)]
        public byte nextStationId{get;set;}  // 下一区间起点的id
        [Key(6)]
        public byte terminusStationId {get;set;}// 终点id
        [Key(7)]
        public int nextDistance{get;set;} // 下个区间距离
        [Key(8)]
        public int lastDistance{get;set;} // 终点距离
        [Key(9)]
        public int damageDistance{get;set;} //危险距离
    }
}
