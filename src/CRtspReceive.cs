/*
 * Receives a short-focus and a long-focus RTSP camera stream through libvlc and shows each one in
 * its own PictureBox by giving a VLC player that box's window handle. Run keeps the two boxes and
 * starts three background threads. Play() creates the VLC instance and starts each player once its
 * camera address is known, or starts both at once from the demo URL. ReconnectShort and
 * ReconnectLong wake every 10 s, refresh the frame size and restart a player that has stopped.
 * PlayWithoutDisplay copies frames through callbacks into Bitmaps and raises eveGetPicImage. The
 * handles are shared fields, and m_bExitFlag ends the loops.
 */
using System;
using System.Threading;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.Security.Cryptography;
using System.IO;
using System.Drawing;
using System.Drawing.Imaging;
using ObstacleDetection.DevModel;
using ObstacleDetection.Util;

namespace ObstacleDetection
{
    /// <summary>
    /// vlc 视频接收类
    /// </summary>
    public class CRtspReceive : CSingleInstance<CRtspReceive>
    {

        #region Delegate

        /// <summary>
        /// Signature of eveGetPicImage handlers: type is true for a short-focus frame and false for
        /// a long-focus one, and img is the Bitmap built in VideoUnlockCallBack, which is disposed
        /// as soon as the handlers return, so a handler that keeps the picture must copy it.
        /// </summary>
        public delegate void DgGetPicImage(bool type, Image img);//截取图像的委托

        #endregion

        #region Struct
        /// <summary>
        /// 视频格式类型
        /// </summary>
        public enum libvlc_track_type_t
        {
            /// <summary>
            /// i_type of a track record is read straight into this enum, so these numeric values
            /// must stay the same as libvlc's own track type numbers.
            /// </summary>
            libvlc_track_unknown = -1,
            libvlc_track_audio = 0,
            libvlc_track_video = 1,
            libvlc_track_text = 2
        }

        /// <summary>
        /// Height comes before width here, and Marshal.PtrToStructure fills fields by position, so
        /// the order of the two fields must not change.
        /// </summary>
        public struct UAudioVideo
        {
            public uint i_height;
            public uint i_width;
        }

        /// <summary>
        /// 视频解码信息结构体
        /// </summary>
        public struct libvlc_media_track_info_t
        {
            /// <summary>
            /// These fields use the default sequential layout, and Marshal.SizeOf of this struct is
            /// the step the reconnect loops use to walk the track array, so adding, removing or
            /// reordering a field shifts every record after the first.
            /// </summary>
            public uint i_codec;
            public int i_id;
            public libvlc_track_type_t i_type;
            public int i_profile;
            public int i_level;
            /// <summary>
            /// For a video track this carries the frame height and width that are copied into
            /// m_stShortFormat or m_stLongFormat.
            /// </summary>
            public UAudioVideo uAudioVideo;
        }
        

        #endregion

        #region 视频定义变量
        /// <summary>
        /// Stays zero until the first Play call for this channel, which keeps ReconnectShort idle;
        /// after that ReconnectShort replaces it whenever the player is not playing.
        /// </summary>
        public IntPtr m_hwShortPlay = IntPtr.Zero;  //播放短焦视频通道  
        /// <summary>
        /// Long-focus counterpart of m_hwShortPlay: stays zero until it is first started, and
        /// ReconnectLong replaces it when playback stops.
        /// </summary>
        public IntPtr m_hwLongPlayPtr = IntPtr.Zero; //播放长焦视频通道
        /// <summary>
        /// Created by Play(string, IntPtr) on first use and reused for every later player of this
        /// channel, so later calls ignore their strIp for the media; only StopAll releases it and
        /// sets it back to zero.
        /// </summary>
        private IntPtr m_hwShortMedia = IntPtr.Zero; //短焦摄像机连接字符串
        private IntPtr m_hwLongMedia = IntPtr.Zero; //长焦摄像机连接字符串
        /// <summary>
        /// libvlc instance made in Play(); every media object is created from it, so Play() must
        /// run before Play(string, IntPtr) or PlayWithoutDisplay.
        /// </summary>
        private IntPtr m_hVlc = IntPtr.Zero;
        /// <summary>
        /// Refreshed every 10 s by ReconnectShort from the first video track found; it stays zeroed
        /// until such a track is reported.
        /// </summary>
        public UAudioVideo m_stShortFormat; //短焦摄像机的宽高
        public UAudioVideo m_stLongFormat;//长焦摄像机的宽高
        /// <summary>
        /// Read at the top of each loop in Play(), ReconnectShort and ReconnectLong; StopAll and
        /// the finalizer set it.
        /// </summary>
        public bool m_bExitFlag = false; //标示线程退出
        /// <summary>
        /// Its window handle is both the video target and the key that picks the short channel in
        /// Play and in the frame callbacks; any other handle is treated as the long channel.
        /// </summary>
        public PictureBox m_picShort; //用来显示视频的短PictureBox控件
        public PictureBox m_picLong; //用来显示视频的长PictureBox控件

