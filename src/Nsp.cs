using System;
using System.Runtime.InteropServices;

namespace ObstacleDetection
{
    /// <summary>
    /// 外部数据输入回调函数类型
    /// </summary>
    /// <param name="handle">注册时获得的句柄ID</param>
    /// <param name="user_data">注册时传入的自定义数据信息</param>
    /// <param name="status">当前状态信息。背压状态，0正常，非0丢弃</param>
    /// <param name="data">音频pcm数据首地址</param>
    /// <param name="size">音频pcm数据的大小，即点数</param>
    /// <param name="sample_rate">音频pcm数据的采样率</param>
    /// <param name="channel">音频pcm数据的通道数</param>
    /// <param name="per_channel_sample_number">每个通道的采样点数，仅含解码部分的采样点总数</param>
    [UnmanagedFunctionPointer(CallingConvention.StdCall)]
    public delegate void SP_SDKAudioPCMFrameCallBack(
        IntPtr handle, //[in] int64
        IntPtr user_data, //[in] 指针
        uint status, //[in] 背压状态
        IntPtr data, //[in] 数据首地址，const指针
        uint size, //[in]数据大小，点数
        int sample_rate, //[in]采样率
        int channel, //[in]通道数
        int per_channel_sample_number); //[in]单声道点数，可以用来计算第一个有效点的时间（需要除以采样率），如果解码采样为自适应，则该值可能会变化

    /// <summary>
    /// 截图回调函数类型
    /// </summary>
    /// <param name="handle">注册时获得的句柄ID</param>
    /// <param name="user_data">注册时传入的自定义数据信息</param>
    /// <param name="result">当前状态信息。0成功，非0失败</param>
    /// <param name="file_name">图片的存储路径及文件名。UTF-8编码的字符串指针，函数返回后立即失效，外部若要使用需保存内容，若图片存储失败该值可能为空</param>
    [UnmanagedFunctionPointer(CallingConvention.StdCall)]
    public delegate void SP_SDKCaptureImageCallBack(
        IntPtr handle, //[in] int64
        IntPtr user_data, //[out] 指针
        uint result, //[in] 当前状态信息。0成功，非0失败
        [MarshalAs(UnmanagedType.LPUTF8Str)] string file_name); //[in]视频图片的存储路径及文件名。UTF-8编码的字符串指针，函数返回后立即失效，外部若要使用需保存内容，若图片存储失败该值可能为空

    /// <summary>
    /// 事件回调函数类型
    /// </summary>
    /// <param name="handle">注册时获得的句柄ID</param>
    /// <param name="user_data">注册时传入的自定义数据信息</param>
    /// <param name="event_id">事件ID（sp_sdk_event_type枚段支持的字段）</param>
    /// <param name="param1">数值类型的参数1</param>
    /// <param name="param2">数值类型的参数2</param>
    /// <param name="param3">无符号64位数值类型的参数3</param>
    /// <param name="param4">字符串类型的参数4，UTF-8格式编码，函数返回后立即失效，外部若要使用需保存内容</param>
    /// <param name="param5">字符串类型的参数5，UTF-8格式编码，函数返回后立即失效，外部若要使用需保存内容</param>
    /// <param name="param6">无符号指针类型的参数6，由调用方保证有效性</param>
    [UnmanagedFunctionPointer(CallingConvention.StdCall)]
    public delegate void SP_SDKEventCallBack(
        IntPtr handle, //[in] int64
        IntPtr user_data, //[in] 指针
        uint event_id, //[in] 事件ID（sp_sdk_event_type枚段支持的字段）
        long param1, //[in] 数值类型的参数1
        long param2, //[in] 数值类型的参数2
        ulong param3, //[in] 无符号64位数值类型的参数3
        [MarshalAs(UnmanagedType.LPUTF8Str)] string param4, //[in]字符串类型的参数4，UTF-8格式编码，函数返回后立即失效，外部若要使用需保存内容
        [MarshalAs(UnmanagedType.LPUTF8Str)] string param5, //[in] 字符串类型的参数5，UTF-8格式编码，函数返回后立即失效，外部若要使用需保存内容
        IntPtr param6); //[in] unsigned指针类型的参数6，由调用方保证有效性

