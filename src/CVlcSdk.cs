/*
 * Thin P/Invoke wrapper over libvlc: private Cdecl externs are exposed through public methods
 * ending in _c or _s, and callers reach them through the shared instance from CSingleInstance.
 * Most wrappers forward their arguments unchanged; libvlc_new_c takes its parameters from the
 * configuration and libvlc_video_take_snapshot_s always passes 0 for num. The three delegate types
 * at the end are the video callback signatures, marked Cdecl to match libvlc.
 */
using System;
using System.Runtime.InteropServices;
using ObstacleDetection.Util;

namespace ObstacleDetection
{
    /// <summary>
    /// Deriving from CSingleInstance of itself gives the one shared wrapper used through
    /// GetInstance.
    /// </summary>
    internal class CVlcSdk : CSingleInstance<CVlcSdk>
    {
        //获取vlc实例
        [DllImport("libvlc.dll", CallingConvention = CallingConvention.Cdecl)]
        private static extern IntPtr libvlc_new(int argc, string[] argv);

        /// <summary>
        /// 获得path和location的详细信息
        /// </summary>
        /// <param name="p_instance">指向vlc实例</param>
        /// <param name="psz_mrl">字符串</param>
        /// <returns></returns>
        [DllImport("libvlc.dll", CallingConvention = CallingConvention.Cdecl)]
        private static extern IntPtr libvlc_media_new_location(IntPtr p_instance, string psz_mrl);

        /// <summary>
        /// 创建媒体播放的视屏通道
        /// </summary>
        /// <param name="p_md">MediaUrl</param>
        /// <returns></returns>
        [DllImport("libvlc.dll", CallingConvention = CallingConvention.Cdecl)]
        private static extern IntPtr libvlc_media_player_new_from_media(IntPtr p_md);

        [DllImport("libvlc.dll", CallingConvention = CallingConvention.Cdecl)]
        private static extern void libvlc_media_release(IntPtr p_md);

        /// <summary>
        /// 播放所在窗口句柄
        /// </summary>
        /// <param name="p_mi">VideoPlayer</param>
        /// <param name="drawable">所在的窗口句柄</param>
        [DllImport("libvlc.dll", CallingConvention = CallingConvention.Cdecl)]
        private static extern void libvlc_media_player_set_hwnd(IntPtr p_mi, IntPtr drawable);

        /// <summary>
        /// 播放视频通道
        /// </summary>
        /// <param name="p_mi"></param>
        /// <returns></returns>
        [DllImport("libvlc.dll", CallingConvention = CallingConvention.Cdecl)]
        private static extern int libvlc_media_player_play(IntPtr p_mi);

        [DllImport("libvlc.dll", CallingConvention = CallingConvention.Cdecl)]
        private static extern int libvlc_media_player_stop(IntPtr p_mi);

        /// <summary>
        /// No extension is given here; on Windows the loader appends .dll, so this resolves to the
        /// same library as the other imports.
        /// </summary>
        [DllImport("libvlc", CallingConvention = CallingConvention.Cdecl)]
        private static extern void libvlc_media_player_pause(IntPtr libvlc_mediaplayer);

        [DllImport("libvlc.dll", CallingConvention = CallingConvention.Cdecl)]
        private static extern long libvlc_media_player_get_time(IntPtr p_mi);

        [DllImport("libvlc.dll", CallingConvention = CallingConvention.Cdecl)]
        private static extern void libvlc_media_player_release(IntPtr p_mi);

        /// <summary>
        /// libvlc writes the address of an array of track records into pTracks and returns their
        /// count; the caller frees the array with libvlc_free.
        /// </summary>
        [DllImport("libvlc.dll", CallingConvention = CallingConvention.Cdecl)]
        private static extern int libvlc_media_get_tracks_info(IntPtr p_mi, ref IntPtr pTracks);

        [DllImport("libvlc.dll", CallingConvention = CallingConvention.Cdecl)]
        private static extern void libvlc_free(IntPtr ptr);


        /// <summary>
        /// chroma is passed as an ANSI string, the default marshalling for string in a DllImport
        /// with no CharSet.
        /// </summary>
        [DllImport("libvlc.dll", CallingConvention = CallingConvention.Cdecl)]
        private static extern void libvlc_video_set_format(IntPtr mediaPlayerInstance, string chroma,
                    uint width,
                    uint height,
                    uint pitch);

        [DllImport("libvlc.dll", CallingConvention = CallingConvention.Cdecl)]
        private static extern void libvlc_media_parse(IntPtr mediaInstance);

        [DllImport("libvlc", CallingConvention = CallingConvention.Cdecl)]
        private static extern int libvlc_video_take_snapshot(IntPtr libvlc_media_player, int num, [MarshalAs(UnmanagedType.LPStr)]string filepath, int i_width, int i_height);