        /// <summary>
        /// Static, so all handlers are shared; it is raised on the thread that calls the unlock
        /// callback, not on the UI thread.
        /// </summary>
        public static event DgGetPicImage eveGetPicImage;

        /// <summary>
        /// 不带显示的播放所需
        /// </summary>
        public IntPtr m_hwShortMediaWithoutPlay = IntPtr.Zero; //短焦摄像机连接字符串
        /// <summary>
        /// These media and player handles are set only by PlayWithoutDisplay and released only by
        /// StopWithoutDisplay, apart from the displayed players above.
        /// </summary>
        public IntPtr m_hwLongMediaWithoutPlay = IntPtr.Zero; //长焦摄像机连接字符串
        public IntPtr m_hwShortPlayerWithoutPlay = IntPtr.Zero;  //播放短焦视频通道
        public IntPtr m_hwLongPlayerWithoutPlay = IntPtr.Zero; //播放长焦视频通道

        /// <summary>
        /// 回调方法
        /// </summary>
        private CVlcSdk.VideoLockCB _VideoLockCB;
        /// <summary>
        /// Together with _VideoLockCB these fields keep the callback delegates referenced while
        /// this object lives; libvlc holds only function pointers to them, and a delegate collected
        /// by the GC while a player still calls it would crash the process.
        /// </summary>
        private CVlcSdk.VideoUnlockCB _VideoUnlockCB;
        private CVlcSdk.VideoDisplayCB _VideoDisplayCB;

        #endregion

        /// <summary>
        /// Used by the unlock callback to copy a whole raw frame into the Bitmap's locked bits in a
        /// single call.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("kernel32.dll", EntryPoint = "RtlMoveMemory")]
        private static extern void CopyMemory(IntPtr Destination, IntPtr Source, uint Length);

        #region 变量
        /// <summary>
        /// Fixed output size asked of libvlc by PlayWithoutDisplay and used for every Bitmap; it is
        /// not taken from m_stShortFormat or m_stLongFormat.
        /// </summary>
        private int _width = 1920;
        private int _height = 1080;
        /// <summary>
        /// Four bytes per BGRA pixel; PlayWithoutDisplay sets _pitch to 1920 * 4 = 7680 bytes per
        /// row.
        /// </summary>
        private int _pixelBytes = 4;
        private int _pitch = 0;
        /// <summary>
        /// Each buffer is allocated in VideoLockCallBack for one frame and freed in
        /// VideoUnlockCallBack after the copy, so every frame gets a fresh allocation.
        /// </summary>
        private IntPtr m_ptrShortBuf = IntPtr.Zero;
        private IntPtr m_ptrLongBuf = IntPtr.Zero;
        #endregion

        /// <summary>
        /// Busy flags for each channel: Lock sets one and Unlock clears it, and VideoLockCallBack
        /// waits while its channel's flag is set.
        /// </summary>
        private bool m_bShortLocked = false;
        private bool m_bLongLocked = false;

        /// <summary>
        /// CSingleInstance requires a public parameterless constructor; the callback fields are
        /// bound here once so the same delegates are handed to every player.
        /// </summary>
        public CRtspReceive()
        {
            this.m_picShort = null;
            this.m_picLong = null;

            m_hwShortPlay = IntPtr.Zero;
            m_hwLongPlayPtr = IntPtr.Zero;
            m_hwShortMedia = IntPtr.Zero;
            m_hwLongMedia = IntPtr.Zero;
            m_hVlc = IntPtr.Zero;
            m_bExitFlag = false;

            //lock,unlock回调处理方法
            _VideoLockCB = VideoLockCallBack;
            _VideoUnlockCB = VideoUnlockCallBack;
            _VideoDisplayCB = VideoDisplayCB;
        }