    /// <summary>
    /// 音频数据回调函数类型
    /// </summary>
    /// <param name="handle">注册时获得的句柄ID</param>
    /// <param name="user_data">注册时传入的自定义数据信息</param>
    /// <param name="auido_codec_id">音频编码id</param>
    /// <param name="data">[in] 数据首地址，const指针</param>
    /// <param name="size">[in] 数据大小，单位字节</param>
    /// <param name="info">[in] 附加信息，见NT_SP_PullStreamAuidoDataInfo说明</param>
    /// <param name="reserve">[in] 保留参数</param>
    [UnmanagedFunctionPointer(CallingConvention.StdCall)]
    public delegate void SP_SDKPullStreamAudioDataCallBack(
        IntPtr handle, //[in] int64
        IntPtr user_data, //[in] 指针
        uint auido_codec_id, //[in] 音频编码id
        IntPtr data, //[in] 数据
        uint size, //[in] 数据大小，单位字节
        IntPtr info, //[in] 附加信息，见NT_SP_PullStreamAuidoDataInfo
        IntPtr reserve); //[in] 保留参数

    /// <summary>
    /// 视频数据回调函数类型
    /// </summary>
    /// <param name="handle">注册时获得的句柄ID</param>
    /// <param name="user_data">注册时传入的自定义数据信息</param>
    /// <param name="video_codec_id">视频编码id</param>
    /// <param name="data">数据首地址，const指针</param>
    /// <param name="size">数据大小，单位字节</param>
    /// <param name="info">附加信息，见NT_SP_PullStreamVideoDataInfo</param>
    /// <param name="reserve">保留参数</param>
    [UnmanagedFunctionPointer(CallingConvention.StdCall)]
    public delegate void SP_SDKPullStreamVideoDataCallBack(
        IntPtr handle, //[in] int64
        IntPtr user_data, //[in] 指针
        uint video_codec_id, //[in] 视频编码id
        IntPtr data, //[in] 数据
        uint size, //[in] 数据大小，单位字节
        IntPtr info, //[in] 附加信息，见NT_SP_PullStreamVideoDataInfo
        IntPtr reserve); //[in] 保留参数

    /// <summary>
    /// 录制状态变化回调函数类型
    /// </summary>
    /// <param name="handle">注册时获得的句柄ID</param>
    /// <param name="user_data">注册时传入的自定义数据信息</param>
    /// <param name="status">录制状态信息。0录制开始，非0录制出错</param>
    /// <param name="file_name">文件存储路径及文件名(UTF-8编码)，函数返回后立即失效，外部若要使用需保存内容</param>
    [UnmanagedFunctionPointer(CallingConvention.StdCall)]
    public delegate void SP_SDKRecorderCallBack(
        IntPtr handle, //[in] int64
        IntPtr user_data, //[in] 指针
        uint status, //[in] 录制状态信息。0录制开始，非0录制出错
        [MarshalAs(UnmanagedType.LPUTF8Str)] string file_name); //[in] 文件存储路径及文件名(UTF-8编码)，函数返回后立即失效，外部若要使用需保存内容

    /// <summary>
    /// 视频帧渲染时间戳回调函数
    /// </summary>
    /// <param name="handle">注册时获得的句柄ID</param>
    /// <param name="user_data">注册时传入的自定义数据信息</param>
    /// <param name="timestamp">时间戳</param>
    /// <param name="reserve1">保留参数</param>
    /// <param name="reserve2">保留参数</param>
    [UnmanagedFunctionPointer(CallingConvention.StdCall)]
    public delegate void SP_SDKRenderVideoFrameTimestampCallBack(
        IntPtr handle, //[in] int64
        IntPtr user_data, //[in] 指针
        ulong timestamp, //[in] 时间戳
        ulong reserve1, //[in] 保留参数
        IntPtr reserve2); //[in] 保留参数