        /// <summary>
        /// The delegates are passed as native function pointers; the caller must keep them
        /// referenced for as long as the player can call them.
        /// </summary>
        [DllImport("libvlc.dll", CallingConvention = CallingConvention.Cdecl)]
        private static extern void libvlc_video_set_callbacks(IntPtr mediaPlayInstance, VideoLockCB lockCB, VideoUnlockCB unlockCB, VideoDisplayCB displayCB, IntPtr opaque);

        /// <summary>
        /// The result is marshalled as a four-byte Win32 BOOL, the default for a bool return value.
        /// </summary>
        [DllImport("libvlc.dll", EntryPoint = "libvlc_media_player_is_playing", ExactSpelling = true, CallingConvention = CallingConvention.Cdecl)]
        private static extern bool libvlc_media_player_is_playing(IntPtr libvlc_media_player);

        /// <summary>
        /// argc and argv are ignored; the argument count is the length of the configured parameter
        /// array, so an empty array starts libvlc with no arguments.
        /// </summary>
        public IntPtr libvlc_new_c(int argc, string argv)
        {
            string[] strTemp = CSingleInstance<CIniMgt>.GetInstance().GetVlcParams();
            return libvlc_new(strTemp.Length, strTemp);
        }
        public IntPtr libvlc_media_new_location_c(IntPtr p_instance, string psz_mrl)
        {
            return libvlc_media_new_location(p_instance, psz_mrl);
        }
        public IntPtr libvlc_media_player_new_from_media_c(IntPtr p_md)
        {
            return libvlc_media_player_new_from_media(p_md);
        }
        public void libvlc_media_release_c(IntPtr p_md)
        {
            libvlc_media_release(p_md);
        }
        public void libvlc_media_player_set_hwnd_c(IntPtr p_mi, IntPtr drawable)
        {
            libvlc_media_player_set_hwnd(p_mi, drawable);
        }
        public int libvlc_media_player_play_c(IntPtr p_mi)
        {
            return libvlc_media_player_play(p_mi);
        }

        public int libvlc_media_player_stop_c(IntPtr p_mi)
        {
            return libvlc_media_player_stop(p_mi);
        }

        public long libvlc_media_player_get_time_c(IntPtr p_mi)
        {
            return libvlc_media_player_get_time(p_mi);
        }

        public void libvlc_media_player_release_c(IntPtr p_mi)
        {
            libvlc_media_player_release(p_mi);
        }

        public int libvlc_media_get_tracks_info_c(IntPtr p_mi, ref IntPtr pTracks)
        {
            return libvlc_media_get_tracks_info(p_mi, ref pTracks);
        }

        public void libvlc_free_c(IntPtr ptr)
        {
            libvlc_free(ptr);
        }

        public void libvlc_video_set_format_c(IntPtr mediaPlayerInstance, string chroma,
                   uint width,
                   uint height,
                   uint pitch)
        {
            libvlc_video_set_format(mediaPlayerInstance, chroma, width, height, pitch);
        }

        public void libvlc_video_set_callbacks_c(IntPtr mediaPlayInstance, VideoLockCB lockCB, VideoUnlockCB unlockCB, VideoDisplayCB displayCB, IntPtr opaque)
        {
            libvlc_video_set_callbacks(mediaPlayInstance, lockCB, unlockCB, displayCB, opaque);
        }

        public void libvlc_media_parse_c(IntPtr mediaInstance)
        {
            libvlc_media_parse(mediaInstance);
        }

        public int libvlc_video_take_snapshot_s(IntPtr libvlc_media_player, int num, string filepath, int i_width, int i_height)
        {
            // The num argument is ignored and 0, the first video output, is always passed.
            return libvlc_video_take_snapshot(libvlc_media_player, 0, filepath, i_width, i_height);
        }

        public void libvlc_media_player_pause_s(IntPtr ptrPlayer)
        {
            libvlc_media_player_pause(ptrPlayer);
        }

        public bool libvlc_media_player_is_playing_s(IntPtr ptrPlayer)
        {
            return libvlc_media_player_is_playing(ptrPlayer);
        }

        //回调委托声明
        /// <summary>
        /// 获取内存并上锁
        /// </summary>
        /// <param name="opaque"></param>
        /// <param name="planes"></param>
        /// <returns></returns>
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        public delegate System.IntPtr VideoLockCB(IntPtr opaque, IntPtr planes);

        /// <summary>
        /// 释放内存并解锁
        /// </summary>
        /// <param name="opaque"></param>
        /// <param name="picture"></param>
        /// <param name="planes"></param>
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        public delegate void VideoUnlockCB(IntPtr opaque, IntPtr picture, IntPtr planes);

        /// <summary>
        /// 渲染
        /// </summary>
        /// <param name="opaque"></param>
        /// <param name="picture"></param>
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        public delegate void VideoDisplayCB(IntPtr opaque, IntPtr picture);
    }
}