        /// <summary>
        /// The finalizer only raises the exit flag and releases no native handle.
        /// </summary>
        ~CRtspReceive()
        {
            m_bExitFlag = true;
        }


        //短焦视频播放
        public bool m_bPlayDemo = false;
        /// <summary>
        /// 视频播放默认方法
        /// 长短焦视频起始地址
        /// </summary>
        public void Run(PictureBox picShort, PictureBox picLong)
        {
            this.m_picShort = picShort;
            this.m_picLong = picLong;
            // Read before any thread starts, since Play() and both reconnect loops choose between
            // the demo URL and camera addresses with it.
            this.m_bPlayDemo = CSingleInstance<CIniMgt>.GetInstance().GetPlayDemo();
            // All three threads are background threads, so they do not keep the process alive once
            // the foreground threads end.
            Thread thrVideo = new Thread(Play);
            thrVideo.IsBackground = true;
            thrVideo.Start();

            //触发长短焦摄像头检测
            Thread thrCheckShort = new Thread(ReconnectShort);
            thrCheckShort.IsBackground = true;
            thrCheckShort.Start();
            Thread thrCheckLong = new Thread(ReconnectLong);
            thrCheckLong.IsBackground = true;
            thrCheckLong.Start();
        }

        /// <summary>
        /// 重新连接
        /// </summary>
        public void ReconnectShort()
        {
            // Read once, so a port change reaches this loop only when the thread is started again.
            string strPort = CSingleInstance<CIniMgt>.GetInstance().GetVideoPort();   //获取短焦摄像机的端口
            while (!m_bExitFlag)
            {
                // The wait comes first, so the first check runs 10 s after the thread starts.
                Thread.Sleep(10000);
                // Zero until Play() has started the short player; until then there is nothing to
                // inspect or restart.
                if (IntPtr.Zero == this.m_hwShortPlay) //没初始化的情况下
                {
                    continue;
                }

                if (m_hwShortMedia != IntPtr.Zero)
                {
                    IntPtr ptrTracks = IntPtr.Zero;
                    // libvlc writes the address of a track record array into ptrTracks and returns
                    // how many records it holds; the loop guards on both the count and a non-null
                    // pointer.
                    int iTrackCount = CSingleInstance<CVlcSdk>.GetInstance().libvlc_media_get_tracks_info_c(m_hwShortMedia, ref ptrTracks);

                    for (int i = 0; iTrackCount > i && ptrTracks != IntPtr.Zero; i++)
                    {

                        // Record i starts i * SizeOf(record) bytes after the start of the array,
                        // for example the third record at 2 * SizeOf.
                        libvlc_media_track_info_t stTrackInfo = (libvlc_media_track_info_t)Marshal.PtrToStructure(ptrTracks + i * Marshal.SizeOf(typeof(libvlc_media_track_info_t)), typeof(libvlc_media_track_info_t));
                        if (stTrackInfo.i_type == libvlc_track_type_t.libvlc_track_video)
                        {
                            m_stShortFormat = stTrackInfo.uAudioVideo;
                            // The first video track wins; later tracks are not read.
                            break;
                        }

                    }
                    // The array is freed on every pass, also when no video track was found.
                    CSingleInstance<CVlcSdk>.GetInstance().libvlc_free_c(ptrTracks);
                }

                // A player that is still playing is left alone; only a stopped player leads to a
                // restart.
                if (!CSingleInstance<CVlcSdk>.GetInstance().libvlc_media_player_is_playing_s(m_hwShortPlay))
                {
                    string strIP = "";
                    if (this.m_bPlayDemo)
                    {
                        strIP = CSingleInstance<CIniMgt>.GetInstance().GetDemoUrl();
                    }
                    else
                    {
                        // URL is built from the short camera's current address and the configured
                        // port.
                        strIP = "rtsp://" + CSingleInstance<CModelMgt>.GetInstance().m_cVideoHandleShort.m_cIPAddress.Address.ToString() + ":" + strPort + "/live/1/1";
                    }
                    // The restart happens only while the camera reports online; otherwise the loop
                    // tries again after the next 10 s wait.
                    if (CSingleInstance<CModelMgt>.GetInstance().m_cVideoHandleShort.GetOnlineStatus())
                    {
                        // The old handle is copied into a local so the thread below stops that
                        // player and not whatever the field holds once it is replaced.
                        IntPtr ptrOldPlay = m_hwShortPlay;
                        // Stop and release run on their own thread so a slow stop does not hold up
                        // the new player.
                        new Thread(() =>
                        {
                            CSingleInstance<CLogHelper>.GetInstance().WriteLog("开始执行Stop函数");
                            Stop(ptrOldPlay);
                            CSingleInstance<CLogHelper>.GetInstance().WriteLog("Stop函数执行完成");
                        }).Start();

                        CSingleInstance<CLogHelper>.GetInstance().WriteLog("开始执行短焦play函数");
                        // Play reuses m_hwShortMedia, so strIP is used only if the media has not
                        // been created yet.
                        m_hwShortPlay = Play(strIP, this.m_picShort.Handle);
                        CSingleInstance<CLogHelper>.GetInstance().WriteLog("短焦play函数执行完成");
                    }

                }
            }
        }