    /// <summary>
    /// sei数据回调
    /// </summary>
    /// <param name="handle">注册时获得的句柄ID</param>
    /// <param name="user_data">注册时传入的自定义数据信息</param>
    /// <param name="data">[in] 数据地址</param>
    /// <param name="size">[in] 数据大小</param>
    /// <param name="timestamp">时间戳</param>
    /// <param name="reserve1">保留参数</param>
    /// <param name="reserve2">保留参数</param>
    /// <param name="reserve3">保留参数</param>
    [UnmanagedFunctionPointer(CallingConvention.StdCall)]
    public delegate void SP_SDKSEIDataCallBack(
        IntPtr handle, //[in] int64
        IntPtr user_data, //[in] 指针
        IntPtr data, //[in] 数据地址
        uint size, //[in] 数据大小
        ulong timestamp, //[in] 时间戳
        ulong reserve1, //[in] 保留参数
        long reserve2, //[in] 保留参数
        IntPtr reserve3); //[in] 保留参数

    /// <summary>
    /// 开始播放回调函数类型
    /// </summary>
    /// <param name="handle">注册时获得的句柄ID</param>
    /// <param name="user_data">注册时传入的自定义数据信息</param>
    /// <param name="result">返回结果。0成功，非0失败</param>
    [UnmanagedFunctionPointer(CallingConvention.StdCall)]
    public delegate void SP_SDKStartPlayCallBack(
        IntPtr handle, //[in] int64
        IntPtr user_data, //[in] 指针
        ushort result); //[in] 返回结果。0成功，非0失败

    /// <summary>
    /// 用户数据回调函数类型
    /// </summary>
    /// <param name="handle">注册时获得的句柄ID</param>
    /// <param name="user_data">注册时传入的自定义数据信息</param>
    /// <param name="data_type"> 帧类型 0 user_data 1 sei</param>
    /// <param name="data">[in] 数据地址</param>
    /// <param name="size">[in] 数据大小</param>
    /// <param name="timestamp">[in] 时间戳</param>
    /// <param name="reserve1">保留参数</param>
    /// <param name="reserve2">保留参数</param>
    /// <param name="reserve3">保留参数</param>
    [UnmanagedFunctionPointer(CallingConvention.StdCall)]
    public delegate void SP_SDKUserDataCallBack(
        IntPtr handle, //[in] int64
        IntPtr user_data, //[in] 指针
        uint data_type, //[in] 帧类型 0 user_data 1 sei
        IntPtr data, //[in] 数据地址
        uint size, //[in] 数据大小
        ulong timestamp, //[in] 时间戳
        ulong reserve1, //[in] 保留参数
        long reserve2, //[in] 保留参数
        IntPtr reserve3); //[in] 保留参数

    /// <summary>
    /// 视频回调函数类型
    /// </summary>
    /// <param name="handle">注册时获得的句柄ID</param>
    /// <param name="user_data">注册时传入的自定义数据信息</param>
    /// <param name="status">当前状态信息。背压状态，0正常，非0丢弃</param>
    /// <param name="frame">视频数据帧，用户填充。指针</param>
    [UnmanagedFunctionPointer(CallingConvention.StdCall)]
    public delegate void SP_SDKVideoFrameCallBack(
        IntPtr handle, //[in] int64
        IntPtr user_data, //[in] 指针
        uint status, //[in] 当前状态信息。背压状态，0正常，非0丢弃
        IntPtr frame); //[in][out]视频数据帧，用户填充。指针

    /// <summary>
    /// 视频大小变化回调函数类型
    /// </summary>
    /// <param name="handle">注册时获得的句柄ID</param>
    /// <param name="user_data">注册时传入的自定义数据信息</param>
    /// <param name="width">视频渲染宽度</param>
    /// <param name="height">视频渲染高度</param>
    [UnmanagedFunctionPointer(CallingConvention.StdCall)]
    public delegate void SP_SDKVideoSizeCallBack(
        IntPtr handle, //[in] int64
        IntPtr user_data, //[in] 指针
        int width, //[in] 视频渲染宽度
        int height); //[in] 视频渲染高度