        /// <summary>
        /// 重新连接
        /// </summary>
        public void ReconnectLong()
        {
            // Same loop as ReconnectShort, working on the long-focus player, media, format and
            // camera.
            string strPort = CSingleInstance<CIniMgt>.GetInstance().GetVideoPort();   //获取长焦摄像机的端口
            while (!m_bExitFlag)
            {
                Thread.Sleep(10000);
                if (IntPtr.Zero == this.m_hwLongPlayPtr) //没初始化的情况下
                {
                    continue;
                }

                //获取长焦摄像机视频的宽度和高度
                if (m_hwLongMedia != IntPtr.Zero)
                {
                    IntPtr ptrTracks = IntPtr.Zero;
                    int iTrackCount = CSingleInstance<CVlcSdk>.GetInstance().libvlc_media_get_tracks_info_c(m_hwLongMedia, ref ptrTracks);

                    for (int i = 0; iTrackCount > i && ptrTracks != IntPtr.Zero; i++)
                    {

                        libvlc_media_track_info_t stTrackInfo = (libvlc_media_track_info_t)Marshal.PtrToStructure(ptrTracks + i * Marshal.SizeOf(typeof(libvlc_media_track_info_t)), typeof(libvlc_media_track_info_t));
                        if (stTrackInfo.i_type == libvlc_track_type_t.libvlc_track_video)
                        {
                            m_stLongFormat = stTrackInfo.uAudioVideo;
                            break;
                        }

                    }
                    CSingleInstance<CVlcSdk>.GetInstance().libvlc_free_c(ptrTracks);
                }

                if (!CSingleInstance<CVlcSdk>.GetInstance().libvlc_media_player_is_playing_s(m_hwLongPlayPtr))
                {
                    string strIP = "";
                    if (this.m_bPlayDemo)
                    {
                        strIP = CSingleInstance<CIniMgt>.GetInstance().GetDemoUrl();
                    }
                    else
                    {
                        strIP = "rtsp://" + CSingleInstance<CModelMgt>.GetInstance().m_cVideoHandleLong.m_cIPAddress.Address.ToString() + ":" + strPort + "/live/1/1";
                    }

                    if (CSingleInstance<CModelMgt>.GetInstance().m_cVideoHandleLong.GetOnlineStatus())
                    {
                        IntPtr ptrOldPlay = m_hwLongPlayPtr;
                        new Thread(() =>
                        {
                            CSingleInstance<CLogHelper>.GetInstance().WriteLog("开始执行Stop函数");
                            Stop(ptrOldPlay);
                            CSingleInstance<CLogHelper>.GetInstance().WriteLog("Stop函数执行完成");
                        }).Start();

                        CSingleInstance<CLogHelper>.GetInstance().WriteLog("开始执行长焦Play函数");
                        m_hwLongPlayPtr = Play(strIP, this.m_picLong.Handle);
                        CSingleInstance<CLogHelper>.GetInstance().WriteLog("长焦play函数执行完成");
                    }

                }
            }
        }