    /// <summary>
    /// 文件名规则
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
    public struct NT_SP_RecorderFileNameRuler
    {
        /// <summary>
        /// Field order and types fix the native layout under sequential layout. Reordering or
        /// resizing a field shifts every later offset the native side reads. CharSet.Ansi marshals
        /// file_name_prefix_ as a narrow char pointer.
        /// </summary>
        public uint type_; // 0: 原始名称 1：文件前缀名
        [MarshalAs(UnmanagedType.LPStr)] public string file_name_prefix_;
        /// <summary>
        /// This is a flag: 0 leaves the date off, and any non-zero value appends it. The same
        /// applies to append_time_.
        /// </summary>
        public int append_date_; // 是否附加日期 0 不附加 非0 附加
        public int append_time_; // 是否附加时间 0 不附加 非0 附加
    }

    /// <summary>
    /// There is no StructLayout attribute, but C# structs default to sequential layout, so field
    /// order still fixes the native offsets. After the 4-byte is_key_frame_, the marshaler inserts
    /// 4 padding bytes so that timestamp_ starts at offset 8.
    /// </summary>
    public struct NT_SP_PullStreamAuidoDataInfo
    {
        public int is_key_frame_; // [in] 是否关键帧，0不是 非0是
        /// <summary>
        /// Microseconds, so 1 s of stream time is 1,000,000.
        /// </summary>
        public ulong timestamp_; // [in] 时间戳，单位us
        public int sample_rate_; //[in] 采样率
        public int channel_; //[in] 音频通道数
        /// <summary>
        /// parameter_info_size_ gives the number of bytes to read from this pointer. It points at
        /// native memory, so copy the bytes out with Marshal.Copy before keeping them.
        /// </summary>
        public IntPtr parameter_info_; //[in] 音频扩展信息，如adts头
        public uint parameter_info_size_; //[in] 扩展参数信息大小
        public ulong reserve_; //[in] 保留参数
    }

    /// <summary>
    /// The same layout rules as the audio info apply. timestamp_ again sits at offset 8 after 4
    /// padding bytes.
    /// </summary>
    public struct NT_SP_PullStreamVideoDataInfo
    {
        public int is_key_frame_; // [in] 是否关键帧，0不是 非0是
        /// <summary>
        /// Microseconds, as in the audio info.
        /// </summary>
        public ulong timestamp_; // [in] 时间戳，单位us
        public int width_; //[in] 视频宽
        public int height_; //[in] 视频高
        public IntPtr parameter_info_; //[in] 视频扩展信息，如sps、pps等
        public uint parameter_info_size_; //[in] 扩展参数信息大小
        public ulong presentation_timestamp_;
    }

    /// <summary>
    /// The video-frame callback hands over only an IntPtr frame. Reading it needs
    /// Marshal.PtrToStructure, and changes made in managed code reach native memory only after
    /// Marshal.StructureToPtr.
    /// </summary>
    public struct NT_SP_VideoFrame
    {
        public int format_; // [in / out] 视频帧格式，见NT_SP_VideoFrameFormat
        public int width_; // [in / out] 视频宽度， 单位 像素
        public int height_; // [in / out] 视频高度， 单位 像素
        /// <summary>
        /// This 8-byte field follows three ints ending at offset 12, so it starts at offset 16
        /// after 4 padding bytes.
        /// </summary>
        public long timestamp_; // [in] 时间戳
        /// <summary>
        /// IntPtr size follows the process. In a 64-bit process the planes sit at offsets 24, 32,
        /// 40 and 48. In a 32-bit process they sit at 24, 28, 32 and 36, and the stride offsets
        /// shift to match.
        /// </summary>
        public IntPtr plane0_; // [in / out] 帧平面0指针
        public IntPtr plane1_; // [in / out] 帧平面1指针
        public IntPtr plane2_; // [in / out] 帧平面2指针
        public IntPtr plane3_; // [in / out] 帧平面3指针
        /// <summary>
        /// Each stride pairs with the plane of the same index: stride0_ with plane0_, and so on.
        /// </summary>
        public int stride0_; // [in / out] 帧平面0采样间隔
        public int stride1_; // [in / out] 帧平面1采样间隔
        public int stride2_; // [in / out] 帧平面2采样间隔
        public int stride3_; // [in / out] 帧平面3采样间隔
    }
}