        /// <summary>
        /// 创建vlc实例，待长短焦摄像机地址就绪后开始播放
        /// </summary>
        public void Play()
        {
            // In demo mode both players are started below and left to the reconnect threads.
            bool bShortStarted = this.m_bPlayDemo;
            // Each flag marks a channel as started; in demo mode both are true at once, so the
            // polling loop below returns on its first pass.
            bool bLongStarted = this.m_bPlayDemo;
            // libvlc_new_c ignores the arguments given here and takes its parameters from the
            // configuration.
            m_hVlc = CSingleInstance<CVlcSdk>.GetInstance().libvlc_new_c(0, "");
            string strPort = CSingleInstance<CIniMgt>.GetInstance().GetVideoPort();
            if (this.m_bPlayDemo)
            {
                m_hwShortPlay = Play(CSingleInstance<CIniMgt>.GetInstance().GetDemoUrl(), this.m_picShort.Handle);
                // Both demo players use the same demo URL, each drawing into its own box.
                m_hwLongPlayPtr = Play(CSingleInstance<CIniMgt>.GetInstance().GetDemoUrl(), this.m_picLong.Handle);
            }
            // Polls once a second until both cameras have an address; each channel is started at
            // most once here, and after this method returns ReconnectShort and ReconnectLong take
            // over.
            while (!m_bExitFlag)
            {
                Thread.Sleep(1000);
                // The address stays null until the camera is known, so that channel waits for a
                // later pass.
                if (CSingleInstance<CModelMgt>.GetInstance().m_cVideoHandleShort.m_cIPAddress != null && !bShortStarted)
                {
                    string strShortIP = "rtsp://" + CSingleInstance<CModelMgt>.GetInstance().m_cVideoHandleShort.m_cIPAddress.Address.ToString() + ":" + strPort + "/live/1/1";
                    m_hwShortPlay = Play(strShortIP, this.m_picShort.Handle);
                    bShortStarted = true;
                    CSingleInstance<CLogHelper>.GetInstance().WriteLog("play the short camera video：" + strShortIP);
                }
                if (CSingleInstance<CModelMgt>.GetInstance().m_cVideoHandleLong.m_cIPAddress != null && !bLongStarted)
                {
                    string strLongIP = "rtsp://" + CSingleInstance<CModelMgt>.GetInstance().m_cVideoHandleLong.m_cIPAddress.Address.ToString() + ":" + strPort + "/live/1/1";
                    m_hwLongPlayPtr = Play(strLongIP, this.m_picLong.Handle);
                    bLongStarted = true;
                    CSingleInstance<CLogHelper>.GetInstance().WriteLog("play the long camera video：" + strLongIP);
                }
                if (bShortStarted && bLongStarted)
                {
                    return;
                }
            }
        }

        /// <summary>
        /// 重新连接
        /// </summary>
        /// <param name="strIP"></param>
        /// <param name="ptr"></param>
        private void Reconnect(string strIP, IntPtr ptr)
        {
            #region 去除图片再还原
            // The channel is chosen by comparing ptr to the current short player; any other handle
            // is treated as the long channel.
            if (ptr == this.m_hwShortPlay)
            {
                if (File.Exists("shortTemp.bmp"))
                {
                    // Shows a saved image from the working directory, if the file exists, as the
                    // box background while the stream restarts.
                    m_picShort.BackgroundImage = Image.FromFile("shortTemp.bmp");
                }
            }
            else
            {
                if (File.Exists("longTemp.bmp"))
                {
                    m_picLong.BackgroundImage = Image.FromFile("longTemp.bmp");
                }
            }
            #endregion

            // The old player is stopped and released on its own thread while the new one is
            // created here.
            new Thread(() =>
            {
                Stop(ptr);
                CSingleInstance<CLogHelper>.GetInstance().WriteLog("release函数执行完成，执行play函数");
            }).Start();

            // The field still holds the old handle at this point, so this repeats the channel
            // choice made above.
            if (ptr == this.m_hwShortPlay)
            {
                m_hwShortPlay = Play(strIP, this.m_picShort.Handle);
            }
            else
            {
                m_hwLongPlayPtr = Play(strIP, this.m_picLong.Handle);
            }
        }


        /// <summary>
        /// 停止某个摄像机的视频捕获，线程退出(调用此函数线程退出）
        /// </summary>
        /// <param name="ptr"></param>
        public void Stop(IntPtr ptr)
        {
            // Errors are logged and not rethrown, so this can run on a short-lived thread without
            // ending the process; the player is stopped before it is released, and ptr must not be
            // used afterwards.
            try
            {
                //退出前，清除视频捕获线程
                CSingleInstance<CVlcSdk>.GetInstance().libvlc_media_player_stop_c(ptr);
                CSingleInstance<CVlcSdk>.GetInstance().libvlc_media_player_release_c(ptr);
            }
            catch (Exception ex)
            {
                CSingleInstance<CLogHelper>.GetInstance().WriteLog("停止视频出错：", ex);
            }
        }

        /// <summary>
        /// 停止某个摄像机的视频捕获，线程退出
        /// </summary>
        /// <param name="ptr"></param>
        public void StopWithoutDisplay(IntPtr ptr)
        {
            // The channel is picked by comparing ptr to the displayed short player m_hwShortPlay;
            // any other value releases the long channel's without-display media and player.
            if (ptr == m_hwShortPlay)
            {
                CSingleInstance<CVlcSdk>.GetInstance().libvlc_media_release_c(this.m_hwShortMediaWithoutPlay);
                CSingleInstance<CVlcSdk>.GetInstance().libvlc_media_player_stop_c(this.m_hwShortPlayerWithoutPlay);
                CSingleInstance<CVlcSdk>.GetInstance().libvlc_media_player_release_c(this.m_hwShortPlayerWithoutPlay);
            }
            else
            {
                CSingleInstance<CVlcSdk>.GetInstance().libvlc_media_release_c(this.m_hwLongMediaWithoutPlay);
                CSingleInstance<CVlcSdk>.GetInstance().libvlc_media_player_stop_c(this.m_hwLongPlayerWithoutPlay);
                CSingleInstance<CVlcSdk>.GetInstance().libvlc_media_player_release_c(this.m_hwLongPlayerWithoutPlay);
            }

        }

        /// <summary>
        /// 停止所有摄像机的视频捕获，线程退出
        /// </summary>
        public void StopAll()
        {
            // The threads are told to exit first, and the released players are cleared, so a
            // reconnect pass no longer reaches them.
            this.m_bExitFlag = true;
            // Each media handle is released and set back to zero, so a later Play(string, IntPtr)
            // creates a new media object.
            CSingleInstance<CVlcSdk>.GetInstance().libvlc_media_release_c(m_hwShortMedia);
            this.m_hwShortMedia = IntPtr.Zero;

            CSingleInstance<CVlcSdk>.GetInstance().libvlc_media_release_c(m_hwLongMedia);
            this.m_hwLongMedia = IntPtr.Zero;

            // Each player is stopped before it is released, and the field is then set to zero.
            CSingleInstance<CVlcSdk>.GetInstance().libvlc_media_player_stop_c(this.m_hwShortPlay);
            CSingleInstance<CVlcSdk>.GetInstance().libvlc_media_player_release_c(this.m_hwShortPlay);
            this.m_hwShortPlay = IntPtr.Zero;

            CSingleInstance<CVlcSdk>.GetInstance().libvlc_media_player_stop_c(this.m_hwLongPlayPtr);
            CSingleInstance<CVlcSdk>.GetInstance().libvlc_media_player_release_c(this.m_hwLongPlayPtr);
            this.m_hwLongPlayPtr = IntPtr.Zero;
        }

        /// <summary>
        /// 上锁
        /// </summary>
        /// <param name="opaque">Private pointer as passed to libvlc_video_set_callbacks() [IN]</param>
        private void Lock(IntPtr opaque)
        {
            // opaque is the window handle given to libvlc_video_set_callbacks; only the short
            // box's handle selects the short flag.
            if (opaque == this.m_picShort.Handle)
            {
                m_bShortLocked = true;
            }
            else
            {
                m_bLongLocked = true;
            }
        }

        /// <summary>
        /// 解锁
        /// </summary>
        /// <param name="opaque"></param>
        private void Unlock(IntPtr opaque)
        {
            if (opaque == this.m_picShort.Handle)
            {
                m_bShortLocked = false;
            }
            else
            {
                m_bLongLocked = false;
            }
        }

        /// <summary>
        /// 是否已上锁
        /// </summary>
        /// <param name="opaque"></param>
        private bool Islock(IntPtr opaque)
        {
            if (opaque == this.m_picShort.Handle)
            {
                return m_bShortLocked;
            }
            else
            {
                return m_bLongLocked;
            }
        }

        /// <summary>
        /// 播放视频时的回调1
        /// Callback prototype to allocate and lock a picture buffer.
        /// 获取内存并上锁
        /// </summary>
        /// <param name="opaque"></param>
        /// <param name="planes"></param>
        private IntPtr VideoLockCallBack(IntPtr opaque, IntPtr planes)
        {
            // Waits in 1 ms steps while the unlock callback is still copying this channel's
            // previous frame.
            while (Islock(opaque))
            {
                Thread.Sleep(1);
            }
            Lock(opaque);
            // A buffer left over from an earlier frame is freed before a new one is allocated.
            if (opaque == this.m_picShort.Handle)
            {
                if (m_ptrShortBuf != IntPtr.Zero)
                {
                    Marshal.FreeHGlobal(m_ptrShortBuf);
                }
                // Size is pitch times height, 7680 * 1080 = 8,294,400 bytes at the default size.
                m_ptrShortBuf = Marshal.AllocHGlobal(this._pitch * this._height);
                // BGRA is a single plane, so only the first plane slot receives the buffer
                // address.
                Marshal.WriteIntPtr(planes, m_ptrShortBuf);
            }
            else
            {
                if (m_ptrLongBuf != IntPtr.Zero)
                {
                    Marshal.FreeHGlobal(m_ptrLongBuf);
                }
                m_ptrLongBuf = Marshal.AllocHGlobal(this._pitch * this._height);
                Marshal.WriteIntPtr(planes, m_ptrLongBuf);
            }
            // The returned value is the picture identifier that libvlc hands back to the unlock
            // and display callbacks; zero is used for every frame.
            return IntPtr.Zero;
        }

        /// <summary>
        /// 播放视频时的回调2
        /// </summary>
        /// <param name="opaque"></param>
        /// <param name="picture"></param>
        /// <param name="planes"></param>
        private void VideoUnlockCallBack(IntPtr opaque, IntPtr picture, IntPtr planes)
        {
            // With no buffer for either channel there is no frame to copy, so nothing is done.
            if (m_ptrShortBuf == IntPtr.Zero && m_ptrLongBuf == IntPtr.Zero)
            {
                return;
            }
            IntPtr ptrBuf;
            if (opaque == this.m_picShort.Handle)
            {
                ptrBuf = m_ptrShortBuf;
            }
            else
            {
                ptrBuf = m_ptrLongBuf;
            }
            // 32bpp premultiplied ARGB is stored as B, G, R, A bytes, the same order as the BGRA
            // format asked of libvlc, and a 1920-wide bitmap has a 7680-byte stride equal to
            // _pitch, so one flat copy fills it.
            using (Bitmap bmp = new Bitmap(_width, _height, System.Drawing.Imaging.PixelFormat.Format32bppPArgb))
            {
                Rectangle rect = new Rectangle(0, 0, _width, _height);
                BitmapData bmpdata = bmp.LockBits(rect, ImageLockMode.WriteOnly, bmp.PixelFormat);
                // Copies height * pitch bytes, the whole frame, in one call.
                CopyMemory(bmpdata.Scan0, ptrBuf, (uint)(_height * _pitch));
                bmp.UnlockBits(bmpdata);
                // Exceptions thrown by handlers are caught and dropped here, so they never travel
                // back into the native callback.
                try
                {
                    if (opaque == this.m_picShort.Handle)
                    {
                        if (eveGetPicImage != null)
                        {
                            eveGetPicImage(true, bmp);
                        }
                    }
                    else
                    {
                        if (eveGetPicImage != null)
                        {
                            eveGetPicImage(false, bmp);
                        }

                    }
                }
                catch (Exception ex)
                {

                }
                bmp.Dispose();
            }
            try
            {
                // Frees the buffer that was just copied and sets its field to zero, so the next
                // lock callback allocates again.
                if (ptrBuf == m_ptrShortBuf)
                {
                    Marshal.FreeHGlobal(m_ptrShortBuf);
                    m_ptrShortBuf = IntPtr.Zero;
                }
                else
                {
                    Marshal.FreeHGlobal(m_ptrLongBuf);
                    m_ptrLongBuf = IntPtr.Zero;
                }
            }
            catch (Exception ex)
            {
                CSingleInstance<CLogHelper>.GetInstance().WriteLog("内存释放失败", ex);
            }

            // Clears the busy flag last, so the next lock callback for this channel can go ahead.
            Unlock(opaque);
        }

        /// <summary>
        /// 渲染显示的通知接口，用来通知渲染线程开始渲染。
        /// </summary>
        /// <param name="opaque"></param>
        /// <param name="picture"></param>
        public void VideoDisplayCB(IntPtr opaque, IntPtr picture)
        {

        }


        /// <summary>
        /// Creates a new media and player on each call; hWnd is both the drawing target and the
        /// callback opaque that the callbacks compare to m_picShort.Handle.
        /// </summary>
        public void PlayWithoutDisplay(string strIp, IntPtr hWnd)
        {
            try
            {
                IntPtr hwPlayingMedia = CSingleInstance<CVlcSdk>.GetInstance().libvlc_media_new_location_c(m_hVlc, strIp);
                IntPtr player = CSingleInstance<CVlcSdk>.GetInstance().libvlc_media_player_new_from_media_c(hwPlayingMedia);
                CSingleInstance<CVlcSdk>.GetInstance().libvlc_media_player_set_hwnd_c(player, hWnd);
                CSingleInstance<CVlcSdk>.GetInstance().libvlc_media_parse_c(hwPlayingMedia);
                // _pitch must be set before the format and callbacks below, since the lock
                // callback sizes its buffers from it.
                this._pitch = this._width * this._pixelBytes;
                // BGRA is the byte order of the 32bpp bitmap that the unlock callback fills.
                CSingleInstance<CVlcSdk>.GetInstance().libvlc_video_set_format_c(player, "BGRA", (uint)this._width, (uint)this._height, (uint)this._pitch);
                CSingleInstance<CVlcSdk>.GetInstance().libvlc_video_set_callbacks_c(player, this._VideoLockCB, this._VideoUnlockCB, this._VideoDisplayCB, hWnd);
                // Played only once the format and the callbacks are set, so every frame reaches them.
                CSingleInstance<CVlcSdk>.GetInstance().libvlc_media_player_play_c(player);
                // The handles are saved by channel only after all the setup calls have returned
                // without an exception.
                if (hWnd == this.m_picShort.Handle)
                {
                    m_hwShortMediaWithoutPlay = hwPlayingMedia;
                    m_hwShortPlayerWithoutPlay = player;
                }
                else
                {
                    m_hwLongMediaWithoutPlay = hwPlayingMedia;
                    m_hwLongPlayerWithoutPlay = player;
                }
            }
            catch (Exception ex)
            {
                // On an exception the handles are not saved for the channel, and the error is only
                // logged.
                CSingleInstance<CLogHelper>.GetInstance().WriteLog("play vlc video failed", ex);
            }
        }
        /// <summary>
        /// Vlc播放视频
        /// </summary>
        /// <param name="strIp"> 设备Ip</param>
        /// <param name="hWnd">Picturebox句柄</param>
        public IntPtr Play(string strIp, IntPtr hWnd)
        {
            // Returns the new player handle, or zero after logging an exception; the caller stores
            // the result in its channel field.
            try
            {
                IntPtr hwPlayingMedia = IntPtr.Zero;
                // The channel is chosen by window handle; if hWnd matches neither box,
                // hwPlayingMedia stays zero.
                if (hWnd == m_picShort.Handle)
                {
                    //短焦摄像机
                    if (IntPtr.Zero == m_hwShortMedia)
                    {
                        // The media is created only the first time; later calls for this channel
                        // ignore strIp.
                        m_hwShortMedia = CSingleInstance<CVlcSdk>.GetInstance().libvlc_media_new_location_c(m_hVlc, strIp);
                    }
                    hwPlayingMedia = m_hwShortMedia;
                }
                if (hWnd == m_picLong.Handle)
                {
                    //长焦摄像机
                    if (IntPtr.Zero == m_hwLongMedia)
                    {
                        m_hwLongMedia = CSingleInstance<CVlcSdk>.GetInstance().libvlc_media_new_location_c(m_hVlc, strIp);
                    }
                    hwPlayingMedia = m_hwLongMedia;
                }
                // A new player is made on each call over the channel's shared media; stopping the
                // previous player is left to the caller.
                IntPtr player = CSingleInstance<CVlcSdk>.GetInstance().libvlc_media_player_new_from_media_c(hwPlayingMedia);
                CSingleInstance<CVlcSdk>.GetInstance().libvlc_media_player_set_hwnd_c(player, hWnd);
                // The result of the play call is discarded.
                CSingleInstance<CVlcSdk>.GetInstance().libvlc_media_player_play_c(player);
                return player;
            }
            catch (Exception ex)
            {
                CSingleInstance<CLogHelper>.GetInstance().WriteLog("play vlc video failed", ex);
                return IntPtr.Zero;
            }
        }

    }
}
